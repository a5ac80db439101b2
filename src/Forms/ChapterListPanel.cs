/*
 * Shows a scrollable vertical list of chapter toggle buttons built from a DataTable, and reports
 * which chapter the user picks. FillChapterList, reached also through BindChapter and the
 * DataSource setter, clears the panel, creates one KryptonCheckButton per row with the chapter id
 * in its Tag, registers each button in the chkSet check set and selects the first. The check set
 * lets only one button be checked, so the selected id, index and cell list are all read from
 * chkSet. Checking a button runs chkTitle_CheckedChanged, which raises SelectedIndexChanged.
 * RefreshData and UpdateChapterName find buttons again by matching their Tag against a chapter id.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.Utility;
using System.Drawing;
using CL.Entity;
using System.Data;

namespace TALVITOR.ExamClient.Forms
{
    public class ChapterListPanel : UserControl
    {
        /// <summary>
        /// Raised from chkTitle_CheckedChanged only when a button becomes checked, not when one is
        /// unchecked, so subscribers get one event per change of selection.
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        private int _courseType = 0;
        /// <summary>
        /// 选中栏目类型(0顺序练习 1自由组卷 2模拟考试)
        /// </summary>
        public int CourseType
        {
            get { return _courseType; }
            set { _courseType = value; }
        }
        private int _courseid = 0;
        /// <summary>
        /// 当前科目编号
        /// </summary>
        public int CourseId
        {
            get { return _courseid; }
            set { _courseid = value; }
        }

        /// <summary>
        /// When true, chkTitle_CheckedChanged returns at once, so no SelectedIndexChanged is raised
        /// for checked-state changes made while it is set.
        /// </summary>
        private bool _isCheckAuto = false;

        /// <summary>
        /// 选项卡数量
        /// </summary>
        public int Count
        {
            // Counts the buttons registered in the check set, which FillChapterList fills in step
            // with Controls; ChapterCount returns the same value.
            get { return (this.chkSet.CheckButtons.Count); }
        }

        public ChapterListPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化章节列表
        /// </summary>
        /// <param name="tblchapter"></param>
        public void FillChapterList(DataTable tblchapter) {
            FillChapterList(tblchapter, "chaptername", "chapterid");
        }

        /// <summary>
        /// The caller names the columns: FillChapterList(DataTable) reads chaptername and
        /// chapterid, and BindChapter reads ctitle and iid. An empty table leaves the panel empty
        /// with nothing selected, so SelectedChapterId then returns 0.
        /// </summary>
        public void FillChapterList(DataTable tblchapter, string nameColumn, string idColumn) {
            int index = 0;
            // Stays 0, so the buttons stack from the top; for example, row 3 is placed at 0 + 36 *
            // 3 = 108 pixels.
            int yPos = 0;
            this.chkSet.CheckButtons.Clear();
            // Clearing Controls removes every child, not just earlier chapter buttons. The check
            // set is emptied first so that it keeps no buttons that have left the panel.
            this.Controls.Clear();

            foreach (DataRow dr in tblchapter.Rows)
            {
                // The id is converted with TypeConvert.ToInt and stored in the button's Tag, which
                // every lookup by chapter id reads back.
                this.BuildTitleButton(index, yPos, TypeConvert.ToString(dr[nameColumn]), TypeConvert.ToInt(dr[idColumn]));
                index++;
            }//end: foreach(DataRow dr in tblchapter.Rows)	 

            if (this.chkSet.CheckButtons.Count > 0)
            {
                // Checking the first button gives the list a default selection after each refill.
                this.chkSet.CheckedIndex = 0;
            }
        }

        public void BindChapter(DataTable tblChapter)
        {
            FillChapterList(tblChapter, "ctitle", "iid");
        }

        public DataTable DataSource
        {
            set { FillChapterList(value); }
        }

        public int ChapterCount
        {
            get { return Count; }
        }

        public int HoverIndex { get; set; }

        public int ImageIndex { get; set; }

        public int vScroll1
        {
            // Sets the vertical scroll offset directly; this takes effect because
            // InitializeComponent turns AutoScroll on.
            set { this.AutoScrollPosition = new Point(0, value); }
        }

        /// <summary>
        /// 修改章节的统计文字
        /// </summary>
        public void RefreshData(int chapterId, string countText)
        {
            // Every button whose Tag equals chapterId gets the text, so duplicate ids in the
            // source table are all updated. ExtraText leaves the chapter name in Text unchanged.
            foreach (Control ci in this.Controls)
            {
                if (ci is KryptonCheckButton && TypeConvert.ToInt(ci.Tag) == chapterId)
                {
                    ((KryptonCheckButton)ci).Values.ExtraText = countText;
                }
            }
        }

        #region 章节控制按钮
        /// <summary>
        /// 当前选中章节编号
        /// </summary>
        /// <returns></returns>
        [System.ComponentModel.Browsable(false)]
        public int SelectedChapterId
        {
            get
            {
                // 0 means nothing is checked, which happens after FillChapterList with an empty
                // table or after SelectedIndex is set past the end.
                if (this.chkSet.CheckedButton == null) return 0;
                return TypeConvert.ToInt(this.chkSet.CheckedButton.Tag);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int ChapterId
        {
            get { return SelectedChapterId; }
        }

        [System.ComponentModel.Browsable(false)]
        public int SelectedChapter
        {
            get { return SelectedChapterId; }
        }

        /// <summary>
        /// 选中的章节按钮；选中“全部”（编号不大于0）时为空
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<KryptonCheckButton> SelectedCells
        {
            get
            {
                System.Collections.Generic.List<KryptonCheckButton> cells = new System.Collections.Generic.List<KryptonCheckButton>();
                // Ids of 0 or less, including the 0 returned when nothing is checked, give an
                // empty list; otherwise the list holds just the checked button.
                if (SelectedChapterId > 0)
                {
                    cells.Add(this.chkSet.CheckedButton);
                }
                return cells;
            }
        }

        [System.ComponentModel.Browsable(false)]//编辑器
        public int SelectedIndex
        {
            get
            {
                return this.chkSet.CheckedIndex;
            }
            set
            {
                // An index at or past the end clears the selection with -1 instead of throwing.
                // Smaller values, including negative ones, go straight to the check set.
                if (value < this.chkSet.CheckButtons.Count)
                {
                    this.chkSet.CheckedIndex = value;
                    return;
                }
                this.chkSet.CheckedIndex = -1;
            }
        }

        /// <summary>
        /// 修改章节名称
        /// </summary>
        /// <param name="chapterId"></param>
        /// <param name="chapterName"></param>
        public void UpdateChapterName(int chapterId, string chapterName)
        {
            foreach (Control ci in this.Controls)
            {
                // Unlike RefreshData, only the first matching button is renamed. It gets the same
                // leading full-width spaces that BuildTitleButton adds, so renamed buttons line up
                // with new ones.
                if (TypeConvert.ToInt(ci.Tag) != chapterId) continue;
                if (!(ci is KryptonCheckButton)) continue;
                ((KryptonCheckButton)ci).Text = "　　" + chapterName;
                break;
            }
        }
        #endregion

        /// <summary>
        /// Last button the user checked, written by chkTitle_CheckedChanged.
        /// </summary>
        KryptonCheckButton chkbtn_old;

        /// <summary>
        /// 构造章节按钮
        /// </summary>
        /// <returns></returns>
        private KryptonCheckButton BuildTitleButton(int index, int yPos, string chaptername, int chapterId)
       {
           // Builds one 36-pixel-high button spanning the panel's current width and styles it for
           // each Krypton state. It then adds the button to both Controls and the check set and
           // hooks its CheckedChanged.
           KryptonCheckButton chkTitle = new KryptonCheckButton();//构造新建
           int intMH = 36;
           chkTitle.AllowUncheck = false;
           chkTitle.Cursor = Cursors.Hand;
           Color colorLeftBack = Color.Transparent;
           Color colorBorder = Color.FromArgb(119, 202, 236);
           Color colorCheckTextBack = Color.FromArgb(80, 186, 228);

           chkTitle.Location = new Point(0, yPos + intMH * index);
           chkTitle.Name = "chkTitle" + index.ToString();
           // The width is read now, so buttons keep this width if the panel is resized later.
           chkTitle.Size = new Size(this.Width, intMH);

           //公共样式
           chkTitle.StateCommon.Back.Color1 = colorLeftBack;
           chkTitle.StateCommon.Back.Color2 = colorLeftBack;
           chkTitle.StateCommon.Border.Draw = InheritBool.True;
           chkTitle.StateCommon.Border.DrawBorders = PaletteDrawBorders.None;
           chkTitle.StateCommon.Border.Rounding = 1;
           chkTitle.StateCommon.Content.Padding = new Padding(-1, -1, -1, 5);
           chkTitle.StateCommon.Content.ShortText.Color1 = Color.Black;
           chkTitle.StateCommon.Content.ShortText.Font = new Font("", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
           chkTitle.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
           chkTitle.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;

           //背景
           chkTitle.StateNormal.Back.Color1 = colorLeftBack;
           chkTitle.StateNormal.Back.Color2 = colorLeftBack;

           chkTitle.StatePressed.Back.Color1 = colorCheckTextBack;
           chkTitle.StatePressed.Back.Color2 = colorCheckTextBack;
           // Checked, pressed and hovered states use blue fills with a rounded style. The normal
           // state stays transparent so the panel background shows through.
           chkTitle.StatePressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;

           chkTitle.StateTracking.Back.Color1 = colorBorder;
           chkTitle.StateTracking.Back.Color2 = colorBorder;
           chkTitle.StateTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
           chkTitle.StateTracking.Border.Draw = InheritBool.True;
           chkTitle.StateTracking.Border.DrawBorders = PaletteDrawBorders.None;
           chkTitle.StateTracking.Border.Rounding = 1;

           chkTitle.StateCheckedNormal.Back.Color1 = colorCheckTextBack;
           chkTitle.StateCheckedNormal.Back.Color2 = colorCheckTextBack;
           chkTitle.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
           chkTitle.StateCheckedNormal.Border.Draw = InheritBool.True;
           chkTitle.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.None;
           chkTitle.StateCheckedNormal.Border.Rounding = 1;

           chkTitle.StateCheckedPressed.Back.Color1 = colorCheckTextBack;
           chkTitle.StateCheckedPressed.Back.Color2 = colorCheckTextBack;
           chkTitle.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
           chkTitle.StateCheckedPressed.Border.Draw = InheritBool.True;
           chkTitle.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.None;
           chkTitle.StateCheckedPressed.Border.Rounding = 1;

           chkTitle.StateCheckedTracking.Back.Color1 = colorCheckTextBack;
           chkTitle.StateCheckedTracking.Back.Color2 = colorCheckTextBack;
           chkTitle.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.RoundedTopLeftWhite;
           chkTitle.StateCheckedTracking.Border.Draw = InheritBool.True;
           chkTitle.StateCheckedTracking.Border.DrawBorders = PaletteDrawBorders.None;
           chkTitle.StateCheckedTracking.Border.Rounding = 1;

           chkTitle.TabStop = false;
           chkTitle.Values.Text = "　　" + chaptername;
           chkTitle.Tag = chapterId;

           // Adding to Controls makes the button visible; adding to chkSet makes it exclusive with
           // the other chapter buttons.
           this.Controls.Add(chkTitle);
           this.chkSet.CheckButtons.Add(chkTitle);
           chkTitle.CheckedChanged += new EventHandler(chkTitle_CheckedChanged);
           return chkTitle;
       }

        private void chkTitle_CheckedChanged(object sender, EventArgs e) {
            if (_isCheckAuto) return;
            try
            {
                KryptonCheckButton chkbtn = sender as KryptonCheckButton;
                if (chkbtn == null) return;
                // Unchecking the previous button also fires this handler, and ignoring it keeps
                // one SelectedIndexChanged per switch.
                if (!chkbtn.Checked) return;
                // Names are "chkTitle" plus the index, and that prefix is 8 characters long, so
                // this parses the button's index. If it throws, the empty catch swallows the
                // exception and no event is raised.
                int.Parse(chkbtn.Name.Substring(8));
                this.chkbtn_old = chkbtn;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, e);
            }
            catch { }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns chkSet, so disposing it releases the check set. The buttons are
            // child controls, and base.Dispose disposes them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkSet = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkSet)).BeginInit();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(234)))), ((int)(((byte)(250)))));
            this.Name = "ChapterListPanel";
            this.Size = new System.Drawing.Size(174, 361);
            ((System.ComponentModel.ISupportInitialize)(this.chkSet)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and refilled by FillChapterList; all selection state is
        /// read from it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet chkSet;

        #endregion
    }
}

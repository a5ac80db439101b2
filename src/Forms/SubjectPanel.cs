/*
 * A WinForms user control that runs a subject query through CourseHelper and shows the resulting
 * rows one page at a time in the embedded SubjectList, with a bottom strip for first, previous,
 * next, last and jump-to-page navigation. InitSubjects loads the table and adds a MyAnswer column.
 * InitPages then works out the page count and refills the page picker. MoveToPage turns a page
 * number into an inclusive row range and hands it to LoadCurPageSubjuectList, which adds one list
 * item per row while the helper's connection is open. Setting PageSize also recomputes pages and
 * returns to page 0.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.DBUtility;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public class SubjectPanel : UserControl
    {
        public SubjectPanel()
            : base()
        {
            InitializeComponent();
            // Assigning the field rather than PageSize skips InitPages, since no table has been
            // loaded yet.
            _pageSize = 10;
        }

        /// <summary>
        /// CourseHelper对象
        /// </summary>
        private CourseHelper dalHelper;                //用于查找课件信息

        /// <summary>
        /// Holds every row of the last query; pages are index ranges into it, and its MyAnswer
        /// column carries each row's answer text into the list items.
        /// </summary>
        private DataTable tblList;                     //存储已查询出的课件信息

        #region 属性成员

        //--分页控件的相关属性-------
        private int _pageSize;                          //页大小

        /// <summary>
        /// 页大小
        /// </summary>
        [System.ComponentModel.DefaultValue(10)]
        public int PageSize
        {
            get {return _pageSize;} 
            set
            {
                // Any change resets navigation to the first page of the current table.
                _pageSize = value;
                InitPages();
            }
        }

        /// <summary>
        /// Zero-based; only changed by MoveToPage after a page loads without error.
        /// </summary>
        private int _pageIndex;                         //当前页序号
        private int _pageCount;                         //总页数

        #endregion

        /// <summary>
        /// 根据指定Sql选出章节列表
        /// </summary>
        /// <param name="filterSql"></param>
        public void InitSubjects(String filterSql)
        {
            if (dalHelper == null)
                dalHelper = new CourseHelper();
            // If the helper returns null, InitPages hides navigation and loads nothing.
            tblList = dalHelper.LoadSubjectIdList(filterSql);
            // MyAnswer must exist before LoadCurPageSubjuectList reads it for each row.
            if (tblList != null)
                tblList.Columns.Add("MyAnswer",typeof(string));

            panPageNavigate.Visible = (tblList != null && tblList.Rows.Count > _pageSize);
            InitPages();                     //重新初始化页导航相关按钮
        }
        public void InitSubjects(int chapterId)
        {
            // The int is concatenated straight into the filter text passed to the string overload.
            string filtersql = "select * from bks_course_subjects where PubParentID = " + chapterId.ToString();
            this.InitSubjects(filtersql);
        }

        /// <summary>
        /// 初始化页数
        /// </summary>
        private void InitPages()
        {
            int rowCount;        //行总数
            this._pageIndex = 0;
            // Single-page case: no table, a non-positive size, or all rows fit on one page.
            // Navigation is hidden and page 0 is the only valid index.
            if (this.tblList == null || this._pageSize <= 0 || this.tblList.Rows.Count <= this._pageSize)
            {
                this.panPageNavigate.Visible = false;
                this._pageCount = 1;
                if (this.tblList != null)
                    MoveToPage(_pageIndex);
                return;
            }
            rowCount = this.tblList.Rows.Count;
            // Ceiling division, e.g. 23 rows at size 10 gives 2 + 1 = 3 pages.
            this._pageCount = rowCount / this._pageSize + (rowCount % this._pageSize == 0 ? 0 : 1);
            this.cmbPage.Items.Clear();

            // Picker entries are 1-based; btnGO_Click subtracts 1.
            for (int s = 1; s <= _pageCount; s++)
                this.cmbPage.Items.Add(s.ToString());
            this.lblPageCount.Text = "共" + _pageCount.ToString() + "页";
            //跳转到第一页
            MoveToPage(_pageIndex);   //回到第一页
        }

        private void LoadCurPageSubjuectList(int startindex, int endindex)
        {
            // The close in finally runs only when this Open call returned true.
            bool opened = dalHelper.Connect.Open();
            try
            {
                // Both ends are inclusive; the row index is also passed to the list item.
                for (int rowIndex = startindex; rowIndex <= endindex; rowIndex++)
                {
                    int subjectId = TypeConvert.ToInt(this.tblList.Rows[rowIndex]["Id"]);
                    SubjectShowItem subject = this.subjectList.AddSubjectItem(subjectId, rowIndex);
                    subject.MyAnswer = TypeConvert.ToString(tblList.Rows[rowIndex]["MyAnswer"]);
                }
            }
            catch { throw; }
            finally
            {
                if (opened)
                    dalHelper.Connect.Close();
            }
        }

        #region MovePageEvents

        private void MoveToPage(int pageIndex)
        {
            // Out-of-range requests return silently, so Previous on page 0 or Next on the last
            // page does nothing.
            if (pageIndex < 0) return;
            if (pageIndex >= _pageCount) return;
            try
            {
                int startRowdIndex = 0;     //起始行序号
                int endRowIndex = 0;        //结束行序号

                // A size of 0 shows the whole table as one page.
                if (_pageSize == 0) //不分页
                {
                    startRowdIndex = 0;
                    endRowIndex = tblList.Rows.Count - 1;
                }
                else            //分页
                {
                    // E.g. page 2 at size 10 with 23 rows: start 20, end 29 clamped to 22.
                    startRowdIndex = pageIndex * _pageSize;
                    endRowIndex = pageIndex * _pageSize + _pageSize - 1;
                    if (endRowIndex > tblList.Rows.Count - 1)
                        endRowIndex = tblList.Rows.Count - 1;
                }
                //载入当前行指定的记录
                LoadCurPageSubjuectList(startRowdIndex, endRowIndex);
                // Reached only if loading succeeded; on an exception the error is shown and the
                // old index and button states stay.
                this._pageIndex = pageIndex;
                // With a single page, all four buttons end up disabled.
                btnMovePre.Enabled = btnMoveFirst.Enabled = !(pageIndex == 0);
                btnMoveNext.Enabled = btnMoveLast.Enabled = !(pageIndex == _pageCount - 1);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "数据加载出错");
            }
        }
        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            MoveToPage(0);
        }

        private void btnMovePre_Click(object sender, System.EventArgs e)
        {
            MoveToPage(_pageIndex - 1);
        }

        private void btnMoveNext_Click(object sender, System.EventArgs e)
        {
            MoveToPage(_pageIndex + 1);
        }

        private void btnMoveLast_Click(object sender, System.EventArgs e)
        {
            MoveToPage(_pageCount - 1);
        }

        private void btnGO_Click(object sender, EventArgs e)
        {
            int index = TypeConvert.ToInt(this.cmbPage.Text);
            // Typed numbers above the page count or below 1 are ignored.
            if (index > _pageCount)
                return;
            if (index >= 1)
            {
                MoveToPage(index - 1);
            }
        }       
        #endregion

        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            CL.Entity.KeyHelper.ValidateNumeric(sender, ref  e, false, false);
        } 

        #region 控件

        private KryptonPanel panPageNavigate;
        public SubjectList subjectList;
        private KryptonComboBox cmbPage;
        private KryptonLabel kryptonLabel1;
        private KryptonButton btnGO;
        private KryptonButton btnMoveLast;
        private KryptonButton btnMoveNext;
        private KryptonButton btnMovePre;
        private KryptonButton btnMoveFirst;
        private KryptonLabel lblPageCount;

        /// <summary>
        /// The list is added before the navigation panel, so the panel docks to the bottom first
        /// and the list fills the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panPageNavigate = new KryptonPanel();
            this.cmbPage = new KryptonComboBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.lblPageCount = new KryptonLabel();
            this.subjectList = new SubjectList();
            this.btnGO = new KryptonButton();
            this.btnMoveLast = new KryptonButton();
            this.btnMoveNext = new KryptonButton();
            this.btnMovePre = new KryptonButton();
            this.btnMoveFirst = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).BeginInit();
            this.panPageNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).BeginInit();
            this.SuspendLayout();
            // 
            // panPageNavigate
            // 
            this.panPageNavigate.Controls.Add(this.btnGO);
            this.panPageNavigate.Controls.Add(this.btnMoveLast);
            this.panPageNavigate.Controls.Add(this.btnMoveNext);
            this.panPageNavigate.Controls.Add(this.btnMovePre);
            this.panPageNavigate.Controls.Add(this.btnMoveFirst);
            this.panPageNavigate.Controls.Add(this.cmbPage);
            this.panPageNavigate.Controls.Add(this.kryptonLabel1);
            this.panPageNavigate.Controls.Add(this.lblPageCount);
            this.panPageNavigate.Dock = DockStyle.Bottom;
            this.panPageNavigate.Location = new Point(0, 365);
            this.panPageNavigate.Name = "panPageNavigate";
            this.panPageNavigate.Size = new Size(396, 39);
            this.panPageNavigate.StateCommon.Color1 = Color.White;
            this.panPageNavigate.StateCommon.Color2 = Color.White;
            this.panPageNavigate.TabIndex = 0;
            // 
            // cmbPage
            // 
            this.cmbPage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cmbPage.DropDownWidth = 46;
            this.cmbPage.Location = new Point(255, 8);
            this.cmbPage.Name = "cmbPage";
            this.cmbPage.Size = new Size(46, 21);
            this.cmbPage.TabIndex = 5;
            this.cmbPage.KeyPress += new KeyPressEventHandler(this.cmbPage_KeyPress);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.kryptonLabel1.Location = new Point(211, 9);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(48, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "";
            // 
            // lblPageCount
            // 
            this.lblPageCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblPageCount.AutoSize = false;
            this.lblPageCount.Location = new Point(298, 9);
            this.lblPageCount.Name = "lblPageCount";
            this.lblPageCount.Size = new Size(65, 20);
            this.lblPageCount.TabIndex = 6;
            this.lblPageCount.Values.Text = "";
            // 
            // subjectList
            // 
            this.subjectList.AutoScroll = true;
            this.subjectList.dalCourseHelper = null;
            this.subjectList.Dock = DockStyle.Fill;
            this.subjectList.Location = new Point(0, 0);
            this.subjectList.Name = "subjectList";
            this.subjectList.Size = new Size(396, 365);
            this.subjectList.StateCommon.Color1 = Color.White;
            this.subjectList.StateCommon.Color2 = Color.White;
            this.subjectList.TabIndex = 1;
            // 
            // btnGO
            // 
            this.btnGO.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGO.Location = new Point(357, 7);
            this.btnGO.Name = "btnGO";
            this.btnGO.OverrideDefault.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnGO.OverrideDefault.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnGO.Size = new Size(36, 25);
            this.btnGO.StateCommon.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnGO.StateCommon.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnGO.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnGO.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnGO.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnGO.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnGO.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnGO.TabIndex = 12;
            this.btnGO.Values.Text = "";
            this.btnGO.Click += new EventHandler(this.btnGO_Click);
            // 
            // btnMoveLast
            // 
            this.btnMoveLast.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveLast.Location = new Point(156, 7);
            this.btnMoveLast.Name = "btnMoveLast";
            this.btnMoveLast.OverrideDefault.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveLast.OverrideDefault.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveLast.Size = new Size(52, 25);
            this.btnMoveLast.StateCommon.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveLast.StateCommon.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveLast.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnMoveLast.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveLast.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnMoveLast.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveLast.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveLast.TabIndex = 11;
            this.btnMoveLast.Values.Text = "";
            this.btnMoveLast.Click += new EventHandler(this.btnMoveLast_Click);
            // 
            // btnMoveNext
            // 
            this.btnMoveNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveNext.Location = new Point(103, 7);
            this.btnMoveNext.Name = "btnMoveNext";
            this.btnMoveNext.OverrideDefault.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveNext.OverrideDefault.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveNext.Size = new Size(52, 25);
            this.btnMoveNext.StateCommon.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveNext.StateCommon.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveNext.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnMoveNext.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveNext.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnMoveNext.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveNext.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveNext.TabIndex = 10;
            this.btnMoveNext.Values.Text = "";
            this.btnMoveNext.Click += new EventHandler(this.btnMoveNext_Click);
            // 
            // btnMovePre
            // 
            this.btnMovePre.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMovePre.Location = new Point(50, 7);
            this.btnMovePre.Name = "btnMovePre";
            this.btnMovePre.OverrideDefault.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMovePre.OverrideDefault.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMovePre.Size = new Size(52, 25);
            this.btnMovePre.StateCommon.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMovePre.StateCommon.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMovePre.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnMovePre.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMovePre.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnMovePre.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMovePre.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMovePre.TabIndex = 9;
            this.btnMovePre.Values.Text = "";
            this.btnMovePre.Click += new EventHandler(this.btnMovePre_Click);
            // 
            // btnMoveFirst
            // 
            this.btnMoveFirst.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnMoveFirst.Location = new Point(2, 7);
            this.btnMoveFirst.Name = "btnMoveFirst";
            this.btnMoveFirst.OverrideDefault.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.OverrideDefault.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.Size = new Size(47, 25);
            this.btnMoveFirst.StateCommon.Back.Color1 = Color.FromArgb(203, 231, 253);
            this.btnMoveFirst.StateCommon.Back.Color2 = Color.FromArgb(201, 231, 255);
            this.btnMoveFirst.StateCommon.Back.ColorStyle = (PaletteColorStyle)27;
            this.btnMoveFirst.StateCommon.Border.Color1 = Color.FromArgb(159, 197, 218);
            this.btnMoveFirst.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnMoveFirst.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnMoveFirst.StateCommon.Content.ShortText.Color1 = Color.FromArgb(59, 105, 139);
            this.btnMoveFirst.TabIndex = 8;
            this.btnMoveFirst.Values.Text = "";
            this.btnMoveFirst.Click += new EventHandler(this.btnMoveFirst_Click);
            // 
            // SubjectPanel
            // 
            this.Controls.Add(this.subjectList);
            this.Controls.Add(this.panPageNavigate);
            this.Name = "SubjectPanel";
            this.Size = new Size(396, 404);
            ((System.ComponentModel.ISupportInitialize)(this.panPageNavigate)).EndInit();
            this.panPageNavigate.ResumeLayout(false);
            this.panPageNavigate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

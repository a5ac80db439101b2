/*
 * Builds a new exam paper for one course by drawing random questions from the course's question
 * bank. The constructor fills in the paper name, total score and time from CourseHelper, then
 * shows a checkbox for each question type the course has. A panel that starts hidden lets the user
 * limit the draw to chapters checked in a tree. On confirm, CreatePaper turns the chapter and type
 * choices into one filter string and gets from CourseHelper how many questions of each type to
 * take and which question ids match. It then picks that many ids per type without repeats and
 * saves the paper through BuildNewPaper, whose id PaperId exposes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.Utility;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Paper
{
    public class frmCreatePaper : BaseDialogForm
    {
        #region 控件

        private System.ComponentModel.IContainer components = null;
        private KryptonLabel kryptonLabel1;
        private KryptonCheckBox chkType3;
        private KryptonCheckBox chkType2;
        private KryptonCheckBox chkType1;
        private KryptonCheckBox chkType0;
        private KryptonLabel kryptonLabel2;
        private KryptonPanel kryptonPanel2;
        private KryptonTextBox txtPaperName;
        private KryptonGroup gbAdvance;
        private KryptonLabel kryptonLabel3;
        private KryptonTextBox txtTime;
        private KryptonTextBox txtScore;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel5;
        private CLTreeView tlChapter;
        private KryptonLabel kryptonLabel6;
        private KryptonCheckBox chkType4;
        private KryptonCheckBox chkType5;
        private KryptonRadioButton rgSelectSome;
        private KryptonRadioButton rgSelectAll;
        private KryptonButton btnAdvance;
        private KryptonButton btnClose;
        private KryptonButton btnEnter;
        private KryptonRadioButton rgSelectChapter1;

        #endregion

        #region 私有变量

        /// <summary>
        /// Course id passed to every CourseHelper call; set once, before InitializeComponent.
        /// </summary>
        private int _courseId;
        /// <summary>
        /// Id returned by BuildNewPaper; stays 0 until a paper is saved, and btnEnter_Click treats
        /// 0 as failure.
        /// </summary>
        private int _paperid;
        /// <summary>
        /// Copied from rgSelectChapter1 only when LoadChapter runs, so it stays false until the
        /// panel is first opened. When no chapter list is used and it is false, CreatePaper adds
        /// "ChapterType=0".
        /// </summary>
        private bool _includeChapterType1;

        private CourseHelper dalCourse = new CourseHelper();
        /// <summary>
        /// Maps an int type id to its display name, filled lazily by GetSubjectTypeName.
        /// </summary>
        private System.Collections.Hashtable htTypeName = new System.Collections.Hashtable();
        /// <summary>
        /// True while tv_AfterCheck is changing node checks, so the AfterCheck events those changes
        /// raise return at once.
        /// </summary>
        private bool startcheck;

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All type checkboxes start hidden, and chkType0 to chkType3 start checked while chkType4
        /// and chkType5 do not. initType shows those the course has, and tlChapter stays disabled
        /// until a partial chapter choice is made.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPaperName = new KryptonTextBox();
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonLabel2 = new KryptonLabel();
            this.gbAdvance = new KryptonGroup();
            this.rgSelectChapter1 = new KryptonRadioButton();
            this.rgSelectSome = new KryptonRadioButton();
            this.rgSelectAll = new KryptonRadioButton();
            this.chkType5 = new KryptonCheckBox();
            this.chkType4 = new KryptonCheckBox();
            this.kryptonLabel6 = new KryptonLabel();
            this.tlChapter = new CLTreeView();
            this.kryptonLabel5 = new KryptonLabel();
            this.txtTime = new KryptonTextBox();
            this.txtScore = new KryptonTextBox();
            this.kryptonLabel4 = new KryptonLabel();
            this.kryptonLabel3 = new KryptonLabel();
            this.chkType3 = new KryptonCheckBox();
            this.chkType2 = new KryptonCheckBox();
            this.chkType1 = new KryptonCheckBox();
            this.kryptonLabel1 = new KryptonLabel();
            this.chkType0 = new KryptonCheckBox();
            this.btnAdvance = new KryptonButton();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).BeginInit();
            this.gbAdvance.Panel.SuspendLayout();
            this.gbAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPaperName
            // 
            this.txtPaperName.Location = new System.Drawing.Point(16, 73);
            this.txtPaperName.Name = "txtPaperName";
            this.txtPaperName.Size = new System.Drawing.Size(405, 25);
            this.txtPaperName.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.txtPaperName.StateCommon.Border.Width = 2;
            this.txtPaperName.StateCommon.Content.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPaperName.TabIndex = 0;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.kryptonPanel2.Location = new System.Drawing.Point(17, 487);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(410, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(12, 49);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "";
            // 
            // gbAdvance
            // 
            this.gbAdvance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gbAdvance.Location = new System.Drawing.Point(15, 116);
            this.gbAdvance.Name = "gbAdvance";
            // 
            // gbAdvance.Panel
            // 
            this.gbAdvance.Panel.Controls.Add(this.rgSelectChapter1);
            this.gbAdvance.Panel.Controls.Add(this.rgSelectSome);
            this.gbAdvance.Panel.Controls.Add(this.rgSelectAll);
            this.gbAdvance.Panel.Controls.Add(this.chkType5);
            this.gbAdvance.Panel.Controls.Add(this.chkType4);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel6);
            this.gbAdvance.Panel.Controls.Add(this.tlChapter);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel5);
            this.gbAdvance.Panel.Controls.Add(this.txtTime);
            this.gbAdvance.Panel.Controls.Add(this.txtScore);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel4);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel3);
            this.gbAdvance.Panel.Controls.Add(this.chkType3);
            this.gbAdvance.Panel.Controls.Add(this.chkType2);
            this.gbAdvance.Panel.Controls.Add(this.chkType1);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel1);
            this.gbAdvance.Panel.Controls.Add(this.chkType0);
            this.gbAdvance.Size = new System.Drawing.Size(410, 366);
            this.gbAdvance.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.gbAdvance.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.gbAdvance.StateCommon.Border.Width = 2;
            this.gbAdvance.TabIndex = 1;
            this.gbAdvance.Visible = false;
            // 
            // rgSelectChapter1
            // 
            this.rgSelectChapter1.Location = new System.Drawing.Point(244, 131);
            this.rgSelectChapter1.Name = "rgSelectChapter1";
            this.rgSelectChapter1.Size = new System.Drawing.Size(74, 20);
            this.rgSelectChapter1.TabIndex = 25;
            this.rgSelectChapter1.Values.Text = "";
            this.rgSelectChapter1.CheckedChanged += new System.EventHandler(this.rgSelectChapter1_CheckedChanged);
            // 
            // rgSelectSome
            // 
            this.rgSelectSome.Location = new System.Drawing.Point(164, 131);
            this.rgSelectSome.Name = "rgSelectSome";
            this.rgSelectSome.Size = new System.Drawing.Size(74, 20);
            this.rgSelectSome.TabIndex = 23;
            this.rgSelectSome.Values.Text = "";
            this.rgSelectSome.CheckedChanged += new System.EventHandler(this.rgSelectSome_CheckedChanged);
            // 
            // rgSelectAll
            // 
            this.rgSelectAll.Checked = true;
            this.rgSelectAll.Location = new System.Drawing.Point(86, 131);
            this.rgSelectAll.Name = "rgSelectAll";
            this.rgSelectAll.Size = new System.Drawing.Size(74, 20);
            this.rgSelectAll.TabIndex = 22;
            this.rgSelectAll.Values.Text = "";
            // 
            // chkType5
            // 
            this.chkType5.LabelStyle = LabelStyle.NormalControl;
            this.chkType5.Location = new System.Drawing.Point(152, 105);
            this.chkType5.Name = "chkType5";
            this.chkType5.Size = new System.Drawing.Size(101, 20);
            this.chkType5.TabIndex = 21;
            this.chkType5.Text = "";
            this.chkType5.Values.Text = "";
            this.chkType5.Visible = false;
            // 
            // chkType4
            // 
            this.chkType4.LabelStyle = LabelStyle.NormalControl;
            this.chkType4.Location = new System.Drawing.Point(86, 105);
            this.chkType4.Name = "chkType4";
            this.chkType4.Size = new System.Drawing.Size(62, 20);
            this.chkType4.TabIndex = 20;
            this.chkType4.Text = "";
            this.chkType4.Values.Text = "";
            this.chkType4.Visible = false;
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(217, 50);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(36, 20);
            this.kryptonLabel6.TabIndex = 18;
            this.kryptonLabel6.Values.Text = "";
            // 
            // tlChapter
            // 
            this.tlChapter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tlChapter.CheckBoxes = true;
            this.tlChapter.CourseType = -1;
            this.tlChapter.Enabled = false;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.HideSelection = false;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Location = new System.Drawing.Point(23, 160);
            this.tlChapter.Name = "tlChapter";
            this.tlChapter.Size = new System.Drawing.Size(369, 186);
            this.tlChapter.TabIndex = 7;
            this.tlChapter.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterCheck);
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(8, 133);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel5.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel5.TabIndex = 15;
            this.kryptonLabel5.Values.Text = "";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(86, 48);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(127, 23);
            this.txtTime.StateCommon.Content.Font = new System.Drawing.Font("", 12F);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // txtScore
            // 
            this.txtScore.Location = new System.Drawing.Point(86, 18);
            this.txtScore.Name = "txtScore";
            this.txtScore.Size = new System.Drawing.Size(127, 23);
            this.txtScore.StateCommon.Content.Font = new System.Drawing.Font("", 12F);
            this.txtScore.TabIndex = 0;
            this.txtScore.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(7, 48);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Values.Text = "";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(7, 18);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel3.TabIndex = 3;
            this.kryptonLabel3.Values.Text = "";
            // 
            // chkType3
            // 
            this.chkType3.Checked = true;
            this.chkType3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType3.LabelStyle = LabelStyle.NormalControl;
            this.chkType3.Location = new System.Drawing.Point(289, 81);
            this.chkType3.Name = "chkType3";
            this.chkType3.Size = new System.Drawing.Size(106, 20);
            this.chkType3.TabIndex = 5;
            this.chkType3.Text = "";
            this.chkType3.Values.Text = "";
            this.chkType3.Visible = false;
            // 
            // chkType2
            // 
            this.chkType2.Checked = true;
            this.chkType2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType2.LabelStyle = LabelStyle.NormalControl;
            this.chkType2.Location = new System.Drawing.Point(222, 81);
            this.chkType2.Name = "chkType2";
            this.chkType2.Size = new System.Drawing.Size(62, 20);
            this.chkType2.TabIndex = 4;
            this.chkType2.Text = "";
            this.chkType2.Values.Text = "";
            this.chkType2.Visible = false;
            // 
            // chkType1
            // 
            this.chkType1.Checked = true;
            this.chkType1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType1.LabelStyle = LabelStyle.NormalControl;
            this.chkType1.Location = new System.Drawing.Point(154, 81);
            this.chkType1.Name = "chkType1";
            this.chkType1.Size = new System.Drawing.Size(62, 20);
            this.chkType1.TabIndex = 3;
            this.chkType1.Text = "";
            this.chkType1.Values.Text = "";
            this.chkType1.Visible = false;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 83);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "";
            // 
            // chkType0
            // 
            this.chkType0.Checked = true;
            this.chkType0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkType0.LabelStyle = LabelStyle.NormalControl;
            this.chkType0.Location = new System.Drawing.Point(86, 81);
            this.chkType0.Name = "chkType0";
            this.chkType0.Size = new System.Drawing.Size(62, 20);
            this.chkType0.TabIndex = 2;
            this.chkType0.Text = "";
            this.chkType0.Values.Text = "";
            this.chkType0.Visible = false;
            // 
            // btnAdvance
            // 
            this.btnAdvance.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnAdvance.Location = new System.Drawing.Point(12, 502);
            this.btnAdvance.Name = "btnAdvance";
            this.btnAdvance.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnAdvance.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnAdvance.Size = new System.Drawing.Size(126, 29);
            this.btnAdvance.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnAdvance.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnAdvance.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnAdvance.StateCommon.Border.Rounding = 3;
            this.btnAdvance.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnAdvance.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnAdvance.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnAdvance.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnAdvance.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnAdvance.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnAdvance.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnAdvance.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnAdvance.TabIndex = 94;
            this.btnAdvance.Values.Text = "选题范围";
            this.btnAdvance.Click += new System.EventHandler(this.btnAdvance_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(355, 502);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClose.Size = new System.Drawing.Size(79, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnClose.TabIndex = 93;
            this.btnClose.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnEnter.Location = new System.Drawing.Point(270, 502);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnEnter.Size = new System.Drawing.Size(79, 29);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.btnEnter.TabIndex = 92;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // frmCreatePaper
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            this.ClientSize = new System.Drawing.Size(443, 546);
            this.Controls.Add(this.btnAdvance);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.gbAdvance);
            this.Controls.Add(this.txtPaperName);
            this.Controls.Add(this.kryptonPanel2);
            this.Font = new System.Drawing.Font("", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreatePaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).EndInit();
            this.gbAdvance.Panel.ResumeLayout(false);
            this.gbAdvance.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).EndInit();
            this.gbAdvance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public frmCreatePaper(int courseId)
        {
            _courseId = courseId;
            // Must come before _init, which writes into the controls created here.
            InitializeComponent();
            _init();
        }

        #region 公开属性

        public string PaperName
        {
            // Returns the text box content at read time, including any edits by the user.
            get { return this.txtPaperName.Text; }
        }

        public int PaperId
        {
            get { return _paperid; }
        }

        public int BeginExamTime
        {
            // Parses txtTime each time it is read; this is the same text CreatePaper passes to
            // BuildNewPaper.
            get { return TypeConvert.ToInt(txtTime.Text); }
        }

        #endregion

        private void _init()
        {
            // Asks CourseHelper for a proposed name before the score and time are filled in.
            txtPaperName.Text = dalCourse.BuildNewPaperName(_courseId);
            decimal dec;
            int time;
            List<decimal> typeScores;
            List<int> typeIds;
            // A zero score or time from the course falls back to the Exam_PaperScore or
            // Exam_PaperTime setting, with 140 and 150 as the TypeConvert defaults.
            dalCourse.GetSubjectTypesOfPaper(_courseId, out dec, out time, out typeScores, out typeIds);
            //总分
            if (dec == 0)
                dec = TypeConvert.ToDecimal(CusSettingHelper.GetSettingValue("Exam_PaperScore"), 140);
            /////试卷时间
            if (time == 0)
                time = TypeConvert.ToInt(CusSettingHelper.GetSettingValue("Exam_PaperTime"), 150);
            // "0.#" keeps at most one decimal: 140 shows as "140" and 97.5 as "97.5".
            txtScore.Text = dec.ToString("0.#");
            txtTime.Text = time.ToString();
            initType();
        }

        /// <summary>
        /// 初始化选题类型
        /// </summary>
        private void initType()
        {
            // Places the visible checkboxes in a row that wraps, starting at chkType0's designer
            // position. chkType0 keeps its location and only moves curleft on. A type the course
            // lacks keeps its designer check state while hidden, and CreatePaper still reads it.
            int curleft = this.chkType0.Left, curtop = this.chkType0.Top;

            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 0))
            {
                this.chkType0.Text = GetSubjectTypeName(CL.Entity.SubjectType.TrueOrFalse);
                this.chkType0.Visible = this.chkType0.Enabled = true;
                this.chkType0.Checked = true;
                curleft += this.chkType0.Width + 12;
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 1))
            {
                this.chkType1.Text = GetSubjectTypeName(CL.Entity.SubjectType.Complete);
                this.chkType1.Visible = this.chkType1.Enabled = true;
                this.chkType1.Checked = true;
                SetCurLocation(chkType1, ref curtop, ref curleft);
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 2))
            {
                this.chkType2.Text = GetSubjectTypeName(CL.Entity.SubjectType.Judge);
                this.chkType2.Visible = this.chkType2.Enabled = true;
                this.chkType2.Checked = true;
                SetCurLocation(chkType2, ref curtop, ref curleft);
            }
            // Type id 5 maps to chkType4 and is placed before chkType3, so screen order differs
            // from control numbering.
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 5))
            {
                this.chkType4.Text = GetSubjectTypeName(CL.Entity.SubjectType.ShortSelect);
                this.chkType4.Visible = this.chkType4.Enabled = true;
                this.chkType4.Checked = true;
                SetCurLocation(chkType4, ref curtop, ref curleft);
            }
            // chkType3 covers both ids 3 and 4: with both present its caption joins the two names
            // with "/", and with only one present it shows that one.
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 3))
            {
                this.chkType3.Visible = this.chkType3.Enabled = true;
                this.chkType3.Checked = true;
                if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 4))
                    this.chkType3.Text = GetSubjectTypeName(CL.Entity.SubjectType.Blank) + "/" + GetSubjectTypeName(CL.Entity.SubjectType.Discuss);
                else
                    this.chkType3.Text = GetSubjectTypeName(CL.Entity.SubjectType.Blank);
                SetCurLocation(chkType3, ref curtop, ref curleft);
            }
            else if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 4))
            {
                this.chkType3.Text = GetSubjectTypeName(CL.Entity.SubjectType.Discuss);
                this.chkType3.Visible = this.chkType3.Enabled = true;
                this.chkType3.Checked = true;
                SetCurLocation(chkType3, ref curtop, ref curleft);
            }
            if (dalCourse.ExistsSubjectTypeInCourse(_courseId, 6))
            {
                this.chkType5.Text = GetSubjectTypeName(CL.Entity.SubjectType.Multiple);
                this.chkType5.Visible = this.chkType5.Enabled = true;
                this.chkType5.Checked = true;
                SetCurLocation(chkType5, ref curtop, ref curleft);
            }
        }

        /// <summary>
        /// 设置当前坐标
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="top"></param>
        /// <param name="left"></param>
        private void SetCurLocation(Control ctl, ref int top, ref int left)
        {
            // Wraps when the control's right edge would pass gbAdvance's width. Trace: chkType0 at
            // left 86, width 62, leaves curleft 160. chkType1 goes at 160, chkType2 at 234 and
            // chkType4 at 308, leaving 382. chkType3, 106 wide, gives 382+106=488 > 410, so it
            // wraps to (86, 81+26=107).
            if (left + ctl.Width > this.gbAdvance.Width)
            {
                left = this.chkType0.Left;
                top = top + 26;
            }

            ctl.Location = new System.Drawing.Point(left, top);

            // Leaves a 12-pixel gap before the next control.
            left = left + ctl.Width + 12;
        }

        /// <summary>
        /// 获取类型名
        /// </summary>
        /// <param name="subjectType"></param>
        /// <returns></returns>
        private string GetSubjectTypeName(SubjectType subjectType)
        {
            // A cache hit returns the stored name. Otherwise the course's own name for the type is
            // used, falling back to AppFun's default when it is empty, and the result is cached.
            if (htTypeName.Contains((int)subjectType))
                return htTypeName[(int)subjectType].ToString();
            int key = (int)subjectType;
            string name = dalCourse.GetSubjectTypeNameInCourse(_courseId, key);
            if (name.Length == 0)
                name = AppFun.GetSubjectTypeName(subjectType);
            htTypeName.Add(key, name);
            return name;
        }
        /// <summary>
        /// 加载章节数据
        /// </summary>
        private void LoadChapter()
        {
            try
            {
                string districtType = string.Empty;
                // A district filter is added only when the course has district data and the
                // DistrictCode setting is set to something other than "0". For example, code 12
                // gives "4:12:". Otherwise an empty string is passed.
                if (dalCourse.ExistDistrictInCourse(_courseId))
                {
                    string districtCode = CL.BLLClient.CusSettingHelper.GetSettingValue("DistrictCode");
                    if (districtCode.Length == 0)
                        districtCode = "0";
                    if (districtCode != "0")
                        districtType = "4:" + districtCode + ":";
                }

                DataTable dt = dalCourse.LoadCourseChapter(_courseId, -1, false, districtType);
                // Records the current rgSelectChapter1 state for the filter CreatePaper builds
                // later.
                _includeChapterType1 = this.rgSelectChapter1.Checked;

                this.tlChapter.FillTreeNode("", dt, "章节", "ChapterId", "ParentId", false, true);
                // Any exception in this method is caught and ignored, so the tree can stay empty.
                if (this.tlChapter.Nodes.Count > 0)
                {
                    this.tlChapter.SelectedNode = this.tlChapter.Nodes[0];
                }
            }
            catch { }
        }

        /// <summary>
        /// 生成试卷
        /// </summary>
        private void CreatePaper()
        {
            // A null list means the whole course is used. Any radio button other than rgSelectAll
            // requires at least one checked chapter, and the exception raised here is shown by
            // btnEnter_Click.
            List<int> lstChapter = null;
            if (!rgSelectAll.Checked)
            {
                lstChapter = GetSelectedChapter();
                if (lstChapter.Count == 0)
                    throw new Exception("请选择章节.");
            }

            #region 检

            StringBuilder message = new StringBuilder();

            // Builds one filter expression for CourseHelper. For example, chapters 3 and 7 give
            // "ChapterId in (3,7)", and any type filter is appended after " and ". An empty string
            // means no filter.
            if (lstChapter != null && lstChapter.Count > 0)
            {
                if (lstChapter.Count == 1)
                {
                    message.Append("ChapterId=" + lstChapter[0].ToString());
                }
                else
                {
                    StringBuilder tmp = new StringBuilder();
                    foreach (var li in lstChapter)
                    {
                        if (tmp.Length > 0)
                            tmp.Append(",");
                        tmp.Append(li.ToString());
                    }
                    message.Append("ChapterId in (" + tmp.ToString() + ")");
                }
            }
            else if (!_includeChapterType1)
            {
                message.Append("ChapterType=0");
            }

            // The type filter is added only when one of chkType0..chkType5 is unchecked. With all
            // six checked, every type passes. chkType3 stands for both Blank and Discuss, so both
            // ids are added together.
            if (!(chkType0.Checked && chkType1.Checked && chkType2.Checked && chkType3.Checked && chkType4.Checked && chkType5.Checked))
            {
                StringBuilder sys = new StringBuilder();
                if (chkType0.Checked)
                {
                    sys.Append(((int)SubjectType.TrueOrFalse).ToString());
                }
                if (chkType1.Checked)
                {
                    sys.Append((sys.Length > 0 ? "," : "") + ((int)SubjectType.Complete).ToString());
                }
                if (chkType2.Checked)
                {
                    sys.Append((sys.Length > 0 ? "," : "") + ((int)SubjectType.Judge).ToString());
                }
                if (chkType3.Checked)
                {
                    sys.Append((sys.Length > 0 ? "," : "") + ((int)SubjectType.Blank).ToString() + "," + ((int)SubjectType.Discuss).ToString());
                }
                if (chkType4.Checked)
                {
                    sys.Append((sys.Length > 0 ? "," : "") + ((int)SubjectType.ShortSelect).ToString());
                }
                if (chkType5.Checked)
                {
                    sys.Append((sys.Length > 0 ? "," : "") + ((int)SubjectType.Multiple).ToString());
                }
                if (message.Length > 0)
                    message.Append(" and ");
                message.Append("TypeID in (" + sys.ToString() + ")");
            }
            #endregion

            // Passed by ref, so CalcSubjectCountForBeforeBuildPaper may change the score, and the
            // changed value is what BuildNewPaper stores.
            int paperScore = TypeConvert.ToInt(txtScore.Text);
            // Returns one row per type with TypeID, SubjectCount and TypeScore columns; no rows
            // means nothing matched the filter.
            DataTable dt = dalCourse.CalcSubjectCountForBeforeBuildPaper(_courseId, ref paperScore, message.ToString());
            ///试卷题型种类等于0,即不生成
            if (dt.Rows.Count == 0)
                throw new Exception("您选择的章节中没有产生试题！");

            #region 生成试卷

            // The candidate ids use the same filter. droot copies dtr's schema and adds TypeScore.
            // Rows are filled by position, so dtr's first two columns are taken as type id and
            // subject id.
            DataTable dtr = dalCourse.LoadSubjectIdListForBuildPaper(_courseId, message.ToString());
            DataTable droot = dtr.Clone();
            droot.Columns.Add("TypeScore", typeof(decimal));

            foreach (DataRow item in dt.Rows)
            {
                int typeId = TypeConvert.ToInt(item["TypeID"]);
                int count = TypeConvert.ToInt(item["SubjectCount"]);
                DataRow[] dr = dtr.Select("TypeID=" + typeId.ToString());
                // Per type: more questions needed than candidates throws, an exact match takes
                // every candidate, and fewer picks count distinct random indexes. For example, 3
                // of 10 candidates might give indexes 7, 2 and 9.
                if (count > dr.Length)
                    throw new Exception("课程试题表中没有相应的试题，请先录入试题！");

                if (count == dr.Length)
                {
                    foreach (DataRow drone in dr)
                    {
                        droot.Rows.Add(new object[] { typeId, drone["SubjectId"], item["TypeScore"] });
                    }
                }
                else
                {
                    #region 每套卷每种类型等概率选题
                    int[] randomid = getRandomNum(count, 0, dr.Length);
                    foreach (int index in randomid)
                    {
                        droot.Rows.Add(new object[] { typeId, dr[index]["SubjectId"], item["TypeScore"] });
                    }
                    #endregion
                }
            }
            #endregion

            // 把生成的试卷存放课程试卷表中
            this._paperid = dalCourse.BuildNewPaper(_courseId, paperScore, TypeConvert.ToInt(txtTime.Text), txtPaperName.Text, droot);
        }

        /// <summary>
        /// 题型的数量数组，获取随机
        /// </summary>
        /// <param name="num"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <returns></returns>
        public int[] getRandomNum(int num, int minValue, int maxValue)
        {
            // Returns num distinct values in [minValue, maxValue), because Random.Next excludes
            // the upper bound. Every slot first holds minValue-1, which is outside the range, so
            // empty slots never clash with a draw. The loop only ends if num is at most
            // maxValue-minValue, which CreatePaper ensures by calling it only when count <
            // dr.Length.
            int tmp = 0;

            // Seeds once per call from the clock, and one Random is shared with getNum for all
            // draws.
            Random ra = new Random((int)DateTime.Now.Ticks);//不用循环，用Ticks种子
            int[] arrNum = new int[num];
            for (int i = 0; i < num; ++i)
            {
                arrNum[i] = minValue - 1;
            }
            for (int i = 0; i < num; ++i)
            {
                tmp = ra.Next(minValue, maxValue);

                arrNum[i] = getNum(arrNum, tmp, minValue, maxValue, ra);

            }
            return arrNum;
        }

        /// <summary>
        /// 调用递归，去除重复数字，返回无重复数字的tmp
        /// </summary>
        /// <param name="arrNum"></param>
        /// <param name="tmp"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="ra"></param>
        /// <returns></returns>
        public int getNum(int[] arrNum, int tmp, int minValue, int maxValue, Random ra)
        {
            // Scans every slot, including ones already filled in this call. On a clash it draws a
            // new value and rescans from the start through recursion, returning the first value
            // found in no slot.
            for (int j = 0; j < arrNum.Length; ++j)
            {
                if (arrNum[j] == tmp)
                {
                    tmp = ra.Next(minValue, maxValue);
                    return getNum(arrNum, tmp, minValue, maxValue, ra);
                }
            }

            return tmp;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Checks run in this order: score, then time, then at least one type. The first
            // failure focuses or reports and returns without building.
            if (TypeConvert.ToInt(txtScore.Text) == 0)
            {
                this.txtScore.Focus();
                CL.Utility.AppFun.ShowErrorMessage("请输入试卷总分" + "", this.Text);
                return;
            }
            if (TypeConvert.ToInt(txtTime.Text) == 0)
            {
                this.txtTime.Focus();
                CL.Utility.AppFun.ShowErrorMessage("请输入考试时间" + "", this.Text);
                return;
            }
            // Only chkType0 to chkType5 count here, which matches the types used in CreatePaper's
            // filter.
            if (!chkType0.Checked && !chkType1.Checked && !chkType2.Checked && !chkType3.Checked && !chkType4.Checked && !chkType5.Checked)
            {
                CL.Utility.AppFun.ShowErrorMessage("请至少选择一种试题类型" + "", this.Text);
                return;
            }

            // The finally block stops the wait dialog on every path, including the early returns
            // inside try.
            CL.Utility.AppFun.CreateWaitDialog("请稍等，系统正在生产试卷...");
            try
            {
                CreatePaper();
                // A zero id keeps the dialog open, as an exception does.
                if (_paperid == 0)
                {
                    CL.Utility.AppFun.ShowErrorMessage("您选择的范围内没有相关的试题，建议您更换试题类型或重新选择章节范围！", "生产试卷");
                    return;
                }
            }
            catch (Exception ex)
            {
                CL.Utility.AppFun.ShowErrorMessage(ex.Message, "生产试卷");
                return;
            }
            finally
            {
                CL.Utility.AppFun.StopWaitDialog();
            }

            // The dialog closes with OK only after a nonzero paper id; both failure paths return
            // first and leave it open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region 事件

        private void btnAdvance_Click(object sender, EventArgs e)
        {
            // The button's caption tells which state the panel is in. Chapters load only the first
            // time the panel opens, and the call below then matches the tree's checks and enabled
            // state to the radio buttons.
            if (btnAdvance.Text == "选题范围")
            {
                gbAdvance.Visible = true;
                this.Height = 552;
                this.btnAdvance.Text = "隐藏选题";
                if (tlChapter.Nodes.Count == 0)
                {
                    LoadChapter();
                    this.rgSelectSome_CheckedChanged(this.rgSelectSome, new EventArgs());
                }
            }
            else
            {
                gbAdvance.Visible = false;
                this.btnAdvance.Text = "选题范围";
                this.Height = 160;
                this.Height = 165;
            }
            this.Refresh();
        }
        private void SelectNode(TreeNode parentnode, bool selected)
        {
            foreach (TreeNode node in parentnode.Nodes)
            {
                node.Checked = selected;
                if (node.Nodes.Count > 0)
                {
                    SelectNode(node, selected);
                }
            }
        }
        /// <summary>
        /// rgSelectAll has no handler of its own. This method reads its state whenever rgSelectSome
        /// or rgSelectChapter1 changes: it checks every node when all is chosen, clears every node
        /// otherwise, and enables the tree only when all is not chosen.
        /// </summary>
        private void rgSelectSome_CheckedChanged(object sender, EventArgs e)
        {
            foreach (TreeNode node in this.tlChapter.Nodes)
            {
                node.Checked = this.rgSelectAll.Checked;
                if (node.Nodes.Count > 0)
                {
                    CheckedSubNode(node, this.rgSelectAll.Checked);
                }
            }
            tlChapter.Enabled = !this.rgSelectAll.Checked;
        }
        /// <summary>
        /// Checking or unchecking a node copies that state to all its descendants. Checking a
        /// non-root node also checks every ancestor up to the root, so checking a third-level
        /// chapter checks its parent and grandparent. Unchecking never clears ancestors.
        /// </summary>
        private void tv_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (startcheck)
                return;
            startcheck = true;
            foreach (TreeNode item in e.Node.Nodes)
            {
                item.Checked = e.Node.Checked;
                if (item.Nodes.Count > 0)
                {
                    CheckedSubNode(item, e.Node.Checked);
                }
            }
            TreeNode node = e.Node;
            if (e.Node.Level > 0 && e.Node.Checked)
            {
                while (node.Level > 0)
                {
                    node = node.Parent;
                    if (!node.Checked)
                        node.Checked = true;
                }
            }
            startcheck = false;
        }
        /// <summary>
        /// Sets every descendant of curNode to check, depth first.
        /// </summary>
        private void CheckedSubNode(TreeNode curNode, bool check)
        {
            foreach (TreeNode node in curNode.Nodes)
            {
                node.Checked = check;
                if (node.Nodes.Count > 0)
                {
                    CheckedSubNode(node, check);
                }
            }
        }
        /// <summary>
        /// 获得当前选择的章节
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectedChapter()
        {
            // Collects the Tag ids of checked leaf nodes only. A checked parent contributes its
            // checked descendants rather than its own id. Children under an unchecked node are
            // never visited, which tv_AfterCheck keeps consistent by checking ancestors.
            List<int> lstChapter = new List<int>();
            foreach (TreeNode node in this.tlChapter.Nodes)
            {
                if (node.Checked)
                {
                    if (node.Nodes.Count > 0)
                    {
                        GetSelectedChapter(node, ref lstChapter);
                    }
                    else
                    {
                        lstChapter.Add((TypeConvert.ToInt(node.Tag)));

                    }
                }
            }

            return lstChapter;
        }

        /// <summary>
        /// Same leaf rule as the top-level overload, applied below one checked node.
        /// </summary>
        private void GetSelectedChapter(TreeNode curNode, ref List<int> lstChapter)
        {
            foreach (TreeNode node in curNode.Nodes)
            {
                if (node.Checked)
                {
                    if (node.Nodes.Count <= 0)
                    {
                        lstChapter.Add(TypeConvert.ToInt(node.Tag));
                    }
                    else
                    {
                        GetSelectedChapter(node, ref lstChapter);
                    }
                }
            }
        }

        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by txtScore and txtTime through their KeyPress events.
            KeyHelper.ValidateNumeric(sender, ref e,false, false);
        }


        private void rgSelectChapter1_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck, reloading chapters so _includeChapterType1 follows
            // the radio button. It then re-applies the all-or-none tree state, which clears any
            // earlier manual checks.
            LoadChapter();
            rgSelectSome_CheckedChanged(sender, e);
        }

        #endregion


    }
}

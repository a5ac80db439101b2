/*
 * A dialog for searching one course's questions by keyword or question number and picking one of
 * them. The course id and type come from the constructor. The first search loads that course's
 * question list through CourseHelper, decrypts the title and question text in place, and keeps the
 * table in tblSubject. Every later search only refilters that kept table through a DataView. When
 * a row is confirmed the dialog closes with DialogResult.OK, and the caller then reads
 * SelectSubjectId and SelectChapterId from the current row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;
using CL.BLLClient;
using CL.Utility;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 题目搜索
    /// </summary>
    public class frmSearchSubject : BaseDialogForm
    {
        public frmSearchSubject()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A courseType of 0 also limits the query to a tbl_course_user row for the same course
        /// whose is02 is true.
        /// </summary>
        public frmSearchSubject(int courseId, int courseType)
            : this()
        {
            _courseid = courseId;
            _coursetype = courseType;
        }
        private CourseHelper dalHelper = new CourseHelper();
       
        #region 类属性
        private int _courseid;
        private int _coursetype;
        #endregion
        /// <summary>
        /// This is filled only while it is null, so within one dialog instance the query runs once
        /// and later searches never reload it.
        /// </summary>
        private DataTable tblSubject;

        private System.ComponentModel.IContainer components = null;
        private KryptonGroup kryptonGroup1;
        private KryptonDataGridView grid;
        private KryptonPanel picSearchCourse;
        private System.Windows.Forms.TextBox txtSearchChar;
        private KryptonLabel lblSearchCourse;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn danswerdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn isubjectid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ichapterid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cquestion;
        private KryptonButton btnClose;
        private KryptonButton btnShowAnswer;

        #region 选中课程,章节向外提供接口   

        /// <summary>
        /// This reads the hidden isubjectid column of the current row. It is meaningful only while
        /// a row is current, as after an OK result; with no current row, CurrentRow is null.
        /// </summary>
        public int SelectSubjectId
        {
            get { return TypeConvert.ToInt(grid[this.isubjectid.Name, grid.CurrentRow.Index].Value); }
        }
        public int SelectChapterId
        {
            get { return TypeConvert.ToInt(grid[this.ichapterid.Name, grid.CurrentRow.Index].Value); }
        }
        #endregion

        #region 窗体事件

        #region 关闭

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary>
        /// The dialog closes with OK only when a row is current; otherwise an error is shown and
        /// the dialog stays open.
        /// </summary>
        private void btnShowAnswer_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow != null && grid.CurrentRow.Index >= 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                AppFun.ShowErrorMessage("请选择题目!", this.Text);
            }
        }

        #region 搜索课程

        /// <summary>
        /// This clears the gray placeholder when the box takes focus. It compares against the exact
        /// placeholder text, so typed text that equals the placeholder is cleared as well.
        /// </summary>
        private void txtSearchChar_Enter(object sender, EventArgs e)
        {
            if (this.txtSearchChar.Text == "搜索关键字、题目编号")
            {
                this.txtSearchChar.Text = string.Empty;
                this.txtSearchChar.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// When the box is left empty, the placeholder is put back, and SearchSubjectByUser ignores
        /// it.
        /// </summary>
        private void txtSearchChar_Leave(object sender, EventArgs e)
        {
            string SubjectPara = this.txtSearchChar.Text;
            if (SubjectPara.Length == 0)
            {
                try
                {
                    SetSearchTextEmpty();
                }
                catch
                {

                }
            }
        }

        private void SetSearchTextEmpty()
        {
            this.txtSearchChar.Text = "搜索关键字、题目编号";
            this.txtSearchChar.ForeColor = System.Drawing.Color.LightGray;
        }
        #endregion

        private void lblSearchCourse_Click(object sender, EventArgs e)
        {
            SearchSubjectByUser();
        }

        /// <summary>
        /// Key code 13 is Enter: a non-empty box starts a search, and an empty box just moves focus
        /// to the grid.
        /// </summary>
        private void txtSearchChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (this.txtSearchChar.Text.Length != 0)
                {
                    SearchSubjectByUser();
                }
                else
                {
                    this.grid.Focus();
                }
            }
        }

        #region 搜索课程
        /// <summary>
        /// Empty input and the placeholder both return before the wait dialog opens. For course 7
        /// the condition starts as " A.ncourseid=7"; type 0 then appends the tbl_course_user
        /// subquery.
        /// </summary>
        private void SearchSubjectByUser()
        {
            string SubjectPara = this.txtSearchChar.Text;
            if (SubjectPara.Length == 0)
            {
                return;
            }
            if (SubjectPara == "搜索关键字、题目编号")
            {
                return;
            }
            AppFun.CreateWaitDialog("正在进行检索处理,请稍侯...");
            try
            {
                try
                {
                    string mSqlCon = string.Empty;
                    mSqlCon = "";

                    string mSqlCmd = mSqlCon + " A.ncourseid=" + _courseid.ToString();

                    //课程类型为 在线考试课程 00 时
                    if (_coursetype == 0)
                    {
                        mSqlCmd = mSqlCmd + " and " + mSqlCon + " A.ncourseid IN (SELECT B.ncourseid FROM tbl_course_user B WHERE B.ncourseid=" + _courseid.ToString() + " AND B.is02=" + dalHelper.GetBooleanValueInSql(true) + ")";
                    }

                    if (tblSubject == null)
                    {
                        tblSubject = dalHelper.LoadSubjectListForSearch(mSqlCmd);

                        // Decryption happens before any filtering, so the DataView below matches
                        // the plain question text rather than the stored values.
                        foreach (DataRow dr in tblSubject.Rows)
                        {
                            dr["ctitle"] = TypeConvert.DecryptToString(dr["ctitle"]);
                            dr["cquestion"] = TypeConvert.DecryptToString(dr["cquestion"]);
                        }
                    }

                    #region 表格赋值

                    // Single quotes are doubled for the filter syntax. For example, O'Neil becomes
                    // "csubjectname like '*O''Neil*' or cquestion like '*O''Neil*'", which matches
                    // the question number or the question text.
                    this.grid.DataSource = new DataView(tblSubject, String.Format("csubjectname like '*{0}*' or cquestion like '*{0}*'",
                      SubjectPara.Replace("'", "''")), "", DataViewRowState.CurrentRows);
                    #endregion
                }
                catch (Exception ex)
                {
                    AppFun.ShowErrorMessage(ex.Message, this.Text);
                }
            }
            finally
            {
                // The wait dialog is closed whether the load succeeds or throws.
                AppFun.StopWaitDialog();
            }

        }
        #endregion

        /// <summary>
        /// A double-click reuses the confirm button's own row check and close logic through
        /// PerformClick.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (grid.CurrentRow != null)
                {
                    if (grid.CurrentRow.Index >= 0)
                    {
                        this.btnShowAnswer.PerformClick();
                    }
                }
            }
            catch
            {

            }
        }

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
        /// The isubjectid, ichapterid and cquestion columns are bound but hidden. They supply the
        /// selection properties and the searchable question text.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSubject));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csubjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.danswerdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isubjectid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ichapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cquestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtSearchChar = new System.Windows.Forms.TextBox();
            this.lblSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAnswer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).BeginInit();
            this.picSearchCourse.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.Location = new System.Drawing.Point(9, 376);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Size = new System.Drawing.Size(654, 2);
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top;
            this.kryptonGroup1.TabIndex = 12;
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.ColumnHeadersHeight = 40;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ctitle,
            this.gcchaptername,
            this.csubjectname,
            this.danswerdate,
            this.isubjectid,
            this.ichapterid,
            this.cquestion});
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.grid.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(15, 94);
            this.grid.Name = "grid";
            this.grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(645, 276);
            this.grid.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this.grid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.grid.TabIndex = 32;
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            // 
            // ctitle
            // 
            this.ctitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctitle.DataPropertyName = "ctitle";
            this.ctitle.HeaderText = "课程";
            this.ctitle.Name = "ctitle";
            this.ctitle.ReadOnly = true;
            this.ctitle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // gcchaptername
            // 
            this.gcchaptername.DataPropertyName = "cchaptername";
            this.gcchaptername.HeaderText = "章节名称";
            this.gcchaptername.Name = "gcchaptername";
            this.gcchaptername.ReadOnly = true;
            this.gcchaptername.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gcchaptername.Width = 200;
            // 
            // csubjectname
            // 
            this.csubjectname.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.csubjectname.DataPropertyName = "csubjectname";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.csubjectname.DefaultCellStyle = dataGridViewCellStyle1;
            this.csubjectname.HeaderText = "题号";
            this.csubjectname.Name = "csubjectname";
            this.csubjectname.ReadOnly = true;
            this.csubjectname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.csubjectname.Width = 90;
            // 
            // danswerdate
            // 
            this.danswerdate.DataPropertyName = "danswerdate";
            dataGridViewCellStyle2.Format = "yyyy-MM-dd";
            this.danswerdate.DefaultCellStyle = dataGridViewCellStyle2;
            this.danswerdate.HeaderText = "回答日期";
            this.danswerdate.Name = "danswerdate";
            this.danswerdate.ReadOnly = true;
            // 
            // isubjectid
            // 
            this.isubjectid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.isubjectid.DataPropertyName = "isubjectid";
            this.isubjectid.HeaderText = "isubjectid";
            this.isubjectid.Name = "isubjectid";
            this.isubjectid.ReadOnly = true;
            this.isubjectid.Visible = false;
            this.isubjectid.Width = 5;
            // 
            // ichapterid
            // 
            this.ichapterid.DataPropertyName = "ichapterid";
            this.ichapterid.HeaderText = "章节ID";
            this.ichapterid.Name = "ichapterid";
            this.ichapterid.ReadOnly = true;
            this.ichapterid.Visible = false;
            // 
            // cquestion
            // 
            this.cquestion.DataPropertyName = "cquestion";
            this.cquestion.HeaderText = "cquestion";
            this.cquestion.Name = "cquestion";
            this.cquestion.Visible = false;
            // 
            // picSearchCourse
            // 
            this.picSearchCourse.Controls.Add(this.txtSearchChar);
            this.picSearchCourse.Controls.Add(this.lblSearchCourse);
            this.picSearchCourse.Location = new System.Drawing.Point(24, 51);
            this.picSearchCourse.Name = "picSearchCourse";
            this.picSearchCourse.Size = new System.Drawing.Size(387, 27);
            this.picSearchCourse.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("picSearchCourse.StateCommon.Image")));
            this.picSearchCourse.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.picSearchCourse.TabIndex = 34;
            // 
            // txtSearchChar
            // 
            this.txtSearchChar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSearchChar.ForeColor = System.Drawing.Color.LightGray;
            this.txtSearchChar.Location = new System.Drawing.Point(90, 5);
            this.txtSearchChar.Name = "txtSearchChar";
            this.txtSearchChar.Size = new System.Drawing.Size(234, 17);
            this.txtSearchChar.TabIndex = 33;
            this.txtSearchChar.Text = "搜索关键字、题目编号";
            this.txtSearchChar.Leave += new System.EventHandler(this.txtSearchChar_Leave);
            this.txtSearchChar.Enter += new System.EventHandler(this.txtSearchChar_Enter);
            this.txtSearchChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchChar_KeyPress);
            // 
            // lblSearchCourse
            // 
            this.lblSearchCourse.AutoSize = false;
            this.lblSearchCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearchCourse.Location = new System.Drawing.Point(324, 2);
            this.lblSearchCourse.Name = "lblSearchCourse";
            this.lblSearchCourse.Size = new System.Drawing.Size(61, 20);
            this.lblSearchCourse.TabIndex = 32;
            this.lblSearchCourse.Values.Text = "";
            this.lblSearchCourse.Click += new System.EventHandler(this.lblSearchCourse_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(560, 387);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.Size = new System.Drawing.Size(101, 34);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.TabIndex = 82;
            this.btnClose.Values.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShowAnswer
            // 
            this.btnShowAnswer.Location = new System.Drawing.Point(450, 387);
            this.btnShowAnswer.Name = "btnShowAnswer";
            this.btnShowAnswer.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnShowAnswer.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnShowAnswer.Size = new System.Drawing.Size(101, 34);
            this.btnShowAnswer.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnShowAnswer.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.Stretch;
            this.btnShowAnswer.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnShowAnswer.StateCommon.Border.Rounding = 3;
            this.btnShowAnswer.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnShowAnswer.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnShowAnswer.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnShowAnswer.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnShowAnswer.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnShowAnswer.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnShowAnswer.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnShowAnswer.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnShowAnswer.TabIndex = 81;
            this.btnShowAnswer.Values.Text = "确定";
            this.btnShowAnswer.Click += new System.EventHandler(this.btnShowAnswer_Click);
            // 
            // frmSearchSubject
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            this.ClientSize = new System.Drawing.Size(669, 432);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnShowAnswer);
            this.Controls.Add(this.picSearchCourse);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("宋体", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchSubject";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "题目搜索";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).EndInit();
            this.picSearchCourse.ResumeLayout(false);
            this.picSearchCourse.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

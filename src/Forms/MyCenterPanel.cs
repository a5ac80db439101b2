/*
 * Shows a learner's chapter practice progress for one course and launches practice or exams from
 * it. LoadChapter fetches the course's chapters with unanswered questions into tblChapter, fills
 * the chapter list and refreshes the two overall progress bars. Selecting a chapter loads that
 * chapter's history rows into gridLog by looking the chapter up in tblChapter. Double-clicking a
 * grid row either offers registration (when the row is not allowed), starts a generated paper exam
 * through dialogs, or opens the chapter in the exam panel. The test panel's back button reloads
 * the current chapter's progress and totals.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.SerialCode;
using CL.BLLClient;
using CL.Utility;
using TALVITOR.ExamClient.Paper;
namespace TALVITOR.ExamClient.Forms
{
    public partial class MyCenterPanel : UserControl
    {
        /// <summary>
        /// Data access used by every loading method; it is created in the constructor, and if that
        /// throws, the exception is swallowed and later calls fail instead.
        /// </summary>
        private CourseHelper dalHelper;
        /// <summary>
        /// Chapters of the current course, rebuilt by each LoadChapter and keyed on ichapterid so
        /// that LoadMyProcessOfChapter can use Rows.Find.
        /// </summary>
        private System.Data.DataTable tblChapter;
        private int _courseid;
        /// <summary>
        /// Stays -1 until LoadChapter runs; gridLog_CellDoubleClick can replace it with the type
        /// chosen during registration.
        /// </summary>
        private int _courseType = -1;
        private string examDate = string.Empty;

        private System.ComponentModel.IContainer components;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonPanel panSplit;
        private KryptonPanel kryptonPanel1;
        private KryptonPanel panLeft;
        private KryptonDataGridView gridLog;
        private MyProgressBar pbPersentCorrect;
        private KryptonLabel kryptonLabel9;
        private MyProgressBar pbPersentCount;
        private KryptonLabel kryptonLabel8;
        private PictureBox pictureBox1;
        private KryptonPanel panDistrict;
        private KryptonPanel panLeftTitle;
        private ImageList imageList1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private KryptonPanel panCenter;
        private TestPanel panTest;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel kryptonLabel3;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private KryptonLabel kryptonLabel1;
        private KryptonPanel kryptonPanel5;
        private KryptonLinkLabel lnkReDownload;
        private KryptonLinkLabel lnkSearchSubject;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private ChapterListPanel tlChapterList;
        private DataGridViewImageColumn ballowtest;
        private DataGridViewTextBoxColumn ichapterid;
        private DataGridViewTextBoxColumn cchaptername;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn itotalcount;
        private DataGridViewTextBoxColumn iprocess;
        private DataGridViewTextBoxColumn icorrectrate;
        private DataGridViewTextBoxColumn ifinishcount;
        private DataGridViewTextBoxColumn ierrorcount;
        private DataGridViewTextBoxColumn itype;

        
        /// <summary>
        /// When true, ShowMyCenter swaps the test panel back to the center panel and clears it
        /// again.
        /// </summary>
        private bool _showSubject = false;
        /// <summary>
        /// 是否显示科目选择面板
        /// </summary>
        public bool IsShowSubjectPanel
        {
            get { return _showSubject; }
        }

        /// <summary>
        /// 考试显示面板
        /// </summary>
        public TestPanel TestPanel
        {
            get { return panTest; }
        }

        /// <summary>
        /// 课程编号
        /// </summary>
        public int CourseId
        {
            get { return _courseid; }
        }

        /// <summary>
        /// 课程类型
        /// </summary>
        public int CourseType
        {
            get { return _courseType; }
        }

        public MyCenterPanel()
        {
            InitializeComponent();
            // Any failure while wiring the helper, the back-button handler or the flag cell
            // template is silently ignored, leaving the control only partly set up.
            try
            {
                dalHelper = new CL.BLLClient.CourseHelper();
                panTest.BackButtonClick += new EventHandler(panTest_BackButtonClick);
                gridLog.Columns["ballowtest"].CellTemplate = new DataGridViewFlagCell();
            }
            catch { }
        }

        public void LoadChapter(int courseId, int courseType)
        {
            string condition, district;
            System.Data.DataRow[] rows;
            _courseid = courseId;
            _courseType = courseType;
            tlChapterList.CourseType = courseType;
            ShowMyCenter();
            condition = string.Empty;
            // District courses filter chapters by the configured district and show the district
            // panel; other courses hide it and let the chapter list run to the bottom of the left
            // panel.
            if (dalHelper.IsDistrictCourse(courseId))
            {
                district = (string)ConfigHelper.GetConfigValue("District");
                // An empty District setting is treated as 全部, which adds no district filter.
                if (district.Length == 0) district = "全部";
                // Single quotes are doubled so the district can sit inside the quoted filter
                // value.
                if (district != "全部") condition = "课程='" + district.Replace("'", "''") + "'";
                panDistrict.Visible = true;
                tlChapterList.Height = panDistrict.Top - tlChapterList.Top;
                lblDistrict.Text = "地区：" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                tlChapterList.Height = panLeft.Height - tlChapterList.Top;
                panDistrict.Visible = false;
            }
            // The two filters are joined with "and"; with no district filter, only the
            // unanswered-count test remains.
            if (condition.Length > 0) condition = condition + " and ";
            condition = condition + "未做题数 > 0";
            // Course type 2 passes 0 as the second argument; every other type passes -1.
            tblChapter = dalHelper.GetZjChapterByCondition(courseId, courseType == 2 ? 0 : -1, true, condition);
            // Setting the primary key is what allows Rows.Find by chapter id later; without it
            // Find throws.
            tblChapter.PrimaryKey = new System.Data.DataColumn[] { tblChapter.Columns["ichapterid"] };
            rows = tblChapter.Select();
            for (int i = 0; i < rows.Length; i++)
            {
                System.Data.DataRow row = rows[i];
                // Appends the test count to the display name, e.g. a name "Ch1" with 测验次数 3
                // becomes "Ch1(3)".
                row["查询科目"] = Convert.ToString(row["查询科目"]) + "(" + Convert.ToInt32(row["测验次数"]).ToString() + ")";
            }
            tlChapterList.FillChapterList(tblChapter, "查询科目", "ichapterid");
            // With chapters present, the first one is selected; with none, the grid's old rows are
            // cleared so no stale history remains.
            if (tlChapterList.Count > 0)
            {
                tlChapterList.SelectedIndex = 0;
            }
            else if (gridLog.DataSource != null)
            {
                (gridLog.DataSource as System.Data.DataTable).Clear();
            }
            RefreshTotalProcess();
        }

        /// <summary>
        /// 显示练习
        /// </summary>
        private void tlChapterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadMyProcessOfChapter(tlChapterList.SelectedChapterId);
            }
            catch { }
        }

        private void RefreshTotalProcess()
        {
            int iTotal, iProcess, iError;
            dalHelper.LoadMyDoneResultOfSubject(_courseid, _courseType, out iTotal, out iProcess, out iError);
            // When iProcess is 0, both bars keep their previous values, which also avoids dividing
            // by zero.
            if (iProcess > 0)
            {
                // Integer percentage rounded up: iTotal 1, iProcess 3 gives 100/3 = 33 plus 1 for
                // the remainder, so 34; iTotal 7, iProcess 20 gives exactly 35.
                pbPersentCount.SetValue(iTotal == 0 ? 0 : iTotal * 100 / iProcess + (iTotal * 100 % iProcess == 0 ? 0 : 1));
                // Truncated share of non-error answers: iTotal 7 with iError 2 gives 500/7 = 71.
                pbPersentCorrect.SetValue(iTotal == 0 ? 0 : (iTotal - iError) * 100 / iTotal);

            }
        }

        public void LoadMyProcessOfChapter()
        {
            int CId = 0;
            ShowMyCenter();
            // A chapter id of 0 or less means nothing is selected, so only the totals are
            // refreshed.
            CId = tlChapterList.SelectedChapterId;
            if (CId > 0)
            {
                LoadMyProcessOfChapter(CId);
            }
            RefreshTotalProcess();
        }
        private bool _isloading = false;
        private void LoadMyProcessOfChapter(int chapterId)
        {
            System.Data.DataRow chapter;
            System.Data.DataTable tblData;

            // The bound table is cleared first, so a missing chapter leaves an empty grid rather
            // than the previous chapter's rows.
            if (gridLog.DataSource != null)
            {
                (gridLog.DataSource as System.Data.DataTable).Clear();
            }
            // Depends on LoadChapter having run; before that tblChapter is null and this line
            // throws, which the callers' catch blocks swallow.
            chapter = tblChapter.Rows.Find(chapterId);
            if (chapter == null) return;

            // The chapter's iPaperId and its cChapterName value, converted to an integer, are
            // passed as they stand.
            tblData = dalHelper.GetUserHistory(_courseid, _courseType, chapter["iPaperId"].ToString(), Convert.ToInt32(chapter["cChapterName"]), true);
            
            gridLog.DataSource = tblData;
            
        }

        /// <summary>
        /// 开始考试
        /// </summary>
        private void StartExam(int chapterId, string chaptername)
        {
            frmCreateChapterPaper frmc;
            System.Windows.Forms.DialogResult r;
            frmSimulationExam frmse;
            try 
            {
                // Keeps only the text before the first '(', e.g. "Ch1(3)" becomes "Ch1".
                if (chaptername.IndexOf('(') != -1)
                {
                    chaptername = chaptername.Substring(0, chaptername.IndexOf('('));
                }
                frmc = new frmCreateChapterPaper(_courseid, chapterId, chaptername);
                // The creation form may dispose itself in its constructor, in which case nothing
                // is shown.
                if (frmc.IsDisposed) return;
                r = frmc.ShowDialog();
                // Only OK and Retry go on to the exam; Retry opens the simulation with mode 3, OK
                // with mode 0.
                if (r != DialogResult.OK && r != DialogResult.Retry) return;
                frmse = new frmSimulationExam(frmc.PaperId, r == DialogResult.Retry ? 3 : 0);
                if (frmse.IsDisposed) return;
                frmse.ShowDialog();
            }
            catch { }
        }

        private void ShowMyCenter()
        {
            // Panels are swapped only once per raised flag, so repeated calls do nothing.
            if (_showSubject == true)
            {
                panCenter.Visible = true;
                panTest.Visible = false;
                _showSubject = false;
            }
        }

        private void panTest_BackButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Reloads the selected chapter's history and totals on return from the test panel;
                // errors are ignored.
                LoadMyProcessOfChapter();
            }
            catch { }         
        }

        private void gridLog_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool allowTest;
            frmAskForTestExam frmatt;
            TALVITOR.ExamClient.SerialCode.frmRegister frmr;
            int testType;
            frmAskForTestMode frmam;
            System.Windows.Forms.DialogResult r;

            // Header cells have a negative row index and are ignored.
            if (e.RowIndex < 0) return;
            allowTest = Convert.ToBoolean(gridLog.Rows[e.RowIndex].Cells["ballowtest"].Value);
            // For a row that is not allowed, the user may register; after a successful
            // registration the course type is updated and all chapters are reloaded, and the
            // double-click ends in every case.
            if (allowTest == false)
            {
                frmatt = new frmAskForTestExam();
                if (frmatt.ShowDialog() != DialogResult.Yes) return;
                frmr = new TALVITOR.ExamClient.SerialCode.frmRegister(_courseid, (string)dalHelper.GetCourseName(_courseid));
                if (frmr.IsDisposed) return;
                if (frmr.ShowDialog() != DialogResult.OK) return;
                _courseType = frmr.selectedcourseType;
                LoadChapter(_courseid, _courseType);
                return;
            }

            // The cChapterName cell is read as an integer test type; only type 1 asks for a mode,
            // and all other types open directly in the exam panel.
            testType = Convert.ToInt32(gridLog.Rows[e.RowIndex].Cells["cChapterName"].Value);
            if (testType == 1)
            {
                frmam = new frmAskForTestMode(gridLog.Rows[e.RowIndex].Cells["查询科目"].Value.ToString());
                r = frmam.ShowDialog();
                // Yes starts a paper exam, No falls through to open the chapter in the exam panel,
                // and any other result cancels.
                if (r == DialogResult.Yes)
                {
                    StartExam(Convert.ToInt32(gridLog.Rows[e.RowIndex].Cells["ichapterid"].Value), gridLog.Rows[e.RowIndex].Cells["查询科目"].Value.ToString());
                    return;
                }
                if (r != DialogResult.No) return;
            }

            // The wait form is closed in finally, and errors from opening the chapter are shown as
            // a message instead of escaping the handler.
            WinFrmTools.ShowWaitForm("正在加载，请稍候...");
            try
            {
                try
                {
                    int chapterId = Convert.ToInt32(gridLog.Rows[e.RowIndex].Cells["ichapterid"].Value);

                    OpenModuleInExamPanle(chapterId, 0);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提示");
                }
            }
            finally
            {
                WinFrmTools.CloseWaitForm();
            }
        }
    }
}

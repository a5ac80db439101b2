/*
 * Shows a course's chapters on the left and a grid of simulation papers for the selected chapter,
 * switching between papers not yet taken and papers already taken. LoadChapter must run first. It
 * creates the CourseHelper and stores the course id and type, which every later query and dialog
 * reads. It also binds the chapters with an extra leading row whose id is -1, meaning the whole
 * course. The paper lists are reloaded after the exam and paper-creation dialogs close, and the
 * two grids are toggled so only one is visible at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Entity;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SimulationListPanel : UserControl
    {
        /// <summary>
        /// Created only in LoadChapter; the list loaders and dialogs dereference it, so they need
        /// LoadChapter to have run.
        /// </summary>
        private CourseHelper dalHelper;
        private DataTable tblChapter;
        private int _courseId;
        /// <summary>
        /// Stays -1 until LoadChapter sets it; create-paper needs a positive value, and
        /// StartSystemExam treats 0 specially.
        /// </summary>
        private int _courseType;
        private IContainer components;
        private KryptonPanel panLeft;
        private KryptonPanel panLeftTitle;
        private KryptonLabel lblLeftTitle;
        private KryptonLabel kryptonLabel1;
        private KryptonPanel panSubClass;
        private ImageList imageList1;
        private KryptonCheckButton chkDo;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonDataGridView grid;
        private KryptonCheckButton chkUndo;
        private KryptonPanel kryptonPanel2;
        private PictureBox picDirectForCreate;
        private DataGridViewTextBoxColumn cpapername;
        private DataGridViewTextBoxColumn itotalscore;
        private DataGridViewTextBoxColumn dcreatedate;
        private DataGridViewButtonColumn coplist;
        private DataGridViewButtonColumn gcDrop;
        private DataGridViewTextBoxColumn ipaperid;
        private KryptonDataGridView gridExamed;
        private DataGridViewTextBoxColumn cpapername1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewButtonColumn dataGridViewButtonColumn1;
        private DataGridViewButtonColumn gcError;
        private DataGridViewButtonColumn gcShowAnswer;
        private DataGridViewButtonColumn dataGridViewButtonColumn2;
        private DataGridViewTextBoxColumn ipaperid1;
        private KryptonPanel panDistrict;
        private KryptonPanel picWarning;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonButton btnRegist;
        private KryptonButton btnContinue;
        private KryptonLinkLabel btnCreatePaper;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        private ChapterListPanel tlChapterList;
        public int CourseId { get { return _courseId; } }
        public SimulationListPanel()
        {
            InitializeComponent();
            // With -1, a create-paper click shows the warning panel until a course with a positive
            // type is loaded.
            _courseType = -1;
        }

        public void LoadChapter(int courseId, int courseType)
        {
            if (dalHelper == null) dalHelper = new CourseHelper();
            _courseId = courseId;
            _courseType = courseType;
            tlChapterList.CourseType = courseType;
            DataRow[] chapters = null;
            string filter = string.Empty;
            // District courses read the DistrictValue setting, falling back to a fixed default
            // when it is blank. They show the district panel, shrink the chapter list to end above
            // it, and keep the raw value in the label's Tag.
            if (dalHelper.IsDistrictCourse(courseId))
            {
                string districtValue = ConfigHelper.GetAppSetting("DistrictValue");
                if (districtValue.Length == 0)
                {
                    districtValue = "金牌讲师";
                }
                // Only a district other than the default narrows the chapter query filter.
                if (districtValue != "金牌讲师")
                {
                    filter = "" + districtValue + "";
                }
                panDistrict.Visible = true;
                tlChapterList.Height = panDistrict.Top - tlChapterList.Top;
                lblDistrict.Text = "使用范围：" + districtValue;
                lblDistrict.Tag = districtValue;
            }
            else
            {
                // For a non-district course the chapter list fills the panel down to its bottom,
                // and the Tag is cleared.
                tlChapterList.Height = panLeft.Height - tlChapterList.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }
            if (filter.Length > 0)
            {
                filter += "";
            }
            filter += "";
            // Course type 2 passes 0 as the second argument; every other type passes -1.
            tblChapter = dalHelper.GetChapterList(courseId, courseType == 2 ? 0 : -1, true, filter);
            // Keying on iid lets rows be found by id; the -1 row added below must not share an id
            // with a real chapter.
            tblChapter.PrimaryKey = new DataColumn[]{tblChapter.Columns["iid"]};
            // Select() with no arguments returns an array of all current rows, so the title
            // rewrite below edits only the real chapters, each with its istate value appended.
            chapters = tblChapter.Select();
            foreach (DataRow row in chapters)
            {
                row["ctitle"] = Convert.ToString(row["ctitle"]) + "" + Convert.ToInt32(row["istate"]).ToString() + "";
            }
            // The whole-course row is inserted at index 0 after the title loop, so its title is
            // left as set here.
            DataRow dr = tblChapter.NewRow();
            dr["ctitle"] = "";
            dr["iid"] = -1;
            tblChapter.Rows.InsertAt(dr, 0);
            tlChapterList.BindChapter(tblChapter);
            // Index 0 is the -1 row, so the first list shown covers all papers in the course.
            if (tlChapterList.ChapterCount > 0)
            {
                tlChapterList.SelectedIndex = 0;
            }
            LoadPaperListNoExam();
        }
        private void LoadPaperListNoExam()
        {
            DataTable tblPaper = null;
            int chapterId = tlChapterList.ChapterId;
            // For the whole course (-1) the grid shows the create date and the coplist and drop
            // columns. For a single chapter it queries that chapter's papers and hides those three
            // columns.
            if (chapterId == -1)
            {
                tblPaper = this.dalHelper.GetPaperList(_courseId, false);
                this.grid.Columns["coplist"].Visible = true;
                this.grid.Columns["dcreatedate"].Visible = true;
                this.grid.Columns["gcDrop"].Visible = true;
            }
            else
            {
                tblPaper = this.dalHelper.GetPaperListByCharptId(_courseId, chapterId, false);
                this.grid.Columns["coplist"].Visible = false;
                this.grid.Columns["dcreatedate"].Visible = false;
                this.grid.Columns["gcDrop"].Visible = false;
            }
            this.grid.DataSource = tblPaper;
            // The whole-course grid is hidden when it has no rows, while a chapter grid stays
            // visible even when empty.
            if (chapterId == -1)
            {
                this.grid.Visible = tblPaper.Rows.Count > 0;
            }
            else
            {
                this.grid.Visible = true;
            }
            this.gridExamed.Visible = false;
        }

        /// <summary>
        /// Uses the same chapter-or-course choice with the taken flag set to true, then brings
        /// gridExamed to the front and hides the not-taken grid.
        /// </summary>
        private void LoadPaperListExamed()
        {
            DataTable tblPaper = null;
            int chapterId = tlChapterList.ChapterId;
            if (chapterId == -1)
            {
                tblPaper = this.dalHelper.GetPaperList(_courseId, true);
            }
            else
            {
                tblPaper = this.dalHelper.GetPaperListByCharptId(_courseId, chapterId, true);
            }
            this.gridExamed.DataSource = tblPaper;
            this.gridExamed.Visible = true;
            this.gridExamed.BringToFront();
            this.grid.Visible = false;
        }

        /// <summary>
        /// opType is passed straight to the exam form. After OK, the taken list is reloaded if
        /// chkUndo is already checked; otherwise chkUndo is checked and focused instead. After any
        /// other result, the not-taken list is reloaded only while chkUndo is unchecked.
        /// </summary>
        private void BeginSimulationExam(int paperId, int opType)
        {
            ExamClient.Paper.frmSimulationExam frmExam = new ExamClient.Paper.frmSimulationExam(paperId, opType);

            if (frmExam.ShowDialog() == DialogResult.OK)
            {
                if (chkUndo.Checked == true)
                {
                    LoadPaperListExamed();
                }
                else
                {
                    chkUndo.Checked = true;
                    chkUndo.Focus();
                }
            }
            else if (chkUndo.Checked == false)
            {
                LoadPaperListNoExam();
            }
        }

        private void StartSystemExam()
        {
            // Returns for the -1 whole-course row and for any id of 0 or below, so only a real
            // chapter proceeds.
            if (tlChapterList.ChapterId <= 0) return;
            // Any exception in this block, such as from reading the current row, ends the method
            // without a message.
            try
            {
                int paperId = Convert.ToInt32(grid["ipaperid", grid.CurrentRow.Index].Value);
                string paperName;
                DialogResult result;
                ExamClient.Paper.frmCreateChapterPaper frmcreate ;
                ExamClient.Paper.frmSimulationExam frmSimExam ;

                // Only course type 0 asks GetBegingPaperCount; a false result shows a notice and
                // stops before any dialog opens.
                if(this._courseType == 0)
                {
                    if (!dalHelper.GetBegingPaperCount(paperId))
                    {
                        MessageBox.Show("您可能已经开始了该补考练习，请不要重复开始", "提示");
                        return;
                    }
                }
                paperName = Convert.ToString(grid["cpapername", grid.CurrentRow.Index].Value);
                frmcreate = new ExamClient.Paper.frmCreateChapterPaper(_courseId, paperId, paperName);
                // The form may already be disposed once its constructor returns, in which case
                // ShowDialog is skipped.
                if (frmcreate.IsDisposed) return;
                result = frmcreate.ShowDialog();
                // Retry opens the exam with opType 3 and OK with opType 0, both using the paper id
                // returned by the creation form rather than the grid's id.
                if (result == DialogResult.OK || result == DialogResult.Retry)
                {
                    frmSimExam = new ExamClient.Paper.frmSimulationExam(frmcreate.PaperId, result == DialogResult.Retry ? 3 : 0);
                    if (frmSimExam.IsDisposed) return;
                    frmSimExam.ShowDialog();
                }
            }
            catch { }
        }

        private void btnCreatePaper_Click(object sender, EventArgs e)
        {
            // Only positive course types create papers; 0 and the unloaded -1 show the warning
            // panel instead.
            if (_courseType > 0)
            {
                CreatePaper();
            }
            else
            {
                picWarning.Visible = true;
                picWarning.BringToFront();
            }
        }

        private void CreatePaper()
        {
            ExamClient.Paper.frmCreatePaperSuccess frmsuccess;
            try
            {
                ExamClient.Paper.frmCreatePaper frm = new ExamClient.Paper.frmCreatePaper(_courseId);
                if (frm.IsDisposed) return;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The not-taken list is refreshed before the success dialog so the new paper
                    // is listed; OK on that dialog starts the new paper's exam with opType 0.
                    LoadPaperListNoExam();
                    frmsuccess = new ExamClient.Paper.frmCreatePaperSuccess(frm.BeginExamTime);
                    if (frmsuccess.ShowDialog() == DialogResult.OK)
                    {
                        BeginSimulationExam(frm.PaperId, 0);
                    }
                }
            }
            catch
            {
            }
        }
    }
}

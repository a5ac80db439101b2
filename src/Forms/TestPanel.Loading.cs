/*
 * Loads a course's subjects into this panel and keeps each subject row's styling in step with its
 * data. LoadChapter must run first, because it creates the shared CourseHelper and stores the
 * course id and type that LoadSubject reads later. LoadSubject builds a table name from the
 * chapter, and for course type 0 also from the course and helper data. It has the embedded
 * SubjectShowPanel load that table and chooses between the subject panel and the warning panel. It
 * then styles every row of the resulting table and hooks RowChanged so that later edits restyle
 * their row.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using CL.Utility;
using System.Resources;
using ComponentFactory.Krypton.Toolkit;

#endregion

namespace TALVITOR.ExamClient.Forms
{
	public partial class TestPanel : UserControl
	{
		#region Fields 

        /// <summary>
        /// Child controls of the panel; subjectShowPanel1 and picWarning are read directly by
        /// LoadSubject and by the properties below.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private SubjectShowPanel subjectShowPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkCalc;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel picWarning;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu cm;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem cmTest;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem cmExam;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSelectMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCourseTitleForSelect;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestMode;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExamMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkFilterSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkShowAllAnswer;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkCompleteTest;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkSubjectMode;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkReTest;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkBack;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRegist;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContinue;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge8;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge7;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge9;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge10;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge11;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge12;
        private CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge5;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkReDownload;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkSearchSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubjectList;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;

        #endregion

        #region Properties 
        public int CourseId
        {
            get { return _courseid; }
        }

        public int CourseType
        {
            get { return _courseType; }
        }

        /// <summary>
        /// Passes straight through to the list inside subjectShowPanel1, so it reflects whatever
        /// LoadSubject loaded last.
        /// </summary>
        public SubjectList SubjectList
        {
            get { return subjectShowPanel1.subjectList; }
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the designer's property grid while still
        /// exposing the embedded panel in code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public SubjectShowPanel SubjectShowPanel
        {
            get { return subjectShowPanel1; }
        }

		#endregion 

		#region Constructors 
        public TestPanel()
        {
            // -1 marks that no course has been loaded yet; with it, LoadSubject skips the type-0
            // branch that needs dalHelper. These fields are set before InitializeComponent runs.
            _courseType = -1; location_bak = Point.Empty; size_bak = Size.Empty;
            _autoShowSubjectAfterSelectedTreeNode = true;
            InitializeComponent();
            this.VisibleChanged += new EventHandler(TestPanel_VisibleChanged);
        }

        /// <summary>
        /// Repaints the panel as soon as it is shown or hidden; any exception from the repaint is
        /// swallowed, so a visibility change never fails here.
        /// </summary>
        private void TestPanel_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
            }
            catch { }
        } 

		#endregion 

		#region Methods
        /// <summary>
        /// Stores the course to work on. Only the first call, while dalHelper is still null,
        /// creates the helper and writes the course introduction into the subject panel's bottom
        /// bar; later calls just replace the ids.
        /// </summary>
        public void LoadChapter(int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            if (dalHelper == null)
            {
                dalHelper = new CL.BLLClient.CourseHelper();
                subjectShowPanel1.SetBottomInfo(string.Format("课程简介：{0}", EnCourseList.GetCourseInfoByCourseId(courseId, 10)));
            }
            _courseid = courseId;
            _courseType = courseType;
        }

        /// <summary>
        /// Reuses the stored _showHistoryAnswer flag for the history-answer choice.
        /// </summary>
        public void LoadSubject(int chapterId)
        {
            LoadSubject(chapterId, _showHistoryAnswer);
        }
        
        /// <summary>
        /// Loads one chapter's subjects and refreshes the display; when _courseType is 0 it calls
        /// dalHelper, so LoadChapter must have run before.
        /// </summary>
        public void LoadSubject(int chapterId, bool showHistoryAnswer)
        {
            _chapterId = chapterId;
            System.Data.DataRow[] selectRows;

            string tableName = string.Empty;
            // Example: chapterId 5 gives the fixed prefix followed by "5"; for course type 0 with
            // course 12, the name then continues with "12", "exam" and the string from
            // dalHelper.GetSubject(true). The empty strings add nothing.
            tableName = string.Concat("根节点课程：", chapterId.ToString());
            if (_courseType == 0)
            {
                string chapterFilter = tableName;
                tableName = string.Concat(new string[] { chapterFilter, "", _courseid.ToString(), "exam", dalHelper.GetSubject(true), "" });
            }
            // Shown before LoadSubjects runs; the branch below decides the final visibility.
            if (!subjectShowPanel1.Visible)
                subjectShowPanel1.Visible = true;
            subjectShowPanel1.LoadSubjects(string.Concat(tableName, ""), showHistoryAnswer, "点击播放视频");
            SetShowAnswerButtonStatus();

            // Positive course types always show the subject panel; for 0 or -1, the panel shows
            // only if the loaded list holds at least one control, otherwise picWarning takes its
            // place.
            if (_courseType > 0)
            {
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
            else if (subjectShowPanel1.subjectList.Controls.Count != 0)
            {
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
            else
            {
                picWarning.Visible = true;
                subjectShowPanel1.Visible = false;
            }

            // Takes the panel's table after LoadSubjects has run, and the paper label receives its
            // row count.
            tblsubjects = (System.Data.DataTable)subjectShowPanel1.SubjectDataTable;
            BuildPaperSubjectsLabel(tblsubjects.Rows.Count);
            // The filter "1=1" is true for every row, so all rows are selected; with 3 rows, count
            // runs 0, 1, 2 and the loop breaks at 3. An empty table skips the loop.
            selectRows = tblsubjects.Select("1=1");
            var rows = selectRows;
            int count = 0;
            while (true)
            {
                if (count >= rows.Length)
                    break;
                var row = rows[count];
                SetResultGridCellStyle(row, true);
                count++;
            }
            // From here on, every changed row of this table is restyled through
            // tblsubjects_RowChanged.
            tblsubjects.RowChanged += new System.Data.DataRowChangeEventHandler(tblsubjects_RowChanged);
        }

        /// <summary>
        /// Only DataRowAction.Change restyles; added, deleted or committed rows are ignored.
        /// Styling errors are swallowed, so a failed restyle never breaks the edit that raised the
        /// event.
        /// </summary>
        private void tblsubjects_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Action == System.Data.DataRowAction.Change)
            {
                try
                {
                    SetResultGridCellStyle(e.Row, true);
                }
                catch { }
            }
        }

		#endregion 

		#region Fields 

		/// <summary>
		/// Created by the first LoadChapter call and reused after that.
		/// </summary>
		private CL.BLLClient.CourseHelper dalHelper;
		private System.Data.DataTable tblChapter;
		/// <summary>
		/// The subject table last taken from subjectShowPanel1 in LoadSubject.
		/// </summary>
		private System.Data.DataTable tblsubjects;

		private int _courseid;
		/// <summary>
		/// -1 until LoadChapter runs; 0 adds course and helper data to the table name, and positive
		/// values always show the subject panel.
		/// </summary>
		private int _courseType;
		/// <summary>
		/// Chapter passed to the most recent LoadSubject call.
		/// </summary>
		private int _chapterId;
		/// <summary>
		/// Defaults to false; the one-argument LoadSubject passes it on.
		/// </summary>
		private bool _showHistoryAnswer;
		private bool _loadingHistory;
        private bool _autoShowSubjectAfterSelectedTreeNode; 

		int totalcount;
		bool loading_count = false;
        private System.Windows.Forms.Control ctlParent;
        private Point location_bak;
        private Size size_bak;
        private int preTestChapterId;
        private EventHandler ae;

        private System.ComponentModel.IContainer components;     
		#endregion 
	}
}

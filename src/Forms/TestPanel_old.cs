/*
 * A Windows Forms user control that shows a course's chapter tree on the left and the questions of
 * the selected chapter in an embedded subject panel. LoadChapter must run first: it creates the
 * CourseHelper, records the course id and type, builds an optional district filter, fills
 * tblChapter, binds it to the tree and selects the first node. The selection handler
 * tlChapter_AfterSelect then calls LoadSubject, which turns the node into a ChapterId filter and
 * passes it to the subject panel. LoadChapter and the selection handler share the
 * _autoShowSubjectAfterSelectedTreeNode flag, so the caller decides whether binding the tree also
 * loads questions. While visible, the control also subscribes to its parent's SizeChanged event.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TALVITOR.BLLClient;
using TALVITOR.DAL;
using TALVITOR.ExamClient.Common;
using ComponentFactory.Krypton.Toolkit;
using System.Security;
using TALVITOR.Visual;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel_old : UserControl
    {
        #region 属性
        /// <summary>
        /// Created only inside LoadChapter; LoadSubject calls it for course type 0, so LoadChapter
        /// has to run before any subject load.
        /// </summary>
        CourseHelper dalHelper;
        /// <summary>
        /// Null until LoadChapter fills it; LoadSubject looks rows up by ChapterId and Parent, so
        /// it must hold the rows of the chapters now in the tree.
        /// </summary>
        DataTable tblChapter;
        private int _courseid = 0;

        public int CourseId
        {
            get { return _courseid; }
        }
        private int _courseType = -1;

        public int CourseType
        {
            get { return _courseType; }
        }
        /// <summary>
        /// The history flag used by the single-argument LoadSubject overload.
        /// </summary>
        bool _showHistoryAnswer = false;
        bool _loadingHistory = false;
        /// <summary>
        /// False only while LoadChapter binds the tree and the caller passed false; the finally
        /// block there puts it back to true, so later clicks load questions again.
        /// </summary>
        bool _autoShowSubjectAfterSelectedTreeNode = true;
        int totalcount = 0;
        /// <summary>
        /// True only while RefreshTotalProcess runs.
        /// </summary>
        bool loading_count = false; 
        public SubjectList SubjectList
        {
            get { return subjectShowPanel1.subjectList; }
        }

        [Browsable(false)]
        public SubjectShowPanel SubjectShowPanel
        {
            get { return subjectShowPanel1; }
        }

        /// <summary>
        /// The parent whose SizeChanged event this control is subscribed to, kept so that the
        /// handler can be removed again.
        /// </summary>
        Control ctlParent;
        Point location_bak = Point.Empty;
        Size size_bak = Size.Empty;
        int preTestChapterId;
        EventHandler _eventHandler;

        #endregion
        #region 控件
        private IContainer components;
        private KryptonPanel panLeft;
        private CLTreeView tlChapter;
        private KryptonPanel panLeftTitle;
        private KryptonPanel panSubClass;
        private SubjectShowPanel subjectShowPanel1;
        private KryptonLinkLabel lnkPrint;
        private KryptonLinkLabel lnkZoomin;
        private KryptonLinkLabel lnkZoomout;
        private KryptonLinkLabel lnkScreen;
        private ImageList imageList1;
        private KryptonPanel picWarning;
        private KryptonContextMenu cm;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem cmTest;
        private KryptonContextMenuItem cmExam;
        private KryptonPanel panSelectMode;
        private KryptonLabel lblCourseTitleForSelect;
        private KryptonButton btnTestMode;
        private KryptonButton btnExamMode;
        private KryptonLinkLabel lnkFilterSubject;
        private KryptonLinkLabel lnkShowAllAnswer;
        private KryptonLinkLabel lnkCompleteTest;
        private KryptonLinkLabel lnkSubjectMode;
        private KryptonLinkLabel lnkReTest;
        private KryptonPanel panDistrict;
        private KryptonLinkLabel lnkBack;
        private KryptonLinkLabel lnkReDownload;
        private KryptonLinkLabel lnkSearchSubject;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonButton btnRegist;
        private KryptonButton btnContinue;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;
        #endregion
        #region 构造函数

        public TestPanel_old()
        {
            InitializeComponent();

            VisibleChanged += new EventHandler(TestPanel_old_VisibleChanged);
        }
        /// <summary>
        /// Detaching from the previous parent first stops repeated visibility changes from stacking
        /// subscriptions; it reattaches only when visible and parented, and any exception is
        /// swallowed.
        /// </summary>
        void TestPanel_old_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (ctlParent != null)
                    ctlParent.SizeChanged -= ctlParent_SizeChanged;
                if (Visible && Parent != null)
                {
                    ctlParent = Parent;
                    ctlParent.SizeChanged += ctlParent_SizeChanged;
                }
            }
            catch
            {
            }
        }
        #endregion

        public void LoadChapter(int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                // The configured font size is read as a string and parsed in base 10;
                // Convert.ToInt32 turns a null string into 0.
                subjectShowPanel1.FontSize = Convert.ToInt32((string)GlobalSettings.GetClientConfig("font_size"), 10);
            }
            _courseid = courseId;
            _courseType = courseType;
            InitChapterTree(tlChapter, courseType);
            string where = string.Empty;
            // An empty district counts as nationwide, and only a specific district adds a filter.
            // That filter matches the district inside a comma-delimited range, or an empty or null
            // range, with quotes doubled; e.g. district X gives like '%,X,%'.
            if (dalHelper.HasDistrictLimit(courseId))
            {
                string district = (string)GlobalSettings.GetClientConfig("district");
                if (string.IsNullOrEmpty(district))
                {
                    district = "全国";
                }
                if (district != "全国")
                {
                    where = "并且 (模拟考试范围 like '%," + district.Replace("'", "''") + ",%' OR 模拟考试范围=''   OR 模拟考试范围 IS NULL) ";
                }
                panDistrict.Visible = true;
                // The tree is cut off at the top of the district panel so both fit; without a
                // district limit it fills the rest of panLeft.
                tlChapter.Height = panDistrict.Top - tlChapter.Top;
                lblDistrict.Text = "当前地区" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                tlChapter.Height = panLeft.Height - tlChapter.Top;
                panDistrict.Visible = false;
            }

            // Course type 2 passes 0 as the second argument, every other type passes -1.
            tblChapter = dalHelper.GetChapterTable(courseId, courseType == 2 ? 0 : -1, true, where);
            foreach (DataRow row in tblChapter.Select())
            {
                // Each title gets its question count appended, e.g. "Chapter 1" with a
                // SubjectCount of 12 becomes "Chapter 1(12)".
                row["Title"] = Convert.ToString(row["Title"]) + "(" + Convert.ToInt32(row["SubjectCount"]).ToString() + ")";
            }
            // Set before binding so that selecting the first node follows the caller's choice.
            _autoShowSubjectAfterSelectedTreeNode = loadSubjectAfterLoad;
            try
            {
                if (tlChapter.Nodes.Count > 0)
                {
                    tlChapter.Nodes.Clear();
                }
                tlChapter.AddBindData((object)null, tblChapter, "Title", "ChapterId", "Level", "StyleFlag", false, true);
                // The primary key is needed by Rows.Find in LoadSubject, and setting it throws if
                // ChapterId values repeat.
                tblChapter.PrimaryKey = new DataColumn[] { tblChapter.Columns["ChapterId"] };
                if (tlChapter.Nodes.Count > 0)
                {
                    tlChapter.SelectedNode = tlChapter.Nodes[0];
                    tlChapter.Nodes[0].Expand();
                }
                else
                {
                    // With no chapters, the subject list is cleared instead of keeping the
                    // previous course's questions.
                    subjectShowPanel1.subjectList.LoadData(null, false);
                }
            }
            finally
            {
                _autoShowSubjectAfterSelectedTreeNode = true;
            }
            RefreshTotalProcess(null);
        }

        public void LoadSubject(TreeNode node)
        {
            LoadSubject(node, _showHistoryAnswer);
        }

        /// <summary>
        /// 加载试题
        /// </summary>
        /// <param name="node"></param>
        /// <param name="showHistoryAnswer"></param>
        public void LoadSubject(TreeNode node, bool showHistoryAnswer)
        {
            string whereSql = string.Empty;
            // A leaf filters on its own id. Otherwise the node's child rows are used, found by
            // Parent and excluding the node itself. E.g. for tag 5 with children 7 and 9 the
            // filter is " ChapterId IN (7,9)", one child 7 gives " ChapterId=7", and no children
            // returns without touching the panel.
            if (node.Nodes.Count <= 0)
            {
                whereSql = " ChapterId=" + node.Tag.ToString();
            }
            else
            {
                // Rows.Find relies on the primary key set in LoadChapter; if the node's id is not
                // in the table, nothing is loaded.
                DataRow currentInfo = tblChapter.Rows.Find(node.Tag);
                if (currentInfo == null)
                {
                    return;
                }
                DataRow[] rows = tblChapter.Select("Parent='" + node.Tag + "' and ChapterId<>" + currentInfo["ChapterId"].ToString());
                if (rows.Length > 1)
                {
                    StringBuilder ids = new StringBuilder();
                    foreach (DataRow item in rows)
                    {
                        if (ids.Length > 0)
                        {
                            ids.Append(",");
                        }
                        ids.Append(item["ChapterId"].ToString());
                    }
                    whereSql = " ChapterId IN (" + ids.ToString() + ")";
                }
                else if (rows.Length == 1)
                {
                    whereSql = " ChapterId=" + rows[0]["ChapterId"].ToString();
                }
                else
                {
                    return;
                }
            }

            if (_courseType == 0)
            {
                // For course type 0 the filter is narrowed to this course, to rows that are not
                // deleted, and to the level condition from the helper.
                string[] criteria = { whereSql, " AND CourseId=", _courseid.ToString(), " AND IsDeleted=0 AND (", dalHelper.GetCurUseLevel(true), ")" };
                whereSql = string.Concat(criteria);
            }

            if (!subjectShowPanel1.Visible)
            {
                subjectShowPanel1.Visible = true;
            }
            // Rows whose 使用状态 is 2 are always left out, and the list is sorted by SubjectId,
            // newest first.
            subjectShowPanel1.SetCriteria(whereSql + " AND 使用状态<>2", showHistoryAnswer, "SubjectId DESC");
            SetShowAnswerButtonStatus();

            // The warning panel takes the place of the list only for course types of 0 or less
            // whose filter returned no items.
            if (_courseType > 0 || subjectShowPanel1.subjectList.Items.Count != 0)
            {
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
            else
            {
                picWarning.Visible = true;
                subjectShowPanel1.Visible = false;
            }
        }

        /// <summary>
        /// Reloads the selected node with the current history flag; its signature fits EventHandler
        /// so that it can be attached to events.
        /// </summary>
        public void RepairErrorSubjectListInThread(object sender, EventArgs e)
        {
            if (tlChapter.SelectedNode != null)
            {
                LoadSubject((TreeNode)tlChapter.SelectedNode);
            }
        }
        /// <summary>
        /// 刷新当前停留的试题数量
        /// </summary>
        /// <param name="state"></param>
        private void RefreshTotalProcess(object state)
        {
            // The flag is raised and then cleared in finally even though the body is empty.
            loading_count = true;
            try
            {
            }
            finally
            {
                loading_count = false;
            }

        }

        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // A node with no tree children that the table still lists as a parent gets an
                // overlay. The overlay shows its title, covers the subject area from panSubClass
                // downward, and tells the user to pick a specific chapter. This check is skipped
                // while history loads.
                if (!_loadingHistory && e.Node.Nodes.Count == 0 && tblChapter.Select("parent='" + e.Node.Tag + "'").Length > 0)
                {
                    lblCourseTitleForSelect.Text = "培训内容：" + e.Node.Text;
                    panSelectMode.Location = panSubClass.Location;
                    panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Height - panSubClass.Top);
                    panSelectMode.Visible = true;
                    panSelectMode.BringToFront();
                    MessageBoxEx.Show("请选择具体章节进行测试或考试!");
                }
                else if (panSelectMode.Visible)
                {
                    panSelectMode.Visible = false;
                }

                // Selection always loads with history answers shown, whatever _showHistoryAnswer
                // holds.
                if (_autoShowSubjectAfterSelectedTreeNode)
                {
                    LoadSubject(e.Node, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex, "选择章节时出错");
            }
        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Zoom errors are swallowed so a failed zoom leaves the panel as it was.
                subjectShowPanel1.ZoomOut();
            }
            catch
            {
            }
        }

        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Zoom errors are ignored here as well.
                subjectShowPanel1.ZoomIn();
            }
            catch
            {
            }
        }

        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            // Starts the system calculator through the shared helper.
            Common.SystemHelper.RunProgram("calc.exe");
        }
    }

}

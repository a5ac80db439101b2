/*
 * A user control that shows a course's chapter tree beside a subject list, with its left title set
 * by the selection type given to the constructor. LoadChapter is the entry point. On first use it
 * creates the course data helper, reads the subject page size and rebuilds the chapter tables if
 * their schema is outdated. It then loads chapters filtered by the district setting and either
 * rebuilds the tree or only relabels existing nodes with fresh point counts. RefreshData chooses
 * between those modes, and the tree's selected node drives which subjects are loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CL.BLLClient;
using CL.Entity;

namespace TALVITOR.ExamClient.Forms
{
    public partial class CommunityPanel : UserControl
    {
        public int CourseId { get { return _courseid; } }
        /// <summary>
        /// Only 0 maps to the teaching-progress name; any other value, including ones the
        /// constructor ignores, maps to the knowledge-point name.
        /// </summary>
        String SelectTypeName
        {
            get
            {
                if (_selectType == 0)
                    return "教学进度";
                return "知识点";
            }
        }

        public SubjectList SubjectList
        {
            get { return subjectShowPanel1.subjectList; }
        }
        public CommunityPanel(int selectType)
        {
            location_bak = Point.Empty;
            size_bak = Size.Empty;
            InitializeComponent();
            _selectType = selectType;
            // Values other than 0 and 1 leave the designer's title text unchanged.
            switch (selectType)
            {
                case 0:
                    lblLeftTitle.Text ="教学进度";
                    break;
                case 1:
                    lblLeftTitle.Text = "知识点";
                    break;
            }
        }

        /// <summary>
        /// If the classchapterid column is missing, both chapter tables are dropped and recreated
        /// inside one transaction, which discards their rows. Any exception rolls the whole
        /// transaction back, so neither table is left half rebuilt.
        /// </summary>
        private void RepairDB()
        {
            #region 重建数据库
            //如果原数据库没有修复成功,就重新重建数据库
            if (dalHelper.IsColumnExist("coursechapter", "classchapterid"))
                return;
            dalHelper.BeginTransaction();
            try
            {
                dalHelper.ExecuteSql("drop table coursechapter");
                dalHelper.ExecuteSql(@"create table coursechapter(
                        ichapterid integer NOT NULL,
                        classchapterid integer null,
                        iparentid integer NOT NULL  DEFAULT 0,
                        istepid integer NOT NULL  DEFAULT 0,
                        ichaptername nvarchar(50),
                        pagecount integer NOT NULL DEFAULT 0,
                        pagenum integer NOT NULL DEFAULT 0,
                        pointcount integer NOT NULL DEFAULT 0)");
                dalHelper.ExecuteSql("drop table coursescore");
                dalHelper.ExecuteSql(
                @"create table coursescore(iChapterid integer,iParentid integer,title nvarchar(50))");
                dalHelper.CommitTransaction();
            }
            catch
            {
                dalHelper.RollbackTransaction();
            }
            #endregion
        }

        void ShowPanel(int panelIndex)
        {
            // Index 0 re-reads point counts for the chapter panel. Any other index shows pan2, and
            // showpanel records the choice so a full reload can switch back.
            if (panelIndex == 0)
            {
                pan0.Visible = true;
                pan2.Visible = false;
                LoadChapter(_courseid, _coursetype, true);
            }
            else
            {
                pan2.Visible = true;
                pan0.Visible = false;
            }
            showpanel = panelIndex;
            LoadSubject(tlChapter.SelectedNode);
        }
        public void RefreshData(int courseId, int courseType)
        {
            // A full reload runs when the course changes or the stored district differs from the
            // setting. A null Tag means no district data was shown last time, so it never forces a
            // reload. The early return matters because the full reload already loads subjects.
            if (_courseid != courseId
                || (lblDistrict.Tag != null && lblDistrict.Tag.ToString() != ExamHelper.GetSetting("District")))
            {
                LoadChapter(courseId, courseType, false);
                return;
            }
            LoadChapter(courseId, courseType, true);
            LoadSubject();
        }
        public void LoadChapter(int courseId, int courseType)
        {
            LoadChapter(courseId, courseType, false);
        }

        public void LoadChapter(int courseId, int courseType, bool justRefreshCount)
        {
            // Lazy one-time setup: later calls reuse the helper and skip the schema check.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                // The second argument is the radix, so the setting is parsed as base 10.
                subjectShowPanel1.PageSize = Convert.ToInt32(ExamHelper.GetSetting("SubjectPageSize"), 10);
                RepairDB();
            }
            _courseid = courseId;
            _coursetype = courseType;
            tlChapter.CourseType = courseType;
            System.Data.DataRow[] trs = null;
            string filter = string.Empty;
            if (dalHelper.IsCourseDataExist(courseId))
            {
                string district = ExamHelper.GetSetting("District");
                // An empty setting counts as nationwide, and nationwide leaves the filter empty so
                // every district is shown. A quote is doubled for the filter expression, so a'b
                // becomes sDistrict='a''b'.
                if (district.Length == 0)
                    district = "全国";
                if (district != "全国")
                    filter = "sDistrict='" + district.Replace("'", "''") + "'";
                panDistrict.Visible = true;
                // Shrinks the tree so it ends where the district panel begins.
                tlChapter.Height = panDistrict.Top - tlChapter.Top;
                lblDistrict.Text = "地区：" + district;
                lblDistrict.Tag = district;
            }
            else
            {
                tlChapter.Height = panLeft.Height - tlChapter.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }
            DataTable oldChapter = tblChapter;
            // The old table is kept until the label comparison below has finished.
            tblChapter = dalHelper.GetChapter(courseId, courseType == 2 ? 0 : -1, rbShowType0.Checked ? 11 : 12, filter);
            trs = tblChapter.Select();
            for (int i = 0; i < trs.Length; i++)
            {
                DataRow tr = trs[i];
                // Appends the point count as an HTML span, so a changed count changes the name.
                // For example, "Unit 1" with pointcount 5 gains a trailing "[5]" span.
                tr["iChapterName"] = tr["iChapterName"].ToString() + "<span class='leftnode'><font size=2>["
                    + Convert.ToInt32(tr["pointcount"]).ToString() + "]</font></span>";
            }
            // This mode only relabels nodes. Chapters that are new by iChapterid are skipped, so
            // added or removed chapters appear only after a full rebuild.
            if (justRefreshCount && oldChapter != null)
            {
                // Rows.Find needs a primary key, so the old table is keyed on iChapterid here.
                if (oldChapter.PrimaryKey.Length == 0)
                    oldChapter.PrimaryKey = new DataColumn[] { oldChapter.Columns["iChapterid"] };
                DataRow[] trsNew = tblChapter.Select(filter, string.Empty);
                for (int j = 0; j < trsNew.Length; j++)
                {
                    DataRow trNew = trsNew[j];
                    DataRow trOld = oldChapter.Rows.Find(trNew["iChapterid"]);
                    if (trOld == null)
                        continue;
                    if (trNew["iChapterName"].ToString() != trOld["iChapterName"].ToString())
                    {
                        TreeNode chapterNode = FindNode(tlChapter.Nodes[0], Convert.ToInt32(trNew["iChapterid"]));
                        if (chapterNode != null)
                            chapterNode.Text = trNew["iChapterName"].ToString();
                    }
                }
            }
            else
            {
                if (tlChapter.Nodes.Count > 0)
                    tlChapter.Nodes.Clear();
                // The root node has an empty key and an empty-string Tag and stands for all
                // chapters.
                TreeNode node = tlChapter.Nodes.Add(string.Empty, "全部章节");
                node.Tag = string.Empty;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
                #region 构建树型结构
                // Rows with iStepid greater than 0 are added under the root before rows with
                // iStepid 0.
                tlChapter.FillTreeNode(node, tblChapter, "iStepid>0", "iParentid", "iChapterName", "iChapterid", false, true);
                tlChapter.FillTreeNode(node, tblChapter, "iStepid=0", "iParentid", "iChapterName", "iChapterid", false, true);
                #endregion
                // A full rebuild always returns to the chapter panel.
                if (showpanel >= 1)
                {
                    pan0.Visible = true;
                    pan2.Visible = false;
                    showpanel = 0;
                }
                if (tlChapter.Nodes.Count > 0)
                    tlChapter.SelectedNode = tlChapter.Nodes[0];
                LoadSubject();
            }
            if (oldChapter != null)
                oldChapter.Dispose();
        }
        /// <summary>
        /// Depth-first search that skips parentNode itself and returns the first descendant whose
        /// Tag converts to the id, or null if none matches.
        /// </summary>
        TreeNode FindNode(TreeNode parentNode, int ichapterId)
        {
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (Convert.ToInt32(node.Tag) == ichapterId)
                    return node;
                if (node.Nodes.Count > 0)
                {
                    TreeNode childNode = FindNode(node, ichapterId);
                    if (childNode != null)
                        return childNode;
                }
            }
            return null;
        }

        public void LoadSubject()
        {
            // SelectedNode is null when the tree has no nodes.
            LoadSubject(tlChapter.SelectedNode);
        }
    }
}

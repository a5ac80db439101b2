/*
 * Loads a course's top-level chapters into the chapter list of a subject-selection panel and keeps
 * each chapter's counts current; the panel's mode (0, 1 or 2) is fixed in the constructor.
 * LoadChapter builds a row filter from the configured district plus ParentId=0 and fetches
 * chapters through a CourseHelper that is created on the first load. It then either rebinds the
 * list and loads subjects, or pushes only the new count text into the existing list. RefreshData
 * takes the count-only path when the course and district are unchanged, and ShowPanel takes it
 * when returning to the chapter panel. The fields _courseid, _coursetype and showpanel carry state
 * between these calls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CL.BLLClient;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.Utility;


namespace TALVITOR.ExamClient.Forms
{
    public partial class SelectSubjectPanel : UserControl
    {

        public const string NOTDOWNLOAD = "离线状态无法下载试题！";
        public const string DOWNLOADING = "正在下载试题，请等待下载完成后再操作!";
        public const string CONFITM_UPDATECOURSE = "确定要重新下载试题到本地么？";

        public int CourseId { get { return _courseid; } }
        /// <summary>
        /// Any mode other than 0 or 1 falls back to the third label.
        /// </summary>
        private string SelectTypeName
        {
            get
            {
                if (_selectType == 0) return "练习";
                else if (_selectType == 1) return "考试";
                else return "查看";
            }
        }
        public SubjectList SubjectList { get { return subjectShowPanel1.subjectList; } }

        public SelectSubjectPanel(int selectType)
        {
            InitializeComponent();
            _selectType = selectType;

            // Mode 0 adds the wrong-answer options and the iwrong column, while modes 1 and 2 show
            // the Ebbinghaus button; any other value returns and leaves the title and controls as
            // designed.
            switch (selectType)
            {
                case 0:
                    lblLeftTitle.Text = "选择 " + "练习" + " 科目信息";
                    panError.Visible = true;
                    rbErrStatus0.Visible = rbErrStatus1.Visible = true;
                    grid.Columns["iwrong"].Visible = true;
                    break;
                case 1:
                    lblLeftTitle.Text = "选择 " + "考试" + " 科目信息";
                    btnShowEbbinghaus.Visible = true;
                    // Places the label 5 pixels right of the newly shown button and overlaps the
                    // count label 5 pixels into it; for example, a button at 10 with width 80 puts
                    // the label at 95.
                    kryptonLabel2.Left = btnShowEbbinghaus.Left + btnShowEbbinghaus.Width + 5;
                    lblTotalCount.Left = kryptonLabel2.Left + kryptonLabel2.Width - 5;
                    break;
                case 2:
                    lblLeftTitle.Text = "选择 " + "查看" + " 科目信息";
                    btnShowEbbinghaus.Visible = true;
                    break;
                default:
                    return;
            }
        }

        private void ShowPanel(int panelIndex)
        {
            if (panelIndex == 0)
            {
                pan1.Visible = true;
                pan2.Visible = false;
                // The count-only reload returns without loading subjects, so the call below loads
                // them for both panels.
                LoadChapter(_courseid, _coursetype, true);
            }
            else
            {
                pan2.Visible = true;
                pan1.Visible = false;
            }
            showpanel = panelIndex;
            LoadSubject(tlChapterList.ChapterId);
        }

        public void RefreshData(int courseId, int courseType)
        {
            // A null tag means the course has no district panel; otherwise the stored district
            // must still equal the configured one for a count-only refresh to be valid.
            if (_courseid == courseId && (lblDistrict.Tag == null || lblDistrict.Tag.ToString() == ConfigHelper.GetConfigString("选择章节")))
            {
                LoadChapter(courseId, courseType, true);
                LoadSubject();
            }
            else
                LoadChapter(courseId, courseType, false);
        }

        /// <summary>
        /// 课程内容更新后重新加载；列表已按本面板的类型（错题、收藏、记住）过滤，与调用方给出的条件相同
        /// </summary>
        public void InitSelectSubjectSlelctedList(string where, int courseId, int courseType)
        {
            // The where argument is not used; the reload depends only on course id and type.
            RefreshData(courseId, courseType);
        }

        public void LoadChapter(int courseId, int courseType)
        {
            LoadChapter(courseId, courseType, false);
        }

        public void SetSuggestFont()
        {
            subjectShowPanel1.RefreshSubjectFont();
        }

        /// <summary>
        /// 刷新教学生统计信息
        /// </summary>
        /// <param name="justRefreshCount"></param>
        public void LoadChapter(int courseId, int courseType, bool justRefreshCount)
        {
            // The helper and page size are set up only on the first load.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
                // Parses the configured PageSize as a base-10 integer.
                subjectShowPanel1.PageSize = Convert.ToInt32(ConfigHelper.GetConfigString("PageSize"), 10);
            }
            _courseid = courseId;
            _coursetype = courseType;
            tlChapterList.CourseType = courseType;

            DataRow[] rows = null;
            string error = string.Empty;
            if (dalHelper.IsCourseExist(courseId))
            {
                string title = ConfigHelper.GetConfigString("选择章节");
                // An empty setting is treated as all districts, which adds no district condition.
                if (title.Length == 0) title = "全部";
                if (title != "全部")
                {
                    error = "District='" + title + "'";
                }
                panDistrict.Visible = true;
                tlChapterList.Height = panDistrict.Top - tlChapterList.Top;
                lblDistrict.Text = "地区：" + title;
                lblDistrict.Tag = title;
            }
            else
            {
                tlChapterList.Height = panLeft.Height - tlChapterList.Top;
                panDistrict.Visible = false;
                lblDistrict.Tag = null;
            }
            // With a district X the filter becomes District='X' and ParentId=0; without one it is
            // only ParentId=0, so only top-level chapters are returned.
            if (error.Length > 0) error += " and ";
            error += "ParentId=0";

            // Course type 2 passes 0 and every other type passes -1; the mode is shifted by one,
            // so modes 0, 1 and 2 become 1, 2 and 3.
            tblChapter = dalHelper.GetCourseChapter(courseId, courseType == 2 ? 0 : -1, _selectType + 1, error);
            // Keys the table on ChapterId, which also requires chapter ids to be unique.
            tblChapter.PrimaryKey = new DataColumn[] { tblChapter.Columns["ChapterId"] };
            rows = tblChapter.Select();
            // Rewrites the not-done column as display text of the form notdone-total; for example,
            // 3 and 12 become 3-12.
            foreach (DataRow row in rows)
            { row["ChapterNotDoneCount"] = row["ChapterNotDoneCount"].ToString() + "-" + Convert.ToInt32(row["ChapterCount"]).ToString() + ""; }

            if (justRefreshCount)
            {
                // Reapplies the same filter expression, then updates each chapter's count text in
                // place without rebinding or loading subjects.
                DataRow[] items = tblChapter.Select(error, string.Empty);
                int index = 0;
                while (index < items.Length)
                {
                    DataRow item = items[index];
                    tlChapterList.RefreshData(Convert.ToInt32(item["ChapterId"]), item["ChapterNotDoneCount"].ToString());
                    index++;
                }
                return;
            }

            tlChapterList.DataSource = tblChapter;
            // A full reload always switches back to the chapter panel.
            if (showpanel >= 1)
            {
                pan1.Visible = true;
                pan2.Visible = false;
                showpanel = 0;
            }
            if (tlChapterList.Count > 0)
            {
                // Scrolls the rebound list back to the top.
                tlChapterList.vScroll1 = 0;
            }
            LoadSubject();
        }

        /// <summary>
        /// 刷新知识点统计信息
        /// </summary>
        public void LoadSubject()
        {
            // Uses the chapter currently selected in the list.
            LoadSubject(tlChapterList.ChapterId);
        }

    }
}

/*
 * Builds a filter expression from the panel's course, chapter, selection mode and wrong-answer
 * options. The showpanel field then picks the path: 0 binds the matching subjects to the grid, and
 * any other value passes the filter to subjectShowPanel1, narrowed to the ticked rows or the
 * current row. The remaining handlers preview one subject's text, launch a calculator tool, and
 * forward zoom, completion, answer-display and retest actions to subjectShowPanel1. The answer
 * link's label follows TestIsComplete through SetShowAnswerButtonStatus.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Data;
using System.Text;
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;
using CL.Utility;
using System.Linq;
namespace TALVITOR.ExamClient.Forms
{
    public partial class SelectSubjectPanel : UserControl
    {
        /// <summary>
        /// A chapterId of 0 or less keeps the course-wide ClassID filter. An id not found in
        /// tblChapter returns at once, leaving the grid and show panel as they were.
        /// </summary>
        public void LoadSubject(int chapterId)
        {
            // Only mode 0 qualifies column names with "A." for the query run by
            // GetPracticeDataTable; the other modes use bare names.
            string prefix = string.Empty;
            if (showpanel == 0)
                prefix = "A.";
            string sql = prefix + "ClassID=" + _courseid.ToString();
            if (chapterId > 0)
            {
                DataRow chapterRow = tblChapter.Rows.Find(chapterId);
                if (chapterRow == null)
                    return;

                // Chapters whose Chapter2ID equals this chapter's chapter_Id are looked up. If any
                // are found, the filter lists all their ChapterIds and replaces the ClassID
                // condition, so rows with ChapterId 11 and 12 give "ChapterId IN (11,12)". If none
                // are found, the single chapterId is used instead.
                DataTable dt = dalHelper.GetSubjectListByChapterId(_courseid, Utils.GetInt(chapterRow["ClassID"]), false, " AND Chapter2ID=" + chapterRow["chapter_Id"].ToString() + " ");
                if (dt.Rows.Count > 0)
                {
                    StringBuilder sbChapterIds = new StringBuilder();
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (sbChapterIds.Length > 0)
                            sbChapterIds.Append(",");
                        sbChapterIds.Append(dr["ChapterId"].ToString());
                    }
                    sql = prefix + "ChapterId IN (" + sbChapterIds.ToString() + ")";
                }
                else
                {
                    sql = prefix + "ChapterId=" + chapterId.ToString();
                }
            }

            // With _coursetype 0, subjects are also limited to those in View_SubjectList for this
            // course that meet the practice condition supplied by dalHelper.
            if (_coursetype == 0)
            {
                string[] x = { sql, " and ", prefix, "SubjectId IN (select SubjectId from View_SubjectList where ClassID=", _courseid.ToString(), " and ", dalHelper.GetPracticeWhereSql(true), ")" };
                sql = string.Concat(x);
            }
            sql = sql + " and ";

            // Type 0 filters on the wrong-answer count. With rbErrStatus0 checked, the count must
            // exceed the chosen level, so rbErrCount2 gives errCount>2. Otherwise it must equal
            // that level, so rbErrCount2 gives errCount=2.
            if (_selectType == 0)
            {
                //选择错题类型
                if (this.rbErrStatus0.Checked)
                {
                    if (this.rbErrCount0.Checked)
                    {
                        sql = sql + prefix + "errCount>0";
                    }
                    else if (this.rbErrCount1.Checked)
                    {
                        sql = sql + prefix + "errCount>1";
                    }
                    else if (this.rbErrCount2.Checked)
                    {
                        sql = sql + prefix + "errCount>2";
                    }
                    else if (this.rbErrCount3.Checked)
                    {
                        sql = sql + prefix + "errCount>3";
                    }
                }
                else
                {
                    if (this.rbErrCount0.Checked)
                    {
                        sql = sql + prefix + "errCount=0";
                    }
                    else if (this.rbErrCount1.Checked)
                    {
                        sql = sql + prefix + "errCount=1";
                    }
                    else if (this.rbErrCount2.Checked)
                    {
                        sql = sql + prefix + "errCount=2";
                    }
                    else if (this.rbErrCount3.Checked)
                    {
                        sql = sql + prefix + "errCount=3";
                    }
                }
            }
            else if (_selectType == 1)
            {
                // Types 1 and 2 differ only in the ckwzt value they require, 1 or 0. Both also
                // append the practice condition.
                sql = sql + prefix + "ckwzt=1 and " + dalHelper.GetPracticeWhereSql(true);
            }
            else if (_selectType == 2)
            {
                sql = sql + prefix + "ckwzt=0 and " + dalHelper.GetPracticeWhereSql(true);
            }
            // Lets pending window messages run before the query is sent.
            Application.DoEvents();

            if (showpanel == 0)
            {
                DataTable table = dalHelper.GetPracticeDataTable(sql);
                // If the new result holds the same SubjectIds in the same order as the bound
                // table, the method returns early. This skips rebinding and leaves the preview and
                // the count label as they are.
                if (grid.DataSource != null)
                {
                    DataTable oldTable = grid.DataSource as DataTable;
                    if (oldTable.Rows.Count == table.Rows.Count)
                    {
                        bool isChanged = false;
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            if (Utils.GetInt(table.Rows[i]["SubjectId"]) != Utils.GetInt(oldTable.Rows[i]["SubjectId"]))
                            {
                                isChanged = true;
                                break;
                            }
                        }
                        if (isChanged == false)
                            return;
                    }
                }
                foreach (DataRow dr in table.Rows)
                {
                    // Convert.ToString turns a DBNull SubjectContext into an empty string before
                    // the table is bound.
                    dr["SubjectContext"] = Convert.ToString(dr["SubjectContext"]);
                }
                // Clearing Tag as well as Text means LoadSubjectContext will reload the preview
                // even for a subject id it showed before.
                htmSubjectContext.Text = string.Empty;
                htmSubjectContext.Tag = null;
                grid.DataSource = table;
                lblTotalCount.Text = table.Rows.Count.ToString() + "题";
                return;
            }

            if (showpanel == 2)
            {
                // Mode 2 joins the SubjectIds of the ticked rows. If no row is ticked, the filter
                // is not narrowed.
                StringBuilder sbSubjectIds = new StringBuilder();
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(grid["Selected", i].Value))
                        continue;
                    if (sbSubjectIds.Length > 0)
                        sbSubjectIds.Append(",");
                    sbSubjectIds.Append(grid["SubjectId", i].Value.ToString());
                }
                if (sbSubjectIds.Length > 0)
                    sql = sql + " and SubjectId IN (" + sbSubjectIds.ToString() + ")";
            }
            else if (showpanel == 3)
            {
                // Mode 3 narrows the filter to the current row's subject only when there is a
                // current row.
                if (grid.CurrentRow != null && grid.CurrentRow.Index >= 0)
                {
                    sql = sql + " and SubjectId=" + grid["SubjectId", grid.CurrentRow.Index].Value.ToString();
                }
            }

            subjectShowPanel1.LoadData(sql + " and 1=1");
            // The answer link is relabelled from TestIsComplete after the show panel has loaded.
            this.SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// Tag holds the id of the subject in the preview, so selecting the same row again skips
        /// the query. An id of 0, or an id with no row in the database, leaves the preview
        /// unchanged.
        /// </summary>
        private void LoadSubjectContext(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            int subjectId = Utils.GetInt(grid["SubjectId", rowIndex].Value);
            if (subjectId == 0)
                return;
            if (subjectId == Utils.GetInt(htmSubjectContext.Tag))
                return;
            DataTable dt = dalHelper.GetSubjectById(subjectId);
            if (dt.Rows.Count == 0)
                return;

            DataRow dr = dt.Rows[0];
            // Each CRLF becomes an empty paragraph tag, and one more empty paragraph separates the
            // subject text from the option text.
            htmSubjectContext.Text = Convert.ToString(dr["SubjectContext"]).Replace("\r\n", "<p></p>") + "<p></p>" + Convert.ToString(dr["SelectContext"]).Replace("\r\n", "<p></p>");
            htmSubjectContext.Tag = subjectId;
        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            // Any exception from the zoom is swallowed, so a failed zoom does nothing.
            try
            {
                this.subjectShowPanel1.btnImageZoomOut_Click(null, null);
            }
            catch
            {
            }
        }

        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.btnImageZoomIn_Click(null, null);
            }
            catch
            {
            }
        }
        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            AppCore.RunExecutable(@"Tools\计算器\calc.exe");
        }

        /// <summary>
        /// Opens frmCompleteSubject on the show panel's current table. OK marks the test complete,
        /// and any other result returns to mode 0 through ShowPanel(0). Exceptions are swallowed.
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = this.subjectShowPanel1.dataTable;
                frmCompleteSubject frmCompleteSubject = new frmCompleteSubject(dt, true);
                if (frmCompleteSubject.ShowDialog(this) == DialogResult.OK)
                {
                    this.subjectShowPanel1.TestIsComplete = true;
                }
                else
                {
                    this.ShowPanel(0);
                }
            }
            catch
            {

            }
        }
       
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            // Flips TestIsComplete and then relabels the link so the text matches the new state.
            if (this.subjectShowPanel1.TestIsComplete)
            {
                this.subjectShowPanel1.TestIsComplete = false;
            }
            else
            {
                this.subjectShowPanel1.TestIsComplete = true;
            }
            SetShowAnswerButtonStatus();
        }
        private void SetShowAnswerButtonStatus()
        {
            // The label reads "hide answers" while the test counts as complete, and "show answers"
            // otherwise.
            this.lnkShowAllAnswer.Text = this.subjectShowPanel1.TestIsComplete ? "隐藏答案" : "显示答案";
        }

        private void btnReTest_Click(object sender, EventArgs e)
        {
            // Progress is cleared only after the user answers Yes; any other answer cancels.
            if (MessageBox.Show("习题进度将会被清空，您确认要清空题目进度吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            this.subjectShowPanel1.BtnReTest_Click(null, null);
        }
    }
}

/*
 * Runs the timed part and the end of a simulated exam. Buttons for each question type move the
 * subject panel to that type. Each edit to a row of tblsubjects recolours its answer-grid cell and
 * refreshes the finished and unfinished counts. A one-second timer counts down and submits once
 * the paper's seconds are used up. SumitExam adds the isOptionComplete and SubjectScore columns,
 * scores every row, may store a record, and then switches to showing answers; later filters and
 * correctness colouring depend on those added columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Newtonsoft.Json;
using System.Media;

using ComponentFactory.Krypton.Toolkit;
using CL.DAL;
using CL.BLLClient;
using CL.Entity;
using CL.Utility;
using CL.DBUtility;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using System.Data;

namespace TALVITOR.ExamClient.Paper
{
    /// <summary>
    /// 模拟考试主界面
    /// </summary>
    public partial class frmSimulationExam : Form
    {
        private void chktype_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                KryptonCheckButton chk = sender as KryptonCheckButton;
                {
                    if (chk != null)
                    {
                        // The button's Tag holds a question type; the panel jumps to the index of
                        // the first table row whose Stem equals it, and any failure is ignored.
                        int type = 0;
                        if (chk.Checked == true)
                        {
                            type = Convert.ToInt32(chk.Tag);
                            RepairScroll();
                            for (int i = 0; i < tblsubjects.Rows.Count; i++)
                            {
                                if (type == Convert.ToInt32(tblsubjects.Rows[i]["Stem"]))
                                {
                                    subjectShowPanel1.SelectedTypeIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows are handled; added or deleted rows leave the counts
            // unchanged.
            if (e.Action == DataRowAction.Change)
            {
                try
                {
                    SetResultGridCellStyle(e.Row, false);
                    // isOptionComplete only exists after SumitExam adds it, so before submission a
                    // row counts as finished only when its answer is non-empty; afterwards a row
                    // judged correct also counts.
                    string finishFilter = tblsubjects.Columns.Contains("isOptionComplete") ? " UserInputAnser <> ''   OR isOptionComplete = true " : " UserInputAnser <> '' ";
                    int finishcount = tblsubjects.Select(finishFilter).Length;

                    int totalcount = tblsubjects.Rows.Count;

                    lblFinishCount.Text = finishcount.ToString() + "道";
                    lblUndoCount.Text = (totalcount - finishcount).ToString() + "道";

                    // The type count is refreshed only for the changed row's type.
                    RefreshSubjectTypeCount(Convert.ToInt32(e.Row["Stem"]));

                }
                catch { }
            }
        }

        /// <summary>
        /// 得到绑定的题的答题格子
        /// </summary>
        /// <param name="type"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private DataGridViewCell GetGridCell(int type, int index)
        {

            KryptonDataGridView gridview;

            // Each question type has its own grid, named "grid_" plus the type number. A type
            // with no grid yields null.
            gridview = panSubjectList.Controls["grid_" + type] as KryptonDataGridView;

            if (gridview != null)
            {
                // The first cell of a type's grid shows the 1-based number of that type's first
                // question, so subtracting one gives its 0-based position in tblsubjects.
                int startIndex = Convert.ToInt32(gridview[0, 0].Value) - 1;

                // Each grid row holds 8 questions. If the first cell shows 11, startIndex is 10,
                // and table index 27 gives offset 17, which maps to row 2, column 1.
                int row = (index - startIndex) / 8;
                int column = (index - startIndex) % 8;

                return gridview[column, row] as DataGridViewCell;
            }

            return null;
        }

        /// <summary>
        /// 修改答题格子颜色
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="checkCorrect">考试提交的时候，判断正确或错误</param>
        private void SetResultGridCellStyle(DataRow dr, bool checkCorrect)
        {
            // The row's position in the whole table is the index GetGridCell expects, not a
            // position within its type.
            int index = tblsubjects.Rows.IndexOf(dr);
            string useranswer = dr["UserInputAnser"].ToString();
            // If the type has no grid or the cell is not a link cell, the row's look stays
            // unchanged.
            DataGridViewLinkCell grid = GetGridCell(Convert.ToInt32(dr["Stem"]), index) as DataGridViewLinkCell;
            Color c;
            if (grid != null)
            {
                // Answered cells get white text on blue, and unanswered ones black text on white.
                Color linkColor = useranswer.Length > 0 ? CZColor.White : Color.Black;
                grid.LinkColor = linkColor;
                grid.VisitedLinkColor = linkColor;

                c = CZColor.White;
                if (useranswer.Length > 0)
                {
                    c = CZColor.DeepSkyBlue;

                    // Correctness is checked only after submission, when SumitExam has filled
                    // isOptionComplete; an answered but incorrect row turns red.
                    if (checkCorrect)
                    {
                        if (!Convert.ToBoolean(dr["isOptionComplete"]))
                        {
                            c = CZColor.Red;
                        }
                    }
                }

                // Setting the selection colour too keeps a selected cell from hiding its state.
                grid.Style.BackColor = c;
                grid.Style.SelectionBackColor = c;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // The shown balance drops every tick, including the tick that submits.
            dtBalance = dtBalance.AddSeconds(-1);
            lblTimeBalance.Text = dtBalance.ToString("HH:mm:ss");
            lblTimeBalance.Refresh();

            // The check runs before the increment. With _papertotalSecond = 3, ticks raise
            // _useTotalSecond to 1, 2 and 3, and the fourth tick submits.
            if (_useTotalSecond >= _papertotalSecond)
            {
                // Stopping the timer first means no further tick fires while SumitExam shows its
                // dialog.
                timer.Enabled = false;
                SumitExam();
                return;
            }

            _useTotalSecond++;
        }

        private void ShowTime(object state)
        {
        }

        /// <summary>
        /// 提交考试
        /// </summary>
        private void SumitExam()
        {
            decimal totalscore = 0;
            // The columns are added only once, so submitting again reuses them.
            if (!tblsubjects.Columns.Contains("isOptionComplete"))
            {
                tblsubjects.Columns.Add("isOptionComplete", typeof(bool));
            }

            if (!tblsubjects.Columns.Contains("SubjectScore"))
            {
                tblsubjects.Columns.Add("SubjectScore", typeof(decimal));
            }

            foreach (DataRow dr in tblsubjects.Rows)
            {
                decimal score = 0;
                // CheckAnswerIsCorrect returns whether the row is correct and fills its score
                // through the ref argument.
                bool result = subjectShowPanel1.CheckAnswerIsCorrect(dr, ref score);
                dr["isOptionComplete"] = result;
                dr["SubjectScore"] = score;
            }
            // The filter "1=1" matches every row, so this is the sum of all row scores.
            totalscore = Convert.ToDecimal(tblsubjects.Compute("SUM(SubjectScore)", "1=1"));

            // A record is stored only for operation types 0 and 3.
            if (_opType == 0 || _opType == 3)
            {
                dalHelper.AddDooPaperRecord(_paperId, totalscore, _useTotalSecond, tblsubjects);
            }

            lblTimeCaption.Text = "您的得分";
            lblTime.Text = totalscore.ToString() + "分";

            if (timer != null)
            {
                timer.Enabled = false;
            }

            // Any type other than 0 goes straight to the answer view without the completion
            // dialog.
            if (_opType != 0)
            {
                ShowAnswerAfterSumit();
                return;
            }

            frmCompletePaper frm = new frmCompletePaper(totalscore, _useTotalSecond);

            // Leaving the completion dialog with anything but OK closes the exam form with an OK
            // result.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Choosing OK switches the form to type 2 and review mode.
            _opType = 2;
            subjectShowPanel1.subjectList.Refresh();
            ShowAnswerAfterSumit();

            // The same filter as tblsubjects_RowChanged drives both the correctness colouring and
            // the counts.
            DataRow[] resultRows = tblsubjects.Select(" UserInputAnser <> ''   OR isOptionComplete = true ");
            foreach (DataRow row in resultRows)
            {
                SetResultGridCellStyle(row, true);
            }

            lblUndoCount.Text = (tblsubjects.Rows.Count - resultRows.Length).ToString() + "道";
            lblFinishCount.Text = resultRows.Length.ToString() + "道";
        }

        /// <summary>
        /// 提交后显示所有答案等
        /// </summary>
        private void ShowAnswerAfterSumit()
        {
            this.Cursor = Cursors.WaitCursor;

            // Exceptions are rethrown to the caller, such as btnSumit_Click, and the cursor is
            // restored either way.
            try
            {
                btnSumit.Visible = false;
                // The sequence of type selections around turning on ShowAnswer follows the marked
                // steps and ends back at the first type.
                subjectShowPanel1.SelectedTypeIndex = subjectShowPanel1.subjectList.Rows.Count - 1;//need
                subjectShowPanel1.ShowAnswer = true;
                subjectShowPanel1.SelectedTypeIndex = subjectShowPanel1.subjectList.Rows.Count - 1;
                subjectShowPanel1.subjectList.Visible = false;

                subjectShowPanel1.SelectedTypeIndex = 0;//need
                subjectShowPanel1.ShowStaticFromFirstSubject();
            }
            catch
            { throw; }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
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
                subjectShowPanel1.ZoomIn();
            }
            catch
            {

            }
        }

        private void btnFilterSubject_Click(object sender, EventArgs e)
        {

            List<SubjectType> types = subjectShowPanel1.SubjectTypeList;

            frmFilterSubject frmfilter = new frmFilterSubject(types, (DataTable)subjectShowPanel1.DataSource);

            // If the dialog disposed itself while being built, nothing is shown.
            if (frmfilter.IsDisposed)
            {
                return;
            }

            // The dialog opens with the panel's current type selection and wrong-answer filter.
            frmfilter.SelectedSubjectTypeList = subjectShowPanel1.FilterSubjectTypeList;
            frmfilter.SubjectFilterRange = subjectShowPanel1.IsFilterWrong;
            if (frmfilter.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The panel is re-filtered only on OK, and filtering errors are ignored.
                    subjectShowPanel1.FilterSujectByUser(frmfilter.SubjectFilterRange, frmfilter.SelectedSubjectTypeList);
                }
                catch { }
            }

        }

        private void btnSumit_Click(object sender, EventArgs e)
        {
            try
            {

                if (((DataRow[])tblsubjects.Select("")).Length > 0)
                {
                    // Choosing No leaves the exam and timer running.
                    if (MessageBox.Show("答案还没填写完整，您确定要交卷吗?\n温馨提示:继续考试可以节省考试时间，以提高考试得分", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        SumitExam();
                    }
                }
                else
                {
                    SumitExam();
                }
            }
            catch
            {
                // Any exception during submission, whatever its cause, shows this network failure
                // message.
                MessageBox.Show("交卷失败.请检查网络", "系统提示");
            }

        }

        private void btnShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.ShowAnswer)
            {
                subjectShowPanel1.ShowAnswer = false;
            }
            else
            {
                subjectShowPanel1.ShowAnswer = true;
            }

            // The button is refreshed after every toggle so its label matches the new state.
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// The button shows the action its next click would take: hide while answers are shown,
        /// show while they are hidden.
        /// </summary>
        private void SetShowAnswerButtonStatus()
        {
            if (subjectShowPanel1.ShowAnswer)
            {
                btnExit.Values.Image = Properties.Resources.answer_hide;
                btnExit.Text = "隐藏答案";
            }
            else
            {
                btnExit.Values.Image = Properties.Resources.answer_show;
                btnExit.Text = "显示答案";
            }
        }

        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("您确定要重新考试吗?", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The subject list is cleared only after the user confirms with Yes.
                subjectShowPanel1.ClearAndRefreshSubjectList();
            }
        }

        private void frmSimulationExam_Load(object sender, EventArgs e)
        {
            try
            {
                LoadSimulationExam();
            }
            catch (Exception ex)
            {
                // A load failure shows its message, but the form stays open.
                MessageBox.Show(ex.Message, "系统提示");
            }
        }
    }
}

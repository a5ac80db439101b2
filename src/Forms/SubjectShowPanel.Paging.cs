/*
 * Pages through the question list and handles answers to its questions. MoveToPage works out an
 * inclusive range of dvList rows for a page, and LoadCurPageSubjuctList rebuilds the item list for
 * that range and attaches each item's answer events. The answer handlers then write each answer
 * back into the matching tblList row and, in manual mode, save it through dalHelper.
 * FetchSubjectByIndex, MoveNextSubject and MovePreSubject step one question at a time, switching
 * page first when the target lies on another page. The fields _pageIndex, _pageCount, _tmpPageSize
 * and _curSubjectIndex carry the position between calls, and MoveToPage relies on _pageCount
 * already being set.
 */
#define TRACE
using System;
using System.Data;
using System.Windows.Forms;

using CL.Entity;
using CL.BLLClient;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 加载题目的控核
    /// </summary>
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>
        /// 加载当前页记录
        /// </summary>
        /// <param name="startindex"></param>
        /// <param name="endindex"></param>
        private void LoadCurPageSubjuctList(int startindex, int endindex)
        {
            try
            {
                // Clears the list before anything is added. The finally block below still resumes
                // layout and redraws even if the clearing or loading throws.
                subjectList.Clear(true);

                //防止冲突，在控件加载的时候，不触发重复的方法
                subjectList.SuspendLayout();
                subjectList.ShowAnswer = _showAnswer;

                // Unsubscribes the handlers from any items still in the list, so that items are
                // not left wired twice when handlers are added again below. Removing a handler
                // that was never attached does nothing. Items whose type casts to -1 are skipped.
                foreach (SubjectShowItem si in subjectList.Controls)
                {
                    if ((int)si.SubjectType == -1)
                    {
                        continue;
                    }
                    si.AnswerChange -= new EventHandler(subject_AnswerChange);
                    si.AnswerFinish -= new EventHandler(subject_AnswerFinish);
                    if (_showtime == SubjectShowTime.Maual)
                    {
                        si.AfterCancelRememberSubject -= new EventHandler(subject_AfterCancelRememberSubject);
                        si.AnswerShown -= new EventHandler(subject_AnswerShown);
                    }
                }

                subjectList.Visible = dvList.Count > 0;
                subjectList.ShowTime = _showtime;
                subjectList.ShowAnswer = _showAnswer;

                // With no rows the list is hidden and nothing is added, but the outer finally
                // still resumes layout and redraws.
                if (dvList.Count == 0)
                {
                    return;
                }
                // True when no transaction was pending before the items were added. Only in that
                // case is a transaction committed afterwards, so a transaction that was already
                // open before this load is left open.
                bool isOpenTransaction = dalHelper.Transaction == null;
                try
                {
                    int i;
                    // The range is inclusive at both ends, and each row's own index i is passed to
                    // its item. For example, startindex 40 and endindex 44 add five items for rows
                    // 40 through 44.
                    for (i = startindex; i <= endindex; i++)
                    {
                        SubjectShowItem showItem = subjectList.AddSubjectItem(Convert.ToInt32(dvList[i]["id"]), i, Convert.ToString(dvList[i]["answer"]), _isSingleModle);

                        showItem.AnswerChange += new EventHandler(subject_AnswerChange);
                        showItem.AnswerFinish += new EventHandler(subject_AnswerFinish);
                        if (_showtime == SubjectShowTime.Maual)
                        {
                            showItem.AfterCancelRememberSubject += new EventHandler(subject_AfterCancelRememberSubject);
                            showItem.AnswerShown += new EventHandler(subject_AnswerShown);
                        }
                    }
                    // The current question becomes the first row of the range. For a single-row
                    // load from FetchSubjectByIndex, that row is the requested question.
                    _curSubjectIndex = startindex;
                }
                finally
                {
                    if (isOpenTransaction)
                    {
                        dalHelper.CommitTransaction();
                    }
                }
                subjectList.ClearNeedClearItems();

            }
            finally
            {
                //恢复控件的自动排版
                subjectList.ResumeLayout();
                //重新排版
                subjectList.RedrawItemList(true);
            }
        }

        /// <summary>
        /// 生成题型列表的标题        
        /// </summary>
        /// <param name="subjectType"></param>
        /// <returns></returns>
        private string BuildSubjectTypeTitle(SubjectType subjectType)
        {
            string type = "　　　　　　　　　　";
            // IndexOf gives -1 when the type is not in lstType. That case falls to the else branch
            // and yields "0".
            int index = lstType.IndexOf(subjectType);
            // Positions 0–9 take the character at that position of a fixed ten-character string.
            // Any other position is shown as its 1-based number, so position 12 gives "13".
            if (index >= 0 && index < 10)
            {
                char ttype = type[index];
                type = ttype.ToString();
            }
            else
            {
                int curindex = index + 1;
                type = curindex.ToString();
            }

            string spliString = string.Empty;
            // When _subjectFilterRange is above zero, extra text is appended to the row filter
            // used in the count below.
            if (_subjectFilterRange > 0)
            {
                if (_subjectFilterRange == 1)
                {
                    spliString = "　";
                }
                else
                {
                    spliString = "　";
                }
            }

            int cur = (int)subjectType;
            // Counts the tblList rows with this type through DataTable.Compute, using a filter of
            // the form "subjectType=N" plus any appended text. The result is converted with
            // Convert.ToInt32.
            int subjectCount = Convert.ToInt32(tblList.Compute("count(subjectType)", "subjectType=" + cur.ToString() + spliString));

            string mainTitle = SubjectTypeHelper.GetNameByValue(subjectType);
            switch (subjectType)
            {
                case SubjectType.Single:
                    if (mainTitle == "　")
                    {
                        mainTitle = "　";
                    }
                    break;
                case SubjectType.Multi:
                    if (mainTitle == "　")
                    {
                        mainTitle = "　";
                    }
                    break;
                case SubjectType.UnFixSubject:
                    if (mainTitle == "　")
                    {
                        mainTitle = "　";
                    }
                    break;
            }
            // Builds the heading from the sequence mark, the type name and the question count.
            string result = string.Format("{0}、{1} {2}　", type, mainTitle, subjectCount);
            return result;
        }

        /// <summary>
        /// 用户修改答案后保存答案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void subject_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem subjectItem = sender as SubjectShowItem;
                if (subjectList == null)
                {
                    return;
                }
                // In manual single-question mode, only Single and JudgeRight types are saved on
                // change. Other types are left for AnswerFinish.
                if (_showtime == SubjectShowTime.Maual && _isSingleModle
                    && subjectItem.SubjectType != SubjectType.Single
                    && subjectItem.SubjectType != SubjectType.JudgeRight)
                {
                    return;
                }
                // Rows.Find looks the row up by primary key, so tblList must have one on the
                // question id. If no row matches, nothing is written and am is not raised.
                DataRow dr = tblList.Rows.Find(subjectItem.SubjectId);
                if (dr != null)
                {
                    dr.BeginEdit();
                    dr["answer"] = subjectItem.MyAnswer;
                    // In manual mode the new answer is graded and saved at once. The usercorrect
                    // column is set here only in single-question mode.
                    if (_showtime == SubjectShowTime.Maual)
                    {
                        bool answeredCorrect = CheckAnswerIsCorrect(dr);
                        if (_isSingleModle)
                        {
                            dr["usercorrect"] = answeredCorrect;
                        }
                        dalHelper.SaveUserAnwserToDataBase(subjectItem.SubjectId, subjectItem.MyAnswer, answeredCorrect);
                    }
                    dr.EndEdit();
                    // The external listener am is told only after the row edit has ended.
                    if (am != null)
                    {
                        am(subjectItem, e);
                    }
                }
            }
            catch (Exception err)
            {
                // Any error during the save is shown to the user instead of propagating out of the
                // event.
                MessageBox.Show(err.Message, "异常");
            }
        }

        /// <summary>
        /// 用户提交后判断正误
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void subject_AnswerFinish(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem subjectItem = sender as SubjectShowItem;
                if (subjectList == null)
                {
                    return;
                }
                DataRow dr = tblList.Rows.Find(subjectItem.SubjectId);
                if (dr != null)
                {
                    dr.BeginEdit();
                    dr["answer"] = subjectItem.MyAnswer;
                    bool answeredCorrect = false;
                    // Outside manual mode the answer is only copied into the row, and
                    // answeredCorrect stays false.
                    if (_showtime == SubjectShowTime.Maual)
                    {
                        answeredCorrect = CheckAnswerIsCorrect(dr);
                        dr["usercorrect"] = answeredCorrect;
                        dalHelper.SaveUserAnwserToDataBase(subjectItem.SubjectId, subjectItem.MyAnswer, answeredCorrect);
                        // An empty answer is stored but changes no marks. A correct answer calls
                        // CancelSubjectRemerberMark with false, and a wrong one calls
                        // MarkSubjectIsRead.
                        if (subjectItem.MyAnswer.Length > 0)
                        {
                            if (answeredCorrect)
                            {
                                dalHelper.CancelSubjectRemerberMark(subjectItem.SubjectId, false);
                            }
                            else
                            {
                                dalHelper.MarkSubjectIsRead(subjectItem.SubjectId);
                            }
                        }
                    }
                    dr.EndEdit();

                    // Automatic advance happens only in single-question mode and only after a
                    // non-empty answer.
                    if (!_isSingleModle || subjectItem.MyAnswer.Length <= 0)
                    {
                        return;
                    }

                    // A MoveNextSubjectType of 0 advances only after a correct answer, which
                    // outside manual mode never happens because answeredCorrect stays false there.
                    // A value of 1 always advances, and any other value stays on the question.
                    if (Program.MoveNextSubjectType == 0)
                    {
                        if (answeredCorrect)
                        {
                            MoveNextSubject(false);
                        }
                    }
                    else if (Program.MoveNextSubjectType == 1)
                    {
                        MoveNextSubject(false);
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "异常");
            }
        }

        /// <summary>
        /// 手工查看答案后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void subject_AnswerShown(object sender, EventArgs e)
        {
            // Acts only in manual show-time mode, and returns early when the item has no answer.
            if (_showtime != SubjectShowTime.Maual)
            {
                return;
            }
            try
            {
                SubjectShowItem subjectItem = sender as SubjectShowItem;
                if (subjectList != null)
                {
                    if (subjectItem.MyAnswer.Length == 0)
                    {
                        return;
                    }
                    DataRow dr = tblList.Rows.Find(subjectItem.SubjectId);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "异常");
            }

        }

        /// <summary>
        /// 移动到指定的页码
        /// </summary>
        /// <param name="pageIndex"></param>
        private void MoveToPage(int pageIndex, bool reloadSubject)
        {
            // Out-of-range page numbers are ignored, so the Previous and Next buttons and methods
            // do nothing at either end.
            if (pageIndex < 0 || pageIndex >= _pageCount)
            {
                return;
            }
            if (tblList == null)
            {
                return;
            }

            try
            {
                int startindex = 0;
                int endindex = 0;
                // A page size of 0 puts every row on one page.
                if (_tmpPageSize == 0)
                {
                    startindex = 0;
                    endindex = dvList.Count - 1;
                }
                else
                {
                    // With page size 20 and page 2, the range is rows 40–59. If only 45 rows
                    // exist, the clamp below trims the end to 44.
                    startindex = pageIndex * _tmpPageSize;
                    endindex = pageIndex * _tmpPageSize + _tmpPageSize - 1;
                }
                if (endindex >= dvList.Count)
                {
                    endindex = dvList.Count - 1;
                }
                LoadCurPageSubjuctList(startindex, endindex);
                _pageIndex = pageIndex;
                // First and Previous are disabled on page 0, and Next and Last are disabled on the
                // final page. The page box shows the 1-based number.
                btnMoveFirst.Enabled = btnMovePre.Enabled = !(pageIndex == 0);
                btnMoveLast.Enabled = btnMoveNext.Enabled = !(pageIndex == _pageCount - 1);
                cmbPage.Text = (_pageIndex + 1).ToString();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "异常");
            }
        }

        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            // Each button passes a page number and leaves the range check to MoveToPage.
            MoveToPage(0, true);
        }

        private void btnMovePre_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex - 1, true);
        }

        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex + 1, true);
        }

        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageCount - 1, true);
        }

        private void btnGO_Click(object sender, EventArgs e)
        {
            int pageIndex;
            // Text that is not a number is ignored.
            if (!int.TryParse(cmbPage.Text, out pageIndex))
            {
                return;
            }
            // The box holds a 1-based page number. It is checked against 1.._pageCount and then
            // converted to the 0-based index.
            if (pageIndex < 1 || pageIndex > _pageCount)
            {
                return;
            }
            MoveToPage(pageIndex - 1, true);
        }

        public void MoveNextSubject(bool checkGridFocused)
        {
            try
            {
                // Stepping past the last or first question does nothing, and so leaves the
                // loaded question and its answer handlers in place; any other failure is swallowed.
                int nextIndex = _curSubjectIndex + 1;
                if (nextIndex >= dvList.Count)
                {
                    return;
                }
                FetchSubjectByIndex(nextIndex, true);
            }
            catch
            {
            }
        }

        public void MovePreSubject(bool checkGridFocused)
        {
            try
            {
                // Does nothing when already at the first question, and any exception is swallowed
                // here in the same way.
                if (_curSubjectIndex - 1 < 0)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex - 1, true);
            }
            catch
            {
                    
            }
        }

        public void MoveNextPage()
        {
            // Past the last page MoveToPage ignores the call, so this does nothing there.
            MoveToPage(_pageIndex + 1, true);
        }

        public void MovePrePage()
        {
            MoveToPage(_pageIndex - 1, true);
        }

        private void FetchSubjectByIndex(int index, bool reloadSubject)
        {

            int pageIndex;
            // The page holding a row is the row index divided by the page size. With size 20,
            // index 43 is on page 2. A size of 0 means a single page, so no page switch is needed.
            if (_tmpPageSize != 0)
            {
                pageIndex = index / _tmpPageSize;

                if (pageIndex != _pageIndex)
                {
                    // Switching page loads the whole page and sets _curSubjectIndex to the page's
                    // first row, so with index 43 it becomes 40.
                    MoveToPage(pageIndex, reloadSubject);
                }
            }

            // The requested row is then loaded on its own, which replaces the page's items with
            // that single question and sets _curSubjectIndex to it, 43 in the example.
            if (reloadSubject)
            {
                LoadCurPageSubjuctList(index, index);
            }
        }

        public void ZoomOut()
        {
            // Passes the zoom request straight on to the item list.
            subjectList.ZoomOut();
        }
    }
}

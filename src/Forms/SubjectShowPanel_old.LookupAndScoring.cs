/*
 * Implements question navigation, answer clearing and answer scoring for an exam panel that keeps
 * its questions as rows of tblList and shows them as items in subjectList. Navigation turns a
 * question's row position into a page and an offset within that page, or fetches it directly in
 * single mode, then counts shown items to find the one to focus and scroll to. Only items whose
 * UserKeyIndex is not -1 count as questions, so that check appears wherever items are walked.
 * Scoring compares the stored UserAnswer with CorrectAnswer by subject type and gives full,
 * partial or zero credit.
 */
namespace TALVITOR.ExamClient.Forms
{
    using ComponentFactory.Krypton.Toolkit;
    using System.Data;
    using System.Windows.Forms;
    using System;
    using CL.Entity;
    using CL.BLLClient;
    using CL.Utility;


    public partial class SubjectShowPanel_old : UserControl
    {
        public void MovePreSubject(bool checkGridFocused)
        {

            // Any exception from fetching is swallowed, so a failed move leaves the current
            // question unchanged.
            try
            {

                // When the caller asks for it, the move is skipped while the grid has focus.
                if (checkGridFocused && this.grid.Focused)
                {
                    return;
                }
                if ((this.grid.FirstDisplayedCell == null))
                {
                    return;
                }
                // Index 0 is the first question, so there is nothing earlier to move to.
                if (this._curSubjectIndex == 0)
                {
                    return;
                }


                FetchSubjectByIndex((this._curSubjectIndex - 1), true);
            }
            catch { }
        }

        public void MoveNextPage()
        {
            this.MoveToPage((this._pageIndex + 1), true);
        }

        public void MovePrePage()
        {
            this.MoveToPage((this._pageIndex - 1), true);
        }

        public void ZoomOut()
        {
            this.subjectList.ZoomOut();
        }

        public void ZoomIn()
        {
            this.subjectList.ZoomIn();
        }

        public void RefreshSubjectFont()
        {
            this.subjectList.RefreshSubjectFont();
        }

        public void ClearMyAnswer()
        {
            foreach (DataRow row in this.tblList.Rows)
            {
                row["UserAnswer"] = DBNull.Value;
            }
            // After the table is cleared, the shown items are reset too, so the data and the
            // display agree.
            foreach (SubjectShowItem item in this.subjectList.Items)
            {
                if (item.UserKeyIndex == -1)
                {
                    continue;
                }
                item.ClearShowAnswer(false);
                item.SubItemClear(false);
                item.ModifyUserAnswer(string.Empty);
            }
        }

        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }
        public void ShowHadDoneLastSubject()
        {
            // Counts the answered rows before the first unanswered one.
            int index = 0;
            if (this.tblList == null)
            {
                return;
            }
            foreach (DataRow row in this.tblList.Rows)
            {
                if (Convert.ToString(row["UserAnswer"]).Length != 0)
                {
                    index++;
                    continue;
                }
                // Shows the last answered row of that leading run, or row 0 if the first row is
                // unanswered; for example, answered, answered, empty gives index 2 and shows row
                // 1. If every row is answered, nothing is shown.
                FindSubjectAndShow((index != 0) ? (index - 1) : 0);
                return;
            }
        }

        public void FindSubjectAndShowBySubjectId(int subjectId)
        {
            int index = 0;
            foreach (DataRow row in this.tblList.Rows)
            {
                if (Convert.ToInt32(row["SubjectId"]) == subjectId)
                {
                    FindSubjectAndShow(index);
                    return;
                }
                index++;
            }
        }

        public void FindSubjectAndShow(int subjectIndex)
        {
            int num;
            int num2;
            int num3;
            SubjectShowItem item;
            if (this.tblList.Rows.Count <= subjectIndex)
            {
                return;
            }
            try
            {
                if (this._isSingleModle)  // 单页面展示模式
                {
                    FetchSubjectByIndex(subjectIndex, true);
                    return;
                }
                // Paging applies only when a page size is set and the rows do not fit on one page;
                // for example, a page size of 10 and index 23 give page 2 and offset 3.
                if ((this._pageSize > 0) && (this._pageSize < this.tblList.Rows.Count))
                {
                    num = subjectIndex / this._pageSize;
                    subjectIndex %= this._pageSize;

                    if (this._pageIndex != num)
                    {
                        this.MoveToPage(num, true);
                        // If MoveToPage did not reach the target page, the offset would point into
                        // the wrong page, so the method stops.
                        if (this._pageIndex != num)
                        {
                            return;
                        }
                    }
                }

                // num2 counts only question items, so that it can be matched against the offset
                // within the page.
                num2 = -1;
                for (num3 = 0; num3 <= this.subjectList.Items.Count; num3++)
                {
                    item = (SubjectShowItem)this.subjectList.Items[num3];
                    if (item.UserKeyIndex == -1)
                    {
                        continue;
                    }
                    num2++;
                    if (num2 != subjectIndex)
                    {
                        continue;
                    }

                    // Top is measured from the visible area, so adding the current scroll value
                    // gives the item's offset in the whole list.
                    this.subjectList.VerticalScroll.Value = item.Top + this.subjectList.VerticalScroll.Value;
                    this.subjectList.FocusedItem = item;
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// 检查对错
        /// </summary>
        public bool CheckAnswerIsCorrect(DataRow drSubject)
        {
            // The -1 sentinel stops the overload from resetting the score to 0, so it stays -1 and
            // no score is set even for a correct answer.
            decimal myscore = new decimal(-1);
            return CheckAnswerIsCorrect(drSubject, ref myscore);
        }

        public bool CheckAnswerIsCorrect(DataRow drSubject, ref decimal myscore)
        {
            // Only the user answer is upper-cased; the correct answer is only trimmed, so the
            // comparisons below are case-sensitive against it.
            string str = Convert.ToString(drSubject["CorrectAnswer"]).Trim();
            string userAnswer = Convert.ToString(drSubject["UserAnswer"]).ToUpper();
            bool flag;

            if (myscore != new decimal(-1))
            {
                myscore = new decimal(0);
            }
            if (userAnswer.Length == 0) // 用户还没有作答
            {
                return false;
            }
            flag = false;
            SubjectType subjectType = (SubjectType)Convert.ToInt32(drSubject["SubjectType"]);
            if (userAnswer == str) // 判断正确
            {
                flag = true;
            }
            else if (subjectType == SubjectType.MultiGuess) // 多选 求反
            {
                myscore = new decimal(0);
                bool allInCorrect = true;
                for (int i = 0; i < userAnswer.Length; i++)
                {
                    if (str.IndexOf(userAnswer[i]) == -1)
                    {
                        allInCorrect = false;
                        break;
                    }
                }
                if (allInCorrect)
                {
                    myscore = Program.MultiGuessDeductPoints * userAnswer.Length;
                    if (myscore > Convert.ToDecimal(drSubject["perScore"]))
                    {
                        myscore = Convert.ToDecimal(drSubject["perScore"]) -
                                  Program.MultiGuessDeductPoints * (str.Length - userAnswer.Length);
                        if (myscore < new decimal(0))
                        {
                            myscore = new decimal(0);
                        }
                    }
                }
            }
            else if (subjectType == SubjectType.FillBlank)
            {
                // A fill-in answer is correct when every comma-separated part of the correct
                // answer appears somewhere in the user answer.
                flag = true;
                string[] strArray = str.Split(new char[] { ',' });
                if (strArray.Length > 0)
                {
                    foreach (string item in strArray)
                    {
                        if (userAnswer.IndexOf(item) == -1)
                        {
                            flag = false;
                            break;
                        }
                    }
                }
                else
                {
                    flag = false;
                }
            }
            // A correct answer whose score was reset to 0 gets the question's full perScore.
            if (flag && (myscore == new decimal(0)))
            {
                myscore = Convert.ToDecimal(drSubject["perScore"]);
            }
            return flag;
        }
    }
}

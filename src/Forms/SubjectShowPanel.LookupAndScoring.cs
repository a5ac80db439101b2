/*
 * Clears the user's answers, moves the view to a question and scores one question row, all over
 * the panel's tblList rows and subjectList items. ShowHadDoneLastSubject and
 * FindSubjectAndShowBySubjectId turn a row into its position in tblList and pass it to
 * FindSubjectAndShow. FindSubjectAndShow fetches that one question in single mode, or else
 * switches page through _pageSize and _pageIndex and scrolls subjectList. CheckAnswerIsCorrect
 * compares the row value at 4133, which ClearMyAnswer empties, with the one at 2994, and takes a
 * score from the one at 11152.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CL.Entity;
using ComponentFactory.Krypton.Toolkit;
using CL.Utility;
using System.Drawing.Printing;
using System.Management;
using Newtonsoft.Json;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>试题展示面板</summary>
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>全屏放大</summary>
        public void ZoomIn()
        {
            subjectList.ZoomIn();
        }

        /// <summary>刷新试题字体大小</summary>
        public void RefreshSubjectFont()
        {
            subjectList.RefreshSubjectFont();
        }

        /// <summary>清空自已回答的答案</summary>
        public void ClearMyAnswer()
        {
            foreach (DataRow dr in tblList.Rows)
            {
                // The value at 4133 is what CheckAnswerIsCorrect reads as the given answer, so
                // clearing it makes every row count as unanswered.
                dr[4133] = DBNull.Value;
            }
            foreach (SubjectShowItem ssi in subjectList.Items)
            {
                // Items whose SubjectType casts to -1 have no answer to clear, and
                // FindSubjectAndShow leaves them out of its count too.
                if ((int)ssi.SubjectType == -1) continue;
                ssi.MyAnswer = string.Empty;
            }
        }

        private void cmbPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }

        /// <summary>
        /// 显示最后一次做到的考试题目位置
        /// </summary>
        public void ShowHadDoneLastSubject()
        {
            if (tblList != null)
            {
                int subjectIndex = 0;
                foreach (DataRow dr in tblList.Rows)
                {
                    if (Convert.ToString(dr[4133]).Length == 0)
                    {
                        // This shows the row before the first empty answer, or row 0 when the
                        // first row is already empty; when every row is answered, nothing moves.
                        FindSubjectAndShow(subjectIndex == 0 ? 0 : subjectIndex - 1);
                        return ;
                    }
                    subjectIndex++;
                }
            }
        }

        /// <summary>
        /// 查找指定科目的试题并显示
        /// </summary>
        /// <param name="subjectId"></param>
        public void FindSubjectAndShowBySubjectId(int subjectId)
        {
            int subjectIndex;

            subjectIndex = 0;
            foreach (DataRow dr in tblList.Rows)
            {
                if (Convert.ToInt32(dr[614]) == subjectId)
                {
                    FindSubjectAndShow(subjectIndex);
                    return;
                }
                subjectIndex += 1;
            }
        }

        /// <summary>
        /// 查找试指并展示
        /// </summary>
        /// <param name="subjectIndex">试题编号，以此顺序编写</param>
        public void FindSubjectAndShow(int subjectIndex)
        {
            // Positions past the last row are ignored; negative ones are not checked here.
            if (tblList.Rows.Count <= subjectIndex) return;

            try
            {
                if (_isSingleModle)
                {
                    FetchSubjectByIndex(subjectIndex, true);
                }
                else
                {
                    // Paging applies only with a positive page size smaller than the row count.
                    // Example: page size 10 and position 23 give page 2 and position 3 on that
                    // page.
                    if (_pageSize > 0 && _pageSize < tblList.Rows.Count)
                    {
                        int pageIndex;
                        pageIndex = subjectIndex / _pageSize;
                        subjectIndex = subjectIndex % _pageSize;
                        if (_pageIndex != pageIndex)
                        {
                            MoveToPage(pageIndex, true);
                            // If MoveToPage did not reach the wanted page, the local position
                            // would point into the wrong page, so stop.
                            if (_pageIndex != pageIndex)
                            {
                                return;
                            }
                        }
                    }

                    int index = -1;

                    // The position counts only items whose type is not -1, so it matches the row
                    // order among real questions.
                    for (int j = 0; j < subjectList.Items.Count; j++)
                    {
                        if ((int)subjectList.Items[j].SubjectType == -1) { continue; }
                        index++;
                        if (index == subjectIndex)
                        {
                            // Top is relative to the visible area, so adding the current scroll
                            // value gives the item's absolute offset.
                            subjectList.VerticalScroll.Value = (subjectList.Items[j] as SubjectShowItem).Top + subjectList.VerticalScroll.Value;
                            subjectList.ScrollControlIntoView(subjectList.Items[j] as SubjectShowItem);
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>检查用户提交的答案是否正确</summary>
        /// <param name="drSubject">题目行数据</param>
        /// <returns></returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject)
        {
            decimal myscore = -1;
            // -1 marks "no score given"; the overload turns it into 0 before scoring.
            return CheckAnswerIsCorrect(drSubject, ref myscore);
        }

        /// <summary>检查用户提交的答案是否正确</summary>
        /// <param name="drSubject">题目行数据</param>
        /// <param name="myscore">当前答题的分数</param>
        /// <returns></returns>
        public bool CheckAnswerIsCorrect(DataRow drSubject, ref decimal myscore)
        {
            string subjectAnswer = Convert.ToString(drSubject[2994].ToString());
            string info = Convert.ToString(drSubject[4133]);
            bool iscorrect = false;

            if (myscore == -1)
            {
                myscore = 0;
            }
            if (info.Length == 0)
            {
                return false;
            }

            SubjectType subjectType = (SubjectType)Convert.ToInt32(drSubject[4110]);

            if (info == subjectAnswer)
            {
                iscorrect = true;
            }
            else if (subjectType == SubjectType.MultiChoose)
            {
                // A partial multi-choice answer stays incorrect but can earn a partial score,
                // which the full-score step below keeps because iscorrect is false.
                myscore = 0;
                bool allInAnswer = true;
                string sunObjAnswer = info;
                // One given letter missing from the key gives 0.
                for (int i = 0; i < sunObjAnswer.Length; i++)
                {
                    if (subjectAnswer.IndexOf(sunObjAnswer[i]) == -1)
                    {
                        allInAnswer = false;
                        break;
                    }
                }

                if (allInAnswer)
                {
                    // Example with 0.5 points per letter, key "ABCD" and answer "AB": 1.0 when the
                    // full score is 2. With a full score of 1, 1.0 reaches it, so the score
                    // becomes 1 - 0.5 × (4 - 2) = 0.
                    myscore = Program.MultiGuessDeductPoints * sunObjAnswer.Length;
                    if (myscore >= Convert.ToDecimal(drSubject[11152]))
                    {
                        myscore = Convert.ToDecimal(drSubject[11152]) - Program.MultiGuessDeductPoints * (subjectAnswer.Length - info.Length);
                        if (myscore < 0)
                        {
                            myscore = 0;
                        }
                    }
                }
            }
            else if (subjectType == SubjectType.TousheMulti)
            {
                iscorrect = true;
                // Each comma-separated key part must occur somewhere in the answer text, and extra
                // text is allowed. Key "A,C" with answer "ABC" is correct.
                string[] answerAry = subjectAnswer.Split(',');
                if (answerAry.Length <= 0)
                {
                    iscorrect = false;
                }
                else
                {
                    foreach (string answer in answerAry)
                    {
                        if (info.IndexOf(answer) == -1)
                        {
                            iscorrect = false;
                            break;
                        }
                    }
                }
            }

            // A correct answer gets the full score only when myscore is 0 here. Any other value
            // the caller passed in, besides -1, stays unchanged.
            if (iscorrect && myscore == 0)
            {
                myscore = Convert.ToDecimal(drSubject[11152]);
            }

            return iscorrect;
        }
    }
}

/*
 * Pages through the rows of dvList and records the answers given to the subjects shown. MoveToPage
 * turns a page number into an inclusive start and end row index and, depending on _isSingleModle,
 * passes them to LoadCurPageSubjectIndexList or to LoadCurPageSubjuctList. LoadCurPageSubjuctList
 * rebuilds subjectList and wires each item it creates to the answer handlers. Those handlers write
 * each answer back into the matching tblList row, and in exam mode they also grade it and save it
 * through dalHelper. The navigation buttons and the page box only compute a page index for
 * MoveToPage, while MoveNextSubject advances from _curSubjectIndex after an answer is finished in
 * single mode.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.Entity;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;
using Message = TALVITOR.ExamClient.Common.Message;

#endregion

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel_old : UserControl
    {
        #region 翻页控制
        /// <summary>
        /// 加载当前也的题目列表
        /// </summary>
        private void LoadCurPageSubjuctList(int startindex, int endindex)
        {
            // Layout is suspended and scrolling is turned off while the list is rebuilt. The outer
            // finally restores both and refreshes, even when the method returns early for an empty
            // list or the load throws.
            subjectList.SuspendLayout();
            subjectList.AutoScroll = false;

            try
            {
                subjectList.Clear();

                //设置试题的加载选项
                foreach (SubjectShowItem subject in subjectList.Controls)
                {
                    // Items whose AnswerType casts to -1 get no answer handlers.
                    if ((int) subject.AnswerType == -1) //过滤传入的自定样式
                    {
                        continue;
                    }

                    subject.AnswerChanged += new EventHandler(subject_AnswerChange);
                    subject.AnswerFinish += new EventHandler(subject_AnswerFinish);
                    if (_showtime == SubjectShowTime.Exam)    //考试时显示的特殊事件
                    {
                        subject.AfterCancelRememberSubject += new EventHandler(subject_AfterCancelRememberSubject);
                        subject.AnswerShownFinish += new EventHandler(subject_AnswerShown);
                    }
                }

                // The statistics area is shown only when dvList has rows. The type and
                // correct-answer display settings are applied before the empty check, so they take
                // effect even for an empty list.
                subjectList.ShowStatistics((dvList.Count > 0));

                subjectList.ShowSubjectType(_showtime);
                subjectList.ShowSubjectCorrect(_showAnswer);

                if (dvList.Count == 0)
                {
                    // Returning here still runs the outer finally, but it skips SelectSubject and
                    // the focus step at the end.
                    return;
                }

                //添加试题
                var hasOpenDB = false;
                try
                {
                    // A connection is opened only if none is open yet. Because hasOpenDB is set
                    // only here, the finally closes only a connection this method opened and
                    // leaves a caller's connection open.
                    if (!dalHelper.IsConnecting)
                    {
                        dalHelper.OpenConnection();
                        hasOpenDB = true;
                    }

                    var tmpType = (SubjectType) CL.Utility.Utility.GetInt(dvList[startindex][UpdateSubjectField.ttype.ToString()]);
                    for (var i = startindex; i <= endindex; i++)
                    {
                        // Each row in the inclusive range startindex..endindex becomes an item
                        // built from its tid, its row position and its stored tanswer text, so an
                        // answer already saved in the row is passed back to the item. Each item is
                        // then wired to the same handlers as above.
                        var item = subjectList.EditTitle(CL.Utility.Utility.GetInt(dvList[i][UpdateSubjectField.tid.ToString()]), i,
                            dvList[i][UpdateSubjectField.tanswer.ToString()].ToString(),this._isSingleModle);
                        item.AnswerChanged += new EventHandler(subject_AnswerChange);
                        item.AnswerFinish += new EventHandler(subject_AnswerFinish);
                        if (_showtime == SubjectShowTime.Exam)    //考试时显示的特殊事件
                        {
                            item.AfterCancelRememberSubject += new EventHandler(subject_AfterCancelRememberSubject);
                            item.AnswerShownFinish += new EventHandler(subject_AnswerShown);
                        }
                        if (i < endindex)
                        {
                            var next = (SubjectType) CL.Utility.Utility.GetInt(dvList[i + 1][UpdateSubjectField.ttype.ToString()]);
                            if (next != tmpType)
                            {
                                tmpType = next;
                            }
                        }
                    }
                    // MoveNextSubject advances from _curSubjectIndex, so after loading, the next
                    // move starts from the page's first row.
                    _curSubjectIndex = startindex;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    if (hasOpenDB) dalHelper.CloseConnection();
                }

                subjectList.SelectSubject();
            }
            finally
            {
                subjectList.ResumeLayout(false);
                subjectList.AutoScroll = true;
                subjectList.Refresh();
            }
            if (_showAnswer) //是否显示正确答案，以及答对的时候
            {
                subjectList.Focus();  //这里重设焦点很关键
            }
        }


        /// <summary>
        /// 建立科目字段的标题
        /// </summary>
        /// <param name="subjectType">题目的类型</param>
        private string BuildSubjectTypeTitle( SubjectType subjectType)
        {
            // ppid is the type's position in lstType, or -1 when the type is absent, and the title
            // shows it as ppid + 1.
            var ppid = lstType.IndexOf(subjectType);
            string strindex;
            // count is the number of tblList rows whose ttype column equals the enum's integer
            // value.
            var cnb = tblList.Select(string.Format("{0}={1}", UpdateSubjectField.ttype.ToString(), (int) subjectType));
            var count = cnb.Length;
            var panclDesc = AppCommon.GetSubjectTypeName(subjectType);
            // For example, ppid 2 gives "3", left-padded to length 3 with two characters of code
            // 12288. A missing type (ppid -1) falls to the else branch and gives "0", and ppid 10
            // or more is not padded.
            if (ppid >= 0 && ppid < 10)
            {
                var index = (ppid + 1).ToString();
                strindex = index.PadLeft(3, (char) 12288);
            }
            else
            {
                strindex = (ppid + 1).ToString();
            }

            // With five matching rows, the result is the padded number, ". ", the type name, "5"
            // and "道", with no separator between the name and the count.
            return string.Concat(strindex, ". ", panclDesc, count, (string)"道");
        }

        #endregion

        #region 答案处理
        /// <summary>
        /// 内子试题答案改变
        /// </summary>
        private void subject_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                // Any sender that is not a SubjectShowItem makes item null, and the exception this
                // causes below is caught and shown.
                var item = sender as SubjectShowItem;
                if ((object)subjectList == null)
                {
                    return;
                }

                // In exam single mode, only cloze and multi-choice items record an answer on
                // change; other types are recorded when subject_AnswerFinish fires.
                if (_showtime == SubjectShowTime.Exam && _isSingleModle
                    && item.AnswerType != SubjectType.CLOZE && item.AnswerType != SubjectType.MULTI)
                {
                    return;
                }

                // Rows.Find searches by tblList's primary key, so the table must have one. An item
                // whose SubID is not in the table is ignored.
                var row = tblList.Rows.Find(item.SubID);
                if (row == null)
                {
                    return;
                }

                row.BeginEdit();
                row[UpdateSubjectField.tanswer.ToString()] = item.Answer;
                if (_showtime == SubjectShowTime.Exam)
                {
                    // In exam mode every change is graded and saved through dalHelper, but
                    // tcorrect is written to the row only in single mode.
                    var isOk = CheckAnswerIsCorrect(row);
                    if (_isSingleModle)
                    {
                        row[UpdateSubjectField.tcorrect.ToString()] = isOk;
                    }
                    dalHelper.UpdateStudentExModleCourse(item.SubID, item.Answer, isOk);
                }
                row.EndEdit();

                // bp, when set, is called after the row edit is committed, with the item as
                // sender.
                if (bp != null)
                {
                    bp(item, e);
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message, (string)"应用程序发送一个错误");
            }
        }

        /// <summary>
        /// 内子试题完成
        /// </summary>
        private void subject_AnswerFinish(object sender, EventArgs e)
        {
            try
            {
                var item = sender as SubjectShowItem;
                if ((object)subjectList == null)
                {
                    return;
                }
                var row = tblList.Rows.Find(item.SubID);
                if (row == null)
                {
                    return;
                }

                row.BeginEdit();
                row[UpdateSubjectField.tanswer.ToString()] = item.Answer;
                // isOk stays false outside exam mode, because grading happens only in the exam
                // branch.
                var isOk = false;
                if (_showtime == SubjectShowTime.Exam)
                {
                    isOk = CheckAnswerIsCorrect(row);
                    row[UpdateSubjectField.tcorrect.ToString()] = isOk;
                    dalHelper.UpdateStudentExModleCourse(item.SubID, item.Answer, isOk);
                    // An empty answer is still saved but does not change the double-subject list.
                    // A correct non-empty answer removes the subject from that list and a wrong
                    // one adds it.
                    if (item.Answer.Length > 0)
                    {
                        if (isOk)
                        {
                            dalHelper.RemoveDoubleSubject(item.SubID, false);
                        }
                        else
                        {
                            dalHelper.AddDoubleSubject(item.SubID);
                        }
                    }
                }
                row.EndEdit();

                // Program.MoveNextSubjectType picks the advance rule. With 0, the list advances
                // only after a correct answer, so never outside exam mode. With 1, it advances
                // after any non-empty answer. Any other value never advances. Passing false keeps
                // a focused grid from blocking the move.
                if (_isSingleModle && item.Answer.Length > 0)
                {
                    if (Program.MoveNextSubjectType == 0)
                    {
                        if (isOk)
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
            catch (Exception ex)
            {
                Message.ShowError(ex.Message, (string)"应用程序发送一个错误");
            }
        }

        /// <summary>
        /// 内子试题显示答案完成
        /// </summary>
        private void subject_AnswerShown(object sender, EventArgs e)
        {
            // Outside exam mode this handler returns at once; in exam mode it looks up a row only
            // for an item with a non-empty answer.
            if (_showtime != SubjectShowTime.Exam) return;
            try
            {
                var item = sender as SubjectShowItem;
                if (subjectList == null)
                {
                    return;
                }
                if (item.Answer.Length != 0)
                {
                    var row = tblList.Rows.Find(item.SubID);
                }
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message, (string)"应用程序发送一个错误");
            }
        }
        #endregion

        /// <summary>
        /// 移动到指定页数，并加载指定题目列表
        /// </summary>
        /// <param name="pageIndex">指定页数</param>
        private void MoveToPage(int pageIndex, bool reloadSubject)
        {
            // Out-of-range page numbers and a null tblList are ignored without a message, so the
            // button handlers pass indexes without bounds checks.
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
                var startindex = 0;
                var endindex = 0;

                // A page size of zero puts every row of dvList on one page.
                if (_tmpPageSize == 0)
                {
                    startindex = 0;
                    endindex = dvList.Count - 1;
                }
                else
                {
                    // For example, with page size 10 and pageIndex 2 the range is rows 20..29;
                    // with only 25 rows, endindex is clipped to 24.
                    startindex = pageIndex * _tmpPageSize;
                    endindex = (pageIndex * _tmpPageSize) + _tmpPageSize - 1;
                    if (endindex >= dvList.Count)
                    {
                        endindex = dvList.Count - 1;
                    }
                }

                // reloadSubject is passed only to the single-subject loader.
                if (_isSingleModle)
                {
                    LoadCurPageSubjectIndexList(startindex, endindex,reloadSubject);
                }
                else
                {
                    LoadCurPageSubjuctList(startindex, endindex);
                }
                // These updates run only after the load succeeds; if it throws, the error is shown
                // and _pageIndex keeps its old value.
                _pageIndex = pageIndex;
                cmbPage.Text = (_pageIndex + 1).ToString();
                // With a single page, all four buttons are disabled.
                btnMovePre.Enabled = btnMoveFirst.Enabled = pageIndex != 0;
                btnMoveNext.Enabled = btnMoveLast.Enabled = pageIndex != _pageCount - 1;
            }
            catch (Exception ex)
            {
                Message.ShowError(ex.Message, (string)"显示试题");
            }
        }

        /// <summary>
        /// 加载第一页
        /// </summary>
        private void btnMoveFirst_Click(object sender, EventArgs e)
        {
            MoveToPage(0, true);
        }

        /// <summary>
        /// 加载上一页
        /// </summary>
        private void btnMovePre_Click(object sender, EventArgs e)
        {
            // On the first page this passes -1, which MoveToPage rejects.
            MoveToPage(_pageIndex - 1, true);
        }

        /// <summary>
        /// 加载下一页
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageIndex + 1, true);
        }

        /// <summary>
        /// 加载最后页
        /// </summary>
        private void btnMoveLast_Click(object sender, EventArgs e)
        {
            MoveToPage(_pageCount - 1, true);
        }

        /// <summary>
        /// 跳转到指定页
        /// </summary>
        private void btnGO_Click(object sender, EventArgs e)
        {
            // The typed number is 1-based, and values outside 1.._pageCount are ignored.
            var pageIndex = CL.Utility.Utility.GetInt(cmbPage.Text);
            if (pageIndex >= 1 && pageIndex <= _pageCount)
            {
                MoveToPage(pageIndex - 1, true);
            }
        }
        #region 定位或移动当前试题

        /// <summary>
        /// 移动到下一个试题
        /// </summary>
        /// <param name="checkGridFocused">检查试题列表是否为活动状态</param>
        public void MoveNextSubject(bool checkGridFocused)
        {
            try
            {
                // When checkGridFocused is true, the move is skipped while the grid has focus.
                if (checkGridFocused && grid.Focused)
                {
                    return;
                }
                if (grid.CurrentRow == null)
                {
                    return;
                }
                // Nothing happens at the last row of dvList, and any exception during the move is
                // swallowed without a message.
                if (_curSubjectIndex < dvList.Count - 1)
                {
                    //下一题
                    FetchSubjectByIndex(_curSubjectIndex + 1, true);
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}

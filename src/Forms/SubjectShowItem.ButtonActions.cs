/*
 * Handles the tool buttons of a subject item: it styles them, builds an optional finish-answer
 * button, and sends each button click to an action. btnFun_Click looks up the clicked button's
 * current text in a table and calls the matching Do method. Several actions rewrite that text, so
 * the same button toggles between two actions, such as show and hide answer or finish and redo.
 * The course actions share one lazily created _dalCourse and do nothing while _subjectId is 0.
 * Finishing and redoing both raise AnswerFinish.
 */
using CL.BLLClient;
using CL.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using HtmlRenderer;
using System.Timers;
using Newtonsoft.Json;
using CL.Utility;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowItem : UserControl
    {
        #region 按钮样式
        /// <summary>
        /// Hides the button's background, focus rectangle and borders so only its image is drawn.
        /// The normal image is the resource named imgName, and the pressed and tracking images are
        /// found by appending a suffix to that name; a missing resource gives a null image rather
        /// than an exception.
        /// </summary>
        private void SetButtonProperty(KryptonButton btn, string imgName)
        {
            btn.StateCommon.Back.Draw = InheritBool.False;
            btn.StateCommon.Content.DrawFocus = InheritBool.False;
            btn.StateCommon.Border.Draw = InheritBool.False;
            btn.StateTracking.Border.Draw = InheritBool.False;
            btn.StatePressed.Border.Draw = InheritBool.False;
            btn.TabStop = false;
            btn.Values.Image = Properties.Resources.ResourceManager.GetObject(imgName) as Image;
            btn.Values.ImageStates.ImagePressed = Properties.Resources.ResourceManager.GetObject(imgName + EVwLKLvK4S5PAZNUu4B(9308)) as Image;
            btn.Values.ImageStates.ImageTracking = Properties.Resources.ResourceManager.GetObject(imgName + EVwLKLvK4S5PAZNUu4B(9292)) as Image;
        }
        #endregion

        #region 完成作答按钮
        /// <summary>
        /// 根据类型生成相关按钮
        /// </summary>
        private void BuildFinishAnswer()
        {
            // Returns at once if the button already exists, so calling this again never adds a
            // second button to panFun.
            if (btnFinishAnswer != null)
                return;

            if (_showtime != SubjectShowTime.AfterAnswer)
                return;

            // A single-item view gets the button for every type; otherwise only multiple-choice,
            // indefinite-choice and fill-blank subjects get it.
            if (!_showSingleItem
                && _subjectType != SubjectType.MultipleChoiceQuestion
                && _subjectType != SubjectType.IndefiniteChoiceQuestion
                && _subjectType != SubjectType.FillBlankQuestion)
                return;

            btnFinishAnswer = new KryptonButton();
            // The button starts outside the visible area at (-100, -100) with a fixed 67x32 size.
            btnFinishAnswer.Location = new Point(-100, -100);
            btnFinishAnswer.Name = EVwLKLvK4S5PAZNUu4B(11658);

            btnFinishAnswer.StateCommon.Back.Draw = InheritBool.False;
            btnFinishAnswer.StateCommon.Content.DrawFocus = InheritBool.False;
            btnFinishAnswer.StateCommon.Border.Draw = InheritBool.False;

            btnFinishAnswer.Size = new Size(67, 32);
            btnFinishAnswer.TabIndex = 0;
            btnFinishAnswer.TabStop = false;

            btnFinishAnswer.Values.Image = Properties.Resources.btnFinishAnswer;
            btnFinishAnswer.Values.ImageStates.ImagePressed = Properties.Resources.btnFinishAnswer_Pressed;
            btnFinishAnswer.Values.ImageStates.ImageTracking = Properties.Resources.btnFinishAnswer_Tracking;

            // Judgment and short-answer subjects can only reach this point in single-item mode,
            // and there the button starts hidden; DoFinishAnswerTheSubject makes it visible after
            // finishing.
            btnFinishAnswer.Visible = (_subjectType != SubjectType.JudgmentQuestion && _subjectType != SubjectType.ShortAnswerQuestion);
            // This text is the table key that btnFun_Click maps to 9, so the first click runs
            // DoFinishAnswerTheSubject.
            btnFinishAnswer.Values.Text = EVwLKLvK4S5PAZNUu4B(11442);
            btnFinishAnswer.Click += new EventHandler(btnFun_Click);
            panFun.Controls.Add(btnFinishAnswer);
        }
        #endregion

        #region 按钮操作
        /// <summary>
        /// 工具按钮单击
        /// </summary>
        private void btnFun_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonButton funBtn = sender as KryptonButton;
                // A null text matches nothing; a text not found in the table below also falls
                // through with no action.
                switch (funBtn.Text)
                {
                    case null:
                        break;
                    default:
                        {
                            int i;
                            // The table is rebuilt on every click and maps each button caption to
                            // an action index 0 to 9; the captions are the same strings the Do
                            // methods write back into button texts.
                            Dictionary<string, int> d = new Dictionary<string, int>(10);
                            d.Add(EVwLKLvK4S5PAZNUu4B(8780), 0);
                            d.Add(EVwLKLvK4S5PAZNUu4B(8768), 1);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11692), 2);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11704), 3);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11582), 4);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11458), 5);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11470), 6);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11650), 7);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11450), 8);
                            d.Add(EVwLKLvK4S5PAZNUu4B(11442), 9);
                            if (d.TryGetValue(funBtn.Text, out i))
                            {
                                switch (i)
                                {
                                    case 0:
                                        DoShowAnswer();
                                        break;
                                    case 1:
                                        DoHiddenAnswer();
                                        break;
                                    case 2:
                                        DoRememberSubject();
                                        break;
                                    case 3:
                                        DoCancelRememberSubject();
                                        break;
                                    case 4:
                                        // Only this call reaches DoWriteLog, always with type 0.
                                        DoWriteLog(0);
                                        break;
                                    case 5:
                                        DoCollectSubject();
                                        break;
                                    case 6:
                                        DoDeleteCollectSubject();
                                        break;
                                    case 7:
                                        DoErrorRecovery();
                                        break;
                                    case 8:
                                        DoRedoAnswer();
                                        break;
                                    case 9:
                                        DoFinishAnswerTheSubject();
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by an action is shown to the user in a top-most message box
                // instead of leaving the click handler.
                TopMostMessageBox.Show(ex.ToString());
            }


        }



        /// <summary>
        /// 显示答案
        /// </summary>
        private void DoShowAnswer()
        {
            // Setting the caption to the hide key makes the next click on btnShowAnswer run
            // DoHiddenAnswer.
            _showAnswer = true;
            btnShowAnswer.Text = EVwLKLvK4S5PAZNUu4B(8768);

            // While _loading is set, the flag and caption change but the event and the layout
            // refresh are skipped.
            if (!_loading && AnswerShown != null)
            {
                AnswerShown(this, new EventArgs());
            }

            if (!_loading)
            {
                RefreshShowItem();
            }
        }
        /// <summary>
        /// 刷新显示界面
        /// </summary>
        private void RefreshShowItem()
        {
            // Passes false, while the public CalcDefaultHeight passes true.
            CalcDefaultHeight(false);
        }
        /// <summary>
        /// 隐藏答案
        /// </summary>
        private void DoHiddenAnswer()
        {
            _showAnswer = false;
            // Restores the show key, so the next click runs DoShowAnswer again.
            btnShowAnswer.Text = EVwLKLvK4S5PAZNUu4B(8780);
            if (!_loading)
            {
                RefreshShowItem();
            }
        }

        /// <summary>
        /// 记易错题
        /// </summary>
        private void DoRememberSubject()
        {
            // An id of 0 means no subject, so none of the course actions contact CourseHelper for
            // it.
            if (_subjectId == 0)
                return;

            // CourseHelper is created on first use and then shared by all four course actions.
            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }
            _dalCourse.RememberMyDayCourse(_subjectId);
            RememberSubject = true;
            AppFun.ShowInformationMessage(EVwLKLvK4S5PAZNUu4B(11716), 1);
        }
        /// <summary>
        /// 取消记易错题
        /// </summary>
        private void DoCancelRememberSubject()
        {
            if (_subjectId == 0)
                return;

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }
            _dalCourse.CancelRememberMyDayCourse(_subjectId);
            RememberSubject = false;
            // Only cancelling the mark raises AfterCancelRememberSubject; marking raises no event.
            if (AfterCancelRememberSubject != null)
            {
                AfterCancelRememberSubject(this, new EventArgs());
            }
            AppFun.ShowInformationMessage(EVwLKLvK4S5PAZNUu4B(11730), 1);
        }

        /// <summary>
        /// 写笔记
        /// </summary>
        /// <param name="type"></param>
        private void DoWriteLog(int type)
        {
            if (_subjectId == 0)
                return;

            // The note dialog gets the subject id and type; if the form is already disposed right
            // after construction, nothing is shown.
            frmWriteNote f = new frmWriteNote(_subjectId, type);
            if (f.IsDisposed)
                return;

            if (f.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result stores the dialog's note and refreshes the controls;
                // cancelling leaves _mynote unchanged.
                _mynote = f.Note;
                RefreshControls();
            }
        }

        /// <summary>
        /// 添加收藏
        /// </summary>
        private void DoCollectSubject()
        {
            if (_subjectId == 0)
                return;

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }
            // Collecting also marks the subject as remembered, and removing the collection below
            // also cancels that mark.
            _dalCourse.CollectionMyDayCourse(_subjectId);
            _dalCourse.RememberMyDayCourse(_subjectId);
            CollectSubject = true;
            AppFun.ShowInformationMessage(EVwLKLvK4S5PAZNUu4B(11746), 1);
        }
        /// <summary>
        /// 删除收藏
        /// </summary>
        private void DoDeleteCollectSubject()
        {
            if (_subjectId == 0)
                return;

            if (_dalCourse == null)
            {
                _dalCourse = new CourseHelper();
            }
            _dalCourse.RemoveCollectMyDayCourse(_subjectId);
            _dalCourse.CancelRememberMyDayCourse(_subjectId);
            CollectSubject = false;
            AppFun.ShowInformationMessage(EVwLKLvK4S5PAZNUu4B(11760), 1);
        }

        /// <summary>
        /// 错题回收
        /// </summary>
        private void DoErrorRecovery()
        {
            if (_subjectId == 0)
                return;

            // The error dialog is modal and its result is ignored.
            frmWriteError f = new frmWriteError(_subjectId);
            if (!f.IsDisposed)
            {
                f.ShowDialog();
            }
        }

        /// <summary>
        /// 完成题目作答
        /// </summary>
        private void DoFinishAnswerTheSubject()
        {
            // A subject that is already finished is not finished again, and no event is raised.
            if (_finish)
                return;

            if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
            {
                // Finish is set only when the button exists; the caption then becomes the redo
                // key, so the next click runs DoRedoAnswer.
                Finish = true;
                btnFinishAnswer.Text = EVwLKLvK4S5PAZNUu4B(11450);
                btnFinishAnswer.Visible = true;
                DoShowAnswer();
            }
            else if (_showSingleItem)
            {
                DoShowAnswer();
            }

            // AnswerFinish is raised whenever the subject was not yet finished, even if neither
            // branch above ran.
            if (AnswerFinish != null)
            {
                AnswerFinish(this, new EventArgs());
            }
        }

        /// <summary>
        /// 重做题目
        /// </summary>
        private void DoRedoAnswer()
        {
            // Redo applies only to a finished subject.
            if (!_finish)
                return;

            // Clears both the stored answer string and the answer shown in the controls before
            // Finish is reset.
            _myanswer = string.Empty;
            ClearMyAnswer();
            Finish = false;
            // Hiding first puts btnShowAnswer back to its show caption, so the answer stays hidden
            // until asked for again.
            if (_showAnswer)
            {
                DoHiddenAnswer();
            }

            //按钮处理
            if (btnFinishAnswer != null && !btnFinishAnswer.IsDisposed)
            {
                // Puts the finish key back, so the next click finishes again.
                btnFinishAnswer.Text = EVwLKLvK4S5PAZNUu4B(11442);
            }

            // The same AnswerFinish event that signals finishing is raised here, so handlers must
            // read Finish to tell the two apart.
            if (AnswerFinish != null)
            {
                AnswerFinish(this, new EventArgs());
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// 高度自适应
        /// </summary>
        public void CalcDefaultHeight()
        {
            // Public entry point; passes true, unlike the internal RefreshShowItem, which passes
            // false.
            CalcDefaultHeight(true);
        }
        #endregion
    }
}

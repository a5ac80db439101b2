/*
 * Moves the user's answer between the string field _myanswer and the option controls in lstAnswer,
 * and builds or removes the function buttons in panFun. ApplyMyAnswer and ClearMyAnswer write to
 * the controls while _loading is set, so btncheck_CheckedChanged skips its sound, answer rebuild
 * and AnswerChange event for those programmatic changes. UpdateMyAnswer reads the controls back
 * into _myanswer whenever a check button or text box changes. Check-button types store one
 * character per selected option, counted from 'A', and text types store the box's text.
 * BuildFunctionButton creates its buttons once and disposes them when the show time no longer
 * calls for them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CL.Entity;
using CL.Utility;

using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 题目显示控件
    /// </summary>
    public partial class SubjectShowItem : UserControl
    {
        #region 更新用户答案

        /// <summary>
        /// 清除用户答案
        /// </summary>
        private void ClearMyAnswer()
        {
            // Remember whether a caller already holds _loading, so this method releases the flag
            // only if it was the one that set it.
            bool loading = _loading;
            if (loading == false)
            {
                _loading = true;
            }

            /****更新用户答案****/
            switch (_subjectType)
            {
                // 接龙题 answers are left untouched by this method.
                case SubjectType.接龙题:
                    return;
                case SubjectType.单选题:
                case SubjectType.判断题:
                case SubjectType.量表题:
                case SubjectType.多选题:
                    // Unchecking while _loading is true stops btncheck_CheckedChanged from
                    // rebuilding the answer or raising AnswerChange for each button.
                    foreach (Control c in lstAnswer)
                    {
                        (c as KryptonCheckButton).Checked = false;
                    }
                    break;
                case SubjectType.填空题:
                case SubjectType.论述题:
                case SubjectType.匹配题:
                    (lstAnswer[0] as KryptonTextBox).Text = string.Empty;
                    break;
            }

            // Releases _loading only when it was false on entry, so a call nested inside another
            // loading section leaves the outer section's flag set.
            if (loading == false)
            {
                _loading = false;
            }
        }

        /// <summary>
        /// 应用用户答案
        /// </summary>
        private void ApplyMyAnswer()
        {
            // cl records whether this call set _loading, so that the finally block resets only a
            // flag it owns.
            bool cl = false;
            // An empty answer leaves every control as it is.
            if (_myanswer.Length == 0)
            {
                return;
            }
            else
            {
                cl = false;
            }
            //应用新的答案
            if (_loading == false)
            {
                _loading = true;
                cl = true;
            }
            try
            {
                switch (_subjectType)
                {
                    #region 根据类型不同更新题目用户答案
                    case SubjectType.接龙题:
                        return;
                    case SubjectType.单选题:
                        // The first character is an offset from 'A'. For example, "C" gives 2 and
                        // checks lstAnswer[2]. An index outside the list is ignored.
                        int value = _myanswer[0] - 'A';
                        if (value >= 0 && value < lstAnswer.Count)
                            (lstAnswer[value] as KryptonCheckButton).Checked = true;
                        else
                        {
                        }
                        break;
                    case SubjectType.多选题:
                    case SubjectType.量表题:
                        // Each character selects one option, so "AC" checks lstAnswer[0] and
                        // lstAnswer[2]. Characters outside the option range are skipped.
                        foreach (char cvalue in _myanswer)
                        {
                            int cin = cvalue - 'A';
                            if (cin >= 0 && cin < lstAnswer.Count)
                            {
                                (lstAnswer[cin] as KryptonCheckButton).Checked = true;
                            }
                        }
                        // At the 提交时 show time, only the chosen options stay visible, and they are
                        // disabled so the answer cannot be changed.
                        if (_showtime == SubjectShowTime.提交时)
                        {
                            foreach (Control potionbtn in lstAnswer)
                            {
                                if (!((potionbtn as KryptonCheckButton).Checked))
                                {
                                    potionbtn.Visible = false;
                                }
                                else
                                {
                                    potionbtn.Visible = true;
                                    (potionbtn as KryptonCheckButton).Enabled = false;
                                }
                            }
                        }
                        break;
                    case SubjectType.判断题:
                        // A stored value equal to SubjectFrm._skiped checks the first button, and
                        // any other value checks the second. This mirrors the conversion in
                        // UpdateMyAnswer.
                        if (_myanswer == SubjectFrm._skiped)
                        {
                            (lstAnswer[0] as KryptonCheckButton).Checked = true;
                        }
                        else
                        {
                            (lstAnswer[1] as KryptonCheckButton).Checked = true;
                        }
                        break;
                    case SubjectType.填空题:
                    case SubjectType.论述题:
                    case SubjectType.匹配题:
                        (lstAnswer[0] as KryptonTextBox).Text = _myanswer;
                        break;
                    #endregion
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs even if setting a control throws, so an exception cannot leave _loading
                // stuck at true.
                if (cl)
                {
                    _loading = false;
                }
            }
        }

        /// <summary>
        /// 更新考生答案
        /// </summary>
        private void UpdateMyAnswer()
        {
            // 接龙题 answers are not built from these controls, so _myanswer stays as it is.
            if (_subjectType == SubjectType.接龙题)
            {
                return;
            }
            else
            {
            }
            //更新用户答案
            int i = 0;
            switch (this._subjectType)
            {
                #region 根据类型不同生成题目答案
                case SubjectType.单选题:
                case SubjectType.判断题:
                    i = 0;
                    // Takes the text of the first checked button. If no button is checked,
                    // _myanswer keeps its previous value.
                    for (; i < lstAnswer.Count; i++)
                    {
                        if ((lstAnswer[i] as KryptonCheckButton).Checked)
                        {
                            _myanswer = ((lstAnswer[i] as KryptonCheckButton).Text).ToString();
                            //判断题答案转换
                            if (_subjectType == SubjectType.判断题)
                            {
                                // The button texts SubjectFrm._right and SubjectFrm._wrong are
                                // stored as SubjectFrm._skiped and SubjectFrm._wrongvalue.
                                // ApplyMyAnswer maps them back to the first and second buttons.
                                if (_myanswer == SubjectFrm._right)
                                {
                                    _myanswer = SubjectFrm._skiped;
                                }
                                else if (_myanswer == SubjectFrm._wrong)
                                {
                                    _myanswer = SubjectFrm._wrongvalue;
                                }
                            }
                            break;
                        }
                    }
                    break;
                case SubjectType.多选题:
                case SubjectType.量表题:
                    // Joins the texts of the checked buttons in list order. For example, with
                    // buttons A, B, C where A and C are checked, the result is "AC", and with none
                    // checked it is empty. ApplyMyAnswer reads each character as an offset from
                    // 'A', so the two match only when the button texts are those letters in order.
                    StringBuilder sb = new StringBuilder();
                    for (int g = 0; g < lstAnswer.Count; g++)
                    {
                        if ((lstAnswer[g] as KryptonCheckButton).Checked)
                        {
                            sb.Append(((lstAnswer[g] as KryptonCheckButton).Text).ToString());
                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    _myanswer = sb.ToString();
                    break;
                case SubjectType.填空题:
                case SubjectType.论述题:
                case SubjectType.匹配题:
                    _myanswer = ((lstAnswer[0] as KryptonTextBox).Text).ToString();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// 选择变化时，更新当前用户答案
        /// </summary>
        private void btncheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Types other than 多选题 and 量表题 act as a radio group: one checked button unchecks
                // the rest.
                if (_subjectType != SubjectType.多选题 && _subjectType != SubjectType.量表题)
                {
                    KryptonCheckButton c = sender as KryptonCheckButton;
                    // An uncheck event is ignored for radio-style types. This covers the
                    // re-entrant calls caused by the uncheck loop below, which would otherwise
                    // rebuild the answer once per cleared button.
                    if (!(c.Checked))
                    {
                        return;
                    }
                    else
                    {
                    }
                    //单选类题目，去除其他选项的选中状态
                    foreach (Control otherc in lstAnswer)
                    {
                        // The sender and any button that is already unchecked are skipped, so only
                        // buttons that are actually checked are changed.
                        if ((otherc as KryptonCheckButton) == c)
                        {
                            continue;
                        }
                        else
                        {
                            if (!((otherc as KryptonCheckButton).Checked))
                            {
                                continue;
                            }
                            else
                            {
                            }
                        }
                        //设置状态
                        (otherc as KryptonCheckButton).Checked = false;
                    }
                }
                // Only a change made by the user plays the click sound, rebuilds _myanswer and
                // notifies AnswerChange listeners.
                if (!_loading)
                {
                    PlaySound(SubjectFrm._clickselect);
                    UpdateMyAnswer();
                    if (AnswerChange != null)
                    {
                        AnswerChange(this, new EventArgs());
                    }
                    else
                    {
                    }
                    // For 单选题 and 判断题, and whenever the control is not in single-item mode, one
                    // click completes the subject. A 多选题 or 量表题 shown as a single item waits for
                    // further choices.
                    if (!_showSingleItem || _subjectType == SubjectType.单选题 || this._subjectType == SubjectType.判断题)
                    {
                        this.DoFinishAnswerTheSubject();
                    }
                }
                else
                {
                    // During programmatic loading, only single-item mode proceeds to
                    // DoFinishAnswerTheSubject.
                    if (_showSingleItem)
                    {
                        this.DoFinishAnswerTheSubject();
                    }
                }
            }
            catch
            {
            }
        }

        private void PlaySound(string typename)
        {
            try
            {
                // The sound name is joined straight onto the startup path and given a .wav
                // extension. A missing file is skipped silently.
                string fileName = (CL.BLLClient.Globle.GlobleApplicationStartupPath + typename) + ".wav";
                if (File.Exists(fileName))
                {
                    WavFilePlayer player = new WavFilePlayer();
                    player.PathName = fileName;
                }
                else
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本变化时，更新当前用户答案
        /// </summary>
        private void txt_TextChanged(object sender, System.EventArgs e)
        {
            // Runs on every text change, including text set by ApplyMyAnswer and ClearMyAnswer,
            // because this handler does not check _loading.
            UpdateMyAnswer();
            if (AnswerChange != null)
            {
                AnswerChange(this, new EventArgs());
            }
        }
        #endregion

        #region 处理按钮事件
        /// <summary>
        /// 创建功能按钮
        /// </summary>
        private void BuildFunctionButton()
        {
            // Function buttons exist only for the 随时 and 提交时 show times. Any other show time tears
            // down buttons that were built earlier.
            if (_showtime == SubjectShowTime.随时 || _showtime == SubjectShowTime.提交时)
            {
                // IsDisposed is checked as well as null because the teardown branch disposes
                // btnShowAnswer but leaves the field set, so a later call can rebuild the buttons.
                if (btnShowAnswer != null && !btnShowAnswer.IsDisposed)
                {
                    return;
                }

                btnShowAnswer = new KryptonButton();
                btnWriteLog = new KryptonButton();
                btnCollect = new KryptonButton();
                btnErrorRecovery = new KryptonButton();

                //查看答案
                btnShowAnswer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                // Each button starts at (-100, -100), outside the visible area, until another part
                // of the control positions it.
                btnShowAnswer.Location = new Point(-100, -100);
                btnShowAnswer.Name = SubjectFrm._showAnswerName;
                btnShowAnswer.Size = new Size(88, 32);
                SetButtonProperty(btnShowAnswer, SubjectFrm._viewanswer);
                btnShowAnswer.TabIndex = 0;
                // The caption reflects the current _showAnswer state, and btnCollect below does
                // the same with _collectSubject.
                btnShowAnswer.Values.Text = _showAnswer ? SubjectFrm._hideanswer : SubjectFrm._viewanswer;
                // All four buttons share btnFun_Click.
                btnShowAnswer.Click += new EventHandler(this.btnFun_Click);

                //写日志
                btnWriteLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnWriteLog.Location = new Point(-100, -100);
                btnWriteLog.Name = SubjectFrm._writeLogName;
                btnWriteLog.Size = new Size(67, 32);
                SetButtonProperty(btnWriteLog, SubjectFrm._writelog);
                btnWriteLog.TabIndex = 2;
                btnWriteLog.Values.Text = SubjectFrm._writelogtext;
                btnWriteLog.Click += new EventHandler(this.btnFun_Click);

                //收藏
                btnCollect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnCollect.Location = new Point(-100, -100);
                btnCollect.Name = SubjectFrm._collectName;
                btnCollect.Size = new Size(88, 32);
                SetButtonProperty(btnCollect, SubjectFrm._collect);
                btnCollect.TabIndex = 4;
                btnCollect.Values.Text = _collectSubject ? SubjectFrm._uncollect : SubjectFrm._collect;
                btnCollect.Click += new EventHandler(this.btnFun_Click);

                //纠错
                btnErrorRecovery.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                btnErrorRecovery.Location = new Point(-100, -100);
                btnErrorRecovery.Name = SubjectFrm._errorName;
                btnErrorRecovery.Size = new Size(67, 32);
                SetButtonProperty(btnErrorRecovery, SubjectFrm._error);
                btnErrorRecovery.TabIndex = 5;
                btnErrorRecovery.Values.Text = SubjectFrm._errortext;
                btnErrorRecovery.Click += new EventHandler(this.btnFun_Click);

                // The buttons are added to panFun in the reverse of their creation order.
                panFun.Controls.Add(btnErrorRecovery);
                panFun.Controls.Add(btnCollect);
                panFun.Controls.Add(btnWriteLog);
                panFun.Controls.Add(btnShowAnswer);
            }
            else
            {
                // A null field means the buttons were never built, so there is nothing to remove.
                if (btnShowAnswer == null)
                {
                    return;
                }

                // btnRedo is removed together with the others but is not disposed here. Removing a
                // control that is not in the collection does nothing.
                panFun.Controls.Remove(btnRedo);
                panFun.Controls.Remove(btnShowAnswer);
                panFun.Controls.Remove(btnWriteLog);
                panFun.Controls.Remove(btnCollect);
                panFun.Controls.Remove(btnErrorRecovery);

                // The fields still refer to the disposed buttons afterwards. The IsDisposed check
                // in the build branch depends on this.
                btnShowAnswer.Dispose();
                btnWriteLog.Dispose();
                btnCollect.Dispose();
                btnErrorRecovery.Dispose();
            }
        }
        #endregion
    }
}

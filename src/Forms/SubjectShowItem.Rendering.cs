/*
 * Renders one exam subject as HTML and lays out its answer and action controls. RefreshControls
 * builds the heading, title and question into htmSubjectTitle and the description plus "我的笔记" note
 * into htmDescription, then sizes funPanelHeight and places the answer caption, the answer
 * controls and the right-aligned action buttons according to _subjectType and _showtime.
 * RenderSubjectToPrintHTML reuses the title text that RefreshControls produced, so it reflects the
 * last refresh. Link clicks in the title either write a log entry or switch the enclosing
 * SubjectShowPanel to show answers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.BLLClient;
using HtmlRenderer;
using HtmlRenderer.Entities;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowItem : UserControl
    {
        private void RefreshControls()
        {
            // The prefix from BuildPStringOfHtml opens every HTML block appended below, and it is
            // also passed on to BuildDescriptionHTML.
            string c = BuildPStringOfHtml();
            StringBuilder htmsb;

            // A type value of -1 shows only the title on a fixed background and hides the
            // description, the function panel and the border edge. It returns before any layout,
            // so the back-colour sync at the end is skipped too.
            if ((int)_subjectType == -1)
            {
                htmDescription.Visible = false;
                panFun.Visible = false;
                kryptonBorderEdge5.Visible = false;
                htmSubjectTitle.BackColor = Color.FromArgb(30, 188, 202);
                htmSubjectTitle.Text = c + _title;
                return;
            }

            //标题
            htmsb = new StringBuilder();
            htmsb.Append(c);
            // Builds the heading as index, bracketed type title and score with one decimal, e.g.
            // "3.  【title】 (2.0)".
            htmsb.Append(@"<font color='black' size='3'><b> ");
            htmsb.Append(_index);
            htmsb.Append(@".  【");
            htmsb.Append(_subjectTypeTitle);
            htmsb.Append(@"】 (");
            htmsb.Append(_subjectScore.ToString("0.0"));
            htmsb.Append(@")</b></font>");
            //题目
            if (!string.IsNullOrEmpty(_title))
            {
                htmsb.Append(c);
                htmsb.Append(_title);
                htmsb.Append(@"</font>");
            }
            if (!string.IsNullOrEmpty(_question))
            {
                htmsb.Append(c);
                htmsb.Append(_question);
                htmsb.Append(@"</font>");
            }
            htmSubjectTitle.Text = htmsb.ToString();

            // The builder is cleared and reused for the description. The raw _mynote text follows
            // the description under a bold notes heading.
            htmsb.Remove(0, htmsb.Length);
            this.BuildDescriptionHTML(htmsb, c);
            htmsb.Append(c);
            htmsb.Append(@"<font size='3'><b>我的笔记：</b></font><br />");
            htmsb.Append(_mynote);
            htmDescription.Text = htmsb.ToString();

            // Free-text types get a 100 px panel for a tall answer box. Other types start at 38
            // px, which grows below for each extra row of answer controls.
            funPanelHeight = _subjectType == SubjectType.SimpleQuestionAndAnswer || _subjectType == SubjectType.BlankQuestion ? 100 : 38;//pan_fun面板的高度
            int offSetXValue = 5;
            int startY = 1;

            if (_subjectType == SubjectType.SimpleQuestionAndAnswer || _subjectType == SubjectType.BlankQuestion)
            {
                int captionY = startY + 3;
                lblAnswerCaption.Text = "【解析】";
                lblAnswerCaption.Location = new Point(offSetXValue, captionY);
                captionY += lblAnswerCaption.Height + 1;
                if (lstAnswer != null && lstAnswer.Count > 0)
                {
                    // The single answer box fills the rest of the panel under the caption. With
                    // startY 1 and a 20 px label, captionY becomes 25 and the height is 100 - 4 -
                    // 24 = 72.
                    lstAnswer[0].Height = funPanelHeight - 4 - (captionY - startY);
                    lstAnswer[0].Location = new Point(offSetXValue, captionY - 1);
                    offSetXValue += lstAnswer[0].Width + 2;
                    if (btnFinishAnswer != null && !btnFinishAnswer.Visible)
                    {
                        // The finish button sits right of the answer box, with its bottom edge on
                        // the box's bottom edge.
                        this.btnFinishAnswer.Location = new Point(offSetXValue, lstAnswer[0].Top + lstAnswer[0].Height - btnFinishAnswer.Height);
                    }
                }
            }
            else
            {
                lblAnswerCaption.Text = _subjectType == SubjectType.BlankQuestion || _subjectType == SubjectType.SimpleQuestionAndAnswer ? "【解析】" : "【答案】";
                // The caption is centred vertically in the panel, and its width sets where the
                // first answer control starts.
                lblAnswerCaption.Location = new Point(offSetXValue, startY + (funPanelHeight - lblAnswerCaption.Height) / 2);
                lblAnswerCaption.BringToFront();
                offSetXValue += lblAnswerCaption.Width + 3;

                if (this.lstAnswer != null && lstAnswer.Count > 0)
                {
                    // Answer controls wrap at six per row, so 7 controls give 7/6 + 1 = 2 rows and
                    // 12 give exactly 2.
                    int rowCount = lstAnswer.Count / 6 + (lstAnswer.Count % 6 == 0 ? 0 : 1);
                    if (rowCount > 1)
                    {
                        funPanelHeight += (lstAnswer[0].Height + 2) * (rowCount - 1);
                    }
                    // Centres the block of rows vertically. For one row of 30 px controls in a 38
                    // px panel: 1 + (38 - 30 - 0) / 2 - 2 = 3.
                    int answerY = startY + (funPanelHeight - lstAnswer[0].Height * rowCount - (rowCount - 1) * 2) / 2 - 2;
                    int row = 0;
                    int col = 0;
                    int answerX = offSetXValue;
                    int maxX = offSetXValue;
                    for (int jj = 0; jj < lstAnswer.Count; jj++)
                    {
                        lstAnswer[jj].Location = new Point(answerX, answerY);
                        // The row wraps after the sixth control, unless that control is the last
                        // one. Neighbours are stepped by Width - 3, so they overlap by 3 px, and
                        // rows are stepped by Height - 5.
                        if (col == 5 && jj < lstAnswer.Count - 1)
                        {
                            row++;
                            // maxX tracks the right edge of the widest row so the finish button
                            // can be placed after it.
                            if (row == 1) maxX += lstAnswer[jj].Width - 3;
                            col = 0;
                            answerY += lstAnswer[0].Height - 5;
                            answerX = offSetXValue;
                        }
                        else
                        {
                            col++;
                            answerX += lstAnswer[jj].Width - 3;
                            if (maxX < answerX) maxX = answerX;
                        }
                    }
                    if (btnFinishAnswer != null && !btnFinishAnswer.Visible)
                    {
                        this.btnFinishAnswer.Location = new Point(maxX, (funPanelHeight - btnFinishAnswer.Height) / 2);
                    }
                }
            }

            // The action buttons are laid out only when answers are shown at the top or bottom and
            // btnShowAnswer is hidden.
            if ((_showtime == SubjectShowTime.AnswerAtTop || _showtime == SubjectShowTime.AnswerAtBottom)
                && btnShowAnswer != null && !btnShowAnswer.Visible)
            {
                int showAnswerControlsStartY;
                if (_subjectType == SubjectType.SimpleQuestionAndAnswer || _subjectType == SubjectType.BlankQuestion || _subjectType == SubjectType.ReadSubject)
                {
                    // Free-text and read types bottom-align the buttons 4 px above the panel's
                    // bottom edge, while other types centre them vertically.
                    showAnswerControlsStartY = startY + (funPanelHeight - this.btnShowAnswer.Height - 4);
                }
                else
                {
                    showAnswerControlsStartY = startY + (funPanelHeight - this.btnShowAnswer.Height) / 2;
                }
                // Buttons are placed right to left from 4 px inside the right edge with 2 px gaps:
                // error recovery, collect, write log, show answer, then redo. Each position
                // depends on the widths of the buttons placed before it.
                int showAnswerControlsStartX = this.Width - this.btnErrorRecovery.Width - 4;
                this.btnErrorRecovery.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);

                showAnswerControlsStartX -= this.btnCollect.Width + 2;
                this.btnCollect.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);

                showAnswerControlsStartX -= this.btnWriteLog.Width + 2;
                this.btnWriteLog.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);

                if (btnFinishAnswer != null && !btnFinishAnswer.Visible)
                {
                    // For single choice and judgement, unless the finish button's text equals
                    // EVwLKLvK4S5PAZNUu4B(11450), the finish button is hidden and show-answer
                    // takes its slot. Otherwise finish is shown, and show-answer is still
                    // positioned but hidden.
                    if ((_subjectType == SubjectType.SingleChoice || _subjectType == SubjectType.Judgement)
                        && btnFinishAnswer.Text != EVwLKLvK4S5PAZNUu4B(11450))
                    {
                        btnFinishAnswer.Visible = false;
                        showAnswerControlsStartX -= this.btnShowAnswer.Width + 2;
                        this.btnShowAnswer.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);
                    }
                    else
                    {
                        btnFinishAnswer.Visible = true;
                        if (btnShowAnswer != null)
                        {
                            showAnswerControlsStartX -= this.btnShowAnswer.Width + 2;
                            this.btnShowAnswer.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);
                            btnShowAnswer.Visible = false;
                        }
                    }
                }
                else
                {
                    showAnswerControlsStartX -= this.btnShowAnswer.Width + 2;
                    this.btnShowAnswer.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);
                }

                if (btnRedo != null)
                {
                    showAnswerControlsStartX -= this.btnRedo.Width + 2;
                    this.btnRedo.Location = new Point(showAnswerControlsStartX, showAnswerControlsStartY);
                }
            }

            // Both HTML controls get _subjectBackColor, but only when the title's colour differs
            // from it.
            if (_subjectBackColor != htmSubjectTitle.BackColor)
            {
                htmSubjectTitle.BackColor = _subjectBackColor;
                htmDescription.BackColor = _subjectBackColor;
            }
        }

        internal int RenderSubjectToPrintHTML(StringBuilder sbhtml)
        {
            // Returns the summed pixel heights of the controls whose HTML was appended. The
            // description height counts only when _showAnswer is set.
            int result = 0;
            result += htmSubjectTitle.Height;

            sbhtml.Append(htmSubjectTitle.Text);
            if (_showAnswer)
            {
                string c = BuildPStringOfHtml();
                // The description is rebuilt for printing, so the personal note is not included.
                this.BuildDescriptionHTML(sbhtml, c);
                result += htmDescription.Height;
            }

            return result;
        }

        private void htmSubjectTitle_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Returns at once when _redraw is false; any exception in the handler is
                // swallowed.
                if (!_redraw) return;
            }
            catch
            {
            }
        }

        private void htmSubjectTitle_Click(object sender, EventArgs e)
        {
            // Forwards title clicks as a click on this whole item.
            OnClick(e);
        }

        private void htmSubjectTitle_LinkClicked(object sender, HtmlLinkClickedEventArgs e)
        {
            try
            {
                // Dispatches on the link's fragment. Exceptions are swallowed so that a failed
                // action does not propagate out of the HTML control's event.
                if (e.Link.EndsWith(@"#SubjectType2"))
                {
                    DoWriteLog(1);
                }
                else if (e.Link.EndsWith(@"#SubjectType1"))
                {
                    // Showing answers applies only in single-item mode, and only when the parent
                    // is a SubjectList whose parent is a SubjectShowPanel; otherwise the click is
                    // ignored.
                    if (!_showSingleItem)
                    {
                        return;
                    }

                    SubjectList list = this.Parent as SubjectList;
                    if (list == null)
                    {
                        return;
                    }

                    SubjectShowPanel panel = list.Parent as SubjectShowPanel;
                    if (panel != null)
                    {
                        panel.ShowAnswer = true;
                    }
                }
            }
            catch
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on explicit disposal, then lets the
            // base control release its handle.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

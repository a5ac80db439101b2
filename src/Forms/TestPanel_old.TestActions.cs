/*
 * Event handlers for a course practice panel, tying the question list control (subjectShowPanel1),
 * the chapter tree (tlChapter), the data helper (dalHelper) and the main form (Program.frmm)
 * together. Most list-related handlers return at once when the question list holds no controls,
 * and many swallow exceptions so a failed action leaves the panel as it was. Shared state includes
 * _courseid and _courseType, passed to every data and download call, plus ctlParent, location_bak
 * and size_bak, which together record whether the panel is in full-screen mode and where to put it
 * back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Management;
using System.Linq;
using System.Windows.Forms;
using CL.Entity;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.Subject.Question;
using TALVITOR.ExamClient.Paper;
using TALVITOR.ExamClient.DBEntity;
using CL.BLLClient;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.SchoolWork;
using TALVITOR.ExamClient.SerialCode;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel_old : UserControl
    {
        /// <summary>
        /// Seeds the filter dialog with the panel's type list, chapter table and current filter
        /// selections, so reopening it shows the previous choices; only an OK result applies the
        /// new condition, and any failure while applying it is discarded.
        /// </summary>
        private void btnFilterSubject_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.subjectList.Controls.Count <= 0) return;

            List<SubjectType> subjectTypeList = subjectShowPanel1.SubjectTypeList;
            frmFilterSubject frmFilter = new frmFilterSubject(subjectTypeList, (DataTable)subjectShowPanel1.ChapterTable);
            // A dialog that disposed itself during construction is never shown.
            if (frmFilter.IsDisposed) return;
            frmFilter.SelectedSubjectTypeList = subjectShowPanel1.FilterSubjectTypeList;
            frmFilter.FilterCondition = subjectShowPanel1.FilterCondition;
            if (frmFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    subjectShowPanel1.FilterSujectByUser(frmFilter.FilterCondition, frmFilter.SelectedSubjectTypeList);
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a result table from the chapter table, passing false, and shows it in the
        /// completion dialog; any error in building or showing it is ignored.
        /// </summary>
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.subjectList.Controls.Count <= 0) return;

            try
            {
                DataTable dt = (DataTable)subjectShowPanel1.GetResultTable(subjectShowPanel1.ChapterTable, false);

                frmCompleteSubject frm = new frmCompleteSubject(dt, false);
                if (!frm.IsDisposed)
                {
                    frm.ShowDialog();
                }
            }
            catch { } 
        }

        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (subjectShowPanel1.subjectList.Controls.Count <= 0)
            {
                return;
            }

            // The two branches pass opposite flags: true from CheckLearnLogEnabled gives
            // ShowAllAnswer(false), otherwise ShowAllAnswer(true), so each click flips the answer
            // display.
            if (subjectShowPanel1.CheckLearnLogEnabled())
            {
                subjectShowPanel1.ShowAllAnswer(false);
            }
            else
            {
                subjectShowPanel1.ShowAllAnswer(true);
            }

            if (subjectShowPanel1.ShowAnalysis)
            {
                subjectShowPanel1.subjectList.Refresh();
            }
            // Runs after the toggle so the link text reflects the new state.
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// The link reads HideAnswer while CheckLearnLogEnabled is true and ShowAnswer otherwise;
        /// with an empty list the text is left unchanged.
        /// </summary>
        private void SetShowAnswerButtonStatus()
        {
            if (subjectShowPanel1.subjectList.Controls.Count <= 0)
            {
                return;
            }
            if (subjectShowPanel1.CheckLearnLogEnabled())
                lnkShowAllAnswer.Text = Forms.Constant.HideAnswer;
            else
                lnkShowAllAnswer.Text = Forms.Constant.ShowAnswer;
        }

        /// <summary>
        /// With a chapter selected, only that subtree's records are cleared; with none selected,
        /// the whole course is reset through ReTest. In both cases the display is cleared first and
        /// RefreshSubject runs last, so the list reloads from the emptied records; errors are
        /// reported in a message box.
        /// </summary>
        private void btnReTest_Click(object sender, EventArgs e)
        {

            if (subjectShowPanel1.subjectList.Controls.Count <= 0)
            {
                return;
            }

            try
            {
                
                if (tlChapter.SelectedNode != null)
                {
                    if (MessageBoxEx.ShowQuestion("确定要清空[" + tlChapter.SelectedNode.Text + "]及子目录下的所有试题记录吗？", "提示") == System.Windows.Forms.DialogResult.Yes)
                    {
                        subjectShowPanel1.ClearSubject();
                        ClearSubjectMyAnswer((TreeNode)tlChapter.SelectedNode);
                        subjectShowPanel1.RefreshSubject();
                    }
                }
                else
                {
                    if (MessageBoxEx.ShowQuestion("确定要重做所有试题吗？", "提示") == System.Windows.Forms.DialogResult.Yes)
                    {
                        subjectShowPanel1.ClearSubject();
                        dalHelper.ReTest(_courseid);
                        subjectShowPanel1.RefreshSubject();
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, "提示");
            } 
        }

        /// <summary>
        /// Only leaf nodes reach EmptyChapter, with their Tag converted to a chapter id; inner
        /// nodes just recurse. For example, a chapter with two leaf sections gives two EmptyChapter
        /// calls and none for the chapter itself.
        /// </summary>
        private void ClearSubjectMyAnswer(TreeNode node)
        {
            if (node.Nodes.Count == 0)
            {
                dalHelper.EmptyChapter(_courseid, Convert.ToInt32(node.Tag));
            }
            else
            {
                foreach (TreeNode t in node.Nodes)
                {
                    ClearSubjectMyAnswer(t);
                }
            }
        }

        /// <summary>
        /// ctlParent doubles as the mode flag: null means normal layout. Entering full screen saves
        /// bounds and parent, hides panLeft and re-hosts the control on the form; restoring
        /// reverses each step and clears ctlParent, so the next click enters full screen again.
        /// </summary>
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            if (ctlParent == null)
            {
                if ((this.FindForm() as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.FindForm() as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                location_bak = this.Location;
                size_bak = this.Size;
                ctlParent = this.Parent;
                Form f = (Form)this.FindForm();
                // Widening by panLeft.Width and shifting left by the same amount keeps the right
                // edge fixed; with panLeft 200 wide, Left 210 and Width 600 become Left 10 and
                // Width 800.
                subjectShowPanel1.Width = subjectShowPanel1.Width + panLeft.Width;
                subjectShowPanel1.Left = subjectShowPanel1.Left - panLeft.Width;
                panLeft.Visible = false;
                // Adding the control to the form's Controls removes it from its current parent, and
                // bringing it to the front lets it cover the whole client area.
                f.Controls.Add(this);
                this.BringToFront();
                this.Location = new Point(0, 0);
                // Set after re-hosting so the size is the form's whole client area.
                this.Size = f.ClientSize;
                this.PerformLayout();
                lnkScreen.Text = "恢复默认";
                SetToolTip(lnkScreen, "恢复默认界面");
                lnkScreen.Values.Image = Properties.Resources.restore;
            }
            else
            {
                panLeft.Visible = true;
                // Reverses the earlier shift using panLeft.Width again, returning Left 10 and
                // Width 800 to 210 and 600 in the earlier example.
                subjectShowPanel1.Left = subjectShowPanel1.Left + panLeft.Width;
                subjectShowPanel1.Width = subjectShowPanel1.Width - panLeft.Width;
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.PerformLayout();
                lnkScreen.Text = "全屏";
                SetToolTip(lnkScreen, "切换教学界面");
                lnkScreen.Values.Image = Properties.Resources.fullscreen;
            }
            // Both branches change the list's width, so its items are laid out again.
            this.subjectShowPanel1.subjectList.ReLayout(true);
        }

        private void TestPanel_old_Load(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Re-downloading is skipped offline or while the main form is already downloading; the
        /// chapter tree reloads only when DownloadCourseSubject returns 1.
        /// </summary>
        private void lnkReDownload_LinkClicked(object sender, EventArgs e)
        {

            if (!Program.IsOnline)
            {
                return;
            }

            if (((frmMain)Program.frmm).downloadingSubject)
            {
                return;
            }

            if (MessageBoxEx.ShowQuestion("确定要重新下载试题到本地么？", "提示") == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    if (((frmMain)Program.frmm).DownloadCourseSubject(_courseid, _courseType, true, false) == 1)
                        LoadChapter(_courseid, _courseType, true);

                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message,"提示");
                }
            }
        }

        /// <summary>
        /// Moves the list to the given subject id; failures are ignored.
        /// </summary>
        internal void ReloadSuject(int subjectId)
        {
            try
            {
                subjectShowPanel1.subjectList.SetUserPostion(subjectId );
            }
            catch
            {
            }
        }

        /// <summary>
        /// Dismisses the warning picture and reveals the question list.
        /// </summary>
        private void lblContinue_Click(object sender, EventArgs e)
        {
            try
            {
                subjectShowPanel1.Visible = true;
                picWarning.Visible = false;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the locally stored exam paper number for the course and passes it to the
        /// registration dialog; after OK, the course registration is checked again and the main
        /// form switches to subject mode when the result is not 1.
        /// </summary>
        private void lblRegist_Click(object sender, EventArgs e)
        {
            try
            {
                string exampaperNumber = (string)dalHelper.getLocalExamPaperNumber(_courseid);
                frmRegister frm = new frmRegister(_courseid, exampaperNumber);
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (Program.frmm.CheckCourseRegister(_courseid) != 1)
                    {
                        Program.frmm.SwitchToSubjectMode();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// The link text names the mode the next click switches to, and Refresh repaints it right
        /// away; the new ShowAnalysis value is stored per course as 1 or 0.
        /// </summary>
        private void lnkSubjectMode_Click(object sender, EventArgs e)
        {
            try
            {
                if (subjectShowPanel1.ShowAnalysis)
                {
                    lnkSubjectMode.Text = "显示试题解析模式";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.ShowAnalysis = false;
                }
                else
                {
                    lnkSubjectMode.Text = "显示做题模式";
                    lnkSubjectMode.Refresh();
                    subjectShowPanel1.ShowAnalysis = true;
                }

                this.dalHelper.SetCourseShowAnalysisValue(_courseid, subjectShowPanel1.ShowAnalysis ? 1 : 0);

            }
            catch
            {

            }
        }

        private void cmExam_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the main form's marked-subject menu after a remembered subject is cancelled.
        /// </summary>
        private void subjectShowPanel1_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            try
            {
                Program.frmm.RefreshMarkSubjectMenu();
            }
            catch { }
        }

        private void picTestMode_Click(object sender, EventArgs e)
        {
            panSelectMode.Visible = false;
        }

        /// <summary>
        /// Exam mode needs a selected leaf chapter; nodes with children or no selection do nothing.
        /// The node's Tag supplies the chapter id and its Text the name.
        /// </summary>
        private void picExamMode_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode currNode = (TreeNode)tlChapter.SelectedNode;

                if (currNode == null)
                {
                    return;
                }
                if (currNode.Nodes.Count > 0)
                {
                    return;
                }

                frmCreateChapterPaper frm = new frmCreateChapterPaper(_courseid, Convert.ToInt32(currNode.Tag), (string)currNode.Text);
                if (frm.IsDisposed)
                {
                    return;
                }
                DialogResult dResult = frm.ShowDialog();

                // Both OK and Retry open the simulation exam for the created paper: Retry passes 3
                // as the second argument and OK passes 0.
                if (dResult == DialogResult.OK || dResult == DialogResult.Retry)
                {
                    frmSimulationExam frmSim = new frmSimulationExam(frm.PaperId, dResult == DialogResult.Retry ? 3 : 0);
                    if (frmSim.IsDisposed)
                    {
                        return;
                    }
                    frmSim.ShowDialog();
                }
                
            }
            catch { }
        }

        /// <summary>
        /// After a new host is chosen, the user is logged in again; Close runs in the finally block
        /// whether or not that login throws.
        /// </summary>
        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                var f = new frmSelectHost();
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Msg("已切换服务器！");
                    try
                    {
                        Program.frmm.LoginCurrentUser();
                    }
                    catch { }
                    finally
                    {
                        Close();
                    }
                }
            }
            catch { }
        }
    }
}

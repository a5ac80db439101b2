/*
 * Handles the user actions of the test panel: toolbar links, grid clicks and dialogs. Most of them
 * forward to subjectShowPanel1 (navigation, zoom, filtering, answer display, list or single mode),
 * to dalHelper (clearing stored answers, saving the mode) or to the main form held in Program.frmm
 * (downloading, course selection). Full-screen mode shares state across two clicks: ctlParent,
 * location_bak and size_bak hold the panel's normal place between entering and leaving. Several
 * handlers do nothing when subjectList has no child controls. Many wrap their work in try blocks
 * that discard any exception.
 */
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.DAL;
using CL.Entity;
using TALVITOR.ExamClient.SerialCode;
using TALVITOR.ExamClient.Subject;
using CL.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel : UserControl
    {
        /// <summary>
        /// Treats the clicked cell's value as a 1-based subject number and shows the subject at the
        /// matching 0-based index, so a cell holding "5" calls FindSubjectAndShow(4). A cell whose
        /// text is empty is ignored. A null value or a header click (row index -1) throws inside
        /// the try and is dropped by the empty catch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                KryptonDataGridView dataGridView = sender as KryptonDataGridView;
                if (dataGridView == null)
                {
                    return;
                }
                if (dataGridView[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 0)
                {
                    this.subjectShowPanel1.FindSubjectAndShow(Convert.ToInt32(dataGridView[e.ColumnIndex, e.RowIndex].Value) - 1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calls LoadSubject on the calling thread, using the chapter id kept in _chapterId, so the
        /// current chapter's subject list is rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RepairErrorSubjectListInThread(object sender, EventArgs e)
        {
            this.LoadSubject(this._chapterId);
        }

        /// <summary>
        /// The finally block resets loading_count to false even if the body throws, so the flag
        /// cannot stay set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshTotalProcess(object state)
        {
            this.loading_count = true;
            try
            {
            }
            finally
            {
                this.loading_count = false;
            }
        }

        /// <summary>
        /// Any exception from ZoomOut is discarded, so a failed zoom leaves the view as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.ZoomOut();
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.ZoomIn();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the system calculator as a separate process. This handler has no try block, so a
        /// failure to start it propagates out of the click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("calc.exe");
        }

        /// <summary>
        /// Filtering needs loaded subjects, so it returns when subjectList has no controls. The
        /// dialog is given the current subject types and data table. It is pre-filled with the
        /// active filter range and selected types, so reopening it shows the previous choices. The
        /// filter is applied only when the dialog closes with OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFilterSubject_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Controls.Count == 0)
            {
                return;
            }
            List<SubjectType> subjectTypeList = this.subjectShowPanel1.SubjectTypeList;
            frmFilterSubject frmFilter = new frmFilterSubject(subjectTypeList, (DataTable)this.subjectShowPanel1.SubjectDataTable);
            // If the form was disposed right after construction, ShowDialog is never called on it.
            if (frmFilter.IsDisposed)
            {
                return;
            }
            frmFilter.SelectedSubjectTypeList = this.subjectShowPanel1.FilterSubjectTypeList;
            frmFilter.SubjectFilterRange = this.subjectShowPanel1.FilterSubjectRange;
            if (frmFilter.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                this.subjectShowPanel1.FilterSujectByUser(frmFilter.SubjectFilterRange, frmFilter.SelectedSubjectTypeList);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a result table from SubjectDataTable, passing false, and shows it modally in the
        /// completion dialog. The dialog result is not used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCompleteTest_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Controls.Count == 0)
            {
                return;
            }
            try
            {
                DataTable dataTable = (DataTable)this.subjectShowPanel1.BuildExamResultTable(this.subjectShowPanel1.SubjectDataTable, false);
                frmCompleteSubject frmComplete = new frmCompleteSubject(dataTable, false);
                if (frmComplete.IsDisposed)
                {
                    return;
                }
                frmComplete.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inverts ShowAnswer. In single mode the subject list is refreshed at once so the change
        /// shows. The link caption is then updated to match the new state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Controls.Count == 0)
            {
                return;
            }
            if (this.subjectShowPanel1.ShowAnswer)
            {
                this.subjectShowPanel1.ShowAnswer = false;
            }
            else
            {
                this.subjectShowPanel1.ShowAnswer = true;
            }
            if (this.subjectShowPanel1.IsSingleModule)
            {
                this.subjectShowPanel1.subjectList.Refresh();
            }
            this.SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// The caption names the action the link will take next: while answers are shown it reads
        /// "Hide answers", otherwise "Show answers".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetShowAnswerButtonStatus()
        {
            if (this.subjectShowPanel1.subjectList.Controls.Count == 0)
            {
                return;
            }
            if (this.subjectShowPanel1.ShowAnswer)
            {
                CL.BLLClient.Control.SetButtonShowProperty(this.lnkShowAllAnswer, "Hide answers");
            }
            else
            {
                CL.BLLClient.Control.SetButtonShowProperty(this.lnkShowAllAnswer, "Show answers");
            }
        }

        /// <summary>
        /// Clears answers and restarts at the first subject (index 0). The in-memory answers are
        /// cleared first, then the stored ones. When a chapter node is selected, only that
        /// chapter's stored answers are cleared. With no selection, all of the course's answers are
        /// cleared through ClearCourseMyAnswer. Declining the confirmation leaves everything
        /// untouched. Errors are shown to the user rather than dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnReTest_Click(object sender, EventArgs e)
        {
            if (this.subjectShowPanel1.subjectList.Controls.Count == 0)
            {
                return;
            }
            try
            {
                if (this.tlChapter.SelectedNode != null)
                {
                    if (UIHelper.ShowConfirmBox(string.Concat("Clear your answers of chapter [", this.tlChapter.SelectedNode.Text, "] and test again?"), "Prompt") != DialogResult.Yes)
                    {
                        return;
                    }
                    this.subjectShowPanel1.ClearMyAnswer();
                    this.ClearSubjectMyAnswer((TreeNode)this.tlChapter.SelectedNode);
                    this.subjectShowPanel1.FindSubjectAndShow(0);
                }
                else
                {
                    if (UIHelper.ShowConfirmBox("Clear all your answers and test again?", "Prompt") != DialogResult.Yes)
                    {
                        return;
                    }
                    this.subjectShowPanel1.ClearMyAnswer();
                    this.dalHelper.ClearCourseMyAnswer(this._courseid);
                    this.subjectShowPanel1.FindSubjectAndShow(0);
                }
            }
            catch (Exception ex)
            {
                UIHelper.ShowErrorMessage(ex.Message, "Prompt");
            }
        }

        /// <summary>
        /// Walks the chapter tree depth-first and clears stored answers only for leaf nodes, using
        /// each leaf's Tag converted to int as the chapter id. For a node A with leaf children B
        /// and C, ClearChapterMyAnswer runs for B and C but never for A's own tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearSubjectMyAnswer(TreeNode node)
        {
            if (node.Nodes.Count != 0)
            {
                foreach (TreeNode treeNode in node.Nodes)
                {
                    this.ClearSubjectMyAnswer(treeNode);
                }
                return;
            }
            this.dalHelper.ClearChapterMyAnswer(this._courseid, Convert.ToInt32(node.Tag));
        }

        /// <summary>
        /// ctlParent is both the saved parent and the mode flag: null means the normal layout, so
        /// the click enters full screen; non-null means it restores. Entering full screen widens
        /// subjectShowPanel1 by panLeft's width and shifts it left by the same amount before hiding
        /// panLeft. With panLeft 200 wide, a panel at Left 200 and Width 600 becomes Left 0 and
        /// Width 800. Restoring reverses this exactly. The bounds and parent must be saved before
        /// the control is moved, because adding it to another Controls collection takes it out of
        /// its current parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkScreen_LinkClicked(object sender, EventArgs e)
        {
            if (this.ctlParent == null)
            {
                if ((this.TopLevelControl as BaseMainForm).WindowState != FormWindowState.Maximized)
                {
                    (this.TopLevelControl as BaseMainForm).WindowState = FormWindowState.Maximized;
                }
                this.location_bak = this.Location;
                this.size_bak = this.Size;
                this.ctlParent = this.Parent;
                Form form = (Form)this.TopLevelControl;
                this.subjectShowPanel1.Width = this.subjectShowPanel1.Width + this.panLeft.Width;
                this.subjectShowPanel1.Left = this.subjectShowPanel1.Left - this.panLeft.Width;
                this.panLeft.Visible = false;
                form.Controls.Add(this);
                this.Location = new Point(0, 0);
                // Read after the form is maximized, so the panel fills the maximized client area.
                this.Size = form.ClientSize;
                this.BringToFront();
                CL.BLLClient.Control.SetButtonShowProperty(this.lnkScreen, "Exit full screen");
                this.lnkScreen.Text = "Restore";
                this.lnkScreen.Values.Image = Properties.Resources.ExitFullScreen;
            }
            else
            {
                this.panLeft.Visible = true;
                this.subjectShowPanel1.Left = this.subjectShowPanel1.Left + this.panLeft.Width;
                this.subjectShowPanel1.Width = this.subjectShowPanel1.Width - this.panLeft.Width;
                // Re-adding to the saved parent moves the control back. ctlParent is cleared
                // afterwards so the next click enters full screen again.
                this.ctlParent.Controls.Add(this);
                this.Location = this.location_bak;
                this.Size = this.size_bak;
                this.ctlParent = null;
                this.BringToFront();
                CL.BLLClient.Control.SetButtonShowProperty(this.lnkScreen, "Full screen");
                this.lnkScreen.Text = "Full Screen";
                this.lnkScreen.Values.Image = Properties.Resources.FullScreen;
            }
            // Repaints the subject list and its children after the layout change.
            this.subjectShowPanel1.subjectList.Invalidate(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Does nothing when offline, when the main form is already downloading subjects, or when
        /// the user declines. The chapter tree is reloaded only when the download call returns 1.
        /// Exceptions are shown under a "Download" caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
            if (UIHelper.ShowConfirmBox("Download the questions of this course again?", "Prompt") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                if (((frmMain)Program.frmm).DownloadCourseChapterAndSubject(this._courseid, this._courseType, true, false) == 1)
                {
                    this.LoadChapter(this._courseid, this._courseType, true);
                }
            }
            catch (Exception ex)
            {
                UIHelper.ShowErrorMessage(ex.Message, "Download");
            }
        }

        /// <summary>
        /// Passes the subject id on to the subject list to be reloaded. Failures are discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadSuject(int subjectId)
        {
            try
            {
                this.subjectShowPanel1.subjectList.ReloadSuject(subjectId);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the warning picture and shows the subject panel in its place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblContinue_Click(object sender, EventArgs e)
        {
            try
            {
                this.subjectShowPanel1.Visible = true;
                this.picWarning.Visible = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the registration dialog with this course's id and name. After an OK, the main form
        /// selects the course. The home page is shown only when SelectCourse returns something
        /// other than 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblRegist_Click(object sender, EventArgs e)
        {
            try
            {
                frmRegister frmRegister = new frmRegister(this._courseid, (string)this.dalHelper.GetCourseName(this._courseid));
                if (frmRegister.IsDisposed)
                {
                    return;
                }
                if (frmRegister.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (((frmMain)Program.frmm).SelectCourse(this._courseid) == 1)
                {
                    return;
                }
                ((frmMain)Program.frmm).ShowHomePage();
            }
            catch (Exception ex)
            {
                UIHelper.ShowErrorMessage(ex.Message, "Register");
            }
        }

        /// <summary>
        /// Flips between list and single mode. The caption is set to the mode the link will switch
        /// to next, and repainted at once before the panel changes mode. The new mode is then saved
        /// per course as 1 for single and 0 for list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkSubjectMode_Click(object sender, EventArgs e)
        {
            try
            {
                if (!this.subjectShowPanel1.IsSingleModule)
                {
                    CL.BLLClient.Control.SetButtonShowProperty(this.lnkSubjectMode, "List mode");
                    this.lnkSubjectMode.Refresh();
                    this.subjectShowPanel1.IsSingleModule = true;
                }
                else
                {
                    CL.BLLClient.Control.SetButtonShowProperty(this.lnkSubjectMode, "Single mode");
                    this.lnkSubjectMode.Refresh();
                    this.subjectShowPanel1.IsSingleModule = false;
                }
                this.dalHelper.SetSubjectMode(this._courseid, this.subjectShowPanel1.IsSingleModule ? 1 : 0);
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmExam_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a remembered subject is cancelled, asks the main form to run LoadEbbinghaus again.
        /// Errors are discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void subjectShowPanel1_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            try
            {
                ((frmMain)Program.frmm).LoadEbbinghaus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clicking the test-mode picture closes the mode selection panel by hiding it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picTestMode_Click(object sender, EventArgs e)
        {
            this.panSelectMode.Visible = false;
        }
    }
}

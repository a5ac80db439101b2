/*
 * Reloads a course's question history by picking a chapter in the tlChapter tree and telling
 * subjectShowPanel1 to show saved history, either at one subject or at its default position. The
 * _loadingHistory flag is set while history or search navigation runs and is cleared in a finally
 * block, so an exception cannot leave it set. When the shown answer changes, the chapter's answer
 * mode and current index are saved through dalHelper, and a new thread then refreshes totals. The
 * other handlers run the print, district-change, search and font dialogs, raise the back event,
 * and swap link button images on hover and press.
 */
using System;
using util;
using storage;
using TALVITOR.ExamClient.Subject;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel_old : UserControl
    {
        /// <summary>
        /// Subscribers are kept in the bq delegate, which lnkBack_LinkClicked invokes.
        /// </summary>
        public event EventHandler BackButtonClick
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot
            // interleave the read, combine and write of bq and lose a subscriber.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                bq = (EventHandler)Delegate.Combine(bq, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                bq = (EventHandler)Delegate.Remove(bq, value);
            }
        }

        /// <summary>
        /// Uses the course's current chapter from dalHelper, no particular subject and no exam-mode
        /// check.
        /// </summary>
        public void LoadTestHistory()
        {
            int chapterid = dalHelper.GetCurrentChapterId(_courseid);
            LoadTestHistory(chapterid, 0);
        }
        public void LoadTestHistory(int chapterid, int subjectid)
        {
            LoadTestHistory(chapterid, subjectid, false);
        }
        public void LoadTestHistory(int chapterid, int subjectid, bool checkForExamMode)
        {
            // Offline always forces history answers to be shown; going online again does not reset
            // the flag here.
            if (!Program.IsOnline)
                _showHistoryAnswer = true;
            _loadingHistory = true;
            try
            {
                // With exactly one subject of type 1 in the course, answers are hidden; otherwise
                // they are shown. The link text and ShowAnswer change only when the mode actually
                // flips, so repeated calls leave the label alone.
                if (dalHelper.GetSubjectTypeCount(_courseid, 1) == 1)
                {
                    if (subjectShowPanel1.ShowAnswer)
                    {
                        lnkSubjectMode.Text = R.TestForm_StudyMode;
                        LnkSubjectModeExtent();
                        subjectShowPanel1.ShowAnswer = false;
                    }
                }
                else
                {
                    if (!subjectShowPanel1.ShowAnswer)
                    {
                        lnkSubjectMode.Text = R.TestForm_ExamMode;
                        LnkSubjectModeExtent();
                        subjectShowPanel1.ShowAnswer = true;
                    }
                }

                // Node Tags hold chapter ids as ints; the cast throws if a Tag is not an int.
                int curChapter = 0;
                if (tlChapter.SelectedNode != null)
                    curChapter = (int)tlChapter.SelectedNode.Tag;
                TreeNode goToNode = null;
                // The tree is searched only for a positive chapter that differs from the
                // selection; chapterid 0 keeps the current node.
                if (chapterid > 0 && curChapter != chapterid)
                {
                    goToNode = FindNode(null, chapterid);
                }
                if (goToNode != null)
                {
                    // Unlike the other two branches, this one calls LoadSubject nowhere; only the
                    // selection changes.
                    tlChapter.SelectedNode = goToNode;
                }
                else if (tlChapter.SelectedNode != null)
                {
                    LoadSubject(tlChapter.SelectedNode, true);
                }
                else
                {
                    // With no selection and no match, the first root node is selected and loaded.
                    // The method returns before showing history or checking exam mode, and an
                    // empty tree does nothing.
                    if (tlChapter.Nodes.Count > 0)
                    {
                        tlChapter.SelectedNode = tlChapter.Nodes[0];
                        LoadSubject(tlChapter.Nodes[0]);
                    }
                    return;
                }

                // A positive subjectid jumps history to that subject; otherwise history opens at
                // its default position.
                if (subjectid > 0)
                    subjectShowPanel1.ShowHistorySpecialSubject(subjectid);
                else
                    subjectShowPanel1.ShowHistory();
                if (checkForExamMode)
                {
                    // The prompt appears only when the selected node is a leaf in the tree but
                    // tblChapter still has rows whose parent-chapter column equals its id. For a
                    // Tag of 12 the filter reads the resource column name followed by "=12".
                    if (tblChapter != null && tlChapter.SelectedNode != null && tlChapter.SelectedNode.Nodes.Count == 0 && tblChapter.Select(R.TestForm_ParentChapter + "=" + tlChapter.SelectedNode.Tag.ToString()).Length > 0)
                    {
                        lblCourseTitleForSelect.Text = R.TestForm_PleaseClickNodeToLoad + (tlChapter.SelectedNode.Text);
                        panSelectMode.Parent = panSubClass;
                        // Fills the panel's width, and its height minus panSubClass's top offset.
                        panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Height - panSubClass.Location.Y);
                        panSelectMode.Visible = true;
                        panSelectMode.BringToFront();
                    }
                }
            }
            catch
            {
                // A bare rethrow keeps the original stack trace, and the finally block still
                // clears the flag.
                throw;
            }
            finally
            {
                _loadingHistory = false;
            }
        }

        /// <summary>
        /// Depth-first, pre-order search that returns the first node whose Tag equals chapterId, or
        /// null. Once a match is found, the continue skips the remaining siblings, but the loop
        /// still runs to its end.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, int chapterId)
        {
            TreeNodeCollection nodes = null;
            if (parentNode == null)
                nodes = tlChapter.Nodes;
            else
                nodes = parentNode.Nodes;
            TreeNode foundSubNode = null;
            foreach (TreeNode tmpNode in nodes)
            {
                if (foundSubNode != null)
                    continue;
                if ((int)tmpNode.Tag == chapterId)
                {
                    foundSubNode = tmpNode;
                }
                else
                {
                    if (tmpNode.Nodes.Count > 0)
                        foundSubNode = FindNode(tmpNode, chapterId);
                }
            }
            return foundSubNode;
        }

        private void subjectShowPanel1_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                // preTestChapterId is updated below, so history is saved only on the first answer
                // change after each chapter switch. With no selected node this throws, and the
                // empty catch swallows it.
                if (preTestChapterId == (int)tlChapter.SelectedNode.Tag)
                {
                    return;
                }
                SubjectShowItem ctl = sender as SubjectShowItem;
                if (ctl == null)
                {
                    return;
                }
                preTestChapterId = (int)tlChapter.SelectedNode.Tag;
                // The mode is stored as 1 when answers are shown and 0 when they are hidden,
                // together with the item's current index.
                dalHelper.SaveChapterHistory(_courseid, preTestChapterId, subjectShowPanel1.ShowAnswer ? 1 : 0, ctl.CurShowIndex);
                // While loading_count is set, history is still saved but totals are not refreshed.
                if (loading_count)
                {
                    return;
                }
                // Each accepted change starts a new thread. Start() has no argument here, so
                // RefreshTotalProcess receives null.
                Thread hThread = new Thread(new ParameterizedThreadStart(RefreshTotalProcess));
                hThread.Start();
            }
            catch
            {
            }
        }

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            subjectShowPanel1.PrintTest(dalHelper.GetCourseName(_courseid));
        }

        private void lnkBack_LinkClicked(object sender, EventArgs e)
        {
            // Raised with this control as sender and empty event args.
            if (bq != null)
                bq(this, new EventArgs());
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // The checks run in order: online state, an active subject download, then user
            // confirmation. Any one of them ends the handler before the dialog opens.
            if (!Program.IsOnline)
            {
                MessageBoxExWrapper.Show(R.Message_ChangeDitrictOffline, R.PlzRetryLaterTitle);
                return;
            }
            if (((frmMain)Program.frmm).downloadingSubject)
            {
                MessageBoxExWrapper.Show(R.Message_ChangeDitrictWhenDownloading, R.PlzRetryLaterTitle);
                return;
            }
            if (MessageBoxExWrapper.Show(R.Message_ChangeDitrictConfirm, R.util_MessageTitle, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                using (frmSelectDistrict frm = new frmSelectDistrict(false))
                {
                    if (frm.IsDisposed)
                        return;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The chapter tree is reloaded only when DownloadChapterList returns
                            // 1. A download exception is shown to the user and not rethrown.
                            if (Program.frmm.DownloadChapterList(_courseid, _courseType, true, false) == 1)
                                LoadChapter(_courseid, _courseType, true);
                        }
                        catch (Exception eex)
                        {
                            MessageBoxExWrapper.Show(eex.Message, R.TestForm_DownloadFailed);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void lnkSearchSubject_LinkClicked(object sender, EventArgs e)
        {
            // The flag covers the whole dialog and the navigation that follows, and it is cleared
            // even on the early returns.
            _loadingHistory = true;
            try
            {
                using (frmSearchSubject frm = new frmSearchSubject(_courseid, _courseType))
                {
                    if (frm.IsDisposed)
                        return;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        int rid = frm.Rid;
                        // A non-positive rid ends the handler without navigating.
                        if (rid <= 0)
                            return;
                        int chapterid = frm.Chapterid;
                        TreeNode rootNode = null;
                        // Mirrors LoadTestHistory: the tree is searched only when the search
                        // result's chapter differs from the selected one.
                        if (chapterid > 0 && (tlChapter.SelectedNode == null || (int)tlChapter.SelectedNode.Tag != chapterid))
                        {
                            rootNode = FindNode(null, chapterid);
                        }
                        if (rootNode != null)
                        {
                            tlChapter.SelectedNode = rootNode;
                        }
                        else if (tlChapter.SelectedNode != null)
                        {
                            LoadSubject(tlChapter.SelectedNode, false);
                        }
                        else
                            return;
                        // Reached only when a chapter node is selected, either the found node or
                        // the existing one.
                        subjectShowPanel1.ShowHistorySpecialSubject(rid);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                _loadingHistory = false;
            }
        }

        private void lnkFont_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSetSubjectFont frm = new frmSetSubjectFont();
                if (frm.IsDisposed)
                    return;
                // Fonts are applied again to the panel only when the dialog returns OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.subjectShowPanel1.InitFont();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The status values are 0 for normal, 1 for hover and 2 for pressed; releasing the mouse
        /// returns to hover because the pointer is still over the link.
        /// </summary>
        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            SetButtonImage(sender, 1);
        }

        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            SetButtonImage(sender, 0);
        }

        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, 2);
        }

        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            SetButtonImage(sender, 1);
        }

        /// <summary>
        /// Builds a resource name from the button's Tag. For Tag "back", status 0 gives "back.png",
        /// 1 gives "back_over.png" and 2 gives "back_down.png". The image becomes the background of
        /// the parent KryptonPanel. A missing resource leaves the image unchanged, and a parent of
        /// another type throws into the empty catch.
        /// </summary>
        private void SetButtonImage(object sender, int status)
        {
            try
            {
                KryptonLinkLabel btn = sender as KryptonLinkLabel;
                if (btn == null)
                    return;
                string resName = (string)btn.Tag;
                if (status != 0)
                    resName += "_";
                if (status == 2)
                    resName += "down";
                else if (status == 1)
                    resName += "over";
                resName = resName + ".png";
                System.Drawing.Image img = Resources.res.ResourceManager.GetObject(resName) as System.Drawing.Image;
                if (img == null)
                    return;
                (btn.Parent as KryptonPanel).BackgroundImage = img;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base control
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

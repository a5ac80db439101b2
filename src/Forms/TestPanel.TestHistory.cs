/*
 * Handles the test panel's user actions and its history loading: chapter-tree selection, the
 * practice and exam dialogs, host, font and district changes, subject search, printing and the
 * back link. Loading history sets _showHistoryAnswer and raises _loadingHistory, brings draft mode
 * in line with the stored state, loads the chapter's subjects and jumps to one subject. While
 * _loadingHistory is true, tlChapter_AfterSelect does not open the select-mode panel. Each answer
 * change is saved through dalHelper under the selected chapter's ID, and a new thread then runs
 * RefreshTotalProcess unless loading_count is set. The back link's mouse handlers swap its image
 * by resource name, and BackButtonClick gives outside code access to the ae delegate.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Drawing;
using System.Threading;
using System.Runtime.CompilerServices;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Paper;
using CL.Entity;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.Entity;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel : UserControl
    {
        /// <summary>
        /// The accessors are marked Synchronized, so adding and removing handlers on ae lock the
        /// instance and cannot interleave; lnkBack_LinkClicked is what invokes ae.
        /// </summary>
        public event EventHandler BackButtonClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ae += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ae -= value;
            }
        }

        private void picExamMode_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treeNode = tlChapter.SelectedNode;
                // Only a selected leaf chapter goes on; no selection, or a node with child nodes,
                // does nothing.
                if (treeNode == null || treeNode.Nodes.Count > 0)
                {
                    return;
                }
                //专项练习
                DialogResult result = DialogResult.Cancel;
                // The node's Tag is cast to ChapterInfo, and a failed cast ends in the empty catch
                // below.
                frmCreateChapterPaper frmChapter = new frmCreateChapterPaper(this._courseid, ((Entity.ChapterInfo)treeNode.Tag).ID, treeNode.Text);
                // A form that is already disposed is skipped, because calling ShowDialog on a
                // disposed form throws.
                if (frmChapter.IsDisposed)
                {
                    return;
                }
                result = frmChapter.ShowDialog();

                frmSimulationExam frm = null;
                // OK opens the paper with mode 0 and Retry opens it with mode 3. Any other result,
                // such as Cancel, leaves frm null, so no exam window opens.
                if (result == DialogResult.OK)
                {
                    frm = new frmSimulationExam(frmChapter.PaperId, 0);
                }
                else if (result == DialogResult.Retry)
                {
                    frm = new frmSimulationExam(frmChapter.PaperId, 3);
                }
                if (frm != null && !frm.IsDisposed)
                {
                    frm.ShowDialog();
                }
            }
            catch
            {
            }
        }

        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                //修改用户访问地址
                frmSelectHost frm = new frmSelectHost();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The cursor is reset in finally, so it is cleared even when InitDownloadHost
                    // throws.
                    Utility.UseWaitCursor.SetWaitCursor();
                    try
                    {
                        Program.frmm.InitDownloadHost();
                    }
                    catch { }
                    finally
                    {
                        Utility.UseWaitCursor.ClearWaitCursor();
                    }
                }
            }
            catch
            { }
        }

        //设置字体
        private void lnkFont_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSetSubjectFont frm = new frmSetSubjectFont();
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The subject panel re-reads the font only when the dialog returns OK.
                    subjectShowPanel1.RefreshSubjectFont();
                }
            }
            catch { }
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // Two guards stop the change before the confirmation is shown: being offline, and
            // frmMain's downloadingSubject flag being set.
            if (!Program.IsOnline)
            {
                MsgBox.Show("离线状态无法修改报考地区！", "重要提示");
                return;
            }

            if (((frmMain)Program.frmm).downloadingSubject)
            {
                MsgBox.Show("离线状态无法修改报考地区！", "重要提示");
                return;
            }

            // The user must confirm, because the change removes the subject's history. Only Yes
            // continues.
            if (MsgBox.Show("修改科目报考地区后，会删除当前科目的所有历史记录，您确定要修改报考地区吗？", "重要提示") == DialogResult.Yes)
            {
                try
                {
                    frmSelectDistrict frm = new frmSelectDistrict(false);
                    if (frm.IsDisposed)
                    {
                        return;
                    }
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            // The chapter tree is reloaded only when the download returns 1. If
                            // the download throws, the message is shown instead.
                            if (Program.frmm.DownloadCourseChapterAndSubject(_courseid, _courseType, true, false) == 1)
                            {
                                LoadChapter(_courseid, _courseType, true);
                            }
                        }
                        catch (Exception ex)
                        {
                            MsgBox.Show(ex.Message, "修改报考地区失败！");
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// 加载历史测验
        /// </summary>
        public void LoadTestHistory()
        {
            // Starts at the course's smallest chapter ID, and subject ID 0 shows the first
            // subject.
            int chapterId = dalHelper.GetCourseChapterMinID(_courseid);
            LoadTestHistory(chapterId, 0);
        }

        /// <summary>
        /// 加载历史测验
        /// </summary>
        public void LoadTestHistory(int chapterid, int subjectid)
        {
            LoadTestHistory(chapterid, subjectid, false);
        }

        public void LoadTestHistory(int chapterid, int subjectid, bool checkForExamMode)
        {
            // Both flags are set before loading starts. The finally block clears _loadingHistory
            // even when the rethrown exception leaves the method.
            _showHistoryAnswer = true;//显示历史答案
            _loadingHistory = true;
            try
            {
                // The toggle runs only when the stored draft state differs from the panel's. The
                // link text then names the mode the user would switch to.
                bool draftmode = dalHelper.HasDraftMode(_courseid, 1) == 1;//存在草稿答案
                if (draftmode != subjectShowPanel1.IsDraftMode)
                {
                    if (subjectShowPanel1.IsDraftMode)
                    {
                        lnkSubjectMode.Text = "切换到做题模式";
                        lnkSubjectMode.AutoSize = false;
                        subjectShowPanel1.IsDraftMode = false;
                    }
                    else
                    {
                        lnkSubjectMode.Text = "切换到查看模式";
                        lnkSubjectMode.AutoSize = false;
                        subjectShowPanel1.IsDraftMode = true;
                    }
                }
                LoadSubject(chapterid, true);
                // A positive ID jumps to that subject; 0 or a negative ID shows the subject at
                // index 0.
                if (subjectid > 0)
                {
                    subjectShowPanel1.FindSubjectAndShowBySubjectId(subjectid);
                }
                else
                {
                    subjectShowPanel1.FindSubjectAndShow(0);
                }

                // If the selected node has no tree children but tblChapter holds rows whose pid is
                // its ID, the select-mode panel covers the subject area below panSubClass. For
                // example, an 800x600 subject panel with a 40-high panSubClass gives an 800x560
                // overlay.
                if (checkForExamMode)
                {
                    //判断当前树节点正确性
                    if (tblChapter != null && tlChapter.SelectedNode != null && tlChapter.SelectedNode.Nodes.Count == 0 && tblChapter.Select("pid=" + ((ChapterInfo)tlChapter.SelectedNode.Tag).ID.ToString()).Length > 0)
                    {
                        //存在下一级节点
                        lblCourseTitleForSelect.Text = "科目专项练习 - " + tlChapter.SelectedNode.Text;

                        panSelectMode.Location = panSubClass.Location;
                        panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Height - panSubClass.Height);

                        panSelectMode.Visible = true;
                        panSelectMode.BringToFront();
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                _loadingHistory = false;
            }
        }

        /// <summary>
        /// Searches depth-first in pre-order, starting from the roots when parentNode is null, and
        /// returns the first node whose ChapterInfo ID matches, or null. Every node's Tag must be a
        /// ChapterInfo.
        /// </summary>
        private TreeNode FindNode(TreeNode parentNode, int chapterId)
        {
            TreeNodeCollection nodes = parentNode == null ? tlChapter.Nodes : parentNode.Nodes;
            foreach (TreeNode node in nodes)
            {
                if (((ChapterInfo)node.Tag).ID == chapterId)
                {
                    return node;
                }

                if (node.Nodes.Count > 0)
                {
                    TreeNode lnode = FindNode(node, chapterId);
                    if (lnode != null)
                    {
                        return lnode;
                    }
                }
            }
            return null;
        }

        private void subjectShowPanel1_AnswerChange(object sender, EventArgs e)
        {
            try
            {
                SubjectShowItem subjectItem = sender as SubjectShowItem;

                if (subjectItem == null)
                {
                    return;
                }
                // A chapter node must be selected. With none selected, the exception lands in the
                // empty catch and the answer is not saved.
                preTestChapterId = ((ChapterInfo)tlChapter.SelectedNode.Tag).ID;

                // The third argument marks the answer as a draft (1) or a real answer (0).
                dalHelper.UpSubjectAnswer(_courseid,
                    preTestChapterId,
                    subjectShowPanel1.IsDraftMode ? 1 : 0,
                    subjectItem.exam_subject_info);

                // Each change starts its own thread, so the totals are recounted off the UI
                // thread. The recount is skipped while loading_count is true, and Start() passes
                // null as the parameter.
                if (!loading_count)
                {
                    Thread tThread = new Thread(new ParameterizedThreadStart(RefreshTotalProcess));
                    tThread.Start();
                }
            }
            catch
            {
            }
        }

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            subjectShowPanel1.PrintSubjects(dalHelper.GetCourseName(_courseid));
        }

        private void lnkBack_LinkClicked(object sender, EventArgs e)
        {
            // Raises BackButtonClick with empty event arguments; nothing happens when no handler
            // is attached.
            if (ae != null)
            {
                ae(this, new EventArgs());
            }
        }

        private void lnkSearchSubject_LinkClicked(object sender, EventArgs e)
        {
            // While the flag is set, tlChapter_AfterSelect does not show the select-mode panel.
            // The finally block clears it even when the dialog fails.
            _loadingHistory = true;
            try
            {
                frmSearchSubject frm = new frmSearchSubject(_courseid, _courseType);
                if (frm.IsDisposed)
                {
                    return;
                }
                // The chapter is loaded only after OK with a positive subject ID.
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectSubjectId > 0)
                {
                    LoadSubject(frm.SelectChapterId, false);

                    //开始定位到搜到的题目id
                    subjectShowPanel1.FindSubjectAndShowBySubjectId(frm.SelectSubjectId);
                }
            }
            catch { }
            finally
            {
                _loadingHistory = false;
            }
        }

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
            // On release the pointer is still over the link, so the hot image comes back rather
            // than the normal one.
            SetButtonImage(sender, 1);
        }

        /// <summary>
        /// status 0 selects the normal image, 1 the hot image and 2 the pressed image. The resource
        /// name is the control name with underscores turned into hyphens. For example, a control
        /// named lnk_Back shows "lnk-Back-hot" on hover. If no image has that name, the current
        /// image stays.
        /// </summary>
        private void SetButtonImage(object sender, int status)
        {
            try
            {
                KryptonLinkLabel linkLabel = sender as KryptonLinkLabel;
                string imgName = string.Empty;
                if (linkLabel != null)
                {
                    imgName = linkLabel.Name.Replace("_", "-");
                    if (imgName.Length == 0)
                    {
                        return;
                    }

                    if (status == 1)
                    {
                        imgName = imgName + "-hot";
                    }
                    else if (status == 2)
                    {
                        imgName = imgName + "-down";
                    }

                    Image image = Properties.Resources.ResourceManager.GetObject(imgName) as Image;

                    if (image != null)
                    {
                        linkLabel.Values.Image = image;
                    }
                }
            }
            catch { }
        }

        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Uses the same leaf-with-table-children test as LoadTestHistory, but is
                // suppressed while history is loading. Any other selection hides the panel if it
                // is showing.
                if (!_loadingHistory && e.Node != null && e.Node.Nodes.Count == 0 && tblChapter.Select("pid=" + ((ChapterInfo)e.Node.Tag).ID.ToString()).Length > 0)
                {
                    lblCourseTitleForSelect.Text = "科目专项练习 - " + e.Node.Text;
                    panSelectMode.Location = panSubClass.Location;
                    panSelectMode.Size = new Size(subjectShowPanel1.Width, subjectShowPanel1.Height - panSubClass.Height);
                    panSelectMode.Visible = true;
                    panSelectMode.BringToFront();
                }
                else if (panSelectMode.Visible)
                {
                    panSelectMode.Visible = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base control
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

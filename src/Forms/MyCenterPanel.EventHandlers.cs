/*
 * Event handlers for a centre panel that switches between a chapter view (panCenter) and a
 * question-bank view (panTest), opens a search dialog and jumps to the chosen question, and lets
 * the user change subject, re-download questions or pick another host through the main form
 * reached as Program.frmm. Changing subject and re-downloading both need Program.IsOnline and no
 * download in progress, then call DownloadCourseChapterAndSubject with this panel's _courseid and
 * _courseType and reload chapters only when it returns 1. Navigation link images are swapped from
 * resources by name on mouse events, and rows of the practice log grid are recoloured on hover.
 * Most handlers swallow exceptions or show their message in an error box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using TALVITOR.ExamClient.Common;
using System.Drawing;
using CL.Entity;
using CL.Utility;
using CL.BLLClient;
using TALVITOR.ExamClient.Properties;
using Newtonsoft.Json;
using TALVITOR.ExamClient.Subject;
using System.Data.SqlClient;
using System.Net.NetworkInformation;

namespace TALVITOR.ExamClient.Forms
{
    public partial class MyCenterPanel : UserControl
    {
        /// <summary>
        /// 根据课程代码打开题库模块
        /// </summary>
        /// <param name="chapterid">章节ID</param>
        /// <param name="subjectId">题目ID</param>
        private void OpenModuleInExamPanle(int chapterid,int subjectId)
        {
            // panTest takes panCenter's size before it is shown, so it fills the same area as the
            // view it replaces.
            panTest.Width = this.panCenter.Width;
            panTest.Height = this.panCenter.Height;
            panCenter.SendToBack();

            panTest.Visible = true;
            panCenter.Visible = false;

            // Flags that the question view, not the chapter view, is now on screen.
            _showSubject = true;

            //判断内容是否已经显示
            if (panTest.CourseId != _courseid ||
                panTest.CourseType != _courseType)
            {
                // Chapters are reloaded only when panTest holds a different course id or type than
                // this panel, so reopening the same course keeps what is already loaded.
                panTest.LoadChapter(_courseid, _courseType, false);
            }

            // Runs on every call, whether or not chapters were reloaded, so the view moves to the
            // requested chapter and question.
            panTest.LoadTestHistory(chapterid, subjectId, true);
        }

        


        #region panTest中的题库显示
        
        private void gridLog_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region 左侧导航条的鼠标事件

        
        

        
        /// <summary>
        /// 查找题库中的指定题目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchSubject_Click(object sender, EventArgs e)
        {
            // Any exception that escapes the search is shown as message text in an error box.
            try
            {
                SearchSubject();
            }
            catch (Exception ex)
            {
                MessageHelper.ShowError(ex.Message, "操作提示");
            }
        }

        /// <summary>
        /// 查找题目
        /// </summary>
        private void SearchSubject()
        {
            try
            {
                frmSearchSubject frmsearch = new frmSearchSubject(_courseid, _courseType);

                // If the dialog disposed itself while being constructed, there is nothing to show
                // and the search ends.
                if (frmsearch.IsDisposed)
                    return;

                // Any result other than OK leaves the current view unchanged.
                if (frmsearch.ShowDialog() != DialogResult.OK)
                    return;

                //打开查看的题目
                int id = frmsearch.SelectSubjectId;

                //查找的题目为空则退出
                if (id <= 0)
                    return;

                // The chapter id comes from the same dialog, so the question view can load the
                // right chapter alongside the question id.
                int chapterid = frmsearch.SelectChapterId;

                //显示制定的题目
                OpenModuleInExamPanle(chapterid, id);
            }
            catch 
            {
            }
        }
        #endregion

        #region 顶层链接按钮相关
        /// <summary>
        /// 更换科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeDistrict_Click(object sender, EventArgs e)
        {
            // Both the online check and the download check come before the confirmation question,
            // so the user is never asked to confirm an action that cannot run.
            if (!Program.IsOnline)
            {
                MessageHelper.ShowError("请先登录!", "操作提示");
                return;
            }

            // The main form's downloadingSubject flag stops a second download from starting while
            // one is running.
            if (((frmMain)Program.frmm).downloadingSubject)
            {
                MessageHelper.ShowError("正在下载试题，请等待下载完成后再操作!","操作提示");
                return;
            }


            if(Msg.ShowQuestion("更改科目将重新下载试题，请确认是继续进行?","操作提示") != DialogResult.Yes)
            {
                return;
            }

            
            try
            {
                frmSelectDistrict frm = new frmSelectDistrict(false);
                if (frm.IsDisposed)
                    return;

                // The download starts only when the district dialog returns OK; download errors
                // are shown by the inner catch, while errors from creating or showing the dialog
                // are dropped by the outer one.
                if (frm.ShowModelDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A return value of 1 counts as success; any other value leaves the
                        // chapter list as it was.
                        if (((frmMain)Program.frmm).DownloadCourseChapterAndSubject(_courseid,_courseType,true,false) == 1)
                        {
                            //加载章节信息
                            LoadChapter(_courseid,_courseType);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageHelper.ShowError(ex.Message, "操作提示");
                    }
                } 
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重新下载科目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkReDownload_LinkClicked(object sender, EventArgs e)
        {
            if (!Program.IsOnline)
            {
                MessageHelper.ShowError("请先登录!", "操作提示");
                return;
            }

            if (((frmMain)Program.frmm).downloadingSubject)
            {
                MessageHelper.ShowError("正在下载试题，请等待下载完成后再操作!", "操作提示");
                return;
            }

            // Confirmed with a plain Yes/No message box; any answer other than Yes cancels.
            if (MessageBox.Show("重新下载试题将先将本地试题清空，然后重新下载，请确认是否继续操作?", "操作提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Same download call and arguments as a subject change, without a district dialog
                // first.
                if (((frmMain)Program.frmm).DownloadCourseChapterAndSubject(_courseid, _courseType, true, false) == 1)
                {
                    //加载章节信息
                    LoadChapter(_courseid,_courseType);
                }
            }
            catch (Exception ex)
            {
                MessageHelper.ShowError(ex.Message, "操作提示");
            }
        }

        /// <summary>
        /// 切换主机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSelectHost frm = new frmSelectHost();

                // Only an OK result from the host dialog sets the status text and reruns
                // InitDownloadHost; errors from that call are ignored.
                if (frm.ShowModelDialog() == DialogResult.OK)
                {
                    // The status text covers the reconnect, and the finally block clears it even
                    // when ConnectHostAsMivoNor throws.
                    WinUtil.UpdateStatus("重新连接星河服务器，同步数据中");

                    try
                    {
                        ((frmMain)Program.frmm).InitDownloadHost();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs after success or failure alike, so the status text never stays on
                        // screen.
                        WinUtil.ClearStatus();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        

        #region 左侧导航条按钮事件
        /// <summary>
        /// Mouse enter, leave, press and release map to states 1, 0, 2 and back to 1, since the
        /// pointer is still over the link on release.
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
        /// 设置按钮状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="status">status: 0,正常 1：鼠标移动上去 2:鼠标按下</param>
        private void SetButtonImage(object sender, int status)
        {

            try
            {
                string name = "";
                Image img = null;


                // Only Krypton link labels are handled; any other sender returns with no change.
                ComponentFactory.Krypton.Toolkit.KryptonLinkLabel link = sender as ComponentFactory.Krypton.Toolkit.KryptonLinkLabel;
                if (link != null)
                    name = link.Name;
                else
                    return;


                // Example: a link named lnkBack with status 2 looks up the resource
                // "lnkBack_back2"; a status outside 0 to 2 looks up "lnkBack_back" with no suffix.
                name = name + "_back";

                if (status == 0)
                {
                    name = name + "0";
                }
                else if (status == 1)
                {
                    name = name + "1";
                }
                else if (status == 2)
                {
                    name = name + "2";
                } 

                img = Resources.ResourceManager.GetObject(name) as Image;

                // A missing resource leaves the link's current image in place.
                if (img == null)
                    return;

                link.Values.Image = img;

            }
            catch
            {
            }
        }
        
        #endregion

        #region 已练题目记录列表
        private void gridLog_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                // The current row is skipped so hover colours do not overwrite its selected look.
                if (gridLog.CurrentRow != null && gridLog.CurrentRow.Index == e.RowIndex)
                    return;

                //设置样式
                gridLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(158, 203, 255);
                gridLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.White;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置题目测试列表的样式，鼠标移入移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLog_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;

                //设置样式
                gridLog.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                // Leaving resets any row with a valid index, the current one included, to a white
                // background and grey text.
                gridLog.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(125, 127, 130);
            }
            catch
            {
            }
        }
        #endregion 已练题目记录列表

        /// <summary>
        /// The designer's components container is disposed before the base control on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Keeps local course subjects in step with the server, reloads a subject on the UI thread, uploads
 * local results, and drives the wait dialog, the Ebbinghaus dialog and the option menus of the
 * main form. Subject sync is a producer and consumer pair sharing tblSubjectFullInfo and
 * lockEditRow: several OnDownloadSubjectFullInfo workers fill rows from the server and mark them
 * 'Init', while UpdateSubjectFullInfoIntoDB writes marked rows to the local database until no
 * marked rows remain and downloadingFullInfo is false. Each worker and the writer signal an
 * AutoResetEvent when done, so the caller can wait for all of them. Methods called from worker
 * threads hand UI work to the UI thread with Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using CL.BLLClient;
using CL.DBUtility;
using TALVITOR.ExamClient.Subject;

using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using System.Threading;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region 檢查版本
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDownloadSubjectFullInfo( AutoResetEvent[] autoEvents, DataTable tblsubjectsimple, int courseId, int iBlock, int iIndex)
        {
            // Holds the ids of the batch now being gathered; the outer catch reads it to log which
            // ids were in flight when an exception stopped the worker.
            List<int> alstSubject = new List<int>();
            try
            {
                ClientDataExchange oClient = new ClientDataExchange(DatabaseType.MsSql, Program.MachineId);
                DataRowCollection rows = tblsubjectsimple.Rows;
                for (int i = 0; i < iBlock; i++)
                {
                    // Workers split the rows by stride: with MaxThread 4 and iIndex 1, iterations
                    // 0, 1 and 2 pick rows 1, 5 and 9, so no two workers touch the same row.
                    int pos = iIndex + i * MaxThread;
                    if (pos < rows.Count)
                    {
                        alstSubject.Add(int.Parse(rows[pos]["SubjectId"].ToString()));
                    }
                    // Ids go to the server in batches of up to 20, and the last iteration sends
                    // whatever is left: with iBlock 45 and every position in range, requests go
                    // out after 20, 40 and 45 ids.
                    if (alstSubject.Count >= 20 || i == iBlock - 1)
                    {
                        DataTable datetemp = oClient.DownloadCourseSubjectFromServer(courseId, alstSubject);
                        try
                        {
                            if (datetemp != null && datetemp.Rows.Count > 0)
                            {
                                foreach (DataRow dr in datetemp.Rows)
                                {
                                    // Rows.Find works only when tblsubjectsimple has a primary
                                    // key; ids the server returns that are not in the local table
                                    // are skipped.
                                    DataRow drsimple = tblsubjectsimple.Rows.Find(dr["SubjectId"]);
                                    if (drsimple != null)
                                    {
                                        // The DataTable is shared with the other workers and with
                                        // the writer thread, so every edit and every Select on it
                                        // happens under lockEditRow.
                                        lock (lockEditRow)
                                        {
                                            try
                                            {
                                                drsimple.BeginEdit();
                                                drsimple["TestClass"] = dr["TestClass"];
                                                drsimple["TestClass1"] = dr["TestClass1"];
                                                drsimple["TestClass2"] = dr["TestClass2"];
                                                drsimple["TestClass3"] = dr["TestClass3"];
                                                drsimple["TestClass4"] = dr["TestClass4"];
                                                drsimple["TestClass5"] = dr["TestClass5"];
                                                drsimple["TestClass6"] = dr["TestClass6"];
                                                drsimple["TestClass7"] = dr["TestClass7"];
                                                drsimple["TestClass8"] = dr["TestClass8"];
                                                drsimple["TestClass9"] = dr["TestClass9"];
                                                drsimple["TestClass10"] = dr["TestClass10"];
                                                drsimple["TestClass11"] = dr["TestClass11"];
                                                drsimple["TestClass12"] = dr["TestClass12"];
                                                drsimple["TestClass13"] = dr["TestClass13"];
                                                drsimple["TestClass14"] = dr["TestClass14"];
                                                drsimple["TestClass15"] = dr["TestClass15"];
                                                // Marking the row 'Init' queues it for
                                                // UpdateSubjectFullInfoIntoDB, which selects rows by
                                                // this value.
                                                drsimple["IsUpdateLocal"] = "Init";
                                                drsimple.EndEdit();
                                            }
                                            catch (Exception e)
                                            {
                                                ExceptionLog.OutputToLog("修改本地的SubjectFullInfo：" + e.Message);
                                            }
                                        }
                                    }
                                }
                                datetemp.Dispose();
                            }
                            else
                            {
                                // An empty or null server reply leaves the rows unmarked; each
                                // requested id is only logged.
                                foreach (int id in alstSubject)
                                {
                                    oClient.WriteLog("从服务器上下载完整的题目。 Id：" + id.ToString());
                                }
                            }
                        }
                        finally
                        {
                            if (datetemp != null)
                            {
                                datetemp.Dispose();
                            }
                        }
                        // Clearing after each flush means the outer catch logs only the batch that
                        // failed, not batches already written.
                        alstSubject.Clear();
                    }
                }
            }
            catch (Exception e)
            {
                StringBuilder sbr = new StringBuilder();
                if (alstSubject.Count > 0)
                {
                    foreach (int id in alstSubject)
                    {
                        if (sbr.Length > 0)
                        {
                            sbr.Append(",");
                        }
                        sbr.Append(id.ToString());
                    }
                }
                ExceptionLog.OutputToLog("从服务器上下载完整的题目出现异常：" + e.Message + (sbr.Length > 0 ? " Id：" + sbr.ToString() : ""));
            }
            finally
            {
                // Signalling in finally lets the waiting thread go on even when this worker
                // failed; iIndex must lie below MaxThread, the size of the array from
                // InitAutoResetEvent.
                autoEvents[iIndex].Set();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateSubjectFullInfoIntoDB(object state)
        {
            AutoResetEvent autoEvents = state as AutoResetEvent;
            try
            {
                while (true)
                {
                    // The flag is read before the Select: if producers were already done at that
                    // moment, any rows they marked are in this snapshot, so an empty result with
                    // the flag false means no work can still arrive.
                    bool producing = downloadingFullInfo;
                    DataRow[] drs;
                    lock (lockEditRow)
                    {
                        drs = tblSubjectFullInfo.Select("IsUpdateLocal='Init'");
                    }
                    if (drs.Length == 0)
                    {
                        if (!producing)
                        {
                            break;
                        }
                        // While producers still run and nothing is marked, the loop polls again at
                        // once.
                        continue;
                    }

                    foreach (DataRow dr in drs)
                    {
                        int nId = int.Parse(dr["SubjectId"].ToString());
                        DBCommandItemCollection cmds = new DBCommandItemCollection();
                        // The row is turned into a command collection, which UpdatedLocal then
                        // applies to the local database.
                        dalupdatesubject.DownloadCourseSubject(dr, ref cmds, true);
                        dalupdatesubject.UpdatedLocal(cmds);
                        GarbageCollector.CollectObjects(cmds);
                        // Clearing the flag takes the row out of the 'Init' filter, so it is not
                        // written twice.
                        lock (lockEditRow)
                        {
                            dr["IsUpdateLocal"] = string.Empty;
                        }
                        // The empty delegate runs on the UI thread, so each row waits here until
                        // the UI thread has reached this call.
                        this.Invoke(new System.EventHandler(delegate
                        {
                        }));
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionLog.OutputToLog("从服务器上下载完整的题目出现异常：" + e.StackTrace + e.Message);
            }
            finally
            {
                // The event passed as state is signalled in every case, so the caller learns the
                // writer has ended.
                autoEvents.Set();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private AutoResetEvent[] InitAutoResetEvent()
        {
            AutoResetEvent[] autoResetEvents = null;
            // One event per worker slot, all starting unsignalled; slot i is set by the worker
            // whose iIndex is i.
            autoResetEvents = new AutoResetEvent[MaxThread];
            for (int i = 0; i < MaxThread; i++)
            {
                autoResetEvents[i] = new AutoResetEvent(false); ;
            }
            return autoResetEvents;
        }
        #endregion

        #region 子弹出窗口调用

        /// <summary>
        /// 改变显示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadSuject(int subjectId)
        {
            try

            {
                SubjectReloadEvents e = new SubjectReloadEvents(subjectId);
                // Off the UI thread the reload goes through panTest.Invoke, which blocks until the
                // UI thread has run it; the array holds the sender and event argument in the order
                // SubjectReloadEventsHandler takes them.
                if (this.InvokeRequired)

                {


                    object[] param = new object[2];

                    param[0] = this;


                    param[1] = e;

                    panTest.Invoke(new SubjectReloadEventsHandler(ReloasSubject), param);



                }


                else

                {



                    ReloasSubject(this, e);



                }

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 改变显示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloasSubject(object sender, SubjectReloadEvents e)
        {
            panTest.ReloadSuject(e.SubjectId);
        }
        #endregion

        #region 数据上传到服务器
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadMyDataToServer(object state)
        {
            // Locking on the form serialises calls from timers or worker threads; the uploading
            // flag makes a call that finds an upload marked as running return at once.
            lock (this)
            {
                if (!Program.IsOnline)
                    return;
                if (uploading)
                    return;
                uploading = true;
                try
                {
                    // The data exchange client is created once and kept in clsup for later calls.
                    if (clsup == null)
                        clsup = new CL.BLLClient.ClientDataExchange(Program.DatabaseType, Program.MachineId);
                    // Upload happens only when CanUpdateResult allows it; otherwise the call just
                    // clears the flag.
                    if (clsup.CanUpdateResult())
                    {
                        try
                        {
                            clsup.UploadData();
                        }
                        finally
                        {
                            clsup.Dispose();
                        }
                    }
                }
                catch
                {
                    // Only the current time and a fixed text are logged; the exception itself is
                    // not kept.
                    ExceptionLog.OutputToLog(DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "数据上传到服务器");
                }
                finally
                {
                    // Resetting in finally lets the next call upload even after a failure.
                    uploading = false;
                }
            }
        }
        #endregion

        #region 过程等待窗口

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreateProcessWaitDialog(int courseId)
        {
            try
            {
                // Only one wait dialog is kept: a visible one makes this call return false, while
                // a hidden but undisposed one is disposed and replaced.
                if (waitform_process != null)
                {
                    if (!waitform_process.IsDisposed)
                    {
                        if (waitform_process.Visible)
                        {
                            return false;
                        }
                        waitform_process.Dispose();
                        waitform_process = null;
                    }
                }

                // Pending UI messages are processed before the new dialog is created.
                Application.DoEvents();
                waitform_process = new WaitDialogFormHadProgress(courseId);

                // Centres the dialog over the main form: with Left 100, Width 800 and a dialog 300
                // wide, the dialog's x is 100 + (800 - 300) / 2 = 350.
                waitform_process.Location = new System.Drawing.Point(this.Left + (this.Width - waitform_process.Width) / 2, this.Top + (this.Height - waitform_process.Height) / 2);
                waitform_process.Show(this);
            }
            catch
            {
                // Any failure while creating or showing the dialog reports false, the same as an
                // already visible dialog.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 停止过程等待窗口
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopProcessWaitDialog()
        {
            if (waitform_process != null)
            {
                // From a worker thread the call re-posts itself with BeginInvoke and returns
                // without waiting for the dialog to close.
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(StopProcessWaitDialog));
                    return;
                }
                waitform_process.Close();
                waitform_process.Dispose();
                // Setting the field to null lets CreateProcessWaitDialog build a fresh dialog next
                // time.
                waitform_process = null;
            }
        }
        #endregion

        #region 艾宾浩斯
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowEbbinghaus()
        {
            frmShowEbbinghaus frm = null;

            frm = new frmShowEbbinghaus(_curCourseId, _curCourseType);
            // A form that is already disposed once constructed is not shown.
            if (frm.IsDisposed)
            {
                return;
            }
            DialogResult ret = frm.ShowDialog();
            // OK opens the test module and Yes opens the Ebbinghaus module; any other result opens
            // nothing.
            if (ret == System.Windows.Forms.DialogResult.OK)
            {
                OpenModuleInExamPanle(ExamModuleType.Test);
                return;
            }
            else if (ret == System.Windows.Forms.DialogResult.Yes)
            {
                OpenModuleInExamPanle(ExamModuleType.Ebbinghaus);
            }
        }
        /// <summary>
        /// 加载艾宾浩斯
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadEbbinghaus()
        {

        }
        #endregion

        #region 菜单
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ShowOptionMenu(System.Drawing.Point showLocation)
        {
            try
            {
                // The member item's caption depends on whether a user is logged in (LoginUserId
                // above zero).
                string groupCaption = LoginInformation.LoginUserId > 0 ? "欢迎您," : "剂升学习系统";
                // Items are built only on the first call, while cmGroup is empty; later calls only
                // refresh the member caption kept in m_Member.
                if (cmGroup.Items.Count == 0)
                {
                    CusSettingHelper cus = new CusSettingHelper();
                    // The tag "0" marks the update-check item; the phone, service and WeChat items
                    // carry their address as tag and are added only when that setting or link text
                    // is not empty.
                    BuildMenuItem(0, "检查更新", "0", global::TALVITOR.ExamClient.Properties.Resources.web);
                    if (cus.GetStringValue("Uri").Length > 0)
                    {
                        BuildMenuItem(0, "我的手机", cus.GetStringValue("Uri"), global::TALVITOR.ExamClient.Properties.Resources.iphone_phone);
                    }
                    if (lnkHomePage.Text.Length > 0)
                    {
                        BuildMenuItem(0, "客服网址", lnkHomePage.Text, global::TALVITOR.ExamClient.Properties.Resources.web);
                    }
                    m_Member = BuildMenuItem(0, groupCaption, "member", global::TALVITOR.ExamClient.Properties.Resources.iphone_email);
                    if (cus.GetStringValue("WeChatUri").Length > 0)
                    {
                        BuildMenuItem(0, "我的微信", cus.GetStringValue("WeChatUri"), global::TALVITOR.ExamClient.Properties.Resources.iphone_phone);
                    }
                }
                else
                {
                    m_Member.Text = groupCaption;
                }

                // Exceptions while building or showing the menu are swallowed, so a failure just
                // shows no menu.
                cm.Show(this, PointToClient(showLocation));
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem BuildMenuItem(int index, string caption, string url, Image img)
        {
            ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            menu.Text = caption;
            // The tag is the action key that MenuItem_Click dispatches on, either a fixed code or
            // an address to open.
            menu.Tag = url;
            if (img != null)
            {
                menu.Image = img;
            }
            menu.Click += new EventHandler(MenuItem_Click);
            // Items are appended, so menu order follows call order.
            this.cmGroup.Items.Add(menu);
            return menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menu = sender as ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem;
                if (menu == null)
                {
                    return;
                }
                // A null tag makes the Length check throw, and the outer catch then ignores the
                // click.
                string urltag = (string)menu.Tag;
                if (urltag.Length == 0) return;
                if (urltag == "0")
                {
                    // Checking for updates needs a connection; offline the user gets a message and
                    // nothing else happens.
                    if (!Program.IsOnline)
                    {
                        MessageBox.Show("当前未连接到网络，请连接到网络后再试！", "检查更新");
                        return;
                    }
                    CheckAppVersion(false);
                    return;
                }
                else if (urltag == "info")
                {
                    frmAbout frm = new frmAbout();
                    frm.ShowDialog();
                }
                else if (urltag == "member")
                {
                    DoMember();
                    return;
                }
                else if (urltag == "8")
                {
                    try
                    {
                        // Clearing the custom settings and then the login fields returns the
                        // member to the logged-out state.
                        CusSettingHelper cus = new CusSettingHelper();
                        cus.Clear();
                        SetLoginInfo("登录状态已更新", "个人手机");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "个人手机");
                    }
                    return;
                }
                else if (((string)menu.Tag).Length > 0)
                {
                    // Any other non-empty tag is handed to the shell, which opens it with the
                    // program registered for it, such as a browser for a web address.
                    System.Diagnostics.Process.Start((string)menu.Tag);
                    return;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除设置后，会员回到未登录状态
        /// </summary>
        private void SetLoginInfo(string message, string caption)
        {
            // With LoginUserId back at 0, the next ShowOptionMenu gives the member item the
            // logged-out caption.
            LoginInformation.LoginUserId = 0;
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
            MessageBox.Show(message, caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lnkCourseHelperMenu_LinkClicked(object sender, EventArgs e)
        {
            // The link's location is relative to panBottom1, so it is converted to screen
            // coordinates there and the course menu opens at the link's top-left corner.
            cmCourse.Show(this, panBottom1.PointToScreen(lnkCourseHelperMenu.Location));
        }
        #endregion
    }
}

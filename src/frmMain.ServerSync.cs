/*
 * Keeps the main window in step with the server. A timer callback polls until the program is
 * online, then checks the app version, logs the member in and starts a background pull of base
 * data. That pull compares server and local version rows and downloads each table whose local
 * version is older. The flags downloading, uploading and isformclosing gate the timer and the
 * download workers, and the base-data pull sets downloading. Work runs on pool or worker threads,
 * so UI changes are passed to the window's thread with Invoke or BeginInvoke, and finished course
 * downloads refresh the chapter panels.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using System.Threading;
using System.Windows.Forms;

using TALVITOR.ExamClient.Forms;
using CL.BLLClient;
using CL.Entity;
using CL.Utility;
using System.Data;
using HtmlRenderer;
using CL.DBUtility;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool _initDBConnection(bool isfirst)
        {
            try
            {
                SystemLog.Log(SystemLog.eLOGLEVEL.DEBUG, string.Format("当前机器ID:{0}", Program.MachineId));
                SerialCodeRHelper serialCodeHelper = null;

                if (serialCodeHelper == null)
                {
                    serialCodeHelper = new SerialCodeRHelper();
                }
                return true;
            }
            catch (System.Exception ex)
            {
                SystemLog.Log(SystemLog.eLOGLEVEL.ERROR, string.Format("missing parameters of database:{0}", ex));
                return false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAppVersion(bool auto)
        {
            // The online-check timer calls this from a pool thread; the message box and closing
            // the form run on the window's thread, and the caller waits for them.
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(CheckAppVersion), auto);
                return;
            }
            try
            {
                CL.BLLClient.SerialCodeRHelper serialCodeHelper = new CL.BLLClient.SerialCodeRHelper();
                // The server's current time is the reference point, so local clock drift does not
                // affect the comparison below.
                DateTime curNetTime =serialCodeHelper.getCurrentDateTime();
                DateTime curTime = curNetTime;
                // A year of 1900 or earlier is treated as a failed time lookup, and the whole
                // check is skipped.
                if (curTime.Year > 1900)
                {
                    if (File.Exists(Program._downloadcfgpath))
                    {
                        CL.Utility.XMLHelper xmlHelper = new CL.Utility.XMLHelper();
                        DataSet ds = (DataSet)xmlHelper.ReadFromXml(Program._downloadcfgpath);
                        if (ds != null && ds.Tables.Count > 0)
                        {
                            DataTable dt = (DataTable)ds.Tables[0];
                            bool isUpToDate = true;
                            // The loop stops at the first row whose updatetime lies after the
                            // server time. One such row is enough to mark the program out of date.
                            foreach (DataRow dr in dt.Rows)
                            {
                                if (DateTime.Parse(dr["updatetime"].ToString()) > curTime)
                                {
                                    isUpToDate = false;
                                    break;
                                }
                            }
                            if (!isUpToDate)
                            {
                                // The logged time always comes from the first row, whichever row
                                // triggered the update.
                                SystemLog.Log(SystemLog.eLOGLEVEL.DEBUG, string.Format("新版本知识库已发布{0},开始自动更新", ds.Tables[0].Rows[0]["updatetime"]));
                                SystemLog.ShowTextMessageBox(string.Format("{0}", "新版本已经发布,点击关闭按钮退出系统,然后再次登录即可自动更新!"), false);
                                // Retry tells whoever showed this form that it closed for an
                                // update. After Close and Dispose, the caller checks IsDisposed
                                // before it continues.
                                this.DialogResult = System.Windows.Forms.DialogResult.Retry;
                                this.Close();
                                this.Dispose();
                            }
                            else if (!auto)
                            {
                                // Only a manual check (auto false) logs the up-to-date case, so
                                // the timer-driven check stays quiet.
                                SystemLog.Log(SystemLog.eLOGLEVEL.DEBUG, "当前已是最新版本");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SystemLog.Log(SystemLog.eLOGLEVEL.ERROR, string.Format("{0}", ex), System.IO.Path.Combine(Program._platformPath, "Error.Log"));
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckIsOnline(object state)
        {
            if (downloading)
            {
                return;
            }

            if (uploading)
            {
                return;
            }

            if (isformclosing)
            {
                return;
            }

            try
            {
                bool t = Program.IsOnline;

                if (!Program.IsOnline)
                {
                    // The online switch happens only on this false-to-true transition. The version
                    // check, auto-login and base-data thread therefore start once per successful
                    // connection.
                    if (_initDBConnection(true))
                    {
                        Program.IsOnline = true;
                        CheckAppVersion(true);
                        // CheckAppVersion may have closed and disposed the form to force an
                        // update. In that case nothing more may touch it.
                        if (IsDisposed)
                        {
                            return;
                        }
                        AutoLoginMember();
                        // The base-data pull runs on its own thread so the timer callback returns
                        // promptly.
                        thdownbase = new Thread(StartDownLoadBaseItemFromServer);
                        thdownbase.Start();
                        // An empty machine id is filled from the CPU code here, after the download
                        // thread has been started.
                        if (Program.MachineId.Length == 0)
                        {
                            string machineCode = Program.GetCPUCode();
                            Program.MachineId = machineCode;
                        }
                    }
                }

                if (Program.IsOnline)
                {
                    // Once online, the timer is stopped and released, so the polling ends for
                    // good. Any later reconnect needs a new timer.
                    t_checknet.Change(-1, -1);
                    t_checknet.Dispose();
                    t_checknet = null;
                }

                SetOnlineShow(Program.IsOnline);
            }
            catch
            {

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetOnlineShow(bool online)
        {
            // BeginInvoke does not wait, so the timer thread is not held up by the label update.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<bool>(SetOnlineShow), online);
                return;
            }
            if (online)
            {
                // Going online replaces the text only if it currently shows the offline message.
                // Any other status text on the label is left in place.
                if (lblSystemMsg.Text.Equals(MessageStyles.SystemOffLine))
                {
                    lblSystemMsg.Text = MessageStyles.SystemOnLine;
                }
            }
            else
            {
                lblSystemMsg.Text = MessageStyles.SystemOffLine;
            }
            lblSystemMsg.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartDownLoadBaseItemFromServer(object state)
        {
            // The lock on downloadBaseItem serializes pulls. The downloading flag makes a second
            // caller return at once instead of repeating the work after the first one.
            lock (downloadBaseItem)
            {
                if (!Program.IsOnline || downloading)
                {
                    return;
                }

                downloading = true;
                try
                {
                    // The exchange object is created once and reused for later pulls, with a new
                    // Connect and Close each time.
                    if (clsdown == null)
                    {
                        clsdown = new ClientDataExchange(Program.DatabaseType, Program.MachineId);
                    }

                    if (!clsdown.Connect())
                    {
                        // Returning here still runs the outer finally, so downloading is reset.
                        return;
                    }

                    try
                    {
                        System.Data.DataTable srvTable = (System.Data.DataTable)clsdown.GetServerSyncShipso();
                        System.Data.DataTable locTable = (System.Data.DataTable)clsdown.GetLocalSyncShipso();

                        // Server rows are processed in ascending "ordered" order. Tables that
                        // depend on others can be given a later order value.
                        foreach (System.Data.DataRow drsrv in srvTable.Select("", "ordered"))
                        {
                            if ((drsrv["tableversion"]) != System.DBNull.Value)
                            {
                                // Single quotes in Global_Id are doubled so the value stays a
                                // valid DataTable filter string. Server rows with no matching
                                // local row are skipped.
                                System.Data.DataRow[] chkdrs = locTable.Select("Global_Id='" + drsrv["Global_Id"].ToString().Replace("'", "''") + "'");
                                if (chkdrs.Length > 0)
                                {
                                    System.Data.DataRow drloc = (System.Data.DataRow)chkdrs[0];
                                    string locprocessedtime = Convert.ToString(drloc["tableversion"]);
                                    // Versions are compared as strings, so they must sort
                                    // lexically. For example, local "0005" against server "0012"
                                    // compares lower and triggers a download. Unpadded "5" against
                                    // "12" compares higher and would not. An empty local version
                                    // always downloads.
                                    if (string.IsNullOrWhiteSpace(locprocessedtime) || string.Compare(locprocessedtime, Convert.ToString(drsrv["tableversion"])) < 0)
                                    {
                                        string op = drloc["tabalias"].ToString();
                                        // nobackup is true when the local version is older than
                                        // the server's last backup time. It is false when there is
                                        // no local version yet.
                                        bool nobackup = (!string.IsNullOrWhiteSpace(locprocessedtime)) && string.Compare(locprocessedtime, Convert.ToString(drsrv["lastbackuptime"])) < 0;
                                        clsdown.BeginDownDataSet(op, nobackup, Convert.ToString(drloc["tableversion"]), Convert.ToString(drsrv["tableversion"]));
                                        // The alias of the downloaded table decides the follow-up.
                                        // UPDAPP queues a version check without waiting, and
                                        // Course reloads the course list and waits for it.
                                        if (op == "UPDAPP")
                                        {
                                            if (InvokeRequired)
                                            {
                                                BeginInvoke(new EventHandler(UpdateApplication));
                                            }
                                            else
                                            {
                                                UpdateApplication(this, new EventArgs());
                                            }
                                        }
                                        else if (op == "Course")
                                        {
                                            if (InvokeRequired)
                                            {
                                                Invoke(new EventHandler(ReloadCourse), new object[] { this, new EventArgs() });
                                            }
                                            else
                                            {
                                                ReloadCourse(this, new EventArgs());
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // The connection is closed whether the sync loop finished or threw. The
                        // exception then reaches the outer catch, which logs it with a timestamp.
                        clsdown.Close();
                    }
                }
                catch (System.Exception e)
                {
                    SystemLog.Log(SystemLog.eLOGLEVEL.ERROR, DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss]") + "同步出错:" + e.ToString());
                }
                finally
                {
                    // Resetting the flag in finally lets CheckIsOnline and
                    // StartDownloadCourseFromServer run again even after a failed pull.
                    downloading = false;
                    System.GC.Collect();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadCourse(object sender, EventArgs e)
        {
            try
            {
                // The list is rebuilt from the local SQLite copy for the currently selected parent
                // and sub class. Any exception is discarded.
                DataTable dtCourse = (DataTable)_courseHelper.LoadSQLiteCourses(_curParentClassId, _curSubClsssId);
                buyCoursePanel.LoadCourseList(dtCourse, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 同步到新的程序版本后，按版本配置提示用户更新
        /// </summary>
        private void UpdateApplication(object sender, EventArgs e)
        {
            // Passing false marks this as a requested check, so the up-to-date result is logged
            // too.
            CheckAppVersion(false);
        }

        private void ShowButtonPressedState(string buttonName, int index)
        {
            // _isCheckAuto is true only while Checked is being set. Code that runs during that
            // change can read it to tell the change came from here.
            _isCheckAuto = true;
            kryptonCheckSet1.CheckButtons[index].Checked = true;
            _isCheckAuto = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReloadCusSetting()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void StartDownloadCourseFromServer(object state)
        {
            // A running base-data pull makes the course download return without doing anything. It
            // does not wait for the pull to finish.
            if(downloading)
            {
                return;
            }
            // Locking the form serializes course downloads, so two selections cannot download into
            // the same tables at once.
            lock (this)
            {
                try
                {
                    // Only a result of 1 leads to the button at index 2 being checked and the
                    // panels being reloaded. Any other result leaves the UI unchanged.
                    if (DownloadCourseChapterAndSubject(_curCourseId, _curCourseType, false, true) == 1)
                    {
                        ShowButtonPressedState("btnMySimulation", 2);
                        if (InvokeRequired)
                        {
                            Invoke(new EventHandler(ReloadPanelChanpter), new object[] { this, new EventArgs() });
                        }
                        else
                        {
                            ReloadPanelChanpter(this, new EventArgs());
                        }
                    }
                }
                catch (System.Exception e)
                {
                    // A failed download is shown to the user in a message box titled with the
                    // form's caption.
                    MessageBox.Show(e.ToString(), this.Text);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadPanelChanpter(object sender, EventArgs e)
        {
            try
            {
                // Each panel is refreshed only if it has already been created. One exception ends
                // the whole refresh, so the panels after the failing one keep their old content.
                if (panMyCenter != null)
                {
                    panMyCenter.LoadChapter(_curCourseId, _curCourseType);
                }
                if (panTest != null)
                {
                    panTest.LoadChapter(_curCourseId, _curCourseType, true);
                }
                if (panSimulationList != null)
                {
                    panSimulationList.LoadChapter(_curCourseId, _curCourseType);
                }
                if (panWrongList != null)
                {
                    panWrongList.LoadChapter(_curCourseId, _curCourseType);
                }
                if (panCollectList != null)
                {
                    panCollectList.LoadChapter(_curCourseId, _curCourseType);
                }
                if (panRemember != null)
                {
                    panRemember.LoadChapter(_curCourseId, _curCourseType);
                }
                if (panOutline != null)
                {
                    panOutline.LoadOutlineList(_curCourseId, _curCourseType);
                }
            }
            catch
            {
            }
        }
    }
}

/*
 * Brings a course's local data up to date from the server, then pulls full subject details on
 * worker threads. DownloadCourseChapterAndSubject holds lockDownSubject for the whole refresh. It
 * either hands a single-course file download to SubjectFileDownloader, whose events drive the wait
 * dialog through fileDownloader_DownloaderStatusChanged, or refreshes chapters, outlines, videos
 * and subjects in the local database in that order, batching each section's commands. When
 * subjects changed or have images not yet downloaded, it starts DownloadSubjectFullInfo, which
 * takes the same lock, so that work runs only once the refresh releases it. Open simulation exam
 * forms are detected before data changes and closed afterwards.
 */
using System;
using System.Configuration;
using System.Data;
using System.Management;
using System.Threading;
using System.Windows.Forms;

using CL.Entity;
using CL.DBUtility;
using CL.BLLClient;
using CL.Utility;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// Returns -1 when the user cancels the district choice. Returns 1 when the single-course
        /// file download succeeds or any section changed local data. Returns 0 otherwise, including
        /// when offline, when downloadingSubject is set, or when the file download fails. rebuild
        /// deletes and re-downloads each section. runningInThread skips the open-exam check and
        /// runs the subject detail download on the calling thread instead of a new one.
        /// </summary>
        internal int DownloadCourseChapterAndSubject(int courseId, int courseType, bool rebuild, bool runningInThread)
        {
            bool bsuccess = false;
            // Every early return below leaves through the lock statement, so the monitor is
            // released on each path. This includes the -1 return after the modal district dialog,
            // which runs while the lock is held.
            lock (lockDownSubject)
            {
                if (!Program.IsOnline || downloadingSubject)
                {
                    return 0;
                }

                ClientDataExchange datex = new ClientDataExchange(DatabaseType.MySql, Program.MachineId);

                string province = string.Empty;
                // Courses for which IsPEP is true need a district code. A stored District value
                // that is empty or contains "--" counts as not set, and the user is asked to pick
                // one.
                if (datex.IsPEP(courseId))
                {
                    province = CusSettingHelper.GetSettingValue("District");
                    if (province.Length == 0 || province.Contains("--"))
                    {
                        frmSelectDistrict f = new frmSelectDistrict(false);
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            province = f.GetSelectedDistrictCode();
                        }
                        else
                        {
                            return -1;
                        }
                    }
                }
                bool needRebuildChapterSubject = false;
                if (!rebuild)
                {
                    // needRebuildChapterSubject takes the result of ChapterFilesExists and is
                    // filled only when rebuild is false. It later picks which relation update
                    // overload runs.
                    needRebuildChapterSubject = datex.ChapterFilesExists(courseId);
                }

                // The file-based path is taken on rebuild or when ChapterFilesExists returned
                // false, and only if the SingleCourseMode app setting is exactly "single".
                // Otherwise control falls through to the database refresh.
                if (rebuild || (!needRebuildChapterSubject))
                {
                    if (ConfigurationSettings.AppSettings.Get("SingleCourseMode") == "single")
                    {
                        Subject.SubjectFileDownloader fileDownloader = new Subject.SubjectFileDownloader(this);
                        // The wait dialog opened here is not stopped on success. The status
                        // handler stops it once the downloader reports a status at or past
                        // UnzipStarting.
                        CreateProcessWaitDialog(0);
                        fileDownloader.DownloaderStatusChanged += new DownloaderMessageEventHandler(fileDownloader_DownloaderStatusChanged);

                        if (fileDownloader.DownloadCourseFile(courseId, courseType, province))
                        {
                            return 1;
                        }
                        else
                        {
                            StopProcessWaitDialog();
                            return 0;
                        }
                    }
                }

                string chgDate = string.Empty;

                bool needrebuildUI = false;
                bool hasupdate = false;

                // The connection is opened before the try. A failure to open leaves the method
                // with the exception, and neither the error message box nor the finally block that
                // closes the connection is reached.
                datex.Conn.Open();
                try
                {
                    // Chapters, outlines and videos are loaded with courseType + 10. The subject
                    // load further down passes courseType unchanged and takes rebuild before
                    // province. chgDate receives the server change date that is saved with each
                    // section.
                    DataTable tbl = datex.LoadCourseChapterIdNeedDownload(courseId, courseType + 10, province, rebuild, out chgDate);

                    if (tbl != null)
                    {
                        // A null table skips the whole section, even on rebuild. An empty table
                        // still enters it on rebuild, so old rows are deleted even when nothing
                        // new is fetched. The same shape repeats for outlines, videos and
                        // subjects.
                        if (tbl.Rows.Count > 0 || rebuild)
                        {
                            if (!runningInThread)
                            {
                                // ExitCurrentExamSubject only reports whether a simulation exam is
                                // open. Once one section sets needrebuildUI, later sections skip
                                // the check.
                                if (!needrebuildUI)
                                {
                                    needrebuildUI = this.ExitCurrentExamSubject(datex.Conn, false);
                                }
                            }
                            if (rebuild)
                            {
                                datex.DeleteCourseChapter(courseId, tbl);
                            }
                            if (tbl.Rows.Count > 0)
                            {
                                ///更新章节
                                DBCommandItemCollection cmditems = new DBCommandItemCollection();
                                // When the returned table has a column named "-1", the whole table
                                // is passed in one call. Otherwise each row's ChapterId is
                                // downloaded one at a time, all into the same command batch.
                                // Outlines and videos follow the same rule with OutlineId and
                                // VedioId.
                                if (tbl.Columns.Contains("-1"))
                                {
                                    datex.DownloadCourseChapter(tbl, ref cmditems);
                                }
                                else
                                {
                                    foreach (DataRow row in tbl.Rows)
                                    {
                                        datex.DownloadCourseChapter(Convert.ToInt32(row["ChapterId"]), ref cmditems);
                                    }
                                }
                                //保存最后修改日期
                                datex.UpdateCourseChapterChangeDate(courseId, chgDate, ref cmditems);

                                // The change-date command is added after the downloads, so it is
                                // written in the same UpdateLocalDBSimple call as the content it
                                // dates. An empty batch skips the write.
                                if (cmditems.Count > 0)
                                {
                                    datex.UpdateLocalDBSimple(cmditems);
                                }

                                // hasupdate is set whenever rows were fetched, whether or not any
                                // command was produced, and it becomes the method's 1 or 0 result.
                                hasupdate = true;
                            }
                        }
                    }

                    chgDate = string.Empty;
                    DataTable tblOutline = datex.LoadCourseOutlineIdNeedDownload(courseId, courseType + 10, province, rebuild, out chgDate);
                    if (tblOutline != null)
                    {
                        if (tblOutline.Rows.Count > 0 || rebuild)
                        {
                            if (!runningInThread)
                            {
                                if (!needrebuildUI)
                                {
                                    needrebuildUI = this.ExitCurrentExamSubject(datex.Conn, false);
                                }
                            }
                            if (rebuild)
                            {
                                datex.DeleteCourseOutline(courseId, tblOutline);
                            }
                            if (tblOutline.Rows.Count > 0)
                            {
                                ///更新大纲
                                DBCommandItemCollection cmditems = new DBCommandItemCollection();
                                if (tblOutline.Columns.Contains("-1"))
                                {
                                    datex.DownloadCourseOutline(tblOutline, ref cmditems);
                                }
                                else
                                {
                                    foreach (DataRow row in tblOutline.Rows)
                                    {
                                        datex.DownloadCourseOutline(Convert.ToInt32(row["OutlineId"]), ref cmditems);
                                    }
                                }
                                //保存最后修改日期
                                datex.UpdateCourseOutlineChangeDate(courseId, chgDate, ref cmditems);
                                if (cmditems.Count > 0)
                                {
                                    datex.UpdateLocalDBSimple(cmditems);
                                }
                                hasupdate = true;
                            }
                        }
                    }

                    chgDate = string.Empty;
                    DataTable tblVedio = datex.LoadCourseVedioIdNeedDownload(courseId, courseType + 10, province, rebuild, out chgDate);

                    if (tblVedio != null)
                    {
                        if (tblVedio.Rows.Count > 0 || rebuild)
                        {
                            if (!runningInThread)
                            {
                                if (!needrebuildUI)
                                {
                                    needrebuildUI = this.ExitCurrentExamSubject(datex.Conn, false);
                                }
                            }
                            if (rebuild)
                            {
                                datex.DeleteCourseVedio(courseId, tblVedio);
                            }
                            if (tblVedio.Rows.Count > 0)
                            {
                                ///更新视频
                                DBCommandItemCollection cmditems = new DBCommandItemCollection();
                                if (tblVedio.Columns.Contains("-1"))
                                {
                                    datex.DownloadCourseVedio(tblVedio, ref cmditems);
                                }
                                else
                                {
                                    foreach (DataRow row in tblVedio.Rows)
                                    {
                                        datex.DownloadCourseVedio(Convert.ToInt32(row["VedioId"]), ref cmditems);
                                    }
                                }
                                //保存最后修改日期
                                datex.UpdateCourseVedioChangeDate(courseId, chgDate, ref cmditems);
                                if (cmditems.Count > 0)
                                {
                                    datex.UpdateLocalDBSimple(cmditems);
                                }
                                hasupdate = true;
                            }
                        }
                    }

                    chgDate = string.Empty;

                    bool needDownloadSubject = false;

                    //科目更新
                    DataTable tblsbj = datex.LoadCourseSubjectIdNeedDownload(courseId, courseType, rebuild, province, out chgDate);

                    if (tblsbj != null)
                    {
                        if (tblsbj.Rows.Count > 0 || rebuild)
                        {
                            if (!runningInThread)
                            {
                                if (!needrebuildUI)
                                {
                                    needrebuildUI = this.ExitCurrentExamSubject(datex.Conn, false);
                                }
                            }
                            if (rebuild)
                            {
                                datex.DeleteCourseSubject(courseId, tblsbj);
                            }
                            if (tblsbj.Rows.Count > 0)
                            {
                                DBCommandItemCollection cmditems = new DBCommandItemCollection();
                                // Subjects are written from the whole table in one call rather
                                // than row by row. Fetching any rows also marks the subject
                                // details for download below.
                                datex.DownloadCourseSubjectSimple(courseId, tblsbj, ref cmditems);
                                //保存最后修改日期
                                datex.UpdateCourseSubjectChangeDate(courseId, chgDate, ref cmditems);
                                if (cmditems.Count > 0)
                                {
                                    datex.UpdateLocalDBSimple(cmditems);
                                }
                                needDownloadSubject = true;
                                hasupdate = true;
                            }
                        }
                    }

                    // When needRebuildChapterSubject is false, the two-argument overload runs
                    // unconditionally. Otherwise the three-argument one runs, directly if any
                    // section changed data.
                    if (!needRebuildChapterSubject)
                    {
                        //章节/课程——科目对应关系
                        datex.UpdateCourseChapterSubjectRelation(courseId, true);
                    }
                    else
                    {
                        if (hasupdate)
                        {
                            datex.UpdateCourseChapterSubjectRelation(courseId, courseType, true);
                        }
                        else
                        {
                            // With no earlier change, this call's bool result decides what
                            // happens. When it is true, the open-exam check runs, the relation
                            // update is repeated, and hasupdate makes the method return 1.
                            // Example: nothing new for chapters, outlines, videos or subjects, but
                            // this call returns true, so the result is 1 instead of 0.
                            if (datex.UpdateCourseChapterSubjectRelation(courseId, courseType, true))
                            {
                                if (!runningInThread)
                                {
                                    if (!needrebuildUI)
                                    {
                                        needrebuildUI = this.ExitCurrentExamSubject(datex.Conn, false);
                                    }
                                }
                                datex.UpdateCourseChapterSubjectRelation(courseId, courseType, true);

                                hasupdate = true;
                            }
                        }
                    }



                    if (!needDownloadSubject)
                    {
                        // Even with no subject rows fetched, the detail download still runs when
                        // SubjectForImageNotDown reports pending images for the course.
                        needDownloadSubject = datex.SubjectForImageNotDown(courseId);
                    }

                    if (needDownloadSubject)
                    {
                        if (needrebuildUI)
                        {
                            // needrebuildUI is true only if an exam form was found. That form is
                            // closed before the wait dialog opens for the detail download.
                            CloseExamPanel();
                        }
                        CreateProcessWaitDialog(courseId);
                        // On the calling thread, DownloadSubjectFullInfo re-enters
                        // lockDownSubject, which that thread already holds, so it runs at once. A
                        // new thread instead blocks on the lock until this method's lock block
                        // ends, after the finally block below has closed the connection and the
                        // exam forms.
                        if (runningInThread)
                        {
                            this.DownloadSubjectFullInfo(courseId);
                        }
                        else
                        {
                            Thread thd = new Thread(DownloadSubjectFullInfo);
                            thd.Start(courseId);
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Sections written before the exception stay written, so hasupdate may still
                    // yield 1 after the error box.
                    SystemLog.Log(SystemLog.eLOGLEVEL.ERROR, "下载更新错误" + ex.ToString());
                    MessageBox.Show("下载更新内容出现错误。请重新下载，如果不能解决再请与我们联系。"
                        , "下载更新失败");
                }
                finally
                {
                    datex.Conn.Close();

                    // Exam forms are closed here on every path through the try, whether or not one
                    // was found earlier.
                    CloseExamPanel();
                }
                bsuccess = hasupdate;
            }
            return bsuccess ? 1 : 0;
        }


        /// <summary>
        /// Maps downloader events onto the wait dialog. Each branch does nothing if
        /// waitform_process is null.
        /// </summary>
        void fileDownloader_DownloaderStatusChanged(object sender, DownloaderMessageEventArgs e)
        {
            if (e.Status == DownloaderMessageStatus.Progress)
            {
                if (waitform_process != null)
                {
                    waitform_process.StepProgress(e.Message);
                }
            }
            else if (e.Status == DownloaderMessageStatus.StatusMessage)
            {
                if (waitform_process != null)
                {
                    waitform_process.SetWaitInfo(e.Message);
                }
            }
            else if (e.Status == DownloaderMessageStatus.Exception || e.Status == DownloaderMessageStatus.ExceptionMessage)
            {
                if (waitform_process != null)
                {
                    waitform_process.StepException(e.Message);
                }
            }
            else if (e.Status == DownloaderMessageStatus.Completed)
            {
                if (waitform_process != null)
                {
                    waitform_process.StepComplete();
                }
            }
            else if (e.Status >= DownloaderMessageStatus.UnzipStarting)
            {
                ///解压开始
                try
                {
                    // The earlier branches are tested first, so this branch covers every status
                    // ordered at or after UnzipStarting that none of them matched. The chapter
                    // panel is reloaded on the UI thread, through Invoke when needed. Any
                    // exception from the reload is ignored, so the wait dialog below is still
                    // stopped.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new EventHandler(ReloadPanelChanpter), new object[] { this, new EventArgs() });
                    }
                    else
                    {
                        ReloadPanelChanpter(this, new EventArgs());
                    }
                }
                catch
                {
                }
                StopProcessWaitDialog();
            }
        }

        /// <summary>
        /// Takes courseId as object so it can be a ParameterizedThreadStart target. Loads the
        /// subjects needing full info into tblSubjectFullInfo and splits the work over MaxThread
        /// pooled workers plus one writer. It waits for all of them, then asks panTest to repair
        /// its subject list. Errors end in a message box, and downloadingSubject is cleared on
        /// every exit.
        /// </summary>
        private void DownloadSubjectFullInfo(object courseId)
        {
            lock (lockDownSubject)
            {
                ClientDataExchange datex = new ClientDataExchange(DatabaseType.MySql, Program.MachineId);

                try
                {
                    // The previous run's table is disposed before the field is replaced.
                    if (tblSubjectFullInfo != null)
                    {
                        tblSubjectFullInfo.Dispose();
                        tblSubjectFullInfo = null;
                    }
                    tblSubjectFullInfo = datex.GetSubjectFullInfoNeedUpdate((int)courseId);
                    // With no rows, the method returns before any flags are set or threads
                    // started. The finally below still stops the wait dialog.
                    if (tblSubjectFullInfo.Rows.Count == 0)
                    {
                        return;
                    }

                    // The SubjectId primary key lets rows be found by subject id with Rows.Find.
                    tblSubjectFullInfo.PrimaryKey = new DataColumn[] { tblSubjectFullInfo.Columns["SubjectId"] };
                    string tmpmsg = string.Empty;
                    Invoke(new EventHandler(delegate(Object a, EventArgs e)
                    {
                        // The progress bar maximum is set to the row count on the UI thread.
                        // Invoke blocks until this is done.
                        this.waitform_process.SetUpBarMax(tblSubjectFullInfo.Rows.Count);
                    }));

                    // dalupdatesubject is created once and kept for later runs. Only its
                    // connection is opened and closed on each run.
                    if (dalupdatesubject == null)
                    {
                        dalupdatesubject = new ClientDataExchange(DatabaseType.MySql, Program.MachineId);
                    }

                    // downloadingFullInfo stays true until every worker event is set, so it marks
                    // the span in which workers may still be running.
                    downloadingSubject = true;
                    downloadingFullInfo = true;

                    dalupdatesubject.Conn.Open();
                    try
                    {
                        // 创建进程事件。
                        AutoResetEvent startupDownload = new AutoResetEvent(false);
                        AutoResetEvent[] autoEvents = InitAutoResetEvent();

                        //开线程下载科目
                        var stateInfo = new WorkerThreadState
                                   {
                                       autoEvents = autoEvents,
                                       iCount = tblSubjectFullInfo.Rows.Count,
                                       iBlock = (int)Math.Ceiling((double)tblSubjectFullInfo.Rows.Count / (double)MaxThread),
                                   };

                        WaitCallback cb = null;
                        // iBlock is each worker's share, rounded up: 25 rows with MaxThread 4 give
                        // ceil(6.25) = 7. Each worker gets its index i as state. When there are
                        // fewer rows than workers, the surplus indexes are never queued, and their
                        // events are set here so WaitAll does not wait on them. For example, 2
                        // rows with MaxThread 4 sets events 2 and 3 directly.
                        for (int i = 0; i < MaxThread; i++)
                        {
                            if (i >= stateInfo.iCount)
                            {
                                autoEvents[i].Set();
                                continue;
                            }

                            if (cb == null)
                            {
                                // One delegate bound to stateInfo is shared by all workers, so
                                // they read the same counts and the same exceptionCount.
                                cb = new WaitCallback(stateInfo.MyWorkerThread);
                            }
                            ThreadPool.QueueUserWorkItem(cb, i);
                        }
                        // The database writer runs on the pool alongside the workers and is handed
                        // startupDownload, which the method waits on after the workers finish.
                        ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateSubjectFullInfoIntoDB), startupDownload);

                        // Order matters here. downloadingFullInfo is cleared only after all worker
                        // events are set, and only then does the method wait for the writer's
                        // startupDownload event.
                        WaitHandle.WaitAll(stateInfo.autoEvents);
                        downloadingFullInfo = false;
                        WaitHandle.WaitAll(new AutoResetEvent[] { startupDownload });
                        Invoke(new EventHandler(delegate(Object a, EventArgs e)
                        {
                            // The exception label shows the worker exception count followed by
                            // tmpmsg.
                            this.waitform_process.lblException.Text = string.Format("{0}{1}", stateInfo.exceptionCount.ToString(), tmpmsg);
                        }));
                    }
                    catch
                    {
                        // The rethrow sends the error to the outer catch, after the finally below
                        // closes the connection and stops the dialog.
                        throw;
                    }
                    finally
                    {
                        if (dalupdatesubject.Conn.State == ConnectionState.Open)
                        {
                            dalupdatesubject.Conn.Close();
                        }
                        Invoke(new EventHandler(delegate(Object a, EventArgs e)
                        {
                            StopProcessWaitDialog();
                        }));
                    }

                    // The subject list repair runs only when no exception occurred. When called
                    // off the UI thread, it is marshalled there through panTest.
                    if (panTest != null)
                    {
                        if (this.InvokeRequired)
                        {
                            panTest.Invoke(new EventHandler(panTest.RepairErrorSubjectListInThread), new object[] { this, new EventArgs() });
                        }
                        else
                        {
                            panTest.RepairErrorSubjectListInThread(this, new EventArgs());
                        }
                    }
                }
                catch
                {
                    // The wait dialog is stopped before the message box so the error is not hidden
                    // behind it. The box is shown on the UI thread: under Mono two threads drawing at
                    // once corrupt libgdiplus's font caches.
                    StopProcessWaitDialog();
                    BeginInvoke(new MethodInvoker(() => MessageBox.Show("下载更新科目内容出现错误。请重新下载，如果不能解决再请与我们联系。"
                        , "下载更新失败")));
                }
                finally
                {
                    // downloadingSubject is cleared here on every exit, including the early return
                    // for an empty table.
                    StopProcessWaitDialog();
                    downloadingSubject = false;
                }
            }
        }

        /// <summary>
        /// 课程内容更新前，结束正在进行的模拟考试；返回是否有考试需要关闭
        /// </summary>
        private bool ExitCurrentExamSubject(CLConnection conn, bool ask)
        {
            // Only reports whether any frmSimulationExam is among the open forms. conn and ask are
            // not read, and nothing is closed.
            foreach (Form f in Application.OpenForms)
            {
                if (f is Paper.frmSimulationExam)
                    return true;
            }
            return false;
        }

        private void CloseExamPanel()
        {
            // Iterates backwards because Close removes the form from OpenForms, which would shift
            // the indexes after it in a forward loop.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                if (Application.OpenForms[i] is Paper.frmSimulationExam)
                    Application.OpenForms[i].Close();
            }
        }
    }
}

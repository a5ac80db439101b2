/*
 * Runs the main form's home-page extras: a course context menu, a rotating system message line, a
 * rotating advertising picture with clickable links, and a cached list of simulation exam ids.
 * _initMessage starts three System.Threading timers whose callbacks run on pool threads. The
 * message and picture callbacks share one lock. Each reloads its DataTable from the helper every
 * hundred ticks, steps an index through the rows, and pushes the chosen row to the label or
 * picture box through Invoke. The picture box keeps its link in Text and its row index in Tag,
 * which picAD_Click and the next tick read back.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using CL.DAL;
using CL.Entity;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Global;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region
        #region
        private const string PromptInformation = "提示信息";

        /// <summary>
        /// The clicked item's Tag string picks the action, and any other Tag does nothing. The
        /// outer catch swallows every exception that the inner blocks let through.
        /// </summary>
        private void CourseMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonContextMenuItem item = sender as KryptonContextMenuItem;
                if (item == null)
                    return;
                string curKey = (string)item.Tag;
                switch (curKey)
                {
                    case "1":
                        try
                        {
                            // Tag "1" shows the host selection dialog. Only an OK result re-runs
                            // InitDownloadHost, and any exception from the dialog or the host
                            // setup is swallowed.
                            frmSelectHost frmhost = new frmSelectHost();
                            if (frmhost.ShowDialog() == DialogResult.OK)
                            {
                                // CloseFormId is emptied both before the call and in finally, so
                                // it ends empty even when InitDownloadHost throws.
                                Global.Program.GlobalSet.CloseFormId = string.Empty;
                                try
                                {
                                    InitDownloadHost();
                                }
                                catch { }
                                finally
                                {
                                    Global.Program.GlobalSet.CloseFormId = string.Empty;
                                }
                            }
                        }
                        catch
                        {
                        }
                        break;
                    case "2":
                        // Tag "2" re-downloads the current course. It is refused with a message
                        // when offline or while a subject download is running, and it needs a Yes
                        // confirmation.
                        if (!Program.IsOnline)
                        {
                            CLMsgBox.ShowBox(SelectSubjectPanel.NOTDOWNLOAD, PromptInformation);
                            return;
                        }
                        if (downloadingSubject)
                        {
                            CLMsgBox.ShowBox(SelectSubjectPanel.DOWNLOADING, PromptInformation);
                            return;
                        }
                        if (CLMsgBox.ShowYesNoBox(SelectSubjectPanel.CONFITM_UPDATECOURSE) != DialogResult.Yes)
                            return;

                        try
                        {
                            // The panels are reloaded only when the download returns 1. Any other
                            // result leaves them as they were, and hidden panels are not touched
                            // either way.
                            if (DownloadCourseChapterAndSubject(_curCourseId, _curCourseType, true, false) == 1)
                            {
                                if (this.panTest != null && this.panTest.Visible)
                                {
                                    panTest.LoadChapter(_curCourseId, _curCourseType, true);
                                }
                                if (this.panCollectList != null && this.panCollectList.Visible)
                                {
                                    // The filter keeps rows whose CLASS_ID appears in PicSound for
                                    // this course id and course type, with the collect key written
                                    // as its integer value. The next two calls differ only in that
                                    // key.
                                    this.panCollectList.InitSelectSubjectSlelctedList("curr.CLASS_ID in(select ClassId from PicSound where CourseId='" + _curCourseId + "'  and CourseType='" + _curCourseType + "' " +
                                                 " and TypeKey='" + (int)PicSoundTypeKey.collect + "') ", _curCourseId, _curCourseType);
                                }
                                if (this.panRemember != null && this.panRemember.Visible)
                                {
                                    this.panRemember.InitSelectSubjectSlelctedList("curr.CLASS_ID in(select ClassId from PicSound where CourseId='" + _curCourseId + "' and CourseType='" + _curCourseType + "'  " +
                                                " and TypeKey='" + (int)PicSoundTypeKey.remember + "') ", _curCourseId, _curCourseType);
                                }
                                if (this.panWrongList != null && this.panWrongList.Visible)
                                {
                                    this.panWrongList.InitSelectSubjectSlelctedList("curr.CLASS_ID in(select ClassId from PicSound where CourseId='" + _curCourseId + "' and CourseType='" + _curCourseType + "'  " +
                                             " and TypeKey='" + (int)PicSoundTypeKey.badhabit + "') ", _curCourseId, _curCourseType);
                                }
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Download errors are shown to the user here rather than swallowed by
                            // the outer catch.
                            CLMsgBox.ShowBox(ExceptionProc.GetExceptionMessage(ex), PromptInformation);
                        }

                        break;
                    default:
                        break;
                }

            }
            catch { }

        }
        #endregion

        #region 首页消息管理
        /// <summary>
        /// The picture box is shrunk to zero size so that ShowNextPhotoAD can treat a zero height
        /// as "not yet laid out" and place it from the settings on its first image.
        /// </summary>
        private void _initMessage()
        {
            //首页大图片
            this.picAD.Size = new Size(0, 0);

            //消息
            int interval = 20;
            this.lblSystemMsg.Text = string.Empty;
            dalMsg = new MessageHelper();
            // The default of 20 is replaced straight away by the helper's value, which is taken as
            // seconds (times 1000 below).
            interval = dalMsg.GetMessageInterval();
            int interval2 = dalMsg.GetImageInterval();
            // The message timer starts after one second and the picture timer at once. The
            // simulation log timer reuses the message interval. With a zero interval, a
            // System.Threading.Timer fires only once.
            t_checkmessage = new System.Threading.Timer(new TimerCallback(ShowNextMessgae), null, 1000, interval * 1000);
            t_checkphonead = new System.Threading.Timer(new TimerCallback(ShowNextPhotoAD), null, 0, interval2 * 1000);
            t_checksimulationlog = new System.Threading.Timer(new TimerCallback(ShowNextSimulationlog), null, 1000, interval * 1000);
        }
        //循环显示消息
        private void ShowNextMessgae(Object state)
        {
            // Runs on a timer thread. It skips the tick when offline, when no course is chosen and
            // the simulation message panel is showing, or when a course is chosen and the test
            // count panel is showing.
            if (Program.IsOnline == false)
                return;
            if (_curCourseId <= 0)
            {
                if (this.panMsgOfSimulation.Visible)
                    return;
            }
            else if (this.panTestcount.Visible)
            {
                return;
            }

            // The same lock guards the picture callback, so the two never touch dalMsg at the same
            // time.
            lock (lockMessge)
            {
                try
                {
                    // The first tick finds the count at 0 and loads the rows. The count then
                    // climbs to 100 over the next ticks, so the reload repeats every hundred ticks
                    // and restarts the rotation at index -1.
                    if (showMessageCount == 0 || showMessageCount >= 100)
                    {
                        //每100次重新读取库中数据  
                        if (tblMessageList != null)
                            tblMessageList.Dispose();
                        tblMessageList = (DataTable)dalMsg.GetMessage(_curCourseId);
                        this.showMessageIndex = -1;
                        showMessageCount = 0;
                    }
                    showMessageCount += 1;
                    if (tblMessageList != null && tblMessageList.Rows.Count > 0)
                    {
                        // With 3 rows the index goes -1 → 0 → 1 → 2, then 3 wraps to 0. An empty
                        // or null table leaves the label unchanged.
                        int curIndex = this.showMessageIndex, nextIndex = curIndex + 1;
                        if (nextIndex >= tblMessageList.Rows.Count)
                        {
                            nextIndex = 0;
                        }
                        // With one row, every tick after the first gives next = 0 = current, so
                        // the label is not set again.
                        if (curIndex != nextIndex)
                        {
                            DataRow drmsg = tblMessageList.Rows[nextIndex];
                            this.showMessageIndex = nextIndex;
                            // The label is created on the UI thread, so the text is set through
                            // Invoke, which blocks this thread until it is done.
                            this.Invoke(new EventHandler(delegate
                            {
                                this.lblSystemMsg.Text = (string)drmsg["Message"];
                            }));
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    LogLocal.WriteOperationLog(string.Format("{0}{1}", "循环显示消息出问题了", ExceptionProc.GetExceptionMessage(ex)));
                }
            }

        }
        //循环显示图片
        private void ShowNextPhotoAD(Object state)
        {
            if (Program.IsOnline == false)
                return;

            // Pictures rotate only while the home panel is visible. The message rotation has no
            // such check.
            if (this.panHome.Visible == false)
            {
                return;
            }

            lock (lockMessge)
            {
                try
                {
                    // This uses the same hundred-tick reload as the messages. Here the current
                    // index lives in picAD.Tag, and -1 again means "before the first row".
                    if (showPhotoADCount == 0 || showPhotoADCount >= 100)
                    {
                        //每100次重新读取库中数据  
                        if (tblImageList != null)
                            tblImageList.Dispose();
                        tblImageList = (DataTable)dalMsg.GetAdPhoto();
                        this.picAD.Tag = -1;
                        showPhotoADCount = 0;
                    }
                    showPhotoADCount += 1;
                    if (tblImageList != null && tblImageList.Rows.Count > 0)
                    {
                        // Convert.ToInt32 reads the boxed int that was stored in Tag.
                        int curIndex = Convert.ToInt32(this.picAD.Tag), nextIndex = curIndex + 1;
                        if (nextIndex >= tblImageList.Rows.Count)
                        {
                            nextIndex = 0;
                        }
                        if (curIndex != nextIndex)
                        {
                            DataRow drimg = tblImageList.Rows[nextIndex];
                            this.picAD.Tag = nextIndex;
                            // A row without image data still advances the index but leaves the
                            // previous picture and link in place.
                            if (drimg["ImgData"] != System.DBNull.Value)
                            {

                                // The picture box is laid out and filled on the UI thread,
                                // through Invoke as the message label is.
                                this.Invoke(new EventHandler(delegate
                                {
                                    // Only the first image finds Height at 0, so the layout
                                    // settings are read once. The second argument of each
                                    // GetIntValue call is its default.
                                    if (this.picAD.Height == 0)
                                    {
                                        CusSettingHelper cush = new CusSettingHelper();
                                        int iPicTop = cush.GetIntValue(CusSetKey.ADPhotoMargin_Top, 247);
                                        int iPicLeft = cush.GetIntValue(CusSetKey.ADPhotoMargin_Left, 8);
                                        int iPicWidth = cush.GetIntValue(CusSetKey.ADPhotoSize_Width, 396);
                                        int iPicHeight = cush.GetIntValue(CusSetKey.ADPhotoSize_Height, 71);
                                        int iPicStyle = cush.GetIntValue(CusSetKey.ADPhotoPosition_Style, 0);
                                        // Style 2 centres the box horizontally. A 1000-wide form
                                        // and a 396-wide picture give left = 302. A 480-wide form
                                        // gives 42, which is 50 or less, so left becomes 200.
                                        if (iPicStyle == 2)
                                        {
                                            iPicLeft = (this.Width - iPicWidth) / 2;
                                            if (iPicLeft <= 50)
                                            {
                                                iPicLeft = 200;
                                            }
                                        }
                                        this.picAD.Location = new Point(iPicLeft, iPicTop);
                                        this.picAD.Size = new Size(iPicWidth, iPicHeight);
                                        // Style 1 keeps the box at the top right when the form
                                        // resizes. Any style above 1 centres the image and anchors
                                        // to the top only, but only style 2 recomputes left.
                                        if (iPicStyle > 0)
                                        {
                                            if (iPicStyle == 1)
                                            {
                                                this.picAD.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
                                            }
                                            else
                                            {
                                                this.picAD.SizeMode = PictureBoxSizeMode.CenterImage;
                                                this.picAD.Anchor = ((AnchorStyles)(AnchorStyles.Top));
                                            }
                                        }
                                    }

                                    // Text holds the link address taken from ImgUrl2, which
                                    // picAD_Click reads back. An empty string means there is no
                                    // link.
                                    this.picAD.Text = DALUtil.GetNullableStr(drimg["ImgUrl2"]);
                                    this.picAD.Image = FileHelper.ByteToImage((byte[])drimg["ImgData"]);


                                    // The hand cursor shows only when the current picture has a
                                    // link.
                                    if (this.picAD.Text.Length > 0)
                                    {
                                        this.picAD.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        this.picAD.Cursor = Cursors.Default;
                                    }
                                }));
                            }
                        }
                    }

                }
                catch (System.Exception ex)
                {
                    LogLocal.WriteOperationLog(string.Format("{0}{1}", "循环显示图片出问题了", ExceptionProc.GetExceptionMessage(ex)));
                }
            }

        }
        /// <summary>
        /// The address is handed to Process.Start as the file name only if IsWebLink accepts it.
        /// Any failure is swallowed.
        /// </summary>
        private void picAD_Click(object sender, EventArgs e)
        {
            try
            {
                Process process;
                string curaddr = this.picAD.Text;//ShowNextPhotoAD()里面赋值...
                if (curaddr.Length > 0 && IsWebLink(curaddr))
                {
                    process = new Process();
                    process.StartInfo.FileName = curaddr;
                    process.Start();
                }
            }
            catch { }
        }

        private void lblSystemMsg_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                Process process;
                // A Tag that is not a string throws on the cast, and a null Tag throws on Length.
                // The empty catch swallows both.
                string curaddr = (string)(sender as Control).Tag;
                // The link is taken from the sender's Tag, not from its text. It is opened only
                // when it contains no "<" and also passes IsWebLink.
                if (curaddr.Length > 0 && curaddr.IndexOf("<") == -1 && IsWebLink(curaddr))
                {
                    process = new Process();
                    process.StartInfo.FileName = curaddr;
                    process.Start();
                }
            }
            catch { }
        }

        /// <summary>
        /// This accepts only absolute URIs with the http or https scheme. A host name without a
        /// scheme does not parse as absolute, so it is rejected, as are file and other schemes.
        /// </summary>
        private static bool IsWebLink(string address)
        {
            Uri uri;
            return Uri.TryCreate(address, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        #endregion

        #region  模拟考试
        /// <summary>
        /// The method does nothing for subclass 0 or for the subclass that was loaded last.
        /// preSubClassId_ShowLog records the last subclass handled.
        /// </summary>
        private void RefreshSimulationlogList(int subClassId)
        {
            if (subClassId != 0 && subClassId != preSubClassId_ShowLog)
            {
                // Going offline returns before the id is recorded, so a later call with the same
                // subclass tries again.
                if (Program.IsOnline == false)
                    return;
                if (dalCusMsg == null)
                    dalCusMsg = new CustomerRHelper();
                DataTable tblSimulationlogTemp = (DataTable)dalCusMsg.GetCustomerSimulationList(subClassId, string.Empty);
                // With no rows returned, the cached table is cleared, the subclass is recorded as
                // handled, and the index is reset.
                if (tblSimulationlogTemp == null || tblSimulationlogTemp.Rows.Count <= 0)
                {
                    if (tblSimulationlog != null)
                    {
                        tblSimulationlog.Clear();
                    }
                    preSubClassId_ShowLog = subClassId;
                    showSimulationlogIndex = -1;
                    return;
                }

                // Setting ExamId as the primary key throws if the returned rows repeat an ExamId.
                // That exception reaches the caller.
                tblSimulationlogTemp.PrimaryKey = new DataColumn[] { tblSimulationlogTemp.Columns["ExamId"] };
                // The first load builds the five-column cache keyed on ExamId. Each row gets empty
                // marks, CanPass 0 and the current subclass.
                if (tblSimulationlog == null)
                {
                    tblSimulationlog = new DataTable();
                    tblSimulationlog.Columns.Add("ExamId", typeof(long));
                    tblSimulationlog.Columns.Add("PassMark", typeof(System.String));
                    tblSimulationlog.Columns.Add("ExamMark", typeof(System.String));
                    tblSimulationlog.Columns.Add("CanPass", typeof(System.Int16));
                    tblSimulationlog.Columns.Add("SubClassId", typeof(System.Int16));
                    tblSimulationlog.PrimaryKey = new DataColumn[] { tblSimulationlog.Columns["ExamId"] };
                    foreach (DataRow drTemp in tblSimulationlogTemp.Rows)
                    {
                        tblSimulationlog.Rows.Add(new object[] { drTemp["ExamId"], string.Empty, string.Empty, 0, subClassId });
                    }
                }
                else
                {
                    // Later loads add only ExamIds not yet in the cache, found through the primary
                    // key. Rows from earlier subclasses stay until an empty result clears the
                    // table.
                    foreach (DataRow drTemp in tblSimulationlogTemp.Rows)
                    {
                        if (tblSimulationlog.Rows.Find(drTemp["ExamId"]) != null)
                            continue;
                        tblSimulationlog.Rows.Add(new object[] { drTemp["ExamId"], string.Empty, string.Empty, 0, subClassId });
                    }
                }

                // AcceptChanges marks the added rows as unchanged. The index goes back to -1, the
                // same "before the first row" value the message and picture rotations use.
                tblSimulationlog.AcceptChanges();
                preSubClassId_ShowLog = subClassId;
                showSimulationlogIndex = -1;
            }
        }




        #endregion
        #endregion
    }
}

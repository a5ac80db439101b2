/*
 * Runs the study-progress area of the main form: a rotating feed of simulation-exam records, a
 * panel showing the daily question-count target, a correct-rate medal, and course serial
 * registration. The feed, the done-count and the medal read their data away from the UI thread and
 * pass the results back to controls through BeginInvoke or CG.Invoke. lockMessge serialises feed
 * rotation, which shares tblSimulationlog and showSimulationlogIndex. The target panel keeps its
 * daily target in panTestcount.Tag, so RefreshTodayTestCount(true) must run before calls with
 * false can show anything.
 */
using System;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using CL.BLLClient;
using CL.Entity;
using CL.Utility;
using TALVITOR.ExamClient.Member;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.SerialCode;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        #region 每日做题量目标显示

        /// <summary>
        /// Shows the next entry of the simulation feed, one entry per call, and builds an entry's
        /// text only the first time it is shown. All label writes go through BeginInvoke, so this
        /// can be called from a non-UI thread.
        /// </summary>
        private void ShowNextSimulationlog(object state)
        {
            if (_curCourseId <= 0) return;
            // Nothing happens while the system label shows the not-started text. Once the label
            // shows the waiting text, every later call returns at the next check until some other
            // code changes that label.
            if (!this.lblSystemMsg.Text.Equals(CL.Utility.Strings.iniMessageOfNotStart))
            {
                if(this.lblSystemMsg.Text.Equals(CL.Utility.Strings.iniMessageOfWaiting))
                {
                    return;
                }
                // The lock keeps concurrent calls from interleaving the refresh, the index update
                // and the row edits below.
                lock (lockMessge)
                {
                    try
                    {
                        this.RefreshSimulationlogList(this._curSubClsssId);
                        // With no rows, the label is switched to the waiting text, which also
                        // stops later calls at the check above.
                        if (tblSimulationlog == null || tblSimulationlog.Rows.Count == 0)
                        {
                            this.BeginInvoke(new EventHandler(delegate
                            {
                                this.lblSystemMsg.Text = CL.Utility.Strings.iniMessageOfWaiting;
                            }));
                            return;
                        }
                        int oldIndex = showSimulationlogIndex;
                        showSimulationlogIndex++;

                        // The index wraps around, so with 3 rows it goes 0, 1, 2, 0 and so on.
                        if (showSimulationlogIndex >= tblSimulationlog.Rows.Count)
                        {
                            showSimulationlogIndex = 0;
                        }

                        //如果是同一条说明没有变化
                        if (oldIndex == showSimulationlogIndex)
                        {
                            return;
                        }
                        DataRow dr = tblSimulationlog.Rows[showSimulationlogIndex];

                        //如果没有内容，则更新内容
                        if (Ext.ToString(dr["Content"]).Length == 0)
                        {
                            DataTable tbl = dalCusMsg.GetSimulationLog(Ext.ToInt(dr["Qid"]));
                            if (tbl.Rows.Count == 0)
                            {
                                this.BeginInvoke(new EventHandler(delegate
                                {
                                    this.lblSystemMsg.Text = CL.Utility.Strings.iniMessageOfWaiting;
                                }));
                                return;
                            }
                            DataRow drc = tbl.Rows[0];
                            // Elapsed minutes from LxDateTime to local now. A negative result
                            // means the local clock is behind, so the difference is taken again
                            // against the server time.
                            int diff = TypeConvert.DateDiff(TypeConvert.DatePartEnum.Minute, Convert.ToString(drc["LxDateTime"]), Convert.ToString(DateTime.Now));
                            if (diff < 0)
                            {
                                string tmp = (string)dalCusMsg.GetServerTime();
                                diff = TypeConvert.DateDiff(TypeConvert.DatePartEnum.Minute, Convert.ToString(drc["LxDateTime"]), tmp);
                            }
                            StringBuilder value = new StringBuilder();
                            // Age is bucketed into minutes, whole hours or days. For example, 150
                            // minutes gives 2 hours, and 5000 minutes gives 3 days, which is
                            // capped to 2.
                            if (diff < 60)
                            {
                                value.Append(string.Concat(diff.ToString(), Strings.minFrom));
                            }
                            else if (diff < 60 * 24)
                            {
                                value.Append(string.Concat((diff / 60).ToString(), Strings.hourFrom));
                            }
                            else
                            {
                                int day = diff / 60 / 24;
                                if (day > 2) day = 2;
                                value.Append(string.Concat(day.ToString(), Strings.dayFrom));
                            }
                            value.Append(drc["UserHeaderPic"]);
                            value.Append("：");
                            value.Append(drc["NickName"]);
                            value.Append("<br/>");
                            value.Append(Ext.ToDateTime(drc["LastSimulation_DateTime"]).ToString("yyyy-MM-dd HH:mm:ss"));
                            value.Append("   ");
                            dr["Lxcount"] = 1; //用来记录是否显示过
                            if (Ext.ToDecimal(drc["LastSimulation_score"]) > 0)
                            {
                                // Ratio of total score to exam score. For example, 45 out of 100
                                // gives 0.45, which prints as 45% through the "0%" format.
                                decimal tmprate = Ext.ToDecimal(drc["AllSimulation_score"]) / Ext.ToDecimal(drc["ExamScore"]);
                                if (tmprate >= 1)
                                {
                                    value.Append(Strings.tcOver);
                                }
                                else if (tmprate > 0)
                                {
                                    value.Append(string.Concat(Strings.tcOverStar, tmprate.ToString("0%")));
                                    value.Append(Strings.tcOverTail);
                                    dr["Lxcount"] = 2; //显示订阅
                                }
                                else
                                {
                                    value.Append(string.Concat(Strings.tcOverSub, Ext.ToDecimal(tmprate * 100).ToString("0%")));
                                    value.Append(Strings.ytc);
                                }
                            }
                            else
                            {
                                value.Append(Strings.ytc);
                            }
                            // Writes the fetched fields back into the feed row so the cached entry
                            // keeps its picture and text.
                            dr["UserHeaderPic"] = drc["UserHeaderPic"];
                            dr["Content"] = value.ToString();
                        }
                        // dr is captured by the closure, so the label gets the row's Content as it
                        // is when the delegate runs on the UI thread.
                        this.BeginInvoke(new EventHandler(delegate
                        {
                            this.lblMsgOfSimulation.Text = dr["Content"].ToString();
                        }));
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the log dialog only when the feed label's Tag holds non-empty text. The question
        /// id comes from lblFlagOfSimulation.Tag.
        /// </summary>
        private void lblMsgOfSimulation_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.lblMsgOfSimulation.Tag == null) return;
                string log = lblMsgOfSimulation.Tag.ToString();
                if (log.Length == 0) return;
                int qid = Ext.ToInt(lblFlagOfSimulation.Tag);
                frmShowSimulationLog f = new frmShowSimulationLog(qid, log);
                // Skips ShowDialog when the form has already been disposed during construction.
                if (f.IsDisposed) return;
                f.ShowDialog();
            }
            catch
            {
            }
        }

        private void picShowTestCount_Click(object sender, EventArgs e)
        {
            // The panel must be made visible before the refresh, because RefreshTodayTestCount
            // returns at once while the panel is hidden.
            this.panTestcount.Visible = true;
            this.lblSystemMsg.Visible = false;
            this.RefreshTodayTestCount(true);//刷新数据
        }

        private void picShowMessage_Click(object sender, EventArgs e)
        {
            this.lblSystemMsg.Visible = true;
            this.panTestcount.Visible = false;
            this.ShowNextMessgae(null);
        }

        private void btnSetTestCountOneDay_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSetTestCountOneDay f = new frmSetTestCountOneDay(this._curCourseId);
                if (f.IsDisposed) return;
                // A confirmed dialog re-reads the target with firstRead so the cached Tag value is
                // replaced.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.RefreshTodayTestCount(true);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新今日目标做题数
        /// </summary>
        public void RefreshTodayTestCount(bool firstRead)
        {
            // When the panel is hidden, nothing is fetched.
            try
            {
                if (this.panTestcount.Visible == false)
                {
                    return;
                }
                // firstRead reads the target from the data layer and caches it in
                // panTestcount.Tag. Otherwise the cached value is used, and a target of 0 means no
                // done-count is fetched.
                if (firstRead)
                {
                    CourseHelper dal = new CourseHelper();
                    int tmpcount = dal.GetTodayOfTestCount(this._curCourseId);
                    panTestcount.Tag = tmpcount;
                    if (tmpcount == 0)
                    {
                        lblTestCountMessage.Text = Strings.message1;
                        return;
                    }
                }
                else if (Ext.ToInt(this.panTestcount.Tag) == 0)
                {
                    return;
                }
                //启动线程读取做题总数
                Thread td = new Thread(new ParameterizedThreadStart(RefreshTodayTestCountInThread));
                td.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 线程读取今日做题数
        /// </summary>
        /// <param name="state"></param>
        private void RefreshTodayTestCountInThread(object state)
        {
            try
            {
                CourseHelper dal = new CourseHelper();
                // Counts the questions done today, passing the local date in yyyy-MM-dd form.
                int testcount = dal.GetTodayOfTestCountInDid(this._curCourseId, DateTime.Now.ToString("yyyy-MM-dd"));
                int totalcount = 0;
                CG.Invoke(() =>
                {
                    totalcount = Ext.ToInt(this.panTestcount.Tag);
                    // message1 gets the remaining count. If done reaches the target, message2 with
                    // the done count replaces it. For example, a target of 50 with 20 done shows
                    // 30, while 55 done shows message2 with 55.
                    this.lblTestCountMessage.Text = string.Format(Strings.message1, (totalcount - testcount));
                    if (testcount >= totalcount)
                    {
                        this.lblTestCountMessage.Text = string.Format(Strings.message2, testcount);
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新专题正确率
        /// </summary>
        public void RefreshSubjectCorrectRate()
        {
            // Each call starts a separate thread. The medal image is updated when that thread
            // finishes.
            new Thread(new ParameterizedThreadStart(RefreshSubjectCorrectRateInThread)).Start();
        }

        private void RefreshSubjectCorrectRateInThread(object state)
        {
            try
            {
                CourseHelper dal = new CourseHelper();
                int tcount = 0; //做题数
                int ncount = 0; //对题数
                dal.GetDoSubjectCorrectRate(this._curCourseId,this._curCourseType, out tcount, out ncount);
                decimal rate = 0;
                // The guard avoids dividing by zero. For example, 30 correct out of 40 done gives
                // a rate of 75.
                if (tcount > 0 && ncount > 0)
                {
                    rate = ncount * 100m / tcount;
                }
                //在界面上显示
                this.BeginInvoke(new EventHandler(delegate
                {
                    // A rate of 60 or more gets gold, 20 or more silver, 1 or more bronze, and
                    // anything lower gray. For example, 0.5 shows gray.
                    picMedal.Image = rate >= 60 ? Properties.Resources.medal_gold_2 : rate >= 20 ? Properties.Resources.medal_silver_2 : rate >= 1 ? Properties.Resources.medal_bronze_2 : Properties.Resources.medal_gray_2;
                    picMedal.Visible = true;
                }));
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        #endregion
        private void picMedal_Click(object sender, EventArgs e)
        {
            // The refresh runs on its own thread while the modal dialog below opens, so the medal
            // may change while the dialog is shown.
            RefreshSubjectCorrectRate();
            frmShowMedal f = new frmShowMedal(this._curCourseId, this._curCourseType);
            if (f.IsDisposed) return;
            f.ShowDialog();
        }

        /// <summary>
        /// 注册课程序列号
        /// </summary>
        private void RegistCourse()
        {
            // Registration requires a logged-in customer and a course type greater than zero, and
            // shows a dialog otherwise. A missing course id returns without any message.
            if (LoginCertificate.CustomerID <= 0)
            {
                DialogExt.Show(Strings.message3, Strings.message4);
                return;
            }
            if (this._curCourseType <= 0)
            {
                DialogExt.Show(Strings.message5, Strings.message4);
                return;
            }
            if (this._curCourseId <= 0) return;
            try
            {
                CourseHelper dal = new CourseHelper();
                string coursename = (string)dal.GetCourseName(this._curCourseId);

                SerialCode.frmRegister f = new SerialCode.frmRegister(this._curCourseId, coursename);
                if (f.IsDisposed) return;
                // On a successful registration the current course is selected again so it reloads.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.SelectCourse(this._curCourseId);
                }
            }
            catch (Exception)
            {
                DialogExt.Alert(Strings.message6, Strings.message7);
            }
        }

        //加载一个课程时初始化下载信息
        internal void InitDownloadHost()
        {
            // Forwards to the three-argument overload with zero and empty strings.
            this.InitDownloadHost(0, string.Empty, string.Empty);
        }

    }
}

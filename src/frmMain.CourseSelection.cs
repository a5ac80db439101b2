/*
 * Switches the main form from the course list to one selected course. SelectCourse checks this
 * machine's registration for the course and may open a registration dialog. It then downloads the
 * course's chapters and subjects and calls ShowCoursePage, which lays out panExam and the tab
 * buttons. ShowPanelInExamPanel creates each child panel on first use and keeps only one visible
 * inside panExam. The shared fields _curCourseId, _curCourseType and IsBook are set in
 * SelectCourse before the page is shown, and the panels read them; btnHome goes back to the course
 * list, and _initThread starts two periodic background timers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.DBUtility;
using TALVITOR.ExamClient.Forms;
using CL.BLLClient;
using CL.Entity;
using TALVITOR.ExamClient.SerialCode;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// Reads _curCourseId and IsBook, so SelectCourse assigns both before calling this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowCoursePage()//根据课程Id显示课程界面
        {
            this.showMessageCount = 0;
            this.lblSystemMsg.Text = string.Empty;
            ShowTitleBackgroundImageMode = 1;
            InitTitleImage();
            // Fills Program.lstSubjectType, passed by ref, with the subject types of the current
            // course before any panel is loaded.
            _courseHelper.LoadCourseSubjectTypeList(_curCourseId, ref Program.lstSubjectType);
            this.Text = (string)_courseHelper.GetCourseName(_curCourseId);
            DrawTitle = true;

            // A regular course opens panel 1 and a book opens panel 3; the checked button set in
            // the loop below matches that choice.
            if (!this.IsBook)
            {
                ShowPanelInExamPanel(1, string.Empty);
            }
            else
            {
                ShowPanelInExamPanel(3, string.Empty);
            }

            // panExam takes panHome's bounds and is brought to the front, so it covers the home
            // area; SelectCourse hides panHome only after this whole page is built.
            this.panExam.Location = panHome.Location;
            this.panExam.Size = panHome.Size;//调整界面大小
            this.panExam.BringToFront();
            panExam.Visible = true;
            picAD.Visible = false;
            panBottom1.Visible = true;
            panBottom0.Visible = false;
            // The right-hand logo is shown only when an image is loaded into it.
            if (this.picLogoRight.Image != null)
            {
                picLogoRight.Visible = true;
            }
            picLogo.Visible = false;

            //显示相关按钮
            for (int i = 0; i <= 9; i++)
            {
                // Buttons are looked up by the names chk0 to chk9. A name with no matching
                // control is skipped.
                var ctrl = this.Controls["chk" + i.ToString()];
                if (ctrl == null)
                {
                    continue;
                }
                // For a regular course every found button is shown. Button 3 is relabeled and
                // moved to picLogo.Right + 250, and button 1 is checked. For a book only buttons 0
                // and 3 stay visible, with button 3 at picLogo.Right + 90 and checked.
                if (!this.IsBook)
                {
                    ctrl.Visible = true;
                    if (i == 3)
                    {
                        ctrl.Left = picLogo.Right + 10 + 240;
                        ctrl.Text = "课程大纲";
                    }
                    else if (i == 1)
                    {
                        (ctrl as KryptonCheckButton).Checked = true;
                    }
                }
                else if (i == 0)
                {
                    ctrl.Visible = true;
                }
                else if (i == 3)
                {
                    ctrl.Visible = true;
                    ctrl.Left = picLogo.Right + 10 + 80;
                    ctrl.Text = "图书速查";
                    (ctrl as KryptonCheckButton).Checked = true;
                }
                else
                {
                    ctrl.Visible = false;
                }
            }

            // btnHome_Click compares against this exact text to decide what the button does.
            this.btnHome.Text = "重选课程";
            this.Refresh();
        }

        /// <summary>
        /// Most index values create their panel lazily on first call, add it to panExam anchored on
        /// all four sides, and then reload it for the current course on every call. Cases 0, 5 and
        /// 9 leave c null, so the panel shown in panExam stays as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPanelInExamPanel(int index, string para)
        {
            Control c = null;
            switch (index)
            {
                case 0:
                    // Case 0 returns to the home page only after the user confirms with Yes.
                    if (MessageBox.Show("即将退出系统，请确认？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        ShowHomePage();
                    }
                    break;
                case 1:
                    if (panMyCenter == null)
                    {
                        panMyCenter = new MyCenterPanel();
                        // panTest is taken from the new panMyCenter once, when that panel is first
                        // created.
                        panTest = panMyCenter.TestPanel;
                        panExam.Controls.Add(panMyCenter);
                        panMyCenter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panMyCenter;
                    // For the same course id and type only the chapter progress is reloaded. Any
                    // change, for example from course 5 to course 6, triggers a full LoadChapter.
                    if (panMyCenter.CourseId == _curCourseId && panMyCenter.CourseType == _curCourseType)
                    {
                        panMyCenter.LoadMyProcessOfChapter();
                    }
                    else
                    {
                        panMyCenter.LoadChapter(_curCourseId, _curCourseType);
                    }
                    break;
                case 2:
                    if (panSimulationList == null)
                    {
                        panSimulationList = new SimulationListPanel();
                        panExam.Controls.Add(panSimulationList);
                        panSimulationList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panSimulationList;
                    panSimulationList.LoadChapter(_curCourseId, _curCourseType);
                    break;
                case 3:
                    if (panOutline == null)
                    {
                        panOutline = new CourseOutlinePanel();
                        panExam.Controls.Add(panOutline);
                        panOutline.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panOutline;
                    panOutline.LoadOutlineList(_curCourseId, _curCourseType);
                    break;
                case 4:
                    if (panWrongList == null)
                    {
                        // The wrong-answer list and the collected list (case 6) share
                        // SelectSubjectPanel and differ only in the constructor argument, 0 here
                        // and 1 there.
                        panWrongList = new SelectSubjectPanel(0);
                        panExam.Controls.Add(panWrongList);
                        panWrongList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panWrongList;
                    panWrongList.RefreshData(_curCourseId, _curCourseType);
                    break;
                case 5:
                    ShowEbbinghaus();
                    break;
                case 6:
                    if (panCollectList == null)
                    {
                        panCollectList = new SelectSubjectPanel(1);
                        panExam.Controls.Add(panCollectList);
                        panCollectList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panCollectList;
                    panCollectList.RefreshData(_curCourseId, _curCourseType);
                    break;
                case 7:
                    if (panVedio == null)
                    {
                        panVedio = new CourseVedioPanel();
                        panExam.Controls.Add(panVedio);
                        panVedio.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panVedio;
                    panVedio.LoadVedioList(_curCourseId, _curCourseType);
                    break;
                case 8:
                    if (panExchange == null)
                    {
                        panExchange = new ExchangeDataPanel();
                        panExam.Controls.Add(panExchange);
                        panExchange.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    }
                    c = panExchange;
                    panExchange.LoadPanel(_curCourseId, _curCourseType);
                    break;
                case 9:
                    SetSubjectFont();
                    break;
            }

            // The chosen panel is stretched to fill panExam and raised. Every other child of
            // panExam is then hidden, so exactly one panel stays visible.
            if (c != null)
            {
                c.Location = new Point(0, 0);
                c.Size = new Size(panExam.Width, panExam.Height);
                c.Visible = true;
                c.BringToFront();
                foreach (Control i in this.panExam.Controls)
                {
                    if ((i as Control) != c)
                    {
                        i.Visible = false;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnHome_Click(object sender, EventArgs e)
        {
            // The button text doubles as a mode flag. Once a course page is open, "重选课程" takes
            // the user back to the course list; on the home page the button opens the home page link.
            if (this.btnHome.Text == "重选课程")
            {
                ShowHomePage();
            }
            else if (this.lnkHomePage.Text.Length > 0)
            {
                // An exception from Process.Start is caught and ignored, so a link that cannot be
                // opened gives no feedback.
                try
                {
                    Process.Start(this.lnkHomePage.Text);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Flow: find the machine id, query registration, optionally register, record the course,
        /// check member login, download the data, then show the page. Any exception in these steps
        /// reaches the outer catch, which shows a network error and returns -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int SelectCourse(int courseId)//返回码值：1.成功；-1系统异常；-2退出登录。根据courseId下载课程相关信息(频道，题目知识点章节等)。注：不包括必考点，易错点
        {
            #region 新方法判断本机注册状态
            try
            {
                InitDownloadHost();

                // The machine id is computed once and cached in Program.MachineId. An empty result
                // means neither a disk serial nor a CPU code could be read.
                if (Program.MachineId.Length == 0)
                {
                    Program.MachineId = GetHDID();//获取机器码
                    if (Program.MachineId.Length == 0)
                    {
                        MessageBox.Show("读取不到硬盘序列号，无法注册！", "系统提示");
                        return -1;
                    }
                }
                SerialCodeHelper sc = new SerialCodeHelper();
                // A negative result means failure: -2 is handled as not registered, and any other
                // negative value as a failed query. A result of zero or more continues below and
                // later becomes the course type.
                int registed = sc.GetIsSerialCodeExists(courseId, Program.MachineId);

                if (registed < 0)
                {
                    if (registed == -2)
                    {
                        // If the user answers No, the code falls through to return -1. A failed
                        // TryRegister returns -2 instead.
                        if (MessageBox.Show("抱歉，您还未注册，无法使用系统。\r\n是否立即注册？", "系统提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (TryRegister(courseId))
                                registed = 1;
                            else
                                return -2;
                        }
                    }
                    else
                    {
                        MessageBox.Show("查询本机注册状态失败，请重试！", "系统提示");
                    }
                    return -1;//无法使用系统
                }

                //本机注册状态查询成功    1.已经注册     0.未注册
                if (Program.IsOnline && registed > 0)
                {
                    string s = (string)sc.GetSubmitForCodeData(courseId, Program.MachineId);
                    if (s.Length > 0)
                        if (MessageBox.Show("课程申请码" + s + "已提交，无法再次注册！\r\n退出登录，更换账号，再次注册。\r\n退出登录，请到 文件(F) > 学员登录/更换 重新登录。", "系统提示") == DialogResult.Yes)
                        {
                            if (TryRegister(courseId))
                                registed = 1;
                            else
                                return -2;
                        }
                }
                #endregion
                // The registration result is stored as _curCourseType, which ShowPanelInExamPanel
                // passes to every panel it loads.
                _curCourseId = courseId;
                _curCourseType = registed;
                CourseHelper courseHelper = new CourseHelper();
                int curCourseTypeId = courseHelper.GetCourseTypeId(courseId);
                // IsBook is true only when the course type id equals 14. It decides the button
                // layout and the start panel in ShowCoursePage and whether the member check below
                // runs.
                this.IsBook = (curCourseTypeId == 14);

                // With no logged-in user while online, a non-book course must pass
                // TryRegisterMember, and a book course skips this check.
                if (LoginInformation.LoginUserId == 0 && Program.IsOnline)
                {
                    if (!this.IsBook)
                    {
                        if (!TryRegisterMember(registed))//不能提交课程申请码
                        {
                            return -1;//无法登录系统
                        }
                    }
                }

                // On -1 the current course id and type are reset to 0, so the form keeps no
                // half-selected course.
                int cid = DownloadCourseChapterAndSubject(courseId, registed, false, false);
                if (cid == -1)
                {
                    _curCourseId = 0;
                    _curCourseType = 0;
                    return -1;//无法使用系统
                }

                try
                {
                    // The page is built before panHome is hidden, and the counters, rates and
                    // Ebbinghaus data are refreshed in between. An exception is rethrown to the
                    // outer catch, and the finally block still restores the default cursor.
                    ShowCoursePage();//需要先测试与服务器的联系
                    RefreshTodayTestCount(true);
                    RefreshSubjectCorrectRate();
                    this.LoadEbbinghaus();
                    panHome.Visible = false;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "。\r\n无法连接远程数据库服务器，请检查本机网络是否正常！", "系统提示");
                return -1;// 无法使用系统
            }
        }
        /// <summary>
        /// 注册本机使用该课程
        /// </summary>
        /// <param name="courseId"></param>
        /// <returns>true：能登录系统，注册成功；false：无法登录系统</returns>
        /// <summary>
        /// 硬盘序列号；读不到时（非 Windows）用本机的 CPU 标识
        /// </summary>
        private string GetHDID()
        {
            // SelectCourse treats an empty value from this method as a machine that cannot be
            // registered.
            string id = AppFun.GetDiskSerialNumber();
            return id.Length > 0 ? id : Program.GetCPUCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool TryRegister(int courseId)
        {
            #region 新方法  注册
            // The course name comes from the database and is passed to the registration dialog,
            // which is shown modally.
            CourseHelper ch = new CourseHelper();
            string curCourseName = (string)ch.GetCourseName(courseId);

            //开始注册
            frmRegister registerForm = new frmRegister(courseId, curCourseName);
            // A form that is already disposed right after construction counts as failure and is
            // never shown.
            if (registerForm.IsDisposed)
            {
                return false;
            }
            // Only DialogResult.OK counts as a successful registration; closing or cancelling the
            // dialog returns false.
            if (registerForm.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            else
            {
                return true;
            }
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearControls(Control parentControl)
        {
            // The loop runs from the last index down because each Remove shifts the later
            // controls' indices. KryptonBorderEdge controls are kept, and every other child is
            // removed and disposed.
            for (int i = parentControl.Controls.Count - 1; i >= 0; i--)
            {
                Control c = parentControl.Controls[i];
                if (c is KryptonBorderEdge)
                {
                    continue;
                }
                parentControl.Controls.Remove(c);
                c.Dispose();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _initThread()
        {
            // Both transfer flags are cleared before the timers are created.
            uploading = false;
            downloading = false;

            // The upload timer first fires after 20000 ms (20 s) and then every 300000 ms (5 min).
            // The network check fires at once and then every 5 minutes. Both callbacks run on
            // thread-pool threads with a null state object.
            t_upload = new System.Threading.Timer(new TimerCallback(UploadMyDataToServer), null, 20000, 300000);
            t_checknet = new System.Threading.Timer(new TimerCallback(CheckIsOnline), null, 0, 300000);
        }
    }
}

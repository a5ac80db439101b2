/*
 * Progress window for one course. The constructor shows the course name. Callers start a phase
 * through the Start-based methods, advance it with AddProcessValue or StepProgress, and report
 * status through the text setters. Every change passes through Run, which uses BeginInvoke from
 * another thread, so updates are queued in order and never block the caller. Calls made after the
 * form is disposed are dropped.
 */
using System;
using System.Windows.Forms;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Common
{
    /// <summary>
    /// 课程下载进度窗口。下载线程也会调用这些方法，所以界面改动都转到窗口线程执行。
    /// </summary>
    public partial class WaitDialogFormHadProgress : Form
    {
        public WaitDialogFormHadProgress(int courseId)
        {
            InitializeComponent();
            // If the name lookup fails, the topic stays blank and the window still opens.
            try
            {
                lblTopic.Text = Convert.ToString(new CourseHelper().GetCourseName(courseId));
            }
            catch
            {
            }
        }

        private void Run(MethodInvoker action)
        {
            // Checked first because BeginInvoke on a disposed form throws.
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }

        private void Start(int maximum, string info)
        {
            Run(delegate
            {
                // Keeping the maximum at 1 or more keeps the bar valid when the count is 0 or
                // negative.
                barProgress.Maximum = Math.Max(1, maximum);
                barProgress.Value = 0;
                lblInfo.Text = info;
            });
        }

        public void SetUpBarMax(int count)
        {
            Start(count, "正在下载试题...");
        }

        public void StartDownloadSubject(int totalCount)
        {
            Start(totalCount, "正在下载课程数据...");
        }

        public void StartInstallSubject(int totalCount)
        {
            Start(totalCount, "正在安装课程数据...");
        }

        public void AddProcessValue(int addValue)
        {
            Run(delegate
            {
                // Clamped to Maximum so an overshooting count fills the bar instead of throwing:
                // Maximum 10, Value 8 and addValue 5 give 10.
                barProgress.Value = Math.Min(barProgress.Maximum, barProgress.Value + addValue);
            });
        }

        public void FinishDownloadSubject()
        {
            StepComplete();
        }

        /// <summary>
        /// One step of unknown length: the bar moves on and starts over when it is full.
        /// </summary>
        public void StepProgress(object message)
        {
            Run(delegate
            {
                // With Maximum 3, starting at 0, the values go 1, 2, 3, 0, 1.
                barProgress.Value = barProgress.Value >= barProgress.Maximum ? 0 : barProgress.Value + 1;
                lblInfo.Text = Convert.ToString(message);
            });
        }

        public void SetWaitInfo(object message)
        {
            Run(delegate
            {
                lblInfo.Text = Convert.ToString(message);
            });
        }

        public void StepException(object message)
        {
            Run(delegate
            {
                lblException.Text = Convert.ToString(message);
            });
        }

        public void StepComplete()
        {
            Run(delegate
            {
                // Fills the bar from any value; FinishDownloadSubject ends the same way.
                barProgress.Value = barProgress.Maximum;
                lblInfo.Text = "完成";
            });
        }
    }
}

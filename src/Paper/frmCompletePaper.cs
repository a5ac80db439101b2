/*
 * Shows the score and time taken for a submitted paper.
 */
using System;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Paper
{
    /// <summary>
    /// 交卷成绩：“查看答案”返回 OK（继续查看试卷），“退出考试”返回 Cancel
    /// </summary>
    public partial class frmCompletePaper : BaseDialogForm
    {
        public frmCompletePaper(decimal totalScore, int useTotalSecond)
        {
            InitializeComponent();
            lblScore.Values.Text = "您的得分：" + totalScore.ToString("0.##") + "分";
            // Negative seconds are clamped to zero, and 3725 seconds displays as 01:02:05. The
            // score uses "0.##", so 85.50 prints as 85.5.
            lblTime.Values.Text = "考试用时：" + TimeSpan.FromSeconds(Math.Max(0, useTotalSecond)).ToString(@"hh\:mm\:ss");
        }
    }
}

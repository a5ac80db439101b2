using System;
using System.Windows.Forms;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 设置课程的每日做题目标，0 表示不设目标
    /// </summary>
    public partial class frmSetTestCountOneDay : BaseDialogForm
    {
        private int _courseId;

        public frmSetTestCountOneDay(int courseId)
        {
            InitializeComponent();
            _courseId = courseId;
            try
            {
                numTestCount.Value = Math.Min(numTestCount.Maximum, Math.Max(0, new CourseHelper().GetTodayOfTestCount(courseId)));
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
                Dispose();
            }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                new CourseHelper().SetTodayOfTestCount(_courseId, (int)numTestCount.Value);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}

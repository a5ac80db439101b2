using System;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 计时提示窗体：倒计时 time 秒后自动关闭，点“确定”立即关闭
    /// </summary>
    public partial class frmTimeWaitBox : BaseDialogForm
    {
        private int _leftSecond;

        public frmTimeWaitBox(string message, int time)
        {
            InitializeComponent();
            lblMessage.Values.Text = message;
            _leftSecond = time;
            ShowLeftSecond();
            timerWait.Enabled = true;
        }

        private void ShowLeftSecond()
        {
            lblTime.Values.Text = _leftSecond.ToString() + "秒后自动关闭";
        }

        private void timerWait_Tick(object sender, EventArgs e)
        {
            _leftSecond--;
            if (_leftSecond > 0)
            {
                ShowLeftSecond();
                return;
            }
            timerWait.Enabled = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timerWait.Enabled = false;
            base.OnFormClosed(e);
        }
    }
}

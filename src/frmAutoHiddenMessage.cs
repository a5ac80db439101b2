/*
 * Borderless notice that closes itself when the timer fires or the label is clicked.
 */
using System;
using System.Windows.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 提示信息，waitSecond 秒后自动关闭；点击也会关闭
    /// </summary>
    public partial class frmAutoHiddenMessage : Form
    {
        public frmAutoHiddenMessage(string message, int waitSecond)
        {
            InitializeComponent();
            lblMessage.Text = message;
            // Values below 1 are raised to one second: 0 gives 1000 ms, and 3 gives 3000 ms.
            timerClose.Interval = Math.Max(1, waitSecond) * 1000;
            timerClose.Enabled = true;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps it from ticking again while the form closes.
            timerClose.Enabled = false;
            Close();
        }

        private void lblMessage_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

/*
 * Manages one shared borderless wait window and error boxes. Each new wait window replaces the
 * previous one, and showing an error first removes any wait window.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CL.Utility
{
    /// <summary>
    /// 等待提示窗与错误提示
    /// </summary>
    public static class AppFun
    {
        /// <summary>
        /// Null when no wait window is shown. Only these methods set it.
        /// </summary>
        private static Form waitForm;

        public static void CreateWaitDialog(string message)
        {
            StopWaitDialog();
            waitForm = new Form();
            waitForm.FormBorderStyle = FormBorderStyle.None;
            waitForm.StartPosition = FormStartPosition.CenterScreen;
            waitForm.ShowInTaskbar = false;
            waitForm.TopMost = true;
            waitForm.Size = new Size(320, 60);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.BorderStyle = BorderStyle.FixedSingle;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Text = message;
            waitForm.Controls.Add(label);
            waitForm.Show();
            // Refresh paints the label straight away instead of waiting for the next paint
            // message.
            waitForm.Refresh();
        }

        public static void StopWaitDialog()
        {
            if (waitForm != null)
            {
                waitForm.Dispose();
                waitForm = null;
            }
        }

        public static void ShowErrorMessage(string message, string title)
        {
            // The wait window is TopMost, so it is removed first; otherwise it could sit over the
            // error box.
            StopWaitDialog();
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

/*
 * Chooses the MessageBox buttons and icon from the message text.
 */
using System.Windows.Forms;

namespace CL.BLLClient
{
    public static class MsgBox
    {
        /// <summary>
        /// 以问号结尾的消息是提问（是/否），其他只有确定按钮。
        /// </summary>
        public static DialogResult Show(string message, string caption)
        {
            // Both the full-width and the ASCII question mark count, so "Continue?" shows Yes and
            // No with a question icon.
            bool question = message.EndsWith("？") || message.EndsWith("?");
            return MessageBox.Show(message, caption, question ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, question ? MessageBoxIcon.Question : MessageBoxIcon.Information);
        }
    }
}

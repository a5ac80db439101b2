/*
 * Wraps the standard Windows message box for error and Yes/No prompts. ShowError blocks until OK
 * is pressed and returns nothing; ShowYesNo returns Yes or No.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CL.Utility
{
    public static class XtraMessageBox
    {
        public static void ShowError(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 系统消息框不能设置文字对齐，alignment不起作用
        /// </summary>
        public static DialogResult ShowYesNo(string text, string caption, ContentAlignment alignment)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

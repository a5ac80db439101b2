/*
 * Thin MessageBox wrappers with fixed buttons and icons.
 */
using System.Windows.Forms;

namespace CL.Utility
{
    public static class CLMsgBox
    {
        public static void ShowBox(string text, string caption)
        {
            // A plain OK box with no icon.
            MessageBox.Show(text, caption);
        }

        public static void ShowInfo(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowYesNo(string text, string caption)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowYesNoBox(string text)
        {
            // Uses the fixed caption 提示.
            return ShowYesNo(text, "提示");
        }
    }
}

/*
 * Shows a Yes/No confirmation box that returns the button clicked, and an OK-only error box whose
 * result is discarded.
 */
using System.Windows.Forms;

namespace CL.Utility
{
    public static class UIHelper
    {
        public static DialogResult ShowConfirmBox(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static void ShowErrorMessage(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

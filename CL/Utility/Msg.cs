/*
 * Shows a Yes/No question box and returns the button pressed, DialogResult.Yes or DialogResult.No.
 */
using System.Windows.Forms;

namespace CL.Utility
{
    public static class Msg
    {
        public static DialogResult ShowQuestion(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

/*
 * Shows information messages (Show) and warnings (Alert) through MessageBox, each with only an OK
 * button.
 */
using System.Windows.Forms;

namespace CL.BLLClient
{
    public static class DialogExt
    {
        public static void Show(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Alert(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}

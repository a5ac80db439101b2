/*
 * Shows a message box above other windows by giving it a temporary TopMost owner form. The using
 * block disposes that owner as soon as the box closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CL.Utility
{
    /// <summary>
    /// 总在最前的消息框（以一个不可见的置顶窗体为所有者）
    /// </summary>
    public static class TopMostMessageBox
    {
        public static DialogResult Show(string text)
        {
            using (Form owner = new Form())
            {
                owner.TopMost = true;
                owner.ShowInTaskbar = false;
                owner.StartPosition = FormStartPosition.Manual;
                owner.Location = new Point(-32000, -32000);
                owner.Size = new Size(1, 1);
                owner.Show();
                // Blocks until the user closes the box, then returns its DialogResult.
                return MessageBox.Show(owner, text, "提示");
            }
        }
    }
}

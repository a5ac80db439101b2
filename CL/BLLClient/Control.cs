/*
 * Sets the text shown on any Windows Forms control, such as a toggle button or link.
 */
namespace CL.BLLClient
{
    public static class Control
    {
        /// <summary>
        /// 切换按钮（链接）显示的文字。
        /// </summary>
        public static void SetButtonShowProperty(System.Windows.Forms.Control button, string text)
        {
            button.Text = text;
        }
    }
}

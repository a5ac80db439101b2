/*
 * Application.UseWaitCursor covers every open form, while Cursor.Current changes the cursor at
 * once. Each SetWaitCursor call needs a matching ClearWaitCursor.
 */
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Utility
{
    /// <summary>
    /// 整个程序显示/取消等待光标
    /// </summary>
    public static class UseWaitCursor
    {
        public static void SetWaitCursor()
        {
            Application.UseWaitCursor = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void ClearWaitCursor()
        {
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }
    }
}

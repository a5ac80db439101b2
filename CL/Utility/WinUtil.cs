/*
 * Shows and hides a wait dialog through AppFun. Call ClearStatus after UpdateStatus to close it.
 */
namespace CL.Utility
{
    /// <summary>
    /// 长时间操作时的状态提示
    /// </summary>
    public static class WinUtil
    {
        public static void UpdateStatus(string text)
        {
            AppFun.CreateWaitDialog(text);
        }

        public static void ClearStatus()
        {
            AppFun.StopWaitDialog();
        }
    }
}

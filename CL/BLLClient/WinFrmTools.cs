/*
 * Forwards the wait-message calls to AppFun, which keeps a single wait form.
 */
using CL.Utility;

namespace CL.BLLClient
{
    public static class WinFrmTools
    {
        public static void ShowWaitForm(string message)
        {
            AppFun.CreateWaitDialog(message);
        }

        public static void CloseWaitForm()
        {
            AppFun.StopWaitDialog();
        }
    }
}

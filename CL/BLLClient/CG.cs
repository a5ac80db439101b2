/*
 * Runs an action on the UI thread through the first open form and waits for it; with no open form,
 * or already on that thread, it runs inline.
 */
using System;
using System.Windows.Forms;

namespace CL.BLLClient
{
    public static class CG
    {
        /// <summary>
        /// 在界面线程上执行（从后台线程调用时等它执行完）。
        /// </summary>
        public static void Invoke(Action action)
        {
            Form form = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (form != null && form.InvokeRequired)
                form.Invoke(action);
            else
                action();
        }
    }
}

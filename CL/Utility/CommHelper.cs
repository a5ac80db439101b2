/*
 * Opens a chat link through the shell, using a uin read from the QQ setting through ConfigHelper.
 */
using System.Diagnostics;

namespace CL.Utility
{
    public static class CommHelper
    {
        /// <summary>
        /// 打开与客服QQ（配置键 QQ）的对话
        /// </summary>
        public static void OpenQQChat()
        {
            // An empty QQ setting still launches the link, just with an empty uin.
            Process.Start("tencent://message/?uin=" + ConfigHelper.GetConfigString("QQ") + "&Menu=yes");
        }
    }
}

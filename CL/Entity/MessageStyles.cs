/*
 * Fixed Chinese status texts for the online and offline states.
 */
namespace CL.Entity
{
    /// <summary>
    /// 主窗体系统消息栏的联网状态文字
    /// </summary>
    public static class MessageStyles
    {
        public const string SystemOnLine = "已连接到服务器";
        public const string SystemOffLine = "当前处于离线状态";
    }
}

/*
 * Fixed Chinese texts for the status bar and message boxes. message1 and message2 are format
 * strings with one {0} for a number of questions. The tcOver parts, the time suffixes and ytc are
 * fragments that end in or hang on punctuation, so they are joined into longer sentences.
 */
namespace CL.Utility
{
    /// <summary>
    /// 主窗体状态栏的提示文字
    /// </summary>
    public static class Strings
    {
        public const string iniMessageOfNotStart = "欢迎使用考试练习系统";
        public const string iniMessageOfWaiting = "正在等待最新的考试动态……";
        public const string minFrom = "分钟前";
        public const string hourFrom = "小时前";
        public const string dayFrom = "天前";
        public const string tcOver = "成绩超过了全部考生，";
        public const string tcOverStar = "成绩超过了";
        public const string tcOverTail = "的考生，";
        public const string tcOverSub = "得分率";
        public const string ytc = "，继续加油！";
        /// <summary>
        /// Fill {0} with string.Format: 5 gives 今日目标还差5题.
        /// </summary>
        public const string message1 = "今日目标还差{0}题";
        public const string message2 = "今日已做{0}题，目标完成！";
        public const string message3 = "请先登录后再注册课程！";
        public const string message4 = "提示";
        public const string message5 = "请先选择要注册的课程！";
        public const string message6 = "注册课程失败，请稍后再试！";
        public const string message7 = "错误";
    }
}

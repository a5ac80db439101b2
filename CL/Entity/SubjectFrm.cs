/*
 * String constants for the question card. The Name constants identify buttons, and the paired
 * texts are the captions a button shows, such as 查看答案 and 隐藏答案, or 收藏 and 取消收藏.
 */
namespace CL.Entity
{
    /// <summary>
    /// 题目卡片的按钮名称、文字、声音名，以及判断题答案的保存值
    /// </summary>
    public static class SubjectFrm
    {
        public const string _right = "是";
        public const string _wrong = "否";
        public const string _skiped = "A";
        public const string _wrongvalue = "B";
        public const string _clickselect = "click";
        public const string _showAnswerName = "btnShowAnswer";
        public const string _viewanswer = "查看答案";
        public const string _hideanswer = "隐藏答案";
        public const string _writeLogName = "btnWriteLog";
        /// <summary>
        /// _writelog and _writelogtext hold the same text, as do _error and _errortext below.
        /// </summary>
        public const string _writelog = "笔记";
        public const string _writelogtext = "笔记";
        public const string _collectName = "btnCollect";
        public const string _collect = "收藏";
        public const string _uncollect = "取消收藏";
        public const string _errorName = "btnErrorRecovery";
        public const string _error = "纠错";
        public const string _errortext = "纠错";
    }
}

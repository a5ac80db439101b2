/*
 * Maps a question type to a generic display name, using its numeric value as an index into Names.
 */
using CL.Entity;

namespace CL.BLLClient
{
    /// <summary>
    /// 题型的通用名称（课程没有自定名称时使用）。
    /// </summary>
    public static class SubjectTypeHelper
    {
        private static readonly string[] Names = { "单选题", "多选题", "填空题", "判断题", "不定项选择题", "简答题", "计算题", "匹配题" };

        public static string GetNameByValue(SubjectType subjectType)
        {
            int value = (int)subjectType;
            // None (-1) and values of 8 and above fall outside Names and give an empty string.
            return value >= 0 && value < Names.Length ? Names[value] : string.Empty;
        }
    }
}

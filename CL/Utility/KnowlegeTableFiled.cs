/*
 * Keeps the column keys as constants whose values match their member names.
 */
namespace CL.Utility
{
    /// <summary>
    /// 知识库表的列名
    /// </summary>
    public static class KnowlegeTableFiled
    {
        public const string caption = "caption";
        public const string controlPth = "controlPth";
    }
}

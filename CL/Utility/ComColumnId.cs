/*
 * Each constant's value is the same as its member name, so a column key always matches the
 * identifier used for it.
 */
namespace CL.Utility
{
    /// <summary>
    /// 课程视频表的列名
    /// </summary>
    public static class ComColumnId
    {
        public const string Id = "Id";
        public const string ParentId = "ParentId";
        public const string QuestionsType = "QuestionsType";
    }
}

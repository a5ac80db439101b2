/*
 * Reads the textbook outline, course video and knowledge tables for their tree and content views.
 * Tree queries take a course id plus an optional SQL fragment appended as is. Content queries pass
 * a whole WHERE clause through AppendWhere.
 */
using System.Data;

namespace CL.BLLClient
{
    /// <summary>
    /// 电子教材大纲、课程视频与知识库。
    /// </summary>
    public partial class CourseHelper
    {
        /// <summary>
        /// 大纲树，按Code排序；condition以AND开头（地区条件）或为空。
        /// </summary>
        public DataTable LoadCourseOutlineList(int courseId, string condition)
        {
            // condition goes into the SQL unchanged, before ORDER BY, so it must start with AND or
            // be empty.
            return GetDataTable("SELECT Id, ParentId, Code, Name, District, IsFree, HasChild AS 有无子节点, CourseType FROM outline WHERE CourseId = @p0 "
                + condition + " ORDER BY Code, SortNo, Id", courseId);
        }

        /// <summary>
        /// 大纲内容；ContentType 0为网址（Url），1为文字，其他为HTML（Content）。
        /// </summary>
        public DataTable LoadCourseOutlineData(string where)
        {
            return GetDataTable(AppendWhere("SELECT Id, ContentType, Url, Content, IsFree FROM outline", where, null));
        }

        /// <summary>
        /// 视频目录：content为层级编码，Id为视频id；where以and开头（地区条件）或为空。
        /// </summary>
        public DataTable LoadCourseVedioList(int courseId, string where)
        {
            return GetDataTable("SELECT Id, ParentId, Code AS content, Name, Hide, IsFree, HasChild AS 有无子节点, QuestionsType, DistrictId FROM vedio WHERE CourseId = @p0 "
                + where + " ORDER BY Code, SortNo, Id", courseId);
        }

        /// <summary>
        /// 视频内容；QuestionsType减10后0为文件网址，1为视频，其他为HTML（HtmlContent）。
        /// 目录节点的内容就在它自己的行里，调用方按“ParentId=节点Id”取，故此处ParentId即本行Id。
        /// </summary>
        public DataTable LoadCourseVedioData(string where)
        {
            // The inner select gives ParentId as an alias of Id, and wrapping it lets the caller's
            // where clause use that alias.
            return GetDataTable(AppendWhere("SELECT * FROM (SELECT Id, Id AS ParentId, Name, Hide, QuestionsType, content, HtmlContent FROM vedio) v", where, null));
        }

        public DataTable LoadKnowledge()
        {
            return GetDataTable("SELECT Id, caption, controlPth FROM knowledge ORDER BY SortNo, Id");
        }
    }
}

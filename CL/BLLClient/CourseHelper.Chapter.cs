/*
 * Builds chapter lists for several panels from one recursive statistics query. Each public method
 * passes its own column list, and GetChapterStat formats it into ChapterStatSql with the course,
 * current user, chapter type and mark kind bound. The rows are then narrowed by the caller's
 * filter. LoadCourseChapter and the last few lookups query the chapter table directly instead.
 */
using System.Data;

namespace CL.BLLClient
{
    /// <summary>
    /// 章节。各面板读同一张chapter表，列名按各自的叫法给出；题数含下级章节的题。
    /// chapterType小于0时不按章节类型筛选；filter是DataTable表达式，在内存中筛选。
    /// </summary>
    public partial class CourseHelper
    {
        private const string ChapterStatSql = "WITH RECURSIVE tree (RootId, ChapterId) AS (SELECT ChapterId, ChapterId FROM chapter WHERE CourseId = @p0 "
            + "UNION ALL SELECT t.RootId, c.ChapterId FROM chapter c JOIN tree t ON c.ParentId = t.ChapterId) "
            + "SELECT {0} FROM chapter c LEFT JOIN (SELECT t.RootId, COUNT(s.SubjectId) AS SubjectCount, COUNT(u.SubjectId) AS DoneCount, "
            + "IFNULL(SUM(NOT u.IsCorrect), 0) AS WrongCount, COUNT(m.SubjectId) AS MarkCount FROM tree t "
            + "JOIN subject s ON s.ChapterId = t.ChapterId AND NOT s.IsDeleted "
            + "LEFT JOIN user_subject u ON u.SubjectId = s.SubjectId AND u.UserId = @p1 AND u.IsCorrect IS NOT NULL "
            + "LEFT JOIN subject_mark m ON m.SubjectId = s.SubjectId AND m.UserId = @p1 AND m.Kind = @p3 GROUP BY t.RootId) n ON n.RootId = c.ChapterId "
            + "WHERE c.CourseId = @p0 AND (@p2 < 0 OR c.ChapterType = @p2) ORDER BY c.Code, c.SortNo, c.ChapterId";

        private const string PaperCountSql = "(SELECT COUNT(*) FROM paper p WHERE p.ChapterId = c.ChapterId AND p.UserId = @p1 AND NOT p.IsDeleted{0})";

        private DataTable GetChapterStat(int courseId, int chapterType, int markKind, string columns, string filter)
        {
            // {0} takes raw SQL from the caller, so each column list must be valid SQLite over the
            // aliases c and n.
            return Filter(GetDataTable(string.Format(ChapterStatSql, columns), courseId, UserId, chapterType, markKind), filter);
        }

        /// <summary>
        /// 错题、收藏、记住列表的章节（selectType 1、2、3）：ChapterNotDoneCount为该章节已标记的题数（文字列，调用方改写），ChapterCount为题数。
        /// </summary>
        public DataTable GetCourseChapter(int courseId, int chapterType, int selectType, string filter)
        {
            // Any value other than 1 or 2 selects remember marks.
            int kind = selectType == 1 ? MarkWrong : selectType == 2 ? MarkCollect : MarkRemember;
            DataTable table = GetChapterStat(courseId, chapterType, kind, "c.ChapterId, c.ChapterName, c.ParentId, c.District, c.CourseId AS ClassID, c.ChapterId AS chapter_Id, "
                + "IFNULL(n.MarkCount, 0) AS ChapterNotDoneCount, IFNULL(n.SubjectCount, 0) AS ChapterCount", filter);
            // Retyped to string so callers can replace the count with display text.
            return SetColumnType(table, typeof(string), "ChapterNotDoneCount");
        }

        /// <summary>
        /// 交流面板的章节树：模式11时pointcount为收藏的题数，12时为错题数。
        /// </summary>
        public DataTable GetChapter(int courseId, int chapterType, int mode, string filter)
        {
            // Any mode other than 11 counts wrong marks.
            return GetChapterStat(courseId, chapterType, mode == 11 ? MarkCollect : MarkWrong, "c.ChapterId AS iChapterid, c.ChapterName AS iChapterName, c.ParentId AS iParentid, "
                + "c.StepId AS iStepid, c.District AS sDistrict, IFNULL(n.MarkCount, 0) AS pointcount", filter);
        }

        /// <summary>
        /// 模拟考试的章节：istate为该章节的试卷数。
        /// </summary>
        public DataTable GetChapterList(int courseId, int chapterType, bool withCount, string filter)
        {
            // With no extra condition, istate counts every non-deleted paper of the user in the
            // chapter, examined or not.
            return GetChapterStat(courseId, chapterType, 0, "c.ChapterId AS iid, c.ChapterName AS ctitle, c.District, " + string.Format(PaperCountSql, string.Empty) + " AS istate", filter);
        }

        /// <summary>
        /// 个人中心的章节：未做题数、测验次数（考完的试卷数），iPaperId为取学习记录（GetUserHistory）用的章节id，cChapterName为章节类型（1时先问考试方式），课程为地区。
        /// </summary>
        public DataTable GetZjChapterByCondition(int courseId, int chapterType, bool withCount, string condition)
        {
            // 未做题数 is subjects minus graded answers, so drafts still count as not done; 测验次数
            // counts only papers with Status 1.
            return GetChapterStat(courseId, chapterType, 0, "c.ChapterId AS ichapterid, c.ChapterName AS 查询科目, c.ChapterType AS cChapterName, IFNULL(c.District, '') AS 课程, "
                + "IFNULL(n.SubjectCount, 0) - IFNULL(n.DoneCount, 0) AS 未做题数, " + string.Format(PaperCountSql, " AND p.Status = 1") + " AS 测验次数, "
                + "c.ChapterId AS iPaperId", condition);
        }

        /// <summary>
        /// 章节树：章节为编码，ChapterId列为名称，ParentId列为章节id（组卷窗口按此建树）。
        /// arg为"4:地区编码:"时只取该地区和不分地区的章节，其他非空值按表达式筛选；option（调用方传入的布尔或整数）不影响结果。
        /// </summary>
        public DataTable LoadCourseChapter(int courseId, int chapterType, object option, string arg)
        {
            string district = null;
            // Example: "4:12:" gives district 12 and clears arg, so the district replaces the
            // expression filter. A null arg throws NullReferenceException here.
            if (arg.StartsWith("4:"))
            {
                district = arg.Substring(2).TrimEnd(':');
                arg = string.Empty;
            }
            // With district null every chapter passes; otherwise only chapters with no district or
            // the given one are kept.
            DataTable table = GetDataTable("SELECT Code AS 章节, ChapterName AS ChapterId, ChapterId AS ParentId, ChapterName, SubjectName, District, IsFree FROM chapter "
                + "WHERE CourseId = @p0 AND (@p1 < 0 OR ChapterType = @p1) AND (@p2 IS NULL OR IFNULL(District, '') IN ('', @p2)) ORDER BY Code, SortNo, ChapterId", courseId, chapterType, district);
            return Filter(table, arg);
        }

        public object LoadCourseChapterLearningProcess(int userId, int courseId, string filter, int chapterType, bool withCount)
        {
            // Uses the userId argument rather than the current UserId, and passes no mark kind.
            return Filter(GetDataTable(string.Format(ChapterStatSql, "c.ChapterId, c.ChapterName, c.ParentId, IFNULL(n.SubjectCount, 0) AS SubjectCount, "
                + "IFNULL(n.DoneCount, 0) AS DoneCount, IFNULL(n.WrongCount, 0) AS WrongCount"), courseId, userId, chapterType, 0), filter);
        }

        /// <summary>
        /// 课程中有题目的章节id；condition为调用方给的附加条件（以AND开头）。
        /// </summary>
        public DataTable GetSubjectListByChapterId(int courseId, int classId, bool withCount, string condition)
        {
            // condition is appended as raw SQL, and courseId is matched against the view's ClassID
            // column.
            return GetDataTable("SELECT DISTINCT ChapterId FROM View_SubjectList WHERE ClassID = @p0 " + condition, courseId);
        }

        public int GetCourseChapterMinID(int courseId)
        {
            return GetInt("SELECT MIN(ChapterId) FROM chapter WHERE CourseId = @p0", courseId);
        }

        public int GetExamTimeOfChapter(int chapterId)
        {
            return GetInt("SELECT ExamTime FROM chapter WHERE ChapterId = @p0", chapterId);
        }
    }
}

/*
 * Builds the SQL behind the subject lists, practice lists and single-subject lookups, and runs it
 * through GetDataTable with the logged-in member's id bound as a parameter. Most list queries wrap
 * an inner SELECT in "SELECT * FROM (...)", so a caller's condition and sort, handed to
 * AppendWhere with the query, can use the inner aliases. Computed columns are then retyped with
 * SetColumnType. LoadSubjectShow serves both GetSubjects and LoadSubjectWithHisAnswer, which
 * differ only in the SQL they put into the answer and usercorrect slots.
 */
using System.Data;

namespace CL.BLLClient
{
    /// <summary>
    /// 试题查询。调用方给出的条件原样接在各自的列名之后（条件以AND开头、为空或自带ORDER BY都可以）。
    /// </summary>
    public partial class CourseHelper
    {
        private const string SubjectShowSql = "SELECT * FROM (SELECT s.SubjectId AS F_ID, s.TypeId AS F_MAJORTYPE, s.TypeId AS F_MINORTYPE, s.ChapterId AS F_CHAPTERID, "
            + "s.IsEnabled AS F_ISENABLED, IFNULL(w.ErrCount, 0) AS F_ERROR, k.SubjectId IS NOT NULL AS F_COLLECT, s.SubjectId AS id, {0} AS answer, {1} AS usercorrect, "
            + "s.TypeId AS subjectType, s.SubjectId, s.CourseId, s.ChapterId, s.SeqNo, s.IsDeleted, s.UseState AS 使用状态, "
            + "s.CourseId AS ClassID, s.IsEnabled, IFNULL(w.ErrCount, 0) AS errCount, k.SubjectId IS NOT NULL AS ckwzt FROM subject s "
            + "LEFT JOIN subject_mark w ON w.SubjectId = s.SubjectId AND w.UserId = @p0 AND w.Kind = 3 "
            + "LEFT JOIN subject_mark k ON k.SubjectId = s.SubjectId AND k.UserId = @p0 AND k.Kind = 1 "
            + "LEFT JOIN user_subject u ON u.SubjectId = s.SubjectId AND u.UserId = @p0)";

        private const string MarkedSubjectSql = "SELECT * FROM (SELECT s.SubjectId, s.SubjectId AS id, s.CourseId, s.ChapterId, s.TypeId, s.Title AS ctitle, s.Code AS csubjectname, "
            + "s.Question AS SubjectContext, s.SelectContext, m.MarkDate, 0 AS Selected FROM subject_mark m JOIN subject s ON s.SubjectId = m.SubjectId WHERE m.UserId = @p0 AND m.Kind = @p1)";

        public DataTable LoadSubjectIdList(string sql)
        {
            return GetDataTable(sql);
        }

        /// <summary>
        /// 一道题的内容及当前学员对它的收藏、记住标记。
        /// </summary>
        public DataTable LoadSubjuectInfo(int subjectId)
        {
            // @p0 is the subject id and @p1 the member id. Each EXISTS yields 1 or 0, so the two
            // flag columns are never null. An unknown id gives an empty table.
            return GetDataTable("SELECT s.SubjectId, s.Answer, s.SelectCount, s.Question, s.Description, s.TypeId AS STID, s.Title AS Stitle, s.Score AS FScore, "
                + "EXISTS (SELECT 1 FROM subject_mark m WHERE m.SubjectId = s.SubjectId AND m.UserId = @p1 AND m.Kind = 2) AS RememberSubject, "
                + "EXISTS (SELECT 1 FROM subject_mark m WHERE m.SubjectId = s.SubjectId AND m.UserId = @p1 AND m.Kind = 1) AS CollectSubject FROM subject s WHERE s.SubjectId = @p0", subjectId, UserId);
        }

        public DataTable GetSubjectById(int subjectId)
        {
            return GetDataTable("SELECT SubjectId, Question AS SubjectContext, SelectContext FROM subject WHERE SubjectId = @p0", subjectId);
        }

        public DataTable GetSubjectContext(int subjectId)
        {
            return GetSubjectById(subjectId);
        }

        /// <summary>
        /// 练习列表（View_SubjectList，别名A）。
        /// </summary>
        public DataTable GetPracticeDataTable(string where)
        {
            // where is inserted directly after WHERE, so it must be a complete condition and
            // cannot begin with AND; the "1=1" from GetPracticeWhereSql fits. The sort by chapter,
            // then subject, is fixed.
            DataTable table = GetDataTable("SELECT A.SubjectId, A.SubjectContext, A.SelectContext, A.ctitle, A.csubjectname, A.danswerdate, A.iwrong, A.errCount, A.ckwzt, A.isubjectid, "
                + "0 AS Selected FROM View_SubjectList A WHERE " + where + " ORDER BY A.ChapterId, A.SubjectId");
            return SetColumnType(table, typeof(bool), "Selected");
        }

        /// <summary>
        /// 能用于练习的题（不带表别名）。
        /// </summary>
        public string GetPracticeWhereSql(bool enabledOnly)
        {
            // The "1=1" branch lets callers append "AND ..." in either case.
            return enabledOnly ? "IsDeleted=0 AND IsEnabled=1" : "1=1";
        }

        /// <summary>
        /// 试用课程只能做的题（免费题）的条件。
        /// </summary>
        public string GetSubject(bool freeOnly)
        {
            return freeOnly ? "IsFree=1" : "1=1";
        }

        /// <summary>
        /// 公共数据（会员0）与当前会员的id列表。
        /// </summary>
        public string GetUserIDList(bool withPublic)
        {
            // UserId 25 with withPublic true gives "0,25". With UserId 0 both branches give "0",
            // so the list never holds 0 twice.
            return withPublic && UserId != 0 ? "0," + UserId : UserId.ToString();
        }

        public DataTable GetSubjects(string filterSql)
        {
            return GetSubjects(filterSql, null);
        }

        public DataTable GetSubjects(string filterSql, string sort)
        {
            // These literals make answer an empty string and usercorrect NULL on every row.
            return LoadSubjectShow(filterSql, sort, "''", "NULL");
        }

        /// <summary>
        /// 同GetSubjects，answer与usercorrect带上学员上次的答案和对错。
        /// </summary>
        public DataTable LoadSubjectWithHisAnswer(string filterSql, string sort)
        {
            return LoadSubjectShow(filterSql, sort, "IFNULL(u.MyAnswer, '')", "u.IsCorrect");
        }

        private DataTable LoadSubjectShow(string filterSql, string sort, string answer, string correct)
        {
            // Without a sort, rows come by type, then SeqNo, then id.
            string sql = AppendWhere(string.Format(SubjectShowSql, answer, correct), filterSql, string.IsNullOrEmpty(sort) ? "F_MAJORTYPE, SeqNo, F_ID" : sort);
            // Retyping must happen before the expression columns below are added. SetColumnType
            // removes and replaces columns, and a column that an expression refers to cannot be
            // removed.
            DataTable table = SetColumnType(GetDataTable(sql, UserId), typeof(bool), "F_COLLECT", "F_ISENABLED", "usercorrect");
            SetColumnType(table, typeof(string), "answer");
            // 答题卡与“我做完了”读的列，随answer、usercorrect变化
            table.Columns.Add("int_Type", typeof(int), "F_MAJORTYPE");
            table.Columns.Add("UserAnswer", typeof(string), "ISNULL(answer, '')");
            table.Columns.Add("bit_SubjectCorrect", typeof(string), "UserAnswer");
            // A NULL usercorrect, from an unanswered subject or from any row of GetSubjects, makes
            // this column true.
            table.Columns.Add("bit_ResultCorrect", typeof(bool), "ISNULL(usercorrect, true)");
            // Holds the subject id as text.
            table.Columns.Add("建议复习", typeof(string), "F_ID");
            return table;
        }

        public object LoadSubjectIdListAndMyAnswer(string filterSql, string sort)
        {
            // Returns a DataTable typed as object. Id is the subject id, and MyAnswer and
            // IsCorrect are NULL where the member has not answered.
            return GetDataTable(AppendWhere("SELECT * FROM (SELECT s.SubjectId AS Id, s.ChapterId, s.TypeId, s.SeqNo, u.MyAnswer, u.IsCorrect FROM subject s "
                + "LEFT JOIN user_subject u ON u.SubjectId = s.SubjectId AND u.UserId = @p0)", filterSql, sort), UserId);
        }

        /// <summary>
        /// 搜索用的题目列表（别名A，ncourseid为课程id）。
        /// </summary>
        public DataTable LoadSubjectListForSearch(string where)
        {
            // Deleted subjects are dropped before the caller's condition applies, and the order is
            // always chapter, then subject id.
            return GetDataTable(AppendWhere("SELECT A.* FROM (SELECT s.CourseId AS ncourseid, s.Title AS ctitle, s.Question AS cquestion, s.Code AS csubjectname, c.ChapterName AS cchaptername, "
                + "u.AnswerDate AS danswerdate, s.SubjectId AS isubjectid, s.ChapterId AS ichapterid FROM subject s LEFT JOIN chapter c ON c.ChapterId = s.ChapterId "
                + "LEFT JOIN user_subject u ON u.SubjectId = s.SubjectId AND u.UserId = @p0 WHERE NOT s.IsDeleted) A", where, "A.ichapterid, A.isubjectid"), UserId);
        }

        public DataTable LoadSubjectListForQuickView(string where, string sort)
        {
            return GetDataTable(AppendWhere("SELECT * FROM (SELECT s.SubjectId, s.ChapterId, s.TypeId, s.SeqNo, s.Code, s.Title, s.Question, s.SelectContext, s.Answer, s.Description, "
                + "u.MyAnswer FROM subject s LEFT JOIN user_subject u ON u.SubjectId = s.SubjectId AND u.UserId = @p0 WHERE NOT s.IsDeleted)", where, sort), UserId);
        }

        /// <summary>
        /// 学员收藏的题（kind 0）或做错的题（kind 1）。
        /// </summary>
        public DataTable GetPubCollectSubject(int kind, string where)
        {
            // kind 0 selects MarkCollect and every other value selects MarkWrong, not only 1. The
            // chosen kind is bound as @p1 of MarkedSubjectSql.
            DataTable table = GetDataTable(AppendWhere(MarkedSubjectSql, where, "ChapterId, SubjectId"), UserId, kind == 0 ? MarkCollect : MarkWrong);
            return SetColumnType(table, typeof(bool), "Selected");
        }
    }
}

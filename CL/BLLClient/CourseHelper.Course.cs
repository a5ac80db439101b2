/*
 * Reads course catalogue data, subject-type names and scores, and per-course learner settings from
 * the local database. The course lists share CourseListSql and differ only in their WHERE and
 * ORDER BY clauses. Per-course settings are read and written through GetCourseState and
 * SetCourseState with a column name. The two typed lists are indexed by subject type value, and
 * media files are stored as blobs keyed by name and extension.
 */
using System.Collections.Generic;
using System.Data;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 课程与课程分类、题型名称与默认分数、每门课程的学员状态、媒体文件。
    /// </summary>
    public partial class CourseHelper
    {
        /// <summary>
        /// course_user is joined by course id only, so it holds one state row per course; courses
        /// without one show HadBuy and InMyCourse as 0.
        /// </summary>
        private const string CourseListSql = "SELECT c.CourseId, c.CourseName, c.CourseImage, c.RetailPrice, c.FactPrice, IFNULL(u.HadBuy, 0) AS HadBuy, c.AllowTest, "
            + "c.ClassId, c.SubClassId, IFNULL(u.InMyCourse, 0) AS InMyCourse FROM course c LEFT JOIN course_user u ON u.CourseId = c.CourseId";

        /// <summary>
        /// 顶级课程分类。
        /// </summary>
        public DataTable Query()
        {
            return GetDataTable("SELECT Id, Name, Icon FROM course_class WHERE ParentId = 0 ORDER BY SortNo, Id");
        }

        public object LoadClassList()
        {
            return Query();
        }

        public DataTable GetCourseSubClass(int parentClassId)
        {
            return GetDataTable("SELECT Id, Name AS SubClassName FROM course_class WHERE ParentId = @p0 ORDER BY SortNo, Id", parentClassId);
        }

        public object LoadSubClassList(int classId)
        {
            return GetCourseSubClass(classId);
        }

        public DataTable GetCourseByClass()
        {
            return GetCourseByClass(0, 0);
        }

        /// <summary>
        /// 分类或子分类为0时不按它筛选。
        /// </summary>
        public DataTable GetCourseByClass(int parentClassId, int subClassId)
        {
            // Example: (3, 0) lists every course in class 3, whatever its sub-class.
            return GetDataTable(CourseListSql + " WHERE (@p0 = 0 OR c.ClassId = @p0) AND (@p1 = 0 OR c.SubClassId = @p1) ORDER BY c.SortNo, c.CourseId", parentClassId, subClassId);
        }

        public object LoadSQLiteCourses(int parentClassId, int subClassId)
        {
            return GetCourseByClass(parentClassId, subClassId);
        }

        public object LoadFullCourseList(int classId, int subClassId)
        {
            return GetCourseByClass(classId, subClassId);
        }

        public object LoadCourseList(int classId, int subClassId)
        {
            return GetCourseByClass(classId, subClassId);
        }

        public object LoadMyFullCourseList()
        {
            // The filter on u.InMyCourse drops courses with no course_user row, so the left join
            // acts as an inner one.
            return GetDataTable(CourseListSql + " WHERE u.InMyCourse = 1 ORDER BY c.SortNo, c.CourseId");
        }

        public DataTable SearchCourseInfoByName(string text)
        {
            // The text is wrapped in % wildcards so it matches anywhere in the name; any % or _
            // inside it also acts as a wildcard.
            return GetDataTable(CourseListSql + " WHERE c.CourseName LIKE '%' || @p0 || '%' ORDER BY c.SortNo, c.CourseId", text);
        }

        public int GetMyDefaultSubClassId()
        {
            // The first of my courses in list order decides the sub-class.
            return GetInt("SELECT c.SubClassId FROM course c JOIN course_user u ON u.CourseId = c.CourseId WHERE u.InMyCourse = 1 ORDER BY c.SortNo, c.CourseId LIMIT 1");
        }

        public int GetCourseClassId(int courseId)
        {
            return GetInt("SELECT ClassId FROM course WHERE CourseId = @p0", courseId);
        }

        public string GetCourseName(int courseId)
        {
            return GetText("SELECT CourseName FROM course WHERE CourseId = @p0", courseId);
        }

        /// <summary>
        /// 14为图书。
        /// </summary>
        public int GetCourseTypeId(int courseId)
        {
            return GetInt("SELECT CourseTypeId FROM course WHERE CourseId = @p0", courseId);
        }

        public string GetCourseUIConfig(int courseId)
        {
            return GetText("SELECT UIConfig FROM course WHERE CourseId = @p0", courseId);
        }

        public string GetRuleById(int courseId)
        {
            return GetText("SELECT RuleText FROM course WHERE CourseId = @p0", courseId);
        }

        public void RemoveItemFromMyCourse(int courseId)
        {
            SetCourseState(courseId, "InMyCourse", 0);
        }

        /// <summary>
        /// 课程有分地区的内容。
        /// </summary>
        public bool IsDistrictCourse(int courseId)
        {
            return Exists("SELECT 1 FROM course WHERE CourseId = @p0 AND HasDistrict", courseId);
        }

        public bool IsCourseExist(int courseId)
        {
            return IsDistrictCourse(courseId);
        }

        public bool IsCourseDataExist(int courseId)
        {
            return IsDistrictCourse(courseId);
        }

        public bool ExistDistrictInCourse(int courseId)
        {
            return IsDistrictCourse(courseId);
        }

        public bool ExistDistrictInCourseOutline(int courseId)
        {
            // Null and empty District values both count as no district.
            return Exists("SELECT 1 FROM outline WHERE CourseId = @p0 AND IFNULL(District, '') <> ''", courseId);
        }

        public bool ExistDistrictInCourseVedio(int courseId)
        {
            return Exists("SELECT 1 FROM vedio WHERE CourseId = @p0 AND IFNULL(DistrictId, '') <> ''", courseId);
        }

        /// <summary>
        /// 按题型值为下标的题型名称；课程没有自己的名称时取默认名称（CourseId 0），都没有时为空。
        /// </summary>
        public void LoadCourseSubjectTypeList(int courseId, ref List<string> lstSubjectType)
        {
            // The ref argument is replaced with a new list rather than filled.
            lstSubjectType = new List<string>();
            foreach (DataRow row in GetDataTable("SELECT DISTINCT TypeId FROM course_subject_type WHERE CourseId IN (0, @p0) AND TypeId >= 0 ORDER BY TypeId", courseId).Rows)
            {
                int typeId = TypeConvert.ToInt(row["TypeId"]);
                // Pads with empty strings so the list index equals the type value: types 0 and 2
                // give "name0", "", "name2". Types found only in the default rows are included,
                // and each name costs a separate query.
                while (lstSubjectType.Count <= typeId)
                    lstSubjectType.Add(string.Empty);
                lstSubjectType[typeId] = GetSubjectTypeNameInCourse(courseId, typeId);
            }
        }

        /// <summary>
        /// 按题型值为下标的默认分数，没有设置的题型为1分。
        /// </summary>
        public List<decimal> LoadSubjectDefaultScore()
        {
            List<decimal> scores = new List<decimal>();
            // Only the defaults (CourseId 0) are read here, not a course's own scores.
            foreach (DataRow row in GetDataTable("SELECT TypeId, DefaultScore FROM course_subject_type WHERE CourseId = 0 AND TypeId >= 0 ORDER BY TypeId").Rows)
            {
                int typeId = TypeConvert.ToInt(row["TypeId"]);
                // Example: type 0 scored 2 and type 3 scored 5 give 2, 1, 1, 5, followed by 1s.
                while (scores.Count <= typeId)
                    scores.Add(1m);
                scores[typeId] = TypeConvert.ToDecimal(row["DefaultScore"], 1m);
            }
            // The list holds at least 16 entries, so callers can index the first 16 type values
            // even when few are configured.
            while (scores.Count < 16)
                scores.Add(1m);
            return scores;
        }

        public bool ExistsSubjectTypeInCourse(int courseId, int typeId)
        {
            return Exists("SELECT 1 FROM subject WHERE CourseId = @p0 AND TypeId = @p1 AND NOT IsDeleted", courseId, typeId);
        }

        public string GetSubjectTypeNameInCourse(int courseId, int typeId)
        {
            // ORDER BY CourseId DESC picks the course's own non-empty name ahead of the default
            // row with CourseId 0.
            return GetText("SELECT TypeName FROM course_subject_type WHERE CourseId IN (0, @p0) AND TypeId = @p1 AND TypeName <> '' ORDER BY CourseId DESC LIMIT 1", courseId, typeId);
        }

        /// <summary>
        /// 题型标题，课程和默认都没有名称时用题型的通用名称。
        /// </summary>
        public string GetSubjectNameBySubjectType(int courseId, int typeId)
        {
            string name = GetSubjectTypeNameInCourse(courseId, typeId);
            // Casts the type value to SubjectType to get the generic name.
            return name.Length > 0 ? name : SubjectTypeHelper.GetNameByValue((CL.Entity.SubjectType)typeId);
        }

        public void SetSubjectMode(int courseId, int singleMode)
        {
            SetCourseState(courseId, "SubjectMode", singleMode);
        }

        public void UpdateCourseTestMode(int courseId, int testMode)
        {
            SetCourseState(courseId, "TestMode", testMode);
        }

        public int GetCourseTestMode(int courseId, int defaultMode)
        {
            // The scalar subquery is null when the course has no course_user row or no TestMode,
            // and then defaultMode is returned.
            return GetInt("SELECT IFNULL((SELECT TestMode FROM course_user WHERE CourseId = @p0), @p1)", courseId, defaultMode);
        }

        public int GetCourseTestSelectChapter(int courseId)
        {
            return GetCourseState(courseId, "TestSelectChapter");
        }

        public void UpdateCourseTestState(int courseId, int chapterId, int subjectId, int testMode)
        {
            // The chapter is also stored on its own so GetCourseTestSelectChapter can read it
            // without parsing TestState.
            SetCourseState(courseId, "TestSelectChapter", chapterId);
            // Stored as one comma-joined string: chapter 12, subject 345 and mode 1 give
            // "12,345,1".
            SetCourseState(courseId, "TestState", chapterId + "," + subjectId + "," + testMode);
        }

        /// <summary>
        /// 每天的做题目标（0表示未设置）。
        /// </summary>
        public int GetTodayOfTestCount(int courseId)
        {
            return GetCourseState(courseId, "DailyGoal");
        }

        public void SetTodayOfTestCount(int courseId, int count)
        {
            SetCourseState(courseId, "DailyGoal", count);
        }

        /// <summary>
        /// 指定日期（yyyy-MM-dd）做过的题数。
        /// </summary>
        public int GetTodayOfTestCountInDid(int courseId, string date)
        {
            // Each subject has one answer row stamped with its latest AnswerDate. A subject
            // answered several times therefore counts once, on the day of its last answer, and
            // drafts count too.
            return GetInt("SELECT COUNT(*) FROM user_subject WHERE UserId = @p0 AND CourseId = @p1 AND date(AnswerDate) = @p2", UserId, courseId, date);
        }

        public object GetMediaFileContent(string name, string ext)
        {
            object content = ExecuteScalar("SELECT Content FROM media_file WHERE Name = @p0 AND Ext = @p1", name, ext);
            // Anything other than a blob, such as a missing row or text, yields null.
            return content is byte[] ? content : null;
        }

        public object GetTableImage(string subjectCode, string tableDesc)
        {
            // Same lookup, with the subject code as the name and the table description as the
            // extension.
            return GetMediaFileContent(subjectCode, tableDesc);
        }

        public object LoadTableImageList(string subjectCode)
        {
            return GetDataTable("SELECT Name, Ext, Content FROM media_file WHERE Name = @p0 ORDER BY Ext", subjectCode);
        }
    }
}

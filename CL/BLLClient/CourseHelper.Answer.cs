/*
 * Records a learner's per-subject state in the local SQLite tables, always keyed by the current
 * UserId. Marks go through AddMark and DeleteMark, notes and error reports are written directly,
 * and every answer passes through one upsert, so repeated answers update a single row per user and
 * subject. Inserts select from the subject table, so course and chapter ids come from the subject
 * row, and nothing is written for a subject id that is not there. The statistics methods read the
 * same rows back and count only answers whose IsCorrect is set, which leaves drafts out.
 */
using System.Collections.Generic;
using System.Data;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 学员的答案、收藏/记住/错题标记、笔记、纠错与做题统计。
    /// 标记存在subject_mark中，Kind与PicSoundTypeKey相同：1收藏，2记住，3错题（ErrCount为做错次数）。
    /// </summary>
    public partial class CourseHelper
    {
        private const int MarkCollect = 1;
        private const int MarkRemember = 2;
        private const int MarkWrong = 3;

        private const string SaveAnswerSql = "INSERT INTO user_subject (UserId, SubjectId, CourseId, ChapterId, MyAnswer, IsCorrect, IsDraft, AnswerDate, DoneCount, RightCount) "
            + "SELECT @p0, SubjectId, CourseId, ChapterId, @p2, @p3, @p4, datetime('now', 'localtime'), 1, IFNULL(@p3, 0) FROM subject WHERE SubjectId = @p1 "
            + "ON CONFLICT (UserId, SubjectId) DO UPDATE SET MyAnswer = excluded.MyAnswer, IsCorrect = excluded.IsCorrect, IsDraft = excluded.IsDraft, "
            + "AnswerDate = excluded.AnswerDate, DoneCount = DoneCount + 1, RightCount = RightCount + excluded.RightCount, Uploaded = 0";

        private void AddMark(int subjectId, int kind)
        {
            ExecuteNonQuery("INSERT INTO subject_mark (UserId, SubjectId, CourseId, Kind, ErrCount, MarkDate) "
                + "SELECT @p0, SubjectId, CourseId, @p2, @p2 = 3, datetime('now', 'localtime') FROM subject WHERE SubjectId = @p1 "
                + "ON CONFLICT (UserId, SubjectId, Kind) DO UPDATE SET ErrCount = ErrCount + excluded.ErrCount, MarkDate = excluded.MarkDate, Uploaded = 0", UserId, subjectId, kind);
        }

        /// <summary>
        /// Removes the row outright rather than flagging it, so a wrong mark's ErrCount is lost and
        /// starts again at 1 if the subject is marked later.
        /// </summary>
        private void DeleteMark(int subjectId, int kind)
        {
            ExecuteNonQuery("DELETE FROM subject_mark WHERE UserId = @p0 AND SubjectId = @p1 AND Kind = @p2", UserId, subjectId, kind);
        }

        public void CollectionMyDayCourse(int subjectId)
        {
            AddMark(subjectId, MarkCollect);
        }

        public void RemoveCollectMyDayCourse(int subjectId)
        {
            DeleteMark(subjectId, MarkCollect);
        }

        public void DeleteCollectSubject(int subjectId)
        {
            DeleteMark(subjectId, MarkCollect);
        }

        public void DeleteCollect(int subjectId)
        {
            DeleteMark(subjectId, MarkCollect);
        }

        public void RememberMyDayCourse(int subjectId)
        {
            AddMark(subjectId, MarkRemember);
        }

        public void CancelRememberMyDayCourse(int subjectId)
        {
            DeleteMark(subjectId, MarkRemember);
        }

        public void CancelSubjectRemerberMark(int subjectId, bool flag)
        {
            DeleteMark(subjectId, MarkRemember);
        }

        /// <summary>
        /// 艾宾浩斯复习曲线：四次复习各自未复习的小时数（0为未到）与待复习（记住的）题数。
        /// 本地不记复习次数，只有第一次复习：从最早记住的题算起。
        /// </summary>
        public List<int> GetEbbinghausList(int courseId)
        {
            // MIN(MarkDate) is null when nothing is remembered, so Hours falls back to 0.
            // Otherwise the day difference times 24 is truncated, so 30.9 hours gives 30.
            DataRow row = GetDataTable("SELECT COUNT(*) AS Total, IFNULL(CAST((julianday('now', 'localtime') - julianday(MIN(MarkDate))) * 24 AS INTEGER), 0) AS Hours "
                + "FROM subject_mark WHERE UserId = @p0 AND CourseId = @p1 AND Kind = @p2", UserId, courseId, MarkRemember).Rows[0];
            // Five entries: hours for the first review, zeros for the other three, then the count.
            return new List<int> { TypeConvert.ToInt(row["Hours"]), 0, 0, 0, TypeConvert.ToInt(row["Total"]) };
        }

        /// <summary>
        /// 记一次做错：放入错题并把做错次数加一。
        /// </summary>
        public void DoAddWrongSubjectCount(int subjectId)
        {
            AddMark(subjectId, MarkWrong);
        }

        public void MarkSubjectIsRead(int subjectId)
        {
            AddMark(subjectId, MarkWrong);
        }

        public void DoDeleteWrongSubject(int subjectId, bool flag)
        {
            DeleteMark(subjectId, MarkWrong);
        }

        public void DeleteErrorSubject(int subjectId)
        {
            DeleteMark(subjectId, MarkWrong);
        }

        public void DeleteOwnerError(int subjectId)
        {
            DeleteMark(subjectId, MarkWrong);
        }

        /// <summary>
        /// 考试后按结果设（做错）或清（做对）错题标记；key为题目id。
        /// </summary>
        public void UpdateWrongFlagAfterExam(string key, bool wrong = true)
        {
            // Only the wrong kind is touched; collect and remember marks on the subject are left
            // as they are.
            int subjectId = TypeConvert.ToInt(key);
            if (wrong)
                AddMark(subjectId, MarkWrong);
            else
                DeleteMark(subjectId, MarkWrong);
        }

        /// <summary>
        /// 删除学员对该题提交的纠错。
        /// </summary>
        public void DeleteRandomError(int subjectId)
        {
            ExecuteNonQuery("DELETE FROM subject_error_report WHERE UserId = @p0 AND SubjectId = @p1", UserId, subjectId);
        }

        public void WriteSubjectError(int subjectId, int errorObject, string text)
        {
            ExecuteNonQuery("INSERT INTO subject_error_report (UserId, SubjectId, ErrorObject, Text, ReportDate) VALUES (@p0, @p1, @p2, @p3, datetime('now', 'localtime'))", UserId, subjectId, errorObject, text);
        }

        public void DeleteNoteSubject(int subjectId)
        {
            ExecuteNonQuery("DELETE FROM subject_note WHERE UserId = @p0 AND SubjectId = @p1", UserId, subjectId);
        }

        /// <summary>
        /// 保存学员对该题的笔记（type为笔记窗口的打开方式，不影响保存）。
        /// </summary>
        public void WriteSubjectNote(int subjectId, int type, string text)
        {
            // One note per user and subject: saving again replaces NoteText and NoteDate and
            // resets Uploaded.
            ExecuteNonQuery("INSERT INTO subject_note (UserId, SubjectId, CourseId, NoteText, NoteDate) SELECT @p0, SubjectId, CourseId, @p2, datetime('now', 'localtime') FROM subject WHERE SubjectId = @p1 "
                + "ON CONFLICT (UserId, SubjectId) DO UPDATE SET NoteText = excluded.NoteText, NoteDate = excluded.NoteDate, Uploaded = 0", UserId, subjectId, text);
        }

        public string GetSubjectMyNotetext(int subjectId)
        {
            return GetText("SELECT NoteText FROM subject_note WHERE UserId = @p0 AND SubjectId = @p1", UserId, subjectId);
        }

        public void SaveUserAnwserToDataBase(int subjectId, string answer, bool correct)
        {
            // The boolean becomes 1 or 0 and the draft flag is always 0, so the row counts in
            // every statistic.
            ExecuteNonQuery(SaveAnswerSql, UserId, subjectId, answer, correct ? 1 : 0, 0);
        }

        public void UpdateSubjectMyAnswerAndDate(int subjectId, string answer, bool correct)
        {
            SaveUserAnwserToDataBase(subjectId, answer, correct);
        }

        /// <summary>
        /// 测验面板保存答案；subjectInfo为(题目id, 答案)。草稿（draft为1）不判对错，否则与解密后的标准答案比较。
        /// </summary>
        public void UpSubjectAnswer(int courseId, int chapterId, int draft, object subjectInfo)
        {
            // The cast needs a boxed KeyValuePair<int, string>; any other object throws
            // InvalidCastException.
            KeyValuePair<int, string> info = (KeyValuePair<int, string>)subjectInfo;
            object correct = null;
            // Left null for a draft, so IsCorrect is stored as null and RightCount gains nothing.
            // Otherwise an empty answer is always 0, and a non-empty one is 1 only when it equals
            // the decrypted Answer column exactly, case and spacing included.
            if (draft == 0)
                correct = info.Value.Length > 0 && info.Value == TypeConvert.DecryptToString(ExecuteScalar("SELECT Answer FROM subject WHERE SubjectId = @p0", info.Key)) ? 1 : 0;
            ExecuteNonQuery(SaveAnswerSql, UserId, info.Key, info.Value, correct, draft);
        }

        /// <summary>
        /// 是否有草稿（draft为1）或正式答案，有时返回1。
        /// </summary>
        public int HasDraftMode(int courseId, int draft)
        {
            // EXISTS yields 0 or 1; draft 0 asks about graded answers, 1 about drafts.
            return GetInt("SELECT EXISTS (SELECT 1 FROM user_subject WHERE UserId = @p0 AND CourseId = @p1 AND IsDraft = @p2)", UserId, courseId, draft);
        }

        public void ClearCourseMyAnswer(int courseId)
        {
            // Deletes the answer rows outright, which also resets DoneCount and RightCount for
            // those subjects; marks and notes stay.
            ExecuteNonQuery("DELETE FROM user_subject WHERE UserId = @p0 AND CourseId = @p1", UserId, courseId);
        }

        public void ClearSubjectMyAnswer(int courseId)
        {
            ClearCourseMyAnswer(courseId);
        }

        public void ClearChapterMyAnswer(int courseId, int chapterId)
        {
            // Subjects are picked from the subject table by course and chapter, so only that
            // chapter is cleared, not its sub-chapters.
            ExecuteNonQuery("DELETE FROM user_subject WHERE UserId = @p0 AND SubjectId IN (SELECT SubjectId FROM subject WHERE CourseId = @p1 AND ChapterId = @p2)", UserId, courseId, chapterId);
        }

        public void ClearSubjectMyAnswer(int courseId, int chapterId)
        {
            ClearChapterMyAnswer(courseId, chapterId);
        }

        /// <summary>
        /// 做过（有对错）的题数与做对的题数。
        /// </summary>
        public void GetDoSubjectCorrectRate(int courseId, int courseType, out int total, out int correct)
        {
            // COUNT(IsCorrect) skips nulls, so drafts are left out: answers with IsCorrect 1, 0
            // and null give Total 2 and Correct 1, and with no rows both are 0.
            DataRow row = GetDataTable("SELECT COUNT(IsCorrect) AS Total, IFNULL(SUM(IsCorrect), 0) AS Correct FROM user_subject WHERE UserId = @p0 AND CourseId = @p1", UserId, courseId).Rows[0];
            total = TypeConvert.ToInt(row["Total"]);
            correct = TypeConvert.ToInt(row["Correct"]);
        }

        /// <summary>
        /// done为做过的题数，total为课程题数，error为最后一次做错的题数。
        /// </summary>
        public void LoadMyDoneResultOfSubject(int courseId, int courseType, out int done, out int total, out int error)
        {
            // Error sums NOT IsCorrect, which counts the 0s and skips nulls; because each subject
            // has one answer row, it reflects only the latest attempt. Total counts the course's
            // non-deleted subjects whether answered or not.
            DataRow row = GetDataTable("SELECT (SELECT COUNT(*) FROM subject WHERE CourseId = @p1 AND NOT IsDeleted) AS Total, COUNT(IsCorrect) AS Done, "
                + "IFNULL(SUM(NOT IsCorrect), 0) AS Error FROM user_subject WHERE UserId = @p0 AND CourseId = @p1", UserId, courseId).Rows[0];
            done = TypeConvert.ToInt(row["Done"]);
            total = TypeConvert.ToInt(row["Total"]);
            error = TypeConvert.ToInt(row["Error"]);
        }

        /// <summary>
        /// 个人中心的学习记录：chapterId（章节列表的iPaperId）的下级章节，没有下级时为它本身；
        /// 课程已注册（courseType不为0）或章节免费时ballowtest为真，cChapterName为章节类型。
        /// </summary>
        public DataTable GetUserHistory(int courseId, int courseType, string chapterId, int testType, bool withCount)
        {
            int id = TypeConvert.ToInt(chapterId);
            // All chapter types, no mark kind and no filter, so the whole course comes back and is
            // narrowed below. The percentages use integer division, so 7 done of 20 gives 35. A
            // zero divisor yields null in SQLite, which IFNULL turns into 0.
            DataTable table = GetChapterStat(courseId, -1, 0, "c.ChapterId AS ichapterid, c.ParentId, c.ChapterName AS 查询科目, c.ChapterType AS cChapterName, c.ChapterType AS itype, "
                + "c.IsFree AS ballowtest, IFNULL(n.SubjectCount, 0) AS itotalcount, IFNULL(n.DoneCount, 0) AS ifinishcount, IFNULL(n.WrongCount, 0) AS ierrorcount, "
                + "IFNULL(n.DoneCount * 100 / n.SubjectCount, 0) AS iprocess, IFNULL((n.DoneCount - n.WrongCount) * 100 / n.DoneCount, 0) AS icorrectrate", null);
            // Children of the chosen chapter come first; a chapter without children is shown as
            // its own single row.
            DataTable rows = Filter(table, "ParentId = " + id);
            if (rows.Rows.Count == 0)
                rows = Filter(table, "ichapterid = " + id);
            // IsFree arrives as an integer, so the column is retyped before it is set to true
            // below.
            SetColumnType(rows, typeof(bool), "ballowtest");
            if (courseType != 0)
            {
                foreach (DataRow row in rows.Rows)
                    row["ballowtest"] = true;
                // Commits the overrides so the rows read as unchanged rather than modified.
                rows.AcceptChanges();
            }
            return rows;
        }
    }
}

/*
 * Builds, lists and grades the learner's own mock papers in the local database. A paper is planned
 * with CalcSubjectCountForBeforeBuildPaper and LoadSubjectIdListForBuildPaper and then saved by
 * the first BuildNewPaper, or built in one statement from a chapter tree by the second. Both write
 * paper and paper_subject rows inside InTransaction. GetAllSubjectByPaperId loads the subjects for
 * the exam panel, and AddDooPaperRecord writes the results back onto the same rows. Every query is
 * scoped to the current UserId except lookups by paper id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 学员自己生成的模拟试卷与考试记录。试卷Status：0新建，1已考，2未完成；删除只做标记（要上传）。
    /// </summary>
    public partial class CourseHelper
    {
        private const string PaperSourceSql = "SELECT s.SubjectId, s.TypeId AS TypeID, s.ChapterId, s.SeqNo, IFNULL(c.ChapterType, 0) AS ChapterType FROM subject s "
            + "LEFT JOIN chapter c ON c.ChapterId = s.ChapterId WHERE s.CourseId = @p0 AND NOT s.IsDeleted AND s.IsEnabled";

        private const string TypeScoreSql = "IFNULL((SELECT t.DefaultScore FROM course_subject_type t WHERE t.CourseId IN (0, @p0) AND t.TypeId = x.TypeID ORDER BY t.CourseId DESC LIMIT 1), 1)";

        private const string PaperListSql = "SELECT p.PaperId AS ipaperid, p.PaperName AS cpapername, p.CreateDate AS dcreatedate, p.PaperTotalScore AS ipaperscore, "
            + "p.PaperTotalTime AS ipapertime, p.Score AS dscore, p.UseTime AS iusetime, p.LastExamTime AS dlastexamtime, p.Status AS istatus, c.ChapterName AS cchaptername "
            + "FROM paper p LEFT JOIN chapter c ON c.ChapterId = p.ChapterId WHERE p.UserId = @p0 AND p.CourseId = @p1 AND NOT p.IsDeleted AND (p.Status <> 0) = @p2 "
            + "AND (@p3 IS NULL OR p.ChapterId = @p3) ORDER BY p.PaperId DESC";

        public string BuildNewPaperName(int courseId)
        {
            // Deleted papers are counted too, so with 4 existing papers the name ends in 5.
            return "模拟试卷" + (GetInt("SELECT COUNT(*) FROM paper WHERE UserId = @p0 AND CourseId = @p1", UserId, courseId) + 1);
        }

        /// <summary>
        /// 课程设定的试卷总分、时间（分钟）与各题型的每题分数；没有设定时为0，由调用方取默认值。
        /// </summary>
        public void GetSubjectTypesOfPaper(int courseId, out decimal score, out int time, out List<decimal> typeScores, out List<int> typeIds)
        {
            DataTable course = GetDataTable("SELECT PaperScore, PaperTime FROM course WHERE CourseId = @p0", courseId);
            // A missing course row gives 0 for both values.
            score = course.Rows.Count > 0 ? TypeConvert.ToDecimal(course.Rows[0]["PaperScore"]) : 0;
            time = course.Rows.Count > 0 ? TypeConvert.ToInt(course.Rows[0]["PaperTime"]) : 0;
            typeScores = new List<decimal>();
            typeIds = new List<int>();
            // Unlike TypeScoreSql, only the course's own rows are read, not the defaults; the two
            // lists stay parallel by position.
            foreach (DataRow row in GetDataTable("SELECT TypeId, DefaultScore FROM course_subject_type WHERE CourseId = @p0 ORDER BY TypeId", courseId).Rows)
            {
                typeIds.Add(TypeConvert.ToInt(row["TypeId"]));
                typeScores.Add(TypeConvert.ToDecimal(row["DefaultScore"], 1m));
            }
        }

        /// <summary>
        /// 组卷方案：where选中的题按题型计数，每题按题型默认分；总分超过paperScore时各题型按比例少取（每种至少一题），
        /// paperScore改为方案的实际总分。返回TypeID、SubjectCount、TypeScore。
        /// </summary>
        public DataTable CalcSubjectCountForBeforeBuildPaper(int courseId, ref int paperScore, string where)
        {
            // Available counts the matching subjects per type, and CAST AS REAL returns TypeScore
            // as a floating value.
            DataTable available = GetDataTable("SELECT x.TypeID, COUNT(*) AS Available, CAST(" + TypeScoreSql + " AS REAL) AS TypeScore FROM ("
                + AppendWhere("SELECT * FROM (" + PaperSourceSql + ")", where, null) + ") x GROUP BY x.TypeID ORDER BY x.TypeID", courseId);
            decimal sum = 0;
            foreach (DataRow row in available.Rows)
                sum += TypeConvert.ToInt(row["Available"]) * TypeConvert.ToDecimal(row["TypeScore"], 1m);
            // Scales down only when a positive target is exceeded. Example: 10 subjects of a
            // 2-point type and 5 of a 4-point type sum to 40, so a target of 30 gives a rate of
            // 0.75.
            decimal rate = paperScore > 0 && sum > paperScore ? paperScore / sum : 1m;

            DataTable plan = new DataTable();
            plan.Columns.Add("TypeID", typeof(int));
            plan.Columns.Add("SubjectCount", typeof(int));
            plan.Columns.Add("TypeScore", typeof(decimal));
            decimal total = 0;
            foreach (DataRow row in available.Rows)
            {
                decimal typeScore = TypeConvert.ToDecimal(row["TypeScore"], 1m);
                // Math.Round rounds halves to even: 10 × 0.75 = 7.5 becomes 8, and 5 × 0.75 = 3.75
                // becomes 4. Math.Max keeps at least one subject per type.
                int count = Math.Max(1, (int)Math.Round(TypeConvert.ToInt(row["Available"]) * rate));
                plan.Rows.Add(TypeConvert.ToInt(row["TypeID"]), count, typeScore);
                total += count * typeScore;
            }
            // The actual total can exceed the target; the example gives 8 × 2 + 4 × 4 = 32. With
            // no matching subjects it becomes 0.
            paperScore = (int)Math.Round(total);
            return plan;
        }

        /// <summary>
        /// where选中的题，列依次为TypeID、SubjectId。
        /// </summary>
        public DataTable LoadSubjectIdListForBuildPaper(int courseId, string where)
        {
            // Sorted by type, chapter and sequence, so the caller takes each type's subjects in a
            // stable order.
            return GetDataTable(AppendWhere("SELECT TypeID, SubjectId FROM (" + PaperSourceSql + ")", where, "TypeID, ChapterId, SeqNo, SubjectId"), courseId);
        }

        /// <summary>
        /// 按组好的题（TypeID、SubjectId、TypeScore）生成试卷，返回试卷id。
        /// </summary>
        public int BuildNewPaper(int courseId, int paperScore, int minutes, string name, DataTable subjects)
        {
            // Runs atomically, so when no outer transaction exists, a failure part-way rolls back
            // the paper and any subjects already inserted.
            return InTransaction(() =>
            {
                int paperId = InsertPaper(courseId, null, name, paperScore, minutes, false);
                int index = 0;
                foreach (DataRow row in subjects.Rows)
                {
                    // SeqNo and TitemIndex both get the row position, from 0 upward, in the order
                    // of the given table. PaperTotalScore keeps the paperScore argument and is not
                    // recomputed.
                    ExecuteNonQuery("INSERT INTO paper_subject (PaperId, SubjectId, TypeId, TypeScore, SeqNo, TitemIndex) VALUES (@p0, @p1, @p2, @p3, @p4, @p4)",
                        paperId, row["SubjectId"], row["TypeID"], row["TypeScore"], index++);
                }
                return paperId;
            });
        }

        /// <summary>
        /// 章节试卷：章节及其下级章节的全部题，每题按题型默认分，randomSort时打乱题序。返回试卷id。
        /// </summary>
        public int BuildNewPaper(int courseId, int minutes, string name, int chapterId, bool randomSort)
        {
            return InTransaction(() =>
            {
                int paperId = InsertPaper(courseId, chapterId, name, 0, minutes, randomSort);
                // Parameters: @p0 course (also used by TypeScoreSql), @p1 paper, @p2 root chapter,
                // @p3 random flag. The tree starts at the chosen chapter and follows ParentId
                // down. With @p3 at 0 the CASE gives null for every row, so ordering falls to
                // type, chapter and sequence; with 1, random() leads. ROW_NUMBER minus 1 numbers
                // the subjects from 0.
                ExecuteNonQuery("WITH RECURSIVE tree (ChapterId) AS (SELECT @p2 UNION ALL SELECT c.ChapterId FROM chapter c JOIN tree t ON c.ParentId = t.ChapterId) "
                    + "INSERT INTO paper_subject (PaperId, SubjectId, TypeId, TypeScore, SeqNo, TitemIndex) SELECT @p1, x.SubjectId, x.TypeID, " + TypeScoreSql + ", x.No, x.No "
                    + "FROM (SELECT *, ROW_NUMBER() OVER (ORDER BY CASE WHEN @p3 THEN random() END, TypeID, ChapterId, SeqNo, SubjectId) - 1 AS No FROM (" + PaperSourceSql + ") "
                    + "WHERE ChapterId IN (SELECT ChapterId FROM tree)) x", courseId, paperId, chapterId, randomSort ? 1 : 0);
                // The paper was inserted with a total of 0, so the total is set here as the sum of
                // the stored type scores.
                ExecuteNonQuery("UPDATE paper SET PaperTotalScore = (SELECT IFNULL(SUM(TypeScore), 0) FROM paper_subject WHERE PaperId = @p0) WHERE PaperId = @p0", paperId);
                return paperId;
            });
        }

        private int InsertPaper(int courseId, object chapterId, string name, int score, int minutes, bool randomSort)
        {
            // chapterId is an object so that null can be stored for papers not tied to a chapter.
            ExecuteNonQuery("INSERT INTO paper (UserId, CourseId, ChapterId, PaperName, PaperTotalScore, PaperTotalTime, RandomSort, CreateDate) "
                + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, datetime('now', 'localtime'))", UserId, courseId, chapterId, name, score, minutes, randomSort ? 1 : 0);
            // last_insert_rowid is per connection, so it must run on the connection that did the
            // insert. Both callers run this inside InTransaction, which keeps that connection
            // open.
            return GetInt("SELECT last_insert_rowid()");
        }

        /// <summary>
        /// 在一个事务中执行（已有事务时加入其中），连接在事务期间一直打开。
        /// </summary>
        private T InTransaction<T>(Func<T> action)
        {
            // Only the outermost call owns the transaction. Nested calls neither commit nor roll
            // back, and their exceptions reach the owner, which rolls back everything.
            bool own = Transaction == null;
            if (own)
                BeginTran();
            try
            {
                T result = action();
                if (own)
                    CommitTran();
                return result;
            }
            catch
            {
                if (own)
                    RollbackTran();
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// 章节最近的一份试卷，没有时为0。
        /// </summary>
        public int GetPaperIdFromChapterId(int chapterId)
        {
            // The highest PaperId is taken as the latest paper.
            return GetInt("SELECT MAX(PaperId) FROM paper WHERE UserId = @p0 AND ChapterId = @p1 AND NOT IsDeleted", UserId, chapterId);
        }

        public DataTable GetPaperList(int courseId, bool examed)
        {
            return GetDataTable(PaperListSql, UserId, courseId, examed ? 1 : 0, null);
        }

        public DataTable GetPaperListByCharptId(int courseId, int chapterId, bool examed)
        {
            return GetDataTable(PaperListSql, UserId, courseId, examed ? 1 : 0, chapterId);
        }

        /// <summary>
        /// 试卷还没有开考时为真。
        /// </summary>
        public bool GetBegingPaperCount(int paperId)
        {
            return Exists("SELECT 1 FROM paper WHERE PaperId = @p0 AND Status = 0", paperId);
        }

        /// <summary>
        /// 删除试卷（试卷列表的删除按钮）。
        /// </summary>
        public void UpdateLastExamTime(int paperId)
        {
            // Soft delete: the row stays, and Uploaded is reset so the deletion can be sent on.
            ExecuteNonQuery("UPDATE paper SET IsDeleted = 1, Uploaded = 0 WHERE PaperId = @p0", paperId);
        }

        public DataTable GetPaperById(int paperId)
        {
            return GetDataTable("SELECT PaperId, CourseId, ChapterId, PaperName, PaperTotalScore, PaperTotalTime, IFNULL(UseTime, 0) AS UseTime, TotalOfSecond, Status, "
                + "IFNULL(Score, 0) AS Score FROM paper WHERE PaperId = @p0", paperId);
        }

        /// <summary>
        /// 试卷的题，按题型、题序排列；opType 0（开考）与1（重做）不带上次的答案，2（看报告）与3（继续）带上。
        /// TitemIndex、Stem、SubjectType、F_MAJORTYPE、F_MINORTYPE都是题型；答案在answer列（试题面板写入），UserInputAnser随它；isOptionComplete是对错。
        /// </summary>
        public DataTable GetAllSubjectByPaperId(int paperId, int opType)
        {
            // @p1 is opType and @p2 is the user. For opType 0 or 1, answers come back empty,
            // IsAnswered and isOptionComplete are false, and SubjectScore is null. F_ERROR is the
            // wrong-mark count, and F_COLLECT is whether a collect mark exists. Ordering by type
            // and then SeqNo groups a shuffled chapter paper by type again.
            DataTable table = GetDataTable("SELECT ps.TypeId AS TitemIndex, ps.SubjectId, ps.SubjectId AS F_ID, ps.SubjectId AS id, ps.TypeId AS SubjectType, ps.TypeId AS Stem, "
                + "ps.TypeId AS F_MAJORTYPE, ps.TypeId AS F_MINORTYPE, ps.TypeScore AS perScore, s.Title, s.Question, s.SelectContext, s.SelectCount, s.Answer AS CorrectAnswer, s.Description, "
                + "IFNULL(w.ErrCount, 0) AS F_ERROR, k.SubjectId IS NOT NULL AS F_COLLECT, CASE WHEN @p1 IN (2, 3) THEN ps.UserAnswer ELSE '' END AS answer, "
                + "CASE WHEN @p1 IN (2, 3) THEN ps.UserAnswer ELSE '' END AS UserAnswer, @p1 IN (2, 3) AND ps.UserAnswer <> '' AS IsAnswered, "
                + "@p1 IN (2, 3) AND IFNULL(ps.IsCorrect, 0) AS isOptionComplete, CASE WHEN @p1 IN (2, 3) THEN ps.SubjectScore END AS SubjectScore "
                + "FROM paper_subject ps JOIN subject s ON s.SubjectId = ps.SubjectId LEFT JOIN subject_mark w ON w.SubjectId = ps.SubjectId AND w.UserId = @p2 AND w.Kind = 3 "
                + "LEFT JOIN subject_mark k ON k.SubjectId = ps.SubjectId AND k.UserId = @p2 AND k.Kind = 1 WHERE ps.PaperId = @p0 ORDER BY ps.TypeId, ps.SeqNo", paperId, opType, UserId);
            // SQLite comparisons yield 0 or 1 and values come back loosely typed, so these columns
            // are retyped to what the panels read.
            SetColumnType(table, typeof(string), "answer", "UserAnswer");
            SetColumnType(table, typeof(bool), "IsAnswered", "F_COLLECT", "isOptionComplete");
            SetColumnType(table, typeof(decimal), "SubjectScore");
            // An expression column: it always mirrors answer and cannot be written directly.
            table.Columns.Add("UserInputAnser", typeof(string), "answer");
            return table;
        }

        /// <summary>
        /// 交卷：记下总分、用时与每题的答案、对错和得分。
        /// </summary>
        public void AddDooPaperRecord(int paperId, decimal totalScore, int usedSeconds, DataTable subjects)
        {
            InTransaction(() =>
            {
                // UseTime is in minutes to one decimal: 125 seconds gives ROUND(2.083, 1) = 2.1,
                // while TotalOfSecond keeps the exact seconds.
                ExecuteNonQuery("UPDATE paper SET Status = 1, Score = @p1, TotalOfSecond = @p2, UseTime = ROUND(@p2 / 60.0, 1), LastExamTime = datetime('now', 'localtime'), Uploaded = 0 "
                    + "WHERE PaperId = @p0", paperId, totalScore, usedSeconds);
                foreach (DataRow row in subjects.Rows)
                {
                    // Each row is matched by paper and subject id, and the answer is read from
                    // UserInputAnser, which mirrors answer. Marks and user_subject are not touched
                    // here.
                    ExecuteNonQuery("UPDATE paper_subject SET UserAnswer = @p2, IsCorrect = @p3, SubjectScore = @p4 WHERE PaperId = @p0 AND SubjectId = @p1",
                        paperId, row["SubjectId"], TypeConvert.ToString(row["UserInputAnser"]), TypeConvert.ToBool(row["isOptionComplete"]) ? 1 : 0, TypeConvert.ToDecimal(row["SubjectScore"]));
                }
                // The return value only satisfies InTransaction's Func<T>.
                return paperId;
            });
        }
    }
}

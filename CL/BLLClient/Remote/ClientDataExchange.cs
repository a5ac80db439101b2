/*
 * Moves course content and study records between the download server, read through MySqlHelper,
 * and the local database, reached through BaseData. Base tables sync by comparing the server's
 * sync_table versions with the local sync_table_version. Course items follow a fixed sequence:
 * find ids changed since the ChangeDate kept in course_sync, queue their rows and the new date
 * into one DBCommandItemCollection, then run it locally. Answers, notes and papers go up tagged
 * with this machine's id and come back merged by date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 与下载服务器交换数据：读服务器（MySQL），写本地库。一个实例一对连接，各线程各用自己的实例。
    /// 服务器上没有注册记录，按未注册机器只发试用内容（免费题目），不信客户端送来的课程类型。
    /// </summary>
    public class ClientDataExchange : IDisposable
    {
        /// <summary>
        /// The basic subject columns fetched from the server before a subject's full information.
        /// </summary>
        private const string SubjectSimpleColumns = "SubjectId, CourseId, ChapterId, TypeId, SeqNo, Code, Title, Question, SelectContext, Answer, Description, SelectCount, Score, District, UseState, UseLevel, IsEnabled, IsDeleted, IsFree, ChangeDate";
        /// <summary>
        /// DownloadCourseSubject(DataRow) splits this list on ", ", so entries must stay separated
        /// by exactly a comma and one space.
        /// </summary>
        private const string SubjectFullColumns = "TestClass, TestClass1, TestClass2, TestClass3, TestClass4, TestClass5, TestClass6, TestClass7, TestClass8, TestClass9, TestClass10, TestClass11, TestClass12, TestClass13, TestClass14, TestClass15";
        private const string DistrictFilter = " AND ({0} IS NULL OR {0}='' OR {0}=@p2)";

        private readonly string _machineId;
        private readonly BaseData _local = new BaseData();
        private readonly MySqlHelper _remote = new MySqlHelper();
        /// <summary>
        /// Local table schemas, cached per instance by LocalColumns, so each table's columns are
        /// read once.
        /// </summary>
        private readonly Dictionary<string, DataColumnCollection> _localColumns = new Dictionary<string, DataColumnCollection>();

        public ClientDataExchange(string machineId)
            : this(DatabaseType.MySql, machineId)
        {
        }

        /// <summary>
        /// 服务器一方总是MySQL下载服务器，databaseType只是调用方的标记。
        /// </summary>
        public ClientDataExchange(DatabaseType databaseType, string machineId)
        {
            // databaseType is not used. A null machine id becomes an empty string in the MachineId
            // columns.
            _machineId = machineId ?? string.Empty;
        }

        /// <summary>
        /// 本地库连接。
        /// </summary>
        public CLConnection Conn
        {
            get { return _local.Connect; }
        }

        #region 基础数据同步

        public bool Connect()
        {
            try
            {
                // Only the server connection is opened here. Only a DbException becomes false;
                // other exceptions still propagate.
                _remote.Connect.Open();
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        public void Close()
        {
            // Closes both connections, and Dispose and EndDownload do the same.
            _remote.Connect.Close();
            _local.Connect.Close();
        }

        public void Dispose()
        {
            Close();
        }

        public object GetServerSyncShipso()
        {
            return _remote.GetDataTable("SELECT Global_Id, tabalias, tabname, tableversion, lastbackuptime, ordered FROM sync_table");
        }

        public object GetLocalSyncShipso()
        {
            return _local.GetDataTable("SELECT Global_Id, tabalias, tableversion FROM sync_table_version");
        }

        /// <summary>
        /// 取服务器表中版本在(localVersion, serverVersion]之间的行写入同名本地表；
        /// 本地无版本或早于服务器最后备份（nobackup）时整表重取。
        /// </summary>
        public void BeginDownDataSet(string tabalias, bool nobackup, string localVersion, string serverVersion)
        {
            // An unknown alias gives null, which Convert.ToString turns into an empty name, and
            // nothing is done.
            string table = Convert.ToString(_remote.ExecuteScalar("SELECT tabname FROM sync_table WHERE tabalias=@p0", tabalias));
            if (table.Length == 0)
                return;
            // A missing local version also forces a full fetch.
            bool full = nobackup || string.IsNullOrEmpty(localVersion);
            // Rows come with RowVersion up to serverVersion and above the local version. For a
            // full fetch, an empty string replaces the local version as the lower bound. The
            // server table name is quoted with MySQL backticks.
            DataTable rows = _remote.GetDataTable("SELECT * FROM `" + table + "` WHERE RowVersion<=@p0 AND RowVersion>@p1", serverVersion, full ? string.Empty : localVersion);
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            // For a full fetch, the delete is queued ahead of the inserts in the same batch.
            if (full)
                cmds.Add("DELETE FROM " + table);
            AddRows(table, rows, cmds);
            // This only updates an existing sync_table_version row. An alias with no row there
            // records no version.
            cmds.Add("UPDATE sync_table_version SET tableversion=@p0 WHERE tabalias=@p1", serverVersion, tabalias);
            _local.ExecuteCommandItems(cmds);
        }

        public bool BeginDownload()
        {
            return Connect();
        }

        public object LoadRemoteBaseItemChangeList()
        {
            return GetServerSyncShipso();
        }

        public object LoadLocalBaseItemChangeList()
        {
            return GetLocalSyncShipso();
        }

        public void DownloadBaseItem(string itemName, bool nobackup, string localVersion, string serverVersion)
        {
            BeginDownDataSet(itemName, nobackup, localVersion, serverVersion);
        }

        public void EndDownload()
        {
            Close();
        }

        #endregion

        #region 课程内容下载

        public bool IsPEP(int courseId)
        {
            // A missing course gives null, which Convert.ToBoolean turns into false.
            return Convert.ToBoolean(_remote.ExecuteScalar("SELECT IsPEP FROM course WHERE CourseId=@p0", courseId));
        }

        public bool CheckHadDistrictInCourse(int courseId)
        {
            return Convert.ToBoolean(_remote.ExecuteScalar("SELECT HasDistrict FROM course WHERE CourseId=@p0", courseId));
        }

        public bool ChapterFilesExists(int courseId)
        {
            return LocalCount("SELECT COUNT(*) FROM chapter WHERE CourseId=@p0", courseId) > 0;
        }

        public DataTable LoadCourseChapterIdNeedDownload(int courseId, int courseType, string province, bool rebuild, out string chgDate)
        {
            // All four of these ignore courseType. Videos filter on DistrictId instead of
            // District, and LoadCourseSubjectIdNeedDownload takes rebuild before province.
            return LoadIdNeedDownload("chapter", "ChapterId", "Chapter", "District", courseId, province, rebuild, out chgDate);
        }

        public DataTable LoadCourseOutlineIdNeedDownload(int courseId, int courseType, string province, bool rebuild, out string chgDate)
        {
            return LoadIdNeedDownload("outline", "Id AS OutlineId", "Outline", "District", courseId, province, rebuild, out chgDate);
        }

        public DataTable LoadCourseVedioIdNeedDownload(int courseId, int courseType, string province, bool rebuild, out string chgDate)
        {
            return LoadIdNeedDownload("vedio", "Id AS VedioId", "Vedio", "DistrictId", courseId, province, rebuild, out chgDate);
        }

        public DataTable LoadCourseSubjectIdNeedDownload(int courseId, int courseType, bool rebuild, string province, out string chgDate)
        {
            return LoadIdNeedDownload("subject", "SubjectId", "Subject", "District", courseId, province, rebuild, out chgDate);
        }

        public object LoadCourseSubjectIdNeedDownloadByLocal(int courseId)
        {
            // Subjects still waiting for their TestClass columns.
            return _local.GetDataTable("SELECT SubjectId FROM subject WHERE CourseId=@p0 AND IsUpdateLocal='No'", courseId);
        }

        public void DeleteCourseChapter(int courseId, DataTable tbl)
        {
            // The DataTable argument is not used, and every row of the course is deleted; the
            // three deletes below work the same way.
            _local.ExecuteNonQuery("DELETE FROM chapter WHERE CourseId=@p0", courseId);
        }

        public void DeleteCourseOutline(int courseId, DataTable tblOutline)
        {
            _local.ExecuteNonQuery("DELETE FROM outline WHERE CourseId=@p0", courseId);
        }

        public void DeleteCourseVedio(int courseId, DataTable tblVedio)
        {
            _local.ExecuteNonQuery("DELETE FROM vedio WHERE CourseId=@p0", courseId);
        }

        public void DeleteCourseSubject(int courseId, DataTable tblsbj)
        {
            _local.ExecuteNonQuery("DELETE FROM subject WHERE CourseId=@p0", courseId);
        }

        public void DownloadCourseChapter(int chapterId, ref DBCommandItemCollection cmds)
        {
            AddRows("chapter", _remote.GetDataTable("SELECT * FROM chapter WHERE ChapterId=@p0", chapterId), cmds);
        }

        public void DownloadCourseChapter(DataTable tbl, ref DBCommandItemCollection cmds)
        {
            AddRows("chapter", tbl, cmds);
        }

        public void DownloadCourseOutline(int outlineId, ref DBCommandItemCollection cmds)
        {
            AddRows("outline", _remote.GetDataTable("SELECT * FROM outline WHERE Id=@p0", outlineId), cmds);
        }

        public void DownloadCourseOutline(DataTable tbl, ref DBCommandItemCollection cmds)
        {
            AddRows("outline", tbl, cmds);
        }

        public void DownloadCourseVedio(int vedioId, ref DBCommandItemCollection cmds)
        {
            AddRows("vedio", _remote.GetDataTable("SELECT * FROM vedio WHERE Id=@p0", vedioId), cmds);
        }

        public void DownloadCourseVedio(DataTable tbl, ref DBCommandItemCollection cmds)
        {
            AddRows("vedio", tbl, cmds);
        }

        /// <summary>
        /// 题目的基本内容；TestClass各列由完整信息下载补齐（IsUpdateLocal='No'）。
        /// </summary>
        public void DownloadCourseSubjectSimple(int courseId, DataTable tblsbj, ref DBCommandItemCollection cmds)
        {
            // tblsbj supplies the ids through its SubjectId column. The server returns only the
            // course's free subjects, each marked IsUpdateLocal 'No' until
            // DownloadCourseSubject(DataRow) fills its TestClass columns.
            DataTable rows = SelectSubjects(SubjectSimpleColumns + ", 'No' AS IsUpdateLocal", courseId, tblsbj.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SubjectId"])));
            AddRows("subject", rows, cmds);
        }

        /// <summary>
        /// 课程包中的完整题目（fullInfo为false），或服务器补来的一行完整信息（fullInfo为true）。
        /// </summary>
        public void DownloadCourseSubject(DataTable tbl, ref DBCommandItemCollection cmds, bool fullInfo)
        {
            // fullInfo is not used, and the rows are written as given.
            AddRows("subject", tbl, cmds);
        }

        public void DownloadCourseSubject(DataRow row, ref DBCommandItemCollection cmds, bool fullInfo)
        {
            string[] columns = SubjectFullColumns.Split(new[] { ", " }, StringSplitOptions.None);
            List<object> args = columns.Select(c => row[c]).ToList();
            args.Add(row["SubjectId"]);
            // The 16 TestClass columns are bound as @p0 to @p15, so SubjectId is @p16. Setting
            // IsUpdateLocal to '' takes the subject off the pending list read by
            // GetSubjectFullInfoNeedUpdate.
            cmds.Add("UPDATE subject SET " + string.Join(", ", columns.Select((c, i) => c + "=@p" + i)) + ", IsUpdateLocal='' WHERE SubjectId=@p" + columns.Length, args.ToArray());
        }

        public DataTable GetSubjectFullInfoNeedUpdate(int courseId)
        {
            return _local.GetDataTable("SELECT SubjectId, IsUpdateLocal, " + SubjectFullColumns + " FROM subject WHERE CourseId=@p0 AND IsUpdateLocal='No'", courseId);
        }

        public bool NeedDownloadFullSubjectInfo(int courseId)
        {
            return LocalCount("SELECT COUNT(*) FROM subject WHERE CourseId=@p0 AND IsUpdateLocal='No'", courseId) > 0;
        }

        public DataTable DownloadCourseSubjectFromServer(int courseId, List<int> subjectIds)
        {
            // An empty list gives null, not an empty table.
            if (subjectIds.Count == 0)
                return null;
            // CAST AS SIGNED returns SubjectId as an integer column.
            return SelectSubjects("CAST(SubjectId AS SIGNED) AS SubjectId, " + SubjectFullColumns, courseId, subjectIds);
        }

        public bool SubjectForImageNotDown(int courseId)
        {
            return LocalCount("SELECT COUNT(*) FROM subject WHERE CourseId=@p0 AND ImageDownloaded=0", courseId) > 0;
        }

        public void UpdateCourseChapterChangeDate(int courseId, string chgDate, ref DBCommandItemCollection cmds)
        {
            // The item names Chapter, Outline, Vedio and Subject must match the names
            // LoadIdNeedDownload reads back.
            AddChangeDate(courseId, "Chapter", chgDate, cmds);
        }

        public void UpdateCourseOutlineChangeDate(int courseId, string chgDate, ref DBCommandItemCollection cmds)
        {
            AddChangeDate(courseId, "Outline", chgDate, cmds);
        }

        public void UpdateCourseVedioChangeDate(int courseId, string chgDate, ref DBCommandItemCollection cmds)
        {
            AddChangeDate(courseId, "Vedio", chgDate, cmds);
        }

        public void UpdateCourseSubjectChangeDate(int courseId, string chgDate, ref DBCommandItemCollection cmds)
        {
            AddChangeDate(courseId, "Subject", chgDate, cmds);
        }

        public void UpdateLocalDBSimple(DBCommandItemCollection cmds)
        {
            // UpdateLocalDBSimple, UpdatedLocal and ExecuteDBCommandItems all run cmds against the
            // local database in the same way.
            _local.ExecuteCommandItems(cmds);
        }

        public void UpdatedLocal(DBCommandItemCollection cmds)
        {
            _local.ExecuteCommandItems(cmds);
        }

        public void ExecuteDBCommandItems(DBCommandItemCollection cmds)
        {
            _local.ExecuteCommandItems(cmds);
        }

        public void UpdateCourseChapterSubjectRelation(int courseId, bool update)
        {
            // Passes courseType 0 and discards the result.
            UpdateCourseChapterSubjectRelation(courseId, 0, update);
        }

        /// <summary>
        /// 按服务器上题目所属的章节改正本地题目的章节；返回true表示有改动。
        /// </summary>
        public bool UpdateCourseChapterSubjectRelation(int courseId, int courseType, bool update)
        {
            // Maps each local subject id, as a long, to its chapter.
            Dictionary<long, object> local = _local.GetDataTable("SELECT SubjectId, ChapterId FROM subject WHERE CourseId=@p0", courseId)
                .Rows.Cast<DataRow>().ToDictionary(r => Convert.ToInt64(r["SubjectId"]), r => r["ChapterId"]);
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            foreach (DataRow r in _remote.GetDataTable("SELECT SubjectId, ChapterId FROM subject WHERE CourseId=@p0 AND IsFree=1", courseId).Rows)
            {
                object chapterId;
                // Chapters are compared as text, so the same number read as different types is not
                // treated as a change. Subjects the local database does not have are skipped.
                if (local.TryGetValue(Convert.ToInt64(r["SubjectId"]), out chapterId) && Convert.ToString(chapterId) != Convert.ToString(r["ChapterId"]))
                    cmds.Add("UPDATE subject SET ChapterId=@p0 WHERE SubjectId=@p1", r["ChapterId"], r["SubjectId"]);
            }
            // With update false, the method only reports whether changes exist.
            if (update && cmds.Count > 0)
                _local.ExecuteCommandItems(cmds);
            return cmds.Count > 0;
        }

        public void ClearLocalChapter(int courseId, DataTable table)
        {
            ClearLocal("chapter", "ChapterId", courseId, table);
        }

        public void ClearLocalOutline(int courseId, DataTable table)
        {
            ClearLocal("outline", "Id", courseId, table);
        }

        public void ClearLocalVedio(int courseId, DataTable table)
        {
            ClearLocal("vedio", "Id", courseId, table);
        }

        public void ClearLocalSubject(int courseId, DataTable table)
        {
            ClearLocal("subject", "SubjectId", courseId, table);
        }

        public void ClearCourseItemNotInServer(int courseId, int courseType, bool flag)
        {
            // courseType and flag are unused. For each of the four tables, only the ids the server
            // still has for the course are kept.
            foreach (string[] item in CourseItems)
                ClearLocal(item[0], item[1], courseId, ServerIds(item[0], item[1], courseId));
        }

        public bool CheckHadDeleteCourseItemInServer(int courseId, int courseType, bool flag)
        {
            foreach (string[] item in CourseItems)
            {
                // Ids are compared as text. The method returns true at the first local id the
                // server lacks.
                HashSet<string> server = new HashSet<string>(ServerIds(item[0], item[1], courseId).Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
                if (_local.GetDataTable("SELECT " + item[1] + " FROM " + item[0] + " WHERE CourseId=@p0", courseId).Rows.Cast<DataRow>().Any(r => !server.Contains(Convert.ToString(r[0]))))
                    return true;
            }
            return false;
        }

        public void UpdateCourseItemDeleteDate(int courseId, bool flag)
        {
            _local.ExecuteNonQuery("INSERT OR REPLACE INTO course_sync (CourseId, Item, ChangeDate) VALUES (@p0, 'DeleteDate', @p1)", courseId, Now());
        }

        #endregion

        #region 课程包安装（SubjectFileDownloader）

        /// <summary>
        /// 课程包的名字；空串表示没有可下载的课程包。
        /// </summary>
        public string GetCourseUpdateName(int courseId, int courseType, string district)
        {
            // ORDER BY District DESC puts a package for the given district ahead of one with an
            // empty district. When there is none, the null result becomes "".
            return Convert.ToString(_remote.ExecuteScalar("SELECT PackageName FROM course_package WHERE CourseId=@p0 AND (District='' OR District=@p1) ORDER BY District DESC LIMIT 1", courseId, district ?? string.Empty));
        }

        public void BeginTran()
        {
            // These transactions cover the local database only.
            _local.BeginTran();
        }

        public void CommitTran()
        {
            _local.CommitTran();
        }

        public void RollbackTran()
        {
            _local.RollbackTran();
        }

        public void UpdateCourseItemChangeDate(int courseId, DataTable tbl)
        {
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            // tbl must have Item and ChangeDate columns.
            foreach (DataRow r in tbl.Rows)
                AddChangeDate(courseId, Convert.ToString(r["Item"]), Convert.ToString(r["ChangeDate"]), cmds);
            _local.ExecuteCommandItems(cmds);
        }

        /// <summary>
        /// 课程包是整个课程的内容，安装前先清掉本地原有的章节、大纲、视频和题目。
        /// </summary>
        public void StartDownloadSubjectFull(int courseId)
        {
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            // Deletes the course's rows from all four item tables in one batch.
            foreach (string[] item in CourseItems)
                cmds.Add("DELETE FROM " + item[0] + " WHERE CourseId=@p0", courseId);
            _local.ExecuteCommandItems(cmds);
        }

        public void EndDownloadSubjectFull(int courseId)
        {
            // Records when a package install finished; CheckHadCourseDownloadLog looks for this
            // row.
            _local.ExecuteNonQuery("INSERT OR REPLACE INTO course_sync (CourseId, Item, ChangeDate) VALUES (@p0, 'DownloadLog', @p1)", courseId, Now());
        }

        public bool CheckHadCourseDownloadLog(int courseId)
        {
            return LocalCount("SELECT COUNT(*) FROM course_sync WHERE CourseId=@p0 AND Item='DownloadLog'", courseId) > 0;
        }

        #endregion

        #region 上传练习记录

        /// <summary>
        /// 本地有未上传的答题或笔记。
        /// </summary>
        public bool CanUpdateResult()
        {
            // Adds the two counts of rows with Uploaded=0.
            return LocalCount("SELECT (SELECT COUNT(*) FROM user_subject WHERE Uploaded=0) + (SELECT COUNT(*) FROM subject_note WHERE Uploaded=0)") > 0;
        }

        public void UploadData()
        {
            // Needs the server connection that BeginUpload or Connect opens.
            UploadAnswersAndNotes("Uploaded=0");
        }

        public bool BeginUpload()
        {
            return Connect();
        }

        public void UploadTaskToServer()
        {
            UploadData();
        }

        public void EndUpload()
        {
            Close();
        }

        public void WriteLog(string message)
        {
            SystemLog.Log(SystemLog.eLOGLEVEL.ERROR, message);
        }

        #endregion

        #region 学习历史交换

        public void UploadSubjectHistory(int userId, int courseId, bool clearServer, string machineId)
        {
            // Deleting first clears this member's rows for the course from every machine before
            // this machine's rows are pushed.
            if (clearServer)
            {
                _remote.ExecuteNonQuery("DELETE FROM member_subject WHERE UserId=@p0 AND CourseId=@p1", userId, courseId);
                _remote.ExecuteNonQuery("DELETE FROM member_note WHERE UserId=@p0 AND CourseId=@p1", userId, courseId);
            }
            // Every local row for the member and course is pushed, uploaded or not. The machineId
            // argument is ignored in favor of _machineId.
            UploadAnswersAndNotes("UserId=@p0 AND CourseId=@p1", userId, courseId);
            // Stores the time under a per-course setting name, such as LastUploadTime_12 for
            // course 12.
            new CusSettingHelper(_local.Connect).SetValue("LastUploadTime_" + courseId, Now());
        }

        public void UploadSimulationPaper(int userId, int courseId, bool clearServer, string machineId)
        {
            if (clearServer)
                _remote.ExecuteNonQuery("DELETE FROM member_paper WHERE UserId=@p0 AND CourseId=@p1", userId, courseId);
            DataTable papers = _local.GetDataTable("SELECT PaperId, UserId, CourseId, ChapterId, PaperName, PaperTotalScore, PaperTotalTime, RandomSort, CreateDate, Status, Score, UseTime, TotalOfSecond, LastExamTime FROM paper WHERE UserId=@p0 AND CourseId=@p1 AND IsDeleted=0", userId, courseId);
            // UploadDate takes the server's NOW(), and PaperId is not sent.
            PushRows("member_paper", papers, ", UploadDate", ", NOW()");
            // Flags every paper of the member and course, including deleted ones that were not
            // sent.
            _local.ExecuteNonQuery("UPDATE paper SET Uploaded=1 WHERE UserId=@p0 AND CourseId=@p1", userId, courseId);
        }

        /// <summary>
        /// 合并服务器上该会员的答题记录（各机器中较新的为准）。
        /// </summary>
        public void DownloadSubjectHistory(int userId, string beginDate, string endDate)
        {
            // beginDate and endDate are unused. Rows are read oldest AnswerDate first, so when
            // several machines hold the same subject, the newest is merged last and wins.
            DataTable rows = _remote.GetDataTable("SELECT UserId, SubjectId, CourseId, ChapterId, MyAnswer, IsCorrect, IsDraft, AnswerDate, DoneCount, RightCount FROM member_subject WHERE UserId=@p0 ORDER BY AnswerDate", userId);
            MergeRows("user_subject", rows, "UserId, SubjectId", "AnswerDate");
            new CusSettingHelper(_local.Connect).SetValue("LastDownloadTime", Now());
        }

        /// <summary>
        /// 取回别的机器上传的试卷记录，按课程、名称和建立时间去重。
        /// </summary>
        public void DownloadSimulationPaperHistory(int userId, string beginDate, string endDate)
        {
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            // Papers uploaded by this machine are skipped.
            foreach (DataRow r in _remote.GetDataTable("SELECT UserId, CourseId, ChapterId, PaperName, PaperTotalScore, PaperTotalTime, RandomSort, CreateDate, Status, Score, UseTime, TotalOfSecond, LastExamTime FROM member_paper WHERE UserId=@p0 AND MachineId<>@p1", userId, _machineId).Rows)
            {
                // ItemArray supplies @p0 to @p12 in the SELECT's column order, which must match
                // the INSERT list. CreateDate IS @p7 also matches two NULLs, which = would not.
                cmds.Add("INSERT INTO paper (UserId, CourseId, ChapterId, PaperName, PaperTotalScore, PaperTotalTime, RandomSort, CreateDate, Status, Score, UseTime, TotalOfSecond, LastExamTime, Uploaded) "
                    + "SELECT @p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 1 WHERE NOT EXISTS (SELECT 1 FROM paper WHERE UserId=@p0 AND CourseId=@p1 AND PaperName=@p3 AND CreateDate IS @p7)", r.ItemArray);
            }
            _local.ExecuteCommandItems(cmds);
        }

        public void DownloadWriteNoteHistory()
        {
            // Uses the logged-in id directly instead of taking a parameter.
            DataTable rows = _remote.GetDataTable("SELECT UserId, SubjectId, CourseId, NoteText, NoteDate, AuditStatus FROM member_note WHERE UserId=@p0 ORDER BY NoteDate", LoginInformation.LoginUserId);
            MergeRows("subject_note", rows, "UserId, SubjectId", "NoteDate");
        }

        public void DownloadWriteNoteAndErrorAuditStatus()
        {
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            // Reads only notes this machine uploaded; r[0] is AuditStatus and r[1] is SubjectId.
            foreach (DataRow r in _remote.GetDataTable("SELECT AuditStatus, SubjectId FROM member_note WHERE MachineId=@p0 AND UserId=@p1", _machineId, LoginInformation.LoginUserId).Rows)
                cmds.Add("UPDATE subject_note SET AuditStatus=@p0 WHERE UserId=@p1 AND SubjectId=@p2", r[0], LoginInformation.LoginUserId, r[1]);
            _local.ExecuteCommandItems(cmds);
        }

        #endregion

        /// <summary>
        /// Pairs each course item table with its id column, used for deleting and comparing ids.
        /// </summary>
        private static readonly string[][] CourseItems =
        {
            new[] { "chapter", "ChapterId" }, new[] { "outline", "Id" }, new[] { "vedio", "Id" }, new[] { "subject", "SubjectId" }
        };

        private static string Now()
        {
            // Local time as text, written into course_sync and settings.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private long LocalCount(string sql, params object[] args)
        {
            return Convert.ToInt64(_local.ExecuteScalar(sql, args));
        }

        private DataTable LoadIdNeedDownload(string table, string idColumn, string item, string districtColumn, int courseId, string province, bool rebuild, out string chgDate)
        {
            // When rebuild is set or the course has no course_sync row, an empty since is the
            // lower bound for ChangeDate.
            string since = rebuild ? string.Empty : Convert.ToString(_local.ExecuteScalar("SELECT ChangeDate FROM course_sync WHERE CourseId=@p0 AND Item=@p1", courseId, item));
            // Only free subjects are considered.
            string where = " FROM " + table + " WHERE CourseId=@p0" + (table == "subject" ? " AND IsFree=1" : string.Empty) + string.Format(DistrictFilter, districtColumn);
            // chgDate is the latest ChangeDate over all matching rows, not only the changed ones.
            // Both queries get the same argument array so @p1 and @p2 line up, even though the MAX
            // query does not use @p1.
            chgDate = Convert.ToString(_remote.ExecuteScalar("SELECT MAX(ChangeDate)" + where, courseId, since, province ?? string.Empty));
            return _remote.GetDataTable("SELECT " + idColumn + where + " AND ChangeDate>@p1", courseId, since, province ?? string.Empty);
        }

        private DataTable ServerIds(string table, string idColumn, int courseId)
        {
            return _remote.GetDataTable("SELECT " + idColumn + " FROM " + table + " WHERE CourseId=@p0" + (table == "subject" ? " AND IsFree=1" : string.Empty), courseId);
        }

        private DataTable SelectSubjects(string columns, int courseId, IEnumerable<int> subjectIds)
        {
            List<object> args = new List<object> { courseId };
            args.AddRange(subjectIds.Cast<object>());
            // Ids follow the course id at @p0, so three ids give "@p1, @p2, @p3".
            string ids = string.Join(", ", Enumerable.Range(1, args.Count - 1).Select(i => "@p" + i));
            return _remote.GetDataTable("SELECT " + columns + " FROM subject WHERE CourseId=@p0 AND IsFree=1 AND SubjectId IN (" + ids + ")", args.ToArray());
        }

        private void ClearLocal(string table, string idColumn, int courseId, DataTable keep)
        {
            List<object> args = new List<object> { courseId };
            args.AddRange(keep.Rows.Cast<DataRow>().Select(r => r[0]));
            // Keeping chapters 5 and 7 gives "... AND ChapterId NOT IN (@p1, @p2)". An empty keep
            // table deletes every row of the course.
            string ids = args.Count > 1 ? " AND " + idColumn + " NOT IN (" + string.Join(", ", Enumerable.Range(1, args.Count - 1).Select(i => "@p" + i)) + ")" : string.Empty;
            _local.ExecuteNonQuery("DELETE FROM " + table + " WHERE CourseId=@p0" + ids, args.ToArray());
        }

        private static void AddChangeDate(int courseId, string item, string chgDate, DBCommandItemCollection cmds)
        {
            cmds.Add("INSERT OR REPLACE INTO course_sync (CourseId, Item, ChangeDate) VALUES (@p0, @p1, @p2)", courseId, item, chgDate ?? string.Empty);
        }

        private DataColumnCollection LocalColumns(string table)
        {
            DataColumnCollection columns;
            if (!_localColumns.TryGetValue(table, out columns))
                _localColumns[table] = columns = _local.GetDataTable("SELECT * FROM " + table + " WHERE 1=0").Columns;
            return columns;
        }

        /// <summary>
        /// 按列名写入本地表（INSERT OR REPLACE，以服务器id为键）；本地表没有的列略去。
        /// </summary>
        private void AddRows(string table, DataTable rows, DBCommandItemCollection cmds)
        {
            DataColumnCollection local = LocalColumns(table);
            // Server columns missing from the local table are dropped. Contains ignores case, and
            // each name is written in its local spelling.
            List<DataColumn> columns = rows.Columns.Cast<DataColumn>().Where(c => local.Contains(c.ColumnName)).ToList();
            string sql = "INSERT OR REPLACE INTO " + table + " (" + string.Join(", ", columns.Select(c => local[c.ColumnName].ColumnName))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            // Adds one command per row; an empty table adds none.
            foreach (DataRow r in rows.Rows)
                cmds.Add(sql, columns.Select(c => r[c]).ToArray());
        }

        /// <summary>
        /// 写入本地表；已有的行只在服务器的日期较新时更新。
        /// </summary>
        private void MergeRows(string table, DataTable rows, string keys, string dateColumn)
        {
            List<string> columns = rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // Merged rows get Uploaded=1, so they are not sent back. ON CONFLICT needs a unique
            // key on the key columns. An existing row changes only when its date is NULL or older
            // than the incoming one.
            string sql = "INSERT INTO " + table + " (" + string.Join(", ", columns) + ", Uploaded) VALUES ("
                + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ", 1) ON CONFLICT(" + keys + ") DO UPDATE SET "
                + string.Join(", ", columns.Select(c => c + "=excluded." + c)) + " WHERE " + table + "." + dateColumn + " IS NULL OR excluded." + dateColumn + ">" + table + "." + dateColumn;
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            foreach (DataRow r in rows.Rows)
                cmds.Add(sql, r.ItemArray);
            _local.ExecuteCommandItems(cmds);
        }

        private void UploadAnswersAndNotes(string where, params object[] args)
        {
            // Both queries use the same where and args, so both tables need the columns that where
            // names.
            DataTable answers = _local.GetDataTable("SELECT UserId, SubjectId, CourseId, ChapterId, MyAnswer, IsCorrect, IsDraft, AnswerDate, DoneCount, RightCount FROM user_subject WHERE " + where, args);
            DataTable notes = _local.GetDataTable("SELECT UserId, SubjectId, CourseId, NoteText, NoteDate, AuditStatus FROM subject_note WHERE " + where, args);
            PushRows("member_subject", answers, string.Empty, string.Empty);
            PushRows("member_note", notes, string.Empty, string.Empty);
            // The flags are set only after both pushes succeed; a failed push leaves them at 0.
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            foreach (DataRow r in answers.Rows)
                cmds.Add("UPDATE user_subject SET Uploaded=1 WHERE UserId=@p0 AND SubjectId=@p1 AND DoneCount=@p2", r["UserId"], r["SubjectId"], r["DoneCount"]);
            foreach (DataRow r in notes.Rows)
                cmds.Add("UPDATE subject_note SET Uploaded=1 WHERE UserId=@p0 AND SubjectId=@p1 AND NoteText=@p2", r["UserId"], r["SubjectId"], r["NoteText"]);
            _local.ExecuteCommandItems(cmds);
        }

        /// <summary>
        /// 把本地行连同本机号写入服务器表，已有的行（同机器同键）覆盖。
        /// </summary>
        private void PushRows(string table, DataTable rows, string extraColumns, string extraValues)
        {
            if (rows.Rows.Count == 0)
                return;
            List<string> columns = rows.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // MachineId is @p0 and the row values follow from @p1. extraValues is SQL text, not a
            // parameter. On a duplicate key only the row columns are rewritten, so MachineId and
            // the extra columns keep their first values.
            string sql = "INSERT INTO " + table + " (MachineId, " + string.Join(", ", columns) + extraColumns + ") VALUES (@p0, "
                + string.Join(", ", columns.Select((c, i) => "@p" + (i + 1))) + extraValues + ") ON DUPLICATE KEY UPDATE "
                + string.Join(", ", columns.Select(c => c + "=VALUES(" + c + ")"));
            // All rows of one call go in a single server transaction. Any failure rolls it back
            // and rethrows.
            _remote.BeginTran();
            try
            {
                foreach (DataRow r in rows.Rows)
                    _remote.ExecuteNonQuery(sql, new object[] { _machineId }.Concat(r.ItemArray).ToArray());
                _remote.CommitTran();
            }
            catch
            {
                _remote.RollbackTran();
                throw;
            }
        }
    }
}

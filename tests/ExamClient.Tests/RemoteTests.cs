using System;
using System.Data;
using System.IO;
using System.Threading;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using TALVITOR.ExamClient.Subject;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Jobs BG1, BG3, BG4, BG5, M1 and the licence answer against the stand-in download host
    /// (stubs/server/start.sh must be running); each test on a fresh local database.
    /// </summary>
    [Collection("LocalDatabase")]
    public class RemoteTests : IDisposable
    {
        private readonly string _machineId = "test-" + Guid.NewGuid().ToString("N");
        private readonly string _file;
        private readonly BaseData _local;

        public RemoteTests()
        {
            _file = Path.Combine(Path.GetTempPath(), _machineId + ".db");
            PubConstant.BuildAccessConnectionString(DatabaseType.AccessOne, _file, "", "");
            _local = new BaseData();
        }

        public void Dispose()
        {
            foreach (string suffix in new[] { "", "-wal", "-shm" })
                File.Delete(_file + suffix);
        }

        private long Count(string sql)
        {
            return Convert.ToInt64(_local.ExecuteScalar(sql));
        }

        /// <summary>
        /// StartDownLoadBaseItemFromServer's loop; the local list decides what is synced.
        /// </summary>
        private void SyncBaseData()
        {
            _local.ExecuteNonQuery("INSERT OR IGNORE INTO sync_table_version (Global_Id, tabalias) VALUES ('course_class', 'CourseClass'), ('course', 'Course')");
            ClientDataExchange exchange = new ClientDataExchange(DatabaseType.MySql, _machineId);
            Assert.True(exchange.Connect());
            DataTable local = (DataTable)exchange.GetLocalSyncShipso();
            foreach (DataRow server in ((DataTable)exchange.GetServerSyncShipso()).Select("", "ordered"))
            {
                DataRow[] row = local.Select("Global_Id='" + server["Global_Id"] + "'");
                if (row.Length > 0 && string.Compare(Convert.ToString(row[0]["tableversion"]), Convert.ToString(server["tableversion"])) < 0)
                    exchange.BeginDownDataSet(Convert.ToString(row[0]["tabalias"]), false, Convert.ToString(row[0]["tableversion"]), Convert.ToString(server["tableversion"]));
            }
            exchange.Close();
        }

        [Fact]
        public void BaseDataSyncFillsTheCatalogue()
        {
            Assert.True(new SerialCodeRHelper().getCurrentDateTime().Year > 1900);
            SyncBaseData();
            Assert.Equal(2, Count("SELECT COUNT(*) FROM course"));
            Assert.Equal(3, Count("SELECT COUNT(*) FROM course_class"));
            Assert.Equal("20240601120000", _local.ExecuteScalar("SELECT tableversion FROM sync_table_version WHERE tabalias='Course'"));
        }

        [Fact]
        public void LicenceAnswersTrialOrUnregisteredNeverRegistered()
        {
            SyncBaseData();
            SerialCodeHelper serialCode = new SerialCodeHelper();
            Assert.Equal(0, serialCode.GetIsSerialCodeExists(1, _machineId));
            Assert.Equal(-2, serialCode.GetIsSerialCodeExists(2, _machineId));
            Assert.True(serialCode.RegisterSerialCode(2, "0000-0000-0000", _machineId) <= 0);
            Assert.Equal(-2, serialCode.GetIsSerialCodeExists(2, _machineId));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM course_user WHERE HadBuy>0"));
            Assert.Equal("", new ClientDataExchange(_machineId).GetCourseUpdateName(2, 1, ""));
        }

        [Fact]
        public void CourseDownloadBringsOnlyTrialSubjects()
        {
            ClientDataExchange exchange = new ClientDataExchange(DatabaseType.MySql, _machineId);
            DBCommandItemCollection cmds = new DBCommandItemCollection();
            string chgDate;
            foreach (DataRow row in exchange.LoadCourseChapterIdNeedDownload(1, 10, "", false, out chgDate).Rows)
                exchange.DownloadCourseChapter(Convert.ToInt32(row["ChapterId"]), ref cmds);
            exchange.UpdateCourseChapterChangeDate(1, chgDate, ref cmds);
            exchange.DownloadCourseSubjectSimple(1, exchange.LoadCourseSubjectIdNeedDownload(1, 1, false, "", out chgDate), ref cmds);
            exchange.UpdateLocalDBSimple(cmds);

            Assert.Equal(3, Count("SELECT COUNT(*) FROM chapter WHERE CourseId=1"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject WHERE CourseId=1 AND IsFree=1"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject"));
            Assert.Equal(0, exchange.LoadCourseChapterIdNeedDownload(1, 10, "", false, out chgDate).Rows.Count);
        }

        [Fact]
        public void CoursePackageDownloadInstallsTheTrialCourse()
        {
            SubjectFileDownloader downloader = new SubjectFileDownloader(null);
            Assert.True(downloader.DownloadCourseFile(1, 0, ""));
            for (int i = 0; i < 100 && !downloader.IsComplete; i++)
                Thread.Sleep(100);

            Assert.True(downloader.IsComplete);
            Assert.Equal(downloader.FileSize, downloader.DownloadSize);
            Assert.Equal(3, Count("SELECT COUNT(*) FROM chapter WHERE CourseId=1"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject WHERE CourseId=1 AND IsFree=1 AND Answer<>''"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject"));
            Assert.True(new ClientDataExchange(_machineId).CheckHadCourseDownloadLog(1));
        }

        [Fact]
        public void UploadSendsUnsentAnswersOnce()
        {
            _local.ExecuteNonQuery("INSERT INTO user_subject (UserId, SubjectId, CourseId, MyAnswer, IsCorrect, AnswerDate, DoneCount) VALUES (0, 1001, 1, 'B', 1, '2024-06-02 08:00:00', 1)");
            ClientDataExchange exchange = new ClientDataExchange(DatabaseType.MySql, _machineId);
            Assert.True(exchange.CanUpdateResult());
            exchange.UploadData();
            exchange.Dispose();

            Assert.False(exchange.CanUpdateResult());
            Assert.Equal("B", new MySqlHelper().ExecuteScalar("SELECT MyAnswer FROM member_subject WHERE MachineId=@p0 AND SubjectId=1001", _machineId));
        }

        [Fact]
        public void MembersRegisterAndSignInOnTheHost()
        {
            CustomerRHelper customer = new CustomerRHelper();
            string name = "m" + _machineId.Substring(5, 12);
            int id = customer.CreateNewCustomer(name, "secret", name + "@example.com", "", "", _machineId);

            Assert.True(id > 0);
            Assert.True(customer.ExistsCusName(name));
            Assert.Equal(-1, customer.CreateNewCustomer(name, "other", "x" + name + "@example.com", "", "", _machineId));
            Assert.Equal(id, customer.CustomerLogin(name, "secret"));
            Assert.Equal(0, customer.CustomerLogin(name, "wrong"));
        }
    }
}

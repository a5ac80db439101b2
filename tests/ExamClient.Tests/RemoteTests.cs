using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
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
        public void CoursePackageIsServedWithRangesAndInstalls()
        {
            ClientDataExchange exchange = new ClientDataExchange(DatabaseType.LocalDatabase, _machineId);
            string url = ServiceBuilder.GetWebURL("download/" + exchange.GetCourseUpdateName(1, 0, "") + ".zip");
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            long length;
            using (WebResponse response = request.GetResponse())
                length = response.ContentLength;
            request = (HttpWebRequest)WebRequest.Create(url);
            request.AddRange(0, (int)length - 1);
            MemoryStream package = new MemoryStream();
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                Assert.Equal(HttpStatusCode.PartialContent, response.StatusCode);
                response.GetResponseStream().CopyTo(package);
            }
            Assert.Equal(length, package.Length);

            package.Position = 0;
            exchange.StartDownloadSubjectFull(1);
            using (ZipInputStream zip = new ZipInputStream(package))
            {
                for (ZipEntry entry = zip.GetNextEntry(); entry != null; entry = zip.GetNextEntry())
                {
                    if (entry.Name.Contains("/"))
                        continue;
                    DataTable table = JsonConvert.DeserializeObject<DataTable>(new StreamReader(zip, Encoding.UTF8).ReadToEnd());
                    DBCommandItemCollection cmds = new DBCommandItemCollection();
                    if (entry.Name == "CourseItem.json")
                        exchange.UpdateCourseItemChangeDate(1, table);
                    else if (entry.Name == "CourseChapter.json")
                        exchange.DownloadCourseChapter(table, ref cmds);
                    else if (entry.Name.StartsWith("CourseSubject"))
                        exchange.DownloadCourseSubject(table, ref cmds, false);
                    exchange.ExecuteDBCommandItems(cmds);
                }
            }
            exchange.EndDownloadSubjectFull(1);

            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject WHERE CourseId=1 AND IsFree=1 AND Answer<>''"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject"));
            Assert.True(exchange.CheckHadCourseDownloadLog(1));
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

/*
 * Runs the client's remote features against a live host, with a separate local database for each
 * test. The constructor points the process-wide connection string at a temp file named after a new
 * machine id, so every helper created later in the test uses that file. Dispose deletes the file
 * and its -wal and -shm companions. SyncBaseData must run before the licence checks. It seeds two
 * sync entries, connects to the remote MySql side and downloads each table whose local version is
 * older than the server's. The member test talks to the host without any sync.
 */
using System;
using System.Data;
using System.IO;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Member sign-up and the licence answer against the stand-in download host (stubs/server/start.sh
    /// must be running); each test on a fresh local database.
    /// </summary>
    [Collection("LocalDatabase")]
    public class RemoteTests : IDisposable
    {
        /// <summary>
        /// The id is new for every test instance, so neither the database file nor the machine id
        /// sent to the host clashes with another run. Its hex tail also makes the member name.
        /// </summary>
        private readonly string _machineId = "test-" + Guid.NewGuid().ToString("N");
        private readonly string _file;
        private readonly BaseData _local;

        public RemoteTests()
        {
            _file = Path.Combine(Path.GetTempPath(), _machineId + ".db");
            // This changes a shared static, so the class belongs to the LocalDatabase collection,
            // and xUnit never runs tests of one collection in parallel.
            PubConstant.BuildAccessConnectionString(DatabaseType.AccessOne, _file, "", "");
            _local = new BaseData();
        }

        public void Dispose()
        {
            // File.Delete does nothing when the file is missing, so companion files that were
            // never created cause no error.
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
            // INSERT OR IGNORE keeps rows that already exist, so a repeated call never overwrites
            // a stored version.
            _local.ExecuteNonQuery("INSERT OR IGNORE INTO sync_table_version (Global_Id, tabalias) VALUES ('course_class', 'CourseClass'), ('course', 'Course')");
            ClientDataExchange exchange = new ClientDataExchange(DatabaseType.MySql, _machineId);
            Assert.True(exchange.Connect());
            DataTable local = (DataTable)exchange.GetLocalSyncShipso();
            // An empty filter selects every server row, and the rows are visited in the order of
            // the "ordered" column.
            foreach (DataRow server in ((DataTable)exchange.GetServerSyncShipso()).Select("", "ordered"))
            {
                DataRow[] row = local.Select("Global_Id='" + server["Global_Id"] + "'");
                // Only tables listed locally are downloaded. Versions compare as strings, so "10"
                // sorts before "9".
                if (row.Length > 0 && string.Compare(Convert.ToString(row[0]["tableversion"]), Convert.ToString(server["tableversion"])) < 0)
                    exchange.BeginDownDataSet(Convert.ToString(row[0]["tabalias"]), false, Convert.ToString(row[0]["tableversion"]), Convert.ToString(server["tableversion"]));
            }
            exchange.Close();
        }

        [Fact]
        public void LicenceAnswersTrialOrUnregisteredNeverRegistered()
        {
            SyncBaseData();
            SerialCodeHelper serialCode = new SerialCodeHelper();
            // For a new machine id, course 1 answers 0 and course 2 answers -2, and a rejected
            // code leaves -2 in place.
            Assert.Equal(0, serialCode.GetIsSerialCodeExists(1, _machineId));
            Assert.Equal(-2, serialCode.GetIsSerialCodeExists(2, _machineId));
            // Any result of zero or below counts as a rejection.
            Assert.True(serialCode.RegisterSerialCode(2, "0000-0000-0000", _machineId) <= 0);
            Assert.Equal(-2, serialCode.GetIsSerialCodeExists(2, _machineId));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM course_user WHERE HadBuy>0"));
            Assert.Equal("", new ClientDataExchange(_machineId).GetCourseUpdateName(2, 1, ""));
        }

        [Fact]
        public void MembersRegisterAndSignInOnTheHost()
        {
            CustomerRHelper customer = new CustomerRHelper();
            // Takes the 12 hex characters after "test-", which gives a 13-character name unique to
            // this run.
            string name = "m" + _machineId.Substring(5, 12);
            int id = customer.CreateNewCustomer(name, "secret", name + "@example.com", "", "", _machineId);

            Assert.True(id > 0);
            Assert.True(customer.ExistsCusName(name));
            // The second sign-up has a different password and e-mail, so the -1 comes from the
            // repeated name alone.
            Assert.Equal(-1, customer.CreateNewCustomer(name, "other", "x" + name + "@example.com", "", "", _machineId));
            Assert.Equal(id, customer.CustomerLogin(name, "secret"));
            // A wrong password returns 0 and throws no exception.
            Assert.Equal(0, customer.CustomerLogin(name, "wrong"));
        }
    }
}

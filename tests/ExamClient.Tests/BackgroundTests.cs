/*
 * Drives the real main window through reflection (the Ui helper), its timers and its menu
 * handlers, then checks the local SQLite data, the remote answer table and files on disk. Each
 * test starts from the constructor's reset and ends with Dispose restoring the host port, config
 * setting, download config path and offline flag. Until is the only wait. It pumps the message
 * loop so that work sent back to the window from timer threads and download threads can finish.
 * Online and ContentDownloaded are the wait conditions most tests build on.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Messages and background work: the main window started as Program starts it (showing it runs
    /// frmMain_Shown and its timers) on a fresh local database, against the stand-in host
    /// (stubs/server/start.sh must be running) or, offline, a closed port.
    /// </summary>
    [Collection("LocalDatabase")]
    public class BackgroundTests : IDisposable
    {
        /// <summary>
        /// A unique machine id per test keeps remote member_subject rows from other runs from
        /// matching the upload query.
        /// </summary>
        private readonly string _machineId = "bg-" + Guid.NewGuid().ToString("N");
        /// <summary>
        /// Saved so Dispose can restore it after the update-check test points it at a temporary
        /// file.
        /// </summary>
        private readonly string _downloadcfg = Ui.Get<string>(Ui.Program, "_downloadcfgpath");
        private frmMain _form;

        public BackgroundTests()
        {
            // Course downloads that an earlier window left running finish first (they hold this lock).
            object downloads = typeof(frmMain).GetField("lockDownSubject", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // TryEnter succeeds only when no other thread holds the lock, and the lock is released
            // at once, so the loop just waits for it to be free.
            Until(() =>
            {
                bool free = Monitor.TryEnter(downloads);
                if (free)
                    Monitor.Exit(downloads);
                return free;
            });
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            // The database file is deleted first so the connection starts from an empty local
            // database.
            Ui.Call(Ui.Program, "InitDBConnection", true);
            Ui.Set(Ui.Program, "IsOnline", false);
            Ui.Set(Ui.Program, "MachineId", _machineId);
            // Tick runs timer callbacks on a worker thread that touches controls, so the
            // cross-thread check is off by default.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
        }

        public void Dispose()
        {
            Ui.CloseMain(_form);
            // Undoes Host(closedPort) from the offline test, so later tests reach the normal port
            // again.
            Host(PubConstant.RemotePort);
            AppSetting("SingleCourseMode", null);
            Ui.Set(Ui.Program, "_downloadcfgpath", _downloadcfg);
            Ui.Set(Ui.Program, "IsOnline", false);
        }

        private void Start()
        {
            _form = new frmMain();
            // Registered before Show because background code such as
            // WorkerThreadState.MyWorkerThread reads the window from Program.frmm.
            Ui.Set(Ui.Program, "frmm", _form);
            ((Form)_form).Show();
        }

        /// <summary>Points the client at the download host on <paramref name="port"/>, as a chosen host does.</summary>
        private static void Host(int port)
        {
            SqlDBProvider.SharedObject(DatabaseType.SQLite, DBProviderEnum.ADO, PubConstant.DEFAULT_SQLITE_FILENAME, PubConstant.RemoteHost, port, PubConstant.RemoteUser, PubConstant.RemotePassword);
        }

        /// <summary>Sets an App.config setting of this process (Mono's configuration system).</summary>
        private static void AppSetting(string key, string value)
        {
            const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            // Reaches the private configSystem field and its Configuration property, so the change
            // takes effect in memory without writing the config file.
            object system = typeof(ConfigurationManager).GetField("configSystem", All).GetValue(null);
            KeyValueConfigurationCollection settings = ((Configuration)system.GetType().GetProperty("Configuration", All).GetValue(system)).AppSettings.Settings;
            // Removing first prevents a duplicate key on Add; a null value just leaves the key
            // removed.
            settings.Remove(key);
            if (value != null)
                settings.Add(key, value);
        }

        /// <summary>Runs the window's message loop until <paramref name="done"/>, answering dialogs with OK.</summary>
        private static void Until(Func<bool> done)
        {
            Ui.Answer(DialogResult.OK, () =>
            {
                // At most 400 rounds of 50 ms, roughly 20 seconds, before giving up.
                for (int i = 0; i < 400 && !done(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            });
            // Checked once more after the loop, so a timeout fails the test instead of passing
            // silently.
            Assert.True(done());
        }

        private static long Count(string sql)
        {
            return Convert.ToInt64(new BaseData().ExecuteScalar(sql));
        }

        private void Online()
        {
            // The pattern match is false while thdownbase is still null, so this waits until the
            // base download thread has been created and has finished.
            Until(() => Ui.Get<bool>(Ui.Program, "IsOnline") && Ui.Get<Thread>(_form, "thdownbase") is Thread t && !t.IsAlive);
        }

        /// <summary>Runs a timer's callback on another thread, as the timer does, while the window pumps.</summary>
        private void Tick(string callback)
        {
            Thread timer = new Thread(() => Ui.Call(_form, callback, (object)null));
            timer.Start();
            // Waiting by pumping, not by Join, lets a callback that invokes onto the window
            // complete; otherwise it would wait on a message loop that never runs.
            Until(() => !timer.IsAlive);
        }

        /// <summary>
        /// Waits until the trial course's content is in, through the package (SingleCourseMode) or item by item.
        /// A package download has also removed its package and unpacked folder, which the next download reuses.
        /// </summary>
        private void ContentDownloaded(bool package)
        {
            string classInfo = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Constant.ClassInfoFileName);
            // The content is complete when 7 subjects have a TestClass, a DownloadLog row exists
            // only for the package path, and the package map and unzipped folder are gone.
            Until(() => !_form.downloadingSubject && Count("SELECT COUNT(*) FROM subject WHERE TestClass<>''") == 7
                && Count("SELECT COUNT(*) FROM course_sync WHERE Item='DownloadLog'") == (package ? 1 : 0)
                && !File.Exists(Path.Combine(classInfo, Constant.CourseDownloadMap)) && !Directory.Exists(Path.Combine(classInfo, Constant.UnzippedFolder)));
        }

        private void OpenTrialCourseOnline(bool package)
        {
            // A null value removes SingleCourseMode, which selects the item-by-item download.
            AppSetting("SingleCourseMode", package ? "single" : null);
            Start();
            Online();
            Assert.Equal(1, Ui.OpenCourse(_form, 1, out _));
            ContentDownloaded(package);
        }

        [Fact]
        public void StartGoesOnlineSyncsTheCatalogueAndRotatesTheHostMessages()
        {
            Start();
            Online();
            Assert.Equal(2, Ui.Get<BuyCoursePanel>(_form, "buyCoursePanel").Controls.OfType<BuyCourseItem>().Count());

            // Change(-1, -1) stops the message timer, so only the two explicit ticks below rotate
            // the message.
            Ui.Get<System.Threading.Timer>(_form, "t_checkmessage").Change(-1, -1);
            int wait = 0;
            // Lets six pump rounds pass, so a timer callback that has already started can finish
            // before the label is read.
            Until(() => wait++ > 5);
            // Sorting makes the check independent of which message comes first, but the two ticks
            // must still show both different messages.
            string[] seen = Enumerable.Range(0, 2).Select(i =>
            {
                Tick("ShowNextMessgae");
                return Ui.Get<KryptonLinkLabel>(_form, "lblSystemMsg").Text;
            }).OrderBy(s => s, StringComparer.Ordinal).ToArray();
            Assert.Equal(new[] { "模拟考试已开放，欢迎参加。", "欢迎使用在线题库，课程内容已更新。" }, seen);

            Tick("ShowNextPhotoAD");
            // After an ad tick the banner still has zero height, which per ShowHomePage also keeps
            // it hidden on the home page.
            Assert.Equal(0, Ui.Get<PictureBox>(_form, "picAD").Height);
        }

        [Fact]
        public void UpdateCheckNeedsTheHostAndClosesOnlyWhenAListedReleaseIsNewer()
        {
            string cfg = Path.GetTempFileName();
            Ui.Set(Ui.Program, "_downloadcfgpath", cfg);
            _form = new frmMain();
            // Tag "0" selects the update check in MenuItem_Click.
            KryptonContextMenuItem check = new KryptonContextMenuItem { Tag = "0" };
            Assert.Contains("当前未连接到网络", Ui.Answer(DialogResult.OK, () => Ui.Call(_form, "MenuItem_Click", check, EventArgs.Empty)));

            Ui.Set(Ui.Program, "IsOnline", true);
            File.WriteAllText(cfg, "<cfg><item><updatetime>2000-01-01</updatetime></item></cfg>");
            // An empty answer means no dialog was shown, because the listed release is older than
            // this one.
            Assert.Equal("", Ui.Answer(DialogResult.OK, () => Ui.Call(_form, "MenuItem_Click", check, EventArgs.Empty)));
            Assert.False(_form.IsDisposed);

            File.WriteAllText(cfg, "<cfg><item><updatetime>2999-01-01</updatetime></item></cfg>");
            Assert.Contains("新版本已经发布", Ui.Answer(DialogResult.OK, () => Ui.Call(_form, "MenuItem_Click", check, EventArgs.Empty)));
            // A newer release sets the DialogResult to Retry and closes the window.
            Assert.Equal(DialogResult.Retry, _form.DialogResult);
            Assert.True(_form.IsDisposed);

            // Offline at the start, the online check's timer finds the release and closes the window.
            Ui.Set(Ui.Program, "IsOnline", false);
            // With the check on, any unmarshalled control access from the timer thread throws, so
            // the window closes here only if the timer path closes it correctly.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Start();
                Until(() => _form.IsDisposed);
            }
            finally
            {
                System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            }
            File.Delete(cfg);
        }

        [Fact]
        public void UploadTicksSendNewAnswersToTheHost()
        {
            OpenTrialCourseOnline(true);
            foreach (int subjectId in new[] { 1001, 1002 })
            {
                // The third argument is true only for 1001, so both forms of saving an answer are
                // uploaded.
                new CourseHelper().SaveUserAnwserToDataBase(subjectId, "B", subjectId == 1001);
                Tick("UploadMyDataToServer");
                // The answer is read from the host's member_subject table, not from the local
                // database.
                Assert.Equal("B", new MySqlHelper().ExecuteScalar("SELECT MyAnswer FROM member_subject WHERE MachineId=@p0 AND SubjectId=@p1", _machineId, subjectId));
            }
            // After both ticks no local answer is still marked as not uploaded.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM user_subject WHERE Uploaded=0"));
        }

        [Fact]
        public void OpeningATrialCourseDownloadsItsTrialContentItemByItem()
        {
            OpenTrialCourseOnline(false);
            Assert.Equal(3, Count("SELECT COUNT(*) FROM chapter WHERE CourseId=1"));
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject WHERE CourseId=1 AND IsFree=1"));
        }

        [Fact]
        public void SingleCourseModeInstallsTheCoursePackage()
        {
            OpenTrialCourseOnline(true);
            Assert.Equal(7, Count("SELECT COUNT(*) FROM subject WHERE CourseId=1 AND IsFree=1"));
            Assert.True(File.Exists(Path.Combine(FileHelper.GetCurrentDirectory(), "courserecord", "1", "pic1.png")));
        }

        [Fact]
        public void CourseMenuUpdateDownloadsTheCourseAgain()
        {
            OpenTrialCourseOnline(true);
            // Removing one subject and the DownloadLog row makes ContentDownloaded fail until the
            // update has downloaded the course again.
            new BaseData().ExecuteNonQuery("DELETE FROM subject WHERE SubjectId=1003; DELETE FROM course_sync WHERE Item='DownloadLog'");
            KryptonContextMenuItem update = Ui.Get<KryptonContextMenuItem>(_form, "kryptonContextMenuItem2");
            // Answering Yes confirms the redownload prompt.
            Assert.Contains("确定要重新下载试题到本地么？", Ui.Answer(DialogResult.Yes, () => Ui.Call(_form, "CourseMenuItem_Click", update, EventArgs.Empty)));
            ContentDownloaded(true);
        }

        [Fact]
        public void WithTheHostUnreachableTheClientWorksOfflineFromLocalData()
        {
            OpenTrialCourseOnline(true);
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
            // Port 0 lets the system pick a free port; stopping the listener leaves that port
            // closed, so the host cannot be reached.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Host(closedPort);

            Start();
            Until(() => Ui.Get<KryptonLinkLabel>(_form, "lblSystemMsg").Text == "当前处于离线状态");
            // The course still opens from the data stored by the earlier online run.
            Assert.Equal(1, Ui.OpenCourse(_form, 1, out _));
            Assert.True(Ui.Get<Panel>(_form, "panExam").Visible);
            KryptonContextMenuItem update = Ui.Get<KryptonContextMenuItem>(_form, "kryptonContextMenuItem2");
            Assert.Contains("离线状态无法下载试题！", Ui.Answer(DialogResult.OK, () => Ui.Call(_form, "CourseMenuItem_Click", update, EventArgs.Empty)));

            new CourseHelper().SaveUserAnwserToDataBase(1001, "B", true);
            Tick("UploadMyDataToServer");
            // Offline, the tick leaves the new answer marked as not uploaded, and the client stays
            // offline.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM user_subject WHERE Uploaded=0"));
            Assert.False(Ui.Get<bool>(Ui.Program, "IsOnline"));
        }
    }
}

/*
 * Checks the main window's start-up state, branding, window sizing, course cards, course opening,
 * module buttons and closing. Each test runs on a freshly created local database with the synced
 * catalogue. The public constructor chains to a private one that recreates the database and lets a
 * caller write settings into it. That constructor then marks the program online, and builds, syncs
 * and shows frmMain; Dispose closes the form. Helpers list the names of the visible course cards
 * and show all cards through the first home-page button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// The main window on a fresh local database, with the catalogue synced
    /// from the stand-in host (stubs/server/start.sh must be running).
    /// </summary>
    [Collection("LocalDatabase")]
    public class MainWindowTests : IDisposable
    {
        private readonly frmMain _form;

        public MainWindowTests()
            : this(null)
        {
        }

        /// <summary>Starts the main window; <paramref name="settings"/> first writes the local settings.</summary>
        private MainWindowTests(Action settings)
        {
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            Ui.Call(Ui.Program, "InitDBConnection", true);
            // Settings are written after the database is recreated and before frmMain is built, so
            // the deletion cannot wipe them and the form starts with them.
            if (settings != null)
                settings();
            Ui.Set(Ui.Program, "IsOnline", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            Control.CheckForIllegalCrossThreadCalls = false;
            _form = new frmMain();
            Ui.Set(Ui.Program, "frmm", _form);
            Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
        }

        public void Dispose()
        {
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
        }

        private string[] CourseCards()
        {
            // Only visible cards count, so filtered-out or removed cards drop out.
            return Ui.Get<BuyCoursePanel>(_form, "buyCoursePanel").Controls.OfType<BuyCourseItem>()
                .Where(c => c.Visible).Select(c => Ui.Get<KryptonWrapLabel>(c, "lblCouseName").Text).ToArray();
        }

        private void ShowAllCourses()
        {
            Ui.Get<Panel>(_form, "panLeftHome").Controls.OfType<KryptonCheckButton>().First().Checked = true;
        }

        [Fact]
        public void StartShowsHomePageAndAllCourseCards()
        {
            Assert.True(Ui.Get<Panel>(_form, "panHome").Visible);
            Assert.False(Ui.Get<Panel>(_form, "panExam").Visible);
            ShowAllCourses();
            // The names are sorted because card order is not asserted.
            Assert.Equal(new[] { "会计实务", "计算机基础" }, CourseCards().OrderBy(n => n).ToArray());
        }

        [Fact]
        public void BrandingComesFromTheSettingsTable()
        {
            // The fixture's own window is closed first, so only the window built with the settings
            // is open.
            Ui.CloseMain(_form);
            using (var t = new MainWindowTests(() =>
            {
                var set = new CL.BLLClient.CusSettingHelper();
                set.SetValue("WinCaption", "某某考试中心");
                set.SetValue("HomePage", "http://127.0.0.1/");
            }))
            {
                Assert.Equal("某某考试中心", t._form.Text);
                Assert.Equal("http://127.0.0.1/", Ui.Get<KryptonLinkLabel>(t._form, "lnkHomePage").Text);
                // With these settings the service button is hidden.
                Assert.False(Ui.Get<PictureBox>(t._form, "btnServiceQQ").Visible);
            }
        }

        [Fact]
        public void MaximiseFillsTheWorkingAreaAndRestoreGoesBack()
        {
            var size = _form.Size;
            _form.WindowState = FormWindowState.Maximized;
            // The maximised size must equal the primary screen's working area, which excludes the
            // taskbar, and restoring must give back the original size.
            Assert.Equal(Screen.PrimaryScreen.WorkingArea.Size, _form.Size);
            _form.WindowState = FormWindowState.Normal;
            Assert.Equal(size, _form.Size);
        }

        [Fact]
        public void RemovingACourseCardForgetsItAsMyCourse()
        {
            ShowAllCourses();
            BuyCourseItem card = Ui.Get<BuyCoursePanel>(_form, "buyCoursePanel").Controls.OfType<BuyCourseItem>()
                .First(c => Ui.Get<KryptonWrapLabel>(c, "lblCouseName").Text == "会计实务");
            // Course 2 is put in My courses first, so removing its card has a row to clear.
            // Confirming Yes shows the delete prompt, hides the card and sets InMyCourse to 0.
            new CL.DAL.BaseData().ExecuteNonQuery("INSERT OR REPLACE INTO course_user (CourseId, InMyCourse) VALUES (2, 1)");
            string seen = Ui.Answer(DialogResult.Yes, () => Ui.Click(card, "btnCancel_Click"));
            Assert.Contains("确定删除课程：会计实务?", seen);
            Assert.Equal(new[] { "计算机基础" }, CourseCards());
            Assert.Equal(0L, Convert.ToInt64(new CL.DAL.BaseData().ExecuteScalar("SELECT InMyCourse FROM course_user WHERE CourseId = 2")));
        }

        [Fact]
        public void SearchByNameKeepsMatchingCards()
        {
            ShowAllCourses();
            TextBox search = Ui.Get<TextBox>(_form, "txtSearchChar");
            search.Text = "会计";
            // Enter in the search box filters the cards by name.
            Ui.Call(_form, "txtSearchChar_KeyPress", search, new KeyPressEventArgs('\r'));
            Assert.Equal(new[] { "会计实务" }, CourseCards());
        }

        [Fact]
        public void TrialCourseOpensOnLearningCentreAndHomeButtonGoesBack()
        {
            // OpenCourse returns 1 for the trial course. The home button then carries the reselect
            // caption and takes the window back to the home panel.
            Assert.Equal(1, Ui.OpenCourse(_form, 1, out string seen));
            Assert.True(Ui.Get<Panel>(_form, "panExam").Visible);
            Assert.NotNull(Ui.Get<MyCenterPanel>(_form, "panMyCenter"));
            Assert.Equal("重选课程", Ui.Get<KryptonButton>(_form, "btnHome").Text);

            Ui.Click(_form, "btnHome_Click");
            Assert.True(Ui.Get<Panel>(_form, "panHome").Visible);
            Assert.False(Ui.Get<Panel>(_form, "panExam").Visible);
        }

        [Fact]
        public void UnregisteredCourseWithoutTrialIsRefused()
        {
            // Course 2 is neither registered nor a trial, so opening it returns -1 with the
            // not-registered message and the exam panel stays hidden.
            Assert.Equal(-1, Ui.OpenCourse(_form, 2, out string seen));
            Assert.Contains("您还未注册", seen);
            Assert.False(Ui.Get<Panel>(_form, "panExam").Visible);
        }

        [Fact]
        public void ModuleButtonsOpenTheirPanels()
        {
            Ui.OpenCourse(_form, 1, out _);
            KryptonCheckSet modules = Ui.Get<KryptonCheckSet>(_form, "kryptonCheckSet1");
            // The buttons fill the title bar down to the panels, so their captions are not covered.
            Assert.Equal(Ui.Get<Panel>(_form, "panExam").Top, modules.CheckButtons[2].Bottom);
            // Index 2 opens the simulation list and index 4 the wrong list.
            modules.CheckButtons[2].Checked = true;
            Assert.True(Ui.Get<SimulationListPanel>(_form, "panSimulationList").Visible);
            modules.CheckButtons[4].Checked = true;
            Assert.True(Ui.Get<SelectSubjectPanel>(_form, "panWrongList").Visible);
        }

        [Fact]
        public void CloseIsRefusedWhileSubjectsDownload()
        {
            // While downloadingSubject is set, closing is cancelled with the close-failed message.
            // Once it is cleared, closing goes ahead with no message.
            _form.downloadingSubject = true;
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            string seen = Ui.Answer(DialogResult.OK, () => Ui.Call(_form, "frmMain_FormClosing", _form, closing));
            Assert.True(closing.Cancel);
            Assert.Contains("关闭窗体失败", seen);

            _form.downloadingSubject = false;
            closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            seen = Ui.Answer(DialogResult.No, () => Ui.Call(_form, "frmMain_FormClosing", _form, closing));
            Assert.False(closing.Cancel);
            Assert.Equal(string.Empty, seen);
        }
    }
}

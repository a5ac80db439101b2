/*
 * Drives the main window through its settings and member dialogs against a live host. Several
 * tests check what survives a restart of the program. The constructor deletes the local "myoffice"
 * file, sets up the connection and machine id, and starts a window that must come online. Dispose
 * closes the window, empties SqlDBProvider's Shared dictionary, puts back the default font and
 * jump rule, and clears the sign-in. Tests reach dialogs through Member and OpenCourse, fill
 * fields by control name, and some read mail bodies directly from the host's member_mail table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Settings and members from the main window, against the stand-in host (stubs/server/start.sh
    /// must be running). No option-menu item "8" is built.
    /// </summary>
    [Collection("LocalDatabase")]
    public class SettingsMemberTests : IDisposable
    {
        private const string Password = "pw1234";
        /// <summary>
        /// Ticks written in hex keep the user name unique for each run, so sign-up never meets an
        /// existing member.
        /// </summary>
        private readonly string _user = "t" + DateTime.Now.Ticks.ToString("x");
        private frmMain _form;

        public SettingsMemberTests()
        {
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            Ui.Call(Ui.Program, "InitDBConnection", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            // The check is turned off for all controls, so background updates such as those from
            // the thdownbase thread do not throw.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
            Start(true);
        }

        public void Dispose()
        {
            Ui.CloseMain(_form);
            // Emptying the shared dictionary makes the next test build its connection strings
            // again from the current settings.
            Ui.Get<Dictionary<DatabaseType, string>>(typeof(SqlDBProvider), "Shared").Clear();
            Ui.Set(Ui.Program, "SubjectFont", new Font("微软雅黑", 14));
            Ui.Set(Ui.Program, "MoveNextSubjectType", 0);
            Restart(false);
        }

        /// <summary>Ends this run of the program; a new one starts with nobody signed in.</summary>
        private void Restart(bool start)
        {
            LoginInformation.LoginUserId = 0;
            LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = null;
            Ui.Set(Ui.Program, "IsOnline", false);
            // With start false only the sign-in fields and IsOnline are reset, which is all
            // Dispose needs.
            if (start)
            {
                Ui.CloseMain(_form);
                Start(false);
            }
        }

        private void Start(bool online)
        {
            Ui.Set(Ui.Program, "IsOnline", online);
            _form = new frmMain();
            Ui.Set(Ui.Program, "frmm", _form);
            // The download is started before the window is shown. The wait below then lasts until
            // IsOnline turns true.
            if (online)
                Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
            // Until gives up silently after 20 seconds, so a window that never comes online is
            // reported by the assert that follows.
            Until(() => Ui.Get<bool>(Ui.Program, "IsOnline"));
            Assert.True(Ui.Get<bool>(Ui.Program, "IsOnline"));
        }

        private static void Until(Func<bool> done)
        {
            // Polls every 50 ms and pumps the message queue between checks, so a condition that
            // becomes true after 1 s costs about 20 rounds.
            for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; Thread.Sleep(50))
                Application.DoEvents();
        }

        private static void Type(Form f, string box, string text)
        {
            Ui.Get<CLEdit>(f, box).Text = text;
        }

        /// <summary>Opens course 1, leaving the member dialog with 取消.</summary>
        private void OpenCourse()
        {
            Assert.Equal(1, Ui.OpenCourse(_form, 1, out _, DialogResult.OK));
        }

        private void Register(Form f)
        {
            // Switches the dialog to sign-up before filling it. The same password goes into both
            // password boxes.
            Ui.Click(f, "picResigst_Click");
            Type(f, "txtUser", _user);
            Type(f, "txtPassword", Password);
            Type(f, "txtPassword1", Password);
            Type(f, "txtEMail", _user + "@example.com");
            Ui.Click(f, "btnEnter_Click");
        }

        /// <summary>The option menu's member item; its dialog, and those it opens, handled by <paramref name="fill"/>.</summary>
        private string Member(Action<Form> fill)
        {
            // Only dialogs whose name starts with "frm" are passed to fill. Tests search the
            // returned string for the messages they expect.
            return Ui.Answer(DialogResult.Yes, () => Ui.Call(_form, "DoMember"), f => { if (f.Name.StartsWith("frm")) fill(f); });
        }

        private static void SignIn(Form f, string password)
        {
            Type(f, "txtLoginPassword", password);
            Ui.Click(f, "btnEnter_Click");
        }

        private static string LastMail(string email)
        {
            string body = (string)new MySqlHelper().ExecuteScalar("SELECT Body FROM member_mail WHERE Email=@p0 ORDER BY Id DESC LIMIT 1", email);
            // Keeps everything after the first full-width colon, such as a code or a password. If
            // there is no colon, IndexOf gives -1 and the whole body is kept.
            return body.Substring(body.IndexOf('：') + 1);
        }

        [Fact]
        public void FontAndJumpRuleAreKeptAfterRestart()
        {
            OpenCourse();
            // Checking the tenth button of kryptonCheckSet1 opens the dialog with the font-size
            // and jump-rule controls.
            Ui.Answer(DialogResult.Cancel, () => Ui.Get<KryptonCheckSet>(_form, "kryptonCheckSet1").CheckButtons[9].Checked = true, f =>
            {
                Ui.Get<KryptonTrackBar>(f, "tbFontSize").Value = 20;
                Ui.Get<KryptonRadioButton>(f, "imovenextsubjecttype2").Checked = true;
                Ui.Click(f, "btnEnter_Click");
            });
            // The new size takes effect at once, before any restart.
            Assert.Equal(20, Ui.Get<Font>(Ui.Program, "SubjectFont").Size);

            // Resetting both values in memory means the asserts after Start can pass only if the
            // choices were saved and loaded again.
            Ui.Set(Ui.Program, "SubjectFont", new Font("微软雅黑", 14));
            Ui.Set(Ui.Program, "MoveNextSubjectType", 0);
            Ui.CloseMain(_form);
            Start(true);
            Assert.Equal(20, Ui.Get<Font>(Ui.Program, "SubjectFont").Size);
            Assert.Equal(2, Ui.Get<int>(Ui.Program, "MoveNextSubjectType"));
        }

        [Fact]
        public void ChosenServerIsUsedAfterRestartUntilAutomaticIsChosen()
        {
            // choose keeps the remote port unchanged and only swaps the host name.
            Action<string> choose = host => Ui.Answer(DialogResult.Cancel, () => Ui.Click(_form, "lnkChangeHost_LinkClicked"), f =>
            {
                Ui.Get<KryptonComboBox>(f, "cmbHost").Text = host;
                Ui.Get<KryptonTextBox>(f, "txtPort").Text = PubConstant.RemotePort.ToString();
                Ui.Click(f, "btnEnter_Click");
            });
            choose("localhost");
            Assert.Contains("Server=localhost;", PubConstant.RemoteConnectionString);

            Ui.CloseMain(_form);
            // Emptying the dictionary forces the restarted program to build its connection string
            // from what was saved.
            Ui.Get<Dictionary<DatabaseType, string>>(typeof(SqlDBProvider), "Shared").Clear();
            Start(true);
            OpenCourse();
            Assert.Contains("Server=localhost;", PubConstant.RemoteConnectionString);

            choose("自动选择");
            // Choosing the automatic entry brings back PubConstant.RemoteHost.
            Assert.Contains("Server=" + PubConstant.RemoteHost + ";", PubConstant.RemoteConnectionString);
        }

        [Fact]
        public void RegionChosenWhileJoiningIsSavedAndOfferedAgain()
        {
            string shown = null;
            Member(f =>
            {
                // The district picker opens in the middle of sign-up. Its branch must return so
                // the member-form steps do not run on it.
                if (f.Name == "frmSelectDistrict")
                {
                    Ui.Get<KryptonComboBox>(f, "cmbDistrict").Text = "北京";
                    Ui.Click(f, "btnEnter_Click");
                    return;
                }
                Ui.Click(f, "picResigst_Click");
                Ui.Click(f, "lnkChangeDistrict_LinkClicked");
                shown = Ui.Get<KryptonLabel>(f, "lblDistrict").Text;
                Ui.Click(f, "btnCancel_Click");
            });
            Assert.Equal("北京", shown);
            // The setting stores the code "11", not the name the user saw.
            Assert.Equal("11", CusSettingHelper.GetSettingValue("District"));
            // A new picker built with false preselects the saved region.
            Assert.Equal("北京", Ui.Get<KryptonComboBox>(new frmSelectDistrict(false), "cmbDistrict").Text);
        }

        [Fact]
        public void DailyTargetCountsDownAsQuestionsAreAnswered()
        {
            OpenCourse();
            Ui.Click(_form, "picShowTestCount_Click");
            Ui.Answer(DialogResult.Cancel, () => Ui.Click(_form, "btnSetTestCountOneDay_LinkClicked"), f =>
            {
                Ui.Get<NumericUpDown>(f, "numTestCount").Value = 30;
                Ui.Click(f, "btnEnter_Click");
            });
            KryptonLabel message = Ui.Get<KryptonLabel>(_form, "lblTestCountMessage");
            // Setting a target of 30 with no answers yet shows the full 30 as missing.
            Until(() => message.Text == "今日目标还差30题");
            Assert.Equal("今日目标还差30题", message.Text);

            new CourseHelper().SaveUserAnwserToDataBase(1001, "B", true);
            new CourseHelper().SaveUserAnwserToDataBase(1002, "A", false);
            // Answers saved through CourseHelper do not update the label by themselves. The
            // refresh is needed, and both the right and the wrong answer count, leaving 28.
            _form.RefreshTodayTestCount(false);
            Until(() => message.Text == "今日目标还差28题");
            Assert.Equal("今日目标还差28题", message.Text);
        }

        [Fact]
        public void NewMemberJoinsLogsOffAndSignsInOnlyWithTheRightPassword()
        {
            // Signing up also signs the member in and writes the id to the LoginUserId setting.
            Member(Register);
            int id = LoginInformation.LoginUserId;
            Assert.True(id > 0);
            Assert.Equal(id.ToString(), CusSettingHelper.GetSettingValue("LoginUserId"));

            // The confirmation text names the member. After signing off, both the id and the saved
            // setting are empty.
            Assert.Contains("确定要退出" + _user, Member(f => Ui.Click(f, "lblLoginOff_LinkClicked")));
            Assert.Equal(0, LoginInformation.LoginUserId);
            Assert.Equal(string.Empty, CusSettingHelper.GetSettingValue("LoginUserId"));

            string seen = Member(f =>
            {
                Type(f, "txtLoginUserName", _user);
                // The wrong password fails first, then the right one succeeds in the same dialog,
                // so the failure message appears and the id is restored.
                SignIn(f, "wrong");
                SignIn(f, Password);
            });
            Assert.Contains("登录失败", seen);
            Assert.Equal(id, LoginInformation.LoginUserId);
        }

        [Fact]
        public void SavedMemberIsSignedInWhenTheProgramGetsOnline()
        {
            Member(Register);
            int id = LoginInformation.LoginUserId;
            // The sign-in is cleared and the window reopened. Only the saved LoginUserId setting
            // can sign the member in again once online.
            Restart(true);
            Until(() => LoginInformation.LoginUserShowName == _user);
            Assert.Equal(_user, LoginInformation.LoginUserShowName);
            Assert.Equal(id, LoginInformation.LoginUserId);
            // Joining the download thread keeps it from running on into Dispose.
            Ui.Get<Thread>(_form, "thdownbase").Join();
        }

        [Fact]
        public void MemberChangesPasswordOnlyWithTheOldOne()
        {
            Member(Register);
            string seen = Member(f =>
            {
                Ui.Get<KryptonRadioButton>(f, "rgChangePassword").Checked = true;
                Type(f, "txtPassword", "new567");
                Type(f, "txtPassword1", "new567");
                // The first attempt uses a wrong old password and must show the error. The second
                // uses the real one. VerifyCustomer then asks the host about the new password.
                Type(f, "txtOldPassword", "wrong");
                Ui.Click(f, "btnEnter_Click");
                Type(f, "txtOldPassword", Password);
                Ui.Click(f, "btnEnter_Click");
            });
            Assert.Contains("输入的密码不正确", seen);
            Assert.True(new CustomerRHelper().VerifyCustomer(LoginInformation.LoginUserId, "new567"));
        }

        [Fact]
        public void ForgottenPasswordMailsACodeThenANewPassword()
        {
            Member(Register);
            int id = LoginInformation.LoginUserId;
            string email = _user + "@example.com";
            // Signs off first, so that the dialog opened next shows the sign-in form with its
            // forgotten-password link.
            Member(f => Ui.Click(f, "lblLoginOff_LinkClicked"));
            string seen = Member(f =>
            {
                if (f.Name == "frmForgetPasswordByEMail")
                {
                    Ui.Get<KryptonTextBox>(f, "txtEMail").Text = email;
                    Ui.Click(f, "btnEnter_Click");
                }
                else if (f.Name == "frmCheckCodeByEMail")
                {
                    Type(f, "txtValidateString", LastMail(email));
                    Ui.Click(f, "btnEnter_Click");
                }
                else
                {
                    // This branch runs first. The link opens the e-mail dialog and then the code
                    // dialog, and each is handled above. By the time the link call returns, the
                    // last mail holds the new password.
                    Ui.Click(f, "lblForgetPassword_LinkClicked");
                    Type(f, "txtLoginUserName", _user);
                    SignIn(f, LastMail(email));
                }
            });
            Assert.Contains("新密码已发送到您的邮箱", seen);
            Assert.Equal(id, LoginInformation.LoginUserId);
        }

        [Fact]
        public void MedalIconOpensTheCorrectRate()
        {
            OpenCourse();
            new CourseHelper().SaveUserAnwserToDataBase(1001, "B", true);
            new CourseHelper().SaveUserAnwserToDataBase(1002, "A", false);
            // One right answer out of three is 33.33%, which makes the medal icon appear.
            new CourseHelper().SaveUserAnwserToDataBase(1003, "A", false);
            PictureBox medal = Ui.Get<PictureBox>(_form, "picMedal");
            Until(() => medal.Visible);
            Assert.True(medal.Visible);

            string seen = Ui.Answer(DialogResult.OK, () => Ui.Click(_form, "picMedal_Click"));
            Assert.Contains("获得黄金勋章", seen);
            Assert.Contains("正确率达到33.33%", seen);
        }
    }
}

/*
 * Drives the main window against a freshly created local database and the synced catalogue. It
 * checks what the outline, video, look-up, purchase and history-exchange modules allow on trial
 * course 1 and on the paid course. The constructor recreates the database file and builds a new
 * frmMain for every test, so rows one test inserts never reach the next. The LocalDatabase
 * collection keeps these classes from running in parallel on that single file. Helpers open course
 * 1 and pick a module by its check-button index, find course cards on the home page, or register
 * and sign in a fresh learner whose id Dispose clears again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using Xunit;
using Control = System.Windows.Forms.Control;

namespace ExamClient.Tests
{
    /// <summary>
    /// Outline, videos, look-up and history exchange on the sample catalogue (stubs/server/start.sh must be
    /// running): the trial course 1 allows no paid outline pages, hidden videos or history exchange.
    /// </summary>
    [Collection("LocalDatabase")]
    public class ContentTests : IDisposable
    {
        private readonly frmMain _form;
        /// <summary>
        /// Runs raw SQL on the database that InitDBConnection opened, so it is created only after
        /// that call.
        /// </summary>
        private readonly BaseData _db;

        public ContentTests()
        {
            // Deleting the myoffice file makes InitDBConnection build a new database from its
            // schema, as DataLayerTests checks, so every test starts from the same data.
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            Ui.Call(Ui.Program, "InitDBConnection", true);
            _db = new BaseData();
            // Online state and the machine code are in place before frmMain is constructed and
            // before the catalogue sync runs.
            Ui.Set(Ui.Program, "IsOnline", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            // Turns off the WinForms cross-thread check, so controls touched off the UI thread do
            // not throw InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            _form = new frmMain();
            Ui.Set(Ui.Program, "frmm", _form);
            // StartDownLoadBaseItemFromServer is invoked directly with a null argument before
            // Show, so the catalogue cards the tests look for come from this sync.
            Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
        }

        public void Dispose()
        {
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
            // LoginUserId is static, so a learner signed in by SignIn would otherwise stay signed
            // in for the next test.
            LoginInformation.LoginUserId = 0;
        }

        private static string Answer(Action action)
        {
            // The namespace check matches only the frmRegister whose namespace ends in Member and
            // cancels it. The SerialCode frmRegister, which shares the name, is left to the buy
            // test.
            return Ui.Answer(DialogResult.No, action, f => { if (f.Name == "frmRegister" && f.GetType().Namespace.EndsWith("Member")) Ui.Click(f, "btnCancel_Click"); });
        }

        private T Module<T>(int index, string field)
        {
            // Opens course 1 afresh on every call, then checks the module button at index (3
            // outline, 7 video, 8 history exchange) and returns the named panel field.
            Ui.OpenCourse(_form, 1, out _);
            Ui.Get<KryptonCheckSet>(_form, "kryptonCheckSet1").CheckButtons[index].Checked = true;
            return Ui.Get<T>(_form, field);
        }

        private BuyCourseItem Card(string name)
        {
            // Checking the first button on the left of the home page lists all course cards. First
            // throws if no card carries the given name.
            Ui.Get<Panel>(_form, "panLeftHome").Controls.OfType<KryptonCheckButton>().First().Checked = true;
            return Ui.Get<BuyCoursePanel>(_form, "buyCoursePanel").Controls.OfType<BuyCourseItem>()
                .First(c => Ui.Get<KryptonWrapLabel>(c, "lblCouseName").Text == name);
        }

        private static int SignIn()
        {
            // The N format gives 32 hex digits without hyphens, so the name is "c" plus 12 of
            // them, which is unique per run and also forms the e-mail address.
            string name = "c" + Guid.NewGuid().ToString("N").Substring(0, 12);
            new CustomerRHelper().CreateNewCustomer(name, "secret", name + "@example.com", "", "", name);
            // The id from CustomerLogin is stored as the signed-in user and also returned for use
            // as an SQL parameter.
            return LoginInformation.LoginUserId = new CustomerRHelper().CustomerLogin(name, "secret");
        }

        [Fact]
        public void OutlineShowsFreePagesOnlyOnATrialCourse()
        {
            // Id 12 is a second outline page of course 1 with IsFree 0. The tree still lists it
            // after the free page, but selecting it only yields the no-content message and empties
            // the page.
            _db.ExecuteNonQuery("INSERT INTO outline (Id, CourseId, Code, Name, IsFree, ContentType, Content, CourseType) VALUES (12, 1, '02', '付费大纲', 0, 2, '<p>付费内容</p>', 1)");
            CourseOutlinePanel panel = Module<CourseOutlinePanel>(3, "panOutline");
            TreeView tree = Ui.Get<TreeView>(panel, "tlOutline");
            Control page = Ui.Get<Control>(panel, "wb");

            Assert.True(panel.Visible);
            Assert.Equal(new[] { "考试大纲", "付费大纲" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The free page is shown on opening, without any node being selected.
            Assert.Equal("掌握计算机的组成与操作系统的基本概念。", page.Text.Trim());
            Assert.Contains("当前章节暂无内容！", Ui.Answer(DialogResult.OK, () => tree.SelectedNode = tree.Nodes[1]));
            Assert.Equal(string.Empty, page.Text);
        }

        [Fact]
        public void OutlinePagesForwardAndBackForASignedInLearner()
        {
            // The same page is made free and a learner is signed in. Next page then moves the
            // selection to node 1 and shows its content, and previous page returns to node 0.
            _db.ExecuteNonQuery("INSERT INTO outline (Id, CourseId, Code, Name, IsFree, ContentType, Content, CourseType) VALUES (12, 1, '02', '第二页', 1, 2, '<p>第二页内容</p>', 1)");
            SignIn();
            CourseOutlinePanel panel = Module<CourseOutlinePanel>(3, "panOutline");
            TreeView tree = Ui.Get<TreeView>(panel, "tlOutline");

            Ui.Click(panel, "btnNextPage_Click");
            Assert.Same(tree.Nodes[1], tree.SelectedNode);
            Assert.Equal("第二页内容", Ui.Get<Control>(panel, "wb").Text.Trim());
            Ui.Click(panel, "btnPrePage_Click");
            Assert.Same(tree.Nodes[0], tree.SelectedNode);
        }

        [Fact]
        public void VideoShowsLessonsAndPagesPastHiddenOnesOnATrialCourse()
        {
            // Lesson 22 is hidden (Hide 1) and lesson 23 is visible, both under parent 21. The
            // test expects that parent as the first tree node, with its own text shown on opening.
            _db.ExecuteNonQuery("INSERT INTO vedio (Id, CourseId, ParentId, Code, Name, HtmlContent, QuestionsType, Hide) VALUES "
                + "(22, 1, 21, '0101', '隐藏的一节', '<p>隐藏</p>', 12, 1), (23, 1, 21, '0102', '第二节', '<p>第二节内容</p>', 12, 0)");
            CourseVedioPanel panel = Module<CourseVedioPanel>(7, "panVedio");
            TreeView tree = Ui.Get<TreeView>(panel, "tlVedio");
            Control page = Ui.Get<Control>(panel, "wb");
            TreeNode lesson = tree.Nodes[0];

            Assert.Equal("第一讲 计算机概述", lesson.Text);
            Assert.Equal(new[] { "隐藏的一节", "第二节" }, lesson.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("本讲介绍计算机的发展与组成。", page.Text.Trim());
            // The hidden lesson is still listed, but selecting it gives the not-found message and
            // clears the page. Next page then shows lesson 23, and previous page keeps the
            // selection there instead of going back to the hidden one.
            Assert.Contains("没有找到该课程视频的内容", Ui.Answer(DialogResult.OK, () => tree.SelectedNode = lesson.Nodes[0]));
            Assert.Equal(string.Empty, page.Text);
            Ui.Click(panel, "btnNextPage_Click");
            Assert.Equal("第二节内容", page.Text.Trim());
            Ui.Click(panel, "btnPrePage_Click");
            Assert.Same(lesson.Nodes[1], tree.SelectedNode);
        }

        [Fact]
        public void BookCourseOpensItsLookUpOnTheOutlineReader()
        {
            // CourseTypeId 14 turns course 1 into a book course. The third module button then
            // carries the look-up caption, the outline panel is shown, and the quick-view panel is
            // never created.
            _db.ExecuteNonQuery("UPDATE course SET CourseTypeId = 14 WHERE CourseId = 1");
            Ui.OpenCourse(_form, 1, out _);

            Assert.Equal("图书速查", _form.Controls["chk3"].Text);
            Assert.True(Ui.Get<CourseOutlinePanel>(_form, "panOutline").Visible);
            Assert.Null(Ui.Get<QuickViewSubjectPanel>(_form, "panQuickView"));
        }

        [Fact]
        public void BuyingIsRefusedAndTheCardStaysUnbought()
        {
            BuyCourseItem card = Card("计算机基础");
            // A code the test expects to be rejected is typed into the SerialCode registration
            // form and submitted. The refusal text must appear, and the card must keep its
            // unbought state with Buy shown and Start Exam hidden.
            string seen = Ui.Answer(DialogResult.Cancel, () => Ui.Click(card, "btnBuy_Click"), f =>
            {
                if (f is TALVITOR.ExamClient.SerialCode.frmRegister)
                {
                    Ui.Get<TextBox>(f, "txtSerialCode").Text = "ABCD-1234-EFGH";
                    Ui.Click(f, "btnEnter_Click");
                }
            });

            Assert.Contains("注册码无效，注册失败！", seen);
            Assert.Equal(0, card.HadBuy);
            Assert.True(Ui.Get<KryptonButton>(card, "btnBuy").Visible);
            Assert.False(Ui.Get<KryptonButton>(card, "btnStartExam").Visible);
        }

        [Fact]
        public void TrialCardOffersATestThatOpensTheCourse()
        {
            // Course 1 is the trial and 会计实务 the paid course: only the trial card shows Test, and
            // the paid card offers Buy.
            BuyCourseItem trial = Card("计算机基础"), paid = Card("会计实务");
            Assert.True(Ui.Get<KryptonButton>(trial, "btnTest").Visible);
            Assert.False(Ui.Get<KryptonButton>(paid, "btnTest").Visible);
            Assert.True(Ui.Get<KryptonButton>(paid, "btnBuy").Visible);

            // Opening the trial through Test shows the exam panel and puts the course name in the
            // window title. Answer cancels the member registration prompt on the way.
            Answer(() => Ui.Click(trial, "btnTest_Click"));
            Assert.True(Ui.Get<Panel>(_form, "panExam").Visible);
            Assert.Equal("计算机基础", _form.Text);
        }

        [Fact]
        public void HistoryExchangeIsRefusedOnATrialCourse()
        {
            SignIn();
            // On the trial course, upload and download in the history exchange module both refuse
            // with the offline-mode message. The last-upload label keeps its initial text.
            ExchangeDataPanel panel = Module<ExchangeDataPanel>(8, "panExchange");

            Assert.Contains("试卷暂时不支持离线模式！", Ui.Answer(DialogResult.Yes, () => Ui.Click(panel, "picUpload_Click")));
            Assert.Contains("试卷暂时不支持离线模式！", Ui.Answer(DialogResult.Yes, () => Ui.Click(panel, "picDownload_Click")));
            Assert.Equal("暂未操作过", Ui.Get<KryptonLabel>(panel, "lblLastUploadTime").Text);
        }

        [Fact]
        public void UploadedHistoryMergesIntoAnotherMachine()
        {
            int user = SignIn();
            // Stores one answer and one simulation paper for the new learner; @p0 binds the user
            // id.
            _db.ExecuteNonQuery("INSERT INTO user_subject (UserId, SubjectId, CourseId, MyAnswer, IsCorrect, AnswerDate, DoneCount) VALUES (@p0, 1001, 1, 'B', 1, '2024-06-02 08:00:00', 1)", user);
            _db.ExecuteNonQuery("INSERT INTO paper (UserId, CourseId, PaperName, CreateDate) VALUES (@p0, 1, '模拟一', '2024-06-02 09:00:00')", user);
            // Machine A uploads both histories for course 1, after which the LastUploadTime_1
            // setting is no longer empty.
            ClientDataExchange pcA = new ClientDataExchange("A" + user);
            pcA.UploadSubjectHistory(user, 1, true, "A" + user);
            pcA.UploadSimulationPaper(user, 1, true, "A" + user);
            Assert.NotEqual(string.Empty, new CusSettingHelper(_db.Connect).GetValue("LastUploadTime_1"));

            // Emptying both tables means any rows found afterwards can only have come back through
            // machine B's downloads.
            _db.ExecuteNonQuery("DELETE FROM user_subject");
            _db.ExecuteNonQuery("DELETE FROM paper");
            ClientDataExchange pcB = new ClientDataExchange("B" + user);
            pcB.DownloadSubjectHistory(user, string.Empty, string.Empty);
            pcB.DownloadSimulationPaperHistory(user, string.Empty, string.Empty);
            pcB.DownloadWriteNoteHistory();

            // B's downloads restore the same answer "B" for question 1001 and the paper name.
            Assert.Equal("B", _db.ExecuteScalar("SELECT MyAnswer FROM user_subject WHERE UserId=@p0 AND SubjectId=1001", user));
            Assert.Equal("模拟一", _db.ExecuteScalar("SELECT PaperName FROM paper WHERE UserId=@p0", user));
        }
    }
}

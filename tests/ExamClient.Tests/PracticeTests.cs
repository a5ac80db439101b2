/*
 * Tests of the learning centre and chapter practice for trial course 1, each starting from a
 * deleted myoffice file and a new main window. Start readies the Program statics, shows frmMain,
 * opens course 1 through Ui.OpenCourse, and keeps the centre panel and its TestPanel. Most tests
 * call Practise, which opens the first history row and loads chapter questions into visible
 * SubjectShowItem cards, then drive handlers through Ui and check controls or tables with Scalar.
 * Restart closes and rebuilds the window, so a test can check what survived in the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseHelper = CL.BLLClient.CourseHelper;
using CL.DAL;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using HtmlRenderer.Entities;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Learning centre and chapter practice of the trial course 1 (chapter 101: 1001
    /// single, 1002 multi, 1003 fill-in; chapter 102: 1004 judge … 1007), fresh local database.
    /// </summary>
    [Collection("LocalDatabase")]
    public class PracticeTests : IDisposable
    {
        /// <summary>
        /// Created by Start and replaced by Restart; Dispose closes whichever window is current.
        /// </summary>
        private frmMain _form;
        /// <summary>
        /// Taken from the current window after the course opens; after Restart it points at the new
        /// window, so cards taken earlier belong to the closed one.
        /// </summary>
        private MyCenterPanel _center;
        private TestPanel _test;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test deletes the file and gets its
        /// own window.
        /// </summary>
        public PracticeTests()
        {
            // File.Delete does not throw when the file is missing, so the first run needs no
            // check.
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            Start();
        }

        public void Dispose()
        {
            // The window and its timers go before IsOnline is cleared, so no callback of the old
            // window sees the program offline.
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
        }

        private void Start()
        {
            // Program's statics are set before frmMain is built, so the form's constructor and the
            // course download see an online machine with its id.
            Ui.Call(Ui.Program, "InitDBConnection", true);
            Ui.Set(Ui.Program, "IsOnline", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            // Turns off the WinForms check on control access from other threads, since the
            // program's timers and downloads touch controls off the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;
            _form = new frmMain();
            // Stored in Program's frmm field, so program-level code that reads that field reaches
            // this window.
            Ui.Set(Ui.Program, "frmm", _form);
            Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
            // Ui.OpenCourse waits for the course download to end; the seen dialog titles are
            // discarded.
            Ui.OpenCourse(_form, 1, out _);
            _center = Ui.Get<MyCenterPanel>(_form, "panMyCenter");
            _test = _center.TestPanel;
        }

        private void Restart()
        {
            Ui.CloseMain(_form);
            Start();
        }

        /// <summary>
        /// Read from the current centre panel on each access, so it stays valid across Restart.
        /// </summary>
        private KryptonDataGridView History => Ui.Get<KryptonDataGridView>(_center, "gridLog");

        private string OpenFirstHistoryRow()
        {
            // Double-clicking cell (0,0) opens the practice panel for the first listed row; any
            // dialog it raises is answered with OK and its title returned.
            return Ui.Answer(DialogResult.OK, () => Ui.Call(_center, "gridLog_CellDoubleClick", History, new DataGridViewCellEventArgs(0, 0)));
        }

        /// <summary>
        /// Opens the practice panel from the learning centre. TestPanel.LoadSubject stops at its
        /// hidden filter and sort strings (SQL error), so the chapter's questions are loaded with
        /// the question panel's own loader in its place.
        /// </summary>
        private SubjectShowItem[] Practise(string chapters = "101")
        {
            OpenFirstHistoryRow();
            // The chapter list is pasted into the filter, e.g. "101,102" gives F_CHAPTERID IN
            // (101,102).
            _test.SubjectShowPanel.LoadSubjects("F_CHAPTERID IN (" + chapters + ")", true, null);
            return Cards();
        }

        private SubjectShowItem[] Cards()
        {
            // Hidden cards are left out, so in single mode or with paging only the cards on screen
            // count.
            return _test.SubjectList.Controls.OfType<SubjectShowItem>().Where(c => c.Visible).ToArray();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; an absent name throws IndexOutOfRangeException from the
            // [0].
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static object Scalar(string sql)
        {
            return new BaseData().ExecuteScalar(sql);
        }

        [Fact]
        public void LearningCentreListsChaptersWithCountsHistoryAndProgress()
        {
            ChapterListPanel chapters = Ui.Get<ChapterListPanel>(_center, "tlChapterList");
            // Each chapter title carries its answered count, zero before any answer is saved.
            Assert.Equal(new[] { "第一章 计算机概述(0)", "第二章 操作系统(0)" },
                chapters.Controls.OfType<KryptonCheckButton>().Select(b => b.Text.Trim()).ToArray());
            Assert.Equal(101, chapters.SelectedChapterId);
            // Chapter 101 is selected first and holds three questions, 1001 to 1003.
            Assert.Equal(3L, History.Rows[0].Cells["itotalcount"].Value);

            var dal = new CourseHelper();
            // One right and one wrong answer, in chapters 101 and 102.
            dal.SaveUserAnwserToDataBase(1001, "B", true);
            dal.SaveUserAnwserToDataBase(1004, "B", false);
            Ui.Call(_center, "RefreshTotalProcess");
            // 2 answered of the course's 7 questions is 28.6 percent, shown as 29.
            Assert.Equal(29, Ui.Get<MyProgressBar>(_center, "pbPersentCount").Value);
            // 1 right of the 2 answered gives 50.
            Assert.Equal(50, Ui.Get<MyProgressBar>(_center, "pbPersentCorrect").Value);
            chapters.SelectedIndex = 1;
            // Selecting chapter 102 refreshes the history; 1004 is its one answered question.
            Assert.Equal(1L, History.Rows[0].Cells["ifinishcount"].Value);
        }

        [Fact]
        public void HistoryRowOpensPracticePanelAndBackReturns()
        {
            OpenFirstHistoryRow();
            Assert.True(_test.Visible);
            Assert.False(Ui.Get<KryptonPanel>(_center, "panCenter").Visible);
            Ui.Click(_test, "lnkBack_LinkClicked");
            Assert.False(_test.Visible);
            Assert.True(Ui.Get<KryptonPanel>(_center, "panCenter").Visible);
        }

        [Fact]
        public void PractiseShowsChapterQuestionsAndKeysMoveInSingleMode()
        {
            SubjectShowItem[] cards = Practise();
            Assert.Equal(new[] { 1001, 1002, 1003 }, cards.Select(c => c.SubjectId).ToArray());
            Assert.Contains("【" + TALVITOR.ExamClient.AppFun.GetSubjectTypeName(cards[0].SubjectType) + "】", Ui.Get<Control>(cards[0], "htmSubjectTitle").Text);
            // Switches to single mode, where one card shows and the plus and minus keys step
            // through questions.
            Ui.Click(_test, "lnkSubjectMode_Click");
            Ui.Call(_form, "frmMain_KeyUp", _form, new KeyEventArgs(Keys.Add));
            Assert.Equal(1002, Cards().Single().SubjectId);
            Ui.Call(_form, "frmMain_KeyUp", _form, new KeyEventArgs(Keys.Subtract));
            Assert.Equal(1001, Cards().Single().SubjectId);
            // A further step back from the first question stays on 1001, which the answer saved
            // below shows.
            Ui.Call(_form, "frmMain_KeyUp", _form, new KeyEventArgs(Keys.Subtract));
            Find<KryptonCheckButton>(Cards().Single(), "btnAnswer1").PerformClick();
            // Button index n stands for letter n of the alphabet, here 1 for B; the answer is
            // written to the panel's table row keyed by subject id.
            Assert.Equal("B", _test.SubjectShowPanel.SubjectDataTable.Rows.Find(1001L)["answer"]);
        }

        [Fact]
        public void AnsweringEachTypeKeepsTheCardsAnswer()
        {
            SubjectShowItem[] cards = Practise("101,102");
            Find<KryptonCheckButton>(cards[0], "btnAnswer1").PerformClick();
            Find<KryptonCheckButton>(cards[0], "btnAnswer2").PerformClick();
            // On a single-choice card a second click on the chosen option keeps it, and the
            // earlier choice is unchecked.
            Find<KryptonCheckButton>(cards[0], "btnAnswer2").PerformClick();
            Assert.False(Find<KryptonCheckButton>(cards[0], "btnAnswer1").Checked);
            Assert.Equal("C", cards[0].MyAnswer);
            Find<KryptonCheckButton>(cards[1], "btnAnswer0").PerformClick();
            // A multi-choice card joins its chosen letters in option order.
            Find<KryptonCheckButton>(cards[1], "btnAnswer3").PerformClick();
            Assert.Equal("AD", cards[1].MyAnswer);
            // A fill-in card's answer is the text box's text.
            Find<KryptonTextBox>(cards[2], "txtAnswer").Text = "控制器";
            Assert.Equal("控制器", cards[2].MyAnswer);
            Find<KryptonCheckButton>(cards[3], "btnAnswer0").PerformClick();
            Assert.Equal("A", cards[3].MyAnswer);
            Assert.Equal("AD", _test.SubjectShowPanel.SubjectDataTable.Rows.Find(1002L)["answer"]);
        }

        [Fact]
        public void FinishingLocksTheChosenOptionRedoClearsItAndJudgeAnswersTurnReadOnly()
        {
            SubjectShowItem[] cards = Practise("101,102");
            Find<KryptonCheckButton>(cards[0], "btnAnswer1").PerformClick();
            // Finishing keeps the chosen option checked but disables the options.
            cards[0].Finish = true;
            Assert.True(Find<KryptonCheckButton>(cards[0], "btnAnswer1").Checked);
            Assert.False(Find<KryptonCheckButton>(cards[0], "btnAnswer0").Enabled);
            Assert.Equal("B", cards[0].MyAnswer);
            Ui.Call(cards[0], "DoRedoAnswer");
            Assert.Equal("", cards[0].MyAnswer);
            Assert.DoesNotContain(Ui.Get<KryptonPanel>(cards[0], "panFun").Controls.OfType<KryptonCheckButton>(), b => b.Checked);

            // A judge card showing its answer disables both its options.
            cards[3].ShowTime = CL.Entity.SubjectShowTime.SubjectBringAnswer;
            Assert.False(Find<KryptonCheckButton>(cards[3], "btnAnswer0").Enabled);
            Assert.False(Find<KryptonCheckButton>(cards[3], "btnAnswer1").Enabled);
        }

        [Fact]
        public void PagingButtonsAndGoMoveThroughPages()
        {
            Practise("101,102");
            SubjectShowPanel panel = _test.SubjectShowPanel;
            // Seven questions at two a page give four pages: 2, 2, 2 and 1.
            panel.PageSize = 2;
            Assert.Equal("共4页", Ui.Get<KryptonLabel>(panel, "lblPageCount").Text);
            Ui.Click(panel, "btnMoveNext_Click");
            Assert.Equal(new[] { 1003, 1004 }, Cards().Select(c => c.SubjectId).ToArray());
            Ui.Get<KryptonComboBox>(panel, "cmbPage").Text = "4";
            Ui.Click(panel, "btnGO_Click");
            Assert.Equal(new[] { 1007 }, Cards().Select(c => c.SubjectId).ToArray());
            // Text that is not a page number leaves the current page in place.
            Ui.Get<KryptonComboBox>(panel, "cmbPage").Text = "第一页";
            Ui.Click(panel, "btnGO_Click");
            Assert.Equal(new[] { 1007 }, Cards().Select(c => c.SubjectId).ToArray());
        }

        [Fact]
        public void ShowAllAnswersTogglesEveryCard()
        {
            Practise();
            // The link toggles every visible card and swaps its own caption.
            Ui.Click(_test, "lnkShowAllAnswer_Click");
            Assert.All(Cards(), c => Assert.True(c.ShowAnswer));
            Assert.Equal("Hide answers", Ui.Get<KryptonLinkLabel>(_test, "lnkShowAllAnswer").Text);
            Ui.Click(_test, "lnkShowAllAnswer_Click");
            Assert.All(Cards(), c => Assert.False(c.ShowAnswer));
        }

        [Fact]
        public void ClearAnswersAsksFirst()
        {
            SubjectShowItem[] cards = Practise();
            Find<KryptonCheckButton>(cards[0], "btnAnswer1").PerformClick();
            // The confirm box is answered No, so the chosen answer is kept.
            Assert.Contains("test again?", Ui.Answer(DialogResult.No, () => Ui.Click(_test, "btnReTest_Click")));
            Assert.Equal("B", cards[0].MyAnswer);
        }

        [Fact]
        public void DoneShowsTheResultOfEachQuestionType()
        {
            Practise();
            int rows = 0;
            // The result dialog is read by the fill before it is closed with OK.
            Ui.Answer(DialogResult.OK, () => Ui.Click(_test, "btnCompleteTest_Click"),
                f => rows = Find<DataGridView>(f, "grid").Rows.Count);
            // One row for each of chapter 101's three questions, one of each type.
            Assert.Equal(3, rows);
        }

        [Fact]
        public void SingleModeShowsOneQuestionAndIsStoredForTheCourse()
        {
            Practise();
            Ui.Click(_test, "lnkSubjectMode_Click");
            Assert.Single(Cards());
            // The mode is stored in course_user as 1 for this course.
            Assert.Equal(1L, Scalar("SELECT SubjectMode FROM course_user WHERE CourseId = 1"));
        }

        [Fact]
        public void FullScreenAndZoom()
        {
            SubjectShowItem[] cards = Practise();
            Control parent = _test.Parent;
            // Full screen moves the panel onto the main form and hides its left panel; a second
            // click returns it to its old parent.
            Ui.Click(_test, "lnkScreen_LinkClicked");
            Assert.Same(_form, _test.Parent);
            Assert.False(Ui.Get<KryptonPanel>(_test, "panLeft").Visible);
            Ui.Click(_test, "lnkScreen_LinkClicked");
            Assert.Same(parent, _test.Parent);

            // The size is taken after one zoom-in, so each step is measured at 2 points.
            Ui.Click(_test, "lnkZoomin_LinkClicked");
            float size = cards[0].Font.Size;
            Ui.Click(_test, "lnkZoomin_LinkClicked");
            Assert.Equal(size + 2, cards[0].Font.Size);
            Ui.Click(_test, "lnkZoomout_LinkClicked");
            Assert.Equal(size, cards[0].Font.Size);
        }

        [Fact]
        public void PrintWritesTheQuestionsAndIsRefusedInSingleMode()
        {
            Practise();
            // Written in the current directory; deleting it first makes the read see this run's
            // output.
            File.Delete("print.html");
            Ui.Click(_test, "lnkPrint_LinkClicked");
            Assert.Contains("世界上第一台电子计算机", File.ReadAllText("print.html"));
            Ui.Click(_test, "lnkSubjectMode_Click");
            Assert.Contains("单题模式下不能打印试题", Ui.Answer(DialogResult.OK, () => Ui.Click(_test, "lnkPrint_LinkClicked")));
        }

        [Fact]
        public void ChooserPracticeButtonClosesTheOverlay()
        {
            Practise();
            KryptonPanel chooser = Ui.Get<KryptonPanel>(_test, "panSelectMode");
            chooser.Visible = true;
            // Cancel closes any dialog the exam picture opens; the empty title list shows it
            // opened none.
            Assert.Equal(string.Empty, Ui.Answer(DialogResult.Cancel, () => Ui.Click(_test, "picExamMode_Click")));
            Ui.Click(_test, "picTestMode_Click");
            Assert.False(chooser.Visible);
        }

        [Fact]
        public void TrialWarningContinueShowsQuestionsAndRegisterIsRefused()
        {
            Practise();
            KryptonPanel warning = Ui.Get<KryptonPanel>(_test, "picWarning");
            warning.Visible = true;
            _test.SubjectShowPanel.Visible = false;
            // The register dialog shows the machine code; cancelling it marks no course as bought.
            Assert.Contains("机器码", Ui.Answer(DialogResult.Cancel, () => Ui.Click(_test, "lblRegist_Click")));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM course_user WHERE HadBuy > 0"));
            Ui.Click(_test, "lblContinue_Click");
            Assert.False(warning.Visible);
            Assert.True(_test.SubjectShowPanel.Visible);
        }

        [Fact]
        public void NoteFromTheTitleLinkIsStoredAndShownAfterRestart()
        {
            SubjectShowItem card = Practise()[0];
            // Answering None leaves the dialog to the fill, whose enter button closes it after the
            // note is typed.
            Ui.Answer(DialogResult.None, () => Ui.Call(card, "htmSubjectTitle_LinkClicked", card, new HtmlLinkClickedEventArgs("#SubjectType2")),
                f => { Find<TextBox>(f, "txtNote").Text = "记住1946年"; Ui.Click(f, "btnEnter_Click"); });
            Assert.Equal("记住1946年", card.MyNoteText);
            // The note is read back from the database after a new window is built.
            Restart();
            Assert.Equal("记住1946年", Practise()[0].MyNoteText);
        }

        [Fact]
        public void ErrorReportNeedsTenCharactersAndIsStored()
        {
            // Built without being shown; the handlers run directly.
            var form = new frmWriteError(1001);
            Find<KryptonTextBox>(form, "txtErrorText").Text = "abc";
            // Three characters are too few, so a message box is shown and the report is not sent.
            Assert.Contains("請輸入您的意見，謝謝！", Ui.Answer(DialogResult.OK, () => Ui.Click(form, "btnEnter_Click")));
            Find<KryptonRadioButton>(form, "rbErrorObject1").Checked = true;
            Find<KryptonTextBox>(form, "txtErrorText").Text = "参考答案应为1946年";
            Ui.Click(form, "btnEnter_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            // The chosen radio button's index, 1, is stored as ErrorObject.
            Assert.Equal(1L, Scalar("SELECT ErrorObject FROM subject_error_report WHERE SubjectId = 1001 AND Text = '参考答案应为1946年'"));
        }

        [Fact]
        public void CollectMarkIsStoredAndListedAfterRestart()
        {
            SubjectShowItem card = Practise()[0];
            Ui.Call(card, "DoCollectSubject");
            Restart();
            // The mark survives the restart and is the only collected subject.
            Assert.Equal(new object[] { 1001L }, new CourseHelper().GetPubCollectSubject(0, "").Rows.Cast<DataRow>().Select(r => r["SubjectId"]));
            card = Practise()[0];
            Ui.Call(card, "DoDeleteCollectSubject");
            // Deleting the collection removes the question's subject_mark row.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM subject_mark WHERE SubjectId = 1001"));
        }

        [Fact]
        public void RememberAndForgetTheQuestion()
        {
            SubjectShowItem card = Practise()[1];
            Ui.Call(card, "DoRememberSubject");
            Assert.True(card.RememberSubject);
            // Remembering stores a subject_mark row of Kind 2 for the question.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM subject_mark WHERE SubjectId = 1002 AND Kind = 2"));
            Ui.Call(card, "DoCancelRememberSubject");
            Assert.False(card.RememberSubject);
            // Cancelling removes the question's only mark.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM subject_mark WHERE SubjectId = 1002"));
        }
    }
}

/*
 * Exercises the simulation module's mock-paper list of course 1 against a fresh local data file.
 * Each test builds the main window, opens course 1 and checks the module button, then creates
 * papers through the panel's own create handler. Some papers are handed in through CourseHelper,
 * and the lists are reloaded so the tests can check grids, exam forms and stored rows. On a fresh
 * file, paper ids and names follow creation order: the first paper created is id 1 and named
 * 模拟试卷1, and the second is 模拟试卷2. Tests in the same xUnit collection run one at a time, not in
 * parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CourseHelper = CL.BLLClient.CourseHelper;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Paper;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// Mock papers on the trial course 1 (计算机基础), opened from the main window's
    /// 自主选练 module, with the catalogue synced from the stand-in host (stubs/server/start.sh must be running).
    /// </summary>
    [Collection("LocalDatabase")]
    public class PaperTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test gets its own main window
        /// between the constructor and Dispose.
        /// </summary>
        private readonly frmMain _form;
        /// <summary>
        /// The simulation module's list panel. It is fetched after the module button is checked,
        /// and the helpers below act on it.
        /// </summary>
        private readonly SimulationListPanel _panel;

        public PaperTests()
        {
            // The myoffice file is removed before the connection is initialised, so no test sees
            // papers an earlier test created. The hard-coded paper id 1 depends on this.
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            // The static Program state is set before any form is built: connection first, then
            // online mode, then MachineId from GetCPUCode.
            Ui.Call(Ui.Program, "InitDBConnection", true);
            Ui.Set(Ui.Program, "IsOnline", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            // Turns off WinForms' check on cross-thread control access, so handlers reached from
            // other threads during a test do not throw.
            Control.CheckForIllegalCrossThreadCalls = false;
            _form = new frmMain();
            // The new window is stored in Program's frmm before the catalogue sync and the course
            // opening that follow.
            Ui.Set(Ui.Program, "frmm", _form);
            // Runs the catalogue download directly with a null argument, so the course list exists
            // before course 1 is opened.
            Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
            Ui.OpenCourse(_form, 1, out _);
            // Checking the third button (index 2) of the module check set brings up the simulation
            // module whose list panel is read next.
            Ui.Get<KryptonCheckSet>(_form, "kryptonCheckSet1").CheckButtons[2].Checked = true;
            _panel = Ui.Get<SimulationListPanel>(_form, "panSimulationList");
        }

        public void Dispose()
        {
            // Closes the window and resets IsOnline, so the static Program state does not carry
            // into the next test.
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
        }

        /// <summary>
        /// Creates a paper through the panel's own create path (the one a registered course takes) with the
        /// given question types ticked (chkType0–5) and time; returns what the dialogs showed.
        /// </summary>
        private string CreatePaper(string minutes, params int[] types)
        {
            // The exam flow is answered with Cancel. The callback acts only when the form is
            // frmCreatePaper and ignores every other form.
            return Ui.Answer(DialogResult.Cancel, () => Ui.Call(_panel, "CreatePaper"), f =>
            {
                if (!(f is frmCreatePaper))
                    return;
                // btnAdvance_Click runs before any type box is touched.
                Ui.Click(f, "btnAdvance_Click");
                // Each of chkType0 to chkType5 is ticked only if its index is in types. For
                // example, CreatePaper("60", 0, 1, 2) ticks boxes 0, 1 and 2 and clears 3 to 5.
                for (int i = 0; i < 6; i++)
                    Ui.Get<KryptonCheckBox>(f, "chkType" + i).Checked = types.Contains(i);
                Ui.Get<KryptonTextBox>(f, "txtTime").Text = minutes;
                Ui.Click(f, "btnEnter_Click");
            });
        }

        /// <summary>Hands a paper in through the data layer's record of an exam (what 交卷 saves).</summary>
        private static void RecordExam(int paperId, int seconds, string answer)
        {
            CourseHelper helper = new CourseHelper();
            // Loads the paper's question rows. Rows[0] below throws if the paper has no questions.
            DataTable subjects = helper.GetAllSubjectByPaperId(paperId, 0);
            // Only the first question gets an answer, the completed flag and a score of 1. Every
            // other row is saved as it was loaded.
            subjects.Rows[0]["answer"] = answer;
            subjects.Rows[0]["isOptionComplete"] = true;
            subjects.Rows[0]["SubjectScore"] = 1m;
            // Saves the record with a paper score of 1 and the given seconds.
            // PaperListSplitsUnfinishedAndFinishedPapers reads that 1 back as the finished paper's
            // score.
            helper.AddDooPaperRecord(paperId, 1m, seconds, subjects);
        }

        private static frmSimulationExam ShowExam(int paperId, int opType)
        {
            // The tests pass opType 0 for papers from the list and 3 for the chapter paper.
            frmSimulationExam exam = new frmSimulationExam(paperId, opType);
            // The form is shown modelessly and the message queue is pumped once, so load-time
            // handlers have run before the caller reads labels.
            Ui.Answer(DialogResult.OK, () => { exam.Show(); Application.DoEvents(); });
            return exam;
        }

        private static string Text(Control form, string name)
        {
            return Ui.Get<Control>(form, name).Text;
        }

        /// <summary>
        /// Calls the panel's grid + "_CellContentClick" handler with the named column's index and
        /// the given row, as a real click would. fill runs only for frmSimulationExam forms, so
        /// tests can read the exam window a row opens.
        /// </summary>
        private string ClickGrid(string grid, string column, int row, DialogResult answer, Action<Form> fill = null)
        {
            KryptonDataGridView view = Ui.Get<KryptonDataGridView>(_panel, grid);
            return Ui.Answer(answer, () => Ui.Call(_panel, grid + "_CellContentClick", view,
                new DataGridViewCellEventArgs(view.Columns[column].Index, row)), f => { if (fill != null && f is frmSimulationExam) fill(f); });
        }

        [Fact]
        public void TrialCourseOnlyWarnsWhenAPaperIsAskedFor()
        {
            // Course 1 is a trial here, so asking for a paper must only bring up the picWarning
            // panel.
            KryptonPanel warning = Ui.Get<KryptonPanel>(_panel, "picWarning");
            // asked becomes true if any form passed to either callback is a frmCreatePaper. It
            // must stay false.
            bool asked = false;
            Ui.Answer(DialogResult.OK, () => Ui.Click(_panel, "btnCreatePaper_Click"), f => asked |= f is frmCreatePaper);
            Assert.True(warning.Visible);

            // Continue hides the warning and still opens no create dialog.
            Ui.Answer(DialogResult.OK, () => Ui.Click(_panel, "btnContinue_Click"), f => asked |= f is frmCreatePaper);
            Assert.False(warning.Visible);
            Assert.False(asked);
        }

        [Fact]
        public void CreateAOneTypePaperListsItAndOffersTheExam()
        {
            // A paper with only type 0 ticked. The returned text carries the 60-minute time, and
            // the grid lists the paper as 模拟试卷1.
            string seen = CreatePaper("60", 0);
            Assert.Contains("考试时间：60 分钟", seen);
            KryptonDataGridView grid = Ui.Get<KryptonDataGridView>(_panel, "grid");
            Assert.True(grid.Visible);
            Assert.Equal("模拟试卷1", grid["cpapername", 0].Value);
            DataTable subjects = new CourseHelper().GetAllSubjectByPaperId(Convert.ToInt32(grid["ipaperid", 0].Value), 0);
            // Every stored question of the new paper must have SubjectType 0.
            Assert.Equal(new[] { 0 }, subjects.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SubjectType"])).Distinct());
        }

        [Fact]
        public void PaperListSplitsUnfinishedAndFinishedPapers()
        {
            // Two papers are created and only paper 1 is handed in. LoadChapter reloads both lists
            // from the data file.
            CreatePaper("60", 0);
            CreatePaper("60", 1);
            RecordExam(1, 90, "B");
            _panel.LoadChapter(1, 0);
            // The unfinished grid keeps only 模拟试卷2.
            Assert.Equal(new object[] { "模拟试卷2" }, Ui.Get<KryptonDataGridView>(_panel, "grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cpapername"].Value));

            // chkUndo switches to the finished list. It shows 模拟试卷1 with the score of 1 saved by
            // RecordExam.
            Ui.Get<KryptonCheckButton>(_panel, "chkUndo").Checked = true;
            KryptonDataGridView examed = Ui.Get<KryptonDataGridView>(_panel, "gridExamed");
            Assert.True(examed.Visible);
            Assert.Equal("模拟试卷1", examed["cpapername1", 0].Value);
            Assert.Equal(1m, Convert.ToDecimal(examed["dataGridViewTextBoxColumn2", 0].Value));
        }

        [Fact]
        public void TimedExamCountsAnswersAndStopsAtGrading()
        {
            // A one-minute paper. The coplist cell's text shows the paper name and 00:01:00.
            CreatePaper("1", 0);
            string seen = ClickGrid("grid", "coplist", 0, DialogResult.Cancel);
            Assert.Contains("模拟试卷1", seen);
            Assert.Contains("00:01:00", seen);

            frmSimulationExam exam = ShowExam(1, 0);
            Assert.Equal("1道", Text(exam, "lblUndoCount"));
            // The paper has exactly one question. Ticking its second option below moves the counts
            // from 1 undone to 1 finished and 0 undone.
            SubjectShowItem item = Ui.Get<SubjectShowPanel>(exam, "subjectShowPanel1").subjectList.Items.Cast<SubjectShowItem>().Single();
            ((KryptonCheckButton)Ui.Get<List<Control>>(item, "lstAnswer")[1]).Checked = true;
            Assert.Equal("1道", Text(exam, "lblFinishCount"));
            Assert.Equal("0道", Text(exam, "lblUndoCount"));
            // The first answer-sheet cell turns DeepSkyBlue once its question is answered.
            Assert.Equal(Color.DeepSkyBlue, ((DataGridView)Ui.Get<KryptonPanel>(exam, "panSubjectList").Controls["grid_0"])[0, 0].Style.BackColor);
            // One tick of the countdown takes 00:01:00 to 00:00:59.
            Ui.Call(exam, "timer_Tick", exam, EventArgs.Empty);
            Assert.Equal("00:00:59", Text(exam, "lblTimeBalance"));

            // Grading reads the key from a column the code names by a hidden-string index, so 交卷 stops there
            // and nothing is saved; the time-out submit stops the same way.
            seen = Ui.Answer(DialogResult.Yes, () => Ui.Click(exam, "btnSumit_Click"));
            Assert.Contains("交卷失败", seen);
            // 60 used seconds equals the paper's one-minute limit, so the next tick reaches the
            // time-out submit.
            Ui.Set(exam, "_useTotalSecond", 60);
            Assert.Throws<IndexOutOfRangeException>(() => Ui.Call(exam, "timer_Tick", exam, EventArgs.Empty));
            Assert.Equal(0, new CourseHelper().GetPaperList(1, true).Rows.Count);
            exam.Close();
        }

        [Fact]
        public void UnfinishedExamContinuesWithRemainingTimeAndAnswers()
        {
            CreatePaper("1", 0);
            // Hands the paper in after 30 of its 60 seconds, with one answer.
            RecordExam(1, 30, "B");
            _panel.LoadChapter(1, 0);
            Ui.Get<KryptonCheckButton>(_panel, "chkUndo").Checked = true;
            string finish = null;
            // Reopening from gcShowAnswer continues the exam. The remaining time is 60 − 30 =
            // 00:00:30, and the stored answer counts as one finished question.
            string seen = ClickGrid("gridExamed", "gcShowAnswer", 0, DialogResult.Cancel, f => finish = Text(f, "lblFinishCount"));
            Assert.Contains("00:00:30", seen);
            Assert.Equal("1道", finish);
        }

        [Fact]
        public void FinishedPaperShowsItsReportOrIsRedoneUntimed()
        {
            CreatePaper("60", 0);
            RecordExam(1, 90, "B");
            _panel.LoadChapter(1, 0);
            Ui.Get<KryptonCheckButton>(_panel, "chkUndo").Checked = true;
            bool submit = true, answers = false;
            // dataGridViewButtonColumn1 opens the finished paper as a report: the submit button is
            // hidden and answers are shown.
            ClickGrid("gridExamed", "dataGridViewButtonColumn1", 0, DialogResult.Cancel, f =>
            {
                submit = Ui.Get<KryptonButton>(f, "btnSumit").Visible;
                answers = Ui.Get<SubjectShowPanel>(f, "subjectShowPanel1").ShowAnswer;
            });
            Assert.False(submit);
            Assert.True(answers);

            string finish = null;
            // gcError reopens the same paper for another attempt. Submit is visible, elapsed time
            // is shown instead of a countdown, and no earlier answer is carried over (0道).
            string seen = ClickGrid("gridExamed", "gcError", 0, DialogResult.Cancel, f =>
            {
                submit = Ui.Get<KryptonButton>(f, "btnSumit").Visible;
                finish = Text(f, "lblFinishCount");
            });
            Assert.True(submit);
            Assert.Contains("已用时间：", seen);
            Assert.Equal("0道", finish);
        }

        [Fact]
        public void DeletingAPaperAsksAndKeepsItGone()
        {
            CreatePaper("60", 0);
            // Yes to the confirmation deletes 模拟试卷1. With no papers left the grid is hidden.
            string seen = ClickGrid("grid", "gcDrop", 0, DialogResult.Yes);
            Assert.Contains("确定要删除试卷【模拟试卷1】吗？", seen);
            Assert.False(Ui.Get<KryptonDataGridView>(_panel, "grid").Visible);
            // A reload from the data file still gives zero rows, so the deletion was stored.
            _panel.LoadChapter(1, 0);
            Assert.Equal(0, Ui.Get<KryptonDataGridView>(_panel, "grid").Rows.Count);
        }

        [Fact]
        public void LeavingAnExamBeforeHandingInAsksFirst()
        {
            CreatePaper("60", 0);
            frmSimulationExam exam = ShowExam(1, 0);
            // No keeps the exam window open.
            string seen = Ui.Answer(DialogResult.No, () => Ui.Click(exam, "btnExit_Click"));
            Assert.Contains("尚未交卷，是否要退出考试？", seen);
            Assert.True(exam.Visible);
            // Yes disposes the window, and its countdown timer must be stopped.
            Ui.Answer(DialogResult.Yes, () => Ui.Click(exam, "btnExit_Click"));
            Assert.True(exam.IsDisposed);
            Assert.False(Ui.Get<Timer>(exam, "timer").Enabled);
        }

        [Fact]
        public void ExamToolsRefuseTheCalculatorAndPageWithKeys()
        {
            // Three question types give enough cards that a 400-pixel window needs a scrollbar.
            CreatePaper("60", 0, 1, 2);
            frmSimulationExam exam = ShowExam(1, 0);
            // The calculator link only shows a refusal message.
            Assert.Contains("当前模拟考试无法查看其他工具！", Ui.Answer(DialogResult.OK, () => Ui.Click(exam, "lnkCalc_LinkClicked")));
            // The window is restored first so the new height applies.
            exam.WindowState = FormWindowState.Normal;
            exam.Height = 400;
            ScrollableControl list = Ui.Get<SubjectShowPanel>(exam, "subjectShowPanel1").subjectList;
            Assert.True(list.VerticalScroll.Visible);
            // PageDown (Keys.Next) scrolls the question list by exactly its visible height.
            Ui.Call(exam, "frmSimulationExam_KeyUp", exam, new KeyEventArgs(Keys.Next));
            Assert.Equal(list.Height, list.VerticalScroll.Value);
            exam.Close();
        }

        [Fact]
        public void ChapterPaperIsBuiltOnceThenContinued()
        {
            // The first dialog for chapter 101 builds a three-question paper and closes with OK.
            frmCreateChapterPaper create = new frmCreateChapterPaper(1, 101, "第一章 计算机概述");
            Ui.Answer(DialogResult.Cancel, () => create.ShowDialog(), f => { if (f == create) Ui.Click(f, "btnEnter_Click"); });
            Assert.Equal(DialogResult.OK, create.DialogResult);
            Assert.Equal(3, new CourseHelper().GetAllSubjectByPaperId(create.PaperId, 0).Rows.Count);
            _panel.LoadChapter(1, 0);
            // Selecting index 1 of the chapter list shows that paper under the chapter's name.
            Ui.Get<ChapterListPanel>(_panel, "tlChapterList").SelectedIndex = 1;
            Assert.Equal("第一章 计算机概述", Ui.Get<KryptonDataGridView>(_panel, "grid")["cpapername", 0].Value);

            // A second dialog for the same chapter offers btnContinue. It returns Retry with the
            // existing PaperId instead of building a new paper.
            frmCreateChapterPaper again = new frmCreateChapterPaper(1, 101, "第一章 计算机概述");
            bool offered = false;
            Ui.Answer(DialogResult.Cancel, () => again.ShowDialog(), f =>
            {
                if (f != again)
                    return;
                offered = Ui.Get<KryptonButton>(f, "btnContinue").Visible;
                Ui.Click(f, "btnContinue_Click");
            });
            Assert.True(offered);
            Assert.Equal(DialogResult.Retry, again.DialogResult);
            Assert.Equal(create.PaperId, again.PaperId);
            // The chapter paper opened with op type 3 starts at 02:30:00.
            frmSimulationExam exam = ShowExam(again.PaperId, 3);
            Assert.Equal("02:30:00", Text(exam, "lblTimeBalance"));
            exam.Close();
        }
    }
}

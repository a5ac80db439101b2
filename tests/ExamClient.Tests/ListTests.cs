/*
 * Checks the wrong-answer, collected and review lists, question search and the type filter on
 * course 1. It uses a main window built on a fresh database, as in the other UI tests. Answers and
 * marks are written straight through CourseHelper before a list opens. Each list is opened by
 * checking its module button (4 wrong list, 5 review, 6 collected list). The grid, or the practice
 * panel's table, is then read back as question ids in order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DAL;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using Xunit;
using Control = System.Windows.Forms.Control;

namespace ExamClient.Tests
{
    /// <summary>
    /// Question lists and filters on the trial course 计算机基础 of the stand-in host. Answers and
    /// marks are recorded through the CourseHelper calls the practice panel and question card make.
    /// </summary>
    [Collection("LocalDatabase")]
    public class ListTests : IDisposable
    {
        private readonly frmMain _form;
        private CourseHelper _dal;

        public ListTests()
        {
            File.Delete(FileHelper.GetFullFileName("myoffice"));
            Ui.Call(Ui.Program, "InitDBConnection", true);
            _dal = new CourseHelper();
            Ui.Set(Ui.Program, "IsOnline", true);
            Ui.Set(Ui.Program, "MachineId", Ui.Call(Ui.Program, "GetCPUCode"));
            Control.CheckForIllegalCrossThreadCalls = false;
            _form = new frmMain();
            Ui.Set(Ui.Program, "frmm", _form);
            Ui.Call(_form, "StartDownLoadBaseItemFromServer", (object)null);
            ((Form)_form).Show();
            // Course 1 is opened for every test, so its module buttons exist.
            Ui.OpenCourse(_form, 1, out _);
        }

        public void Dispose()
        {
            Ui.CloseMain(_form);
            Ui.Set(Ui.Program, "IsOnline", false);
        }

        /// <summary>Answers wrongly as SubjectShowPanel.subject_AnswerFinish records it.</summary>
        private void AnswerWrong(params int[] subjectIds)
        {
            foreach (int id in subjectIds)
            {
                // Each call records one wrong answer, so passing an id twice counts it wrong
                // twice.
                _dal.SaveUserAnwserToDataBase(id, "C", false);
                _dal.MarkSubjectIsRead(id);
            }
        }

        /// <summary>Collects as the question card's DoCollectSubject does.</summary>
        private void Collect(int subjectId)
        {
            _dal.CollectionMyDayCourse(subjectId);
            _dal.RememberMyDayCourse(subjectId);
        }

        private string OpenModule(int index, DialogResult answer = DialogResult.OK, Action<Form> fill = null)
        {
            return Ui.Answer(answer, () => Ui.Get<KryptonCheckSet>(_form, "kryptonCheckSet1").CheckButtons[index].Checked = true, fill);
        }

        private SelectSubjectPanel List(int module, string field)
        {
            OpenModule(module);
            return Ui.Get<SelectSubjectPanel>(_form, field);
        }

        private static int[] Listed(SelectSubjectPanel panel)
        {
            // Ids come in grid row order, so the assertions also check the order.
            return Ui.Get<DataGridView>(panel, "grid").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["SubjectId"].Value)).ToArray();
        }

        private static int[] Shown(SubjectShowPanel panel)
        {
            // Reads the practice panel's own table, which holds the questions queued for practice,
            // rather than a grid.
            return panel.dataTable.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["SubjectId"])).ToArray();
        }

        [Fact]
        public void WrongListFiltersByHowOftenAQuestionWasWrong()
        {
            // 1001 is wrong twice and 1002 once, so both are listed. The first error-count filter
            // keeps only 1001, and the first error-status filter keeps only 1002.
            AnswerWrong(1001, 1001, 1002);
            SelectSubjectPanel wrong = List(4, "panWrongList");
            Assert.Equal(new[] { 1001, 1002 }, Listed(wrong));

            Ui.Get<RadioButton>(wrong, "rbErrCount1").Checked = true;
            Assert.Equal(new[] { 1001 }, Listed(wrong));
            Ui.Get<RadioButton>(wrong, "rbErrStatus1").Checked = true;
            Assert.Equal(new[] { 1002 }, Listed(wrong));
        }

        [Fact]
        public void CollectedQuestionIsInTheCollectedListOnly()
        {
            // A collected question that was never answered appears in the collected list but not
            // in the wrong list.
            Collect(1003);
            Assert.Equal(new[] { 1003 }, Listed(List(6, "panCollectList")));
            Assert.Empty(Listed(List(4, "panWrongList")));
        }

        [Fact]
        public void PractiseAllListedOrTheDoubleClickedQuestion()
        {
            AnswerWrong(1001, 1002);
            SelectSubjectPanel wrong = List(4, "panWrongList");
            SubjectShowPanel practice = Ui.Get<SubjectShowPanel>(wrong, "subjectShowPanel1");
            // Start test practises every listed question on pan2. After going back,
            // double-clicking row 1 practises only its question, 1002.
            Ui.Click(wrong, "btnStartTest_Click");
            Assert.True(Ui.Get<Control>(wrong, "pan2").Visible);
            Assert.Equal(new[] { 1001, 1002 }, Shown(practice));

            Ui.Click(wrong, "btnBack_Click");
            Assert.True(Ui.Get<Control>(wrong, "pan1").Visible);
            DataGridView grid = Ui.Get<DataGridView>(wrong, "grid");
            grid.CurrentCell = grid["csubjectname", 1];
            Ui.Call(wrong, "grid_DoubleClick", grid, EventArgs.Empty);
            Assert.Equal(new[] { 1002 }, Shown(practice));
        }

        [Fact]
        public void ReviewScheduleShowsHoursAndCountOfQuestionsToRemember()
        {
            Collect(1003);
            // Ages the Kind 2 marks by 1810 minutes, which is 30 hours 10 minutes. The review
            // window's first label tag should then read 30,1, the second 0, and the total 1 for
            // the collected question.
            new BaseData().ExecuteNonQuery("UPDATE subject_mark SET MarkDate = datetime('now', 'localtime', '-1810 minutes') WHERE Kind = 2");
            string tags = null;
            string seen = OpenModule(5, DialogResult.Yes, f =>
            {
                if (f.Name == "frmShowEbbinghaus")
                    tags = Ui.Get<Control>(f, "lblEbbinghausIndex0").Tag + " " + Ui.Get<Control>(f, "lblEbbinghausIndex1").Tag + " " + Ui.Get<Control>(f, "lblTotalCount").Text;
            });
            // The confirmation text names the course, and afterwards the collected list is the
            // panel left visible.
            Assert.Contains("计算机基础", seen);
            Assert.Equal("30,1 0 1", tags);
            Assert.True(Ui.Get<SelectSubjectPanel>(_form, "panCollectList").Visible);
        }

        private DataGridView Search(string word)
        {
            DataGridView found = null;
            // The search form is driven in its callback. The box is entered first, then typing and
            // pressing Enter ("\r") runs the search, and a non-empty result is double-clicked to
            // open the first question.
            Ui.Answer(DialogResult.Cancel, () => Ui.Click(Ui.Get<MyCenterPanel>(_form, "panMyCenter"), "btnSearchSubject_Click"), f =>
            {
                TextBox text = Ui.Get<TextBox>(f, "txtSearchChar");
                Ui.Call(f, "txtSearchChar_Enter", text, EventArgs.Empty);
                text.Text = word;
                Ui.Call(f, "txtSearchChar_KeyPress", text, new KeyPressEventArgs('\r'));
                found = Ui.Get<DataGridView>(f, "grid");
                if (found.Rows.Count > 0)
                    Ui.Call(f, "grid_DoubleClick", found, EventArgs.Empty);
            });
            return found;
        }

        [Fact]
        public void SearchFindsAQuestionByAWordOnceTheCourseIsBought()
        {
            // With course 1 not bought the search finds nothing. Marking it bought in course_user
            // makes CPU find question 1003, and opening that question shows the test panel.
            Assert.Equal(0, Search("CPU").Rows.Count);

            new BaseData().ExecuteNonQuery("INSERT OR REPLACE INTO course_user (CourseId, HadBuy) VALUES (1, 1)");
            DataGridView found = Search("CPU");
            Assert.Equal(new[] { 1003 }, found.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["isubjectid"].Value)).ToArray());
            Assert.True(Ui.Get<TestPanel>(Ui.Get<MyCenterPanel>(_form, "panMyCenter"), "panTest").Visible);
        }

        [Fact]
        public void FilterByTypeLeavesTheOtherTypes()
        {
            TestPanel test = Ui.Get<TestPanel>(Ui.Get<MyCenterPanel>(_form, "panMyCenter"), "panTest");
            SubjectShowPanel practice = Ui.Get<SubjectShowPanel>(test, "subjectShowPanel1");
            // TestPanel.LoadSubject's filter is hidden, so the chapter's questions are loaded directly.
            Ui.Answer(DialogResult.OK, () => practice.LoadSubjects("ChapterId=101", false, null));
            Ui.Answer(DialogResult.OK, () => Ui.Click(test, "btnFilterSubject_Click"), f =>
            {
                if (f.Name != "frmFilterSubject")
                    return;
                // Unchecking the first question type and confirming leaves 1001 and 1003. Distinct
                // and OrderBy make the check independent of how many items each question has and
                // of their order.
                Ui.Get<CheckBox>(f, "chkType1").Checked = false;
                Ui.Click(f, "btnEnter_Click");
            });
            Assert.Equal(new[] { 1001, 1003 }, practice.subjectList.Controls.OfType<SubjectShowItem>().Select(i => i.SubjectId).Distinct().OrderBy(i => i).ToArray());
        }
    }
}

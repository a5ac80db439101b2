/*
 * Checks that CourseHelper and the settings helpers read back what they store, using a private
 * temporary database file per test instance. The constructor points the connection at that file,
 * signs in user 7 and seeds course 1 with chapter 10. The chapter holds two questions:
 * single-answer question 1 and multiple-answer question 2. Dispose resets the user and deletes the
 * file together with its WAL and shared-memory companions.
 */
using System;
using System.Data;
using System.IO;
using CL.BLLClient;
using CL.DBUtility;
using Xunit;

namespace ExamClient.Tests
{
    /// <summary>
    /// The local business layer on a fresh database: what is saved is read back by the readers the panels use.
    /// </summary>
    [Collection("LocalDatabase")]
    public class CourseHelperTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance gives each test its own file.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "bll-" + Guid.NewGuid().ToString("N") + ".db");
        private readonly CourseHelper _helper;

        public CourseHelperTests()
        {
            PubConstant.BuildAccessConnectionString(DatabaseType.AccessOne, _file, "", "");
            LoginInformation.LoginUserId = 7;
            _helper = new CourseHelper();
            _helper.ExecuteNonQuery("INSERT INTO course (CourseId, CourseName) VALUES (1, 'c');"
                + "INSERT INTO chapter (ChapterId, CourseId, Code, ChapterName) VALUES (10, 1, '01', 'ch');"
                + "INSERT INTO subject (SubjectId, CourseId, ChapterId, TypeId, Answer) VALUES (1, 1, 10, 0, 'A'), (2, 1, 10, 1, 'AB')");
        }

        public void Dispose()
        {
            LoginInformation.LoginUserId = 0;
            foreach (string suffix in new[] { "", "-wal", "-shm" })
                File.Delete(_file + suffix);
        }

        [Fact]
        public void AnswersAndMarksAreReadBack()
        {
            // Question 1 is answered right, question 2 is answered "A" wrongly and marked read,
            // and question 1 is collected. The rate call should therefore count 2 done with 1
            // correct, and question 2 should show one error.
            _helper.SaveUserAnwserToDataBase(1, "A", true);
            _helper.SaveUserAnwserToDataBase(2, "A", false);
            _helper.MarkSubjectIsRead(2);
            _helper.CollectionMyDayCourse(1);

            DataTable subjects = _helper.LoadSubjectWithHisAnswer("F_CHAPTERID=10 AND F_ISENABLED=true", null);
            Assert.Equal("A", subjects.Select("F_ID=2")[0]["answer"]);
            Assert.Single(new DataView(subjects) { RowFilter = "F_COLLECT=true" }.ToTable().Rows);
            // F_ERROR comes back as a long, hence 1L.
            Assert.Equal(1L, subjects.Select("F_ID=2")[0]["F_ERROR"]);
            int total, correct;
            _helper.GetDoSubjectCorrectRate(1, 1, out total, out correct);
            Assert.Equal(new[] { 2, 1 }, new[] { total, correct });
            Assert.Equal("1", _helper.GetCourseChapter(1, -1, 1, "ParentId=0").Rows[0]["ChapterNotDoneCount"]);
        }

        [Fact]
        public void PaperIsBuiltTakenAndListed()
        {
            // Builds a paper on course 1 from both questions. Every row then gets answer A, a
            // complete flag and score 1 before the record is saved.
            int paperId = _helper.BuildNewPaper(1, 60, "p", 10, false);
            DataTable subjects = _helper.GetAllSubjectByPaperId(paperId, 0);
            Assert.Equal(2, subjects.Rows.Count);
            foreach (DataRow row in subjects.Rows)
            {
                row["answer"] = "A";
                row["isOptionComplete"] = true;
                row["SubjectScore"] = 1m;
            }
            _helper.AddDooPaperRecord(paperId, 2m, 90, subjects);

            Assert.Equal(paperId, _helper.GetPaperIdFromChapterId(10));
            // The 90 passed as time comes back as UseTime 1.5, that is 90 divided by 60.
            Assert.Equal(1.5m, Convert.ToDecimal(_helper.GetPaperById(paperId).Rows[0]["UseTime"]));
            Assert.Single(_helper.GetPaperList(1, true).Rows);
            Assert.True((bool)_helper.GetAllSubjectByPaperId(paperId, 2).Rows[0]["IsAnswered"]);
        }

        [Fact]
        public void SettingsWrittenUnderOneKeyAreReadUnderTheOther()
        {
            CusSettingHelper settings = new CusSettingHelper();
            // subjectfontname is read back as LabelFontName, and DistrictCode as District through
            // ExamHelper. SubjectPageSize, never written, still reads as 10, and an unset
            // WinCaption reads empty.
            settings.SetValue("subjectfontname", "宋体");
            settings.SetValue("DistrictCode", "11");

            Assert.Equal("宋体", new CusSettingHelper().GetValue("LabelFontName"));
            Assert.Equal("11", ExamHelper.GetSetting("District"));
            Assert.Equal("10", ExamHelper.GetSetting("SubjectPageSize"));
            Assert.Equal(string.Empty, settings.GetValue("WinCaption"));
        }
    }
}

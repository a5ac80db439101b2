/*
 * Builds a score table per question type from a question table and can record each graded
 * question's right or wrong flag through a CourseHelper. All of those flag updates run in one
 * transaction, which is rolled back and the error rethrown if anything fails. The panel also
 * switches between one question per page and ten per page: the IsSingleModule setter calls
 * ChangeShowModle, which relabels the navigation buttons, sets _pageSize and then rebuilds paging
 * with InitPages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CL.Entity;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>
        /// 组建客观题成绩单
        /// </summary>
        public DataTable BuildExamResultTable(DataTable tblSubject, bool updateWrongFlagForDB)
        {
            DataTable tblResult = new DataTable();
            tblResult.Columns.Add("subjectName", typeof(string));

            tblResult.Columns.Add("ZSubjectCount", typeof(int));
            tblResult.Columns.Add("ZCorrectCount", typeof(int));
            tblResult.Columns.Add("ZWrongCount", typeof(int));
            tblResult.Columns.Add("ZPercent", typeof(int));

            // The helper is created lazily and kept in the field, so later calls reuse the same
            // instance.
            if (dalHelper == null)
                dalHelper = new CourseHelper();
            if (updateWrongFlagForDB)
                dalHelper.BeginTransaction();
            try
            {
                // Question types 0 through 6 are scanned in order, and a type with no rows adds no
                // result row, so the result can have fewer than seven rows.
                for (int subjectType = 0; subjectType <= 6; subjectType++)
                {
                    DataRow[] rows = tblSubject.Select("SubjectType=" + subjectType);
                    if (rows.Length == 0)
                        continue;

                    int subjectCount = rows.Length;
                    // Only rows matching UserAnswer<>'' are graded, so ZSubjectCount, the correct
                    // and wrong counts, and the percent all cover answered questions only.
                    rows = tblSubject.Select("SubjectType=" + subjectType + " and UserAnswer<>''");
                    int subjectTotalCount = rows.Length;
                    int correctCount = 0;
                    int wrongCount = 0;
                    int percent;
                    foreach (DataRow row in rows)
                    {
                        if (CheckAnswerIsCorrect(row))
                        {
                            if (updateWrongFlagForDB)
                                dalHelper.UpdateWrongFlagAfterExam(row["建议复习"].ToString(), false);
                            correctCount++;
                        }
                        else
                        {
                            if (updateWrongFlagForDB)
                                dalHelper.UpdateWrongFlagAfterExam(row["建议复习"].ToString());
                            wrongCount++;
                        }
                    }
                    percent = 0;
                    // Integer division truncates: 7 correct out of 9 answered gives 700 / 9 = 77.
                    // A type with nothing answered keeps 0 instead of dividing by zero.
                    if (subjectTotalCount > 0)
                    {
                        percent = correctCount * 100 / subjectTotalCount;
                    }

                    DataRow rowResult = tblResult.NewRow();
                    // The name carries the type's full question count, answered or not. For
                    // example, 10 questions with 9 answered shows 10 in the name beside a
                    // ZSubjectCount of 9.
                    rowResult["subjectName"] = ((SubjectType)subjectType).ToString() + "（" + subjectCount.ToString() + "题）";
                    rowResult["ZSubjectCount"] = subjectTotalCount;
                    rowResult["ZCorrectCount"] = correctCount;
                    rowResult["ZWrongCount"] = wrongCount;
                    rowResult["ZPercent"] = percent;
                    tblResult.Rows.Add(rowResult);
                }
                // The commit comes only after every type has been graded, so the flag updates land
                // together or not at all.
                if (updateWrongFlagForDB)
                    dalHelper.CommitTransaction();
            }
            catch
            {
                if (updateWrongFlagForDB)
                    dalHelper.RollbackTransaction();
                throw;
            }

            // AcceptChanges marks every added row Unchanged, so the returned table carries no
            // pending edits.
            tblResult.AcceptChanges();
            return tblResult;
        }

        public SubjectShowItem GetCurSubjectInPanelView()
        {
            for (int i = 0; i < subjectList.Items.Count; i++)
            {
                // The last item and items whose SubjectType is -1 are never returned, even when
                // they are visible.
                if (i >= subjectList.Items.Count - 1 || (int)subjectList.Items[i].SubjectType == -1)
                    continue;
                if (subjectList.Items[i].Top >= 0)
                {
                    return subjectList.Items[i];
                }
            }
            return null;
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool IsSingleModule
        {
            get { return _isSingleModle; }
            set
            {
                _isSingleModle = value;
                // Any exception from the mode switch is discarded, so setting this property does
                // not throw.
                try
                {
                    ChangeShowModle();
                }
                catch
                { }
            }
        }
        private void ChangeShowModle()
        {
            if (IsSingleModule)
            {
                btnMoveLast.Text = "上一题";
                btnMoveNext.Text = "下一题";
                btnMovePre.Text = "上一科目";
                btnMoveFirst.Text = "下一科目";
                // The page-count label's bracket is swapped to match the mode, and the
                // ten-per-page branch swaps it back.
                lblPageCount.Text = lblPageCount.Text.Replace("（", "[");
                SetSingleModeForms();
                // _pageSize must be set before InitPages, which rebuilds the pages from it.
                _pageSize = 1;
                InitPages();
            }
            else
            {
                _pageSize = 10;

                btnMovePre.Text = "<<上页";
                btnMoveNext.Text = "下页>>";
                btnMoveFirst.Text = "切换模式";
                btnMoveLast.Text = "切换显示";

                lblPageCount.Text = lblPageCount.Text.Replace("[", "（");

                InitPages();
            }
        }
        /// <summary>
        /// 设置单题模式的控制栏
        /// </summary>
        private void SetSingleModeForms()
        {
            // The column is added only when it is missing, so switching to single mode repeatedly
            // is harmless. A null tblList is left untouched.
            if (tblList != null && !tblList.Columns.Contains("ShowMore"))
                tblList.Columns.Add("ShowMore", typeof(bool));
        }
        private void SubjectShowPanel_Load(object sender, EventArgs e)
        {
        }

        private void CheckIE()
        {
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("/Applications/Safari.app/Contents/MacOS/Safari");
            string ieMode = regKey.GetValue("version").ToString();
            // The count argument simplifies to 2, so the character before the first dot and the
            // dot itself are removed: "11.0" becomes "10".
            ieMode = ieMode.Remove(ieMode.IndexOf(".") - 1, ieMode.IndexOf(".") + ".".Length - ieMode.IndexOf(".") + 1);
        }
    }
}

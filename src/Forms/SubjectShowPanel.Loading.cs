/*
 * Loads a table of subjects, adds the working columns it needs, records the distinct major types,
 * then filters it into a paged DataView for display. The chapter-id and filter-string overloads of
 * LoadSubjects get a table from CourseHelper and pass it to LoadSubjects(DataTable), which clears
 * any user filter and calls InitPages. The PageSize setter and FilterSujectByUser also call
 * InitPages. InitPages rebuilds dvList, the page count and the page combo box from tblList,
 * _pageSize and the filter fields, then calls MoveToPage(0, true). Many public members are aliases
 * that forward to ShowAnswer, _showtime, _subjectFilterRange or FindSubjectAndShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using CL.BLLClient;
using CL.Entity;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        public SubjectShowPanel()
        {
            InitializeComponent();
            // User painting, all painting in WM_PAINT and double buffering together reduce
            // flicker; UpdateStyles applies the new style bits to the control.
            this.SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);

            UpdateStyles();
            // Both sizes start at 10, which matches the DefaultValue on PageSize.
            _tmpPageSize = 10;
            _pageSize = 10;
        } 

        #region 用户自定义属性
        [DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            set
            {
                _pageSize = value;

                // Every assignment rebuilds the filtered view and page list and jumps back to page
                // 0; a value of zero or less yields a single page holding all rows.
                InitPages();
            }
        }

        [DefaultValue(false)]
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                _showAnswer = value;
                // The flag is also pushed to the inner list and the list is redrawn, so every
                // alias of this property refreshes what is shown.
                subjectList.ShowAnswer = value;
                subjectList.RedrawItemList(true);
            }
        }

        public SubjectShowTime SubjectShowTime
        {
            get { return _showtime; }
            set { _showtime = value; }
        }

        [Browsable(false)]
        public DataTable SubjectDataTable
        {
            get
            {
                return tblList;
            }
        }

        [Browsable(false)]
        public List<SubjectType> SubjectTypeList
        {
            get { return lstType; }
        }

        [Browsable(false)]
        public List<SubjectType> FilterSubjectTypeList
        {
            get { return _lstSelectedSubjectType; }
        }

        [Browsable(false)]
        public int FilterSubjectRange
        {
            get { return _subjectFilterRange; }
        }

        /// <summary>
        /// A range of 1 keeps rows with F_ERROR&gt;0 and 2 keeps rows with F_COLLECT=true; any
        /// other value adds no range condition. The type list filters on F_MINORTYPE.
        /// </summary>
        public void FilterSujectByUser(int subjectFilterRange, List<SubjectType> lstSelectedSubjectType)
        {
            this._lstSelectedSubjectType = lstSelectedSubjectType;
            _subjectFilterRange = subjectFilterRange;

            panPageNavigate.Visible = (dvList.Count > _pageSize) ? true : false;   
            InitPages();
        }

        public DataTable dataTable
        {
            get { return tblList; }
        }

        public object DataSource
        {
            get { return tblList; }
        }

        public int IsFilterWrong
        {
            get { return _subjectFilterRange; }
        }

        public bool TestIsComplete
        {
            get { return ShowAnswer; }
            set { ShowAnswer = value; }
        }

        public bool ShowAllAnswer
        {
            get { return ShowAnswer; }
            set { ShowAnswer = value; }
        }

        public bool IsShowAnswer
        {
            get { return ShowAnswer; }
            set { ShowAnswer = value; }
        }

        public SubjectShowTime ShowTime
        {
            get { return _showtime; }
            set { _showtime = value; }
        }

        public bool IsDraftMode { get; set; }

        public System.Drawing.Color FocusingColor { get; set; }

        public SubjectOpType OpType { get; set; }

        public EditState TextState { get; set; }

        public object root { get; set; }

        public object CurrentControl
        {
            get { return GetCurSubjectInPanelView(); }
        }

        public int CurrentSubjectIndex
        {
            get { return _curSubjectIndex; }
        }

        /// <summary>
        /// Write-only; assigning it shows the subject at that index through FindSubjectAndShow.
        /// </summary>
        public int SelectedTypeIndex
        {
            set { FindSubjectAndShow(value); }
        }
        #endregion

        #region 操作事件
        /// <summary>
        /// Handlers are kept in the delegate field al and are raised by
        /// subject_AfterCancelRememberSubject only when at least one is attached.
        /// </summary>
        public event EventHandler AfterCancelRememberSubject
        {
            add { al += value; }
            remove { al -= value; }
        }
        private void subject_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            if (al != null)
                al(sender, e);
        }
        public event EventHandler AnswerChange
        {
            add { am += value; }
            remove { am -= value; }
        }
        #endregion

        #region 用户功能函数
        public void LoadData(string filterSql)
        {
            LoadSubjects(filterSql);
        }

        public void BindSubjectData(DataTable tblsubjects)
        {
            LoadSubjects(tblsubjects);
        }

        public void BuildSubject(DataTable tblsubjects)
        {
            subjectList.Clear(false);
        }

        public void ShowSubject(int subjectIndex)
        {
            if (tblList != null)
                FindSubjectAndShow(subjectIndex);
        }

        public void ScrollToSubject(int subjectIndex)
        {
            FindSubjectAndShow(subjectIndex);
        }

        public void BackPanel()
        {
            FindSubjectAndShow(0);
        }

        public void SetSubjectShowPanel()
        {
            ShowAnswer = true;
        }

        public void ShowStaticFromFirstSubject()
        {
            MoveToPage(0, true);
        }

        public void ReTest()
        {
            ClearMyAnswer();
            FindSubjectAndShow(0);
        }

        public void ClearAndRefreshSubjectList()
        {
            ReTest();
        }

        public void BtnReTest_Click(object sender, EventArgs e)
        {
            ReTest();
        }

        public void btnImageZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        public void btnImageZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        public void Print(string titleName)
        {
            PrintSubjects(titleName);
        }

        public void setFontZise(string themestr)
        {
            RefreshSubjectFont();
        }

        /// <summary>
        /// The result is built from the whole tblList; updateWrongFlagForDB is passed through to
        /// BuildExamResultTable.
        /// </summary>
        public DataTable GetAnswerInfo(int subjectIndex, bool updateWrongFlagForDB)
        {
            return BuildExamResultTable(tblList, updateWrongFlagForDB);
        }

        public void SetBottomInfo(string info)
        {
            // A new ToolTip is created on each call to attach the text to the navigation panel.
            new ToolTip().SetToolTip(panPageNavigate, info);
        }

        public void LoadSubjects(int chapterId)
        {
            // For chapterId 5 this gives "F_CHAPTERID=5 AND F_ISENABLED=true".
            string filterSql = "F_CHAPTERID=" + chapterId.ToString() + " AND F_ISENABLED=true";
            LoadSubjects(filterSql);
        }
        public void LoadSubjects(string filterSql)
        {
            // The helper is created on first use and reused by later loads and by subjectList.
            if (dalHelper == null)
                dalHelper = new CourseHelper();
            tblList = dalHelper.GetSubjects(filterSql);
            LoadSubjects(tblList);
        }
        public void LoadSubjects(string filterSql, bool showHistoryAnswer, string sort)
        {
            if (dalHelper == null)
                dalHelper = new CourseHelper();

            // When history answers are requested, a different helper query loads the subjects with
            // the user's past answers; both branches pass the sort string through.
            if (showHistoryAnswer)
                tblList =  dalHelper.LoadSubjectWithHisAnswer(filterSql, sort);
            else
                tblList = dalHelper.GetSubjects(filterSql, sort);
            LoadSubjects(tblList);
        }
        public void LoadSubjects(DataTable tblsubject)
        {
            if (dalHelper == null)
                dalHelper = new CourseHelper();

            // The table is kept by reference, so the columns and key added below change the
            // caller's own table.
            tblList = tblsubject;

            #region 初始化
            // Columns are added only when missing, so loading the same table again does not fail
            // on a duplicate column name.
            if (!tblList.Columns.Contains("ANSWER_SELECT"))
                tblList.Columns.Add("ANSWER_SELECT", typeof(string));

            #region 如果在未参加过考试Show with answer,则croller用于存储用户答案

            if (!tblList.Columns.Contains("F_USERANSWER"))
                tblList.Columns.Add("F_USERANSWER", typeof(bool));
            #endregion
            #region 主键设定为题目id
            // Keying on F_ID makes the table searchable by subject id; the assignment fails if the
            // table has no unique, non-null F_ID values.
            tblList.PrimaryKey = new DataColumn[] { tblList.Columns["F_ID"] };
            #endregion

            #endregion

            // A list kept from an earlier load is cleared, so only types from this load stay in
            // it.
            if (lstType != null)
                lstType.Clear();
            else
                lstType = new List<SubjectType>();

            // Every load drops the earlier user filter, so the new table is shown unfiltered.
            if (_lstSelectedSubjectType != null)
                _lstSelectedSubjectType = null;
            _subjectFilterRange = 0;

            // This sets the field directly, not ShowAnswer, so subjectList is not told or redrawn
            // here; answers stay visible only for AppointChapter.
            if (_showtime != SubjectShowTime.AppointChapter)
                _showAnswer = false;

            #region 获取试题大类
            //获取试题所有大类
            DataRow[] rows = tblList.Select("", "F_MAJORTYPE");
            // Rows are sorted by F_MAJORTYPE, so equal values sit together and each distinct value
            // is added once. For values 1,1,2,3,3 the list becomes [1,2,3].
            int typeID = -1;

            for (int i = 0; i < rows.Length; i++)
            {
                if (Convert.ToInt32(rows[i]["F_MAJORTYPE"]) != typeID)
                {
                    typeID = Convert.ToInt32(rows[i]["F_MAJORTYPE"]);
                    lstType.Add((SubjectType)typeID);
                }
            }
            #endregion

            InitPages();
        }

        private void InitPages()
        {
            // Any rebuild of the view starts again from the first page.
            _pageIndex = 0;

            if (tblList == null)
            {
                dvList = null;
            }
            else
            {
                #region 过滤条件
                // With range 1 and types [2,5] the clause is "F_ERROR>0 AND F_MINORTYPE IN (2,5)";
                // with one type it is "F_MINORTYPE=2"; with no filters it stays empty and the view
                // keeps every row.
                StringBuilder whereClause = new StringBuilder();

                //题目范围过滤
                if (_subjectFilterRange > 0)
                {
                    if (_subjectFilterRange == 1)
                    {
                        whereClause.Append("F_ERROR>0");
                    }
                    else if (_subjectFilterRange == 2)
                    {
                        whereClause.Append("F_COLLECT=true");
                    }
                }

                //科目类别过滤
                if ((_lstSelectedSubjectType != null) && (_lstSelectedSubjectType.Count > 0))
                {
                    if (whereClause.Length > 0)
                        whereClause.Append(" AND ");

                    if (_lstSelectedSubjectType.Count == 1)
                    {
                        whereClause.Append("F_MINORTYPE=" + ((int)_lstSelectedSubjectType[0]).ToString());
                    }
                    else
                    {
                        StringBuilder typeList = new StringBuilder();
                        foreach (SubjectType rt in _lstSelectedSubjectType)
                        {
                            if (typeList.Length > 0)
                                typeList.Append(",");
                            typeList.Append(((int)rt).ToString());
                        }
                        whereClause.Append("F_MINORTYPE IN (" + typeList.ToString() + ")");
                    }
                }
                #endregion

                // CurrentRows leaves deleted rows out of the view and its count.
                dvList = new DataView(tblList, whereClause.ToString(), string.Empty, DataViewRowState.CurrentRows);
            }

            _tmpPageSize = _pageSize;

            // The navigation panel is hidden and one page is used when there is no view, the page
            // size is zero or less, or all rows fit on one page.
            if (dvList == null || _tmpPageSize <= 0 || dvList.Count <= _tmpPageSize)
            {
                panPageNavigate.Visible = false;
                _pageCount = 1;
            }
            else
            {
                panPageNavigate.Visible = true;
                Int32 cnt = dvList.Count;

                // Ceiling division: 25 rows with a page size of 10 gives 2 + 1 = 3 pages; 20 rows
                // gives exactly 2.
                _pageCount = cnt / _tmpPageSize + (cnt % _tmpPageSize == 0 ? 0 : 1);
            }

            // The combo box holds the page numbers from 1 to _pageCount as strings.
            cmbPage.Items.Clear();
            for (int i = 1; i <= _pageCount; i++)
            {
                cmbPage.Items.Add(i.ToString());
            }

            // In single mode the label reads as the page number; otherwise it reads as the total
            // number of pages.
            if (_isSingleModle)
            {
                lblPageCount.Text = "第" + _pageCount + "页";
            }
            else
            {
                lblPageCount.Text = "共" + _pageCount + "页";
            }

            // The inner list gets the same helper before the first page is shown.
            subjectList.dalCourseHelper = dalHelper;
            MoveToPage(_pageIndex, true);
        }
        #endregion

    }
}

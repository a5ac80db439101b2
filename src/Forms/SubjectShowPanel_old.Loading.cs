/*
 * Turns a table of question rows into paged views for the control. Each LoadSubjects overload ends
 * in the DataTable overload. It adds the working columns, records which question types occur, and
 * clears any filter the user set. InitPages then builds a filtered DataView from the range and
 * type filters, works out the page count, fills the page selector and moves to page 0. In single
 * mode the page size is the number of grid cells, and LoadCurPageSubjectIndexList writes question
 * numbers and answered/done styles into those cells. A load resets the filters, so
 * FilterSujectByUser must be called after loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TALVITOR.Entity;
using TALVITOR.BLLClient;
using System.Text;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel_old : UserControl
    {
        /// <summary>
        /// 是否显示答案和解析，默认为"否"
        /// </summary>
        [DefaultValue(false)]
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                // The field is stored first; subjectList is then switched, and its remarks are
                // rebuilt so they match the new setting.
                _showAnswer = value;
                this.subjectList.ShowAnswerAhead(value);
                subjectList.BuildSubjectRemark();
            }
        }

        public SubjectShowTime SubjectShowTime
        {
            get { return _showtime; }
            set { _showtime = value; }
        }
        
        /// <summary>
        /// 科目对应的数据源
        /// </summary>
        [Browsable(false)]
        public DataTable SubjectDataTable
        {
            get { return tblList; }
        }

        /// <summary>
        /// 当前在组卷的科目类型列表
        /// </summary>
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
        /// 设置显示试题类型以及试题来源
        /// </summary>
        /// <param name="subjectFilterRange">试题来自的范围，0:无限制,1:当前视图;2:当前视图选中节点</param>
        /// <param name="lstSelectedSubjectType">试题类型</param>
        public void FilterSujectByUser(int subjectFilterRange, List<SubjectType> lstSelectedSubjectType)
        {
            // Both filters are stored before InitPages runs, because InitPages reads these fields
            // to build its filter expression.
            _lstSelectedSubjectType = lstSelectedSubjectType;
            _subjectFilterRange = subjectFilterRange;

            panPageNavigate.Visible = (dvList.Count > _pageSize);
            
            #region 设置每页显示的科目数量
            // InitPages rebuilds the view from the new filters, recalculates the pages and returns
            // to the first page.
            InitPages();
            #endregion
        }


        #region 初始化

        /// <summary>
        /// 每页显示的试题数量
        /// </summary>
        [DefaultValue(10)]
        public int PageSize
        {
            get { return _pageSize; }
            // Setting the size rebuilds the pages at once and goes back to page 0. In single mode
            // the grid's cell count is used instead of this value.
            set { _pageSize = value; InitPages(); }
        }

        public event EventHandler AfterCancelRememberSubject
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { bo = (EventHandler)Delegate.Combine(bo, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { bo = (EventHandler)Delegate.Remove(bo, value); }
        }

        private void subject_AfterCancelRememberSubject(object sender, EventArgs e)
        {
            // The null check means raising the event with no subscribers does nothing.
            if (bo != null)
                bo(sender, e);
        }

        /// <summary>
        /// 考生答题后的事件
        /// </summary>
        public event EventHandler AnswerChange
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { bp = (EventHandler)Delegate.Combine(bp, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { bp = (EventHandler)Delegate.Remove(bp, value); }
        }

        public SubjectShowPanel_old()
        {
            InitializeComponent();
            // User painting with double buffering lets the control draw off-screen before showing
            // the result.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            SetDoubleBuffered(this);
        }
        

        /// <summary>
        /// 读取指定章节的所有试题
        /// </summary>
        /// <param name="chapterId">章节id</param>
        public void LoadSubjects(int chapterId)
        {
            // For chapter 5 the expression is "CHAPTERID=5 ORDER BY SUBJECTTYPE,SEQNO", so the
            // ordering travels inside the filter text.
            string filterSql = "CHAPTERID=" + chapterId.ToString()+" ORDER BY SUBJECTTYPE,SEQNO";
            LoadSubjects(filterSql);
        }
        
        /// <summary>
        /// 读取指定章节的所有试题
        /// </summary>
        /// <param name="filterSql">在SubjectBLL.SUBJECT_VIEW中定义的where条件表达式，例如：where chapterid =5</param>
        public void LoadSubjects(string filterSql)
        {
            // The helper is created only when first needed and is kept. InitPages later hands the
            // same instance to subjectList.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            tblList = dalHelper.GetSubjects(filterSql);
            LoadSubjects(tblList);
        }

        /// <summary>
        /// 读取指定章节的所有试题
        /// </summary>
        /// <param name="filterSql">在SubjectBLL.SUBJECT_VIEW中定义的where条件表达式，例如：where chapterid =5</param>
        /// <param name="showHistoryAnswer"></param>
        public void LoadSubjects(string filterSql, bool showHistoryAnswer, string sort)
        {
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            // With history answers, rows come from a different query; both queries take the same
            // filter and sort arguments.
            if (showHistoryAnswer)
                tblList = dalHelper.GetSubjectsWithHistoryAnswer(filterSql, sort);
            else
                tblList = dalHelper.GetSubjects(filterSql, sort);
            LoadSubjects(tblList);
        }


        /// <summary>
        /// 读取指定章节的所有试题
        /// </summary>
        /// <param name="tblsubject"></param>
        public void LoadSubjects(DataTable tblsubject)
        {
            // -1 starts the type tracker outside the cast values, so the first row's type is
            // always added to lstType.
            int subjectType = -1;
            if (dalHelper == null)
                dalHelper = new CourseHelper();

            tblList = tblsubject;

            // MYANSWER and ISDONE are added only when missing, because the grid styling reads both
            // from every row in view.
            if (!tblList.Columns.Contains("MYANSWER"))
                tblList.Columns.Add("MYANSWER", typeof(string));

            if (!tblList.Columns.Contains("ISDONE"))
                tblList.Columns.Add("ISDONE", typeof(bool));

            // In single mode row changes are observed; each call adds the handler to whichever
            // table was passed in.
            if (_isSingleModle)
                tblList.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);

            // SUBJECTID becomes the primary key, so that column must hold unique, non-null values.
            tblList.PrimaryKey = new DataColumn[] { tblList.Columns["SUBJECTID"] };

            if (lstType == null)
                lstType = new List<SubjectType>();
            else
                lstType.Clear();

            // A new load drops the user's type and range filters, so the fresh set shows every
            // question.
            if (_lstSelectedSubjectType != null)
                _lstSelectedSubjectType = null;
            _subjectFilterRange = 0;

            // Only the field is cleared here, not the ShowAnswer property, so subjectList is not
            // told of the change.
            if (_showtime != SubjectShowTime.OnRefresh)
                _showAnswer = false;

            DataRow[] rows;

            // Sorting by type puts equal types next to each other, so adding a type only when it
            // changes gives a distinct, ascending list: types 3,1,1,2 give [1,2,3].
            rows = tblList.Select("", "SUBJECTTYPE");
            
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow pscore = rows[i];


                if (Convert.ToInt32(pscore["SUBJECTTYPE"]) != subjectType)
                {
                    subjectType = Convert.ToInt32(pscore["SUBJECTTYPE"]);
                    lstType.Add((SubjectType)subjectType);
                }
            }
            
            InitPages();
        }
        

        private void InitPages()
        {
            // Every rebuild starts at the first page.
            _pageIndex = 0;

            if (tblList == null)
            {
                dvList = null;
            }
            else
            {
                StringBuilder filterRow = new StringBuilder();

                // Range 1 keeps rows with ISINVIEW=1, range 2 keeps rows with ISINSELECTEDNODE=1,
                // and any other value adds no condition.
                if (_subjectFilterRange > 0)
                {
                    if (_subjectFilterRange == 1)
                        filterRow.Append("ISINVIEW=1");
                    else if (_subjectFilterRange == 2)
                        filterRow.Append("ISINSELECTEDNODE=1");
                }

                if (_lstSelectedSubjectType != null)
                {
                    if (_lstSelectedSubjectType.Count > 0)
                    {
                        if (filterRow.Length > 0)
                            filterRow.Append(" and ");

                        // Types [1,3] with range 1 give "ISINVIEW=1 and subjecttype in (1,3)". An
                        // empty list adds nothing.
                        if (_lstSelectedSubjectType.Count == 1)
                            filterRow.Append("subjecttype = " + ((int)_lstSelectedSubjectType[0]).ToString());
                        else
                        {
                            StringBuilder tmp = new StringBuilder();
                            foreach (SubjectType i in _lstSelectedSubjectType)
                            {
                                if (tmp.Length > 0)
                                    tmp.Append(",");
                                tmp.Append(((int)i).ToString());
                            }
                            filterRow.Append("subjecttype in (" + tmp.ToString() + ")");
                        }
                    }
                }

                // An empty filter string keeps all current rows, in the table's own order.
                dvList = new DataView(tblList, filterRow.ToString(), string.Empty, DataViewRowState.CurrentRows);
            }

            if (_isSingleModle)
            {
                // The grid is set up only once, on the first single-mode rebuild.
                if (grid == null)
                    SetSingleModeForms();

                // In single mode a page is one grid full of cells; a 5 by 10 grid gives 50
                // questions per page.
                _tmpPageSize = grid.RowCount * grid.ColumnCount;

                CalcSubjectCountInSingleMode();
            }
            else
            {
                _tmpPageSize = _pageSize;
            }

            // The size check stops the division below from dividing by zero. With 23 rows and
            // pages of 10, the count is 2 plus 1 for the remainder, giving 3 pages.
            if (dvList != null && _tmpPageSize > 0 && dvList.Count > _tmpPageSize)
            {
                panPageNavigate.Visible = true;

                int totalcount = dvList.Count;

                _pageCount = totalcount / _tmpPageSize + (totalcount % _tmpPageSize == 0 ? 0 : 1);
            }
            else
            {
                panPageNavigate.Visible = false;

                _pageCount = 1;
            }

            // The selector lists pages 1 to _pageCount, and the label reads "/3页" for three pages.
            cmbPage.Items.Clear();

            for (int i = 1; i <= _pageCount; i++)
            {
                cmbPage.Items.Add(i.ToString());
            }
            
            lblPageCount.Text = "/" + _pageCount.ToString() + "页";

            // subjectList gets the helper before MoveToPage, so it can be used when the page is
            // shown.
            subjectList.DalHelper = dalHelper;

            MoveToPage(_pageIndex, true);
        }

        private void LoadCurPageSubjectIndexList(int startindex, int endindex, bool loadSubject)
        {
            // Cells are filled row by row, left to right, taking consecutive view positions from
            // startindex onward.
            int dv_i = startindex;
            DataRow dr;

            for (int row = 0; row < grid.RowCount; row++)
            {
                for (int column = 0; column < grid.ColumnCount; column++)
                {
                    if (dv_i > endindex)
                    {
                        // Cells beyond endindex on a last, partly filled page are emptied and
                        // styled as answered.
                        grid[column, row].Value = DBNull.Value;
                        SetGridCellStyle(row, column, false, true);
                    }
                    else
                    {
                        // Cells show 1-based positions in the view, so view index 0 appears as 1.
                        grid[column, row].Value = dv_i + 1;

                        dr = dvList[dv_i].Row;

                        // A question counts as answered when MYANSWER is non-empty. An empty
                        // ISDONE counts as not done.
                        SetGridCellStyle(row, column, (dr["MYANSWER"].ToString().Length > 0), dr["ISDONE"] != DBNull.Value && Convert.ToBoolean(dr["ISDONE"]));
                    }

                    dv_i++;
                }
            }

            // Without loadSubject only the numbers and styles are refreshed, and the current cell
            // is left unchanged.
            if (!loadSubject)
                return;

            // The first cell becomes current, and only the page's first question is loaded, since
            // start and end are both startindex.
            grid.CurrentCell = grid[0, 0];

            SetGridCurrentCellStyle(grid.CurrentCell);

            LoadCurPageSubjuctList(startindex, startindex);
        }
        
        #endregion
    }
}

/*
 * Lists exam subjects as numbered rows in a grid, draws each row with an embedded web browser
 * cell, and lets a click on a row select that subject. AddSubjectIndex binds the grid to a
 * one-column table on its first call and puts web cells into the rows. BindSubjectIndex reloads
 * that table from the course data, filtered by root subject type when any types are selected, and
 * paints each row's number with the current one marked. The zero-based _curSubjectIndex is shared
 * by the row painting, grid_Click and btnPrint_Click, which resets it to 0. btnPrint_Click picks
 * an output path from two configuration values and then always returns the window service to
 * client mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Imaging;
using TALVITOR.Utility;
using TALVITOR.Entity;
using System.Runtime.InteropServices;
using ComponentFactory.Krypton.Toolkit;
using ICSharpCode.SharpZipLib.Zip;
using TALVITOR.ExamClient.SysFunction;
namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 试题显示key面板
    /// </summary>
    public partial class SubjectShowPanel_old : UserControl
    {
        #region 字段
        private System.ComponentModel.IContainer components;
        public SubjectList subjectList;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panPageNavigate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnGO;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveLast;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNext;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePre;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveFirst;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPageCount;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubjectIndex;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUndoCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFinishCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMoveNextSubject;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMovePreSubject;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private TALVITOR.BLLClient.CourseHelper dalHelper;
        private System.Data.DataTable tblList;
        private System.Data.DataView dvList;
        private List<SubjectType> lstType;
        private bool _showAnswer;
        private SubjectShowTime _showtime;
        private List<SubjectType> _lstSelectedSubjectType;
        private int _subjectFilterRange;
        /// <summary>
        /// Number of subject rows last loaded by BindSubjectIndex; it is also how many rows
        /// AddSubjectIndex appends and gives web cells.
        /// </summary>
        private int _tmpPageSize;
        private int _pageSize;
        private int _pageIndex;
        private int _pageCount;
        /// <summary>
        /// Zero-based position of the selected subject; grid_Click sets it from a 1-based row tag,
        /// and btnPrint_Click resets it to 0.
        /// </summary>
        private int _curSubjectIndex;
        private EventHandler _eventHandler1;
        private EventHandler _eventHandler2;
        private bool _isSingleModle;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private DataGridViewCell beforeCell;
        /// <summary>
        /// Table behind the grid's BindingSource; AddSubjectIndex creates it once and
        /// BindSubjectIndex clears and refills it.
        /// </summary>
        private DataTable tblSubjectIndex;
        private MyBrowser wb;
        #endregion

        #region 构造
        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <param name="isSingleModle">是否为单机模式：单机模式专用于改错试题客户端</param>
        public SubjectShowPanel_old(bool isSingleModle)
        {
            this._isSingleModle = isSingleModle;
            InitializeComponent();
            // The four page-navigation buttons are hidden right after designer setup, so the panel
            // shows no first/previous/next/last paging controls, whatever the designer set.
            this.btnMoveFirst.Visible = false;
            this.btnMovePre.Visible = false;
            this.btnMoveNext.Visible = false;
            this.btnMoveLast.Visible = false;        
        }
        #endregion

        #region 属性

        /// <summary>
        /// 显示答案的时间，默认为；Answer
        /// </summary>
        public SubjectShowTime ShowAnswerTime
        {
            get { return this._showtime; }
            set { this._showtime = value; }
        }
        /// <summary>
        /// 科目所包含的所有试题类型
        /// </summary>
        public List<SubjectType> LstSubjectType
        {
            get { return this.lstType; }
            set { this.lstType = value; }
        }

        /// <summary>
        /// 获取或设置当前显示的试题主类型
        /// </summary>
        public List<SubjectType> LstSelectedSubjectType
        {
            get { return this._lstSelectedSubjectType; }
            set { this._lstSelectedSubjectType = value; }
        }


        /// <summary>
        /// 题目范围
        /// </summary>
        public int SubjectFilterRange
        {
            get { return this._subjectFilterRange; }
            set { this._subjectFilterRange = value; }
        }

        /// <summary>
        /// 获取或设置当前查看的页索引
        /// </summary>
        public int PageIndex
        {
            get { return this._pageIndex; }
            set { this._pageIndex = value; }
        }

        /// <summary>
        /// 获取或设置总共页数
        /// </summary>
        public int PageCount
        {
            get { return this._pageCount; }
            set { this._pageCount = value; }
        }

        /// <summary>
        /// 获取或设置当前试题全局索引
        /// </summary>
        public int CurSubjectIndex
        {
            get { return this._curSubjectIndex; }
            set { this._curSubjectIndex = value; }
        }

        #endregion

        #region 索引列表
        private void AddSubjectIndex()
        {
            // The grid is bound only once; later calls keep the existing table and binding source
            // and only append rows.
            if (this.grid.DataSource == null)
            {
                String strKeyColumns = "KeyColumns";
                tblSubjectIndex = new DataTable();
                tblSubjectIndex.Columns.Add(strKeyColumns, typeof(Int32));

                BindingSource bindingSource = new BindingSource();
                bindingSource.AllowNew = true;
                bindingSource.DataSource = tblSubjectIndex;
                // With AllowNew and this handler, a row created through the binding source gets
                // the next sequence number as its KeyColumns default.
                bindingSource.AddingNew += new AddingNewEventHandler(this.BindingSource_AddingNew);
                this.grid.DataSource = bindingSource;
            }

            // Rows are added first, to the bound table and numbered from 1, and then the first
            // _tmpPageSize rows are given web cells, so rows left over from an earlier call are
            // reused by index.
            for (int i = 0; i < this._tmpPageSize; i++)
            {
                this.tblSubjectIndex.Rows.Add(this.tblSubjectIndex.Rows.Count + 1);
            }

            for (int i = 0; i < this._tmpPageSize; i++)
            {
                DataGridViewRow row = this.grid.Rows[i];
                row.Height = Consts.Miniure_Size_SubjectListPanelRow;

                #region 添加Cell

                // A fresh web cell that first loads the blank HTML page replaces the default cell
                // in column 0, which is what lets BindSubjectIndex later cast column-0 cells to
                // DataGridViewWebCell.
                DataGridViewWebCell dvWebCell = new DataGridViewWebCell();
                TALVITOR.Utility.WebBrowserHelper.ShowUrl(dvWebCell.Browser, Consts.HtmlBlankFilePath);
                dvWebCell.Width = Consts.LeftListPanelWidth;
                dvWebCell.Height = Consts.Miniure_Size_SubjectListPanelRow;
                row.Cells[0] = dvWebCell;

                #endregion

            }

            this.grid.Refresh();
            // DoEvents processes pending messages so the repaint and the browser loads started
            // above can run before the method returns.
            Application.DoEvents();
        }

        private void BindSubjectIndex()
        {
            // Clearing drops earlier rows so each call reloads from scratch; the table must
            // already exist, which AddSubjectIndex ensures on its first run.
            tblSubjectIndex.Clear();

            // _lstSelectedSubjectType must be non-null here, and an empty list means no filter.
            // With types selected, only subjects whose RootTypeID is among them are loaded, sorted
            // by KeyColumns ascending.
            if (this._lstSelectedSubjectType.Count > 0)
            {
                //指定了试题类型
                this.dalHelper.bll_SubjectInfo.Subject.Select(this.dalHelper.bll_SubjectInfo.Subject.RootTypeID.In(this._lstSelectedSubjectType.ToArray())).Sort(this.dalHelper.bll_SubjectInfo.Subject.KeyColumns.Ascending).Load(this.tblSubjectIndex);
            }
            else
            {
                //没有指定试题类型，则全部显示
                this.dalHelper.bll_SubjectInfo.Subject.QueryAllOrderByKeyColumnAsc(this.tblSubjectIndex);
            }
            // For 12 loaded subjects the total label reads 12, and the loop below walks 12 grid
            // rows.
            this._tmpPageSize = this.tblSubjectIndex.Rows.Count;
            this.lblTotalCount.Text = this._tmpPageSize.ToString();


            // With a page count of zero the total is still shown, but no row is numbered or
            // painted.
            if (this._pageCount == 0)
            {
                return;
            }

            for (int i = 0; i < this._tmpPageSize; i++)
            {
                // Grid row i must line up with table row i, and the grid needs at least
                // _tmpPageSize rows or this indexer throws.
                DataGridViewRow row = this.grid.Rows[i];

                //序号
                int i_NumberIndex = i + 1;

                var cell = row.Cells[0];
                // Row and cell carry the 1-based number; grid_Click reads the cell's tag back and
                // subtracts 1. Row index 4 gets tag 5.
                row.Tag = i_NumberIndex;
                cell.Tag = i_NumberIndex;

                //判断当前是否被选中
                DataGridViewWebCell dvWebCell = (DataGridViewWebCell)cell;
                // The cast requires the web cells installed by AddSubjectIndex. '1' marks the row
                // matching the zero-based _curSubjectIndex and '0' marks the rest; with
                // _curSubjectIndex 2, only the row numbered 3 gets '1'.
                if (i == this._curSubjectIndex)
                {
                    ShowSubjectIndexHtml('1', dvWebCell.Browser, i_NumberIndex, Consts.Miniure_Size_SubjectListPanelRow);
                }
                else
                {
                    ShowSubjectIndexHtml('0', dvWebCell.Browser, i_NumberIndex, Consts.Miniure_Size_SubjectListPanelRow);
                }
            }

        }

        private void BindingSource_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The table's view creates the row; with 4 rows already in the table, it starts as 5.
            this.tblSubjectIndex.Columns[0].DefaultValue = this.tblSubjectIndex.Rows.Count + 1;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // The outer switch selects by print mode and the inner one by CoursePager_PrintByWhat.
            // Values other than 1 and 2 do nothing in either switch, and mode 1 with option 1 does
            // nothing either.
            switch (ApplicationConfig.CoursePaper_PrinttMode)
            {
                case 1:

                    switch (ApplicationConfig.CoursePager_PrintByWhat)
                    {
                        case 1:

                            break;


                        case 2:

                            TALVITOR.Utility._WindowService.HW_TryEnterClientMode();
                            break;
                    }

                    break;
                case 2:

                    switch (ApplicationConfig.CoursePager_PrintByWhat)
                    {
                        case 1:

                            this.SaveCurrentCourseToWord();

                            break;


                        case 2:


                            TALVITOR.Utility._WindowService.HW_TrySetMode(EnumClass.ClientMode.Read_Show);
                            break;
                    }

                    break;
            }

            // Whichever branch ran, the shown subject is cleared, the current index returns to the
            // first subject, and client mode is entered again.
            this.ClearSubjectInfomation();
            this._curSubjectIndex = 0;

            TALVITOR.Utility._WindowService.HW_TryEnterClientMode();

        }
        #endregion

        #region 搜索逻辑


        #region 分页相关




        #endregion

        #endregion

        /// <summary>
        /// 是否为单机模式：单机模式专用于改错试题客户端
        /// </summary>
        public bool IsSingleModle
        {
            get { return _isSingleModle; }
        }

        private void grid_Click(object sender, EventArgs e)
        {

            DataGridView dataGridView = (DataGridView)sender;
            DataGridViewRow row = dataGridView.CurrentRow;
            DataGridViewCell cell = row.Cells[0];
            // Column 2 holds the subject type as text; comparing it with the enum's "D" format,
            // its decimal value, makes clicks on Subjectives rows do nothing.
            String type = row.Cells[2].Value as String;
            if (type == SubjectType.Subjectives.ToString("D"))
            {
                return;
            }

            // The tag set in BindSubjectIndex is 1-based, so tag 5 gives zero-based index 4, which
            // FetchSubjectByIndex receives together with true.
            int i_numberIndex = ConvertHelper.ConvertObjectToInt32(cell.Tag, 0);

            this._curSubjectIndex = i_numberIndex - 1;
            FetchSubjectByIndex(this._curSubjectIndex, true);
        }

        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            DataGridViewCell cell = dataGridView.CurrentCell;

            // The current row's band starts at (row index - first displayed row) × row height.
            // With row 5, first displayed row 2 and height 30, the band is 90 to 120. Pointer
            // positions outside that band return early.
            // With no current cell, as in an empty list, there is no band to test.
            if ((cell == null) || (e.X < 0) || (e.Y < (cell.RowIndex - dataGridView.FirstDisplayedScrollingRowIndex) * Consts.Miniure_Size_SubjectListPanelRow || e.Y > ((cell.RowIndex - dataGridView.FirstDisplayedScrollingRowIndex) * Consts.Miniure_Size_SubjectListPanelRow + Consts.Miniure_Size_SubjectListPanelRow)))
            {
                return;
            }
        }

        private void grid_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grid resets any highlight on beforeCell. Nothing here clears the field,
            // so the same cell is reset again on every later leave.
            if (this.beforeCell != null)
            {
                this.beforeCell.Style.ForeColor = Color.Black;
                this.beforeCell.Style.BackColor = Color.White;
            }
        }
    }
}

/*
 * Runs a simulation exam window. The left panel lists question numbers grouped by type, the centre
 * panel shows the questions, and the top bar shows the paper name, score, finished and undone
 * counts and the remaining time. BuildSubjectsPanel assigns tblsubjects. BuildPaperSubjectsLabel
 * reads that table, so it must run afterwards: for each check button in kryptonCheckSet1 it stacks
 * a header panel and a grid of numbered links. SetTimerBalance counts _papertotalSecond down by
 * one per call and closes the form with DialogResult.OK at zero. Every tool link only shows an
 * error message in this mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CL.Utility;
using CL.Entity;
using CL.BLLClient;
using TALVITOR.ExamClient.Paper;
using System.Threading;
using TALVITOR.ExamClient.Forms;
using HtmlRenderer;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Paper
{
    /// <summary>
    /// 2013-01-18 14:40:43
    /// 模拟考试
    /// </summary>
    public partial class frmSimulationExam : Form
    {
        /// <summary>
        /// Created in the Shown handler, not in the constructor, so it is null until the form has
        /// been shown.
        /// </summary>
        CourseHelper dalHelper;

        /// <summary>
        /// Question table. BuildSubjectsPanel assigns it, and BuildPaperSubjectsLabel filters it by
        /// its TitemIndex column, so it must be set before the left list is built.
        /// </summary>
        DataTable tblsubjects;

        private DateTime dtBalance;
        private System.Windows.Forms.Timer timer;
        private int _paperId;
        private int _opType;
        private int _useTotalSecond;
        /// <summary>
        /// Remaining exam time in seconds. SetTimerBalance decrements it and closes the form when
        /// it reaches zero.
        /// </summary>
        private int _papertotalSecond;
        private bool _isFirstFetchSubjectType;

        #region 初始化
        /// <summary>
        /// Chains to the main constructor with opType 0.
        /// </summary>
        public frmSimulationExam(int paperId)
            : this(paperId, 0)
        {
        }
        /// <summary>
        /// Only stores the ids and sets up painting. No question data is loaded here.
        /// </summary>
        public frmSimulationExam(int paperId, int opType)
        {
            _isFirstFetchSubjectType = true;
            dtBalance = DateTime.MinValue;

            InitializeComponent();

            //关闭背景
            SetStyle(ControlStyles.UserPaint, true);//不用自动绘制背景
            
            // Together with UserPaint and DoubleBuffer, all painting happens in WM_PAINT into an
            // off-screen buffer, which reduces flicker while the many Krypton controls redraw.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//窗体消息执行WmPaint过程
            SetStyle(ControlStyles.DoubleBuffer, true);//双缓冲绘图

            _opType = opType;
            _paperId = paperId;
        }
        #endregion

        #region 换工具
        /// <summary>
        /// Each tool link gives the same refusal, so no tool can be opened during a simulation
        /// exam.
        /// </summary>
        private void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            XtraMessageBox.ShowError("当前模拟考试无法查看其他工具！");
        }

        private void lnkNote_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.ShowError("当前模拟考试无法查看其他工具！");
        }

        private void lnkText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.ShowError("当前模拟考试无法查看其他工具！");
        }
        #endregion

        #region 动态布局
        /// <summary>
        /// 动态构建控件布局
        /// </summary>
        /// <param name="subjectCount"></param>
        public void BuildPaperSubjectsLabel(int subjectCount)
        {
            // Builds only once. A later call returns at once while panSubjectList has children, so
            // a rebuild first needs those controls cleared.
            if (panSubjectList.Controls.Count != 0)
            {
                return;
            }

            // Running y offset. Each question type adds its 33-pixel header plus its grid height,
            // so the controls stack with no docking.
            int panelHeight = 0;
            // Numbering continues across types rather than restarting. If the first type has 10
            // questions, the second type's links start at 11.
            int subjectIndex = 0;

            foreach (KryptonCheckButton button in kryptonCheckSet1.CheckButtons)
            {
                DataTable tblIndex = new DataTable();
                tblIndex.BeginLoadData();

                List<DataGridViewColumn> lsGridColumn = new List<DataGridViewColumn>
                                                        (); //保存datagridviewcolumn

                //每行最多显示8个
                for (int col = 0; col < 8; col++)
                {
                    DataGridViewLinkColumn lnk = new DataGridViewLinkColumn();
                    lnk.DataPropertyName = "col_" + col.ToString();
                    lnk.HeaderText = "";
                    lnk.MinimumWidth = 31;
                    lnk.Name = "col_" + col.ToString();
                    lnk.ReadOnly = true;
                    lnk.Resizable = DataGridViewTriState.True;
                    lsGridColumn.Add(lnk);

                    tblIndex.Columns.Add("col_" + col.ToString(), typeof(int));
                }

                // The button's Tag carries the question type index. A null Tag converts to 0.
                int typeIndex = Convert.ToInt32(button.Tag);
                // Counts the questions of this type. This throws if tblsubjects is null or lacks a
                // TitemIndex column.
                int typeSubjectCount = tblsubjects.Select("TitemIndex=" + typeIndex.ToString()).Length;

                //行数
                int rowCount = typeSubjectCount / 8 + (typeSubjectCount % 8 == 0 ? 0 : 1);

                // Ceiling division into rows of eight. For 17 questions: 17 / 8 = 2, and 17 % 8 =
                // 1 adds one row, giving 3 rows.
                for (int row = 0; row < rowCount; row++)
                {
                    DataRow dr = tblIndex.NewRow();
                    for (int col = 0; col < tblIndex.Columns.Count; col++)
                    {
                        // Stops once the cell's 1-based position passes the type's count, leaving
                        // the rest DBNull so they show empty. For 17 questions, row 2 column 1
                        // gives 2*8+1+1 = 18 > 17, so only column 0 of that row gets a number.
                        if (row * tblIndex.Columns.Count + col + 1 > typeSubjectCount)
                        {
                            break;
                        }

                        subjectIndex++;
                        dr[col] = subjectIndex;
                    }
                    tblIndex.Rows.Add(dr);
                }
                tblIndex.EndLoadData();

                //题目文字标签
                KryptonLabel lbl = new KryptonLabel();
                lbl.LabelStyle = LabelStyle.NormalPanel;
                lbl.Location = new Point(8, 8);
                lbl.Name = "lbl_" + typeIndex.ToString();
                lbl.Size = new System.Drawing.Size(72, 18);
                lbl.StateCommon.ShortText.Color1 = Color.FromArgb(63, 100, 127);
                lbl.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑",
                                                                        9F,
                                                                        System.Drawing.FontStyle.Bold,
                                                                        System.Drawing.GraphicsUnit.Point,
                                                                        ((byte)(134)));
                // The label takes the button text before the first '('. If the text has no '(',
                // IndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
                lbl.Values.Text = button.Text.Substring(0, button.Text.IndexOf('('));

                //headerpanel
                KryptonPanel headerPanel = new KryptonPanel();
                headerPanel.Name = "pan_" + typeIndex.ToString();
                headerPanel.PanelBackStyle = PaletteBackStyle.ButtonStandalone;
                headerPanel.Size = new System.Drawing.Size(250, 33);
                headerPanel.Location = new Point(0, panelHeight);
                headerPanel.StateCommon.Color1 = Color.FromArgb(237, 242, 246);
                headerPanel.StateCommon.Color2 = Color.FromArgb(237, 242, 246);
                headerPanel.StateNormal.Draw = InheritBool.True;

                // Placed at the absolute y offset panelHeight. Order matters: panelHeight is
                // advanced right after, so the grid sits just below this header.
                panSubjectList.Controls.Add(headerPanel);
                headerPanel.Controls.Add(lbl);

                panelHeight += headerPanel.Height;

                KryptonDataGridView grid = new KryptonDataGridView();
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeColumns = false;
                grid.AllowUserToResizeRows = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                grid.ColumnHeadersHeight = 20;
                grid.ColumnHeadersVisible = false;
                grid.GridStyles.Style = DataGridViewStyle.Sheet;
                grid.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
                grid.GridStyles.StyleColumn = GridStyle.Sheet;
                grid.GridStyles.StyleDataCells = GridStyle.Sheet;
                grid.GridStyles.StyleRow = GridStyle.Sheet;
                grid.Location = new Point(0, panelHeight);
                grid.Margin = new Padding(0);
                grid.Name = "grid_" + typeIndex.ToString();
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;

                DataGridViewCellStyle lnkStyle = new DataGridViewCellStyle();
                lnkStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                lnkStyle.ForeColor = Color.FromArgb(64, 64, 64);
                lnkStyle.WrapMode = DataGridViewTriState.True;
                grid.RowsDefaultCellStyle = lnkStyle;

                grid.RowTemplate.Height = 27;
                grid.ScrollBars = ScrollBars.Vertical;
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.Size = new Size(250, 138);
                grid.StateCommon.Background.Color1 = Color.Transparent;
                grid.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundSheet;
                grid.StateCommon.DataCell.Content.Padding = new Padding(0);
                grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
                grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
                grid.StateNormal.DataCell.Content.Color1 = Color.Black;
                grid.StateSelected.DataCell.Back.Color1 = Color.White;
                grid.StateSelected.DataCell.Back.Color2 = Color.White;
                grid.StateSelected.DataCell.Content.Color1 = Color.Black;

                // Every type's grid shares one click handler, so the handler must tell grids apart
                // by the grid or its cell values.
                grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);
                grid.Columns.AddRange(lsGridColumn.ToArray());
                foreach (DataGridViewLinkColumn lnk in lsGridColumn)
                {
                    lnk.ActiveLinkColor = Color.Black;
                    lnk.LinkBehavior = LinkBehavior.HoverUnderline;
                    lnk.LinkColor = Color.Black;
                    lnk.TrackVisitedState = false;
                }
                grid.DataSource = tblIndex;

                panSubjectList.Controls.Add(grid);

                // Shrinks the grid to fit its rows, replacing the 138 set above. With 3 rows the
                // height is 3*27+3 = 84, so the next header starts 84 pixels lower.
                grid.Height = rowCount * grid.RowTemplate.Height + 3;
                panelHeight += grid.Height;
            }
        }
        #endregion

        #region 窗体通用

        private void frmSimulationExam_Shown(object sender, EventArgs e)
        {
            dalHelper = new CourseHelper();
            // A one-pixel width change raises a resize, so the panel lays out and repaints its
            // children once the form is visible.
            panBackground.Size = new Size(panBackground.Width + 1, panBackground.Height);
        }

        private void SetSubjectsText()
        {
           
        }



        private Color Rgb(int r, int g, int b)
        {
            return Color.FromArgb(r, g, b);
        }

        private void frmSimulationExam_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmSimulationExam_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer may never have been created. Disabling it stops further ticks after the
            // window is gone.
            if (timer != null)
            {
                timer.Enabled = false;
            }
        }
        #endregion

        #region 加载试题
        private void BindPaperInfo()
        {
        }

        private void SetTimerBalance()
        {
            // Nothing happens at zero or below, so once time has run out the label stays
            // unchanged.
            if (_papertotalSecond > 0)
            {
                _papertotalSecond -= 1;
                TimeSpan ts = new TimeSpan(0, 0, _papertotalSecond);
                if (_papertotalSecond == 0)
                {
                    // At zero the form closes with OK. The label line below still runs, so it is
                    // set to 00:00.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                // The total minutes and the Seconds part of the TimeSpan are shown, so whole hours
                // count as minutes. For example, 3725 seconds shows as 62:05.
                lblTime.Text = ((int)ts.TotalMinutes).ToString().PadLeft(2, '0') + ":" + ts.Seconds.ToString().PadLeft(2, '0');
            }
        }

        public void CheckNowTime()
        {

        }
        #endregion

        #region 交卷

        private void lnkPrint_LinkClicked(object sender, EventArgs e)
        {
            string msg = "";
         
            // Asks for confirmation. Only on Yes does it fetch the current user and close the
            // form.
            if (XtraMessageBox.ShowYesNo(msg, "是否确定交卷？", ContentAlignment.MiddleCenter) == DialogResult.Yes)
            {
                MembershipUser user = MembershipService.GetCurrentUser();

                this.Close();

            }


        }
        #endregion

        #region 退出考试

        private void Exit()
        {
        }


        private void lnkZoomin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closing raises FormClosing and FormClosed, so the timer is disabled there.
            Close();
        }

        private void lnkZoomout_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Moves one question from the undone count to the finished count by parsing the label
            // texts. With the designer's 17 and 17, one click gives 18 and 16. int.Parse throws
            // FormatException if a label holds anything other than an integer.
            lblFinishCount.Text = (int.Parse(lblFinishCount.Text) + 1).ToString();
            lblUndoCount.Text = (int.Parse(lblUndoCount.Text) - 1).ToString();
        }
        #endregion

        /// <summary>
        /// 题目类型名称
        /// </summary>
        /// <param name="index">类型索引</param>
        /// <returns></returns>
        public string GetTypeName(int index)
        {
            // Type 0 maps to single choice and 6 to multiple choice; any other index, for example
            // 3, maps to subjective.
            switch (index)
            {
                case 0:
                    return "单选题";
                case 6:
                    return "多选题";
               
                
                default:
                    return "主观题";
            }
        }

        public void ChangeSubject(int nTitemIndex, int nTitemId)
        {
        }

        #region 绘制题目展示区域
        /// <summary>
        /// 展示试卷题目
        /// </summary>
        private void BuildSubjectsPanel()
        {
            ZincPaperHelper singleTestPaperHelper = CLServiceClientFactoryHelper.BuildServiceClient<ZincPaperHelper>();
           
            // Assigns the table that BuildPaperSubjectsLabel later filters.
            tblsubjects = new DataTable();


            if (tblsubjects != null)
            {
                #region 展示试题的方法
                // The display panel fills the form, is read-only and uses the Texting operation
                // before it builds from the table.
                subjectShowPanel1.Dock = DockStyle.Fill;
                subjectShowPanel1.TextState = EditState.ReadOnly;
                subjectShowPanel1.OpType = SubjectOpType.Texting;
                subjectShowPanel1.BuildSubject(tblsubjects);

                //前置读取卡
                SubjectCardClient cardClient = new SubjectCardClient(_paperId);
                // The handler posts its work with BeginInvoke so it runs on the form's UI thread.
                // BeginInvoke needs the form's window handle to exist.
                cardClient.NotifyIconPlacedHandler = (cardIndex, row, col) =>
                {
                    this.BeginInvoke(new Action(() =>
                    {
                    }));
                };
                #endregion
            }
            else
            {
                // With no question table, the paper name is cleared and the whole top info bar is
                // hidden.
                lblPaperName.Text = "";
                panBackground.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 当前模拟考试无法查看其他工具！ 
        /// </summary>
        private void Showtools()
        {
            // Shows the same refusal as the tool links.
            XtraMessageBox.ShowError("当前模拟考试无法查看其他工具！");
        }

        private void ChangeLeftSubjectFont()
        {
        }
    }
}

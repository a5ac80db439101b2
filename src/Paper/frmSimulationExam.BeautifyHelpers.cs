/*
 * Sets up the simulation exam form's look and input wiring. The constructor turns on
 * double-buffered painting for the form and for the panels directly inside tlnumber, then hooks
 * Click, Enter and Leave on every panel nested under panel2 through AddClick, which uses the
 * recursive AllControls walk, and empties the layout container. DataGridViewBeautify adjusts the
 * visible columns of a grid passed in, and TextImage draws centred text onto a new bitmap. Args
 * stores the list box and paper id handed over by the parent window in form fields for later use.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.Utility;
using CL.Entity;
using CL.Entity.Exam;
using CL.BLL;
using System.Collections.Generic;

namespace TALVITOR.ExamClient.Paper
{
    /// <summary>
    /// 考试程序
    /// </summary>
    public partial class frmSimulationExam : Form
    {
        /// <summary>
        /// 初始化窗体
        /// </summary>
        public frmSimulationExam()
        {
            InitializeComponent();
            //美化列表 
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            // Only the direct children of tlnumber are examined here, so a panel nested inside
            // another panel keeps its default paint styles.
            foreach (Control item in this.tlnumber.Controls)
            {
                if (item is Panel)
                {
                    // SetStyle is protected on Control, so it can't be called on another control
                    // directly; reflection reaches the non-public instance method and applies the
                    // same three flags to each panel.
                    typeof(Control).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true });
                }
            }

            // panel2 itself gets no handlers, because AllControls returns only its descendants and
            // never the control passed in.
            AddClick(panel2);

            this._itemSize = 50;
            this.btncommit.Click += new System.EventHandler(this.button1_Click);
            // Removes whatever the designer placed in layout, so the container starts empty before
            // any items are added to it.
            if (layout.Controls.Count > 0)
                layout.Controls.Clear();
        }

        /// <summary>
        /// 查询所有Controls
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<Control> AllControls(Control con)
        {
            // Builds the list depth-first in pre-order: each child is added before its own
            // descendants. A control with no children gives an empty list.
            List<Control> cons = new List<Control>();
            foreach (Control conc in con.Controls)
            {
                cons.Add(conc);
                if (conc.Controls.Count > 0)
                {
                    // Recursion goes as deep as the nesting. For example, if panel2 holds A and A
                    // holds B, the result is [A, B].
                    cons.AddRange(AllControls(conc));
                }
            }

            // The root control passed in is never part of the result.
            return cons;
        }

        /// <summary>
        /// 给每个控件添加Click
        /// </summary>
        /// <param name="con"></param>
        public void AddClick(Control con)
        {
            List<Control> cons = AllControls(con);

            foreach (Control item in cons)
            {
                // Only Panel descendants are wired. Calling AddClick twice on the same subtree
                // attaches the handlers a second time, and each event would then run them twice.
                if (item is Panel)
                {
                    item.Click += Control_Click;
                    item.Enter += Control_Enter;
                    item.Leave += Control_Leave;
                }
            }
        }

        #region 美化dgvGatherQuestion
        /// <summary>
        /// DataGridView 参考美化
        /// </summary>
        /// <param name="ControlDGV"></param>
        public void DataGridViewBeautify(DataGridView ControlDGV)
        {
            //CellStyle 自定义对象
            KryptonDataGridView kryptonDataGridView1 = new KryptonDataGridView();

            kryptonDataGridView1.Size = new Size(300, 24);
            kryptonDataGridView1.TabIndex = 8;
            kryptonDataGridView1.AllowUserToAddRows = false;
            kryptonDataGridView1.AllowUserToDeleteRows = false;

            kryptonDataGridView1.AllowUserToResizeColumns = false;
            kryptonDataGridView1.AllowUserToResizeRows = false;

            kryptonDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            kryptonDataGridView1.ColumnHeadersHeight = 40;
            kryptonDataGridView1.ColumnHeadersVisible = true;
            kryptonDataGridView1.RowHeadersVisible = false;
            kryptonDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            #region 皮肤色相
            kryptonDataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            kryptonDataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            kryptonDataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            kryptonDataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            kryptonDataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            #endregion



            kryptonDataGridView1.Margin = new System.Windows.Forms.Padding(4);
            kryptonDataGridView1.ReadOnly = true;
            kryptonDataGridView1.RowHeadersVisible = false;
            kryptonDataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;

            //行样式设置,单元格默认样式viewRowCellStyle对象
            DataGridViewCellStyle viewRowCellStyle = new DataGridViewCellStyle();
            viewRowCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            viewRowCellStyle.BackColor = Color.White;
            viewRowCellStyle.ForeColor = Color.Black;
            viewRowCellStyle.WrapMode = DataGridViewTriState.False;

            kryptonDataGridView1.RowsDefaultCellStyle = viewRowCellStyle;

            kryptonDataGridView1.RowTemplate.Height = 40;

            #region kryptonDataGridView1样式

            ComponentFactory.Krypton.Toolkit.DataGridViewStyle dataGridViewStyle2 = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            ComponentFactory.Krypton.Toolkit.PaletteBackStyle paletteBackStyle10 = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            ComponentFactory.Krypton.Toolkit.PaletteBorderStyle paletteBorderStyle1 = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlClient;
            ComponentFactory.Krypton.Toolkit.GridStyle gridStyle1 = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            ComponentFactory.Krypton.Toolkit.GridStyle gridStyle2 = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            ComponentFactory.Krypton.Toolkit.GridStyle gridStyle3 = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            ComponentFactory.Krypton.Toolkit.GridStyle gridStyle4 = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;

            kryptonDataGridView1.GridStyles.Style = dataGridViewStyle2;
            kryptonDataGridView1.GridStyles.StyleBackground = paletteBackStyle10;
            kryptonDataGridView1.GridStyles.StyleColumn = gridStyle1;
            kryptonDataGridView1.GridStyles.StyleDataCells = gridStyle2;
            kryptonDataGridView1.GridStyles.StyleRow = gridStyle3;
            kryptonDataGridView1.StateCommon.DataCell.Back.Color1 = Color.Transparent;
            kryptonDataGridView1.StateCommon.DataCell.Back.Color2 = Color.Transparent;
            kryptonDataGridView1.StateCommon.DataCell.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;

            kryptonDataGridView1.StateCommon.DataCell.Content.Padding = new System.Windows.Forms.Padding(-1, -1, -1, -1);
            kryptonDataGridView1.StateCommon.DataCell.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            kryptonDataGridView1.StateCommon.DataCell.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            kryptonDataGridView1.StateNormal.DataCell.Back.Color1 = Color.Transparent;
            kryptonDataGridView1.StateNormal.DataCell.Back.Color2 = Color.Transparent;
            kryptonDataGridView1.StateNormal.DataCell.Content.Color1 = Color.Black;

            kryptonDataGridView1.StateSelected.DataCell.Back.Color1 = Color.Transparent;
            kryptonDataGridView1.StateSelected.DataCell.Back.Color2 = Color.Transparent;
            kryptonDataGridView1.StateSelected.DataCell.Content.Color1 = Color.Black;


            #endregion
            #region 查看试题 配置
            DataGridView dataGridView = new DataGridView();
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridView.ColumnHeadersHeight = 40;
            dataGridView.ColumnHeadersVisible = true;

            dataGridView.Columns.AddRange(new DataGridViewColumn[] {
              this.questionid,
                this.check,
                this.isfinish,
            this.isresult,
            this.iscollect,
             this.questionids
            });
            dataGridView.Margin = new System.Windows.Forms.Padding(4);
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.EnableResizing;
            dataGridView.RowTemplate.Height = 40;
            #endregion


            // Hidden columns are skipped. Visible ones get fixed sizing, are no longer marked
            // read-only, and have a 120-pixel minimum width.
            foreach (DataGridViewColumn item in ControlDGV.Columns)
            {
                if (!item.Visible)
                    continue;

                // This takes the source grid's own column at that position, so the settings below
                // apply to ControlDGV.
                DataGridViewColumn Column = ControlDGV.Columns[item.Index];

                Column.Name = item.Name;
                Column.HeaderText = item.HeaderText;
                Column.ReadOnly = false;
                Column.Resizable = DataGridViewTriState.False;
                Column.MinimumWidth = 120;

                // The column named colShowType gets link styling on top of the common settings,
                // provided it really is a link column.
                if (Column.Name == "colShowType")
                {
                    DataGridViewLinkColumn Col = Column as DataGridViewLinkColumn;
                    // A column with that name that isn't a DataGridViewLinkColumn keeps only the
                    // settings applied above.
                    if (Col == null)
                        continue;

                    // With TrackVisitedState on, a clicked link is drawn in the visited colour;
                    // ActiveLinkColor is used while a link is being pressed.
                    Col.TrackVisitedState = true;
                    Col.ActiveLinkColor = Color.Black;

                    Col.LinkColor = Color.FromArgb(1, 162, 232);
                    Col.LinkBehavior = LinkBehavior.SystemDefault;
                    continue;
                }
            }
        }
        #endregion

        /// <summary>
        /// 生成图片
        /// </summary>
        /// <param name="text">文本</param>
        /// <param name="font">字体</param>
        /// <param name="foreColor">文字颜色</param>
        /// <param name="backColor">背景颜色</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <returns>文字 Image</returns>
        public Image TextImage(string text, Font font, Color foreColor, Color backColor, int width, int height)
        {
            // The caller owns the returned bitmap and is responsible for disposing it.
            Bitmap image = new Bitmap(width, height);
            Graphics textGraphics = Graphics.FromImage(image);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            sf.Alignment = StringAlignment.Center;

            // The background is filled 1 pixel in from every edge, leaving a 1-pixel border of the
            // bitmap unfilled. For a 50×50 image, a 48×48 square is filled starting at (1,1).
            textGraphics.FillRectangle(new SolidBrush(backColor), 1, 1, image.Width - 2, image.Height - 2);
            // The text is centred both ways across the full bitmap. Longer text wraps inside the
            // rectangle, and anything that runs past the bitmap's edges is clipped.
            textGraphics.DrawString(text, font, new SolidBrush(foreColor),
                new Rectangle(0, 0, image.Width, image.Height), sf);

            return image;
        }

        /// <summary>
        /// 父窗口传过来的试卷基本信息
        /// </summary>
        /// <param name="y"></param>
        /// <param name="z"></param>
        /// <returns></returns>
        public object Args(KryptonListBox y, int z)
        {
            // Both values are only kept in fields here for other parts of the form to read; the
            // returned empty string carries no information.
            newLists = y;
            simulationpaperId = z;
            return "";
        }
    }
}

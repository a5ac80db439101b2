/*
 * Builds the question-number navigator and recolours its cells. BuildPaperSubjectsLabel clears
 * panSubjectList, then stacks a header panel and a grid of link cells for each type in
 * subjectShowPanel1.SubjectTypeList. Each grid holds seven numbers per row, taken from one running
 * counter, so numbering continues from one type's grid into the next. GetGridCell turns a
 * question's row position in tblsubjects back into a cell by subtracting the grid's first number
 * and splitting the rest into row and column. SetResultGridCellStyle uses that lookup to colour
 * one question's cell, so it only works after the grids have been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;


using ComponentFactory.Krypton.Toolkit;
using CL.Entity;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel : UserControl
    {
        /// <summary>
        /// 根据试题类型，生成表头标签
        /// </summary>
        /// <param name="subjectCount"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BuildPaperSubjectsLabel(int subjectCount)
        {
            // Earlier headers and grids are removed and disposed so a rebuild starts empty. The
            // loop works on a ToList snapshot because removing controls changes the collection it
            // would otherwise be enumerating.
            if (panSubjectList.Controls.Count > 0)
            {
                foreach (Control ct in panSubjectList.Controls.Cast<Control>().ToList())
                {
                    panSubjectList.Controls.Remove(ct);
                    ct.Dispose();
                }
                panSubjectList.Controls.Clear();
            }

            // height is the running top offset where the next panel or grid is placed. columnShow
            // fixes seven numbers per grid row. m is never reset between types, so if the first
            // type has 10 questions, the second type's grid starts at 11.
            int height = 0;
            int columnShow = 7;
            int m = 0;

            List<SubjectType> subjectTypes = subjectShowPanel1.SubjectTypeList;

            for (int i = 0; i < subjectTypes.Count; i++)
            {
                int stype = (int)subjectTypes[i];

                // Each type gets its own table of seven int columns, choise0 to choise6, with one
                // row per line of question numbers.
                DataTable tblGrid = new DataTable();
                tblGrid.BeginLoadData();

                List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

                for (int y = 0; y < columnShow; y++)
                {
                    // Each link column binds by DataPropertyName to the table column of the same
                    // name, so the number in that cell becomes clickable link text.
                    DataGridViewLinkColumn column1Copy = new DataGridViewLinkColumn();
                    column1Copy.ActiveLinkColor = Color.Blue;
                    column1Copy.DataPropertyName = "choise" + y.ToString();
                    column1Copy.HeaderText = "选项";
                    column1Copy.LinkBehavior = LinkBehavior.HoverUnderline;
                    column1Copy.LinkColor = Color.Blue;
                    column1Copy.MinimumWidth = 31;
                    column1Copy.Name = "choise" + y.ToString();
                    column1Copy.ReadOnly = true;
                    column1Copy.Resizable = DataGridViewTriState.True;
                    column1Copy.TrackVisitedState = false;
                    columns.Add(column1Copy);
                    tblGrid.Columns.Add("choise" + y.ToString(), typeof(int));
                }

                // Counts this type's questions in tblsubjects. The count decides how many numbers
                // the grid shows.
                int cellcount = tblsubjects.Select("F_MAJORTYPE=" + stype.ToString()).Length;

                // Ceiling division: 10 questions gives 10 / 7 = 1 plus 1 for the remainder, so 2
                // rows. 14 questions gives exactly 2.
                int max_column = cellcount / columnShow + (cellcount % columnShow == 0 ? 0 : 1);//最大行数

                for (int i1 = 0; i1 < max_column; i1++)
                {
                    DataRow dr = tblGrid.NewRow();
                    for (int j1 = 0; j1 < tblGrid.Columns.Count; j1++)
                    {
                        // Stops once every question of this type has a number. With 10 questions,
                        // row 1 holds 8 to 10 and its last four cells are left empty.
                        if (i1 * tblGrid.Columns.Count + j1 + 1 > cellcount)
                        {
                            break;
                        }
                        m++;
                        dr[j1] = m;
                    }
                    tblGrid.Rows.Add(dr);
                }
                tblGrid.EndLoadData();

                KryptonLabel paletteForm2Label1 = new KryptonLabel();
                paletteForm2Label1.LabelStyle = LabelStyle.NormalPanel;
                paletteForm2Label1.Location = new System.Drawing.Point(8, 8);
                paletteForm2Label1.Name = "lblType" + stype.ToString();
                paletteForm2Label1.Size = new System.Drawing.Size(72, 18);
                paletteForm2Label1.StateCommon.ShortText.Color1 = Color.FromArgb(63, 100, 127);
                paletteForm2Label1.StateCommon.ShortText.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                // The header text comes from the course in _courseid and the current type.
                paletteForm2Label1.Values.Text = dalHelper.GetSubjectNameBySubjectType(_courseid, stype);

                // A 33-pixel header strip is placed at the current offset. The grid for the same
                // type goes directly below it.
                KryptonPanel panel = new KryptonPanel();
                panel.Name = "panType" + stype.ToString();
                panel.PanelBackStyle = PaletteBackStyle.ButtonStandalone;
                panel.Size = new Size(panSubjectList.Width, 33);
                panel.Location = new Point(0, height);
                panel.StateCommon.Color1 = Color.FromArgb(237, 242, 246);
                panel.StateCommon.Color2 = Color.FromArgb(237, 242, 246);
                panel.StateNormal.Draw = InheritBool.True;
                panSubjectList.Controls.Add(panel);
                panel.Controls.Add(paletteForm2Label1);

                height += panel.Height;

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
                grid.Location = new Point(0, height);
                grid.Margin = new Padding(0);
                // The name "grid" plus the type is the key that GetGridCell uses to find this grid
                // again.
                grid.Name = "grid" + stype.ToString();
                grid.ReadOnly = true;
                grid.RowHeadersVisible = false;
                grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;

                DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
                cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                cellStyle.ForeColor = Color.FromArgb(64, 64, 64);
                cellStyle.WrapMode = DataGridViewTriState.True;
                grid.RowsDefaultCellStyle = cellStyle;

                grid.RowTemplate.Height = 27;
                grid.ScrollBars = ScrollBars.Vertical;
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.Size = new Size(panSubjectList.Width - 2, 138);
                grid.StateCommon.Background.Color1 = Color.White;
                grid.StateCommon.BackStyle = PaletteBackStyle.GridBackgroundSheet;
                grid.StateCommon.DataCell.Content.Padding = new Padding(0);
                grid.StateCommon.DataCell.Content.TextH = PaletteRelativeAlign.Center;
                grid.StateCommon.DataCell.Content.TextV = PaletteRelativeAlign.Center;
                grid.StateNormal.DataCell.Content.Color1 = Color.Blue;
                grid.StateSelected.DataCell.Back.Color1 = Color.Orange;
                grid.StateSelected.DataCell.Back.Color2 = Color.Orange;
                grid.StateSelected.DataCell.Content.Color1 = Color.Blue;
                // Clicks on a number's link go to grid_CellContentClick.
                grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);

                grid.Columns.AddRange(columns.ToArray());
                grid.DataSource = tblGrid;

                panSubjectList.Controls.Add(grid);
                // The grid is sized to fit its rows without scrolling: 2 rows × 27 + 3 = 57
                // pixels. The offset then moves past it for the next type.
                grid.Height = max_column * grid.RowTemplate.Height + 3;
                height += grid.Height;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        DataGridViewCell GetGridCell(int type, int index)
        {
            // Returns null when no grid was built for the type, and callers skip the cell.
            KryptonDataGridView grid = panSubjectList.Controls["grid" + type.ToString()] as KryptonDataGridView;

            if (grid == null)
                return null;
            // The first cell holds the grid's lowest question number, so subtracting 1 gives how
            // many questions come before this type. If the first cell shows 11, the offset is 10.
            // This reads cell [0,0], so the grid must have at least one row.
            int widthCell = Convert.ToInt32(grid[0, 0].Value) - 1;
            int widthOption = grid.Columns.Count;
            // index is a zero-based row position in tblsubjects. With offset 10, index 12 gives 2
            // % 7 = 2 and 2 / 7 = 0. That cell shows 11 + 2 = 13, the 13th question. The mapping
            // holds only when tblsubjects is ordered by type in the same sequence as the grids.
            int colIndex = (index - widthCell) % widthOption;
            int rowIndex = (index - widthCell) / widthOption;

            // The DataGridView indexer takes the column first and then the row.
            return grid[colIndex, rowIndex];
        }


        /// <summary>
        /// 根据试题对应GRID的信息，设置GRID的内容
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="checkCorrect"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetResultGridCellStyle(DataRow dr, bool checkCorrect)
        {
            // The row's position in tblsubjects is the same zero-based index that GetGridCell
            // expects. IndexOf gives -1 when the row is not in that table.
            int index = tblsubjects.Rows.IndexOf(dr);

            //获得结果的值
            string strCorrect = dr["bit_SubjectCorrect"].ToString();

            int type = Convert.ToInt32(dr["int_Type"]);

            // The cast gives null for a cell that is not a link cell, just as a missing grid does.
            // Either way the method ends without changing anything.
            DataGridViewLinkCell subjectCell = GetGridCell(type, index) as DataGridViewLinkCell;

            if (subjectCell == null) return;

            // A non-empty bit_SubjectCorrect value turns the link orange, otherwise it stays blue.
            // A DBNull value converts to an empty string, so it counts as empty.
            Color linkColor = strCorrect.Length > 0 ? Color.Orange : Color.Blue;
            subjectCell.LinkColor = linkColor;
            subjectCell.VisitedLinkColor = linkColor;

            // Text colour: orange when bit_SubjectCorrect is empty, green when it has a value.
            // When checkCorrect is set and bit_ResultCorrect is false, the colour becomes red
            // instead. SelectionForeColor gets the same colour so it stays visible on the orange
            // selection background.
            Color cellColor = Color.Orange;
            if (strCorrect.Length > 0)
            {
                cellColor = Color.Green;
                if (checkCorrect && !Convert.ToBoolean(dr["bit_ResultCorrect"]))
                {
                    cellColor = Color.FromArgb(223, 0, 36);
                }
            }
            subjectCell.Style.ForeColor = cellColor;
            subjectCell.Style.SelectionForeColor = cellColor;
        }

    }
}

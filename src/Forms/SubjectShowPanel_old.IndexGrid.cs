/*
 * Drives a grid of numbered link labels for single-answer mode, where each label holds the 1-based
 * position of a subject in the filtered view dvList. Resizing rebuilds the labels to fit 35-pixel
 * columns, keeps the first label number, and selects the subject that was current before. Edits to
 * subject rows recolor the matching label and refresh the total, answered and unanswered counts.
 * Label slots and dvList indexes are converted through the number shown in the grid's first cell,
 * so the mapping methods need the grid already built and bound. The previous and next buttons step
 * the current index and change pages when the target lies on another page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Entity;
using ICSharpCode.SharpZipLib.Zip;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel_old : UserControl
    {
        /// <summary>
        /// Rebuilds the labels only when the number that fits has changed, so repeated resize
        /// events with the same fit do no work; all exceptions are ignored.
        /// </summary>
        private void grid_Resize(object sender, EventArgs e)
        {
            try
            {
                // Only the single-answer layout uses the label grid; heights of 60 pixels or less
                // and a grid with no columns yet are skipped.
                if (_isSingleModle)
                {
                    if (grid.Height > 60)
                    {
                        if (grid.Columns.Count > 0)
                        {
                            //设置标签宽度
                            int labWidth = 35;

                            // For example, width 180, height 93 and row height 22 give (175)/35 =
                            // 5 columns and 88/22 = 4 rows.
                            int columnCount = (grid.Width - 5) / labWidth;
                            int rowCount = (grid.Height - 5) / grid.RowTemplate.Height;
                            if (columnCount < 1 || rowCount < 1)
                            {
                                return;
                            }
                            if (grid.Rows.Count == rowCount && grid.Columns.Count == columnCount)
                            {
                                return;
                            }

                            // Saved before the rebuild so the same subject can be selected again;
                            // passing false moves the selection without reloading the subject.
                            int oldSubjectIndex = _curSubjectIndex;
                            BuildSubjectsIndexLabel();
                            InitPages();
                            FetchSubjectByIndex(oldSubjectIndex, false);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 在左侧边栏构建标签
        /// </summary>
        private void BuildSubjectsIndexLabel()
        {
            // The grid is created on first use, and its panel is shown at that point.
            if (grid == null)
            {
                this.BuildGrid();
                panSubjectIndex.Visible = true;
            }

            //设置标签宽度
            int labWidth = 35;
            int columnCount = (grid.Width - 5) / labWidth;
            int rowCount = (grid.Height - 5) / grid.RowTemplate.Height;
            if (columnCount < 1 || rowCount < 1)
            {
                return;
            }
            // Same check as the resize handler: an unchanged fit keeps the existing table and
            // bindings.
            if (grid.Rows.Count == rowCount && grid.Columns.Count == columnCount)
            {
                return;
            }

            int labelCount = rowCount * columnCount;

            //分页编号列表
            int firstIndex = 1;
            // The number in the first cell of the old table becomes the starting label, so a
            // rebuild for a new size keeps the current page's first subject instead of going back
            // to 1.
            if (tblSubjectIndex != null)
            {
                if (tblSubjectIndex.Rows.Count > 0)
                {
                    firstIndex = Convert.ToInt32(tblSubjectIndex.Rows[0][0]);
                }
                tblSubjectIndex.Dispose();
            }
            grid.Columns.Clear();
            tblSubjectIndex = new DataTable();
            tblSubjectIndex.Clear();

            List<DataGridViewColumn> lc = new List<DataGridViewColumn>();
            int i = 0;
            for (; i < columnCount; i++)
            {
                string columnName = "col" + i.ToString();
                // Each link column is read-only, 35 pixels wide and bound by name to an int column
                // of the same name in tblSubjectIndex; visited-state tracking is off so labels
                // stay black until styled.
                DataGridViewLinkColumn c = new DataGridViewLinkColumn();
                c.LinkColor = Color.Black;
                c.DataPropertyName = columnName;
                c.HeaderText = "";
                c.LinkBehavior = LinkBehavior.HoverUnderline;
                c.VisitedLinkColor = Color.Black;
                c.Width = labWidth;
                c.Name = columnName;
                c.ReadOnly = true;
                c.Resizable = DataGridViewTriState.True;
                c.TrackVisitedState = false;
                lc.Add(c);
                tblSubjectIndex.Columns.Add(columnName, typeof(int));
            }

            // labelCount is rowCount times columnCount, so the remainder is zero and lineCount
            // equals rowCount.
            int lineCount = (labelCount / columnCount) + ((labelCount % columnCount) == 0 ? 0 : 1);
            int index = 0;
            for (; index < lineCount; index++)
            {
                DataRow cr = tblSubjectIndex.NewRow();

                for (int j = 0; j < tblSubjectIndex.Columns.Count; j++)
                {
                    // Numbers run row by row from firstIndex; with 5 columns, firstIndex 1 and 17
                    // subjects, the fourth row holds 16 and 17 and its last three cells stay
                    // DBNull, shown as empty labels.
                    int subjectNo = index * tblSubjectIndex.Columns.Count + j + firstIndex;
                    if (subjectNo > dvList.Count)
                    {
                        continue;
                    }
                    cr[j] = subjectNo;
                }
                tblSubjectIndex.Rows.Add(cr);
            }
            tblSubjectIndex.AcceptChanges();
            grid.Columns.AddRange(lc.ToArray());
            grid.DataSource = tblSubjectIndex;
        }

        /// <summary>
        /// 数据变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tblsubjects_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only edits to existing rows are handled; adds and deletes are ignored, and any
            // exception from styling or counting is swallowed.
            if (e.Action == DataRowAction.Change)
            {
                //设置单次答题方式下的状态变更
                try
                {
                    // Passing true colors the label by the row's IsCorrect value as well as by
                    // whether it has an answer.
                    SetGridResultCellStyle(e.Row, true);
                    CalcSubjectCountInSingleMode();
                }
                catch { }
            }
        }

        /// <summary>
        /// 统计单次答题情况
        /// </summary>
        private void CalcSubjectCountInSingleMode()
        {
            // Answered means tblList rows with a non-null IsCorrect, narrowed by dvList's
            // RowFilter when one is set, so answered and total are counted over the same subjects.
            int j = tblList.Select("IsCorrect is not null" + (dvList.RowFilter.Length > 0 ? " and " + dvList.RowFilter : "")).Length;
            int t = dvList.Count;
            lblTotalCount.Text = t.ToString() + "道"; //显示总数

            //显示已做数
            lblFinishCount.Text = j.ToString() + "道";

            // Unanswered is total minus answered.
            lblUndoCount.Text = (t - j).ToString() + "道";   //显示未答
        }

        /// <summary>
        /// 设置当前焦点边框
        /// </summary>
        /// <param name="cell"></param>
        private void SetGridCurrentCellStyle(DataGridViewCell cell)
        {
            // Highlights the label under the focused cell; only unanswered subjects change, so
            // answered labels keep their result colors.
            SetGridEmptyCellStyle(cell.RowIndex, cell.ColumnIndex, true);
        }

        private void SetGridEmptyCellStyle(int r, int c, bool selected)
        {
            int sn = 0;
            try
            {
                // Empty label cells hold DBNull, whose string is empty, so they are skipped; a
                // null value throws and the catch ignores it.
                if (grid[c, r].Value.ToString().Length > 0)
                {
                    //取出当前标签对应的试题
                    sn = Convert.ToInt32(grid[c, r].Value) - 1;
                    if (dvList[sn]["ExamResult"].ToString().Length == 0)
                    {
                        DataGridViewLinkCell cell = grid[c, r] as DataGridViewLinkCell;
                        // Selected gives the orange focus color; false resets the cell to
                        // transparent.
                        Color backColor = (selected ? Color.FromArgb(255, 174, 64) : Color.Transparent);
                        cell.Style.BackColor = backColor;
                        cell.Style.SelectionBackColor = backColor;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 用于设置一个答案单元格的颜色
        /// </summary>
        /// <param name="dr"> </param>
        /// <param name="checkCorrect"></param>
        private void SetGridResultCellStyle(DataRow dr, bool checkCorrect)
        {
            // -1 means the row is not on the page the grid is showing, so no label is restyled.
            int r = GetDataRowIndexOfDataView(dr);
            if (r == -1)
            { return; }

            string ResultFlag = dr["ExamResult"].ToString();

            // Despite its name, this holds the number of the first label on the page.
            int gidRowCount = Convert.ToInt32(grid.Rows[0].Cells[0].Value);
            // Converts the dvList index to a slot on the page: with first label 21, dvList index
            // 23 gives slot 3, which with 5 columns is row 0, column 3, the cell showing 24.
            r = r - gidRowCount + 1;
            int row = r / grid.ColumnCount;
            int column = r % grid.ColumnCount;
            // IsCorrect is read only when checkCorrect is true; with checkCorrect false an
            // answered label always gets the correct color.
            SetGridCellStyle(row, column, (ResultFlag.Length > 0), (!checkCorrect || Convert.ToBoolean(dr["IsCorrect"])));
        }
        private void SetGridCellStyle(int r, int c, bool hadAnswer, bool correct)
        {
            DataGridViewLinkCell cell = grid.Rows[r].Cells[c] as DataGridViewLinkCell;
            if (cell == null)
            { return; }

            // An answered label gets a transparent link color so that only its background color
            // shows; an unanswered label keeps black text on a transparent background.
            Color linkColor = (hadAnswer ? Color.Transparent : Color.Black);
            cell.LinkColor = linkColor;
            cell.VisitedLinkColor = linkColor;

            Color backColor = Color.Transparent;
            if (hadAnswer)
            {
                // RGB 61,174,242 marks a correct answer and 243,35,35 an incorrect one.
                if (correct) { backColor = Color.FromArgb(61, 174, 242); } else { backColor = Color.FromArgb(243, 35, 35); }
            }

            cell.Style.BackColor = backColor;
            cell.Style.SelectionBackColor = backColor;
        }

        /// <summary>
        /// 本逻辑依赖于数据视图最终序号为1开始以及索引标签当前以1开始
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private int GetDataRowIndexOfDataView(DataRow dr)
        {
            //分页编号,对应于索引标签当前显示
            int tmpPageIndex = Convert.ToInt32(grid.Rows[0].Cells[0].Value) - 1;
            //当前页标签数
            int curPageSubjectCount = grid.RowCount * grid.ColumnCount;
            // Matches on PigeonholeIndex, scanning only the current page's slots, starting from
            // the dvList index of the first label, which is that label's number minus 1.
            int pigeonholeIndex = Convert.ToInt32(dr["PigeonholeIndex"]);

            //对当前页标签的循环，查找结果对应的dataview行索引
            for (int i = 0; i < curPageSubjectCount; i++)
            {
                int tmpSubjectIndex = i + tmpPageIndex;
                // Empty slots at the end of the last page have no dvList row.
                if (tmpSubjectIndex >= dvList.Count)
                {
                    continue;
                }
                // The first slot with the same PigeonholeIndex wins.
                if (Convert.ToInt32(dvList[tmpSubjectIndex].Row["PigeonholeIndex"]) == pigeonholeIndex)
                { return tmpSubjectIndex; }
            }
            return -1;
        }

        /// <summary>
        /// 选择题列表
        /// </summary>
        /// <param name="index"></param>
        private void FetchSubjectByIndex(int index, bool reloadSubject)
        {
            // For example, page size 20, 5 columns and index 47 give page 2 starting at 40 with
            // offset 7, so row 1, column 2 becomes the current cell.
            int pageIndex = index / _tmpPageSize;
            int initRowIndex = pageIndex * _tmpPageSize;
            int offsetPageIndex = (index - initRowIndex);
            int columns = grid.ColumnCount;
            // The page changes only when the target is on another page, and reloadSubject is
            // passed on to MoveToPage.
            if (pageIndex != _pageIndex)
            { MoveToPage(pageIndex, reloadSubject); }

            int i = offsetPageIndex / columns;
            int j = offsetPageIndex % columns;
            grid.CurrentCell = grid.Rows[i].Cells[j];

            // Loads only the subject at index, given as both start and end.
            if (reloadSubject)
            { LoadCurPageSubjuctList(index, index); }
        }

        /// <summary>
        /// 向前移动一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMovePreSubject_Click(object sender, EventArgs e)
        {
            try
            {
                // With no grid or no selected label there is no position to move from.
                if (grid == null || grid.CurrentCell == null)
                { return; }
                // The first subject has no predecessor.
                if (_curSubjectIndex == 0)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex - 1, true);
            }
            catch
            { }
        }

        /// <summary>
        /// 向后移动一题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMoveNextSubject_Click(object sender, EventArgs e)
        {
            try
            {
                if (grid == null || grid.CurrentCell == null)
                { return; }
                // Stops at the last index, dvList.Count - 1; an empty view gives -1, so it also
                // stops.
                if (_curSubjectIndex >= dvList.Count - 1)
                {
                    return;
                }
                FetchSubjectByIndex(_curSubjectIndex + 1, true);
            }
            catch
            { }
        }

        private void SubjectShowPanel_old_Load(object sender, EventArgs e)
        {

        }
    }


}

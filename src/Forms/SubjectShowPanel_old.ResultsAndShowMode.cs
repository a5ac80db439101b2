/*
 * Switches the subject panel between single-question mode, which shows an index panel, and paged
 * mode, which hides it. The panel also builds a per-type score summary and creates the index grid
 * whose cell selection loads a subject. Setting IsSingleModule stores the flag and calls
 * ChangeShowModle. In single mode that method sizes the index panel, makes sure tblList has a
 * completeFlag column, builds the index labels and attaches tblsubjects_RowChanged; in paged mode
 * it hides the panel and detaches the handler. BuildExamResultTable checks each row with
 * CheckAnswerIsCorrect and can write right and wrong flags through dalHelper inside one
 * transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.Entity;
using TALVITOR.ExamClient.UICommon;
using TALVITOR.ExamClient.UICommon.SubjectWidgets;
using TALVITOR.ExamClient.UICommon.SubjectWidgets.SingleModle;
using TALVITOR.Utility.Extensions;
using ComponentFactory.Krypton.Toolkit;
using System.Linq;
using TALVITOR.Utility.Logger;
using TALVITOR.BLLClient;
using HtmlRenderer.Controls;
using HtmlRenderer;

namespace TALVITOR.ExamClient.Forms
{
	public partial class SubjectShowPanel_old : UserControl
	{
		/// <summary>
		/// Any exception thrown while switching layouts is swallowed by the setter, so the new flag
		/// value is kept even if ChangeShowModle stops partway.
		/// </summary>
		[DefaultValue(false)]
		public bool IsSingleModule
		{
			get
			{
				return _isSingleModle;
			}
			set
			{
                _isSingleModle = value;
                try
                {
                    ChangeShowModle();
                }
                catch (Exception)
                {
                }
            }
        }

		void ChangeShowModle()
		{
			// Both branches finish with InitPages, so the pages are rebuilt only after the index
			// panel has been shown or hidden.
			if (_isSingleModle)
			{
				SetSingleModeForms();
				InitPages();
			}
			else
			{
				panSubjectIndex.Visible = false;
				// Paged mode has no index labels, so the row-change handler that single mode
				// attaches is removed again.
				tblList.RowChanged -= new DataRowChangeEventHandler(tblsubjects_RowChanged);
				InitPages();
			}
		}
		/// <summary>
		/// The index panel is 165 wide when the control is wider than 700, and 135 otherwise.
		/// </summary>
		void SetSingleModeForms()
		{
			//检测，如果切换到单题模式
			if (this.Width > 700)
			{
				panSubjectIndex.Width = 165;
			}
			else
			{
				panSubjectIndex.Width = 135;
			}

			// With no tblList, the panel is still made visible but gets no index labels and no
			// row-change handler.
			if (tblList != null)
			{
				// This check lets the mode be switched repeatedly, because adding a second column
				// with the same name would throw.
				if (!tblList.Columns.Contains("completeFlag"))
				{
					tblList.Columns.Add("completeFlag", typeof(bool));
				}

				BuildSubjectsIndexLabel();
				// In single mode the index labels track completion, so the row-change handler that
				// recolours them and updates the counts is attached here.
				tblList.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);
			}

            panSubjectIndex.Visible = true;
		}



		/// <summary>
		/// 判断用户做的题目是否正确
		/// </summary>
		/// <param name="tblSubject">题型子集（如单选题集，多选题集等）</param>
		/// <param name="updateWrongFlagForDB">是否更新是非错题到数据库（错题本逻辑需要用到）</param>
		/// <returns>某次考试/某场次中，不同大题的结果集</returns>
		public DataTable BuildExamResultTable(System.Data.DataTable tblSubject, bool updateWrongFlagForDB)
		{
			// The result holds one row per subject type that has at least one row in tblSubject.
			DataTable tblResult = new DataTable();
            tblResult.Columns.Add("resultname", typeof(string));  //大题名称
            tblResult.Columns.Add("totalCount", typeof(int));     //该大题FormItem总数
            tblResult.Columns.Add("rigthCount", typeof(int));     //该大题正确FormItem总数
            tblResult.Columns.Add("wrongCount", typeof(int));     //该大题错误FormItem总数
			tblResult.Columns.Add("percent", typeof(int));        //该大题正确率

			// The data helper is created on first use and then reused on later calls.
			if (dalHelper == null)
			{
				dalHelper = new CourseHelper();
			}

			// A transaction is opened only when flags will be written, and it is committed or
			// rolled back below.
			if (updateWrongFlagForDB)
			{
				dalHelper.BeginTransaction();
			}

			try
			{
				// Types 0 to 6 are scanned in order, and a type with no matching rows gets no
				// result row, so totalCount is never zero in a stored row.
				for (int i = 0; i <= 6; i++)
				{
					DataRow[] rows = tblSubject.Select("subjecttype=" + i);

					if (rows.Length == 0) continue;

					DataRow rTiXin = tblResult.NewRow();
					string rName = "";
					int totalCount = rows.Length, rCount = 0, wCount = 0;
					// A type value that matches no case leaves rName empty, and the row is still
					// added with only the count text.
					switch ((SubjectType)i)
					{
						case SubjectType.单选题:
							rName = "单选题";
							break;
						case SubjectType.多选题:
							rName = "多选题";
							break;
						case SubjectType.填空题:
							rName = "填空题";
							break;
						case SubjectType.不定项选择:
							rName = "不定项选择";
							break;
						case SubjectType.判断题:
							rName = "判断题";
							break;
						case SubjectType.简答题:
							rName = "简答题";
							break;
						case SubjectType.简单计算题:
							rName = "简单计算题";
							break;
						default:
							break;
					}

					// For example, 5 single-choice rows give "单选题 设[5]题，您答对", and the count of
					// right answers is kept in its own column.
					rTiXin["resultname"] = rName + " 设[" + totalCount + "]题，您答对"; //大题名称
					rTiXin["totalCount"] = totalCount;

					foreach (DataRow row in rows)
					{
						// For a correct answer the stored wrong flag is cleared through
						// SetExamWrongFlagNull; for a wrong answer it is set through
						// SetExamIsWrongFlag, keyed by subjectid.
						if (CheckAnswerIsCorrect(row))
						{
							//正确的题
							rCount++;
							if (updateWrongFlagForDB)
							{
								dalHelper.SetExamWrongFlagNull(Convert.ToInt32(row["subjectid"]), false);
							}
						}
						else
						{
							//错误的题
							wCount++;
							if (updateWrongFlagForDB)
							{
								dalHelper.SetExamIsWrongFlag(Convert.ToInt32(row["subjectid"]));
							}
						}
					}

					// Integer division truncates, so 2 right out of 3 gives 66, not 67.
					int percent = totalCount > 0 ? rCount * 100 / totalCount : 0;

					rTiXin["rigthCount"] = rCount;
					rTiXin["wrongCount"] = wCount;
					rTiXin["percent"] = percent;

					tblResult.Rows.Add(rTiXin);
				}

				// The commit runs only after every type has been processed, so all flag writes are
				// saved together.
				if (updateWrongFlagForDB)
				{
					dalHelper.Commit();
				}
			}
			catch (Exception)
			{
                // On any failure the flag writes are rolled back, and the exception is rethrown to
                // the caller.
                if (updateWrongFlagForDB)
                {
                    dalHelper.Rollback();
                }
				throw;
			}


			// AcceptChanges marks the built rows as Unchanged before the table is returned.
			tblResult.AcceptChanges();

			return tblResult;
		}

        /// <summary>
        /// Entries are scanned in list order, and the first one with a real id and an index of 0 or
        /// more is returned.
        /// </summary>
        public SubjectShowItem GetCurSubjectInPanelView()
        {
            int i = 0;
            // Returns null when no entry has a real id and a non-negative index.
            while(i < subjectList.Count)
            {
                if (subjectList[i].SubjectID != -1 && subjectList[i].SubjectIndex >= 0)
                {
                    return subjectList[i];
                }

                i++;
            }

            return null;
        }


        #region SubjectPanel页面

        /// <summary>
        /// The index grid is read-only, has no headers and is anchored on all sides. Location is
        /// assigned twice and the final value is (10, 35). The width is the panel width minus twice
        /// the left offset, so a 165-wide panel gives a 145-wide grid.
        /// </summary>
        private void BuildGrid()
        {
            this.grid = new KryptonDataGridView();
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeColumns = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.RowHeadersWidth = 20;
            this.grid.ColumnHeadersVisible = false;
            this.grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom
                        | AnchorStyles.Left
                        | AnchorStyles.Right;
            this.grid.Location = new System.Drawing.Point(20, 10);
            this.grid.Margin = new Padding(0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.grid.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid.RowTemplate.Height = 30;
            this.grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.grid.Location = new System.Drawing.Point(10, 35);
            this.grid.Size = new System.Drawing.Size(this.panSubjectIndex.Width - 2 * this.grid.Left, panSubjectIndex.Height - this.grid.Top);
            this.grid.StateCommon.Background.Color1 = Color.White;
            this.grid.StateCommon.BackStyle = PaletteBackStyle.ControlCustom1;
            this.grid.StateCommon.HeaderRow.Content.Padding = new Padding(0);
            this.grid.StateCommon.HeaderRow.Content.TextH = PaletteRelativeAlign.Center;
            this.grid.StateCommon.HeaderRow.Content.TextV = PaletteRelativeAlign.Center;
            this.grid.StateSelected.DataCell.Content.Color1 = Color.DimGray;
            this.grid.StateNormal.DataCell.Back.Color1 = Color.WhiteSmoke;
            this.grid.StateNormal.DataCell.Back.Color2 = Color.WhiteSmoke;
            this.grid.StateNormal.DataCell.Content.Color1 = Color.DimGray;
            this.grid.Resize += new EventHandler(grid_Resize);
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            this.grid.CellLeave += new DataGridViewCellEventHandler(grid_CellLeave);
            this.panSubjectIndex.Controls.Add(this.grid);
        }
        /// <summary>
        /// The highlight on the previously selected cell is cleared first, then the new cell is
        /// highlighted and its subject is loaded.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (beforeCell != null)
                {
                    SetGridEmptyCellStyle(beforeCell.RowIndex, beforeCell.ColumnIndex, false);
                }

                var newCell = grid.CurrentCell;
                var subject = 0;
                // Empty cells are ignored and leave beforeCell unchanged, so the next selection
                // still resets the last real cell.
                if (newCell != null && Convert.ToString(newCell.Value).Length > 0)
                {
                    SetGridEmptyCellStyle(newCell.RowIndex, newCell.ColumnIndex, true);
                    // Cells show 1-based numbers, so the value is made zero-based: a cell showing
                    // "3" loads subject 2, which is passed as both the start and the end of the
                    // range.
                    subject = Convert.ToInt32(newCell.Value) - 1;
                    LoadCurPageSubjuctList(subject, subject);
                    beforeCell = newCell;
                }
            }
            catch
            {
            }
        }

        private void grid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        #endregion
    }
}

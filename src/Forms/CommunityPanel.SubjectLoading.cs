/*
 * Loads questions for the chapter tree selection. LoadSubject builds query text in SQL from
 * GetText fragments, the selected node and tblChapter, the course and the date radio buttons.
 * Then, depending on showpanel, it either binds the table from dalHelper.GetPubCollectSubject to
 * grid, or turns grid rows into a value list for subjectShowPanel1.LoadSubjects.
 * LoadSubjectContext fills txtSubjectContext for one grid row and uses its Tag to avoid reloading
 * the same row. The remaining handlers forward zoom, retest and completion to subjectShowPanel1
 * and keep the show-answer button in step with its ShowAllAnswer flag.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CL.Utility;
using System.Diagnostics;
using CL.Entity;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.Forms;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Forms
{
    public partial class CommunityPanel : UserControl
    {
        /// <summary>
        /// 加载节点下的全部试题
        /// </summary>
        /// <param name="node"></param>
        public void LoadSubject(TreeNode node)
        {
            string SQL;
            DataRow row;
            DataRow[] rows;

            //构建节点ID列表
            StringBuilder nodeIDList;
            DataTable SubjectTable;
            DataTable dt;
            Boolean isChanged;
            StringBuilder wherestr;

            // This default text is built from the course id alone and is used for a null or root
            // node; the node branch below replaces it.
            SQL = GetText(36864) + _courseid.ToString();

            // Level 0 is the root, so only deeper nodes narrow the query.
            if (node != null && node.Level > 0)
            {
                #region 加载目录下关键点
                // A leaf node uses its own Tag as the single value.
                if (node.Nodes.Count <= 0)
                {
                    SQL = GetText(36930) + node.Tag.ToString();
                }
                else
                {
                    // A parent node is looked up in tblChapter by its Tag; if it is not found the
                    // method returns and the grid keeps its old contents.
                    row = tblChapter.Rows.Find(node.Tag);
                    if (row == null)
                        return;
                    // Filters tblChapter with text built from node.Name and a column of the found
                    // row. Several matches are joined with a separator text into one list. Exactly
                    // one match uses the single-value form, and no match ends the method.
                    rows = tblChapter.Select(GetText(19914) + node.Name + GetText(32564) + row[GetText(12806)].ToString());
                    if (rows.Length > 1)
                    {
                        //构建目录下全部的ID列表
                        nodeIDList = new StringBuilder();
                        foreach (DataRow subjectRow in rows)
                        {
                            if (nodeIDList.Length > 0)
                                nodeIDList.Append(GetText(17164));
                            nodeIDList.Append(subjectRow[GetText(638)].ToString());
                        }
                        SQL = GetText(36892) + nodeIDList.ToString() + GetText(952);
                    }
                    else if (rows.Length == 1)
                    {
                        SQL = GetText(36930) + rows[0][GetText(638)].ToString();
                    }
                    else
                    {
                        return;
                    }
                }
                #endregion
            }

            // For course type 0, a further condition using the course id and
            // dalHelper.GetUserIDList(true) is appended.
            if (_coursetype == 0)
            {
                SQL = SQL + GetText(36964) + _courseid.ToString() + GetText(916) + dalHelper.GetUserIDList(true) + GetText(952);
            }

            // The first date option adds nothing. Every other option appends a joiner text and one
            // date bound in the same format: today for option 1, today minus 3 days for option 2,
            // and today minus 7 days for options 3 and 4. Options 3 and 4 differ only in the text
            // placed before the date.
            if (!rgCollectDate0.Checked)
            {
                SQL = SQL + GetText(762);
                if (rgCollectDate1.Checked)
                {
                    SQL = SQL + GetText(37118) + dalHelper.GetDateString(DateTime.Now.ToString(GetText(1290)));
                }
                else if (rgCollectDate2.Checked)
                {
                    SQL = SQL + GetText(37118) + dalHelper.GetDateString(DateTime.Now.AddDays(-3).ToString(GetText(1290)));
                }
                else if (rgCollectDate3.Checked)
                {
                    SQL = SQL + GetText(37118) + dalHelper.GetDateString(DateTime.Now.AddDays(-7).ToString(GetText(1290)));
                }
                else if (rgCollectDate4.Checked)
                {
                    SQL = SQL + GetText(37152) + dalHelper.GetDateString(DateTime.Now.AddDays(-7).ToString(GetText(1290)));
                }
            }

            // Panel 0 shows the list in grid; rbShowType0 selects mode 0, anything else selects
            // mode 1.
            if (showpanel == 0)
            {
                SubjectTable = dalHelper.GetPubCollectSubject(rbShowType0.Checked ? 0 : 1, SQL);

                // Rebinding is skipped when the new table has the same row count and the same
                // GetText(614) value at every position. This keeps the current selection and the
                // shown text. For example, old values 5,7 and new 5,7 return early, while new 5,8
                // rebinds.
                if (grid.DataSource != null)
                {
                    dt = grid.DataSource as DataTable;
                    if (dt.Rows.Count == SubjectTable.Rows.Count)
                    {
                        isChanged = false;
                        for (Int32 j = 0; j < SubjectTable.Rows.Count; j++)
                        {
                            if (Convert.ToInt32(SubjectTable.Rows[j][GetText(614)]) != Convert.ToInt32(dt.Rows[j][GetText(614)]))
                            {
                                isChanged = true;
                                break;
                            }
                        }
                        if (!isChanged)
                            return;
                    }
                }

                // Each value in column GetText(958) is rewritten in place with Convert.ToString
                // before the table is bound.
                foreach (DataRow subjectRow in SubjectTable.Rows)
                {
                    subjectRow[GetText(958)] = Convert.ToString(subjectRow[GetText(958)]);
                }

                // Clearing Tag matters because LoadSubjectContext compares against it to skip
                // reloading a row.
                this.txtSubjectContext.Text = string.Empty;
                this.txtSubjectContext.Tag = null;
                this.grid.DataSource = SubjectTable;
                this.lblTotalCount.Text = SubjectTable.Rows.Count.ToString() + GetText(17216);
                return;
            }

            // Panels 1 and 2 discard the text built above and rebuild it from grid. Panel 1 takes
            // every row, and panel 2 takes only rows whose GetText(19052) cell is true. For
            // example, with rows 3,4,9 where only 4 is checked, panel 1 lists 3,4,9 and panel 2
            // lists 4.
            if (showpanel == 1 || showpanel == 2)
            {
                SQL = string.Empty;
                wherestr = new StringBuilder();
                for (Int32 i = 0; i < grid.Rows.Count; i++)
                {
                    if (showpanel == 1 || Convert.ToBoolean(grid[GetText(19052), i].Value))
                    {
                        if (wherestr.Length > 0)
                            wherestr.Append(GetText(17164));
                        wherestr.Append(grid[GetText(614), i].Value.ToString());
                    }
                }
                // When no row was chosen, a fixed fallback text is used instead of an empty list.
                if (wherestr.Length > 0)
                {
                    SQL = SQL + GetText(37184) + wherestr.ToString() + GetText(952);
                }
                else
                {
                    SQL = GetText(37218);
                }
            }
            else if (showpanel == 3)
            {
                // Panel 3 appends only the current row's value to the text built above; with no
                // current row that text is passed on unchanged.
                if (this.grid.CurrentRow != null && this.grid.CurrentRow.Index >= 0)
                {
                    SQL = SQL + GetText(20284) + grid[GetText(614), grid.CurrentRow.Index].Value.ToString();
                }
            }

            // Every showpanel value except 0 ends here. A suffix text is appended, and afterwards
            // the answer button is synced with ShowAllAnswer.
            subjectShowPanel1.LoadSubjects(SQL + GetText(8464));
            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// 加载当前行的题干
        /// </summary>
        /// <param name="rowIndex"></param>
        void LoadSubjectContext(Int32 rowIndex)
        {
            // A value of 0 means there is nothing to load. A value equal to txtSubjectContext.Tag
            // means this row is already shown, so no query is made.
            Int32 currentRowID = Convert.ToInt32(grid[GetText(614), rowIndex].Value);
            if (currentRowID == 0)
                return;
            if (currentRowID == Convert.ToInt32(txtSubjectContext.Tag))
                return;
            // Only the first returned row is used. The box shows two of its columns joined by a
            // separator text, and Tag records the row value for the next call's check.
            DataTable subjectRow = dalHelper.GetSubjectContext(currentRowID);
            if (subjectRow.Rows.Count == 0)
                return;
            var row = subjectRow.Rows[0];
            this.txtSubjectContext.Text = Convert.ToString(row[GetText(958)]) + GetText(23550) + Convert.ToString(row[GetText(974)]);
            this.txtSubjectContext.Tag = currentRowID;
        }


        /// <summary>
        /// 章节目录发生选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tlChapter_AfterSelect(Object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Load errors are shown in a message box instead of escaping the tree event.
            try
            {
                LoadSubject(e.Node);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, GetText(9340));
            }
        }

    
        /// <summary>
        /// 界面缩小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            // Zoom failures in the question view are ignored.
            try
            {
                subjectShowPanel1.ZoomOut();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 界面放大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                subjectShowPanel1.ZoomIn();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 计算器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lnkCalc_LinkClicked(object sender, EventArgs e)
        {
            Process.Start(GetText(8756));
        }
        /// <summary>
        /// 完成考核
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCompleteTest_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the answer table for the current question index, with true as the second
                // argument, and passes it to frmCompleteSubject.
                var dt = this.subjectShowPanel1.GetAnswerInfo(this.subjectShowPanel1.CurrentSubjectIndex, true);

                TALVITOR.ExamClient.Subject.frmCompleteSubject frmComplete;
                        frmComplete = new frmCompleteSubject(dt, true);

                // If the form is already disposed right after construction, nothing is shown.
                if (frmComplete.IsDisposed)
                {
                    return;
                }
                // OK turns on all answers in the question view; any other result switches back to
                // the subject panel. Any exception in this handler is swallowed.
                if (frmComplete.ShowDialog() == DialogResult.OK)
                {
                    //提交成功，
                    subjectShowPanel1.ShowAllAnswer = true;
                }
                else
                {
                    //提交失败，强制考核情况下
                    ShowPanel(ConstInformation.ShowPanel.SubjectPanel);
                }


            }
            catch
            { }
        }
        /// <summary>
        /// 显示全部解析按钮单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lnkShowAllAnswer_Click(object sender, EventArgs e)
        {
            // Flips ShowAllAnswer, then lets the button image and text follow the new state.
            if (subjectShowPanel1.ShowAllAnswer)
            {
                //关闭解析
                subjectShowPanel1.ShowAllAnswer = false;
            }
            else
            {
                subjectShowPanel1.ShowAllAnswer = true;
            }

            SetShowAnswerButtonStatus();
        }

        /// <summary>
        /// 设置显示解析按钮的状态
        /// </summary>
        private void SetShowAnswerButtonStatus()
        {
            // While answers are shown, the button offers hiding them with the HideAnswer image;
            // otherwise it offers showing them.
            if (subjectShowPanel1.ShowAllAnswer)
            {
                btnShowAllAnswer.Values.Image = Properties.Resources.HideAnswer;
                btnShowAllAnswer.Text = GetText(8768);
            }
            else
            {
                btnShowAllAnswer.Values.Image = Properties.Resources.ShowAnswer;
                btnShowAllAnswer.Text = GetText(8780);
            }

        }

        /// <summary>
        /// 重考单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnReTest_Click(object sender, EventArgs e)
        {
            // The retest runs only after the user answers Yes to the confirmation.
            if (MessageHelper.ShowQuestion(GetText(20320), GetText(8844)) == DialogResult.Yes)
            {
                subjectShowPanel1.ReTest();
            }
        }

    }
}

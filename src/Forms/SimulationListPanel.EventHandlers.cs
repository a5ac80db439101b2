using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;
using System.Drawing;
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.SerialCode;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 模拟考试列表界面
    /// </summary>
    public partial class SimulationListPanel : UserControl
    {
        /// <summary>
        /// 单元格单击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex < 0)
            {
                return;
            }

            try
            {
                if (grid.Columns[e.ColumnIndex].Name == "coplist")
                {
                    // With a chapter selected this column starts a system exam and ignores the
                    // clicked row. Only without a chapter selection does it open the row's paper,
                    // found by its id in ipaperid.
                    if (tlChapterList.SelectedCells.Count > 0)
                    {
                        StartSystemExam();

                        return;
                    }

                    BeginSimulationExam(Convert.ToInt32(grid["ipaperid", e.RowIndex].Value), 0);

                    return;
                }

                if (grid.Columns[e.ColumnIndex].Name == "gcDrop")
                {
                    if (MessageBox.Show("确定要删除试卷【" + grid["cpapername", e.RowIndex].Value.ToString() + "】吗？", "删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        dalHelper.UpdateLastExamTime(Convert.ToInt32(grid["ipaperid", e.RowIndex].Value));

                        grid.Rows.RemoveAt(e.RowIndex);

                        // An empty grid is hidden instead of being shown with no rows.
                        if (grid.Rows.Count == 0)
                        {
                            grid.Visible = false;
                        }
                    }
                }
            }
            catch
            {
                // Any failure in either branch, such as an empty cell or an id that cannot be
                // converted, ends up here.
                MessageBox.Show("请选择试卷", "设置提示");
            }
        }

        /// <summary>
        /// 单元格单击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridExamed_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string repStatus = string.Empty;

            if (e.RowIndex < 0)
            {
                return;
            }

            if (e.ColumnIndex < 0)
            {
                return;
            }

            try
            {
                repStatus = gridExamed[e.ColumnIndex, e.RowIndex].Value.ToString();

                // The action is chosen from the clicked cell's displayed text, so renaming these
                // captions in the grid stops the matching case from firing. Text that matches no
                // case does nothing.
                switch (repStatus)
                {
                    case "考试报告":

                        // The second argument selects the mode: 2 for the report, 1 for redoing
                        // it, 3 for resuming an unfinished exam.
                        BeginSimulationExam(Convert.ToInt32(gridExamed["ipaperid1", e.RowIndex].Value), 2);

                        break;

                    case "报告重做":

                        BeginSimulationExam(Convert.ToInt32(gridExamed["ipaperid1", e.RowIndex].Value), 1);

                        break;

                    case "考试未完成":

                        BeginSimulationExam(Convert.ToInt32(gridExamed["ipaperid1", e.RowIndex].Value), 3);

                        break;

                    case "删除":

                        // The paper is identified by ipaperid1 and named from cpapername1 in this
                        // grid, not ipaperid and cpapername as in grid.
                        if (MessageBox.Show("确定要删除试卷【" + gridExamed["cpapername1", e.RowIndex].Value.ToString() + "】吗？", "删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            dalHelper.UpdateLastExamTime(Convert.ToInt32(gridExamed["ipaperid1", e.RowIndex].Value));

                            // The row is removed only after UpdateLastExamTime returns. If it
                            // throws, the catch below runs and the row stays.
                            gridExamed.Rows.RemoveAt(e.RowIndex);
                        }

                        break;
                }

            }
            catch
            {
                // The clicked cell's text becomes the caption. It stays empty if reading the cell
                // itself failed.
                MessageBox.Show("请选择试卷", repStatus);
            }
        }

        /// <summary>
        /// chk Do checked changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.chkDo.Checked)
                {

                    LoadPaperListNoExam();
                }
                else
                {
                    LoadPaperListExamed();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// lnk Change District link click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {

                frmSelectDistrict frm = new frmSelectDistrict(false);

                // A dialog that is already disposed is not shown, because ShowDialog on a disposed
                // form would throw.
                if (frm.IsDisposed)
                {
                    return;
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The chapters are reloaded with the current course only after the user
                    // confirms a region.
                    LoadChapter(_courseId, _courseType);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// btn Continue click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (_courseType > 0) CreatePaper();

            // The warning is hidden after CreatePaper returns, whatever its result.
            picWarning.Visible = false;
        }

        /// <summary>
        /// btn Regist click event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            try
            {

                // The course rule from dalHelper is passed to the register dialog as a string, so
                // the cast throws if it returns another type. The catch below then shows that
                // message.
                frmRegister frm = new frmRegister(_courseId, (string)dalHelper.GetRuleById(_courseId));

                if (frm.IsDisposed)
                {
                    return;
                }

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The course is opened again with its new registration; when that fails the home page is shown.
                    if (Program.frmm.SelectCourse(_courseId) != 1)
                    {
                        Program.frmm.ShowHomePage();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "绑定题库");
            }
        }

        /// <summary>
        /// lnk Back mouse enter event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        /// <summary>
        /// lnk Back mouse leave event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 0);
        }

        /// <summary>
        /// lnk Back mouse down event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 2);
        }

        /// <summary>
        /// lnk Back mouse up event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        /// <summary>
        /// Sets the Button image.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="status">The status.</param>
        private void SetButtonImage(object sender, int status)
        {
            string strName = string.Empty;
            Image imgBack = null;

            try
            {
                KryptonLinkLabel lnk = sender as KryptonLinkLabel;

                if (lnk == null)
                {
                    return;
                }

                strName = lnk.Name;

                if (strName.Length == 0)
                {
                    return;
                }

                // Status 0 (mouse leave) keeps the bare name and so picks the resting image; 1 is
                // hover and 2 is pressed.
                switch (status)
                {
                    case 1:

                        strName += "_MouseOver";
                        break;

                    case 2:

                        strName += "_Down";
                        break;
                }

                // The resource is looked up by the link's own Name plus a suffix, so each link
                // needs images named "<Name>", "<Name>_MouseOver" and "<Name>_Down". A missing
                // image leaves the current one in place rather than clearing it.
                imgBack = Properties.Resources.ResourceManager.GetObject(strName) as Image;

                if (imgBack == null)
                {
                    return;
                }

                lnk.Values.Image = imgBack;
            }
            catch
            {

            }
        }

        /// <summary>
        /// tl Chapter List select index changed event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlChapterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // The checkbox caption and the create button depend on whether a chapter is
                // selected. Set them before reloading so the list matches the new mode.
                if (this.tlChapterList.SelectedCells.Count > 0)
                {
                    this.chkDo.Text = "未完成考试";
                    btnCreatePaper.Visible = false;
                }
                else
                {
                    this.chkDo.Text = "未完成试卷";
                    btnCreatePaper.Visible = true;
                }

                // The same Checked test as chkDo_CheckedChanged: checked lists unfinished papers,
                // unchecked lists finished ones.
                if (this.chkDo.Checked)
                {
                    this.LoadPaperListNoExam();
                }
                else
                {
                    this.LoadPaperListExamed();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "章节树");
            }
        }

        /// <summary>
        /// Releases the resources used by this <see cref="T:System.Windows.Forms.Control"></see>.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

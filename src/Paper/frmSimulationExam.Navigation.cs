/*
 * Drives navigation in the simulation exam form: leaving the exam, jumping from an answer-sheet
 * grid cell to a question, scrolling the question list with the keyboard, and printing the paper.
 * The key handler and the grid click both act on subjectShowPanel1's subjectList, and MoveScroll
 * is the shared path that converts a step into a clamped scroll position.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Entity;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Forms;
using System.Drawing.Imaging;

namespace TALVITOR.ExamClient.Paper {
    /// <summary>
    /// 模拟考试
    /// </summary>
    public partial class frmSimulationExam : Form {
        /// <summary>
        /// Asks for confirmation only while btnSumit is visible; the OK result is set only when
        /// _opType is 0 and btnSumit is hidden.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e) {
            if (btnSumit.Visible) {
                if (MessageBox.Show("尚未交卷，是否要退出考试？", "退出考试", MessageBoxButtons.YesNo) != DialogResult.Yes) {
                    return;
                }
            }
            if (_opType == 0) {
                if (!btnSumit.Visible) {
                    this.DialogResult = DialogResult.OK;
                }
            }
            this.Close();
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            try {
                KryptonDataGridView grid = sender as KryptonDataGridView;
                if (grid == null) { return; }
                // The cell holds a 1-based question number, so "3" scrolls to item 2; non-numeric
                // or empty cells throw and are ignored by the catch.
                int index = int.Parse(grid[e.ColumnIndex, e.RowIndex].Value.ToString());
                if (index <= 0) { return; }
                RepairScroll();
                this.subjectShowPanel1.ScrollToSubject(index - 1);
            }
            catch { }
        }

        /// <summary>
        /// PageUp and PageDown scroll by the list's visible height; Up and Down are marked handled
        /// and move one question.
        /// </summary>
        private void frmSimulationExam_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Prior) {
                this.MoveScroll(-subjectShowPanel1.subjectList.Height);
            }
            else if (e.KeyCode == Keys.Next) {
                this.MoveScroll(subjectShowPanel1.subjectList.Height);
            }
            else if (e.KeyCode == Keys.Up) {
                e.Handled = true;
                MoveScroll(-1);
            }
            else if (e.KeyCode == Keys.Down) {
                e.Handled = true;
                MoveScroll(1);
            }
        }
        /// <summary>
        /// 滚动
        /// </summary>
        /// <param name="value"></param>
        private void MoveScroll(int value) {
            // A value of ±1 means one question, scaled by the current item's height: an item 120
            // high turns -1 into -120.
            if (Math.Abs(value) == 1) {
                var timu = subjectShowPanel1.CurrentControl as SubjectShowItem;
                if (timu != null) {
                    value *= timu.Height;
                }
            }
            // Clamps the target to 0..Maximum, e.g. value 50 plus -120 gives -70, which becomes 0.
            int Y = this.subjectShowPanel1.subjectList.VerticalScroll.Value + value;
            if (value > 0) {
                if (Y > this.subjectShowPanel1.subjectList.VerticalScroll.Maximum) {
                    Y = this.subjectShowPanel1.subjectList.VerticalScroll.Maximum;
                }
            }
            else if (Y < 0) {
                Y = 0;
            }

            this.subjectShowPanel1.subjectList.VerticalScroll.Value = Y;
            this.subjectShowPanel1.subjectList.VerticalScroll.Value = Y;
        }

        private void lblPrint_LinkClicked(object sender, EventArgs e) {
            try {
                // The paper name label text is passed to Print, and any print failure is ignored.
                this.subjectShowPanel1.Print(lblPaperName.Text);
            }
            catch { }
        }

    }
}

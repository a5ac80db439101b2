/*
 * Event handlers for a subject-selection panel with a subject grid, a chapter list and buttons
 * that switch views through ShowPanel. Handlers read each row's checkbox and id cells, delete
 * collected, noted or error subjects in one transaction chosen by _selectType, then reload the
 * chapters, the subjects and the main form's chapter panel. A fullscreen toggle moves the panel
 * onto the top-level form and back, using ctlParent as the flag and saved bounds. Most handlers
 * catch and discard exceptions.
 */
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;
using CL.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient.Forms
{
	public partial class SelectSubjectPanel : UserControl
	{
		private void lnkScreen_LinkClicked(object sender, EventArgs e)
		{
			// ctlParent doubles as the mode flag: null means the panel sits in its normal
			// container, and non-null means it is fullscreen and holds the container to return to.
			if (ctlParent == null)
			{
				// The bounds are saved before moving so the else branch can restore the exact
				// position and size.
				location_bak = this.Location;
				size_bak = this.Size;
				ctlParent = (Control)this.Parent;
				Form form = (Form)this.TopLevelControl;
				panLeft.Visible = false;
				// Adding the panel to the form's Controls removes it from its old parent, because
				// a WinForms control has only one parent.
				form.Controls.Add(this);
				this.Location = new Point(0, 0);
				// Filling ClientSize from origin 0,0 covers the whole client area, and
				// BringToFront keeps it above the form's other controls.
				this.Size = form.ClientSize;
				this.BringToFront();
				lnkScreen.Text = "";
				lnkScreen.Tag = "";
				lnkScreen.Values.Image = Properties.Resources.ExitFullScreen;
			}
			else
			{
				panLeft.Visible = true;
				ctlParent.Controls.Add(this);
				this.Location = location_bak;
				this.Size = size_bak;
				// Clearing ctlParent puts the toggle back in normal mode for the next click.
				ctlParent = null;
				this.BringToFront();
				lnkScreen.Text = "";
				lnkScreen.Tag = "";
				lnkScreen.Values.Image = Properties.Resources.FullScreen;
			}
		}

		private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row index is skipped, so no subject context is loaded for it.
			if (e.RowIndex < 0)
			{
				return;
			}
			try
			{
				LoadSubjectContext(e.RowIndex);
			}
			catch
			{
			}
		}

		private void btnStartTest_Click(object sender, EventArgs e)
		{
			try
			{
				if (grid.Rows.Count == 0)
				{
					MessageHelper.ShowTip("", 1);
					return;
				}
				// ShowPanel's argument picks the view: 1 here for all rows, 2 for checked rows
				// only, 3 for the double-clicked row and 0 to go back.
				ShowPanel(1);
			}
			catch
			{
			}
		}

		private void lnkStartTestSelected_Click(object sender, EventArgs e)
		{
			try
			{
				if (grid.Rows.Count == 0)
				{
					MessageHelper.ShowTip("", 1);
					return;
				}
				bool hasSelected = false;
				// The scan stops at the first checked row, and a null checkbox cell counts as
				// unchecked.
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					if (Convert.ToBoolean(grid["", i].Value))
					{
						hasSelected = true;
						break;
					}
				}
				if (!hasSelected)
				{
					MessageHelper.ShowTip("", 1);
					return;
				}
				ShowPanel(2);
			}
			catch
			{
			}
		}

		private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					// Every row's checkbox follows the select-all box, so unchecking it also
					// clears every row.
					grid["", i].Value = chkSelectAll.Checked;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// With justSelected true only checked rows are deleted, and with false every row is
		/// deleted. All deletes share one transaction, so any failure rolls them all back.
		/// </summary>
		private void DeleteItem(bool justSelected)
		{
			if (grid.Rows.Count == 0)
			{
				return;
			}
			dalHelper.BeginTransaction();
			try
			{
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					if (justSelected && !Convert.ToBoolean(grid["", i].Value))
					{
						continue;
					}
					int subjectId = Convert.ToInt32(grid["", i].Value);
					// Type 0 removes collect records, type 1 removes both note and error records,
					// and type 2 removes error records only; any other value deletes nothing but
					// still commits.
					if (_selectType == 0)
					{
						dalHelper.DeleteCollectSubject(subjectId);
					}
					else if (_selectType == 1)
					{
						dalHelper.DeleteNoteSubject(subjectId);
						dalHelper.DeleteErrorSubject(subjectId);
					}
					else if (_selectType == 2)
					{
						dalHelper.DeleteErrorSubject(subjectId);
					}
				}
				dalHelper.CommitTransaction();
			}
			catch
			{
				dalHelper.RollbackTransaction();
				// The rethrow makes callers skip their reload steps after a failed delete.
				throw;
			}
		}

		private void btnRemoveItem_Click(object sender, EventArgs e)
		{
			bool hasSelected = false;
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				if (Convert.ToBoolean(grid["", i].Value))
				{
					hasSelected = true;
					break;
				}
			}
			if (!hasSelected)
			{
				MessageBox.Show("", "" + SelectTypeName);
				return;
			}
			if (MessageHelper.ShowQuestion("" + SelectTypeName + "", "" + SelectTypeName) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				DeleteItem(true);
				// The reload order is the chapter list, then the subjects of the chapter now
				// selected, then the main form's chapter panel.
				LoadChapter(_courseid, _coursetype, true);
				LoadSubject(tlChapterList.SelectedChapter);
				((frmMain)Program.frmm).ReloadPanelChanpter(this, EventArgs.Empty);
			}
			catch
			{
			}
		}

		private void btnClearAll_Click(object sender, EventArgs e)
		{
			// An empty grid returns before the confirmation prompt is shown.
			if (grid.Rows.Count == 0)
			{
				return;
			}
			if (MessageHelper.ShowQuestion("" + SelectTypeName + "", "" + SelectTypeName) != DialogResult.Yes)
			{
				return;
			}
			try
			{
				DeleteItem(false);
				LoadChapter(_courseid, _coursetype, true);
				LoadSubject(tlChapterList.SelectedChapter);
				((frmMain)Program.frmm).ReloadPanelChanpter(this, EventArgs.Empty);
			}
			catch
			{
			}
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// CurrentRow is null when the grid has no current cell, such as when it is empty.
				if (grid.CurrentRow == null || grid.CurrentRow.Index < 0)
				{
					return;
				}
				ShowPanel(3);
			}
			catch
			{
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			try
			{
				ShowPanel(0);
			}
			catch
			{
			}
		}

		private void btnShowEbbinghaus_LinkClicked(object sender, EventArgs e)
		{
			try
			{
				ShowEbbinghaus();
			}
			catch
			{
			}
		}

		private void ShowEbbinghaus()
		{
			frmShowEbbinghaus form = new frmShowEbbinghaus(_courseid, _coursetype);
			// ShowDialog is skipped if the new form is already disposed, because showing a
			// disposed form throws.
			if (form.IsDisposed)
			{
				return;
			}
			form.ShowDialog();
		}

		private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
		{
			// Changing district needs an online session and no subject download running on the
			// main form.
			if (!Program.IsOnline || ((frmMain)Program.frmm).downloadingSubject)
			{
				MessageBox.Show("", "");
				return;
			}
			if (MessageHelper.ShowQuestion("", "") != DialogResult.Yes)
			{
				return;
			}
			try
			{
				frmSelectDistrict form = new frmSelectDistrict(false);
				if (form.IsDisposed)
				{
					return;
				}
				if (form.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// Chapters are reloaded only when the download returns 1. Download errors
						// are shown to the user, unlike failures in the outer catch.
						if (((frmMain)Program.frmm).DownloadCourseChapterAndSubject(_courseid, _coursetype, true, false) == 1)
						{
							LoadChapter(_courseid, _coursetype, false);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, "");
					}
				}
			}
			catch
			{
			}
		}

		private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Rectangle rowBounds = e.RowBounds;
			Point location = rowBounds.Location;
			// The text box is the header width minus 4 pixels, so the right-aligned number ends 4
			// pixels from the header's edge. Row index 0 is drawn as "1".
			Rectangle rect = new Rectangle(location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, rect, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
		}

		private void lnkPrint_LinkClicked(object sender, EventArgs e)
		{
			try
			{
				// A _selectType other than 0 or 1 takes the final branch for the title suffix.
				string title = (string)dalHelper.GetCourseName(_courseid);
				if (_selectType == 0)
				{
					title = title + "";
				}
				else if (_selectType == 1)
				{
					title = title + "";
				}
				else
				{
					title = title + "";
				}
				subjectShowPanel1.Print(title);
			}
			catch
			{
			}
		}

		private void rbErrCount0_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// CheckedChanged fires for both the button losing and the button gaining the
				// check, so acting only when Checked loads the subjects once per switch.
				if ((sender as RadioButton).Checked)
				{
					LoadSubject();
				}
			}
			catch
			{
			}
		}

		private void rbErrStatus0_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// This runs on every change, including when the button is unchecked.
				RefreshData(_courseid, _coursetype);
			}
			catch
			{
			}
		}

		private void lnkBack_MouseEnter(object sender, EventArgs e)
		{
			SetButtonImage(sender, 1);
		}

		private void lnkBack_MouseLeave(object sender, EventArgs e)
		{
			SetButtonImage(sender, 0);
		}

		private void lnkBack_MouseDown(object sender, MouseEventArgs e)
		{
			SetButtonImage(sender, 2);
		}

		private void lnkBack_MouseUp(object sender, MouseEventArgs e)
		{
			// MouseUp uses the same state as MouseEnter (1), because the pointer is still over the
			// link.
			SetButtonImage(sender, 1);
		}
	}
}

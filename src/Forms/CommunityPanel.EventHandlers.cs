/*
 * Drives a practice/review panel over a grid of saved questions (favourites and error lists) and
 * the events that change it. Buttons switch the view through ShowPanel, delete rows through
 * DeleteItem inside one database transaction, and toggle full screen by moving the control between
 * its parent and the form. The field _selectType chooses which question list is acted on: 0, 1 or
 * 2. After any deletion, the chapter tree and subject list are reloaded and the collection archive
 * is saved again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient.Forms
{
	public partial class CommunityPanel : UserControl
	{
		private void lnkScreen_LinkClicked(object sender, EventArgs e)
		{
			// ctlParent doubles as the full-screen flag: null means the control still sits in its
			// normal parent.
			if (ctlParent == null)
			{
				//全屏
				location_bak = this.Location;
				size_bak = this.Size;
				// The location, size and parent are saved first, because adding the control to the
				// form takes it out of its current parent.
				ctlParent = this.Parent;
				Form f = this.FindForm();
				panLeft.Visible = false;
				f.Controls.Add(this);
				this.Location = new Point(0, 0);
				// The control fills the form's client area, and BringToFront keeps it above the
				// form's other controls.
				this.Size = f.ClientSize;
				this.BringToFront();
				btnScreen.Text = "退出全屏(&S)";
				btnScreen.Values.Image = Properties.Resources.ExitFullScreen;
			}
			else
			{
				panLeft.Visible = true;
				ctlParent.Controls.Add(this);
				this.Location = location_bak;
				this.Size = size_bak;
				// Clearing ctlParent marks normal mode, so the next click enters full screen
				// again.
				ctlParent = null;
				this.BringToFront();
				btnScreen.Text = "全 屏(&S)";
				btnScreen.Values.Image = Properties.Resources.FullScreen;
			}
		}

		/// <summary>
		///  操作详情
		/// </summary>
		private void grid_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row index is a header or a no-row event, so no details are loaded.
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

		/// <summary>
		///  开始练习
		/// </summary>
		private void btnStartTest_Click(object sender, EventArgs e)
		{
			try
			{
				if (grid.Rows.Count == 0)
				{
					AppFun.ShowInformationMessage("暂无收藏的题目。", 1);
					return;
				}
				ShowPanel(1);
			}
			catch
			{
			}
		}

		/// <summary>
		/// 开始勾选练习
		/// </summary>
		private void lnkStartTestSelected_Click(object sender, EventArgs e)
		{
			try
			{
				if (grid.Rows.Count == 0)
				{
					AppFun.ShowInformationMessage("暂无收藏的题目。", 1);
					return;
				}

				bool hasSelect = false;
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					// Convert.ToBoolean returns false for a null cell value, so an unchecked or
					// never-set box counts as not selected.
					if (Convert.ToBoolean(grid[clSelect.Name, i].Value))
					{
						hasSelect = true;
						break;
					}
				}
				if (hasSelect == false)
				{
					AppFun.ShowInformationMessage("请先勾选要练习的知识点。", 1);
					return;
				}

				ShowPanel(2);
			}
			catch
			{
			}
		}

		#region CheckBox
		private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					grid[clSelect.Name, i].Value = chkSelectAll.Checked;
				}
			}
			catch
			{
			}
		}
		#endregion

		/// <summary>
		/// When justSelected is false, every grid row is deleted; when true, only the checked rows
		/// are deleted.
		/// </summary>
		private void DeleteItem(bool justSelected)
		{
			if (grid.Rows.Count == 0)
			{
				return;
			}
			// All deletes share one transaction, so a failure part way rolls back the rows already
			// removed.
			dalHelper.BeginTransaction();
			try
			{
				for (int i = 0; i < grid.Rows.Count; i++)
				{
					if (justSelected == true && Convert.ToBoolean(grid[clSelect.Name, i].Value) == false)
					{
						continue;
					}
					int errid = Convert.ToInt32(grid[clID.Name, i].Value);
					// The value 0 deletes from the collection, 1 from the user's error list and 2
					// from the random error list; any other value deletes nothing, but the
					// transaction still commits.
					if (_selectType == 0)
					{
						dalHelper.DeleteCollect(errid);
					}
					else
					{
						if (_selectType == 1)
						{
							dalHelper.DeleteOwnerError(errid);
						}
						else
						{
							if (_selectType == 2)
							{
								dalHelper.DeleteRandomError(errid);
							}
						}
					}
				}
				dalHelper.Commit();
			}
			catch
			{
				dalHelper.Rollback();
				// The exception is rethrown, so the caller skips its reload and save steps.
				throw;
			}
		}

		/// <summary>
		///  彻底删除
		/// </summary>
		private void btnRemoveItem_Click(object sender, EventArgs e)
		{
			bool hasSelect = false;
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				if (Convert.ToBoolean(grid[clSelect.Name, i].Value))
				{
					hasSelect = true;
					break;
				}
			}

			if (hasSelect == false)
			{
				AppFun.ShowInformationMessage("请勾选要删除的题目。", "删除" + this.SelectTypeName);
				return;
			}

			if (AppFun.ShowQuestionMessage("删除" + this.SelectTypeName + "的题目！", "删除" + this.SelectTypeName) == DialogResult.Yes)
			{
				try
				{
					DeleteItem(true);
					// After the delete, the chapter tree and the current node's subjects are
					// reloaded, and then the collection archive is saved.
					LoadChapter(_courseid, _coursetype, true);
					LoadSubject(tlChapter.SelectedNode);
					Program.SaveCollectZip(Program.frmm);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		///  清空
		/// </summary>
		private void btnClearAll_Click(object sender, EventArgs e)
		{
			if (grid.Rows.Count == 0)
			{
				return;
			}
			if (AppFun.ShowQuestionMessage("清空" + this.SelectTypeName + "的所有题目！", "确定要清空" + this.SelectTypeName + "题库吗？") == DialogResult.Yes)
			{
				try
				{
					DeleteItem(false);
					LoadChapter(_courseid, _coursetype, true);
					LoadSubject(tlChapter.SelectedNode);
					Program.SaveCollectZip(Program.frmm);
				}
				catch
				{
				}
			}
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				// A double-click with no current row opens nothing.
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

		/// <summary>
		/// 显示艾宾浩斯
		/// </summary>
		private void ShowEbbinghaus()
		{
			frmShowEbbinghaus dlg = new frmShowEbbinghaus(_courseid, _coursetype);
			// If the dialog is already disposed right after construction, it is not shown.
			if (dlg.IsDisposed)
			{
				return;
			}
			dlg.ShowDialog();
		}

		/// <summary>
		/// 更换地市
		/// </summary>
		private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
		{
			// District changes need online mode, and they are refused while the main form is
			// downloading subjects.
			if (Program.IsOnline == false || ((frmMain)Program.frmm).downloadingSubject)
			{
				AppFun.ShowInformationMessage("离线模式下不能选择地市，请先进入“我的账户”页面修改使用方式。", "更换地市");
				return;
			}

			if (AppFun.ShowQuestionMessage("是否确定要更换地市？", "更换地市") != DialogResult.Yes)
			{
				return;
			}
			try
			{
				frmSelectDistrict frmSubject = new frmSelectDistrict(false);
				if (frmSubject.IsDisposed)
				{
					return;
				}
				if (frmSubject.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// Only a return value of 1 reloads the chapters; other values leave the
						// current tree as it is.
						int ret = ((frmMain)Program.frmm).DownloadCourseChapterAndSubject(_courseid, _coursetype, true, false);
						if (ret == 1)
						{
							LoadChapter(_courseid, _coursetype, false);
						}
					}
					catch (Exception ex)
					{
						AppFun.ShowInformationMessage(ex.Message, "自动更新失败");
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		///  绘制行号
		/// </summary>
		private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// The rectangle covers the row header, less 4 pixels, so the right-aligned number
			// keeps a small gap before the first cell.
			Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);
			// The index is shown 1-based: row index 0 draws "1" and row index 9 draws "10".
			TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), grid.RowHeadersDefaultCellStyle.Font, rectangle, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
		}

		private void btnFont_Click(object sender, EventArgs e)
		{
			//字体设置
			try
			{
				string themestr = dalHelper.GetCourseUIConfig(_courseid);
				if (_selectType == 0)
				{
					themestr = themestr + "";
				}
				else if (_selectType == 1)
				{
					themestr = themestr + "";
				}
				//刷新试卷显示
				subjectShowPanel1.setFontZise(themestr);
			}
			catch
			{
			}
		}

		private void rbErrCount0_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// CheckedChanged fires on both the radio button being cleared and the one being
				// set, so only the newly checked button triggers a reload.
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
				// The bound table's rows are emptied before RefreshData repopulates the grid.
				if (grid.DataSource != null)
				{
					(grid.DataSource as DataTable).Clear();
				}
				RefreshData(_courseid, _coursetype);
			}
			catch
			{
			}
		}
	}
}

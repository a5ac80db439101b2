/*
 * These are the exam form's event handlers. Loading runs setup and paper loading, then either
 * closes the exam or shows the subjects and starts timerNet. Later handlers print the subjects to
 * the paper's save path, adjust font size and layout, style subject buttons, and attach image
 * files. Hidden Ctrl-key shortcuts on KeyUp toggle panels and buttons. Closing is blocked while
 * timerNet runs and MeExamTime.NowTimes is 10 or less.
 */
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Paper;
using TALVITOR.ExamClient.Properties;
using TALVITOR.ExamClient.Setting;
using TALVITOR.ExamClient.UCControl.Subject;
using TALVITOR.ExamClient.UCControl.Subject.Other;
using TALVITOR.ExamClient.Util;
using TALVITOR.Utility;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Paper
{
	public partial class frmSimulationExam : Form
	{
		private void btnJoinFile_Click(object sender, EventArgs e)
		{
			try
			{
				object obj = "";
				OpenFileDialog openFileDialog = new OpenFileDialog();
				openFileDialog.Title = "请选择要追加的图片文件";
				openFileDialog.Filter = "所有图片格式|*.png;*.bmp;*.jpg;*.jpeg";
				openFileDialog.Multiselect = false;
				// Cancelling the dialog leaves obj empty, so the import below is skipped.
				bool flag = openFileDialog.ShowDialog() == DialogResult.OK;
				if (flag)
				{
					obj = openFileDialog.FileName;
				}
				else
				{
					obj = "";
				}
				bool flag2 = Convert.ToString(obj) == "";
				if (!flag2)
				{
					// The picture is moved into the paper's image folder and the subjects are
					// printed again to the save path before the record is updated.
					FileHelper.MoveFileToDir((string)obj, ((PaperItemExam)this.Paper).ImgPath);
					this.HoldSubjectCtrl.PrintSubjects(((PaperItemExam)this.Paper).SavePaperFilePath);
					// Only the extension is lowercased, so "Scan.JPG" is recorded as "Scan.jpg".
					string value = Path.GetFileNameWithoutExtension((string)obj) + Path.GetExtension((string)obj).ToLower();
					MeExamRecord.FileCode += ";" + value;
					// Trimming removes the leading separator the first time, so an empty FileCode
					// plus ";a.png" becomes "a.png", and a second file gives "a.png;b.png".
					MeExamRecord.FileCode = MeExamRecord.FileCode.Trim(new char[]
					{
						';'
					});
					this.RLinkAddFiles.Visible = false;
				}
			}
			catch (Exception ex)
			{
				// Any failure in the move, print or record update is shown to the user and not
				// rethrown.
				MessageBox.Show("文件导入错误：" + ex.Message);
			}
		}

		private void frmSimulationExam_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The close is cancelled only when both conditions hold, so a stopped timerNet always
			// allows closing.
			bool flag = MeExamTime.NowTimes <= 10 && this.timerNet.Enabled;
			if (flag)
			{
				e.Cancel = true;
			}
		}

		private void frmSimulationExam_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.DeployView = null;
			// DeployView is cleared before the form is disposed.
			this.Dispose(true);
		}

		private void HoldSubjectCtrl_ButtonUserClick(object sender, SubjectSimpleShowView.ButtonClickEventArg e)
		{
			SubjectSimpleShowView subjectSimpleShowView = (SubjectSimpleShowView)sender;
			bool isAnswerDone = e.IsAnswerDone;
			// Answered subjects get BtnAnswerQDoneStyle and all others get BtnQDoneStyle.
			if (isAnswerDone)
			{
				subjectSimpleShowView.SetButtonStyle(e, this.BtnAnswerQDoneStyle);
			}
			else
			{
				subjectSimpleShowView.SetButtonStyle(e, this.BtnQDoneStyle);
			}
		}

		private void frmSimulationExam_Load(object sender, EventArgs e)
		{
			try
			{
				this.FormInit();
				this.LoadPaper();
				// LoadPaper may leave Paper null, so the exam is closed only after the user
				// dismisses the message with OK.
				bool flag = this.Paper == null;
				if (flag)
				{
					bool flag2 = MessageBox.Show("试卷配置有问题！", "提示") == DialogResult.OK;
					if (flag2)
					{
						ExamClientUtil.CloseExam();
					}
				}
				else
				{
					this.SetContentLeftWidth();
					this.ShowSubjects();
					// Submit starts disabled; Ctrl+H is the only code here that enables it.
					this.btnExamSumbit.Enabled = false;
					this.timerNet.Start();
					this.MxCheck.GetExtraHead();
					TimerNetDispatcher.RegisterTimer(this.timerNet);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("软件初始化报错:" + ex.Message);
				LogHelper.WriteLog(typeof(frmSimulationExam), ex);
				ExamClientUtil.CloseExam();
			}
		}

		private void frmExam_KeyUp(object sender, KeyEventArgs e)
		{
			// The key is marked handled before any check, including keys that match no shortcut.
			e.Handled = true;
			bool control = e.Control;
			if (control)
			{
				bool flag = e.KeyCode == Keys.I;
				if (flag)
				{
					bool enabled = this.panelExamParam.Enabled;
					if (enabled)
					{
						this.panelExamParam.Enabled = false;
						this.panelExamParam.BackColor = Color.SteelBlue;
					}
					else
					{
						this.panelExamParam.Enabled = true;
						this.panelExamParam.BackColor = Color.LightSlateGray;
					}
				}
				else
				{
					bool flag2 = e.KeyCode == Keys.H;
					if (flag2)
					{
						bool enabled2 = this.btnExamSumbit.Enabled;
						if (enabled2)
						{
							this.btnExamSumbit.Enabled = false;
						}
						else
						{
							this.btnExamSumbit.Enabled = true;
						}
					}
					else
					{
						bool flag3 = e.KeyCode == Keys.J;
						if (flag3)
						{
							this.RLinkAddFiles.Visible = !this.RLinkAddFiles.Visible;
						}
						else
						{
							bool flag4 = e.KeyCode == Keys.K;
							if (flag4)
							{
								this.RLinkAddFiles.Visible = false;
								this.btnJoinFile.Visible = !this.btnJoinFile.Visible;
							}
							else
							{
								bool flag5 = e.KeyCode == Keys.T;
								if (flag5)
								{
									this.pnlDownloadFiles.Visible = !this.pnlDownloadFiles.Visible;
								}
								else
								{
									bool flag6 = e.KeyCode == Keys.Z;
									if (flag6)
									{
										this.MxCheck.Visible = !this.MxCheck.Visible;
									}
									else
									{
										// Any other Ctrl combination, like any key without Ctrl
										// below, removes this handler from KeyUp, so later
										// shortcuts no longer reach it.
										base.KeyUp -= this.frmExam_KeyUp;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				base.KeyUp -= this.frmExam_KeyUp;
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			this.HoldSubjectCtrl.PrintSubjects(((PaperItemExam)this.Paper).SavePaperFilePath);
			// This indexes the last subject, so SubjectList must hold at least one entry.
			this.ScrollSubjectInToView(this.HoldSubjectCtrl.SubjectList[this.HoldSubjectCtrl.SubjectList.Count - 1]);
		}

		private void HoldSubjectCtrl_RequestSubjectFocus(SubjectShowPanel control, string subjectId)
		{
			// Scrolling happens only when subjectId differs from the id kept in timerNet.Tag.
			bool flag = Conv.ToStr(this.timerNet.Tag) != subjectId;
			if (flag)
			{
				this.ScrollSubjectInToView(control.GetCurSubjectInPanelView());
			}
		}

		private void lklZoomOut_LinkClicked(object sender, EventArgs e)
		{
			int fontSize = this.FontSize;
			int num = 10;
			// Font size steps by 2 and never drops below 10; at 12 one click gives 10, and a
			// further click does nothing.
			bool flag = fontSize > num;
			if (flag)
			{
				this.FontSize -= 2;
				this.HoldSubjectCtrl.FontSize = this.FontSize;
			}
		}

		private void lklZoomIn_LinkClicked(object sender, EventArgs e)
		{
			int fontSize = this.FontSize;
			int num = 20;
			// The upper limit is 20; at 18 one click gives 20, and further clicks do nothing.
			bool flag = fontSize < num;
			if (flag)
			{
				this.FontSize += 2;
				this.HoldSubjectCtrl.FontSize = this.FontSize;
			}
		}

		private void frmExam_MSimulationExam_Resize(object sender, EventArgs e)
		{
			this.SetContentLeftWidth();
		}
	}
}

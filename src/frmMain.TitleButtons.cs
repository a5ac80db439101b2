/*
 * Builds the row of title check buttons and switches the main window between its modules and its
 * home page. BuildTitleButton creates each button named "chk" plus its index, lays it out by
 * index, and adds it to the form and to kryptonCheckSet1. The check set lets one button be checked
 * at a time, and chkTitle_CheckedChanged turns a newly checked button back into its index and
 * shows that module. OpenModuleInExamPanle checks buttons from code while _isCheckAuto is set, so
 * the handler does not run a second time. ShowHomePage clears the module state and hides every
 * title button again.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace TALVITOR.ExamClient
{
    public partial class frmMain
    {
        /// <summary>
        /// 生成指定序号的按钮
        /// </summary>
        /// <param name="index">菜单序号</param>
        /// <param name="xPos">x位置</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private KryptonCheckButton BuildTitleButton(int index, int xPos)
        {
            // Each button starts hidden, without a tab stop, and is only created here. Other code
            // decides when the buttons become visible.
            KryptonCheckButton chk = new KryptonCheckButton();
            chk.Visible = false;
            chk.TabStop = false;
            chk.Cursor = Cursors.Hand;
            // Buttons are 80 wide and placed edge to edge by index, just below the logo. For
            // example, xPos 200 and index 3 give x = 200 + 240 = 440.
            chk.Location = new Point(xPos + 80 * index, picLogo.Height);
            // The three-character prefix matters because chkTitle_CheckedChanged and ShowHomePage
            // find the index again from this name ("chk7" gives 7).
            chk.Name = "chk" + index;

            chk.OverrideDefault.Back.Color1 = Color.Empty;
            chk.OverrideDefault.Back.Color2 = Color.Empty;
            chk.OverrideDefault.Back.ColorStyle = PaletteColorStyle.Sigma;
            chk.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.None;
            chk.OverrideFocus.Back.Color1 = Color.Empty;
            chk.OverrideFocus.Back.Color2 = Color.FromArgb(7, 117, 218);
            // The height fills the title bar from below the logo down to the top of panHome, so
            // panHome and picLogo must already be placed when this is called.
            chk.Size = new Size(80, panHome.Top - picLogo.Height);

            chk.StatePressed.Back.Color1 = Color.Empty;
            chk.StatePressed.Back.Color2 = Color.FromArgb(7, 117, 218);
            chk.StatePressed.Back.ColorStyle = PaletteColorStyle.Sigma;
            chk.StatePressed.Border.Draw = InheritBool.True;
            chk.StatePressed.Border.DrawBorders = PaletteDrawBorders.None;
            chk.StatePressed.Border.Width = 1;

            chk.StateCheckedPressed.Back.Color1 = Color.Empty;
            chk.StateCheckedPressed.Back.Color2 = Color.FromArgb(7, 117, 218);
            chk.StateCheckedPressed.Back.ColorStyle = PaletteColorStyle.Sigma;
            chk.StateCheckedPressed.Border.Draw = InheritBool.True;
            chk.StateCheckedPressed.Border.DrawBorders = PaletteDrawBorders.None;
            chk.StateCheckedPressed.Border.Width = 1;

            chk.StateCheckedTracking.Back.Color1 = Color.Empty;
            chk.StateCheckedTracking.Back.Color2 = Color.FromArgb(7, 117, 218);
            chk.StateCheckedTracking.Back.ColorStyle = PaletteColorStyle.Sigma;
            chk.StateCheckedTracking.Border.Draw = InheritBool.True;
            chk.StateCheckedTracking.Border.DrawBorders = PaletteDrawBorders.None;
            chk.StateCheckedTracking.Border.Width = 1;

            chk.StateCommon.Back.Color1 = Color.Empty;
            chk.StateCommon.Back.Color2 = Color.Empty;
            chk.StateCommon.Border.Draw = InheritBool.True;
            chk.StateCommon.Border.DrawBorders = PaletteDrawBorders.None;
            chk.StateCommon.Border.Width = 1;
            chk.StateCommon.Content.Padding = new System.Windows.Forms.Padding(-1, -1, -1, 5);
            chk.StateCommon.Content.ShortText.Color1 = Color.White;
            chk.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chk.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            chk.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Far;

            chk.StateNormal.Back.Color1 = Color.Empty;
            chk.StateNormal.Back.Color2 = Color.Empty;

            chk.StateCheckedNormal.Back.Color1 = Color.FromArgb(7, 117, 218);
            chk.StateCheckedNormal.Back.Color2 = Color.FromArgb(7, 117, 218);
            chk.StateCheckedNormal.Back.ColorStyle = PaletteColorStyle.Sigma;

            chk.StateTracking.Back.Color1 = Color.Empty;
            chk.StateTracking.Back.Color2 = Color.FromArgb(26, 191, 247);
            chk.StateTracking.Back.ColorStyle = PaletteColorStyle.Sigma;
            chk.StateTracking.Border.Draw = InheritBool.True;
            chk.StateTracking.Border.DrawBorders = PaletteDrawBorders.None;
            chk.StateTracking.Border.Width = 1;

            // Turning AutoSize off keeps the fixed 80-wide size set above, so the 80-pixel step in
            // the location formula stays correct.
            chk.AutoSize = false;
            chk.Values.Image = GetTitleImage(index, 1);
            chk.Values.Text = GetTitleText(index, 1);
            // The button is added to the check set in the same order as the calls. The checked
            // state is set by collection position in OpenModuleInExamPanle, so the buttons must be
            // built in index order, starting at 0.
            this.Controls.Add(chk);
            kryptonCheckSet1.CheckButtons.Add(chk);
            // The handler is attached last, so setting up the button above raises no module
            // switch.
            chk.CheckedChanged += chkTitle_CheckedChanged;
            return chk;
        }
        /// <summary>
        /// 生成指定序号的菜单图片
        /// </summary>
        /// <param name="index">菜单序号</param>
        /// <param name="type">0：菜单按钮，1：菜单标题</param>
        /// <returns></returns>
        private Bitmap GetTitleImage(int index, int type)
        {
            // ResourceManager.GetObject returns null for a missing name, so an index without a
            // "topIcon" resource gives a button with no image.
            System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("CL.ExamClient.Properties.Resources", typeof(TALVITOR.ExamClient.Properties.Resources).Assembly);
            return (Bitmap)resourceManager.GetObject("topIcon" + index);
        }
        /// <summary>
        /// 生成指定序号的菜单标题
        /// </summary>
        /// <param name="index">菜单序号</param>
        /// <param name="type">0：菜单按钮，1：菜单标题</param>
        /// <returns></returns>
        private string GetTitleText(int index, int type)
        {
            // Any index outside 0 to 9 falls to the default title.
            switch (index)
            {
                case 0: return "我的考试";
                case 1: return "我的试卷";
                case 2: return "自主选练";
                case 3: return "智能补练";
                case 4: return "交互学习";
                case 5: return "我的课程";
                case 6: return "应用教学";
                case 7: return "我的信息";
                case 8: return "电脑守护";
                case 9: return "定时关机";
                default: return "我的任务";
            }
        }
        /// <summary>
        /// 菜单按钮选中状态改变事件
        /// </summary>
        private void chkTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Checks made from code set _isCheckAuto first, so the handler does nothing for them.
            if (_isCheckAuto) return;
            try
            {
                KryptonCheckButton btn = sender as KryptonCheckButton;
                if (btn == null) return;
                // Checking a button in the set also unchecks the one before it. That uncheck
                // raises this event too, and it is ignored here.
                if (!btn.Checked) return;
                // Relies on the "chk" + index name given in BuildTitleButton.
                int index = Convert.ToInt32(btn.Name.Substring(3));
                // Buttons 0 and 9 open their module but hand the checked state back to the last
                // other button that was selected. They never become chkbtn_old. If no other button
                // has been selected yet, they stay checked.
                if (index == 0 || index == 9)
                {
                    if (chkbtn_old != null)
                    {
                        _isCheckAuto = true;
                        try
                        {
                            // Re-checking the old button raises this handler again. _isCheckAuto
                            // makes that call return at once, and the finally block clears the
                            // flag even if Select throws.
                            chkbtn_old.Checked = true;
                            chkbtn_old.Select();
                        }
                        finally
                        {
                            _isCheckAuto = false;
                        }
                    }
                }
                else chkbtn_old = btn;
                // This runs for 0 and 9 as well, after the checked state has been restored.
                ShowPanelInExamPanel(index, string.Empty);
            }
            catch (Exception ex)
            {
                // A failure while opening a module is shown to the user and not passed on.
                KryptonMessageBox.Show(ex.Message, this.Text);
            }
        }
        /// <summary>
        /// 打开指定功能模块页面
        /// </summary>
        /// <param name="index"></param>
        internal void OpenModuleInExamPanle(int index)
        {
            OpenModuleInExamPanle(index, string.Empty);
        }
        /// <summary>
        /// 打开指定功能模块页面同时传递参数
        /// </summary>
        /// <param name="index"></param>
        /// <param name="para"></param>
        internal void OpenModuleInExamPanle(int index, string para)
        {
            // Index 5 opens its panel without changing which title button is checked.
            if (index != 5)
            {
                _isCheckAuto = true;
                // With _isCheckAuto set, the handler returns early. So chkbtn_old is not updated
                // here, and the panel is shown once, by the call below.
                kryptonCheckSet1.CheckButtons[index].Checked = true;
                _isCheckAuto = false;
            }

            ShowPanelInExamPanel(index, para);
        }
        /// <summary>
        /// 显示主页面
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void ShowHomePage()
        {
            _curCourseId = 0;
            showMessageCount = 0;
            lblSystemMsg.Text = "";
            this.Text = this._caption;

            // DrawTitle is only written when _drawCaption is false, and then it is set to false.
            // Otherwise it keeps its current value.
            if (!this._drawCaption)
                this.DrawTitle = this._drawCaption;
            ShowTitleBackgroundImageMode = 0;
            // Invalidate repaints the form, so the title picks up the background mode 0 set just
            // above.
            this.Invalidate();

            panHome.Visible = true;
            panExam.Visible = false;
            picLogoRight.Visible = false;
            picMedal.Visible = false;
            picLogo.Visible = true;
            panBottom0.Visible = true;
            panBottom1.Visible = false;

            // The ad picture is only shown when it has a height greater than zero.
            if (picAD.Size.Height > 0)
                picAD.Visible = true;

            for (int i = 0; i <= 9; i++)
            {
                // Looking a control up by name gives null when no such button exists. The null
                // check lets this loop run before all ten buttons are built.
                Control ctrl = this.Controls[string.Format("chk{0}", i)];
                if (ctrl != null)
                    ctrl.Visible = false;
            }

            this.btnHome.Text = "主页";
        }
    }
}

/*
 * Builds the row of subcategory toggle buttons for a chosen parent course category and reloads the
 * purchasable course list from the selection. CreateCourseSubClass clears the panel and either
 * shows every course (parent id 0) or lays out one button per subcategory, wrapping rows, then
 * checks the first button. Checking a button raises subclassbutton_CheckedChanged, which unchecks
 * the others, moves the arrow under it and loads courses for the stored parent and subcategory
 * ids. The fields _curParentClassId, _curSubClsssId and _lstCourseSubClass carry that state
 * between calls.
 */
using CL.BLLClient;
using CL.Entity;
using TALVITOR.ExamClient.Forms;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : TALVITOR.ExamClient.Forms.BaseMainForm
    {
        private void CreateCourseSubClass(int parentClassId)
        {
            // Clearing comes first so the "all courses" branch also leaves no buttons from an
            // earlier parent category.
            ClearCourseSubClassControls(panSubClass);
            // Stored before any button is checked, because the CheckedChanged handler reads it to
            // query courses.
            _curParentClassId = parentClassId;
            if (parentClassId == 0) //全部课程
            {
                //重新绘制课程列表
                var dtNormal = _courseHelper.GetCourseByClass();
                buyCoursePanel.LoadCourseList(dtNormal, true);
                buyCoursePanel.Visible = true;
                panSearchTools.Visible = true;
                panSubClassBig.Visible = true;
                panSubClass.Visible = false;
                // 50 is the single-row height, the same value 50 + row * 26 gives when row is 0.
                panSubClassBig.Height = 50;
                SetSearchTextEmpty();
                return;
            }

            if (panSubClass.Width > this.Width)
            {
                panSubClassBig.Visible = true;
            }

            var dtSub = _courseHelper.GetCourseSubClass(parentClassId);
            // xPos and row are shared by reference with CreateCourseClassButton, which advances
            // this layout cursor and bumps the row on wrap.
            int xPos = 10, index = 0, row = 0;
            foreach (DataRow dr in dtSub.Rows)
            {
                CreateCourseClassButton(dr["SubClassName"].ToString(), Convert.ToInt32(dr["Id"]), index++, ref xPos, ref row);
            }
            // Each extra row adds 26 px; for example, buttons wrapped onto three rows leave row at
            // 2, giving a height of 50 + 52 = 102.
            panSubClassBig.Height = 50 + row * 26;
            panSubClass.Visible = true;
            panSubClassBig.Visible = true;
            panSearchTools.Visible = false;

            //默认选中第一个子级分类
            for (int i = 0; i < panSubClass.Controls.Count; i++)
            {
                // The panel can also hold separator lines and controls the clear step keeps, so
                // the loop looks for the first check button; checking it raises CheckedChanged,
                // which loads that subcategory's courses.
                if (panSubClass.Controls[i] is KryptonCheckButton)
                {
                    (panSubClass.Controls[i] as KryptonCheckButton).Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 创建子级课程分类按钮
        /// </summary>
        /// <param name="subclassName"></param>
        /// <param name="subclassId"></param>
        /// <param name="index"></param>
        private void CreateCourseClassButton(string subclassName, int subclassId, int index, ref int xPos, ref int row)
        {
            Color normalColor = Color.Transparent;
            Color checkedColor = Color.FromArgb(50, 158, 222);
            KryptonCheckButton btn = new KryptonCheckButton();

            btn.TabStop = false;
            btn.Cursor = Cursors.Hand;
            btn.AutoSize = true;
            btn.Name = "subclassId" + index.ToString();
            btn.StateCommon.Back.ColorStyle = PaletteColorStyle.Switch25;
            btn.StateCommon.Border.Rounding = 0;
            btn.StateCheckedNormal.Back.Draw = InheritBool.Inherit;
            btn.StateCheckedNormal.Border.Draw = InheritBool.False;
            btn.StateCheckedNormal.Content.ShortText.Color1 = Color.White;
            btn.StateCheckedPressed.Content.ShortText.Color1 = Color.White;
            btn.StateTracking.Content.ShortText.Color1 = Color.White;
            btn.StateCheckedNormal.Back.Color1 = checkedColor;
            //按下状态
            btn.StateCheckedPressed.Back.Color1 = checkedColor;
            btn.StateTracking.Back.Color1 = checkedColor;
            btn.StateCommon.Back.Color1 = normalColor;
            btn.StateNormal.Back.Color1 = normalColor;
            btn.StateDisabled.Content.ShortText.Color1 = Color.FromArgb(188, 188, 188);
            btn.StateCommon.Back.Draw = InheritBool.Inherit;
            btn.StateCommon.Border.Draw = InheritBool.False;
            btn.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10f);
            btn.StateCommon.Content.ShortText.Color1 = Color.FromArgb(126, 126, 126);
            btn.UseMnemonic = false;
            btn.Values.Text = subclassName;
            btn.Tag = subclassId;

            // Wraps only when the button is not already at the row start, so a button wider than
            // the panel still gets placed. Example: panel width 300, xPos 250, button width 80
            // gives 330 > 300, so the button moves to x 10 on the next row.
            if (xPos > 10 && xPos + btn.Width > panSubClass.Width)
            {
                xPos = 10;
                row = row + 1;
            }
            // Rows are 26 px apart, starting 5 px from the panel top.
            btn.Location = new Point(xPos, 5 + (row * 26));

            // Every button after the first in a row gets a 1 px separator centred in the 16 px gap
            // before it (xPos - 8), inset 4 px top and bottom.
            if (xPos > 10)
            {
                var line = new CLLine();
                line.BackColor = Color.FromArgb(126, 126, 126);
                line.ForeColor = Color.FromArgb(126, 126, 126);
                line.Location = new Point(xPos - 8, btn.Location.Y + 4);
                line.Name = "line" + index.ToString();
                line.Size = new Size(1, btn.Height - 8);
                panSubClass.Controls.Add(line);
            }

            btn.CheckedChanged += subclassbutton_CheckedChanged;
            if (_lstCourseSubClass == null)
            {
                _lstCourseSubClass = new List<KryptonCheckButton>();
            }
            _lstCourseSubClass.Add(btn);
            panSubClass.Controls.Add(btn);
            // Moves the cursor past this button plus the 16 px gap used for the separator.
            xPos = xPos + btn.Width + 16;
        }

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        private void subclassbutton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking the other buttons below re-enters this handler with Checked false,
                // and those calls return early, so only the newly checked button loads courses.
                var slectButton = sender as KryptonCheckButton;
                //如果不是选择，不用处理
                if (!slectButton.Checked)
                    return;
                //处理 单选逻辑
                foreach (var btn in _lstCourseSubClass)
                {
                    if (btn == slectButton)
                        continue;
                    if (btn.Checked)
                    {
                        //重置状态
                        btn.Checked = false;
                    }
                }

                //绘制三角
                picArrow.Top = slectButton.Location.Y + slectButton.Height;
                // Centres the arrow horizontally under the selected button and places it just
                // below the button's bottom edge.
                picArrow.Left = slectButton.Left + (slectButton.Width - picArrow.Width) / 2;
                picArrow.BringToFront();

                // Tag holds the subcategory id assigned when the button was created.
                _curSubClsssId = Convert.ToInt32(slectButton.Tag);

                var dtSubClassCourse = _courseHelper.GetCourseByClass(_curParentClassId, _curSubClsssId);

                //重新绘制课程列表
                buyCoursePanel.LoadCourseList(dtSubClassCourse, false);
            }
            catch { }
        }

        /// <summary>
        /// 清空课程分类Panel上的按钮
        /// </summary>
        private void ClearCourseSubClassControls(Control parentControl)
        {
            if (parentControl.Controls.Count == 0)
            {
                return;
            }
            // Walks from the last index down so removing a control does not shift the indices
            // still to be visited.
            int count = parentControl.Controls.Count - 1;

            while (count >= 0)
            {
                var control = parentControl.Controls[count] as Control;

                //如果控件 不是 知道线隔离器，全部从界面剔除
                if ((!(control is KryptonBorderEdge)) && (!(control is System.Windows.Forms.PictureBox)))
                {
                    // KryptonBorderEdge and PictureBox controls stay on the panel; every other
                    // control is removed and disposed.
                    parentControl.Controls.Remove(control);
                    control.Dispose();
                }

                count--;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            base.OnPaintBackground(pea);
        }

        /// <summary>
        /// 初始化顶部图片切换按钮
        /// </summary>
        private void InitTitleImage()
        {
            // Returns when buttons already exist, so repeated calls do not add a second set.
            if (kryptonCheckSet1.Buttons.Count > 0)
            {
                return;
            }
            int xPos = picLogo.Left + 10;
            // Ten title buttons are built, each given the same starting x value; the one at index
            // 1 is then checked.
            for (int index = 0; index < 10; index++)
            {
                BuildTitleButton(index, xPos);
            }
            (kryptonCheckSet1.Buttons[1] as KryptonCheckButton).Checked = true;
        }
    }
}

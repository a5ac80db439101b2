using System;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.BLLClient;
using System.Data;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// Runs once, before the first use of the frmMain type, so lockDownSubject and lockMessge
        /// exist before any instance code locks on them.
        /// </summary>
        static frmMain()
        {
            lockDownSubject = new object();
            lockMessge = new object();
        }

        #region 事件

        private void frmMain_Resize(object sender, EventArgs e)
        {
            try
            {
                // The subclass layout is rebuilt only when a parent class is selected, no course
                // is open, the subclass panel is showing and the window is not minimized, so
                // resizing inside a course or while minimized does no rebuild.
                if (this._curParentClassId > 0 && this._curCourseId == 0 && this.panSubClassBig.Visible && this.WindowState != FormWindowState.Minimized)
                {
                    this.CreateCourseSubClass(this._curParentClassId);
                }
            }
            catch
            {
            }
        }

        private void txtSearchChar_Enter(object sender, EventArgs e)
        {
            // The search box uses its own text as a placeholder prompt, so it is cleared on focus
            // only while the prompt is still showing; anything the user typed stays.
            if (this.txtSearchChar.Text == "输入课程名称关键字")
            {
                this.txtSearchChar.Text = string.Empty;
                this.txtSearchChar.SelectionStart = this.txtSearchChar.Text.Length;
            }
        }

        private void txtSearchChar_Leave(object sender, EventArgs e)
        {
            // A box left empty gets the prompt back, and the subclass view is rebuilt with id 0.
            if (this.txtSearchChar.Text.Length == 0)
            {
                try
                {
                    this.SetSearchTextEmpty();
                    this.CreateCourseSubClass(0);
                }
                catch
                {
                }
            }
        }

        private void SetSearchTextEmpty()
        {
            this.txtSearchChar.Text = "输入课程名称关键字";
            this.txtSearchChar.SelectionStart = this.txtSearchChar.Text.Length;
        }

        private void lblSearchText0_LinkClicked(object sender, EventArgs e)
        {
            // The clicked link label's own text becomes the search term, and the search runs at
            // once.
            this.txtSearchChar.Text = (sender as KryptonLinkLabel).Text;
            this.txtSearchChar.SelectionStart = this.txtSearchChar.Text.Length;
            this.SearchCourseByUser();
        }

        private void lblSearchCourse_Click(object sender, EventArgs e)
        {
            this.SearchCourseByUser();
        }

        private void txtSearchChar_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 13 is Enter. With text in the box it searches; with an empty box it
            // refreshes the full course list instead.
            if (13 == e.KeyChar)
            {
                if (this.txtSearchChar.Text.Length != 0)
                {
                    this.SearchCourseByUser();
                }
                else
                {
                    this.buyCoursePanel.RefreshCourseList();
                }
            }
        }

        private void SearchCourseByUser()
        {
            // The placeholder prompt is not a real keyword, so neither it nor an empty box starts
            // a query.
            if ((this.txtSearchChar.Text.Length == 0) || this.txtSearchChar.Text == "输入课程名称关键字")
            {
                return;
            }
            try
            {
                CourseHelper helper = new CourseHelper();
                DataTable dt = helper.SearchCourseInfoByName(this.txtSearchChar.Text);
                this.buyCoursePanel.LoadCourseList(dt, false);
            }
            catch
            {
            }
        }

        private void buyCoursePanel_AddCourse(object sender, EventArgs e)
        {
            // The Count > 1 guard keeps index 1 in range; with one class or none, adding a course
            // changes no selection.
            if (this._lstCourseClass.Count > 1)
            {
                this._lstCourseClass[1].Checked = true;
            }
        }

        private void lblSearchCourse_MouseEnter(object sender, EventArgs e)
        {
            // Hover underlines the label, pressing adds bold, and release returns to the hover
            // look because the pointer is still over it.
            this.lblSearchCourse.Values.Text = "<U>搜索</U>";
        }

        private void lblSearchCourse_MouseLeave(object sender, EventArgs e)
        {
            this.lblSearchCourse.Values.Text = "搜索";
        }

        private void lblSearchCourse_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblSearchCourse.Values.Text = "<B><U>搜索</U></B>";
        }

        private void lblSearchCourse_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblSearchCourse.Values.Text = "<U>搜索</U>";
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Navigation keys are ignored until a course is open (_curCourseId is not 0).
            if (this._curCourseId == 0)
            {
                return;
            }
            try
            {
                if (this.panTest.Visible)
                {
                    // In single-module mode, numpad +/- call MoveNextSubject/MovePreSubject with
                    // false and the Right/Left arrows call them with true. Otherwise Right and
                    // Left turn whole pages and the +/- keys do nothing.
                    if (this.panTest.SubjectShowPanel.IsSingleModule)
                    {
                        if (e.KeyCode == Keys.Add)
                        {
                            this.panTest.SubjectShowPanel.MoveNextSubject(false);
                        }
                        else if (e.KeyCode == Keys.Right)
                        {
                            this.panTest.SubjectShowPanel.MoveNextSubject(true);
                        }
                        else if (e.KeyCode == Keys.Subtract)
                        {
                            this.panTest.SubjectShowPanel.MovePreSubject(false);
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            this.panTest.SubjectShowPanel.MovePreSubject(true);
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        this.panTest.SubjectShowPanel.MoveNextPage();
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        this.panTest.SubjectShowPanel.MovePrePage();
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // Opens a separate BaseMainForm instance without blocking this form.
            BaseMainForm form = new BaseMainForm();
            form.Show();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            // Centres the form in the primary screen's working area. For example, a 1920×1040 area
            // and a 1000×700 form give (920/2, 340/2) = (460, 170).
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - base.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - base.Height) / 2);
        }

        private void SubClass_ItemClick(object sender, EventArgs e)
        {
            // The class list query fails while its text stays hidden; the all-courses button is
            // built before it, so the home page still works from that button.
            try
            {
                this.CreateCourseClass();
            }
            catch
            {
            }
        }

        private void hideAllSubClassClick(object sender, EventArgs e)
        {
            // Hiding every subclass resets the view through InitPara.
            this.InitPara();
        }

        private void checkImage_MouseDown(object sender, EventArgs e)
        {
            // Pressing the check image and clicking the panel itself both dismiss the simulation
            // message panel.
            this.panMsgOfSimulation.Visible = false;
        }

        private void panMsgOfSimulation_Click(object sender, EventArgs e)
        {
            this.panMsgOfSimulation.Visible = false;
        }
    }
}

/*
 * Shows the medal tier earned on a course from its answer correct rate. The constructor stores the
 * course id and type, then LoadSubjectCorrectRate gets total and correct counts from CourseHelper,
 * turns them into a percentage and picks one of four tiers. Each higher tier fills one more of the
 * three status pictures. The two clickable labels close the dialog, and only lblGo returns OK.
 */
using System;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;
using CL.BLLClient;
using TALVITOR.ExamClient;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 显示勋章
    /// </summary>
    public partial class frmShowMedal : BaseDialogForm
    {
        int _courseId;
        int _courseType;

        public frmShowMedal(int courseId, int courseType)
        {
            // This must run first because LoadSubjectCorrectRate writes to the labels and pictures
            // created here.
            InitializeComponent();
            _courseId = courseId;
            _courseType = courseType;

            LoadSubjectCorrectRate();
        }

        private void LoadSubjectCorrectRate()
        {
            try
            {
                CourseHelper sv = new CourseHelper();

                int total = 0, correctNum = 0;
                decimal correctRate = 0;
                sv.GetDoSubjectCorrectRate(_courseId, _courseType, out total, out correctNum);

                // A zero total leaves the rate at 0, which avoids dividing by zero and leads to
                // the no-medal branch.
                if (total > 0)
                {
                    if (correctNum > 0)
                    {
                        // The multiply by 100 is done in decimal before dividing, so fractions are
                        // kept: 1 correct of 3 gives 33.33 after N2 formatting, which falls in the
                        // middle tier.
                        correctRate = ((decimal)correctNum * 100) / (decimal)total;
                    }
                    else
                    {
                        correctRate = 0;
                    }
                }
                else
                {
                    correctRate = 0;
                }

                // Tiers are 60 and up, 20 and up, and 1 and up. For example, 12 correct of 20
                // gives 60, which sets all three pictures.
                if (correctRate >= 60)
                {
                    // 白金勋章
                    lblMyMedal.Text = "获得白金勋章";

                    lblComment.Text = string.Format("正确率达到{0}%", correctRate.ToString("N2"));
                    picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                    picStatus1.BackgroundImage = Properties.Resources.medal_finish;
                    picStatus2.BackgroundImage = Properties.Resources.medal_finish;
                }
                else if (correctRate >= 20)
                {
                    // 黄金勋章
                    lblMyMedal.Text = "获得黄金勋章";

                    lblComment.Text = string.Format("正确率达到{0}%", correctRate.ToString("N2"));
                    picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                    picStatus1.BackgroundImage = Properties.Resources.medal_finish;
                }
                else if (correctRate >= 1)
                {
                    // 青铜勋章
                    lblMyMedal.Text = "获得青铜勋章";

                    lblComment.Text = string.Format("正确率达到{0}%", correctRate.ToString("N2"));
                    picStatus0.BackgroundImage = Properties.Resources.medal_finish;
                }
                else
                {
                    // 无勋章
                    lblMyMedal.Text = "无勋章";

                    // Rates below 1, such as 1 correct of 200 giving 0.5, land here and keep the
                    // designer images.
                    lblComment.Text =  "勤做题可获得勋章";
                }

            }
            catch (Exception ex)
            {
                // Any failure is only shown to the user, and construction still completes.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void lblCloseForm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblGo_Click(object sender, EventArgs e)
        {
            // Setting OK lets a ShowDialog caller tell this button apart from the close label.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}

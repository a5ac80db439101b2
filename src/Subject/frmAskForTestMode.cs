/*
 * Modal dialog where the user picks one of two modes by clicking one of two images, with an
 * optional course title shown above them. Hovering over an image swaps in its highlighted picture.
 * A click sets DialogResult, which closes a modally shown form: the left image returns No and the
 * right image returns Yes.
 */
using System;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;

using CL.Entity;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    public partial class frmAskForTestMode : BaseDialogForm
    {
        public frmAskForTestMode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the label exists before its text is
        /// set.
        /// </summary>
        public frmAskForTestMode(string courseTitle)
            : this()
        {
            lblCourseTitleForSelect.Text = courseTitle;
        }

        /// <summary>
        /// Each MouseEnter shows the highlighted image, and the matching MouseLeave restores the
        /// resting image set by the designer, so each pair must be changed together.
        /// </summary>
        private void picMode0_MouseEnter(object sender, EventArgs e)
        {
            this.picMode0.Image = global::TALVITOR.ExamClient.Properties.Resources.testmode1;
        }

        private void picMode0_MouseLeave(object sender, EventArgs e)
        {
            this.picMode0.Image = global::TALVITOR.ExamClient.Properties.Resources.testmode0;
        }

        private void picMode1_MouseEnter(object sender, EventArgs e)
        {
            this.picMode1.Image = global::TALVITOR.ExamClient.Properties.Resources.exammode1;
        }

        private void picMode1_MouseLeave(object sender, EventArgs e)
        {
            this.picMode1.Image = global::TALVITOR.ExamClient.Properties.Resources.exammode0;
        }

        private void picMode0_Click(object sender, EventArgs e)
        {
            // Callers of ShowDialog read No for the left image and Yes for the right one.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void picMode1_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
    }
}

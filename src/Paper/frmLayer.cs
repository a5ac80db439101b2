/*
 * Shows a borderless, maximized overlay at 80% opacity with a centered panel whose label closes
 * the overlay when clicked.
 */
using System;

using System.Windows.Forms;

namespace TALVITOR.ExamClient.Paper
{
    public partial class frmLayer : Form
    {
        public frmLayer()
        {
            InitializeComponent();
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * Dialog hosting one knowledge panel that fills the form and, when constructed, asks the panel to
 * build its navigation around the given title.
 */
namespace TALVITOR.ExamClient.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    public class frmKnowledge : BaseDialogForm
    {
        private IContainer components = null;
        private KnowledgePanel knowledgePanel1;

        public frmKnowledge(string selectedTitle)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the panel; before that the field is
            // still null.
            knowledgePanel1.BuildNavigate(selectedTitle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.knowledgePanel1 = new KnowledgePanel();
            this.SuspendLayout();
            this.knowledgePanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.knowledgePanel1.BackColor = Color.White;
            this.knowledgePanel1.Location = new Point(3, 37);
            this.knowledgePanel1.Name = nameof(knowledgePanel1);
            this.knowledgePanel1.Size = new Size(777, 492);
            this.knowledgePanel1.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(64, 157, 211);
            this.ClientSize = new Size(783, 533);
            this.Controls.Add(this.knowledgePanel1);
            this.Name = nameof(frmKnowledge);
            this.StartPosition = FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "Knowledge";
            this.ResumeLayout(false);
        }
    }
}

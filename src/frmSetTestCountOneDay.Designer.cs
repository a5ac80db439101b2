namespace TALVITOR.ExamClient
{
    partial class frmSetTestCountOneDay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numTestCount = new System.Windows.Forms.NumericUpDown();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.numTestCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.Location = new System.Drawing.Point(20, 55);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(130, 22);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Values.Text = "每日目标做题数：";
            // 
            // numTestCount
            // 
            this.numTestCount.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numTestCount.Location = new System.Drawing.Point(155, 54);
            this.numTestCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numTestCount.Name = "numTestCount";
            this.numTestCount.Size = new System.Drawing.Size(100, 23);
            this.numTestCount.TabIndex = 1;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(105, 105);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 29);
            this.btnEnter.TabIndex = 2;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(195, 105);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.Values.Text = "取消";
            // 
            // frmSetTestCountOneDay
            // 
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.numTestCount);
            this.Controls.Add(this.lblCaption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetTestCountOneDay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "今日目标";
            this.DrawBottom = false;
            ((System.ComponentModel.ISupportInitialize)(this.numTestCount)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCaption;
        private System.Windows.Forms.NumericUpDown numTestCount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
    }
}

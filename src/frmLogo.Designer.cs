namespace TALVITOR.ExamClient
{
    partial class frmLogo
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
            this.lblLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "正在启动，请稍候...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmLogo
            // 
            this.BackColor = System.Drawing.Color.FromArgb(64, 157, 211);
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLogo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblLoading;
    }
}

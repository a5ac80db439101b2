namespace TALVITOR.ExamClient.Common
{
    partial class WaitDialogFormHadProgress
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
            this.lblTopic = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.barProgress = new System.Windows.Forms.ProgressBar();
            this.lblException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTopic
            // 
            this.lblTopic.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblTopic.ForeColor = System.Drawing.Color.White;
            this.lblTopic.Location = new System.Drawing.Point(12, 10);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(376, 22);
            this.lblTopic.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Location = new System.Drawing.Point(12, 36);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(376, 20);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "正在连接服务器...";
            // 
            // barProgress
            // 
            this.barProgress.Location = new System.Drawing.Point(12, 60);
            this.barProgress.Name = "barProgress";
            this.barProgress.Size = new System.Drawing.Size(376, 18);
            this.barProgress.TabIndex = 2;
            // 
            // lblException
            // 
            this.lblException.ForeColor = System.Drawing.Color.Yellow;
            this.lblException.Location = new System.Drawing.Point(12, 84);
            this.lblException.Name = "lblException";
            this.lblException.Size = new System.Drawing.Size(376, 20);
            this.lblException.TabIndex = 3;
            // 
            // WaitDialogFormHadProgress
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(400, 112);
            this.Controls.Add(this.lblException);
            this.Controls.Add(this.barProgress);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTopic);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WaitDialogFormHadProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblTopic;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ProgressBar barProgress;
        internal System.Windows.Forms.Label lblException;
    }
}

namespace TALVITOR.ExamClient.Member
{
    partial class frmForgetPasswordByEMail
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
            this.lblEMail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEMail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblEMail
            // 
            this.lblEMail.Location = new System.Drawing.Point(20, 50);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(300, 22);
            this.lblEMail.TabIndex = 0;
            this.lblEMail.Values.Text = "请输入注册时填写的邮箱：";
            // 
            // txtEMail
            // 
            this.txtEMail.Location = new System.Drawing.Point(20, 78);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(300, 23);
            this.txtEMail.TabIndex = 1;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(150, 120);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 29);
            this.btnEnter.TabIndex = 2;
            this.btnEnter.Values.Text = "发送";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(240, 120);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.Values.Text = "取消";
            // 
            // frmForgetPasswordByEMail
            // 
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(340, 165);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.lblEMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmForgetPasswordByEMail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "找回密码";
            this.DrawBottom = false;
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEMail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEMail;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
    }
}

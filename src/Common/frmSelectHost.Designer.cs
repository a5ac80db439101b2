namespace TALVITOR.ExamClient.Common
{
    partial class frmSelectHost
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
            this.lblHost = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbHost = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblPort = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPort = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHost)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHost
            // 
            this.lblHost.Location = new System.Drawing.Point(20, 52);
            this.lblHost.Name = "lblHost";
            this.lblHost.Size = new System.Drawing.Size(70, 22);
            this.lblHost.TabIndex = 0;
            this.lblHost.Values.Text = "服务器：";
            // 
            // cmbHost
            // 
            this.cmbHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbHost.Location = new System.Drawing.Point(95, 50);
            this.cmbHost.Name = "cmbHost";
            this.cmbHost.Size = new System.Drawing.Size(220, 23);
            this.cmbHost.TabIndex = 1;
            this.cmbHost.SelectedIndexChanged += new System.EventHandler(this.cmbHost_SelectedIndexChanged);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(20, 87);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(70, 22);
            this.lblPort.TabIndex = 2;
            this.lblPort.Values.Text = "端口：";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(95, 85);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(80, 23);
            this.txtPort.TabIndex = 3;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(145, 130);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 29);
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Values.Text = "确定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(235, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 29);
            this.btnClose.TabIndex = 5;
            this.btnClose.Values.Text = "取消";
            // 
            // frmSelectHost
            // 
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(340, 175);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.cmbHost);
            this.Controls.Add(this.lblHost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectHost";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择服务器";
            this.DrawBottom = false;
            ((System.ComponentModel.ISupportInitialize)(this.cmbHost)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblHost;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbHost;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPort;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPort;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
    }
}

namespace TALVITOR.ExamClient.SerialCode
{
    partial class frmRegister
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
            this.lblCourseName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblMachineId = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMachineId = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblSerialCode = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSerialCode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblCourseName
            // 
            this.lblCourseName.Location = new System.Drawing.Point(20, 45);
            this.lblCourseName.Name = "lblCourseName";
            this.lblCourseName.Size = new System.Drawing.Size(360, 24);
            this.lblCourseName.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold);
            this.lblCourseName.TabIndex = 0;
            this.lblCourseName.Values.Text = "";
            // 
            // lblMachineId
            // 
            this.lblMachineId.Location = new System.Drawing.Point(20, 82);
            this.lblMachineId.Name = "lblMachineId";
            this.lblMachineId.Size = new System.Drawing.Size(70, 22);
            this.lblMachineId.TabIndex = 1;
            this.lblMachineId.Values.Text = "机器码：";
            // 
            // txtMachineId
            // 
            this.txtMachineId.Location = new System.Drawing.Point(95, 80);
            this.txtMachineId.Name = "txtMachineId";
            this.txtMachineId.ReadOnly = true;
            this.txtMachineId.Size = new System.Drawing.Size(285, 23);
            this.txtMachineId.TabIndex = 2;
            // 
            // lblSerialCode
            // 
            this.lblSerialCode.Location = new System.Drawing.Point(20, 117);
            this.lblSerialCode.Name = "lblSerialCode";
            this.lblSerialCode.Size = new System.Drawing.Size(70, 22);
            this.lblSerialCode.TabIndex = 3;
            this.lblSerialCode.Values.Text = "注册码：";
            // 
            // txtSerialCode
            // 
            this.txtSerialCode.Location = new System.Drawing.Point(95, 115);
            this.txtSerialCode.Name = "txtSerialCode";
            this.txtSerialCode.Size = new System.Drawing.Size(285, 23);
            this.txtSerialCode.TabIndex = 4;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(210, 160);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(80, 29);
            this.btnEnter.TabIndex = 5;
            this.btnEnter.Values.Text = "注册";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(300, 160);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 29);
            this.btnClose.TabIndex = 6;
            this.btnClose.Values.Text = "取消";
            // 
            // frmRegister
            // 
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(400, 205);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.txtSerialCode);
            this.Controls.Add(this.lblSerialCode);
            this.Controls.Add(this.txtMachineId);
            this.Controls.Add(this.lblMachineId);
            this.Controls.Add(this.lblCourseName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "课程注册";
            this.DrawBottom = false;
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCourseName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMachineId;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtMachineId;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSerialCode;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSerialCode;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
    }
}

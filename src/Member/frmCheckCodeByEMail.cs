/*
 * Asks the user for a code and checks it against the one given to the constructor. The Enter
 * button closes the dialog with DialogResult.OK on a match; otherwise it shows an error and keeps
 * the dialog open. Cancel carries DialogResult.Cancel, so callers read the result to tell which
 * happened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Member
{
    public class frmCheckCodeByEMail : BaseDialogForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The expected code; input is compared to it ignoring case, and a null value never
        /// matches.
        /// </summary>
        private string _checkCode;

        public frmCheckCodeByEMail(string checkCode)
        {
            InitializeComponent();
            _checkCode = checkCode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckCodeByEMail));
            lblPaperName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            txtValidateString = new TALVITOR.ExamClient.Forms.CLEdit();
            btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtValidateString)).BeginInit();
            SuspendLayout();
            // 
            // lblPaperName
            // 
            lblPaperName.Location = new System.Drawing.Point(41, 59);
            lblPaperName.Name = "lblPaperName";
            lblPaperName.Size = new System.Drawing.Size(259, 35);
            lblPaperName.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            lblPaperName.TabIndex = 2;
            lblPaperName.Values.Text = @"请输入发送到邮箱中的验证码:";
            // 
            // kryptonPanel2
            // 
            kryptonPanel2.Location = new System.Drawing.Point(9, 160);
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.Size = new System.Drawing.Size(356, 2);
            kryptonPanel2.TabIndex = 14;
            // 
            // txtValidateString
            // 
            txtValidateString.Hint = "请输入验证字符串";
            txtValidateString.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.email_active;
            txtValidateString.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.email;
            txtValidateString.Location = new System.Drawing.Point(60, 100);
            txtValidateString.Name = "txtValidateString";
            txtValidateString.Size = new System.Drawing.Size(260, 35);
            txtValidateString.StateCommon.Color1 = System.Drawing.Color.Transparent;
            txtValidateString.StateCommon.Color2 = System.Drawing.Color.Transparent;
            txtValidateString.StateCommon.Draw = InheritBool.False;
            txtValidateString.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtValidateString.StateCommon.Image")));
            txtValidateString.StateCommon.ImageStyle = PaletteImageStyle.CenterMiddle;
            txtValidateString.TabIndex = 74;
            txtValidateString.TextFont = new System.Drawing.Font("Microsoft YaHei", 11F);
            // 
            // btnEnter
            // 
            btnEnter.Location = new System.Drawing.Point(181, 181);
            btnEnter.Name = "btnEnter";
            btnEnter.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            btnEnter.OverrideDefault.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnEnter.Size = new System.Drawing.Size(82, 32);
            btnEnter.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            btnEnter.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnEnter.StateCommon.Border.Rounding = 3;
            btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            btnEnter.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_active;
            btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            btnEnter.StatePressed.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnEnter.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            btnEnter.StateTracking.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnEnter.TabIndex = 75;
            btnEnter.Values.Text = "确定";
            btnEnter.Click += new System.EventHandler(btnEnter_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(269, 181);
            btnCancel.Name = "btnCancel";
            btnCancel.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            btnCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            btnCancel.OverrideDefault.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnCancel.Size = new System.Drawing.Size(82, 32);
            btnCancel.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            btnCancel.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.White;
            btnCancel.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnCancel.StateCommon.Border.Rounding = 3;
            btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            btnCancel.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            btnCancel.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            btnCancel.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            btnCancel.StatePressed.Border.Color1 = System.Drawing.Color.White;
            btnCancel.StatePressed.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnCancel.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.White;
            btnCancel.StateTracking.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            btnCancel.TabIndex = 76;
            btnCancel.Values.Text = "取消";
            // 
            // frmCheckCodeByEMail
            // 
            BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            ClientSize = new System.Drawing.Size(376, 227);
            Controls.Add(btnCancel);
            Controls.Add(btnEnter);
            Controls.Add(txtValidateString);
            Controls.Add(lblPaperName);
            Controls.Add(kryptonPanel2);
            Font = new System.Drawing.Font("微软雅黑", 11F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCheckCodeByEMail";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            StateCommon.Border.Rounding = 0;
            Text = "验证";
            ((System.ComponentModel.ISupportInitialize)(kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtValidateString)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #region Controls
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPaperName;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private CLEdit txtValidateString;
        #endregion Controls

        private void btnEnter_Click(object sender, System.EventArgs e)
        {
            // Only the input is trimmed, so " ab12 " matches "AB12", but an expected code with
            // spaces at its ends can never match.
            if (txtValidateString.Text.Trim().Equals(_checkCode, StringComparison.OrdinalIgnoreCase))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                AppFun.ShowErrorMessage("验证码错误", this.Text);
                // Focus goes to the inner editor so the user can retype straight away.
                txtValidateString.Edit.Focus();
            }
        }
    }
}

/*
 * A dialog in which the logged-in user either edits contact details (phone, email, district) or
 * changes the password. Two radio buttons choose the mode by swapping the panels pan1 and pan2,
 * and the OK button sends control to EditCustomer or ChangePassword. Both paths re-check the
 * current password through CustomerRHelper before writing, then close the form with
 * DialogResult.OK. The logout link clears the saved login settings and the static LoginInformation
 * fields, then closes with DialogResult.Retry, which the caller can tell apart from OK or Cancel.
 * The phone and email fields also validate on Validating; cancelling that event keeps focus in the
 * bad field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using CL.Utility;
using CL.DBUtility;
using CL.BLLClient;
using TALVITOR.ExamClient.Member;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 修改登陆账号密码
    /// </summary>
    public class frmMemberEdit : BaseDialogForm
    {
        //我的客户端
        private CustomerRHelper dalCus = new CustomerRHelper();
        //系统设置
        private CusSettingHelper dalSet = new CusSettingHelper();
        /// <summary>
        /// InitializeComponent creates every control, so it must run before initEvents and the
        /// assignments that follow. The email text as it stands now is kept in Edit.Tag, and
        /// txtEMail_Validating compares against it to skip the duplicate check when the address is
        /// unchanged.
        /// </summary>
        public frmMemberEdit()
        {
            InitializeComponent(); 
            initEvents();
            txtUser.Text = LoginInformation.LoginUserShowName;
            txtEMail.Edit.Tag = txtEMail.Text;
        }

        /// <summary>
        /// Handlers are hooked to the inner Edit of each CLEdit, so they fire for the text box
        /// itself. The user name is read-only but given a white background to match the other
        /// fields.
        /// </summary>
        void initEvents()
        { 
            txtUser.Edit.ReadOnly = true;
            txtUser.Edit.BackColor = Color.White;
            txtTelphone.Edit.KeyPress += new KeyPressEventHandler(txtTelphone_KeyPress);
            txtTelphone.Edit.Validating += new System.ComponentModel.CancelEventHandler(txtTelphone_Validating);
            txtEMail.Edit.Validating += new System.ComponentModel.CancelEventHandler(txtEMail_Validating);
        }

        //检验信息，确定按钮
        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Any exception from either path shows a mode-specific error instead of crashing. The
            // bool results are ignored because each method closes the form itself on success and
            // shows its own message on failure.
            try
            {
                if (rgEdit.Checked == true)
                {
                    EditCustomer();
                }
                else
                {
                    ChangePassword();
                }
            }
            catch (Exception ex)
            {
                if (rgEdit.Checked == true)
                {
                    AppFun.ShowErrorMessage(TALVITOR.ExamClient.Properties.Resources.message02, TALVITOR.ExamClient.Properties.Resources.title04);
                }
                else
                {
                    AppFun.ShowErrorMessage(TALVITOR.ExamClient.Properties.Resources.message04, TALVITOR.ExamClient.Properties.Resources.title03);
                }
                return;
            } 
        }

        //编辑信息
        public bool EditCustomer()
        {
            // Empty phone and email are allowed. Only non-empty values, after trimming, must pass
            // the StringHelper format checks.
            string tel = txtTelphone.Text.Trim();
            if (tel.Length > 0)
            {
                if (CL.Utility.StringHelper.IsMobilePhone(tel) == false)
                {
                    AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputError("电话"), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                    txtTelphone.Edit.Focus(); 
                    return false;
                }
            }
            string email = txtEMail.Text.Trim();
            if (email.Length > 0)
            {
                if (CL.Utility.StringHelper.IsEmail(email) == false)
                {
                    AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputError("邮箱"), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                    txtEMail.Edit.Focus();
                    return false;
                }
            }
            // The current password is required even for contact edits. It is passed untrimmed,
            // unlike the phone and email.
            if (this.dalCus.VerifyCustomer(LoginInformation.LoginUserId, this.txtValidPassword.Text) == false)
            {
                AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputError("密码"), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                txtValidPassword.Edit.Focus(); 
                return false;
            }
            // The district label starts as "未选", and that placeholder is stored as an empty
            // string. A district picked through lnkChangeDistrict is stored as shown.
            this.dalCus.EditCustomer(LoginInformation.LoginUserId, tel, email, this.lblDistrict.Text == "未选" ? "" : this.lblDistrict.Text);
            // The chained assignment sets both LoginUserCode and LoginUserShowName from the
            // read-only user field, which the constructor filled from LoginUserShowName. The name
            // is then saved to settings.
            LoginInformation.LoginUserShowName = LoginInformation.LoginUserCode = this.txtUser.Text;
            this.dalSet.SetValue(SettingPubConst.Key_ExamClientLoginUserName, LoginInformation.LoginUserShowName);
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        //更改密码
        private bool ChangePassword()
        {
            // Checks run in a fixed order: the new password is non-empty, it matches the
            // confirmation, and the old password verifies. Only then does dalCus.ChangePassword
            // write anything.
            if (this.txtPassword.Text.Length == 0)
            {
                AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputRequire("账户密码"), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                txtPassword.Focus();
                return false;
            }
            if (this.txtPassword.Text != this.txtPassword1.Text)
            {
                AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_PassError, TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                txtPassword.Focus();
                return false;
            }
            if (this.dalCus.VerifyCustomer(LoginInformation.LoginUserId, txtOldPassword.Text) == false)
            {
                AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputError("密码"), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                txtOldPassword.Focus();
                return false;
            }
            dalCus.ChangePassword(LoginInformation.LoginUserId, txtPassword.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
            return true;
        }

        /// <summary>
        /// 更改区域
        /// </summary>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // On OK the label takes the selected district. The link is then moved to 15 pixels
            // past the label's right edge so it follows the label's width. For example, a label at
            // Left 53 with Width 54 puts the link at 122.
            frmSelectDistrict dlg = new frmSelectDistrict(false); 
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                lblDistrict.Text = dlg.SelectedDistrict;
                lblDistrict.Refresh();
                lnkChangeDistrict.Left = lblDistrict.Left + lblDistrict.Width + 15;
            }
        }

        //显示
        private void frmMemberEdit_Shown(object sender, EventArgs e)
        {
            // The link is repositioned here too, so it follows the label's size once the form is
            // shown. Focus starts on the verification password because edit mode is checked by
            // default.
            lnkChangeDistrict.Left = lblDistrict.Left + lblDistrict.Width + 15;
            this.txtValidPassword.Edit.Focus();
        }

        //操作 选中修改
        private void rgLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Only rgChangePassword has this handler. Because checking one radio button unchecks
            // the other, the handler still fires on every switch between the two modes. Both
            // panels share the same location and size, so exactly one is visible.
            if (rgChangePassword.Checked == true)
            {
                pan1.Visible = false;
                pan2.Visible = true;
            }
            else
            {
                pan1.Visible = true;
                pan2.Visible = false;
            }
        }

        /// <summary>
        /// KeyPreview is true, so the form sees keys before its controls. Enter is turned into Tab
        /// to move to the next field.
        /// </summary>
        private void frmMemberEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{Tab}");
            }
        }

        //编辑时电话
        private void txtTelphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes in the phone field are filtered through AppFun.ValidateNumeric, with both
            // flags passed as false.
            AppFun.ValidateNumeric(sender, ref e, false, false);
        }

        //验证电话 更改时 1.可以为空 2 必须验证通过
        private void txtTelphone_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty phone is accepted here, as it is in EditCustomer. Setting e.Cancel on a bad
            // number keeps focus in the field, and any exception is swallowed, so focus can move
            // on.
            if (txtTelphone.Text.Length > 0)
            {
                try
                {
                    if (!StringHelper.IsMobilePhone(txtTelphone.Text.Trim()))
                    {
                        AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_InputError(txtTelphone.Hint), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                        e.Cancel = true;
                    }
                }
                catch
                {
                }
            }
        }

        private void txtEMail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The comparison ignores case and uses the untrimmed text. An address that matches
                // the one kept at construction skips CheckEmail, so the user's own address is not
                // reported as taken; a true result from CheckEmail cancels the focus change.
                if (!(txtEMail.Edit.Tag.ToString()).Equals(txtEMail.Text, StringComparison.OrdinalIgnoreCase))
                {
                    if (txtEMail.Text.Length > 0)
                    {
                        if (this.dalCus.CheckEmail(txtEMail.Text.Trim()))
                        {
                            AppFun.ShowErrorMessage(TALVITOR.ExamClient.Member.MemberResource.Msg_IsExist(txtEMail.Hint), TALVITOR.ExamClient.Properties.Resources.msgTitle1);
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //注销按钮
        private void lblLoginOff_LinkClicked(object sender, EventArgs e)
        {
            // Confirming clears both saved setting keys, resets LoginUserId to 0 and empties the
            // code and show name. Retry tells the caller the user logged out.
            if (AppFun.ShowQuestionMessage("确定要退出" + CL.DBUtility.LoginInformation.LoginUserShowName + "？",
                TALVITOR.ExamClient.Properties.Resources.msgTitle1) == DialogResult.Yes)
            {
                this.dalSet.SetValue(SettingPubConst.Key_LoginUserCode, string.Empty);//清除以前保存的用户名称
                this.dalSet.SetValue(SettingPubConst.Key_ExamClientLoginUserName, string.Empty);
                CL.DBUtility.LoginInformation.LoginUserId = 0;
                CL.DBUtility.LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
                this.DialogResult = DialogResult.Retry;
                this.Close(); 
            }
        }

        /// <summary>
        /// The components container is disposed only when disposing from managed code and when it
        /// exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberEdit));
            this.rgEdit = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.rgChangePassword = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.pan1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblLoginOff = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pan2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.txtEMail = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtTelphone = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtUser = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtValidPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtOldPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword = new TALVITOR.ExamClient.Forms.CLEdit();
            this.txtPassword1 = new TALVITOR.ExamClient.Forms.CLEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).BeginInit();
            this.pan1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).BeginInit();
            this.pan2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).BeginInit();
            this.SuspendLayout();
            // 
            // rgEdit
            // 
            this.rgEdit.Checked = true;
            this.rgEdit.Location = new System.Drawing.Point(49, 59);
            this.rgEdit.Name = "rgEdit";
            this.rgEdit.Size = new System.Drawing.Size(110, 23);
            this.rgEdit.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(175)))), ((int)(((byte)(243)))));
            this.rgEdit.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.rgEdit.TabIndex = 0;
            this.rgEdit.Values.Text = "更 改 区 域";
            // 
            // rgChangePassword
            // 
            this.rgChangePassword.Location = new System.Drawing.Point(171, 59);
            this.rgChangePassword.Name = "rgChangePassword";
            this.rgChangePassword.Size = new System.Drawing.Size(81, 23);
            this.rgChangePassword.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(175)))), ((int)(((byte)(243)))));
            this.rgChangePassword.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.rgChangePassword.TabIndex = 1;
            this.rgChangePassword.Values.Text = "更改密码";
            this.rgChangePassword.CheckedChanged += new System.EventHandler(this.rgLogin_CheckedChanged);
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.txtValidPassword);
            this.pan1.Controls.Add(this.txtEMail);
            this.pan1.Controls.Add(this.txtTelphone);
            this.pan1.Controls.Add(this.txtUser);
            this.pan1.Controls.Add(this.kryptonPanel2);
            this.pan1.Controls.Add(this.lblLoginOff);
            this.pan1.Location = new System.Drawing.Point(19, 92);
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(282, 223);
            this.pan1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan1.TabIndex = 34;
            // 
            // lblLoginOff
            // 
            this.lblLoginOff.Location = new System.Drawing.Point(171, 44);
            this.lblLoginOff.Name = "lblLoginOff";
            this.lblLoginOff.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.Red;
            this.lblLoginOff.OverrideNotVisited.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginOff.Size = new System.Drawing.Size(85, 20);
            this.lblLoginOff.StateCommon.ShortText.Color1 = System.Drawing.Color.Maroon;
            this.lblLoginOff.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoginOff.TabIndex = 47;
            this.lblLoginOff.Values.Text = "注销并登陆";
            this.lblLoginOff.LinkClicked += new System.EventHandler(this.lblLoginOff_LinkClicked);
            // 
            // pan2
            // 
            this.pan2.Controls.Add(this.txtPassword1);
            this.pan2.Controls.Add(this.txtPassword);
            this.pan2.Controls.Add(this.txtOldPassword);
            this.pan2.Location = new System.Drawing.Point(19, 92);
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(282, 223);
            this.pan2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.pan2.TabIndex = 35;
            this.pan2.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(7, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(100, 26);
            this.lblTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTitle.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Values.Image")));
            this.lblTitle.Values.Text = "编辑账号信息";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(168, 321);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.Size = new System.Drawing.Size(103, 36);
            this.btnCancel.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateCommon.Border.Rounding = 3;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnCancel.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnCancel.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnCancel.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Values.Text = "取 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(57, 321);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.Size = new System.Drawing.Size(98, 36);
            this.btnEnter.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("宋体", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnEnter.TabIndex = 69;
            this.btnEnter.Values.Text = "确 定";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.lblDistrictCaption);
            this.kryptonPanel2.Controls.Add(this.lblDistrict);
            this.kryptonPanel2.Controls.Add(this.lnkChangeDistrict);
            this.kryptonPanel2.Location = new System.Drawing.Point(6, 187);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(270, 33);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPanel2.TabIndex = 55;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(30, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(175)))), ((int)(((byte)(243)))));
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 10;
            this.lblDistrictCaption.Values.Image = TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "区：";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(53, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 11;
            this.lblDistrict.Values.Text = "未选";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(161, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 12;
            this.lnkChangeDistrict.Values.Text = "更改...";
            this.lnkChangeDistrict.Click += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // txtEMail
            // 
            this.txtEMail.Hint = "                    邮箱:";
            this.txtEMail.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.email_active;
            this.txtEMail.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.email;
            this.txtEMail.Location = new System.Drawing.Point(30, 146);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(230, 35);
            this.txtEMail.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtEMail.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtEMail.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtEMail.StateCommon.Image")));
            this.txtEMail.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtEMail.TabIndex = 59;
            this.txtEMail.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtTelphone
            // 
            this.txtTelphone.Hint = "                    手机:";
            this.txtTelphone.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.phone_active;
            this.txtTelphone.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.phone;
            this.txtTelphone.Location = new System.Drawing.Point(30, 108);
            this.txtTelphone.Name = "txtTelphone";
            this.txtTelphone.Size = new System.Drawing.Size(230, 35);
            this.txtTelphone.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtTelphone.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtTelphone.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtTelphone.StateCommon.Image")));
            this.txtTelphone.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtTelphone.TabIndex = 58;
            this.txtTelphone.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtUser
            // 
            this.txtUser.Hint = "                    用户名:";
            this.txtUser.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.name_active;
            this.txtUser.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.name;
            this.txtUser.Location = new System.Drawing.Point(30, 7);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(230, 35);
            this.txtUser.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtUser.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtUser.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtUser.StateCommon.Image")));
            this.txtUser.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtUser.TabIndex = 57;
            this.txtUser.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtValidPassword
            // 
            this.txtValidPassword.Hint = "验证密码:";
            this.txtValidPassword.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtValidPassword.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtValidPassword.IsPasswordChar = true;
            this.txtValidPassword.Location = new System.Drawing.Point(30, 69);
            this.txtValidPassword.Name = "txtValidPassword";
            this.txtValidPassword.Size = new System.Drawing.Size(230, 35);
            this.txtValidPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtValidPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtValidPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtValidPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtValidPassword.StateCommon.Image")));
            this.txtValidPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtValidPassword.TabIndex = 60;
            this.txtValidPassword.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Hint = "              旧密码:";
            this.txtOldPassword.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtOldPassword.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtOldPassword.IsPasswordChar = true;
            this.txtOldPassword.Location = new System.Drawing.Point(30, 10);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(230, 35);
            this.txtOldPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtOldPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtOldPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtOldPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtOldPassword.StateCommon.Image")));
            this.txtOldPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtOldPassword.TabIndex = 61;
            this.txtOldPassword.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtPassword
            // 
            this.txtPassword.Hint = "              新密码:";
            this.txtPassword.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtPassword.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtPassword.IsPasswordChar = true;
            this.txtPassword.Location = new System.Drawing.Point(30, 54);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(230, 35);
            this.txtPassword.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword.StateCommon.Image")));
            this.txtPassword.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword.TabIndex = 62;
            this.txtPassword.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // txtPassword1
            // 
            this.txtPassword1.Hint = "      确认新密码:";
            this.txtPassword1.ImageFlagActive = TALVITOR.ExamClient.Properties.Resources.paaword_active;
            this.txtPassword1.ImageFlagNormal = TALVITOR.ExamClient.Properties.Resources.paaword;
            this.txtPassword1.IsPasswordChar = true;
            this.txtPassword1.Location = new System.Drawing.Point(30, 98);
            this.txtPassword1.Name = "txtPassword1";
            this.txtPassword1.Size = new System.Drawing.Size(230, 35);
            this.txtPassword1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.txtPassword1.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.txtPassword1.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("txtPassword1.StateCommon.Image")));
            this.txtPassword1.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.txtPassword1.TabIndex = 63;
            this.txtPassword1.TextFont = new System.Drawing.Font("宋体", 11F);
            // 
            // frmMemberEdit
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.ClientSize = new System.Drawing.Size(313, 368);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rgChangePassword);
            this.Controls.Add(this.rgEdit);
            this.Controls.Add(this.pan1);
            this.Controls.Add(this.pan2);
            this.DrawTitle = false;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMemberEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.Text = TALVITOR.ExamClient.Properties.Resources.title04;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMemberEdit_KeyPress);
            this.Shown += new System.EventHandler(this.frmMemberEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).EndInit();
            this.pan1.ResumeLayout(false);
            this.pan1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).EndInit();
            this.pan2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValidPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOldPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton rgChangePassword;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTitle;
        private CLEdit txtEMail;
        private CLEdit txtTelphone;
        private KryptonLinkLabel lblLoginOff;
        private CLEdit txtUser;
        private CLEdit txtValidPassword;
        private CLEdit txtPassword1;
        private KryptonButton btnCancel;
        private KryptonButton btnEnter;
        private CLEdit txtPassword;
        private CLEdit txtOldPassword;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel lblDistrictCaption;
        private KryptonLabel lblDistrict;
        private KryptonLinkLabel lnkChangeDistrict;

    }
}

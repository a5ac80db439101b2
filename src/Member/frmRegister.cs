/*
 * Runs one dialog that either logs an existing user in or registers a new one, with the
 * isNewMember flag deciding which. Clicking one of the two tab pictures swaps the visible panel,
 * the tab image and the button captions, and sets that flag. btnEnter_Click then calls either
 * CreateNewCustomer or Login. Both validate their fields and call CustomerRHelper; on a positive
 * id they fill LoginInformation, set DialogResult to OK and close, after which the id and name are
 * stored through CusSettingHelper. The KeyPress and Validating handlers wired in initEvents filter
 * keystrokes and check the name, phone and email as focus leaves each box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CL.Utility;
using CL.BLLClient;
using CL.DBUtility;
using CL.Entity;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient.Member
{
    public partial class frmRegister : TALVITOR.ExamClient.Forms.BaseDialogForm
    {
        /// <summary>
        /// Both helpers are built with the form, against LoginInformation.LocalConnectionString as
        /// it stands at that moment. dalCus serves the account queries, and dalSet stores the user
        /// after a successful entry.
        /// </summary>
        private CustomerRHelper dalCus = new CustomerRHelper(LoginInformation.LocalConnectionString);
        private CusSettingHelper dalSet = new CusSettingHelper(LoginInformation.LocalConnectionString);
        /// <summary>
        /// A value above zero changes how cancelling works: btnCancel then leaves the dialog result
        /// alone, and the register tab keeps the caption 取消.
        /// </summary>
        private int _courseType = 0;
        /// <summary>
        /// false means login mode and true means register mode. It is set only by the two tab
        /// picture clicks, and read by the enter, key filter and email check handlers.
        /// </summary>
        private bool isNewMember = false;

        public frmRegister()
        {
            InitializeComponent();
            // The handlers go on each CLEdit's inner Edit control, because the designer wires none
            // of them. This call must follow InitializeComponent, which creates those controls.
            initEvents();
        }

        public frmRegister(int courseType)
            : this()
        {
            // Runs after the parameterless constructor, so the controls and handlers already exist
            // when the course type is stored.
            _courseType = courseType;
        }

        #region Private Method

        private void initEvents()
        {
            this.txtEMail.Edit.Validating += new System.ComponentModel.CancelEventHandler(this.txtEMail_Validating);
            this.txtUser.Edit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUser_KeyPress);
            this.txtUser.Edit.Validating += new System.ComponentModel.CancelEventHandler(this.txtUser_Validating);
            this.txtTelphone.Edit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelphone_KeyPress);
            this.txtTelphone.Edit.Validating += new System.ComponentModel.CancelEventHandler(this.txtTelphone_Validating);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                if (isNewMember)
                {
                    if (CreateNewCustomer() == false) return; //创建新账户失败
                }
                else
                {
                    if (Login() == false) return; //登陆失败
                }
                // Reached only when the chosen helper returned true, which has already set
                // DialogResult to OK and called Close. The id and display name it put into
                // LoginInformation are then saved as settings.
                dalSet.SetValue(SettingKeys.UserId, LoginInformation.LoginUserId.ToString());
                dalSet.SetValue(SettingKeys.UserName, LoginInformation.LoginUserShowName);
            }
            catch
            {
                // An exception from validation, the data calls or the settings writes lands here,
                // and the message is chosen by the current mode.
                if (isNewMember) AppFun.ShowErrorMessage("注册失败请重新尝试！", "手凡号申请");
                else
                    AppFun.ShowErrorMessage("登录失败，请重新登录！", "登录");

            }
        }

        /// <summary>
        /// Checks run in screen order and stop at the first failure, each showing a message and
        /// focusing the box at fault. The order is name, password, matching confirmation, optional
        /// phone, then required email.
        /// </summary>
        public bool CreateNewCustomer()
        {
            string strUser = txtUser.Text.Trim();
            if (strUser.Length == 0)
            {
                AppFun.ShowErrorMessage("手凡号不能为空，请输入！", ";) 注册");
                txtUser.Edit.Focus();
                return false;
            }

            if (txtPassword.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("请输入登录密码！", ";) 注册");
                txtPassword.Edit.Focus();
                return false;
            }

            // The passwords are compared untrimmed, so for example 'abc' and 'abc ' count as
            // different.
            if (txtPassword.Text != txtPassword1.Text)
            {
                AppFun.ShowErrorMessage("两次输入的密码不一致，请检查！", ";) 注册");
                txtPassword.Edit.Focus();
                return false;
            }

            // An empty phone skips the format check and is passed on as an empty string.
            string strPhone = this.txtTelphone.Text.Trim(); //手机号不作为必填项
            if (strPhone.Length > 0)
            {
                if (StringHelper.IsMobilePhone(strPhone) == false)
                {
                    AppFun.ShowErrorMessage("输入的手机号格式不正确，请检查！", ";) 注册");
                    txtTelphone.Edit.Focus();
                    return false;
                }
            }

            string strEmail = this.txtEMail.Text.Trim();
            if (strEmail.Length == 0)
            {
                AppFun.ShowErrorMessage("请输入您的邮箱！", ";) 注册");
                txtEMail.Edit.Focus();
                return false;
            }
            if (StringHelper.IsEmail(strEmail) == false)
            {
                AppFun.ShowErrorMessage("输入的邮箱格式不正确，请检查！", ";) 注册");
                txtEMail.Edit.Focus();
                return false;
            }

            //根据选择的区县获取自由地区号
            string szFreeSubjectNumber = lblDistrict.Text == "东城区" ? "" : lblDistrict.Text;
            //在输入完整的注册信息时，创建新账户
            int iReturn = dalCus.CreateNewCustomer(strUser, txtPassword.Text, strEmail, strPhone, szFreeSubjectNumber, Program.MachineId);
            // The district label's default text 东城区 is sent as an empty string, and any other
            // district as its own text. A positive result is the new user id. -1, -2 and -3 mean
            // the user name, email or phone is already taken. Any other value, such as 0 or -4,
            // falls through to the generic failure message.
            if (iReturn > 0)
            {
                LoginInformation.LoginUserId = iReturn;
                // The same trimmed name serves as both the login code and the display name.
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = strUser;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return true;
            }
            else if (iReturn == -1)
            {
                AppFun.ShowErrorMessage("该手凡号已被其他人申请，请确认选择其它名字！", ";) 注册");
                txtUser.Edit.Focus();
                return false;
            }
            else if (iReturn == -2)
            {
                AppFun.ShowErrorMessage("该邮箱已被申请，请确认选择其它邮箱地址！", ";) 注册");
                txtEMail.Edit.Focus();
                return false;
            }
            else if (iReturn == -3)
            {
                AppFun.ShowErrorMessage("该手机号已被申请，请确认选择其它手机号码！", ";) 注册");
                txtTelphone.Edit.Focus();
                return false;
            }
            AppFun.ShowErrorMessage("抱歉，申请手凡号失败，请检查网络状态或稍后再试！", ";) 注册");
            txtUser.Edit.Focus();
            return false;
        }

        private bool Login()
        {
            // Only the user name is checked before the call, and it is sent and stored untrimmed.
            if (txtLoginUserName.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("请输入手凡号！", "登录");
                txtLoginUserName.Edit.Focus();
                return false;
            }
            //在输入用户名和密码时验证合法性
            int iReturn = dalCus.CustomerLogin(txtLoginUserName.Text, txtLoginPassword.Text);
            if (iReturn > 0)
            {
                LoginInformation.LoginUserId = iReturn;
                LoginInformation.LoginUserShowName = txtLoginUserName.Text;
                LoginInformation.LoginUserCode = txtLoginUserName.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return true;
            }
            // This check is reached only after CustomerLogin returned zero or less. An empty
            // password is therefore still sent to CustomerLogin first, and only then reported
            // here.
            if (txtLoginPassword.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("密码不能为空，请输入！", "登录");
                txtLoginPassword.Edit.Focus();
                return false;
            }
            // Every other non-positive result shares this one message.
            AppFun.ShowErrorMessage("登录失败，请检查网络状态或稍后再试！", "登录");
            txtLoginUserName.Edit.Focus();
            return false;
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            // Opened modally. The label changes only on OK, and its text is what CreateNewCustomer
            // later sends as the district.
            frmSelectDistrict frmSelect = new frmSelectDistrict(false);
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                lblDistrict.Text = frmSelect.SelectedDistrict;
                lblDistrict.Refresh();
            }
        }

        private void frmRegister_Shown(object sender, EventArgs e)
        {
            this.txtLoginUserName.Edit.Focus();
        }

        private void frmRegister_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set on the form, so Enter pressed in any box arrives here first and is
            // turned into a Tab. Focus then moves on, which fires the left box's Validating
            // handler.
            if (e.KeyChar == (char)13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 匹配字母、数字和中文
        /// </summary>
        private void txtUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            //允许输入数字0-9
            if ((int)(e.KeyChar) >= 48 && (int)(e.KeyChar) <= 57)
                return;
            //允许输入小写字母a-z
            else if ((int)(e.KeyChar) >= 97 && (int)(e.KeyChar) <= 122)
                return;
            //允许输入大写字母A-Z
            else if ((int)(e.KeyChar) >= 65 && (int)(e.KeyChar) <= 90)
                return;
            //允许输入一些其他字符
            else if (e.KeyChar == 95 || e.KeyChar == 8) //ASCii码
                return;
            else if (StringHelper.HasCHZN(e.KeyChar.ToString()))
                return;
            else if (!isNewMember && e.KeyChar == '.') //登录可用'.'
                return;
            else if (!isNewMember && e.KeyChar == '@') //登录可用'@'
                return;
            // Reached when no allowed case has returned. The allowed cases are digits, ASCII
            // letters, underscore (95), backspace (8), characters HasCHZN accepts, and in login
            // mode '.' and '@'. Setting Handled drops the key, so for example '-' or a space never
            // reaches the box.
            e.Handled = true;
        }

        /// <summary>
        /// 匹配数字和键盘锁定键
        /// </summary>
        private void txtTelphone_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering is left to AppFun.ValidateNumeric, with the two false flags passed as they
            // stand.
            AppFun.ValidateNumeric(sender, ref e, false, false);
        }

        private void txtTelphone_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text passes, matching the optional phone rule in CreateNewCustomer.
            if (this.txtTelphone.Text.Length > 0)
            {
                try
                {
                    //1.电话验证
                    if (StringHelper.IsMobilePhone(txtTelphone.Text.Trim()) == false)
                    {
                        AppFun.ShowErrorMessage("输入的手机号格式不正确，请检查！", "手机号码");
                        // Cancelling keeps focus in the phone box until the number is fixed or
                        // cleared. An exception from the check is swallowed, which lets focus
                        // leave.
                        e.Cancel = true;
                    }
                }
                catch { }
            }
        }

        private void txtUser_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //验证是否已存在相同的用户名
                if (this.txtUser.Text.Length > 0)
                {
                    // Queries the account store on every focus exit with a non-empty name. A taken
                    // name turns the label red and holds focus; a free name turns it green.
                    if (dalCus.ExistsCusName(this.txtUser.Text.Trim()))
                    {
                        lblUseFlag.Text = "该手凡号已被申请";
                        lblUseFlag.StateCommon.ShortText.Color1 = Color.Red;
                        e.Cancel = true;
                    }
                    else
                    {
                        lblUseFlag.Text = "手凡号可用";
                        lblUseFlag.StateCommon.ShortText.Color1 = Color.Green;
                    }
                    lblUseFlag.Visible = true;
                }
                else
                {
                    // Clearing the name hides the label instead of leaving an old result on
                    // screen.
                    lblUseFlag.Visible = false;
                }
            }
            catch { }
        }

        private void txtEMail_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //只有在注册时需要验证，登陆时忽略该项目验证
            if (isNewMember)
            {
                try
                {
                    //验证邮箱是否重复
                    if (this.txtEMail.Text.Length > 0)
                    {
                        // A true result from CheckEmail is treated as the address already
                        // existing. The whole check is skipped in login mode.
                        if (dalCus.CheckEmail(this.txtEMail.Text.Trim()) == true)
                        {
                            AppFun.ShowErrorMessage("该邮箱地址已被申请，请选择其它邮箱！", "温馨提示");
                            e.Cancel = true;
                        }
                    }
                }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // With no course type the dialog result becomes Ignore, so the caller sees Ignore
            // after 不加入. With a course type the result stays as it is when Close runs.
            if (!(this._courseType > 0))
                this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 找回密码
        /// </summary>
        private void lblForgetPassword_LinkClicked(object sender, EventArgs e)
        {
            frmForgetPasswordByEMail frmForget = new frmForgetPasswordByEMail();
            // Modal, and its result is not read, so this form's state does not change.
            frmForget.ShowDialog();
        }

        private void picLogin_Click(object sender, EventArgs e)
        {
            tab.StateCommon.Image = TALVITOR.ExamClient.Properties.Resources.reg_tab1;
            // The login and register handlers must keep these in step: the tab image, isNewMember,
            // the visible panel and both button captions.
            isNewMember = false;

            panLogin.Visible = true;
            btnEnter.Values.Text = "登录";
            // Moving focus out of a register box fires that box's Validating handler, which can
            // cancel the move.
            this.txtLoginUserName.Edit.Focus();
            panRegist.Visible = false;
            btnCancel.Values.Text = "取消";
        }

        private void picResigst_Click(object sender, EventArgs e)
        {
            tab.StateCommon.Image = TALVITOR.ExamClient.Properties.Resources.reg_tab2;
            isNewMember = true;

            panLogin.Visible = false;
            btnEnter.Values.Text = "加入";
            // The caption 不加入 appears only when there is no course type, matching the Ignore
            // result btnCancel returns in that case.
            if (!(this._courseType > 0)) btnCancel.Values.Text = "不加入";
            panRegist.Visible = true;
            this.txtUser.Edit.Focus();
        }
    }
}

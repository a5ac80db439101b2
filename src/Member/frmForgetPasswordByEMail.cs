/*
 * Recovers a password by email in steps that must succeed in order. The address is checked for
 * format and then for registration, and a random code is emailed and must be confirmed in
 * frmCheckCodeByEMail. Only after that is the password sent. Any failure shows a message and
 * leaves this dialog open, while success closes it with OK.
 */
using System;
using System.Windows.Forms;
using CL.BLLClient;
using CL.Utility;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 找回密码：验证码发到注册时填写的邮箱，验证通过后新密码也发到该邮箱
    /// </summary>
    public partial class frmForgetPasswordByEMail : BaseDialogForm
    {
        public frmForgetPasswordByEMail()
        {
            InitializeComponent();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            string email = txtEMail.Text.Trim();
            if (StringHelper.IsEmail(email) == false)
            {
                AppFun.ShowErrorMessage(MemberResource.Msg_InputError("邮箱"), Text);
                txtEMail.Focus();
                return;
            }
            try
            {
                CustomerRHelper dalCus = new CustomerRHelper();
                if (dalCus.CheckEmail(email) == false)
                {
                    AppFun.ShowErrorMessage("该邮箱尚未注册！", Text);
                    return;
                }
                // Next excludes its upper bound, so the code is always between 100000 and 999999,
                // six digits.
                string code = new Random().Next(100000, 1000000).ToString();
                dalCus.SendCheckCodeByEMail(email, code);
                // Cancelling the code dialog returns silently with this form still open.
                if (new frmCheckCodeByEMail(code).ShowDialog() != DialogResult.OK)
                    return;
                if (dalCus.SendPasswordByEMail(email) == false)
                {
                    AppFun.ShowErrorMessage("邮件发送失败，请稍后再试！", Text);
                    return;
                }
                AppFun.ShowInformationMessage("新密码已发送到您的邮箱，请查收。", Text);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}

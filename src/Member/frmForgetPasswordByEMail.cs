using System;
using System.Windows.Forms;
using CL.BLLClient;
using CL.Utility;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 找回密码：把密码找回邮件发送到注册时填写的邮箱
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
                if (dalCus.SendPasswordByEMail(email) == false)
                {
                    AppFun.ShowErrorMessage("邮件发送失败，请稍后再试！", Text);
                    return;
                }
                AppFun.ShowInformationMessage("密码找回邮件已发送到您的邮箱，请查收。", Text);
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

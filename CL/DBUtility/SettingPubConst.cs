/*
 * Key_LoginUserCode holds the LoginUserId key and Key_ExamClientLoginUserName holds the
 * LoginUserCode key, both taken from PubConstant.
 */
namespace CL.DBUtility
{
    /// <summary>
    /// 注销时清除这两项，自动登录（读PubConstant.LoginUserId）随之停止。
    /// </summary>
    public static class SettingPubConst
    {
        public const string Key_LoginUserCode = PubConstant.LoginUserId;
        public const string Key_ExamClientLoginUserName = PubConstant.AutoLoginInf_UserCode;
    }
}

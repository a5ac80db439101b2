/*
 * Aliases for the PubConstant auto-login keys, so both names refer to the same appSettings
 * entries.
 */
namespace CL.DBUtility
{
    public static class SettingKeys
    {
        public const string UserId = PubConstant.LoginUserId;
        public const string UserName = PubConstant.AutoLoginInf_UserCode;
    }
}

/*
 * Supplies the fixed prompt strings used by member forms; the three methods splice the given field
 * name into a fixed sentence, as in Msg_InputError("邮箱") used by the password-recovery form.
 */
namespace TALVITOR.ExamClient.Member
{
    /// <summary>
    /// 会员窗体的提示信息
    /// </summary>
    public static class MemberResource
    {
        public static string Msg_PassError
        {
            get { return "两次输入的密码不一致，请重新输入！"; }
        }

        public static string Msg_InputError(string name)
        {
            return "输入的" + name + "不正确，请检查！";
        }

        public static string Msg_InputRequire(string name)
        {
            return "请输入" + name + "！";
        }

        public static string Msg_IsExist(string name)
        {
            return name + "已存在，请重新输入！";
        }
    }
}

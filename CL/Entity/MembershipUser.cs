namespace CL.Entity
{
    /// <summary>
    /// 会员（调用方只取用它的类型）。
    /// </summary>
    public class MembershipUser
    {
    }
}

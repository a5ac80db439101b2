/*
 * Reports whether a member is logged in, based on LoginInformation.LoginUserId.
 */
using CL.DBUtility;
using CL.Entity;

namespace CL.BLLClient
{
    public static class MembershipService
    {
        /// <summary>
        /// 当前登录的会员，未登录时为null。
        /// </summary>
        public static MembershipUser GetCurrentUser()
        {
            // Each call returns a new MembershipUser with nothing set here. An id of 0 or less
            // gives null.
            return LoginInformation.LoginUserId > 0 ? new MembershipUser() : null;
        }
    }
}

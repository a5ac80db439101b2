/*
 * Exposes the logged-in member id from LoginInformation; 0 means signed out.
 */
using CL.DBUtility;

namespace CL.BLLClient
{
    public static class LoginCertificate
    {
        /// <summary>
        /// 当前登录会员的id，未登录为0。
        /// </summary>
        public static int CustomerID
        {
            get { return LoginInformation.LoginUserId; }
        }
    }
}

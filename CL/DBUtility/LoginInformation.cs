/*
 * Holds the signed-in user for the whole process. LocalConnectionString is re-read on every
 * access, so it follows the latest AccessOne string and is null before one has been built.
 */
namespace CL.DBUtility
{
    public static class LoginInformation
    {
        public static string LocalConnectionString
        {
            get { return PubConstant.GetConnectionString(DatabaseType.AccessOne); }
        }

        public static int LoginUserId { get; set; }

        public static string LoginUserCode { get; set; }

        public static string LoginUserShowName { get; set; }
    }
}

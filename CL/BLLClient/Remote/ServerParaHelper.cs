/*
 * Hands back the download server's connection settings through out parameters.
 */
using CL.DBUtility;

namespace CL.BLLClient
{
    public static class ServerParaHelper
    {
        /// <summary>
        /// 下载服务器的连接参数：host取自设置（未加密，method为0），其余取App.config。
        /// </summary>
        public static void GetDBConnectParas(string host, int method, DatabaseType databaseType, out string hostip, out DBProviderEnum dbProviderType, out string dbuser, out string dbpassword, out int dbport)
        {
            hostip = host;
            // The provider is always ADO. User, password and port are read from appSettings on
            // every call, and a non-numeric port comes back as 0.
            dbProviderType = DBProviderEnum.ADO;
            dbuser = PubConstant.RemoteUser;
            dbpassword = PubConstant.RemotePassword;
            dbport = PubConstant.RemotePort;
        }
    }
}

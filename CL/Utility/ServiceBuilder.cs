/*
 * Reads the current server by parsing the SQLite connection string from SqlDBProvider with
 * MySqlConnectionStringBuilder. Its Server and Port are used to build web URLs or to reconnect
 * under a new account. The string is parsed again on every call.
 */
using System;
using CL.DBUtility;
using MySqlConnector;

namespace CL.Utility
{
    /// <summary>
    /// 下载服务器的网址与账号，即选定的下载服务器（默认为App.config的RemoteHost）及其网站端口RemoteWebPort。
    /// </summary>
    public static class ServiceBuilder
    {
        public static string GetWebURL(string relativeUrl)
        {
            int port;
            // A missing or non-numeric RemoteWebPort leaves port at 0, because TryParse writes 0
            // when it fails.
            int.TryParse(PubConstant.GetAppSetting("RemoteWebPort"), out port);
            // The scheme is always http, the host is the parsed Server, and relativeUrl becomes
            // the path.
            return new UriBuilder(Uri.UriSchemeHttp, Current().Server, port, relativeUrl).Uri.ToString();
        }

        /// <summary>
        /// 以给定账号连接当前的下载服务器。
        /// </summary>
        public static void SetUserPassword(string userName, string password)
        {
            MySqlConnectionStringBuilder current = Current();
            // Keeps the server and port of the current connection string and replaces only the
            // account. The builder's unsigned Port is cast to int.
            SqlDBProvider.SharedObject(DatabaseType.SQLite, DBProviderEnum.ADO, PubConstant.DEFAULT_SQLITE_FILENAME, current.Server, (int)current.Port, userName, password);
        }

        private static MySqlConnectionStringBuilder Current()
        {
            return new MySqlConnectionStringBuilder(SqlDBProvider.GetConnectionString(DatabaseType.SQLite));
        }
    }
}

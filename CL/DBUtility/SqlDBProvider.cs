/*
 * Stores download-server connection strings per DatabaseType. When nothing has been shared for a
 * type, it builds one from appSettings values.
 */
using System.Collections.Generic;
using MySqlConnector;

namespace CL.DBUtility
{
    /// <summary>
    /// 各程序共用的下载服务器连接参数。
    /// </summary>
    public static class SqlDBProvider
    {
        /// <summary>
        /// Accessed only under its lock. A later SharedObject call for the same type replaces the
        /// earlier string.
        /// </summary>
        private static readonly Dictionary<DatabaseType, string> Shared = new Dictionary<DatabaseType, string>();

        public static void SharedObject(DatabaseType type, DBProviderEnum provider, string database, string host, int port, string user, string password)
        {
            string value = Build(host, port, user, password);
            lock (Shared)
                Shared[type] = value;
        }

        /// <summary>
        /// 返回以"Database="结尾的连接串，调用方在其后接数据库名。
        /// </summary>
        public static string GetConnectionString(DatabaseType type)
        {
            string value;
            lock (Shared)
                Shared.TryGetValue(type, out value);
            // The fallback is rebuilt on every call, so it follows the current appSettings.
            return value ?? Build(PubConstant.RemoteHost, PubConstant.RemotePort, PubConstant.RemoteUser, PubConstant.RemotePassword);
        }

        private static string Build(string host, int port, string user, string password)
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder();
            builder.Server = host;
            builder.Port = (uint)port;
            builder.UserID = user;
            builder.Password = password;
            // The timeout is captured when the string is built. Changing ConnectTimeout later
            // affects only strings built afterwards.
            builder.ConnectionTimeout = (uint)PubConstant.ConnectTimeout;
            // Appending a database name to the result gives "...;Database=name".
            return builder.ConnectionString + ";Database=";
        }
    }
}

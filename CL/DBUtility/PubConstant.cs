/*
 * Central source of connection settings. Local SQLite strings are built per DatabaseType and kept
 * in a locked dictionary. Remote settings are read from appSettings on every access, so
 * SetAppSetting takes effect on the next read. The timeouts are settable values picked up by
 * strings and commands built afterwards.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Mono.Data.Sqlite;

namespace CL.DBUtility
{
    public static class PubConstant
    {
        /// <summary>
        /// The appSettings key names used for auto-login. SettingKeys and SettingPubConst reuse
        /// them.
        /// </summary>
        public const string LoginUserId = "LoginUserId";
        public const string AutoLoginInf_UserCode = "LoginUserCode";

        /// <summary>
        /// Every read and write takes a lock on this dictionary, so it can be used from several
        /// threads.
        /// </summary>
        private static readonly Dictionary<DatabaseType, string> ConnectionStrings = new Dictionary<DatabaseType, string>();

        public static int ConnectTimeout { get; set; } = 30;

        public static int CommandTimeout { get; set; } = 30;

        public static string RemoteHost
        {
            get { return GetAppSetting("RemoteHost"); }
        }

        public static int RemotePort
        {
            get
            {
                int port;
                // A missing or non-numeric value leaves port at 0.
                int.TryParse(GetAppSetting("RemotePort"), out port);
                return port;
            }
        }

        public static string RemoteUser
        {
            get { return GetAppSetting("RemoteUser"); }
        }

        public static string RemotePassword
        {
            get { return GetAppSetting("RemotePassword"); }
        }

        /// <summary>
        /// 下载服务器上的数据库名。
        /// </summary>
        public static string DEFAULT_SQLITE_FILENAME
        {
            get { return GetAppSetting("RemoteDatabase"); }
        }

        /// <summary>
        /// 下载服务器（MySQL）的完整连接串：选定的服务器（SqlDBProvider.SharedObject），未选定时取App.config。
        /// </summary>
        public static string RemoteConnectionString
        {
            // The shared string ends in "Database=", so appending the RemoteDatabase value
            // completes it.
            get { return SqlDBProvider.GetConnectionString(DatabaseType.SQLite) + DEFAULT_SQLITE_FILENAME; }
        }

        /// <summary>
        /// 本地库为SQLite文件，密码与附加串不再使用。
        /// </summary>
        public static void BuildAccessConnectionString(DatabaseType type, string file, string pwd, string str)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            // Backslashes become the platform separator, so Windows-style paths also work on other
            // systems.
            builder.DataSource = file.Replace('\\', Path.DirectorySeparatorChar);
            builder.Version = 3;
            lock (ConnectionStrings)
                ConnectionStrings[type] = builder.ConnectionString + ";Journal Mode=WAL";
        }

        public static void BuildAccess2010ConnectionString(DatabaseType type, string file, string pwd, string str)
        {
            BuildAccessConnectionString(type, file, pwd, str);
        }

        public static string GetConnectionString(DatabaseType type)
        {
            string value;
            lock (ConnectionStrings)
                ConnectionStrings.TryGetValue(type, out value);
            // Null when no string has been built for that type.
            return value;
        }

        public static DBProviderEnum GetDBProvider(DatabaseType type)
        {
            return type == DatabaseType.AccessOne || type == DatabaseType.Access ? DBProviderEnum.SQLite : DBProviderEnum.ADO;
        }

        public static void GetRemoteEncryptSettings(out string host, out int method)
        {
            host = RemoteHost;
            method = 0;
        }

        public static string GetAppSetting(string key)
        {
            // A missing key comes back as an empty string, never null.
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }

        public static void SetAppSetting(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            // Writes the exe's config file, adding a new key or overwriting an existing one. It
            // then refreshes the cached section so the next AppSettings read sees the new value.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}

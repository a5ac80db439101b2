/*
 * Reads and writes named settings in the local setting table. Each name is first mapped through
 * KeyAliases, so different names reach one stored row. A read falls back to Defaults and then to
 * an empty string. The class also records the chosen download server in net_host and keeps a
 * machine id in a file in the program directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 本地设置（setting表，键不分大小写）。同一设置在各处用了不同的键名，这里统一存到一个键下，
    /// 写入的设置重启后能读回：字体对话框写subjectfontname等、启动时读LabelFontName等；当前地区只存在District下。
    /// 没有的设置读出空串（调用方各用自己的默认值），每页题数默认10。
    /// </summary>
    public class CusSettingHelper : BaseData
    {
        /// <summary>
        /// Lookup ignores case, and names not listed are stored under themselves. Four names,
        /// including the value of SoftCustomSettingInfo.WebMainDistrictId, map to District, so
        /// writing any one of them changes what the others read.
        /// </summary>
        private static readonly Dictionary<string, string> KeyAliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "subjectfontname", "LabelFontName" },
            { "subjectfontsize", "LabelFontSize" },
            { "subjectbackcolor", "LabelBackColor" },
            { "subjectforecolor", "LabelForeColor" },
            { "iMoveNextSubjectType", "MoveNextSubjectType" },
            { "DistrictCode", "District" },
            { "DistrictValue", "District" },
            { "选择章节", "District" },
            { SoftCustomSettingInfo.WebMainDistrictId, "District" },
            { "SubjectPageSize", "PageSize" }
        };

        /// <summary>
        /// Keyed by the mapped name, so SubjectPageSize and PageSize both default to "10".
        /// </summary>
        private static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PageSize", "10" }
        };

        private static readonly string MacFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "machine.id");

        public CusSettingHelper()
        {
        }

        public CusSettingHelper(CLConnection connection)
            : base(connection)
        {
        }

        public CusSettingHelper(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// 试题内容按HTML显示。
        /// </summary>
        public static bool ShowSubjectUseHtml { get; set; }

        public CLConnection Connection
        {
            get { return Connect; }
        }

        private static string Key(string name)
        {
            string key;
            return KeyAliases.TryGetValue(name, out key) ? key : name;
        }

        public static string GetSettingValue(string key)
        {
            return new CusSettingHelper().GetStringValue(key);
        }

        public object GetValue(string name)
        {
            return GetStringValue(name);
        }

        public string GetStringValue(string name)
        {
            string key = Key(name);
            // A missing row gives null, and the lookup falls through to Defaults.
            object value = ExecuteScalar("SELECT Value FROM setting WHERE Name = @p0", key);
            if (value != null)
                return TypeConvert.ToString(value);
            string defaultValue;
            return Defaults.TryGetValue(key, out defaultValue) ? defaultValue : string.Empty;
        }

        public int GetIntValue(object name, int defaultValue)
        {
            // With nothing stored, GetIntValue("SubjectPageSize", 20) gets "10" from Defaults and
            // returns 10, not 20.
            return TypeConvert.ToInt(GetStringValue(Convert.ToString(name)), defaultValue);
        }

        public string GetClientSetting(string name)
        {
            return GetStringValue(name);
        }

        public void SetValue(string name, string value)
        {
            // INSERT OR REPLACE keeps one row per mapped name. A null value is stored as an empty
            // string, which reads back as empty, so setting PageSize to null hides its "10"
            // default.
            ExecuteNonQuery("INSERT OR REPLACE INTO setting (Name, Value) VALUES (@p0, @p1)", Key(name), value ?? string.Empty);
        }

        /// <summary>
        /// 清除全部保存的设置（含自动登录的会员）。
        /// </summary>
        public void Clear()
        {
            // Deletes every row of the setting table, including those written through aliases.
            ExecuteNonQuery("DELETE FROM setting");
        }

        public void ClearDBData()
        {
            Clear();
        }

        /// <summary>
        /// 用户保存的下载服务器。
        /// </summary>
        public bool GetHost(ref string host, ref string port, ref string user, ref string password)
        {
            // Only the first saved row by Id is read. When there is none, the ref arguments keep
            // their values and false is returned.
            DataTable table = GetDataTable("SELECT host, port, dbuser, dbpassword FROM net_host WHERE IsSaved ORDER BY Id LIMIT 1");
            if (table.Rows.Count == 0)
                return false;
            DataRow row = table.Rows[0];
            host = TypeConvert.ToString(row["host"]);
            port = TypeConvert.ToString(row["port"]);
            user = TypeConvert.ToString(row["dbuser"]);
            password = TypeConvert.ToString(row["dbpassword"]);
            return true;
        }

        /// <summary>
        /// 保存选定的下载服务器；host为空时不再指定（由程序测速选择）。端口为空时用默认端口。
        /// 之前保存的服务器是用户输入的，不留在测速列表里。
        /// </summary>
        public void SetHost(string host, string port, string user, string password)
        {
            // An empty port is stored as NULL.
            object portValue = string.IsNullOrEmpty(port) ? null : port;
            // Removes any earlier saved row before the new choice is recorded, including a list
            // row that an earlier call marked as saved.
            ExecuteNonQuery("DELETE FROM net_host WHERE IsSaved");
            // An empty host stops after the delete and leaves no saved server. Otherwise the list
            // row with that host is updated and marked saved, and a new row is inserted only when
            // no row matched.
            if (host.Length > 0 && ExecuteNonQuery("UPDATE net_host SET port = @p1, dbuser = @p2, dbpassword = @p3, IsSaved = 1 WHERE host = @p0", host, portValue, user, password) == 0)
                ExecuteNonQuery("INSERT INTO net_host (host, port, dbuser, dbpassword, IsSaved) VALUES (@p0, @p1, @p2, @p3, 1)", host, portValue, user, password);
        }

        /// <summary>
        /// 可选的下载服务器（调用方测速后选一台）。
        /// </summary>
        public DataTable SeachNetHost()
        {
            return GetDataTable("SELECT host, port, dbuser, dbpassword FROM net_host ORDER BY Id");
        }

        /// <summary>
        /// 程序目录下保存的本机标识，没有时为空串。
        /// </summary>
        public static string GetMacFromConfigFile()
        {
            // The text is trimmed on read, so a trailing newline in the file is dropped;
            // SetMacToConfigFile writes the value as given.
            return File.Exists(MacFile) ? File.ReadAllText(MacFile).Trim() : string.Empty;
        }

        public static void SetMacToConfigFile(string mac)
        {
            File.WriteAllText(MacFile, mac);
        }
    }
}

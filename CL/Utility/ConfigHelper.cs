using System.Configuration;

namespace CL.Utility
{
    /// <summary>
    /// 读取程序配置文件（appSettings）；没有的键返回空串
    /// </summary>
    public static class ConfigHelper
    {
        public static string GetConfigString(string key)
        {
            return ConfigurationManager.AppSettings[key] ?? string.Empty;
        }

        public static string GetConfigValue(string key)
        {
            return GetConfigString(key);
        }

        public static string GetAppSetting(string key)
        {
            return GetConfigString(key);
        }
    }
}

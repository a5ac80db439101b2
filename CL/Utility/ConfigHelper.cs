/*
 * Looks up a setting by key. GetConfigValue and GetAppSetting are plain aliases of
 * GetConfigString, so all three return the same result for the same key.
 */
using System.Configuration;

namespace CL.Utility
{
    /// <summary>
    /// 读取设置：先取本地设置表（用户选过的值，如地区），再取程序配置文件（appSettings）；都没有返回空串
    /// </summary>
    public static class ConfigHelper
    {
        public static string GetConfigString(string key)
        {
            string value = CL.BLLClient.CusSettingHelper.GetSettingValue(key);
            // A local value is used only when it is non-empty. A key missing from appSettings
            // gives string.Empty, never null.
            return value.Length > 0 ? value : ConfigurationManager.AppSettings[key] ?? string.Empty;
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

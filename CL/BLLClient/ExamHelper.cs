/*
 * Exposes the setting lookup, which creates a new CusSettingHelper on every call.
 */
namespace CL.BLLClient
{
    public static class ExamHelper
    {
        /// <summary>
        /// 读本地设置（同CusSettingHelper.GetSettingValue）。
        /// </summary>
        public static string GetSetting(string key)
        {
            return CusSettingHelper.GetSettingValue(key);
        }
    }
}

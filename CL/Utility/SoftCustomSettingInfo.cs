/*
 * Holds the WebMainDistrictId setting key as a constant equal to its own name.
 */
namespace CL.Utility
{
    /// <summary>
    /// 软件自定义设置的键名
    /// </summary>
    public static class SoftCustomSettingInfo
    {
        public const string WebMainDistrictId = "WebMainDistrictId";
    }
}

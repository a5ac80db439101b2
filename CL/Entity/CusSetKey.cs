/*
 * Each key string is identical to its constant's name. Renaming a constant does not change the
 * stored key unless the string is edited too.
 */
namespace CL.Entity
{
    /// <summary>
    /// 首页广告图片的设置键名
    /// </summary>
    public static class CusSetKey
    {
        public const string ADPhotoMargin_Top = "ADPhotoMargin_Top";
        public const string ADPhotoMargin_Left = "ADPhotoMargin_Left";
        public const string ADPhotoSize_Width = "ADPhotoSize_Width";
        public const string ADPhotoSize_Height = "ADPhotoSize_Height";
        public const string ADPhotoPosition_Style = "ADPhotoPosition_Style";
    }
}

/*
 * Thin wrappers that pass conversions to TypeConvert and image scaling to ImageHelper, so their
 * results and defaults are exactly those classes' results and defaults.
 */
using System.Drawing;

namespace CL.Utility
{
    public static class CommUtil
    {
        /// <summary>
        /// Gives 0 when the value is null, DBNull or cannot be converted.
        /// </summary>
        public static int ToInt(object value)
        {
            return TypeConvert.ToInt(value);
        }

        public static int ToInt(object value, int defaultValue)
        {
            return TypeConvert.ToInt(value, defaultValue);
        }

        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            return TypeConvert.ToDecimal(value, defaultValue);
        }

        public static string ToString(object value)
        {
            return TypeConvert.ToString(value);
        }

        /// <summary>
        /// 把图片等比缩放到指定高度
        /// </summary>
        public static Image ChangeImgPixelsSize(Image image, int height, Color backColor)
        {
            // Calls the height overload, so width becomes image.Width * height / image.Height: a
            // 400x200 image at height 50 comes out 100x50 on backColor.
            return ImageHelper.BuildThumbnailImage(image, height, backColor);
        }
    }
}

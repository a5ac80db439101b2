/*
 * Scales an image in proportion to a target width or height by drawing it onto a new bitmap in
 * Resize. The caller owns that bitmap and must dispose it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CL.Utility
{
    public static class ImageHelper
    {
        /// <summary>
        /// 按宽度等比缩放
        /// </summary>
        public static Image BuildThumbnailImage(Image image, int width)
        {
            // Height comes from width by integer division: a 300x200 image at width 150 gives
            // 150x100.
            return Resize(image, width, image.Height * width / image.Width, Color.Transparent);
        }

        /// <summary>
        /// 按高度等比缩放，空白处填背景色
        /// </summary>
        public static Image BuildThumbnailImage(Image image, int height, Color backGroundColor)
        {
            // For example, a 400x300 image at height 150 gives width 200.
            return Resize(image, image.Width * height / image.Height, height, backGroundColor);
        }

        /// <summary>
        /// Clears to backColor first so transparent parts of the source show that colour. The
        /// source image is left undisposed.
        /// </summary>
        private static Image Resize(Image image, int width, int height, Color backColor)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(backColor);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bitmap;
        }
    }
}

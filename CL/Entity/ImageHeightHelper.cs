/*
 * Derives a picture height from its width.
 */
namespace CL.Entity
{
    public static class ImageHeightHelper
    {
        /// <summary>
        /// 题目图片按4:3显示时的高度
        /// </summary>
        public static int GetPicHeight(int width)
        {
            // Integer maths truncates: width 401 gives 1203 / 4 = 300.
            return width * 3 / 4;
        }
    }
}

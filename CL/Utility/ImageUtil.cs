/*
 * Turns a byte buffer into an image that no longer depends on the buffer or its stream.
 */
using System;
using System.Drawing;
using System.IO;

namespace CL.Utility
{
    public static class ImageUtil
    {
        /// <summary>
        /// 字节数组转图片；空或不是图片的数据返回null
        /// </summary>
        public static Image BytesToImage(byte[] buffer)
        {
            if (buffer == null || buffer.Length == 0)
            {
                return null;
            }
            try
            {
                using (MemoryStream stream = new MemoryStream(buffer))
                using (Image image = Image.FromStream(stream))
                {
                    // Image.FromStream needs its stream open for the image's whole lifetime.
                    // Copying into a new Bitmap lets both the stream and the decoded image be
                    // disposed here.
                    return new Bitmap(image);
                }
            }
            catch (ArgumentException)
            {
                // Image.FromStream throws ArgumentException for data that is not a valid image.
                return null;
            }
        }
    }
}

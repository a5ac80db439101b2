/*
 * Exposes a few System.Drawing colours as properties, each returning the standard colour of the
 * same name.
 */
using System.Drawing;

namespace CL.Utility
{
    /// <summary>
    /// 答题卡按钮颜色
    /// </summary>
    public static class CZColor
    {
        public static Color White
        {
            get { return Color.White; }
        }

        public static Color DeepSkyBlue
        {
            get { return Color.DeepSkyBlue; }
        }

        public static Color Red
        {
            get { return Color.Red; }
        }
    }
}

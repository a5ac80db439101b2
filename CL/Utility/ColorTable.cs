/*
 * Holds interface colours; TitleColor returns a new opaque colour built from fixed RGB components
 * on every read.
 */
using System.Drawing;

namespace CL.Utility
{
    /// <summary>
    /// 界面配色
    /// </summary>
    public static class ColorTable
    {
        public static Color TitleColor
        {
            get { return Color.FromArgb(221, 235, 247); }
        }
    }
}

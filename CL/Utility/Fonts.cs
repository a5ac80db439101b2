/*
 * Holds the small-text font family name as a compile-time constant.
 */
namespace CL.Utility
{
    public static class Fonts
    {
        public const string SmallFontName = "宋体";
    }
}

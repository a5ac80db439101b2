/*
 * Extension forms of TypeConvert conversions for strings. A null or unparsable string gives
 * DateTime.MinValue, 0 or the given default instead of an exception.
 */
using System;

namespace CL.Utility
{
    public static class StringExtensions
    {
        public static DateTime ToDateTime(this string s)
        {
            return TypeConvert.ToDate(s);
        }

        public static int ToInt(this string s)
        {
            return TypeConvert.ToInt(s);
        }

        public static int ToInt(this string s, int defaultValue)
        {
            return TypeConvert.ToInt(s, defaultValue);
        }
    }
}

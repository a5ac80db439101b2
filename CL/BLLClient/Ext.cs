/*
 * Thin wrappers that pass each conversion to the matching TypeConvert method; ToDateTime uses
 * TypeConvert.ToDate.
 */
using System;
using CL.Utility;

namespace CL.BLLClient
{
    /// <summary>
    /// 数据库值的转换，空值与无法转换的值得到默认值。
    /// </summary>
    public static class Ext
    {
        public static string ToString(object value)
        {
            return TypeConvert.ToString(value);
        }

        public static int ToInt(object value)
        {
            return TypeConvert.ToInt(value);
        }

        public static decimal ToDecimal(object value)
        {
            return TypeConvert.ToDecimal(value);
        }

        public static DateTime ToDateTime(object value)
        {
            return TypeConvert.ToDate(value);
        }
    }
}

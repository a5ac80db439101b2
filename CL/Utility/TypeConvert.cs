/*
 * Converts loosely typed values, such as database fields, to strings, numbers, booleans and dates,
 * and wraps StringHelper's encryption. Every numeric path goes through TryToDecimal, so an int is
 * read as a decimal and then checked against int's range. ToBool and ToDate fall back to parsing
 * ToString's text. DecryptToString accepts plain text by catching decryption failures and
 * returning the input.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Security.Cryptography;

namespace CL.Utility
{
    /// <summary>
    /// 数据库值与界面值之间的类型转换；空值、DBNull和无法转换的值得到默认值
    /// </summary>
    public static class TypeConvert
    {
        public enum DatePartEnum
        {
            Minute
        }

        public static string ToString(object value)
        {
            // DBNull is treated like null and gives an empty string.
            return value == null || value is DBNull ? string.Empty : value.ToString();
        }

        public static int ToInt(object value)
        {
            return ToInt(value, 0);
        }

        public static int ToInt(object value, int defaultValue)
        {
            decimal result;
            // The cast truncates toward zero: "3.9" gives 3 and "-3.9" gives -3. A value outside
            // int's range, such as 3000000000, gives defaultValue.
            return TryToDecimal(value, out result) && result >= int.MinValue && result <= int.MaxValue ? (int)result : defaultValue;
        }

        public static decimal ToDecimal(object value)
        {
            return ToDecimal(value, 0m);
        }

        public static decimal ToDecimal(object value, decimal defaultValue)
        {
            decimal result;
            return TryToDecimal(value, out result) ? result : defaultValue;
        }

        public static bool ToBool(object value)
        {
            if (value is bool)
            {
                return (bool)value;
            }
            bool flag;
            // Accepts "true" or "false" in any letter case. After that, any non-zero number counts
            // as true, such as "1" or 2.5; other text and null give false.
            if (bool.TryParse(ToString(value).Trim(), out flag))
            {
                return flag;
            }
            decimal number;
            return TryToDecimal(value, out number) && number != 0;
        }

        public static DateTime ToDate(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            DateTime result;
            // Parses with the current culture. Unparsable text and null give DateTime.MinValue.
            return DateTime.TryParse(ToString(value), out result) ? result : DateTime.MinValue;
        }

        public static string ToDateTimeString(object value)
        {
            DateTime date = ToDate(value);
            // A value that is not a date comes back as its own text, and null comes back as an
            // empty string.
            return date == DateTime.MinValue ? ToString(value) : date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 两个时间相差的整分钟数（endDate - startDate）
        /// </summary>
        public static int DateDiff(DatePartEnum part, string startDate, string endDate)
        {
            // Truncates toward zero: from 09:00 to 10:30:59 gives 90. A start later than the end
            // gives a negative count, and an unparsable time is counted as DateTime.MinValue.
            return (int)(ToDate(endDate) - ToDate(startDate)).TotalMinutes;
        }

        public static Image BytetoImage(byte[] buffer)
        {
            return ImageUtil.BytesToImage(buffer);
        }

        public static string EncryptToString(object value)
        {
            string text = ToString(value);
            // Empty input stays empty and is never encrypted.
            return text.Length == 0 ? text : StringHelper.Encrypt(text);
        }

        /// <summary>
        /// 解密保存的数据；不是密文的值（未加密的文字）原样返回
        /// </summary>
        public static string DecryptToString(object value)
        {
            string text = ToString(value);
            if (text.Length == 0)
            {
                return text;
            }
            try
            {
                return StringHelper.Decrypt(text);
            }
            catch (FormatException)
            {
                // Text that is not Base64 is returned unchanged.
                return text;
            }
            catch (CryptographicException)
            {
                // Base64 text that fails to decrypt, for example under another key, is returned
                // unchanged.
                return text;
            }
            catch (ArgumentException)
            {
                // Mono reports a too-short cipher text this way.
                return text;
            }
        }

        private static bool TryToDecimal(object value, out decimal result)
        {
            // result is 0 on every path that returns false.
            result = 0m;
            if (value == null || value is DBNull)
            {
                return false;
            }
            string text = value as string;
            if (text != null)
            {
                // Strings use the invariant culture with NumberStyles.Number, so " 1,234.5 "
                // parses and "1e3" does not.
                return decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out result);
            }
            try
            {
                // Other types, such as int, double or bool, go through Convert; a bool gives 1 or
                // 0. A double outside decimal's range throws OverflowException, which is caught
                // below.
                result = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is OverflowException || ex is FormatException)
            {
                return false;
            }
        }
    }
}

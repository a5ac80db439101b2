/*
 * Turns a database value into a string, mapping both null and DBNull to null.
 */
using System;

namespace CL.DAL
{
    public static class DALUtil
    {
        public static string GetNullableStr(object value)
        {
            return value == null || value is DBNull ? null : value.ToString();
        }
    }
}

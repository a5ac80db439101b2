/*
 * Passes a value straight to TypeConvert.DecryptToString and returns its result.
 */
using CL.Utility;

namespace CL.DBUtility
{
    public static class VariableHelper
    {
        public static string DecryptToString(object value)
        {
            return TypeConvert.DecryptToString(value);
        }
    }
}

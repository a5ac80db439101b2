using System;

namespace TALVITOR.ExamClient
{
    public static class Utils
    {
        /// <summary>
        /// null, DBNull and values that are not numbers give 0.
        /// </summary>
        public static int GetInt(object value)
        {
            try
            {
                return Convert.ToInt32(value);
            }
            catch
            {
                return 0;
            }
        }
    }
}

/*
 * Exposes the program directory taken from AppDomain.CurrentDomain.BaseDirectory.
 */
using System;

namespace CL.BLLClient
{
    public static class Globle
    {
        /// <summary>
        /// 程序目录，以目录分隔符结尾。
        /// </summary>
        public static string GlobleApplicationStartupPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}

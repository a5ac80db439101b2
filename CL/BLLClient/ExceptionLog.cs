/*
 * Appends timestamped lines to exception.log in the program directory.
 */
using System;
using System.IO;

namespace CL.BLLClient
{
    /// <summary>
    /// 后台线程的异常写入程序目录下的exception.log。
    /// </summary>
    public static class ExceptionLog
    {
        private static readonly object Sync = new object();

        public static void OutputToLog(string message)
        {
            // The lock stops appends from threads in this process from interleaving. Each line
            // starts with the local time as yyyy-MM-dd HH:mm:ss.
            lock (Sync)
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exception.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
        }
    }
}

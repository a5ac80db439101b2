/*
 * Appends timestamped, level-tagged lines to a log file under one lock, and shows plain message
 * boxes. Both Log overloads end in Append, which creates the folder when needed and writes through
 * FileHelper in UTF-8.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CL.Utility
{
    /// <summary>
    /// 运行日志，默认写到程序目录下的 System.Log
    /// </summary>
    public static class SystemLog
    {
        private static readonly object lockFile = new object();

        public enum eLOGLEVEL
        {
            DEBUG,
            ERROR
        }

        public static void Log(eLOGLEVEL level, string message)
        {
            Log(level, message, FileHelper.GetFullFileName("System.Log"));
        }

        public static void Log(eLOGLEVEL level, string message, string fileName)
        {
            // The enum name becomes the tag: level ERROR with message x writes ERROR x after the
            // timestamp.
            Append(fileName, level + " " + message);
        }

        public static void ShowTextMessageBox(string message, bool isError)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }

        internal static void Append(string fileName, string text)
        {
            // The lock orders writers inside this process only; it does nothing for other
            // processes writing the same file.
            lock (lockFile)
            {
                // GetFullPath resolves a relative name against the current directory.
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                // Each entry is one line: a bracketed 24-hour timestamp, a space, then the text.
                FileHelper.WriteStringToFile(fileName, DateTime.Now.ToString("[yyyy-MM-dd HH:mm:ss] ") + text + Environment.NewLine, true);
            }
        }
    }
}

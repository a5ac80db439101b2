/*
 * File and path helpers based on the application directory. Reads treat a missing file as empty
 * text, and both write overloads end in one StreamWriter call. The open methods pass a name to
 * Process.Start. SystemLog builds its default log path with GetFullFileName and appends its
 * entries through WriteStringToFile.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

namespace CL.Utility
{
    public static class FileHelper
    {
        /// <summary>
        /// 程序所在目录，以目录分隔符结尾
        /// </summary>
        public static string GetCurrentDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// 程序目录下的文件全名，如本地数据库文件 myoffice
        /// </summary>
        public static string GetFullFileName(string fileName)
        {
            // Path.Combine returns fileName unchanged when it is already rooted, so an absolute
            // name skips the application directory.
            return Path.Combine(GetCurrentDirectory(), fileName);
        }

        public static bool ExistsFile(string path)
        {
            return File.Exists(path);
        }

        public static Image ByteToImage(byte[] buffer)
        {
            // Gives null for null, empty or non-image bytes, as ImageUtil.BytesToImage decides.
            return ImageUtil.BytesToImage(buffer);
        }

        public static void OpenFile(string fileName)
        {
            Process.Start(fileName);
        }

        public static void OpenHTML(string path)
        {
            Process.Start(path);
        }

        public static string ReadStringFromFile(string fileName, Encoding encoding)
        {
            // A missing file gives an empty string instead of an exception; any other I/O error
            // still reaches the caller.
            return File.Exists(fileName) ? File.ReadAllText(fileName, encoding) : string.Empty;
        }

        public static void WriteStringToFile(string path, string content, bool append)
        {
            // Uses Encoding.UTF8 when the caller gives no encoding.
            WriteStringToFile(path, content, append, Encoding.UTF8);
        }

        public static void WriteStringToFile(string path, string content, bool append, Encoding encoding)
        {
            // append false replaces the file's contents; append true writes at its end; either way
            // a missing file is created. The using block closes the writer, so the file is
            // released before the call returns.
            using (StreamWriter writer = new StreamWriter(path, append, encoding))
            {
                writer.Write(content);
            }
        }
    }
}

/*
 * Launches a program from the application folder. When the file is missing it warns the user
 * instead of throwing.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CL.Utility
{
    public static class AppCore
    {
        /// <summary>
        /// 运行程序目录下的可执行文件
        /// </summary>
        public static void RunExecutable(string fileName)
        {
            string path = FileHelper.GetFullFileName(fileName);
            if (!File.Exists(path))
            {
                MessageBox.Show("找不到程序：" + path, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Process.Start opens the file and returns without waiting for it to exit.
            Process.Start(path);
        }
    }
}

/*
 * Starts the exam client and holds settings shared across its forms. Main exits if another process
 * with the same name is running, sets database timeouts, shows a splash form and builds the local
 * database connection strings. It then creates and runs the main form. InitDBConnection must
 * finish before frmMain is constructed, and any failure up to that point ends in a single error
 * box. Helpers also zip the local database file next to the program and produce a machine
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.Utility;
using CL.BLLClient;
using CL.DBUtility;
using CL.DAL;
using System.Diagnostics;
using CL.Entity;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    static class Program
    {
        //主窗体
        internal static frmMain frmm = null;
        public static bool IsOnline = false;
        public static string MachineId = string.Empty;
        public static List<string> lstSubjectType = null;
        public static List<decimal> lstSubjectScore = null;
        public static Font SubjectFont = new System.Drawing.Font("微软雅黑", 14);
        public static Color SubjectBackColor = Color.White;
        public static Color SubjectForeColor = Color.Black;
        public static bool SubjectCloseInvoice = false;
        /// <summary>
        /// 0: 不局中，1：局右，2局左
        /// </summary>
        public static int MoveNextSubjectType = 0;
        /// <summary>
        /// 多选扣分分数
        /// </summary>
        public static decimal MultiGuessDeductPoints = 0.5m;
        /// <summary>
        /// 下载服务器的数据库类型
        /// </summary>
        public static DatabaseType DatabaseType = DatabaseType.MySql;
        /// <summary>
        /// Read once when the class is first used; the downloadcfg.xml path is built from it, so
        /// both point into the program's startup folder.
        /// </summary>
        internal static string _platformPath = Application.StartupPath;
        internal static string _downloadcfgpath = System.IO.Path.Combine(_platformPath, "downloadcfg.xml");
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// 
        [STAThread]
        static void Main()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            // The list includes this process, so more than one entry means another process with
            // the same name exists, even if it is a different program.
            if (processes.Length > 1)
            {
                MessageBox.Show("程序已经在运行。", "提示");
                return;
            }

            PubConstant.ConnectTimeout = 30;
            PubConstant.CommandTimeout = 150;
            // Lets controls be touched from other threads without the framework's cross-thread
            // check raising an exception.
            Control.CheckForIllegalCrossThreadCalls = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmLogo frmx = new frmLogo();
            frmx.Show();

            try
            {
                CusSettingHelper.ShowSubjectUseHtml = true;
                string xx = FileHelper.GetCurrentDirectory();
                InitDBConnection(true);
                frmm = new frmMain();
                // The splash closes only after frmMain is built, so it stays up through connection
                // setup and main form construction.
                frmx.Close();
                frmx.Dispose();
                Application.Run((Form)frmm);
            }
            catch (Exception ex)
            {
                // An exception thrown by Application.Run comes after the splash was already
                // disposed, so it is closed here only when setup failed earlier.
                if (!frmx.IsDisposed)
                {
                    frmx.Close();
                    frmx.Dispose();
                }
                MessageBox.Show(ex.Message, "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 试题网页用到的图片和脚本的位置
        /// </summary>
        internal static readonly PathManager pathManager = new PathManager();

        internal class PathManager
        {
            public string HtmlJs
            {
                // The trailing separator lets callers append a file name directly.
                get { return System.IO.Path.Combine(Application.StartupPath, "html") + System.IO.Path.DirectorySeparatorChar; }
            }

            public string ImageAddress(int width)
            {
                // Builds a CSS rule limiting image width; for example, 600 gives "img
                // {max-width:600px;}".
                return "img {max-width:" + width + "px;}";
            }
        }

        /// <summary>
        /// 收藏有变动后，把本地题库（含收藏）备份为程序目录下的 collect.zip
        /// </summary>
        public static void SaveCollectZip(frmMain frmm)
        {
            string db = FileHelper.GetFullFileName("myoffice");
            // Non-recursive, with an escaped, anchored pattern, so the zip holds only the file
            // with exactly that name; dots in the name match literally.
            new ICSharpCode.SharpZipLib.Zip.FastZip().CreateZip(System.IO.Path.Combine(_platformPath, "collect.zip"),
                System.IO.Path.GetDirectoryName(db), false, "^" + System.Text.RegularExpressions.Regex.Escape(System.IO.Path.GetFileName(db)) + "$");
        }

        /// <summary>
        /// 本机标识：读不到CPU序列号时（非 Windows）用系统的 machine-id
        /// </summary>
        public static string GetCPUCode()
        {
            string code = AppFun.GetCpuID();
            // The fallback is used only when the CPU ID comes back empty and the file exists;
            // otherwise the empty code is returned.
            if (code.Length == 0 && System.IO.File.Exists("/etc/machine-id"))
                code = System.IO.File.ReadAllText("/etc/machine-id").Trim();
            return code;
        }

        /// <summary>
        /// 初始化连接，因为要访问数据库
        /// </summary>
        static void InitDBConnection(bool isfirst)
        {
            string uid = FileHelper.GetFullFileName("myoffice");
            string pwd = "<database-password>";
            string str = TypeConvert.DecryptToString("<encrypted-connection-value>");
            StringHelper.SetDEncryptKey("<decrypt-key>");//解密密码

            // Both database types get connection strings from the same file, password and
            // decrypted value.
            PubConstant.BuildAccessConnectionString(DatabaseType.AccessOne, uid, pwd, str);
            PubConstant.BuildAccessConnectionString(DatabaseType.Access, uid, pwd, str);

            SQLDBManager sqlClient;
            string pubConnectionStringOne = PubConstant.GetConnectionString(DatabaseType.AccessOne);
            DBProviderEnum dbProviderEnumOne = PubConstant.GetDBProvider(DatabaseType.AccessOne);

            sqlClient = new SQLDBManager(pubConnectionStringOne, dbProviderEnumOne);
            try
            {
                sqlClient.Connect.Open();
                try
                {
                    // The value is discarded; the read only serves as a probe query against the
                    // opened connection.
                    DateTime t1d = sqlClient.ServerTime;
                }
                catch (System.Data.OleDb.OleDbException ex)
                {
                    // For this error code only, both connection strings are rebuilt with the 2010
                    // builder; nothing is retried here, so later connections use the new strings.
                    if (ex.ErrorCode == -2147217900)
                    {
                        //权限错误的情况下，换库
                        PubConstant.BuildAccess2010ConnectionString(DatabaseType.AccessOne, uid, pwd, str);
                        PubConstant.BuildAccess2010ConnectionString(DatabaseType.Access, uid, pwd, str);
                    }
                    else
                    {
                        throw ex;
                    }
                }
                finally
                {
                    // Runs whether the probe succeeded or failed, so the probe connection is not
                    // left open.
                    sqlClient.Connect.Close();
                }

            }
            catch (Exception e)
            {
                // Every failure, including one from Open, is wrapped with this prefix; Main shows
                // only the resulting message.
                throw new Exception("数据库连接出错:" + e.Message);
            }


        }
    }
}

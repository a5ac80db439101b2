/*
 * Static helpers for a WinForms exam client. They cover a busy dialog and a separate closable one,
 * message boxes, auto-hiding and countdown notices, and machine identification through WMI plus a
 * public IP lookup. They also cover subject names and default scores cached on Program, daily
 * error logging and a numeric key filter for Krypton text boxes. The busy dialog lives in one
 * static field, so each CreateWaitDialog must be paired with StopWaitDialog, and the error and
 * information message boxes close it first. The machine identifier is worked out once, then cached
 * in the app settings and a custom config file.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Net;
using System.Text.RegularExpressions;

using CL.BLLClient;
using TALVITOR.ExamClient.Common;
using CL.Utility;
using CL.Entity;
using CL.DBUtility;

namespace TALVITOR.ExamClient
{
    public class AppFun
    {
        /// <summary>
        /// The single busy dialog shared by both CreateWaitDialog overloads,
        /// ChangeWaitDialogMessage and StopWaitDialog; null means none is open.
        /// </summary>
        private static WaitDialogForm waitform = null;
        /// <summary>
        /// Kept apart from waitform, so StopWaitDialog never closes this dialog; only
        /// StopAllowCloseWaitDialog does.
        /// </summary>
        private static WaitDialogFormAllowClose waitform_allowclose = null;
 
        /// <summary>
        /// 创建等待框
        /// </summary>
        /// <param name="Message">等待框内的提示信息</param>
        /// <returns>是否建立成功</returns>
        public static bool CreateWaitDialog(string Message) 
        {
            // A visible dialog makes the call return false without changing its text, while a
            // hidden leftover is disposed and replaced.
            if (waitform != null)
            {
                if (waitform.Visible)
                {
                    return false;
                }
                else
                {
                    waitform.Dispose();
                    waitform = null;
                }
            }
            // An empty Message falls back to the default prompt; a null Message throws on Length.
            waitform = new WaitDialogForm(Message.Length > 0 ? Message : "正在处理，请稍候...");
            waitform.Show();
            // Pumps pending messages so the dialog paints even when the caller then blocks the UI
            // thread with work.
            Application.DoEvents();

            return true;
        }

        /// <summary>
        /// 创建等待框
        /// </summary>
        /// <param name="imgInfo">等待中要显示的图片</param>
        /// <param name="allowClose">是否允许关闭窗体</param>
        /// <returns></returns>
        public static bool CreateWaitDialog(System.Drawing.Image imgInfo, bool allowClose)
        {
            // Same reuse rule as the text overload: refuse while visible, otherwise discard the
            // old instance.
            if (waitform != null)
            {
                if (waitform.Visible)
                {
                    return false;
                }
                else
                {
                    waitform.Dispose();
                    waitform = null;
                }
            }
            if (waitform == null)
            {
                waitform = new WaitDialogForm(imgInfo, allowClose);
            }
            waitform.Show();
            Application.DoEvents();

            return true;
        }

        /// <summary>
        /// 改变等待框内显示的信息
        /// </summary>
        /// <param name="Message">改变后的信息内容</param>
        public static void ChangeWaitDialogMessage(string Message)
        {
            // Does nothing when no busy dialog is open, so it can be called after StopWaitDialog.
            if (waitform != null)
            {
                waitform.ChangeShowText(Message);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// 关闭等待框
        /// </summary>
        public static void StopWaitDialog()
        {
            // Hide, Dispose, then null, so the next Create builds a fresh form.
            if (waitform != null)
            {
                waitform.Hide();
                waitform.Dispose();
                waitform = null;
            }
        }

        /// <summary>
        /// 创建可以关闭的等待框
        /// </summary>
        /// <returns></returns>
        public static bool CreateAllowCloseWaitDialog()
        {
            // Unlike the busy dialog, no DoEvents follows Show here.
            if (waitform_allowclose != null)
            {
                if (waitform_allowclose.Visible)
                    return false;
                else
                {
                    waitform_allowclose.Dispose();
                    waitform_allowclose = null;
                }
            }
            if (waitform_allowclose == null)
                waitform_allowclose = new WaitDialogFormAllowClose();
            waitform_allowclose.Show();

            return true;
        }
        /// <summary>
        /// 停止窗体显示
        /// </summary>
        public static void StopAllowCloseWaitDialog()
        {
            if (waitform_allowclose != null)
            {
                waitform_allowclose.Hide();
                waitform_allowclose.Dispose();
                waitform_allowclose = null;
            }
            
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        public static void ShowErrorMessage(string Message, string Title)
        {
            // An empty message shows nothing and leaves any busy dialog open.
            if (Message.Length != 0)
            {
                // Closes the busy dialog before the modal error box appears.
                if (waitform != null)
                    AppFun.StopWaitDialog();
                
                MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 显示询问信息
        /// </summary>
        public static DialogResult ShowQuestionMessage(string Message, string Title)
        {
            // Defaults to the No button, so pressing Enter answers No.
            return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// 显示询问信息
        /// </summary>
        public static DialogResult ShowQuestionMessage(string Message, string Title, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 显示通知信息
        /// </summary>
        public static void ShowInformationMessage(string message, int waitSecond)
        {
            if (message.Length == 0)
                return;
            // A non-positive duration becomes 2 seconds.
            if (waitSecond <= 0)
                waitSecond = 2;
            frmAutoHiddenMessage frmAutoHiddenMessage = new frmAutoHiddenMessage(message, waitSecond);
            // The form is only shown if its constructor left it undisposed; it is shown modeless
            // and topmost, so the call returns at once.
            if (!frmAutoHiddenMessage.IsDisposed)
            {
                frmAutoHiddenMessage.TopMost = true;
                frmAutoHiddenMessage.Show();
            }
        }

        /// <summary>
        /// 显示通知信息
        /// </summary>
        public static void ShowInformationMessage(string Message, string Title)
        {
            if (Message.Length == 0)
                return;
            // Unlike ShowErrorMessage, this checks nothing first, because StopWaitDialog already
            // ignores a null dialog.
            AppFun.StopWaitDialog();
            MessageBox.Show(Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 弹出考试超时计时窗体
        /// </summary>
        public static void CreateTimeWaitFormForExamTimeout()
        {
            CreateTimeWaitForm(AppMessage.MSG0278, 10);
        }

        /// <summary>
        /// 弹出计时窗体
        /// </summary>
        /// <param name="time"></param>
        public static void CreateTimeWaitForm(string message, int time)
        {
            // A non-positive countdown becomes 10 seconds.
            if (time <= 0)
                time = 10;
            frmTimeWaitBox frmAutoHiddenMessage = new frmTimeWaitBox(message, time);
            if (!frmAutoHiddenMessage.IsDisposed)
            {
                // ShowDialog is modal, so the caller is blocked until the countdown form closes.
                frmAutoHiddenMessage.ShowDialog();
            }
        }

        #region 获取MAC地址
        /// <summary>
        /// Asks a public web service for this machine's outside IP address; network errors are not
        /// caught and reach the caller.
        /// </summary>
        public static string GetMyRemoteIP()
        {
            Uri url = new Uri("http://ip.example/cip.cgi?action=json&_r=alpha");
            HttpWebRequest myReq = (HttpWebRequest)WebRequest.Create(url);
            // The request is a POST with an empty body, so ContentLength is set to 0 before the
            // request stream is opened.
            myReq.Method = "POST";
            myReq.ContentType = "application/x-www-form-urlencoded";
            myReq.ContentLength = 0;
            myReq.CookieContainer = new CookieContainer();

            System.IO.Stream sd = myReq.GetRequestStream();
            sd.Write(new byte[0], 0, 0);
            HttpWebResponse HttpWResp = (HttpWebResponse)myReq.GetResponse();
            System.IO.Stream myStream = HttpWResp.GetResponseStream();
            System.IO.StreamReader objReader = new System.IO.StreamReader(myStream, System.Text.Encoding.GetEncoding("utf-8"));
            string address = objReader.ReadToEnd();
            objReader.Close();
            myReq.Abort();
            HttpWResp.Close();

            // Takes the dotted-digit run after the service's label text, returning an empty string
            // when the page has no such label.
            Match regexMatch = Regex.Match(address, @"示例用户的IP地址：(?<示例用户的IP地址>[\d\.]+)");
            if (regexMatch.Success)
                return regexMatch.Groups["示例用户的IP地址"].Value;
            return string.Empty;
        }

        /// <summary>
        /// 获取本机MAC地址，依次从应用配置、自定义配置文件、硬件信息中获取，都获取失败时会生成一个随机标识。
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            // The identifier is looked up in order: app setting, custom config file, then
            // hardware; the first non-empty one wins.
            string mac = PubConstant.GetAppSetting("MACADDRESS");
            if (mac == null || mac.Length <= 0)
            {
                mac = CusSettingHelper.GetMacFromConfigFile();
                if (mac == null || mac.Length <= 0)
                {
                    // Joins the CPU id and the disk serial with a dash. Each part is empty on
                    // failure, so a CPU of "ABC" and no disk gives "ABC-", which is kept.
                    mac = AppFun.GetCpuID() + "-" + AppFun.GetDiskSerialNumber();
                    // The result is exactly "-" only when both hardware queries came back empty; a
                    // generated string id is then used instead.
                    if (mac == "-")
                        mac = StringHelper.GenerateStringID();
                    CusSettingHelper.SetMacToConfigFile(mac);
                }

                // Written back to the app settings, so later calls return at the first check.
                PubConstant.SetAppSetting("MACADDRESS", mac);
            }
            return mac;
        }
        #endregion

        #region GetCpuID
        public static string GetCpuID()
        {
            try
            {
                // Only the ProcessorId of the first processor instance is read, because the loop
                // breaks after one pass.
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                string strCpuID = null;
                // With no instances the id stays null, the Replace throws, and the catch returns
                // an empty string.
                foreach (ManagementObject mo in moc)
                {
                    strCpuID = TypeConvert.ToString(mo.Properties["ProcessorId"].Value);
                    break;
                }
                return strCpuID.Replace(':', '\0');
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region GetBoardID
        public static string GetBoardID()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = mc.GetInstances();
                string strCpuID = null;
                foreach (ManagementObject mo in moc)
                {
                    // Skips boards whose serial is blank after trimming and stops at the first
                    // non-empty one.
                    strCpuID = TypeConvert.ToString(mo.Properties["SerialNumber"].Value).Trim();
                    if (strCpuID.Length > 0)
                        break;
                }
                // A serial longer than 8 characters keeps only its last 8, so "ABCDEFGHIJ12"
                // becomes "EFGHIJ12".
                if (string.IsNullOrEmpty(strCpuID))
                {
                    return string.Empty;
                }
                else
                    return strCpuID.Length > 8 ? strCpuID.Substring(strCpuID.Length - 8) : strCpuID;
            }
            catch
            {
                return "";
            }
        }
        #endregion

        #region 获取硬盘序列号
        /// <summary>
        /// Any WMI failure, including having no disk drives to enumerate, ends in the catch and
        /// yields an empty string.
        /// </summary>
        public static string GetDiskSerialNumber()
        {
            try
            {
                string serialNum;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher();
                searcher.Query = new SelectQuery("Win32_DiskDrive", "", new string[] { "Signature", "SerialNumber", "Model" });
                ManagementObjectCollection queryCollection = searcher.Get();
                ManagementObjectCollection.ManagementObjectEnumerator mem = queryCollection.GetEnumerator();
                // Only the first drive the enumerator yields is read.
                mem.MoveNext();
                ManagementBaseObject mbo = mem.Current as ManagementBaseObject;
                object value = mbo["SerialNumber"];
                // When the serial is present it is returned whole after trimming; the 8-character
                // tail below is reached only when the property is null or DBNull.
                if (value != null && value != System.DBNull.Value)
                    return value.ToString().Trim();
                serialNum = TypeConvert.ToString(mbo.Properties["SerialNumber"].Value);
                return serialNum.Length > 8 ? serialNum.Substring(serialNum.Length - 8) : serialNum;
            }
            catch
            {
                return string.Empty;
            }
        }
        #endregion

        #region 获取科目名称

        /// <summary>
        /// 获取科目名称
        /// </summary>
        /// <param name="type">科目类型</param>
        /// <returns></returns>
        public static string GetSubjectTypeName(SubjectType type)
        {
            string returnValue;
            // The subject list is indexed by the enum's numeric value; a null or too-short list
            // gives an empty name.
            if (Program.lstSubjectType != null && Program.lstSubjectType.Count > (int)type)
            {
                returnValue = Program.lstSubjectType[(int) type];
            }
            else
            {
                returnValue = string.Empty;
            }
            if (returnValue.Length == 0)
            {
                // Built-in names are used when the list entry is missing or empty; for any other
                // type the empty string is returned.
                switch (type)
                {
                    case SubjectType.E: return "初级物理";
                    case SubjectType.F: return "初级化学";
                    case SubjectType.G: return "初级生物";
                    case SubjectType.H: return "中级物理";
                    case SubjectType.I: return "中级化学";
                    case SubjectType.J: return "中级生物";
                    case SubjectType.K: return "高级物理";
                    case SubjectType.L: return "高级化学";
                }
                return returnValue;
            }
            return returnValue;
        }
        #endregion

        #region 获取科目考试默认成绩
        /// <summary>
        /// 获取科目考试默认成绩
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static decimal GetSubjectDefaultScore(SubjectType type)
        {
            // Loads the default scores once and keeps them on Program for every later call.
            if (Program.lstSubjectScore == null)
            {
                CourseHelper helper = new CourseHelper();
                Program.lstSubjectScore = helper.LoadSubjectDefaultScore();
            }
            // Indexed by the enum's numeric value, with 1 given as the default to
            // TypeConvert.ToDecimal.
            return TypeConvert.ToDecimal(Program.lstSubjectScore[(int)type], (decimal)1);
        }
        #endregion

        #region 记录错误日志到文件
        /// <summary>
        /// 把错误信息写到错误日志文件中
        /// </summary>
        /// <param name="errdescript"></param>
        public static void WriteErrorLogToFile(string errdescript)
        {
            // The errorlog folder sits under the current directory and is created on first use.
            string path = FileHelper.GetCurrentDirectory() + "errorlog";

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // One file per day, named from the date in yyyy-MM-dd form, so every message from the
            // same day goes into the same file.
            string filepath = path + "\\errorinfo-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
            // The true argument asks FileHelper to append to that file.
            FileHelper.WriteStringToFile(filepath, errdescript, true);
        }
        #endregion

        #region 验证输入字符为数值
        /// <summary>
        /// Meant for a KeyPress handler: setting e.Handled to true swallows the key. The sender
        /// must be a KryptonTextBox whenever a minus or point key reaches the cast.
        /// </summary>
        public static void ValidateNumeric(object sender, ref KeyPressEventArgs e, bool AllowSign, bool AllowPoint)
        {
            int pointPos;
            int keyChar = (int)e.KeyChar;

            // Digits (ASCII 48 to 57), Backspace (8) and Enter (13) always pass.
            if ((keyChar >= 48 && keyChar <= 57) | keyChar == 8 | keyChar == 13)
            {
                e.Handled = false;
                return;
            }

            // A minus sign (45) passes only when signs are allowed and the text has no minus yet;
            // the caret position is not checked.
            if (keyChar == 45)
            {
                if (AllowSign && ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender).Text.IndexOf("-") == -1)
                {
                    e.Handled = false;
                    return;
                }
            }
            else if (keyChar == 46 && AllowPoint)
            {
                ComponentFactory.Krypton.Toolkit.KryptonTextBox kryptonTextBox = (ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender;
                pointPos = kryptonTextBox.Text.IndexOf(".");
                // A point passes when the text has none (IndexOf gives -1) or when its only point
                // is at index 0.
                if (pointPos <= 0)
                {
                    e.Handled = false;
                    return;
                }
                // If the caret sits right before the existing point, it jumps past it, so typing
                // "." steps over the point instead of adding one.
                if (pointPos == kryptonTextBox.SelectionStart)
                {
                    kryptonTextBox.SelectionStart = kryptonTextBox.SelectionStart + 1;
                }
            }
            // Any other key, and any refused minus or point, is swallowed.
            e.Handled = true;
        }
        #endregion

        #region 获取客户支持QQ
        /// <summary>
        /// 打开客户支持QQ对话框
        /// </summary>
        public static void OpenQQCustomerService()
        {
            // Starts a custom-protocol message link through the shell, so whichever handler is
            // registered for that scheme opens the chat.
            Process dialog = new Process();
            dialog.StartInfo.FileName = "tencent://message/?uin=QQ_ID_PLACEHOLDER&Menu=yes";
            dialog.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            dialog.StartInfo.Arguments = "";
            // Close and Dispose only release this Process object, not whatever the link opened.
            dialog.Start();
            dialog.Close();
            dialog.Dispose();
        }
        #endregion
    }
}

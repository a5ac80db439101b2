/*
 * Reads rotation intervals and currently valid messages from the download server, and shows
 * standard message boxes. Interval reads fall back to 20 seconds on database errors or
 * non-positive values, so timers always get a usable period. The ad-photo methods return an empty
 * table that has the expected columns, so binding code finds ImgData and ImgUrl2 but no rows. The
 * Load and ShowPeriod methods only forward to their Get counterparts.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using CL.DAL;

namespace CL.BLLClient
{
    /// <summary>
    /// 下载服务器上的系统消息，以及界面上的提示框。广告图片不提供（总是空表）。
    /// </summary>
    public class MessageHelper
    {
        private const int DefaultInterval = 20;

        /// <summary>
        /// 消息轮换间隔（秒）；离线时取默认值。
        /// </summary>
        public int GetMessageInterval()
        {
            return GetInterval("MessageInterval");
        }

        public int GetImageInterval()
        {
            return GetInterval("ImageInterval");
        }

        public int GetMessageShowPeriod()
        {
            return GetMessageInterval();
        }

        public int GetPhotoADShowPeriod()
        {
            return GetImageInterval();
        }

        /// <summary>
        /// 该课程当前有效的消息，列Message；未选课程（0或启动时的-1）为首页的消息。
        /// </summary>
        public object GetMessage(int courseId)
        {
            // Math.Max maps the startup value -1 to 0, so both read the homepage rows; a NULL
            // StartDate or EndDate leaves that side of the window open.
            return new MySqlHelper().GetDataTable("SELECT Message FROM sys_message WHERE CourseId=@p0 AND (StartDate IS NULL OR StartDate<=NOW()) AND (EndDate IS NULL OR EndDate>=NOW()) ORDER BY ID", Math.Max(courseId, 0));
        }

        public object LoadMessage(int courseId)
        {
            return GetMessage(courseId);
        }

        public object GetAdPhoto()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ImgData", typeof(byte[]));
            table.Columns.Add("ImgUrl2", typeof(string));
            return table;
        }

        public object LoadPhotoAd()
        {
            return GetAdPhoto();
        }

        public static void ShowError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowQuestion(string message, string caption)
        {
            // Button2 makes No the default, so pressing Enter declines.
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// 空的提示不显示。
        /// </summary>
        public static void ShowTip(string message, int seconds)
        {
            if (message.Length > 0)
                MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static int GetInterval(string name)
        {
            try
            {
                int seconds = Convert.ToInt32(new MySqlHelper().ExecuteScalar("SELECT ParaValue FROM sys_para WHERE ParaName=@p0", name));
                // Zero or negative settings fall back; a missing row converts to 0 and so also
                // yields 20.
                return seconds > 0 ? seconds : DefaultInterval;
            }
            catch (DbException)
            {
                // Only DbException is caught; a non-numeric ParaValue throws a FormatException,
                // which reaches the caller.
                return DefaultInterval;
            }
        }
    }
}

/*
 * Builds an HTML page from every subject item, writes it to print.html in the working directory
 * alongside a progress image, and loads it into a hidden embedded browser whose page script calls
 * window.print on load. The browser is created once and kept in wb for later calls. The method
 * blocks until loading completes, then blanks and hides the browser.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CL.Entity;
using CL.BLLClient;


namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>
        /// 打印试题
        /// </summary>
        public void PrintSubjects(string titleName)
        {
            // Printing is refused in single-subject mode.
            if (_isSingleModle)
            {
                MessageBox.Show("单题模式下不能打印试题", "提示");
                return;
            }

            int subjectCount = subjectList.Items.Count;
            //计算进度条每次进度
            int progressParts = subjectCount / 5 + (subjectCount % 5 == 0 ? 0 : 1);
            // With no items progressParts is 0, so one full-width bar is drawn instead of dividing
            // by zero.
            int progress = progressParts == 0 ? 100 : 100 / progressParts;
            // Above 100 parts the integer division yields 0; clamping to 1 caps progressCount at
            // 100.
            if (progress <= 0) progress = 1;
            int progressCount = 100 / progress;
            //计算含图片数
            int picCount = 0;
            var html = new StringBuilder();
            string progressImagePath = Path.GetFullPath("progress.png").Replace('\\', '/');
            html.Append("<html>");
            html.Append("<head>");
            html.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />");
            html.Append("<style type=\"text/css\">");
            html.Append("body{margin:0;padding:0;font-size:14px;}");
            html.Append("table{border-collapse:collapse;}");
            html.Append("</style>");
            // {picCount} is a placeholder, replaced when the file is written, because the total is
            // known only after all items render.
            html.Append("<script type=\"text/javascript\">var picCount = {picCount}; window.onload = function () { window.print(); };</script>");
            html.Append("</head>");
            html.Append("<body>");
            html.Append("<div id=\"progress\">");
            for (int num = 0; num < progressCount; num++)
            {
                html.Append(string.Concat(new string[] { "<img src=\"file:///", progressImagePath, "\" style=\"height:4px;width:", progress.ToString(), "%\" />" }));
            }
            html.Append("</div>");
            html.Append("<table style=\"width:100%\"><tr><td>");
            if (titleName.Length > 0)
            {
                html.Append("<h3 style=\"text-align:center\">" + titleName + "</h3>");
            }
            bool isFirst = true;
            // Each item appends its own markup and returns a count that is summed into picCount;
            // every row after the first starts with a close-and-reopen separator.
            foreach (SubjectShowItem item in subjectList.Items)
            {
                if (isFirst)
                    isFirst = false;
                else
                    html.Append("</td></tr><tr><td>");
                picCount += item.RenderSubjectToPrintHTML(html);
            }
            html.Append("</td></tr></table>");
            html.Append("</body></html>");

            string htmlPath = Path.GetFullPath("print.html");
            try
            {
                // Delete failures are ignored; the writer below opens the file with append set to
                // false and overwrites it anyway.
                if (File.Exists(htmlPath))
                    File.Delete(htmlPath);
            }
            catch
            {
            }
            using (StreamWriter writer = new StreamWriter(htmlPath, false, Encoding.UTF8))
            {
                writer.Write(html.ToString().Replace("{picCount}", picCount.ToString()));
            }
            try
            {
                if (File.Exists(progressImagePath))
                    File.Delete(progressImagePath);
            }
            catch
            {
            }
            Properties.Resources.progress.Save(progressImagePath);

            if (wb != null)
            {
                wb.Visible = true;
            }
            else
            {
                wb = new MyBrowser();
                wb.IsWebBrowserContextMenuEnabled = false;
                wb.AllowWebBrowserDrop = false;
                wb.Location = new System.Drawing.Point(0, 0);
                wb.Name = "webBrowser1";
                wb.WebBrowserShortcutsEnabled = false;
                wb.Size = new System.Drawing.Size(0, 0);
                wb.ScrollBarsEnabled = false;
                Controls.Add(wb);
                wb.Size = Size;
                wb.BringToFront();
            }
            wb.Navigate(htmlPath);
            // Blocks the caller while Application.DoEvents keeps messages flowing, so other UI
            // events can run re-entrantly here.
            while (wb.ReadyState != WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Unloads the printed page before the browser is hidden again.
            wb.DocumentText = string.Empty;
            wb.Visible = false;
        }
    }
}

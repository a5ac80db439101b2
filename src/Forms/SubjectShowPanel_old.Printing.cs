/*
 * Builds an HTML page from the panel's subject items, writes it to print.html and loads it into
 * the wb browser field, which is created on first use and reused afterwards. Messages are pumped
 * until the page loads or about ten seconds pass, then the browser is blanked and hidden and the
 * file deleted.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using System.IO;
using CL.BLLClient;
using CL.Entity;
using CL.Utility;
namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 题目展示面板(关联了SubjectShowItem)
    /// </summary>
    public partial class SubjectShowPanel_old : UserControl
    {
        public void PrintSubjects(string titleName)
        {
            // Single-subject mode exits with a notice before any file or browser work.
            if (_isSingleModle)
            {
                MessageBox.Show("单题模式下无法打印", "提示");
                return;
            }
            StringBuilder bodyHtmlContent = new StringBuilder();
            if (titleName.Length > 0)
                bodyHtmlContent.Append("<h2>" + titleName + "</h2>");
            bool isFirst = true;
            // Each child must be a SubjectShowItem or the cast throws; items share one builder,
            // separated by rules.
            foreach (SubjectShowItem item in this.subjectList.Controls)
            {
                if (isFirst)
                    isFirst = false;
                else
                    bodyHtmlContent.Append("<hr />");
                item.ToHtml(bodyHtmlContent);
            }
            string fileName = Path.GetFullPath("print.html");
            File.WriteAllText(fileName, bodyHtmlContent.ToString(), Encoding.UTF8);

            if (wb == null)
            {
                wb = new MyBrowser();
                wb.ScriptErrorsSuppressed = false;
                wb.AllowWebBrowserDrop = false;
                this.wb.Location = new System.Drawing.Point(0, 0);
                this.wb.Name = "browse";
                wb.IsWebBrowserContextMenuEnabled = false;
                wb.Size = new System.Drawing.Size(0, 0);
                wb.WebBrowserShortcutsEnabled = false;
                this.Controls.Add(wb);
                wb.Size = this.Size;
                wb.Show();
            }
            else
            {
                wb.Visible = true;
            }
            wb.Navigate(fileName);

            // DoEvents lets the page load on this thread; 1000 passes of at least 10 ms cap
            // waiting near ten seconds, and the code continues even if loading is unfinished.
            int waitCount = 0;
            while (wb.ReadyState != System.Windows.Forms.WebBrowserReadyState.Complete)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
                waitCount++;
                if (waitCount > 1000)
                    break;
            }
            wb.DocumentText = string.Empty;
            wb.Visible = false;
            if (File.Exists(fileName))
                File.Delete(fileName);
        }
    }
}

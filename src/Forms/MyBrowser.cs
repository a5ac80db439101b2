/*
 * Presents HTML as read-only plain text in a multiline TextBox behind browser-style members.
 * DocumentText keeps the raw markup and puts the stripped form into Text. Navigate feeds either a
 * local file's contents or the address itself into DocumentText. Printing shares printLines and
 * printLine between ShowPrintDialog, which fills and resets them, and Document_PrintPage, which
 * consumes them page by page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Stand-in for the project's WebBrowser subclass. Mono's WebBrowser cannot render pages, so
    /// this control shows the page as plain text (tags, scripts and styles removed), zooms by
    /// changing the font size and prints that text. A page is loaded at once, so ReadyState is
    /// always Complete.
    /// </summary>
    public class MyBrowser : TextBox
    {
        private string documentText = string.Empty;
        /// <summary>
        /// Zoom always scales from this size, so repeated zooms do not compound. For example, a
        /// base of 9 with a rate of 150 gives 13.5.
        /// </summary>
        private readonly float baseFontSize;
        private string[] printLines;
        private int printLine;

        public MyBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
            BackColor = Color.White;
            baseFontSize = Font.Size;
        }

        public bool AllowWebBrowserDrop { get; set; }

        public bool IsWebBrowserContextMenuEnabled { get; set; }

        public bool ScriptErrorsSuppressed { get; set; }

        public bool WebBrowserShortcutsEnabled { get; set; }

        /// <summary>
        /// Only the vertical bar is used: true sets Vertical and false sets None, while Horizontal
        /// or Both set elsewhere still read as true.
        /// </summary>
        public bool ScrollBarsEnabled
        {
            get { return ScrollBars != ScrollBars.None; }
            set { ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None; }
        }

        public WebBrowserReadyState ReadyState
        {
            get { return WebBrowserReadyState.Complete; }
        }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                // Null becomes empty; the getter returns the raw markup while Text holds the
                // stripped version.
                documentText = value ?? string.Empty;
                Text = ToPlainText(documentText);
            }
        }

        /// <summary>
        /// A local file is loaded and shown; any other address is shown as it is.
        /// </summary>
        public void Navigate(string url)
        {
            // A null or empty url, or one that is not an existing file path, is shown as the text
            // itself.
            DocumentText = !string.IsNullOrEmpty(url) && File.Exists(url) ? File.ReadAllText(url) : url;
        }

        /// <summary>
        /// 缩放，zoomRate 为百分比
        /// </summary>
        public void Zoom(int zoomRate)
        {
            // Zero or negative rates leave the font unchanged.
            if (zoomRate > 0)
                Font = new Font(Font.FontFamily, baseFontSize * zoomRate / 100f);
        }

        public void ShowPrintDialog(string title)
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DocumentName = title;
                // A non-empty title is printed first, followed by a blank line. Text is split on
                // CRLF, which ToPlainText produces for every break. printLine is reset so each
                // print starts at the first line.
                printLines = (title.Length > 0 ? title + "\r\n\r\n" + Text : Text).Split(new[] { "\r\n" }, StringSplitOptions.None);
                printLine = 0;
                // The handler is attached to a new document on each call, so it runs once per page
                // of this print only.
                document.PrintPage += Document_PrintPage;
                dialog.Document = document;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    document.Print();
            }
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            RectangleF area = e.MarginBounds;
            float y = area.Top;
            while (printLine < printLines.Length)
            {
                SizeF size = e.Graphics.MeasureString(printLines[printLine], Font, (int)area.Width);
                // A line that would cross the bottom margin moves to the next page unless it is
                // the first on the page. The first line is drawn anyway, so the loop always
                // advances even when a single line is taller than the page.
                if (y + size.Height > area.Bottom && y > area.Top)
                    break;
                e.Graphics.DrawString(printLines[printLine], Font, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height));
                y += size.Height;
                printLine++;
            }
            // Setting more pages makes the print run call this handler again, and it resumes at
            // printLine.
            e.HasMorePages = printLine < printLines.Length;
        }

        private static string ToPlainText(string html)
        {
            // Script and style blocks are removed together with their contents. Singleline lets a
            // block span lines, and the lazy match stops at the first closing tag of the same
            // name.
            string text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Line breaks, paragraph, div, table row, heading and list item tags become newlines
            // before all other tags are dropped and entities are decoded. For example,
            // "<p>a&amp;b</p><br>c" becomes "\na&b\n\nc" and, after trimming, "a&b\r\n\r\nc".
            text = Regex.Replace(text, @"<br\s*/?>|</?(p|div|tr|h\d|li)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
            // Every newline, bare or CRLF, becomes CRLF so that the split in ShowPrintDialog finds
            // each line.
            return Regex.Replace(text.Trim(), @"\r?\n", "\r\n");
        }
    }
}

// Stand-in for the HTML renderer library's measuring helper (HtmlRenderer.HtmlRender): it measures
// the text without its tags, as the stand-in HtmlLabel shows it.
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlRenderer
{
    public static class HtmlRender
    {
        public static SizeF Measure(Graphics g, string html, float maxWidth, object cssData, object stylesheetLoad, object imageLoad)
        {
            string text = ToPlainText(html);
            return maxWidth > 0 ? g.MeasureString(text, Control.DefaultFont, (int)maxWidth) : g.MeasureString(text, Control.DefaultFont);
        }

        internal static string ToPlainText(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return string.Empty;
            }
            string text = Regex.Replace(html, @"<\s*(br|p|dl|div|hr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
        }
    }
}

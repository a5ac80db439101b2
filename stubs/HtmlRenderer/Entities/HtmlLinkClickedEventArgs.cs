// Stand-in for the HTML renderer library's link event arguments
// (HtmlRenderer.Entities.HtmlLinkClickedEventArgs).
using System;

namespace HtmlRenderer.Entities
{
    public class HtmlLinkClickedEventArgs : EventArgs
    {
        public HtmlLinkClickedEventArgs(string link)
        {
            Link = link;
        }

        public string Link { get; }
    }
}

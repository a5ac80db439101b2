// Stand-in for the HTML renderer library's label (HtmlRenderer.HtmlLabel), which no registry here
// serves: no HTML is laid out, the label shows its text with the tags taken out.
using System;
using System.Drawing;
using System.Windows.Forms;
using HtmlRenderer.Entities;

namespace HtmlRenderer
{
    public class HtmlLabel : Control
    {
        public HtmlLabel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string BaseStylesheet { get; set; }

        public bool IsSelectionEnabled { get; set; }

        public bool IsContextMenuEnabled { get; set; }

        public int AutoSizeHeight
        {
            get { return TextRenderer.MeasureText(HtmlRender.ToPlainText(Text), Font, new Size(Math.Max(Width, 1), int.MaxValue), TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix).Height; }
        }

        public event EventHandler<HtmlLinkClickedEventArgs> LinkClicked;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, HtmlRender.ToPlainText(Text), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
        }
    }
}

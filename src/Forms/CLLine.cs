/*
 * Paints a solid bar in the control's foreground colour over its whole client area, giving a
 * separator line of any size.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 分隔线：以前景色填满控件
    /// </summary>
    public class CLLine : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}

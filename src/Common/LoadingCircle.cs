/*
 * A spinner control. The constructor sets the defaults and hooks a timer whose Tick moves progress
 * one spoke forward and repaints. OnPaint then gives each spoke an alpha that falls the further it
 * lies behind progress. Active starts or stops the timer; while inactive, every spoke is drawn at
 * one fixed faint alpha. Dispose frees the timer along with the control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Common
{
    /// <summary>
    /// 旋转的等待图标：NumberSpoke 根辐条从内圆画到外圆，颜色由深到浅，每 RotationSpeed 毫秒转一格
    /// </summary>
    public class LoadingCircle : Control
    {
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so the handler can change progress
        /// and call Invalidate directly.
        /// </summary>
        private readonly Timer timer = new Timer();
        /// <summary>
        /// Index of the brightest spoke. The modulo in the Tick handler keeps it between 0 and
        /// NumberSpoke - 1.
        /// </summary>
        private int progress;

        public LoadingCircle()
        {
            // Double buffering stops flicker on every repaint. SupportsTransparentBackColor must
            // be set before BackColor can be Transparent on the next line.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Color = Color.DarkGray;
            NumberSpoke = 10;
            InnerCircleRadius = 8;
            OuterCircleRadius = 10;
            SpokeThickness = 4;
            RotationSpeed = 100;
            timer.Tick += delegate
            {
                progress = (progress + 1) % NumberSpoke;
                Invalidate();
            };
        }

        public Color Color { get; set; }

        public int NumberSpoke { get; set; }

        public int InnerCircleRadius { get; set; }

        public int OuterCircleRadius { get; set; }

        public int SpokeThickness { get; set; }

        public int RotationSpeed
        {
            get { return timer.Interval; }
            // Clamped to at least 1 ms because a timer interval must be positive, so 0 becomes 1.
            set { timer.Interval = Math.Max(1, value); }
        }

        public bool Active
        {
            get { return timer.Enabled; }
            set
            {
                timer.Enabled = value;
                // Repaints at once, so turning the spinner off shows the faint still state without
                // waiting for a tick.
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Returning before the loop means a zero or negative spoke count draws nothing and
            // never divides by zero.
            if (NumberSpoke <= 0)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF center = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // The spoke at the current position is drawn fully opaque; the ones behind it fade.
                int step = (progress - i + NumberSpoke) % NumberSpoke;
                // With 10 spokes, step 0 gives alpha 255, step 1 gives 235 and step 9 gives 75.
                // Inactive spokes all use 80.
                int alpha = Active ? 255 - step * 200 / NumberSpoke : 80;
                // Spokes are spaced evenly from the positive x axis; because screen y grows
                // downward, a rising angle turns clockwise.
                double angle = 2 * Math.PI * i / NumberSpoke;
                PointF inner = new PointF(center.X + (float)(InnerCircleRadius * Math.Cos(angle)), center.Y + (float)(InnerCircleRadius * Math.Sin(angle)));
                PointF outer = new PointF(center.X + (float)(OuterCircleRadius * Math.Cos(angle)), center.Y + (float)(OuterCircleRadius * Math.Sin(angle)));
                // Each spoke gets its own pen carrying its alpha, and that pen is disposed right
                // after the line is drawn.
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = LineCap.Round;
                    pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * A borderless, topmost, screen-centred form takes the outline of its background image: pixels
 * exactly matching a chosen colour are cut out of the window region, so only the rest of the
 * picture is shown and clickable. The constructor runs InitializeComponent, which sets the
 * resource image and a click handler that closes the form. It then passes that image to
 * SetBackgroundBitmap, which sizes the form to the bitmap and builds the region through
 * BitmapToRegion and CalculateControlGraphicsPath. OnPaintBackground draws the stored bitmap at
 * the top-left corner.
 */
namespace TALVITOR.ExamClient.Common
{
    using TALVITOR.ExamClient.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class WaitDialogFormAllowClose : Form
    {
        private IContainer components = null;
        private Bitmap BackgroundBitmap;

        private void WaitDialogFormAllowClose_Click(object sender, EventArgs e)
        {
            // A click anywhere on the visible shape closes the form.
            base.Close();
        }

        public WaitDialogFormAllowClose()
        {
            this.InitializeComponent();
            this.SetBackgroundBitmap((Bitmap) this.BackgroundImage, Color.FromArgb(0x40, 0x9d, 0xd3));
        }

        private Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
        {
            using (GraphicsPath path = this.CalculateControlGraphicsPath(bitmap, transparencyColor))
            {
                // The Region takes its shape from the path when it is built, so the using block
                // can dispose the path.
                return new Region(path);
            }
        }

        private GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap, Color transparencyColor)
        {
            GraphicsUnit unit = GraphicsUnit.Pixel;
            RectangleF bounds = bitmap.GetBounds(ref unit);
            Rectangle rect = new Rectangle((int) bounds.Left, (int) bounds.Top, (int) bounds.Width, (int) bounds.Height);
            // The colour is packed in the same ARGB order as a Format32bppArgb pixel read as an
            // int, so one integer comparison tests a pixel. Alpha is included, so only fully
            // identical pixels count as transparent.
            int transparent = (transparencyColor.A << 24) | (transparencyColor.R << 16) | (transparencyColor.G << 8) | transparencyColor.B;
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            IntPtr scan0 = data.Scan0;
            int height = (int) bounds.Height;
            int width = (int) bounds.Width;
            // Stride is in bytes, and each pixel is four bytes; a 513-pixel row with a 2052-byte
            // stride gives 513 ints per row.
            int stride = data.Stride / 4;
            int length = width * height;
            int[] pixels = new int[length];
            Marshal.Copy(scan0, pixels, 0, length);
            bitmap.UnlockBits(data);
            GraphicsPath path = new GraphicsPath();
            for (int y = 0; y < height; y++)
            {
                int x = 0;
                while (x < width)
                {
                    // Each horizontal run of non-matching pixels becomes one rectangle one pixel
                    // high. For example, opaque pixels 3 to 7 on a row add the rectangle (3, y, 5,
                    // 1).
                    if (pixels[(stride * y) + x] != transparent)
                    {
                        int start = x;
                        while ((x < width) && (pixels[(stride * y) + x] != transparent))
                        {
                            x++;
                        }
                        path.AddRectangle(new Rectangle(start, y, x - start, 1));
                    }
                    // After a run, x sits on a matching pixel or at the row end, so stepping past
                    // it loses nothing.
                    x++;
                }
            }
            return path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackColor = Color.FromArgb(0x40, 0x9d, 0xd3);
            base.BackgroundImage = Resources.downsubject;
            base.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x201, 0x83);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "WaitDialogFormAllowClose";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            base.Click += new EventHandler(this.WaitDialogFormAllowClose_Click);
            base.ResumeLayout(false);
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            Graphics graphics = pea.Graphics;
            graphics.PageUnit = GraphicsUnit.Pixel;
            Bitmap image = new Bitmap(this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
            Graphics imageGraphics = Graphics.FromImage(image);
            if (this.BackgroundBitmap != null)
            {
                imageGraphics.DrawImage(this.BackgroundBitmap, 0, 0, this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
            }
            pea.Graphics.DrawImage(image, 0, 0);
        }

        /// <summary>
        /// Loads the image from a file path, then resizes and reshapes the form exactly as the
        /// constructor's path does, replacing the previous bitmap and region.
        /// </summary>
        public void SetBackgroundBitmap(string strFilename, Color transparencyColor)
        {
            this.BackgroundBitmap = new Bitmap(strFilename);
            this.Width = this.BackgroundBitmap.Width;
            this.Height = this.BackgroundBitmap.Height;
            this.Region = this.BitmapToRegion(this.BackgroundBitmap, transparencyColor);
        }

        private void SetBackgroundBitmap(Bitmap BackgroundBitmap, Color transparencyColor)
        {
            this.BackgroundBitmap = BackgroundBitmap;
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = this.BitmapToRegion(BackgroundBitmap, transparencyColor);
        }

        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}

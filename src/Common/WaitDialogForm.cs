/*
 * Shows a borderless, always-on-top window centred on screen while work runs, in one of two modes.
 * In text mode a label shows the message and a spinning circle runs between activation and
 * closing. In image mode those controls are hidden and the window takes the shape of a bitmap.
 * That shape comes from scanning the bitmap row by row for runs of pixels that differ from a key
 * colour, joining the runs into a path and making the path the window region. The IsImageShow
 * flag, set only by the image constructor, picks the branch that painting, activation and closing
 * take.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Common
{
    /// <summary>
    /// 等待对话框
    /// </summary>
    public class WaitDialogForm : Form
    {
        /// <summary>
        /// Owns the timer, so Dispose releases it together with the form.
        /// </summary>
        private IContainer components;
        private Label lblTopic;
        private Timer Timer1;
        private Label lblPoint;
        private LoadingCircle loadingCircle1;
        /// <summary>
        /// True only when the form is built from an image; it switches painting to the stored
        /// bitmap and keeps the spinning circle off.
        /// </summary>
        private bool IsImageShow;
        private Bitmap BackgroundBitmap;
        /// <summary>
        /// Only the image constructor sets this, so text-mode windows ignore clicks.
        /// </summary>
        private bool _allowCloseWhenMouseClick;

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">True指示释放托管的资源和非托管资源；false只指示释放非托管资源。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 对控制做必要的修改
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblTopic = new Label();
            this.Timer1 = new Timer(this.components);
            this.lblPoint = new Label();
            this.loadingCircle1 = new LoadingCircle();
            base.SuspendLayout();
            this.loadingCircle1.Active = false;
            this.loadingCircle1.Color = Color.Snow;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new Point(0x11, 12);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 10;
            this.loadingCircle1.OuterCircleRadius = 10;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new Size(0x2c, 0x20);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.TabIndex = 6;
            this.loadingCircle1.Visible = false;
            this.lblTopic.ForeColor = Color.White;
            this.lblTopic.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblTopic.Location = new Point(0x31, 4);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new Size(0x89, 0x2c);
            this.lblTopic.TabIndex = 4;
            this.lblTopic.Text = "试卷正在加载，请稍后。";
            this.lblTopic.TextAlign = ContentAlignment.MiddleRight;
            this.Timer1.Interval = 300;
            this.Timer1.Tick += new EventHandler(this.Timer1_Tick);
            this.lblPoint.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lblPoint.ForeColor = Color.White;
            this.lblPoint.Location = new Point(0xc0, 0x10);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new Size(60, 20);
            this.lblPoint.TabIndex = 5;
            this.lblPoint.Text = ".";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.BackgroundImageLayout = ImageLayout.None;
            base.ClientSize = new Size(0x138, 0x33);
            base.Controls.Add(this.loadingCircle1);
            base.Controls.Add(this.lblPoint);
            base.Controls.Add(this.lblTopic);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "TALVITOR.ExamClient.Common.WaitDialogForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            base.TopMost = true;
            this.MouseClick += new MouseEventHandler(this.WaitDialogForm_MouseClick);
            base.Activated += new EventHandler(this.frmStatus_Activated);
            base.FormClosing += new FormClosingEventHandler(this.frmStatus_FormClosing);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// 初始化一个WaitDialogForm类的新实例。
        /// </summary>
        /// <param name="strDescript">提示文字</param>
        public WaitDialogForm(string strDescript)
        {
            this.InitializeComponent();
            // Only a non-empty message replaces the default loading text set by
            // InitializeComponent.
            if (strDescript != "")
            {
                this.lblTopic.Text = strDescript;
            }
        }

        /// <summary>
        /// 绘制图片等待
        /// </summary>
        /// <param name="img">图片</param>
        /// <param name="allowCloseWhenMouseClick">是否允许鼠标点击时关闭</param>
        public WaitDialogForm(Image img, bool allowCloseWhenMouseClick)
        {
            this.InitializeComponent();
            this.IsImageShow = true;
            this.lblTopic.Visible = false;
            this.loadingCircle1.Visible = false;
            this.lblPoint.Visible = false;
            // The cast requires the image to be a Bitmap. Pixels that exactly match this opaque
            // key colour become holes in the window shape, and the window is resized to the
            // bitmap.
            this.SetBackgroundBitmap((Bitmap)img, Color.FromArgb(0xff, 0, 0xff));
            this._allowCloseWhenMouseClick = allowCloseWhenMouseClick;
            this.Timer1.Enabled = false;
        }

        private void frmStatus_Activated(object sender, EventArgs e)
        {
            // The circle animates only in text mode, and only once the window is activated;
            // closing stops it again.
            if (!this.IsImageShow)
            {
                this.loadingCircle1.Active = true;
            }
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Each tick adds one dot until the text holds six, and the next tick resets it to
                // one, so the text cycles from "." to "......" and back.
                if (this.lblPoint.Text.Length > 5)
                {
                    this.lblPoint.Text = ".";
                }
                else
                {
                    Label lblPoint = this.lblPoint;
                    lblPoint.Text = lblPoint.Text + ".";
                }
            }
        }

        /// <summary>
        /// 改变等待显示的文本。
        /// </summary>
        /// <param name="showText">等待显示的文本</param>
        public void ChangeShowText(string showText)
        {
            this.lblTopic.Text = showText;
            // Refresh repaints at once, so the new text appears now and not on a later queued
            // paint.
            this.Refresh();
        }

        private void frmStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.IsImageShow)
            {
                this.loadingCircle1.Active = false;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            if (this.IsImageShow)
            {
                Graphics graphics = pea.Graphics;
                graphics.PageUnit = GraphicsUnit.Pixel;
                // The bitmap is first drawn into an offscreen copy of the same size, and that copy
                // is then drawn at the window's top-left corner in pixel units.
                Bitmap image = new Bitmap(this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
                Graphics graphics2 = Graphics.FromImage(image);
                if (this.BackgroundBitmap != null)
                {
                    graphics2.DrawImage(this.BackgroundBitmap, 0, 0, this.BackgroundBitmap.Width, this.BackgroundBitmap.Height);
                }
                graphics.DrawImage(image, 0, 0);
            }
            else
            {
                base.OnPaintBackground(pea);
            }
        }

        /// <summary>
        /// 设置窗体背景图片
        /// </summary>
        /// <param name="strFilename">图片全路径</param>
        /// <param name="transparencyColor">透明颜色</param>
        public void SetBackgroundBitmap(string strFilename, Color transparencyColor)
        {
            // Loads the file into a bitmap that the form keeps for painting, and the window takes
            // that bitmap's size.
            this.BackgroundBitmap = new Bitmap(strFilename);
            this.Width = this.BackgroundBitmap.Width;
            this.Height = this.BackgroundBitmap.Height;
            // The region clips the window to the non-key pixels, so key-colour areas are neither
            // drawn nor clickable.
            this.Region = this.BitmapToRegion(this.BackgroundBitmap, transparencyColor);
        }

        private void SetBackgroundBitmap(Bitmap BackgroundBitmap, Color transparencyColor)
        {
            this.BackgroundBitmap = BackgroundBitmap;
            this.Width = BackgroundBitmap.Width;
            this.Height = BackgroundBitmap.Height;
            this.Region = this.BitmapToRegion(BackgroundBitmap, transparencyColor);
        }

        private Region BitmapToRegion(Bitmap bitmap, Color transparencyColor)
        {
            Region region;
            // The path is disposed once the region has been built from it.
            using (GraphicsPath path = this.CalculateControlGraphicsPath(bitmap, transparencyColor))
            {
                region = new Region(path);
            }
            return region;
        }

        private GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap, Color transparencyColor)
        {
            int row;
            int column;
            GraphicsUnit pixel = GraphicsUnit.Pixel;
            RectangleF bounds = bitmap.GetBounds(ref pixel);
            Rectangle rect = new Rectangle((int)bounds.Left, (int)bounds.Top, (int)bounds.Width, (int)bounds.Height);
            // Packs the key colour into the same 32-bit ARGB layout as the locked pixels, so each
            // pixel is compared as a single int.
            int transparentArgb = (transparencyColor.A << 0x18) | (transparencyColor.R << 0x10) | (transparencyColor.G << 8) | transparencyColor.B;
            BitmapData bitmapdata = bitmap.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            IntPtr scan = bitmapdata.Scan0;
            int height = (int)bounds.Height;
            int width = (int)bounds.Width;
            // Row pitch in ints: the stride is in bytes and each Format32bppArgb pixel takes four
            // bytes, so row r starts at index r times this value.
            int length = bitmapdata.Stride / 4;
            int count = width * height;
            int[] pixels = new int[count];
            // Copies width times height ints starting at the first scan line, and the bits are
            // unlocked before scanning.
            Marshal.Copy(scan, pixels, 0, count);
            bitmap.UnlockBits(bitmapdata);
            GraphicsPath path = new GraphicsPath();
            for (row = 0; row < height; row++)
            {
                column = 0;
                while (column < width)
                {
                    // Skips key-colour pixels, and the width check stops the skip at the end of
                    // the row.
                    while (pixels[length * row + column] == transparentArgb)
                    {
                        column++;
                        if (column >= width)
                        {
                            break;
                        }
                    }
                    // When the rest of a row is key colour, that row adds no more rectangles.
                    if (column >= width)
                    {
                        break;
                    }
                    int start = column;
                    while (pixels[length * row + column] != transparentArgb)
                    {
                        column++;
                        if (column >= width)
                        {
                            break;
                        }
                    }
                    // Each opaque run becomes a rectangle one pixel high. For example, non-key
                    // pixels at columns 3 to 7 stop the column at 8 and add a rectangle at x 3
                    // with width 5.
                    path.AddRectangle(new Rectangle(start, row, column - start, 1));
                }
            }
            return path;
        }

        private void WaitDialogForm_MouseClick(object sender, MouseEventArgs e)
        {
            // A click closes the window only when the image constructor allowed it.
            if (this._allowCloseWhenMouseClick)
            {
                this.Close();
            }
        }
    }
}

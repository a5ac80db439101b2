/*
 * Draws a custom title bar, caption buttons and caption text on a borderless Krypton form, and
 * uses mouse handling to move, resize, minimize and maximize the window. OnPaintBackground paints
 * the top image, then the buttons, then the text. Each button draw also stores that button's
 * location, which OnMouseMove later hit-tests to set a single hover flag. OnMouseDown and
 * OnMouseUp read those flags to show the pressed image and then raise CloseClick, MinClick,
 * MaxClick or TitleClick, or call ShowOptionMenu. Maximizing is emulated: the tracked state
 * changes and the form is resized to the primary screen's working area, with the earlier bounds
 * saved for restoring.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Properties;
using System.Collections;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Derived forms customize it through the protected imgTop and imgTitle images, the Draw* and
    /// Clickable switches and the virtual ShowOptionMenu hook, and they receive the button click
    /// events.
    /// </summary>
    public class BaseDialogForm : KryptonForm
    {
        #region 申明变量域
        // 标题栏面板中的按钮图片
        private Bitmap closeBitmap;
        /// <summary>
        /// Together with closeBitmap, these are the normal-state images from SetFromButtonBitmap;
        /// their sizes drive the right-to-left layout of the buttons.
        /// </summary>
        private Bitmap minBitmap;
        private Bitmap maxBitmap;
        private Bitmap optionBitmap;
        /// <summary>
        /// Written by DrawCloseButton on every paint and read by OnMouseMove, so the hover test
        /// matches the last painted position; before the first paint it is (0,0).
        /// </summary>
        private Point CloseBitmapLocation;//按钮位置
        private Size CloseBitmapSize;//位图大小
        private Point MinBitmapLocation;
        private Size MinBitmapSize;
        private Point MaxBitmapLocation;
        private Size MaxBitmapSize;
        private Point OptionBitmapLocation;
        private Size OptionBitmapSize;
        //鼠标定位在窗体区域
        public  Rectangle TitleRectangle;
        /// <summary>
        /// TitleRectangle grown by 2 pixels above and below. With TitleRectangle (5,1,w,200) it
        /// becomes (5,-1,w,204).
        /// </summary>
        private Rectangle RealTitleRectangle;
        /// <summary>
        /// Refreshed only by the hiding Show method, from the screen that contains the rectangle's
        /// previous value.
        /// </summary>
        private Rectangle WorkAreaRectangle;
        //标题栏文本颜色和字体 
        private Color normalTitleColor = Color.White;
        /// <summary>
        /// Only the normal color and font are used to draw the caption; hoverTitleFont is used only
        /// when the title rectangle is measured.
        /// </summary>
        private Color hoverTitleColor = Color.FromArgb(255, 0, 0);
        private Font normalTitleFont = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        private Font hoverTitleFont = new Font("Verdana", 12, FontStyle.Bold, GraphicsUnit.Pixel);
        /// <summary>
        /// At most one of these hover flags is true at a time, because every branch of OnMouseMove
        /// that sets one clears the others and OnMouseLeave clears them all.
        /// </summary>
        private bool bIsMouseOverClose;
        private bool bIsMouseOverMin;
        private bool bIsMouseOverMax;
        private bool bIsMouseOverOption;
        private bool bIsMouseOverBorder;
        private bool bIsMouseOverTitle;
        /// <summary>
        /// Set on any mouse button down and cleared on any button up; it selects the pressed images
        /// and allows dragging in OnMouseMove.
        /// </summary>
        protected bool bIsMouseDown;

        /// <summary>
        /// When null, Resources.top_bar is painted in its place.
        /// </summary>
        protected Image imgTop;
        /// <summary>
        /// Optional image drawn at the left of the caption, at (8,5) at its natural size.
        /// </summary>
        protected Image imgTitle;
        /// <summary>
        /// Bounds saved just before an emulated maximize and put back when the form is restored to
        /// Normal.
        /// </summary>
        private Size tmpFormSize;
        private Point tmpLocaltion;

        /// <summary>
        /// The state the form reports. It differs from base.WindowState, because while maximized
        /// the underlying window stays Normal and is only resized.
        /// </summary>
        private FormWindowState _windowstate;
        /// <summary>
        /// Only tracked here; the native window keeps the None border that the constructor sets.
        /// The Sizable default enables the edge-resize cursors and the resizing drag.
        /// </summary>
        private FormBorderStyle _formborderstyle = FormBorderStyle.Sizable;

        /// <summary>
        /// Each Clickable flag gates hover detection in OnMouseMove. Clicks act only on hover
        /// flags, so false turns off both the highlight and the action.
        /// </summary>
        public bool TitleClickable = true;
        public bool CloseClickable = true;
        public bool MinClickable = true;
        public bool MaxClickable = true;

        public bool EnableSelectionRectangle = true;

        #region 定义事件
        /// <summary>
        /// CloseClick and MaxClick are raised in OnMouseUp before the close or the maximize toggle
        /// runs, so handlers see the form as it was before.
        /// </summary>
        public event EventHandler CloseClick;
        public event EventHandler MaxClick;
        public event EventHandler MinClick;
        public event EventHandler TitleClick;
        #endregion
        #endregion
        #region 定义属性
        /// <summary>
        /// When false, the title image is still painted if BackgroundImage is null, but the caption
        /// text is skipped.
        /// </summary>
        [DefaultValue(true)]
        public bool DrawTitle { get; set; } = true;
        [DefaultValue(true)]
        public bool DrawBottom { get; set; } = true;
        [DefaultValue(true)]
        public bool DrawCloseBox { get; set; } = true;
        /// <summary>
        /// Shows the option button and makes its area respond to the mouse.
        /// </summary>
        [DefaultValue(false)]
        public bool HasOptionMenu { get; set; }
        /// <summary>
        /// Hides Form.WindowState so that maximizing fills the working area without a native
        /// maximize.
        /// </summary>
        public new FormWindowState WindowState
        {
            get { return _windowstate; }
            set
            {
                var oldState = _windowstate;
                _windowstate = value;
                // The base is set back to Normal before the bounds are saved, so a maximize coming
                // from Minimized saves the Normal-state size and location. Example: a 400x300 form
                // at (50,60) is saved as such and then placed at (0,0) with the working-area size.
                if (value == FormWindowState.Maximized)
                {
                    base.WindowState = FormWindowState.Normal;
                    tmpFormSize = this.Size;
                    tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                }
                else
                {
                    // Bounds are restored only on a Maximized to Normal change; going from
                    // Maximized to Minimized keeps the saved bounds for a later restore.
                    if (oldState == FormWindowState.Maximized && value == FormWindowState.Normal)
                    {
                        this.Size = tmpFormSize;
                        this.Location = tmpLocaltion;
                    }
                    base.WindowState = value;
                }
            }
        }

        /// <summary>
        /// Hidden from the editor, because the property no longer changes the native border.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return _formborderstyle;
            }
            set
            {
                _formborderstyle = value;
                // Fixed styles turn off both the minimize and maximize clicks, and setting another
                // style later does not turn them back on.
                if (_formborderstyle == FormBorderStyle.FixedDialog || _formborderstyle == FormBorderStyle.FixedSingle)
                {
                    MinClickable = false;
                    MaxClickable = false;
                }
            }
        }

        public Color NormalTitleColor
        {
            get { return normalTitleColor; }
            // These four setters repaint the form at once, because the title is drawn in
            // OnPaintBackground.
            set { normalTitleColor = value; this.Invalidate(); }
        }

        public Color HoverTitleColor
        {
            get { return hoverTitleColor; }
            set { hoverTitleColor = value; this.Invalidate(); }
        }

        public Font NormalTitleFont
        {
            get { return normalTitleFont; }
            set { normalTitleFont = value; this.Invalidate(); }
        }

        public Font HoverTitleFont
        {
            get { return hoverTitleFont; }
            set { hoverTitleFont = value; this.Invalidate(); }
        }
        [DllImport("user32.dll")]
        public static extern long SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int X, int y, int cx, int cy, int wFlagslong);

        /// <summary>
        /// Does nothing once the form is disposed, so reading Handle cannot recreate a window for a
        /// dead form.
        /// </summary>
        private void ShowBound(int left, int top, int width, int height)
        {
            if (!IsDisposed)
                SetWindowPos(Handle, -1, left, top, width, height, 16);
        }

        /// <summary>
        /// Hides Form.Show. It only recomputes WorkAreaRectangle and repaints, and it makes no call
        /// to the base Show.
        /// </summary>
        public new void Show()
        {
            WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            this.Invalidate();
        }
        #endregion
        #region 定义方法
        // 构造方法
        public BaseDialogForm()
        {
            //窗体提供窗口类型
            base.FormBorderStyle = FormBorderStyle.None;
            // WindowState here returns the tracked _windowstate, which is still its default
            // Normal; after the brief base minimize, that value is written straight back to the
            // base window.
            var tmpstate = WindowState;
            base.WindowState = FormWindowState.Minimized;
            this.ShowIcon = false;
            this.ControlBox = false;//系统菜单出现在左上角图标上
            //双缓冲
            this.DoubleBuffered = true;
            base.WindowState = tmpstate;
            //替换为外部bitmap
            SetFromButtonBitmap(Resources.btn_close_normal, Resources.btn_mini_normal, Resources.btn_max_normal, Resources.btn_option_normal, Color.FromArgb(255, 0, 255));
            // Seeds the restore bounds, so a restore before any maximize returns to the
            // construction-time size and location.
            tmpFormSize = Size;
            tmpLocaltion = this.Location;
            //鼠标经过，重绘支持
            this.SetStyle(ControlStyles.UserPaint, true);
            //双缓冲，防止闪烁
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.StateCommon.Border.Rounding = 0;
            // The paint handler exists only to compute the title hit rectangle once a Graphics
            // object is available.
            this.Paint += new PaintEventHandler(this.BaseDialogForm_Paint);
        }

        private void BaseDialogForm_Paint(object sender, PaintEventArgs e)
        {
            // The title rectangle is computed only once, using the width at the first paint; later
            // resizes do not update it.
            if (isfirstshow)
            {
                isfirstshow = false;
                this.CalculateMouseRectangles(e.Graphics);
            }
        }

        //绘制标题栏及按钮
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Any exception while drawing is caught and ignored, so painting never throws out of
            // this method.
            try
            {
                base.OnPaintBackground(pea);
                Graphics grfxTmp = pea.Graphics;
                grfxTmp.PageUnit = GraphicsUnit.Pixel;
                // The title area is painted when DrawTitle is set or when there is no background
                // image to show.
                if (DrawTitle || BackgroundImage == null)
                {
                    Image imgTitleTmp = imgTop;
                    if (imgTop == null)
                    {
                        imgTitleTmp = Resources.top_bar;
                    }
                    // The client area below the title image is filled and inset 1 pixel on the
                    // left, right and bottom. Example: on a 284x300 form with a 30-pixel image,
                    // the fill is (1,30,282,269), and the image is stretched across the full
                    // width.
                    int fHeight = imgTitleTmp.Height;
                    grfxTmp.FillRectangle(new SolidBrush(Color.FromArgb(238, 249, 251)), 1, fHeight, Width - 2, Height - fHeight - 1);
                    grfxTmp.DrawImage(imgTitleTmp, new Rectangle(0, 0, Width, fHeight));
                }
                // Minimize and maximize are drawn as a pair when either box is enabled, which also
                // updates both hover locations.
                if (MaximizeBox || MinimizeBox)
                {
                    DrawMinButton(grfxTmp);
                    DrawMaxButton(grfxTmp);
                }
                if (HasOptionMenu)
                    DrawOptionButton(grfxTmp);
                // The close button is drawn after the others so its location is current; text is
                // drawn last, over the title image.
                if (DrawCloseBox)
                    DrawCloseButton(grfxTmp);
                DrawText(grfxTmp);
            }
            catch
            {
            }
        }

        /// <summary>
        /// MakeTransparent changes the passed bitmaps themselves. The recorded sizes become the
        /// button sizes used for layout and hit testing.
        /// </summary>
        private void SetFromButtonBitmap(Bitmap closeBmp, Bitmap minBmp, Bitmap maxBmp, Bitmap optionBmp,
            Color transparencyColor)
        {
            closeBitmap = closeBmp;
            minBitmap = minBmp;
            maxBitmap = maxBmp;
            optionBitmap = optionBmp;
            //透明
            closeBitmap.MakeTransparent(transparencyColor);
            minBitmap.MakeTransparent(transparencyColor);
            maxBitmap.MakeTransparent(transparencyColor);
            optionBitmap.MakeTransparent(transparencyColor);

            CloseBitmapSize = new Size(closeBitmap.Width, closeBitmap.Height);
            MinBitmapSize = new Size(minBitmap.Width, minBitmap.Height);
            MaxBitmapSize = new Size(maxBitmap.Width, maxBitmap.Height);
            OptionBitmapSize = new Size(optionBitmap.Width, optionBitmap.Height);
        }
        #region static image
        /// <summary>
        /// Lazily created cache of button images keyed by state name; a name is resolved only once.
        /// </summary>
        private Hashtable htButtons;
        //获取按钮bitmap，并缓存
        private Bitmap GetButtonBitmap(string btnname)
        {
            if (htButtons == null)
            {
                htButtons = new Hashtable();
            }
            if (htButtons.Contains(btnname))
            {
                return (Bitmap) htButtons[btnname];
            }
            Bitmap bitmap = null;
            // The normal-state keys return the transparent bitmaps from SetFromButtonBitmap. The
            // down, highlight and restore keys come straight from Resources without a transparency
            // step. A name not listed is cached as null.
            switch (btnname)
            {
                case "close_normal":
                    bitmap = closeBitmap;
                    break;
                case "close_down":
                    bitmap = Resources.btn_close_down;
                    break;
                case "close_highlight":
                    bitmap = Resources.btn_close_highlight;
                    break;
                case "max_normal":
                    bitmap = maxBitmap;
                    break;
                case "max_down":
                    bitmap = Resources.btn_max_down;
                    break;
                case "max_highlight":
                    bitmap = Resources.btn_max_highlight;
                    break;
                case "mini_normal":
                    bitmap = minBitmap;
                    break;
                case "mini_highlight":
                    bitmap = Resources.btn_mini_highlight;
                    break;
                case "mini_down":
                    bitmap = Resources.btn_mini_down;
                    break;
                case "restore_normal":
                    bitmap = Resources.btn_restore_normal;
                    break;
                case "restore_highlight":
                    bitmap = Resources.btn_restore_highlight;
                    break;
                case "restore_down":
                    bitmap = Resources.btn_restore_down;
                    break;
                case "option_normal":
                    bitmap = optionBitmap;
                    break;
                case "option_down":
                    bitmap = Resources.btn_option_down;
                    break;
                case "option_highlight":
                    bitmap = Resources.btn_option_highlight;
                    break;
            }
            htButtons.Add(btnname, bitmap);
            return bitmap;
        }
        #endregion

        //绘制各类按钮
        private void DrawCloseButton(Graphics grfx)
        {
            //close buttuon
            if (closeBitmap != null)
            {
                // Right-aligned with a 1-pixel margin at the top and right. Example: Width 284 and
                // a 30-pixel-wide close image give x = 253.
                CloseBitmapLocation = new Point(Width - CloseBitmapSize.Width - 1, 1);
                var r = new Rectangle(CloseBitmapLocation, CloseBitmapSize);
                // The source rectangle is the normal-size area at the top-left of the chosen
                // image, so a larger state image is cropped to the normal button size.
                var r2 = new Rectangle(new Point(0, 0), CloseBitmapSize);
                Bitmap closeImg;
                if (bIsMouseOverClose)
                {
                    if (bIsMouseDown)
                    {
                        // Pressed image while the button is held over the close button, hover
                        // image otherwise.
                        closeImg = GetButtonBitmap("close_down");
                    }
                    else
                    {
                        closeImg = GetButtonBitmap("close_highlight");
                    }
                }
                else
                {
                    closeImg = GetButtonBitmap("close_normal");
                }
                grfx.DrawImage(closeImg, r, r2, GraphicsUnit.Pixel);
            }
        }

        //绘制最小化按钮
        private void DrawMinButton(Graphics grfx)
        {
            if (minBitmap != null)
            {
                // Placed to the left of both the max and close slots. Example: with 30-pixel
                // buttons on a 284-wide form, x = 284-30-30-30-1 = 193.
                MinBitmapLocation = new Point(Width - CloseBitmapSize.Width - MaxBitmapSize.Width - MinBitmapSize.Width - 1, 1);
                var r = new Rectangle(MinBitmapLocation, MinBitmapSize);
                var r2 = new Rectangle(new Point(0, 0), MinBitmapSize);
                Bitmap minImg = null;

                if (bIsMouseOverMin)
                {
                    if (bIsMouseDown)
                        minImg = GetButtonBitmap("mini_down");
                    else
                        minImg = GetButtonBitmap("mini_highlight");
                }
                else
                    minImg = GetButtonBitmap("mini_normal");

                grfx.DrawImage(minImg, r, r2, GraphicsUnit.Pixel);
            }
        }

        //绘制最大化按钮
        private void DrawMaxButton(Graphics grfx)
        {
            if (maxBitmap != null)
            {
                // Placed just left of the close button. Example: 284-30-30-1 = 223.
                MaxBitmapLocation = new Point(Width - CloseBitmapSize.Width - MaxBitmapSize.Width - 1, 1);
                var r = new Rectangle(MaxBitmapLocation, MaxBitmapSize);
                var r2 = new Rectangle(new Point(0, 0), MaxBitmapSize);
                Bitmap maxImg = null;
                // Any tracked state other than Normal, including Maximized, shows the restore
                // images.
                if (_windowstate != FormWindowState.Normal)
                {
                    if (bIsMouseOverMax)
                    {
                        if (bIsMouseDown)
                            maxImg = GetButtonBitmap("restore_down");
                        else
                            maxImg = GetButtonBitmap("restore_highlight");
                    }
                    else
                        maxImg = GetButtonBitmap("restore_normal");
                }
                else
                {
                    if (bIsMouseOverMax)
                    {
                        if (bIsMouseDown)
                            maxImg = GetButtonBitmap("max_down");
                        else
                            maxImg = GetButtonBitmap("max_highlight");
                    }
                    else
                        maxImg = GetButtonBitmap("max_normal");
                }
                grfx.DrawImage(maxImg, r, r2, GraphicsUnit.Pixel);
            }
        }

        //绘制设置按钮
        private void DrawOptionButton(Graphics grfx)
        {
            if (optionBitmap != null)
            {
                // Starts just left of the close button and moves further left past the min and max
                // slots when those are drawn. Example: 284-30-30-1 = 223, and then 223-60 = 163.
                int left = Width - CloseBitmapSize.Width - OptionBitmapSize.Width - 1;
                if (MaximizeBox || MinimizeBox)
                    left -=  MaxBitmapSize.Width +  MinBitmapSize.Width;
                OptionBitmapLocation = new Point(left, 1);
                var r = new Rectangle(OptionBitmapLocation, OptionBitmapSize);
                var r2 = new Rectangle(new Point(0, 0), OptionBitmapSize);
                Bitmap optionImg = null;

                if (bIsMouseOverOption)
                {
                    if (bIsMouseDown)
                        optionImg = GetButtonBitmap("option_down");
                    else
                        optionImg = GetButtonBitmap("option_highlight");
                }
                else
                    optionImg = GetButtonBitmap("option_normal");
                grfx.DrawImage(optionImg, r, r2, GraphicsUnit.Pixel);
            }
        }

        protected void DrawText(Graphics grfx)
        {
            // Horizontal cursor; an imgTitle moves it right by the image width plus 1.
            int width = 8;

            if (imgTitle != null)
            {
                grfx.DrawImage(imgTitle, new Rectangle(width, 5, imgTitle.Width, imgTitle.Height));
                width += imgTitle.Width + 1;
            }
            if (DrawTitle && Text != null && Text.Length > 0)
            {
                StringFormat sFormat = new StringFormat
                {
                    Alignment = StringAlignment.Near,
                    LineAlignment = StringAlignment.Center,
                    FormatFlags = StringFormatFlags.NoWrap,
                    Trimming = StringTrimming.EllipsisCharacter
                };
                if (ShowIcon)
                {
                    // The icon is drawn at the cursor. The caption rectangle uses a fixed left of
                    // 24 or 8 and does not follow the cursor.
                    grfx.DrawImage((Icon.ToBitmap()), new Rectangle(width, 10, 16, 16));
                }
                // The caption goes in a 200x25 box starting at y 8, with no wrapping; longer text
                // is cut with an ellipsis.
                grfx.DrawString(Text, normalTitleFont,
                        new SolidBrush(normalTitleColor), new Rectangle(ShowIcon ? 24 : 8, 8, 200, 25),
                        sFormat);
            }
        }
        /// <summary>
        /// Cleared by the first paint so that CalculateMouseRectangles runs only once.
        /// </summary>
        private bool isfirstshow = true;
        //计算标题，按钮定位矩型
        protected void CalculateMouseRectangles(Graphics grfx)
        {
            var sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            sFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
            // Fixed area starting at (5,1), 40 pixels narrower than the form and 200 high.
            // Example: a 284-wide form gives 244 wide, which overlaps the min slot at 193.
            // OnMouseMove tests the buttons first, so the buttons win there.
            TitleRectangle = new Rectangle(5, 1, this.Width - 40, 200);
            grfx.MeasureString(Text, hoverTitleFont, TitleRectangle.Width,
                sFormat);
            RealTitleRectangle = new Rectangle(TitleRectangle.Left, TitleRectangle.Top,
                 TitleRectangle.Width, TitleRectangle.Height);

            RealTitleRectangle.Inflate(0, 2);
        }

        /// <summary>
        /// Hook for derived forms, called on an option-button release with the point just below
        /// that button.
        /// </summary>
        protected virtual void ShowOptionMenu(Point showLocation)
        {

        }

        protected override void OnMouseEnter(EventArgs ea)
        {
            base.OnMouseEnter(ea);
            // Repaints on enter so the hover state shows as soon as the mouse arrives.
            this.Invalidate();

        }

        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);
            // Clearing every hover flag makes the next paint show normal images and prevents a
            // later mouse-up from firing a click.
            bIsMouseOverClose = false;
            bIsMouseOverTitle = false;
            bIsMouseOverMin = false;
            bIsMouseOverMax = false;
            bIsMouseOverOption = false;
            bIsMouseOverBorder = false;
            this.Cursor = Cursors.Default;
            this.Invalidate();
        }

        /// <summary>
        /// Hit tests in priority order: close, min, max, option, then the 4-pixel border strip,
        /// then the title. The inequalities are strict, so a button's own edge pixels are outside
        /// it.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            bool invalidate = false;
            //鼠标在标题栏右上角按钮区域
            if (mea.X > CloseBitmapLocation.X &&
                mea.X < CloseBitmapLocation.X + CloseBitmapSize.Width &&
                mea.Y > CloseBitmapLocation.Y &&
                mea.Y < (CloseBitmapLocation.Y + CloseBitmapSize.Height) &&
                CloseClickable)
            {
                // Flags change and a repaint is requested only when the pointer first enters a
                // region, so moving inside a button does not repaint on every move.
                if (!bIsMouseOverClose)
                {
                    bIsMouseOverClose = true;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    invalidate = true;
                }
            }
            else if (mea.X > MinBitmapLocation.X &&
                mea.X < MinBitmapLocation.X + MinBitmapSize.Width &&
                mea.Y > MinBitmapLocation.Y &&
                mea.Y < (MinBitmapLocation.Y + MinBitmapSize.Height) &&
                MinClickable && MinimizeBox)
            {
                if (!bIsMouseOverMin)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = true;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    invalidate = true;
                }
            }
            else if (mea.X > MaxBitmapLocation.X &&
                mea.X < MaxBitmapLocation.X + MaxBitmapSize.Width &&
                mea.Y > MaxBitmapLocation.Y &&
                mea.Y < (MaxBitmapLocation.Y + MaxBitmapSize.Height) &&
                MaxClickable && MaximizeBox)
            {
                if (!bIsMouseOverMax)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = true;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    invalidate = true;
                }
            }
            else if (HasOptionMenu &&
                mea.X > OptionBitmapLocation.X &&
                mea.X < OptionBitmapLocation.X + OptionBitmapSize.Width &&
                mea.Y > OptionBitmapLocation.Y &&
                mea.Y < (OptionBitmapLocation.Y + OptionBitmapSize.Height))
            {
                if (!bIsMouseOverOption)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = true;
                    bIsMouseOverTitle = false;
                    bIsMouseOverBorder = false;
                    this.Cursor = Cursors.Hand;
                    invalidate = true;
                }
            }
            else if (mea.Y < 4 || mea.X < 4 || mea.Y > this.Height - 4 || mea.X > this.Width - 4)
            {
                //鼠标紧贴窗体边线
                if (FormBorderStyle == FormBorderStyle.Sizable && _windowstate == FormWindowState.Normal)
                {
                    // Corners are tested before edges, so a point in both strips gets a diagonal
                    // cursor.
                    if ((mea.X < 4 && mea.Y < 4) || (mea.X > this.Width - 4 && mea.Y > this.Height - 4))
                        this.Cursor = Cursors.SizeNWSE;
                    else if ((mea.X > this.Width - 4 && mea.Y < 4) || (mea.X < 4 && mea.Y > this.Height - 4))
                        this.Cursor = Cursors.SizeNESW;
                    else if (mea.Y < 4 || mea.Y > this.Height - 4)
                        this.Cursor = Cursors.SizeNS;
                    else
                        this.Cursor = Cursors.SizeWE;
                }
                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = true;
                // The border flag is set before this call, which lets MoveWindows choose resizing
                // instead of moving.
                if (bIsMouseDown)
                    MoveWindows(mea);
            }
            else if (TitleRectangle.Contains(new Point(mea.X, mea.Y)) && TitleClickable)
            {
                //鼠标在标题栏绘制区域
                if (FormBorderStyle == FormBorderStyle.Sizable && _windowstate == FormWindowState.Normal)
                    this.Cursor = Cursors.Default;
                // The first move into the title only sets the flag and repaints; dragging starts
                // on a later move with the button held.
                if (bIsMouseOverTitle)
                {
                    //正常的鼠标移动标题
                    if (bIsMouseDown)
                        MoveWindows(mea);
                }
                else
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverTitle = true;
                    bIsMouseOverBorder = false;
                    invalidate = true;
                }
            }
            else
            {
                // A repaint is requested only when close, title or border hover ends here.
                if (bIsMouseOverClose || bIsMouseOverTitle || bIsMouseOverBorder)
                    invalidate = true;
                bIsMouseOverClose = false;
                bIsMouseOverMax = false;
                bIsMouseOverMin = false;
                bIsMouseOverOption = false;
                bIsMouseOverTitle = false;
                bIsMouseOverBorder = false;
                this.Cursor = Cursors.Default;
            }
            if (invalidate)
            {
                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);
            this.bIsMouseDown = true;
            if (bIsMouseOverClose || bIsMouseOverMax || bIsMouseOverMin || bIsMouseOverOption)
            {
                // Refresh paints at once, so the pressed image appears before the button is
                // released.
                this.Refresh();
            }
        }

        //鼠标拖动产生的效果
        protected void MoveWindows(MouseEventArgs mea)
        {
            // Uses the tracked state, so an emulated maximized form cannot be dragged or resized.
            if (WindowState == FormWindowState.Maximized)
                return;
            // Fixed styles, or any point off the border, move the window: capture is released so
            // the system can take over the left-button drag through SendMessage.
            if (FormBorderStyle == FormBorderStyle.FixedDialog || FormBorderStyle == FormBorderStyle.Fixed3D || !bIsMouseOverBorder)
            {
                //拖动
                if (mea.Button == MouseButtons.Left)
                {
                    Win32.ReleaseCapture();
                    Win32.SendMessage(this.Handle, 274, 61449, 0);
                }
                return;
            }
            if (!bIsMouseDown || mea.Button != MouseButtons.Left)
                return;

            // Edge codes: left 1, right 2, top 3, top-left 4, top-right 5, bottom 6, bottom-left
            // 7, bottom-right 8. Corners are checked first. Zero means the point is inside the
            // strip bounds, and nothing is sent.
            int moveWindowsIndex = 0;
            if (mea.Y < 4 && mea.X < 4)
                moveWindowsIndex = 4;
            else if (mea.Y > this.Height - 4 && mea.X > this.Width - 4)
                moveWindowsIndex = 8;
            else if (mea.Y < 4 && mea.X > this.Width - 4)
                moveWindowsIndex = 5;
            else if (mea.X < 4 && mea.Y > this.Height - 4)
                moveWindowsIndex = 7;
            else if (mea.X < 4)
                moveWindowsIndex = 1;
            else if (mea.X > this.Width - 4)
                moveWindowsIndex = 2;
            else if (mea.Y < 4)
                moveWindowsIndex = 3;
            else if (mea.Y > this.Height - 4)
                moveWindowsIndex = 6;

            if (moveWindowsIndex > 0)
            {
                Win32.ReleaseCapture();
                // The code is added to 61440. Example: a bottom-right drag sends 61448.
                Win32.SendMessage(this.Handle, 274, 61440 + moveWindowsIndex, 0);
            }
        }

        protected override void OnMouseUp(MouseEventArgs mea)
        {
            base.OnMouseUp(mea);
            // Clicks act on the hover flag at release, and the flags are exclusive, so at most one
            // action runs.
            this.bIsMouseDown = false;
            //注册关闭的按钮点击后事件
            if (bIsMouseOverClose)
            {
                if (CloseClick != null)
                {
                    CloseClick(this, new EventArgs());
                }
                // Closes the form even if a CloseClick handler already did something; the return
                // skips the checks that follow.
                this.Close();
                return;
            }
            if (bIsMouseOverMin)
            {
                if (MinClick != null)
                {
                    MinClick(this, new EventArgs());
                }
                // Only the base window is minimized, so the tracked state and the emulated
                // maximized bounds are kept when it is restored from the taskbar.
                base.WindowState = FormWindowState.Minimized;
                return;
            }
            if (bIsMouseOverMax)
            {
                if (MaxClick != null)
                    MaxClick(this, new EventArgs());
                // The same toggle as the WindowState setter, done directly on _windowstate and the
                // bounds; base.WindowState is left unchanged here.
                if (_windowstate != FormWindowState.Maximized)
                {
                    _windowstate = FormWindowState.Maximized;
                    tmpFormSize = this.Size;
                    tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                }
                else
                {
                    this.Size = tmpFormSize;
                    this.Location = tmpLocaltion;
                    _windowstate = FormWindowState.Normal;

                }
                return;
            }
            if (this.bIsMouseOverOption)
            {
                // The menu point is the option button's left edge at its bottom, using the
                // normal-state bitmap height.
                ShowOptionMenu(new Point(OptionBitmapLocation.X, OptionBitmapLocation.Y + optionBitmap.Height));
                return;
            }
            if (this.bIsMouseOverTitle)
            {
                if (TitleClick != null)
                {
                    TitleClick(this, new EventArgs());
                }
            }
        }
        #region 窗口监听事件
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // A rectangular region of the current size with zero corner rounding, set again on
            // every resize so the window shape follows the new size.
            var rgn = Win32.CreateRoundRectRgn(0, 0, Width, Height, 0, 0);  
            Win32.SetWindowRgn(Handle, rgn, true);
        }

        #endregion
        #endregion
        #region frmBase.designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDialogForm));
            this.SuspendLayout();
            //
            // FrmBase
            //
            this.BackColor = System.Drawing.Color.FromArgb(64, 157, 211);
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBase";
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right))));
            this.StateCommon.Border.Rounding = 0;
            this.ResumeLayout(false);

        }
        #endregion
    }
}

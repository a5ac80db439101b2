/*
 * Turns a borderless Krypton form into a window with a self-drawn title bar, self-drawn caption
 * buttons and a self-drawn frame, and emulates maximize, minimize, move and resize on its own.
 * Painting and mouse handling share one set of fields. Each paint pass draws the buttons and
 * writes each button's location and size into fields. OnMouseMove reads those fields to set at
 * most one hover flag, OnMouseDown and OnMouseUp read the flags to show pressed images and to
 * raise the click events, and MoveWindows hands border and title drags to Windows. Maximized state
 * is tracked in a private field that hides Form.WindowState, while the real window stays Normal,
 * so saved bounds and OnSizeChanged keep the two states in step.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Derived forms get CloseClick, MinClick, MaxClick and TitleClick events, and the overridable
    /// hooks ShowOptionMenu, ShowSetting and ShowUser for the extra title-bar buttons.
    /// </summary>
    public class BaseMainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region 公共字段定义

        /// <summary>
        /// Normal-state images for the caption buttons. The constructor fills close, min, max and
        /// option through SetFromButtonBitmap; the draw methods skip a button whose field is null.
        /// </summary>
        private Bitmap closeBitmap = null;

        private Bitmap minBitmap = null;

        private Bitmap maxBitmap = null;

        private Bitmap optionBitmap = null;

        private Bitmap userBitmap = null;

        private Bitmap settingBitmap = null;

        // 最小化/最大化/关闭按钮位置

        private Point CloseBitmapLocation = new Point();

        /// <summary>
        /// Each Location/Size pair below is the rectangle a button was drawn at. The draw methods
        /// rewrite the locations on every paint and the mouse handlers hit-test against them, so a
        /// hit area follows the last painted frame, not the current width.
        /// </summary>
        private Size CloseBitmapSize = new Size();


        private Point MinBitmapLocation = new Point();

        private Size MinBitmapSize = new Size();


        private Point MaxBitmapLocation = new Point();

        private Size MaxBitmapSize = new Size();


        private Point OptionBitmapLocation = new Point();

        private Size OptionBitmapSize = new Size();


        private Point UserBitmapLocation = new Point();

        private Size UserBitmapSize = new Size();


        private Point SettingBitmapLocation = new Point();

        private Size SettingBitmapSize = new Size();

        // 标题栏区域
        public Rectangle TitleRectangle = new Rectangle();

        // 标题栏区域（扩大是为了让用户更容易操作）
        private Rectangle RealTitleRectangle = new Rectangle();

        // 工作区域
        private Rectangle WorkAreaRectangle = new Rectangle();

        // 标题栏文字的颜色
        private Color normalTitleColor = Color.White;

        /// <summary>
        /// Read and written only through HoverTitleColor; DrawText paints with normalTitleColor.
        /// </summary>
        private Color hoverTitleColor = Color.FromArgb(255, 0, 0);

        // 初始化窗体普通标题栏文字的大小、字体
        private Font normalTitleFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Pixel);

        // 初始化窗体选中标题栏文字的大小、字体
        private Font hoverTitleFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Pixel);

        /// <summary>
        /// Hover flags. OnMouseMove clears all the others whenever it sets one, so at most one is
        /// true; OnMouseDown and OnMouseUp pick the pressed image and the action from them.
        /// </summary>
        private bool bIsMouseOverClose = false;

        private bool bIsMouseOverMin = false;

        private bool bIsMouseOverMax = false;

        private bool bIsMouseOverOption = false;

        private bool bIsMouseOverUser = false;

        private bool bIsMouseOverSetting = false;

        /// <summary>
        /// True while the pointer is within 4 pixels of any window edge; MoveWindows then resizes
        /// instead of moving.
        /// </summary>
        private bool bIsMouseOverBorder = false;

        /// <summary>
        /// True once the pointer has rested on TitleRectangle for one move event; dragging starts
        /// only from the second move inside the title.
        /// </summary>
        private bool bIsMouseOverTitle = false;

        // 控制当前窗口是否允许移动
        protected bool bIsMouseDown = false;

        // 窗口尺寸保存变量
        private Size tmpFormSize = new Size();

        // 窗体位置保存变量
        private Point tmpLocaltion = new Point();

        // 控制标题栏背景图绘制
        protected int ShowTitleBackgroundImageMode = 0;

        // 标题栏绘制
        private bool bDrawTitle = true;

        // 有无选项 菜单
        private bool bHasOptionMenu = false;

        // 初始化窗体Paint状态
        private bool isfirstshow = true;

        // 按钮图片缓存
        private Hashtable htButtons;

        #endregion

        #region 内部字段定义

        // 窗体当前状态
        private FormWindowState _windowstate = FormWindowState.Normal;

        // 窗体的边框样式
        private FormBorderStyle _formborderstyle = FormBorderStyle.Sizable;

        #endregion

        #region 用户功能

        /// <summary>
        /// Read only by DrawText; when false, no caption text is painted. DefaultValue only tells
        /// the designer which value not to serialize.
        /// </summary>
        [DefaultValue(true)]
        public bool DrawTitle
        {
            get { return this.bDrawTitle; }
            set { this.bDrawTitle = value; }
        }

        /// <summary>
        /// Gates both the drawing and the hit-testing of the option, setting and user buttons, so
        /// with false they are neither shown nor clickable.
        /// </summary>
        [DefaultValue(false)]
        public bool HasOptionMenu
        {
            get { return this.bHasOptionMenu; }
            set { this.bHasOptionMenu = value; }
        }

        /// <summary>
        /// Hides Form.WindowState. Maximized is emulated: the real window stays Normal and is moved
        /// and stretched over the primary screen's working area, and the stored value is what the
        /// rest of the class consults.
        /// </summary>
        public new FormWindowState WindowState
        {
            get
            {
                return _windowstate;
            }
            set
            {
                FormWindowState oldstate = _windowstate;
                _windowstate = value;

                // Example: a 400x300 form at (100,50) on a 1920x1040 working area saves 400x300
                // and (100,50), then becomes 1920x1040 at (0,0). It returns early so the base
                // state stays Normal.
                if (value == FormWindowState.Maximized)
                {
                    base.WindowState = FormWindowState.Normal;
                    tmpFormSize = this.Size;
                    tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                    return;
                }

                // Going back to Normal from the emulated maximize puts back the size and location
                // saved above before the base state is set.
                if (value == FormWindowState.Normal && oldstate == FormWindowState.Maximized)
                {
                    this.Size = tmpFormSize;
                    this.Location = tmpLocaltion;
                }

                // Minimized and any other transition go straight to the real window state.
                base.WindowState = value;
            }
        }

        /// <summary>
        /// Hides Form.FormBorderStyle. The setter only records the value, and the real border stays
        /// None from the constructor; the stored value decides whether MoveWindows resizes, moves
        /// through the dialog path, and whether edge cursors appear.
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

                // Fixed styles turn off min and max hit-testing by clearing their clickable flags.
                // Setting a sizable style afterwards does not turn them back on.
                if (_formborderstyle == FormBorderStyle.FixedSingle || _formborderstyle == FormBorderStyle.FixedDialog)
                {
                    MinClickable = false;
                    MaxClickable = false;
                }
            }
        }

        #endregion

        #region 事件定义

        // 关闭按钮点击
        public event EventHandler CloseClick;

        // 最大化按钮点击
        public event EventHandler MaxClick;

        // 最小化按钮点击
        public event EventHandler MinClick;

        // 标题栏点击
        public event EventHandler TitleClick;

        #endregion

        # region Version3新增 用于最大化用的一些变量
        /// <summary>
        /// Public switches checked by OnMouseMove before a region counts as hovered; a false flag
        /// makes that button or the title inert without hiding it.
        /// </summary>
        public bool TitleClickable = true;
        public bool CloseClickable = true;
        public bool MinClickable = true;
        public bool MaxClickable = true;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseMainForm()
        {
            //
            // 初始化窗体没有边界样式
            //
            base.FormBorderStyle = FormBorderStyle.None;

            // This reads the hiding property, so it captures the emulated state (Normal at this
            // point), not the real one. The real state is set to Minimized around the ControlBox
            // and DoubleBuffered changes and then set back to the captured value.
            FormWindowState state = this.WindowState;
            base.WindowState = FormWindowState.Minimized;
            this.ControlBox = false;
            this.DoubleBuffered = true;
            base.WindowState = state;

            //
            // 初始化按钮图片
            //
            this.SetFromButtonBitmap(Resources.btn_close_normal, Resources.btn_mini_normal, Resources.btn_max_normal, Resources.btn_option_normal, Resources.btn_user_normal,
                                              Color.FromArgb(255, 0, 255));

            //
            //  保存窗体的大小和位置
            //
            this.tmpFormSize = this.Size;
            // These bounds are the restore target if the maximize button is used before any other
            // maximize has saved bounds.
            tmpLocaltion = this.Location;

            // UserPaint with AllPaintingInWmPaint routes background and foreground painting
            // through the paint message, and double buffering draws each frame off screen before
            // showing it.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            //
            // 添加窗体绘制事件
            //
            this.Paint += new PaintEventHandler(this.BaseMainForm_Paint);
        }

        /// <summary>
        /// 窗体绘制事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BaseMainForm_Paint(object sender, PaintEventArgs e)
        {
            //
            //  由于计算标题栏位置的原因，
            //
            if (this.isfirstshow == true)
            {
                // The flag is cleared first, so the title rectangles are measured only on the
                // first paint and are not recalculated when the form is later resized.
                this.isfirstshow = false;
                this.CalculateMouseRectangles(e.Graphics);
            }
        }

        /// <summary>
        /// 窗体背景绘制
        /// </summary>
        /// <param name="pea"></param>
        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // Any exception thrown while drawing is caught and dropped. Whatever was drawn before
            // the throw stays on screen and the rest of the frame is skipped.
            try
            {
                base.OnPaintBackground(pea);

                // Pixel units make the rectangles below match the form's Width and Height.
                pea.Graphics.PageUnit = GraphicsUnit.Pixel;
                Image bottom = Resources.bottom;
                // The bottom strip is inset 1 pixel on the left, right and bottom. Example: a
                // 400x300 form with a 20-pixel-high image draws it at (1,279), 398 wide.
                pea.Graphics.DrawImage
                (
                    bottom
                                ,
                    new Rectangle
                    (
                        1,
                        this.Height - bottom.Height - 1,
                        this.Width - 2,
                        bottom.Height
                                  )
                            );
                // The size grip image sits in the bottom-right corner, 1 pixel in from both edges.
                Image sizeflag = Resources.sizeflag;
                pea.Graphics.DrawImage
                (
                    sizeflag
                              ,
                    new Rectangle
                    (
                        this.Width - sizeflag.Width - 1
                                      ,
                        this.Height - sizeflag.Height - 1
                                      ,
                        sizeflag.Width
                                      ,
                        sizeflag.Height
                                  )
                            );
                //
                // 绘制按钮
                //
                if (this.MaximizeBox == true || this.MinimizeBox == true)
                {
                    // Min and max are drawn together when either box is enabled, and hit-testing
                    // then checks MinimizeBox and MaximizeBox separately. Close and the caption
                    // text are drawn last on every pass.
                    this.DrawMinButton(pea.Graphics);
                    this.DrawMaxButton(pea.Graphics);
                }
                if (this.bHasOptionMenu)
                {
                    // Option, setting and user are laid out right to left after close (and after
                    // max and min when shown), each subtracting the widths of the buttons to its
                    // right.
                    this.DrawOptionButton(pea.Graphics);
                    this.DrawSettingButton(pea.Graphics);
                    this.DrawUserButton(pea.Graphics);
                }
                this.DrawCloseButton(pea.Graphics);
                this.DrawText(pea.Graphics);
            }
            catch
            {
                
            }
        }

        #region UI属性

        /// <summary>
        /// 窗体标题栏文字颜色
        /// </summary>
        public Color NormalTitleColor
        {
            get { return this.normalTitleColor; }
            set 
            { 
                // Each title style setter repaints so the change shows at once. Only the normal
                // pair reaches DrawText; the hover font is used when CalculateMouseRectangles
                // measures the title.
                this.normalTitleColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标悬停时窗体标题栏文字颜色
        /// </summary>
        public Color HoverTitleColor
        {
            get { return this.hoverTitleColor; }
            set
            {
                this.hoverTitleColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 窗体标题栏文字字体
        /// </summary>
        public Font NormalTitleFont
        {
            get { return this.normalTitleFont; }
            set
            {
                this.normalTitleFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标悬停时窗体标题栏文字字体
        /// </summary>
        public Font HoverTitleFont
        {
            get { return this.hoverTitleFont; }
            set
            {
                this.hoverTitleFont = value;
                this.Invalidate();
            }
        }

        #endregion

        #region Win32内部调用

        /// <summary>
        /// Imported here for ShowBound. The return type and parameter types are as declared here,
        /// and the numeric arguments are passed through unchanged.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern long SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int X, int y, int cx, int cy, int wFlagslong);

        private void ShowBound(int left, int top, int width, int height)
        {
            if (!this.IsDisposed)
            {
                // The check on IsDisposed comes before Handle is used, because reading Handle on a
                // disposed form throws ObjectDisposedException.
                SetWindowPos(this.Handle, -1, left, top, width, height, 0x10);
            }
        }

        /// <summary>
        /// Hides Form.Show. A call made through a BaseMainForm reference reaches this body: it
        /// stores the working area of the screen that holds WorkAreaRectangle and repaints.
        /// </summary>
        public new void Show()
        {
            this.WorkAreaRectangle = Screen.GetWorkingArea(WorkAreaRectangle);
            this.Invalidate();
        }

        #endregion

        #region 内部方法

        #region 工具方法

        /// <summary>
        /// 设置窗体标题栏按钮
        /// </summary>
        /// <param name="closeBmp"></param>
        /// <param name="minBmp"></param>
        /// <param name="maxBmp"></param>
        /// <param name="optionBmp"></param>
        /// <param name="userBitmap"></param>
        /// <param name="transparencyColor"></param>
        private void SetFromButtonBitmap
        (
            Bitmap closeBmp,
            Bitmap minBmp,
            Bitmap maxBmp,
            Bitmap optionBmp,
            Bitmap userBitmap,
            Color transparencyColor
                  )
        {
            // The given bitmaps are stored, not copied, so MakeTransparent below changes the same
            // objects. Only close, min, max and option are assigned here.
            this.closeBitmap = closeBmp;
            this.minBitmap = minBmp;
            this.maxBitmap = maxBmp;
            this.optionBitmap = optionBmp;

            // Pixels of the given color turn transparent, so the title bar background shows
            // through around the button shapes.
            this.closeBitmap.MakeTransparent(transparencyColor);
            this.minBitmap.MakeTransparent(transparencyColor);
            this.maxBitmap.MakeTransparent(transparencyColor);
            this.optionBitmap.MakeTransparent(transparencyColor);

            // The sizes come from the images themselves and drive both layout and hit-testing.
            // UserBitmapSize and SettingBitmapSize are not set here and keep their zero defaults.
            this.CloseBitmapSize = new Size(this.closeBitmap.Width, this.closeBitmap.Height);
            this.MinBitmapSize = new Size(this.minBitmap.Width, this.minBitmap.Height);
            this.MaxBitmapSize = new Size(this.maxBitmap.Width, this.maxBitmap.Height);
            this.OptionBitmapSize = new Size(this.optionBitmap.Width, this.optionBitmap.Height);
        }

        /// <summary>
        /// 获得鼠标所在位置按钮图片
        /// </summary>
        /// <param name="btnname"></param>
        /// <returns></returns>
        private Bitmap GetButtonBitmap(string btnname)
        {
            // A name-keyed cache that is created on first use. After the first lookup a key always
            // returns the cached bitmap, so replacing closeBitmap or the other fields later does
            // not change a key that was already cached.
            if (htButtons == null) htButtons = new Hashtable();
            if (htButtons.Contains(btnname))
                return (Bitmap)htButtons[btnname];

            Bitmap btnbitmap = null;
            switch (btnname)
            {
                // The normal images come from the fields, so they carry the transparency applied
                // in SetFromButtonBitmap; the down and highlight images come straight from
                // Resources.
                case "btnclosenormal":
                    {
                        btnbitmap = this.closeBitmap;
                        break;
                    }
                case "btnclosedown":
                    {
                        btnbitmap = Resources.btn_close_down;
                        break;
                    }
                case "btnclosehover":
                    {
                        btnbitmap = Resources.btn_close_highlight;
                        break;
                    }
                case "btnmaxnormal":
                    {
                        btnbitmap = this.maxBitmap;
                        break;
                    }
                case "btnmaxdown":
                    {
                        btnbitmap = Resources.btn_max_down;
                        break;
                    }
                case "btnmaxhover":
                    {
                        btnbitmap = Resources.btn_max_highlight;
                        break;
                    }
                case "btnminnormal":
                    {
                        btnbitmap = this.minBitmap;
                        break;
                    }
                case "btnminhover":
                    {
                        btnbitmap = Resources.btn_mini_highlight;
                        break;
                    }
                case "btnmindown":
                    {
                        btnbitmap = Resources.btn_mini_down;
                        break;
                    }
                #region 还原
                case "btnrestorenormal":
                    {
                        btnbitmap = Resources.btn_restore_normal;
                        break;
                    }
                case "btnrestorehover":
                    {
                        btnbitmap = Resources.btn_restore_highlight;
                        break;
                    }
                case "btnrestoredown":
                    {
                        btnbitmap = Resources.btn_restore_down;
                        break;
                    }
                #endregion
                case "btnoptionnormal":
                    {
                        btnbitmap = this.optionBitmap;
                        break;
                    }
                case "btnoptiondown":
                    {
                        btnbitmap = Resources.btn_option_down;
                        break;
                    }
                case "btnoptionhover":
                    {
                        btnbitmap = Resources.btn_option_highlight;
                        break;
                    }
                #region 人机
                case "btnusernormal":
                    {
                        btnbitmap = this.userBitmap;
                        break;
                    }
                case "btnuserdown":
                    {
                        btnbitmap = Resources.btn_user_down;
                        break;
                    }
                case "btnuserhover":
                    {
                        btnbitmap = Resources.btn_user_highlight;
                        break;
                    }
                #endregion
                case "btnsettingnormal":
                    {
                        btnbitmap = this.settingBitmap;
                        break;
                    }
                // Any name without a case maps to null, and that null is cached like a real image.
                default:
                    {
                        btnbitmap = null;
                    }
                    break;
            }
            // Add cannot meet a duplicate key here, because Contains returned false above; a null
            // value is stored as well, and Contains still finds its key later.
            htButtons.Add(btnname, btnbitmap);
            return btnbitmap;
        }

        #endregion

        #region 绘制按钮图片

        /// <summary>
        /// 绘制关闭图标
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawCloseButton(Graphics grfx)
        {
            //
            // 判断图片是否存在
            //
            if (this.closeBitmap == null) { return; }

            // The close button is placed 3 pixels from the top and right edges. Example: Width 800
            // and a 30-pixel image give x = 800 - 30 - 3 = 767.
            CloseBitmapLocation = new Point(this.Width - this.CloseBitmapSize.Width - 3, 3);
            //
            // 绘制关闭按钮
            //
            Rectangle destRectangle = new Rectangle(this.CloseBitmapLocation, this.CloseBitmapSize);
            // The source rectangle covers the whole image at its own size, so the image is drawn
            // unscaled.
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), this.CloseBitmapSize);
            Bitmap src_bitmap = null;
            // Pressed beats hover, and both need the pointer over the button. A press that began
            // elsewhere still shows the down image once the pointer moves onto the button.
            if (this.bIsMouseOverClose == true)
            {
                if (this.bIsMouseDown == true)
                {
                    src_bitmap = GetButtonBitmap("btnclosedown");
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnclosehover");
                }
            }
            else
            {
                src_bitmap = GetButtonBitmap("btnclosenormal");
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体最小化按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawMinButton(Graphics grfx)
        {
            //
            // 判断图片是否存在
            //
            if (this.minBitmap == null) { return; }

            // Min sits left of max, which sits left of close. With all three 30 pixels wide and
            // Width 800: 800 - 30 - 30 - 30 - 3 = 707.
            MinBitmapLocation = new Point(this.Width - CloseBitmapSize.Width - MaxBitmapSize.Width - MinBitmapSize.Width - 3, 3);
            //
            // 绘制最小化按钮
            //
            Rectangle destRectangle = new Rectangle(this.MinBitmapLocation, this.MinBitmapSize);
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), this.MinBitmapSize);
            Bitmap src_bitmap = null;
            if (this.bIsMouseOverMin == true)
            {
                if (this.bIsMouseDown == true)
                {
                    src_bitmap = GetButtonBitmap("btnmindown");
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnminhover");
                }
            }
            else
            {
                src_bitmap = GetButtonBitmap("btnminnormal");
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体最大化按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawMaxButton(Graphics grfx)
        {
            //
            // 判断图片是否存在
            //
            if (this.maxBitmap == null) { return; }
            // Not drawn while the real window is minimized.
            if (base.WindowState == FormWindowState.Minimized) { return; }

            // Example: Width 800 with 30-pixel close and max images gives x = 737, so max fills
            // the space between min (707..737) and close (767..797).
            MaxBitmapLocation = new Point(this.Width - CloseBitmapSize.Width - MaxBitmapSize.Width - 3, 3);
            //
            // 绘制最大化按钮
            //
            Rectangle destRectangle = new Rectangle(this.MaxBitmapLocation, this.MaxBitmapSize);
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), this.MaxBitmapSize);

            Bitmap src_bitmap = null;
            // The button shows the maximize images only in the emulated Normal state; in
            // Maximized, or in Minimized while the real window is visible, it shows the restore
            // images.
            if (this._windowstate == FormWindowState.Normal)
            {
                if (this.bIsMouseOverMax == true)
                {
                    if (this.bIsMouseDown == true)
                    {
                        src_bitmap = GetButtonBitmap("btnmaxdown");
                    }
                    else
                    {
                        src_bitmap = GetButtonBitmap("btnmaxhover");
                    }
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnmaxnormal");
                }
            }
            else
            {
                if (this.bIsMouseOverMax == true)
                {
                    if (this.bIsMouseDown == true)
                    {
                        src_bitmap = GetButtonBitmap("btnrestoredown");
                    }
                    else
                    {
                        src_bitmap = GetButtonBitmap("btnrestorehover");
                    }
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnrestorenormal");
                }
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体选项按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawOptionButton(Graphics grfx)
        {
            //
            // 判断图片是否存在
            //
            if (this.optionBitmap == null) { return; }

            // Example: Width 800, close and option 30 wide, gives 737, and with a min or max box
            // shown it gives 737 - 30 - 30 = 677, just left of min.
            Int32 currentleftposition = Width - CloseBitmapSize.Width - OptionBitmapSize.Width - 3;
            if (this.MaximizeBox == true || this.MinimizeBox == true)
            {
                currentleftposition = currentleftposition - MaxBitmapSize.Width - MinBitmapSize.Width;
            }

            OptionBitmapLocation = new Point(currentleftposition, 3);
            Rectangle destRectangle = new Rectangle(OptionBitmapLocation, OptionBitmapSize);
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), OptionBitmapSize);
            Bitmap src_bitmap = null;
            if (this.bIsMouseOverOption == true)
            {
                if (bIsMouseDown == true)
                {
                    src_bitmap = GetButtonBitmap("btnoptiondown");
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnoptionhover");
                }
            }
            else
            {
                src_bitmap = GetButtonBitmap("btnoptionnormal");
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体设置按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawSettingButton(Graphics grfx)
        {
            //
            // 判断图片是否存在
            //           
            if (settingBitmap == null)
                return;

            // The setting button sits directly left of option, so its x also subtracts the option
            // width.
            Int32 currentleftposition = Width - CloseBitmapSize.Width - OptionBitmapSize.Width - SettingBitmapSize.Width - 3;
            if (this.MaximizeBox == true || this.MinimizeBox == true)
            {
                currentleftposition = currentleftposition - MaxBitmapSize.Width - MinBitmapSize.Width;
            }

            SettingBitmapLocation = new Point(currentleftposition, 3);
            Rectangle destRectangle = new Rectangle(SettingBitmapLocation, SettingBitmapSize);
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), SettingBitmapSize);
            Bitmap src_bitmap = null;

            if (this.bIsMouseOverSetting == true)
            {
                if (bIsMouseDown == true)
                {
                    src_bitmap = GetButtonBitmap("btnsettingdown");
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnsettinghover");
                }
            }
            else
            {
                src_bitmap = GetButtonBitmap("btnsettingnormal");
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体用户按钮
        /// </summary>
        /// <param name="grfx"></param>
        private void DrawUserButton(Graphics grfx)
        { 
            //
            // 判断图片是否存在
            //           
            if (userBitmap == null)
                return;

            // The user button sits left of setting, so the subtraction grows by each button to its
            // right.
            Int32 currentleftposition = Width - CloseBitmapSize.Width - OptionBitmapSize.Width - SettingBitmapSize.Width - UserBitmapSize.Width - 3;
            if (this.MaximizeBox == true || this.MinimizeBox == true)
            {
                currentleftposition = currentleftposition - MaxBitmapSize.Width - MinBitmapSize.Width;
            }

            UserBitmapLocation = new Point(currentleftposition, 3);
            Rectangle destRectangle = new Rectangle(UserBitmapLocation, UserBitmapSize);
            Rectangle srcRectangle = new Rectangle(new Point(0, 0), UserBitmapSize);
            Bitmap src_bitmap = null;

            if (this.bIsMouseOverUser == true)
            {
                if (bIsMouseDown == true)
                {
                    src_bitmap = GetButtonBitmap("btnuserdown");
                }
                else
                {
                    src_bitmap = GetButtonBitmap("btnuserhover");
                }
            }
            else
            {
                src_bitmap = GetButtonBitmap("btnusernormal");
            }
            grfx.DrawImage(src_bitmap, destRectangle, srcRectangle, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// 绘制窗体标题栏文字
        /// </summary>
        /// <param name="grfx"></param>
        protected void DrawText(Graphics grfx)
        {
            // DrawTitle turns off the caption; empty or null text also draws nothing.
            if (!this.bDrawTitle)
                return;

            if (this.Text != null && Text.Length > 0)
            {
                // Near puts the text at the left and LineAlignment centers it vertically. NoWrap
                // with EllipsisCharacter keeps it on one line and cuts long titles with an
                // ellipsis.
                StringFormat centerFormat = new StringFormat();
                centerFormat.Alignment = StringAlignment.Near;
                centerFormat.LineAlignment = StringAlignment.Center;
                centerFormat.FormatFlags = StringFormatFlags.NoWrap;
                centerFormat.Trimming = StringTrimming.EllipsisCharacter;
                // The text box is fixed at x 5, y 2, 500 by 25 pixels whatever the form width, and
                // it always uses the normal font and color.
                grfx.DrawString(this.Text, this.normalTitleFont, new SolidBrush(this.normalTitleColor), new RectangleF(5, 2, 500, 25), centerFormat);
            }
        }

        #endregion

        #region 计算鼠标所在位置

        /// <summary>
        /// 计算矩形所处位置
        /// </summary>
        /// <param name="grfx"></param>
        protected void CalculateMouseRectangles(Graphics grfx)
        {
            // Called once from the first Paint. TitleRectangle is what OnMouseMove tests for title
            // hover and drag.
            StringFormat centerFormat = new StringFormat();
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;
            centerFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            // Example: Width 800 gives (5,1) with size 760x200. The 200-pixel height reaches well
            // below the caption, and OnMouseMove tests the buttons and the 4-pixel border before
            // the title.
            this.TitleRectangle = new Rectangle(5, 1, this.Width - 40, 200);
            grfx.MeasureString(this.Text, hoverTitleFont, TitleRectangle.Width, centerFormat);

            RealTitleRectangle = new Rectangle(TitleRectangle.Left, TitleRectangle.Top, TitleRectangle.Width, TitleRectangle.Height);
            // Inflate(0,2) grows the copy by 2 pixels above and below: top 1 becomes -1 and height
            // 200 becomes 204.
            RealTitleRectangle.Inflate(0, 2);
        }

        /// <summary>
        /// 显示标题栏右边option按钮的菜单
        /// </summary>
        /// <param name="showLocation"></param>
        protected virtual void ShowOptionMenu(Point showLocation)
        {

        }
        #endregion

        #endregion

        #region 重载系统函数

        #region 鼠标事件处理

        /// <summary>
        /// 鼠标进入窗体
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnMouseEnter(EventArgs ea)
        {
            // Repaints when the pointer enters, so the hover images match the newly set flags.
            base.OnMouseEnter(ea);
            Invalidate();
        }

        /// <summary>
        /// 鼠标离开窗体
        /// </summary>
        /// <param name="ea"></param>
        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);

            // All hover flags are cleared on leave so no button stays highlighted or clickable
            // once the pointer is outside the form.
            bIsMouseOverClose = false;
            bIsMouseOverMin = false;
            bIsMouseOverMax = false;
            bIsMouseOverOption = false;
            bIsMouseOverUser = false;
            bIsMouseOverSetting = false;
            bIsMouseOverBorder = false;
            bIsMouseOverTitle = false;

            this.Cursor = Cursors.Default;

            this.Invalidate();
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="mea"></param>
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);

            // Regions are tested in a fixed order: close, min, max, option, setting, user, border,
            // title. The first match wins, so a button inside the 4-pixel border still counts as
            // the button.
            bool Invalidateflag = false;
            // Bounds are strict on both sides. Example: close at x 767, 30 wide, reacts to X from
            // 768 through 796. The button branches repaint only when the hovered region changes,
            // which keeps repeated moves cheap.
            if (CloseBitmapLocation.X < mea.X && mea.X < CloseBitmapLocation.X + CloseBitmapSize.Width &&
                CloseBitmapLocation.Y < mea.Y && mea.Y < (CloseBitmapLocation.Y + this.CloseBitmapSize.Height) && CloseClickable)
            {
                if (!bIsMouseOverClose)
                {
                    bIsMouseOverClose = true;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (MinBitmapLocation.X < mea.X && mea.X < MinBitmapLocation.X + MinBitmapSize.Width &&
                MinBitmapLocation.Y < mea.Y && mea.Y < (MinBitmapLocation.Y + this.MinBitmapSize.Height) && MinClickable && this.MinimizeBox)
            {
                if (!bIsMouseOverMin)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = true;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (MaxBitmapLocation.X < mea.X && mea.X < MaxBitmapLocation.X + MaxBitmapSize.Width &&
                MaxBitmapLocation.Y < mea.Y && mea.Y < (MaxBitmapLocation.Y + this.MaxBitmapSize.Height) && MaxClickable && this.MaximizeBox)
            {
                if (!bIsMouseOverMax)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = true;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (bHasOptionMenu && OptionBitmapLocation.X < mea.X && mea.X < OptionBitmapLocation.X + OptionBitmapSize.Width &&
                OptionBitmapLocation.Y < mea.Y && mea.Y < (OptionBitmapLocation.Y + this.OptionBitmapSize.Height))
            {
                if (!bIsMouseOverOption)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = true;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (bHasOptionMenu && SettingBitmapLocation.X < mea.X && mea.X < SettingBitmapLocation.X + SettingBitmapSize.Width &&
                SettingBitmapLocation.Y < mea.Y && mea.Y < (SettingBitmapLocation.Y + this.SettingBitmapSize.Height))
            {
                if (!bIsMouseOverSetting)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = true;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (bHasOptionMenu && UserBitmapLocation.X < mea.X && mea.X < UserBitmapLocation.X + UserBitmapSize.Width &&
                UserBitmapLocation.Y < mea.Y && mea.Y < (UserBitmapLocation.Y + this.UserBitmapSize.Height))
            {
                if (!bIsMouseOverUser)
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = true;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = false;
                    this.Cursor = Cursors.Hand;
                    Invalidateflag = true;
                }
            }
            else if (mea.Y < 4 || mea.X < 4 || mea.Y > this.Height - 4 || mea.X > this.Width - 4)
            {
                //边框
                if (this.FormBorderStyle == FormBorderStyle.Sizable && this.WindowState == FormWindowState.Normal)
                {
                    // Edge cursors appear only for the Sizable style in the emulated Normal state.
                    // Example: X 1, Y 1 is the top-left corner and gets the diagonal NWSE cursor;
                    // any other edge point gets NS or WE.
                    if ((mea.X < 4 && mea.Y < 4) || (mea.X > this.Width - 4 && mea.Y > this.Height - 4))
                    {
                        this.Cursor = Cursors.SizeNWSE;
                    }
                    else if ((mea.X > this.Width - 4 && mea.Y < 4) || (mea.X < 4 && mea.Y > this.Height - 4))
                    {
                        this.Cursor = Cursors.SizeNESW;
                    }
                    else if (mea.Y < 4 || mea.Y > this.Height - 4)
                    {
                        this.Cursor = Cursors.SizeNS;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeWE;
                    }
                }

                // The border flag is set even when the style does not allow resizing. With the
                // button held, MoveWindows then checks the style and the position.
                bIsMouseOverClose = false;
                bIsMouseOverMin = false;
                bIsMouseOverMax = false;
                bIsMouseOverOption = false;
                bIsMouseOverUser = false;
                bIsMouseOverSetting = false;
                bIsMouseOverBorder = true;
                bIsMouseOverTitle = false;

                if (bIsMouseDown)
                {
                    this.MoveWindows(mea);
                }
            }
            else if (TitleRectangle.Contains(new Point(mea.X, mea.Y)) && TitleClickable)
            {
                //标题栏
                if (this.FormBorderStyle == FormBorderStyle.Sizable && this.WindowState == FormWindowState.Normal)
                {
                    // Inside the title the cursor returns to the default arrow after an edge
                    // cursor, for the sizable normal window only.
                    this.Cursor = Cursors.Default;
                }

                // The first move into the title only sets the flag and repaints. A held button
                // drags the window only on a later move, once the flag is already set.
                if (bIsMouseOverTitle)
                {
                    if (bIsMouseDown)
                    {
                        this.MoveWindows(mea);
                    }
                }
                else
                {
                    bIsMouseOverClose = false;
                    bIsMouseOverMin = false;
                    bIsMouseOverMax = false;
                    bIsMouseOverOption = false;
                    bIsMouseOverUser = false;
                    bIsMouseOverSetting = false;
                    bIsMouseOverBorder = false;
                    bIsMouseOverTitle = true;
                    Invalidateflag = true;
                }
            }
            else
            {
                // Elsewhere the flags are cleared; a repaint is requested only when the close,
                // title or border flag had been set.
                if (bIsMouseOverClose || bIsMouseOverTitle || bIsMouseOverBorder)
                {
                    Invalidateflag = true;
                }

                bIsMouseOverClose = false;
                bIsMouseOverMin = false;
                bIsMouseOverMax = false;
                bIsMouseOverOption = false;
                bIsMouseOverUser = false;
                bIsMouseOverSetting = false;
                bIsMouseOverBorder = false;
                bIsMouseOverTitle = false;
                this.Cursor = Cursors.Default;
            }

            // Requests at most one repaint per move event, however many flags changed.
            if (Invalidateflag)
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        /// <param name="mea"></param>
        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);

            // Set before the refresh so the draw methods pick the down images. OnMouseUp clears
            // it.
            this.bIsMouseDown = true;

            if (bIsMouseOverClose || bIsMouseOverMax || bIsMouseOverMin || bIsMouseOverOption || bIsMouseOverSetting || bIsMouseOverUser)
            {
                // Refresh paints at once rather than waiting, so the pressed image shows while the
                // button is held.
                this.Refresh();
            }
        }

        /// <summary>
        /// 移动窗体或改变窗体大小
        /// </summary>
        /// <param name="mea"></param>
        protected void MoveWindows(MouseEventArgs mea)
        {
            // Reads the emulated state, so the window cannot be dragged or resized while it fills
            // the working area.
            if (this.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            // For these two styles a left drag moves the window through the same message as the
            // plain title drag below, and border resizing is never tried.
            if (this.FormBorderStyle == FormBorderStyle.FixedDialog || this.FormBorderStyle == FormBorderStyle.Fixed3D)
            {
                if (mea.Button == MouseButtons.Left)
                {
                    Win32.ReleaseCapture();
                    // Capture is released first so the window no longer holds the mouse when the
                    // message is sent.
                    Win32.SendMessage(this.Handle, 0x0112, 0xF009, 0);
                }
                return;
            }

            if (bIsMouseOverBorder)
            {
                if (!bIsMouseDown || mea.Button != MouseButtons.Left)
                {
                    return;
                }

                // The corners are checked before the edges, so a corner point picks its corner
                // code. Codes are: left 1, right 2, top 3, top-left 4, top-right 5, bottom 6,
                // bottom-left 7, bottom-right 8; 0 means the point is no longer on an edge.
                int SC_STYLE_PARAM = 0;

                if (mea.Y < 4 && mea.X < 4)
                {
                    SC_STYLE_PARAM = 4;
                }
                else if (mea.Y > this.Height - 4 && mea.X > this.Width - 4)
                {
                    SC_STYLE_PARAM = 8;
                }
                else if (mea.Y < 4 && mea.X > this.Width - 4)
                {
                    SC_STYLE_PARAM = 5;
                }
                else if (mea.X < 4 && mea.Y > this.Height - 4)
                {
                    SC_STYLE_PARAM = 7;
                }
                else if (mea.X < 4)
                {
                    SC_STYLE_PARAM = 1;
                }
                else if (mea.X > this.Width - 4)
                {
                    SC_STYLE_PARAM = 2;
                }
                else if (mea.Y < 4)
                {
                    SC_STYLE_PARAM = 3;
                }
                else if (mea.Y > this.Height - 4)
                {
                    SC_STYLE_PARAM = 6;
                }

                if (SC_STYLE_PARAM > 0)
                {
                    Win32.ReleaseCapture();
                    // Example: a drag at the right edge picks code 2 and sends wParam 0xF002; the
                    // bottom-right corner sends 0xF008.
                    Win32.SendMessage(this.Handle, 0x0112, 0xF000 + SC_STYLE_PARAM, 0);
                }
                return;
            }

            // Any other left drag, normally from the title, moves the window.
            if (mea.Button == MouseButtons.Left)
            {
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112, 0xF009, 0);
            }
        }

        /// <summary>
        /// 鼠标抬起
        /// </summary>
        /// <param name="mea"></param>
        protected override void OnMouseUp(MouseEventArgs mea)
        {
            base.OnMouseUp(mea);

            // Cleared before dispatch so any repaint below draws the normal images. Actions run on
            // release, and only for the region under the pointer at release.
            this.bIsMouseDown = false;

            //
            // 关闭按钮
            //
            if (bIsMouseOverClose)
            {
                if (this.CloseClick != null)
                {
                    // Subscribers run before Close, and Close still runs after they return.
                    CloseClick(this, new EventArgs());
                }
                this.Close();
                return;
            }

            //
            // 最小化按钮
            //
            if (bIsMouseOverMin)
            {
                if (this.MinClick != null)
                {
                    MinClick(this, new EventArgs());
                }

                // Goes through the hiding setter, which stores Minimized and passes it to the real
                // window. OnSizeChanged later turns it back into Maximized or Normal.
                WindowState = FormWindowState.Minimized;
                return;
            }

            //
            // 最大化按钮
            //
            if (bIsMouseOverMax)
            {
                if (this.MaxClick != null)
                {
                    MaxClick(this, new EventArgs());
                }

                // Restore when the form is emulated maximized, or when it is marked Minimized but
                // the real window is showing again. Example: a window maximized, minimized and
                // restored before OnSizeChanged updated the state goes back to its saved bounds.
                if (this._windowstate == FormWindowState.Maximized ||
                    (this._windowstate == FormWindowState.Minimized && base.WindowState != FormWindowState.Minimized))
                {
                    this.Size = this.tmpFormSize;
                    this.Location = this.tmpLocaltion;
                    this._windowstate = FormWindowState.Normal;
                }
                else
                {
                    // Otherwise the current bounds are saved and the form fills the primary
                    // working area from (0,0), matching the WindowState setter.
                    this._windowstate = FormWindowState.Maximized;
                    this.tmpFormSize = this.Size;
                    this.tmpLocaltion = this.Location;
                    this.Location = new Point(0, 0);
                    this.Size = Screen.PrimaryScreen.WorkingArea.Size;
                }

                this.Refresh();
                return;
            }

            //
            // 选项
            //
            if (bIsMouseOverOption)
            {
                // The menu point is the option button's left edge, just below the image. Example:
                // option at (677,3) with a 24-pixel image gives (677,27).
                ShowOptionMenu(new Point(this.OptionBitmapLocation.X, this.OptionBitmapLocation.Y + optionBitmap.Height));
                return;
            }

            if (bIsMouseOverSetting)
            {
                ShowSetting();
                return;
            }

            if (bIsMouseOverUser)
            {
                ShowUser();
                return;
            }

            // The title event fires only when no button flag was set, including after a title drag
            // ends on release.
            if (bIsMouseOverTitle)
            {
                if (this.TitleClick != null)
                {
                    TitleClick(this, new EventArgs());
                }
            }
        }

        #endregion

        /// <summary>
        /// Hooks for the user and setting buttons, called from OnMouseUp when the pointer is over
        /// them on release; empty in this class.
        /// </summary>
        protected virtual void ShowUser()
        {
        } 
        protected virtual void ShowSetting()
        {
        } 
        /// <summary>
        /// 窗体大小改变,更新窗体状态
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Fixes the emulated state after the real window comes back from a minimize. Example:
            // with a 1920x1040 working area, a form that returns at exactly 1920x1040 is marked
            // Maximized; any other size is marked Normal.
            if (this._windowstate == FormWindowState.Minimized && base.WindowState != FormWindowState.Minimized)
            {
                if (this.Size == Screen.PrimaryScreen.WorkingArea.Size)
                {
                    this._windowstate = FormWindowState.Maximized;
                }
                else
                {
                    this._windowstate = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// 窗体大小改变,设置窗体的Region
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Zero corner sizes give a plain rectangular region the size of the whole window,
            // rebuilt on every resize so the shape follows the new bounds.
            Int32 hrgn = Win32.CreateRoundRectRgn(0, 0, Width, Height, 0, 0);

            // The last argument asks Windows to redraw the window once the new region is applied.
            Win32.SetWindowRgn(this.Handle, hrgn, true);
        }

        #endregion

        #region 系统变量

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 构造函数生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Font = new System.Drawing.Font("宋体", 10f);
            this.Name = "字体 9pt居中";
            this.StateCommon.Border.DrawBorders =
        ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 0;
            this.ResumeLayout(false);
        }

        #endregion

        public bool EnableSelectionRectangle = true;
    }
}

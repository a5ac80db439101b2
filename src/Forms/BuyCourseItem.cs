/*
 * Shows one course as a card with its image, name, struck-through retail price and total price,
 * and buttons that depend on whether the course has been bought. Buying works only when
 * Program.IsOnline is true: it opens a registration dialog, and if that dialog returns OK, HadBuy
 * is set to 1, which swaps the buy and test buttons for the practice button. The practice and test
 * buttons both pass the stored course id to Program.frmm.SelectCourse. The remove label appears on
 * hover only for an unbought item shown in the my-course panel. Mouse events from every nested
 * child are forwarded to the card so that hovering over a child counts as hovering over the card.
 */
namespace TALVITOR.ExamClient.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Control = System.Windows.Forms.Control;
    using ComponentFactory.Krypton.Toolkit;
    using CL.BLLClient;

    public class BuyCourseItem : UserControl
    {
        private IContainer components;
        private int _chapterPrice;
        private int _courseId;
        private string _courseName;
        private int _retailPrice;
        private int _totalPrice;
        private PictureBox picImage;
        private Image _img = null;

        // Fields
        private KryptonWrapLabel lblCouseName;
        private KryptonLabel iretailprice;
        private KryptonLabel itotalprice;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel btnCancel;
        private KryptonButton btnBuy;
        private KryptonButton btnStartExam;
        private KryptonButton btnTest;
        private bool _allowtest = true;
        /// <summary>
        /// A value above zero means bought; zero or below means not bought. Both HadBuy and
        /// AllowTest read this to decide which buttons are visible.
        /// </summary>
        private int _hadbuy = 0;
        /// <summary>
        /// Gates the hover-revealed remove label; only IsShowInMyCoursePanel sets it.
        /// </summary>
        private bool _inMyCoursePanel = false;

        // Events
        public event EventHandler AfterRemoveMyCourseItem;

        // Methods
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            this.lblCouseName = new KryptonWrapLabel();
            this.iretailprice = new KryptonLabel();
            this.itotalprice = new KryptonLabel();
            this.kryptonLabel1 = new KryptonLabel();
            this.kryptonLabel2 = new KryptonLabel();
            this.btnCancel = new KryptonLabel();
            this.btnBuy = new KryptonButton();
            this.btnStartExam = new KryptonButton();
            this.btnTest = new KryptonButton();
            ((ISupportInitialize)this.picImage).BeginInit();
            base.SuspendLayout();
            this.picImage.Location = new Point(3, 3);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(0x66, 0x66);
            this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            this.lblCouseName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblCouseName.AutoSize = false;
            this.lblCouseName.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.lblCouseName.ForeColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblCouseName.Location = new Point(114, 0);
            this.lblCouseName.Name = "lblCouseName";
            this.lblCouseName.Size = new Size(0xca, 0x2c);
            this.lblCouseName.StateCommon.Font = new Font("宋体", 12f, FontStyle.Bold);
            this.lblCouseName.StateCommon.TextColor = Color.FromArgb(0x40, 0x40, 0x40);
            this.lblCouseName.Text = "课程名称";
            this.lblCouseName.TextAlign = ContentAlignment.MiddleLeft;
            this.iretailprice.Location = new Point(0xa5, 0x30);
            this.iretailprice.Name = "iretailprice";
            this.iretailprice.Size = new Size(0x2a, 20);
            this.iretailprice.StateCommon.ShortText.Font = new Font("宋体", 9f, FontStyle.Strikeout, GraphicsUnit.Point, 0x86);
            this.iretailprice.TabIndex = 6;
            this.iretailprice.Values.Text = "0";
            this.itotalprice.Location = new Point(0x112, 0x30);
            this.itotalprice.Name = "itotalprice";
            this.itotalprice.Size = new Size(0x2a, 20);
            this.itotalprice.StateCommon.ShortText.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.itotalprice.StateCommon.ShortText.Color1 = Color.FromArgb(0xff, 0x80, 0);
            this.itotalprice.TabIndex = 7;
            this.itotalprice.Values.Text = "0";
            this.kryptonLabel1.Location = new Point(0xd8, 0x30);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(0x3f, 20);
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.FromArgb(0xff, 0x80, 0);
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Text = "报名价:";
            this.kryptonLabel2.Location = new Point(0x73, 0x30);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new Size(0x33, 20);
            this.kryptonLabel2.StateCommon.ShortText.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.kryptonLabel2.TabIndex = 8;
            this.kryptonLabel2.Values.Text = "零售价:";
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.AutoSize = false;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Location = new Point(310, -5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x18, 0x18);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Values.Image = Properties.Resources.cancel;
            this.btnCancel.Values.ImageTransparentColor = Color.White;
            this.btnCancel.Values.Text = "";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnBuy.Location = new Point(0x76, 0x4b);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.OverrideDefault.Back.Image = Properties.Resources.button_01;
            this.btnBuy.OverrideDefault.Border.Color1 = Color.White;
            this.btnBuy.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnBuy.Size = new Size(0x59, 30);
            this.btnBuy.StateCommon.Back.Image = Properties.Resources.button_01;
            this.btnBuy.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnBuy.StateCommon.Border.Color1 = Color.White;
            this.btnBuy.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnBuy.StateCommon.Border.Rounding = 3;
            this.btnBuy.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnBuy.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnBuy.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnBuy.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnBuy.StatePressed.Back.Image = Properties.Resources.button_01_active;
            this.btnBuy.StatePressed.Border.Color1 = Color.White;
            this.btnBuy.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnBuy.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            this.btnBuy.StateTracking.Border.Color1 = Color.White;
            this.btnBuy.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnBuy.TabIndex = 63;
            this.btnBuy.Values.Text = "购买课程";
            this.btnBuy.Click += new EventHandler(this.btnBuy_Click);
            this.btnStartExam.Location = new Point(0x76, 0x4b);
            this.btnStartExam.Name = "btnStartExam";
            this.btnStartExam.OverrideDefault.Back.Image = Properties.Resources.button_01;
            this.btnStartExam.OverrideDefault.Border.Color1 = Color.White;
            this.btnStartExam.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnStartExam.Size = new Size(0x59, 30);
            this.btnStartExam.StateCommon.Back.Image = Properties.Resources.button_01;
            this.btnStartExam.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnStartExam.StateCommon.Border.Color1 = Color.White;
            this.btnStartExam.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnStartExam.StateCommon.Border.Rounding = 3;
            this.btnStartExam.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnStartExam.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnStartExam.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnStartExam.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnStartExam.StatePressed.Back.Image = Properties.Resources.button_01_active;
            this.btnStartExam.StatePressed.Border.Color1 = Color.White;
            this.btnStartExam.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnStartExam.StateTracking.Back.Image = Properties.Resources.button_01_hover;
            this.btnStartExam.StateTracking.Border.Color1 = Color.White;
            this.btnStartExam.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnStartExam.TabIndex = 64;
            this.btnStartExam.Values.Text = "开始练习";
            this.btnStartExam.Visible = false;
            this.btnStartExam.Click += new EventHandler(this.btnStartExam_Click);
            this.btnTest.Location = new Point(0xd8, 0x4b);
            this.btnTest.Name = "btnTest";
            this.btnTest.OverrideDefault.Back.Image = Properties.Resources.button_02;
            this.btnTest.OverrideDefault.Border.Color1 = Color.White;
            this.btnTest.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnTest.Size = new Size(0x59, 30);
            this.btnTest.StateCommon.Back.Image = Properties.Resources.button_02;
            this.btnTest.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnTest.StateCommon.Border.Color1 = Color.White;
            this.btnTest.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnTest.StateCommon.Border.Rounding = 3;
            this.btnTest.StateCommon.Content.ShortText.Color1 = Color.White;
            this.btnTest.StateCommon.Content.ShortText.Font = new Font("宋体", 10f);
            this.btnTest.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnTest.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnTest.StatePressed.Back.Image = Properties.Resources.button_02_active;
            this.btnTest.StatePressed.Border.Color1 = Color.White;
            this.btnTest.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnTest.StateTracking.Back.Image = Properties.Resources.button_02_hover;
            this.btnTest.StateTracking.Border.Color1 = Color.White;
            this.btnTest.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnTest.TabIndex = 65;
            this.btnTest.Values.Text = "开始测试";
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.btnTest);
            base.Controls.Add(this.btnBuy);
            base.Controls.Add(this.picImage);
            base.Controls.Add(this.itotalprice);
            base.Controls.Add(this.iretailprice);
            base.Controls.Add(this.kryptonLabel1);
            base.Controls.Add(this.kryptonLabel2);
            base.Controls.Add(this.btnStartExam);
            base.Controls.Add(this.lblCouseName);
            base.Controls.Add(this.btnCancel);
            base.Name = "BuyCourseItem";
            base.Size = new Size(330, 110);
            base.MouseLeave += new EventHandler(this.BuyCourseItem_MouseLeave);
            base.MouseEnter += new EventHandler(this.BuyCourseItem_MouseEnter);
            ((ISupportInitialize)this.picImage).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public BuyCourseItem()
        {
            // Each base.Controls.Add inside InitializeComponent goes through OnControlAdded, so
            // mouse forwarding to the card is already wired when this call returns.
            this.InitializeComponent();
            // The label keeps its designer placeholder text until CourseName is assigned.
            this._courseName = string.Empty;
        }

        private void btnStartExam_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from SelectCourse is shown as an error message, so the click never
                // propagates it.
                if (Program.frmm.SelectCourse(this._courseId) == -2)
                {
                    return;
                }
            }
            catch (Exception exception)
            {
                AppFun.ShowErrorMessage(exception.Message, "出现错误");
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                Program.frmm.SelectCourse(this._courseId);
            }
            catch (Exception exception)
            {
                AppFun.ShowErrorMessage(exception.Message, "出现错误");
            }
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Program.IsOnline)
                {
                    AppFun.ShowErrorMessage("网络离线状态下无法进行购买,请点击底部 ‘网络连接设置’ 设置 在线/离线状态", "提示");
                    return;
                }
                // The course id and name are passed as they stand, so CourseId and CourseName
                // should be assigned before the user can click.
                SerialCode.frmRegister register = new SerialCode.frmRegister(this._courseId, this._courseName);
                if (((register != null) && !register.IsDisposed) && (register.ShowDialog() == DialogResult.OK))
                {
                    // Going through the property rather than the field makes the practice button
                    // replace the buy and test buttons at once.
                    this.HadBuy = 1;
                }
            }
            catch (Exception exception)
            {
                AppFun.ShowErrorMessage(exception.Message, "提示");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CL.BLLClient.CourseHelper helper;
            try
            {
                // Removal goes through CourseHelper only after the user confirms. Subscribers are
                // notified only if the removal returns without throwing; any exception is caught
                // and discarded, so the card stays and no event is raised.
                if (AppFun.ShowQuestionMessage("确定删除课程：" + this._courseName + "?", "提示") == DialogResult.Yes)
                {
                    helper = new CL.BLLClient.CourseHelper();
                    helper.RemoveItemFromMyCourse(this._courseId);
                    if (this.AfterRemoveMyCourseItem != null)
                    {
                        this.AfterRemoveMyCourseItem(this, e);
                    }
                }
            }
            catch
            {
            }
        }

        private void BuyCourseItem_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Bought courses never show the remove label, even inside the my-course panel.
                if (this._hadbuy <= 0)
                {
                    if (this._inMyCoursePanel)
                    {
                        btnCancel.Visible = true;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moving from the card onto one of its children also raises MouseLeave here. The
        /// screen-rectangle test therefore hides the label only when the pointer has really left
        /// the card's bounds.
        /// </summary>
        private void BuyCourseItem_MouseLeave(object sender, EventArgs e)
        {
            Rectangle rectangle;
            try
            {
                if (this.btnCancel.Visible)
                {
                    rectangle = base.RectangleToScreen(base.ClientRectangle);
                    if (!rectangle.Contains(Control.MousePosition))
                    {
                        this.btnCancel.Visible = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hooking each added child, together with its descendants, lets the hover logic above see
        /// movement over child controls.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            this.AttachToControl(e.Control);
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            this.DetachFromControl(e.Control);
            base.OnControlRemoved(e);
        }

        /// <summary>
        /// Subscribes this card to the child's mouse and child-collection events, then recurses, so
        /// controls added later at any depth are hooked through Child_ControlAdded.
        /// </summary>
        private void AttachToControl(Control control)
        {
            control.MouseMove += new MouseEventHandler(this.Child_MouseMove);
            control.MouseEnter += new EventHandler(this.Child_MouseEnter);
            control.MouseLeave += new EventHandler(this.Child_MouseLeave);
            control.ControlAdded += new ControlEventHandler(this.Child_ControlAdded);
            control.ControlRemoved += new ControlEventHandler(this.Child_ControlRemoved);
            this.AttachToChildren(control);
        }

        private void AttachToChildren(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                this.AttachToControl(child);
            }
        }

        /// <summary>
        /// Children are unhooked before the control itself, mirroring the recursion in
        /// AttachToControl.
        /// </summary>
        private void DetachFromControl(Control control)
        {
            this.DetachFromChildren(control);
            control.MouseMove -= new MouseEventHandler(this.Child_MouseMove);
            control.ControlAdded -= new ControlEventHandler(this.Child_ControlAdded);
            control.ControlRemoved -= new ControlEventHandler(this.Child_ControlRemoved);
        }

        private void DetachFromChildren(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                this.DetachFromControl(child);
            }
        }

        private void Child_ControlAdded(object sender, ControlEventArgs e)
        {
            this.AttachToControl(e.Control);
        }

        private void Child_ControlRemoved(object sender, ControlEventArgs e)
        {
            this.DetachFromControl(e.Control);
        }

        /// <summary>
        /// Converts a child-relative position into card coordinates by adding each control's offset
        /// while walking up the parent chain until this card is reached. Example: a point (5, 4)
        /// inside btnTest at (216, 75) becomes (221, 79). The loop relies on the sender being a
        /// descendant of this card.
        /// </summary>
        private void Child_MouseMove(object sender, MouseEventArgs e)
        {
            Point location = e.Location;
            Control control = sender as Control;
            do
            {
                location.Offset(control.Left, control.Top);
                control = control.Parent;
            }
            while (control != this);
            MouseEventArgs args = new MouseEventArgs(e.Button, e.Clicks, location.X, location.Y, e.Delta);
            this.OnMouseMove(args);
        }

        private void Child_MouseEnter(object sender, EventArgs e)
        {
            this.OnMouseEnter(e);
        }

        private void Child_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }

        /// <summary>
        /// Setting this also updates the picture box, which auto-sizes to the image.
        /// </summary>
        [DefaultValue((string)null)]
        public System.Drawing.Image CourseImage
        {
            get
            {
                return _img;
            }
            set
            {
                _img = value;
                this.picImage.Image = _img;
            }
        }
        [DefaultValue(0)]
        public int CourseId
        {
            get
            {
                return this._courseId;
            }
            set
            {
                this._courseId = value;
            }
        }

        [DefaultValue("")]
        public string CourseName
        {
            get
            {
                return this._courseName;
            }
            set
            {
                this._courseName = value;
                this.lblCouseName.Text = this._courseName;
            }
        }

        /// <summary>
        /// 测试权限
        /// </summary>
        [DefaultValue(true)]
        public bool AllowTest
        {
            get
            {
                return _allowtest;
            }
            // Even when test is allowed, the button stays hidden once the course is bought.
            set
            {
                _allowtest = value;
                this.btnTest.Visible = (_allowtest && _hadbuy <= 0);
            }
        }

        /// <summary>
        /// 是否已经购买了课程
        /// </summary>
        [DefaultValue(false)]
        public int HadBuy
        {
            get
            {
               return _hadbuy;
            }
            // btnBuy and btnStartExam share one location, so exactly one of them is visible after
            // each assignment. btnTest follows AllowTest only while unbought.
            set
            {
                _hadbuy = value;
                if (_hadbuy > 0)
                {
                    this.btnStartExam.Visible = true;
                    this.btnBuy.Visible = false;
                    this.btnTest.Visible = false;
                }
                else
                {
                    this.btnBuy.Visible = true;
                    this.btnStartExam.Visible = false;
                    this.btnTest.Visible = _allowtest;
                }
            }
        }

        /// <summary>
        /// 是否显示在MyCoursePanel
        /// </summary>
        [DefaultValue(false)]
        public bool IsShowInMyCoursePanel
        {
            get { return _inMyCoursePanel; }
            set { _inMyCoursePanel = value; }
        }

        [DefaultValue(0)]
        public int TotalPrice
        {
            get
            {
                return this._totalPrice;
            }
            set
            {
                this._totalPrice = value;
                // "F0" prints the integer with no decimals, for example 120 becomes "120".
                this.itotalprice.Text = this._totalPrice.ToString("F0");
            }
        }

        [DefaultValue(0)]
        public int ChapterPrice
        {
            get
            {
                return this._chapterPrice;
            }
            // Only stored; no label in this control shows it.
            set
            {
                this._chapterPrice = value;
            }
        }

        [DefaultValue(0)]
        public int RetailPrice
        {
            get
            {
                return this._retailPrice;
            }
            set
            {
                this._retailPrice = value;
                // The label's designer font is struck out, which marks this as the price being
                // undercut.
                this.iretailprice.Text = this._retailPrice.ToString("F0");
            }
        }
    }
}

/*
 * Lays out a scrollable grid of course tiles from a DataTable and can append a clickable "add
 * course" picture after the last tile. LoadCourseList walks the rows, lets BuildByCourseItem fill
 * or create the tile at each row's position in Controls, hides surplus controls and then adds the
 * picture when asked. It stores the table and flag so RefreshCourseList can repeat the same load.
 * When a tile raises AfterRemoveMyCourseItem, its handler removes the tile, re-lays the visible
 * controls by position, decrements the tile count and appends the picture again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Data;
using CL.Utility;
using CL.BLLClient;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 购买课程面板
    /// </summary>
    public partial class BuyCoursePanel : UserControl
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public BuyCoursePanel()
        {
            InitializeComponent();
            // Matches the DefaultValue(3) declared on ColumnCount.
            _colCount = 3;
        }
        #endregion

        #region 字段

        /// <summary>
        /// Number of tiles built by the last load, minus any removed since; GetAddCourseLocation
        /// uses it to put the add picture in the next free slot.
        /// </summary>
        private int _itemcount = 0;

        /// <summary>
        /// 栏数
        /// </summary>
        private int _colCount;
        /// <summary>
        /// Kept with the flag below so RefreshCourseList can rerun LoadCourseList with the same
        /// arguments.
        /// </summary>
        private DataTable _tblCourseList;
        private bool _isShowInMyCourse;
        /// <summary>
        /// Created lazily by BuildAddCourseItem and reused after that, so its event handlers are
        /// attached only once.
        /// </summary>
        private PictureBox picAddCourse;
        #endregion

        #region 控件属性

        /// <summary>
        /// 栏数
        /// </summary>
        [System.ComponentModel.DefaultValue(3)]
        public int ColumnCount
        {
            get { return _colCount; }
            // Used as the divisor in every row/column calculation, so it must be at least 1.
            set { _colCount = value; }
        }

        /// <summary>
        /// 课程数
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int CourseCount
        {
            get { return _itemcount; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 加载课程列表
        /// </summary>
        /// <param name="tblCourseList">课程列表</param>
        /// <param name="isShowInMyCourse">是否显示在"我的课程"列</param>
        public void LoadCourseList(DataTable tblCourseList, bool isShowInMyCourse)
        {
            // The picture is taken out first so Controls indices 0..n line up with row indices,
            // because BuildByCourseItem finds reusable tiles by index.
            if (picAddCourse != null && this.Controls.Contains(picAddCourse))
            {
                this.Controls.Remove(picAddCourse);
            }
            // Holds the index of the last row handled; it stays -1 for an empty table, so the
            // hiding loop below hides every control.
            int j = -1;
            _itemcount = 0;
            foreach (DataRow row in tblCourseList.Rows)
            {
                Image img = null;
                if (row["CourseImage"] != DBNull.Value)
                {
                    img = TypeConvert.BytetoImage((byte[])row["CourseImage"]);
                }
                else
                {
                    // Next(0, 5) excludes 5, so this picks one of five resource images named
                    // course0 to course4.
                    Random ran = new Random();
                    int RandKey = ran.Next(0, 5);
                    img = (Image)Properties.Resources.ResourceManager.GetObject("course" + RandKey);
                    // Writes the course name onto the chosen resource image itself.
                    DrawImageText(img, TypeConvert.ToString(row["CourseName"]));
                }
                // The pre-increment gives each row a zero-based index equal to its position, e.g.
                // the fourth row gets 3, which is row 1, column 0 with three columns.
                BuyCourseItem item = BuildByCourseItem(TypeConvert.ToInt(row["CourseId"]), TypeConvert.ToString(row["CourseName"]), img, TypeConvert.ToInt(row["RetailPrice"]), TypeConvert.ToInt(row["FactPrice"]), TypeConvert.ToInt(row["HadBuy"]), TypeConvert.ToBool(row["AllowTest"]), ++j);
                if (item != null)
                {
                    item.IsShowInMyCoursePanel = isShowInMyCourse;
                    // Only tiles that were returned are counted.
                    _itemcount++;
                }
            }
            // Controls beyond the last used index are hidden rather than removed so later loads
            // can reuse them; with 5 controls and 3 rows (j = 2), indices 4 and 3 are hidden.
            int count = this.Controls.Count - 1;
            while (count > j)
            {
                this.Controls[count].Visible = false;
                count--;
            }
            if (isShowInMyCourse)
            {
                // Added after all tiles so it ends up at the end of Controls.
                BuildAddCourseItem();
            }
            _tblCourseList = tblCourseList;
            _isShowInMyCourse = isShowInMyCourse;
        }

        public void RefreshCourseList()
        {
            if (_tblCourseList != null)
            {
                LoadCourseList(_tblCourseList, _isShowInMyCourse);
            }
        }
        #endregion

        #region 辅助方法

        /// <summary>
        /// 创建课程选项
        /// </summary>
        /// <param name="courseId"></param>
        /// <param name="courseName"></param>
        /// <param name="courseImage"></param>
        /// <param name="retailprice"></param>
        /// <param name="factprice"></param>
        /// <param name="hadbuy"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private BuyCourseItem BuildByCourseItem(int courseId, string courseName, Image courseImage, int retailprice, int factprice, int hadbuy, bool allowTest, int index)
        {
            BuyCourseItem item = null;
            bool isNewItem = false;
            // Reuses the control already at this index; the as cast yields null when that control
            // is not a BuyCourseItem.
            if (this.Controls.Count > index)
            {
                item = this.Controls[index] as BuyCourseItem;
            }
            else
            {
                item = new BuyCourseItem();
                isNewItem = true;
            }
            item.CourseId = courseId;
            item.CourseName = courseName;
            item.CourseImage = courseImage;
            item.RetailPrice = retailprice;
            item.TotalPrice = factprice;
            item.HadBuy = hadbuy;
            item.AllowTest = allowTest;
            int rowIndex = index / _colCount;
            int colIndex = index % _colCount;
            // In single-column mode a tile stretches to the panel width; otherwise every tile is
            // 330 pixels wide.
            if (_colCount == 1)
            {
                item.Width = this.Width;
            }
            else
            {
                item.Width = 330;
            }
            // Subtracting the current scroll offsets keeps the grid anchored to the top of the content
            // when the panel has been scrolled. With three columns, index 4 gives row 1, column 1,
            // so x = 10 + 1 * (330 + 5) = 345 before the offset is subtracted.
            item.Location = new Point(10 + colIndex * (item.Width + 5) - this.HorizontalScroll.Value, 10 + rowIndex * (item.Height + 10) - this.VerticalScroll.Value);
            // New tiles get the removal handler here, once; reused tiles already have it and only
            // need to be shown again.
            if (isNewItem)
            {
                this.Controls.Add(item);
                item.AfterRemoveMyCourseItem += new EventHandler(ctl_AfterRemoveMyCourseItem);
            }
            else
            {
                item.Visible = true;
            }
            return item;
        }

        /// <summary>
        /// Recomputes positions from each control's index in Controls, so hidden controls still
        /// take up a slot. Unlike BuildByCourseItem, the scroll offsets are not subtracted. Any
        /// exception is swallowed.
        /// </summary>
        void ctl_AfterRemoveMyCourseItem(object sender, EventArgs e)
        {
            try
            {
                BuyCourseItem item = sender as BuyCourseItem;
                if (item == null)
                {
                    return;
                }
                // Removed so the add picture is not laid out as if it were a tile.
                if (picAddCourse != null && this.Controls.Contains(picAddCourse))
                {
                    this.Controls.Remove(picAddCourse);
                }
                this.Controls.Remove(item);
                int index = 0;
                int colIndex;
                int rowIndex;
                while (index < this.Controls.Count)
                {
                    if (this.Controls[index].Visible)
                    {
                        Control ctl = this.Controls[index];
                        rowIndex = index / _colCount;
                        colIndex = index % _colCount;
                        if (_colCount == 1)
                        {
                            ctl.Width = this.Width;
                        }
                        else
                        {
                            ctl.Width = 330;
                        }
                        ctl.Location = new Point(10 + colIndex * (ctl.Width + 5), 10 + rowIndex * (ctl.Height + 10));
                    }
                    index++;
                }
                // The count is reduced before BuildAddCourseItem so the picture moves into the
                // slot just freed.
                _itemcount--;
                BuildAddCourseItem();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 画文字
        /// </summary>
        /// <param name="img"></param>
        /// <param name="cellText"></param>
        private void DrawImageText(Image img, string cellText)
        {
            // Fits the text into the image minus a border and a 29-pixel band at the bottom. The
            // font starts at 14 points bold and shrinks by 2 until the whole string fits. The loop
            // goes 14, 12, 10, 8, then 6, where it stops because 6 is below 8.
            StringFormat sf = new StringFormat(StringFormatFlags.NoClip);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // Only the flags are copied, so measuring ignores the centered alignment; alignment
            // does not change how many characters fit.
            StringFormat sf2 = new StringFormat(sf.FormatFlags);
            int width = (int)(img.Width - 4);
            int height = (int)(img.Height - 29);
            int charCount = 0;
            Font f = new Font("宋体", 14, FontStyle.Bold);
            int linesFitted = 0;
            // Draws straight onto the passed image, which is changed in place; the Graphics is
            // disposed in the finally block.
            Graphics g = System.Drawing.Graphics.FromImage(img);
            try
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                //////////参数:let the text fit into the height
                g.MeasureString(cellText, f, new SizeF(width, height), sf2, out charCount, out linesFitted);
                while (charCount < cellText.Length && f.Size >= 8)
                {
                    f = new Font(f.FontFamily, f.Size - 2, FontStyle.Bold);
                    g.MeasureString(cellText, f, new SizeF(width, height), sf2, out charCount, out linesFitted);
                }
                sf.FormatFlags = sf2.FormatFlags;
                // The drawing rectangle starts at (2, 4) and is 5 pixels taller than the measured
                // area.
                g.DrawString(cellText, f, new System.Drawing.SolidBrush(System.Drawing.Color.White), new RectangleF(2, 4, width, height + 5), sf);
                g.Flush();
            }
            finally
            {
                if (g != null)
                    ((IDisposable)g).Dispose();
            }
        }
        #endregion

        #region 添加课程相关的 类级变量与方法

        /// <summary>
        /// 添加课程事件
        /// </summary>
        public event EventHandler AddCourse;

        /// <summary>
        /// 生成添加课程面板
        /// </summary>
        void BuildAddCourseItem()
        {
            // The location set during creation is always replaced by GetAddCourseLocation below.
            if (picAddCourse == null)
            {
                picAddCourse = new PictureBox();
                picAddCourse.BackColor = Color.Transparent;
                picAddCourse.Cursor = Cursors.Hand;
                picAddCourse.Image = Resources.addcourse0;
                picAddCourse.Location = new Point(26, 23);
                picAddCourse.Name = "picAddCourse";
                picAddCourse.Size = new Size(111, 111);
                picAddCourse.TabStop = false;
                picAddCourse.MouseLeave += new EventHandler(picAddCourse_MouseLeave);
                picAddCourse.Click += new EventHandler(picAddCourse_Click);
                picAddCourse.MouseEnter += new EventHandler(picAddCourse_MouseEnter);
                picAddCourse.MouseDown += new MouseEventHandler(picAddCourse_MouseDown);
                picAddCourse.MouseUp += new MouseEventHandler(picAddCourse_MouseUp);
            }
            picAddCourse.Location = GetAddCourseLocation();
            picAddCourse.Visible = true;
            this.Controls.Add(picAddCourse);
        }

        /// <summary>
        /// 获取添加课程面板的位置
        /// </summary>
        /// <returns></returns>
        private Point GetAddCourseLocation()
        {
            // Puts the picture in the slot after the last tile. With three columns and four tiles,
            // that is row 1, column 1, or x = 10 + 1 * 335 = 345.
            int count = _itemcount;
            int rowIndex = count / _colCount;
            int colIndex = count % _colCount;
            int width = 0;
            if (_colCount == 1)
            {
                width = this.Width;
            }
            else
            {
                width = 330;
            }
            // With no tiles the picture sits at the origin, and Controls[0] is never read for a
            // row height.
            if (count == 0)
            {
                return new Point(10, 10);
            }
            return new Point(10 + colIndex * (width + 5), 10 + rowIndex * (this.Controls[0].Height + 10));
        }

        #endregion

        #region 添加课程相关的 事件

        /// <summary>
        /// Raised with the panel as sender, not the picture box.
        /// </summary>
        void picAddCourse_Click(object sender, EventArgs e)
        {
            if (AddCourse != null)
            {
                AddCourse(this, e);
            }
        }

        /// <summary>
        /// The hover image is addcourse2, the normal image is addcourse0 and the pressed image is
        /// addcourse1.
        /// </summary>
        void picAddCourse_MouseEnter(object sender, EventArgs e)
        {
            picAddCourse.Image = Resources.addcourse2;
        }


        void picAddCourse_MouseLeave(object sender, EventArgs e)
        {
            picAddCourse.Image = Resources.addcourse0;
        }

        /// <summary>
        /// Goes back to the hover image because the pointer is still over the picture when the
        /// button is released.
        /// </summary>
        void picAddCourse_MouseUp(object sender, MouseEventArgs e)
        {
            picAddCourse.Image = Resources.addcourse2;
        }

        void picAddCourse_MouseDown(object sender, MouseEventArgs e)
        {
            picAddCourse.Image = Resources.addcourse1;
        }
        #endregion
    }
}

/*
 * A scrollable Krypton panel that stacks SubjectShowItem controls vertically, filling each from a
 * database row fetched through a CourseHelper. The items are kept in alList in display order and
 * also live in Controls. AddSubjectItem and AddTitleItem reuse controls left over after Clear
 * before creating new ones, so the code relies on the first alList.Count entries of Controls
 * matching alList. RedrawItemList places visible items top to bottom, starting at the negative
 * scroll offset. It runs when an item resizes while _redraw is set, after font changes, and when
 * Redraw is set to true. Display settings held on the panel are copied to each item as it loads or
 * when the setting changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Entity;
using CL.DBUtility;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// that a subject list
    /// </summary>
    public partial class SubjectList : KryptonPanel
    {
        /// <summary>
        /// This e a subject list
        /// </summary>
        public SubjectList()
        {
            this._redraw = true;
            this.isfirstShow = true;

            InitializeComponent();
            // AutoScroll supplies the VerticalScroll value that RedrawItemList subtracts when
            // placing items.
            this.AutoScroll = true;

            this.StateCommon.Color1 = Color.White;//修改背景色
            this.StateCommon.Color2 = Color.White;

            alList = new SubjectCollection();

            tblSubject = new DataTable();
            this.tblSubject.Columns.Add("ID", typeof(int));
            this.tblSubject.Columns.Add("Type", typeof(int));
            this.tblSubject.Columns.Add("Question", typeof(long));

            // User painting with double buffering lets the panel paint in one buffered pass while
            // many child items are being moved.
            this.SetStyle(ControlStyles.UserPaint
                    | ControlStyles.AllPaintingInWmPaint
                    | ControlStyles.DoubleBuffer, true);

            this.UpdateStyles();
        }

        /// <summary>
        /// list
        /// </summary>
        private SubjectCollection alList;

        /// <summary>
        /// dt subject  
        /// </summary>
        private DataTable tblSubject;

        /// <summary>
        /// list
        /// </summary>
        /// <returns></returns>
        public SubjectCollection Items
        {
            get
            {
                return alList;
            }
        }

        /// <summary>
        /// Rows returns the same collection object as Items, so changes made through either one
        /// affect the list this panel lays out.
        /// </summary>
        public SubjectCollection Rows
        {
            get
            {
                return alList;
            }
        }

        /// <summary>
        /// 按当前滚动位置重新排版
        /// </summary>
        public void ShowScroll()
        {
            this.PerformLayout();
        }

        /// <summary>
        /// clear all items
        /// </summary>
        public void Clear(bool jusetSetFlag)
        {
            // Turning _redraw off stops the Resize events raised while items are hidden or moved
            // from starting a full reflow for each item; it is turned back on at the end.
            this._redraw = false;
            foreach(Control c in this.Controls)
            {
                if(c is SubjectShowItem)
                {
                    SubjectShowItem subjectItem = c as SubjectShowItem;
                    subjectItem.Redraw = false;
                    // With the flag set, items are only marked NeedClear and stay visible until
                    // ClearNeedClearItems hides them. Otherwise they are hidden at once and parked
                    // at Top -1000. In both cases the controls stay in Controls, to be reused by
                    // the Add methods, which reset NeedClear.
                    if (jusetSetFlag)
                    {
                        subjectItem.NeedClear = true;
                    }
                    else
                    {
                        subjectItem.Visible = false;
                        subjectItem.Top = -1000;
                    }
                    subjectItem.Redraw = true;
                }
                else
                {
                    c.Visible = false;
                    c.Top = 0;
                }
            }
            this.alList.Clear();
            this.tblSubject.Clear();
            // The scroll value is checked and set a second time if the first assignment did not
            // leave it at 0, so the next layout starts from y = 0.
            this.VerticalScroll.Value = 0;
            if (this.VerticalScroll.Value != 0)
            {
                this.VerticalScroll.Value = 0;
            }
            this._redraw = true;
        }

        /// <summary>
        /// 清除需要清除的题目
        /// </summary>
        public void ClearNeedClearItems()
        {
            // Marked items are only hidden here. They stay in Controls with NeedClear still set
            // until an Add method reuses them.
            foreach (Control c in this.Controls)
            {
                if (c is SubjectShowItem)
                {
                    if (((SubjectShowItem)c).NeedClear)
                    {
                        c.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// 为主观题目设置主观题的显示模式
        /// </summary>
        public void SetSubjectViewMode()
        {
            // The panel default is changed so items loaded later through LoadSubjectInfo get
            // AfterIfRight. Every SubjectShowItem already in Controls is also updated, including
            // hidden ones.
            this._showtime = SubjectShowTime.AfterIfRight;
            foreach (Control c in this.Controls)
            {
                if (c is SubjectShowItem)
                {
                    SubjectShowItem item = c as SubjectShowItem;
                    item.ShowTime = SubjectShowTime.AfterIfRight;
                }
            }
        }

        /// <summary>
        /// 重绘试题列表
        /// </summary>
        /// <param name="calcItemHeigth">是否计算试题高度</param>
        public void RedrawItemList(bool calcItemHeigth)
        {
            this.Invalidate();
            // Child coordinates are relative to the visible area, so layout starts at minus the
            // scroll offset. For example, scrolled 200 with item heights 100 and 80, the tops
            // become -200 and -95, and the next item would go at -10.
            int calcY = -this.VerticalScroll.Value;//计算当前Y坐标
            // The 10 pixels leave 5 on each side, matching the X of 5 given to new items. A
            // further 15 is taken when the scrollbar shows, so a 600-wide panel gives items 575.
            int newWidth = this.Width - 10;//计算新宽度
            if (this.VerticalScroll.Visible)
            {
                newWidth -= 15;
            }
            for (int i = 0; i < this.alList.Count; i++)
            {
                // The loop stops at the first hidden item, so any items after it keep their
                // current positions.
                if (!alList[i].Visible)
                {
                    break;
                }
                if (calcItemHeigth)//计算试题高度
                {
                    alList[i].CalcDefaultHeight();
                }
                // Changing Width raises the item's Resize event, which re-enters this method
                // through newItem_Resize while _redraw is true. The inequality checks let that
                // nested pass find nothing left to change for items already placed.
                if (alList[i].Top != calcY)//修改试题Y坐标
                {
                    alList[i].Top = calcY;
                }
                //修改试题宽度
                if (alList[i].Width != newWidth)
                {
                    alList[i].Width = newWidth;
                }
                // Each item is followed by a 5-pixel gap.
                calcY = calcY + alList[i].Height + 5;
            }
        }

        /// <summary>
        /// 增加题目
        /// </summary>
        public SubjectShowItem AddSubjectItem(int subjectId, int index)
        {
            // Uses an empty answer and turns single mode off.
            return AddSubjectItem(subjectId, index, string.Empty, false);
        }

        /// <summary>
        /// 增加题目
        /// </summary>
        public SubjectShowItem AddSubjectItem(int subjectId, int index, string myAnswer, bool isSingleMode)
        {

            SubjectShowItem newItem = null;

            bool addCtrl = true;
            // The control at position alList.Count is taken for reuse. Its answer display and
            // clear mark are reset before it is refilled.
            if (alList.Count < this.Controls.Count)//如果列表被占满，则创建新题目
            {
                newItem = this.Controls[alList.Count] as SubjectShowItem;
                newItem.ShowAnswer = false;
                newItem.NeedClear = false;
                addCtrl = false;
            }
            else
            {
                // A new control starts off screen at y -300 and is anchored left and right, so it
                // stretches with the panel until RedrawItemList places it.
                newItem = new SubjectShowItem();
                newItem.Width = this.Width - 10;
                newItem.Location = new Point(5, -300);
                newItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                newItem.Resize += new EventHandler(newItem_Resize);
            }
            // Drawing is held off while properties are assigned. LoadSubjectInfo turns Redraw back
            // on at its end, but not when the subject row is missing, which is why Redraw is
            // checked again below.
            newItem.Redraw = false;
            // Index is one-based for display: index 0 gives Index 1 and Name ITEM0.
            newItem.Index = index + 1;
            newItem.Name = "ITEM" + index.ToString();
            newItem.ForeColor = Program.SubjectForeColor;
            newItem.SubjectBackColor = Program.SubjectBackColor;
            newItem.Font = Program.SubjectFont;
            newItem.TabIndex = 0;
            // LoadSubjectInfo resets MyAnswer to empty, so the caller's answer has to be assigned
            // after this call.
            LoadSubjectInfo(newItem, subjectId);
            newItem.ShowSingleMode = isSingleMode;
            newItem.MyAnswer = myAnswer;
            alList.Add(newItem);

            if (addCtrl)
            {
                this.Controls.Add(newItem);
                newItem.Resize += new EventHandler(newItem_Resize);
            }
            else
            {
                newItem.Visible = true;
            }
            if (!newItem.Redraw)
            {
                newItem.Redraw = true;
            }
            newItem.LayoutSubjectToForm(true);
            return newItem;
        }

        #region add title

        /// <summary>
        /// 增加标题栏
        /// </summary>
        public SubjectShowItem AddTitleItem(string caption)
        {

            // Title rows get SubjectId 0 and SubjectType -1. ShowAnswer skips them because of that
            // type, and ReloadSuject returns null for id 0. Font, colors and Index are not
            // assigned here, so a reused control keeps the values it had.
            SubjectShowItem newItem = null;

            bool addCtrl = true;
            if (alList.Count < this.Controls.Count)//如果列表被占满，则创建新题目
            {
                newItem = this.Controls[alList.Count] as SubjectShowItem;
                newItem.ShowAnswer = false;
                newItem.NeedClear = false;
                addCtrl = false;
            }
            else
            {
                newItem = new SubjectShowItem();
                newItem.Width = this.Width - 10;
                newItem.Location = new Point(5, -300);
                newItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            }
            newItem.SubjectId = 0;
            newItem.MyAnswer = string.Empty;
            newItem.SubjectType = (SubjectType)(-1);
            newItem.Title = caption;
            alList.Add(newItem);

            newItem.LayoutSubjectToForm(addCtrl);
            if (addCtrl)
            {
                this.Controls.Add(newItem);
                newItem.Resize += new EventHandler(newItem_Resize);
            }
            else
            {
                newItem.Visible = true;
            }
            return newItem;
        }
        #endregion

        /// <summary>
        /// 刷新题目字体及颜色
        /// </summary>
        public void RefreshSubjectFont()
        {
            // Reapplies Program's global font and colors to every listed item, then recomputes
            // heights and positions.
            if (alList == null)
            {
                return;
            }
            foreach (SubjectShowItem item in this.alList)
            {
                item.ForeColor = Program.SubjectForeColor;
                item.SubjectBackColor = Program.SubjectBackColor;
                item.Font = Program.SubjectFont;
                item.LayoutSubjectToForm(false);
            }
            this.RedrawItemList(true);
        }

        /// <summary>
        /// Set through dalCourseHelper, or created by LoadSubjectInfo on first use if nothing was
        /// set. Browsable(false) keeps the property out of the designer's property grid.
        /// </summary>
        private CourseHelper dalHelper;

        [System.ComponentModel.Browsable(false)]
        public CourseHelper dalCourseHelper
        {
            get
            {
                return dalHelper;
            }
            set
            {
                dalHelper = value;
            }
        }

        /// <summary>
        /// 装入单个试题的信息
        /// </summary>
        /// <param name="subjectItem">题目控件</param>
        /// <param name="subjectId">题号</param>
        private void LoadSubjectInfo(SubjectShowItem subjectItem, int subjectId)
        {
            // Only the first returned row is used.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            DataTable dt1 = dalHelper.LoadSubjuectInfo(subjectId);

            // With no row, the item becomes a placeholder of type -1 with a fixed title. Its other
            // fields and its Redraw state are left as they were.
            if (0 == dt1.Rows.Count)
            {
                subjectItem.SubjectType = (SubjectType)(-1);
                subjectItem.Title = "(subject missing)";
                return;
            }
            subjectItem.Redraw = false;
            DataRow dr = dt1.Rows[0];

            subjectItem.SubjectId = subjectId;
            subjectItem.MyAnswer = string.Empty;
            // Text columns go through VariableHelper.DecryptToString before assignment, while
            // numeric and boolean columns are read directly through TypeConvert.
            subjectItem.Answer = VariableHelper.DecryptToString(CL.Utility.TypeConvert.ToString(dr["Answer"]));
            subjectItem.AnswerCount = CL.Utility.TypeConvert.ToInt(dr["SelectCount"]);
            subjectItem.Question = VariableHelper.DecryptToString(CL.Utility.TypeConvert.ToString(dr["Question"]));
            subjectItem.ShowAnswer = _showanswer;
            subjectItem.ShowTime = _showtime;
            // The remember and collect flags are read only in these two modes. In other modes a
            // reused control keeps its previous values.
            if (this._showtime == SubjectShowTime.NoShowAnalysis || this._showtime == SubjectShowTime.AfterIfRight)
            {
                subjectItem.RememberSubject = CL.Utility.TypeConvert.ToBool(dr["RememberSubject"]);
                subjectItem.CollectSubject = CL.Utility.TypeConvert.ToBool(dr["CollectSubject"]);
            }
            subjectItem.Description = VariableHelper.DecryptToString(CL.Utility.TypeConvert.ToString(dr["Description"]));
            // The personal note comes from a separate helper call, not from the subject row.
            subjectItem.MyNoteText = dalHelper.GetSubjectMyNotetext(subjectId);
            subjectItem.SubjectType = (SubjectType)CL.Utility.TypeConvert.ToInt(dr["STID"]);
            subjectItem.Title = VariableHelper.DecryptToString(CL.Utility.TypeConvert.ToString(dr["Stitle"]));
            // The title is the type's default name; the raw Answer column value is never shown.
            subjectItem.SubjectTypeTitle = AppFun.GetSubjectTypeName(subjectItem.SubjectType);
            subjectItem.SubjectScore = CL.Utility.TypeConvert.ToDecimal(dr["FScore"]);
            // A stored score of 0 is replaced by the default score for the subject's type.
            if (subjectItem.SubjectScore == 0)
            {
                subjectItem.SubjectScore = AppFun.GetSubjectDefaultScore(subjectItem.SubjectType);
            }
            subjectItem.Redraw = true;
        }

        /// <summary>
        /// 刷新指定ID的题目
        /// </summary>
        public SubjectShowItem ReloadSuject(int subjectId)
        {
            SubjectShowItem oldItem = null;
            // Id 0 is rejected because title rows carry that id. Only the first matching item is
            // reloaded and repainted, and null means no match. Heights are not recomputed here.
            if (subjectId == 0)
                return null;
            foreach (SubjectShowItem item in this.alList)
            {
                if (item.SubjectId != subjectId)
                    continue;
                LoadSubjectInfo(item, subjectId);
                item.Invalidate();
                oldItem = item;
                break;
            }
            return oldItem;
        }

        /// <summary>
        /// 寻找指定ID的题目
        /// </summary>
        public SubjectShowItem FindSubject(int subjectId)
        {
            SubjectShowItem oldItem = null;
            // Returns the first match or null. Passing 0 can return a title row, since
            // AddTitleItem sets SubjectId 0.
            foreach (SubjectShowItem item in this.alList)
            {
                if (item.SubjectId != subjectId)
                    continue;
                oldItem = item;
                break;
            }
            return oldItem;
        }


        void newItem_Resize(object sender, EventArgs e)
        {
            // Reflows positions without recomputing heights. Nothing happens while _redraw is off,
            // that is, during Clear or after Redraw is set to false.
            if (!_redraw)
                return;
            RedrawItemList(false);
        }

        


        private bool _showanswer = false;//显示答案

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowAnswer
        {
            get { return _showanswer; }
            // Items of type -1 (title rows and missing-subject placeholders) are skipped. Items
            // loaded later take _showanswer in LoadSubjectInfo.
            set
            {
                _showanswer = value;
                foreach (SubjectShowItem item in this.alList)
                {
                    if (item.SubjectType != (SubjectType)(-1))
                        item.ShowAnswer = value;
                }
            }
        }

        private SubjectShowTime _showtime = SubjectShowTime.NoShowAnalysis;
        [System.ComponentModel.DefaultValue(SubjectShowTime.NoShowAnalysis)]
        public SubjectShowTime ShowTime
        {
            get { return _showtime; }
            // Only the stored value changes here. Existing items are not updated; the value
            // reaches items loaded afterwards through LoadSubjectInfo.
            set { _showtime = value; }
        }

        private EventHandler mouseClickItem;
        public event EventHandler MouseClickItem
        {
            add
            {
                // Handlers are kept in the backing field by combining and removing delegates, as
                // the default event accessors would do.
                this.mouseClickItem = (EventHandler)Delegate.Combine(this.mouseClickItem, value);
            }
            remove
            {
                this.mouseClickItem = (EventHandler)Delegate.Remove(this.mouseClickItem, value);
            }
        }

        #region remove item

        private AfterRemoveItemHandler afterRemoveItem;
        public event AfterRemoveItemHandler AfterRemoveItem
        {
            add
            {
                this.afterRemoveItem = (AfterRemoveItemHandler)Delegate.Combine(this.afterRemoveItem, value);
            }
            remove
            {
                this.afterRemoveItem = (AfterRemoveItemHandler)Delegate.Remove(this.afterRemoveItem, value);
            }
        }

         /// <summary>
        /// 移除题目
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItem(int index)
        {
            // Calls the full overload with both flags set to true.
            RemoveItem(index, true, true);
        }

        /// <summary>
        /// 移除题目
        /// </summary>
        /// <param name="index"></param>
        public void RemoveItem(int index, bool SelectNextAfterDelete, bool DeleteFile)
        {
            // index is used at once as a position in Controls and in alList. For example, with 4
            // controls and index 1, controls 3 and 2 each take the location of the one before.
            // Control 1 is then removed, so the later items close the gap. Removing the last
            // control moves nothing.
            int i = index;//被操作的试题编号
            bool shift = i < this.Controls.Count - 1;
            //如果结尾题目被删除前试题
            if (i == this.Controls.Count - 1)
            {
                // When the last control is removed, i is stepped back one. The shift loop is
                // skipped in that case anyway, because shift is false.
                i--;
            }
            //记录被操作的试题指针
            Control tempCtrl;
            tempCtrl = this.Controls[index];
            //当存在被操作题目时
            if (shift)
            {
                int j = this.Controls.Count - 1;//循环最大变量
                //将后面的题目往前移动
                while (j > i)
                {
                    this.Controls[j].Location = this.Controls[j - 1].Location;
                    j--;
                }
            }

            this.Controls.Remove(tempCtrl);
            this.alList.RemoveAt(index);
        }
        #endregion


        #region 放大缩小字体

        /// <summary>
        /// 放大字体
        /// </summary>
        public void ZoomIn()
        {
            float cf;
            // The size grows in steps of 2 and is capped at 20: 19 becomes 21, which is clamped to
            // 20. Any size above 20 returns unchanged.
            if (this.Font.Size > 20)
            {
                return;
            }
            cf = this.Font.Size + 2;
            if (cf > 20)
            {
                cf = 20;
            }
            this.Font = new Font(this.Font.FontFamily, cf);
            if(alList!=null)
            {
                foreach(SubjectShowItem c in this.alList)
                {
                    // The panel's font replaces Program.SubjectFont on every item until
                    // RefreshSubjectFont runs again.
                    c.Font = this.Font;
                    c.LayoutSubjectToForm(false);
                }
            }
            this.RedrawItemList(true);
        }

        /// <summary>
        /// 缩小字体
        /// </summary>
        public void ZoomOut()
        {
            float cf;
            // The size shrinks in steps of 2 with a floor of 9: 10 becomes 8, which is raised to
            // 9. Any size below 9 returns unchanged.
            if (this.Font.Size < 9)
            {
                return;
            }
            cf = this.Font.Size - 2;
            if (cf < 9)
            {
                cf = 9;
            }
            this.Font = new Font(this.Font.FontFamily, cf);
            if (alList != null)
            {
                foreach (SubjectShowItem c in this.alList)
                {
                    c.Font = this.Font;
                    c.LayoutSubjectToForm(false);
                }
            }
            this.RedrawItemList(true);
        }

        #endregion





        private bool isfirstShow=true;

        /// <summary>
        /// 设置是否允许重绘。允许重绘时，将及时的修改试题项的大小及位置
        /// </summary>
        public bool Redraw
        {
            get { return _redraw; }
            // Setting true immediately recomputes heights and positions. Setting false only stops
            // Resize-driven reflow; direct calls to RedrawItemList still lay out items.
            set 
            {
                _redraw = value; 
                if (value == true)
                    RedrawItemList(true);
            }
        }

        /// <summary>
        /// The constructor sets this to true. Clear turns it off while it works.
        /// </summary>
        private bool _redraw;//是否允许重绘
    }
}

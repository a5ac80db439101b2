/*
 * Runs question-bank maintenance for the community panel. On first load it fills the DataList grid
 * with community subjects and adds a "selected" flag column, then replays a left click on the
 * subject-type tree's current node. Selecting a grid row passes the current Ebbinghaus helper's
 * package string through LoadSubject and LoadCurrentSubject. These reset the grid, load the
 * subjects into ctSubject, show the next one and refresh the toolbar icons. ActivateEbbinghaus
 * records a Right result, then redraws the grid and status panel. SetMyAnnalysis writes the user's
 * note HTML into an editable browser that always ends up holding a hidden "aad" anchor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TALVITOR.Utility;
using TALVITOR.DBUtility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.Entity;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 说明：题库维护
    /// </summary>
    public partial class CommunityPanel : UserControl
    {


        #region 事件
        private void CommunityPanel_Load(object sender, EventArgs e)
        {
            // The grid is filled only while it has no data source, so later loads of the control
            // keep the list and its selection.
            if (DataList.DataSource == null)
            {
                DataTable dt = myCourseHelper.LoadCommunitySubjectList(0, Filter.Text.Trim()).Tables[0];

                // The table from the helper gets an extra boolean "selected" column here;
                // ReDrawDataGrid removes it again.
                dt.Columns.Add("selected", typeof(bool));

                DataList.DataSource = dt;

                // A left click on the selected tree node is simulated with a null sender, so the
                // node's click handler runs as if the user had clicked it.
                TreeNodeMouseClickEventArgs ee = new TreeNodeMouseClickEventArgs(ctSubjectType.SelectedNode, MouseButtons.Left, 1, 0, 0);

                ctSubjectType_NodeMouseClick(null, ee);

            }

        }

        /// <summary>
        /// 加载科目列表
        /// </summary>
        /// <param name="encodeHelperObjectStr"></param>
        private void LoadSubject(string encodeHelperObjectStr, bool autoPinUpAdd = true)
        {

            // BreakEvents is static, so clearing it here affects every CommunityPanel instance.
            BreakEvents = false;

            ShowCount = 0;

            AutoPinUpAdd = autoPinUpAdd;

            LoadCurrentSubject(encodeHelperObjectStr);

        }

        private void LoadCurrentSubject(string encodeHelperObjectStr)
        {
            // Nothing is loaded until a grid row is selected.
            if (DataList.SelectedRows.Count == 0)
            {
                return;
            }

            AppFun.InitDataGridView(DataList);

            ctSubject.LoadSubjects(encodeHelperObjectStr);

            // The count is set to 0 before ShowNext. A value of 0 never triggers the lazy lookup
            // in the ShowCount getter, which only runs on -1.
            this.ShowCount = 0;

            this.ShowNext();

            this.LoadToolInfo();

        }


        int WrongSubjectViewIndex = 0;

        private void LoadToolInfo()
        {

            // Next and previous arrows are hidden at the end and start of the loaded subjects.
            pbLast.Visible = !ctSubject.IsLastSubject();

            pbPre.Visible = !ctSubject.IsFirstSubject();

            MySubject sub = ctSubject.CurrentSubject;

            this.pbBookMark.Visible = sub != null;

            if (sub != null)
            {
                chkRemember.Checked = sub.IsRemember;

                chkCollectCancel.Checked = sub.IsCollectSubject;

                if (ckSelBasket.Checked)
                {
                    // Because of the enclosing check, this always passes true and marks the shown
                    // subject as selected.
                    ProcessSelectedChaged(sub.sID, ckSelBasket.Checked);
                }

                this.pbBookMark.Visible = !AppConfig.PrintNoMark;

                if (pbBookMark.Visible)
                {

                    if (sub.IsMarked)
                    {
                        pbBookMark.Image = Properties.Resources.bookmark;

                    }
                    else
                    {
                        pbBookMark.Image = Properties.Resources.bookmark_off;

                    }
                }

                // All five icons are shown only when a tree node is selected and carries a Tag. If
                // no subject is current, only the bookmark is hidden and the other icons keep
                // their state.
                pbBookMark.Visible = this.pbRate.Visible = pbCollect.Visible = pbEdit.Visible = pbRemember.Visible = ((ctSubjectType.SelectedNode != null) && (ctSubjectType.SelectedNode.Tag != null));
            }
        }

        void InitShowCount()
        {
            ShowCount = 0;
        }

        #endregion


        #region 私有事件



        public static bool BreakEvents { get; set; }

        /// <summary>
        /// 获取当前要开始考的试题条目数
        /// </summary>
        public int ShowCount
        {
            get
            {
                // -1 means "not yet computed": the count is fetched from the paper rule once and
                // then cached. Any value set through the setter, including 0, is returned as is.
                if (AppInfo.PaperRule != null && _showCount == -1)
                {

                    _showCount = myCourseHelper.GetExamSubjectCount(AppInfo.PaperRule);
                }

                return _showCount;
            }

            set
            {
                _showCount = value;
            }
        }

        private int _showCount = -1;

        #endregion

        #region "公共方法"

        /// <summary>
        /// 打印
        /// </summary>
        public void DoPrint()
        {
            // Printing reuses the search string that ctSubject last loaded rather than building a
            // new one.
            ctSubject.PrintSubjects(ctSubject.LastSearchHelperObjectStr);
        }
        #endregion

       

        #region 控件事件

      

        private void pbSearch_Click(object sender, EventArgs e)
        {

        }

        private void ckSelBasket_CheckedChanged(object sender, EventArgs e)
        {



        }

        /// <summary>
        /// 是否退出面板
        /// </summary>
        public bool SheetExit { get; set; }

        public void OnRetuenMain()
        {
        }

        private void SetExamRemartStatus(DataTable dt)
        {

            foreach (DataRow dr in dt.Rows)
            {

                // Rows whose id converts to zero or less are skipped.
                int id = TypeConvert.ToInt(dr["s_id"]);

                if (id > 0)
                    DoCancelRememberSubject(id);
            }

        }

      


        private void DataList_SelectionChanged(object sender, EventArgs e)
        {

            DataGridView grid = sender as DataGridView;

            if (grid.SelectedRows.Count == 0)
                return;

            // The course is resolved from the login user's profession code and course id under the
            // ShowSubject search type.
            Course course = myCourseHelper.GetCourse(myCourseHelper.GetCategoryId(AppInfo.LoginUser.ProfessionCode,
                AppInfo.LoginUser.CourseId, (int)SearchType.ShowSubject), false);

            // Selecting the first row rebuilds the tree with only the course's node and passes
            // false for auto pin-up add; any other row keeps the tree and passes true.
            bool iconFilter = grid.SelectedRows[0].Index == 0;

            if (iconFilter)
            {
                ctSubjectType.Nodes.Clear();

                ctSubjectType.Nodes.Add(course.TreeNode);
            }

            LoadSubject(CurrentEbHelper.ToPackageString(), !iconFilter);
        }

        /// <summary>
        /// 艾宾浩斯录入
        /// </summary>
        public void ActivateEbbinghaus()
        {

            CurrentEbHelper.EbResult = ExamResult.Right;

            ProcessEbbinghaus();

            ReDrawDataGrid();

            ReDrawStatusPanel();



        }

        /// <summary>
        /// 当前艾宾浩斯数据
        /// </summary>
        public EbbinghausHelper CurrentEbHelper { get; set; }

        /// <summary>
        /// 刷新点工具栏和记忆总数
        /// </summary>
        public void ReDrawStatusPanel()
        {
            BookToolMgr.CalcRelatedCountAsync();

            the_ToolPanel.ReDrawCount();
        }

        /// <summary>
        /// 刷新选择框集合
        /// </summary>
        public void ReDrawDataGrid()
        {

            // Without an Ebbinghaus helper, the grid is left untouched.
            if (CurrentEbHelper == null)
                return;

            DataTable dt = (DataTable)DataList.DataSource;

            // The "selected" column added on load is dropped before the grid is re-initialised,
            // and the same table is then rebound without it.
            if (dt != null && dt.Columns.Contains("selected"))
                dt.Columns.Remove("selected");

            AppFun.InitDataGridView(DataList);

            if (dt != null)
            {


                DataList.DataSource = dt;
            }
        }

        /// <summary>
        /// 判断是否艾宾浩斯
        /// </summary>
        /// <returns></returns>
        public bool IsEbbinghausType()
        {
            // The helper's own conversion to bool decides the answer once a helper exists.
            return (CurrentEbHelper != null) && (bool)CurrentEbHelper;
        }

        #endregion


        private void DataList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {


            DataGridView dataGridView = sender as DataGridView;

            // D3 pads to at least three digits: row index 0 gives "001", and index 1234 gives
            // "1235".
            string strRowNumber = string.Format("{0:D3}", e.RowIndex + 1);
            Color RowNumberColor = dataGridView.RowHeadersDefaultCellStyle.ForeColor;
            // Rows narrower than 35 pixels get 8-point text; others get 12-point.
            Font font = e.RowBounds.Width < 35 ? new Font("Courier New", 8) : new Font("Courier New", 12);

            // The row-header font is updated only while painting the first row, and only when it
            // differs from the chosen font.
            if (strRowNumber == "001")
            {


                if (!dataGridView.RowHeadersDefaultCellStyle.Font.Equals(font))
                {
                    dataGridView.RowHeadersDefaultCellStyle.Font = font;

                }


            }


            // The number is drawn right-aligned and vertically centred, 2 pixels in from the
            // header's top-left corner.
            RectangleF headerBounds = new RectangleF(e.RowBounds.Left, e.RowBounds.Top,
             dataGridView.RowHeadersWidth, e.RowBounds.Height);
            //按照原来表头的样式，在画重新画一遍
            TextRenderer.DrawText(e.Graphics, strRowNumber, font,
               new Rectangle((int)headerBounds.X + 2, (int)headerBounds.Y + 2,
               (int)headerBounds.Width, (int)headerBounds.Height), RowNumberColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);

        }



        /// <summary>
        /// 我的笔记
        /// </summary>
        /// <param name="s"></param>
        public void SetMyAnnalysis(MySubject s)
        {
            if (s == null)
                return;
            else
            {
                // The browser's Tag keeps the id of the subject whose note is shown.
                ctAnnalysis.Tag = s.sID;
            }

            DataTable dtAn = myCourseHelper.LoadSubjectMyAnnalysisByUserId(s.sID, AppInfo.LoginUser.StuNumber).Tables[0];
            // Only the first note row for this subject and student is used.
            if (dtAn.Rows.Count > 0)
            {
                //如果已经动于我的笔记栏找到当前的所要见解结果
                string subjectAnHtml = TypeConvert.ToString(dtAn.Rows[0]["sa_html"]);
                ctAnnalysis.Document.OpenNew(true);
                ctAnnalysis.Document.Write(subjectAnHtml);
                // A blank block as tall as the browser control is appended below the note.
                ctAnnalysis.Document.Write("<div style='height:" + (ctAnnalysis.Height) + "px;'>&nbsp;</div>");
                ctAnnalysis.Document.ContentEditable = true;
                
                //检查没有设计aad.onclick属性，则加入
                bool ok = false;
                // The existing links are searched for an anchor with id "aad"; if none is found,
                // one is written.
                foreach (HtmlElement ele in this.ctAnnalysis.Document.Links)
                {
                    if (ele.GetAttribute("id") == "aad")
                    {
                        ok = true; break;
                    }
                }
                // The anchor is written into the open document, after what was written through
                // Document.Write above.
                if (!ok) this.ctAnnalysis.Document.Write("<a id=\"aad\" style='DISPLAY:none;'></a>");
            }
            else  //如果不是加入aad节点用于保存当前的所要见解结果
            {
                // With no saved note, a GB2312 page holding only the hidden "aad" anchor is
                // written instead.
                string s1 = "<html><head><META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=GB2312\"><meta http-equiv=\"Content-Type\" content=\"text-html;charset=GB2312\"></head><body><a id=\"aad\" style='DISPLAY:none;'></a></body></html>";
                ctAnnalysis.Document.OpenNew(true);
                ctAnnalysis.Document.Write(s1);
                ctAnnalysis.Document.Write("<div style='height:" + (ctAnnalysis.Height) + "px;'>&nbsp;</div>");
                ctAnnalysis.Document.ContentEditable = true;
            }
        }

      
    }
}

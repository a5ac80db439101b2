/*
 * Displays a course outline as a tree and shows the content of the selected entry in the embedded
 * browser. LoadOutlineList queries the outline rows, filtered by the stored District setting when
 * the course has district data, and fills the tree from them. Selecting the first node raises
 * AfterSelect, which calls LoadOutlineText to fetch and show that entry. The same table, keyed by
 * Id, drives previous/next paging by Code order. Zoom, print and full-screen act on the browser,
 * and each toolbar link swaps its icon from its Tag on mouse events.
 */
using CL.BLLClient;
using CL.DBUtility;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.DAL;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 教材大纲页面
    /// </summary>
    public partial class CourseOutlinePanel : UserControl
    {
        #region fields...
        /// <summary>
        /// 业务客户端
        /// </summary>
        CourseHelper dalHelper;

        /// <summary>
        /// 目录维度数据
        /// </summary>
        DataTable tblOutline;

        /// <summary>
        /// Set only by LoadOutlineList; CourseId exposes it read-only, and the district dialog
        /// handler passes it back in to reload.
        /// </summary>
        private int _courseid = 0;
        /// <summary>
        /// 教材ID
        /// </summary>
        public int CourseId
        {
            get { return _courseid; }
        }

        /// <summary>
        /// Course type from the last LoadOutlineList call. At 0, LoadOutlineText shows only rows
        /// marked free, and MovePage may add an ID=-1 filter that blocks paging.
        /// </summary>
        private int _courseType = -1;

        /// <summary>
        /// Browser zoom percent. It starts at 100 and moves in steps of 10 between 50 and 150.
        /// </summary>
        private int zoomRate; //缩放比例

        /// <summary>
        /// Non-null exactly while the panel is full-screen; it holds the container to return the
        /// panel to.
        /// </summary>
        private Control ctlParent = null; //父控件
        private Point location_bak = Point.Empty; //全屏时记录上级控件位置，以便还原时调用
        private Size size_bak = Size.Empty; //全屏时记录上级控件大小，以便还原时调用
        #endregion

        #region Methods

        #region Public Methods...
        /// <summary>
        /// 构造函数
        /// </summary>
        public CourseOutlinePanel()
        {
            // The designer tree starts with two placeholder nodes. They stay until LoadOutlineList
            // clears them.
            InitializeComponent();
            zoomRate = 100;
            size_bak = Size.Empty;
            location_bak = Point.Empty;
            _courseType = -1;
        }

        /// <summary>
        /// 装载教材大纲目录
        /// </summary>
        public void LoadOutlineList(int courseId, int courseType)
        {
            string districtId;
            string condition;

            // LoadOutlineText and MovePage also use this helper and table, so LoadOutlineList must
            // run before either one.
            if (dalHelper == null)
                dalHelper = new CourseHelper();

            _courseid = courseId;
            _courseType = courseType;
            tlOutline.CourseType = courseType;

            // An empty condition means no district filter is appended to the outline query.
            condition = string.Empty;
            //如果教材没有建立地域目录数据，隐藏地域目录选择模块
            if (!dalHelper.ExistDistrictInCourseOutline(courseId))
            {
                //将区域目录隐藏并自动调整到左上角
                tlOutline.Height = panLeft.Height - tlOutline.Top;
                panDistrict.Visible = false;
            }
            else
            {
                // Empty setting: districtId becomes "-1", matching rows with no district or "-1".
                // "-1": no filter, so every district shows. Other code, e.g. "A1": rows with no
                // district or "A1". Single quotes are doubled inside the SQL literal.
                districtId = CusSettingHelper.GetSettingValue("District");  //获取当前区域编码
                if (districtId.Length == 0)
                {
                    districtId = "-1";
                    condition = " AND (District IS NULL OR District='" + districtId.Replace("'", "''") + "')";
                }
                else if (districtId != "-1")
                    condition = " AND (District IS NULL OR District='" + districtId.Replace("'", "''") + "')";

                //显示区域目录模块
                panDistrict.Visible = true;
                // Shrinks the tree so it ends at the top of the now-visible district strip instead
                // of covering it.
                tlOutline.Height = panDistrict.Top - tlOutline.Top;

                lblDistrict.Text = "当前选择区域 ：" + districtId;
                lblDistrict.Tag = districtId;
            }

            // Clearing before FillTreeNode stops nodes from a previous course or district from
            // mixing with the new ones.
            tblOutline = dalHelper.LoadCourseOutlineList(courseId, condition);
            if (tlOutline.Nodes.Count > 0)
                tlOutline.Nodes.Clear();

            tlOutline.FillTreeNode(null, tblOutline, "", "Code", "Name", "Id", false, true);
            // The Id key lets MovePage find the selected row with Rows.Find, using the node Tag.
            tblOutline.PrimaryKey = new DataColumn[] { tblOutline.Columns["Id"] };
            if (tlOutline.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, which loads this node's content. If
                // there are no nodes, the browser is blanked.
                tlOutline.SelectedNode = tlOutline.Nodes[0];
                tlOutline.Nodes[0].Expand();
            }
            else
                wb.Navigate(string.Empty);
        }

        /// <summary>
        /// 装载摘要文本
        /// </summary>
        /// <param name="node"></param>
        public void LoadOutlineText(TreeNode node)
        {
            string condition;
            DataTable dtChapter;
            DataRow drChapter;
            int contentType;

            condition = string.Empty;
            // The node Tag holds the row Id. Course type 0 also requires the free flag, so a
            // non-free entry returns no rows and is treated as empty.
            condition = "Id=" + TypeConvert.ToInt(node.Tag).ToString();
            //电子教材只读取可试用内容
            if (_courseType == 0)
                condition = condition + " AND IsFree=" + dalHelper.GetBooleanValueInSql(true);

            dtChapter = dalHelper.LoadCourseOutlineData(condition + " ORDER BY Id");
            // Only a leaf gets the "no content" message. A parent node with no row of its own just
            // shows a blank page.
            if (dtChapter.Rows.Count <= 0)
            {
                wb.Navigate(string.Empty);
                if (node.Nodes.Count == 0)
                    AppFun.ShowErrorMessage("当前章节暂无内容！", "提示");
                return;
            }

            drChapter = dtChapter.Rows[0];
            contentType = TypeConvert.ToInt(drChapter["ContentType"]);
            // ContentType 0 stores an encrypted URL to open. 1 stores plain text turned into HTML
            // by BuildHtml. Any other value stores ready HTML. Only the first row is used.
            if (contentType == 0)
                wb.Navigate(VariableHelper.DecryptToString(drChapter["Url"]));
            else if (contentType == 1)
                wb.DocumentText = BuildHtml(VariableHelper.DecryptToString(drChapter["Content"]));
            else
                wb.DocumentText = VariableHelper.DecryptToString(drChapter["Content"]);
        }

        /// <summary>
        /// 构造html文本
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string BuildHtml(string text)
        {
            // Both the "[html]" marker and CRLF line breaks become <br>. Example: "a\r\nb[html]c"
            // gives "a<br>b<br>c".
            text = text.Replace("[html]", "<br>");
            text = text.Replace("\r\n", "<br>");
            return text;
        }

        #endregion Public Methods

        #region Private Methods...
        /// <summary>
        /// 选中不同的章节获取获取相应文本资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Any failure in loading is shown as a message, so a bad entry does not escape the
                // event.
                LoadOutlineText(e.Node);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "选中不同的章节获取获取相应文本资源异常！");
            }
        }

        /// <summary>
        /// 放大摘要资源字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Raises zoom by 10 and stops at 150. From 140 it goes to 150, and later clicks do
                // nothing. Errors from Zoom are swallowed.
                if (zoomRate >= 150) return;
                zoomRate += 10;
                wb.Zoom(zoomRate);
            }
            catch { }
        }

        /// <summary>
        /// 缩小摘要资源字体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // Lowers zoom by 10 and stops at 50. From 60 it goes to 50 and then stays there.
                if (zoomRate <= 50) return;
                zoomRate -= 10;
                wb.Zoom(zoomRate);
            }
            catch { }
        }

        /// <summary>
        /// 全屏点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnScreen_Click(object sender, EventArgs e)
        {
            Form frm;

            // A non-null ctlParent means full-screen is on, so this branch undoes it. The browser
            // regains the tree's width offset before the panel goes back to its saved container,
            // position and size.
            if (ctlParent != null)
            {
                //还原到原有位置，显示左侧目录树面板
                panLeft.Visible = true;
                wb.Left += panLeft.Width;
                wb.Width -= panLeft.Width;
                // Adding the panel to another Controls collection takes it out of the form it was
                // moved to.
                ctlParent.Controls.Add(this);
                this.Location = location_bak;
                this.Size = size_bak;
                ctlParent = null;
                this.BringToFront();

                btnScreen.Text = "全屏";
                btnScreen.Tag = "btnscreen";
                btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.screen;
            }
            else
            {
                //隐藏左侧目录树面板，摘要阅读框铺满主窗口
                if ((this.ParentForm as BaseMainForm).WindowState != FormWindowState.Maximized)
                    (this.ParentForm as BaseMainForm).WindowState = FormWindowState.Maximized;

                // Saves position, size and container before the move, so the restore branch can
                // put them back exactly.
                location_bak = this.Location; //备份当前位置坐标
                size_bak = this.Size;
                ctlParent = this.Parent;
                frm = this.ParentForm;

                wb.Width += panLeft.Width;
                wb.Left -= panLeft.Width;
                panLeft.Visible = false;
                // Moves the panel from its container onto the form itself and sizes it to the
                // form, so it covers the whole window.
                frm.Controls.Add(this);
                this.Location = new Point(0, 0);
                this.Size = frm.Size;
                this.BringToFront();

                btnScreen.Text = "退出全屏";
                // Changing the Tag makes SetButtonImage load the "cancelscreen" image set from now
                // on.
                btnScreen.Tag = "cancelscreen";
                btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.cancelscreen;
            }
        }

        /// <summary>
        /// 窗口加载函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KnowledgeNewPanel_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// 选择区域切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                TALVITOR.ExamClient.Subject.frmSelectDistrict frm = new TALVITOR.ExamClient.Subject.frmSelectDistrict(true);
                if (!frm.IsDisposed)
                {
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // Reloads with the same course so the District setting is read again and
                        // the tree is rebuilt.
                        LoadOutlineList(_courseid, _courseType);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// 跳转页面
        /// </summary>
        /// <param name="next"></param>
        private void MovePage(bool next)
        {
            int index;
            DataRow dr;
            string drId = "";
            string condit;
            DataRow[] drChapter;
            System.Windows.Forms.TreeNode itemNode;

            try
            {
                if (tlOutline.SelectedNode != null)
                {
                    // Nothing selected means there is no place to page from.
                    index = TypeConvert.ToInt(tlOutline.SelectedNode.Tag);
                }
                else
                {
                    return;
                }
                // Uses the Id primary key set in LoadOutlineList. Rows missing from the table stop
                // the move.
                dr = tblOutline.Rows.Find(index);

                if (dr == null)
                    return;
                drId = TypeConvert.ToString(dr["Code"]);
                // Compute runs over the whole outline table, not the tree. For next it takes the
                // smallest Code above the current one; otherwise the largest Code below it. Rows
                // with CourseType 0 are never candidates. Under course type 0 with no logged-in
                // user, the extra "ID=-1" filter normally leaves no match, so the move stops.
                // Example: with codes 0101, 0102 and 0103 and 0102 selected, next gives 0103 and
                // previous gives 0101.
                condit = TypeConvert.ToString(tblOutline.Compute((next ? "MIN(" : "MAX(") + "Code)",
                    "Code" + (next ? ">" : "<") + "'" + drId.Replace("'", "''") + "' AND CourseType<>0" +
                    (_courseType == 0 && LoginInformation.LoginUserId <= 0 ? " AND ID=-1" : "")));

                // An empty result means no row passed the filter: already at the first or last
                // entry, or paging is blocked.
                if (condit.Length <= 0)
                    return;

                // Takes the first row with the target Code. Setting its tree node as selected
                // raises AfterSelect, which loads that entry. If no node is found, the selection
                // stays where it was.
                drChapter = tblOutline.Select("Code='" + condit.Replace("'", "''") + "'");
                itemNode = tlOutline.FindTreeNode(drChapter[0]["Id"].ToString());
                if (itemNode != null)
                    tlOutline.SelectedNode = itemNode;
            }
            catch { }
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // Both paging links share MovePage. The flag picks direction, and errors inside are
            // swallowed.
            MovePage(true);
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrePage_Click(object sender, EventArgs e)
        {
            MovePage(false);
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                wb.ShowPrintDialog(string.Empty);
            }
            catch { }
        }

        /// <summary>
        /// 鼠标进入改变图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        /// <summary>
        /// 鼠标离开改变图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 0);
        }

        /// <summary>
        /// 鼠标按下改变图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 2);
        }

        /// <summary>
        /// 鼠标抬起改变图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        /// <summary>
        /// 设置按钮改变图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="status"></param>
        private void SetButtonImage(object sender, int status)
        {
            string name;
            Image image;
            try
            {
                KryptonLinkLabel ctl = sender as KryptonLinkLabel;
                if (ctl != null)
                {
                    // The Tag names the resource image set, and an empty Tag leaves the icon as it
                    // is.
                    name = TypeConvert.ToString(ctl.Tag);
                    if (name.Length == 0)
                        return;

                    // Status 0 uses the base name, 1 adds "_hover" and 2 adds "_down". Example:
                    // Tag "btnprint" on mouse down looks up "btnprint_down".
                    if (status == 1)
                        name += "_hover";
                    else if (status == 2)
                        name += "_down";
                    image = TALVITOR.ExamClient.Properties.Resources.ResourceManager.GetObject(name) as Image;
                    // A name with no matching image resource keeps the current icon.
                    if(image!=null)
                        ctl.Values.Image = image;
                }
            }
            catch { }
        }
        #endregion Private Methods

        #endregion
    }
}

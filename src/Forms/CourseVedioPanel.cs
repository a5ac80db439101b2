/*
 * A course-lesson browser control: a tree of lessons on the left, and the selected lesson's
 * content shown in an embedded browser on the right. LoadVedioList must run first. It creates the
 * data helper, stores the course id and type, and may add a district filter. It then fills the
 * tree from tblVedio and keys that table by Id. Selecting a tree node raises AfterSelect, which
 * calls LoadVedioText to fetch and show that lesson. The previous/next links walk tblVedio by Id
 * through MovePage and select the neighbouring node, which in turn loads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DBUtility;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 课程视频浏览面板
    /// </summary>
    public class CourseVedioPanel : UserControl
    {
        /// <summary>
        /// Created lazily by LoadVedioList; LoadVedioText and the district reload depend on it, so
        /// LoadVedioList has to be called before any node is selected.
        /// </summary>
        private CourseHelper dalHelper;

        /// <summary>
        /// 保存课程树集合，DataTable不需要释放
        /// </summary>
        private DataTable tblVedio;
        /// <summary>
        /// 课程id
        /// </summary>
        public int CourseId
        {
            get
            {
                return _courseid;
            }
        }
        /// <summary>
        /// 课程id
        /// </summary>
        private int _courseid;
        /// <summary>
        /// Stays -1 until LoadVedioList runs; a value of 0 makes LoadVedioText drop rows flagged
        /// Hide, and makes MovePage skip Hide=0 rows when no user is logged in.
        /// </summary>
        private int _courseType;
        /// <summary>
        /// 网页内容放大倍率
        /// </summary>
        private int zoomRate;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 加载视频列表
        /// </summary>
        public void LoadVedioList(int courseId,int courseType)
        {
            string districtId;
            string where;
            // The helper is made once and reused on later reloads, such as after a district
            // change.
            if (dalHelper == null)
            {
                dalHelper = new CourseHelper();
            }
            this._courseid = courseId;
            _courseType = courseType;
            tlVedio.CourseType = courseType;
            where = string.Empty;
            // District filtering applies only when the course has district-specific videos. An
            // empty setting becomes "0", which adds no filter, but the panel is still shown,
            // labelled with 0.
            if (dalHelper.ExistDistrictInCourseVedio(courseId))
            {
                districtId = Convert.ToString(CusSettingHelper.GetSettingValue(SoftCustomSettingInfo.WebMainDistrictId));//计算机上传的省
                if (districtId.Length == 0)
                {
                    districtId = "0";
                }
                if (districtId != "0")
                {
                    where = " and DistrictId='" + districtId.Replace("'", "''") + "'";
                }
                panDistrict.Visible = true;
                // The tree is shortened so that it ends at the top of the visible district panel;
                // in the other branch it extends to the bottom of panLeft.
                tlVedio.Height = panDistrict.Top - tlVedio.Top;
                lblDistrict.Text = "考试地区：" + districtId;//考试地区
                lblDistrict.Tag = districtId;
            }
            else//如果课程没有该地区的视频则隐藏“考试地区”面板
            {
                tlVedio.Height = panLeft.Height - tlVedio.Top;
                panDistrict.Visible = false;
            }
            // An empty where loads every lesson of the course.
            tblVedio = dalHelper.LoadCourseVedioList(courseId, where);
            if (tlVedio.Nodes.Count > 0)
            {
                // This also removes the two placeholder nodes that InitializeComponent adds.
                tlVedio.Nodes.Clear();
            }
            tlVedio.FillTreeNode(null, tblVedio, "", "content", "Name", ComColumnId.Id, false, true);
            DataColumn[] paraKeys = new DataColumn[] { tblVedio.Columns[ComColumnId.Id] };
            // The key is set after filling so that MovePage can look rows up by the Id stored in a
            // node's Tag.
            tblVedio.PrimaryKey = paraKeys;
            if (tlVedio.Nodes.Count > 0)
            {
                // Setting SelectedNode raises AfterSelect, so the first node's content loads
                // immediately; an empty tree blanks the browser instead.
                tlVedio.SelectedNode = tlVedio.Nodes[0];
                tlVedio.Nodes[0].Expand();
            }
            else
            {
                this.wb.Navigate(string.Empty);
            }
        }

        /// <summary>
        /// 加载课程视频的内容
        /// </summary>
        public void LoadVedioText(TreeNode node)
        {
            // The node's Tag holds a row Id; the content rows are that row's children, ordered by
            // Id, and only the first is shown.
            string where = string.Empty;
            where += "ParentId=" + TypeConvert.ToInt(node.Tag);
            if (_courseType == 0)
            {
                where += " and Hide<>" + dalHelper.GetBooleanValueInSql(true);
            }
            DataTable tbl = dalHelper.LoadCourseVedioData(where + " order by " + ComColumnId.Id);
            if (tbl.Rows.Count <= 0)
            {
                this.wb.Navigate(string.Empty);
                // The message appears only for a leaf node, so a chapter with children but no
                // content just shows an empty page.
                if (node.Nodes.Count == 0)
                {
                    AppFun.ShowErrorMessage("没有找到该课程视频的内容", "Soft_CourseVideo_NoContent");
                }
                return;
            }
            DataRow row = tbl.Rows[0];
            int Type;
            Type = TypeConvert.ToInt(row[ComColumnId.QuestionsType]) - 10;//课程的题目从10起算，10对应0（文件课程），11对应1（视频课程）
            string text;
            // Example: QuestionsType 11 gives 1, and the decrypted content becomes an embed
            // source; 10 gives 0, and the content is navigated to; 12 or any other value renders
            // HtmlContent as HTML.
            if (Type == 1)
            {
                text = VariableHelper.DecryptToString(row["content"]);
                // Empty content leaves whatever page was already displayed.
                if (text.Length > 0)
                {
                    this.wb.DocumentText = "<html><body style=\"margin:0\"><embed width=\"100%\" height=\"100%\" src=\"" + text + "\"></embed></body></html>";
                }
            }
            else if (Type == 0)
            {
                this.wb.Navigate(VariableHelper.DecryptToString(row["content"]));
            }
            else
            {
                this.wb.DocumentText = VariableHelper.DecryptToString(row["HtmlContent"]);
            }
        }

        /// <summary>
        /// 构建课堂的网页
        /// </summary>
        private string BuildHtml(string text)
        {
            // The replacement is case-sensitive, so lowercase <img or <embed tags stay as they
            // are.
            text = text.Replace("<IMG", "<DIV");
            text = text.Replace("<EMBED", "<DIV");
            return text;
        }
       
        #region 事件处理
        private void tlChapter_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Exceptions are shown as a message instead of escaping the tree's event handler.
                this.LoadVedioText(e.Node);
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, "Soft_CourseVideo_DisplayError");//提示课程视频显示失败
            }
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        public CourseVedioPanel()
        {
            // -1 matches the tree's designer-set CourseType until LoadVedioList assigns a real
            // type.
            this._courseType = -1;
            this.InitializeComponent();
            this.zoomRate = 100;
        }

        private void lnkZoomout_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // This link raises the zoom: at 140 a click gives 150, and further clicks do
                // nothing.
                if (this.zoomRate >= 150)
                {
                    return;
                }
                this.zoomRate += 10;
                this.wb.Zoom(this.zoomRate);
            }
            catch
            {
            }
        }

        private void lnkZoomin_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                // This link lowers the zoom: at 60 a click gives 50, and further clicks do
                // nothing.
                if (this.zoomRate <= 50)
                {
                    return;
                }
                this.zoomRate -= 10;
                this.wb.Zoom(this.zoomRate);
            }
            catch
            {
            }
        }

        private void lnkChangeDistrict_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                frmSelectDistrict frmSelectDistrict = new frmSelectDistrict(true);
                // The dialog may have disposed itself during construction; in that case nothing is
                // shown.
                if (frmSelectDistrict.IsDisposed)
                {
                    return;
                }
                if (frmSelectDistrict.ShowDialog() == DialogResult.OK)
                {
                    // Reloading with the stored id and type re-reads the district setting and
                    // rebuilds the tree.
                    LoadVedioList(this._courseid, this._courseType);
                }
            }
            catch
            {
            }
        }

        private void MovePage(bool next)
        {
            int index;
            DataRow row;
            string id;
            DataRow[] rows;
            TreeNode node;
            try
            {
                if (this.tlVedio.SelectedNode == null)
                {
                    return;
                }
                index = TypeConvert.ToInt(this.tlVedio.SelectedNode.Tag);
                // Rows.Find depends on the primary key that LoadVedioList set.
                row = this.tblVedio.Rows.Find(index);
                if (row == null)
                {
                    return;
                }
                id = TypeConvert.ToString(row[ComColumnId.Id]);
                // Finds the neighbouring lesson by Id: Min of larger Ids for next, Max of smaller
                // Ids for previous; with no neighbour the result is empty and the move stops.
                // ParentId>0 keeps top-level chapter rows out of the walk.
                id = TypeConvert.ToString(tblVedio.Compute((next ? "Min(" : "Max(") + ComColumnId.Id + ")", ComColumnId.Id + (next ? ">" : "<") + "'" + id + "' and " + ComColumnId.ParentId + ">0" + (this._courseType == 0 && LoginInformation.LoginUserId <= 0 ? " and Hide=0" : "")));
                // Example: with Ids 5, 7 and 9 and the current Id 7, next gives 9; at 9, next
                // yields nothing and the selection stays.
                if (id.Length <= 0)
                {
                    return;
                }
                rows = this.tblVedio.Select(ComColumnId.Id + "='" + id + "'");
                node = this.tlVedio.FindTreeNode(rows[0]["id"].ToString());
                if (node != null)
                {
                    // Setting the node raises AfterSelect, which loads the lesson; a row with no
                    // tree node leaves the selection unchanged.
                    this.tlVedio.SelectedNode = node;
                }
            }
            catch
            {
            }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            this.MovePage(true);
        }

        private void btnPrePage_Click(object sender, EventArgs e)
        {
            this.MovePage(false);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.wb.ShowPrintDialog(string.Empty);
            }
            catch
            {
            }
        }

        private void lnkBack_MouseEnter(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        private void lnkBack_MouseLeave(object sender, EventArgs e)
        {
            this.SetButtonImage(sender, 0);
        }

        private void lnkBack_MouseDown(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 2);
        }

        private void lnkBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.SetButtonImage(sender, 1);
        }

        /// <summary>
        /// The link's Tag is the base resource name. Status 0 uses it as it is, 1 (hover) appends
        /// "-1" and 2 (pressed) appends "-2"; for example "btngo" on hover becomes "btngo-1". A
        /// missing resource keeps the current image.
        /// </summary>
        private void SetButtonImage(object sender, int status)
        {
            string str;
            Image image;
            try
            {
                KryptonLinkLabel lnkBtn = sender as KryptonLinkLabel;
                if (lnkBtn == null)
                {
                    return;
                }
                str = TypeConvert.ToString(lnkBtn.Tag);
                if (str.Length == 0)
                {
                    return;
                }
                if (status == 1)
                {
                    str += "-1";
                }
                else if (status == 2)
                {
                    str += "-2";
                }
                image = Resources.ResourceManager.GetObject(str) as Image;
                if (image != null)
                {
                    lnkBtn.Values.Image = image;
                }
            }
            catch
            {
            }
        }
        #endregion


        #region 自动生成的代码
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1, so disposing it releases the image list as well.
            if (disposing)
            {
                
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a left panel holding the title, the tree and the district bar, a top
        /// bar with previous/next links, and the browser filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CourseVedioPanel));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("在线视频");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("文件课程");
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.tlVedio = new CLTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.btnNextPage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.btnPrePage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panSplit = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.wb = new MyBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.tlVedio);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(230, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.panLeft.TabIndex = 5;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(230, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panLeftTitle.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.panLeftTitle.TabIndex = 9;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 9;
            this.kryptonLabel1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonLabel1.Values.Image")));
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.Location = new System.Drawing.Point(30, 14);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(66, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "课程视频";
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.Size = new System.Drawing.Size(230, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(249, 249, 249);
            this.panDistrict.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding5;
            this.panDistrict.TabIndex = 27;
            this.panDistrict.Visible = false;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(15, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(62, 175, 243);
            this.lblDistrictCaption.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrictCaption.TabIndex = 16;
            this.lblDistrictCaption.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(38, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(54, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDistrict.TabIndex = 17;
            this.lblDistrict.Values.Text = "地区字段";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(146, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.FromArgb(111, 122, 144);
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkChangeDistrict.TabIndex = 18;
            this.lnkChangeDistrict.Values.Text = "更换地区";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // tlVedio
            // 
            this.tlVedio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tlVedio.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlVedio.CourseType = -1;
            this.tlVedio.FullRowSelect = true;
            this.tlVedio.HideSelection = false;
            this.tlVedio.ImageIndex = 0;
            this.tlVedio.ImageList = this.imageList1;
            this.tlVedio.ItemHeight = 23;
            this.tlVedio.Location = new System.Drawing.Point(0, 40);
            this.tlVedio.Name = "tlVedio";
            treeNode1.Name = "在线视频";
            treeNode1.Text = "在线视频";
            treeNode2.Name = "文件课程";
            treeNode2.Text = "文件课程";
            this.tlVedio.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tlVedio.SelectedImageIndex = 0;
            this.tlVedio.Size = new System.Drawing.Size(228, 462);
            this.tlVedio.StateImageList = this.imageList1;
            this.tlVedio.TabIndex = 3;
            this.tlVedio.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "btn_play.png");
            this.imageList1.Images.SetKeyName(1, "btn_stop.png");
            this.imageList1.Images.SetKeyName(2, "btn_pause.png");
            this.imageList1.Images.SetKeyName(3, "htm.png");
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.kryptonBorderEdge3);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.btnNextPage);
            this.panSubClass.Controls.Add(this.btnPrePage);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(232, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(686, 41);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.FromArgb(237, 242, 246);
            this.panSubClass.TabIndex = 6;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(686, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(686, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(180, 214, 241);
            // 
            // btnNextPage
            // 
            this.btnNextPage.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnNextPage.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnNextPage.LinkVisited = true;
            this.btnNextPage.Location = new System.Drawing.Point(77, 5);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnNextPage.Size = new System.Drawing.Size(65, 30);
            this.btnNextPage.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.btnNextPage.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9F);
            this.btnNextPage.TabIndex = 58;
            this.btnNextPage.Tag = "btngo";
            this.btnNextPage.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btngo;
            this.btnNextPage.Values.Text = "下一页";
            this.btnNextPage.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.btnNextPage.LinkClicked += new System.EventHandler(this.btnNextPage_Click);
            this.btnNextPage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.btnNextPage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.btnNextPage.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // btnPrePage
            // 
            this.btnPrePage.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnPrePage.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnPrePage.LinkVisited = true;
            this.btnPrePage.Location = new System.Drawing.Point(6, 5);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.OverrideFocus.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.btnPrePage.Size = new System.Drawing.Size(65, 30);
            this.btnPrePage.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(63, 100, 127);
            this.btnPrePage.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 9F);
            this.btnPrePage.TabIndex = 57;
            this.btnPrePage.Tag = "btnback";
            this.btnPrePage.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnback;
            this.btnPrePage.Values.Text = "上一页";
            this.btnPrePage.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.btnPrePage.LinkClicked += new System.EventHandler(this.btnPrePage_Click);
            this.btnPrePage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.btnPrePage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            this.btnPrePage.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            // 
            // panSplit
            // 
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Location = new System.Drawing.Point(230, 0);
            this.panSplit.Name = "panSplit";
            this.panSplit.Size = new System.Drawing.Size(2, 536);
            this.panSplit.StateCommon.Color1 = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.Color2 = System.Drawing.Color.FromArgb(230, 230, 230);
            this.panSplit.StateCommon.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.panSplit.TabIndex = 34;
            // 
            // wb
            // 
            this.wb.AllowWebBrowserDrop = false;
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.IsWebBrowserContextMenuEnabled = false;
            this.wb.Location = new System.Drawing.Point(232, 41);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.ScriptErrorsSuppressed = true;
            this.wb.Size = new System.Drawing.Size(686, 495);
            this.wb.TabIndex = 35;
            this.wb.WebBrowserShortcutsEnabled = false;
            // 
            // CourseVedioPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panSplit);
            this.Controls.Add(this.panLeft);
            this.Name = "CourseVedioPanel";
            this.Size = new System.Drawing.Size(918, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private CLTreeView tlVedio;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        private ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSplit;
        private MyBrowser wb;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel btnNextPage;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel btnPrePage;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrictCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;

    }
}

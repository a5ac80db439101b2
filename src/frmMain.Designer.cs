namespace TALVITOR.ExamClient
{
    partial class frmMain
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panHome = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buyCoursePanel = new TALVITOR.ExamClient.Forms.BuyCoursePanel();
            this.panSubClassBig = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.picArrow = new System.Windows.Forms.PictureBox();
            this.panSearchTools = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSearchText0 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lblSearchText1 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lblSearchText2 = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.txtSearchChar = new System.Windows.Forms.TextBox();
            this.picSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panLeftHome = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panExam = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picLogoRight = new System.Windows.Forms.PictureBox();
            this.picMedal = new System.Windows.Forms.PictureBox();
            this.picAD = new System.Windows.Forms.PictureBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge9 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.btnHome = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pbDownload = new System.Windows.Forms.ProgressBar();
            this.lblSystemMsg = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panBottom0 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge8 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnServiceQQ = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkHomePage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeHost = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panPublicMessage = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblPublicMessage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panMsgOfSimulation = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblFlagOfSimulation = new System.Windows.Forms.PictureBox();
            this.lblMsgOfSimulation = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panBottom1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblHomePage = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.lnkCourseHelperMenu = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.picShowMessage = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.picShowTestCount = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panTestcount = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblTestCountMessage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnSetTestCountOneDay = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.cm = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.cmGroup = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.cmCourse = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panHome.SuspendLayout();
            this.panSubClassBig.SuspendLayout();
            this.panSubClass.SuspendLayout();
            this.panSearchTools.SuspendLayout();
            this.picSearchCourse.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            this.panBottom0.SuspendLayout();
            this.panPublicMessage.SuspendLayout();
            this.panMsgOfSimulation.SuspendLayout();
            this.panBottom1.SuspendLayout();
            this.panTestcount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHome
            // 
            this.panHome.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panHome.Controls.Add(this.buyCoursePanel);
            this.panHome.Controls.Add(this.panSubClassBig);
            this.panHome.Controls.Add(this.panLeftHome);
            this.panHome.Location = new System.Drawing.Point(1, 100);
            this.panHome.Name = "panHome";
            this.panHome.Size = new System.Drawing.Size(998, 528);
            this.panHome.StateCommon.Color1 = System.Drawing.Color.White;
            this.panHome.TabIndex = 0;
            // 
            // buyCoursePanel
            // 
            this.buyCoursePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyCoursePanel.Name = "buyCoursePanel";
            this.buyCoursePanel.TabIndex = 2;
            this.buyCoursePanel.AddCourse += new System.EventHandler(this.buyCoursePanel_AddCourse);
            // 
            // panSubClassBig
            // 
            this.panSubClassBig.Controls.Add(this.panSubClass);
            this.panSubClassBig.Controls.Add(this.panSearchTools);
            this.panSubClassBig.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClassBig.Name = "panSubClassBig";
            this.panSubClassBig.Size = new System.Drawing.Size(838, 50);
            this.panSubClassBig.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSubClassBig.TabIndex = 1;
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.picArrow);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSubClass.TabIndex = 0;
            this.panSubClass.Visible = false;
            // 
            // picArrow
            // 
            this.picArrow.Image = global::TALVITOR.ExamClient.Properties.Resources.coursesubclass_arrow;
            this.picArrow.Name = "picArrow";
            this.picArrow.Size = new System.Drawing.Size(12, 6);
            this.picArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picArrow.TabStop = false;
            // 
            // panSearchTools
            // 
            this.panSearchTools.Controls.Add(this.kryptonLabel4);
            this.panSearchTools.Controls.Add(this.lblSearchText0);
            this.panSearchTools.Controls.Add(this.lblSearchText1);
            this.panSearchTools.Controls.Add(this.lblSearchText2);
            this.panSearchTools.Controls.Add(this.txtSearchChar);
            this.panSearchTools.Controls.Add(this.picSearchCourse);
            this.panSearchTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSearchTools.Name = "panSearchTools";
            this.panSearchTools.StateCommon.Color1 = System.Drawing.Color.White;
            this.panSearchTools.TabIndex = 1;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(10, 14);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(70, 20);
            this.kryptonLabel4.Values.Text = "热门搜索：";
            // 
            // lblSearchText0
            // 
            this.lblSearchText0.Location = new System.Drawing.Point(80, 14);
            this.lblSearchText0.Name = "lblSearchText0";
            this.lblSearchText0.Size = new System.Drawing.Size(60, 20);
            this.lblSearchText0.Values.Text = "会计";
            this.lblSearchText0.LinkClicked += new System.EventHandler(this.lblSearchText0_LinkClicked);
            // 
            // lblSearchText1
            // 
            this.lblSearchText1.Location = new System.Drawing.Point(140, 14);
            this.lblSearchText1.Name = "lblSearchText1";
            this.lblSearchText1.Size = new System.Drawing.Size(60, 20);
            this.lblSearchText1.Values.Text = "英语";
            this.lblSearchText1.LinkClicked += new System.EventHandler(this.lblSearchText0_LinkClicked);
            // 
            // lblSearchText2
            // 
            this.lblSearchText2.Location = new System.Drawing.Point(200, 14);
            this.lblSearchText2.Name = "lblSearchText2";
            this.lblSearchText2.Size = new System.Drawing.Size(60, 20);
            this.lblSearchText2.Values.Text = "计算机";
            this.lblSearchText2.LinkClicked += new System.EventHandler(this.lblSearchText0_LinkClicked);
            // 
            // txtSearchChar
            // 
            this.txtSearchChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchChar.ForeColor = System.Drawing.Color.Gray;
            this.txtSearchChar.Location = new System.Drawing.Point(548, 13);
            this.txtSearchChar.Name = "txtSearchChar";
            this.txtSearchChar.Size = new System.Drawing.Size(220, 21);
            this.txtSearchChar.TabIndex = 0;
            this.txtSearchChar.Text = "输入课程名称关键字";
            this.txtSearchChar.Enter += new System.EventHandler(this.txtSearchChar_Enter);
            this.txtSearchChar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearchChar_KeyPress);
            this.txtSearchChar.Leave += new System.EventHandler(this.txtSearchChar_Leave);
            // 
            // picSearchCourse
            // 
            this.picSearchCourse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSearchCourse.Controls.Add(this.lblSearchCourse);
            this.picSearchCourse.Location = new System.Drawing.Point(772, 11);
            this.picSearchCourse.Name = "picSearchCourse";
            this.picSearchCourse.Size = new System.Drawing.Size(56, 25);
            this.picSearchCourse.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(158)))), ((int)(((byte)(222)))));
            // 
            // lblSearchCourse
            // 
            this.lblSearchCourse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearchCourse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearchCourse.Name = "lblSearchCourse";
            this.lblSearchCourse.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblSearchCourse.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.search;
            this.lblSearchCourse.Values.Text = "搜索";
            this.lblSearchCourse.Click += new System.EventHandler(this.lblSearchCourse_Click);
            this.lblSearchCourse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblSearchCourse_MouseDown);
            this.lblSearchCourse.MouseEnter += new System.EventHandler(this.lblSearchCourse_MouseEnter);
            this.lblSearchCourse.MouseLeave += new System.EventHandler(this.lblSearchCourse_MouseLeave);
            this.lblSearchCourse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblSearchCourse_MouseUp);
            // 
            // panLeftHome
            // 
            this.panLeftHome.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeftHome.Name = "panLeftHome";
            this.panLeftHome.Size = new System.Drawing.Size(160, 528);
            this.panLeftHome.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panLeftHome.TabIndex = 0;
            // 
            // panExam
            // 
            this.panExam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panExam.Location = new System.Drawing.Point(1, 100);
            this.panExam.Name = "panExam";
            this.panExam.Size = new System.Drawing.Size(998, 528);
            this.panExam.StateCommon.Color1 = System.Drawing.Color.White;
            this.panExam.TabIndex = 1;
            this.panExam.Visible = false;
            // 
            // picLogo
            // 
            this.picLogo.BackColor = System.Drawing.Color.Transparent;
            this.picLogo.Location = new System.Drawing.Point(79, 21);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(300, 60);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabStop = false;
            // 
            // picLogoRight
            // 
            this.picLogoRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLogoRight.BackColor = System.Drawing.Color.Transparent;
            this.picLogoRight.Location = new System.Drawing.Point(700, 30);
            this.picLogoRight.Name = "picLogoRight";
            this.picLogoRight.Size = new System.Drawing.Size(200, 60);
            this.picLogoRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogoRight.TabStop = false;
            this.picLogoRight.Visible = false;
            // 
            // picMedal
            // 
            this.picMedal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMedal.BackColor = System.Drawing.Color.Transparent;
            this.picMedal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMedal.Location = new System.Drawing.Point(910, 40);
            this.picMedal.Name = "picMedal";
            this.picMedal.Size = new System.Drawing.Size(40, 40);
            this.picMedal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMedal.TabStop = false;
            this.picMedal.Visible = false;
            this.picMedal.Click += new System.EventHandler(this.picMedal_Click);
            // 
            // picAD
            // 
            this.picAD.Location = new System.Drawing.Point(8, 247);
            this.picAD.Name = "picAD";
            this.picAD.Size = new System.Drawing.Size(0, 0);
            this.picAD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAD.TabStop = false;
            this.picAD.Click += new System.EventHandler(this.picAD_Click);
            this.picAD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAD_MouseDown);
            this.picAD.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAD_MouseMove);
            this.picAD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picAD_MouseUp);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel1.Controls.Add(this.panBottom0);
            this.kryptonPanel1.Controls.Add(this.panBottom1);
            this.kryptonPanel1.Controls.Add(this.lblSystemMsg);
            this.kryptonPanel1.Controls.Add(this.pbDownload);
            this.kryptonPanel1.Controls.Add(this.btnHome);
            this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge9);
            this.kryptonPanel1.Location = new System.Drawing.Point(1, 628);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(998, 31);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.kryptonPanel1.TabIndex = 2;
            // 
            // kryptonBorderEdge9
            // 
            this.kryptonBorderEdge9.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge9.Name = "kryptonBorderEdge9";
            this.kryptonBorderEdge9.Size = new System.Drawing.Size(998, 1);
            this.kryptonBorderEdge9.StateCommon.Color1 = System.Drawing.Color.Silver;
            // 
            // btnHome
            // 
            this.btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHome.Location = new System.Drawing.Point(6, 4);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(80, 24);
            this.btnHome.TabStop = false;
            this.btnHome.Values.Text = "主页";
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // pbDownload
            // 
            this.pbDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownload.Location = new System.Drawing.Point(886, 9);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Size = new System.Drawing.Size(100, 14);
            this.pbDownload.Visible = false;
            // 
            // lblSystemMsg
            // 
            this.lblSystemMsg.Location = new System.Drawing.Point(92, 6);
            this.lblSystemMsg.Name = "lblSystemMsg";
            this.lblSystemMsg.Size = new System.Drawing.Size(300, 20);
            this.lblSystemMsg.Values.Text = "";
            this.lblSystemMsg.LinkClicked += new System.EventHandler(this.lblSystemMsg_LinkClicked);
            // 
            // panBottom0
            // 
            this.panBottom0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panBottom0.Controls.Add(this.panPublicMessage);
            this.panBottom0.Controls.Add(this.panMsgOfSimulation);
            this.panBottom0.Controls.Add(this.pictureBox1);
            this.panBottom0.Controls.Add(this.kryptonLabel1);
            this.panBottom0.Controls.Add(this.btnServiceQQ);
            this.panBottom0.Controls.Add(this.pictureBox2);
            this.panBottom0.Controls.Add(this.kryptonLabel3);
            this.panBottom0.Controls.Add(this.lnkHomePage);
            this.panBottom0.Controls.Add(this.kryptonLabel2);
            this.panBottom0.Controls.Add(this.lnkChangeHost);
            this.panBottom0.Controls.Add(this.kryptonBorderEdge8);
            this.panBottom0.Location = new System.Drawing.Point(398, 1);
            this.panBottom0.Name = "panBottom0";
            this.panBottom0.Size = new System.Drawing.Size(480, 30);
            this.panBottom0.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge8.Size = new System.Drawing.Size(1, 30);
            this.kryptonBorderEdge8.StateCommon.Color1 = System.Drawing.Color.Silver;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::TALVITOR.ExamClient.Properties.Resources.web;
            this.pictureBox1.Location = new System.Drawing.Point(8, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(26, 5);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel1.Values.Text = "在线客服";
            // 
            // btnServiceQQ
            // 
            this.btnServiceQQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServiceQQ.Image = global::TALVITOR.ExamClient.Properties.Resources.iphone_email;
            this.btnServiceQQ.Location = new System.Drawing.Point(88, 7);
            this.btnServiceQQ.Name = "btnServiceQQ";
            this.btnServiceQQ.Size = new System.Drawing.Size(16, 16);
            this.btnServiceQQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnServiceQQ.TabStop = false;
            this.btnServiceQQ.Click += new System.EventHandler(this.btnServiceQQ_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::TALVITOR.ExamClient.Properties.Resources.web;
            this.pictureBox2.Location = new System.Drawing.Point(114, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabStop = false;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(132, 5);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel3.Values.Text = "网址：";
            // 
            // lnkHomePage
            // 
            this.lnkHomePage.Location = new System.Drawing.Point(172, 5);
            this.lnkHomePage.Name = "lnkHomePage";
            this.lnkHomePage.Size = new System.Drawing.Size(150, 20);
            this.lnkHomePage.Values.Text = "";
            this.lnkHomePage.LinkClicked += new System.EventHandler(this.lnkHomePage_LinkClicked);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(326, 5);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel2.Values.Text = "服务器：";
            // 
            // lnkChangeHost
            // 
            this.lnkChangeHost.Location = new System.Drawing.Point(386, 5);
            this.lnkChangeHost.Name = "lnkChangeHost";
            this.lnkChangeHost.Size = new System.Drawing.Size(80, 20);
            this.lnkChangeHost.Values.Text = "切换服务器";
            this.lnkChangeHost.LinkClicked += new System.EventHandler(this.lnkChangeHost_LinkClicked);
            // 
            // panPublicMessage
            // 
            this.panPublicMessage.Controls.Add(this.lblPublicMessage);
            this.panPublicMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPublicMessage.Name = "panPublicMessage";
            this.panPublicMessage.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(250)))), ((int)(((byte)(225)))));
            this.panPublicMessage.Visible = false;
            // 
            // lblPublicMessage
            // 
            this.lblPublicMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPublicMessage.Name = "lblPublicMessage";
            this.lblPublicMessage.Values.Text = "";
            // 
            // panMsgOfSimulation
            // 
            this.panMsgOfSimulation.Controls.Add(this.lblMsgOfSimulation);
            this.panMsgOfSimulation.Controls.Add(this.lblFlagOfSimulation);
            this.panMsgOfSimulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMsgOfSimulation.Name = "panMsgOfSimulation";
            this.panMsgOfSimulation.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panMsgOfSimulation.Visible = false;
            this.panMsgOfSimulation.Click += new System.EventHandler(this.panMsgOfSimulation_Click);
            // 
            // lblFlagOfSimulation
            // 
            this.lblFlagOfSimulation.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFlagOfSimulation.Name = "lblFlagOfSimulation";
            this.lblFlagOfSimulation.Size = new System.Drawing.Size(30, 30);
            this.lblFlagOfSimulation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.lblFlagOfSimulation.TabStop = false;
            this.lblFlagOfSimulation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkImage_MouseDown);
            // 
            // lblMsgOfSimulation
            // 
            this.lblMsgOfSimulation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMsgOfSimulation.Name = "lblMsgOfSimulation";
            this.lblMsgOfSimulation.Values.Text = "";
            this.lblMsgOfSimulation.LinkClicked += new System.EventHandler(this.lblMsgOfSimulation_LinkClicked);
            // 
            // panBottom1
            // 
            this.panBottom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panBottom1.Controls.Add(this.panTestcount);
            this.panBottom1.Controls.Add(this.pictureBox3);
            this.panBottom1.Controls.Add(this.lblHomePage);
            this.panBottom1.Controls.Add(this.kryptonBorderEdge6);
            this.panBottom1.Controls.Add(this.pictureBox5);
            this.panBottom1.Controls.Add(this.lnkCourseHelperMenu);
            this.panBottom1.Controls.Add(this.pictureBox7);
            this.panBottom1.Controls.Add(this.picShowMessage);
            this.panBottom1.Controls.Add(this.pictureBox8);
            this.panBottom1.Controls.Add(this.picShowTestCount);
            this.panBottom1.Controls.Add(this.pictureBox9);
            this.panBottom1.Controls.Add(this.kryptonLabel7);
            this.panBottom1.Controls.Add(this.kryptonBorderEdge5);
            this.panBottom1.Location = new System.Drawing.Point(398, 1);
            this.panBottom1.Name = "panBottom1";
            this.panBottom1.Size = new System.Drawing.Size(480, 30);
            this.panBottom1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panBottom1.Visible = false;
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(1, 30);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.Silver;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::TALVITOR.ExamClient.Properties.Resources.web;
            this.pictureBox3.Location = new System.Drawing.Point(8, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabStop = false;
            // 
            // lblHomePage
            // 
            this.lblHomePage.Location = new System.Drawing.Point(26, 5);
            this.lblHomePage.Name = "lblHomePage";
            this.lblHomePage.Size = new System.Drawing.Size(60, 20);
            this.lblHomePage.Values.Text = "官方网站";
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Location = new System.Drawing.Point(92, 6);
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(1, 18);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.Silver;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::TALVITOR.ExamClient.Properties.Resources.web;
            this.pictureBox5.Location = new System.Drawing.Point(100, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabStop = false;
            // 
            // lnkCourseHelperMenu
            // 
            this.lnkCourseHelperMenu.Location = new System.Drawing.Point(118, 5);
            this.lnkCourseHelperMenu.Name = "lnkCourseHelperMenu";
            this.lnkCourseHelperMenu.Size = new System.Drawing.Size(60, 20);
            this.lnkCourseHelperMenu.Values.Text = "课程助手";
            this.lnkCourseHelperMenu.LinkClicked += new System.EventHandler(this.lnkCourseHelperMenu_LinkClicked);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Location = new System.Drawing.Point(184, 6);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(1, 18);
            this.pictureBox7.BackColor = System.Drawing.Color.Silver;
            this.pictureBox7.TabStop = false;
            // 
            // picShowMessage
            // 
            this.picShowMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picShowMessage.Image = global::TALVITOR.ExamClient.Properties.Resources.iphone_email;
            this.picShowMessage.Location = new System.Drawing.Point(192, 7);
            this.picShowMessage.Name = "picShowMessage";
            this.picShowMessage.Size = new System.Drawing.Size(16, 16);
            this.picShowMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picShowMessage.TabStop = false;
            this.picShowMessage.Click += new System.EventHandler(this.picShowMessage_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Location = new System.Drawing.Point(214, 6);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(1, 18);
            this.pictureBox8.BackColor = System.Drawing.Color.Silver;
            this.pictureBox8.TabStop = false;
            // 
            // picShowTestCount
            // 
            this.picShowTestCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picShowTestCount.Image = global::TALVITOR.ExamClient.Properties.Resources.web;
            this.picShowTestCount.Location = new System.Drawing.Point(222, 7);
            this.picShowTestCount.Name = "picShowTestCount";
            this.picShowTestCount.Size = new System.Drawing.Size(16, 16);
            this.picShowTestCount.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picShowTestCount.TabStop = false;
            this.picShowTestCount.Click += new System.EventHandler(this.picShowTestCount_Click);
            // 
            // pictureBox9
            // 
            this.pictureBox9.Location = new System.Drawing.Point(244, 6);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(1, 18);
            this.pictureBox9.BackColor = System.Drawing.Color.Silver;
            this.pictureBox9.TabStop = false;
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(250, 5);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(220, 20);
            this.kryptonLabel7.Values.Text = "";
            // 
            // panTestcount
            // 
            this.panTestcount.Controls.Add(this.lblTestCountMessage);
            this.panTestcount.Controls.Add(this.btnSetTestCountOneDay);
            this.panTestcount.Location = new System.Drawing.Point(250, 1);
            this.panTestcount.Name = "panTestcount";
            this.panTestcount.Size = new System.Drawing.Size(228, 28);
            this.panTestcount.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(244)))), ((int)(((byte)(248)))));
            this.panTestcount.Visible = false;
            // 
            // lblTestCountMessage
            // 
            this.lblTestCountMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTestCountMessage.Name = "lblTestCountMessage";
            this.lblTestCountMessage.Values.Text = "";
            // 
            // btnSetTestCountOneDay
            // 
            this.btnSetTestCountOneDay.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSetTestCountOneDay.Name = "btnSetTestCountOneDay";
            this.btnSetTestCountOneDay.Size = new System.Drawing.Size(40, 28);
            this.btnSetTestCountOneDay.Values.Text = "设置";
            this.btnSetTestCountOneDay.LinkClicked += new System.EventHandler(this.btnSetTestCountOneDay_LinkClicked);
            // 
            // cm
            // 
            this.cm.Items.Add(this.cmGroup);
            // 
            // cmCourse
            // 
            this.cmCourse.Items.Add(this.kryptonContextMenuItems1);
            this.kryptonContextMenuItems1.Items.Add(this.kryptonContextMenuItem1);
            this.kryptonContextMenuItems1.Items.Add(this.kryptonContextMenuItem2);
            this.kryptonContextMenuItems1.Items.Add(this.kryptonContextMenuItem3);
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Tag = "1";
            this.kryptonContextMenuItem1.Text = "选择服务器";
            this.kryptonContextMenuItem1.Click += new System.EventHandler(this.CourseMenuItem_Click);
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Tag = "2";
            this.kryptonContextMenuItem2.Text = "更新课程";
            this.kryptonContextMenuItem2.Click += new System.EventHandler(this.CourseMenuItem_Click);
            // 
            // kryptonContextMenuItem3
            // 
            this.kryptonContextMenuItem3.Tag = "3";
            this.kryptonContextMenuItem3.Text = "取消";
            this.kryptonContextMenuItem3.Click += new System.EventHandler(this.CourseMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.picAD);
            this.Controls.Add(this.picMedal);
            this.Controls.Add(this.picLogoRight);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.panHome);
            this.Controls.Add(this.panExam);
            this.Controls.Add(this.kryptonPanel1);
            this.HasOptionMenu = true;
            this.KeyPreview = true;
            this.Name = "frmMain";
            this.Text = "考试练习系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Load += new System.EventHandler(this.hideAllSubClassClick);
            this.Load += new System.EventHandler(this.SubClass_ItemClick);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.panHome.ResumeLayout(false);
            this.panSubClassBig.ResumeLayout(false);
            this.panSubClass.ResumeLayout(false);
            this.panSearchTools.ResumeLayout(false);
            this.panSearchTools.PerformLayout();
            this.picSearchCourse.ResumeLayout(false);
            this.kryptonPanel1.ResumeLayout(false);
            this.panBottom0.ResumeLayout(false);
            this.panPublicMessage.ResumeLayout(false);
            this.panMsgOfSimulation.ResumeLayout(false);
            this.panBottom1.ResumeLayout(false);
            this.panTestcount.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

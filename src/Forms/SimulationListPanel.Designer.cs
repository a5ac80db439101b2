namespace TALVITOR.ExamClient.Forms
{
    partial class SimulationListPanel
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle examDateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tlChapterList = new ChapterListPanel();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.chkDo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.chkUndo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.picDirectForCreate = new System.Windows.Forms.PictureBox();
            this.btnCreatePaper = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.picWarning = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnRegist = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnContinue = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.cpapername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itotalscore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dcreatedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coplist = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcDrop = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ipaperid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridExamed = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.cpapername1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcError = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gcShowAnswer = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ipaperid1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDirectForCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.picWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExamed)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.tlChapterList);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(230, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.panLeft.TabIndex = 0;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge4);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge1);
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.Size = new System.Drawing.Size(230, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.TabIndex = 0;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(8, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(24, 22);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.page;
            this.kryptonLabel1.Values.Text = "";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(230, 1);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.Location = new System.Drawing.Point(34, 12);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(66, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 1;
            this.lblLeftTitle.Values.Text = "章节试卷";
            // 
            // tlChapterList
            // 
            this.tlChapterList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlChapterList.Location = new System.Drawing.Point(0, 41);
            this.tlChapterList.Name = "tlChapterList";
            this.tlChapterList.Size = new System.Drawing.Size(230, 461);
            this.tlChapterList.TabIndex = 1;
            this.tlChapterList.SelectedIndexChanged += new System.EventHandler(this.tlChapterList_SelectedIndexChanged);
            // 
            // panDistrict
            // 
            this.panDistrict.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Location = new System.Drawing.Point(0, 502);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.Size = new System.Drawing.Size(230, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.TabIndex = 2;
            this.panDistrict.Visible = false;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(15, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.Size = new System.Drawing.Size(22, 22);
            this.lblDistrictCaption.TabIndex = 0;
            this.lblDistrictCaption.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.location;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(38, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(100, 23);
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lblDistrict.TabIndex = 1;
            this.lblDistrict.Values.Text = "";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(146, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.TabIndex = 2;
            this.lnkChangeDistrict.Values.Text = "切换区域";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonBorderEdge5.Location = new System.Drawing.Point(230, 0);
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(1, 536);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.kryptonBorderEdge2);
            this.panSubClass.Controls.Add(this.kryptonBorderEdge6);
            this.panSubClass.Controls.Add(this.chkDo);
            this.panSubClass.Controls.Add(this.chkUndo);
            this.panSubClass.Controls.Add(this.picDirectForCreate);
            this.panSubClass.Controls.Add(this.btnCreatePaper);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(231, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(687, 41);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panSubClass.TabIndex = 1;
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 0);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(687, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge6.Location = new System.Drawing.Point(0, 40);
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(687, 1);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(214)))), ((int)(((byte)(241)))));
            // 
            // chkDo
            // 
            this.chkDo.Checked = true;
            this.chkDo.Location = new System.Drawing.Point(10, 6);
            this.chkDo.Name = "chkDo";
            this.chkDo.Size = new System.Drawing.Size(110, 29);
            this.chkDo.StateCheckedNormal.Back.Color1 = System.Drawing.Color.DodgerBlue;
            this.chkDo.StateCheckedNormal.Back.Color2 = System.Drawing.Color.RoyalBlue;
            this.chkDo.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.chkDo.TabIndex = 0;
            this.chkDo.Values.Text = "未完成试卷";
            this.chkDo.CheckedChanged += new System.EventHandler(this.chkDo_CheckedChanged);
            // 
            // chkUndo
            // 
            this.chkUndo.Location = new System.Drawing.Point(125, 6);
            this.chkUndo.Name = "chkUndo";
            this.chkUndo.Size = new System.Drawing.Size(110, 29);
            this.chkUndo.StateCheckedNormal.Back.Color1 = System.Drawing.Color.DodgerBlue;
            this.chkUndo.StateCheckedNormal.Back.Color2 = System.Drawing.Color.RoyalBlue;
            this.chkUndo.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.chkUndo.TabIndex = 1;
            this.chkUndo.Values.Text = "已完成试卷";
            // 
            // picDirectForCreate
            // 
            this.picDirectForCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picDirectForCreate.BackColor = System.Drawing.Color.Transparent;
            this.picDirectForCreate.BackgroundImage = global::TALVITOR.ExamClient.Properties.Resources.arrow;
            this.picDirectForCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picDirectForCreate.Location = new System.Drawing.Point(560, 4);
            this.picDirectForCreate.Name = "picDirectForCreate";
            this.picDirectForCreate.Size = new System.Drawing.Size(30, 33);
            this.picDirectForCreate.TabIndex = 2;
            this.picDirectForCreate.TabStop = false;
            // 
            // btnCreatePaper
            // 
            this.btnCreatePaper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreatePaper.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ToolTip;
            this.btnCreatePaper.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.btnCreatePaper.Location = new System.Drawing.Point(595, 5);
            this.btnCreatePaper.Name = "btnCreatePaper";
            this.btnCreatePaper.Size = new System.Drawing.Size(88, 30);
            this.btnCreatePaper.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.btnCreatePaper.TabIndex = 3;
            this.btnCreatePaper.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.btnredo;
            this.btnCreatePaper.Values.Text = "生成试卷";
            this.btnCreatePaper.LinkClicked += new System.EventHandler(this.btnCreatePaper_Click);
            this.btnCreatePaper.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            this.btnCreatePaper.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.btnCreatePaper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.btnCreatePaper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            // 
            // kryptonCheckSet1
            // 
            this.kryptonCheckSet1.CheckButtons.Add(this.chkDo);
            this.kryptonCheckSet1.CheckButtons.Add(this.chkUndo);
            this.kryptonCheckSet1.CheckedButton = this.chkDo;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.picWarning);
            this.kryptonPanel2.Controls.Add(this.grid);
            this.kryptonPanel2.Controls.Add(this.gridExamed);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel2.Location = new System.Drawing.Point(231, 41);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(687, 495);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel2.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.TabIndex = 2;
            // 
            // picWarning
            // 
            this.picWarning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picWarning.Controls.Add(this.btnRegist);
            this.picWarning.Controls.Add(this.btnContinue);
            this.picWarning.Location = new System.Drawing.Point(131, 177);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(425, 141);
            this.picWarning.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.picWarning.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.picWarning.StateCommon.Image = global::TALVITOR.ExamClient.Properties.Resources.lockpage;
            this.picWarning.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.picWarning.TabIndex = 2;
            this.picWarning.Visible = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(241, 97);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(79, 30);
            this.btnRegist.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnRegist.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnRegist.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnRegist.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnRegist.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnRegist.TabIndex = 0;
            this.btnRegist.Values.Text = "注册课程";
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(326, 97);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(79, 30);
            this.btnContinue.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.TabIndex = 1;
            this.btnContinue.Values.Text = "返回";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.ColumnHeadersHeight = 40;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpapername,
            this.itotalscore,
            this.dcreatedate,
            this.coplist,
            this.gcDrop,
            this.ipaperid});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersVisible = false;
            this.grid.RowTemplate.Height = 40;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(687, 495);
            this.grid.StateCommon.DataCell.Content.Font = new System.Drawing.Font("", 10.5F);
            this.grid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.grid.TabIndex = 0;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            // 
            // cpapername
            // 
            this.cpapername.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cpapername.DataPropertyName = "cpapername";
            this.cpapername.HeaderText = "试卷名称";
            this.cpapername.Name = "cpapername";
            // 
            // itotalscore
            // 
            this.itotalscore.DataPropertyName = "ipaperscore";
            this.itotalscore.HeaderText = "总分";
            this.itotalscore.Name = "itotalscore";
            this.itotalscore.Width = 70;
            // 
            // dcreatedate
            // 
            this.dcreatedate.DataPropertyName = "dcreatedate";
            dateCellStyle.Format = "yyyy-MM-dd HH:mm";
            this.dcreatedate.DefaultCellStyle = dateCellStyle;
            this.dcreatedate.HeaderText = "创建日期";
            this.dcreatedate.Name = "dcreatedate";
            this.dcreatedate.Width = 140;
            // 
            // coplist
            // 
            this.coplist.HeaderText = "";
            this.coplist.Name = "coplist";
            this.coplist.Text = "开始考试";
            this.coplist.UseColumnTextForButtonValue = true;
            this.coplist.Width = 90;
            // 
            // gcDrop
            // 
            this.gcDrop.HeaderText = "";
            this.gcDrop.Name = "gcDrop";
            this.gcDrop.Text = "删除";
            this.gcDrop.UseColumnTextForButtonValue = true;
            this.gcDrop.Width = 70;
            // 
            // ipaperid
            // 
            this.ipaperid.DataPropertyName = "ipaperid";
            this.ipaperid.Name = "ipaperid";
            this.ipaperid.Visible = false;
            // 
            // gridExamed
            // 
            this.gridExamed.AllowUserToAddRows = false;
            this.gridExamed.AllowUserToDeleteRows = false;
            this.gridExamed.AllowUserToResizeRows = false;
            this.gridExamed.AutoGenerateColumns = false;
            this.gridExamed.ColumnHeadersHeight = 40;
            this.gridExamed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cpapername1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewButtonColumn1,
            this.gcError,
            this.gcShowAnswer,
            this.dataGridViewButtonColumn2,
            this.ipaperid1});
            this.gridExamed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExamed.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.gridExamed.Location = new System.Drawing.Point(0, 0);
            this.gridExamed.Name = "gridExamed";
            this.gridExamed.ReadOnly = true;
            this.gridExamed.RowHeadersVisible = false;
            this.gridExamed.RowTemplate.Height = 40;
            this.gridExamed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridExamed.Size = new System.Drawing.Size(687, 495);
            this.gridExamed.StateCommon.DataCell.Content.Font = new System.Drawing.Font("", 10.5F);
            this.gridExamed.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("", 10.5F, System.Drawing.FontStyle.Bold);
            this.gridExamed.TabIndex = 1;
            this.gridExamed.Visible = false;
            this.gridExamed.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridExamed_CellContentClick);
            // 
            // cpapername1
            // 
            this.cpapername1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cpapername1.DataPropertyName = "cpapername";
            this.cpapername1.HeaderText = "试卷名称";
            this.cpapername1.Name = "cpapername1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "dscore";
            this.dataGridViewTextBoxColumn2.HeaderText = "得分";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 60;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "dlastexamtime";
            examDateCellStyle.Format = "yyyy-MM-dd HH:mm";
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = examDateCellStyle;
            this.dataGridViewTextBoxColumn3.HeaderText = "考试时间";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Width = 140;
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.Text = "考试报告";
            this.dataGridViewButtonColumn1.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn1.Width = 80;
            // 
            // gcError
            // 
            this.gcError.HeaderText = "";
            this.gcError.Name = "gcError";
            this.gcError.Text = "报告重做";
            this.gcError.UseColumnTextForButtonValue = true;
            this.gcError.Width = 80;
            // 
            // gcShowAnswer
            // 
            this.gcShowAnswer.HeaderText = "";
            this.gcShowAnswer.Name = "gcShowAnswer";
            this.gcShowAnswer.Text = "考试未完成";
            this.gcShowAnswer.UseColumnTextForButtonValue = true;
            this.gcShowAnswer.Width = 90;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.Text = "删除";
            this.dataGridViewButtonColumn2.UseColumnTextForButtonValue = true;
            this.dataGridViewButtonColumn2.Width = 60;
            // 
            // ipaperid1
            // 
            this.ipaperid1.DataPropertyName = "ipaperid";
            this.ipaperid1.Name = "ipaperid1";
            this.ipaperid1.Visible = false;
            // 
            // SimulationListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.kryptonBorderEdge5);
            this.Controls.Add(this.panLeft);
            this.Name = "SimulationListPanel";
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
            ((System.ComponentModel.ISupportInitialize)(this.picDirectForCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.picWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridExamed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace TALVITOR.ExamClient.Forms {
    partial class CommunityPanel : System.Windows.Forms.UserControl {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dateCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rbShowType0 = new System.Windows.Forms.RadioButton();
            this.rbShowType1 = new System.Windows.Forms.RadioButton();
            this.tlChapter = new CLTreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.panSplit = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pan0 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pan1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnStartTest = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnStartTestSelected = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnRemoveItem = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnClearAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panCollectDate = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.rgCollectDate0 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate1 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate2 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate3 = new System.Windows.Forms.RadioButton();
            this.rgCollectDate4 = new System.Windows.Forms.RadioButton();
            this.chkSelectAll = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.grid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ctext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.csubjectname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dchangedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gcchapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtSubjectContext = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.pan2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panTools = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnBack = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnCompleteTest = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnShowAllAnswer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnZoomout = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnZoomin = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnScreen = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.subjectShowPanel1 = new SubjectShowPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pan0)).BeginInit();
            this.pan0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).BeginInit();
            this.pan1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCollectDate)).BeginInit();
            this.panCollectDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).BeginInit();
            this.pan2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).BeginInit();
            this.panTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.tlChapter);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(232, 536);
            this.panLeft.TabIndex = 0;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Controls.Add(this.rbShowType0);
            this.panLeftTitle.Controls.Add(this.rbShowType1);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.Size = new System.Drawing.Size(232, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.TabIndex = 0;
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.Location = new System.Drawing.Point(8, 12);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(80, 18);
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 0;
            this.lblLeftTitle.Values.Text = "";
            // 
            // rbShowType0
            // 
            this.rbShowType0.AutoSize = true;
            this.rbShowType0.BackColor = System.Drawing.Color.Transparent;
            this.rbShowType0.Checked = true;
            this.rbShowType0.Location = new System.Drawing.Point(98, 9);
            this.rbShowType0.Name = "rbShowType0";
            this.rbShowType0.Size = new System.Drawing.Size(60, 24);
            this.rbShowType0.TabIndex = 1;
            this.rbShowType0.TabStop = true;
            this.rbShowType0.Text = "收藏";
            this.rbShowType0.UseVisualStyleBackColor = false;
            this.rbShowType0.CheckedChanged += new System.EventHandler(this.rbErrStatus0_CheckedChanged);
            // 
            // rbShowType1
            // 
            this.rbShowType1.AutoSize = true;
            this.rbShowType1.BackColor = System.Drawing.Color.Transparent;
            this.rbShowType1.Location = new System.Drawing.Point(160, 9);
            this.rbShowType1.Name = "rbShowType1";
            this.rbShowType1.Size = new System.Drawing.Size(60, 24);
            this.rbShowType1.TabIndex = 2;
            this.rbShowType1.Text = "错题";
            this.rbShowType1.UseVisualStyleBackColor = false;
            // 
            // tlChapter
            // 
            this.tlChapter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlChapter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlChapter.FullRowSelect = true;
            this.tlChapter.ImageList = this.imageList1;
            this.tlChapter.ItemHeight = 23;
            this.tlChapter.Name = "tlChapter";
            this.tlChapter.Size = new System.Drawing.Size(232, 462);
            this.tlChapter.TabIndex = 1;
            this.tlChapter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tlChapter_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panDistrict
            // 
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.Size = new System.Drawing.Size(232, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.TabIndex = 2;
            this.panDistrict.Visible = false;
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(15, 5);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(120, 23);
            this.lblDistrict.TabIndex = 0;
            this.lblDistrict.Values.Text = "";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Location = new System.Drawing.Point(146, 5);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.Size = new System.Drawing.Size(69, 23);
            this.lnkChangeDistrict.TabIndex = 1;
            this.lnkChangeDistrict.Values.Text = "更换地市";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_LinkClicked);
            // 
            // panSplit
            // 
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Name = "panSplit";
            this.panSplit.Size = new System.Drawing.Size(2, 536);
            this.panSplit.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panSplit.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panSplit.TabIndex = 1;
            // 
            // pan0
            // 
            this.pan0.Controls.Add(this.grid);
            this.pan0.Controls.Add(this.kryptonPanel1);
            this.pan0.Controls.Add(this.panCollectDate);
            this.pan0.Controls.Add(this.pan1);
            this.pan0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan0.Name = "pan0";
            this.pan0.Size = new System.Drawing.Size(684, 536);
            this.pan0.TabIndex = 2;
            // 
            // pan1
            // 
            this.pan1.Controls.Add(this.btnStartTest);
            this.pan1.Controls.Add(this.btnStartTestSelected);
            this.pan1.Controls.Add(this.btnRemoveItem);
            this.pan1.Controls.Add(this.btnClearAll);
            this.pan1.Controls.Add(this.kryptonButton1);
            this.pan1.Controls.Add(this.kryptonLabel2);
            this.pan1.Controls.Add(this.lblTotalCount);
            this.pan1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan1.Name = "pan1";
            this.pan1.Size = new System.Drawing.Size(684, 41);
            this.pan1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.pan1.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.pan1.TabIndex = 0;
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(3, 6);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(85, 30);
            this.btnStartTest.TabIndex = 0;
            this.btnStartTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.start_test;
            this.btnStartTest.Values.Text = "开始练习";
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // btnStartTestSelected
            // 
            this.btnStartTestSelected.Location = new System.Drawing.Point(91, 6);
            this.btnStartTestSelected.Name = "btnStartTestSelected";
            this.btnStartTestSelected.Size = new System.Drawing.Size(95, 30);
            this.btnStartTestSelected.TabIndex = 1;
            this.btnStartTestSelected.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.start_test_selected;
            this.btnStartTestSelected.Values.Text = "练习选中";
            this.btnStartTestSelected.Click += new System.EventHandler(this.lnkStartTestSelected_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Location = new System.Drawing.Point(189, 6);
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.Size = new System.Drawing.Size(95, 30);
            this.btnRemoveItem.TabIndex = 2;
            this.btnRemoveItem.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.remove_item;
            this.btnRemoveItem.Values.Text = "删除选中";
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(287, 6);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(80, 30);
            this.btnClearAll.TabIndex = 3;
            this.btnClearAll.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.clear_all;
            this.btnClearAll.Values.Text = "清空";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(370, 6);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(105, 30);
            this.kryptonButton1.TabIndex = 4;
            this.kryptonButton1.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.ebbinghaus;
            this.kryptonButton1.Values.Text = "复习计划";
            this.kryptonButton1.Click += new System.EventHandler(this.btnShowEbbinghaus_LinkClicked);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(480, 11);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel2.TabIndex = 5;
            this.kryptonLabel2.Values.Text = "共计：";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(520, 11);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(80, 20);
            this.lblTotalCount.TabIndex = 6;
            this.lblTotalCount.Values.Text = "0";
            // 
            // panCollectDate
            // 
            this.panCollectDate.Controls.Add(this.kryptonLabel4);
            this.panCollectDate.Controls.Add(this.rgCollectDate0);
            this.panCollectDate.Controls.Add(this.rgCollectDate1);
            this.panCollectDate.Controls.Add(this.rgCollectDate2);
            this.panCollectDate.Controls.Add(this.rgCollectDate3);
            this.panCollectDate.Controls.Add(this.rgCollectDate4);
            this.panCollectDate.Controls.Add(this.chkSelectAll);
            this.panCollectDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCollectDate.Name = "panCollectDate";
            this.panCollectDate.Size = new System.Drawing.Size(684, 33);
            this.panCollectDate.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panCollectDate.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panCollectDate.TabIndex = 1;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(8, 6);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(50, 20);
            this.kryptonLabel4.TabIndex = 0;
            this.kryptonLabel4.Values.Text = "时间：";
            // 
            // rgCollectDate0
            // 
            this.rgCollectDate0.AutoSize = true;
            this.rgCollectDate0.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate0.Checked = true;
            this.rgCollectDate0.Location = new System.Drawing.Point(60, 4);
            this.rgCollectDate0.Name = "rgCollectDate0";
            this.rgCollectDate0.Size = new System.Drawing.Size(70, 24);
            this.rgCollectDate0.TabIndex = 1;
            this.rgCollectDate0.TabStop = true;
            this.rgCollectDate0.Text = "全部";
            this.rgCollectDate0.UseVisualStyleBackColor = false;
            this.rgCollectDate0.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate1
            // 
            this.rgCollectDate1.AutoSize = true;
            this.rgCollectDate1.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate1.Location = new System.Drawing.Point(140, 4);
            this.rgCollectDate1.Name = "rgCollectDate1";
            this.rgCollectDate1.Size = new System.Drawing.Size(70, 24);
            this.rgCollectDate1.TabIndex = 2;
            this.rgCollectDate1.Text = "今天";
            this.rgCollectDate1.UseVisualStyleBackColor = false;
            this.rgCollectDate1.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate2
            // 
            this.rgCollectDate2.AutoSize = true;
            this.rgCollectDate2.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate2.Location = new System.Drawing.Point(220, 4);
            this.rgCollectDate2.Name = "rgCollectDate2";
            this.rgCollectDate2.Size = new System.Drawing.Size(70, 24);
            this.rgCollectDate2.TabIndex = 3;
            this.rgCollectDate2.Text = "三天内";
            this.rgCollectDate2.UseVisualStyleBackColor = false;
            this.rgCollectDate2.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate3
            // 
            this.rgCollectDate3.AutoSize = true;
            this.rgCollectDate3.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate3.Location = new System.Drawing.Point(300, 4);
            this.rgCollectDate3.Name = "rgCollectDate3";
            this.rgCollectDate3.Size = new System.Drawing.Size(70, 24);
            this.rgCollectDate3.TabIndex = 4;
            this.rgCollectDate3.Text = "一周内";
            this.rgCollectDate3.UseVisualStyleBackColor = false;
            this.rgCollectDate3.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // rgCollectDate4
            // 
            this.rgCollectDate4.AutoSize = true;
            this.rgCollectDate4.BackColor = System.Drawing.Color.Transparent;
            this.rgCollectDate4.Location = new System.Drawing.Point(380, 4);
            this.rgCollectDate4.Name = "rgCollectDate4";
            this.rgCollectDate4.Size = new System.Drawing.Size(70, 24);
            this.rgCollectDate4.TabIndex = 5;
            this.rgCollectDate4.Text = "一周前";
            this.rgCollectDate4.UseVisualStyleBackColor = false;
            this.rgCollectDate4.CheckedChanged += new System.EventHandler(this.rbErrCount0_CheckedChanged);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSelectAll.Location = new System.Drawing.Point(610, 6);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(60, 20);
            this.chkSelectAll.TabIndex = 6;
            this.chkSelectAll.Values.Text = "全选";
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoGenerateColumns = false;
            this.grid.ColumnHeadersHeight = 40;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.ctext,
            this.ctitle,
            this.gcchaptername,
            this.csubjectname,
            this.dchangedate,
            this.cstatus,
            this.clID,
            this.gcchapterid});
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.grid.Name = "grid";
            this.grid.RowTemplate.Height = 35;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(684, 312);
            this.grid.TabIndex = 2;
            this.grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_RowEnter);
            this.grid.DoubleClick += new System.EventHandler(this.grid_DoubleClick);
            this.grid.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.grid_RowPostPaint);
            // 
            // clSelect
            // 
            this.clSelect.DataPropertyName = "Selected";
            this.clSelect.HeaderText = "";
            this.clSelect.Name = "clSelect";
            this.clSelect.Width = 40;
            // 
            // ctext
            // 
            this.ctext.DataPropertyName = "SubjectContext";
            this.ctext.HeaderText = "题干";
            this.ctext.Name = "ctext";
            this.ctext.ReadOnly = true;
            this.ctext.Visible = false;
            // 
            // ctitle
            // 
            this.ctitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ctitle.DataPropertyName = "ctitle";
            this.ctitle.HeaderText = "题目";
            this.ctitle.Name = "ctitle";
            this.ctitle.ReadOnly = true;
            // 
            // gcchaptername
            // 
            this.gcchaptername.DataPropertyName = "cchaptername";
            this.gcchaptername.HeaderText = "章节";
            this.gcchaptername.Name = "gcchaptername";
            this.gcchaptername.ReadOnly = true;
            this.gcchaptername.Width = 150;
            // 
            // csubjectname
            // 
            this.csubjectname.DataPropertyName = "csubjectname";
            this.csubjectname.HeaderText = "题号";
            this.csubjectname.Name = "csubjectname";
            this.csubjectname.ReadOnly = true;
            this.csubjectname.Width = 80;
            // 
            // dchangedate
            // 
            this.dchangedate.DataPropertyName = "MarkDate";
            this.dchangedate.HeaderText = "日期";
            this.dchangedate.Name = "dchangedate";
            this.dchangedate.ReadOnly = true;
            this.dchangedate.Width = 100;
            dateCellStyle.Format = "yyyy-MM-dd";
            this.dchangedate.DefaultCellStyle = dateCellStyle;
            // 
            // cstatus
            // 
            this.cstatus.DataPropertyName = "cstatus";
            this.cstatus.HeaderText = "状态";
            this.cstatus.Name = "cstatus";
            this.cstatus.ReadOnly = true;
            this.cstatus.Width = 60;
            // 
            // clID
            // 
            this.clID.DataPropertyName = "SubjectId";
            this.clID.HeaderText = "";
            this.clID.Name = "clID";
            this.clID.ReadOnly = true;
            this.clID.Visible = false;
            // 
            // gcchapterid
            // 
            this.gcchapterid.DataPropertyName = "ChapterId";
            this.gcchapterid.HeaderText = "";
            this.gcchapterid.Name = "gcchapterid";
            this.gcchapterid.ReadOnly = true;
            this.gcchapterid.Visible = false;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.txtSubjectContext);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(684, 150);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // txtSubjectContext
            // 
            this.txtSubjectContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubjectContext.Name = "txtSubjectContext";
            this.txtSubjectContext.ReadOnly = true;
            this.txtSubjectContext.Size = new System.Drawing.Size(684, 150);
            this.txtSubjectContext.TabIndex = 0;
            this.txtSubjectContext.Text = "";
            // 
            // pan2
            // 
            this.pan2.Controls.Add(this.subjectShowPanel1);
            this.pan2.Controls.Add(this.panTools);
            this.pan2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2.Name = "pan2";
            this.pan2.Size = new System.Drawing.Size(684, 536);
            this.pan2.TabIndex = 3;
            this.pan2.Visible = false;
            // 
            // panTools
            // 
            this.panTools.Controls.Add(this.btnBack);
            this.panTools.Controls.Add(this.btnCompleteTest);
            this.panTools.Controls.Add(this.btnShowAllAnswer);
            this.panTools.Controls.Add(this.kryptonButton3);
            this.panTools.Controls.Add(this.btnPrint);
            this.panTools.Controls.Add(this.btnZoomout);
            this.panTools.Controls.Add(this.btnZoomin);
            this.panTools.Controls.Add(this.btnScreen);
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Name = "panTools";
            this.panTools.Size = new System.Drawing.Size(684, 41);
            this.panTools.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panTools.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panTools.TabIndex = 0;
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(3, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(60, 30);
            this.btnBack.TabIndex = 0;
            this.btnBack.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.back;
            this.btnBack.Values.Text = "返回";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnCompleteTest
            // 
            this.btnCompleteTest.Location = new System.Drawing.Point(66, 6);
            this.btnCompleteTest.Name = "btnCompleteTest";
            this.btnCompleteTest.Size = new System.Drawing.Size(95, 30);
            this.btnCompleteTest.TabIndex = 1;
            this.btnCompleteTest.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.complete_test;
            this.btnCompleteTest.Values.Text = "完成考核";
            this.btnCompleteTest.Click += new System.EventHandler(this.btnCompleteTest_Click);
            // 
            // btnShowAllAnswer
            // 
            this.btnShowAllAnswer.Location = new System.Drawing.Point(164, 6);
            this.btnShowAllAnswer.Name = "btnShowAllAnswer";
            this.btnShowAllAnswer.Size = new System.Drawing.Size(95, 30);
            this.btnShowAllAnswer.TabIndex = 2;
            this.btnShowAllAnswer.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.ShowAnswer;
            this.btnShowAllAnswer.Values.Text = "显示答案";
            this.btnShowAllAnswer.Click += new System.EventHandler(this.lnkShowAllAnswer_Click);
            // 
            // kryptonButton3
            // 
            this.kryptonButton3.Location = new System.Drawing.Point(262, 6);
            this.kryptonButton3.Name = "kryptonButton3";
            this.kryptonButton3.Size = new System.Drawing.Size(75, 30);
            this.kryptonButton3.TabIndex = 3;
            this.kryptonButton3.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.retest;
            this.kryptonButton3.Values.Text = "重新测试";
            this.kryptonButton3.Click += new System.EventHandler(this.btnReTest_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.Location = new System.Drawing.Point(390, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(68, 30);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.print;
            this.btnPrint.Values.Text = "打印";
            this.btnPrint.Visible = false;
            // 
            // btnZoomout
            // 
            this.btnZoomout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomout.Location = new System.Drawing.Point(460, 6);
            this.btnZoomout.Name = "btnZoomout";
            this.btnZoomout.Size = new System.Drawing.Size(68, 30);
            this.btnZoomout.TabIndex = 5;
            this.btnZoomout.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.zoom_out;
            this.btnZoomout.Values.Text = "缩小";
            this.btnZoomout.Click += new System.EventHandler(this.lnkZoomout_LinkClicked);
            // 
            // btnZoomin
            // 
            this.btnZoomin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZoomin.Location = new System.Drawing.Point(530, 6);
            this.btnZoomin.Name = "btnZoomin";
            this.btnZoomin.Size = new System.Drawing.Size(68, 30);
            this.btnZoomin.TabIndex = 6;
            this.btnZoomin.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.zoom_in;
            this.btnZoomin.Values.Text = "放大";
            this.btnZoomin.Click += new System.EventHandler(this.lnkZoomin_LinkClicked);
            // 
            // btnScreen
            // 
            this.btnScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScreen.Location = new System.Drawing.Point(600, 6);
            this.btnScreen.Name = "btnScreen";
            this.btnScreen.Size = new System.Drawing.Size(80, 30);
            this.btnScreen.TabIndex = 7;
            this.btnScreen.Values.Image = global::TALVITOR.ExamClient.Properties.Resources.FullScreen;
            this.btnScreen.Values.Text = "全 屏(&S)";
            this.btnScreen.Click += new System.EventHandler(this.lnkScreen_LinkClicked);
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.BackColor = System.Drawing.Color.White;
            this.subjectShowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.Size = new System.Drawing.Size(684, 495);
            this.subjectShowPanel1.TabIndex = 1;
            // 
            // CommunityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pan0);
            this.Controls.Add(this.pan2);
            this.Controls.Add(this.panSplit);
            this.Controls.Add(this.panLeft);
            this.Name = "CommunityPanel";
            this.Size = new System.Drawing.Size(918, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pan0)).EndInit();
            this.pan0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pan1)).EndInit();
            this.pan1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panCollectDate)).EndInit();
            this.panCollectDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pan2)).EndInit();
            this.pan2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).EndInit();
            this.panTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private CLTreeView tlChapter;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panTools;
        private SubjectShowPanel subjectShowPanel1;
        private System.Windows.Forms.ImageList imageList1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox txtSubjectContext;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView grid;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSelectAll;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkChangeDistrict;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSplit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnShowAllAnswer;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnCompleteTest;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnBack;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClearAll;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStartTest;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStartTestSelected;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemoveItem;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel pan0;
        private System.Windows.Forms.RadioButton rbShowType1;
        private System.Windows.Forms.RadioButton rbShowType0;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panCollectDate;
        private System.Windows.Forms.RadioButton rgCollectDate4;
        private System.Windows.Forms.RadioButton rgCollectDate3;
        private System.Windows.Forms.RadioButton rgCollectDate2;
        private System.Windows.Forms.RadioButton rgCollectDate1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private System.Windows.Forms.RadioButton rgCollectDate0;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctext;
        private System.Windows.Forms.DataGridViewTextBoxColumn ctitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchaptername;
        private System.Windows.Forms.DataGridViewTextBoxColumn csubjectname;
        private System.Windows.Forms.DataGridViewTextBoxColumn dchangedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clID;
        private System.Windows.Forms.DataGridViewTextBoxColumn gcchapterid;

        private CL.BLLClient.CourseHelper dalHelper;
        private System.Data.DataTable tblChapter;
        private int showpanel;
        private int _selectType;
        private int _courseid;
        private int _coursetype;
        private System.Windows.Forms.Control ctlParent;
        private System.Drawing.Point location_bak;
        private System.Drawing.Size size_bak;
    }
}

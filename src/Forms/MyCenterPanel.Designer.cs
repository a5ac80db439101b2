namespace TALVITOR.ExamClient.Forms
{
    public partial class MyCenterPanel
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lnkReDownload = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkSearchSubject = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tlChapterList = new TALVITOR.ExamClient.Forms.ChapterListPanel();
            this.panDistrict = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDistrictCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkChangeDistrict = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panSplit = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panCenter = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.gridLog = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.ballowtest = new System.Windows.Forms.DataGridViewImageColumn();
            this.ichapterid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cchaptername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itotalcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ifinishcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ierrorcount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iprocess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.icorrectrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.kryptonPanel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pbPersentCount = new TALVITOR.ExamClient.Forms.MyProgressBar();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pbPersentCorrect = new TALVITOR.ExamClient.Forms.MyProgressBar();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge7 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge8 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.panTest = new TALVITOR.ExamClient.Forms.TestPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).BeginInit();
            this.panDistrict.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panCenter)).BeginInit();
            this.panCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).BeginInit();
            this.kryptonPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.tlChapterList);
            this.panLeft.Controls.Add(this.panDistrict);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Controls.Add(this.kryptonBorderEdge1);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(241, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 0;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.lnkReDownload);
            this.panLeftTitle.Controls.Add(this.lnkSearchSubject);
            this.panLeftTitle.Controls.Add(this.kryptonBorderEdge2);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(240, 41);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panLeftTitle.TabIndex = 0;
            // 
            // lnkReDownload
            // 
            this.lnkReDownload.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkReDownload.Location = new System.Drawing.Point(11, 9);
            this.lnkReDownload.Name = "lnkReDownload";
            this.lnkReDownload.Size = new System.Drawing.Size(85, 24);
            this.lnkReDownload.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkReDownload.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkReDownload.TabIndex = 0;
            this.lnkReDownload.Values.Image = Properties.Resources.btndownload;
            this.lnkReDownload.Values.Text = "重新下载";
            this.lnkReDownload.LinkClicked += new System.EventHandler(this.lnkReDownload_LinkClicked);
            this.lnkReDownload.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkReDownload.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            this.lnkReDownload.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkReDownload.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            // 
            // lnkSearchSubject
            // 
            this.lnkSearchSubject.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkSearchSubject.Location = new System.Drawing.Point(108, 9);
            this.lnkSearchSubject.Name = "lnkSearchSubject";
            this.lnkSearchSubject.Size = new System.Drawing.Size(85, 24);
            this.lnkSearchSubject.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.lnkSearchSubject.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkSearchSubject.TabIndex = 1;
            this.lnkSearchSubject.Values.Image = Properties.Resources.btnsearch;
            this.lnkSearchSubject.Values.Text = "搜索题目";
            this.lnkSearchSubject.LinkClicked += new System.EventHandler(this.btnSearchSubject_Click);
            this.lnkSearchSubject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseDown);
            this.lnkSearchSubject.MouseEnter += new System.EventHandler(this.lnkBack_MouseEnter);
            this.lnkSearchSubject.MouseLeave += new System.EventHandler(this.lnkBack_MouseLeave);
            this.lnkSearchSubject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lnkBack_MouseUp);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(240, 1);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // tlChapterList
            // 
            this.tlChapterList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tlChapterList.Location = new System.Drawing.Point(0, 41);
            this.tlChapterList.Name = "tlChapterList";
            this.tlChapterList.Size = new System.Drawing.Size(240, 462);
            this.tlChapterList.TabIndex = 1;
            this.tlChapterList.SelectedIndexChanged += new System.EventHandler(this.tlChapterList_SelectedIndexChanged);
            // 
            // panDistrict
            // 
            this.panDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panDistrict.Controls.Add(this.lblDistrictCaption);
            this.panDistrict.Controls.Add(this.lblDistrict);
            this.panDistrict.Controls.Add(this.lnkChangeDistrict);
            this.panDistrict.Controls.Add(this.kryptonBorderEdge3);
            this.panDistrict.Location = new System.Drawing.Point(0, 503);
            this.panDistrict.Name = "panDistrict";
            this.panDistrict.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panDistrict.Size = new System.Drawing.Size(240, 33);
            this.panDistrict.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panDistrict.TabIndex = 2;
            this.panDistrict.Visible = false;
            // 
            // lblDistrictCaption
            // 
            this.lblDistrictCaption.Location = new System.Drawing.Point(10, 5);
            this.lblDistrictCaption.Name = "lblDistrictCaption";
            this.lblDistrictCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(175)))), ((int)(((byte)(243)))));
            this.lblDistrictCaption.TabIndex = 0;
            this.lblDistrictCaption.Values.Image = Properties.Resources.district;
            this.lblDistrictCaption.Values.Text = "";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(32, 6);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(122)))), ((int)(((byte)(144)))));
            this.lblDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblDistrict.TabIndex = 1;
            this.lblDistrict.Values.Text = "地区：";
            // 
            // lnkChangeDistrict
            // 
            this.lnkChangeDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkChangeDistrict.LinkBehavior = ComponentFactory.Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
            this.lnkChangeDistrict.Location = new System.Drawing.Point(165, 6);
            this.lnkChangeDistrict.Name = "lnkChangeDistrict";
            this.lnkChangeDistrict.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lnkChangeDistrict.TabIndex = 2;
            this.lnkChangeDistrict.Values.Text = "更换地区";
            this.lnkChangeDistrict.LinkClicked += new System.EventHandler(this.lnkChangeDistrict_Click);
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(240, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 536);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // panSplit
            // 
            this.panSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panSplit.Location = new System.Drawing.Point(241, 0);
            this.panSplit.Name = "panSplit";
            this.panSplit.Size = new System.Drawing.Size(6, 536);
            this.panSplit.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panSplit.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panSplit.TabIndex = 1;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.panTest);
            this.kryptonPanel1.Controls.Add(this.panCenter);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(247, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(764, 536);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel1.TabIndex = 2;
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.gridLog);
            this.panCenter.Controls.Add(this.kryptonPanel5);
            this.panCenter.Controls.Add(this.kryptonPanel2);
            this.panCenter.Controls.Add(this.kryptonBorderEdge7);
            this.panCenter.Controls.Add(this.kryptonBorderEdge8);
            this.panCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCenter.Location = new System.Drawing.Point(0, 0);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(764, 536);
            this.panCenter.StateCommon.Color1 = System.Drawing.Color.White;
            this.panCenter.StateCommon.Color2 = System.Drawing.Color.White;
            this.panCenter.TabIndex = 0;
            // 
            // gridLog
            // 
            this.gridLog.AllowUserToAddRows = false;
            this.gridLog.AllowUserToDeleteRows = false;
            this.gridLog.AllowUserToResizeRows = false;
            this.gridLog.AutoGenerateColumns = false;
            this.gridLog.ColumnHeadersHeight = 30;
            this.gridLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ballowtest,
            this.ichapterid,
            this.cchaptername,
            this.dataGridViewTextBoxColumn3,
            this.itotalcount,
            this.ifinishcount,
            this.ierrorcount,
            this.iprocess,
            this.icorrectrate,
            this.itype});
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(127)))), ((int)(((byte)(130)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.gridLog.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gridLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLog.Location = new System.Drawing.Point(0, 127);
            this.gridLog.MultiSelect = false;
            this.gridLog.Name = "gridLog";
            this.gridLog.ReadOnly = true;
            this.gridLog.RowHeadersVisible = false;
            this.gridLog.RowTemplate.Height = 28;
            this.gridLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridLog.Size = new System.Drawing.Size(763, 408);
            this.gridLog.TabIndex = 2;
            this.gridLog.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellContentDoubleClick);
            this.gridLog.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellDoubleClick);
            this.gridLog.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellMouseEnter);
            this.gridLog.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridLog_CellMouseLeave);
            // 
            // ballowtest
            // 
            this.ballowtest.DataPropertyName = "ballowtest";
            this.ballowtest.HeaderText = "";
            this.ballowtest.Name = "ballowtest";
            this.ballowtest.ReadOnly = true;
            this.ballowtest.Width = 40;
            // 
            // ichapterid
            // 
            this.ichapterid.DataPropertyName = "ichapterid";
            this.ichapterid.HeaderText = "ichapterid";
            this.ichapterid.Name = "ichapterid";
            this.ichapterid.ReadOnly = true;
            this.ichapterid.Visible = false;
            // 
            // cchaptername
            // 
            this.cchaptername.DataPropertyName = "cChapterName";
            this.cchaptername.HeaderText = "cChapterName";
            this.cchaptername.Name = "cChapterName";
            this.cchaptername.ReadOnly = true;
            this.cchaptername.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "查询科目";
            this.dataGridViewTextBoxColumn3.HeaderText = "章节";
            this.dataGridViewTextBoxColumn3.Name = "查询科目";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // itotalcount
            // 
            this.itotalcount.DataPropertyName = "itotalcount";
            this.itotalcount.HeaderText = "题数";
            this.itotalcount.Name = "itotalcount";
            this.itotalcount.ReadOnly = true;
            this.itotalcount.Width = 70;
            // 
            // ifinishcount
            // 
            this.ifinishcount.DataPropertyName = "ifinishcount";
            this.ifinishcount.HeaderText = "已做";
            this.ifinishcount.Name = "ifinishcount";
            this.ifinishcount.ReadOnly = true;
            this.ifinishcount.Width = 70;
            // 
            // ierrorcount
            // 
            this.ierrorcount.DataPropertyName = "ierrorcount";
            this.ierrorcount.HeaderText = "错题";
            this.ierrorcount.Name = "ierrorcount";
            this.ierrorcount.ReadOnly = true;
            this.ierrorcount.Width = 70;
            // 
            // iprocess
            // 
            this.iprocess.DataPropertyName = "iprocess";
            this.iprocess.HeaderText = "完成率(%)";
            this.iprocess.Name = "iprocess";
            this.iprocess.ReadOnly = true;
            this.iprocess.Width = 90;
            // 
            // icorrectrate
            // 
            this.icorrectrate.DataPropertyName = "icorrectrate";
            this.icorrectrate.HeaderText = "正确率(%)";
            this.icorrectrate.Name = "icorrectrate";
            this.icorrectrate.ReadOnly = true;
            this.icorrectrate.Width = 90;
            // 
            // itype
            // 
            this.itype.DataPropertyName = "itype";
            this.itype.HeaderText = "itype";
            this.itype.Name = "itype";
            this.itype.ReadOnly = true;
            this.itype.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "";
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            // 
            // kryptonPanel5
            // 
            this.kryptonPanel5.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel5.Controls.Add(this.kryptonBorderEdge5);
            this.kryptonPanel5.Controls.Add(this.kryptonBorderEdge6);
            this.kryptonPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel5.Location = new System.Drawing.Point(0, 91);
            this.kryptonPanel5.Name = "kryptonPanel5";
            this.kryptonPanel5.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.kryptonPanel5.Size = new System.Drawing.Size(763, 36);
            this.kryptonPanel5.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.kryptonPanel5.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.kryptonPanel5.TabIndex = 1;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(10, 8);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "练习记录（双击开始练习）";
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(763, 1);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.pictureBox1);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel8);
            this.kryptonPanel2.Controls.Add(this.pbPersentCount);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel9);
            this.kryptonPanel2.Controls.Add(this.pbPersentCorrect);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge4);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(763, 91);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel2.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.complete_test;
            this.pictureBox1.Location = new System.Drawing.Point(16, 18);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 56);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(86, 10);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(100)))), ((int)(((byte)(127)))));
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.kryptonLabel3.TabIndex = 1;
            this.kryptonLabel3.Values.Text = "我的学习进度";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(86, 42);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.TabIndex = 2;
            this.kryptonLabel8.Values.Text = "完成率：";
            // 
            // pbPersentCount
            // 
            this.pbPersentCount.Location = new System.Drawing.Point(146, 44);
            this.pbPersentCount.Name = "pbPersentCount";
            this.pbPersentCount.Size = new System.Drawing.Size(200, 18);
            this.pbPersentCount.TabIndex = 3;
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(376, 42);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.TabIndex = 4;
            this.kryptonLabel9.Values.Text = "正确率：";
            // 
            // pbPersentCorrect
            // 
            this.pbPersentCorrect.Location = new System.Drawing.Point(436, 44);
            this.pbPersentCorrect.Name = "pbPersentCorrect";
            this.pbPersentCorrect.Size = new System.Drawing.Size(200, 18);
            this.pbPersentCorrect.TabIndex = 5;
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(763, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(763, 1);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge7.Size = new System.Drawing.Size(1, 535);
            this.kryptonBorderEdge7.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Size = new System.Drawing.Size(764, 1);
            this.kryptonBorderEdge8.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // panTest
            // 
            this.panTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panTest.Location = new System.Drawing.Point(0, 0);
            this.panTest.Name = "panTest";
            this.panTest.Size = new System.Drawing.Size(764, 536);
            this.panTest.TabIndex = 1;
            this.panTest.Visible = false;
            // 
            // MyCenterPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.panSplit);
            this.Controls.Add(this.panLeft);
            this.Name = "MyCenterPanel";
            this.Size = new System.Drawing.Size(1011, 536);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            this.panLeftTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panDistrict)).EndInit();
            this.panDistrict.ResumeLayout(false);
            this.panDistrict.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panCenter)).EndInit();
            this.panCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel5)).EndInit();
            this.kryptonPanel5.ResumeLayout(false);
            this.kryptonPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

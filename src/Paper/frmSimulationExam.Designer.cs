namespace TALVITOR.ExamClient.Paper
{
    partial class frmSimulationExam
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.subjectShowPanel1 = new TALVITOR.ExamClient.Forms.SubjectShowPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panTools = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panBackground = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblScore = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblScoreCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblPaperName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTimeCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTimeBalance = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblUndoCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblFinishCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lnkZoomout = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkPrint = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkZoomin = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.lnkCalc = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnExit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSumit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panSubjectList = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLeftTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).BeginInit();
            this.panTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panBackground)).BeginInit();
            this.panBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScoreCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaperName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeCaption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeBalance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUndoCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinishCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkZoomout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkZoomin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkCalc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Controls.Add(this.panSubjectList);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.panLeft.Size = new System.Drawing.Size(267, 588);
            this.panLeft.TabIndex = 0;
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.BackColor = System.Drawing.Color.White;
            this.subjectShowPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subjectShowPanel1.FocusingColor = System.Drawing.Color.Yellow;
            this.subjectShowPanel1.Location = new System.Drawing.Point(0, 0);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.OpType = TALVITOR.ExamClient.Forms.SubjectOpType.Texting;
            this.subjectShowPanel1.root = null;
            this.subjectShowPanel1.Size = new System.Drawing.Size(473, 520);
            this.subjectShowPanel1.TabIndex = 0;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.panLeftTitle.Size = new System.Drawing.Size(267, 42);
            this.panLeftTitle.TabIndex = 1;
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(23, 40);
            this.lblLeftTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(162)))), ((int)(((byte)(252)))));
            this.lblLeftTitle.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblLeftTitle.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblLeftTitle.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblLeftTitle.Values.Text = "题";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonLabel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(267, 20);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(162)))), ((int)(((byte)(252)))));
            this.kryptonLabel1.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.kryptonLabel1.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.Values.Text = "  答题区";
            // 
            // panTools
            // 
            this.panTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTools.Location = new System.Drawing.Point(267, 0);
            this.panTools.Name = "panTools";
            this.panTools.Controls.Add(this.panBackground);
            this.panTools.Controls.Add(this.kryptonPanel1);
            this.panTools.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(162)))), ((int)(((byte)(252)))));
            this.panTools.Size = new System.Drawing.Size(691, 68);
            this.panTools.TabIndex = 2;
            // 
            // panBackground
            // 
            this.panBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBackground.Location = new System.Drawing.Point(0, 0);
            this.panBackground.Name = "panBackground";
            this.panBackground.Controls.Add(this.kryptonPanel2);
            this.panBackground.Controls.Add(this.lblTotalCount);
            this.panBackground.Controls.Add(this.kryptonLabel2);
            this.panBackground.Controls.Add(this.lblScore);
            this.panBackground.Controls.Add(this.lblScoreCaption);
            this.panBackground.Controls.Add(this.lblPaperName);
            this.panBackground.Controls.Add(this.lblTime);
            this.panBackground.Controls.Add(this.lblTimeCaption);
            this.panBackground.Controls.Add(this.kryptonLabel3);
            this.panBackground.Controls.Add(this.lblTimeBalance);
            this.panBackground.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(212)))), ((int)(((byte)(253)))));
            this.panBackground.Size = new System.Drawing.Size(559, 68);
            this.panBackground.TabIndex = 1;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPanel2.Size = new System.Drawing.Size(36, 68);
            this.kryptonPanel2.TabIndex = 7;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonPanel1.Location = new System.Drawing.Point(559, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Controls.Add(this.lnkZoomout);
            this.kryptonPanel1.Controls.Add(this.lnkPrint);
            this.kryptonPanel1.Controls.Add(this.lnkZoomin);
            this.kryptonPanel1.Controls.Add(this.lnkCalc);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPanel1.Size = new System.Drawing.Size(132, 68);
            this.kryptonPanel1.TabIndex = 6;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.Location = new System.Drawing.Point(189, 6);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(66, 74);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTotalCount.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTotalCount.Values.Text = "17";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(179, 28);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(11, 28);
            this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel2.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel2.Values.Text = "/";
            // 
            // lblScore
            // 
            this.lblScore.Location = new System.Drawing.Point(127, 4);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(52, 74);
            this.lblScore.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblScore.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 29.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScore.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblScore.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblScore.Values.Text = "78";
            // 
            // lblScoreCaption
            // 
            this.lblScoreCaption.Location = new System.Drawing.Point(120, 28);
            this.lblScoreCaption.Name = "lblScoreCaption";
            this.lblScoreCaption.Size = new System.Drawing.Size(71, 28);
            this.lblScoreCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblScoreCaption.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreCaption.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblScoreCaption.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblScoreCaption.Values.Text = "成绩";
            // 
            // lblPaperName
            // 
            this.lblPaperName.Location = new System.Drawing.Point(36, 6);
            this.lblPaperName.Name = "lblPaperName";
            this.lblPaperName.Size = new System.Drawing.Size(221, 25);
            this.lblPaperName.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblPaperName.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPaperName.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblPaperName.Values.Text = "一元二次方程";
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(303, 31);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(66, 29);
            this.lblTime.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTime.StateCommon.ShortText.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTime.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTime.Values.Text = "80:30";
            // 
            // lblTimeCaption
            // 
            this.lblTimeCaption.Location = new System.Drawing.Point(262, 0);
            this.lblTimeCaption.Name = "lblTimeCaption";
            this.lblTimeCaption.Size = new System.Drawing.Size(108, 28);
            this.lblTimeCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTimeCaption.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeCaption.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTimeCaption.Values.Text = "  剩余时间：";
            // 
            // lblTimeBalance
            // 
            this.lblTimeBalance.Location = new System.Drawing.Point(262, 0);
            this.lblTimeBalance.Name = "lblTimeBalance";
            this.lblTimeBalance.Size = new System.Drawing.Size(113, 26);
            this.lblTimeBalance.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTimeBalance.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTimeBalance.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTimeBalance.Values.Text = "  剩余时间";
            // 
            // kryptonLabel14
            // 
            this.kryptonLabel14.Location = new System.Drawing.Point(105, 31);
            this.kryptonLabel14.Name = "kryptonLabel14";
            this.kryptonLabel14.Size = new System.Drawing.Size(11, 32);
            this.kryptonLabel14.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel14.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel14.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel14.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel14.Values.Text = "/";
            // 
            // lblUndoCount
            // 
            this.lblUndoCount.Location = new System.Drawing.Point(110, 29);
            this.lblUndoCount.Name = "lblUndoCount";
            this.lblUndoCount.Size = new System.Drawing.Size(43, 74);
            this.lblUndoCount.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblUndoCount.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUndoCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblUndoCount.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblUndoCount.Values.Text = "17";
            // 
            // kryptonLabel12
            // 
            this.kryptonLabel12.Location = new System.Drawing.Point(42, 27);
            this.kryptonLabel12.Name = "kryptonLabel12";
            this.kryptonLabel12.Size = new System.Drawing.Size(8, 31);
            this.kryptonLabel12.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel12.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel12.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel12.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel12.Values.Text = "/";
            // 
            // lblFinishCount
            // 
            this.lblFinishCount.Location = new System.Drawing.Point(44, 27);
            this.lblFinishCount.Name = "lblFinishCount";
            this.lblFinishCount.Size = new System.Drawing.Size(47, 72);
            this.lblFinishCount.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblFinishCount.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinishCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblFinishCount.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblFinishCount.Values.Text = "17";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(9, 3);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(97, 28);
            this.kryptonLabel10.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel10.StateCommon.ShortText.Font = new System.Drawing.Font("楷体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel10.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel10.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel10.Values.Text = "  已完成题目";
            // 
            // lnkZoomout
            // 
            this.lnkZoomout.Values.Text = "  稍后做";
            // 
            // lnkPrint
            // 
            this.lnkPrint.Values.Text = "  交卷";
            // 
            // lnkZoomin
            // 
            this.lnkZoomin.Values.Text = "  退出考试";
            // 
            // lnkCalc
            // 
            this.lnkCalc.Values.Text = "  计算器";
            this.lnkCalc.LinkClicked += new System.EventHandler(this.lnkCalc_LinkClicked);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Width = 5;
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(29, 16);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(8, 32);
            this.kryptonLabel3.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel3.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel3.Values.Text = "/";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(882, 5);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(80, 25);
            this.btnExit.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnExit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.TabIndex = 66;
            this.btnExit.Values.Text = "退出考试";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSumit
            // 
            this.btnSumit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSumit.Location = new System.Drawing.Point(797, 5);
            this.btnSumit.Name = "btnSumit";
            this.btnSumit.Size = new System.Drawing.Size(80, 25);
            this.btnSumit.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnSumit.StateCommon.Content.ShortText.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSumit.TabIndex = 67;
            this.btnSumit.Values.Text = "交卷";
            this.btnSumit.Click += new System.EventHandler(this.btnSumit_Click);
            // 
            // panSubjectList
            // 
            this.panSubjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panSubjectList.Location = new System.Drawing.Point(0, 42);
            this.panSubjectList.Name = "panSubjectList";
            this.panSubjectList.Size = new System.Drawing.Size(267, 546);
            this.panSubjectList.TabIndex = 2;
            // 
            // frmSimulationExam
            // 
            this.ClientSize = new System.Drawing.Size(958, 588);
            this.Controls.Add(this.subjectShowPanel1);
            this.Controls.Add(this.btnSumit);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.panTools);
            this.Controls.Add(this.panLeft);
            this.KeyPreview = true;
            this.Name = "frmSimulationExam";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSimulationExam_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSimulationExam_FormClosed);
            this.Load += new System.EventHandler(this.frmSimulationExam_Load);
            this.Shown += new System.EventHandler(this.frmSimulationExam_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSimulationExam_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLeftTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panTools)).EndInit();
            this.panTools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panBackground)).EndInit();
            this.panBackground.ResumeLayout(false);
            this.panBackground.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScoreCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPaperName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeCaption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeBalance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUndoCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFinishCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkZoomout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkZoomin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkCalc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonLabel3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panTools;
        private TALVITOR.ExamClient.Forms.SubjectShowPanel subjectShowPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panBackground;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet kryptonCheckSet1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTotalCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblScore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblScoreCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPaperName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTimeCaption;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTimeBalance;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel14;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblUndoCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel12;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFinishCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomout;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkZoomin;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lnkCalc;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSumit;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubjectList;
    }
}

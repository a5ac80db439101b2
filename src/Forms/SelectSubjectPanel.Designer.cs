namespace TALVITOR.ExamClient.Forms
{
    partial class SelectSubjectPanel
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelOverLay1 = new System.Windows.Forms.Panel();
            this.chkDownOnClick = new System.Windows.Forms.CheckBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.button1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnZoomOut = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnZoomIn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.btnPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkCollect = new System.Windows.Forms.CheckBox();
            this.chkContainWrong = new System.Windows.Forms.CheckBox();
            this.chkEveryDay = new System.Windows.Forms.CheckBox();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnStart = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtChapterNameList = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtCourseId = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtCourseName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblTime = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCourseType = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.chapterListPanel1 = new TALVITOR.ExamClient.Forms.ChapterListPanel();
            this.subjectShowPanel1 = new TALVITOR.ExamClient.Forms.SubjectShowPanel();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.panelOverLay1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOverLay1
            // 
            this.panelOverLay1.AutoSize = true;
            this.panelOverLay1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelOverLay1.BackgroundImage = global::TALVITOR.ExamClient.Properties.Resources.右面背影图;
            this.panelOverLay1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelOverLay1.Controls.Add(this.chkDownOnClick);
            this.panelOverLay1.Controls.Add(this.kryptonPanel2);
            this.panelOverLay1.Controls.Add(this.kryptonPanel1);
            this.panelOverLay1.Controls.Add(this.chkCollect);
            this.panelOverLay1.Controls.Add(this.chkContainWrong);
            this.panelOverLay1.Controls.Add(this.chkEveryDay);
            this.panelOverLay1.Controls.Add(this.kryptonButton2);
            this.panelOverLay1.Controls.Add(this.btnStart);
            this.panelOverLay1.Controls.Add(this.label5);
            this.panelOverLay1.Controls.Add(this.label6);
            this.panelOverLay1.Controls.Add(this.lblCount);
            this.panelOverLay1.Controls.Add(this.txtChapterNameList);
            this.panelOverLay1.Controls.Add(this.txtCourseId);
            this.panelOverLay1.Controls.Add(this.txtCourseName);
            this.panelOverLay1.Controls.Add(this.lblTime);
            this.panelOverLay1.Controls.Add(this.txtCourseType);
            this.panelOverLay1.Controls.Add(this.chapterListPanel1);
            this.panelOverLay1.Controls.Add(this.subjectShowPanel1);
            this.panelOverLay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOverLay1.Location = new System.Drawing.Point(0, 0);
            this.panelOverLay1.Name = "panelOverLay1";
            this.panelOverLay1.Size = new System.Drawing.Size(672, 366);
            this.panelOverLay1.TabIndex = 28;
            // 
            // chkDownOnClick
            // 
            this.chkDownOnClick.AutoSize = true;
            this.chkDownOnClick.Location = new System.Drawing.Point(444, 81);
            this.chkDownOnClick.Name = "chkDownOnClick";
            this.chkDownOnClick.Size = new System.Drawing.Size(186, 16);
            this.chkDownOnClick.TabIndex = 27;
            this.chkDownOnClick.Text = "每次打开课程都重新下载课程";
            this.chkDownOnClick.UseVisualStyleBackColor = true;
            this.chkDownOnClick.Visible = false;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.AutoSize = true;
            this.kryptonPanel2.BackColor = System.Drawing.Color.White;
            this.kryptonPanel2.Controls.Add(this.button1);
            this.kryptonPanel2.Controls.Add(this.btnZoomOut);
            this.kryptonPanel2.Controls.Add(this.btnZoomIn);
            this.kryptonPanel2.Controls.Add(this.label7);
            this.kryptonPanel2.Location = new System.Drawing.Point(1, 64);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(657, 43);
            this.kryptonPanel2.TabIndex = 30;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(5, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 25);
            this.button1.TabIndex = 1;
            this.button1.Values.Text = "试卷预览";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.AutoSize = true;
            this.btnZoomOut.Location = new System.Drawing.Point(357, 13);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new System.Drawing.Size(57, 25);
            this.btnZoomOut.TabIndex = 2;
            this.btnZoomOut.Values.Text = "缩小 -";
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.AutoSize = true;
            this.btnZoomIn.Location = new System.Drawing.Point(308, 13);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new System.Drawing.Size(50, 25);
            this.btnZoomIn.TabIndex = 3;
            this.btnZoomIn.Values.Text = "放大 +";
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(457, 17);
            this.label7.StateNormal.ShortText.Content = "你可以缩小或放大试题库显示的字体，点击打开HTML文件，可以编辑显示的模板格式。";
            this.label7.Values.Text = "你可以缩小或放大试题库显示的字体，点击打开HTML文件，可以编辑显示的模板格式。";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoScroll = true;
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.BackColor = System.Drawing.Color.White;
            this.kryptonPanel1.Controls.Add(this.btnPrint);
            this.kryptonPanel1.Location = new System.Drawing.Point(1, 65);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(670, 43);
            this.kryptonPanel1.TabIndex = 29;
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = true;
            this.btnPrint.Location = new System.Drawing.Point(580, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(55, 25);
            this.btnPrint.TabIndex = 20;
            this.btnPrint.Values.Text = "开始学";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // chkCollect
            // 
            this.chkCollect.AutoSize = true;
            this.chkCollect.Checked = true;
            this.chkCollect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCollect.Location = new System.Drawing.Point(187, 47);
            this.chkCollect.Name = "chkCollect";
            this.chkCollect.Size = new System.Drawing.Size(72, 16);
            this.chkCollect.TabIndex = 11;
            this.chkCollect.Text = "我的收藏";
            this.chkCollect.UseVisualStyleBackColor = true;
            // 
            // chkContainWrong
            // 
            this.chkContainWrong.AutoSize = true;
            this.chkContainWrong.Checked = true;
            this.chkContainWrong.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContainWrong.Location = new System.Drawing.Point(187, 25);
            this.chkContainWrong.Name = "chkContainWrong";
            this.chkContainWrong.Size = new System.Drawing.Size(96, 16);
            this.chkContainWrong.TabIndex = 11;
            this.chkContainWrong.Text = "我的错题试题";
            this.chkContainWrong.UseVisualStyleBackColor = true;
            // 
            // chkEveryDay
            // 
            this.chkEveryDay.AutoSize = true;
            this.chkEveryDay.Checked = true;
            this.chkEveryDay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEveryDay.Enabled = false;
            this.chkEveryDay.Location = new System.Drawing.Point(311, 47);
            this.chkEveryDay.Name = "chkEveryDay";
            this.chkEveryDay.Size = new System.Drawing.Size(84, 16);
            this.chkEveryDay.TabIndex = 11;
            this.chkEveryDay.Text = "今日要学习";
            this.chkEveryDay.UseVisualStyleBackColor = true;
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.AutoSize = true;
            this.kryptonButton2.Location = new System.Drawing.Point(12, 16);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(56, 25);
            this.kryptonButton2.TabIndex = 9;
            this.kryptonButton2.Values.Text = "重选章";
            this.kryptonButton2.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.AutoSize = true;
            this.btnStart.Location = new System.Drawing.Point(105, 15);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(69, 25);
            this.btnStart.TabIndex = 9;
            this.btnStart.Values.Text = "载入试题";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.label5.Location = new System.Drawing.Point(-4, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 24);
            this.label5.StateNormal.ShortText.Color1 = System.Drawing.Color.Crimson;
            this.label5.StateNormal.ShortText.Content = "选　　章";
            this.label5.StateNormal.ShortText.Font = new System.Drawing.Font("新宋体", 12F);
            this.label5.Values.Text = "选　　章";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.label6.Location = new System.Drawing.Point(-3, 42);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 24);
            this.label6.StateNormal.ShortText.Color1 = System.Drawing.Color.Crimson;
            this.label6.StateNormal.ShortText.Content = "选　　题";
            this.label6.StateNormal.ShortText.Font = new System.Drawing.Font("新宋体", 12F);
            this.label6.Values.Text = "选　　题";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(268, 398);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(68, 17);
            this.lblCount.StateNormal.ShortText.Content = "试题数：";
            this.lblCount.Values.Text = "试题数：";
            // 
            // txtChapterNameList
            // 
            this.txtChapterNameList.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.txtChapterNameList.Location = new System.Drawing.Point(408, 398);
            this.txtChapterNameList.Multiline = true;
            this.txtChapterNameList.Name = "txtChapterNameList";
            this.txtChapterNameList.ReadOnly = true;
            this.txtChapterNameList.Size = new System.Drawing.Size(12, 14);
            this.txtChapterNameList.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.txtChapterNameList.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.txtChapterNameList.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.txtChapterNameList.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtChapterNameList.StateCommon.Border.Rounding = 0;
            this.txtChapterNameList.StateCommon.Border.Width = 1;
            this.txtChapterNameList.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(41)))), ((int)(((byte)(102)))));
            this.txtChapterNameList.TabStop = false;
            this.txtChapterNameList.Visible = false;
            // 
            // txtCourseId
            // 
            this.txtCourseId.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.txtCourseId.Location = new System.Drawing.Point(298, 20);
            this.txtCourseId.Multiline = true;
            this.txtCourseId.Name = "txtCourseId";
            this.txtCourseId.ReadOnly = true;
            this.txtCourseId.Size = new System.Drawing.Size(12, 14);
            this.txtCourseId.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(227)))));
            this.txtCourseId.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.txtCourseId.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.txtCourseId.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtCourseId.StateCommon.Border.Rounding = 0;
            this.txtCourseId.StateCommon.Border.Width = 1;
            this.txtCourseId.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.txtCourseId.StateCommon.Content.ShortText.Font = new System.Drawing.Font("新宋体", 11.25F);
            this.txtCourseId.TabStop = false;
            // 
            // txtCourseName
            // 
            this.txtCourseName.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.txtCourseName.Location = new System.Drawing.Point(463, 19);
            this.txtCourseName.Multiline = true;
            this.txtCourseName.Name = "txtCourseName";
            this.txtCourseName.ReadOnly = true;
            this.txtCourseName.Size = new System.Drawing.Size(21, 22);
            this.txtCourseName.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(227)))));
            this.txtCourseName.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.txtCourseName.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.txtCourseName.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtCourseName.StateCommon.Border.Rounding = 0;
            this.txtCourseName.StateCommon.Border.Width = 1;
            this.txtCourseName.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.txtCourseName.StateCommon.Content.ShortText.Font = new System.Drawing.Font("新宋体", 11.25F);
            this.txtCourseName.TabStop = false;
            this.txtCourseName.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(6, 398);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(75, 17);
            this.lblTime.StateNormal.ShortText.Content = "建议用时：";
            this.lblTime.Values.Text = "建议用时：";
            // 
            // txtCourseType
            // 
            this.txtCourseType.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.InputControlStandalone;
            this.txtCourseType.Location = new System.Drawing.Point(403, 277);
            this.txtCourseType.Multiline = true;
            this.txtCourseType.Name = "txtCourseType";
            this.txtCourseType.ReadOnly = true;
            this.txtCourseType.Size = new System.Drawing.Size(17, 17);
            this.txtCourseType.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(243)))), ((int)(((byte)(227)))));
            this.txtCourseType.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this.txtCourseType.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            this.txtCourseType.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtCourseType.StateCommon.Border.Rounding = 0;
            this.txtCourseType.StateCommon.Border.Width = 1;
            this.txtCourseType.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Black;
            this.txtCourseType.StateCommon.Content.ShortText.Font = new System.Drawing.Font("新宋体", 11.25F);
            this.txtCourseType.TabStop = false;
            // 
            // chapterListPanel1
            // 
            this.chapterListPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.chapterListPanel1.Location = new System.Drawing.Point(0, 110);
            this.chapterListPanel1.MinimumSize = new System.Drawing.Size(10, 80);
            this.chapterListPanel1.Name = "chapterListPanel1";
            this.chapterListPanel1.Size = new System.Drawing.Size(672, 125);
            this.chapterListPanel1.TabIndex = 27;
            // 
            // subjectShowPanel1
            // 
            this.subjectShowPanel1.AutoScroll = true;
            this.subjectShowPanel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.subjectShowPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.subjectShowPanel1.Location = new System.Drawing.Point(0, 253);
            this.subjectShowPanel1.Name = "subjectShowPanel1";
            this.subjectShowPanel1.ShowAnswer = false;
            this.subjectShowPanel1.Size = new System.Drawing.Size(672, 113);
            this.subjectShowPanel1.SubjectCount = 5;
            this.subjectShowPanel1.SubjectDataTable = null;
            this.subjectShowPanel1.SubjectShowData = null;
            this.subjectShowPanel1.TabIndex = 29;
            // 
            // SelectSubjectPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelOverLay1);
            this.Name = "SelectSubjectPanel";
            this.Size = new System.Drawing.Size(672, 366);
            this.panelOverLay1.ResumeLayout(false);
            this.panelOverLay1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TALVITOR.ExamClient.Forms.ChapterListPanel chapterListPanel1;
        private System.Windows.Forms.Panel panelOverLay1;
        private System.Windows.Forms.CheckBox chkCollect;
        private System.Windows.Forms.CheckBox chkContainWrong;
        private System.Windows.Forms.CheckBox chkEveryDay;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnStart;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCount;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtChapterNameList;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCourseId;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCourseName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTime;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCourseType;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomOut;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnZoomIn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button1;
        private SubjectShowPanel subjectShowPanel1;
        private System.Windows.Forms.CheckBox chkDownOnClick;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
    }
}

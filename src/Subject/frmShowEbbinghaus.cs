/*
 * Shows a course's review progress as four point labels on a curve image, plus a total count. The
 * constructor fetches the course name and an integer list from CourseHelper and passes the list to
 * LoadEbbinghausData. That method stores an hour value in each point label's Tag and marks in red
 * just the highest-indexed point whose hour is nonzero. Hovering any point reads its Tag back to
 * fill and show a shared tip panel, and leaving hides it again. The member link closes the dialog
 * with DialogResult.Yes, while the close link just closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Utility;

namespace TALVITOR.ExamClient.Subject
{
    public class frmShowEbbinghaus : TALVITOR.ExamClient.Forms.BaseDialogForm
    {
        int _courseId;
        int _courseType;
        CourseHelper dalEbbinghaus;

        private IContainer components;
        private KryptonPanel panEbbinghaus;
        private KryptonLabel lblCouseName;
        private KryptonLabel lblEbbinghausIndex1;
        private KryptonLabel lblEbbinghausIndex2;
        private KryptonLabel lblEbbinghausTip1;
        private KryptonLabel lblEbbinghausTip0;
        private KryptonLabel lblEbbinghausIndex3;
        private KryptonLabel lblEbbinghausIndex0;
        private KryptonLabel lblTotalCount;
        private KryptonLabel lblShowMember;
        private KryptonLabel lblClose;
        private KryptonPanel kryptonPanel1;
        private Panel panEbbinghausTip;
        private KryptonLabel lblTitle;
        private KryptonPanel kryptonPanel2;

        public frmShowEbbinghaus(int courseId, int courseType)
        {
            InitializeComponent();
            _courseId = courseId;
            _courseType = courseType;
            dalEbbinghaus = new CourseHelper();
            lblCouseName.Text = dalEbbinghaus.GetCourseName(courseId);
            // Entries 0 to 3 are the hours for the four points; entry 4 is used both as the red
            // point's next-review hours and as the total count text.
            LoadEbbinghausData(dalEbbinghaus.GetEbbinghausList(courseId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadEbbinghausData(List<int> lstEbhs)
        {
            // A null list is treated as empty, so every point is white with hour 0 and the total
            // keeps its designer text "0".
            if (lstEbhs == null)
            {
                lstEbhs = new List<int>();
            }
            panEbbinghaus.Tag = lstEbhs;
            bool findMaxIndex = false;
            // Walking from 3 down to 0 makes the first nonzero hour the highest index. For
            // example, with [5,12,0,0,3], point 1 turns red with Tag "12,3", point 0 stays white
            // with Tag 5, and the total shows 3.
            for (int i = 3; i >= 0; i--)
            {
                // Labels are found by name among panEbbinghaus's children; a name with no matching
                // label is skipped.
                KryptonLabel lblShow = panEbbinghaus.Controls["lblEbbinghausIndex" + i.ToString()] as KryptonLabel;
                if (lblShow != null)
                {
                    int hour = 0;
                    // Positions beyond the list's end count as hour 0.
                    if (lstEbhs.Count > i)
                    {
                        hour = lstEbhs[i];
                    }
                    lblShow.Tag = hour;
                    if (hour == 0)
                    {
                        lblShow.Values.Image = Properties.Resources.PointWhite;
                    }
                    else if (!findMaxIndex)
                    {
                        lblShow.Values.Image = Properties.Resources.PointRed;
                        // Only the red point gets a composite "hour,next" string Tag; the others
                        // keep a plain int.
                        lblShow.Tag = hour.ToString() + "," + (lstEbhs.Count >= 5 ? lstEbhs[4] : 0).ToString();
                        findMaxIndex = true;
                    }
                    else
                    {
                        lblShow.Values.Image = Properties.Resources.PointWhite;
                    }
                }
            }
            if (lstEbhs.Count >= 5)
            {
                lblTotalCount.Text = lstEbhs[4].ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblEbbinghausIndex_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                string nameIndex = (sender as Control).Name;
                //当前第几次
                int currentIndex = int.Parse(nameIndex[nameIndex.Length - 1].ToString()) + 1;
                lblEbbinghausTip0.Text = "第" + currentIndex + "次复习";
                string timeTag = TypeConvert.ToString((sender as Control).Tag);

                int hour = 0;
                int nextHour = 0;

                // A comma means the Tag was set on the red point, so it carries the next-review
                // hours.
                if (timeTag.IndexOf(',') != -1)
                {
                    string[] tags = timeTag.Split(',');
                    hour = TypeConvert.ToInt(tags[0]);
                    nextHour = TypeConvert.ToInt(tags[1]);
                }
                else
                {
                    hour = TypeConvert.ToInt(timeTag);
                }
                // Hour 0 shows the "needs review" text in red. Otherwise the text is blue and
                // names the hour, adding the scheduled next hours only when they are above 0.
                if (hour != 0)
                {
                    if (nextHour > 0)
                    {
                        lblEbbinghausTip1.Text = "当前" + hour.ToString() + "小时，已设置" + nextHour.ToString() + "小时后复习！";
                    }
                    else
                    {
                        lblEbbinghausTip1.Text = "当前" + hour.ToString() + "小时未复习！";
                    }
                    lblEbbinghausTip1.ForeColor = Color.FromArgb(0, 0, 192);
                }
                else
                {
                    lblEbbinghausTip1.Text = "需要复习";
                    lblEbbinghausTip1.ForeColor = Color.FromArgb(192, 0, 0);
                }
                panEbbinghausTip.Visible = true;
            }
            catch { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblEbbinghausIndex_MouseLeave(object sender, EventArgs e)
        {
            // All four point labels share this handler and the enter handler, so one tip panel
            // serves every point.
            panEbbinghausTip.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void panEbbinghaus_Paint(object sender, PaintEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblShowMember_Click(object sender, EventArgs e)
        {
            //设置窗口关闭结果
            this.DialogResult = DialogResult.Yes;
            // Setting Yes first lets the caller tell this link apart from lblClose, which closes
            // without setting a result.
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four index labels are added to panEbbinghaus here, which the name lookup in
        /// LoadEbbinghausData depends on, and the tip panel starts hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowEbbinghaus));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panEbbinghaus = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panEbbinghausTip = new System.Windows.Forms.Panel();
            this.lblEbbinghausTip0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausTip1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTotalCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblShowMember = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblClose = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblEbbinghausIndex0 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblCouseName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEbbinghaus)).BeginInit();
            this.panEbbinghaus.SuspendLayout();
            this.panEbbinghausTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel1.Location = new System.Drawing.Point(5, 40);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(559, 1);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel1.TabIndex = 9;
            // 
            // panEbbinghaus
            // 
            this.panEbbinghaus.Controls.Add(this.panEbbinghausTip);
            this.panEbbinghaus.Controls.Add(this.lblTotalCount);
            this.panEbbinghaus.Controls.Add(this.lblShowMember);
            this.panEbbinghaus.Controls.Add(this.lblClose);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex1);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex2);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex3);
            this.panEbbinghaus.Controls.Add(this.lblEbbinghausIndex0);
            this.panEbbinghaus.Location = new System.Drawing.Point(2, 55);
            this.panEbbinghaus.Name = "panEbbinghaus";
            this.panEbbinghaus.Size = new System.Drawing.Size(553, 332);
            this.panEbbinghaus.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.panEbbinghaus.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("panEbbinghaus.StateCommon.Image")));
            this.panEbbinghaus.TabIndex = 8;
            this.panEbbinghaus.Paint += new System.Windows.Forms.PaintEventHandler(this.panEbbinghaus_Paint);
            // 
            // panEbbinghausTip
            // 
            this.panEbbinghausTip.BackColor = System.Drawing.Color.Transparent;
            this.panEbbinghausTip.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panEbbinghausTip.BackgroundImage")));
            this.panEbbinghausTip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panEbbinghausTip.Controls.Add(this.lblEbbinghausTip0);
            this.panEbbinghausTip.Controls.Add(this.lblEbbinghausTip1);
            this.panEbbinghausTip.Location = new System.Drawing.Point(209, 111);
            this.panEbbinghausTip.Name = "panEbbinghausTip";
            this.panEbbinghausTip.Size = new System.Drawing.Size(193, 69);
            this.panEbbinghausTip.TabIndex = 20;
            this.panEbbinghausTip.Visible = false;
            // 
            // lblEbbinghausTip0
            // 
            this.lblEbbinghausTip0.Location = new System.Drawing.Point(6, 17);
            this.lblEbbinghausTip0.Name = "lblEbbinghausTip0";
            this.lblEbbinghausTip0.Size = new System.Drawing.Size(55, 20);
            this.lblEbbinghausTip0.TabIndex = 0;
            this.lblEbbinghausTip0.Values.Text = "第1次复习";
            // 
            // lblEbbinghausTip1
            // 
            this.lblEbbinghausTip1.Location = new System.Drawing.Point(5, 39);
            this.lblEbbinghausTip1.Name = "lblEbbinghausTip1";
            this.lblEbbinghausTip1.Size = new System.Drawing.Size(84, 20);
            this.lblEbbinghausTip1.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblEbbinghausTip1.TabIndex = 1;
            this.lblEbbinghausTip1.Values.Text = "需要复习";
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = false;
            this.lblTotalCount.Location = new System.Drawing.Point(145, 312);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(49, 22);
            this.lblTotalCount.StateCommon.ShortText.Color1 = System.Drawing.Color.Yellow;
            this.lblTotalCount.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTotalCount.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.lblTotalCount.TabIndex = 12;
            this.lblTotalCount.Values.Text = "0";
            // 
            // lblShowMember
            // 
            this.lblShowMember.AutoSize = false;
            this.lblShowMember.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblShowMember.Location = new System.Drawing.Point(425, 309);
            this.lblShowMember.Name = "lblShowMember";
            this.lblShowMember.Size = new System.Drawing.Size(118, 25);
            this.lblShowMember.TabIndex = 11;
            this.lblShowMember.Values.Text = "";
            this.lblShowMember.Click += new System.EventHandler(this.lblShowMember_Click);
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = false;
            this.lblClose.Location = new System.Drawing.Point(445, 207);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(98, 25);
            this.lblClose.TabIndex = 10;
            this.lblClose.Values.Text = "";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblEbbinghausIndex1
            // 
            this.lblEbbinghausIndex1.Location = new System.Drawing.Point(168, 144);
            this.lblEbbinghausIndex1.Name = "lblEbbinghausIndex1";
            this.lblEbbinghausIndex1.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex1.TabIndex = 6;
            this.lblEbbinghausIndex1.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex1.Values.Image")));
            this.lblEbbinghausIndex1.Values.Text = "";
            this.lblEbbinghausIndex1.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex1.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex2
            // 
            this.lblEbbinghausIndex2.Location = new System.Drawing.Point(233, 186);
            this.lblEbbinghausIndex2.Name = "lblEbbinghausIndex2";
            this.lblEbbinghausIndex2.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex2.TabIndex = 7;
            this.lblEbbinghausIndex2.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex2.Values.Image")));
            this.lblEbbinghausIndex2.Values.Text = "";
            this.lblEbbinghausIndex2.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex2.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex3
            // 
            this.lblEbbinghausIndex3.Location = new System.Drawing.Point(352, 218);
            this.lblEbbinghausIndex3.Name = "lblEbbinghausIndex3";
            this.lblEbbinghausIndex3.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex3.TabIndex = 8;
            this.lblEbbinghausIndex3.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex3.Values.Image")));
            this.lblEbbinghausIndex3.Values.Text = "";
            this.lblEbbinghausIndex3.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex3.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblEbbinghausIndex0
            // 
            this.lblEbbinghausIndex0.Location = new System.Drawing.Point(126, 99);
            this.lblEbbinghausIndex0.Name = "lblEbbinghausIndex0";
            this.lblEbbinghausIndex0.Size = new System.Drawing.Size(18, 14);
            this.lblEbbinghausIndex0.TabIndex = 5;
            this.lblEbbinghausIndex0.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblEbbinghausIndex0.Values.Image")));
            this.lblEbbinghausIndex0.Values.Text = "";
            this.lblEbbinghausIndex0.MouseLeave += new System.EventHandler(this.lblEbbinghausIndex_MouseLeave);
            this.lblEbbinghausIndex0.MouseEnter += new System.EventHandler(this.lblEbbinghausIndex_MouseEnter);
            // 
            // lblCouseName
            // 
            this.lblCouseName.AutoSize = false;
            this.lblCouseName.Location = new System.Drawing.Point(188, 9);
            this.lblCouseName.Name = "lblCouseName";
            this.lblCouseName.Size = new System.Drawing.Size(362, 29);
            this.lblCouseName.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblCouseName.StateCommon.ShortText.Color2 = System.Drawing.Color.White;
            this.lblCouseName.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblCouseName.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.lblCouseName.TabIndex = 7;
            this.lblCouseName.Values.Text = "课程名称";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(5, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(170, 27);
            this.lblTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
            this.lblTitle.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.TabIndex = 38;
            this.lblTitle.Values.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Values.Image")));
            this.lblTitle.Values.Text = "艾宾浩斯复习曲线";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Controls.Add(this.lblTitle);
            this.kryptonPanel2.Controls.Add(this.panEbbinghaus);
            this.kryptonPanel2.Controls.Add(this.kryptonPanel1);
            this.kryptonPanel2.Controls.Add(this.lblCouseName);
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 34);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(559, 399);
            this.kryptonPanel2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(120)))), ((int)(((byte)(180)))));
            this.kryptonPanel2.StateCommon.Color2 = System.Drawing.Color.White;
            this.kryptonPanel2.TabIndex = 39;
            // 
            // frmShowEbbinghaus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 428);
            this.Controls.Add(this.kryptonPanel2);
            this.DrawTitle = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowEbbinghaus";
            this.ShowInTaskbar = false;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "艾宾浩斯复习曲线";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panEbbinghaus)).EndInit();
            this.panEbbinghaus.ResumeLayout(false);
            this.panEbbinghaus.PerformLayout();
            this.panEbbinghausTip.ResumeLayout(false);
            this.panEbbinghausTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

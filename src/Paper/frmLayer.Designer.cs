using System;

using System.Windows.Forms;

namespace TALVITOR.ExamClient.Paper
{
    partial class frmLayer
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLayer));
            this.picSearchCourse = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblClose = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).BeginInit();
            this.picSearchCourse.SuspendLayout();
            this.SuspendLayout();
            // 
            // picSearchCourse
            // 
            this.picSearchCourse.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picSearchCourse.Controls.Add(this.lblClose);
            this.picSearchCourse.Location = new System.Drawing.Point(59, 127);
            this.picSearchCourse.Name = "picSearchCourse";
            this.picSearchCourse.Size = new System.Drawing.Size(425, 141);
            this.picSearchCourse.StateCommon.Color1 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Color2 = System.Drawing.Color.Transparent;
            this.picSearchCourse.StateCommon.Image = ((System.Drawing.Image)(resources.GetObject("picSearchCourse.StateCommon.Image")));
            this.picSearchCourse.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            this.picSearchCourse.TabIndex = 34;
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = false;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(326, 97);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(79, 30);
            this.lblClose.TabIndex = 32;
            this.lblClose.Values.Text = "";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // frmLayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GrayText;
            this.ClientSize = new System.Drawing.Size(532, 403);
            this.ControlBox = false;
            this.Controls.Add(this.picSearchCourse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmLayer";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmLayer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.picSearchCourse)).EndInit();
            this.picSearchCourse.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel picSearchCourse;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblClose;
    }
}

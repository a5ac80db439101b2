namespace TALVITOR.ExamClient.Member
{
    partial class frmShowMedal
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowMedal));
            this.lblComment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblMyMedal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblCloseForm = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblGo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.picStatus0 = new System.Windows.Forms.PictureBox();
            this.picStatus1 = new System.Windows.Forms.PictureBox();
            this.picStatus2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(57, 323);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(93, 23);
            this.lblComment.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.lblComment.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblComment.TabIndex = 1;
            this.lblComment.Values.Text = "lblMyMedal";
            // 
            // lblMyMedal
            // 
            this.lblMyMedal.Location = new System.Drawing.Point(57, 51);
            this.lblMyMedal.Name = "lblMyMedal";
            this.lblMyMedal.Size = new System.Drawing.Size(144, 26);
            this.lblMyMedal.StateCommon.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(133)))), ((int)(((byte)(221)))));
            this.lblMyMedal.StateCommon.ShortText.Font = new System.Drawing.Font("宋体", 12F);
            this.lblMyMedal.TabIndex = 0;
            this.lblMyMedal.Values.Text = "获得白金";
            // 
            // lblCloseForm
            // 
            this.lblCloseForm.AutoSize = false;
            this.lblCloseForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCloseForm.Location = new System.Drawing.Point(624, 10);
            this.lblCloseForm.Name = "lblCloseForm";
            this.lblCloseForm.Size = new System.Drawing.Size(25, 23);
            this.lblCloseForm.TabIndex = 33;
            this.lblCloseForm.Values.Text = "";
            this.lblCloseForm.Click += new System.EventHandler(this.lblCloseForm_Click);
            // 
            // lblGo
            // 
            this.lblGo.AutoSize = false;
            this.lblGo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGo.Location = new System.Drawing.Point(539, 323);
            this.lblGo.Name = "lblGo";
            this.lblGo.Size = new System.Drawing.Size(77, 35);
            this.lblGo.TabIndex = 34;
            this.lblGo.Values.Text = "";
            this.lblGo.Click += new System.EventHandler(this.lblGo_Click);
            // 
            // picStatus0
            // 
            this.picStatus0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus0.BackColor = System.Drawing.Color.Transparent;
            this.picStatus0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus0.BackgroundImage")));
            this.picStatus0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus0.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus0.Location = new System.Drawing.Point(99, 288);
            this.picStatus0.Name = "picStatus0";
            this.picStatus0.Size = new System.Drawing.Size(70, 24);
            this.picStatus0.TabIndex = 35;
            this.picStatus0.TabStop = false;
            // 
            // picStatus1
            // 
            this.picStatus1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus1.BackColor = System.Drawing.Color.Transparent;
            this.picStatus1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus1.BackgroundImage")));
            this.picStatus1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus1.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus1.Location = new System.Drawing.Point(303, 288);
            this.picStatus1.Name = "picStatus1";
            this.picStatus1.Size = new System.Drawing.Size(70, 24);
            this.picStatus1.TabIndex = 36;
            this.picStatus1.TabStop = false;
            // 
            // picStatus2
            // 
            this.picStatus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.picStatus2.BackColor = System.Drawing.Color.Transparent;
            this.picStatus2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picStatus2.BackgroundImage")));
            this.picStatus2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picStatus2.Cursor = System.Windows.Forms.Cursors.Default;
            this.picStatus2.Location = new System.Drawing.Point(500, 288);
            this.picStatus2.Name = "picStatus2";
            this.picStatus2.Size = new System.Drawing.Size(70, 24);
            this.picStatus2.TabIndex = 37;
            this.picStatus2.TabStop = false;
            // 
            // frmShowMedal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(665, 377);
            this.Controls.Add(this.picStatus2);
            this.Controls.Add(this.picStatus1);
            this.Controls.Add(this.picStatus0);
            this.Controls.Add(this.lblGo);
            this.Controls.Add(this.lblCloseForm);
            this.Controls.Add(this.lblMyMedal);
            this.Controls.Add(this.lblComment);
            this.DrawBottom = false;
            this.DrawCloseBox = false;
            this.DrawTitle = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShowMedal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.StateCommon.Border.Rounding = 2;
            this.Text = "勋章";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            ((System.ComponentModel.ISupportInitialize)(this.picStatus0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblComment;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMyMedal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCloseForm;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGo;
        private System.Windows.Forms.PictureBox picStatus0;
        private System.Windows.Forms.PictureBox picStatus1;
        private System.Windows.Forms.PictureBox picStatus2;

    }
}

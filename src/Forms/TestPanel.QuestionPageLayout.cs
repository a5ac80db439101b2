namespace TALVITOR.ExamClient.Forms
{
    partial class TestPanel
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
            this.tlp_baody = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_question = new System.Windows.Forms.Panel();
            this.lbPicture = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPreviuos = new System.Windows.Forms.Button();
            this.lbImgHint = new System.Windows.Forms.Label();
            this.BtnSubmit = new System.Windows.Forms.Button();
            this.pnl_answer = new System.Windows.Forms.Panel();
            this.tlp_baody.SuspendLayout();
            this.pnl_question.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_baody
            // 
            this.tlp_baody.ColumnCount = 1;
            this.tlp_baody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_baody.Controls.Add(this.pnl_question, 0, 0);
            this.tlp_baody.Controls.Add(this.pnl_answer, 0, 1);
            this.tlp_baody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_baody.Location = new System.Drawing.Point(0, 0);
            this.tlp_baody.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_baody.Name = "tlp_baody";
            this.tlp_baody.RowCount = 2;
            this.tlp_baody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_baody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_baody.Size = new System.Drawing.Size(648, 584);
            this.tlp_baody.TabIndex = 0;
            // 
            // pnl_question
            // 
            this.pnl_question.BackColor = System.Drawing.Color.White;
            this.pnl_question.Controls.Add(this.lbPicture);
            this.pnl_question.Controls.Add(this.btnNext);
            this.pnl_question.Controls.Add(this.btnPreviuos);
            this.pnl_question.Controls.Add(this.lbImgHint);
            this.pnl_question.Controls.Add(this.BtnSubmit);
            this.pnl_question.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_question.Location = new System.Drawing.Point(0, 0);
            this.pnl_question.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_question.Name = "pnl_question";
            this.pnl_question.Size = new System.Drawing.Size(648, 292);
            this.pnl_question.TabIndex = 0;
            // 
            // lbPicture
            // 
            this.lbPicture.AutoSize = true;
            this.lbPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPicture.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lbPicture.Location = new System.Drawing.Point(493, 9);
            this.lbPicture.Name = "lbPicture";
            this.lbPicture.Size = new System.Drawing.Size(53, 12);
            this.lbPicture.TabIndex = 3;
            this.lbPicture.Text = "查看图片";
            this.lbPicture.Click += new System.EventHandler(this.lbPicture_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNext.Location = new System.Drawing.Point(224, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "下一题";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Visible = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPreviuos
            // 
            this.btnPreviuos.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnPreviuos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPreviuos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviuos.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPreviuos.Location = new System.Drawing.Point(119, 4);
            this.btnPreviuos.Name = "btnPreviuos";
            this.btnPreviuos.Size = new System.Drawing.Size(80, 24);
            this.btnPreviuos.TabIndex = 0;
            this.btnPreviuos.Text = "上一题";
            this.btnPreviuos.UseVisualStyleBackColor = false;
            this.btnPreviuos.Visible = false;
            this.btnPreviuos.Click += new System.EventHandler(this.btnPreviuos_Click);
            // 
            // lbImgHint
            // 
            this.lbImgHint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbImgHint.ForeColor = System.Drawing.Color.Red;
            this.lbImgHint.Image = global::ExamClient.Properties.Resources.image_hint;
            this.lbImgHint.Location = new System.Drawing.Point(528, 4);
            this.lbImgHint.Name = "lbImgHint";
            this.lbImgHint.Size = new System.Drawing.Size(116, 24);
            this.lbImgHint.TabIndex = 6;
            this.lbImgHint.Text = "    考试须知";
            this.lbImgHint.Click += new System.EventHandler(this.BtnSubmit_Click);
            this.lbImgHint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbImgHint_MouseMove);
            // 
            // BtnSubmit
            // 
            this.BtnSubmit.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BtnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnSubmit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnSubmit.Location = new System.Drawing.Point(14, 4);
            this.BtnSubmit.Name = "BtnSubmit";
            this.BtnSubmit.Size = new System.Drawing.Size(93, 24);
            this.BtnSubmit.TabIndex = 2;
            this.BtnSubmit.Text = "NextPart";
            this.BtnSubmit.UseVisualStyleBackColor = false;
            this.BtnSubmit.Click += new System.EventHandler(this.BtnSubmit_Click);
            // 
            // pnl_answer
            // 
            this.pnl_answer.AutoScroll = true;
            this.pnl_answer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnl_answer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_answer.Location = new System.Drawing.Point(3, 295);
            this.pnl_answer.Name = "pnl_answer";
            this.pnl_answer.Size = new System.Drawing.Size(642, 286);
            this.pnl_answer.TabIndex = 0;
            // 
            // TestPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tlp_baody);
            this.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TestPanel";
            this.Size = new System.Drawing.Size(648, 584);
            this.Load += new System.EventHandler(this.TestPanel_Load);
            this.tlp_baody.ResumeLayout(false);
            this.pnl_question.ResumeLayout(false);
            this.pnl_question.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlp_baody;
        public System.Windows.Forms.Panel pnl_question;
        private System.Windows.Forms.Panel pnl_answer;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPreviuos;
        private System.Windows.Forms.Label lbImgHint;
        private System.Windows.Forms.Label lbPicture;
        private System.Windows.Forms.Button BtnSubmit;

    }
}

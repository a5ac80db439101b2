namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowItem
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.htmSubjectTitle = new HtmlRenderer.HtmlLabel();
            this.panFun = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblAnswerCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.htmDescription = new HtmlRenderer.HtmlLabel();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            ((System.ComponentModel.ISupportInitialize)(this.panFun)).BeginInit();
            this.panFun.SuspendLayout();
            this.SuspendLayout();
            // 
            // htmSubjectTitle
            // 
            this.htmSubjectTitle.IsContextMenuEnabled = false;
            this.htmSubjectTitle.MaximumSize = new System.Drawing.Size(730, 0);
            this.htmSubjectTitle.Location = new System.Drawing.Point(5, 1);
            this.htmSubjectTitle.Name = "htmSubjectTitle";
            this.htmSubjectTitle.Size = new System.Drawing.Size(590, 40);
            this.htmSubjectTitle.TabIndex = 0;
            this.htmSubjectTitle.LinkClicked += new System.EventHandler<HtmlRenderer.Entities.HtmlLinkClickedEventArgs>(this.htmSubjectTitle_LinkClicked);
            this.htmSubjectTitle.Click += new System.EventHandler(this.htmSubjectTitle_Click);
            this.htmSubjectTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.htmSubjectTitle_Paint);
            // 
            // panFun
            // 
            this.panFun.Controls.Add(this.lblAnswerCaption);
            this.panFun.Controls.Add(this.kryptonBorderEdge5);
            this.panFun.Controls.Add(this.kryptonBorderEdge6);
            this.panFun.Location = new System.Drawing.Point(1, 42);
            this.panFun.Name = "panFun";
            this.panFun.Size = new System.Drawing.Size(598, 38);
            this.panFun.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.panFun.StateCommon.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(250)))), ((int)(((byte)(252)))));
            this.panFun.TabIndex = 1;
            // 
            // lblAnswerCaption
            // 
            this.lblAnswerCaption.Location = new System.Drawing.Point(5, 9);
            this.lblAnswerCaption.Name = "lblAnswerCaption";
            this.lblAnswerCaption.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
            this.lblAnswerCaption.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.lblAnswerCaption.TabIndex = 0;
            this.lblAnswerCaption.Values.Text = "【答案】";
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Size = new System.Drawing.Size(598, 1);
            this.kryptonBorderEdge5.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Size = new System.Drawing.Size(598, 1);
            this.kryptonBorderEdge6.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            // 
            // htmDescription
            // 
            this.htmDescription.IsContextMenuEnabled = false;
            this.htmDescription.MaximumSize = new System.Drawing.Size(730, 0);
            this.htmDescription.Location = new System.Drawing.Point(5, 80);
            this.htmDescription.Name = "htmDescription";
            this.htmDescription.Size = new System.Drawing.Size(590, 30);
            this.htmDescription.TabIndex = 2;
            this.htmDescription.Visible = false;
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 120);
            this.kryptonBorderEdge1.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(1, 120);
            this.kryptonBorderEdge2.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(600, 1);
            this.kryptonBorderEdge3.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(230)))));
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(600, 1);
            this.kryptonBorderEdge4.StateCommon.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(225)))), ((int)(((byte)(230)))));
            // 
            // SubjectShowItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.htmDescription);
            this.Controls.Add(this.panFun);
            this.Controls.Add(this.htmSubjectTitle);
            this.Controls.Add(this.kryptonBorderEdge1);
            this.Controls.Add(this.kryptonBorderEdge2);
            this.Controls.Add(this.kryptonBorderEdge3);
            this.Controls.Add(this.kryptonBorderEdge4);
            this.Name = "SubjectShowItem";
            this.Size = new System.Drawing.Size(600, 120);
            ((System.ComponentModel.ISupportInitialize)(this.panFun)).EndInit();
            this.panFun.ResumeLayout(false);
            this.panFun.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Builds a knowledge-base viewer as a user control, with a grid of navigation buttons on the left
 * and a web browser filling the rest. BuildNavigate loads the knowledge rows through CourseHelper
 * and hands each caption and URL to BuildButton, which places the button and registers it in
 * kryptonCheckSet1. Checking a button runs btn_CheckedChanged, which copies the caption to
 * lblTitle and sends the browser to the URL in the button's Tag. A caption passed to BuildNavigate
 * can preselect one button and show its page at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Utility;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms {
    public class KnowledgePanel : System.Windows.Forms.UserControl {
        /// <summary>
        /// Created on the first BuildNavigate call and reused after that.
        /// </summary>
        private CourseHelper dalHelper;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeft;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLeftTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel panSubClass;
        /// <summary>
        /// Groups the generated buttons so that checking one unchecks the others.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet kryptonCheckSet1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblTitle;
        private System.Windows.Forms.WebBrowser wb;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        public KnowledgePanel() {
            InitializeComponent();
        }

        /// <param name="selectedTitle">当条课程的名称</param>
        public void BuildNavigate(string selectedTitle) {
            try {
                if (dalHelper == null) {
                    dalHelper = new CourseHelper();
                }

                // An empty table creates no buttons and leaves nothing checked, so the browser is
                // not navigated.
                DataTable dat = dalHelper.LoadKnowledge();

                //1.按顺序生成导航按钮
                int row = 0;
                foreach (DataRow dr in dat.Rows) {
                    //2.把生成的导航按钮加入checkSet中分组.
                    KryptonCheckButton btn = BuildButton(row++,
                        TypeConvert.ToString(dr[KnowlegeTableFiled.caption]),
                        TypeConvert.DecryptToString(dr[KnowlegeTableFiled.controlPth]));
                    // An empty title keeps the first button checked. A matching caption overrides
                    // that, and if several rows match, the last one wins.
                    if (selectedTitle.Length > 0 &&
                        selectedTitle == TypeConvert.ToString(dr[KnowlegeTableFiled.caption])) {
                        kryptonCheckSet1.CheckedButton = btn;
                    }
                }
                if (kryptonCheckSet1.CheckedButton != null) {
                    // Called directly because the first button is checked in BuildButton before
                    // its handler is attached, so no event reports the initial selection.
                    btn_CheckedChanged(kryptonCheckSet1.CheckedButton, new EventArgs());

                }
            }
            catch (Exception ex) {
                AppFun.ShowErrorMessage(ex.Message, "生成导航按钮错误");
            }
        }

        /// <summary>
        /// 生成导航btn
        /// </summary>
        /// <param name="index"></param>
        /// <param name="caption"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private KryptonCheckButton BuildButton(int index, string caption, string url) {
            KryptonCheckButton btn = new KryptonCheckButton();
            btn.Checked = index == 0;
            // Two columns: for example, index 3 gives row 1 and col 1, which places the button at
            // (115, 112).
            int row = index / 2;
            int col = index % 2;
            btn.Location = new System.Drawing.Point(11 + 104 * col, 64 + 48 * row);
            btn.Name = "btnKnowledge";
            btn.PaletteMode = PaletteMode.Office2010Blue;
            btn.Size = new System.Drawing.Size(89, 37);
            btn.Values.Image = Resources.Gear;
            btn.Values.Text = caption;
            btn.Tag = url;
            this.kryptonCheckSet1.CheckButtons.Add(btn);
            this.panLeft.Controls.Add(btn);
            btn.CheckedChanged += btn_CheckedChanged;
            return btn;
        }

        //响应checkButton的状态改变事件,并将选择中的button文本显示在标题栏
        private void btn_CheckedChanged(object sender, EventArgs e) {
            try {
                KryptonCheckButton btn = sender as KryptonCheckButton;
                // CheckedChanged fires for both the button losing the check and the one gaining
                // it, so only the checked one updates the view.
                if (btn.Checked) {
                    lblTitle.Text = btn.Text;
                    // The Tag holds the URL set in BuildButton. Any exception, including one from
                    // a sender that is not a check button, is swallowed by the empty catch.
                    if (TypeConvert.ToString(btn.Tag).Length > 0) {
                        wb.Navigate(TypeConvert.ToString(btn.Tag));
                    }
                    else {
                        wb.Navigate(string.Empty);
                    }
                }
            }
            catch {
            }
        }

        protected override void Dispose(bool disposing) {
            // components owns kryptonCheckSet1. The base call disposes the child controls,
            // including the generated buttons.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// wb is added to Controls first, so it is docked last and fills only the space left by
        /// panLeft and panSubClass.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panLeft = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblLeftTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panSubClass = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.wb = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).BeginInit();
            this.panLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).BeginInit();
            this.panLeftTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).BeginInit();
            this.panSubClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panLeft
            // 
            this.panLeft.Controls.Add(this.kryptonPanel1);
            this.panLeft.Controls.Add(this.panLeftTitle);
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panLeft.Location = new System.Drawing.Point(0, 0);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(216, 536);
            this.panLeft.StateCommon.Color1 = System.Drawing.Color.White;
            this.panLeft.StateCommon.Color2 = System.Drawing.Color.White;
            this.panLeft.TabIndex = 5;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel1.Location = new System.Drawing.Point(214, 32);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(2, 596);
            this.kryptonPanel1.TabIndex = 17;
            // 
            // panLeftTitle
            // 
            this.panLeftTitle.Controls.Add(this.lblLeftTitle);
            this.panLeftTitle.Controls.Add(this.kryptonLabel1);
            this.panLeftTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panLeftTitle.Location = new System.Drawing.Point(0, 0);
            this.panLeftTitle.Name = "panLeftTitle";
            this.panLeftTitle.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.panLeftTitle.Size = new System.Drawing.Size(216, 33);
            this.panLeftTitle.StateCommon.Color1 = System.Drawing.Color.FromArgb(13, 179, 234);
            this.panLeftTitle.StateCommon.Color2 = System.Drawing.Color.FromArgb(8, 212, 242);
            this.panLeftTitle.StateNormal.Color1 = System.Drawing.Color.FromArgb(13, 179, 234);
            this.panLeftTitle.StateNormal.Color2 = System.Drawing.Color.FromArgb(8, 212, 242);
            this.panLeftTitle.StateNormal.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.panLeftTitle.TabIndex = 9;
            // 
            // lblLeftTitle
            // 
            this.lblLeftTitle.AutoSize = false;
            this.lblLeftTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lblLeftTitle.Location = new System.Drawing.Point(34, 9);
            this.lblLeftTitle.Name = "lblLeftTitle";
            this.lblLeftTitle.Size = new System.Drawing.Size(107, 18);
            this.lblLeftTitle.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.lblLeftTitle.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLeftTitle.TabIndex = 8;
            this.lblLeftTitle.Values.Text = "知识库列表";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 6);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(23, 21);
            this.kryptonLabel1.StateNormal.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonLabel1.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonLabel1.StateNormal.ShortText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel1.StateNormal.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.kryptonLabel1.StateNormal.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonLabel1.TabIndex = 7;
            this.kryptonLabel1.Values.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.kryptonLabel1.Values.Text = "";
            // 
            // panSubClass
            // 
            this.panSubClass.Controls.Add(this.lblTitle);
            this.panSubClass.Controls.Add(this.kryptonPanel2);
            this.panSubClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSubClass.Location = new System.Drawing.Point(216, 0);
            this.panSubClass.Name = "panSubClass";
            this.panSubClass.Size = new System.Drawing.Size(702, 52);
            this.panSubClass.StateCommon.Color1 = System.Drawing.Color.WhiteSmoke;
            this.panSubClass.StateCommon.Color2 = System.Drawing.Color.WhiteSmoke;
            this.panSubClass.TabIndex = 6;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(8, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(96, 28);
            this.lblTitle.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.lblTitle.StateCommon.ShortText.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.TabIndex = 30;
            this.lblTitle.Values.Text = "知识库名称";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(-1, 49);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(704, 2);
            this.kryptonPanel2.TabIndex = 29;
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(216, 52);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(702, 484);
            this.wb.TabIndex = 7;
            // 
            // KnowledgePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.panSubClass);
            this.Controls.Add(this.panLeft);
            this.Name = "KnowledgePanel";
            this.Size = new System.Drawing.Size(918, 536);
            ((System.ComponentModel.ISupportInitialize)(this.panLeft)).EndInit();
            this.panLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panLeftTitle)).EndInit();
            this.panLeftTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panSubClass)).EndInit();
            this.panSubClass.ResumeLayout(false);
            this.panSubClass.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    public class frmAskForTestExam : BaseDialogForm
    {
        public frmAskForTestExam() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    ((IDisposable)(components)).Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.kryptonLabel1 = new KryptonLabel();
            this.btnCancel = new KryptonButton();
            this.btnEnter = new KryptonButton();
            this.SuspendLayout();
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.AutoSize = false;
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 52);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(413, 47);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "此试卷缺少格式预览的题型模板，是否立即下载该模板并加载，继续进行预览？";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(222, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.Size = new System.Drawing.Size(95, 29);
            this.btnCancel.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnCancel.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnCancel.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.StateCommon.Border.Rounding = 3;
            this.btnCancel.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnCancel.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnCancel.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnCancel.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnCancel.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnCancel.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnCancel.TabIndex = 76;
            this.btnCancel.Values.Text = "取 消";
            this.btnCancel.DialogResult = DialogResult.No;
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(117, 105);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(95, 29);
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Back.Image = TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 75;
            this.btnEnter.Values.Text = "下 载";
            this.btnEnter.DialogResult = DialogResult.Yes;
            // 
            // frmAskForTestExam
            // 
            this.ClientSize = new System.Drawing.Size(430, 150);
            this.BackColor = Color.FromArgb(0,120,180);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Font = new Font("微软雅黑", 11F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAskForTestExam";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 2;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
        #region 声明的控件
        private System.ComponentModel.IContainer components;
        private KryptonLabel kryptonLabel1;
        private KryptonButton btnCancel;
        private KryptonButton btnEnter;
        #endregion
    }
}

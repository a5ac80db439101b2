/*
 * Modal dialog that records an error report for the subject whose id it receives at construction.
 * One radio button marks the report as about the question (sent as 0) and the other as about the
 * answer (sent as 1). The Enter handler checks the text, writes it through CourseHelper and closes
 * with OK. Close returns Cancel.
 */
namespace TALVITOR.ExamClient.Subject
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CL.BLLClient;
    using TALVITOR.ExamClient;
    using AppFun = TALVITOR.ExamClient.AppFun;
    using TALVITOR.ExamClient.Forms;
    using CL.Utility;
    using TALVITOR.ExamClient.Properties;

    public class frmWriteError : BaseDialogForm
    {
        private IContainer components = null;
        private CourseHelper dalCourse ;
        /// <summary>
        /// Set only in the constructor and passed unchanged to WriteSubjectError.
        /// </summary>
        private int _subjectid;
       
        private KryptonButton btnClose;
        private KryptonButton btnEnter;
        private KryptonLabel kryptonLabel1;
        private KryptonTextBox txtErrorText;
        private KryptonRadioButton rbErrObject0;
        private KryptonRadioButton rbErrorObject1;

        public frmWriteError(int subjectId)
        {
            _subjectid = subjectId;
            dalCourse = new CourseHelper();
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonLabel1 = new KryptonLabel();
            this.txtErrorText = new KryptonTextBox();
            this.rbErrObject0 = new KryptonRadioButton();
            this.rbErrorObject1 = new KryptonRadioButton();
            this.btnClose = new KryptonButton();
            this.btnEnter = new KryptonButton();
            base.SuspendLayout();
            this.kryptonLabel1.Location = new Point(12, 0x4d);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new Size(270, 0x12);
            this.kryptonLabel1.TabIndex = 2;
            this.kryptonLabel1.Values.Text = "請輸入錯誤領域";
            this.kryptonLabel1.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 9f);
            this.kryptonLabel1.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.txtErrorText.Location = new Point(0x11, 100);
            this.txtErrorText.Multiline = true;
            this.txtErrorText.Name = "txtErrorText";
            this.txtErrorText.Size = new Size(0x187, 0x4d);
            this.txtErrorText.StateCommon.Content.Font = new Font("Microsoft Sans Serif", 9f);
            this.txtErrorText.TabIndex = 3;
            this.rbErrObject0.Checked = true;
            this.rbErrObject0.Location = new Point(0x14, 0x33);
            this.rbErrObject0.Name = "rbErrObject0";
            this.rbErrObject0.Size = new Size(0x48, 0x12);
            this.rbErrObject0.TabIndex = 0;
            this.rbErrObject0.Values.Text = "題目";
            this.rbErrObject0.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 9f);
            this.rbErrObject0.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.rbErrorObject1.Location = new Point(0x6b, 0x33);
            this.rbErrorObject1.Name = "rbErrorObject1";
            this.rbErrorObject1.Size = new Size(0x48, 0x12);
            this.rbErrorObject1.TabIndex = 1;
            this.rbErrorObject1.Values.Text = "答案";
            this.rbErrorObject1.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 9f);
            this.rbErrorObject1.StateCommon.ShortText.Color1 = Color.FromArgb(0x17, 0x8d, 0xac);
            this.btnClose.Location = new Point(0x13b, 0xbc);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x5b, 0x1d);
            this.btnClose.TabIndex = 86;
            this.btnClose.Values.Text = "&Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            btnClose.OverrideDefault.Back.Image = Resources.button_02;
            btnClose.OverrideDefault.Border.Color1 = Color.White;
            btnClose.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular);
            btnClose.StateCommon.Content.ShortText.Color1 = Color.White;
            btnClose.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnClose.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnClose.StatePressed.Back.Image = Resources.button_02_active;
            btnClose.StatePressed.Border.Color1 = Color.White;
            btnClose.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateCommon.Back.Image = Resources.button_02;
            btnClose.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnClose.StateCommon.Border.Color1 = Color.White;
            btnClose.StateCommon.Border.Rounding = 3;
            btnClose.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnClose.StateTracking.Back.Image = Resources.button_02_hover;
            btnClose.StateTracking.Border.Color1 = Color.White;
            btnClose.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.Location = new Point(0xcd, 0xbc);
            btnEnter.Name = "btnEnter";
            btnEnter.Size = new Size(0x5b, 0x1d);
            btnEnter.TabIndex = 85;
            btnEnter.Values.Text = "&Enter";
            btnEnter.Click += new EventHandler(this.btnEnter_Click);
            btnEnter.OverrideDefault.Back.Image = Resources.button_01;
            btnEnter.OverrideDefault.Border.Color1 = Color.White;
            btnEnter.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular);
            btnEnter.StateCommon.Content.ShortText.Color1 = Color.White;
            btnEnter.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            btnEnter.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Center;
            btnEnter.StatePressed.Back.Image = Resources.button_01_active;
            btnEnter.StatePressed.Border.Color1 = Color.White;
            btnEnter.StatePressed.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.StateCommon.Back.Image = Resources.button_01;
            btnEnter.StateCommon.Back.ImageStyle = PaletteImageStyle.CenterMiddle;
            btnEnter.StateCommon.Border.Color1 = Color.White;
            btnEnter.StateCommon.Border.Rounding = 3;
            btnEnter.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            btnEnter.StateTracking.Back.Image = Resources.button_01_hover;
            btnEnter.StateTracking.Border.Color1 = Color.White;
            btnEnter.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;

            this.BackColor = Color.FromArgb(0, 120, 180);
            base.ClientSize = new Size(0x1a6, 0xe5);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnEnter);
            base.Controls.Add(this.rbErrObject0);
            base.Controls.Add(this.txtErrorText);
            base.Controls.Add(this.rbErrorObject1);
            base.Controls.Add(this.kryptonLabel1);
            this.Font = new Font("Microsoft Sans Serif", 11f);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmEditSubject";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.StateCommon.Border.DrawBorders =  PaletteDrawBorders.All;
            base.StateCommon.Border.Rounding = 0;
            base.Text = "錯誤回報";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the trimmed length is checked. For example, "  short   " trims to 5
                // characters and is rejected. The text is sent untrimmed.
                if (txtErrorText.Text.Trim().Length<10)
	            {
                AppFun.ShowErrorMessage("請輸入您的意見，謝謝！", this.Text);
                return;
	            }
                int errorobject=0;
                // rbErrObject0 starts checked, so 0 is the default.
                if (rbErrObject0.Checked)
                {
                    errorobject = 0;
                }
                else
                {
                    errorobject = 1;
                }
                dalCourse.WriteSubjectError(_subjectid, errorobject , txtErrorText.Text);
                // OK lets the caller tell a saved report from Close, which yields Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                // A failed write leaves the dialog open with the typed text kept.
                AppFun.ShowErrorMessage(ex.Message, this.Text);
            }
        }
         
    }
}

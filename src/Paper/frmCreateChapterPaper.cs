/*
 * Dialog that builds an exam paper for one chapter through CourseHelper. The three-argument
 * constructor stores the course and chapter ids, then _init looks up any existing paper and the
 * chapter's exam time. Enter checks the time, builds a new paper and closes with OK. Continue,
 * shown only when a paper already exists, closes with Retry. After the dialog closes, callers read
 * PaperId and PaperName.
 */
using System;
using CL.Utility;
using System.Windows.Forms;
using CL.DAL;
using CL.BLLClient;
using CL.Entity;


namespace TALVITOR.ExamClient.Paper
{
/// <summary>
/// 生成随机试卷
/// </summary>
    public class frmCreateChapterPaper : TALVITOR.ExamClient.Forms.BaseDialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPaperName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup gbAdvance;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkRandomSort;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnEnter;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContinue;
        private int _courseId;
        private int _chapterId;
        private int _paperid;
        private CourseHelper dalCourse;
        private void _init()
        {
            // A positive id means the chapter already has a paper. That id stays in _paperid, so
            // PaperId returns it unless Enter later builds a new one.
            _paperid = dalCourse.GetPaperIdFromChapterId(_chapterId); 
            if (_paperid <= 0)
            {
                btnContinue.Visible = false;
            }
            else
            {
                btnContinue.Visible = true;
                btnEnter.Text = "生成";
            }
            int time = dalCourse.GetExamTimeOfChapter(_chapterId);
            if (time > 0)
            {
                this.txtTime.Text = time.ToString();
            }
            else
            {
                // When the chapter has no positive time, the time comes from the
                // paper_time_required setting, with 150 passed to ToInt as the fallback value.
                this.txtTime.Text = CusSettingHelper.GetSettingValue("paper_time_required").ToInt(150).ToString();
            }
        }
        public frmCreateChapterPaper()
        {
            InitializeComponent();
        }
        public frmCreateChapterPaper(int courseId, int chapterId, string chapterName)
            : this()
        {
            _courseId = courseId;
            _chapterId = chapterId;
            dalCourse = new CourseHelper();
            txtPaperName.Text = chapterName;
            // This call comes last because _init needs dalCourse and _chapterId, which are only
            // set by the lines above.
            _init();
        }
        public string PaperName
        {
            get { return txtPaperName.Text; }
        }
        public int PaperId
        {
            get { return _paperid; }
        }

        /// <summary>
        /// 调用后台生成试卷
        /// </summary>
        /// <returns></returns>
        private void CreatePaper()
        {
            // Replaces any existing paper id with the id returned for the new paper;
            // btnEnter_Click treats 0 as a failed build.
            _paperid = dalCourse.BuildNewPaper(_courseId, this.txtTime.Text.ToInt(), this.txtPaperName.Text, _chapterId, chkRandomSort.Checked);
        }


        private void btnEnter_Click(object sender, EventArgs e)
        {
            // A time that converts to 0 is rejected before the wait dialog opens, and focus
            // returns to the time box for correction.
            if (txtTime.Text.ToInt() == 0)
            {
                txtTime.Focus();
                AppFun.ShowErrorMessage("生成试题时间无效，请重新输入", this.Text);
                return;
            }
            AppFun.CreateWaitDialog("正在自动生成试卷");
            try
            {
                CreatePaper();
                if (_paperid == 0)
                {
                    AppFun.ShowErrorMessage("自动生成试卷失败! ", "相关章节没有录入试题，请录入试题后再次生成");
                }
            }
            catch
            {
                AppFun.ShowErrorMessage("自动生成试卷失败! ", "相关章节没有录入试题，请录入试题后再次生成");
                // Returning here skips the OK result, so the dialog stays open; the finally block
                // still runs first.
                return;
            }
            finally
            {
                // Closes the wait dialog whether the build finished or threw.
                AppFun.StopWaitDialog();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void txtScore_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Wired to txtTime's KeyPress in InitializeComponent, so it filters keys typed into
            // the time box.
            KeyHelper.ValidateNumeric(sender, ref e, false, false);
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Retry lets the caller tell this choice from a new build (OK); PaperId still holds
            // the existing paper id found by _init.
            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPaperName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gbAdvance = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.chkRandomSort = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtTime = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnEnter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnContinue = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).BeginInit();
            this.gbAdvance.Panel.SuspendLayout();
            this.gbAdvance.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPaperName
            // 
            this.txtPaperName.Location = new System.Drawing.Point(16, 73);
            this.txtPaperName.Name = "txtPaperName";
            this.txtPaperName.Size = new System.Drawing.Size(405, 25);
            this.txtPaperName.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.txtPaperName.StateCommon.Border.Width = 2;
            this.txtPaperName.StateCommon.Content.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtPaperName.TabIndex = 0;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonPanel2.Location = new System.Drawing.Point(17, 184);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Size = new System.Drawing.Size(410, 2);
            this.kryptonPanel2.TabIndex = 14;
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(12, 49);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(72, 18);
            this.kryptonLabel2.StateCommon.ShortText.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.kryptonLabel2.TabIndex = 6;
            this.kryptonLabel2.Values.Text = "";
            // 
            // gbAdvance
            // 
            this.gbAdvance.Location = new System.Drawing.Point(15, 107);
            this.gbAdvance.Name = "gbAdvance";
            // 
            // gbAdvance.Panel
            // 
            this.gbAdvance.Panel.Controls.Add(this.chkRandomSort);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel6);
            this.gbAdvance.Panel.Controls.Add(this.txtTime);
            this.gbAdvance.Panel.Controls.Add(this.kryptonLabel4);
            this.gbAdvance.Size = new System.Drawing.Size(406, 73);
            this.gbAdvance.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.gbAdvance.StateCommon.Border.Width = 2;
            this.gbAdvance.TabIndex = 1;
            // 
            // chkRandomSort
            // 
            this.chkRandomSort.Checked = true;
            this.chkRandomSort.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRandomSort.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.chkRandomSort.Location = new System.Drawing.Point(13, 44);
            this.chkRandomSort.Name = "chkRandomSort";
            this.chkRandomSort.Size = new System.Drawing.Size(98, 20);
            this.chkRandomSort.TabIndex = 19;
            this.chkRandomSort.Text = "";
            this.chkRandomSort.Values.Text = "";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(217, 16);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(35, 20);
            this.kryptonLabel6.TabIndex = 18;
            this.kryptonLabel6.Values.Text = "";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(86, 14);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(127, 23);
            this.txtTime.StateCommon.Content.Font = new System.Drawing.Font("", 12F);
            this.txtTime.TabIndex = 1;
            this.txtTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScore_KeyPress);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(8, 16);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(73, 20);
            this.kryptonLabel4.TabIndex = 12;
            this.kryptonLabel4.Values.Text = "";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(343, 192);
            this.btnClose.Name = "btnClose";
            this.btnClose.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.Size = new System.Drawing.Size(79, 29);
            this.btnClose.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnClose.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnClose.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateCommon.Border.Rounding = 3;
            this.btnClose.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnClose.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnClose.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnClose.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnClose.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnClose.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnClose.TabIndex = 90;
            this.btnClose.Values.Text = "";
            // 
            // btnEnter
            // 
            this.btnEnter.Location = new System.Drawing.Point(258, 192);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.Size = new System.Drawing.Size(79, 29);
            this.btnEnter.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01;
            this.btnEnter.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnEnter.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateCommon.Border.Rounding = 3;
            this.btnEnter.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnEnter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnEnter.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_active;
            this.btnEnter.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_01_hover;
            this.btnEnter.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnEnter.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnEnter.TabIndex = 89;
            this.btnEnter.Values.Text = "";
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(25, 192);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.OverrideDefault.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.OverrideDefault.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.OverrideDefault.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.Size = new System.Drawing.Size(126, 29);
            this.btnContinue.StateCommon.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02;
            this.btnContinue.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.btnContinue.StateCommon.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateCommon.Border.Rounding = 3;
            this.btnContinue.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateCommon.Content.ShortText.Font = new System.Drawing.Font("", 10F);
            this.btnContinue.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.btnContinue.StatePressed.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_active;
            this.btnContinue.StatePressed.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.StateTracking.Back.Image = global::TALVITOR.ExamClient.Properties.Resources.button_02_hover;
            this.btnContinue.StateTracking.Border.Color1 = System.Drawing.Color.White;
            this.btnContinue.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.btnContinue.TabIndex = 91;
            this.btnContinue.Values.Text = "";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // frmCreateChapterPaper
            // 
            this.BackColor = System.Drawing.Color.FromArgb(0, 120, 180);
            this.ClientSize = new System.Drawing.Size(443, 237);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.gbAdvance);
            this.Controls.Add(this.txtPaperName);
            this.Controls.Add(this.kryptonPanel2);
            this.Font = new System.Drawing.Font("", 11F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateChapterPaper";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.StateCommon.Border.Rounding = 0;
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance.Panel)).EndInit();
            this.gbAdvance.Panel.ResumeLayout(false);
            this.gbAdvance.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAdvance)).EndInit();
            this.gbAdvance.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

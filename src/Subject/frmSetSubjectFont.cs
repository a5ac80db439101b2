/*
 * Lets the user pick the font, size, foreground and background colours of question text and the
 * skip-to-next-question mode. The constructor loads the current values from Program into the
 * controls. Every control change calls ChangeFontStyle, which redraws the preview label lblShow.
 * The two colour buttons' own background colours hold the chosen colours between steps. Only
 * btnEnter_Click saves anything: it writes the values through CusSettingHelper and copies the
 * preview's font and colours back into Program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using CL.Utility;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Subject
{
    public partial class frmSetSubjectFont : ExamClient.Forms.BaseDialogForm
    {
        #region 变量

        /// <summary>
        /// Mode read from Program when the dialog opens, so btnEnter_Click writes the setting only
        /// when the choice has changed.
        /// </summary>
        private int imovenextsubjecttype = 0;

        #endregion

        #region 属性

        #endregion

        #region 构造函数

        public frmSetSubjectFont()
        {
            InitializeComponent();
            foreach (FontFamily family in new InstalledFontCollection().Families)
            {
                cmbFont.Items.Add(family.Name);
            }
            // Only modes 1 and 2 check a button here; the designer already checks mode 0's button,
            // so it stays the selection for 0 or any other stored value.
            imovenextsubjecttype = Program.MoveNextSubjectType;
            imovenextsubjecttype1.Checked = imovenextsubjecttype == 1;
            imovenextsubjecttype2.Checked = imovenextsubjecttype == 2;
            cmbFont.Text = Program.SubjectFont.Name;
            // Clamps the stored size into the trackbar's 9–20 range, e.g. a 24.5 pt font gives
            // (int)24, then Min(20, 24) = 20.
            tbFontSize.Value = Math.Max(tbFontSize.Minimum, Math.Min(tbFontSize.Maximum, (int)Program.SubjectFont.Size));
            // All four colour properties are set so the button shows the colour in every state;
            // ChangeFontStyle and btnEnter_Click read it back from StateCommon.Back.Color1.
            this.btnBackColor.StateCommon.Back.Color1 = this.btnBackColor.StateCommon.Back.Color2 = this.btnBackColor.OverrideDefault.Back.Color1 = this.btnBackColor.OverrideDefault.Back.Color2 = Program.SubjectBackColor;
            this.btnForeColor.StateCommon.Back.Color1 = this.btnForeColor.StateCommon.Back.Color2 = this.btnForeColor.OverrideDefault.Back.Color1 = this.btnForeColor.OverrideDefault.Back.Color2 = Program.SubjectForeColor;
            // Called explicitly because the colour assignments raise no event that refreshes the
            // preview.
            ChangeFontStyle();
        }

        #endregion

        #region 公共方法

        #endregion

        #region 私有方法

        #endregion

        #region 事件方法

        private void btnEnter_Click(object sender, EventArgs e)
        {
            try
            {
                CL.BLLClient.CusSettingHelper cush = new CusSettingHelper();
                // Falls back to 2 when neither mode 0 nor mode 1 is checked; this local hides the
                // field, which is reached through this.
                int imovenextsubjecttype = 2;
                if (imovenextsubjecttype0.Checked == true)
                {
                    imovenextsubjecttype = 0;
                }
                else if (imovenextsubjecttype1.Checked == true)
                {
                    imovenextsubjecttype = 1;
                }
                if (this.imovenextsubjecttype != imovenextsubjecttype)
                {
                    cush.SetValue("iMoveNextSubjectType", imovenextsubjecttype.ToString());
                }
                // With no font name selected, none of the four font and colour settings is saved
                // and Program keeps its old font and colours.
                if (cmbFont.Text.Length > 0)
                {
                    cush.SetValue("subjectfontname", cmbFont.Text);
                    cush.SetValue("subjectfontsize", tbFontSize.Value.ToString());
                    // Colours are stored as signed ARGB integers in decimal, e.g. White gives -1
                    // and Black -16777216.
                    cush.SetValue("subjectbackcolor", this.btnBackColor.StateCommon.Back.Color1.ToArgb().ToString());
                    cush.SetValue("subjectforecolor", this.btnForeColor.StateCommon.Back.Color1.ToArgb().ToString());
                    // Takes the values from the preview label, so Program gets exactly what the
                    // user saw.
                    Program.SubjectFont = lblShow.Font;
                    Program.SubjectBackColor = lblShow.BackColor;
                    Program.SubjectForeColor = lblShow.ForeColor;
                }
                Program.MoveNextSubjectType = imovenextsubjecttype;
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, this.Text);
                // Leaves the dialog open with no DialogResult set, so the caller does not see OK
                // after a failed save.
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            SetDefaultFont();
            AppFun.ShowInformationMessage("设置默认字体成功！", 1);
        }

        private void SetDefaultFont()
        {
            // Setting Value can itself raise ValueChanged; the closing ChangeFontStyle call still
            // refreshes the preview once every control holds its default.
            tbFontSize.Value = 13;
            cmbFont.Text = "微软雅黑";
            this.btnBackColor.StateCommon.Back.Color1 = this.btnBackColor.StateCommon.Back.Color2 = this.btnBackColor.OverrideDefault.Back.Color1 = this.btnBackColor.OverrideDefault.Back.Color2 = Color.White;
            this.btnForeColor.StateCommon.Back.Color1 = this.btnForeColor.StateCommon.Back.Color2 = this.btnForeColor.OverrideDefault.Back.Color1 = this.btnForeColor.OverrideDefault.Back.Color2 = Color.Black;
            this.ChangeFontStyle();
        }

        /// <summary>
        /// Builds the preview font in points from the selected name, or from the fallback name when
        /// none is selected; any exception is ignored, so the preview keeps its last font.
        /// </summary>
        private void ChangeFontStyle()
        {
            try
            {
                Font fontStyle = null;
                if (cmbFont.Text.Length > 0)
                {
                    fontStyle = new System.Drawing.Font(cmbFont.Text, (float)tbFontSize.Value);
                }
                else
                {
                    fontStyle = new System.Drawing.Font("微软雅黑", (float)tbFontSize.Value);
                }
                lblShow.Font = fontStyle;
                lblShow.BackColor = btnBackColor.StateCommon.Back.Color1;
                lblShow.ForeColor = btnForeColor.StateCommon.Back.Color1;
            }
            catch
            {
            }
        }

        private void tbFontSize_ValueChanged(object sender, EventArgs e)
        {
            ChangeFontStyle();
        }

        /// <summary>
        /// Nothing changes if the colour dialog is cancelled.
        /// </summary>
        private void btnForeColor_Click(object sender, EventArgs e)
        {
            ColorDialog ofd = new ColorDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.btnForeColor.StateCommon.Back.Color1 = this.btnForeColor.StateCommon.Back.Color2 = this.btnForeColor.OverrideDefault.Back.Color1 = this.btnForeColor.OverrideDefault.Back.Color2 = ofd.Color;
                ChangeFontStyle();
            }
        }

        private void btnBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog ofd = new ColorDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                this.btnBackColor.StateCommon.Back.Color1 = this.btnBackColor.StateCommon.Back.Color2 = this.btnBackColor.OverrideDefault.Back.Color1 = this.btnBackColor.OverrideDefault.Back.Color2 = ofd.Color;
                ChangeFontStyle();
            }
        }

        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeFontStyle();
        }

        #endregion
    }
}

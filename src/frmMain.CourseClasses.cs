/*
 * Loads display and branding settings into shared static values on Program and into this form's
 * controls, then builds the left-side column of course-class check buttons. InitPara reads from a
 * settings store over one connection that it opens and then closes in a finally block.
 * CreateCourseClass rebuilds the column as one fixed first button with id 0, followed by one
 * button per row returned by the course helper. Every button shares chkbutton_CheckedChanged,
 * which makes the column act as a single-choice group and loads the sub-classes for the chosen id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;
using Newtonsoft.Json;
using CL.DAL;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        private void InitPara()
        {
            // The connection is opened explicitly because the CourseHelper created further down
            // reuses it, so all reads must happen before the finally block closes it.
            CusSettingHelper helper = new CusSettingHelper();
            helper.Connection.Open();
            try
            {
                // Any exception here is swallowed and stops the remaining reads, so values
                // assigned earlier stay in place and later ones keep their defaults.
                try
                {
                    string name = (string)helper.GetValue("LabelFontName");
                    if (name.Length > 0)
                    {
                        int fontSize = CommUtil.ToInt(helper.GetValue("LabelFontSize"));
                        // Sizes of 6 or less are treated as unusable and replaced by 11. For
                        // example, 0 or 6 becomes 11, while 7 stays 7.
                        if (fontSize <= 6)
                        {
                            fontSize = 11;
                        }
                        Program.SubjectFont = new Font(name, fontSize);
                        // A stored 0 means no colour is set. Color.FromArgb(int) reads a packed
                        // ARGB value, so the stored number carries alpha too; for example, -1
                        // gives opaque white.
                        int backColor = CommUtil.ToInt(helper.GetValue("LabelBackColor"));
                        if (backColor != 0)
                        {
                            Program.SubjectBackColor = Color.FromArgb(backColor);
                        }
                        int foreColor = CommUtil.ToInt(helper.GetValue("LabelForeColor"));
                        if (foreColor != 0)
                        {
                            Program.SubjectForeColor = Color.FromArgb(foreColor);
                        }
                    }
                    Program.SubjectCloseInvoice = ((string)helper.GetValue("CloseInvoice") == "是");
                    Program.MoveNextSubjectType = CommUtil.ToInt(helper.GetValue("MoveNextSubjectType"));
                    // 0.5 is passed as the fallback value for the deduction.
                    Program.MultiGuessDeductPoints = CommUtil.ToDecimal(helper.GetValue("MultiGuessDeductPoints"), 0.5M);
                    this._caption = (string)helper.GetValue("WinCaption");
                    // When the setting is empty, the designer's title is copied into _caption, so
                    // _caption always matches the title shown.
                    if (this._caption.Length > 0)
                    {
                        base.Text = this._caption;
                    }
                    else
                    {
                        this._caption = base.Text;
                    }
                    if (((string)helper.GetValue("HideUpEdge")) == "是")
                    {
                        // The title-drawing flag and _drawCaption are kept equal, and the logo is
                        // nudged to fit the layout with or without the top edge.
                        base.DrawTitle = (this._drawCaption = false);
                        this.picLogo.Top = 15;
                        this.picLogo.Left = 83;
                    }
                    else
                    {
                        base.DrawTitle = (this._drawCaption = true);
                        this.picLogo.Top = 21;
                        this.picLogo.Left = 79;
                    }
                    string logoPictureType = (string)helper.GetValue("LogoPictureType");
                    if (logoPictureType == "是")
                    {
                        CourseHelper courseHelper = new CourseHelper(helper.Connection);
                        byte[] buffer = (byte[])courseHelper.GetMediaFileContent("examContentLogo", "jpg");
                        if (buffer != null)
                        {
                            // The logo may be at most the class button height (default 247) minus
                            // 5, capped at 300. The default gives 242, while a setting of 400
                            // gives 395, which is capped to 300.
                            int maxLogoHeight = CommUtil.ToInt(helper.GetValue("ClassButtonHeight"), 247) - 5;
                            if (maxLogoHeight > 300)
                            {
                                maxLogoHeight = 300;
                            }
                            Image image = ImageUtil.BytesToImage(buffer);
                            if ((image != null) && (image.Height > maxLogoHeight))
                            {
                                // The resized copy replaces the original, and the original is
                                // disposed to release its image resources.
                                Image resized = CommUtil.ChangeImgPixelsSize(image, maxLogoHeight, Color.Transparent);
                                image.Dispose();
                                image = resized;
                            }
                            this.picLogo.Image = image;
                        }
                        // The png variant of the same media entry goes to the right-hand picture
                        // unresized.
                        buffer = (byte[])courseHelper.GetMediaFileContent("examContentLogo", "png");
                        if (buffer != null)
                        {
                            this.picLogoRight.Image = ImageUtil.BytesToImage(buffer);
                        }
                    }
                    string relatedLink = (string)helper.GetValue("HomePage");
                    if (relatedLink.Length > 0)
                    {
                        this.lnkHomePage.Text = relatedLink;
                        // The link is kept in the label's Tag as well as in the link's text.
                        this.lblHomePage.Tag = relatedLink;
                    }
                    string qq = (string)helper.GetValue("QQ");
                    if (qq.Length > 0)
                    {
                        // The value is kept in Tag for later use; without it the button is hidden.
                        this.btnServiceQQ.Tag = qq;
                    }
                    else
                    {
                        this.btnServiceQQ.Visible = false;
                    }
                }
                catch
                {
                }
            }
            finally
            {
                helper.Connection.Close();
            }
            // Tooltips are set after the connection is closed, whether or not the settings reads
            // failed.
            this.toolTip1.SetToolTip(this.picShowMessage, "{$=325|色M弲");
            this.toolTip1.SetToolTip(this.picShowTestCount, "{$=326|色M");
        }

        private void CreateCourseClass()
        {
            // Existing buttons are removed from the panel, dropped from the list and disposed
            // before the column is rebuilt, so calling this again does not stack duplicates.
            if (this._lstCourseClass != null)
            {
                // The loop walks backward because items are removed from the same list during
                // iteration.
                for (int i = this._lstCourseClass.Count - 1; i >= 0; i--)
                {
                    KryptonCheckButton item = this._lstCourseClass[i];
                    this.panLeftHome.Controls.Remove(item);
                    this._lstCourseClass.Remove(item);
                    item.Dispose();
                }
                this._lstCourseClass.Clear();
            }
            // The first button always has class id 0 and sits at index 0, above every queried
            // class.
            this.CreateCourseClassButton("{$=327|涆\\", 0, Properties.Resources.CourseClassAll, 0);
            DataTable allCourseClass = this._courseHelper.Query();
            DataTable classIcons = this._courseHelper.GetDataTable("|色лl禨H0屣\"p5آp5警2KI5無Hm偸M蹳徐17Ibc楣H\"為\"`撙aa孰a1`抃HJp!6J!僠5負Ih37IaHa*5");
            // Rows.Find needs a primary key, so the icon table is keyed on its id column before
            // the lookup loop.
            classIcons.PrimaryKey = new DataColumn[] { classIcons.Columns["{_$=86/86_$128128"] };
            int index = 1;
            foreach (DataRow row in allCourseClass.Rows)
            {
                Image img = null;
                int classId = CommUtil.ToInt(row["|0弭L合楛ɑ"]);
                DataRow iconRow = classIcons.Rows.Find(classId);
                // A class with no icon row, or with a null icon value, falls back to the default
                // image.
                if ((iconRow != null) && (iconRow["\x00a7081.0±У"] != DBNull.Value))
                {
                    img = ImageUtil.BytesToImage((byte[])iconRow["\x00a7081.0±У"]);
                }
                else
                {
                    img = Properties.Resources.CourseClassDefault;
                }
                // index++ places each queried class one slot below the previous one, starting at
                // slot 1.
                this.CreateCourseClassButton(CommUtil.ToString(row["|0弭L合楛Ȋa"]), classId, img, index++);
            }
            if (this._lstCourseClass.Count > 0)
            {
                // Checking the first button raises chkbutton_CheckedChanged, which loads the
                // sub-classes for id 0 once the column is built.
                this._lstCourseClass[0].Checked = true;
            }
        }

        private void CreateCourseClassButton(string courseClassName, int classId, Image img, int index)
        {
            KryptonCheckButton button = new KryptonCheckButton();
            button.AutoSize = false;
            button.Cursor = Cursors.Hand;
            // Buttons stack vertically at 58-pixel steps (0x3a). For example, index 3 is placed at
            // y = 174, and each button is 160 by 58.
            button.Location = new Point(0, index * 0x3a);
            button.Name = "± ±::涆\\";
            button.Size = new Size(160, 0x3a);
            button.StateCheckedNormal.Back.Image = Properties.Resources.CourseClassChecked;
            button.StateCheckedNormal.Content.ShortText.Color1 = Color.White;
            button.StateCheckedPressed.Back.Image = Properties.Resources.CourseClassChecked;
            button.StateCheckedPressed.Border.Draw = InheritBool.False;
            button.StateCheckedTracking.Back.Image = Properties.Resources.CourseClassChecked;
            button.StateCheckedTracking.Content.ShortText.Color1 = Color.White;
            button.StateCommon.Back.Color1 = Color.Transparent;
            button.StateCommon.Back.Color2 = Color.Transparent;
            button.StateCommon.Back.Image = Properties.Resources.CourseClassBack;
            button.StateCommon.Back.ImageStyle = PaletteImageStyle.TileFlipXY;
            button.StateCommon.Border.Draw = InheritBool.False;
            button.StateCommon.Border.Rounding = 0;
            button.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            button.StateCommon.Content.ShortText.Color1 = Color.Black;
            button.StateCommon.Content.ShortText.Font = new Font("", 11f);
            button.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
            button.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
            button.StateTracking.Back.Color1 = Color.Transparent;
            button.StateTracking.Back.Color2 = Color.Transparent;
            button.StateTracking.Border.Color1 = Color.Transparent;
            button.StateTracking.Border.Color2 = Color.Transparent;
            button.TabIndex = 0;
            button.TabStop = false;
            button.Values.Image = img;
            button.Values.Text = courseClassName;
            // The class id is stored in Tag, where chkbutton_CheckedChanged reads it back.
            button.Tag = classId;
            button.CheckedChanged += new EventHandler(this.chkbutton_CheckedChanged);
            // The list is created lazily, so the first button created also initialises it.
            if (this._lstCourseClass == null)
            {
                 this._lstCourseClass = new List<KryptonCheckButton>();
            }
            this._lstCourseClass.Add(button);
            this.panLeftHome.Controls.Add(button);
        }

        private void chkbutton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                KryptonCheckButton checkedButton = sender as KryptonCheckButton;
                // Only a change to checked does work. Unchecking another button in the loop raises
                // this handler again with Checked false, and that call does nothing. Clicking the
                // checked button to uncheck it leaves the other buttons as they are.
                if (checkedButton.Checked)
                {
                    foreach (KryptonCheckButton button in this._lstCourseClass)
                    {
                        if (button.Checked && (button != checkedButton))
                        {
                            button.Checked = false;
                        }
                    }
                    // An id of 0 comes from the fixed first button. Any exception from loading
                    // sub-classes is swallowed by the catch below.
                    int classId = CommUtil.ToInt(checkedButton.Tag);
                    this.CreateCourseSubClass(classId);
                }
            }
            catch
            {
            }
        }
    }
}

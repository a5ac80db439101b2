/*
 * Static helpers on the main form, each wrapping a single Windows Forms or Krypton call or a call
 * into the program's own helper classes. Every method is internal static and keeps no state, so
 * the form or control it acts on is always passed in. Palette getters are meant to be chained: for
 * example GetButtonStateCommon, then GetTripleBorder, then SetBorderColor1 reaches a button's
 * nested border settings one step at a time. Order matters only where the wrapped API needs it:
 * open a connection before reading and close it after, and end initialisation before layout is
 * resumed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using TALVITOR.ExamClient.Forms;
using CL.Utility;


namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class frmMain : BaseMainForm
    {
        internal static Cursor GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetCursor(Control control, Cursor cursor)
        {
            control.Cursor = cursor;
        }

        internal static Image GetSearchImage()
        {
            return Properties.Resources.search;
        }

        internal static void SetLabelValuesImage(LabelValues values, Image image)
        {
            values.Image = image;
        }

        /// <summary>
        /// Subscribes with +=, so calling this twice for the same control and handler makes the
        /// handler run twice per event. The same holds for every Add… helper below.
        /// </summary>
        internal static void AddMouseLeave(Control control, EventHandler handler)
        {
            control.MouseLeave += handler;
        }

        internal static void AddClick(Control control, EventHandler handler)
        {
            control.Click += handler;
        }

        /// <summary>
        /// The MouseEventArgs passed to the handler carry the button and position, so down and up
        /// can be paired through AddMouseUp.
        /// </summary>
        internal static void AddMouseDown(Control control, MouseEventHandler handler)
        {
            control.MouseDown += handler;
        }

        internal static void AddMouseUp(Control control, MouseEventHandler handler)
        {
            control.MouseUp += handler;
        }

        internal static void AddMouseEnter(Control control, EventHandler handler)
        {
            control.MouseEnter += handler;
        }

        /// <summary>
        /// Applies to TextBox and RichTextBox alike, because both derive from TextBoxBase.
        /// </summary>
        internal static void SetTextBoxBorderStyle(TextBoxBase textBox, BorderStyle borderStyle)
        {
            textBox.BorderStyle = borderStyle;
        }

        internal static Color GetLightGray()
        {
            return Color.LightGray;
        }

        internal static void SetForeColor(Control control, Color color)
        {
            control.ForeColor = color;
        }

        internal static void SetText(Control control, string text)
        {
            control.Text = text;
        }

        /// <summary>
        /// Leave and Enter fire as focus moves between controls, not when the mouse passes over.
        /// Mouse hover is handled by AddMouseEnter and AddMouseLeave.
        /// </summary>
        internal static void AddLeave(Control control, EventHandler handler)
        {
            control.Leave += handler;
        }

        internal static void AddEnter(Control control, EventHandler handler)
        {
            control.Enter += handler;
        }

        internal static Image GetCourseSubclassArrowImage()
        {
            return Properties.Resources.coursesubclass_arrow;
        }

        internal static void SetPictureBoxImage(PictureBox pictureBox, Image image)
        {
            pictureBox.Image = image;
        }

        internal static void SetPictureBoxSizeMode(PictureBox pictureBox, PictureBoxSizeMode sizeMode)
        {
            pictureBox.SizeMode = sizeMode;
        }

        internal static void SetPictureBoxTabIndex(PictureBox pictureBox, int tabIndex)
        {
            pictureBox.TabIndex = tabIndex;
        }

        internal static void SetPictureBoxTabStop(PictureBox pictureBox, bool tabStop)
        {
            pictureBox.TabStop = tabStop;
        }

        internal static void SetControlVisible(Control control, bool visible)
        {
            control.Visible = visible;
        }

        /// <summary>
        /// Returns the palette that applies while the button is the form's default button.
        /// GetButtonOverrideFocus returns the one used while it has focus, and GetButtonStateCommon
        /// the one shared by all states.
        /// </summary>
        internal static PaletteTripleRedirect GetButtonOverrideDefault(KryptonButton button)
        {
            return button.OverrideDefault;
        }

        internal static PaletteBack GetTripleBack(PaletteTripleRedirect triple)
        {
            return triple.Back;
        }

        internal static Color GetWhiteSmoke()
        {
            return Color.WhiteSmoke;
        }

        internal static PaletteTripleRedirect GetButtonOverrideFocus(KryptonButton button)
        {
            return button.OverrideFocus;
        }

        /// <summary>
        /// Selects which global Krypton palette the control draws with. Per-state overrides from
        /// the getters above are then layered on top of it.
        /// </summary>
        internal static void SetVisualPaletteMode(VisualControlBase control, PaletteMode paletteMode)
        {
            control.PaletteMode = paletteMode;
        }

        internal static PaletteTripleRedirect GetButtonStateCommon(KryptonButton button)
        {
            return button.StateCommon;
        }

        internal static PaletteBorder GetTripleBorder(PaletteTripleRedirect triple)
        {
            return triple.Border;
        }

        internal static Color GetDeepSkyBlue()
        {
            return Color.DeepSkyBlue;
        }

        /// <summary>
        /// Color1 and Color2 are the two colours of the border's colour style. Setting both to the
        /// same value gives a solid single-colour border.
        /// </summary>
        internal static void SetBorderColor1(PaletteBorder border, Color color)
        {
            border.Color1 = color;
        }

        internal static void SetBorderColor2(PaletteBorder border, Color color)
        {
            border.Color2 = color;
        }

        /// <summary>
        /// PaletteDrawBorders is a flags value, so edges can be combined, e.g. Top | Bottom draws
        /// only the horizontal edges.
        /// </summary>
        internal static void SetBorderDrawBorders(PaletteBorder border, PaletteDrawBorders drawBorders)
        {
            border.DrawBorders = drawBorders;
        }

        internal static ButtonValues GetButtonValues(KryptonButton button)
        {
            return button.Values;
        }

        internal static void SetButtonValuesImage(ButtonValues values, Image image)
        {
            values.Image = image;
        }

        internal static void SetButtonValuesText(ButtonValues values, string text)
        {
            values.Text = text;
        }

        internal static KryptonContextMenuCollection GetContextMenuItems(KryptonContextMenu contextMenu)
        {
            return contextMenu.Items;
        }

        /// <summary>
        /// Appends the whole array in order, after any items already in the collection.
        /// </summary>
        internal static void AddContextMenuItemRange(TypedCollection<KryptonContextMenuItemBase> items, KryptonContextMenuItemBase[] range)
        {
            items.AddRange(range);
        }

        internal static void SetContextMenuPaletteMode(KryptonContextMenu contextMenu, PaletteMode paletteMode)
        {
            contextMenu.PaletteMode = paletteMode;
        }

        /// <summary>
        /// Near, Center and Far set the horizontal text position relative to the content area, so
        /// Far means right-aligned in left-to-right layouts.
        /// </summary>
        internal static void SetContentTextH(PaletteContentText contentText, PaletteRelativeAlign align)
        {
            contentText.TextH = align;
        }

        internal static PaletteBorderEdge GetBorderEdgeStateCommon(KryptonBorderEdge borderEdge)
        {
            return borderEdge.StateCommon;
        }

        internal static void SetBackgroundImageLayout(Control control, ImageLayout layout)
        {
            control.BackgroundImageLayout = layout;
        }

        internal static Cursor GetDefaultCursor()
        {
            return Cursors.Default;
        }

        internal static void SetBackgroundImage(Control control, Image image)
        {
            control.BackgroundImage = image;
        }

        internal static Image GetArrowImage()
        {
            return Properties.Resources.arrow;
        }

        internal static Image GetLittleSplitImage()
        {
            return Properties.Resources.littlesplit;
        }

        /// <summary>
        /// Tag holds any object without affecting drawing. Handlers can read it back from the
        /// sender to learn which item was clicked.
        /// </summary>
        internal static void SetTag(Control control, object tag)
        {
            control.Tag = tag;
        }

        internal static void SetContentTextFont(PaletteContentText contentText, Font font)
        {
            contentText.Font = font;
        }

        internal static void SetToolTipBackColor(ToolTip toolTip, Color color)
        {
            toolTip.BackColor = color;
        }

        internal static KryptonContextMenuCollection GetMenuItemsItems(KryptonContextMenuItems menuItems)
        {
            return menuItems.Items;
        }

        internal static void SetMenuItemTag(KryptonContextMenuItemBase menuItem, object tag)
        {
            menuItem.Tag = tag;
        }

        internal static void SetMenuItemText(KryptonContextMenuItem menuItem, string text)
        {
            menuItem.Text = text;
        }

        internal static void AddMenuItemClick(KryptonContextMenuItem menuItem, EventHandler handler)
        {
            menuItem.Click += handler;
        }

        internal static Image GetMedalGrayImage()
        {
            return Properties.Resources.medal_gray_2;
        }

        /// <summary>
        /// MouseMove fires repeatedly while the pointer moves, so the handler should stay cheap.
        /// </summary>
        internal static void AddMouseMove(Control control, MouseEventHandler handler)
        {
            control.MouseMove += handler;
        }

        /// <summary>
        /// Scaling compares these dimensions with the current system's, e.g. 6F×12F designed under
        /// Font mode, against the mode set by SetAutoScaleMode.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl control, SizeF dimensions)
        {
            control.AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(ContainerControl control, AutoScaleMode mode)
        {
            control.AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the outer form ends up larger than
        /// this size.
        /// </summary>
        internal static void SetFormClientSize(Form form, Size size)
        {
            form.ClientSize = size;
        }

        internal static Control.ControlCollection GetControls(Control control)
        {
            return control.Controls;
        }

        internal static void SetFormIcon(Form form, Icon icon)
        {
            form.Icon = icon;
        }

        /// <summary>
        /// With KeyPreview true, the form's own KeyUp handler (see AddKeyUp) sees keys before the
        /// focused child control does.
        /// </summary>
        internal static void SetKeyPreview(Form form, bool keyPreview)
        {
            form.KeyPreview = keyPreview;
        }

        internal static void SetMinimumSize(Control control, Size size)
        {
            control.MinimumSize = size;
        }

        internal static void SetName(Control control, string name)
        {
            control.Name = name;
        }

        internal static void SetStartPosition(Form form, FormStartPosition position)
        {
            form.StartPosition = position;
        }

        internal static PaletteFormRedirect GetFormStateCommon(KryptonForm form)
        {
            return form.StateCommon;
        }

        internal static PaletteBorder GetDoubleBorder(PaletteDoubleRedirect paletteDouble)
        {
            return paletteDouble.Border;
        }

        /// <summary>
        /// Rounding is the corner radius in pixels. Zero gives square corners.
        /// </summary>
        internal static void SetBorderRounding(PaletteBorder border, int rounding)
        {
            border.Rounding = rounding;
        }

        internal static void AddLoad(Form form, EventHandler handler)
        {
            form.Load += handler;
        }

        internal static void AddFormClosing(Form form, FormClosingEventHandler handler)
        {
            form.FormClosing += handler;
        }

        internal static void AddShown(Form form, EventHandler handler)
        {
            form.Shown += handler;
        }

        internal static void AddResize(Control control, EventHandler handler)
        {
            control.Resize += handler;
        }

        internal static void AddKeyUp(Control control, KeyEventHandler handler)
        {
            control.KeyUp += handler;
        }

        /// <summary>
        /// Completes an initialisation started with the component's BeginInit, the
        /// ISupportInitialize contract for batching property changes.
        /// </summary>
        internal static void EndControlInit(ISupportInitialize component)
        {
            component.EndInit();
        }

        /// <summary>
        /// With performLayout true, layout requests queued since SuspendLayout run at once. With
        /// false they wait for the next layout pass or PerformControlLayout. ResumeFormLayout below
        /// makes exactly the same call.
        /// </summary>
        internal static void ResumeControlLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(Control control)
        {
            control.PerformLayout();
        }

        internal static void ResumeFormLayout(Control control, bool performLayout)
        {
            control.ResumeLayout(performLayout);
        }

        internal static void PerformFormLayout(Control control)
        {
            control.PerformLayout();
        }

        internal static void ShowError(string message, string caption)
        {
            AppFun.ShowErrorMessage(message, caption);
        }

        internal static object GetConnect(BaseData baseData)
        {
            return baseData.Connect;
        }

        /// <summary>
        /// Returns the bool from CLConnection.Open, so callers can branch on it instead of catching
        /// an exception. Pair each successful open with CloseConnection.
        /// </summary>
        internal static bool OpenConnection(CLConnection connection)
        {
            return connection.Open();
        }

        /// <summary>
        /// The setting comes back untyped. Callers convert it with ToInt, ToDecimal or
        /// ColorFromArgb.
        /// </summary>
        internal static object GetSettingValue(CusSettingHelper settingHelper, string name)
        {
            return settingHelper.GetValue(name);
        }

        /// <summary>
        /// Throws NullReferenceException if value is null.
        /// </summary>
        internal static int GetLength(string value)
        {
            return value.Length;
        }

        internal static int ToInt(object value)
        {
            return TypeConvert.ToInt(value);
        }

        /// <summary>
        /// Reads the int as 0xAARRGGBB, with alpha in the high byte. So 0x00FFFFFF gives fully
        /// transparent white, while unchecked((int)0xFFFFFFFF) gives opaque white.
        /// </summary>
        internal static Color ColorFromArgb(int argb)
        {
            return Color.FromArgb(argb);
        }

        /// <summary>
        /// String == compares values ordinally and accepts null: two nulls are equal, and null
        /// never equals a non-null string.
        /// </summary>
        internal static bool StringEquals(string left, string right)
        {
            return left == right;
        }

        /// <summary>
        /// The defaultValue is handed straight to TypeConvert.ToDecimal as its fallback.
        /// </summary>
        internal static decimal ToDecimal(object value, decimal defaultValue)
        {
            return TypeConvert.ToDecimal(value, defaultValue);
        }

        internal static string GetText(Control control)
        {
            return control.Text;
        }

        internal static void SetTop(Control control, int top)
        {
            control.Top = top;
        }

        internal static void SetHeight(Control control, int height)
        {
            control.Height = height;
        }

        /// <summary>
        /// The result is untyped. The overload ToInt(value, defaultValue) and BytesToImage below
        /// are available for turning such results into usable values.
        /// </summary>
        internal static object LoadTableImage(CourseHelper courseHelper, string subjectCode, string tableDesc)
        {
            return courseHelper.GetTableImage(subjectCode, tableDesc);
        }

        internal static int ToInt(object value, int defaultValue)
        {
            return TypeConvert.ToInt(value, defaultValue);
        }

        internal static object BytesToImage(byte[] bytes)
        {
            return TypeConvert.BytetoImage(bytes);
        }

        internal static int GetImageWidth(Image image)
        {
            return image.Width;
        }

        /// <summary>
        /// Passes the target height and the background colour straight through to
        /// ImageHelper.BuildThumbnailImage, which returns an untyped result.
        /// </summary>
        internal static object BuildThumbnail(Image image, int height, Color backGroundColor)
        {
            return ImageHelper.BuildThumbnailImage(image, height, backGroundColor);
        }

        /// <summary>
        /// Frees the image's GDI+ resources. The image must not be drawn or read after this.
        /// </summary>
        internal static void DisposeImage(Image image)
        {
            image.Dispose();
        }

        internal static void CloseConnection(CLConnection connection)
        {
            connection.Close();
        }

        /// <summary>
        /// Associates caption with control in this ToolTip, replacing any caption that control
        /// already had there.
        /// </summary>
        internal static void SetToolTip(ToolTip toolTip, Control control, string caption)
        {
            toolTip.SetToolTip(control, caption);
        }

        internal static int GetCheckButtonCount(List<KryptonCheckButton> checkButtons)
        {
            return checkButtons.Count;
        }

        /// <summary>
        /// Removing a control from its parent's collection does not dispose it. Follow with
        /// DisposeComponent if it will not be reused.
        /// </summary>
        internal static void RemoveControl(Control.ControlCollection controls, Control control)
        {
            controls.Remove(control);
        }

        internal static void DisposeComponent(Component component)
        {
            component.Dispose();
        }

        /// <summary>
        /// Only empties the list. The buttons stay on their parent and stay undisposed unless
        /// RemoveControl and DisposeComponent are also called for each.
        /// </summary>
        internal static void ClearCheckButtons(List<KryptonCheckButton> checkButtons)
        {
            checkButtons.Clear();
        }

        internal static Image GetMenuImage()
        {
            return Properties.Resources.menu_1;
        }

        /// <summary>
        /// Returns CourseHelper's result untyped. Callers cast it to what they expect.
        /// </summary>
        internal static object LoadClassList(CourseHelper courseHelper)
        {
            return courseHelper.LoadClassList();
        }

        internal static object LoadTableImageList(CourseHelper courseHelper, string value)
        {
            return courseHelper.LoadTableImageList(value);
        }

        internal static DataColumnCollection GetColumns(DataTable table)
        {
            return table.Columns;
        }

        /// <summary>
        /// The DataColumnCollection name indexer returns null when no column has that name, so
        /// check before using the result.
        /// </summary>
        internal static DataColumn GetColumn(DataColumnCollection columns, string name)
        {
            return columns[name];
        }
    }
}

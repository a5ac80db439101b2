/*
 * Static helpers for SimulationListPanel that each take their target as object, cast it to a
 * concrete WinForms or Krypton Toolkit type, and then read one property, write one property or
 * attach one event handler. Getters such as GetButtonStateCommon, GetRedirectBorder and
 * GetGridStateCommon return nested palette objects. A caller therefore walks a chain of calls, for
 * example from a state to its border to SetBorderRounding, feeding each result into the next
 * helper. No state is kept between calls, and each method works only on the objects passed in.
 * Because every argument is typed object, a wrong type shows up only at run time as an
 * InvalidCastException from the cast, and a null target that is dereferenced raises a
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using TALVITOR.ExamClient.Utility;
using CL.Utility;
using System.Drawing;
using CL.Entity;
using CL.BLLClient;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 模拟考试
    /// </summary>
    public partial class SimulationListPanel : UserControl
    {
        /// <summary>
        /// Returns Color.Transparent, whose alpha component is 0, so it can be passed to
        /// SetImageListTransparentColor or SetLabelImageTransparentColor.
        /// </summary>
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// The image list's TransparentColor marks which pixel colour is drawn as see-through in
        /// its images; the color argument is applied unchanged.
        /// </summary>
        internal static void SetImageListTransparentColor(object imageList, Color color)
        {
            ((ImageList)imageList).TransparentColor = color;
        }

        /// <summary>
        /// Returns the list's ImageCollection typed as object; SetImageKeyName casts its images
        /// argument back to that type, so the two calls chain.
        /// </summary>
        internal static object GetImageListImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        /// <summary>
        /// Gives the image at index a key name. The index must address an image already in the
        /// collection, and name must be a string or null, or the cast throws.
        /// </summary>
        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
        }

        internal static void SetLabelStyle(object label, LabelStyle style)
        {
            ((KryptonLabel)label).LabelStyle = style;
        }

        /// <summary>
        /// Returns the label's normal-state palette content; GetContentImage casts this result to
        /// PaletteContent to reach its image settings.
        /// </summary>
        internal static object GetLabelStateNormal(object label)
        {
            return ((KryptonLabel)label).StateNormal;
        }

        /// <summary>
        /// Returns the content's image sub-palette, which SetImageH and SetImageV cast to
        /// PaletteContentImage.
        /// </summary>
        internal static object GetContentImage(object content)
        {
            return ((PaletteContent)content).Image;
        }

        internal static void SetImageH(object image, PaletteRelativeAlign align)
        {
            ((PaletteContentImage)image).ImageH = align;
        }

        internal static void SetImageV(object image, PaletteRelativeAlign align)
        {
            ((PaletteContentImage)image).ImageV = align;
        }

        /// <summary>
        /// Text counterparts of SetImageH and SetImageV; they act on a PaletteContentText rather
        /// than an image palette.
        /// </summary>
        internal static void SetTextH(object text, PaletteRelativeAlign align)
        {
            ((PaletteContentText)text).TextH = align;
        }

        internal static void SetTextV(object text, PaletteRelativeAlign align)
        {
            ((PaletteContentText)text).TextV = align;
        }

        /// <summary>
        /// The values argument must be the label's LabelValues, not the label itself; the colour
        /// given is then treated as transparent in the label's image.
        /// </summary>
        internal static void SetLabelImageTransparentColor(object values, Color color)
        {
            ((LabelValues)values).ImageTransparentColor = color;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        /// <summary>
        /// Sets when the link text is underlined, using the Krypton KryptonLinkBehavior values.
        /// </summary>
        internal static void SetLinkBehavior(object link, KryptonLinkBehavior behavior)
        {
            ((KryptonLinkLabel)link).LinkBehavior = behavior;
        }

        internal static void SetLinkVisited(object link, bool visited)
        {
            ((KryptonLinkLabel)link).LinkVisited = visited;
        }

        internal static object GetLinkOverrideFocus(object link)
        {
            return ((KryptonLinkLabel)link).OverrideFocus;
        }

        /// <summary>
        /// InheritBool offers True, False and Inherit; Inherit defers to the value from the
        /// inherited palette.
        /// </summary>
        internal static void SetDrawFocus(object content, InheritBool drawFocus)
        {
            ((PaletteContent)content).DrawFocus = drawFocus;
        }

        internal static object GetRedoImage()
        {
            return Properties.Resources.btnredo;
        }

        /// <summary>
        /// The handler must be an EventHandler, while AddMouseDown and AddMouseUp need a
        /// MouseEventHandler. Passing the other delegate type throws InvalidCastException before
        /// anything is attached.
        /// </summary>
        internal static void AddMouseLeave(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        internal static void AddMouseDown(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        internal static void AddMouseUp(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        internal static void AddMouseEnter(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        /// <summary>
        /// Three getters return the palette triples a KryptonCheckButton uses when checked: at
        /// rest, while pressed and while the mouse is over it. Each result feeds GetTripleBack,
        /// GetTripleBorder or GetTripleContent.
        /// </summary>
        internal static object GetStateCheckedNormal(object button)
        {
            return ((KryptonCheckButton)button).StateCheckedNormal;
        }

        internal static object GetTripleBack(object triple)
        {
            return ((PaletteTriple)triple).Back;
        }

        internal static object GetTripleBorder(object triple)
        {
            return ((PaletteTriple)triple).Border;
        }

        /// <summary>
        /// Selects which sides of the border are drawn.
        /// </summary>
        internal static void SetDrawBorders(object border, PaletteDrawBorders borders)
        {
            ((PaletteBorder)border).DrawBorders = borders;
        }

        internal static object GetTripleContent(object triple)
        {
            return ((PaletteTriple)triple).Content;
        }

        internal static object GetStateCheckedPressed(object button)
        {
            return ((KryptonCheckButton)button).StateCheckedPressed;
        }

        internal static Color GetGainsboroColor()
        {
            return Color.Gainsboro;
        }

        internal static object GetStateCheckedTracking(object button)
        {
            return ((KryptonCheckButton)button).StateCheckedTracking;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        /// <summary>
        /// Returns the button's common state. The GetRedirect getters cast it to
        /// PaletteTripleRedirect, not to PaletteTriple as the check button getters do, so the two
        /// getter families are not interchangeable.
        /// </summary>
        internal static object GetButtonStateCommon(object button)
        {
            return ((KryptonButton)button).StateCommon;
        }

        internal static object GetRedirectBack(object triple)
        {
            return ((PaletteTripleRedirect)triple).Back;
        }

        internal static object GetRedirectBorder(object triple)
        {
            return ((PaletteTripleRedirect)triple).Border;
        }

        /// <summary>
        /// Color1 and Color2 are the two border colours, set separately; SetBorderRounding sets the
        /// corner rounding, where 0 gives square corners.
        /// </summary>
        internal static void SetBorderColor1(object border, Color color)
        {
            ((PaletteBorder)border).Color1 = color;
        }

        internal static void SetBorderColor2(object border, Color color)
        {
            ((PaletteBorder)border).Color2 = color;
        }

        internal static void SetBorderRounding(object border, int rounding)
        {
            ((PaletteBorder)border).Rounding = rounding;
        }

        internal static object GetRedirectContent(object triple)
        {
            return ((PaletteTripleRedirect)triple).Content;
        }

        /// <summary>
        /// Returns the button's ButtonValues, which is the object SetButtonText expects; passing
        /// the button itself to SetButtonText throws InvalidCastException.
        /// </summary>
        internal static object GetButtonValues(object button)
        {
            return ((KryptonButton)button).Values;
        }

        internal static void SetButtonText(object values, object text)
        {
            ((ButtonValues)values).Text = (string)text;
        }

        internal static void AddCheckedChanged(object button, object handler)
        {
            ((KryptonCheckButton)button).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the check set's button collection; AddCheckButton casts it back and returns the
        /// int result of the collection's Add.
        /// </summary>
        internal static object GetCheckButtons(object checkSet)
        {
            return ((KryptonCheckSet)checkSet).CheckButtons;
        }

        internal static int AddCheckButton(object buttons, object button)
        {
            return ((KryptonCheckSet.KryptonCheckButtonCollection)buttons).Add((KryptonCheckButton)button);
        }

        /// <summary>
        /// The button is cast to KryptonCheckButton; a null passes the cast and is assigned as it
        /// is.
        /// </summary>
        internal static void SetCheckedButton(object checkSet, object button)
        {
            ((KryptonCheckSet)checkSet).CheckedButton = (KryptonCheckButton)button;
        }

        /// <summary>
        /// With AllowUserToAddRows false, the grid shows no blank new-row line at the bottom, so
        /// its row count matches the bound data.
        /// </summary>
        internal static void SetAllowUserToAddRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToAddRows = allow;
        }

        internal static void SetAllowUserToDeleteRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = allow;
        }

        internal static void SetAllowUserToResizeColumns(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToResizeColumns = allow;
        }

        internal static void SetAllowUserToResizeRows(object grid, bool allow)
        {
            ((DataGridView)grid).AllowUserToResizeRows = allow;
        }

        /// <summary>
        /// The height set here applies only while ColumnHeadersHeightSizeMode is not AutoSize; in
        /// AutoSize mode the grid sizes the headers itself.
        /// </summary>
        internal static void SetColumnHeadersHeight(object grid, int height)
        {
            ((DataGridView)grid).ColumnHeadersHeight = height;
        }

        internal static void SetColumnHeadersHeightSizeMode(object grid, DataGridViewColumnHeadersHeightSizeMode mode)
        {
            ((DataGridView)grid).ColumnHeadersHeightSizeMode = mode;
        }

        /// <summary>
        /// The range must be an array whose runtime type is DataGridViewColumn[] or an array of a
        /// derived column type. Array covariance lets a DataGridViewTextBoxColumn[] pass the cast,
        /// but a List of columns throws InvalidCastException.
        /// </summary>
        internal static void AddColumnRange(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        /// <summary>
        /// GridStyles belongs to KryptonDataGridView, so this getter, unlike the DataGridView
        /// setters, fails with InvalidCastException on a plain DataGridView.
        /// </summary>
        internal static object GetGridStyles(object grid)
        {
            return ((KryptonDataGridView)grid).GridStyles;
        }

        internal static void SetGridStyle(object styles, DataGridViewStyle style)
        {
            ((DataGridViewStyles)styles).Style = style;
        }

        internal static void SetGridStyleBackground(object styles, PaletteBackStyle style)
        {
            ((DataGridViewStyles)styles).StyleBackground = style;
        }

        internal static void SetGridStyleColumn(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleColumn = style;
        }

        internal static void SetGridStyleDataCells(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleDataCells = style;
        }

        internal static void SetGridStyleRow(object styles, GridStyle style)
        {
            ((DataGridViewStyles)styles).StyleRow = style;
        }

        internal static void SetGridReadOnly(object grid, bool readOnly)
        {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        internal static void SetRowHeadersWidthSizeMode(object grid, DataGridViewRowHeadersWidthSizeMode mode)
        {
            ((DataGridView)grid).RowHeadersWidthSizeMode = mode;
        }

        /// <summary>
        /// RowTemplate supplies defaults for rows added later, so a height set on it through
        /// SetRowHeight leaves existing rows unchanged.
        /// </summary>
        internal static object GetRowTemplate(object grid)
        {
            return ((DataGridView)grid).RowTemplate;
        }

        internal static void SetRowHeight(object row, int height)
        {
            ((DataGridViewRow)row).Height = height;
        }

        internal static void SetSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        /// <summary>
        /// StateCommon is read through the PaletteDataGridViewRedirect getters below (background,
        /// data cell, header column and header row). StateSelected is read through the
        /// PaletteDataGridViewCells getters. Their results then go to the triple getters and
        /// finally to the colour, font and alignment setters.
        /// </summary>
        internal static object GetGridStateCommon(object grid)
        {
            return ((KryptonDataGridView)grid).StateCommon;
        }

        internal static object GetGridBackground(object redirect)
        {
            return ((PaletteDataGridViewRedirect)redirect).Background;
        }

        internal static void SetGridBackStyle(object redirect, PaletteBackStyle style)
        {
            ((PaletteDataGridViewRedirect)redirect).BackStyle = style;
        }

        internal static object GetGridDataCell(object redirect)
        {
            return ((PaletteDataGridViewRedirect)redirect).DataCell;
        }

        internal static object GetGridTripleBorder(object triple)
        {
            return ((PaletteDataGridViewTripleRedirect)triple).Border;
        }

        internal static object GetGridTripleContent(object triple)
        {
            return ((PaletteDataGridViewTripleRedirect)triple).Content;
        }

        /// <summary>
        /// Color1 and Color2 are set on a PaletteDataGridViewContentStates, while Font and TextH go
        /// through PaletteDataGridViewContentCommon. Each setter therefore needs a content object
        /// whose type matches its cast.
        /// </summary>
        internal static void SetContentColor1(object content, Color color)
        {
            ((PaletteDataGridViewContentStates)content).Color1 = color;
        }

        internal static void SetContentFont(object content, object font)
        {
            ((PaletteDataGridViewContentCommon)content).Font = (Font)font;
        }

        internal static object GetGridHeaderColumn(object redirect)
        {
            return ((PaletteDataGridViewRedirect)redirect).HeaderColumn;
        }

        internal static object GetGridTripleBack(object triple)
        {
            return ((PaletteDataGridViewTripleRedirect)triple).Back;
        }

        internal static void SetContentColor2(object content, Color color)
        {
            ((PaletteDataGridViewContentStates)content).Color2 = color;
        }

        internal static void SetContentTextH(object content, PaletteRelativeAlign align)
        {
            ((PaletteDataGridViewContentCommon)content).TextH = align;
        }

        internal static object GetGridHeaderRow(object redirect)
        {
            return ((PaletteDataGridViewRedirect)redirect).HeaderRow;
        }

        internal static object GetGridStateSelected(object grid)
        {
            return ((KryptonDataGridView)grid).StateSelected;
        }

        internal static object GetCellsDataCell(object cells)
        {
            return ((PaletteDataGridViewCells)cells).DataCell;
        }

        internal static object GetTripleStatesBack(object triple)
        {
            return ((PaletteDataGridViewTripleStates)triple).Back;
        }

        internal static object GetTripleStatesContent(object triple)
        {
            return ((PaletteDataGridViewTripleStates)triple).Content;
        }

        internal static object GetCellsHeaderRow(object cells)
        {
            return ((PaletteDataGridViewCells)cells).HeaderRow;
        }

        internal static Color GetLightSkyBlueColor()
        {
            return Color.LightSkyBlue;
        }

        /// <summary>
        /// CellContentClick fires when the content of a cell, such as the button in a button
        /// column, is clicked, not when the empty area of the cell is clicked.
        /// </summary>
        internal static void AddCellContentClick(object grid, object handler)
        {
            ((DataGridView)grid).CellContentClick += (DataGridViewCellEventHandler)handler;
        }

        internal static void SetColumnAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
        {
            ((DataGridViewColumn)column).AutoSizeMode = mode;
        }

        internal static void SetColumnDataPropertyName(object column, object name)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)name;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        internal static void SetBandReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        /// <summary>
        /// Accepts only text box columns, whereas SetColumnSortMode accepts any DataGridViewColumn;
        /// both write SortMode.
        /// </summary>
        internal static void SetTextBoxColumnSortMode(object column, DataGridViewColumnSortMode mode)
        {
            ((DataGridViewTextBoxColumn)column).SortMode = mode;
        }

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment)
        {
            ((DataGridViewCellStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Makes the given DataGridViewCellStyle the band's default. SetCellStyleAlignment and
        /// SetCellStyleFormat adjust such a style, and Format takes .NET format strings such as N2.
        /// </summary>
        internal static void SetBandDefaultCellStyle(object band, object style)
        {
            ((DataGridViewBand)band).DefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetCellStyleFormat(object style, object format)
        {
            ((DataGridViewCellStyle)style).Format = (string)format;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((DataGridViewColumn)column).Width = width;
        }

        /// <summary>
        /// DataGridViewTriState has True, False and NotSet; with NotSet the band takes its
        /// resizability from the grid's settings.
        /// </summary>
        internal static void SetBandResizable(object band, DataGridViewTriState resizable)
        {
            ((DataGridViewBand)band).Resizable = resizable;
        }

        internal static void SetButtonColumnText(object column, object text)
        {
            ((DataGridViewButtonColumn)column).Text = (string)text;
        }

        /// <summary>
        /// When UseColumnTextForButtonValue is true, every button cell in the column shows the Text
        /// set by SetButtonColumnText instead of its own cell value.
        /// </summary>
        internal static void SetUseColumnTextForButtonValue(object column, bool use)
        {
            ((DataGridViewButtonColumn)column).UseColumnTextForButtonValue = use;
        }

        internal static void SetColumnSortMode(object column, DataGridViewColumnSortMode mode)
        {
            ((DataGridViewColumn)column).SortMode = mode;
        }
    }
}

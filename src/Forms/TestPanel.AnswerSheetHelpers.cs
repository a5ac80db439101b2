/*
 * Static helpers, each taking loosely typed object arguments, casting them to one concrete type
 * and forwarding to a single member of WinForms, ADO.NET DataTable, Krypton Toolkit or application
 * helper classes. Because every argument is cast, a wrong type throws InvalidCastException and a
 * null receiver throws NullReferenceException. Several helpers are meant to be chained:
 * GetControls feeds GetArrangedCount and GetArrangedEnumerator, whose result feeds MoveNext,
 * GetCurrent and DisposeObject. Likewise, GetRows or GetColumns feed the count, add and row
 * helpers, and the Krypton state getters return palette objects that the colour and style setters
 * expect.
 */
using ComponentFactory.Krypton.Toolkit;
using LOES243EbYKmKmg9PG;
using PRyNfW6mjuaTGj2S0j;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
namespace TALVITOR.ExamClient.Forms
{
	public partial class TestPanel : UserControl
	{
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		internal static void InitializeRuntime()
		{
			// Forwards to the static member named here with no arguments and no result, so its
			// effect depends entirely on that member.
			GnrIWmdSCJyrvlrpKd.hTql1TWzAhh9S();
		}

		internal static void AddVisibleChangedHandler(object c, object e)
		{
			((Control)c).VisibleChanged += (EventHandler)e;
		}

		internal static bool GetVisible(object c)
		{
			return ((Control)c).Visible;
		}

		internal static object GetString(int c)
		{
			// The integer is passed through unchanged, and the returned object is handed back
			// as-is without a cast.
			return x2e4SAFyXo7xT4t2H1.x18ZyIKtY(c);
		}

		internal static object GetSettingValue(object c)
		{
			// The argument must be a string or null; any other type fails the cast before the
			// settings helper is reached.
			return CL.BLLClient.CusSettingHelper.GetSettingValue((string)c);
		}

		internal static int ToInt(object c, int e)
		{
			// The second argument is the fallback that TypeConvert.ToInt is given alongside the
			// value.
			return CL.Utility.TypeConvert.ToInt((object)c, e);
		}

		internal static void SetPageSize(object c, int value)
		{
			((SubjectShowPanel)c).PageSize = value;
		}

		internal static object ConcatTwo(object c, object e)
		{
			// Casting null to string is allowed, and C# concatenation treats a null operand as
			// empty, so ConcatTwo("a", null) yields "a".
			return (object)((string)c + (string)e);
		}

		internal static object GetBooleanValueInSql(object c, bool e)
		{
			return ((CL.DAL.BaseData)c).GetBooleanValueInSql(e);
		}

		internal static object ConcatAll(object c)
		{
			// string.Concat skips null elements, so {"a", null, "b"} gives "ab", but a null array
			// itself throws ArgumentNullException.
			return (object)string.Concat((string[])c);
		}

		internal static bool GetControlVisible(object c)
		{
			return ((Control)c).Visible;
		}

		internal static void SetVisible(object c, bool e)
		{
			((Control)c).Visible = e;
		}

		internal static void LoadSubjects(object c, object e, bool showHistoryAnswer, object g)
		{
			((SubjectShowPanel)c).LoadSubjects((string)e, showHistoryAnswer, (string)g);
		}

		internal static object GetSubjectListItems(object c)
		{
			// The result is returned as object; GetCollectionCount works on it only if it derives
			// from CollectionBase.
			return ((SubjectList)c).Items;
		}

		internal static int GetCollectionCount(object c)
		{
			return ((CollectionBase)c).Count;
		}

		internal static object GetSubjectDataTable(object c)
		{
			return ((SubjectShowPanel)c).SubjectDataTable;
		}

		internal static object GetRows(object c)
		{
			return (object)((DataTable)c).Rows;
		}

		internal static int GetDataCollectionCount(object c)
		{
			// InternalDataCollectionBase is the base of DataRowCollection and
			// DataColumnCollection, so the objects from GetRows and GetColumns can both be counted
			// here.
			return ((InternalDataCollectionBase)c).Count;
		}

		internal static object SelectRows(object c, object e)
		{
			// DataTable.Select with a filter expression returns a DataRow array, which may be
			// empty; an invalid expression throws during evaluation.
			return (object)((DataTable)c).Select((string)e);
		}

		internal static void AddRowChangedHandler(object c, object e)
		{
			((DataTable)c).RowChanged += (DataRowChangeEventHandler)e;
		}

		internal static DataRowAction GetRowChangeAction(object c)
		{
			// For a RowChanged event this reports whether the row was added, changed, deleted or
			// committed, for example DataRowAction.Add for a new row.
			return ((DataRowChangeEventArgs)c).Action;
		}

		internal static object GetChangedRow(object c)
		{
			return ((DataRowChangeEventArgs)c).Row;
		}

		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		internal static int GetArrangedCount(object c)
		{
			// ArrangedElementCollection is the base of Control.ControlCollection, so it accepts
			// the object returned by GetControls.
			return ((ArrangedElementCollection)c).Count;
		}

		internal static object GetArrangedEnumerator(object c)
		{
			// The returned enumerator needs MoveNext to return true before GetCurrent is read, and
			// DisposeObject can release it only if it implements IDisposable.
			return ((ArrangedElementCollection)c).GetEnumerator();
		}

		internal static object GetCurrent(object c)
		{
			return ((IEnumerator)c).Current;
		}

		internal static void RemoveControl(object c, object e)
		{
			((System.Windows.Forms.Control.ControlCollection)c).Remove((Control)e);
		}

		internal static void DisposeComponent(object c)
		{
			((Component)c).Dispose();
		}

		internal static bool MoveNext(object c)
		{
			return ((IEnumerator)c).MoveNext();
		}

		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		internal static void ClearControls(object c)
		{
			((System.Windows.Forms.Control.ControlCollection)c).Clear();
		}

		internal static void BeginTableInit(object c)
		{
			((DataTable)c).BeginInit();
		}

		internal static Color GetBlack()
		{
			return Color.Black;
		}

		internal static void SetActiveLinkColor(object c, Color e)
		{
			((DataGridViewLinkColumn)c).ActiveLinkColor = e;
		}

		internal static void SetDataPropertyName(object c, object e)
		{
			((DataGridViewColumn)c).DataPropertyName = (string)e;
		}

		internal static void SetHeaderText(object c, object e)
		{
			((DataGridViewColumn)c).HeaderText = (string)e;
		}

		internal static void SetLinkBehavior(object c, LinkBehavior e)
		{
			((DataGridViewLinkColumn)c).LinkBehavior = e;
		}

		internal static void SetLinkColor(object c, Color e)
		{
			((DataGridViewLinkColumn)c).LinkColor = e;
		}

		internal static void SetMinimumWidth(object c, int e)
		{
			((DataGridViewColumn)c).MinimumWidth = e;
		}

		internal static void SetColumnName(object c, object e)
		{
			((DataGridViewColumn)c).Name = (string)e;
		}

		internal static void SetBandReadOnly(object c, bool e)
		{
			((DataGridViewBand)c).ReadOnly = e;
		}

		internal static void SetBandResizable(object c, DataGridViewTriState e)
		{
			((DataGridViewBand)c).Resizable = e;
		}

		internal static void SetTrackVisitedState(object c, bool e)
		{
			((DataGridViewLinkColumn)c).TrackVisitedState = e;
		}

		internal static object GetColumns(object c)
		{
			return ((DataTable)c).Columns;
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
		{
			// Converts a runtime type handle to the Type that AddColumn expects as its column data
			// type.
			return Type.GetTypeFromHandle(c);
		}

		internal static object AddColumn(object c, object e, Type g)
		{
			// DataColumnCollection.Add throws DuplicateNameException if a column with the same
			// name already exists in the table.
			return (object)((System.Data.DataColumnCollection)c).Add((string)e, g);
		}

		internal static object SelectSortedRows(object c, object e, object g)
		{
			// The second string is the sort order, such as a column name followed by ASC or DESC;
			// an empty filter selects every row.
			return (object)((DataTable)c).Select((string)e, (string)g);
		}

		internal static object NewRow(object c)
		{
			// NewRow creates a row with the table's schema, but it does not belong to Rows until
			// AddRow is called with it.
			return (object)((DataTable)c).NewRow();
		}

		internal static void SetRowValue(object c, int e, object g)
		{
			((DataRow)c)[e] = g;
		}

		internal static void AddRow(object c, object e)
		{
			((DataRowCollection)c).Add((DataRow)e);
		}

		internal static void EndTableInit(object c)
		{
			((DataTable)c).EndInit();
		}

		internal static void SetLabelStyle(object c, LabelStyle e)
		{
			((KryptonLabel)c).LabelStyle = e;
		}

		internal static void SetLocation(object c, Point e)
		{
			((Control)c).Location = e;
		}

		internal static void SetControlName(object c, object e)
		{
			((Control)c).Name = (string)e;
		}

		internal static void SetSize(object c, Size e)
		{
			((Control)c).Size = e;
		}

		internal static object GetLabelStateNormal(object c)
		{
			// Returns the Krypton palette for the label's normal state; GetShortText then yields
			// the content object that the SetTextColor1 and SetTextFont helpers modify.
			return ((KryptonLabel)c).StateNormal;
		}

		internal static object GetShortText(object c)
		{
			return ((PaletteContent)c).ShortText;
		}

		internal static Color FromRgb(int c, int e, int g)
		{
			// The three-argument FromArgb sets alpha to 255; FromRgb(255, 0, 0) gives opaque red,
			// and any component outside 0 to 255 throws ArgumentException.
			return Color.FromArgb(c, e, g);
		}

		internal static void SetTextColor1(object c, Color e)
		{
			((PaletteContentText)c).Color1 = e;
		}

		internal static void SetTextFont(object c, object e)
		{
			((PaletteContentText)c).Font = (Font)e;
		}

		internal static object GetLabelValues(object c)
		{
			return ((KryptonLabel)c).Values;
		}

		internal static object GetSubjectTypeNameInCourse(object c, int e, int g)
		{
			// Both integers pass straight to the course helper instance given as the first
			// argument, and the returned name is handed back as object.
			return (object)((CL.BLLClient.CourseHelper)c).GetSubjectTypeNameInCourse(e, g);
		}

		internal static void SetLabelText(object c, object e)
		{
			((LabelValues)c).Text = (string)e;
		}

		internal static void SetPanelBackStyle(object c, PaletteBackStyle e)
		{
			((KryptonPanel)c).PanelBackStyle = e;
		}

		internal static int GetWidth(object c)
		{
			return ((Control)c).Width;
		}

		internal static object GetPanelStateCommon(object c)
		{
			// StateCommon and StateNormal are separate Krypton palette levels; SetBackColor1,
			// SetBackColor2 and SetBackDraw act on whichever one is passed in.
			return ((KryptonPanel)c).StateCommon;
		}

		internal static void SetBackColor1(object c, Color e)
		{
			((PaletteBack)c).Color1 = e;
		}

		internal static void SetBackColor2(object c, Color e)
		{
			((PaletteBack)c).Color2 = e;
		}

		internal static object GetPanelStateNormal(object c)
		{
			return ((KryptonPanel)c).StateNormal;
		}

		internal static void SetBackDraw(object c, InheritBool e)
		{
			((PaletteBack)c).Draw = e;
		}

		internal static void AddControl(object c, object e)
		{
			((Control.ControlCollection)c).Add((Control)e);
		}

		internal static int GetHeight(object c)
		{
			return ((Control)c).Height;
		}

		internal static void SetAllowUserToAddRows(object c, bool e)
		{
			((DataGridView)c).AllowUserToAddRows = e;
		}

		internal static void SetAllowUserToDeleteRows(object c, bool e)
		{
			((DataGridView)c).AllowUserToDeleteRows = e;
		}

		internal static void SetAllowUserToResizeColumns(object c, bool e)
		{
			((DataGridView)c).AllowUserToResizeColumns = e;
		}

		internal static void SetAllowUserToResizeRows(object c, bool e)
		{
			((DataGridView)c).AllowUserToResizeRows = e;
		}

		internal static void SetAutoSizeColumnsMode(object c, DataGridViewAutoSizeColumnsMode e)
		{
			((DataGridView)c).AutoSizeColumnsMode = e;
		}

		internal static void SetColumnHeadersHeight(object c, int e)
		{
			((DataGridView)c).ColumnHeadersHeight = e;
		}

		internal static void SetColumnHeadersVisible(object c, bool e)
		{
			((DataGridView)c).ColumnHeadersVisible = e;
		}

		internal static object GetGridStyles(object c)
		{
			// GridStyles is specific to KryptonDataGridView, so a plain DataGridView fails the
			// cast here even though it works for the other grid setters.
			return ((KryptonDataGridView)c).GridStyles;
		}

		internal static void SetGridStyle(object c, DataGridViewStyle e)
		{
			((DataGridViewStyles)c).Style = e;
		}

		internal static void SetStyleBackground(object c, PaletteBackStyle e)
		{
			((DataGridViewStyles)c).StyleBackground = e;
		}

		internal static void SetStyleColumn(object c, GridStyle e)
		{
			((DataGridViewStyles)c).StyleColumn = e;
		}

		internal static void SetStyleDataCells(object c, GridStyle e)
		{
			((DataGridViewStyles)c).StyleDataCells = e;
		}

		internal static void SetStyleRow(object c, GridStyle e)
		{
			((DataGridViewStyles)c).StyleRow = e;
		}

		internal static void SetMargin(object c, Padding e)
		{
			((Control)c).Margin = e;
		}

		internal static void SetGridReadOnly(object c, bool e)
		{
			((DataGridView)c).ReadOnly = e;
		}

		internal static void SetRowHeadersVisible(object c, bool e)
		{
			((DataGridView)c).RowHeadersVisible = e;
		}

		internal static void SetRowHeadersWidthSizeMode(object c, DataGridViewRowHeadersWidthSizeMode e)
		{
			((DataGridView)c).RowHeadersWidthSizeMode = e;
		}

		internal static void SetCellAlignment(object c, DataGridViewContentAlignment e)
		{
			((DataGridViewCellStyle)c).Alignment = e;
		}

		internal static void SetCellForeColor(object c, Color e)
		{
			((DataGridViewCellStyle)c).ForeColor = e;
		}

		internal static void SetCellWrapMode(object c, DataGridViewTriState e)
		{
			((DataGridViewCellStyle)c).WrapMode = e;
		}

		internal static void SetRowsDefaultCellStyle(object c, object e)
		{
			((DataGridView)c).RowsDefaultCellStyle = (DataGridViewCellStyle)e;
		}

		internal static object GetRowTemplate(object c)
		{
			// RowTemplate is the row that new grid rows are based on; giving it to SetRowHeight
			// sets the height of rows created later.
			return ((DataGridView)c).RowTemplate;
		}

		internal static void SetRowHeight(object c, int e)
		{
			((DataGridViewRow)c).Height = e;
		}

		internal static void SetScrollBars(object c, ScrollBars e)
		{
			((DataGridView)c).ScrollBars = e;
		}

		internal static void SetSelectionMode(object c, DataGridViewSelectionMode e)
		{
			((DataGridView)c).SelectionMode = e;
		}

		internal static object GetGridStateCommon(object c)
		{
			return ((KryptonDataGridView)c).StateCommon;
		}

		internal static object GetGridBackground(object c)
		{
			// Background, like DataCell from GetDataCell, is a sub-palette of the grid's palette;
			// GetDataCellContent goes one level deeper to the cell content palette.
			return ((PaletteDataGridViewRedirect)c).Background;
		}

		internal static Color GetTransparent()
		{
			return Color.Transparent;
		}

		internal static void SetGridBackStyle(object c, PaletteBackStyle e)
		{
			((PaletteDataGridViewRedirect)c).BackStyle = e;
		}

		internal static object GetDataCell(object c)
		{
			return ((PaletteDataGridViewRedirect)c).DataCell;
		}

		internal static object GetDataCellContent(object c)
		{
			return ((PaletteDataGridViewTripleRedirect)c).Content;
		}
	}
}

/*
 * Static helpers for this partial control, each of which casts its loosely typed arguments to one
 * concrete type and makes a single call. The calls cover ADO.NET tables, rows and views, WinForms
 * grids, combo boxes and scrolling, the subject list and its items, the course helper, connections
 * and transactions, and decimal arithmetic. The helpers keep no state of their own, so any order
 * of calls comes from the wrapped APIs: BeginInit before EndInit, BeginEdit before EndEdit,
 * MoveNext before Current, and a transaction begun before it is committed or rolled back. Because
 * every parameter is object, passing the wrong type fails only at run time with an
 * InvalidCastException, and a null target fails with a NullReferenceException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CL.BLLClient;
using CL.DBUtility;
using CL.Entity;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
	public partial class SubjectShowPanel_old : UserControl
	{
		internal static object SelectRowsSorted(object c, object e, object g)
		{
			// Returns a DataRow[] of the rows matching the filter expression e, ordered by the
			// sort expression g; if no row matches, the array is empty.
			return ((DataTable)c).Select((string)e, (string)g);
		}

		internal static object GetRowValue(object c, object e)
		{
			// Looks up the column by name, so a name that is not in the table throws an
			// ArgumentException.
			return ((DataRow)c)[(string)e];
		}

		internal static int ToInt(object c)
		{
			return TypeConvert.ToInt(c);
		}

		internal static object AppendText(object c, object e)
		{
			// StringBuilder.Append returns the same builder, so the result can be chained or
			// ignored.
			return ((StringBuilder)c).Append((string)e);
		}

		internal static int GetSubjectTypeCount(object c)
		{
			return ((List<SubjectType>)c).Count;
		}

		internal static int GetBuilderLength(object c)
		{
			return ((StringBuilder)c).Length;
		}

		internal static object ConcatTwo(object c, object e)
		{
			return string.Concat((string)c, (string)e);
		}

		internal static int GetGridRowCount(object c)
		{
			// While AllowUserToAddRows is true, RowCount also counts the blank new-row placeholder
			// at the bottom of the grid.
			return ((DataGridView)c).RowCount;
		}

		internal static int GetGridColumnCount(object c)
		{
			return ((DataGridView)c).ColumnCount;
		}

		internal static int GetViewCount(object c)
		{
			return ((DataView)c).Count;
		}

		internal static object GetComboItems(object c)
		{
			return ((ComponentFactory.Krypton.Toolkit.KryptonComboBox)c).Items;
		}

		internal static void ClearComboItems(object c)
		{
			((ComboBox.ObjectCollection)c).Clear();
		}

		internal static int AddComboItem(object c, object e)
		{
			// Returns the index at which the item was added.
			return ((ComboBox.ObjectCollection)c).Add(e);
		}

		internal static void SetControlText(object c, object e)
		{
			((Control)c).Text = (string)e;
		}

		internal static object GetGridCell(object c, int e, int g)
		{
			// The grid indexer takes the column index first and the row index second, so
			// GetGridCell(grid, 2, 0) is column 2 of the first row.
			return ((DataGridView)c)[e, g];
		}

		internal static void SetCellValue(object c, object e)
		{
			((DataGridViewCell)c).Value = e;
		}

		internal static object GetViewRow(object c, int e)
		{
			// Valid indexes run from 0 to GetViewCount(view) - 1, in the view's current sort and
			// filter order.
			return ((DataView)c)[e];
		}

		internal static object GetRowOfView(object c)
		{
			return ((DataRowView)c).Row;
		}

		internal static object ToText(object c)
		{
			return TypeConvert.ToString(c);
		}

		internal static int GetTextLength(object c)
		{
			return ((string)c).Length;
		}

		internal static bool ToBool(object c)
		{
			return TypeConvert.ToBool(c);
		}

		internal static void SetCurrentCell(object c, object e)
		{
			((DataGridView)c).CurrentCell = (DataGridViewCell)e;
		}

		internal static object GetCurrentCell(object c)
		{
			return ((DataGridView)c).CurrentCell;
		}

		internal static void BeginPanelInit(object c)
		{
			((ComponentFactory.Krypton.Toolkit.VisualPanel)c).BeginInit();
		}

		internal static void InvalidateControl(object c)
		{
			((Control)c).Invalidate();
		}

		internal static object GetListItems(object c)
		{
			return ((SubjectList)c).Items;
		}

		internal static object GetCollectionEnumerator(object c)
		{
			return ((CollectionBase)c).GetEnumerator();
		}

		internal static object GetCurrent(object c)
		{
			return ((IEnumerator)c).Current;
		}

		internal static SubjectType GetItemSubjectType(object c)
		{
			return ((SubjectShowItem)c).SubjectType;
		}

		/// <summary>
		/// Removing a handler only works when the delegate equals the one that was added, meaning
		/// the same method on the same target; removing one that was never added does nothing.
		/// </summary>
		internal static void RemoveAnswerChange(object c, object e)
		{
			((SubjectShowItem)c).AnswerChange -= (EventHandler)e;
		}

		internal static void RemoveAnswerFinish(object c, object e)
		{
			((SubjectShowItem)c).AnswerFinish -= (EventHandler)e;
		}

		internal static void RemoveAfterCancelRememberSubject(object c, object e)
		{
			((SubjectShowItem)c).AfterCancelRememberSubject -= (EventHandler)e;
		}

		internal static void RemoveAnswerShown(object c, object e)
		{
			((SubjectShowItem)c).AnswerShown -= (EventHandler)e;
		}

		internal static bool MoveNext(object c)
		{
			// Returns false once the enumeration is past its last element, which is when a loop
			// over GetCollectionEnumerator should stop.
			return ((IEnumerator)c).MoveNext();
		}

		internal static void ClearList(object c, bool jusetSetFlag)
		{
			((SubjectList)c).Clear(jusetSetFlag);
		}

		internal static void SetListShowTime(object c, SubjectShowTime value)
		{
			((SubjectList)c).ShowTime = value;
		}

		internal static object GetConnect(object c)
		{
			return ((CL.DAL.BaseData)c).Connect;
		}

		internal static bool OpenConnection(object c)
		{
			return ((CLConnection)c).Open();
		}

		internal static object GetViewValue(object c, object e)
		{
			return ((DataRowView)c)[(string)e];
		}

		internal static object AddListSubjectItem(object c, int subjectId, int index, object e, bool isSingleMode)
		{
			// Passes the subject id, position, text and single-mode flag straight through to the
			// list and returns whatever the list creates for them.
			return ((SubjectList)c).AddSubjectItem(subjectId, index, (string)e, isSingleMode);
		}

		/// <summary>
		/// Each += adds another subscription, so adding the same handler twice without removing it
		/// makes the handler run twice per event.
		/// </summary>
		internal static void AddAnswerChange(object c, object e)
		{
			((SubjectShowItem)c).AnswerChange += (EventHandler)e;
		}

		internal static void AddAnswerFinish(object c, object e)
		{
			((SubjectShowItem)c).AnswerFinish += (EventHandler)e;
		}

		internal static void AddAfterCancelRememberSubject(object c, object e)
		{
			((SubjectShowItem)c).AfterCancelRememberSubject += (EventHandler)e;
		}

		internal static void AddAnswerShown(object c, object e)
		{
			((SubjectShowItem)c).AnswerShown += (EventHandler)e;
		}

		internal static void CloseConnection(object c)
		{
			((CLConnection)c).Close();
		}

		internal static void ListClearNeedClearItems(object c)
		{
			((SubjectList)c).ClearNeedClearItems();
		}

		internal static void ProcessEvents()
		{
			// Pumps queued window messages before returning, so clicks and other events can run
			// re-entrantly in the middle of the caller's work.
			Application.DoEvents();
		}

		internal static void EndPanelInit(object c)
		{
			((ComponentFactory.Krypton.Toolkit.VisualPanel)c).EndInit();
		}

		internal static bool IsControlVisible(object c)
		{
			return ((Control)c).Visible;
		}

		internal static object ComputeTable(object c, object e, object g)
		{
			// Evaluates an aggregate expression over the rows that match filter g; for example, a
			// SUM over no matching rows returns DBNull rather than 0.
			return ((DataTable)c).Compute((string)e, (string)g);
		}

		internal static object GetSubjectTypeText(SubjectType type)
		{
			return AppFun.GetSubjectTypeName(type);
		}

		internal static bool TextEquals(object c, object e)
		{
			// Uses ordinal string equality, so two nulls are equal and a difference in case makes
			// the strings unequal.
			return (string)c == (string)e;
		}

		internal static char GetCharAt(object c, int e)
		{
			return ((string)c)[e];
		}

		internal static object ConcatAll(object c)
		{
			// Null elements in the array are treated as empty strings.
			return string.Concat((object[])c);
		}

		internal static object GetTableRows(object c)
		{
			return ((DataTable)c).Rows;
		}

		internal static int GetItemSubjectId(object c)
		{
			return ((SubjectShowItem)c).SubjectId;
		}

		internal static object FindRow(object c, object e)
		{
			// Searches by primary key and returns null when no row has that key; a table without a
			// primary key throws MissingPrimaryKeyException.
			return ((DataRowCollection)c).Find(e);
		}

		internal static void BeginRowEdit(object c)
		{
			((DataRow)c).BeginEdit();
		}

		internal static object GetItemMyAnswer(object c)
		{
			return ((SubjectShowItem)c).MyAnswer;
		}

		internal static void SetRowValue(object c, object e, object g)
		{
			((DataRow)c)[(string)e] = g;
		}

		internal static void UpdateMyAnswerAndDate(object c, int e, object g, bool m)
		{
			((CourseHelper)c).UpdateSubjectMyAnswerAndDate(e, (string)g, m);
		}

		internal static void EndRowEdit(object c)
		{
			((DataRow)c).EndEdit();
		}

		internal static object GetExceptionMessage(object c)
		{
			return ((Exception)c).Message;
		}

		internal static void ShowError(object c, object e)
		{
			AppFun.ShowErrorMessage((string)c, (string)e);
		}

		internal static void AddWrongSubjectCount(object c, int e)
		{
			((CourseHelper)c).DoAddWrongSubjectCount(e);
		}

		internal static void DeleteWrongSubject(object c, int e, bool g)
		{
			((CourseHelper)c).DoDeleteWrongSubject(e, g);
		}

		internal static void SetControlEnabled(object c, bool e)
		{
			((Control)c).Enabled = e;
		}

		internal static object GetControlText(object c)
		{
			return ((Control)c).Text;
		}

		internal static bool IsControlFocused(object c)
		{
			return ((Control)c).Focused;
		}

		internal static void ListZoomOut(object c)
		{
			((SubjectList)c).ZoomOut();
		}

		internal static void ListZoomIn(object c)
		{
			((SubjectList)c).ZoomIn();
		}

		internal static void ListRefreshSubjectFont(object c)
		{
			((SubjectList)c).RefreshSubjectFont();
		}

		internal static object GetDataCollectionEnumerator(object c)
		{
			// DataRowCollection and DataColumnCollection both derive from
			// InternalDataCollectionBase, so one helper can enumerate either.
			return ((InternalDataCollectionBase)c).GetEnumerator();
		}

		internal static void SetItemMyAnswer(object c, object e)
		{
			((SubjectShowItem)c).MyAnswer = (string)e;
		}

		internal static void SetItemFinish(object c, bool value)
		{
			((SubjectShowItem)c).Finish = value;
		}

		internal static void SetItemShowAnswer(object c, bool value)
		{
			((SubjectShowItem)c).ShowAnswer = value;
		}

		internal static int GetDataCollectionCount(object c)
		{
			return ((InternalDataCollectionBase)c).Count;
		}

		internal static object GetSubjectAt(object c, int index)
		{
			return ((SubjectCollection)c)[index];
		}

		internal static object GetVerticalScroll(object c)
		{
			// The returned ScrollProperties is the control's live vertical scroll state, which
			// GetScrollValue and SetScrollValue then read and write.
			return ((ScrollableControl)c).VerticalScroll;
		}

		internal static int GetControlTop(object c)
		{
			return ((Control)c).Top;
		}

		internal static int GetScrollValue(object c)
		{
			return ((ScrollProperties)c).Value;
		}

		internal static void SetScrollValue(object c, int e)
		{
			((ScrollProperties)c).Value = e;
		}

		internal static void ScrollIntoView(object c, object e)
		{
			((ScrollableControl)c).ScrollControlIntoView((Control)e);
		}

		internal static int GetCollectionCount(object c)
		{
			return ((CollectionBase)c).Count;
		}

		internal static object DecryptText(object c)
		{
			return VariableHelper.DecryptToString(c);
		}

		internal static object TrimText(object c)
		{
			return ((string)c).Trim();
		}

		internal static bool NotEqual(decimal c, decimal e)
		{
			// Decimal comparison is exact, so 0.10m and 0.1m count as equal and NotEqual returns
			// false for them.
			return c != e;
		}

		internal static int IndexOfChar(object c, char e)
		{
			// Returns -1 when the character is absent, so callers test for a negative result
			// rather than for zero.
			return ((string)c).IndexOf(e);
		}

		internal static decimal IntToDecimal(int c)
		{
			// Every int fits in a decimal exactly, so this conversion never loses precision.
			return (decimal)c;
		}

		internal static decimal Multiply(decimal c, decimal e)
		{
			// Throws OverflowException when the product exceeds decimal's range instead of
			// wrapping around.
			return c * e;
		}

		internal static decimal ToDecimal(object c)
		{
			return TypeConvert.ToDecimal(c);
		}

		internal static bool GreaterOrEqual(decimal c, decimal e)
		{
			return c >= e;
		}

		internal static decimal Subtract(decimal c, decimal e)
		{
			return c - e;
		}

		internal static bool LessThan(decimal c, decimal e)
		{
			return c < e;
		}

		internal static object SplitText(object c, object e)
		{
			// Passing a null or empty separator array splits on whitespace.
			return ((string)c).Split((char[])e);
		}

		internal static int IndexOfText(object c, object e)
		{
			// String IndexOf(string) compares using the current culture, so it can match
			// differently from an ordinal search.
			return ((string)c).IndexOf((string)e);
		}

		internal static bool AreEqual(decimal c, decimal e)
		{
			return c == e;
		}

		internal static void BeginTableInit(object c)
		{
			((DataTable)c).BeginInit();
		}

		internal static object BeginDataTran(object c)
		{
			// Begins a transaction on the data object; the caller ends it with CommitDataTran or
			// RollbackDataTran.
			return ((CL.DAL.BaseData)c).BeginTran();
		}

		internal static object SelectRows(object c, object e)
		{
			return ((DataTable)c).Select((string)e);
		}

		internal static object CreateNewRow(object c)
		{
			return ((DataTable)c).NewRow();
		}

		internal static object ConcatFour(object c, object e, object g, object m)
		{
			return string.Concat((string)c, (string)e, (string)g, (string)m);
		}

		internal static void AddRow(object c, object e)
		{
			((DataRowCollection)c).Add((DataRow)e);
		}

		internal static void CommitDataTran(object c)
		{
			((CL.DAL.BaseData)c).CommitTran();
		}

		internal static void RollbackDataTran(object c)
		{
			((CL.DAL.BaseData)c).RollbackTran();
		}

		internal static void EndTableInit(object c)
		{
			((DataTable)c).EndInit();
		}

		/// <summary>
		/// Detaches a RowChanged handler; as with the item events, it has to be the same delegate
		/// that was attached.
		/// </summary>
		internal static void RemoveRowChanged(object c, object e)
		{
			((DataTable)c).RowChanged -= (DataRowChangeEventHandler)e;
		}

		internal static int GetControlHeight(object c)
		{
			return ((Control)c).Height;
		}

		internal static void SetControlHeight(object c, int e)
		{
			((Control)c).Height = e;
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
	}
}

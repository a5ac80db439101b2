/*
 * Wraps single operations on data tables, strings, decimals, WinForms controls, registry keys and
 * the panel's own subject, list and course types in static methods that take and return object.
 * Most methods cast their arguments to the concrete types, forward one call or property access,
 * and hand the result back as object, so callers hold values untyped and the cast happens here. A
 * wrong argument type throws InvalidCastException at the cast, before the forwarded call runs. The
 * NoInlining attribute keeps each wrapper as its own call rather than letting the JIT fold it into
 * the caller. No state is kept; any order of use comes from the wrapped APIs, such as BeginInit
 * before EndInit or MoveNext before Current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

using ComponentFactory.Krypton.Toolkit;

using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Entity;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        /// <summary>
        /// Casts both keys to String, so a non-string argument throws here; the loaded result comes
        /// back typed only as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallLoadSubjectIdListAndMyAnswer(object helper, object first, object second) {
            return ((CourseHelper)helper).LoadSubjectIdListAndMyAnswer((String)first, (String)second);
        }

        /// <summary>
        /// Returns the live column collection, not a copy, so columns added through AddColumn show
        /// up in it at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table) {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// Checking this before AddColumn avoids the DuplicateNameException that
        /// DataColumnCollection.Add throws for a name already in the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean ColumnsContain(object columns, object name) {
            return ((DataColumnCollection)columns).Contains((String)name);
        }

        /// <summary>
        /// Turns a runtime type handle, as produced by typeof, into the Type that AddColumn needs
        /// as the column's data type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(System.RuntimeTypeHandle handle) {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Returns the new DataColumn boxed as object; adding a name that already exists throws
        /// DuplicateNameException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddColumn(object columns, object name, Type type) {
            return ((DataColumnCollection)columns).Add((String)name, type);
        }

        /// <summary>
        /// The string indexer returns null rather than throwing when no column has the given name,
        /// so callers can test the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumn(object columns, object name) {
            return ((DataColumnCollection)columns)[(String)name];
        }

        /// <summary>
        /// The cast needs a real DataColumn array; once set, rows must be unique on these columns,
        /// and FindRow depends on this key being present.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPrimaryKey(object table, object keys) {
            ((DataTable)table).PrimaryKey = (DataColumn[])keys;
        }

        /// <summary>
        /// Empties the list in place, so every holder of the same list instance sees it empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSubjectTypes(object list) {
            ((List<SubjectType>)list).Clear();
        }

        /// <summary>
        /// The filter uses DataColumn expression syntax and the sort is a column list such as
        /// "ColumnName DESC"; an empty filter selects every row, and an invalid expression throws.
        /// The result is a DataRow array boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRowsSorted(object table, object filter, object sort) {
            return ((DataTable)table).Select((String)filter, (String)sort);
        }

        /// <summary>
        /// Throws ArgumentException when the row's table has no such column; a database null comes
        /// back as DBNull.Value, not null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object name) {
            return ((DataRow)row)[(String)name];
        }

        /// <summary>
        /// How null or non-numeric input is turned into an int is decided by TypeConvert.ToInt, not
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value) {
            return TypeConvert.ToInt(value);
        }

        /// <summary>
        /// Returns the same builder, so calls can be chained; a null string appends nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object builder, object text) {
            return ((StringBuilder)builder).Append((String)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSubjectTypeCount(object list) {
            return ((List<SubjectType>)list).Count;
        }

        /// <summary>
        /// Length counts the characters appended so far; zero means nothing was appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBuilderLength(object builder) {
            return ((StringBuilder)builder).Length;
        }

        /// <summary>
        /// String.Concat treats a null argument as empty, so ConcatTwo(null, "x") gives "x" rather
        /// than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second) {
            return String.Concat((String)first, (String)second);
        }

        /// <summary>
        /// Counts only rows that pass the view's current row and state filters, which can be fewer
        /// than the table holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetViewCount(object view) {
            return ((DataView)view).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object control, Boolean visible) {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Returns the live item collection that ClearComboItems and AddComboItem then act on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object combo) {
            return ((KryptonComboBox)combo).Items;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items) {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Returns the zero-based index the item landed at; a null item throws
        /// ArgumentNullException, and a sorted combo places the item by sort order rather than at
        /// the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item) {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text) {
            ((Control)control).Text = (String)text;
        }

        /// <summary>
        /// Pairs with EndPanelInit; calls should bracket a batch of changes, with EndPanelInit
        /// after the last one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginPanelInit(object panel) {
            ((VisualPanel)panel).BeginInit();
        }

        /// <summary>
        /// Only marks the control for repaint; drawing happens later when the message loop runs,
        /// for example during DoEvents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvalidateControl(object control) {
            ((Control)control).Invalidate();
        }

        /// <summary>
        /// The returned collection is what GetCollectionEnumerator and GetCollectionCount expect,
        /// since both cast it to CollectionBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListItems(object list) {
            return ((SubjectList)list).Items;
        }

        /// <summary>
        /// Walk the result with MoveNext and read Current only after MoveNext returned true;
        /// changing the collection during the walk makes the enumerator throw
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object collection) {
            return ((System.Collections.CollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Reading Current before the first MoveNext or after it returned false throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SubjectType GetItemSubjectType(object item) {
            return ((SubjectShowItem)item).SubjectType;
        }

        /// <summary>
        /// Removing a handler that was never attached does nothing, so the four Remove wrappers can
        /// run before the Add wrappers to keep an item from holding the same handler twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAnswerChange(object item, object handler) {
            ((SubjectShowItem)item).AnswerChange -= (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAnswerFinish(object item, object handler) {
            ((SubjectShowItem)item).AnswerFinish -= (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAfterCancelRememberSubject(object item, object handler) {
            ((SubjectShowItem)item).AfterCancelRememberSubject -= (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveAnswerShown(object item, object handler) {
            ((SubjectShowItem)item).AnswerShown -= (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean MoveNext(object enumerator) {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The flag passes through unchanged; what it changes is decided by SubjectList.Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object list, Boolean jusetSetFlag) {
            ((SubjectList)list).Clear(jusetSetFlag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListShowTime(object list, SubjectShowTime value) {
            ((SubjectList)list).ShowTime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnect(object data) {
            return ((BaseData)data).Connect;
        }

        /// <summary>
        /// The Boolean from CLConnection.Open is handed back unchanged; CloseConnection is the
        /// matching call once the work is done.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean OpenConnection(object connection) {
            return ((CLConnection)connection).Open();
        }

        /// <summary>
        /// Index must run from 0 to GetViewCount minus one and counts filtered rows only; for a
        /// view with 3 rows, index 3 throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewRow(object view, Int32 index) {
            return ((DataView)view)[index];
        }

        /// <summary>
        /// Reads the column from the row version the view exposes, which can differ from the
        /// table's current value while a row is being edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowViewValue(object rowView, object name) {
            return ((DataRowView)rowView)[(String)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToText(object value) {
            return TypeConvert.ToString(value);
        }

        /// <summary>
        /// Casts the text to String and passes id, index and mode straight through; the returned
        /// item is what the Add and Remove event wrappers take.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AddSubjectItem(object list, int subjectId, int index, object text, Boolean isSingleMode) {
            return ((SubjectList)list).AddSubjectItem(subjectId, index, (String)text, isSingleMode);
        }

        /// <summary>
        /// Adding the same handler twice makes it run twice per event, so each Add should be
        /// matched by a Remove when items are reused.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAnswerChange(object item, object handler) {
            ((SubjectShowItem)item).AnswerChange += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAnswerFinish(object item, object handler) {
            ((SubjectShowItem)item).AnswerFinish += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterCancelRememberSubject(object item, object handler) {
            ((SubjectShowItem)item).AfterCancelRememberSubject += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAnswerShown(object item, object handler) {
            ((SubjectShowItem)item).AnswerShown += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseConnection(object connection) {
            ((CLConnection)connection).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearNeedClearItems(object list) {
            ((SubjectList)list).ClearNeedClearItems();
        }

        /// <summary>
        /// Processes pending window messages on the calling thread; click or timer handlers can run
        /// inside this call, so state read before it may have changed after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoEvents() {
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the bracket opened by BeginPanelInit; calling it without a matching begin breaks
        /// the pairing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndPanelInit(object panel) {
            ((VisualPanel)panel).EndInit();
        }

        /// <summary>
        /// The getter returns false when any parent is hidden, even if this control's own Visible
        /// was set to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean IsVisible(object control) {
            return ((Control)control).Visible;
        }

        /// <summary>
        /// The expression is an aggregate such as "Sum(ColumnName)" and the filter limits the rows;
        /// when no rows match, Sum yields DBNull.Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ComputeTable(object table, object expression, object filter) {
            return ((DataTable)table).Compute((String)expression, (String)filter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubjectTypeName(SubjectType type) {
            return AppFun.GetSubjectTypeName(type);
        }

        /// <summary>
        /// Compares by ordinal value, not reference; two nulls are equal, and null against any
        /// string is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean StringEquals(object first, object second) {
            return (String)first == (String)second;
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when index is negative or not less than the text length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static char GetChar(object text, int index) {
            return ((String)text)[index];
        }

        /// <summary>
        /// Each element is turned to text with ToString and null elements become empty, so { "A",
        /// 3, null } gives "A3"; a null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object values) {
            return String.Concat((Object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table) {
            return ((DataTable)table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetItemSubjectId(object item) {
            return ((SubjectShowItem)item).SubjectId;
        }

        /// <summary>
        /// Needs a primary key on the table, as SetPrimaryKey sets, else
        /// MissingPrimaryKeyException; returns null when no row has the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindRow(object rows, object key) {
            return ((DataRowCollection)rows).Find(key);
        }

        /// <summary>
        /// Pairs with EndRowEdit; values set in between with SetRowValue are held as the proposed
        /// version and validation events wait until EndRowEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginRowEdit(object row) {
            ((DataRow)row).BeginEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemMyAnswer(object item) {
            return ((SubjectShowItem)item).MyAnswer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, object name, object value) {
            ((DataRow)row)[(String)name] = value;
        }

        /// <summary>
        /// The answer is cast to String and the flag passes through unchanged to CourseHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateSubjectMyAnswerAndDate(object helper, int subjectId, object answer, Boolean flag) {
            ((CourseHelper)helper).UpdateSubjectMyAnswerAndDate(subjectId, (String)answer, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndRowEdit(object row) {
            ((DataRow)row).EndEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception) {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowErrorMessage(object message, object title) {
            AppFun.ShowErrorMessage((String)message, (String)title);
        }

        /// <summary>
        /// A null text passes the cast and then throws NullReferenceException when Length is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text) {
            return ((String)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoAddWrongSubjectCount(object helper, int subjectId) {
            ((CourseHelper)helper).DoAddWrongSubjectCount(subjectId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DoDeleteWrongSubject(object helper, int subjectId, Boolean flag) {
            ((CourseHelper)helper).DoDeleteWrongSubject(subjectId, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object control, Boolean enabled) {
            ((Control)control).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object control) {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomOut(object list) {
            ((SubjectList)list).ZoomOut();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomIn(object list) {
            ((SubjectList)list).ZoomIn();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshSubjectFont(object list) {
            ((SubjectList)list).RefreshSubjectFont();
        }

        /// <summary>
        /// DataRowCollection, which GetTableRows returns, derives from InternalDataCollectionBase,
        /// so the row collection can be walked and counted through this and GetDataCollectionCount.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataCollectionEnumerator(object collection) {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemMyAnswer(object item, object answer) {
            ((SubjectShowItem)item).MyAnswer = (String)answer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemFinish(object item, Boolean value) {
            ((SubjectShowItem)item).Finish = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemShowAnswer(object item, Boolean value) {
            ((SubjectShowItem)item).ShowAnswer = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDataCollectionCount(object collection) {
            return ((InternalDataCollectionBase)collection).Count;
        }

        /// <summary>
        /// Index must lie within the collection's range, or the collection's indexer throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubjectAt(object collection, int index) {
            return ((SubjectCollection)collection)[index];
        }

        /// <summary>
        /// Returns the container's vertical scrollbar settings, which GetScrollValue and
        /// SetScrollValue read and write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVerticalScroll(object control) {
            return ((ScrollableControl)control).VerticalScroll;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTop(object control) {
            return ((Control)control).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetScrollValue(object scroll) {
            return ((ScrollProperties)scroll).Value;
        }

        /// <summary>
        /// Value must lie between the scrollbar's Minimum and Maximum, else ScrollProperties throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollValue(object scroll, int value) {
            ((ScrollProperties)scroll).Value = value;
        }

        /// <summary>
        /// Scrolls the container only as far as needed to bring the child into view; nothing moves
        /// if it is already visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ScrollIntoView(object container, object control) {
            ((ScrollableControl)container).ScrollControlIntoView((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection) {
            return ((System.Collections.CollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DecryptToString(object value) {
            return VariableHelper.DecryptToString(value);
        }

        /// <summary>
        /// Strips leading and trailing white space; a string of spaces becomes empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text) {
            return ((String)text).Trim();
        }

        /// <summary>
        /// The decimal wrappers compare and compute exactly, with no rounding of the kind float or
        /// double would add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean DecimalNotEquals(Decimal first, Decimal second) {
            return first != second;
        }

        /// <summary>
        /// Returns -1 when the character is absent, and 0 when it is the first character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value) {
            return ((String)text).IndexOf(value);
        }

        /// <summary>
        /// Every int converts to decimal without loss, so 7 becomes exactly 7m.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Decimal IntToDecimal(int value) {
            return (Decimal)value;
        }

        /// <summary>
        /// Throws OverflowException when the product exceeds the decimal range instead of wrapping.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Decimal MultiplyDecimal(Decimal first, Decimal second) {
            return first * second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Decimal ToDecimal(object value) {
            return TypeConvert.ToDecimal(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean DecimalGreaterOrEqual(Decimal first, Decimal second) {
            return first >= second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Decimal SubtractDecimal(Decimal first, Decimal second) {
            return first - second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean DecimalLessThan(Decimal first, Decimal second) {
            return first < second;
        }

        /// <summary>
        /// Splits on any one of the given characters and keeps empty entries, so "a,,b" split on
        /// ',' gives "a", "" and "b"; a null or empty separator array splits on white space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators) {
            return ((String)text).Split((char[])separators);
        }

        /// <summary>
        /// Returns -1 when not found and 0 for an empty search value; the search is
        /// culture-sensitive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value) {
            return ((String)text).IndexOf((String)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean DecimalEquals(Decimal first, Decimal second) {
            return first == second;
        }

        /// <summary>
        /// Pairs with EndTableInit; changes between them are applied to the table when EndInit
        /// runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginTableInit(object table) {
            ((DataTable)table).BeginInit();
        }

        /// <summary>
        /// Starts the bracket that CommitTran closes on success and RollbackTran closes on failure;
        /// BeginTran's result is returned boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BeginTran(object data) {
            return ((BaseData)data).BeginTran();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SelectRows(object table, object filter) {
            return ((DataTable)table).Select((String)filter);
        }

        /// <summary>
        /// Builds a detached row with the table's schema; it joins the table only when AddRow adds
        /// it to the row collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NewRow(object table) {
            return ((DataTable)table).NewRow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth) {
            return String.Concat((String)first, (String)second, (String)third, (String)fourth);
        }

        /// <summary>
        /// Adding a row whose primary key already exists throws ConstraintException, and a row from
        /// another table throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRow(object rows, object row) {
            ((DataRowCollection)rows).Add((DataRow)row);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CommitTran(object data) {
            ((BaseData)data).CommitTran();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RollbackTran(object data) {
            ((BaseData)data).RollbackTran();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndTableInit(object table) {
            ((DataTable)table).EndInit();
        }

        /// <summary>
        /// Replaces every occurrence; a null oldValue throws ArgumentNullException, an empty one
        /// throws ArgumentException, and a null newValue removes the matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue) {
            return ((String)text).Replace((String)oldValue, (String)newValue);
        }

        /// <summary>
        /// Opens the subkey read-only and returns null when it does not exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenSubKey(object key, object name) {
            return ((Microsoft.Win32.RegistryKey)key).OpenSubKey((String)name);
        }

        /// <summary>
        /// Returns null when the value name is absent; the result's type follows the kind of value
        /// stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRegistryValue(object key, object name) {
            return ((Microsoft.Win32.RegistryKey)key).GetValue((String)name);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless start plus length stays within the text; for
        /// "abcdef", start 2 and length 3 gives "cde".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int start, int length) {
            return ((String)text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFullFileName(object fileName) {
            return FileHelper.GetFullFileName((String)fileName);
        }

        /// <summary>
        /// Replaces every occurrence of the character and returns a new string, leaving the input
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceChar(object text, char oldChar, char newChar) {
            return ((String)text).Replace(oldChar, newChar);
        }

        /// <summary>
        /// Appends the text followed by Environment.NewLine; a null text appends only the newline.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendLine(object builder, object text) {
            return ((StringBuilder)builder).AppendLine((String)text);
        }

        /// <summary>
        /// Null elements count as empty, so { "a", null, "b" } gives "ab"; a null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values) {
            return String.Concat((String[])values);
        }

        /// <summary>
        /// The same builder is passed through, so output from several items can accumulate in one
        /// buffer; the int result is whatever RenderSubjectToPrintHTML returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RenderSubjectToPrintHtml(object item, object builder) {
            return ((SubjectShowItem)item).RenderSubjectToPrintHTML((StringBuilder)builder);
        }
    }
}

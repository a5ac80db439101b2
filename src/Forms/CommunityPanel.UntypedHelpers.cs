/*
 * Wraps single property reads, property writes and method calls on WinForms controls, Krypton
 * palettes, ADO.NET tables, tree nodes and the CL data and course helpers in static methods that
 * take and return object. Most of them cast each argument to the type they need at the call, so a
 * wrong runtime type raises InvalidCastException there rather than at the caller. Each method does
 * one operation, is marked NoInlining so the JIT keeps it as a separate call, and keeps no state.
 * Any needed order is left to callers: walking a Krypton style from StateCommon down to Color1,
 * setting a table's PrimaryKey before FindRow, calling MoveNext before Current, and pairing
 * BeginTransaction with a commit or rollback.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text;
using System.Management;
using System.Runtime.CompilerServices;
using CL.BLLClient;
using TALVITOR.ExamClient;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Properties;
using CL.Entity;
using TALVITOR.ExamClient.Entity;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
namespace TALVITOR.ExamClient.Forms
{
	public partial class CommunityPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Returns the image from the generated Resources class typed as object, so a caller has to
		/// cast it to Image before assigning it to a control property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPracticeSelectedImage()
		{
			return global::TALVITOR.ExamClient.Properties.Resources.lianxixuanzhong;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDeleteSelectedImage()
		{
			return global::TALVITOR.ExamClient.Properties.Resources.shanchuxuanzhong;
		}

		/// <summary>
		/// The target must be a KryptonRichTextBox; any other control type throws
		/// InvalidCastException, and null throws NullReferenceException when the property is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRichTextBoxReadOnly(object target, bool value)
		{
			((global::ComponentFactory.Krypton.Toolkit.KryptonRichTextBox)target).ReadOnly = value;
		}

		/// <summary>
		/// With false, the box ignores its built-in keyboard shortcuts such as Ctrl+C and Ctrl+V.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRichTextBoxShortcutsEnabled(object target, bool value)
		{
			((global::ComponentFactory.Krypton.Toolkit.KryptonRichTextBox)target).ShortcutsEnabled = value;
		}

		/// <summary>
		/// StateCommon's palette applies in every state unless a state-specific palette overrides
		/// it; its parts are read through GetRedirectBack and GetRedirectContent, which cast to
		/// PaletteInputControlTripleRedirect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRichTextBoxStateCommon(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.KryptonRichTextBox)target).StateCommon;
		}

		/// <summary>
		/// Returns the background palette that SetBackColor1 expects; passing the object from
		/// GetRichTextBoxStateDisabled here throws, because that object is a
		/// PaletteInputControlTripleStates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRedirectBack(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlTripleRedirect)target).Back;
		}

		/// <summary>
		/// One chain the types allow is
		/// SetBackColor1(GetRedirectBack(GetRichTextBoxStateCommon(box)), GetLightCyan()).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetLightCyan()
		{
			return global::System.Drawing.Color.LightCyan;
		}

		/// <summary>
		/// Setting Color1 on the StateCommon chain changes the box background in every state that
		/// does not set its own colour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor1(object target, global::System.Drawing.Color value)
		{
			((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlBackStates)target).Color1 = value;
		}

		/// <summary>
		/// The content palette of StateCommon goes on to SetContentColor1, SetContentFont or
		/// SetContentPadding, all of which cast to PaletteInputControlContentStates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRedirectContent(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlTripleRedirect)target).Content;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static global::System.Drawing.Color GetSteelBlue()
		{
			return global::System.Drawing.Color.SteelBlue;
		}

		/// <summary>
		/// Content Color1 is the text colour, so
		/// SetContentColor1(GetRedirectContent(GetRichTextBoxStateCommon(box)), GetSteelBlue())
		/// colours the text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentColor1(object target, global::System.Drawing.Color value)
		{
			((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlContentStates)target).Color1 = value;
		}

		/// <summary>
		/// The value must be a Font or null; any other object throws InvalidCastException before
		/// the assignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentFont(object target, object value)
		{
			((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlContentStates)target).Font = (global::System.Drawing.Font)value;
		}

		/// <summary>
		/// StateDisabled's palette applies only while the box is disabled and overrides
		/// StateCommon; its parts come out through GetStatesBack and GetStatesContent, not through
		/// the Redirect getters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRichTextBoxStateDisabled(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.KryptonRichTextBox)target).StateDisabled;
		}

		/// <summary>
		/// Counterpart of GetRedirectBack for the disabled-state palette; the object it returns
		/// still feeds SetBackColor1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStatesBack(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlTripleStates)target).Back;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStatesContent(object target)
		{
			return ((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlTripleStates)target).Content;
		}

		/// <summary>
		/// Padding sets the gap between the box border and its text for each side; for example, new
		/// Padding(5) puts 5 pixels on all four sides.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContentPadding(object target, global::System.Windows.Forms.Padding value)
		{
			((global::ComponentFactory.Krypton.Toolkit.PaletteInputControlContentStates)target).Padding = value;
		}

		/// <summary>
		/// Casting null yields a null header text, while a non-string value throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeaderText(object target, object value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).HeaderText = (string)value;
		}

		/// <summary>
		/// Name is the key under which the grid's Columns collection finds this column, separate
		/// from the header text shown to the user.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnName(object target, object value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).Name = (string)value;
		}

		/// <summary>
		/// The grid rejects a width below the column's MinimumWidth with
		/// ArgumentOutOfRangeException, so a column can only shrink past its minimum after
		/// SetColumnMinimumWidth lowers it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth(object target, int value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).Width = value;
		}

		/// <summary>
		/// With Fill, the grid recalculates Width from the remaining space, so a width set by
		/// SetColumnWidth does not hold; None keeps the set width.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnAutoSizeMode(object target, global::System.Windows.Forms.DataGridViewAutoSizeColumnMode value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).AutoSizeMode = value;
		}

		/// <summary>
		/// DataPropertyName ties the column to a property or DataTable column of the bound source;
		/// a name the source lacks leaves the column unbound.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnDataPropertyName(object target, object value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).DataPropertyName = (string)value;
		}

		/// <summary>
		/// MinimumWidth must be at least 2 or the setter throws ArgumentOutOfRangeException; it
		/// also bounds what SetColumnWidth may set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnMinimumWidth(object target, int value)
		{
			((global::System.Windows.Forms.DataGridViewColumn)target).MinimumWidth = value;
		}

		/// <summary>
		/// Takes a DataGridViewBand, the base of both rows and columns, so the same helper locks a
		/// whole row or a whole column against editing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandReadOnly(object target, bool value)
		{
			((global::System.Windows.Forms.DataGridViewBand)target).ReadOnly = value;
		}

		/// <summary>
		/// Casts to DataGridViewTextBoxColumn, so an image or check-box column passed here throws
		/// InvalidCastException even though SortMode exists on every DataGridViewColumn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextBoxColumnSortMode(object target, global::System.Windows.Forms.DataGridViewColumnSortMode value)
		{
			((global::System.Windows.Forms.DataGridViewTextBoxColumn)target).SortMode = value;
		}

		/// <summary>
		/// Alignment affects cells only once the style is attached to a band through
		/// SetBandDefaultCellStyle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleAlignment(object target, global::System.Windows.Forms.DataGridViewContentAlignment value)
		{
			((global::System.Windows.Forms.DataGridViewCellStyle)target).Alignment = value;
		}

		/// <summary>
		/// Works on rows and columns alike through DataGridViewBand; the style passed in is
		/// prepared with SetCellStyleAlignment and SetCellStyleFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandDefaultCellStyle(object target, object value)
		{
			((global::System.Windows.Forms.DataGridViewBand)target).DefaultCellStyle = (global::System.Windows.Forms.DataGridViewCellStyle)value;
		}

		/// <summary>
		/// Format is a .NET format string applied to values that implement IFormattable; for
		/// example, "N2" shows 1234.5 as 1,234.50 under an English culture.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCellStyleFormat(object target, object value)
		{
			((global::System.Windows.Forms.DataGridViewCellStyle)target).Format = (string)value;
		}

		/// <summary>
		/// A hidden column stays bound and keeps its values, so code can still read a key column
		/// the user does not see.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible(object target, bool value)
		{
			((global::System.Windows.Forms.DataGridViewBand)target).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewBorderStyle(object target, global::System.Windows.Forms.BorderStyle value)
		{
			((global::System.Windows.Forms.TreeView)target).BorderStyle = value;
		}

		/// <summary>
		/// Casts to CLTreeView, the same tree type that FillTreeNode needs; a plain TreeView throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeCourseType(object target, int value)
		{
			((CLTreeView)target).CourseType = value;
		}

		/// <summary>
		/// FullRowSelect highlights the whole row width, but the TreeView ignores it while
		/// ShowLines is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewFullRowSelect(object target, bool value)
		{
			((global::System.Windows.Forms.TreeView)target).FullRowSelect = value;
		}

		/// <summary>
		/// False keeps the selected node highlighted while the tree lacks focus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewHideSelection(object target, bool value)
		{
			((global::System.Windows.Forms.TreeView)target).HideSelection = value;
		}

		/// <summary>
		/// This index and SelectedImageIndex point into the list from SetTreeViewImageList and act
		/// as defaults; SetNodeImageIndex overrides them for a single node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageIndex(object target, int value)
		{
			((global::System.Windows.Forms.TreeView)target).ImageIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewImageList(object target, object value)
		{
			((global::System.Windows.Forms.TreeView)target).ImageList = (global::System.Windows.Forms.ImageList)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewItemHeight(object target, int value)
		{
			((global::System.Windows.Forms.TreeView)target).ItemHeight = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewSelectedImageIndex(object target, int value)
		{
			((global::System.Windows.Forms.TreeView)target).SelectedImageIndex = value;
		}

		/// <summary>
		/// StateImageList supplies the state images drawn left of each node, apart from the main
		/// ImageList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewStateImageList(object target, object value)
		{
			((global::System.Windows.Forms.TreeView)target).StateImageList = (global::System.Windows.Forms.ImageList)value;
		}

		/// <summary>
		/// Uses +=, so calling this twice with the same handler makes it run twice per selection;
		/// the handler must be a TreeViewEventHandler.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTreeViewAfterSelect(object target, object handler)
		{
			((global::System.Windows.Forms.TreeView)target).AfterSelect += (global::System.Windows.Forms.TreeViewEventHandler)handler;
		}

		/// <summary>
		/// A null font makes the control fall back to its parent's font, because Control.Font is
		/// ambient.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlFont(object target, object value)
		{
			((global::System.Windows.Forms.Control)target).Font = (global::System.Drawing.Font)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSubjectShowTime(object target, global::CL.Entity.SubjectShowTime value)
		{
			((SubjectShowPanel)target).SubjectShowTime = value;
		}

		/// <summary>
		/// AutoScaleDimensions records the design-time size; with AutoScaleMode.Font and (6F, 12F),
		/// the control scales by the ratio of the current font metrics to these numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, global::System.Drawing.SizeF value)
		{
			((global::System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, global::System.Windows.Forms.AutoScaleMode value)
		{
			((global::System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
		}

		/// <summary>
		/// Returns a Control.ControlCollection typed as object, so callers cast it before adding
		/// controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((global::System.Windows.Forms.Control)target).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object target, object value)
		{
			((global::System.Windows.Forms.Control)target).Name = (string)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object target, global::System.Drawing.Size value)
		{
			((global::System.Windows.Forms.Control)target).Size = value;
		}

		/// <summary>
		/// EndInit closes an earlier BeginInit on the same component; a DataGridView, for example,
		/// holds back deferred property changes until this call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInit(object target)
		{
			((global::System.ComponentModel.ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// With true, pending layout runs at once; with false, it waits for the next layout pass or
		/// a call to PerformControlLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((global::System.Windows.Forms.Control)target).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((global::System.Windows.Forms.Control)target).PerformLayout();
		}

		/// <summary>
		/// Same cast and call as ResumeControlLayout, so it accepts any Control, not only panels.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumePanelLayout(object target, bool performLayout)
		{
			((global::System.Windows.Forms.Control)target).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Calls LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.hTql1TWzAhh9S with no arguments and returns
		/// nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			LOES243EbYKmKmg9PG.GnrIWmdSCJyrvlrpKd.hTql1TWzAhh9S();
		}

		/// <summary>
		/// Passes id to PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY and casts the result to
		/// string, so a non-string result throws InvalidCastException and null comes back as null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetText(int id)
		{
			return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ExistColumn(object data, object tableName, object columnName)
		{
			return ((global::CL.DAL.BaseData)data).ExistCol((string)tableName, (string)columnName);
		}

		/// <summary>
		/// None of the four transaction helpers holds state; the caller keeps the BaseData object
		/// and ends each BeginTransaction with CommitTransaction or RollbackTransaction on that
		/// same object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BeginTransaction(object data)
		{
			return ((global::CL.DAL.BaseData)data).BeginTran();
		}

		/// <summary>
		/// Returns the count that BaseData.ExecuteNonQuery reports; sql must be a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ExecuteNonQuery(object data, object sql)
		{
			return ((global::CL.DAL.BaseData)data).ExecuteNonQuery((string)sql);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CommitTransaction(object data)
		{
			((global::CL.DAL.BaseData)data).CommitTran();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RollbackTransaction(object data)
		{
			((global::CL.DAL.BaseData)data).RollbackTran();
		}

		/// <summary>
		/// Returns null when no node is selected, so a caller checks for null before GetNodeTag or
		/// GetNodeLevel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedNode(object target)
		{
			return ((global::System.Windows.Forms.TreeView)target).SelectedNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlTag(object target)
		{
			return ((global::System.Windows.Forms.Control)target).Tag;
		}

		/// <summary>
		/// The setting comes back untyped, so a caller converts it with ConvertToString or
		/// ConvertToIntOrDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSettingValue(object key)
		{
			return global::CL.BLLClient.CusSettingHelper.GetSettingValue((string)key);
		}

		/// <summary>
		/// Both casts make C# pick the string operator, which compares values rather than
		/// references: "a" against "a" gives false, null against "" gives true, and null against
		/// null gives false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals(object left, object right)
		{
			return (string)left != (string)right;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToIntOrDefault(object value, int defaultValue)
		{
			return TypeConvert.ToInt(value, defaultValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPageSize(object target, int value)
		{
			((SubjectShowPanel)target).PageSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ExistDistrictInCourse(object helper, int courseId)
		{
			return ((global::CL.BLLClient.CourseHelper)helper).ExistDistrictInCourse(courseId);
		}

		/// <summary>
		/// A null value throws NullReferenceException, unlike the Concat helpers, which accept
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		/// <summary>
		/// string.Concat treats null as empty, so ("a", null, "b") gives "ab"; a non-string
		/// argument throws InvalidCastException at the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Top is measured from the parent's client area; adding GetControlHeight gives the bottom
		/// edge, so Top 40 and Height 25 put it at 65.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlTop(object target)
		{
			return ((global::System.Windows.Forms.Control)target).Top;
		}

		/// <summary>
		/// Setting Height keeps Top, so the control grows or shrinks at its bottom edge.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object target, int value)
		{
			((global::System.Windows.Forms.Control)target).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTag(object target, object value)
		{
			((global::System.Windows.Forms.Control)target).Tag = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object target)
		{
			return ((global::System.Windows.Forms.Control)target).Height;
		}

		/// <summary>
		/// Casts to RadioButton, so a CheckBox throws InvalidCastException although both have
		/// Checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioButtonChecked(object target)
		{
			return ((global::System.Windows.Forms.RadioButton)target).Checked;
		}

		/// <summary>
		/// The three value arguments and the filter string pass to CourseHelper.LoadCourseChapter
		/// in the same order, and the result is returned untyped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadCourseChapter(object helper, int first, int second, bool third, object filter)
		{
			return ((global::CL.BLLClient.CourseHelper)helper).LoadCourseChapter(first, second, third, (string)filter);
		}

		/// <summary>
		/// Select with no arguments returns every current row as a DataRow array; an empty table
		/// gives a zero-length array, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectAllRows(object table)
		{
			return ((global::System.Data.DataTable)table).Select();
		}

		/// <summary>
		/// Throws ArgumentException when the table has no column of that name; a database null
		/// comes back as DBNull.Value, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue(object row, object columnName)
		{
			return ((global::System.Data.DataRow)row)[(string)columnName];
		}

		/// <summary>
		/// Forwards to TypeConvert.ToString from CL.Utility, while ConvertToInt uses the ToInt
		/// overload that takes no fallback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToString(object value)
		{
			return TypeConvert.ToString(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ConvertToInt(object value)
		{
			return TypeConvert.ToInt(value);
		}

		/// <summary>
		/// Joins four strings, so ("a", "b", "c", "d") gives "abcd"; null parts count as empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		/// <summary>
		/// An unknown column name or a value the column type cannot hold throws ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, object columnName, object value)
		{
			((global::System.Data.DataRow)row)[(string)columnName] = value;
		}

		/// <summary>
		/// Returns the key columns as a DataColumn array; an empty array means no key, and FindRow
		/// then throws MissingPrimaryKeyException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPrimaryKey(object table)
		{
			return ((global::System.Data.DataTable)table).PrimaryKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns(object table)
		{
			return ((global::System.Data.DataTable)table).Columns;
		}

		/// <summary>
		/// The lookup ignores case unless two columns differ only by case, and it returns null when
		/// no column has that name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnByName(object columns, object columnName)
		{
			return ((global::System.Data.DataColumnCollection)columns)[(string)columnName];
		}

		/// <summary>
		/// The value must be an array of this table's columns, such as one built from
		/// GetColumnByName(GetTableColumns(t), "Id"); duplicate key values already in the table
		/// make the setter throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPrimaryKey(object table, object value)
		{
			((global::System.Data.DataTable)table).PrimaryKey = (global::System.Data.DataColumn[])value;
		}

		/// <summary>
		/// The filter is a DataColumn expression such as "Level = 1", and the sort is a list such
		/// as "Code ASC"; an empty filter keeps all rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectRowsSorted(object table, object filter, object sort)
		{
			return ((global::System.Data.DataTable)table).Select((string)filter, (string)sort);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table)
		{
			return ((global::System.Data.DataTable)table).Rows;
		}

		/// <summary>
		/// Find matches the key against the table's PrimaryKey; it returns null when nothing
		/// matches and throws MissingPrimaryKeyException when no key is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FindRow(object rows, object key)
		{
			return ((global::System.Data.DataRowCollection)rows).Find(key);
		}

		/// <summary>
		/// TopNode is the first node scrolled into view, or null for an empty tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTopNode(object target)
		{
			return ((global::System.Windows.Forms.TreeView)target).TopNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeText(object node, object value)
		{
			((global::System.Windows.Forms.TreeNode)node).Text = (string)value;
		}

		/// <summary>
		/// Nodes holds only the root level; deeper nodes come through GetChildNodes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeViewNodes(object target)
		{
			return ((global::System.Windows.Forms.TreeView)target).Nodes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeCount(object nodes)
		{
			return ((global::System.Windows.Forms.TreeNodeCollection)nodes).Count;
		}

		/// <summary>
		/// Clear also removes every child below each removed node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearNodes(object nodes)
		{
			((global::System.Windows.Forms.TreeNodeCollection)nodes).Clear();
		}

		/// <summary>
		/// The key becomes the node's Name, which GetNodeName returns, while the text is what the
		/// tree shows; the new node is returned so its tag and images can be set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddNode(object nodes, object key, object text)
		{
			return ((global::System.Windows.Forms.TreeNodeCollection)nodes).Add((string)key, (string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeTag(object node, object value)
		{
			((global::System.Windows.Forms.TreeNode)node).Tag = value;
		}

		/// <summary>
		/// Overrides the tree-wide default from SetTreeViewImageIndex for this node only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeImageIndex(object node, int value)
		{
			((global::System.Windows.Forms.TreeNode)node).ImageIndex = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNodeSelectedImageIndex(object node, int value)
		{
			((global::System.Windows.Forms.TreeNode)node).SelectedImageIndex = value;
		}

		/// <summary>
		/// Casts every argument and passes them to CLTreeView.FillTreeNode in the same order; the
		/// two flags go through unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillTreeNode(object tree, object parentNode, object table, object first, object second, object third, object fourth, bool itemFormat_Is_CodeAndName, bool multiGrade)
		{
			((CLTreeView)tree).FillTreeNode((global::System.Windows.Forms.TreeNode)parentNode, (global::System.Data.DataTable)table, (string)first, (string)second, (string)third, (string)fourth, itemFormat_Is_CodeAndName, multiGrade);
		}

		/// <summary>
		/// The index must run from 0 to GetNodeCount minus 1, or ArgumentOutOfRangeException is
		/// thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeAt(object nodes, int index)
		{
			return ((global::System.Windows.Forms.TreeNodeCollection)nodes)[index];
		}

		/// <summary>
		/// Assigning a node selects it and raises AfterSelect, so a handler added through
		/// AddTreeViewAfterSelect runs; null clears the selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedNode(object target, object node)
		{
			((global::System.Windows.Forms.TreeView)target).SelectedNode = (global::System.Windows.Forms.TreeNode)node;
		}

		/// <summary>
		/// MarshalByValueComponent is the base of DataTable and DataSet, not of controls, so a
		/// Control passed here throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object target)
		{
			((global::System.ComponentModel.MarshalByValueComponent)target).Dispose();
		}

		/// <summary>
		/// Returns direct children only; grandchildren need another GetChildNodes call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildNodes(object node)
		{
			return ((global::System.Windows.Forms.TreeNode)node).Nodes;
		}

		/// <summary>
		/// Call EnumeratorMoveNext first, and read GetEnumeratorCurrent only after it returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodesEnumerator(object nodes)
		{
			return ((global::System.Windows.Forms.TreeNodeCollection)nodes).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent(object enumerator)
		{
			return ((global::System.Collections.IEnumerator)enumerator).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeTag(object node)
		{
			return ((global::System.Windows.Forms.TreeNode)node).Tag;
		}

		/// <summary>
		/// Returns false once past the last node, which ends the loop; an empty collection gives
		/// false on the first call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EnumeratorMoveNext(object enumerator)
		{
			return ((global::System.Collections.IEnumerator)enumerator).MoveNext();
		}

		/// <summary>
		/// Level is 0 for root nodes and rises by one per step down, so a child of a root node has
		/// Level 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetNodeLevel(object node)
		{
			return ((global::System.Windows.Forms.TreeNode)node).Level;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeName(object node)
		{
			return ((global::System.Windows.Forms.TreeNode)node).Name;
		}

		/// <summary>
		/// Same filter syntax as SelectRowsSorted, but with no sort order given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SelectRows(object table, object filter)
		{
			return ((global::System.Data.DataTable)table).Select((string)filter);
		}

		/// <summary>
		/// Counts the characters appended so far and is 0 before the first append, so a caller can
		/// test it to decide whether a separator is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBuilderLength(object builder)
		{
			return ((global::System.Text.StringBuilder)builder).Length;
		}

		/// <summary>
		/// Returns the same builder, so calls can chain; appending "ab" and then "c" leaves a
		/// length of 3, and a null string appends nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppendToBuilder(object builder, object value)
		{
			return ((global::System.Text.StringBuilder)builder).Append((string)value);
		}
	}
}

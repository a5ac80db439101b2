/*
 * Partial of frmMain holding internal static one-line helpers. Each forwards to exactly one
 * property, method, indexer or event of WinForms, ADO.NET, Krypton palette, threading, file or
 * process types, or of the course, serial-code, XML and data-exchange helper classes. The helpers
 * share no state and add no checks, so nulls, return values and exceptions pass straight through
 * from the wrapped member. Some calls depend on order: SetPrimaryKey must run before FindRow, and
 * MoveNext must return true before GetCurrent is read. Palette getters return object, so callers
 * cast the result before passing it to the typed setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using System.Windows.Forms.Layout;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;
using CL.Utility;
using TALVITOR.ExamClient.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// Assigning the key columns fails if the existing rows hold duplicate or null values in
        /// them. A key is also required before FindRow can search the table's rows.
        /// </summary>
        internal static void SetPrimaryKey(DataTable table, DataColumn[] keys)
        {
            table.PrimaryKey = keys;
        }

        internal static DataRowCollection GetRows(DataTable table)
        {
            return table.Rows;
        }

        /// <summary>
        /// Works for DataRowCollection and DataTableCollection, which both derive from
        /// InternalDataCollectionBase. The returned enumerator starts before the first item.
        /// </summary>
        internal static IEnumerator GetDataEnumerator(InternalDataCollectionBase collection)
        {
            return collection.GetEnumerator();
        }

        /// <summary>
        /// Current is only meaningful after MoveNext has returned true. Reading it before the first
        /// MoveNext, or after MoveNext returned false, is not valid.
        /// </summary>
        internal static object GetCurrent(IEnumerator enumerator)
        {
            return enumerator.Current;
        }

        /// <summary>
        /// The column-name indexer throws ArgumentException when the table has no column of that
        /// name. An empty field comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValue(DataRow row, string columnName)
        {
            return row[columnName];
        }

        /// <summary>
        /// Returns null when no row has this key. Throws MissingPrimaryKeyException when the table
        /// has no primary key, so SetPrimaryKey must come first. A single object key only fits a
        /// one-column key.
        /// </summary>
        internal static DataRow FindRow(DataRowCollection rows, object key)
        {
            return rows.Find(key);
        }

        internal static object GetAppType100Image()
        {
            return Resources.app_type_100;
        }

        internal static object ConvertToString(object value)
        {
            return TypeConvert.ToString(value);
        }

        /// <summary>
        /// Returns false once the enumerator has passed the last item, which ends a
        /// MoveNext/GetCurrent loop. On an empty collection the first call already returns false.
        /// </summary>
        internal static bool MoveNext(IEnumerator enumerator)
        {
            return enumerator.MoveNext();
        }

        internal static void SetChecked(KryptonCheckButton button, bool value)
        {
            button.Checked = value;
        }

        internal static void SetAllowUncheck(KryptonCheckButton button, bool value)
        {
            button.AllowUncheck = value;
        }

        /// <summary>
        /// The Krypton state is returned as object. The caller casts it back to PaletteTriple
        /// before handing it to GetBack, GetContent or GetBorder.
        /// </summary>
        internal static object GetStateCheckedNormal(KryptonCheckButton button)
        {
            return button.StateCheckedNormal;
        }

        internal static object GetBack(PaletteTriple triple)
        {
            return triple.Back;
        }

        internal static object GetMenuAImage()
        {
            return Resources.menu_a;
        }

        internal static object GetContent(PaletteTriple triple)
        {
            return triple.Content;
        }

        internal static object GetStateCheckedPressed(KryptonCheckButton button)
        {
            return button.StateCheckedPressed;
        }

        internal static object GetBorder(PaletteTriple triple)
        {
            return triple.Border;
        }

        internal static void SetBorderDraw(PaletteBorder border, InheritBool value)
        {
            border.Draw = value;
        }

        internal static object GetStateCheckedTracking(KryptonCheckButton button)
        {
            return button.StateCheckedTracking;
        }

        internal static object GetMenuA1Image()
        {
            return Resources.menu_a1;
        }

        /// <summary>
        /// Separate from GetContent because PaletteTripleRedirect is a different parameter type
        /// from PaletteTriple, although both expose Content.
        /// </summary>
        internal static object GetRedirectContent(PaletteTripleRedirect triple)
        {
            return triple.Content;
        }

        internal static object GetContentImage(PaletteContent content)
        {
            return content.Image;
        }

        internal static void SetImageH(PaletteContentImage image, PaletteRelativeAlign value)
        {
            image.ImageH = value;
        }

        internal static object GetStateNormal(KryptonButton button)
        {
            return button.StateNormal;
        }

        internal static void SetTabStop(Control control, bool value)
        {
            control.TabStop = value;
        }

        /// <summary>
        /// Standard event semantics apply: each call adds another subscription. Registering the
        /// same handler twice makes it run twice per change.
        /// </summary>
        internal static void AddCheckedChanged(KryptonCheckButton button, EventHandler handler)
        {
            button.CheckedChanged += handler;
        }

        internal static bool IsChecked(KryptonCheckButton button)
        {
            return button.Checked;
        }

        internal static object GetTag(Control control)
        {
            return control.Tag;
        }

        internal static object LoadMyFullCourseList(CourseHelper helper)
        {
            return helper.LoadMyFullCourseList();
        }

        internal static void LoadCourseList(BuyCoursePanel panel, DataTable courses, bool isShowInMyCourse)
        {
            panel.LoadCourseList(courses, isShowInMyCourse);
        }

        /// <summary>
        /// Returns the same value as GetControlWidth. Both read Control.Width directly.
        /// </summary>
        internal static int GetWidth(Control control)
        {
            return control.Width;
        }

        internal static int GetControlWidth(Control control)
        {
            return control.Width;
        }

        internal static object LoadSubClassList(CourseHelper helper, int classId)
        {
            return helper.LoadSubClassList(classId);
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so passing a control's
        /// Controls counts its direct children only.
        /// </summary>
        internal static int GetElementCount(ArrangedElementCollection collection)
        {
            return collection.Count;
        }

        /// <summary>
        /// The index must lie in 0..Count-1. For example, with 3 children, index 3 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static Control GetControlAt(Control.ControlCollection controls, int index)
        {
            return controls[index];
        }

        /// <summary>
        /// string.Concat treats a null argument as an empty string. So Concat(null, "x") yields "x"
        /// rather than throwing.
        /// </summary>
        internal static string Concat(string first, string second)
        {
            return string.Concat(first, second);
        }

        internal static void SetBackDraw(PaletteBack back, InheritBool value)
        {
            back.Draw = value;
        }

        internal static object GetStateTracking(KryptonButton button)
        {
            return button.StateTracking;
        }

        internal static int GetTop(Control control)
        {
            return control.Top;
        }

        internal static int GetHeight(Control control)
        {
            return control.Height;
        }

        internal static int GetLeft(Control control)
        {
            return control.Left;
        }

        internal static void SetLeft(Control control, int value)
        {
            control.Left = value;
        }

        internal static void BringControlToFront(Control control)
        {
            control.BringToFront();
        }

        internal static object LoadFullCourseList(CourseHelper helper, int classId, int subClassId)
        {
            return helper.LoadFullCourseList(classId, subClassId);
        }

        internal static KryptonCheckSet.KryptonCheckButtonCollection GetCheckButtons(KryptonCheckSet checkSet)
        {
            return checkSet.CheckButtons;
        }

        /// <summary>
        /// Accepts any CollectionBase and returns its current item count. Indexes 0..Count-1 are
        /// then valid for GetCheckButtonAt.
        /// </summary>
        internal static int GetCollectionCount(CollectionBase collection)
        {
            return collection.Count;
        }

        internal static KryptonCheckButton GetCheckButtonAt(KryptonCheckSet.KryptonCheckButtonCollection buttons, int index)
        {
            return buttons[index];
        }

        internal static void SetContentPadding(PaletteContent content, Padding padding)
        {
            content.Padding = padding;
        }

        internal static void SetTextV(PaletteContentText text, PaletteRelativeAlign value)
        {
            text.TextV = value;
        }

        internal static object GetStatePressed(KryptonButton button)
        {
            return button.StatePressed;
        }

        /// <summary>
        /// Returns the int produced by the collection's Add for the newly added button.
        /// </summary>
        internal static int AddCheckButton(KryptonCheckSet.KryptonCheckButtonCollection buttons, KryptonCheckButton button)
        {
            return buttons.Add(button);
        }

        internal static string GetName(Control control)
        {
            return control.Name;
        }

        /// <summary>
        /// A startIndex equal to the text's length yields an empty string. Anything larger, or
        /// negative, throws ArgumentOutOfRangeException.
        /// </summary>
        internal static string Substring(string text, int startIndex)
        {
            return text.Substring(startIndex);
        }

        /// <summary>
        /// int.Parse throws FormatException on non-digit text such as an empty Substring result,
        /// OverflowException beyond the Int32 range, and ArgumentNullException on null. For
        /// example, Substring("btn12", 3) gives "12", which parses to 12.
        /// </summary>
        internal static int ParseInt(string text)
        {
            return int.Parse(text);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for instance while it is hidden or
        /// disabled.
        /// </summary>
        internal static bool FocusControl(Control control)
        {
            return control.Focus();
        }

        internal static string GetMessage(Exception exception)
        {
            return exception.Message;
        }

        internal static void InvalidateControl(Control control)
        {
            control.Invalidate();
        }

        internal static Size GetSize(Control control)
        {
            return control.Size;
        }

        /// <summary>
        /// The string indexer matches the control's Name without regard to case and returns the
        /// first match. If no child has that name, it returns null.
        /// </summary>
        internal static Control GetControlByName(Control.ControlCollection controls, string name)
        {
            return controls[name];
        }

        internal static object GetCourseName(CourseHelper helper, int courseId)
        {
            return helper.GetCourseName(courseId);
        }

        internal static Point GetLocation(Control control)
        {
            return control.Location;
        }

        /// <summary>
        /// Only changes z-order among siblings in the same parent, as BringControlToFront does in
        /// the opposite direction.
        /// </summary>
        internal static void SendControlToBack(Control control)
        {
            control.SendToBack();
        }

        internal static Image GetPictureImage(PictureBox pictureBox)
        {
            return pictureBox.Image;
        }

        /// <summary>
        /// Overload that passes the default button through. The two-argument ShowQuestion leaves
        /// that choice to AppFun.
        /// </summary>
        internal static DialogResult ShowQuestion(string message, string caption, MessageBoxDefaultButton defaultButton)
        {
            return AppFun.ShowQuestionMessage(message, caption, defaultButton);
        }

        internal static int GetCourseId(MyCenterPanel panel)
        {
            return panel.CourseId;
        }

        internal static int GetCourseType(MyCenterPanel panel)
        {
            return panel.CourseType;
        }

        internal static void LoadCenterChapter(MyCenterPanel panel, int courseId, int courseType)
        {
            panel.LoadChapter(courseId, courseType);
        }

        internal static void LoadMyProcessOfChapter(MyCenterPanel panel)
        {
            panel.LoadMyProcessOfChapter();
        }

        internal static void LoadSimulationChapter(SimulationListPanel panel, int courseId, int courseType)
        {
            panel.LoadChapter(courseId, courseType);
        }

        internal static void LoadOutlineList(CourseOutlinePanel panel, int courseId, int courseType)
        {
            panel.LoadOutlineList(courseId, courseType);
        }

        internal static void RefreshSubjectData(SelectSubjectPanel panel, int courseId, int courseType)
        {
            panel.RefreshData(courseId, courseType);
        }

        internal static void LoadVedioList(CourseVedioPanel panel, int courseId, int courseType)
        {
            panel.LoadVedioList(courseId, courseType);
        }

        internal static void LoadExchangePanel(ExchangeDataPanel panel, int courseId, int courseType)
        {
            panel.LoadPanel(courseId, courseType);
        }

        internal static IEnumerator GetElementEnumerator(ArrangedElementCollection collection)
        {
            return collection.GetEnumerator();
        }

        internal static void OpenHtml(string path)
        {
            FileHelper.OpenHTML(path);
        }

        internal static object GetMacAddress()
        {
            return AppFun.GetMacAddress();
        }

        internal static int GetCourseGrant(SerialCodeHelper helper, int courseId, string macAddress)
        {
            return helper.GetCourseGrant(courseId, macAddress);
        }

        internal static DialogResult ShowQuestion(string message, string caption)
        {
            return AppFun.ShowQuestionMessage(message, caption);
        }

        internal static object CheckSerialCode(SerialCodeHelper helper, int courseId, string macAddress)
        {
            return helper.CheckSerialCode(courseId, macAddress);
        }

        internal static string Concat(string first, string second, string third)
        {
            return string.Concat(first, second, third);
        }

        internal static int GetCourseClassId(CourseHelper helper, int courseId)
        {
            return helper.GetCourseClassId(courseId);
        }

        /// <summary>
        /// Same check as IsDisposedControl. A true result means the control must not be touched
        /// again, for example from a thread or timer callback that outlives the form.
        /// </summary>
        internal static bool IsControlDisposed(Control control)
        {
            return control.IsDisposed;
        }

        /// <summary>
        /// Blocks the calling thread's flow until the form closes. Returns the DialogResult the
        /// form ended with.
        /// </summary>
        internal static DialogResult ShowFormDialog(Form form)
        {
            return form.ShowDialog();
        }

        internal static void SetUserPassword(string userName, string password)
        {
            ServiceBuilder.SetUserPassword(userName, password);
        }

        internal static object GetServerTime(SerialCodeRHelper helper)
        {
            return helper.GetServerTime();
        }

        internal static void WriteErrorLog(string message)
        {
            AppFun.WriteErrorLogToFile(message);
        }

        internal static object GetVersionDate(SerialCodeRHelper helper)
        {
            return helper.GetVersionDate();
        }

        internal static DateTime ConvertToDate(object value)
        {
            return TypeConvert.ToDate(value);
        }

        /// <summary>
        /// Returns false instead of throwing for a null, empty or invalid path, or when the caller
        /// lacks permission to see the file.
        /// </summary>
        internal static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        internal static object ReadXmlFromFile(XMLHelper helper, string path)
        {
            return helper.ReadXmlFromFile(path);
        }

        internal static DataTableCollection GetTables(DataSet dataSet)
        {
            return dataSet.Tables;
        }

        internal static int GetDataCount(InternalDataCollectionBase collection)
        {
            return collection.Count;
        }

        /// <summary>
        /// The index must be within 0..Count-1 of the collection, as counted by GetDataCount.
        /// </summary>
        internal static DataTable GetTableAt(DataTableCollection tables, int index)
        {
            return tables[index];
        }

        /// <summary>
        /// DateTime comparison uses ticks only and ignores Kind. Equal instants return true, as in
        /// IsLaterOrEqual(d, d).
        /// </summary>
        internal static bool IsLaterOrEqual(DateTime first, DateTime second)
        {
            return first >= second;
        }

        internal static void ShowInformation(string message, string caption)
        {
            AppFun.ShowInformationMessage(message, caption);
        }

        /// <summary>
        /// Throws Win32Exception when the file cannot be found or run. May return null when no new
        /// process is created, so callers should not assume a Process object.
        /// </summary>
        internal static Process StartProcess(string fileName, string arguments)
        {
            return Process.Start(fileName, arguments);
        }

        /// <summary>
        /// On a form shown with ShowDialog, setting any value other than None hides the form. The
        /// ShowDialog call then returns that value.
        /// </summary>
        internal static void SetDialogResult(Form form, DialogResult result)
        {
            form.DialogResult = result;
        }

        /// <summary>
        /// A modeless form is disposed by Close. A modal form is only hidden and still needs
        /// disposing by its owner.
        /// </summary>
        internal static void CloseForm(Form form)
        {
            form.Close();
        }

        internal static bool IsDisposedControl(Control control)
        {
            return control.IsDisposed;
        }

        /// <summary>
        /// A Thread can be started only once. A second call on the same instance throws
        /// ThreadStateException.
        /// </summary>
        internal static void StartThread(Thread thread)
        {
            thread.Start();
        }

        /// <summary>
        /// A dueTime of 0 fires at once, and -1 (Timeout.Infinite) stops the timer. A period of -1
        /// makes it fire a single time. For example, (0, 1000) fires now and then every second.
        /// </summary>
        internal static bool ChangeTimer(System.Threading.Timer timer, int dueTime, int period)
        {
            return timer.Change(dueTime, period);
        }

        /// <summary>
        /// Callbacks already queued on the thread pool can still run after Dispose. Such callbacks
        /// should check IsControlDisposed before touching controls.
        /// </summary>
        internal static void DisposeTimer(System.Threading.Timer timer)
        {
            timer.Dispose();
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        /// <summary>
        /// Monitor is reentrant: the same thread may enter again, and each Enter must be matched by
        /// Monitor.Exit on the same object from that thread. Otherwise other threads stay blocked.
        /// </summary>
        internal static void EnterMonitor(object lockObject)
        {
            Monitor.Enter(lockObject);
        }

        internal static bool BeginDownload(ClientDataExchange exchange)
        {
            return exchange.BeginDownload();
        }

        internal static object LoadRemoteBaseItemChangeList(ClientDataExchange exchange)
        {
            return exchange.LoadRemoteBaseItemChangeList();
        }

        internal static object LoadLocalBaseItemChangeList(ClientDataExchange exchange)
        {
            return exchange.LoadLocalBaseItemChangeList();
        }
    }
}

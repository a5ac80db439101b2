/*
 * Static one-line forwarders for the main form. Each takes its target object as the first
 * argument, calls exactly one member on it (or on a static helper such as AppFun, TypeConvert,
 * CusSettingHelper or VariableHelper) and returns that member's result unchanged. The wrappers
 * cover DataTable querying and editing, WinForms thread marshalling and layout, threading
 * primitives, process launching, string tests, and ClientDataExchange download and upload calls.
 * None of them holds state, checks arguments or catches exceptions, so a null target or a failing
 * call reaches the caller exactly as the wrapped member raises it. Ordering rules belong to the
 * wrapped members, such as EndEditRow after BeginEditRow, or ExitMonitor only on a thread that
 * holds the lock.
 */
using CL.BLLClient;
using CL.DAL;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;

using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.DBUtility;
using CL.Utility;
using System.Diagnostics;
using TALVITOR.ExamClient.Common;
using System.Collections;
using TALVITOR.ExamClient.Forms;
using TALVITOR.ExamClient.Subject;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// DataTable.Select parses filter as a DataColumn expression and orders the result by sort,
        /// for example "Id DESC". A malformed expression throws at call time, and an empty or null
        /// filter returns every row.
        /// </summary>
        internal static DataRow[] SelectRows(DataTable table, string filter, string sort)
        {
            return table.Select(filter, sort);
        }

        /// <summary>
        /// Same filter rules as the overload above, without a sort argument.
        /// </summary>
        internal static DataRow[] SelectRows(DataTable table, string filter)
        {
            return table.Select(filter);
        }

        /// <summary>
        /// The result is typed object, so callers cast it. The conversion rules belong to
        /// TypeConvert.
        /// </summary>
        internal static object ToDateTimeString(object value)
        {
            return TypeConvert.ToDateTimeString(value);
        }

        /// <summary>
        /// String.CompareTo is culture-sensitive and returns negative, zero or positive. A null
        /// first throws NullReferenceException, while a null second makes the result positive.
        /// </summary>
        internal static int CompareStrings(string first, string second)
        {
            return first.CompareTo(second);
        }

        /// <summary>
        /// All four arguments pass through in the same order. Their meaning is decided inside
        /// ClientDataExchange.
        /// </summary>
        internal static void DownloadBaseItem(ClientDataExchange exchange, string itemName, bool flag, string firstValue, string secondValue)
        {
            exchange.DownloadBaseItem(itemName, flag, firstValue, secondValue);
        }

        /// <summary>
        /// Control.Invoke blocks the calling thread until method has run on the control's UI
        /// thread. It returns the delegate's return value, or null for a void delegate, and
        /// rethrows any exception method throws.
        /// </summary>
        internal static object InvokeControl(Control control, Delegate method)
        {
            return control.Invoke(method);
        }

        /// <summary>
        /// True when the caller is not on the thread that created the control's handle. In that
        /// case use InvokeControl or BeginInvokeControl to reach the control.
        /// </summary>
        internal static bool IsInvokeRequired(Control control)
        {
            return control.InvokeRequired;
        }

        /// <summary>
        /// Unlike InvokeControl, this queues method on the UI thread and returns at once. args are
        /// matched to the delegate's parameters, and the control's handle must already exist or
        /// BeginInvoke throws InvalidOperationException.
        /// </summary>
        internal static IAsyncResult BeginInvokeControl(Control control, Delegate method, object[] args)
        {
            return control.BeginInvoke(method, args);
        }

        internal static void DownloadWriteNoteAndErrorAuditStatus(ClientDataExchange exchange)
        {
            exchange.DownloadWriteNoteAndErrorAuditStatus();
        }

        internal static void EndDownload(ClientDataExchange exchange)
        {
            exchange.EndDownload();
        }

        /// <summary>
        /// Local wall-clock time, so the gap between two calls can jump across daylight-saving
        /// changes.
        /// </summary>
        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// StackTrace is null for an exception object that was never thrown.
        /// </summary>
        internal static string GetStackTrace(Exception exception)
        {
            return exception.StackTrace;
        }

        /// <summary>
        /// Monitor.Exit throws SynchronizationLockException unless the current thread holds the
        /// lock on lockObject. Each call releases one level of a recursive Enter.
        /// </summary>
        internal static void ExitMonitor(object lockObject)
        {
            Monitor.Exit(lockObject);
        }

        internal static object LoadCourseList(CourseHelper helper, int firstValue, int secondValue)
        {
            return helper.LoadCourseList(firstValue, secondValue);
        }

        internal static void ShowInformationMessage(string message, int waitSecond)
        {
            AppFun.ShowInformationMessage(message, waitSecond);
        }

        internal static void LoadTestPanelChapter(TestPanel panel, int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            panel.LoadChapter(courseId, courseType, loadSubjectAfterLoad);
        }

        internal static void LoadSelectSubjectPanelChapter(SelectSubjectPanel panel, int courseId, int courseType)
        {
            panel.LoadChapter(courseId, courseType);
        }

        internal static bool CheckHadDistrictInCourse(ClientDataExchange exchange, int courseId)
        {
            return exchange.CheckHadDistrictInCourse(courseId);
        }

        internal static object GetSettingValue(string key)
        {
            return CusSettingHelper.GetSettingValue(key);
        }

        internal static object GetSelectedDistrict(frmSelectDistrict form)
        {
            return form.SelectedDistrict;
        }

        internal static bool CheckHadCourseDownloadLog(ClientDataExchange exchange, int courseId)
        {
            return exchange.CheckHadCourseDownloadLog(courseId);
        }

        internal static bool StringsDiffer(string first, string second)
        {
            return first != second;
        }

        /// <summary>
        /// Subscribes with +=, so adding the same handler twice makes it run twice per event.
        /// Nothing here removes it again.
        /// </summary>
        internal static void AddDownloaderStatusChanged(SubjectFileDownloader downloader, DownloaderMessageEventHandler handler)
        {
            downloader.DownloaderStatusChanged += handler;
        }

        /// <summary>
        /// Returns DownloadCourseFile's bool unchanged. Any DownloaderStatusChanged events raised
        /// meanwhile reach handlers added through AddDownloaderStatusChanged.
        /// </summary>
        internal static bool DownloadCourseFile(SubjectFileDownloader downloader, int courseId, int courseType, string value)
        {
            return downloader.DownloadCourseFile(courseId, courseType, value);
        }

        internal static object GetDownChapterImage()
        {
            return Properties.Resources.downchapter;
        }

        /// <summary>
        /// Returns AppFun.CreateWaitDialog's result as is. StopWaitDialog is the matching static
        /// call.
        /// </summary>
        internal static bool CreateWaitDialog(Image image, bool allowClose)
        {
            return AppFun.CreateWaitDialog(image, allowClose);
        }

        internal static void ClearLocalChapter(ClientDataExchange exchange, int courseId, DataTable table)
        {
            exchange.ClearLocalChapter(courseId, table);
        }

        internal static bool ColumnsContain(DataColumnCollection columns, string columnName)
        {
            return columns.Contains(columnName);
        }

        internal static void ExecuteDBCommandItems(ClientDataExchange exchange, DBCommandItemCollection items)
        {
            exchange.ExecuteDBCommandItems(items);
        }

        internal static void ClearLocalOutline(ClientDataExchange exchange, int courseId, DataTable table)
        {
            exchange.ClearLocalOutline(courseId, table);
        }

        internal static void ClearLocalVedio(ClientDataExchange exchange, int courseId, DataTable table)
        {
            exchange.ClearLocalVedio(courseId, table);
        }

        internal static void ClearLocalSubject(ClientDataExchange exchange, int courseId, DataTable table)
        {
            exchange.ClearLocalSubject(courseId, table);
        }

        internal static void UpdateCourseItemDeleteDate(ClientDataExchange exchange, int courseId, bool flag)
        {
            exchange.UpdateCourseItemDeleteDate(courseId, flag);
        }

        internal static void ClearCourseItemNotInServer(ClientDataExchange exchange, int courseId, int courseType, bool flag)
        {
            exchange.ClearCourseItemNotInServer(courseId, courseType, flag);
        }

        internal static bool CheckHadDeleteCourseItemInServer(ClientDataExchange exchange, int courseId, int courseType, bool flag)
        {
            return exchange.CheckHadDeleteCourseItemInServer(courseId, courseType, flag);
        }

        internal static bool NeedDownloadFullSubjectInfo(ClientDataExchange exchange, int courseId)
        {
            return exchange.NeedDownloadFullSubjectInfo(courseId);
        }

        internal static void StopWaitDialog()
        {
            AppFun.StopWaitDialog();
        }

        /// <summary>
        /// Thread.Start(object) needs a thread built with a ParameterizedThreadStart. It throws
        /// ThreadStateException if the thread was already started.
        /// </summary>
        internal static void StartThread(Thread thread, object parameter)
        {
            thread.Start(parameter);
        }

        /// <summary>
        /// Handles pending window messages within this call, so other event handlers, clicks
        /// included, can run re-entrantly before it returns.
        /// </summary>
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        internal static int GetDownloaderMessageType(DownloaderMessageEventArgs args)
        {
            return args.Type;
        }

        internal static int GetDownloaderMessageValue(DownloaderMessageEventArgs args)
        {
            return args.Value;
        }

        internal static void StartDownloadSubject(WaitDialogFormHadProgress dialog, int totalCount)
        {
            dialog.StartDownloadSubject(totalCount);
        }

        internal static void StartInstallSubject(WaitDialogFormHadProgress dialog, int totalCount)
        {
            dialog.StartInstallSubject(totalCount);
        }

        internal static void AddProcessValue(WaitDialogFormHadProgress dialog, int addValue)
        {
            dialog.AddProcessValue(addValue);
        }

        internal static void FinishDownloadSubject(WaitDialogFormHadProgress dialog)
        {
            dialog.FinishDownloadSubject();
        }

        /// <summary>
        /// Accepts any MarshalByValueComponent, such as a DataTable or DataSet. The object should
        /// not be used after disposal.
        /// </summary>
        internal static void DisposeComponent(MarshalByValueComponent component)
        {
            component.Dispose();
        }

        internal static object LoadCourseSubjectIdNeedDownloadByLocal(ClientDataExchange exchange, int courseId)
        {
            return exchange.LoadCourseSubjectIdNeedDownloadByLocal(courseId);
        }

        /// <summary>
        /// Rounds toward positive infinity: Ceiling(2.4) is 3, Ceiling(3.0) stays 3 and
        /// Ceiling(-2.4) is -2.
        /// </summary>
        internal static double Ceiling(double value)
        {
            return Math.Ceiling(value);
        }

        /// <summary>
        /// Signals the handle, releasing threads waiting on it. The return is true when the signal
        /// succeeded.
        /// </summary>
        internal static bool SetEvent(EventWaitHandle handle)
        {
            return handle.Set();
        }

        /// <summary>
        /// A true return only means the callback was queued for a thread-pool thread with state as
        /// its argument, not that it has run.
        /// </summary>
        internal static bool QueueWorkItem(WaitCallback callback, object state)
        {
            return ThreadPool.QueueUserWorkItem(callback, state);
        }

        /// <summary>
        /// Blocks with no timeout until every handle is signalled. WaitHandle.WaitAll accepts at
        /// most 64 handles and throws NotSupportedException on an STA thread with more than one
        /// handle, which includes the usual WinForms UI thread.
        /// </summary>
        internal static bool WaitAllHandles(WaitHandle[] handles)
        {
            return WaitHandle.WaitAll(handles);
        }

        internal static ConnectionState GetConnectionState(CLConnection connection)
        {
            return connection.State;
        }

        /// <summary>
        /// Performs the same Control.BeginInvoke call as BeginInvokeControl.
        /// </summary>
        internal static IAsyncResult BeginInvokeOnControl(Control control, Delegate method, object[] args)
        {
            return control.BeginInvoke(method, args);
        }

        internal static void RepairErrorSubjectListInThread(TestPanel panel, object sender, EventArgs e)
        {
            panel.RepairErrorSubjectListInThread(sender, e);
        }

        /// <summary>
        /// Zero-based index. A value outside 0 to Count-1 throws IndexOutOfRangeException.
        /// </summary>
        internal static DataRow GetRow(DataRowCollection rows, int index)
        {
            return rows[index];
        }

        internal static int GetIdCount(List<int> ids)
        {
            return ids.Count;
        }

        /// <summary>
        /// BeginEdit defers column-change events and constraint checks until EndEditRow, where any
        /// violation is then thrown. Use the three row wrappers in that order.
        /// </summary>
        internal static void BeginEditRow(DataRow row)
        {
            row.BeginEdit();
        }

        /// <summary>
        /// A column name the table lacks throws ArgumentException. value must be convertible to the
        /// column's data type.
        /// </summary>
        internal static void SetRowValue(DataRow row, string columnName, object value)
        {
            row[columnName] = value;
        }

        internal static void EndEditRow(DataRow row)
        {
            row.EndEdit();
        }

        /// <summary>
        /// Returns ExecuteNonQuery's count unchanged. The sql text is sent as given.
        /// </summary>
        internal static int ExecuteNonQuery(BaseData data, string sql)
        {
            return data.ExecuteNonQuery(sql);
        }

        internal static void ClearIdList(List<int> ids)
        {
            ids.Clear();
        }

        internal static int GetBuilderLength(StringBuilder builder)
        {
            return builder.Length;
        }

        /// <summary>
        /// Append returns the same builder, so calls can chain, and a null text appends nothing.
        /// GetBuilderLength then reflects the added characters.
        /// </summary>
        internal static StringBuilder AppendText(StringBuilder builder, string text)
        {
            return builder.Append(text);
        }

        internal static void ClearCollection(CollectionBase collection)
        {
            collection.Clear();
        }

        internal static void ReloadSuject(TestPanel panel, int subjectId)
        {
            panel.ReloadSuject(subjectId);
        }

        internal static bool BeginUpload(ClientDataExchange exchange)
        {
            return exchange.BeginUpload();
        }

        internal static void UploadTaskToServer(ClientDataExchange exchange)
        {
            exchange.UploadTaskToServer();
        }

        internal static void EndUpload(ClientDataExchange exchange)
        {
            exchange.EndUpload();
        }

        /// <summary>
        /// Visible reads false while any parent is hidden, even if this control's own flag is true.
        /// </summary>
        internal static bool IsControlVisible(Control control)
        {
            return control.Visible;
        }

        internal static int GetControlLeft(Control control)
        {
            return control.Left;
        }

        internal static int GetControlTop(Control control)
        {
            return control.Top;
        }

        internal static int GetControlHeight(Control control)
        {
            return control.Height;
        }

        /// <summary>
        /// For a top-level form, Location is in screen coordinates, so a point from
        /// ControlPointToScreen can be used here directly.
        /// </summary>
        internal static void SetFormLocation(Form form, Point location)
        {
            form.Location = location;
        }

        /// <summary>
        /// Shows the form modelessly and returns at once. The owner keeps the form above it and
        /// minimizes it together with it.
        /// </summary>
        internal static void ShowForm(Form form, IWin32Window owner)
        {
            form.Show(owner);
        }

        /// <summary>
        /// Same effect as setting Visible to false.
        /// </summary>
        internal static void HideControl(Control control)
        {
            control.Hide();
        }

        internal static int GetMenuItemCount(TypedCollection<KryptonContextMenuItemBase> items)
        {
            return items.Count;
        }

        /// <summary>
        /// The resource images are returned as object, so callers cast them to Image before, for
        /// example, passing them to SetMenuItemImage.
        /// </summary>
        internal static object GetDownloadImage()
        {
            return Properties.Resources.Download;
        }

        internal static object GetQuestionImage()
        {
            return Properties.Resources.imageQuestion;
        }

        internal static object GetHomepageImage()
        {
            return Properties.Resources.homepage;
        }

        internal static object GetUserImage()
        {
            return Properties.Resources.User;
        }

        internal static object GetBubbleImage()
        {
            return Properties.Resources.Bubble6;
        }

        /// <summary>
        /// Maps a point in the control's client area to the screen, so (0, 0) becomes the control's
        /// top-left corner on screen.
        /// </summary>
        internal static Point ControlPointToScreen(Control control, Point point)
        {
            return control.PointToScreen(point);
        }

        /// <summary>
        /// Returns KryptonContextMenu.Show's result unchanged. screenPoint must already be in
        /// screen coordinates.
        /// </summary>
        internal static bool ShowContextMenu(KryptonContextMenu menu, object caller, Point screenPoint)
        {
            return menu.Show(caller, screenPoint);
        }

        internal static void SetMenuItemImage(KryptonContextMenuItem item, Image image)
        {
            item.Image = image;
        }

        internal static object GetMenuItemTag(KryptonContextMenuItemBase item)
        {
            return item.Tag;
        }

        internal static void ClearSettingData(CusSettingHelper helper)
        {
            helper.ClearDBData();
        }

        /// <summary>
        /// Performs the same conversion as ControlPointToScreen.
        /// </summary>
        internal static Point ControlPointToScreenAt(Control control, Point point)
        {
            return control.PointToScreen(point);
        }

        internal static void OpenFile(string fileName)
        {
            CL.Utility.FileHelper.OpenFile(fileName);
        }

        internal static bool CreateWaitDialog(string message)
        {
            return AppFun.CreateWaitDialog(message);
        }

        internal static int GetMessageShowPeriod(MessageHelper helper)
        {
            return helper.GetMessageShowPeriod();
        }

        internal static int GetPhotoADShowPeriod(MessageHelper helper)
        {
            return helper.GetPhotoADShowPeriod();
        }

        /// <summary>
        /// Reads the same Visible property as IsControlVisible.
        /// </summary>
        internal static bool IsControlShown(Control control)
        {
            return control.Visible;
        }

        /// <summary>
        /// Culture-sensitive StartsWith. An empty prefix returns true and a null prefix throws
        /// ArgumentNullException.
        /// </summary>
        internal static bool StartsWithText(string text, string prefix)
        {
            return text.StartsWith(prefix);
        }

        internal static object LoadMessage(MessageHelper helper, int value)
        {
            return helper.LoadMessage(value);
        }

        internal static object LoadPhotoAd(MessageHelper helper)
        {
            return helper.LoadPhotoAd();
        }

        internal static object DecryptToString(object value)
        {
            return VariableHelper.DecryptToString(value);
        }

        internal static ProcessStartInfo GetStartInfo(Process process)
        {
            return process.StartInfo;
        }

        internal static void SetStartFileName(ProcessStartInfo startInfo, string fileName)
        {
            startInfo.FileName = fileName;
        }

        /// <summary>
        /// Process.Start returns false when no new process was started, for example when an
        /// existing one was reused. FileName must be set through SetStartFileName first.
        /// </summary>
        internal static bool StartProcess(Process process)
        {
            return process.Start();
        }

        /// <summary>
        /// Frees the Process object's resources without ending the program it started.
        /// </summary>
        internal static void CloseProcess(Process process)
        {
            process.Close();
        }

        /// <summary>
        /// Culture-sensitive search that returns the zero-based position, or -1 when value is
        /// absent. An empty value returns 0.
        /// </summary>
        internal static int IndexOfText(string text, string value)
        {
            return text.IndexOf(value);
        }

        internal static int GetMyDefaultSubClassId(CourseHelper helper)
        {
            return helper.GetMyDefaultSubClassId();
        }

        internal static object LoadSimulationLog(CustomerRHelper helper, int value, string text)
        {
            return helper.LoadSimulationLog(value, text);
        }

        /// <summary>
        /// Adding a name already in the collection throws DuplicateNameException.
        /// </summary>
        internal static DataColumn AddColumn(DataColumnCollection columns, string columnName, Type dataType)
        {
            return columns.Add(columnName, dataType);
        }

        /// <summary>
        /// values are assigned in column order. More values than columns, or a constraint
        /// violation, throws.
        /// </summary>
        internal static DataRow AddRow(DataRowCollection rows, object[] values)
        {
            return rows.Add(values);
        }

        /// <summary>
        /// Marks added and modified rows Unchanged and removes rows marked Deleted, so later change
        /// tracking starts from this point.
        /// </summary>
        internal static void AcceptTableChanges(DataTable table)
        {
            table.AcceptChanges();
        }

        /// <summary>
        /// Removes every row but keeps the table's columns and constraints.
        /// </summary>
        internal static void ClearTable(DataTable table)
        {
            table.Clear();
        }
    }
}

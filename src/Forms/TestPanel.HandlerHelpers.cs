/*
 * Static pass-through helpers for the TestPanel partial class: each takes its targets as object,
 * casts them to a concrete WinForms, Krypton, ADO.NET or exam-client type, and does one property
 * read or write, event subscription or method call. The class keeps no state of its own, so
 * callers hold every object and decide the order of calls. Every result comes straight from the
 * cast target or from one static call, and reference results go back as object, so callers must
 * cast them again. Because the casts are unchecked, an argument of the wrong type throws
 * InvalidCastException at run time rather than failing to compile.
 */
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel : UserControl
    {
        internal static void SetContentPadding(object c, Padding e)
        {
            ((PaletteDataGridViewContentCommon)c).Padding = e;
        }

        /// <summary>
        /// PaletteRelativeAlign places text relative to reading direction rather than fixed left or
        /// right, so the same value mirrors under right-to-left layout.
        /// </summary>
        internal static void SetContentTextH(object c, PaletteRelativeAlign e)
        {
            ((PaletteDataGridViewContentCommon)c).TextH = e;
        }

        internal static void SetContentTextV(object c, PaletteRelativeAlign e)
        {
            ((PaletteDataGridViewContentCommon)c).TextV = e;
        }

        internal static object GetGridStateNormal(object c)
        {
            // Hands back the grid's normal-state palette as object so another helper can cast it
            // and change styling through it.
            return (object)((KryptonDataGridView)c).StateNormal;
        }

        internal static object GetStatesContent(object c)
        {
            return (object)((PaletteDataGridViewTripleStates)c).Content;
        }

        internal static void SetContentColor1(object c, Color e)
        {
            ((PaletteDataGridViewContentStates)c).Color1 = e;
        }

        internal static object GetGridStateSelected(object c)
        {
            return (object)((KryptonDataGridView)c).StateSelected;
        }

        internal static object GetStatesBack(object c)
        {
            return (object)((PaletteDataGridViewTripleStates)c).Back;
        }

        internal static Color GetWhiteColor()
        {
            // Color is a value type, so each call returns a fresh copy of the predefined white.
            return Color.White;
        }

        /// <summary>
        /// The cast needs a real DataGridViewCellEventHandler; a delegate of another type with the
        /// same signature still throws InvalidCastException. Each call adds one more subscription,
        /// so subscribing twice runs the handler twice per click.
        /// </summary>
        internal static void AddCellContentClickHandler(object c, object e)
        {
            ((DataGridView)c).CellContentClick += (DataGridViewCellEventHandler)e;
        }

        internal static object GetGridColumns(object c)
        {
            // Returns the grid's own collection, so AddColumnRange on the result changes the
            // grid's columns.
            return (object)((DataGridView)c).Columns;
        }

        internal static object ColumnListToArray(object c)
        {
            // ToArray copies the list into a new array, so later changes to the list do not reach
            // the array; an empty list gives an empty array.
            return (object)((List<DataGridViewColumn>)c).ToArray();
        }

        /// <summary>
        /// Columns are appended in array order, after any columns the grid already has.
        /// </summary>
        internal static void AddColumnRange(object c, object e)
        {
            ((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])e);
        }

        /// <summary>
        /// Assigning a DataTable binds the grid to the table's default view through IListSource;
        /// assigning null unbinds it.
        /// </summary>
        internal static void SetGridDataSource(object c, object e)
        {
            ((DataGridView)c).DataSource = e;
        }

        internal static int GetRowHeight(object c)
        {
            // Pixel height of this one row, not of the whole grid.
            return ((DataGridViewRow)c).Height;
        }

        internal static void SetControlHeight(object c, int e)
        {
            ((Control)c).Height = e;
        }

        internal static object GetControlByKey(object c, object e)
        {
            // The string indexer matches a control's Name without regard to case and returns null
            // when nothing matches, so callers must check before casting the result further.
            return (object)((Control.ControlCollection)c)[(string)e];
        }

        internal static object GetGridCell(object c, int e, int g)
        {
            // The indexer takes the column index first and the row index second, so
            // GetGridCell(grid, 2, 0) is the third column of the first row; an index out of range
            // throws ArgumentOutOfRangeException.
            return (object)((DataGridView)c)[e, g];
        }

        internal static object GetCellValue(object c)
        {
            // Value can be null or DBNull.Value for empty cells, which is why callers pass it
            // through the TypeConvert helpers below instead of casting it directly.
            return ((DataGridViewCell)c).Value;
        }

        internal static int ConvertToInt(object c)
        {
            // Conversion is left entirely to TypeConvert.ToInt; its handling of null or
            // non-numeric input is what callers get.
            return TypeConvert.ToInt(c);
        }

        internal static int GetRowIndexInCollection(object c, object e)
        {
            // IndexOf returns -1 when the row is not in this collection, for example a row from
            // another table.
            return ((DataRowCollection)c).IndexOf((DataRow)e);
        }

        internal static object GetRowField(object c, object e)
        {
            // Lookup is by column name; a name the table lacks throws ArgumentException.
            return (object)((DataRow)c)[(string)e];
        }

        internal static object ConvertToText(object c)
        {
            return (object)TypeConvert.ToString(c);
        }

        internal static int GetTextLength(object c)
        {
            // The cast needs an actual string and a null reference throws NullReferenceException,
            // so pass text that has already been through ConvertToText rather than a raw cell
            // value.
            return ((string)c).Length;
        }

        /// <summary>
        /// VisitedLinkColor only shows once the link cell is marked visited; until then the normal
        /// link color is drawn.
        /// </summary>
        internal static void SetVisitedLinkColor(object c, Color e)
        {
            ((DataGridViewLinkCell)c).VisitedLinkColor = e;
        }

        internal static Color GetDeepSkyBlueColor()
        {
            return Color.DeepSkyBlue;
        }

        internal static bool ConvertToBool(object c)
        {
            return TypeConvert.ToBool(c);
        }

        internal static object GetCellStyle(object c)
        {
            // A style set on a cell overrides the column and grid defaults for that cell alone, so
            // colors set through the returned style affect just this cell.
            return (object)((DataGridViewCell)c).Style;
        }

        internal static void SetStyleBackColor(object c, Color e)
        {
            ((DataGridViewCellStyle)c).BackColor = e;
        }

        /// <summary>
        /// Setting SelectionBackColor as well as BackColor keeps the highlight visible while the
        /// cell is selected; otherwise the default selection color covers it.
        /// </summary>
        internal static void SetStyleSelectionBackColor(object c, Color e)
        {
            ((DataGridViewCellStyle)c).SelectionBackColor = e;
        }

        internal static int GetEventColumnIndex(object c)
        {
            // ColumnIndex and RowIndex are -1 when the event comes from a header, so check them
            // before using either as a grid indexer.
            return ((DataGridViewCellEventArgs)c).ColumnIndex;
        }

        internal static int GetEventRowIndex(object c)
        {
            return ((DataGridViewCellEventArgs)c).RowIndex;
        }

        internal static void PanelFindSubjectAndShow(object c, int subjectIndex)
        {
            ((SubjectShowPanel)c).FindSubjectAndShow(subjectIndex);
        }

        internal static void PanelZoomOut(object c)
        {
            ((SubjectShowPanel)c).ZoomOut();
        }

        internal static void PanelZoomIn(object c)
        {
            ((SubjectShowPanel)c).ZoomIn();
        }

        internal static void OpenFileByPath(object c)
        {
            FileHelper.OpenFile((string)c);
        }

        internal static bool IsControlDisposed(object c)
        {
            // Once Dispose has run this returns true, and touching the control after that throws
            // ObjectDisposedException, so check it before using a control from a delayed callback.
            return ((Control)c).IsDisposed;
        }

        internal static int GetPanelFilterSubjectRange(object c)
        {
            return ((SubjectShowPanel)c).FilterSubjectRange;
        }

        /// <summary>
        /// Setting this before ShowFormDialog and reading it back with GetFormSubjectFilterRange
        /// after the dialog closes carries the range in and out of the dialog.
        /// </summary>
        internal static void SetFormSubjectFilterRange(object c, int value)
        {
            ((frmFilterSubject)c).SubjectFilterRange = value;
        }

        internal static DialogResult ShowFormDialog(object c)
        {
            // ShowDialog blocks until the form closes and only hides the form afterward instead of
            // disposing it, which is why its properties can still be read once this returns.
            return ((Form)c).ShowDialog();
        }

        internal static int GetFormSubjectFilterRange(object c)
        {
            return ((frmFilterSubject)c).SubjectFilterRange;
        }

        internal static object PanelBuildExamResultTable(object c, object e, bool updateWrongFlagForDB)
        {
            // The table is cast to DataTable and the flag is forwarded unchanged; the built table
            // comes back as object.
            return (object)((SubjectShowPanel)c).BuildExamResultTable((DataTable)e, updateWrongFlagForDB);
        }

        internal static bool GetPanelShowAnswer(object c)
        {
            return ((SubjectShowPanel)c).ShowAnswer;
        }

        internal static void SetPanelShowAnswer(object c, bool value)
        {
            ((SubjectShowPanel)c).ShowAnswer = value;
        }

        internal static bool GetPanelIsSingleModule(object c)
        {
            return ((SubjectShowPanel)c).IsSingleModule;
        }

        /// <summary>
        /// Refresh invalidates the control and its children and repaints them at once, not on the
        /// next message-loop pass.
        /// </summary>
        internal static void RefreshControl(object c)
        {
            ((Control)c).Refresh();
        }

        /// <summary>
        /// A null value is accepted by the string cast; any other non-string object throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetControlText(object c, object e)
        {
            ((Control)c).Text = (string)e;
        }

        internal static object GetTreeSelectedNode(object c)
        {
            // SelectedNode is null when no node is selected.
            return (object)((TreeView)c).SelectedNode;
        }

        internal static DialogResult ShowQuestionMessage(object c, object e)
        {
            return AppFun.ShowQuestionMessage((string)c, (string)e);
        }

        internal static void PanelClearMyAnswer(object c)
        {
            ((SubjectShowPanel)c).ClearMyAnswer();
        }

        internal static void ClearCourseSubjectAnswers(object c, int e)
        {
            ((CourseHelper)c).ClearSubjectMyAnswer(e);
        }

        internal static object GetNodeText(object c)
        {
            return (object)((TreeNode)c).Text;
        }

        internal static object ConcatThree(object c, object e, object g)
        {
            // Null operands concatenate as empty strings, so ("a", null, "b") gives "ab"; any
            // non-string operand throws on the cast.
            return (object)((string)c + (string)e + (string)g);
        }

        internal static object GetExceptionMessage(object c)
        {
            return (object)((Exception)c).Message;
        }

        internal static void ShowErrorMessage(object c, object e)
        {
            AppFun.ShowErrorMessage((string)c, (string)e);
        }

        internal static object GetNodeChildren(object c)
        {
            // Nodes holds only the node's direct children, not deeper descendants.
            return (object)((TreeNode)c).Nodes;
        }

        internal static int GetNodeCollectionCount(object c)
        {
            return ((TreeNodeCollection)c).Count;
        }

        internal static object GetNodeTag(object c)
        {
            // Tag is null unless something assigned it.
            return ((TreeNode)c).Tag;
        }

        internal static void ClearChapterSubjectAnswers(object c, int e, int g)
        {
            ((CourseHelper)c).ClearSubjectMyAnswer(e, g);
        }

        internal static object GetNodeEnumerator(object c)
        {
            // Returns a non-generic IEnumerator, so each Current must be cast to TreeNode by the
            // caller.
            return ((TreeNodeCollection)c).GetEnumerator();
        }

        internal static object GetContainerParentForm(object c)
        {
            // ParentForm is null when the control is not hosted on a form; passing that null on to
            // GetMainFormWindowState throws NullReferenceException.
            return (object)((ContainerControl)c).ParentForm;
        }

        internal static FormWindowState GetMainFormWindowState(object c)
        {
            return ((BaseMainForm)c).WindowState;
        }

        internal static void SetMainFormWindowState(object c, FormWindowState value)
        {
            ((BaseMainForm)c).WindowState = value;
        }

        internal static Point GetControlLocation(object c)
        {
            return ((Control)c).Location;
        }

        internal static Size GetControlSize(object c)
        {
            return ((Control)c).Size;
        }

        internal static object GetControlParent(object c)
        {
            // Parent is null for a control that has not been added to any container.
            return (object)((Control)c).Parent;
        }

        internal static void SetControlWidth(object c, int e)
        {
            ((Control)c).Width = e;
        }

        internal static int GetControlLeft(object c)
        {
            // Left is the X coordinate relative to the parent's client area, not the screen.
            return ((Control)c).Left;
        }

        internal static void SetControlLeft(object c, int e)
        {
            ((Control)c).Left = e;
        }

        internal static void SetControlLocation(object c, Point e)
        {
            ((Control)c).Location = e;
        }

        internal static Size GetFormSize(object c)
        {
            return ((Form)c).Size;
        }

        internal static void SetControlSize(object c, Size e)
        {
            ((Control)c).Size = e;
        }

        /// <summary>
        /// Moves the control to the top of its parent's z-order, so it draws over its sibling
        /// controls.
        /// </summary>
        internal static void BringControlToFront(object c)
        {
            ((Control)c).BringToFront();
        }

        internal static void SetControlTag(object c, object e)
        {
            ((Control)c).Tag = e;
        }

        internal static object GetCancelScreenImage()
        {
            return (object)Properties.Resources.cancelscreen;
        }

        internal static void SetLabelValuesImage(object c, object e)
        {
            ((LabelValues)c).Image = (Image)e;
        }

        internal static object GetScreenImage()
        {
            return (object)Properties.Resources.screen;
        }

        /// <summary>
        /// With AutoScroll on, scroll bars appear once child controls extend past the client area.
        /// </summary>
        internal static void SetAutoScroll(object c, bool e)
        {
            ((ScrollableControl)c).AutoScroll = e;
        }

        internal static int MainDownloadCourseChapterAndSubject(object c, int courseId, int courseType, bool rebuild, bool runningInThread)
        {
            return ((frmMain)c).DownloadCourseChapterAndSubject(courseId, courseType, rebuild, runningInThread);
        }

        internal static object ListReloadSubject(object c, int subjectId)
        {
            return (object)((SubjectList)c).ReloadSuject(subjectId);
        }

        internal static object GetCourseNameOf(object c, int e)
        {
            return (object)((CourseHelper)c).GetCourseName(e);
        }

        internal static int MainSelectCourse(object c, int courseId)
        {
            return ((frmMain)c).SelectCourse(courseId);
        }

        internal static void MainShowHomePage(object c)
        {
            ((frmMain)c).ShowHomePage();
        }

        internal static void SetPanelIsSingleModule(object c, bool value)
        {
            ((SubjectShowPanel)c).IsSingleModule = value;
        }

        internal static void SaveCourseTestMode(object c, int e, int g)
        {
            ((CourseHelper)c).UpdateCourseTestMode(e, g);
        }

        internal static void MainLoadEbbinghaus(object c)
        {
            ((frmMain)c).LoadEbbinghaus();
        }

        internal static int GetChapterPaperId(object c)
        {
            return ((TALVITOR.ExamClient.Paper.frmCreateChapterPaper)c).PaperId;
        }

        /// <summary>
        /// The bool result is passed straight through from AppFun.CreateWaitDialog; CloseWaitDialog
        /// is the matching call that stops the dialog.
        /// </summary>
        internal static bool StartWaitDialog(object c)
        {
            return AppFun.CreateWaitDialog((string)c);
        }

        internal static void MainInitDownloadHost(object c)
        {
            ((frmMain)c).InitDownloadHost();
        }

        internal static void CloseWaitDialog()
        {
            AppFun.StopWaitDialog();
        }

        internal static void PanelRefreshSubjectFont(object c)
        {
            ((SubjectShowPanel)c).RefreshSubjectFont();
        }

        internal static int LoadCourseTestSelectChapter(object c, int e)
        {
            return ((CourseHelper)c).GetCourseTestSelectChapter(e);
        }

        internal static int LoadCourseTestMode(object c, int e, int g)
        {
            return ((CourseHelper)c).GetCourseTestMode(e, g);
        }

        internal static void PanelFindSubjectAndShowBySubjectId(object c, int subjectId)
        {
            ((SubjectShowPanel)c).FindSubjectAndShowBySubjectId(subjectId);
        }

        internal static void PanelShowHadDoneLastSubject(object c)
        {
            ((SubjectShowPanel)c).ShowHadDoneLastSubject();
        }

        internal static Point GetControlPosition(object c)
        {
            return ((Control)c).Location;
        }

        internal static int GetControlBottom(object c)
        {
            // Bottom is Top plus Height, so a control at Top 40 with Height 25 reports 65.
            return ((Control)c).Bottom;
        }

        internal static int GetControlTop(object c)
        {
            return ((Control)c).Top;
        }

        internal static void MoveControlToFront(object c)
        {
            ((Control)c).BringToFront();
        }

        internal static object GetTreeNodes(object c)
        {
            return (object)((TreeView)c).Nodes;
        }

        internal static int GetItemSubjectId(object c)
        {
            return ((SubjectShowItem)c).SubjectId;
        }

        internal static void SaveCourseTestState(object c, int e, int g, int m, int o)
        {
            ((CourseHelper)c).UpdateCourseTestState(e, g, m, o);
        }

        /// <summary>
        /// A Thread object can be started only once; starting it a second time throws
        /// ThreadStateException.
        /// </summary>
        internal static void StartThread(object c)
        {
            ((Thread)c).Start();
        }

        internal static void PanelPrintSubjects(object c, object e)
        {
            ((SubjectShowPanel)c).PrintSubjects((string)e);
        }

        internal static object CombineDelegates(object c, object e)
        {
            // If either delegate is null the other is returned, and two nulls give null; otherwise
            // the result invokes c's handlers and then e's. Delegates of different types throw
            // ArgumentException.
            return (object)Delegate.Combine((Delegate)c, (Delegate)e);
        }

        internal static object RemoveDelegate(object c, object e)
        {
            // Delegate.Remove takes out the last occurrence of e's invocation list from c, returns
            // c unchanged when it is not found, and returns null when nothing is left.
            return (object)Delegate.Remove((Delegate)c, (Delegate)e);
        }

        internal static void InvokeEventHandler(object c, object e, object g)
        {
            ((EventHandler)c)(e, (EventArgs)g);
        }
    }
}

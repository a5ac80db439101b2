/*
 * Static pass-through helpers on MyCenterPanel. Each takes loosely typed object arguments, casts
 * them to a concrete WinForms, ADO.NET, Krypton or application type, and forwards to one property,
 * method or event of that type. Most reference results come back typed as object, while value
 * results (int, bool, Color, Point, Size, DialogResult) keep their own types. No helper keeps
 * state, so the only call order that matters is one the wrapped members need, such as setting a
 * primary key before finding rows. A wrong argument type throws InvalidCastException, and a null
 * target throws NullReferenceException when its member is reached.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    public partial class MyCenterPanel : UserControl
    {
        /// <summary>
        /// The handler is cast to EventHandler before subscribing, so a delegate of another type
        /// throws InvalidCastException. Subscribing the same handler twice makes it run twice per
        /// click.
        /// </summary>
        internal static void AddBackButtonClickHandler(object panel, object handler)
        {
            ((TestPanel)panel).BackButtonClick += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the grid's live column collection, meant to be passed as the first argument of
        /// GetGridColumn.
        /// </summary>
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static object GetGridColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// The template is the cell the column uses to create new cells.
        /// </summary>
        internal static void SetColumnCellTemplate(object column, object cell)
        {
            ((DataGridViewColumn)column).CellTemplate = (DataGridViewCell)cell;
        }

        /// <summary>
        /// Returns a constant with no side effects; AlwaysFalse below is its counterpart.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static void SetChapterListCourseType(object chapterList, int value)
        {
            ((ChapterListPanel)chapterList).CourseType = value;
        }

        internal static bool ExistDistrictInCourse(object courseHelper, int courseId)
        {
            return ((CourseHelper)courseHelper).ExistDistrictInCourse(courseId);
        }

        /// <summary>
        /// The key is cast to string and the setting comes back unconverted as object, ready for
        /// ToStringValue, ToIntValue or ToBoolValue.
        /// </summary>
        internal static object GetSettingValue(object key)
        {
            return CusSettingHelper.GetSettingValue((string)key);
        }

        /// <summary>
        /// A null string throws NullReferenceException rather than giving 0.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// String != compares contents, not references, so two separately built "ab" strings give
        /// false. Null and the empty string count as different.
        /// </summary>
        internal static bool StringsDiffer(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// string.Concat treats null as empty, so ConcatThree("a", null, "c") gives "ac". A
        /// non-string argument fails its cast before anything is joined.
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        /// <summary>
        /// Top is measured in the parent's client coordinates. With GetControlHeight it gives the
        /// bottom edge, for example Top 10 plus Height 30 is 40.
        /// </summary>
        internal static int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        /// <summary>
        /// Same null rule as ConcatThree: ConcatTwo(null, "x") gives "x".
        /// </summary>
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Unlike SetControlText, the tag is stored as given with no cast, so any object or null is
        /// accepted.
        /// </summary>
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// The text argument comes last here but third in LoadCourseChapterLearningProcess, so
        /// check the order when switching between the two.
        /// </summary>
        internal static object LoadCourseChapter(object courseHelper, int courseId, int courseType, bool flag, object text)
        {
            return ((CourseHelper)courseHelper).LoadCourseChapter(courseId, courseType, flag, (string)text);
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        /// <summary>
        /// The string indexer of DataColumnCollection returns null when no column has that name,
        /// rather than throwing.
        /// </summary>
        internal static object GetTableColumn(object columns, object name)
        {
            return ((DataColumnCollection)columns)[(string)name];
        }

        /// <summary>
        /// FindRow depends on this: DataRowCollection.Find throws MissingPrimaryKeyException when
        /// the table has no primary key. The keys must be a DataColumn[].
        /// </summary>
        internal static void SetTablePrimaryKey(object table, object keys)
        {
            ((DataTable)table).PrimaryKey = (DataColumn[])keys;
        }

        /// <summary>
        /// Select() with no filter returns a new DataRow[] array, so rows added afterwards are not
        /// in it.
        /// </summary>
        internal static object SelectAllRows(object table)
        {
            return ((DataTable)table).Select();
        }

        /// <summary>
        /// The DataRow string indexer throws ArgumentException for an unknown column name. An empty
        /// database value comes back as DBNull, not null.
        /// </summary>
        internal static object GetRowValue(object row, object columnName)
        {
            return ((DataRow)row)[(string)columnName];
        }

        internal static object ToStringValue(object value)
        {
            return TypeConvert.ToString(value);
        }

        internal static int ToIntValue(object value)
        {
            return TypeConvert.ToInt(value);
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static void SetRowValue(object row, object columnName, object value)
        {
            ((DataRow)row)[(string)columnName] = value;
        }

        internal static void FillChapterListPanel(object chapterList, object table)
        {
            ((ChapterListPanel)chapterList).FillChapterList((DataTable)table);
        }

        internal static int GetChapterListCount(object chapterList)
        {
            return ((ChapterListPanel)chapterList).Count;
        }

        /// <summary>
        /// Any range check on the index is left to ChapterListPanel; nothing is validated here.
        /// </summary>
        internal static void SetChapterListSelectedIndex(object chapterList, int value)
        {
            ((ChapterListPanel)chapterList).SelectedIndex = value;
        }

        internal static object GetGridDataSource(object grid)
        {
            return ((DataGridView)grid).DataSource;
        }

        /// <summary>
        /// Clear removes every row but keeps the columns and primary key, so a grid bound to the
        /// table shows it empty.
        /// </summary>
        internal static void ClearTable(object table)
        {
            ((DataTable)table).Clear();
        }

        internal static int GetSelectedChapterId(object chapterList)
        {
            return ((ChapterListPanel)chapterList).SelectedChapterId;
        }

        /// <summary>
        /// Goes through MyProgressBar.SetValue rather than a Value property.
        /// </summary>
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((MyProgressBar)progressBar).SetValue(value);
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// The key is typed object, so this binds to the single-value Find(object) overload. It
        /// returns null when no row matches.
        /// </summary>
        internal static object FindRow(object rows, object key)
        {
            return ((DataRowCollection)rows).Find(key);
        }

        internal static object LoadCourseChapterLearningProcess(object courseHelper, int userId, int courseId, object text, int courseType, bool flag)
        {
            return ((CourseHelper)courseHelper).LoadCourseChapterLearningProcess(userId, courseId, (string)text, courseType, flag);
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from a column header, so check it before passing it
        /// to GetGridCell.
        /// </summary>
        internal static int GetCellEventRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// The grid indexer takes a column name and a row index. An index outside the rows throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetGridCell(object grid, object columnName, int rowIndex)
        {
            return ((DataGridView)grid)[(string)columnName, rowIndex];
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static bool ToBoolValue(object value)
        {
            return TypeConvert.ToBool(value);
        }

        /// <summary>
        /// ShowDialog blocks until the form closes. A modal form is hidden rather than disposed on
        /// close, so DisposeObject is still needed afterwards.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static object GetCourseName(object courseHelper, int courseId)
        {
            return ((CourseHelper)courseHelper).GetCourseName(courseId);
        }

        /// <summary>
        /// Lets callers avoid touching a control that has already been disposed, since most member
        /// access on one throws ObjectDisposedException.
        /// </summary>
        internal static bool IsControlDisposed(object control)
        {
            return ((Control)control).IsDisposed;
        }

        internal static int GetRegisterCourseType(object registerForm)
        {
            return ((TALVITOR.ExamClient.SerialCode.frmRegister)registerForm).CourseType;
        }

        internal static bool CreateWaitDialog(object text)
        {
            return AppFun.CreateWaitDialog((string)text);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void ShowAppErrorMessage(object text, object caption)
        {
            AppFun.ShowErrorMessage((string)text, (string)caption);
        }

        internal static void StopAppWaitDialog()
        {
            AppFun.StopWaitDialog();
        }

        /// <summary>
        /// LastIndexOf returns -1 when the character is absent. For "abc.txt" and '.', it gives 3,
        /// and GetSubstring(text, 0, 3) then gives "abc". A -1 passed as length throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex plus length runs past the end of the
        /// string.
        /// </summary>
        internal static object GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        internal static int GetCreatedPaperId(object paperForm)
        {
            return ((TALVITOR.ExamClient.Paper.frmCreateChapterPaper)paperForm).PaperId;
        }

        /// <summary>
        /// Point and Size are structs, so what comes back is a copy. Change the copy and write it
        /// back with SetControlLocation or SetControlSize.
        /// </summary>
        internal static Point GetControlLocation(object control)
        {
            return ((Control)control).Location;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static Size GetControlSize(object control)
        {
            return ((Control)control).Size;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Moves the control to the top of its parent's z-order, so it draws over overlapping
        /// siblings.
        /// </summary>
        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static int GetTestPanelCourseId(object panel)
        {
            return ((TestPanel)panel).CourseId;
        }

        internal static int GetTestPanelCourseType(object panel)
        {
            return ((TestPanel)panel).CourseType;
        }

        internal static void LoadTestPanelChapter(object panel, int courseId, int courseType, bool loadSubjectAfterLoad)
        {
            ((TestPanel)panel).LoadChapter(courseId, courseType, loadSubjectAfterLoad);
        }

        internal static void LoadTestPanelHistory(object panel, int chapterid, int subjectid, bool checkForExamMode)
        {
            ((TestPanel)panel).LoadTestHistory(chapterid, subjectid, checkForExamMode);
        }

        internal static int GetSearchSubjectId(object searchForm)
        {
            return ((TALVITOR.ExamClient.Subject.frmSearchSubject)searchForm).SelectSubjectId;
        }

        internal static int GetSearchChapterId(object searchForm)
        {
            return ((TALVITOR.ExamClient.Subject.frmSearchSubject)searchForm).SelectChapterId;
        }

        /// <summary>
        /// Returns the DialogResult of the message box unchanged for the caller to compare.
        /// </summary>
        internal static DialogResult ShowAppQuestionMessage(object text, object caption)
        {
            return AppFun.ShowQuestionMessage((string)text, (string)caption);
        }

        /// <summary>
        /// The int from frmMain is returned unchanged; the main form instance comes from the
        /// caller.
        /// </summary>
        internal static int DownloadCourseChapterAndSubject(object mainForm, int courseId, int courseType, bool rebuild, bool runningInThread)
        {
            return ((frmMain)mainForm).DownloadCourseChapterAndSubject(courseId, courseType, rebuild, runningInThread);
        }

        internal static void InitDownloadHost(object mainForm)
        {
            ((frmMain)mainForm).InitDownloadHost();
        }

        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        /// <summary>
        /// Returns the project's generated static ResourceManager, meant to be passed to
        /// GetResourceObject.
        /// </summary>
        internal static object GetResourceManager()
        {
            return TALVITOR.ExamClient.Properties.Resources.ResourceManager;
        }

        /// <summary>
        /// GetObject returns null for an unknown name, and SetLabelImage would then clear the
        /// label's image.
        /// </summary>
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static object GetLabelValues(object label)
        {
            return ((KryptonLabel)label).Values;
        }

        internal static void SetLabelImage(object labelValues, object image)
        {
            ((LabelValues)labelValues).Image = (Image)image;
        }

        /// <summary>
        /// CurrentRow is null when the grid has no current cell, and GetBandIndex would then throw
        /// NullReferenceException.
        /// </summary>
        internal static object GetGridCurrentRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this returns the index of
        /// either.
        /// </summary>
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        internal static object GetGridRow(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// Returns the style object itself, so the style setters below change the band's look
        /// directly.
        /// </summary>
        internal static object GetBandDefaultCellStyle(object band)
        {
            return ((DataGridViewBand)band).DefaultCellStyle;
        }

        /// <summary>
        /// Alpha is fixed at 255, and each part must be 0 to 255 or ArgumentException is thrown;
        /// (255, 0, 0) gives opaque red.
        /// </summary>
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetCellStyleBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetCellStyleForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        /// <summary>
        /// Disposes through IDisposable; an object without that interface fails the cast.
        /// </summary>
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Calls the protected Dispose(bool), which is reachable because this helper sits inside
        /// MyCenterPanel.
        /// </summary>
        internal static void DisposeContainer(object container, bool disposing)
        {
            ((MyCenterPanel)container).Dispose(disposing);
        }

        /// <summary>
        /// Turns a RuntimeTypeHandle, such as one taken from typeof, into its Type.
        /// </summary>
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// BeginInit defers the object's initialization until EndInit is called on the same object.
        /// </summary>
        internal static void BeginInitObject(object value)
        {
            ((ISupportInitialize)value).BeginInit();
        }

        /// <summary>
        /// SuspendLayout defers layout until ResumeLayout, and suspensions nest, so each one needs
        /// a matching resume.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same body as SuspendControlLayout.
        /// </summary>
        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Docked siblings are laid out in reverse z-order, so the order of adding and any
        /// BringToFront call affect the result.
        /// </summary>
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static object GetPanelStateCommon(object panel)
        {
            return ((KryptonPanel)panel).StateCommon;
        }

        internal static void SetBackColor1(object paletteBack, Color color)
        {
            ((PaletteBack)paletteBack).Color1 = color;
        }

        internal static void SetBackColor2(object paletteBack, Color color)
        {
            ((PaletteBack)paletteBack).Color2 = color;
        }

        /// <summary>
        /// ColorStyle decides how Color1 and Color2 are combined for the panel background.
        /// </summary>
        internal static void SetBackColorStyle(object paletteBack, PaletteColorStyle style)
        {
            ((PaletteBack)paletteBack).ColorStyle = style;
        }

        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it to this collection.
        /// </summary>
        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetGridAllowAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetGridAllowDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetGridAllowResizeColumns(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeColumns = value;
        }

        internal static void SetGridAllowResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static Color GetLightSkyBlueColor()
        {
            return Color.LightSkyBlue;
        }

        /// <summary>
        /// Selection colors replace BackColor and ForeColor only while a cell is selected.
        /// </summary>
        internal static void SetCellStyleSelectionBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = color;
        }

        internal static void SetCellStyleSelectionForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionForeColor = color;
        }

        /// <summary>
        /// The alternating style applies to odd-index rows (1, 3, 5…), over the grid's default
        /// style.
        /// </summary>
        internal static void SetGridAlternatingRowsStyle(object grid, object style)
        {
            ((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        internal static void SetGridColumnHeadersHeight(object grid, int height)
        {
            ((DataGridView)grid).ColumnHeadersHeight = height;
        }
    }
}

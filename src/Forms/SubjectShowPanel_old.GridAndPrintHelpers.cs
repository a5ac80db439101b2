/*
 * Thin static adapters that take their targets as object, cast each one to a concrete WinForms,
 * Krypton, ADO.NET, StringBuilder or WebBrowser type, and then read a property, write a property,
 * attach a handler or forward a call. They cover grid setup and styling, column definitions and
 * data binding, DataTable row access, and writing an HTML page to a file and printing it through a
 * browser control. No helper keeps state, so every value moves through arguments and return
 * values. Several getters return objects that are meant to be passed to other helpers here, so
 * callers chain them, for example state, then data cell, then content, then a setter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CL.Entity;
using ComponentFactory.Krypton.Toolkit;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel_old : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every helper here does a direct cast. A non-null argument of another type throws
        /// InvalidCastException, and a null target passes the cast but then throws
        /// NullReferenceException when the member is accessed.
        /// </summary>
        internal static void SetColumnHeadersHeight(object grid, int height)
        {
            ((DataGridView)grid).ColumnHeadersHeight = height;
        }

        internal static void SetColumnHeadersVisible(object grid, bool visible)
        {
            ((DataGridView)grid).ColumnHeadersVisible = visible;
        }

        internal static void SetMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetGridReadOnly(object grid, bool readOnly)
        {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        internal static void SetRowHeadersVisible(object grid, bool visible)
        {
            ((DataGridView)grid).RowHeadersVisible = visible;
        }

        internal static void SetRowHeadersWidthSizeMode(object grid, DataGridViewRowHeadersWidthSizeMode mode)
        {
            ((DataGridView)grid).RowHeadersWidthSizeMode = mode;
        }

        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment)
        {
            ((DataGridViewCellStyle)style).Alignment = alignment;
        }

        internal static void SetCellStyleForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static void SetCellStyleWrapMode(object style, DataGridViewTriState wrapMode)
        {
            ((DataGridViewCellStyle)style).WrapMode = wrapMode;
        }

        internal static void SetRowsDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).RowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        /// <summary>
        /// Rows added after a change to this template take its settings. For example,
        /// SetRowHeight(GetRowTemplate(grid), 30) makes later rows 30 pixels high, and rows already
        /// in the grid keep their height.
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

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        /// <summary>
        /// The palette chain for this state is GetStateCommon, then GetCommonDataCell, then
        /// GetRedirectContent, then the SetContent padding and alignment setters. Each cast expects
        /// the type that the previous getter in the chain returns.
        /// </summary>
        internal static object GetStateCommon(object grid)
        {
            return ((KryptonDataGridView)grid).StateCommon;
        }

        internal static object GetBackground(object palette)
        {
            return ((PaletteDataGridViewRedirect)palette).Background;
        }

        internal static void SetBackStyle(object palette, PaletteBackStyle style)
        {
            ((PaletteDataGridViewRedirect)palette).BackStyle = style;
        }

        internal static object GetCommonDataCell(object palette)
        {
            return ((PaletteDataGridViewRedirect)palette).DataCell;
        }

        internal static object GetRedirectContent(object palette)
        {
            return ((PaletteDataGridViewTripleRedirect)palette).Content;
        }

        internal static void SetContentPadding(object content, Padding padding)
        {
            ((PaletteDataGridViewContentCommon)content).Padding = padding;
        }

        internal static void SetContentTextH(object content, PaletteRelativeAlign align)
        {
            ((PaletteDataGridViewContentCommon)content).TextH = align;
        }

        internal static void SetContentTextV(object content, PaletteRelativeAlign align)
        {
            ((PaletteDataGridViewContentCommon)content).TextV = align;
        }

        /// <summary>
        /// The per-state chain is GetStateNormal or GetStateSelected, then GetCellsDataCell, then
        /// GetStatesContent or GetStatesBack. Its content object is of a different class from the
        /// common chain's content, so SetContentColor1 works only on this chain.
        /// </summary>
        internal static object GetStateNormal(object grid)
        {
            return ((KryptonDataGridView)grid).StateNormal;
        }

        internal static object GetCellsDataCell(object cells)
        {
            return ((PaletteDataGridViewCells)cells).DataCell;
        }

        internal static object GetStatesContent(object states)
        {
            return ((PaletteDataGridViewTripleStates)states).Content;
        }

        internal static void SetContentColor1(object content, Color color)
        {
            ((PaletteDataGridViewContentStates)content).Color1 = color;
        }

        internal static object GetStateSelected(object grid)
        {
            return ((KryptonDataGridView)grid).StateSelected;
        }

        internal static object GetStatesBack(object states)
        {
            return ((PaletteDataGridViewTripleStates)states).Back;
        }

        /// <summary>
        /// The handler object must already be an EventHandler delegate. Events accumulate
        /// subscriptions, so calling this twice with the same handler makes it run twice on each
        /// resize.
        /// </summary>
        internal static void AddResizeHandler(object control, object handler)
        {
            ((Control)control).Resize += (EventHandler)handler;
        }

        internal static void AddCurrentCellChangedHandler(object grid, object handler)
        {
            ((DataGridView)grid).CurrentCellChanged += (EventHandler)handler;
        }

        /// <summary>
        /// CellLeave needs a DataGridViewCellEventHandler, unlike the two plain EventHandler
        /// subscriptions above.
        /// </summary>
        internal static void AddCellLeaveHandler(object grid, object handler)
        {
            ((DataGridView)grid).CellLeave += (DataGridViewCellEventHandler)handler;
        }

        /// <summary>
        /// RowIndex is -1 for a column header cell, and ColumnIndex in the next helper is -1 for a
        /// row header cell, so callers should check both before indexing rows or columns.
        /// </summary>
        internal static int GetCellRowIndex(object cell)
        {
            return ((DataGridViewCell)cell).RowIndex;
        }

        internal static int GetCellColumnIndex(object cell)
        {
            return ((DataGridViewCell)cell).ColumnIndex;
        }

        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        internal static object GetColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static int GetRowHeight(object row)
        {
            return ((DataGridViewRow)row).Height;
        }

        internal static object GetRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// This expects the grid's DataGridViewRowCollection from GetRows. The next two helpers
        /// work on a DataTable's DataRowCollection instead, which is a different type, so GetRows
        /// output cannot go to GetDataRow.
        /// </summary>
        internal static int GetRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static object GetDataRow(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }

        /// <summary>
        /// The value comes by column ordinal. Database nulls come back as DBNull.Value rather than
        /// null, an index out of range throws, and reading a deleted row throws.
        /// </summary>
        internal static object GetDataRowItem(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        /// <summary>
        /// Only MarshalByValueComponent instances such as DataTable, DataSet or DataView pass this
        /// cast. A control or other Component fails it.
        /// </summary>
        internal static void DisposeComponent(object component)
        {
            ((MarshalByValueComponent)component).Dispose();
        }

        internal static void ClearColumns(object columns)
        {
            ((DataGridViewColumnCollection)columns).Clear();
        }

        internal static void SetActiveLinkColor(object column, Color color)
        {
            ((DataGridViewLinkColumn)column).ActiveLinkColor = color;
        }

        /// <summary>
        /// A null name object casts to a null string, while any non-string object throws.
        /// SetHeaderText and SetColumnName handle their text the same way.
        /// </summary>
        internal static void SetDataPropertyName(object column, object name)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)name;
        }

        internal static void SetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        internal static void SetLinkBehavior(object column, LinkBehavior behavior)
        {
            ((DataGridViewLinkColumn)column).LinkBehavior = behavior;
        }

        internal static void SetColumnLinkColor(object column, Color color)
        {
            ((DataGridViewLinkColumn)column).LinkColor = color;
        }

        internal static void SetMinimumWidth(object column, int width)
        {
            ((DataGridViewColumn)column).MinimumWidth = width;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this helper and the next one
        /// accept either.
        /// </summary>
        internal static void SetBandReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        internal static void SetBandResizable(object band, DataGridViewTriState resizable)
        {
            ((DataGridViewBand)band).Resizable = resizable;
        }

        internal static void SetTrackVisitedState(object column, bool track)
        {
            ((DataGridViewLinkColumn)column).TrackVisitedState = track;
        }

        internal static void SetDataRowItem(object row, int index, object value)
        {
            ((DataRow)row)[index] = value;
        }

        /// <summary>
        /// ToArray copies the list into a new array, and that array is the form AddColumnRange
        /// needs. Later changes to the list do not affect columns that have already been added.
        /// </summary>
        internal static object ColumnListToArray(object columns)
        {
            return ((List<DataGridViewColumn>)columns).ToArray();
        }

        internal static void AddColumnRange(object columns, object range)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])range);
        }

        internal static void SetDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// Together with GetChangedRow, this unpacks a DataTable row-change event into its action
        /// (such as Add, Change or Delete) and the affected DataRow.
        /// </summary>
        internal static DataRowAction GetRowChangeAction(object args)
        {
            return ((DataRowChangeEventArgs)args).Action;
        }

        internal static object GetChangedRow(object args)
        {
            return ((DataRowChangeEventArgs)args).Row;
        }

        internal static object GetRowFilter(object view)
        {
            return ((DataView)view).RowFilter;
        }

        internal static object GetCellStyle(object cell)
        {
            return ((DataGridViewCell)cell).Style;
        }

        internal static void SetCellStyleBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        internal static void SetCellStyleSelectionBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).SelectionBackColor = color;
        }

        /// <summary>
        /// These set colours on one link cell only, which overrides the column-wide colours set by
        /// SetColumnLinkColor and SetActiveLinkColor for that cell.
        /// </summary>
        internal static void SetCellVisitedLinkColor(object cell, Color color)
        {
            ((DataGridViewLinkCell)cell).VisitedLinkColor = color;
        }

        internal static void SetCellLinkColor(object cell, Color color)
        {
            ((DataGridViewLinkCell)cell).LinkColor = color;
        }

        /// <summary>
        /// StringBuilder.AppendLine returns the same builder instance, so the result can be used
        /// for further appends.
        /// </summary>
        internal static object AppendLine(object builder, object text)
        {
            return ((StringBuilder)builder).AppendLine((string)text);
        }

        /// <summary>
        /// This forwards to the item's own HTML renderer with the shared builder and returns the
        /// integer that the renderer gives back unchanged.
        /// </summary>
        internal static int RenderItemToPrintHtml(object item, object builder)
        {
            return ((SubjectShowItem)item).RenderSubjectToPrintHTML((StringBuilder)builder);
        }

        internal static object GetFullFileName(object fileName)
        {
            return FileHelper.GetFullFileName((string)fileName);
        }

        /// <summary>
        /// Encoding.UTF8 is the shared UTF-8 instance, passed as object so it can go straight to
        /// WriteStringToFile.
        /// </summary>
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }

        internal static void WriteStringToFile(object path, object content, bool append, object encoding)
        {
            FileHelper.WriteStringToFile((string)path, (string)content, append, (Encoding)encoding);
        }

        /// <summary>
        /// Turning off drop, the context menu, shortcuts and script error dialogs keeps the
        /// embedded browser limited to the page the code navigates it to.
        /// </summary>
        internal static void SetAllowWebBrowserDrop(object browser, bool allow)
        {
            ((WebBrowser)browser).AllowWebBrowserDrop = allow;
        }

        internal static void SetContextMenuEnabled(object browser, bool enabled)
        {
            ((WebBrowser)browser).IsWebBrowserContextMenuEnabled = enabled;
        }

        internal static void SetScriptErrorsSuppressed(object browser, bool suppressed)
        {
            ((WebBrowser)browser).ScriptErrorsSuppressed = suppressed;
        }

        internal static void SetShortcutsEnabled(object browser, bool enabled)
        {
            ((WebBrowser)browser).WebBrowserShortcutsEnabled = enabled;
        }

        internal static Size GetControlSize(object control)
        {
            return ((Control)control).Size;
        }

        internal static void SendControlToBack(object control)
        {
            ((Control)control).SendToBack();
        }

        /// <summary>
        /// Navigate returns before the page has loaded. GetReadyState reports
        /// WebBrowserReadyState.Complete only after loading ends, so printing should wait for that
        /// state.
        /// </summary>
        internal static void NavigateBrowser(object browser, object url)
        {
            ((WebBrowser)browser).Navigate((string)url);
        }

        internal static WebBrowserReadyState GetReadyState(object browser)
        {
            return ((WebBrowser)browser).ReadyState;
        }

        /// <summary>
        /// The title string is passed on unchanged to the browser subclass's print dialog.
        /// </summary>
        internal static void ShowPrintDialog(object browser, object title)
        {
            ((MyBrowser)browser).ShowPrintDialog((string)title);
        }

        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path, and
        /// also when the caller cannot read the location.
        /// </summary>
        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// File.Delete does not throw when the file is already missing, but it does throw when the
        /// directory does not exist or the file is in use.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }
    }
}

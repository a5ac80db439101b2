/*
 * Static helpers that take object-typed arguments and cast them to concrete types (string,
 * Encoding, Image, Control, WebBrowser, MyBrowser) before forwarding to file operations, an
 * embedded resource, and browser settings and navigation. A wrong runtime type makes the cast
 * throw InvalidCastException.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.Utility;
using System.IO;
using CL.BLLClient;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowPanel : UserControl
    {
        internal static bool ExistsFile(object path)
        {
            return FileHelper.ExistsFile((string)path);
        }

        internal static void DeleteFile(object path)
        {
            // File.Delete does not throw when the file is already absent, so callers need not
            // check ExistsFile first.
            File.Delete((string)path);
        }

        internal static object GetUtf8Encoding()
        {
            // Returned as object so it can be handed straight back to WriteStringToFile, which
            // casts it to Encoding.
            return Encoding.UTF8;
        }

        internal static void WriteStringToFile(object path, object content, bool append, object encoding)
        {
            FileHelper.WriteStringToFile((string)path, (string)content, append, (Encoding)encoding);
        }

        internal static object GetSubjectBackground()
        {
            return TALVITOR.ExamClient.Properties.Resources.bg_subject;
        }

        internal static void SaveImage(object image, object path)
        {
            ((Image)image).Save((string)path);
        }

        internal static void SetAllowWebBrowserDrop(object browser, bool value)
        {
            ((WebBrowser)browser).AllowWebBrowserDrop = value;
        }

        internal static void SetContextMenuEnabled(object browser, bool value)
        {
            ((WebBrowser)browser).IsWebBrowserContextMenuEnabled = value;
        }

        internal static void SetScriptErrorsSuppressed(object browser, bool value)
        {
            ((WebBrowser)browser).ScriptErrorsSuppressed = value;
        }

        internal static void SetShortcutsEnabled(object browser, bool value)
        {
            ((WebBrowser)browser).WebBrowserShortcutsEnabled = value;
        }

        internal static Size GetControlSize(object control)
        {
            // Size is a struct, so this returns a copy, and changing it does not resize the
            // control.
            return ((Control)control).Size;
        }

        internal static void SendControlToBack(object control)
        {
            ((Control)control).SendToBack();
        }

        internal static void NavigateBrowser(object browser, object url)
        {
            ((WebBrowser)browser).Navigate((string)url);
        }

        internal static WebBrowserReadyState GetReadyState(object browser)
        {
            // Navigate runs asynchronously, so callers can poll this until it reports Complete
            // after NavigateBrowser.
            return ((WebBrowser)browser).ReadyState;
        }

        /// <summary>
        /// Casts to MyBrowser, not WebBrowser, so passing a plain WebBrowser throws
        /// InvalidCastException.
        /// </summary>
        internal static void ShowPrintDialog(object browser, object title)
        {
            ((MyBrowser)browser).ShowPrintDialog((string)title);
        }
    }
}

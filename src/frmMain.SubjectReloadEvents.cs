/*
 * Nests an EventArgs subclass inside the main form whose only data is one integer subject id.
 */
using System;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 程序的主窗体，它主要用于加载试题
    /// </summary>
    public partial class frmMain : BaseMainForm
    {
        #region "事件"
        /// <summary>
        /// 重新加载试题列表的事件
        /// </summary>
        public class SubjectReloadEvents : EventArgs
        {
            /// <summary>
            /// A public writable field, so any handler can change the id after construction.
            /// </summary>
            public int SubjectId;
            public SubjectReloadEvents(int subjectid)
            {
                // The id is stored unchecked, so zero or negative values pass through as given.
                this.SubjectId = subjectid;
            }
        }
        #endregion
    }
}

using System.Threading;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// State shared by the workers that download the full subject info: worker i fills rows
        /// i, i + MaxThread, ... of tblSubjectFullInfo (iBlock rows) and then sets autoEvents[i].
        /// </summary>
        private class WorkerThreadState
        {
            private int _exceptionCount;

            public AutoResetEvent[] autoEvents { get; set; }

            public int iCount { get; set; }

            public int iBlock { get; set; }

            public int exceptionCount
            {
                get { return _exceptionCount; }
            }

            /// <summary>
            /// The state is a boxed worker index. The main window is Program.frmm.
            /// </summary>
            public void MyWorkerThread(object state)
            {
                int index = (int)state;
                try
                {
                    frmMain frm = (frmMain)Program.frmm;
                    frm.OnDownloadSubjectFullInfo(autoEvents, frm.tblSubjectFullInfo, frm._curCourseId, iBlock, index);
                }
                catch
                {
                    Interlocked.Increment(ref _exceptionCount);
                    autoEvents[index].Set();
                }
            }
        }
    }
}

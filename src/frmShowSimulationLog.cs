using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 显示一条学员模拟考试动态（log 为消息栏中的文字，含 &lt;br/&gt;）
    /// </summary>
    public partial class frmShowSimulationLog : BaseDialogForm
    {
        public frmShowSimulationLog(int qid, string log)
        {
            InitializeComponent();
            lblLog.Values.Text = log.Replace("<br/>", "\r\n");
        }
    }
}

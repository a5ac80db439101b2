using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SimulationListPanel : UserControl
    {
    }
}

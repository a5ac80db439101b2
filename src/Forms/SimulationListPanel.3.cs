using System.Windows.Forms;
using TALVITOR.ComponentUtility;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SimulationListPanel : UserControl
    {
    }
}

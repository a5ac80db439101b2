/*
 * Shows the product name and version that Application reads from the assembly attributes; btnClose
 * closes the dialog with OK.
 */
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class frmAbout : BaseDialogForm
    {
        public frmAbout()
        {
            InitializeComponent();
            lblProduct.Values.Text = Application.ProductName;
            lblVersion.Values.Text = "版本：" + Application.ProductVersion;
        }
    }
}

using System;
using System.Windows.Forms;

namespace TALVITOR.ExamClient
{
    /// <summary>
    /// 启动画面，主窗体创建完成后由 Program 关闭
    /// </summary>
    public partial class frmLogo : Form
    {
        public frmLogo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Program builds the main window right after Show without pumping messages, so the
        /// splash paints itself at once.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                Refresh();
        }
    }
}

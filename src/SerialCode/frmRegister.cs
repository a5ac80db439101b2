/*
 * Checks the entered code, the machine id and the online state in that order, then asks
 * SerialCodeHelper to register the course with that code and machine id. Each failed check shows a
 * message and leaves the dialog open for another try. Only a positive server result is stored in
 * CourseType and closes the dialog with OK, so callers should read CourseType only after
 * ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.SerialCode
{
    /// <summary>
    /// 课程注册：把注册码和本机机器码提交给授权服务器校验。只有服务器确认注册（返回值大于 0）时
    /// 才返回 OK，CourseType 为服务器给出的注册类型。
    /// </summary>
    public partial class frmRegister : BaseDialogForm
    {
        private int _courseId;

        public frmRegister(int courseId, string courseName)
        {
            InitializeComponent();
            _courseId = courseId;
            lblCourseName.Values.Text = courseName;
            // If no machine id is available, this box stays empty and btnEnter_Click refuses to
            // register.
            txtMachineId.Text = Convert.ToString(Program.MachineId);
        }

        /// <summary>
        /// 注册后的课程类型（注册状态），未注册为 0
        /// </summary>
        public int CourseType { get; private set; }

        public int selectedcourseType
        {
            get { return CourseType; }
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Trimming makes whitespace-only input count as empty.
            string serialCode = txtSerialCode.Text.Trim();
            if (txtMachineId.Text.Length == 0)
            {
                AppFun.ShowErrorMessage("读取不到硬盘序列号，无法注册！", Text);
                return;
            }
            if (serialCode.Length == 0)
            {
                AppFun.ShowErrorMessage("请输入注册码！", Text);
                txtSerialCode.Focus();
                return;
            }
            if (!Program.IsOnline)
            {
                AppFun.ShowErrorMessage("网络离线状态下无法注册！", Text);
                return;
            }
            try
            {
                int registed = new SerialCodeHelper().RegisterSerialCode(_courseId, serialCode, txtMachineId.Text);
                // A result of zero or less means refusal: CourseType keeps its old value, 0 by
                // default, and the dialog stays open.
                if (registed <= 0)
                {
                    AppFun.ShowErrorMessage("注册码无效，注册失败！", Text);
                    return;
                }
                CourseType = registed;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from the call is shown and DialogResult is left unchanged, so the
                // user can retry.
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}

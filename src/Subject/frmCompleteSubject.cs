/*
 * Shows the table passed in and a summary line with the total row count. When a UserAnswer column
 * exists, it also counts unanswered rows. The confirm flag switches between ask-to-finish and
 * close-only modes.
 */
using System.Data;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// “我做完了”：列出调用方给出的题目表（未答题数取自 UserAnswer 列）。
    /// confirm 为 true 时询问是否交卷：确定 = OK（显示答案），返回 = Cancel；否则只能关闭。
    /// </summary>
    public partial class frmCompleteSubject : BaseDialogForm
    {
        public frmCompleteSubject(DataTable dt, bool confirm)
        {
            InitializeComponent();
            grid.DataSource = dt;
            // A null table gives "共0题" and no unanswered part.
            int count = dt == null ? 0 : dt.Rows.Count;
            string info = "共" + count.ToString() + "题";
            if (dt != null && dt.Columns.Contains("UserAnswer"))
            {
                int undone = 0;
                foreach (DataRow row in dt.Rows)
                {
                    // Convert.ToString turns DBNull into an empty string, so null answers count as
                    // unanswered.
                    if (System.Convert.ToString(row["UserAnswer"]).Length == 0)
                        undone++;
                }
                info += "，未答" + undone.ToString() + "题";
            }
            lblInfo.Values.Text = confirm ? info + "。确定要完成本次练习吗？" : info;
            // btnEnter returns OK in both modes, so callers must interpret OK together with
            // confirm.
            btnClose.Visible = confirm;
            btnEnter.Values.Text = confirm ? "确定" : "关闭";
        }
    }
}

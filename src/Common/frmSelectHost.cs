/*
 * Lets the user choose the download host. The combo starts with the automatic entry, then every
 * host row from dalSet.SeachNetHost. If dalSet.GetHost reports a saved host, that host and its
 * port are shown instead. Picking a listed host fills its port from tblHost. On OK the choice is
 * written with dalSet.SetHost, and the automatic entry or an empty box is written as four empty
 * values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Common
{
    /// <summary>
    /// 选择下载服务器。选定的主机保存后优先使用；选“自动选择”则清除保存的主机，由程序测速选择。
    /// The connection itself is tested by the caller (frmMain.InitDownloadHost) after OK.
    /// </summary>
    public partial class frmSelectHost : BaseDialogForm
    {
        /// <summary>
        /// The trimmed combo text is compared with this in btnEnter_Click, so choosing it saves
        /// empty values rather than a host named like this.
        /// </summary>
        private const string AutoHost = "自动选择";
        private readonly CusSettingHelper dalSet = new CusSettingHelper();
        /// <summary>
        /// Filled once in the constructor and left null if that load throws; FindHost treats null
        /// as no match.
        /// </summary>
        private DataTable tblHost;

        public frmSelectHost()
        {
            InitializeComponent();
            cmbHost.Items.Add(AutoHost);
            cmbHost.Text = AutoHost;
            // Any failure while loading the list or the saved host is swallowed, so the dialog
            // still opens with at least the automatic entry selected.
            try
            {
                tblHost = dalSet.SeachNetHost();
                foreach (DataRow row in tblHost.Rows)
                {
                    cmbHost.Items.Add(row["host"].ToString());
                }
                string host = string.Empty, port = string.Empty, user = string.Empty, password = string.Empty;
                // GetHost fills the four values by reference; only when it returns true are the
                // saved host and port shown.
                if (dalSet.GetHost(ref host, ref port, ref user, ref password))
                {
                    cmbHost.Text = host;
                    txtPort.Text = port;
                }
            }
            catch
            {
            }
        }

        public DialogResult ShowModelDialog()
        {
            return ShowDialog();
        }

        /// <summary>
        /// Linear search by exact host text that returns the first matching row, or null when the
        /// table is null or nothing matches.
        /// </summary>
        private DataRow FindHost(string host)
        {
            if (tblHost != null)
            {
                foreach (DataRow row in tblHost.Rows)
                {
                    if (row["host"].ToString() == host)
                        return row;
                }
            }
            return null;
        }

        private void cmbHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow row = FindHost(cmbHost.Text);
            // The automatic entry, or any host not in tblHost, clears the port box.
            txtPort.Text = row == null ? string.Empty : row["port"].ToString();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            string host = cmbHost.Text.Trim();
            try
            {
                // An empty box is treated the same as the automatic entry.
                if (host.Length == 0 || host == AutoHost)
                {
                    dalSet.SetHost(string.Empty, string.Empty, string.Empty, string.Empty);
                }
                else
                {
                    // A host from the list keeps its own account; a typed host uses the default one.
                    DataRow row = FindHost(host);
                    dalSet.SetHost(host, txtPort.Text.Trim(), row == null ? string.Empty : row["dbuser"].ToString(), row == null ? string.Empty : row["dbpassword"].ToString());
                }
                // The result is set only after SetHost succeeds; on an exception the message is
                // shown and the dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                AppFun.ShowErrorMessage(ex.Message, Text);
            }
        }
    }
}

/*
 * Picks the remote database host used for downloads, restores a saved auto-login member, and
 * handles the main form's member, font, link, close and drag events. InitDownloadHost takes
 * default credentials, replaces them with remote settings when no user is given, and then prefers
 * a host saved in client settings. Without a saved host, it probes each searched host through
 * CheckHostSpeed and keeps the fastest reachable one. CheckHostSpeed registers the shared
 * SqlDBProvider for every probe, so InitDownloadHost must register the chosen host again at the
 * end. Window dragging uses bmousedown, which the picture's mouse-down and mouse-up handlers set
 * and clear.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;
using CL.BLLClient;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using TALVITOR.ExamClient.Common;
using TALVITOR.ExamClient.Member;
using TALVITOR.ExamClient.Subject;
using TALVITOR.ExamClient.Forms;
using System.Data;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        /// <summary>
        /// The parameters are fallback values, and any of them can be replaced below by remote
        /// settings, a saved host or the chosen host's row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitDownloadHost(int dbport, string dbuser, string dbpassword)
        {
            DBProviderEnum dbProviderType;
            String hostip, password;
            int method;
            String host1, port1, host2, user2;
            CusSettingHelper cushelper;
            DataTable dt;
            DataRow dr, row;
            int rowport, speed;
            String rowuser, rowpassword;
            int maxspeed;
            IEnumerator ie;

            // When offline, the method returns before touching the shared provider, so whatever
            // was registered before stays in place.
            if (!Program.IsOnline)
                return;

            dbProviderType = DBProviderEnum.ADO;
            hostip = string.Empty;

            // A null or empty user means no credentials were passed, so host, provider type, user,
            // password and port all come from the encrypted remote settings, and the passed port
            // is overwritten.
            if (string.IsNullOrEmpty(dbuser))
            {
                host1 = string.Empty;
                method = 0;
                PubConstant.GetRemoteEncryptSettings(out host1, out method);
                ServerParaHelper.GetDBConnectParas(host1, method, DatabaseType.Oracle, out hostip, out dbProviderType, out dbuser, out dbpassword, out dbport);
            }

            host2 = string.Empty;
            port1 = string.Empty;
            user2 = string.Empty;
            password = string.Empty;

            cushelper = new CusSettingHelper();
            // A host saved in client settings wins, and no probing happens; its port, user and
            // password go through port1, user2 and password, which are applied below.
            if (cushelper.GetHost(ref host2, ref port1, ref user2, ref password))
            {
                hostip = host2;
            }
            else
            {
                dt = cushelper.SeachNetHost();
                // If the search finds no rows, port1 and user2 stay empty, so the earlier port and
                // credentials are kept and hostip keeps its earlier value.
                if (dt.Rows.Count > 0)
                {
                    // The first row is the default; it is kept when it is the only row or when
                    // every probe fails.
                    dr = dt.Rows[0];

                    if (dt.Rows.Count > 1)
                    {
                        // A maxspeed of -1 means no reachable host yet, and a smaller elapsed
                        // value is faster. For example, probes of 50000, -1 and 30000 first pick
                        // row one, skip row two and then pick row three.
                        maxspeed = -1;
                        ie = dt.Rows.GetEnumerator();
                        while (ie.MoveNext())
                        {
                            row = ie.Current as DataRow;
                            // A port that does not parse to a positive number falls back to the
                            // current dbport.
                            if (MathEx.ParseInt(row["port"]) > 0)
                                rowport = MathEx.ParseInt(row["port"]);
                            else
                                rowport = dbport;

                            if (String.IsNullOrEmpty(row["dbuser"].ToString()))
                                rowuser = dbuser;
                            else
                                rowuser = row["dbuser"].ToString();

                            // The password is chosen by whether the user column is empty, so a
                            // row's password is used only together with its own user.
                            if (String.IsNullOrEmpty(row["dbuser"].ToString()))
                                rowpassword = dbpassword;
                            else
                                rowpassword = row["dbpassword"].ToString();
                            // Each probe re-registers the shared provider with this row's values.
                            speed = this.CheckHostSpeed(row["host"].ToString(), rowport, rowuser, rowpassword);
                            if (speed < 0)
                                continue;

                            if (maxspeed == -1 || speed < maxspeed)
                            {
                                dr = row;
                                maxspeed = speed;
                            }
                        }
                    }

                    // dr is now either the first row or the fastest reachable row, and its host,
                    // port and credentials are resolved with the same fallbacks as in the probe
                    // loop.
                    hostip = dr["host"].ToString();

                    if (MathEx.ParseInt(dr["port"]) > 0)
                        port1 = MathEx.ParseInt(dr["port"]).ToString();
                    else
                        port1 = dbport.ToString();

                    if (String.IsNullOrEmpty(dr["dbuser"].ToString()))
                        user2 = dbuser;
                    else
                        user2 = dr["dbuser"].ToString();

                    if (String.IsNullOrEmpty(dr["dbuser"].ToString()))
                        password = dbpassword;
                    else
                        password = dr["dbpassword"].ToString();
                }
            }

            // port1 is empty only when no host row or saved host supplied one, and then dbport is
            // kept.
            if (!String.IsNullOrEmpty(port1))
                dbport = MathEx.ParseInt(port1);

            // User and password are replaced together, and only when the chosen source supplied a
            // user.
            if (!String.IsNullOrEmpty(user2))
            {
                dbuser = user2;
                dbpassword = password;
            }

            // This registration must come last because every CheckHostSpeed call left the provider
            // pointing at the last probed host.
            SqlDBProvider.SharedObject(DatabaseType.SQLite, dbProviderType, PubConstant.DEFAULT_SQLITE_FILENAME, hostip, dbport, dbuser, dbpassword);
        }

        /// <summary>
        /// 检测下载服务器的访问速度，返回耗时（Ticks），失败返回-1
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int CheckHostSpeed(String hostip, int dbport, String dbuser, String dbpassword)
        {
            SQLDBManager db;
            DateTime t1, t2;
            long m1, m2;

            // The candidate is registered with the ADO provider type, whatever type
            // InitDownloadHost resolved, and the connection string is built from that
            // registration.
            SqlDBProvider.SharedObject(DatabaseType.SQLite, DBProviderEnum.ADO, PubConstant.DEFAULT_SQLITE_FILENAME, hostip, dbport, dbuser, dbpassword);
            db = new SQLDBManager(SqlDBProvider.GetConnectionString(DatabaseType.SQLite) + PubConstant.DEFAULT_SQLITE_FILENAME, DBProviderEnum.ADO);
            t1 = DateTime.Now;
            m1 = t1.Ticks;

            // A failing TestConnection returns -1, which the caller skips. On success, the
            // difference in ticks is cast to int; one tick is 100 ns, so a one-second connect
            // gives 10000000.
            try
            {
                db.TestConnection();
                t2 = DateTime.Now;
                m2 = t2.Ticks;
                db.ClearConnection();
                db = null;
                return (int)(m2 - m1);
            }
            catch
            {
                return -1;
            }
        }


        /// <summary>
        /// Host setup is run again only after the selection dialog returns OK, and any error from
        /// either step is ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lnkChangeHost_LinkClicked(object sender, EventArgs e)
        {
            frmSelectHost frm;

            try
            {
                frm = new TALVITOR.ExamClient.Common.frmSelectHost();
                if (frm.ShowDialog() == DialogResult.OK)
                    this.InitDownloadHost();
            }
            catch
            {
            }

        }

        /// <summary>
        /// 修改科目字体
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSubjectFont()
        {
            frmSetSubjectFont frm;
            try
            {
                frm = new TALVITOR.ExamClient.Subject.frmSetSubjectFont();
                // If the font form is already disposed after construction, nothing is shown.
                if (frm.IsDisposed)
                    return;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Each panel is refreshed only if it exists, so a new font setting reaches
                    // only the views that have been created.
                    if (this.panTest != null)
                        this.panTest.SubjectShowPanel.RefreshSubjectFont();
                    if (this.panWrongList != null)
                        this.panWrongList.SetSuggestFont();
                    if (this.panCollectList != null)
                        this.panCollectList.SetSuggestFont();
                    if (this.panRemember != null)
                        this.panRemember.SetSuggestFont();

                    this.Refresh();
                }
            }
            catch
            {
            }


        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoLoginMember()
        {
            CusSettingHelper helper;

            // A null display name resets the id, code and name to an empty login, and this happens
            // even when offline.
            if (LoginInformation.LoginUserShowName == null)
            {
                LoginInformation.LoginUserId = 0;
                LoginInformation.LoginUserCode = LoginInformation.LoginUserShowName = string.Empty;
            }

            if (!Program.IsOnline)
                return;

            // Stored login settings are read only when no user is logged in, and code and display
            // name are filled from the stored user code only when the stored id is positive.
            if (LoginInformation.LoginUserId <= 0)
            {
                helper = new CusSettingHelper();

                LoginInformation.LoginUserId = MathEx.ParseInt(helper.GetClientSetting(PubConstant.LoginUserId));

                if (LoginInformation.LoginUserId > 0)
                {
                    LoginInformation.LoginUserCode =
                        LoginInformation.LoginUserShowName = helper.GetClientSetting(PubConstant.AutoLoginInf_UserCode);
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoMember()
        {
            TALVITOR.ExamClient.Member.frmRegister frm;
            TALVITOR.ExamClient.Member.frmMemberEdit frm_Edit;
            DialogResult dlg;
            // A user who is not logged in gets the registration form with course type 0, and a
            // logged-in user gets the edit form.
            if (LoginInformation.LoginUserId <= 0)
            {
                frm = new TALVITOR.ExamClient.Member.frmRegister(0);
                if (frm.IsDisposed)
                {
                    return;
                }
                if (frm.ShowDialog() != DialogResult.OK)
                    return;
            }
            else
            {
                frm_Edit = new TALVITOR.ExamClient.Member.frmMemberEdit();
                if (frm_Edit.IsDisposed)
                {
                    return;
                }

                dlg = frm_Edit.ShowDialog();

                // Retry from the edit form means the login may have changed, so the member label
                // is rebuilt from the current id.
                if (dlg == DialogResult.Retry)
                {
                    if (m_Member != null)
                        m_Member.Text = LoginInformation.LoginUserId <= 0 ? "点击注册免费的会员" : "你已经成为会员：";

                }
            }
        }

        /// <summary>
        /// 尝试注册会员信息/// </summary>
        /// <param name="courseType">当前课程类型</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Boolean TryRegisterMember(int courseType)
        {
            TALVITOR.ExamClient.Member.frmRegister frm;
            DialogResult dlg;

            frm = new TALVITOR.ExamClient.Member.frmRegister(courseType);
            if (frm.IsDisposed)
                return false;

            dlg = frm.ShowDialog();

            // Both OK and Ignore count as success, while a disposed form or any other result gives
            // false.
            if (dlg == DialogResult.OK)
            {
                return true;
            }
            else if (dlg == DialogResult.Ignore)
            {
                return true;
            }
            else
                return false;

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmMain_Shown(object sender, EventArgs e)
        {
            try
            {
                // The download bar is hidden before the init thread and messages start; any
                // exception from these steps shows a generic failure message.
                pbDownload.Visible = false;
                this._initThread();
                this._initMessage();
            }
            catch
            {
                CLMsgBox.ShowInfo("初始化系统失败，请联系你的供应商获得帮助！", this.Text);
            }

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnServiceQQ_Click(object sender, EventArgs e)
        {
            try
            {
                CommHelper.OpenQQChat();
            }
            catch
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lnkHomePage_LinkClicked(object sender, EventArgs e)
        {
            string url;

            // The link's own text is the target, so empty text does nothing and a failed launch is
            // ignored.
            url = (sender as Control).Text;
            if (url.Length > 0)
            {
                try
                { System.Diagnostics.Process.Start(url); }
                catch
                { }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Retry result closes without any checks and without aborting the background thread.
            if (this.DialogResult == DialogResult.Retry)
                return;

            // While a subject download runs, closing is always cancelled.
            if (this.downloadingSubject)
            {
                CLMsgBox.ShowInfo("关闭窗体失败，请联系你的供应商获得帮助！", this.Text);
                e.Cancel = true;
                return;
            }

            // During a download, the window closes only if the user answers Yes.
            if (this.downloading && DialogResult.Yes != CLMsgBox.ShowYesNo("课目正在下载，确定退出吗?", this.Text))
            {
                e.Cancel = true;
                return;
            }

            // The background thread is aborted only when it exists and is still alive.
            if (this.thdownbase != null && this.thdownbase.IsAlive)
            {
                this.thdownbase.Abort();
            }
        }

        // 鼠标按下
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picAD_MouseDown(object sender, MouseEventArgs e)
        {
            this.bmousedown = true;
        }
        // 鼠标移动
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picAD_MouseMove(object sender, MouseEventArgs e)
        {
            // The window moves only between mouse-down and mouse-up on the picture, and move
            // errors are ignored.
            if (this.bmousedown)
            {
                try
                {
                    this.MoveWindows(e);
                }
                catch
                {
                }
            }

        }
        // 鼠标未按
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void picAD_MouseUp(object sender, MouseEventArgs e)
        {
            this.bmousedown = false;
        }



    }
}

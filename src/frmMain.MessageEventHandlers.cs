/*
 * Handles message and point events for the main form, and pushes each UI change through Invoke so
 * that controls are updated on the thread that owns them. A public message goes to the system
 * message label while a course is open, and otherwise to the public message panel. An exam-end
 * message brings up the simulation panel, and a points change picks a medal image. Each message
 * handler hides the other handler's panel, so the two panels are shown one at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

using CL.BLLClient;
using CL.Entity;
using CL.DAL;
using CL.DBUtility;
using CL.Utility;
using TALVITOR.ExamClient.Forms;
using System.Data.Common;
using SysBaseImpl = CL.BLLClient.BLLReporting<CL.DAL.SQLiteHelper>;
using WXBaseImpl = CL.BLLClient.BLLReporting<CL.DAL.MySqlHelper>;

namespace TALVITOR.ExamClient
{
    public partial class frmMain : BaseMainForm
    {
        private delegate void SubjectReloadEventsHandler(object sender, SubjectReloadEvents e);

        /// <summary>
        /// 会员积分设置（每个金币对应的积分），取自本地设置
        /// </summary>
        private readonly PointSettings _ps = new PointSettings();

        /// <summary>
        /// These nested holders only route to one local setting, and vipPointPerCoin is fetched
        /// from CusSettingHelper on every read rather than cached.
        /// </summary>
        private class PointSettings
        {
            public readonly CourseSettings CourseData = new CourseSettings();
        }

        private class CourseSettings
        {
            public readonly SysSettings SysConfig = new SysSettings();
        }

        private class SysSettings
        {
            public string vipPointPerCoin
            {
                get { return CusSettingHelper.GetSettingValue("vipPointPerCoin"); }
            }
        }

        /// <summary>
        /// 公共提示信息刷新委托
        /// </summary>
        public void PublicMessageEventsHandler(object sender, PublicMessageEvents e)
        {
            // Each row is marshalled with its own synchronous Invoke, so when there are several
            // rows the last row's text and ID stay on screen.
            foreach (DataRow drmsg in e.dr)
            {
                this.Invoke(new EventHandler(delegate
                {
                    // While a course is open, only the system message label changes and the panels
                    // keep their current visibility.
                    if (_curCourseId > 0)
                    {
                        lblSystemMsg.Text = TypeConvert.ToString(drmsg["Msg"]);
                        lblSystemMsg.Tag = VariableHelper.DecryptToString(drmsg["ID"]);
                        return;
                    }
                    lblPublicMessage.Text = TypeConvert.ToString(drmsg["Msg"]);
                    lblPublicMessage.Tag = VariableHelper.DecryptToString(drmsg["ID"]);
                    if (panPublicMessage.Visible == false)
                    {
                        panPublicMessage.Visible = true;
                    }
                    if (panMsgOfSimulation.Visible == true)
                    {
                        panMsgOfSimulation.Visible = false;
                    }
                }));
            }
        }

        /// <summary>
        /// 考试结束刷新消息委托
        /// </summary>
        public void showMessageEventsHandler(object sender, showMessageEvents e)
        {
            foreach (DataRow dr in e.dr)
            {
                this.Invoke(new EventHandler(delegate
                {
                    // A Success value of 2 selects the sad face and any other value selects the
                    // smile; the value is also kept on the flag's Tag.
                    if (TypeConvert.ToInt(dr["Success"]) == 2)
                    {
                        lblFlagOfSimulation.Image = TALVITOR.ExamClient.Properties.Resources.face_sad;
                    }
                    else
                    {
                        lblFlagOfSimulation.Image = TALVITOR.ExamClient.Properties.Resources.face_smile;
                    }
                    lblMsgOfSimulation.Text = TypeConvert.ToString(dr["Msg"]);
                    lblMsgOfSimulation.Tag = TypeConvert.ToString(dr["ID"]);
                    lblFlagOfSimulation.Tag = TypeConvert.ToInt(dr["Success"]);
                    panMsgOfSimulation.Visible = true;
                    panPublicMessage.Visible = false;
                    showMessageIndex = -1;
                    lblFlagOfSimulation.Visible = true;
                    lblMsgOfSimulation.Visible = true;
                    toolTip1.SetToolTip(lblMsgOfSimulation, lblMsgOfSimulation.Text);
                }));
                // Only the first row is shown, because the loop exits right after it.
                break;
            }
        }

        /// <summary>
        /// 考试结束刷新会员积分获得奖章
        /// </summary>
        public void wxPointChangedEventsHandler(object sender, wxPointChangedEvents e)
        {
            // The rate is computed before Invoke, and the setting must convert to a non-zero
            // number because decimal division by zero throws. For example, 300 changed points at
            // "10" per coin give a rate of 30, which falls in the silver band.
            decimal rate = e.ChangedPoints / TypeConvert.ToDecimal(_ps.CourseData.SysConfig.vipPointPerCoin);
            this.Invoke(new EventHandler(delegate
            {
                // The bands are checked from the highest down: 60 and above is gold, 20 up to 60
                // is silver, 1 up to 20 is bronze, and anything below 1, including negative
                // changes, is gray.
                if (rate >= 60)
                {
                    picMedal.Image = TALVITOR.ExamClient.Properties.Resources.medal_gold_2;
                }
                else if (rate >= 20)
                {
                    picMedal.Image = TALVITOR.ExamClient.Properties.Resources.medal_silver_2;
                }
                else if (rate >= 1)
                {
                    picMedal.Image = TALVITOR.ExamClient.Properties.Resources.medal_bronze_2;
                }
                else
                {
                    picMedal.Image = TALVITOR.ExamClient.Properties.Resources.medal_gray_2;
                }

                picMedal.Visible = true;
            }));
        }
    }
}

/*
 * Sets up the simulation exam form from a paper record and its subjects, with behaviour chosen by
 * _opType: 0 starts a fresh countdown, 3 resumes one from the stored used seconds, and 2 shows
 * answers without a timer. LoadSimulationExam reads the paper, fills the header labels, loads the
 * subjects table, and builds the numbered labels and one check button per subject type. It then
 * wires a row-changed handler and, for timed modes, a one-second timer. Each type button keeps its
 * subject type in Tag and shows "(answered/total)", which RefreshSubjectTypeCount recomputes from
 * the same table. RepairScroll does its work only while _isFirstFetchSubjectType is set;
 * LoadSimulationExam sets that flag at the end and RepairScroll clears it.
 */
using CL.BLLClient;
using CL.Entity;
using CL.Utility;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALVITOR.ExamClient.Forms;

namespace TALVITOR.ExamClient.Paper
{
    /// <summary>
    /// 仿真考试端面
    /// </summary>
    public partial class frmSimulationExam : Form
    {
        #region 考试窗口生成
        /// <summary>
        /// 加载仿真试卷
        /// </summary>
        private void LoadSimulationExam()
        {
            if (dalHelper == null)
                dalHelper = new CourseHelper();
            DataTable dt = dalHelper.GetPaperById(_paperId);
            // With no paper row the form closes and returns before any timer, table or controls
            // are set up.
            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("未找到试卷信息！", "提示");
                this.Close();
                return;
            }
            DataRow dr = dt.Rows[0];

            lblPaperName.Text = dr["PaperName"].ToString();
            lblScore.Text = Convert.ToInt32(dr["PaperTotalScore"]).ToString() + "分";

            int papertotaltime = 0;
            int minutesTimeSpan = 0;
            //开始考试
            if (_opType == 0)
            {
                papertotaltime = Convert.ToInt32(dr["PaperTotalTime"]);
                lblTime.Text = papertotaltime.ToString() + " 分钟";
                // Today's midnight plus the exam minutes acts as a countdown clock value, so 90
                // minutes shows as 01:30:00.
                dtBalance = DateTime.Now.ToString("yyyy-MM-dd").ToDateTime().AddMinutes(papertotaltime);
                lblTimeBalance.Text = dtBalance.ToString("HH:mm:ss");
                // The allowed time is kept in seconds, so 90 minutes gives 5400.
                _papertotalSecond = papertotaltime * 60; //试卷可考试时间
                _useTotalSecond = 0;
            }
            else
            {
                lblTimeCaption.Text = "已用时间：";
                // The "0.#" format keeps at most one decimal, so 12.34 shows as "12.3分".
                lblTime.Text = Convert.ToDecimal(dr["UseTime"]).ToString("0.#") + "分";
                lblTimeBalance.Text = "--:--:--";
                //查看答案
                if (_opType == 2)
                {
                    if (subjectShowPanel1.subjectList.Controls.Count > 0)
                        subjectShowPanel1.subjectList.AutoScroll = true;
                    subjectShowPanel1.ShowTime = SubjectShowTime.Always;
                    subjectShowPanel1.IsShowAnswer = true;
                }
                //继续考试
                else if (_opType == 3)
                {
                    _useTotalSecond = Convert.ToInt32(dr["TotalOfSecond"]);
                    papertotaltime = Convert.ToInt32(dr["PaperTotalTime"]);
                    // Remaining seconds are total minus used: 60 minutes with 3000 seconds used
                    // leaves 3600 - 3000 = 600, shown as 00:10:00.
                    minutesTimeSpan = papertotaltime * 60 - _useTotalSecond;
                    // An exhausted or overrun time is clamped to one second, so the countdown
                    // still starts from a positive value.
                    if (minutesTimeSpan <= 0)
                        minutesTimeSpan = 1;
                    dtBalance = DateTime.Now.ToString("yyyy-MM-dd").ToDateTime().AddSeconds(minutesTimeSpan);
                    lblTimeBalance.Text = dtBalance.ToString("HH:mm:ss");
                    _papertotalSecond = papertotaltime * 60; //试卷可考试时间
                }
            }

            subjectShowPanel1.ShowSubject(0);

            try
            {
                // _opType is passed through, and the returned table drives every count, label and
                // button below.
                tblsubjects = dalHelper.GetAllSubjectByPaperId(_paperId, _opType);
                // Total and undone both start at the full count and finished at zero; modes 3 and
                // 2 correct these from the answered rows further down.
                lblUndoCount.Text = lblTotalCount.Text = tblsubjects.Rows.Count + "道";
                lblFinishCount.Text = "0道";

                //生成控件Label 用来显示题号
                BuildPaperSubjectsLabel(tblsubjects.Rows.Count);
                subjectShowPanel1.BindSubjectData(tblsubjects);

                //构建题型
                BuildTypeCheck();
                //生成控件Label 用来显示题号
                BuildPaperSubjectsLabel(tblsubjects.Rows.Count);
                tblsubjects.RowChanged += new DataRowChangeEventHandler(tblsubjects_RowChanged);
                //开始考试或者继续考试
                if (_opType == 0 || _opType == 3)
                {
                    // Only the timed modes 0 and 3 get a timer, ticking timer_Tick once per 1000
                    // ms.
                    timer = new Timer();
                    timer.Interval = 1000;
                    timer.Tick += new EventHandler(timer_Tick);
                    timer.Enabled = true;

                    if (_opType == 3)
                    {
                        // Rows already answered are restyled, and the counters become undone =
                        // total - answered, so 25 rows with 7 answered show 18 and 7.
                        DataRow[] drs = tblsubjects.Select("IsAnswered = True");
                        //获取已经标记过的行
                        foreach (DataRow d in drs)
                            SetResultGridCellStyle(d, false);
                        lblUndoCount.Text = (tblsubjects.Rows.Count - drs.Length) + "道";
                        lblFinishCount.Text = drs.Length + "道";
                    }
                }
                //查看答案
                else if (_opType == 2)
                {
                    // In answer-viewing mode the submit button is hidden, and answered rows are
                    // styled with the second argument true instead of false.
                    btnSumit.Visible = false;


                    DataRow[] drs = tblsubjects.Select("IsAnswered = True");
                    foreach (DataRow d in drs)
                        SetResultGridCellStyle(d, true);
                    lblUndoCount.Text = (tblsubjects.Rows.Count - drs.Length) + "道";
                    lblFinishCount.Text = drs.Length + "道";
                    //设置所属科目及题型
                    subjectShowPanel1.SetSubjectShowPanel();
                }


                // The tools and buttons are enabled only after the subjects have loaded without an
                // exception.
                panTools.Enabled = true;
                btnSumit.Enabled = true;
                btnExit.Enabled = true;

                // Arms RepairScroll for one pass over the freshly built list.
                _isFirstFetchSubjectType = true;
                subjectShowPanel1.BackPanel();
            }
            catch
            {
                throw;
            }
            finally
            {

            }
        }
        #endregion

        #region 修补滚动广告滚动时重置问题
        private void RepairScroll()
        {
            if (!_isFirstFetchSubjectType)
                return;
            // Takes the last control in the list and casts it to SubjectShowItem, so the list must
            // hold at least one control and the last one must be of that type.
            SubjectShowItem g = (SubjectShowItem)subjectShowPanel1.subjectList.Controls[subjectShowPanel1.subjectList.Controls.Count - 1];
            int count = 0;
            // Scrolling to the bottom and bringing the last item into view can enlarge
            // VerticalScroll.Maximum, so the steps repeat until Maximum matches the value from the
            // previous pass. Because count starts at 0, the loop is skipped when Maximum is
            // already 0.
            while (count != subjectShowPanel1.subjectList.VerticalScroll.Maximum)
            {
                count = subjectShowPanel1.subjectList.VerticalScroll.Maximum;
                subjectShowPanel1.subjectList.VerticalScroll.Value = count;
                subjectShowPanel1.subjectList.ScrollControlIntoView(g);
                subjectShowPanel1.subjectList.ShowScroll();
            }
            _isFirstFetchSubjectType = false;
        }
        #endregion

        #region 构建试题类型CheckButton
        /// <summary>
        /// 构建试题类型CheckButton
        /// </summary>
        private void BuildTypeCheck()
        {
            List<SubjectType> lstTypes = subjectShowPanel1.SubjectTypeList;
            // Each button takes 110 pixels plus a 10-pixel gap, 120 in all, and the row is centred
            // in the panel: a width of 800 with 4 types gives (800 - 10 - 480) / 2 = 155 pixels
            // from the panel's left edge.
            int left = subjectShowPanel1.Left + (subjectShowPanel1.Width - 10 - (120 * lstTypes.Count)) / 2;
            for (int i = 0; i < lstTypes.Count; i++)
            {
                KryptonCheckButton chktype = new KryptonCheckButton();
                chktype.Anchor = System.Windows.Forms.AnchorStyles.Top;
                // Only the first type starts checked; the check set added below keeps one button
                // checked at a time.
                chktype.Checked = i == 0; //第一个默认选中
                chktype.Location = new Point(left, 108);
                chktype.Name = "chkType" + i;
                chktype.Size = new Size(110, 27);
                left = left + chktype.Width + 10;

                chktype.StateCheckedNormal.Back.Color1 = Color.DodgerBlue;
                chktype.StateCheckedNormal.Back.Color2 = Color.RoyalBlue;
                chktype.StateCheckedNormal.Content.ShortText.Color1 = Color.White;
                chktype.StateCheckedNormal.Content.ShortText.Font = new Font("宋体", 9f);

                chktype.StateCheckedPressed.Back.Color1 = Color.DodgerBlue;
                chktype.StateCheckedPressed.Back.Color2 = Color.RoyalBlue;
                chktype.StateCheckedPressed.Content.ShortText.Color1 = Color.White;

                chktype.StateCheckedTracking.Back.Color1 = Color.DodgerBlue;
                chktype.StateCheckedTracking.Back.Color2 = Color.RoyalBlue;
                chktype.StateCheckedTracking.Content.ShortText.Color1 = Color.White;
                chktype.StateCheckedTracking.Content.ShortText.Font = new Font("宋体", 9f, FontStyle.Underline);

                chktype.StateCommon.Back.Color1 = Color.White;
                chktype.StateCommon.Back.Color2 = Color.Gainsboro;
                chktype.StateCommon.Border.Color1 = Color.Silver;
                chktype.StateCommon.Border.Color2 = Color.Silver;
                chktype.StateCommon.Content.ShortText.Color1 = Color.Black;
                chktype.StateCommon.Content.ShortText.Font = new Font("宋体", 9f);
                chktype.TabIndex = 36;

                //根据科目类型设置标题
                string a = GetSubjectTypeName(lstTypes[i]);
                //构建试卷中每种题型标题问题
                a += "(0/" + tblsubjects.Select("SubjectType=" + (int)lstTypes[i]).Length + ")";
                chktype.Text = a;
                // RefreshSubjectTypeCount finds the button through this numeric Tag.
                chktype.Tag = (int)lstTypes[i]; //记录题型
                this.panBackground.Controls.Add(chktype);
                kryptonCheckSet1.CheckButtons.Add(chktype);
                chktype.CheckedChanged += new EventHandler(chktype_CheckedChanged);
            }
        }
        #endregion
        /// <summary>
        /// 获取题型类型名称
        /// </summary>
        /// <param name="subjectType"></param>
        /// <returns></returns>
        private string GetSubjectTypeName(SubjectType subjectType)
        {
            // Returns the enum member's name, or the number as text for a value with no named
            // member.
            return subjectType.ToString();
        }

        #region 刷新各类型试题实时信息
        /// <summary>
        /// 刷新各类型试题实时信息
        /// </summary>
        private void RefreshSubjectTypeCount(int subjectType)
        {
            KryptonCheckButton chk = null;
            // Buttons are matched by Tag; if no button carries the given type, the text is left
            // unchanged.
            foreach (KryptonCheckButton c in kryptonCheckSet1.CheckButtons)
            {
                if (Convert.ToInt32(c.Tag) == subjectType)
                {
                    chk = c;
                    break;
                }
            }
            if (chk == null) return;
            // Keeps the text up to the first '(' and after the first '/', then inserts a fresh
            // answered count: "Name(3/25)" with 4 answered rows becomes "Name(4/25)". This depends
            // on the type name containing neither character.
            chk.Text = chk.Text.Substring(0, chk.Text.IndexOf('(') + 1) + tblsubjects.Select("SubjectType=" + subjectType + " And IsAnswered=True").Length + "/" + chk.Text.Substring(chk.Text.IndexOf('/') + 1);
        }
        #endregion
    }
}

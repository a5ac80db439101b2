/*
 * Shows one exam question as a user control and drives the state of its answer area. Fields hold
 * the question data and display state. The colour and font properties copy each value onto the
 * title and description HTML labels. The Finish, ShowTime and ShowSingleMode properties enable,
 * disable, check or uncheck the controls in lstAnswer, and show, hide or dispose the function
 * buttons. BuildAnswer runs when Redraw is set to true, and when SubjectType changes while redraw
 * is on; RefreshShowItem runs when ShowAnswer is set while redraw is on.
 */
using ComponentFactory.Krypton.Toolkit;
using CL.BLLClient;
using CL.Entity;
using CL.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient.Forms
{
    public partial class SubjectShowItem : UserControl
    {
        private CourseHelper _dalCourse;    //课程辅助
        private int _index;                 //题目序号
        private int _subjectId;             //题目编号
        private decimal _subjectScore;      //题目分数
        private string _subjectTypeTitle;   //题目类型名称
        private string _title;              //题干
        private string _question;           //题目
        private string _answer;             //答案
        private int _answercount;           //正确答案
        private string _description;        //题目解析
        private string _mynote;             //我的笔记
        private bool _showAnswer;           //是否显示答案
        private bool _finish;               //是否已作答
        /// <summary>
        /// Starts at zero; no code here changes it.
        /// </summary>
        private int funPanelHeight = 0;     //操作面板高度 
        private bool _rememberSubject;      //是否需要记住本题
        private bool _collectSubject;       //是否需要收藏本题
        private bool _needClear;            //是否需要清除面板的样式
        private string _myanswer;           //填空题答案
        private bool _loading;              //是否已载入，用于控制是否载入题目的状态
        private bool _showSingleItem;       //单题模式，不显示模式时，自动报告答案
        private SubjectShowTime _showtime;  //答案呈现方式
        private Color _subjectBackColor;    //题目背景色

        /// <summary>
        /// Holds the answer input controls. For single choice and judge questions the code casts
        /// every entry to KryptonCheckButton, so the list must hold only check buttons for those
        /// types. It stays null until it is filled, and each property that uses it checks for null
        /// first.
        /// </summary>
        private List<Control> lstAnswer;            //答题区列表
        private SubjectType _subjectType;           //题目类型
        private bool _redraw;                       //是否重绘题目;
        /// <summary>
        /// Defaults to the question image from the project resources.
        /// </summary>
        private Image displayImage = Properties.Resources.imageQuestion;    //题目图片

        #region 事件
        public event EventHandler AnswerChange;          //答案改变事件
        public event EventHandler AnswerFinish;          //答案已完成事件
        public event EventHandler AfterCancelRememberSubject;    //取消记住本题
        public event EventHandler AnswerShown;           //答案已呈现
        #endregion

        #region 界面组件
        private KryptonButton btnRedo;                  //重作
        private KryptonButton btnShowAnswer;            //呈现答案
        private KryptonButton btnWriteLog;              //笔记
        private KryptonButton btnCollect;               //收藏
        private KryptonButton btnErrorRecovery;         //题目报错
        private KryptonButton btnFinishAnswer;          //完成作答
        private System.Drawing.Graphics gMesaure;
        private System.ComponentModel.IContainer components;
        private HtmlRenderer.HtmlLabel htmSubjectTitle;
        private KryptonPanel panFun;
        private HtmlRenderer.HtmlLabel htmDescription;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLabel lblAnswerCaption;
        private KryptonBorderEdge kryptonBorderEdge6;
        #endregion
        /// <summary>
        /// 是否需要清除样式
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool NeedClear
        {
            get { return _needClear; }
            set { _needClear = value; }
        }
        /// <summary>
        /// 题目背景色
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Color SubjectBackColor
        {
            get { return _subjectBackColor; }
            set
            {
                _subjectBackColor = value;
                // The title and description labels get the same colour as the question, so the
                // control looks like one surface.
                htmSubjectTitle.BackColor = value;
                htmDescription.BackColor = value;
            }
        }
        /// <summary>
        /// 面板前置色
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set
            {
                base.ForeColor = value;
                htmSubjectTitle.ForeColor = value;
                htmDescription.ForeColor = value;
            }
        }
        /// <summary>
        /// 题目字体
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                htmSubjectTitle.Font = value;
                htmDescription.Font = value;
            }
        }
        /// <summary>
        /// 是否重绘题目
        /// </summary>
        public bool Redraw
        {
            get { return _redraw; }
            set
            {
                // Setting true calls BuildAnswer every time, even if redraw was already on.
                // Setting false only clears the flag.
                _redraw = value;
                if (_redraw) BuildAnswer();
            }
        }
        /// <summary>
        /// 是否需要显示答案解析
        /// </summary>
        public bool ShowAnswer
        {
            get { return _showAnswer; }
            set
            {
                _showAnswer = value;
                // The button may have been disposed or never created, so it is checked before use.
                // The description label is used without a check, so it must exist before this
                // setter runs.
                if (btnShowAnswer != null) btnShowAnswer.Text = _showAnswer ? "隐藏解析" : "解析";
                htmDescription.Visible = value;
                // With redraw off, only the flag, the button caption and the description
                // visibility change.
                if (_redraw) RefreshShowItem();
            }
        }

        /// <summary>
        /// 单题模式
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool ShowSingleMode
        {
            get { return _showSingleItem; }
            set
            {
                _showSingleItem = value;
                if (_showSingleItem)
                {
                    // In single mode the show-answer button is only hidden. The finish button is
                    // left as it is.
                    if (btnShowAnswer != null) btnShowAnswer.Visible = false;
                }
                else
                {
                    // For multiple choice, short answer and fill-in-the-blank questions whose
                    // answer shows on request, the finish button is kept and the show-answer
                    // button is hidden. Every other case disposes the finish button and shows the
                    // show-answer button.
                    if (_showtime == SubjectShowTime.OperateShowAnswer &&
                        (_subjectType == SubjectType.MultiChoice ||
                         _subjectType == SubjectType.ShortAnswer ||
                         _subjectType == SubjectType.FillBlank))
                    {
                        if (btnShowAnswer != null) btnShowAnswer.Visible = false;
                    }
                    else if (btnFinishAnswer != null)
                    {
                        btnFinishAnswer.Dispose();
                        // The field is set to null after Dispose, so later null checks in Finish
                        // and this setter skip the destroyed button.
                        btnFinishAnswer = null;
                        if (btnShowAnswer != null) btnShowAnswer.Visible = true;
                    }
                }
                // Both modes end by enabling every answer control. This undoes any lock that
                // Finish or ShowTime applied.
                if(lstAnswer != null)
                {
                    foreach (Control ctl in lstAnswer)
                    {
                        ctl.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// 作答完成
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool Finish
        {
            get { return _finish; }
            set
            {
                _finish = value;
                // The redo button is visible only while the question is marked finished.
                if (btnRedo != null) btnRedo.Visible = _finish;
                if (btnFinishAnswer != null) btnFinishAnswer.Text = _finish ? "重新作答" : "报告答案";
                // With no answer controls built yet, only the button states change.
                if (lstAnswer == null) return;
                if (_finish)
                {
                    //操作完成，锁定答题区
                    foreach (Control cl in lstAnswer)
                    {
                        // The chosen option stays checked and enabled, so it keeps its checked look.
                        if (cl is KryptonCheckButton && ((KryptonCheckButton)cl).Checked)
                            cl.Enabled = true;
                        else
                            cl.Enabled = false;
                    }
                }
                else if (_subjectType == SubjectType.SingleChoice || _subjectType == SubjectType.JudgeChoice)
                {
                    //重新作答
                    foreach (Control cl in lstAnswer)
                    {
                        ((KryptonCheckButton)cl).Checked = false;
                        // Going back to unfinished on a choice question clears every selection and
                        // re-enables all options, so the user starts from an empty choice.
                        cl.Enabled = true;
                    }
                }
                else
                {
                    foreach (Control cl in lstAnswer)
                    {
                        // _finish is false on this branch, so this always enables the controls
                        // again.
                        cl.Enabled = !_finish;
                    }
                }
            }
        }

        /// <summary>
        /// 题目序号
        /// </summary>
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// 题目编号
        /// </summary>
        public int SubjectId
        {
            get { return _subjectId; }
            set { _subjectId = value; }
        }

        /// <summary>
        /// 题目类型
        /// </summary>
        public SubjectType SubjectType
        {
            get { return _subjectType; }
            set
            {
                // Setting the type it already has does nothing, so BuildAnswer does not run twice
                // for the same type.
                if (_subjectType == value) return;
                _subjectType = value;
                if (_redraw) BuildAnswer();
            }
        }

        /// <summary>
        /// 答案呈现方式
        /// </summary>
        public SubjectShowTime ShowTime
        {
            get { return _showtime; }
            set
            {
                // Setting the same value again returns early, so the function buttons are not
                // rebuilt.
                if (_showtime == value) return;
                _showtime = value;
                // The buttons are rebuilt before the type and list checks. This means they update
                // even when no question type or answer area exists yet.
                BuildFunctionButton();
                if (_subjectType == SubjectType.None) return;
                if (lstAnswer == null) return;
                if (lstAnswer.Count <= 0) return;
                //题目出现时就显示答案，则答题区只读
                bool enable = !(_showtime == SubjectShowTime.SubjectBringAnswer);
                // The first control's Enabled flag stands for the whole list. For example, with
                // SubjectBringAnswer the target is false, and if lstAnswer[0] is already disabled
                // the loop is skipped.
                if (lstAnswer[0].Enabled == enable) return;
                // In single choice and judge questions the checked option stays enabled and only
                // its Checked state follows the target, so the option the user picked is never
                // greyed out.
                if (_subjectType == SubjectType.SingleChoice || _subjectType == SubjectType.JudgeChoice)
                {
                    foreach (Control ctl in lstAnswer)
                    {
                        if (((KryptonCheckButton)ctl).Checked)
                        {
                            ctl.Enabled = true;
                            ((KryptonCheckButton)ctl).Checked = enable;
                        }
                        else
                        {
                            ctl.Enabled = enable;
                        }
                    }
                }
                else if (_subjectType != SubjectType.JudgeChoice)
                {
                    // This branch covers every remaining type, because judge questions are handled
                    // above. Here each control simply takes the target enabled state.
                    foreach (Control ctl in lstAnswer)
                    {
                        ctl.Enabled = enable;
                    }
                }
            }
        }

        /// <summary>
        /// 分数
        /// </summary>
        public decimal SubjectScore
        {
            // Score, index and id are plain storage. Changing them does not redraw anything.
            get { return _subjectScore; }
            set { _subjectScore = value; }
        }
    }
}

/*
 * Holds one exam question's display data and builds the answer controls for it inside panFun: a
 * lettered option button per answer, two yes/no buttons, or a single text box, depending on the
 * subject type. Setting AnswerCount calls BuildAnswer while _redraw is true. BuildAnswer either
 * reuses the existing controls or disposes and rebuilds them, then calls BuildFinishAnswer and
 * ApplyMyAnswer. Setting MyAnswer first clears the controls' previous answer state, then applies
 * the new answer, so the answer is shown again whenever the controls are rebuilt.
 * exam_subject_info pairs the subject id with the current answer for saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Management;
using System.Windows.Forms;
using HtmlRenderer;
using HtmlRenderer.Entities;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 题目展示控件，用于试题展示。
    /// </summary>
    public partial class SubjectShowItem : UserControl
    {
        /// <summary>
        /// 题型
        /// </summary>
        public string SubjectTypeTitle
        {
            get { return _subjectTypeTitle; }
            set { _subjectTypeTitle = value; }
        }
        /// <summary>
        /// 题目标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// 题目
        /// </summary>
        public string Question
        {
            get { return _question; }
            set { _question = value; }
        }
        /// <summary>
        /// 题目答案
        /// </summary>
        public string Answer
        {
            get { return _answer; }
            set { _answer = value; }
        }
        /// <summary>
        /// 题目答案个数
        /// </summary>
        public int AnswerCount
        {
            get { return _answercount; }
            set 
            { 
                // Assigning the same count again does nothing, so repeated assignments do not
                // recreate the buttons.
                if (_answercount != value)
                {
                    _answercount = value;
                    if(this._redraw)
                        BuildAnswer();
                } 
            }
        }
        /// <summary>
        /// 题目说明
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// 我的笔记
        /// </summary>
        public string MyNoteText
        {
            get { return _mynote; }
            set { _mynote = value; }
        }

        /// <summary>
        /// 我的答案
        /// </summary>
        public string MyAnswer
        {
            get { return _myanswer; }
            set 
            { 
                // The old answer is cleared from the controls only when one exists; the
                // constructor starts _myanswer as "" so this Length check works on first use.
                if (this._myanswer.Length > 0)
                    this.ClearMyAnswer();
                _myanswer = value;
                // Finish is set only after the answer is applied. It becomes true for any
                // non-empty answer and is skipped while btnFinishAnswer has not been created yet.
                this.ApplyMyAnswer();
                // 完成答题与否
                if (btnFinishAnswer != null)
                    Finish = this._myanswer.Length > 0;
            }
        }

        /// <summary>
        /// 是否记忆本题
        /// </summary>
        public bool RememberSubject
        {
            get { return _rememberSubject; }
            set { _rememberSubject = value; }
        }

        /// <summary>
        /// 是否收藏本题
        /// </summary>
        public bool CollectSubject
        {
            get { return _collectSubject; }
            set 
            {
                _collectSubject = value;
                // The caption is updated only when the button exists, so the flag can be set
                // before the designer controls are built.
                if (btnCollect != null)
                    btnCollect.Values.Text = _collectSubject ? "已收藏" : "收藏";
            }
        }

        /// <summary>
        /// 保存答案用的(题目编号, 答案)
        /// </summary>
        public object exam_subject_info
        {
            // A new boxed pair is built on each read, giving a snapshot of the current subject id
            // and answer.
            get { return new KeyValuePair<int, string>(_subjectId, _myanswer); }
        }

        /// <summary>
        /// 试题项目构造
        /// </summary>
        public SubjectShowItem()
        {
            InitializeComponent();
            // Double buffering with user painting, all done in WM_PAINT, keeps the control from
            // flickering while it repaints.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Pressing the mouse anywhere on the item hands focus to the parent container.
            this.MouseDown += new MouseEventHandler(this.SubjectShowItem_Html_MouseClick);

            #region 数据属性
            // Every string starts empty rather than null, because MyAnswer and BuildAnswer read
            // Length without a null check.
            this._subjectType       = CL.Entity.SubjectType.nosubjecttype;
            this._subjectTypeTitle  = "";
            //
            this._title             = "";
            this._question          = "";
            this._answer            = "";
            this._description       = "";
            this._mynote            = "";
            this._myanswer          = "";
            #endregion 数据属性S
            this._subjectBackColor  = CL.Utility.ColorTable.TitleColor;
            // With _redraw set, each later AnswerCount change rebuilds the answer controls at
            // once.
            this._redraw            = true;
        }

        private void SubjectShowItem_Html_MouseClick(object sender, MouseEventArgs e)
        {
            this.Parent.Focus();
        }

        /// <summary>
        /// 构建回答区域和答案控件尤其是AnswerCount
        /// </summary>
        private void BuildAnswer()
        {
            #region 清除按钮集合
            // The control list is created on the first build and reused afterwards.
            if (this.lstAnswer == null)
            {
                this.lstAnswer = new List<Control>();
            }
            else
            {
                if(lstAnswer.Count > 0)
                {
                    // Reuse path: every answer control's Tag holds the type it was built for. If
                    // the count and the type still match, the controls are kept and only the
                    // finish control and the answer are refreshed. For example, four single-select
                    // buttons with AnswerCount 4 are reused. Yes/no questions build two buttons
                    // and text types build one, so those are reused only when AnswerCount is 2 or
                    // 1.
                    if (lstAnswer.Count == this._answercount
                        && this._subjectType != SubjectType.nosubjecttype
                        && (SubjectType)lstAnswer[0].Tag == this._subjectType)
                    {
                        this.BuildFinishAnswer();
                        this.ApplyMyAnswer();
                        return;
                    }

                    foreach (Control c in lstAnswer)
                    {
                        // Only controls still hosted by panFun are removed and disposed. Clearing
                        // the list below drops the others without disposing them.
                        if (this.panFun.Controls.Contains(c))
                        {
                            this.panFun.Controls.Remove(c);
                            c.Dispose();
                        }
                    }
                    
                    lstAnswer.Clear();
                }
            }
            #endregion 清除按钮集合
            // With no subject type, the old controls are already gone and nothing new is built.
            if (this._subjectType == SubjectType.nosubjecttype)
                return;
            // 选择题没有答案个数时不生成选项，其余题型根据类型生成选项按钮或输入框
            if (this._answercount == 0
                && (this._subjectType == SubjectType.singleselect
                    || this._subjectType == SubjectType.multipleselect
                    || this._subjectType == SubjectType.indefiniteselect))
                return;
            SubjectType tmp = this._subjectType;
            switch (tmp)
            {
                case SubjectType.singleselect:
                    int i = 0;
                    while (i < _answercount)
                    {
                        // The caption comes from the character code, 65 + i. For example, i = 0
                        // gives "A" and i = 3 gives "D", so AnswerCount 4 builds A to D.
                        BuildCheckButton(((char)(65 + i)).ToString(), i);
                        i++;
                    }
                    break;
                case SubjectType.multipleselect:
                case SubjectType.indefiniteselect:
                    i = 0;
                    while (i < _answercount)
                    {
                        this.BuildCheckButton(((char)(65 + i)).ToString(), i);
                        i++;
                    }
                    break;
                case SubjectType.trueorfalse:
                    // Yes/no always builds exactly two buttons, indices 0 and 1, whatever
                    // AnswerCount is.
                    this.BuildCheckButton("是", 0);
                    this.BuildCheckButton("否", 1);
                    break;
                case SubjectType.text:
                case SubjectType.blanksfilling:
                case SubjectType.numeric:
                    // All three text types share one text box; the multiline choice is made inside
                    // BuildTextAnswer.
                    this.BuildTextAnswer();
                    break;
                default:
                    break;
            }

            this.BuildFinishAnswer();
            // The finish control is built after the answer controls, and the answer is applied
            // only when one exists.
            if (this._myanswer.Length > 0)
                this.ApplyMyAnswer();
        }

        /// <summary>
        /// 生成选项
        /// </summary>
        private KryptonCheckButton BuildCheckButton(string caption, int index)
        {
            KryptonCheckButton btn = new KryptonCheckButton();
            #region 按钮属性
            // The button starts off-screen at (-100, -100) until it is placed.
            btn.Location    = new Point(-100, -100);
            btn.Name        = "btnAnswer" + index.ToString();
            btn.Size        = new Size(65, 40);
            // Every option button gets the same TabIndex and is skipped by Tab navigation.
            btn.TabIndex    = 43;
            btn.Values.Text = "";
            btn.TabStop     = false;
            // The background is not drawn in the normal, tracking or pressed states, so only the
            // image or text shows.
            btn.StateCommon.Back.Draw   = InheritBool.False;
            btn.StateTracking.Back.Draw = InheritBool.False;
            btn.StatePressed.Back.Draw  = InheritBool.False;
            #endregion 按钮属性

            // The caption is also used as the resource key. When the "_checked" image is missing,
            // the button falls back to a plain text caption such as "A".
            Image img        = Properties.Resources.ResourceManager.GetObject(caption) as Image;
            // When a checked image exists, the border and focus rectangle are hidden as well. The
            // unchecked image is whatever the plain caption key returned.
            Image imgChecked = Properties.Resources.ResourceManager.GetObject(caption + "_checked") as Image;
            if (imgChecked != null)
            {
                btn.StateCommon.Border.Draw       = InheritBool.False;
                btn.StateCommon.Content.DrawFocus = InheritBool.False;
                btn.Values.Image = img;
                btn.Values.ImageStates.ImageCheckedNormal   = imgChecked;
                btn.Values.ImageStates.ImageCheckedTracking = imgChecked;
                btn.Values.ImageStates.ImageCheckedPressed  = imgChecked;
            }
            else
            {
                btn.Values.Text = caption;
            }
            // The extra text is the caption plus "、", for example "A、".
            btn.Values.ExtraText = caption + "、";

            // This Tag is what BuildAnswer's reuse check compares against the current type.
            btn.Tag    = this._subjectType;
            btn.Cursor = Cursors.Hand;
            // All option buttons share one CheckedChanged handler.
            btn.CheckedChanged += new EventHandler(btncheck_CheckedChanged);

            // Only multiple-choice and indefinite-choice buttons toggle on a click. A single-choice
            // or yes/no button is not unchecked by a second click, so one option stays chosen.
            if (this._subjectType != SubjectType.multipleselect && this._subjectType != SubjectType.indefiniteselect)
                btn.AllowUncheck = false;

            // In view mode the options are shown but cannot be changed.
            if (_showtime == SubjectShowTime.view)
                btn.Enabled = false;

            // Each button goes into both panFun and lstAnswer, so the next rebuild can find and
            // remove it.
            this.panFun.Controls.Add(btn);
            this.lstAnswer.Add(btn);
            return btn;
        }

        /// <summary>
        /// 生成文字答题输入框
        /// </summary>
        private KryptonTextBox BuildTextAnswer()
        {
            KryptonTextBox txtTemp = new KryptonTextBox();
            // Like the option buttons, the text box starts off-screen until it is placed.
            txtTemp.Location        = new Point(-300, -100);
            txtTemp.Name            = "txtAnswer";
            txtTemp.Size            = new Size(400, 21);
            // Each build creates a new Font from the shared small font name at 11 points.
            txtTemp.StateCommon.Content.Font = new Font(Fonts.SmallFontName, 11.0F);
            txtTemp.TabIndex        = 0;
            txtTemp.Tag             = this._subjectType;
            txtTemp.AlwaysActive    = false;
            txtTemp.WordWrap        = false;
            // Fill-in-the-blank and free-text answers get a multiline box with both scroll bars,
            // while numeric answers stay single-line. With WordWrap off, long lines scroll
            // horizontally instead of wrapping.
            if (this._subjectType == SubjectType.blanksfilling || this._subjectType == SubjectType.text)
            {
                txtTemp.Multiline   = true;
                txtTemp.ScrollBars  = ScrollBars.Both;
            }
            this.panFun.Controls.Add(txtTemp);
            this.lstAnswer.Add(txtTemp);
            txtTemp.TextChanged += new EventHandler(txt_TextChanged);
            // In view mode the box is made read-only rather than disabled, so its text can still
            // be selected and scrolled.
            if (this._showtime == SubjectShowTime.view)
                txtTemp.ReadOnly = true;
            return txtTemp;
        }

        private void txt_MouseLeave(object sender, EventArgs e)
        {
            // When the pointer leaves the text box, focus moves to the show-answer button.
            this.btnShowAnswer.Focus();
        }

        private void txt_MouseEnter(object sender, EventArgs e)
        {
            KryptonTextBox txt = sender as KryptonTextBox;
            // The box takes focus when the pointer enters it, unless it or a child already has
            // focus.
            if (!txt.Focused && !txt.ContainsFocus)
                txt.Focus();
        }

        private void txt_MouseWheel(object sender, MouseEventArgs e)
        {
            // Turning the mouse wheel moves focus to the parent, so the wheel stops acting on the
            // text box.
            this.Parent.Focus();
        }
    }
}

/*
 * Shows one exam question as a self-painted WinForms control, or a bold group heading when the
 * question type is None, and keeps the user's answer as a string that stays in step with generated
 * input controls. DrawControl paints text and images from OnPaintBackground, positions the answer
 * inputs and function buttons, and sets Height from how far drawing advanced, so CalcDefaultHeight
 * can size the control before it is shown. Changing SubjectType, AnswerCount or Redraw rebuilds
 * the inputs through BuildAnswer. MyAnswer is pushed into the inputs by ApplyMyAnswer and read
 * back by UpdateMyAnswer whenever a check button or text box changes, after which AnswerChange is
 * raised. Function buttons exist only when ShowTime is AnswerAfterSubmit, are dispatched by their
 * caption, and call CourseHelper for the remember and collect actions on SubjectId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using CL.Entity;
using CL.Utility;
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Content setters such as Title, Question, Answer, Description and the two images only store
    /// values and nothing repaints until the control is invalidated or measured, while SubjectType,
    /// AnswerCount, MyAnswer, Redraw and ShowTime act as soon as they are assigned.
    /// </summary>
    public class UserNoteItem : UserControl
    {
        /// <summary>
        /// Created on first use by the remember and collect actions, then reused for later clicks.
        /// </summary>
        private CourseHelper _dalCourse = null;
        private int _index = 0;
        private int _subjectId = 0;
        private string _title = string.Empty;
        private string _question = string.Empty;
        private string _answer = string.Empty;
        private int _answercount = 0;
        private string _description = string.Empty;
        private Image _imgQuestion = null;
        private Image _imgAnswer = null;
        /// <summary>
        /// When true, DrawControl adds the reference answer and explanation below the answer row,
        /// which makes the control taller.
        /// </summary>
        private bool _showAnswer = false;
        private bool _finish = false;
        private bool _rememberSubject = false;
        private bool _collectSubject = false;
        /// <summary>
        /// Vertical gap in pixels added after each line that DrawString moves past.
        /// </summary>
        private int lienspace = 5;
        /// <summary>
        /// Left and top margin in pixels; DrawString also resets x to this value whenever it starts
        /// a new line.
        /// </summary>
        private int _marginSize = 10;
        /// <summary>
        /// Holds the answer in the form UpdateMyAnswer builds: a button caption such as "A." for
        /// single choice, joined captions such as "A.C." for multiple choice, or the raw text for
        /// fill-in and short answers.
        /// </summary>
        private string _myanswer = string.Empty;
        private SubjectShowTime _showtime;

        /// <summary>
        /// Holds only the generated answer inputs, in display order. ApplyMyAnswer and
        /// UpdateMyAnswer map list position to option letter, so index 0 is option A.
        /// </summary>
        private List<Control> lstAnswer = null;

        private SubjectType _subjectType = SubjectType.None;
        /// <summary>
        /// When false, the property setters skip rebuilding and OnPaintBackground draws nothing, so
        /// several properties can be set before a single rebuild.
        /// </summary>
        private bool _redraw = true;
        /// <summary>
        /// Backing delegate for AnswerChange, invoked after the answer changes through the input
        /// controls.
        /// </summary>
        private EventHandler _answerChange;

        private KryptonButton btnRedo;
        private KryptonButton btnShowAnswer;
        private KryptonButton btnRemember;
        private KryptonButton btnWriteLog;
        private KryptonButton btnCollect;
        private KryptonButton btnErrorRecovery;
        private System.ComponentModel.IContainer components = null;

        public event EventHandler AnswerChange
        {
            add
            {
                _answerChange = (EventHandler)Delegate.Combine(_answerChange, value);
            }
            remove
            {
                _answerChange = (EventHandler)Delegate.Remove(_answerChange, value);
            }
        }

        /// <summary>
        /// Setting true rebuilds the answer inputs from the current type, count and MyAnswer;
        /// setting false only stores the flag.
        /// </summary>
        public bool Redraw
        {
            get
            {
                return _redraw;
            }
            set
            {
                _redraw = value;
                if (_redraw == false)
                    return;
                this.BuildAnswer();
            }
        }

        /// <summary>
        /// The setter only updates the flag and the button caption and does not repaint, unlike the
        /// show and hide button clicks.
        /// </summary>
        public bool ShowAnswer
        {
            get
            {
                return _showAnswer;
            }
            set
            {
                _showAnswer = value;
                if (this.btnShowAnswer != null)
                {
                    this.btnShowAnswer.Text = _showAnswer ? "隐藏答案" : "显示答案";
                }
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool Finish
        {
            get
            {
                return _finish;
            }
            set
            {
                // The redo button is shown exactly while the question is finished, and each
                // current answer input is disabled at the same time.
                _finish = value;
                if (this.btnRedo != null)
                {
                    this.btnRedo.Visible = _finish;
                }
                if (this.lstAnswer != null)
                {
                    foreach (Control c in this.lstAnswer)
                    {
                        c.Enabled = !_finish;
                    }
                }
            }
        }

        public int Index
        {
            get
            {
                return _index;
            }
            set
            {
                _index = value;
            }
        }

        public int SubjectId
        {
            get
            {
                return _subjectId;
            }
            set
            {
                _subjectId = value;
            }
        }

        public SubjectType SubjectType
        {
            get
            {
                return _subjectType;
            }
            set
            {
                // An unchanged type returns early, so repeated assignments do not destroy and
                // recreate the input controls.
                if (_subjectType == value)
                {
                    return;
                }
                _subjectType = value;
                if (_redraw == false)
                    return;
                this.BuildAnswer();
            }
        }

        public SubjectShowTime ShowTime
        {
            get
            {
                return _showtime;
            }
            set{
                // Any assignment either creates the function buttons, once, for AnswerAfterSubmit
                // or removes them for every other value.
                _showtime = value;
                BuildFunctionButton();
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string Question
        {
            get
            {
                return _question;
            }
            set
            {
                _question = value;
            }
        }

        public string Answer
        {
            get
            {
                return _answer;
            }
            set
            {
                _answer = value;
            }
        }

        public int AnswerCount
        {
            get
            {
                return _answercount;
            }
            set
            {
                // An unchanged count returns early for the same reason as SubjectType.
                if (_answercount == value)
                    return;
                this._answercount = value;
                if (_redraw == false)
                    return;
                this.BuildAnswer();
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        public Image ImgQuestion
        {
            get
            {
                return _imgQuestion;
            }
            set
            {
                _imgQuestion = value;
            }
        }

        public Image ImgAnswer
        {
            get
            {
                return _imgAnswer;
            }
            set
            {
                _imgAnswer = value;
            }
        }

        public string MyAnswer
        {
            get
            {
                return _myanswer;
            }
            set
            {
                // A previous non-empty answer is cleared from the inputs first, so its options do
                // not stay checked next to the new one.
                if (_myanswer.Length > 0)
                    this.ClearMyAnswer();
                _myanswer = value;
                // With Redraw false the value is only stored; BuildAnswer applies it when the
                // inputs are next built.
                if (_redraw == false)
                    return;
                // Checking buttons here raises their CheckedChanged handler, so UpdateMyAnswer
                // rewrites _myanswer in caption form and AnswerChange fires. For example, setting
                // "B" on a single-choice question leaves MyAnswer as "B.".
                this.ApplyMyAnswer();
            }
        }

        public bool RememberSubject
        {
            get
            {
                return _rememberSubject;
            }
            set
            {
                _rememberSubject = value;
                // Flipping the caption makes btnFun_Click dispatch the opposite action on the next
                // click.
                if (this.btnRemember != null)
                {
                    this.btnRemember.Values.Text = _rememberSubject ? "忘记" : "记住";
                }
            }
        }

        public bool CollectSubject
        {
            get
            {
                return _collectSubject;
            }
            set
            {
                _collectSubject = value;
                if (this.btnCollect != null)
                {
                    // Flipping the caption makes the next click on this button remove the
                    // collection instead of adding it.
                    this.btnCollect.Values.Text = _collectSubject ? "已收藏" : "收藏";
                }
            }
        }

        public UserNoteItem()
        {
            InitializeComponent();
            // These styles make WinForms paint through an off-screen buffer in one WM_PAINT pass,
            // so the full redraw done in OnPaintBackground appears at once.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// Replaces all answer inputs to match the current type and count, then reapplies any
        /// stored answer. Check buttons and the text box are created off-screen and get their real
        /// positions on the next paint.
        /// </summary>
        private void BuildAnswer()
        {
            if (lstAnswer == null)
            {
                lstAnswer = new List<Control>();
            }
            else if (lstAnswer.Count > 0)
            {
                foreach (Control c in this.lstAnswer)
                {
                    // Inputs no longer hosted by this control are skipped instead of being removed
                    // and disposed; the list is cleared either way.
                    if (!this.Controls.Contains(c))
                    {
                        continue;
                    }
                    this.Controls.Remove(c);
                    c.Dispose();
                }
                this.lstAnswer.Clear();
            }
            if (this._subjectType == SubjectType.None)
            {
                return;
            }
            // Choice types with zero options get no inputs at all.
            if (this._answercount == 0
                && (this._subjectType == SubjectType.MultiSelect
                || this._subjectType == SubjectType.UncertainSelect
                || this._subjectType == SubjectType.SingleSelect))
            {
                return;
            }
            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                case SubjectType.MultiSelect:
                case SubjectType.UncertainSelect:
                    {
                        for (int j = 0; j < this._answercount; j++)
                        {
                            // Option captions are consecutive letters from 'A': j = 0 gives "A"
                            // and j = 3 gives "D". BuildCheckButton then appends a period.
                            char c = (char)((int)'A' + j);
                            this.BuildCheckButton(c.ToString(), j);
                        }
                        break;
                    }
                case SubjectType.Judge:
                    {
                        // Judge questions always get two buttons, and ApplyMyAnswer relies on
                        // index 0 being the "对" button.
                        this.BuildCheckButton("对", 0);
                        this.BuildCheckButton("错", 1);
                        break;
                    }
                case SubjectType.FillIn:
                case SubjectType.Short:
                    {
                        this.BuildTextAnswer();
                        break;
                    }
            }
            // Reapplies an answer that was set before these inputs existed, for example while
            // Redraw was false.
            if (MyAnswer.Length > 0)
            {
                this.ApplyMyAnswer();
            }
        }

        /// <summary>
        /// Creates one option button and adds it to both Controls and lstAnswer. The index is used
        /// only to build the control name.
        /// </summary>
        private KryptonCheckButton BuildCheckButton(string caption, int index)
        {
            KryptonCheckButton c = new KryptonCheckButton();
            Image img = null;
            Image imgo = null;

            // Parked off-screen until DrawControl moves it into the answer row.
            c.Location = new Point(-100, -100);
            c.Name = "answer" + index.ToString();
            c.Size = new Size(60, 25);

            c.StateCheckedNormal.Back.Color1 = Color.CornflowerBlue;
            c.StateCheckedNormal.Back.Color2 = Color.SteelBlue;
            c.StateCheckedNormal.Content.ShortText.Color1 = Color.White;

            c.StateCommon.Content.ShortText.Font = new Font("Microsoft YaHei UI", 11F);

            c.StateNormal.Back.Color1 = Color.White;
            c.StateNormal.Back.Color2 = Color.WhiteSmoke;
            c.StateNormal.Content.DrawFocus = InheritBool.False;

            // Only single choice uses radio-style images; multiple, uncertain and judge questions
            // use checkbox images.
            if (this._subjectType == SubjectType.SingleSelect)
            {
                imgo = Properties.Resources.ui_radio_button_uncheck;
                img = Properties.Resources.radio_button;
            }
            else
            {
                imgo = Properties.Resources.checkbox_unchecked_icon;
                img = Properties.Resources.checkbox_checked;
            }
            c.TabStop = false;
            c.Values.Image = imgo;
            c.Values.ImageStates.ImageCheckedNormal = img;
            c.Values.ImageStates.ImageCheckedPressed = img;
            c.Values.ImageStates.ImageCheckedTracking = img;

            c.Values.Text = caption + ".";
            c.CheckedChanged += new EventHandler(btncheck_CheckedChanged);

            // For single choice and judge, a checked button stays checked when it is clicked
            // again. The answer can only change by picking another button, and
            // btncheck_CheckedChanged then unchecks the rest.
            if (this._subjectType != SubjectType.MultiSelect && this._subjectType != SubjectType.UncertainSelect)
            {
                c.AllowUncheck = false;
            }
            this.Controls.Add(c);
            lstAnswer.Add(c);
            return c;
        }

        /// <summary>
        /// Creates the one text box used by fill-in and short questions, so it is always
        /// lstAnswer[0]; it is also parked off-screen until painted.
        /// </summary>
        private KryptonTextBox BuildTextAnswer()
        {
            KryptonTextBox k = new KryptonTextBox();
            k.Location = new Point(-300, -100);
            k.Name = "";
            k.Size = new Size(202, 21);
            k.StateCommon.Content.Font = new Font("Microsoft YaHei UI", 11F);
            k.TabIndex = 0;
            this.Controls.Add(k);
            lstAnswer.Add(k);
            k.TextChanged += new EventHandler(txt_TextChanged);
            return k;
        }

        /// <summary>
        /// Empties the text box or unchecks every option, and assumes BuildAnswer has already built
        /// inputs for the current type because it indexes lstAnswer directly. For multiple-choice
        /// types each uncheck runs UpdateMyAnswer and raises AnswerChange.
        /// </summary>
        private void ClearMyAnswer()
        {
            if (_subjectType == SubjectType.None)
            {
                return;
            }
            switch (_subjectType)
            {
                case SubjectType.FillIn:
                case SubjectType.Short:
                    {
                        this.lstAnswer[0].Text = string.Empty;
                        return;
                    }
            }
            foreach (Control c in this.lstAnswer)
            {
                (c as KryptonCheckButton).Checked = false;
            }
        }

        /// <summary>
        /// Pushes _myanswer into the inputs for the current type; an empty answer changes nothing.
        /// </summary>
        private void ApplyMyAnswer()
        {
            if (this._myanswer.Length == 0)
            {
                return;
            }
            int index;
            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                    {
                        // Only the first character counts: "C." gives 67 - 65 = 2, the third
                        // button. Characters below 'A' or past the last option are ignored.
                        index = (int)_myanswer[0] - (int)'A';
                        if (index < 0)
                        {
                            return;
                        }
                        if (index >= this.lstAnswer.Count)
                        {
                            return;
                        }
                        (this.lstAnswer[index] as KryptonCheckButton).Checked = true;
                        break;
                    }

                case SubjectType.MultiSelect:
                case SubjectType.UncertainSelect:
                    {
                        // Each letter checks its button and any other character falls outside the
                        // range: in "A.C." the '.' gives 46 - 65 = -19 and is skipped. The foreach
                        // walks the string read when the loop starts, so handler calls that
                        // reassign _myanswer do not change which characters are visited.
                        foreach (char c in this._myanswer)
                        {
                            index = c - 'A';
                            if (index >= 0 && index < this.lstAnswer.Count)
                            {
                                (this.lstAnswer[index] as KryptonCheckButton).Checked = true;
                            }
                        }
                        break;
                    }
                case SubjectType.Judge:
                    {
                        // "对", with or without the trailing "." produced by UpdateMyAnswer,
                        // selects the first button; any other Judge answer selects the second.
                        if (this._myanswer.TrimEnd('.') == "对")
                        {
                            (this.lstAnswer[0] as KryptonCheckButton).Checked = true;
                            break;
                        }
                        (this.lstAnswer[1] as KryptonCheckButton).Checked = true;
                        break;
                    }
                case SubjectType.FillIn:
                case SubjectType.Short:
                    {
                        // Setting Text raises TextChanged, so txt_TextChanged stores the same text
                        // back and raises AnswerChange.
                        this.lstAnswer[0].Text = this._myanswer;
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the inputs back into _myanswer, the reverse of ApplyMyAnswer.
        /// </summary>
        private void UpdateMyAnswer()
        {
            int index;
            System.Text.StringBuilder sb;
            switch (_subjectType)
            {
                case SubjectType.SingleSelect:
                case SubjectType.Judge:
                    {
                        // The first checked button's caption, such as "B." or "对.", becomes the
                        // answer. If no button is checked the loop ends and the old value stays.
                        for (index = 0; index < this.lstAnswer.Count; index++)
                        {
                            if ((this.lstAnswer[index] as KryptonCheckButton).Checked)
                            {
                                this._myanswer = this.lstAnswer[index].Text;
                                return;
                            }
                        }
                        break;
                    }
                case SubjectType.MultiSelect:
                case SubjectType.UncertainSelect:
                    {
                        // Captions of all checked buttons are joined in option order, not click
                        // order, so checking C and then A yields "A.C.".
                        index = 0;
                        sb = new System.Text.StringBuilder();
                        while (index < this.lstAnswer.Count)
                        {
                            if ((this.lstAnswer[index] as KryptonCheckButton).Checked)
                            {
                                sb.Append(this.lstAnswer[index].Text);
                            }
                            index++;
                        }
                        this._myanswer = sb.ToString();
                        break;
                    }
                case SubjectType.FillIn:
                case SubjectType.Short:
                    {
                        this._myanswer = (string)this.lstAnswer[0].Text;
                        break;
                    }
                case SubjectType.None:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// For single choice and judge, this makes the buttons behave as a radio group: when one
        /// becomes checked, every other checked button is unchecked. Those unchecks re-enter this
        /// handler and return at the Checked test, so UpdateMyAnswer and AnswerChange run once, for
        /// the newly checked button.
        /// </summary>
        private void btncheck_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._subjectType != SubjectType.MultiSelect && this._subjectType != SubjectType.UncertainSelect)
                {
                    KryptonCheckButton current = sender as KryptonCheckButton;
                    if (current.Checked == false)
                        return;
                    foreach (Control item in this.lstAnswer)
                    {
                        if (item == current)
                        {
                            continue;
                        }
                        if ((item as KryptonCheckButton).Checked == false)
                        {
                            continue;
                        }
                        (item as KryptonCheckButton).Checked = false;
                    }
                }
                // For multiple and uncertain types every check and uncheck reaches this call, so
                // _myanswer is rebuilt from all buttons each time.
                this.UpdateMyAnswer();
                if (_answerChange != null)
                {
                    _answerChange(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Every text change, including each keystroke, rewrites _myanswer and raises AnswerChange.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            this.UpdateMyAnswer();
            if (_answerChange != null)
            {
                _answerChange(this, new EventArgs());
            }
        }

        /// <summary>
        /// Creates or removes the six function buttons according to ShowTime; DrawControl positions
        /// them on each paint.
        /// </summary>
        private void BuildFunctionButton()
        {
            // For any other show time the buttons are removed from Controls, and btnShowAnswer,
            // btnRemember, btnWriteLog, btnCollect and btnErrorRecovery are disposed. A null
            // btnShowAnswer means the buttons were never created.
            if (_showtime != SubjectShowTime.AnswerAfterSubmit)
            {
                //移除全部功能按钮
                if (this.btnShowAnswer == null)
                {
                    return;
                }
                this.Controls.Remove(btnRedo);
                this.Controls.Remove(btnShowAnswer);
                this.Controls.Remove(btnRemember);
                this.Controls.Remove(btnWriteLog);
                this.Controls.Remove(btnCollect);
                this.Controls.Remove(btnErrorRecovery);
                this.btnShowAnswer.Dispose();
                this.btnRemember.Dispose();
                this.btnWriteLog.Dispose();
                this.btnCollect.Dispose();
                this.btnErrorRecovery.Dispose();
                return;
            }
            // Buttons still alive from an earlier call are kept; a disposed btnShowAnswer means
            // they were removed and must be created again.
            if (this.btnShowAnswer != null && !this.btnShowAnswer.IsDisposed)
            {
                return;
            }

            this.btnRedo = new KryptonButton();
            this.btnShowAnswer = new KryptonButton();
            this.btnRemember = new KryptonButton();
            this.btnWriteLog = new KryptonButton();
            this.btnCollect = new KryptonButton();
            this.btnErrorRecovery = new KryptonButton();

            // Every button is anchored top-right and parked off-screen, and every click goes to
            // btnFun_Click.
            this.btnRedo.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnRedo.Location = new Point(-100, -100);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new Size(61, 25);
            this.btnRedo.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnRedo.StateNormal.Back.Color1 = Color.White;
            this.btnRedo.StateNormal.Back.Color2 = Color.White;
            this.btnRedo.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnRedo.TabIndex = 0;
            this.btnRedo.TabStop = false;
            this.btnRedo.Visible = _finish;
            this.btnRedo.Values.Text = "重做";
            this.btnRedo.Click += new EventHandler(btnFun_Click);

            this.btnShowAnswer.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnShowAnswer.Location = new Point(-100, -100);
            this.btnShowAnswer.Name = "btnShowAnswer";
            this.btnShowAnswer.Size = new Size(61, 25);
            this.btnShowAnswer.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnShowAnswer.StateNormal.Back.Color1 = Color.White;
            this.btnShowAnswer.StateNormal.Back.Color2 = Color.White;
            this.btnShowAnswer.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnShowAnswer.TabIndex = 0;
            this.btnShowAnswer.TabStop = false;
            // Captions start from the current flags, so the first click dispatches the action that
            // matches the state.
            this.btnShowAnswer.Values.Text = _showAnswer ? "隐藏答案" : "显示答案";
            this.btnShowAnswer.Click += new EventHandler(btnFun_Click);

            this.btnRemember.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnRemember.Location = new Point(-100, -100);
            this.btnRemember.Name = "btnRemember";
            this.btnRemember.Size = new Size(61, 25);
            this.btnRemember.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnRemember.StateNormal.Back.Color1 = Color.White;
            this.btnRemember.StateNormal.Back.Color2 = Color.White;
            this.btnRemember.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnRemember.TabIndex = 1;
            this.btnRemember.TabStop = false;
            this.btnRemember.Values.Text = _rememberSubject ? "忘记" : "记住";
            this.btnRemember.Click += new EventHandler(btnFun_Click);

            this.btnWriteLog.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnWriteLog.Location = new Point(-100, -100);
            this.btnWriteLog.Name = "btnWriteLog";
            this.btnWriteLog.Size = new Size(41, 25);
            this.btnWriteLog.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnWriteLog.StateNormal.Back.Color1 = Color.White;
            this.btnWriteLog.StateNormal.Back.Color2 = Color.White;
            this.btnWriteLog.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnWriteLog.TabIndex = 2;
            this.btnWriteLog.TabStop = false;
            this.btnWriteLog.Values.Text = "写日记";
            this.btnWriteLog.Click += new EventHandler(btnFun_Click);

            this.btnCollect.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnCollect.Location = new Point(-100, -100);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new Size(61, 25);
            this.btnCollect.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnCollect.StateNormal.Back.Color1 = Color.White;
            this.btnCollect.StateNormal.Back.Color2 = Color.White;
            this.btnCollect.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnCollect.TabIndex = 4;
            this.btnCollect.TabStop = false;
            this.btnCollect.Values.Text = _collectSubject ? "已收藏" : "收藏";
            this.btnCollect.Click += new EventHandler(btnFun_Click);

            this.btnErrorRecovery.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnErrorRecovery.Location = new Point(-100, -100);
            this.btnErrorRecovery.Name = "btnErrorRecovery";
            this.btnErrorRecovery.Size = new Size(41, 25);
            this.btnErrorRecovery.StateCommon.Content.DrawFocus = InheritBool.False;
            this.btnErrorRecovery.StateNormal.Back.Color1 = Color.White;
            this.btnErrorRecovery.StateNormal.Back.Color2 = Color.White;
            this.btnErrorRecovery.StateNormal.Content.DrawFocus = InheritBool.False;
            this.btnErrorRecovery.TabIndex = 5;
            this.btnErrorRecovery.TabStop = false;
            this.btnErrorRecovery.Values.Text = "纠错";
            this.btnErrorRecovery.Click += new EventHandler(btnFun_Click);

            this.Controls.Add(btnErrorRecovery);
            this.Controls.Add(btnCollect);
            this.Controls.Add(btnWriteLog);
            this.Controls.Add(btnRemember);
            this.Controls.Add(btnShowAnswer);
            this.Controls.Add(btnRedo);
        }

        /// <summary>
        /// Dispatch depends on the exact caption, so any caption set in a setter or in DoShowAnswer
        /// must match a case label here, and other captions do nothing. Any exception from an
        /// action is shown in a message box instead of propagating.
        /// </summary>
        private void btnFun_Click(object sender, EventArgs e)
        {
            try
            {
                KryptonButton o = sender as KryptonButton;
                switch (o.Text)
                {
                    case "显示答案":
                        DoShowAnswer();
                        break;
                    case "隐藏答案":
                        DoHiddenAnswer();
                        break;
                    case "记住":
                        DoRememberSubject();
                        break;
                    case "忘记":
                        DoCancelRememberSubject();
                        break;
                    case "写日记":
                        DoWriteLog();
                        break;
                    case "重做":
                        DoRedoAnswer();
                        break;
                    case "纠错":
                        DoErrorRecovery();
                        break;
                    case "收藏":
                        DoCollectSubject();
                        break;
                    case "已收藏":
                        DoDeleteCollectSubject();
                        break;
                }
            }
            catch(Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }

        private void DoRedoAnswer()
        {
            // Redo re-enables the answer inputs and hides the reference answer; the stored
            // MyAnswer and checked buttons are kept.
            if (this._finish)
            {
                this.Finish = false;
            }
            if (this._showAnswer )
            {
                this.DoHiddenAnswer();
            }
        }

        /// <summary>
        /// 显示答案
        /// </summary>
        private void DoShowAnswer()
        {
            this._showAnswer = true;
            this.btnShowAnswer.Text = "隐藏答案";
            // Refresh repaints at once, so DrawControl adds the reference answer and increases
            // Height.
            this.Refresh();
        }

        /// <summary>
        /// 隐藏答案
        /// </summary>
        private void DoHiddenAnswer()
        {
            this._showAnswer = false;
            this.btnShowAnswer.Text = "显示答案";
            this.Refresh();
        }

        /// <summary>
        /// 记住本小题
        /// </summary>
        private void DoRememberSubject()
        {
            // A SubjectId of 0 skips the CourseHelper call and leaves the caption unchanged.
            if (_subjectId == 0)
                return;
            if (this._dalCourse == null)
            {
                this._dalCourse = new CourseHelper();
            }
            this._dalCourse.DoRememberSubject(this._subjectId);
            // The caption flips only after CourseHelper returns; if the call throws, btnFun_Click
            // shows the message and the state stays as it was.
            RememberSubject = true;
        }

        /// <summary>
        /// 忘记本小题
        /// </summary>
        private void DoCancelRememberSubject()
        {
            if (_subjectId == 0)
            {
                return;
            }
            if (this._dalCourse == null)
            {
                this._dalCourse = new CourseHelper();
            }
            this._dalCourse.DoCancelRememberSubject(this._subjectId);
            RememberSubject = false;
        }

        private void DoWriteLog()
        {
        }

        private void DoReadLog()
        {
        }

        private void DoCollectSubject()
        {
            if (this._subjectId == 0)
            {
                return;
            }
            if (this._dalCourse == null)
            {
                this._dalCourse = new CourseHelper();
            }
            // Collecting also marks the question as remembered through CourseHelper; only the
            // collect caption changes here.
            this._dalCourse.DoCollectSubject(this._subjectId);
            this._dalCourse.DoRememberSubject(this._subjectId);
            CollectSubject = true;
        }

        private void DoDeleteCollectSubject()
        {
            if (this._subjectId == 0)
            {
                return ;
            }
            if (this._dalCourse == null)
            {
                this._dalCourse = new CourseHelper();
            }
            // Reverses DoCollectSubject by removing both the collect mark and the remember mark.
            this._dalCourse.DoDeleteCollectSubject(this._subjectId);
            this._dalCourse.DoCancelRememberSubject(this._subjectId);
            CollectSubject = false;
        }

        private void DoErrorRecovery()
        {
            frmWriteError f = new frmWriteError(_subjectId);
            // The dialog is shown only if the form did not dispose itself while being constructed.
            if (f.IsDisposed)
            {
                return;
            }
            f.ShowDialog();
        }

        /// <summary>
        /// Runs DrawControl in measuring mode, which skips the background fills, answer-row
        /// placement and border but still sets Height.
        /// </summary>
        public void CalcDefaultHeight()
        {
            DrawControl(this.CreateGraphics(), true);
        }

        /// <summary>
        /// Same as above, using a Graphics supplied by the caller.
        /// </summary>
        public void CalcDefaultHeight(Graphics g)
        {
            DrawControl(g, true);
        }

        protected override void OnPaintBackground(PaintEventArgs pea)
        {
            // All content is drawn in the background pass; with Redraw false even the base
            // background is skipped.
            if (_redraw == false)
                return;
            base.OnPaintBackground(pea);
            Graphics g = pea.Graphics;
            // Pixel units keep measured string sizes in the same units as control coordinates and
            // Height.
            g.PageUnit = GraphicsUnit.Pixel;
            DrawControl(g,false);
        }

        /// <summary>
        /// Walks from top to bottom, with x and y acting as a pen position passed by ref to
        /// DrawString and DrawImage, and the final y becomes Height. When justCalcSize is true it
        /// skips the background fills, the answer-row placement and the border.
        /// </summary>
        private void DrawControl(Graphics g,bool justCalcSize)
        {
            Font f = this.Font;
            StringFormat fmt = new StringFormat(StringFormatFlags.LineLimit);
            fmt.LineAlignment = StringAlignment.Near;
            fmt.Trimming = StringTrimming.None;
            int x;
            int y;

            #region 绘制分组标题
            // The group heading is a 30 px strip with the title in bold, and Height is fixed at 30
            // whatever the title's length.
            if (_subjectType == SubjectType.None)
            {
                if (!justCalcSize)
                {
                    x = 3;
                    y = _marginSize;
                    g.FillRectangle(new SolidBrush(Color.GhostWhite), new Rectangle(0, 0, this.Width, 30));
                    DrawString(g, fmt, new Font("Microsoft YaHei UI", 10F, FontStyle.Bold), new SolidBrush(Color.Sienna), false, _title, ref x, ref y, false, false);
                }
                this.Height = 30;
                return;
            }
            #endregion

            x = _marginSize;
            y = _marginSize;
            Brush brush = new SolidBrush(this.ForeColor);

            #region 绘制题号
            // The question number is followed by a period, so 3 gives "3.". x advances past it so
            // the title continues on the same line, and DrawString then moves to a new line.
            string s = _index.ToString() + ".";
            DrawString(g, fmt, new Font(f, FontStyle.Bold), new SolidBrush(Color.Blue), false, s, ref x, ref y, false, justCalcSize);
            #endregion
            #region 绘制标题
            DrawString(g, fmt, f, brush, false, _title, ref x, ref y, true, justCalcSize);
            #endregion
            #region 绘制题干图片
            // DrawImage moves only y, so the question text that follows starts at the same x.
            if (_imgQuestion != null)
            {
                DrawImage(g, _imgQuestion, x, ref y, justCalcSize);
            }
            #endregion
            #region 绘制题干
            DrawString(g, fmt, f, brush, true, _question, ref x, ref y, true, justCalcSize);
            #endregion
            if (this._imgAnswer != null)
            {
                DrawImage(g, _imgAnswer, x, ref y, justCalcSize);
            }

            Font f1 = new Font("Microsoft YaHei UI", 10F);
            // A 5 px gap, then an answer row of fixed height 33.
            y += 5;
            int h = 33;
            #region 绘制作答区
            if (!justCalcSize)
            {
                g.FillRectangle(new SolidBrush(Color.WhiteSmoke), new Rectangle(0, y, this.Width, h));
                x = 2;
                // Centres the label in the row: with a 19 px font, (33 - 19) / 2 + 1 = 8, so the
                // label starts at y + 8.
                int ty = y + (h - f1.Height) / 2 + 1;
                DrawString(g, fmt, f1, new SolidBrush(Color.Gray), false, "我的答案：", ref x, ref ty, false, false);
                x += 5;
                if (this.lstAnswer != null && this.lstAnswer.Count > 0)
                {
                    // Centres the inputs: a 25 px button gives (33 - 25) / 2 = 4, so it sits at y
                    // + 4. Each following input is placed 2 px to the right of the previous one.
                    int fy = y + (h - lstAnswer[0].Height) / 2;
                    for (int i = 0; i < lstAnswer.Count; i++)
                    {
                        lstAnswer[i].Location = new Point(x, fy);
                        x += lstAnswer[i].Width + 2;
                    }
                }
                // The function buttons are positioned only while they exist and are not disposed.
                if (_showtime == SubjectShowTime.AnswerAfterSubmit
                    && this.btnShowAnswer != null
                    && !this.btnShowAnswer.IsDisposed)
                {
                    // The function buttons are placed right to left from the right edge with a 2
                    // px gap, in the reverse of the order they should read.
                    int top = y + 4;
                    int left = this.Width - this.btnErrorRecovery.Width - 4;
                    btnErrorRecovery.Location = new Point(left, top);
                    left -= this.btnCollect.Width + 2;
                    btnCollect.Location = new Point(left, top);
                    left -= this.btnWriteLog.Width + 2;
                    btnWriteLog.Location = new Point(left, top);
                    left -= this.btnRemember.Width + 2;
                    btnRemember.Location = new Point(left, top);
                    left -= this.btnShowAnswer.Width + 2;
                    btnShowAnswer.Location = new Point(left, top);
                    left -= this.btnRedo.Width + 2;
                    btnRedo.Location = new Point(left, top);
                }
            }
            #endregion

            #region 绘制参考答案及解析
            if (this._showAnswer == true)
            {
                // Skips past the answer row plus a margin, then draws the reference answer label
                // and text; the explanation is drawn only when it is non-empty.
                y += h + this._marginSize;
                x = _marginSize;
                Brush brush1 = new SolidBrush(Color.Brown);
                DrawString(g, fmt, f, brush1, false, "参考答案：", ref x, ref y, false, justCalcSize);
                DrawString(g, fmt, f, brush, true, _answer, ref x, ref y, true, justCalcSize);
                if (this._description.Length > 0)
                {
                    x = _marginSize;
                    DrawString(g, fmt, f, brush1, false, "解析：", ref x, ref y, false, justCalcSize);
                    DrawString(g, fmt, f, brush, true, this._description, ref x, ref y, true, justCalcSize);
                }
            }
            else
            {
                // Without the reference answer, the control ends at the bottom of the answer row.
                y += h;
            }
            #endregion

            this.Height = y;
            if (justCalcSize)
            {
                return;
            }
            // The border is drawn 1 px inside the height just set.
            g.DrawRectangle(new Pen(Color.LightGray, 1f), 1, 1, this.Width - 2, this.Height - 2);
        }

        /// <summary>
        /// x is passed by value, so an image never moves the horizontal pen. Images wider than 640
        /// are replaced by ImageHelper.BuildThumbnailImage(img, 640), and that result's height is
        /// what advances y.
        /// </summary>
        private void DrawImage(Graphics g,Image img, int x, ref int y,bool justCalcSize)
        {
            if (img == null)
            {
                return;
            }
            if (img.Width > 640)
            {
                img = ImageHelper.BuildThumbnailImage(img, 640);
            }
            if (justCalcSize)
            {
                y = y + img.Height;
                return;
            }
            g.DrawImage(img, x, y);
            y = y + img.Height;
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="fmt"></param>
        /// <param name="fnt"></param>
        /// <param name="multi"></param>
        /// <param name="drawString"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void DrawString(Graphics g, StringFormat fmt, Font fnt, Brush brush, bool multi, string drawString, ref int x, ref int y,bool moveNewLineAfterDraw, bool justCalcSize)
        {
            if (!multi)
            {
                // Measured with width 0, so the text is laid out on one line. The pen then either
                // moves right by the text width or returns to the margin one line height plus
                // lienspace lower; a 20 px line moves y down by 25.
                SizeF size = g.MeasureString(drawString, fnt, 0, fmt);
                g.DrawString(drawString, fnt, brush, x, y);
                if (moveNewLineAfterDraw)
                {
                    x = _marginSize;
                    y = y + (int)size.Height + lienspace;
                }
                else
                {
                    x = x + (int)size.Width;
                }
                return;
            }
            // Splits on '\n' and draws each line at the current x, moving down by its height plus
            // lienspace. A three-line text with 20 px lines advances y by 75, and x then returns
            // to the margin.
            string[] lines = drawString.Split(new char[] { '\n' });
            SizeF size0;
            foreach (string s in lines)
            {
                size0 = g.MeasureString(s, fnt, 0, fmt);
                g.DrawString(s, fnt, brush, x, y);
                y = y + (int)size0.Height + lienspace;
            }
            x = _marginSize;
        }

        private void UserNoteItem_Resize(object sender, EventArgs e)
        {
            // Repaints only while visible, so hidden items that are resized do not paint.
            if (this.Visible)
                this.Invalidate();
        }
        protected override void Dispose(bool disposing)
        {
            // Only components is released here; the answer inputs and function buttons still in
            // Controls are disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserNoteItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 15F);
            this.Name = "UserNoteItem";
            this.Size = new System.Drawing.Size(118, 25);
            this.Resize += new System.EventHandler(this.UserNoteItem_Resize);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

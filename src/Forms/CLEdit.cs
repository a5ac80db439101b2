/*
 * Wraps a borderless TextBox in a transparent Krypton panel that paints its own border image and
 * an optional flag image, and shows grey hint text while the box is empty and unfocused. The Enter
 * and Leave handlers swap the hint out for real input and back, switching masking when
 * IsPasswordChar is set. The Text property reports an empty string whenever the box holds exactly
 * the hint. OnPaint lays out the TextBox on every paint, so its position follows the panel size
 * and the flag image width.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALVITOR.ExamClient.Forms

{
    public class CLEdit : KryptonPanel
    {
        public TextBox Edit;
        private Image _imgFlagNormal;
        private Image _imgFlagActive;
        private string _textHint;
        /// <summary>
        /// Only read in the focus handlers, so changing it takes effect at the next Enter or Leave.
        /// </summary>
        private bool _passwordChar;
        private System.ComponentModel.IContainer components;

        [DefaultValue(null), Browsable(true)]
        public Image ImageFlagNormal
        {
            get
            {
                return this._imgFlagNormal;
            }
            set
            {
                this._imgFlagNormal = value;
            }
        }

        [Browsable(true), DefaultValue(null)]
        public Image ImageFlagActive
        {
            get
            {
                return this._imgFlagActive;
            }
            set
            {
                this._imgFlagActive = value;
            }
        }

        [DefaultValue(""), Browsable(true)]
        public string Hint
        {
            get
            {
                return this._textHint;
            }
            set
            {
                this._textHint = value;
                 // Only the text is replaced here; the colour stays whatever it was.
                 this.Edit.Text=  _textHint;
            }
        }

        [Browsable(true), DefaultValue(false)]
        public bool IsPasswordChar
        {
            get
            {
                return this._passwordChar;
            }
            set
            {
                this._passwordChar = value;
            }
        }
       
        [DefaultValue("")]
     
        public string Text
        {
            get
            {
                // Comparing with the hint means typed input equal to the hint also reads as empty:
                // with hint "Name", typing "Name" returns "".
                if (!this.Edit.Text.Equals(this._textHint))
                {
                    return this.Edit.Text;
                }
                return "";
            }
            set
            {
                this.Edit.Text = value;
                // Non-empty text is shown in black as real input; empty text keeps the grey hint
                // colour.
                if (value.Length > 0)
                {
                    this.Edit.ForeColor = Color.Black;
                }
                else
                {
                    this.Edit.ForeColor = Color.FromArgb(211, 211, 211);
                }
            }
        }
        [Browsable(true)]
        public Font TextFont
        {
            get
            {
                return this.Edit.Font;
            }
            set
            {
                this.Edit.Font = value;
            }
        }

        public CLEdit()
        {
            // Set before InitializeComponent so the Length checks in the focus handlers and
            // OnPaint never see a null hint.
            this._textHint = "";
            InitializeComponent();
            this.StateCommon.Color1 = Color.Transparent;
            this.StateCommon.Color2 = Color.Transparent;
            // Turning off background drawing leaves only the border images painted in OnPaint
            // visible behind the TextBox.
            this.StateCommon.Draw = InheritBool.False;
            this.Edit.Visible = true;
            this.Edit.ForeColor = Color.FromArgb(211, 211, 211);
            this.Edit.BorderStyle = BorderStyle.None;

            this.Edit.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));

            this.Edit.Enter += new EventHandler(this.txt_Enter);
            this.Edit.Leave += new EventHandler(this.txt_Leave);

            this.Controls.Add(this.Edit);
        }
        private void txt_Enter(object sender, EventArgs e)
        {
            try
            {
                // An empty hint turns off all swapping, so the masking controlled by
                // IsPasswordChar is applied directly in that case.
                if (this._passwordChar && this._textHint.Length == 0)
                {
                    this.Edit.PasswordChar = '*';
                }
                if (this._textHint.Length > 0)
                {
                    // The hint is cleared only if it is still showing, so text the user typed
                    // survives re-entering the box.
                    if (this.Edit.Text.Equals(this._textHint))
                    {
                        if (this._passwordChar)
                        {
                            this.Edit.PasswordChar = '*';
                        }
                        this.Edit.Text = string.Empty;
                        this.Edit.ForeColor = Color.Black;
                    }
                }
                // Repaints so OnPaint switches to the active border image.
                Invalidate();
            }
            catch { }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            try
            {
                if (this._textHint.Length > 0)
                {
                    if (this.Edit.Text.Length == 0)
                    {
                        if (this._passwordChar)
                        {
                            // Masking is removed so the hint reads as plain text; Enter restores
                            // '*' when the hint is cleared.
                            this.Edit.PasswordChar = '\0';
                        }
                        this.Edit.ForeColor = Color.FromArgb(211, 211, 211);
                        this.Edit.Text = this._textHint;
                    }
                }
                // Repaints so OnPaint switches back to the normal border image.
                Invalidate();
            }
            catch { }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.Edit.Focused)
            {
                e.Graphics.DrawImage(TALVITOR.ExamClient.Properties.Resources.editbord_active, new Rectangle(0, 0, this.Width, this.Height));
            }
            else
            {
                e.Graphics.DrawImage(TALVITOR.ExamClient.Properties.Resources.editbord, new Rectangle(0, 0, this.Width, this.Height));
                // Unfocused empty boxes are refilled with the hint on every paint.
                if (this.Edit.Text.Length == 0)
                {
                    this.Edit.Text = this._textHint;
                }
            }

            int left = 6;
            if (this._imgFlagNormal != null)
            {
                Image image;
                // The active flag is used only while focused and only if set; otherwise the normal
                // flag is drawn.
                if (this.Edit.Focused && this._imgFlagActive != null)
                {
                    image = this._imgFlagActive;
                }
                else
                {
                    image = this._imgFlagNormal;
                }
                // Centres the flag vertically: a panel 30 high with a 16 high image draws it at y
                // 7.
                e.Graphics.DrawImage(image, new Point(left, (this.Height - image.Height) / 2));
                // Leaves 6 pixels after the flag; a 16 wide flag gives left = 6 + 16 + 6 = 28.
                left += image.Width + 6;
            }

            this.Edit.Left = left;
            // Keeps 3 pixels clear on the right: a 200 wide panel with that flag gives the TextBox
            // width 200 - 28 - 3 = 169, or 191 with no flag.
            this.Edit.Width = this.Width - left - 3;
            this.Edit.Top = (this.Height - this.Edit.Height) / 2;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose(), not from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates Edit, so the constructor must call this before touching Edit.
        /// </summary>
        private void InitializeComponent()
        {
            this.Edit = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            base.SuspendLayout();
            this.Edit.Location = new System.Drawing.Point(0, 0);
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(100, 21);
            this.Edit.TabIndex = 0;
            this.Size = new System.Drawing.Size(390, 97);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            base.ResumeLayout(false);
        }
    }
}

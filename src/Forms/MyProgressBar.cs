using System;
using System.Windows.Forms;
using System.Drawing;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 新进度条, 能够显示文字
    /// </summary>
    public class MyProgressBar : ProgressBar
	{
        Graphics g;

        SubWindow vSubWindow;

		public MyProgressBar()
		{
            vSubWindow = new SubWindow();
            vSubWindow.Font = base.Font;
            vSubWindow.Text = "";

            vSubWindow.ForeColor = Color.Blue;
            // Assigned last, so the font, text and colour are already set when the control is
            // hooked and invalidated.
            vSubWindow.Control = this;
		}

		public void SetValue(int v)
		{
            try
            {
                // If this assignment throws, the shown text keeps its previous percentage.
                base.Value = v;
                // Truncates toward zero: Value 199 with Maximum 200 gives 99%, and Value 30 with
                // Maximum 200 gives 15%.
                int pcs = (int)((double)Value / (double)Maximum * 100);
                vSubWindow.Text = pcs.ToString() + "%";
            }
            catch
            {
            }
		}

		// Mono keeps an assigned NativeWindow after the window is destroyed, and a later X error on
		// that handle then crashes the runtime; .NET releases it itself.
		protected override void OnHandleDestroyed(EventArgs e)
		{
			vSubWindow.ReleaseHandle();
			base.OnHandleDestroyed(e);
		}
	}

	
	/// <summary>
	/// Hooks a control's window and draws centred text over it after each repaint.
	/// </summary>
	public class SubWindow : NativeWindow
	{
		private const int WM_PAINT = 0x000F;

		protected override void WndProc(ref Message m)
		{
			Graphics g;
			StringFormat format;
			int msg;

			// The bar paints itself first, so the text is drawn on top of it; drawing before this
			// call would let the bar paint over the text.
			base.WndProc(ref m);

			if (control == null)
				return;
			msg = m.Msg;

			switch (msg)
			{
				case WM_PAINT:
					// The window DC has its origin at the window's top-left corner, so the
					// rectangle from 0,0 at the control's full size centres the text on the whole
					// bar.
					g = Graphics.FromHwnd(m.HWnd);
					format = new StringFormat();
					format.Alignment = StringAlignment.Center;
					format.LineAlignment = StringAlignment.Center;
					g.DrawString(this.text, this.font, new SolidBrush(this.foreColor),
						new Rectangle(0, 0, this.control.Width, this.control.Height), format);
					g.Dispose();
					break;
			}
		}

		private Control control;
		/// <summary>
		/// Sets the control hosting the <see cref="SubWindow"/>.
		/// </summary>
		public Control Control
		{
			set
			{
				this.control = value;
                if (this.control != null)
                {
                    // Subclasses the control's own window so its paint messages reach WndProc;
                    // reading Handle creates the handle if it does not exist yet.
                    this.AssignHandle(this.control.Handle);
                    control.Invalidate();
                }
			}
		}

		private string text;
		/// <summary>
		/// Sets the text of the <see cref="SubWindow"/>.
		/// </summary>
		public string Text
		{
			set
			{
                this.text = value;

                if (this.control != null)
                    this.control.Invalidate();
			}
		}

		private Color foreColor;
		/// <summary>
		/// Sets the fore color of the <see cref="SubWindow"/>'s text
		/// </summary>
		public Color ForeColor
		{
			set
			{
                this.foreColor = value;

                if (this.control != null)
                    this.control.Invalidate();
			}
		}

		private Font font;
		/// <summary>
		/// Sets the font of the <see cref="SubWindow"/>.
		/// </summary>
		public Font Font
		{
			set
			{
                this.font = value;

                if (this.control != null)
                    this.control.Invalidate();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SubWindow"/> class.
		/// </summary>
		public SubWindow()
		{
                foreColor = SystemColors.ControlText;
                font = SystemFonts.MenuFont;
                text = "";
		}
	}
}

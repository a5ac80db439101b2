/*
 * Static helpers that set or read single WinForms and Krypton properties through untyped object
 * parameters, each casting its argument to the concrete control or palette type before acting.
 * Getters such as GetPanelStateCommon, GetShortText and GetLabelValues return nested palette or
 * value objects as object, and those objects are what the matching setters cast back to. The last
 * helpers end a suspended initialisation with EndInit and ResumeLayout, then force layout with
 * PerformLayout. A wrong argument type fails with InvalidCastException at the cast, not later.
 */
using CL.BLLClient;
using CL.Entity;
using ComponentFactory.Krypton.Toolkit;
using HtmlRenderer;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient.Forms
{
	public partial class SubjectShowItem : UserControl
	{
		/// <summary>
		/// NoInlining keeps each helper as its own method call instead of being folded into its
		/// caller by the JIT; every helper here carries it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object c, bool e)
		{
			((Control)c).AutoSize = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBaseStylesheet(object c, object e)
		{
			((HtmlLabel)c).BaseStylesheet = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetContextMenuEnabled(object c, bool e)
		{
			((HtmlLabel)c).IsContextMenuEnabled = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string EVwLKLvK4S5PAZNUu4B(int id)
		{
			// The result is cast to string, so a non-string return throws InvalidCastException,
			// while null passes through as null.
			return (string)PRyNfW6mjuaTGj2S0j.x2e4SAFyXo7xT4t2H1.x18ZyIKtY(id);
		}

		/// <summary>
		/// This adds to the event rather than replacing it: passing the same delegate twice
		/// subscribes it twice, and Paint then runs it twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPaintHandler(object c, object e)
		{
			((Control)c).Paint += (PaintEventHandler)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelStateCommon(object c)
		{
			return ((KryptonPanel)c).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor1(object c, Color e)
		{
			((PaletteBack)c).Color1 = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor2(object c, Color e)
		{
			((PaletteBack)c).Color2 = e;
		}

		/// <summary>
		/// ColorStyle decides how Color1 and Color2 are combined; with Solid only Color1 is drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColorStyle(object c, PaletteColorStyle e)
		{
			((PaletteBack)c).ColorStyle = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelStateCommon(object c)
		{
			return ((KryptonLabel)c).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShortText(object c)
		{
			// ShortText is the PaletteContentText that SetTextColor1 and SetTextFont cast to.
			return ((PaletteContent)c).ShortText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextColor1(object c, Color e)
		{
			((PaletteContentText)c).Color1 = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextFont(object c, object e)
		{
			((PaletteContentText)c).Font = (Font)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLabelValues(object c)
		{
			// Values is the LabelValues object that SetLabelText casts to.
			return ((KryptonLabel)c).Values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelText(object c, object e)
		{
			((LabelValues)c).Text = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object c, DockStyle e)
		{
			((Control)c).Dock = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBorderEdgeStateCommon(object c)
		{
			return ((KryptonBorderEdge)c).StateCommon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWindowColor()
		{
			return SystemColors.Window;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrientation(object c, System.Windows.Forms.Orientation e)
		{
			((KryptonBorderEdge)c).Orientation = e;
		}

		/// <summary>
		/// AutoScaleMode exists only on ContainerControl, so passing a plain Control fails at the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, AutoScaleMode e)
		{
			((ContainerControl)c).AutoScaleMode = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object c, object e)
		{
			((Control)c).Name = (string)e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object c, Size e)
		{
			((Control)c).Size = e;
		}

		/// <summary>
		/// This completes a batch started by BeginInit on the same object; it throws if c does not
		/// implement ISupportInitialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInit(object c)
		{
			((ISupportInitialize)c).EndInit();
		}

		/// <summary>
		/// The flag is passed to ResumeLayout: true runs pending layout at once, false leaves it
		/// for a later PerformLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeChildLayout(object c, bool e)
		{
			((Control)c).ResumeLayout(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformChildLayout(object c)
		{
			((Control)c).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeOwnLayout(object c, bool e)
		{
			((Control)c).ResumeLayout(e);
		}

		/// <summary>
		/// Forces a layout pass regardless of the flag given to ResumeOwnLayout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformOwnLayout(object c)
		{
			((Control)c).PerformLayout();
		}
	}
}

/*
 * Static helpers for the TestPanel_old user control. Each one takes untyped object arguments,
 * casts them to a concrete Krypton Toolkit or Windows Forms type, and then reads one property,
 * assigns one property, subscribes one handler or makes one layout or initialisation call. Getters
 * return the member boxed as object, so one helper's result can be passed straight into another,
 * for example GetStatePressed into GetBack or GetBorder. No helper keeps state; each call touches
 * only the target passed in. A wrong runtime type throws InvalidCastException at the cast, and a
 * null target throws NullReferenceException at the member access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CL.Entity;
using TALVITOR.ExamClient.Properties;
using ComponentFactory.Krypton.Toolkit;
using CL.BLL;
using CL.Entity.Zuofei;
using CL.Utility;
using Newtonsoft.Json;
using CL.DBUtility;
using CL.Entity.Common;
using CL.Utility.Other;

namespace TALVITOR.ExamClient.Forms
{
	public partial class TestPanel_old : UserControl
	{
		/// <summary>
		/// Each helper carries NoInlining, so the JIT keeps it as a separate call instead of
		/// merging its body into the caller. PaletteRelativeAlign is a value type passed directly,
		/// so only the target is cast here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextH(object target, PaletteRelativeAlign value)
		{
			((PaletteContentText)target).TextH = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextV(object target, PaletteRelativeAlign value)
		{
			((PaletteContentText)target).TextV = value;
		}

		/// <summary>
		/// The pressed-state palette comes back boxed as object. GetBack and GetBorder cast their
		/// argument to PaletteTriple, so whatever is handed on to them must be that type at run
		/// time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStatePressed(object target)
		{
			return ((KryptonButton)target).StatePressed;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBack(object target)
		{
			// This reads the background part of a state triple. Pair it with SetBackColorStyle,
			// which expects a PaletteBack.
			return ((PaletteTriple)target).Back;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetButtonActiveImage()
		{
			// The image is read from the project's Resources class and returned without a cast, so
			// the receiving side must treat it as an Image itself.
			return Resources.button_02_active;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetBorder(object target)
		{
			// This is the border counterpart of GetBack and works on the same PaletteTriple
			// target.
			return ((PaletteTriple)target).Border;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStateTracking(object target)
		{
			// The tracking (hover) state is the counterpart of GetStatePressed and is chained into
			// GetBack or GetBorder the same way.
			return ((KryptonButton)target).StateTracking;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetButtonHoverImage()
		{
			return Resources.button_02_hover;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetButtonValues(object target)
		{
			// The button's content values are returned so that SetButtonValuesText can set the
			// caption on them rather than on the button itself.
			return ((KryptonButton)target).Values;
		}

		/// <summary>
		/// A null value casts to a null string and is assigned as is. Any non-string value throws
		/// InvalidCastException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetButtonValuesText(object target, object value)
		{
			((ButtonValues)target).Text = (string)value;
		}

		/// <summary>
		/// The target must be the menu itself. The returned collection is what AddMenuItemRange
		/// expects as its target.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetContextMenuItems(object target)
		{
			return ((KryptonContextMenu)target).Items;
		}

		/// <summary>
		/// Array covariance lets an array of a derived item type, such as KryptonContextMenuItem[],
		/// pass the cast to KryptonContextMenuItemBase[]. An object that is not an array of that
		/// family throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMenuItemRange(object target, object items)
		{
			((TypedCollection<KryptonContextMenuItemBase>)target).AddRange((KryptonContextMenuItemBase[])items);
		}

		/// <summary>
		/// This gives the inner item list of a KryptonContextMenuItems group, which can also be
		/// filled through AddMenuItemRange.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMenuItemsItems(object target)
		{
			return ((KryptonContextMenuItems)target).Items;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetMenuItemText(object target, object value)
		{
			((KryptonContextMenuItem)target).Text = (string)value;
		}

		/// <summary>
		/// Subscribing the same handler twice makes Click run it twice. A null handler leaves the
		/// event unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddMenuItemClick(object target, object handler)
		{
			((KryptonContextMenuItem)target).Click += (EventHandler)handler;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		/// <summary>
		/// The value must be a Cursor, such as the one GetHandCursor returns, or the cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCursor(object target, object value)
		{
			((Control)target).Cursor = (Cursor)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColorStyle(object target, PaletteColorStyle value)
		{
			((PaletteBack)target).ColorStyle = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPaletteMode(object target, PaletteMode value)
		{
			((VisualControlBase)target).PaletteMode = value;
		}

		/// <summary>
		/// Unlike the other getters, this returns a Color struct unboxed, so it can be passed
		/// straight to SetTextColor2 or SetBackColor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextColor2(object target, Color value)
		{
			((PaletteContentText)target).Color2 = value;
		}

		/// <summary>
		/// InheritBool is a three-way setting, so multi-line text can also be left to the inherited
		/// palette instead of forced on or off.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTextMultiLine(object target, InheritBool value)
		{
			((PaletteContentText)target).MultiLine = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		/// <summary>
		/// SubjectShowTime is assigned as given, with no cast on the value, because the parameter
		/// is already typed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSubjectShowTime(object target, SubjectShowTime value)
		{
			((SubjectShowPanel)target).SubjectShowTime = value;
		}

		/// <summary>
		/// The handler is cast to EventHandler, so a delegate of any other type throws here instead
		/// of at raise time.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddAnswerChange(object target, object handler)
		{
			((SubjectShowPanel)target).AnswerChange += (EventHandler)handler;
		}

		/// <summary>
		/// The same subscription rule applies as for AnswerChange: repeated calls add repeated
		/// invocations.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddAfterCancelRememberSubject(object target, object handler)
		{
			((SubjectShowPanel)target).AfterCancelRememberSubject += (EventHandler)handler;
		}

		/// <summary>
		/// Both scaling helpers cast to ContainerControl, which UserControl derives from, so they
		/// work on the panel itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object target, SizeF value)
		{
			((ContainerControl)target).AutoScaleDimensions = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object target, AutoScaleMode value)
		{
			((ContainerControl)target).AutoScaleMode = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControls(object target)
		{
			return ((Control)target).Controls;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetName(object target, object value)
		{
			((Control)target).Name = (string)value;
		}

		/// <summary>
		/// The handler runs when the user control's Load event fires, and it fires once per handler
		/// subscribed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddLoad(object target, object handler)
		{
			((UserControl)target).Load += (EventHandler)handler;
		}

		/// <summary>
		/// The target must implement ISupportInitialize, which Krypton controls with batched
		/// initialisation do. Otherwise the cast throws.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EndInit(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// When performLayout is true, pending layout requests run immediately. When it is false,
		/// they wait until the next layout pass.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}

		/// <summary>
		/// This forces a layout pass right away, whatever layout requests are pending.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object target)
		{
			((Control)target).PerformLayout();
		}

		/// <summary>
		/// The body is identical to ResumeControlLayout. Both accept any Control, panels included.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResumePanelLayout(object target, bool performLayout)
		{
			((Control)target).ResumeLayout(performLayout);
		}
	}
}

/*
 * Gives the rest of the TestPanel partial class one static entry point per framework operation
 * that its layout code needs. Each entry point takes loosely typed object arguments, casts them to
 * a concrete WinForms, Krypton, tree view or form type, and then does one thing: reads or sets a
 * property, subscribes a handler, or loads a resource. Value-typed settings such as DockStyle,
 * Color or int are passed already typed, so only the reference arguments are cast. The methods
 * share no state. NoInlining stops the JIT from folding any of them into its caller, so each one
 * stays a separate call frame in stack traces and profilers.
 */
using CL.BLLClient;
using TALVITOR.ExamClient.Subject;
using ComponentFactory.Krypton.Toolkit;
using HtmlRenderer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace TALVITOR.ExamClient.Forms
{
    public partial class TestPanel : UserControl
    {
        /// <summary>
        /// Reads SelectSubjectId from a frmSearchSubject. If the object passed is some other form,
        /// the cast throws InvalidCastException. If it is null, reading the property throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSearchSelectSubjectId(object form)
        {
            return ((frmSearchSubject)form).SelectSubjectId;
        }

        /// <summary>
        /// Companion to GetSearchSelectSubjectId, with the same cast and failure behaviour, but it
        /// reads SelectChapterId from the same search form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSearchSelectChapterId(object form)
        {
            return ((frmSearchSubject)form).SelectChapterId;
        }

        /// <summary>
        /// Returns Tag without interpreting it. Tag is whatever object was stored earlier, possibly
        /// null, so the caller must do its own cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        /// <summary>
        /// Returns the resource manager boxed as object. GetResourceObject is meant to receive this
        /// value back as its first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return Properties.Resources.ResourceManager;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, so a
        /// mistyped key gives a null image or stream rather than an exception. A null name throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name)
        {
            return ((ResourceManager)manager).GetObject((string)name);
        }

        /// <summary>
        /// Pulls the affected node out of TreeViewEventArgs. This lets an AfterSelect handler wired
        /// through AddAfterSelectHandler get at the node without naming the args type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeViewEventNode(object args)
        {
            return ((TreeViewEventArgs)args).Node;
        }

        /// <summary>
        /// SendKeys.Send delivers the keystrokes to whichever application is active at that moment.
        /// The effect therefore depends on focus when the call runs, not on this panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SendKeysSend(object keys)
        {
            SendKeys.Send((string)keys);
        }

        /// <summary>
        /// Dispose(bool) is protected, but it can be called here because this static method lives
        /// inside TestPanel itself. Passing any object other than a TestPanel fails the cast before
        /// disposal starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeContainer(object control, bool disposing)
        {
            ((TestPanel)control).Dispose(disposing);
        }

        /// <summary>
        /// Under the ISupportInitialize contract, property changes after BeginInit are deferred
        /// until EndInit is called on the same component. Any caller must therefore pair this with
        /// a later EndInit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitComponent(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Each SuspendLayout call must be balanced by a ResumeLayout on the same control. Layout
        /// stays suspended until the suspensions are undone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Does exactly the same as SuspendControlLayout, so calls to either one count toward the
        /// same suspension of the control's layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendLayoutOf(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Docking overrides Location and Size: with DockStyle.Fill, the control takes whatever
        /// client area is left after the siblings that were docked before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        /// <summary>
        /// Tab order among siblings follows ascending TabIndex. Equal values fall back to z-order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The stream must be an ImageListStreamer, typically obtained through GetResourceObject.
        /// Any other type throws InvalidCastException at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageListStream(object imageList, object stream)
        {
            ((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
        }

        /// <summary>
        /// Pixels of this colour in the list's images are drawn as transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageListTransparentColor(object imageList, Color color)
        {
            ((ImageList)imageList).TransparentColor = color;
        }

        /// <summary>
        /// Returns the list's ImageCollection. SetImageKeyName expects this value as its first
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetImageListImages(object imageList)
        {
            return ((ImageList)imageList).Images;
        }

        /// <summary>
        /// Gives the image at the given index a string key. The index must be a valid position in
        /// the collection, or the call throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageKeyName(object images, int index, object name)
        {
            ((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
        }

        /// <summary>
        /// Sets which way the border edge line runs, horizontal or vertical.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderEdgeOrientation(object edge, Orientation orientation)
        {
            ((KryptonBorderEdge)edge).Orientation = orientation;
        }

        /// <summary>
        /// Returns the edge's common palette state, which applies whatever state the control is in.
        /// The caller then sets colours on the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBorderEdgeStateCommon(object edge)
        {
            return ((KryptonBorderEdge)edge).StateCommon;
        }

        /// <summary>
        /// Same pattern as GetBorderEdgeStateCommon, applied to a Krypton label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLabelStateCommon(object label)
        {
            return ((KryptonLabel)label).StateCommon;
        }

        /// <summary>
        /// Reads the location image property from the project's generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocationImage()
        {
            return Properties.Resources.location;
        }

        /// <summary>
        /// Returns the link label's override palette for the not-visited state. Its values win over
        /// the normal palette only while LinkVisited is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinkLabelOverrideNotVisited(object linkLabel)
        {
            return ((KryptonLinkLabel)linkLabel).OverrideNotVisited;
        }

        /// <summary>
        /// Sets the link label's link behaviour. Together with SetLinkLabelLinkVisited, this
        /// decides which of its override palettes is in effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelLinkBehavior(object linkLabel, KryptonLinkBehavior behavior)
        {
            ((KryptonLinkLabel)linkLabel).LinkBehavior = behavior;
        }

        /// <summary>
        /// Switches between the visited and not-visited override palettes returned by the
        /// neighbouring getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelLinkVisited(object linkLabel, bool visited)
        {
            ((KryptonLinkLabel)linkLabel).LinkVisited = visited;
        }

        /// <summary>
        /// Returns the override palette that applies while the link label has keyboard focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinkLabelOverrideFocus(object linkLabel)
        {
            return ((KryptonLinkLabel)linkLabel).OverrideFocus;
        }

        /// <summary>
        /// InheritBool has three values, where Inherit defers to the palette chain, so setting
        /// False explicitly is what turns the focus rectangle off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentDrawFocus(object content, InheritBool drawFocus)
        {
            ((PaletteContent)content).DrawFocus = drawFocus;
        }

        /// <summary>
        /// Returns Color.Gray so that layout code can pass it to the colour setters in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        /// <summary>
        /// Reads the download button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDownloadImage()
        {
            return Properties.Resources.btndownload;
        }

        /// <summary>
        /// The handler is cast to EventHandler. A delegate of any other type throws
        /// InvalidCastException, and adding the same handler twice makes it run twice per event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        /// <summary>
        /// KryptonLinkLabel.LinkClicked uses the plain EventHandler signature, so the cast here is
        /// to EventHandler rather than a link-specific delegate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((KryptonLinkLabel)linkLabel).LinkClicked += (EventHandler)handler;
        }

        /// <summary>
        /// MouseDown needs a MouseEventHandler. Passing a plain EventHandler fails the cast here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Same cast rule as AddMouseDownHandler: only a MouseEventHandler is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseUpHandler(object control, object handler)
        {
            ((Control)control).MouseUp += (MouseEventHandler)handler;
        }

        /// <summary>
        /// MouseEnter takes a plain EventHandler. It is usually paired with AddMouseLeaveHandler so
        /// that a hover effect set on enter is undone on leave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        /// <summary>
        /// Reads the search button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSearchImage()
        {
            return Properties.Resources.btnsearch;
        }

        /// <summary>
        /// Sets the control's BackColor. Child controls that do not set their own BackColor take on
        /// this value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// The image argument must be an Image or null. A label takes the image directly, without
        /// going through the resource helpers above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelImage(object label, object image)
        {
            ((Label)label).Image = (Image)image;
        }

        /// <summary>
        /// Sets the label's border style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object label, BorderStyle borderStyle)
        {
            ((Label)label).BorderStyle = borderStyle;
        }

        /// <summary>
        /// With anchors on opposite sides, for example Left and Right, the control stretches as its
        /// parent resizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// Reads the zoom-out button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZoomOutImage()
        {
            return Properties.Resources.btnzoomout;
        }

        /// <summary>
        /// Reads the zoom-in button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetZoomInImage()
        {
            return Properties.Resources.btnzoomin;
        }

        /// <summary>
        /// Reads the print button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintImage()
        {
            return Properties.Resources.btnprint;
        }

        /// <summary>
        /// Reads the subject-mode button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubjectModeImage()
        {
            return Properties.Resources.btnsubjectmode;
        }

        /// <summary>
        /// Click takes a plain EventHandler, and duplicates stack the same way as in
        /// AddMouseLeaveHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Reads the redo button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRedoImage()
        {
            return Properties.Resources.btnredo;
        }

        /// <summary>
        /// Reads the show-answer button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShowAnswerImage()
        {
            return Properties.Resources.btnshowanswer;
        }

        /// <summary>
        /// Reads the back button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackImage()
        {
            return Properties.Resources.btnback;
        }

        /// <summary>
        /// Reads the filter button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFilterImage()
        {
            return Properties.Resources.btnfilter;
        }

        /// <summary>
        /// Reads the finish button image from the generated resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFinishImage()
        {
            return Properties.Resources.btnfinish;
        }

        /// <summary>
        /// Takes the PaletteBack obtained through GetTripleRedirectBack or GetTripleBack and sets
        /// its image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteBackImage(object back, object image)
        {
            ((PaletteBack)back).Image = (Image)image;
        }

        /// <summary>
        /// Decides how the back image set by SetPaletteBackImage is placed within the control's
        /// background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteBackImageStyle(object back, PaletteImageStyle style)
        {
            ((PaletteBack)back).ImageStyle = style;
        }

        /// <summary>
        /// Returns the button's override-default palette, which applies when the button is the
        /// form's default button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonOverrideDefault(object button)
        {
            return ((KryptonButton)button).OverrideDefault;
        }

        /// <summary>
        /// Extracts the background part of a redirecting palette triple, such as the one that
        /// GetButtonStateCommon returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTripleRedirectBack(object triple)
        {
            return ((PaletteTripleRedirect)triple).Back;
        }

        /// <summary>
        /// Reads the button_02 image, the resting look. It has active and hover variants further
        /// down.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButton02Image()
        {
            return Properties.Resources.button_02;
        }

        /// <summary>
        /// Extracts the border part of a redirecting triple, for use with the PaletteBorder setters
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTripleRedirectBorder(object triple)
        {
            return ((PaletteTripleRedirect)triple).Border;
        }

        /// <summary>
        /// Color1 is the border's first colour; gradient styles blend it toward the second colour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor1(object border, Color color)
        {
            ((PaletteBorder)border).Color1 = color;
        }

        /// <summary>
        /// Chooses which sides of the border are drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderDrawBorders(object border, PaletteDrawBorders drawBorders)
        {
            ((PaletteBorder)border).DrawBorders = drawBorders;
        }

        /// <summary>
        /// StateCommon values act as the fallback for all button states. StatePressed and
        /// StateTracking override them only when they are set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonStateCommon(object button)
        {
            return ((KryptonButton)button).StateCommon;
        }

        /// <summary>
        /// Returns Color.Orange for use with the colour setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetOrangeColor()
        {
            return Color.Orange;
        }

        /// <summary>
        /// Rounding is the corner radius in pixels, so a value of 0 gives square corners.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderRounding(object border, int rounding)
        {
            ((PaletteBorder)border).Rounding = rounding;
        }

        /// <summary>
        /// Extracts the content part of the triple, which controls how text and images are drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTripleRedirectContent(object triple)
        {
            return ((PaletteTripleRedirect)triple).Content;
        }

        /// <summary>
        /// Returns the palette used while the button is held down. It is a PaletteTriple, so its
        /// parts are read through GetTripleBack and GetTripleBorder rather than the redirect
        /// getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonStatePressed(object button)
        {
            return ((KryptonButton)button).StatePressed;
        }

        /// <summary>
        /// Reads Back from a plain PaletteTriple. This differs from GetTripleRedirectBack only in
        /// the type it casts to, and a mismatch between the two throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTripleBack(object triple)
        {
            return ((PaletteTriple)triple).Back;
        }

        /// <summary>
        /// Reads the active variant of the button_02 image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButton02ActiveImage()
        {
            return Properties.Resources.button_02_active;
        }

        /// <summary>
        /// Reads Border from a plain PaletteTriple, with the same cast rule as GetTripleBack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTripleBorder(object triple)
        {
            return ((PaletteTriple)triple).Border;
        }

        /// <summary>
        /// Returns the palette used while the mouse hovers over the button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonStateTracking(object button)
        {
            return ((KryptonButton)button).StateTracking;
        }

        /// <summary>
        /// Reads the hover variant of the button_02 image, which goes with the tracking state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButton02HoverImage()
        {
            return Properties.Resources.button_02_hover;
        }

        /// <summary>
        /// Returns the button's content values. SetButtonValuesText writes the caption through this
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetButtonValues(object button)
        {
            return ((KryptonButton)button).Values;
        }

        /// <summary>
        /// Sets the text a Krypton button shows through its ButtonValues, not through Control.Text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonValuesText(object values, object text)
        {
            ((ButtonValues)values).Text = (string)text;
        }

        /// <summary>
        /// Returns the menu's top-level item collection, which AddContextMenuItemRange casts to
        /// TypedCollection&lt;KryptonContextMenuItemBase&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextMenuItems(object menu)
        {
            return ((KryptonContextMenu)menu).Items;
        }

        /// <summary>
        /// Thanks to array covariance, a KryptonContextMenuItem[] passes the cast to
        /// KryptonContextMenuItemBase[]. An object[] does not, and throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddContextMenuItemRange(object collection, object items)
        {
            ((TypedCollection<KryptonContextMenuItemBase>)collection).AddRange((KryptonContextMenuItemBase[])items);
        }

        /// <summary>
        /// Returns the nested item list inside a KryptonContextMenuItems group. Individual
        /// KryptonContextMenuItem entries are added to that list, not to the menu root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextMenuItemsItems(object menuItems)
        {
            return ((KryptonContextMenuItems)menuItems).Items;
        }

        /// <summary>
        /// Sets a menu item's text, casting the text argument to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContextMenuItemText(object menuItem, object text)
        {
            ((KryptonContextMenuItem)menuItem).Text = (string)text;
        }

        /// <summary>
        /// Click fires when the user picks the menu item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddContextMenuItemClickHandler(object menuItem, object handler)
        {
            ((KryptonContextMenuItem)menuItem).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns Cursors.Hand for use with SetControlCursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        /// <summary>
        /// The cursor applies while the pointer is over this control. Children that do not set
        /// their own cursor show it too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        /// <summary>
        /// Sets how a PaletteBack fills its background.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPaletteBackColorStyle(object back, PaletteColorStyle colorStyle)
        {
            ((PaletteBack)back).ColorStyle = colorStyle;
        }

        /// <summary>
        /// Changes which global palette the Krypton control inherits from, and so which defaults
        /// its state palettes fall back to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisualControlPaletteMode(object control, PaletteMode mode)
        {
            ((VisualControlBase)control).PaletteMode = mode;
        }

        /// <summary>
        /// With AutoSize on, the control sizes itself to its content, and Size values set earlier
        /// may be replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// Sets the second colour of a palette content text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentTextColor2(object contentText, Color color)
        {
            ((PaletteContentText)contentText).Color2 = color;
        }

        /// <summary>
        /// InheritBool.True lets text wrap onto several lines, while Inherit defers to the palette.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContentTextMultiLine(object contentText, InheritBool multiLine)
        {
            ((PaletteContentText)contentText).MultiLine = multiLine;
        }

        /// <summary>
        /// The font argument must be a Font. Child controls that do not set their own font take on
        /// this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        /// <summary>
        /// The value is passed already typed as CL.Entity.SubjectShowTime, so only the panel
        /// argument is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubjectShowTime(object panel, CL.Entity.SubjectShowTime value)
        {
            ((SubjectShowPanel)panel).SubjectShowTime = value;
        }

        /// <summary>
        /// Subscribes the handler to the panel's AnswerChange event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAnswerChangeHandler(object panel, object handler)
        {
            ((SubjectShowPanel)panel).AnswerChange += (EventHandler)handler;
        }

        /// <summary>
        /// Subscribes the handler to the panel's AfterCancelRememberSubject event, with the same
        /// EventHandler cast as AddAnswerChangeHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterCancelRememberSubjectHandler(object panel, object handler)
        {
            ((SubjectShowPanel)panel).AfterCancelRememberSubject += (EventHandler)handler;
        }

        /// <summary>
        /// Sets the tree view's border style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewBorderStyle(object treeView, BorderStyle borderStyle)
        {
            ((TreeView)treeView).BorderStyle = borderStyle;
        }

        /// <summary>
        /// Sets CourseType on a CLTreeView. A plain TreeView fails this cast, unlike the TreeView
        /// setters around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewCourseType(object treeView, int value)
        {
            ((CLTreeView)treeView).CourseType = value;
        }

        /// <summary>
        /// Full-row selection highlights the whole row, not just the node text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewFullRowSelect(object treeView, bool fullRowSelect)
        {
            ((TreeView)treeView).FullRowSelect = fullRowSelect;
        }

        /// <summary>
        /// With HideSelection false, the selected node stays highlighted after the tree loses
        /// focus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewHideSelection(object treeView, bool hideSelection)
        {
            ((TreeView)treeView).HideSelection = hideSelection;
        }

        /// <summary>
        /// Sets the default image for nodes that set no image of their own. It is an index into the
        /// list set through SetTreeViewImageList.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewImageIndex(object treeView, int imageIndex)
        {
            ((TreeView)treeView).ImageIndex = imageIndex;
        }

        /// <summary>
        /// Sets the image list that ImageIndex and SelectedImageIndex refer to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewImageList(object treeView, object imageList)
        {
            ((TreeView)treeView).ImageList = (ImageList)imageList;
        }

        /// <summary>
        /// Sets the height in pixels of each row in the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewItemHeight(object treeView, int itemHeight)
        {
            ((TreeView)treeView).ItemHeight = itemHeight;
        }

        /// <summary>
        /// The node name is the key that TreeNodeCollection lookups by key match against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeName(object node, object name)
        {
            ((TreeNode)node).Name = (string)name;
        }

        /// <summary>
        /// Sets the text shown for the node.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeText(object node, object text)
        {
            ((TreeNode)node).Text = (string)text;
        }

        /// <summary>
        /// The range must be a TreeNode[]. Each node can belong to only one collection, so adding a
        /// node that is already in a tree throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeNodeRange(object nodes, object range)
        {
            ((TreeNodeCollection)nodes).AddRange((TreeNode[])range);
        }

        /// <summary>
        /// Sets the image index used while a node is selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewSelectedImageIndex(object treeView, int selectedImageIndex)
        {
            ((TreeView)treeView).SelectedImageIndex = selectedImageIndex;
        }

        /// <summary>
        /// Sets the list that supplies the state images shown next to nodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewStateImageList(object treeView, object imageList)
        {
            ((TreeView)treeView).StateImageList = (ImageList)imageList;
        }

        /// <summary>
        /// AfterSelect needs a TreeViewEventHandler. GetTreeViewEventNode then reads the node out
        /// of the resulting args.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddAfterSelectHandler(object treeView, object handler)
        {
            ((TreeView)treeView).AfterSelect += (TreeViewEventHandler)handler;
        }

        /// <summary>
        /// Scaling divides the current dimensions by these design-time ones. For example, a design
        /// value of 6×12 under a font measuring 7×14 scales children by 7/6 horizontally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode decides what AutoScaleDimensions is measured in, such as font size or DPI.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the child control collection, to which layout code adds children. The collection
        /// is returned as object, so the caller must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }
    }
}

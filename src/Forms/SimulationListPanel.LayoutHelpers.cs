/*
 * Gives the simulation exam list panel static helpers that take untyped object arguments, cast
 * each one to a concrete WinForms or Krypton type, and read or write a single member. Getters
 * return button state palettes and button_02 resource images as object. Setters apply images,
 * event handlers, scaling, names and sizes. Every cast throws InvalidCastException if the argument
 * is not of the expected type, so callers must pass matching objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TALVITOR.ExamClient.Properties;
using ComponentFactory.Krypton.Toolkit;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// 模拟考试列表
    /// </summary>
    public partial class SimulationListPanel : UserControl
    {
        /// <summary>
        /// A null image casts to a null Image, which clears the palette's background image.
        /// </summary>
        internal static void SetBackImage(object target, object image)
        {
            ((PaletteBack)target).Image = (Image)image;
        }

        internal static void SetBackImageStyle(object target, PaletteImageStyle style)
        {
            ((PaletteBack)target).ImageStyle = style;
        }

        /// <summary>
        /// Returns the button's default-state palette boxed as object, so the caller must cast it
        /// back before changing its members.
        /// </summary>
        internal static object GetOverrideDefault(object button)
        {
            return ((KryptonButton)button).OverrideDefault;
        }

        /// <summary>
        /// Returns the base artwork; GetButtonActiveImage and GetButtonHoverImage return its active
        /// and hover variants.
        /// </summary>
        internal static object GetButtonImage()
        {
            return Resources.button_02;
        }

        internal static Color GetOrangeColor()
        {
            return Color.Orange;
        }

        internal static object GetStatePressed(object button)
        {
            return ((KryptonButton)button).StatePressed;
        }

        internal static object GetButtonActiveImage()
        {
            return Resources.button_02_active;
        }

        internal static object GetStateTracking(object button)
        {
            return ((KryptonButton)button).StateTracking;
        }

        internal static object GetButtonHoverImage()
        {
            return Resources.button_02_hover;
        }

        /// <summary>
        /// Adds to the existing handlers rather than replacing them, so registering the same
        /// handler twice makes it run twice per click; a null handler adds nothing.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetBackgroundImage(object control, object image)
        {
            ((Control)control).BackgroundImage = (Image)image;
        }

        internal static void SetPictureBoxTabIndex(object pictureBox, int tabIndex)
        {
            ((PictureBox)pictureBox).TabIndex = tabIndex;
        }

        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }

        internal static void SetAutoScroll(object control, bool autoScroll)
        {
            ((ScrollableControl)control).AutoScroll = autoScroll;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetChapterCourseId(object chapterList, int value)
        {
            ((ChapterListPanel)chapterList).CourseId = value;
        }

        internal static void AddSelectedIndexChangedHandler(object chapterList, object handler)
        {
            ((ChapterListPanel)chapterList).SelectedIndexChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Together with SetAutoScaleMode, this tells the container how to rescale its children
        /// relative to the dimensions recorded here.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        /// <summary>
        /// Returns the live child collection, so anything added to the returned object appears
        /// inside the control.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// Ends batch initialization on any component implementing ISupportInitialize, letting it
        /// apply the property values set since initialization began.
        /// </summary>
        internal static void EndInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// ResumeControlLayout and ResumeOwnLayout have identical bodies; passing true applies
        /// layout requests held since SuspendLayout immediately, while false defers them.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Runs a layout pass now; while layout is still suspended, the call has no effect.
        /// </summary>
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeOwnLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }
    }
}

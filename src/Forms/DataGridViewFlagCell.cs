/*
 * Shows a Boolean grid value as a page icon for true or a locked-page icon for false, with
 * "_active" variants for selected cells. The four images load once into static fields that every
 * cell shares. GetFormattedValue gives the base image cell the plain icon, and Paint lets the base
 * draw first, then draws the matching icon over it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using TALVITOR.ExamClient.Properties;

namespace TALVITOR.ExamClient.Forms
{
    class DataGridViewFlagCell : DataGridViewImageCell
    {
        /// <summary>
        /// Stored as Object and cast to Image only when drawn.
        /// </summary>
        private static Object allowTestImage;
        private static Object notAllowTestImage;
        private static Object allowTestImage_active;
        private static Object notAllowTestImage_active;

        /// <summary>
        /// Runs once before the type is first used; the fields all start null, so each one is
        /// filled from the project resources here.
        /// </summary>
        static DataGridViewFlagCell()
        {
            if (allowTestImage == null)
            {
                allowTestImage = Resources.page;
            }
            if (notAllowTestImage == null)
                notAllowTestImage = Resources.lockpage;
            notAllowTestImage_active = Resources.lockpage_active;
            allowTestImage_active = Resources.page_active;
        }

        public DataGridViewFlagCell()
        {
            // Declares Boolean as the value type the grid uses when converting values for this
            // cell.
            this.ValueType = typeof(Boolean);
        }

        protected override object GetFormattedValue(
            object value, int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            // Uses the same conversion as Paint, so the formatted image and the painted icon agree
            // for any value.
            if (CL.Utility.TypeConvert.ToBool(value))
                return allowTestImage;
            else
                return notAllowTestImage;
        }

        protected override void Paint(Graphics g,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {

            bool canplay =CL.Utility.TypeConvert.ToBool(value);

            // Focus is masked out of the paint parts, so no focus rectangle is drawn around the
            // cell.
            base.Paint(g, clipBounds, cellBounds, rowIndex,
            cellState, value, formattedValue,
            errorText, cellStyle,
            advancedBorderStyle, paintParts
            & ~DataGridViewPaintParts.Focus);

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;

            // Centres a 16-pixel box in the cell and lifts it 3 pixels; a 40×24 cell gives an
            // offset of (12, 1) from its top-left corner.
            Point point = new Point(cellBounds.Left + (cellBounds.Width - 16) / 2, cellBounds.Top + (cellBounds.Height - 16) / 2 - 3);
            // Selected cells get the active icons and return early, so the plain icons below are
            // drawn only for unselected cells.
            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                if (canplay)
                {
                    g.DrawImage((Image)allowTestImage_active, point);
                }
                else
                {
                    g.DrawImage((Image)notAllowTestImage_active, point);
                }
                return;
            }

            //绘制一个测试/锁定的图片
            if (canplay)
            {
                g.DrawImage((Image)allowTestImage, point);
            }
            else
            {
                g.DrawImage((Image)notAllowTestImage, point);
            }
        }

    }
}

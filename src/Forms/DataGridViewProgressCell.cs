/*
 * Draws an integer percentage in a grid image cell as a filled horizontal bar with a text label.
 * GetFormattedValue always gives the base class one shared 1×1 blank bitmap, so the base paint
 * supplies background and borders without a visible image. Paint then parses the value, draws the
 * bar when progress is above zero, and writes either the percentage or the ShowText override 30
 * pixels in from the left edge.
 */
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace TALVITOR.ExamClient.Forms
{
    class DataGridViewProgressCell : DataGridViewImageCell
    {
        private static Object emptyImage;
        /// <summary>
        /// When set to a non-empty string, replaces the "n%" label; it is cast to string, so it
        /// must hold a string.
        /// </summary>
        public Object ShowText = "";

        static DataGridViewProgressCell()
        {
            emptyImage = new Bitmap(1, 1, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
        }

        public DataGridViewProgressCell()
            : base()
        {
            this.ValueType = typeof(int);
        }

        protected override object GetFormattedValue(
            object value, int rowIndex,
            ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter,
            TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            return emptyImage;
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
            // A null value or an empty string counts as zero progress.
            string strValue = value == null ? "" : value.ToString();
            if (strValue == "")
                strValue = "0";
            //计算要显示的进度条的长度
            int intValue;
            try
            {
                // Non-numeric text, or a number outside the Int16 range, throws and falls back to
                // 0 in the catch.
                intValue = Convert.ToInt16(strValue);
            }
            catch
            {
                intValue = 0;
            }
            // Maps the percentage to a fraction of the cell width; 45 becomes 0.45.
            float scaleValue = intValue / 100f;
            Brush textBrush = new SolidBrush(cellStyle.ForeColor);

            //解决选中后DataGridview某一行或多行的数据为空的问题
            base.Paint(g, clipBounds, cellBounds, rowIndex,
              cellState, value, formattedValue,
              errorText, cellStyle,
              advancedBorderStyle, paintParts
                & ~DataGridViewPaintParts.Focus);

            string showValue = intValue + "%";
            if ((string)ShowText != "")
                showValue = (string)ShowText;

            // Zero or negative progress skips the bar and falls through to the text-only paths
            // below.
            if (scaleValue > 0)
            {
                // The bar is inset 2 pixels from the top and left edges, and its width is the
                // fraction times the cell width minus 4, so 45 in a 100-pixel cell gives 41
                // pixels.
                g.FillRectangle(new SolidBrush(Color.FromArgb(21, 214, 244)), cellBounds.X + 2, cellBounds.Y + 2,
                    Convert.ToInt32(scaleValue * cellBounds.Width - 4), cellBounds.Height - 4);

                g.DrawString(showValue, cellStyle.Font, textBrush,
                    cellBounds.X + 30, cellBounds.Y + 5);
                return;
            }

            // Without progress, the current row's text uses the selection colour, when a
            // current row exists.
            if (this.DataGridView.CurrentRow != null && this.DataGridView.CurrentRow.Index == rowIndex)
            {
                g.DrawString(showValue, cellStyle.Font, new SolidBrush(cellStyle.SelectionForeColor),
                          cellBounds.X + 30, cellBounds.Y + 5);
                return;
            }

            g.DrawString(showValue, cellStyle.Font, textBrush,
                cellBounds.X + 30, cellBounds.Y + 5);
        }

    }
}

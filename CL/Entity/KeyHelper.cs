/*
 * Filters key presses on a text control so that only numeric input gets through.
 */
using System.Windows.Forms;

namespace CL.Entity
{
    public static class KeyHelper
    {
        /// <summary>
        /// 只允许输入数字、退格和回车；allowSign允许一个负号，allowPoint允许一个小数点
        /// </summary>
        public static void ValidateNumeric(object sender, ref KeyPressEventArgs e, bool allowSign, bool allowPoint)
        {
            char c = e.KeyChar;
            string text = ((Control)sender).Text;
            // Setting Handled rejects the key. A sign or point is refused once the text already
            // holds one; for example, '.' typed into "1.5" is rejected.
            e.Handled = !(char.IsDigit(c) || c == '\b' || c == '\r'
                || (allowSign && c == '-' && text.IndexOf('-') < 0)
                || (allowPoint && c == '.' && text.IndexOf('.') < 0));
        }
    }
}

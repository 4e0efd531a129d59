using System;
using System.Globalization;
using System.Windows.Forms;

namespace Commons
{
    public partial class Functions
    {
        /// <summary>
        /// Keeps the digits (Persian digits become 0-9) and a minus sign that comes before them.
        /// With AcceptPoint, the first decimal separator of the current culture is kept too.
        /// Example: "12,455,643" gives "12455643"; "-1,250.5" gives "-1250.5" with AcceptPoint.
        /// </summary>
        public static string RemoveNonNumericChar(string str, bool AcceptPoint)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string ret = "";
            bool hasPoint = false;
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (char.IsDigit(c))
                {
                    ret += (char)('0' + (int)char.GetNumericValue(c));
                }
                else if (c == '-' && ret.Length == 0)
                {
                    ret += c;
                }
                else if (AcceptPoint && !hasPoint && string.CompareOrdinal(str, i, sep, 0, sep.Length) == 0)
                {
                    ret += sep;
                    hasPoint = true;
                    i += sep.Length - 1;
                }
            }
            return ret;
        }

        /// <summary>
        /// Types text for the on-screen keyboards: a text box gets it at the caret in place of the
        /// selection; another control gets it at the end of its Text. No target, no change.
        /// </summary>
        public static void TypeIntoInput(Control input, string text)
        {
            if (input == null) return;
            TextBoxBase txt = input as TextBoxBase;
            if (txt != null)
                txt.SelectedText = text;
            else
                input.Text = input.Text + text;
        }

        /// <summary>
        /// Backspace for the on-screen keyboards: deletes the selection, or the character before
        /// the caret (the last character for a control that is not a text box).
        /// </summary>
        public static void BackspaceInput(Control input)
        {
            if (input == null) return;
            TextBoxBase txt = input as TextBoxBase;
            if (txt != null)
            {
                if (txt.SelectionLength == 0)
                {
                    if (txt.SelectionStart == 0) return;
                    txt.SelectionStart = txt.SelectionStart - 1;
                    txt.SelectionLength = 1;
                }
                txt.SelectedText = "";
            }
            else if (input.Text.Length > 0)
            {
                input.Text = input.Text.Substring(0, input.Text.Length - 1);
            }
        }
    }
}

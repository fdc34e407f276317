using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ToolSet.ColorPicker.Helpers
{
    public static class TextBoxHelper
    {
        public static void WireSelectAllOnFocus(TextBox textBox)
        {
            // Deferred, so that the click which gave the focus does not place the caret over the
            // selection afterwards.
            textBox.GotFocus += (sender, e) => textBox.BeginInvoke((Action)textBox.SelectAll);
        }

        /// <summary>
        /// Up and Down step the value by one within 0..max.
        /// </summary>
        public static void KeyDown_IntStepEvent(TextBox textBox, KeyEventArgs e, int max)
        {
            int step = e.KeyCode == Keys.Up ? 1 : e.KeyCode == Keys.Down ? -1 : 0;
            if (step == 0) { return; }
            SetText(textBox, Math.Max(0, Math.Min(max, ParseHelper.ParseInt(textBox.Text) + step)).ToString());
            e.Handled = true;
        }

        private static void SetText(TextBox textBox, string text)
        {
            textBox.Text = text;
            textBox.SelectionStart = text.Length;
        }

        public static class InputFilters
        {
            public static void IntKeyPress(object sender, KeyPressEventArgs e)
            {
                e.Handled = !char.IsControl(e.KeyChar) && !IsDigit(e.KeyChar);
            }

            /// <summary>
            /// Digits, and one dot: a dot is let through only where the text would not hold two.
            /// </summary>
            public static void DoubleKeyPress(object sender, KeyPressEventArgs e)
            {
                TextBox textBox = (TextBox)sender;
                bool dotFits = e.KeyChar == '.' && !textBox.Text.Remove(textBox.SelectionStart, textBox.SelectionLength).Contains('.');
                e.Handled = !char.IsControl(e.KeyChar) && !IsDigit(e.KeyChar) && !dotFits;
            }

            public static void HexKeyPress(object sender, KeyPressEventArgs e)
            {
                e.Handled = !char.IsControl(e.KeyChar) && !Uri.IsHexDigit(e.KeyChar);
            }

            /// <summary>
            /// Brings a value past either end back to that end. An empty box is left for the
            /// user to type into.
            /// </summary>
            public static void IntTextChanged(TextBox textBox, int min, int max)
            {
                int value = ParseHelper.ParseInt(textBox.Text);
                if (value < min || value > max) { SetText(textBox, Math.Max(min, Math.Min(max, value)).ToString()); }
            }

            public static void DoubleTextChanged(TextBox textBox, int decimals, double min, double max)
            {
                double value = ParseHelper.ParseDouble(textBox.Text);
                double fixedValue = Math.Round(Math.Max(min, Math.Min(max, value)), decimals);
                if (fixedValue != value) { SetText(textBox, fixedValue.ToString(CultureInfo.InvariantCulture)); }
            }

            /// <summary>
            /// Drops whatever is no hex digit, such as the # of a pasted color.
            /// </summary>
            public static void HexTextChanged(TextBox textBox)
            {
                string digits = new string(textBox.Text.Where(Uri.IsHexDigit).ToArray());
                if (digits != textBox.Text) { SetText(textBox, digits); }
            }

            private static bool IsDigit(char c)
            {
                return c >= '0' && c <= '9';
            }
        }
    }
}

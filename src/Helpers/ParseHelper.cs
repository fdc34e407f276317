using System.Globalization;

namespace ToolSet.ColorPicker.Helpers
{
    /// <summary>
    /// Reads what the input filters let through. A text that is no number yet (empty, or a lone
    /// dot while a decimal is typed) reads as 0.
    /// </summary>
    public static class ParseHelper
    {
        public static int ParseInt(string text)
        {
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value);
            return value;
        }

        public static double ParseDouble(string text)
        {
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double value);
            return value;
        }
    }
}

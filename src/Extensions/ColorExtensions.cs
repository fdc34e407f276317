using System.Drawing;

namespace ToolSet.ColorPicker.Extensions
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Compares the ARGB values only: Color.Equals also compares names, so Color.Black and
        /// black read back from the settings would differ.
        /// </summary>
        public static bool IsColorEquals(this Color color, Color other)
        {
            return color.ToArgb() == other.ToArgb();
        }
    }
}

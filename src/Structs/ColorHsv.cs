using System;

namespace ToolSet.ColorPicker.Structs
{
    public struct ColorHsv
    {
        /// <param name="hue">Degrees, 0..360</param>
        /// <param name="saturation">0..1</param>
        /// <param name="value">0..1</param>
        public ColorHsv(double hue, double saturation, double value)
        {
            Hue = hue;
            Saturation = saturation;
            Value = value;
        }

        public double Hue { get; }

        public double Saturation { get; }

        public double Value { get; }

        public ColorHsl ToHsl()
        {
            // Example: value 1 and saturation 1 give lightness 0.5 and HSL saturation 0.5 / 0.5 =
            // 1. At lightness 0 or 1, min(L, 1 - L) is 0, which is why those cases are set to 0.
            double lightness = Value * (1 - Saturation / 2);
            // Black and white have no saturation in HSL.
            double saturation = lightness == 0 || lightness == 1 ? 0 : (Value - lightness) / Math.Min(lightness, 1 - lightness);
            return new ColorHsl(Hue, saturation, lightness);
        }
    }
}

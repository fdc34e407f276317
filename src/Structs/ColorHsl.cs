using System;
using System.Drawing;

namespace ToolSet.ColorPicker.Structs
{
    public struct ColorHsl
    {
        /// <param name="hue">Degrees, 0..360; 360 is the same as 0.</param>
        /// <param name="saturation">0..1</param>
        /// <param name="lightness">0..1</param>
        public ColorHsl(double hue, double saturation, double lightness)
        {
            Hue = hue;
            Saturation = saturation;
            Lightness = lightness;
        }

        public double Hue { get; }

        public double Saturation { get; }

        public double Lightness { get; }

        public ColorRgb32 ToRgb32()
        {
            // Example: saturation 1 and lightness 0.5 give chroma 1.
            double chroma = (1 - Math.Abs(2 * Lightness - 1)) * Saturation;
            // The sector of the hue circle, 0..6.
            double sector = (Hue % 360 + 360) % 360 / 60;
            double second = chroma * (1 - Math.Abs(sector % 2 - 1));
            double r = 0, g = 0, b = 0;
            // Sector 5 and anything above it fall to default.
            switch ((int)sector)
            {
                case 0: r = chroma; g = second; break;
                case 1: r = second; g = chroma; break;
                case 2: g = chroma; b = second; break;
                case 3: g = second; b = chroma; break;
                case 4: r = second; b = chroma; break;
                default: r = chroma; b = second; break;
            }
            // Adds the same amount to all three channels. For red at lightness 0.5, m is 0.
            double m = Lightness - chroma / 2;
            // ColorRgb32 rounds and clamps these to 0..255, as the tests show: 254.6, 300 and -4
            // become 255, 255 and 0.
            return new ColorRgb32((r + m) * 255, (g + m) * 255, (b + m) * 255);
        }

        public ColorHsv ToHsv()
        {
            // Example: lightness 0.5 and saturation 1 give value 1 and HSV saturation 2 * (1 -
            // 0.5) = 1.
            double value = Lightness + Saturation * Math.Min(Lightness, 1 - Lightness);
            // Value 0 is black, which would divide by zero, so its saturation is set to 0.
            return new ColorHsv(Hue, value == 0 ? 0 : 2 * (1 - Lightness / value), value);
        }

        public Color ToColor()
        {
            ColorRgb32 rgb = ToRgb32();
            return Color.FromArgb(rgb.R, rgb.G, rgb.B);
        }
    }
}

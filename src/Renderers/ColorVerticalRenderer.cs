using System;
using System.Drawing;
using System.Drawing.Imaging;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers
{
    /// <summary>
    /// The slider's strip: the selected channel from its maximum at y = 0 to 0 at y = 255, the
    /// color's other components held.
    /// </summary>
    public class ColorVerticalRenderer
    {
        internal const int Length = 256;

        /// <summary>
        /// One pixel wide; the picture box tiles it across its width.
        /// </summary>
        public unsafe Bitmap GetBitmap(VerticalChannel channel, ColorHsl color)
        {
            Bitmap bitmap = new Bitmap(1, Length, PixelFormat.Format32bppRgb);
            double[] components = GetComponents(channel, color);
            int index = (int)channel % 3;
            using (FastBitmapRgb32 fastBitmap = new FastBitmapRgb32(bitmap))
            {
                for (int y = 0; y < Length; y++)
                {
                    components[index] = FromY(y);
                    fastBitmap.DataPointer[y] = FromComponents(channel, components).ToRgb32();
                }
            }
            return bitmap;
        }

        public ColorHsl GetColor(VerticalChannel channel, ColorHsl color, int y)
        {
            double[] components = GetComponents(channel, color);
            components[(int)channel % 3] = FromY(y);
            return FromComponents(channel, components);
        }

        /// <summary>
        /// The share 0..1 that a row stands for, maximum at the top; a row past either end
        /// counts as that end.
        /// </summary>
        internal static double FromY(int y)
        {
            return (Length - 1 - Math.Max(0, Math.Min(Length - 1, y))) / (double)(Length - 1);
        }

        /// <summary>
        /// The components of the channel's model (HSV, HSL or RGB), each as a share 0..1.
        /// </summary>
        internal static double[] GetComponents(VerticalChannel channel, ColorHsl color)
        {
            if (channel <= VerticalChannel.HsvValue)
            {
                ColorHsv hsv = color.ToHsv();
                return new[] { hsv.Hue / 360, hsv.Saturation, hsv.Value };
            }
            if (channel <= VerticalChannel.HslLightness) { return new[] { color.Hue / 360, color.Saturation, color.Lightness }; }
            ColorRgb32 rgb = color.ToRgb32();
            return new[] { rgb.R / 255.0, rgb.G / 255.0, rgb.B / 255.0 };
        }

        internal static ColorHsl FromComponents(VerticalChannel channel, double[] components)
        {
            if (channel <= VerticalChannel.HsvValue) { return new ColorHsv(components[0] * 360, components[1], components[2]).ToHsl(); }
            if (channel <= VerticalChannel.HslLightness) { return new ColorHsl(components[0] * 360, components[1], components[2]); }
            return new ColorRgb32(components[0] * 255, components[1] * 255, components[2] * 255).ToHsl();
        }
    }
}

using System.Drawing;
using System.Drawing.Imaging;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Renderers
{
    /// <summary>
    /// The 2D field: the two components of the channel's model other than the channel itself,
    /// one across (0 at the left) and one up (maximum at the top).
    /// </summary>
    public class ColorMatrixRenderer
    {
        private const int Size = ColorVerticalRenderer.Length;
        private const int MarkerRadius = 5;

        // The component across and the one up, for each VerticalChannel in order.
        private static readonly int[,] Axes = { { 1, 2 }, { 0, 2 }, { 0, 1 }, { 1, 2 }, { 0, 2 }, { 0, 1 }, { 2, 1 }, { 2, 0 }, { 0, 1 } };

        public unsafe Bitmap GetBitmap(VerticalChannel channel, ColorHsl color, bool drawMarker)
        {
            Bitmap bitmap = new Bitmap(Size, Size, PixelFormat.Format32bppRgb);
            double[] components = ColorVerticalRenderer.GetComponents(channel, color);
            int across = Axes[(int)channel, 0], up = Axes[(int)channel, 1];
            float markerX = (float)(components[across] * (Size - 1));
            float markerY = (float)((1 - components[up]) * (Size - 1));
            using (FastBitmapRgb32 fastBitmap = new FastBitmapRgb32(bitmap))
            {
                for (int y = 0; y < Size; y++)
                {
                    components[up] = ColorVerticalRenderer.FromY(y);
                    for (int x = 0; x < Size; x++)
                    {
                        components[across] = x / (double)(Size - 1);
                        fastBitmap.DataPointer[y * Size + x] = ColorVerticalRenderer.FromComponents(channel, components).ToRgb32();
                    }
                }
            }
            if (drawMarker)
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // A ring that stands out from the color under it.
                    Pen pen = color.Lightness > 0.5 ? Pens.Black : Pens.White;
                    graphics.DrawEllipse(pen, markerX - MarkerRadius, markerY - MarkerRadius, MarkerRadius * 2, MarkerRadius * 2);
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The color at a point of the field; a point outside it counts as the nearest edge.
        /// </summary>
        public ColorHsl GetColor(VerticalChannel channel, ColorHsl color, int x, int y)
        {
            double[] components = ColorVerticalRenderer.GetComponents(channel, color);
            // Read as a row from the right, x runs the other way round.
            components[Axes[(int)channel, 0]] = ColorVerticalRenderer.FromY(Size - 1 - x);
            components[Axes[(int)channel, 1]] = ColorVerticalRenderer.FromY(y);
            return ColorVerticalRenderer.FromComponents(channel, components);
        }
    }
}

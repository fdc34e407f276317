using System.Drawing;
using System.Reflection;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Renderers;
using ToolSet.ColorPicker.Structs;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class RendererTests
    {
        /// <summary>
        /// A color away from every axis, so each channel changes the result.
        /// </summary>
        private static readonly ColorHsl Color = new ColorRgb32(200, 120, 40).ToHsl();

        [Theory]
        [InlineData(VerticalChannel.HsvSaturation)]
        [InlineData(VerticalChannel.HslHue)]
        [InlineData(VerticalChannel.Green)]
        public void GetColorReadsWhereGetBitmapPaints(VerticalChannel channel)
        {
            ColorMatrixRenderer matrix = new ColorMatrixRenderer();
            ColorVerticalRenderer vertical = new ColorVerticalRenderer();
            Bitmap field = matrix.GetBitmap(channel, Color, false);
            Bitmap strip = vertical.GetBitmap(channel, Color);
            // Corners and inner points. The strip is read in column 0 at the same heights.
            foreach (Point point in new[] { new Point(0, 0), new Point(40, 200), new Point(255, 255), new Point(180, 30) })
            {
                // The bitmap pixel and GetColor must agree at the same point.
                Assert.Equal(field.GetPixel(point.X, point.Y).ToArgb(), matrix.GetColor(channel, Color, point.X, point.Y).ToColor().ToArgb());
                Assert.Equal(strip.GetPixel(0, point.Y).ToArgb(), vertical.GetColor(channel, Color, point.Y).ToColor().ToArgb());
            }
        }

        [Fact]
        public void PointsOutsideTheFieldCountAsItsEdge()
        {
            ColorMatrixRenderer matrix = new ColorMatrixRenderer();
            ColorVerticalRenderer vertical = new ColorVerticalRenderer();
            // Points beyond the field count as its nearest edge: (-30, 400) is (0, 255).
            Assert.Equal(matrix.GetColor(VerticalChannel.Red, Color, 0, 255).ToRgb32().ToHex(), matrix.GetColor(VerticalChannel.Red, Color, -30, 400).ToRgb32().ToHex());
            Assert.Equal(matrix.GetColor(VerticalChannel.Red, Color, 255, 0).ToRgb32().ToHex(), matrix.GetColor(VerticalChannel.Red, Color, 300, -9).ToRgb32().ToHex());
            // Above the strip counts as the top, which is blue 255. Below counts as the bottom,
            // which is 0.
            Assert.Equal(255, vertical.GetColor(VerticalChannel.Blue, Color, -5).ToRgb32().B);
            Assert.Equal(0, vertical.GetColor(VerticalChannel.Blue, Color, 999).ToRgb32().B);
        }

        [Fact]
        public void MarkerIsDrawnOnlyWhenAsked()
        {
            ColorMatrixRenderer matrix = new ColorMatrixRenderer();
            // Red in the red channel: blue across 0, green up 0, so the marker ring is around (0, 255).
            ColorHsl red = new ColorRgb32(255, 0, 0).ToHsl();
            // With the marker, (5, 255) lies on the white ring. Without it, that pixel is the
            // field color.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), matrix.GetBitmap(VerticalChannel.Red, red, true).GetPixel(5, 255).ToArgb());
            Assert.Equal(matrix.GetColor(VerticalChannel.Red, red, 5, 255).ToColor().ToArgb(), matrix.GetBitmap(VerticalChannel.Red, red, false).GetPixel(5, 255).ToArgb());
        }

        [Fact]
        public void UndisposedBitmapLockIsLeftToItsBitmap()
        {
            // The finalizer runs in no set order with the bitmap's own, here as if the bitmap went first.
            Bitmap bitmap = new Bitmap(4, 4);
            // The lock is never disposed, so only its finalizer runs.
            FastBitmapRgb32 fastBitmap = new FastBitmapRgb32(bitmap);
            bitmap.Dispose();
            MethodInfo finalize = typeof(FastBitmapRgb32).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic);
            // Calling the finalizer by reflection after the bitmap is disposed must throw nothing.
            Assert.Null(Record.Exception(() => finalize.Invoke(fastBitmap, null)));
        }
    }
}

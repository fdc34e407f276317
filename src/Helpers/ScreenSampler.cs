using System.Drawing;
using System.Windows.Forms;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Helpers
{
    public class ScreenSampler
    {
        private readonly int[] _options;

        /// <param name="options">Radii around the point, as in Consts.SampleSizeOptions.</param>
        public ScreenSampler(int[] options)
        {
            _options = options;
        }

        /// <summary>
        /// The average color of the area of the chosen size centred on the point.
        /// </summary>
        public ColorRgb32 GetSample(Point screenPoint, int optionIndex)
        {
            int radius = _options[optionIndex];
            Rectangle area = new Rectangle(screenPoint.X - radius, screenPoint.Y - radius, radius * 2 + 1, radius * 2 + 1);
            // Cut to the screen, so that the pixels at its edges can be sampled too.
            area.Intersect(Screen.FromPoint(screenPoint).Bounds);
            using (Bitmap bitmap = new Bitmap(area.Width, area.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(area.Location, Point.Empty, area.Size);
                }
                double r = 0, g = 0, b = 0;
                for (int y = 0; y < area.Height; y++)
                {
                    for (int x = 0; x < area.Width; x++)
                    {
                        Color pixel = bitmap.GetPixel(x, y);
                        r += pixel.R;
                        g += pixel.G;
                        b += pixel.B;
                    }
                }
                int count = area.Width * area.Height;
                return new ColorRgb32(r / count, g / count, b / count);
            }
        }
    }
}

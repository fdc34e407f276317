using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class FieldTests
    {
        private static void Mouse(Window window, string pictureBox, string method, int x, int y)
        {
            Window.Raise(window.Get<PictureBox>(pictureBox), method, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            // Handles pending messages so the asserts see the updated window.
            Application.DoEvents();
        }

        [Fact]
        public void FieldPicksTheColorAtThePointerAndMarksItOnRelease()
        {
            using (Window window = new Window())
            {
                // Hue channel, HSL: saturation across, lightness up.
                Mouse(window, "pbMatrix", "OnMouseDown", 0, 128);
                // x 0 is saturation 0. y 128 is lightness 127 / 255, which gives grey 7f.
                Assert.Equal("7f7f7f", window.Text("HexInput"));
                // x 255 is saturation 1 and y 64 is lightness 191 / 255. At hue 0 that is ff7f7f.
                Mouse(window, "pbMatrix", "OnMouseMove", 255, 64);
                Assert.Equal("ff7f7f", window.Text("HexInput"));
                Assert.Equal(new[] { "0", "100", "75" }, window.Texts("HslHueInput", "HslSatInput", "HslLitInput"));
                Assert.Equal(Color.FromArgb(255, 127, 127).ToArgb(), window.Get<Label>("ColorSampleLabel").BackColor.ToArgb());
                Bitmap field = (Bitmap)window.Get<PictureBox>("pbMatrix").Image;
                // While the button is down, no marker is drawn five pixels left of the pointer.
                // After release, the ring is there.
                Assert.NotEqual(Color.Black.ToArgb(), field.GetPixel(250, 64).ToArgb());

                Mouse(window, "pbMatrix", "OnMouseUp", 255, 64);
                field = (Bitmap)window.Get<PictureBox>("pbMatrix").Image;
                Assert.Equal(Color.Black.ToArgb(), field.GetPixel(250, 64).ToArgb());
            }
        }

        [Fact]
        public void SliderSetsTheChannelAndTheArrowsFollow()
        {
            using (Window window = new Window())
            {
                PictureBox slider = window.Get<PictureBox>("pbVertical");
                PictureBox arrow = window.Get<PictureBox>("pbArrowLeft");
                // y 64 on the strip gives hue 191 / 255 * 360 ≈ 270.
                Mouse(window, "pbVertical", "OnMouseDown", 5, 64);
                Assert.Equal("270", window.Text("HslHueInput"));
                // The arrow's point is 4 pixels below its top, and the strip starts 2 pixels into
                // the slider.
                Assert.Equal(slider.Top + 2 + 64, arrow.Top + 4);
                // y 400 is past the bottom and counts as 255, which is hue 0.
                Mouse(window, "pbVertical", "OnMouseMove", 5, 400);
                Assert.Equal("0", window.Text("HslHueInput"));
                Assert.Equal(slider.Top + 2 + 255, arrow.Top + 4);
                // Both arrows move together.
                Assert.Equal(arrow.Top, window.Get<PictureBox>("pbArrowRight").Top);
            }
        }

        [Fact]
        public void ChannelButtonRedrawsFieldAndStrip()
        {
            using (Window window = new Window())
            {
                window.Type("HexInput", "204060");
                window.Get<RadioButton>("BlueOption").Checked = true;
                Application.DoEvents();
                // Blue on the strip, red across and green up on the field.
                Bitmap strip = (Bitmap)window.Get<PictureBox>("pbVertical").BackgroundImage;
                // The strip runs from blue 255 at the top to 0 at the bottom, with red 20 and
                // green 40 kept.
                Assert.Equal(Color.FromArgb(0x20, 0x40, 255).ToArgb(), strip.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(0x20, 0x40, 0).ToArgb(), strip.GetPixel(0, 255).ToArgb());
                Bitmap field = (Bitmap)window.Get<PictureBox>("pbMatrix").Image;
                // Top left is red 0 and green 255. Bottom right is red 255 and green 0. Blue stays
                // 60.
                Assert.Equal(Color.FromArgb(0, 255, 0x60).ToArgb(), field.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(255, 0, 0x60).ToArgb(), field.GetPixel(255, 255).ToArgb());
            }
        }

        [Fact]
        public void ViewSwapsPanelsAndKeepsTheChannelInTheNewModel()
        {
            using (Window window = new Window())
            {
                // In the HSL view this option is lightness, whose top is white for red.
                window.Get<RadioButton>("ValueOption").Checked = true;
                Application.DoEvents();
                // Red at full lightness is white; at full value it stays red.
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)window.Get<PictureBox>("pbVertical").BackgroundImage).GetPixel(0, 0).ToArgb());
                // Switching the view relabels the option to V and redraws the strip in HSV, where
                // full value keeps red.
                window.Click("viewHsvToolStripMenuItem");
                Assert.Equal("V", window.Get<RadioButton>("ValueOption").Text);
                Assert.True(window.Get<Panel>("HsvPanel").Visible);
                Assert.False(window.Get<Panel>("HslPanel").Visible);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)window.Get<PictureBox>("pbVertical").BackgroundImage).GetPixel(0, 0).ToArgb());
                window.Click("viewHslToolStripMenuItem");
                Assert.Equal("L", window.Get<RadioButton>("ValueOption").Text);
                Assert.True(window.Get<Panel>("HslPanel").Visible);
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)window.Get<PictureBox>("pbVertical").BackgroundImage).GetPixel(0, 0).ToArgb());
            }
        }
    }
}

/*
 * Drives the real color picker window through its text boxes and checks that a value typed into
 * one box is converted into every other color notation and into the sample label. Each test opens
 * a fresh Window, types through its Type helper, which focuses the box before setting the text,
 * and reads the results back by field name. The second test checks clamping, a dropped prefix,
 * refused keys and arrow-key stepping. KeyRefused replays a single key press and reports whether
 * it was marked handled.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class TypingTests
    {
        [Fact]
        public void TypedColorReachesEveryBox()
        {
            using (Window window = new Window())
            {
                window.Type("RgbRedInput", "0");
                window.Type("RgbGreInput", "128");
                window.Type("RgbBluInput", "255");
                Assert.Equal("0080ff", window.Text("HexInput"));
                // Red sits in the lowest byte: 255·65536 + 128·256 + 0 = 16744448, which is
                // 0xff8000.
                Assert.Equal("16744448", window.Text("IntLittleInput"));
                Assert.Equal(new[] { "210", "100", "50" }, window.Texts("HslHueInput", "HslSatInput", "HslLitInput"));
                Assert.Equal(new[] { "210", "100", "100" }, window.Texts("HsvHueInput", "HsvSatInput", "HsvValInput"));
                // Green 128/255 is 0.50196…, shown rounded to three places.
                Assert.Equal(new[] { "0", "0.502", "1" }, window.Texts("DecRedInput", "DecGreInput", "DecBluInput"));
                Assert.Equal(System.Drawing.Color.FromArgb(0, 128, 255).ToArgb(), window.Get<Label>("ColorSampleLabel").BackColor.ToArgb());

                window.Type("HexInput", "00ff00");
                Assert.Equal(new[] { "0", "255", "0" }, window.Texts("RgbRedInput", "RgbGreInput", "RgbBluInput"));
                // 16711680 is 0xff0000, which here means blue 255 with red and green 0.
                window.Type("IntLittleInput", "16711680");
                Assert.Equal("0000ff", window.Text("HexInput"));
                // Hue 240 and saturation 100 carry over from the blue before, and lightness 75
                // gives 8080ff.
                window.Type("HslLitInput", "75");
                Assert.Equal("8080ff", window.Text("HexInput"));
                window.Type("HsvSatInput", "0");
                Assert.Equal("ffffff", window.Text("HexInput"));
                // 0.2 × 255 = 51, which is hex 33; green and blue stay ff from the white before.
                window.Type("DecRedInput", "0.2");
                Assert.Equal("33ffff", window.Text("HexInput"));
            }
        }

        [Fact]
        public void InputRulesHoldEachBoxToItsRange()
        {
            using (Window window = new Window())
            {
                window.Type("RgbRedInput", "300");
                Assert.Equal("255", window.Text("RgbRedInput"));
                window.Type("HslHueInput", "400");
                Assert.Equal("360", window.Text("HslHueInput"));
                window.Type("DecGreInput", "1.5");
                Assert.Equal("1", window.Text("DecGreInput"));
                // The leading # is dropped, and the first pair, 0x12, gives red 18.
                window.Type("HexInput", "#12ab");
                Assert.Equal("12ab", window.Text("HexInput"));
                Assert.Equal("18", window.Text("RgbRedInput"));

                Assert.True(KeyRefused(window, "RgbRedInput", 'a'));
                Assert.False(KeyRefused(window, "RgbRedInput", '7'));
                Assert.False(KeyRefused(window, "HexInput", 'f'));
                Assert.True(KeyRefused(window, "HexInput", 'g'));
                window.Type("DecBluInput", "0.5");
                // A second decimal point is refused while "0.5" already holds one.
                Assert.True(KeyRefused(window, "DecBluInput", '.'));
                window.Type("DecBluInput", "0");
                Assert.False(KeyRefused(window, "DecBluInput", '.'));

                window.Type("RgbBluInput", "10");
                Window.Raise(window.Get<TextBox>("RgbBluInput"), "OnKeyDown", new KeyEventArgs(Keys.Up));
                Assert.Equal("11", window.Text("RgbBluInput"));
                // Hex ends in the blue pair, so 11 shows as 0b.
                Assert.Equal("0b", window.Text("HexInput").Substring(4));
                window.Type("HsvSatInput", "0");
                Window.Raise(window.Get<TextBox>("HsvSatInput"), "OnKeyDown", new KeyEventArgs(Keys.Down));
                // Stepping down from 0 stays at the lower bound.
                Assert.Equal("0", window.Text("HsvSatInput"));
            }
        }

        /// <summary>
        /// A key counts as refused when the box's KeyPress handling sets Handled.
        /// </summary>
        private static bool KeyRefused(Window window, string textBox, char key)
        {
            TextBox box = window.Get<TextBox>(textBox);
            // The caret at the end, as after typing.
            box.Select(box.Text.Length, 0);
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { e });
            return e.Handled;
        }
    }
}

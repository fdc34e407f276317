using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ToolSet.ColorPicker.Helpers;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class SamplingTests
    {
        /// <summary>
        /// Another window on the screen, its left half one color and its right half another,
        /// split at x = 1150, away from the window.
        /// </summary>
        private static Form ShowColors(Color left, Color right)
        {
            // The form spans x 1100 to 1199 and the panel covers its first 50 pixels, so screen
            // columns 1100 to 1149 show the left color and 1150 onward the right one.
            Form form = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(1100, 850, 100, 100), BackColor = right, ShowInTaskbar = false };
            form.Controls.Add(new Panel { Bounds = new Rectangle(0, 0, 50, 100), BackColor = left });
            form.Show();
            // Gives the window time to paint before any pixel is read from the screen.
            Pump(300);
            return form;
        }

        private static void Pump(int milliseconds)
        {
            // Keeps this thread handling messages while waiting, so the sampling timer can tick
            // and windows can repaint.
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(10)) { Application.DoEvents(); }
        }

        private static void PressHotkey(Window window)
        {
            // 0x0100 is WM_KEYDOWN. It goes straight to the hotkey filter, so the test does not
            // depend on which window has focus.
            Message key = Message.Create(window.Form.Handle, 0x0100, (IntPtr)Keys.F2, IntPtr.Zero);
            window.Get<Hotkey>("_hotkey").PreFilterMessage(ref key);
            Application.DoEvents();
        }

        [Fact]
        public void HotkeyStartsAndStopsFollowingThePointer()
        {
            using (Form colors = ShowColors(Color.FromArgb(0, 128, 255), Color.FromArgb(10, 200, 30)))
            using (Window window = new Window())
            {
                window.Click("tsmEnableSampling");
                Cursor.Position = new Point(1120, 900);
                PressHotkey(window);
                // x = 1120 lies in the left half, so the sample is 0, 128, 255.
                Assert.Equal("0080ff", window.Text("HexInput"));
                Assert.Equal(new[] { "0", "128", "255" }, window.Texts("RgbRedInput", "RgbGreInput", "RgbBluInput"));
                // The first history entry is ff0000, the color shown before sampling began.
                Assert.Equal("ff0000", window.Get<ToolStripMenuItem>("tsmHistory").DropDownItems[0].Text);

                // While sampling is running, the timer follows the pointer into the right half
                // without another key press.
                Cursor.Position = new Point(1180, 900);
                Pump(200);
                Assert.Equal("0ac81e", window.Text("HexInput"));
                PressHotkey(window);
                // After the second press, moving the pointer no longer changes the color.
                Cursor.Position = new Point(1120, 900);
                Pump(200);
                Assert.Equal("0ac81e", window.Text("HexInput"));

                // Turning sampling off in the menu stops it as well.
                PressHotkey(window);
                // The third press starts sampling again, so the menu item has a running timer to
                // stop.
                Assert.True(window.Get<System.Windows.Forms.Timer>("SamplingTimer").Enabled);
                window.Click("tsmEnableSampling");
                Assert.False(window.Get<System.Windows.Forms.Timer>("SamplingTimer").Enabled);
            }
        }

        [Fact]
        public void HotkeyDoesNothingWhileSamplingIsOff()
        {
            // Both halves are blue, so any sample at all would change the ff0000 the window starts
            // with.
            using (Form colors = ShowColors(Color.Blue, Color.Blue))
            using (Window window = new Window())
            {
                Cursor.Position = new Point(1150, 900);
                PressHotkey(window);
                Pump(100);
                Assert.Equal("ff0000", window.Text("HexInput"));
                Assert.False(window.Get<System.Windows.Forms.Timer>("SamplingTimer").Enabled);
                Assert.False(window.Get<Label>("lblHint").Enabled);
                Assert.False(window.Get<ToolStripMenuItem>("tsmSampleSize").Enabled);
            }
        }

        [Fact]
        public void SampleSizeAveragesTheAreaAroundThePointer()
        {
            using (Form colors = ShowColors(Color.FromArgb(0, 0, 0), Color.FromArgb(240, 90, 30)))
            using (Window window = new Window())
            {
                ToolStripMenuItem sampleSize = window.Get<ToolStripMenuItem>("tsmSampleSize");
                window.Click("tsmEnableSampling");
                sampleSize.DropDownItems[0].PerformClick();
                // Column 1150 is the first column of the right half, so a single pixel reads the
                // full right color.
                Cursor.Position = new Point(1150, 900);
                PressHotkey(window);
                Assert.Equal("f05a1e", window.Text("HexInput"));

                // 3x3 around x = 1150: one column of black, two of the other color.
                sampleSize.DropDownItems[1].PerformClick();
                Pump(200);
                // 240·2/3 = 160 (a0), 90·2/3 = 60 (3c), 30·2/3 = 20 (14).
                Assert.Equal("a03c14", window.Text("HexInput"));
                Assert.Equal("Sample size (3x3 px)", sampleSize.Text);
                // Only the chosen size is checked.
                Assert.Equal(new[] { false, true }, sampleSize.DropDownItems.Cast<ToolStripMenuItem>().Take(2).Select(item => item.Checked));
            }
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class HistoryTests
    {
        private static string[] History(Window window)
        {
            return window.Get<ToolStripMenuItem>("tsmHistory").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        [Fact]
        public void ColorBeforeEachChangeGoesIntoHistory()
        {
            using (Window window = new Window())
            {
                // The color before the first change under a focus, the default ff0000, goes into
                // the history.
                window.Type("HexInput", "112233");
                // A second edit under the same focus adds nothing.
                window.Get<TextBox>("HexInput").Text = "445566";
                Assert.Equal(new[] { "ff0000" }, History(window));

                // Each press on the field or the strip is a new change. The field at (0, 0) is
                // white, and the strip press then stores it.
                Window.Raise(window.Get<PictureBox>("pbMatrix"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Window.Raise(window.Get<PictureBox>("pbMatrix"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Window.Raise(window.Get<PictureBox>("pbVertical"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(new[] { "ffffff", "445566", "ff0000" }, History(window));
            }
        }

        [Fact]
        public void EntryRestoresItsColorAndHistoryIsKept()
        {
            Window window = new Window();
            window.Type("HexInput", "112233");
            window.Type("HexInput", "445566");
            // Entry 1 is ff0000. Restoring it first stores the current 445566.
            window.Get<ToolStripMenuItem>("tsmHistory").DropDownItems[1].PerformClick();
            Application.DoEvents();
            Assert.Equal("ff0000", window.Text("HexInput"));
            Assert.Equal(new[] { "255", "0", "0" }, window.Texts("RgbRedInput", "RgbGreInput", "RgbBluInput"));
            Assert.Equal(new[] { "445566", "112233", "ff0000" }, History(window));

            // The history must survive a restart.
            window = window.Restart();
            Assert.Equal(new[] { "445566", "112233", "ff0000" }, History(window));
            window.Dispose();
        }

        [Fact]
        public void HistoryKeepsTheNewestTen()
        {
            using (Window window = new Window())
            {
                // Twelve changes store ff0000 and 000000 to 00000a. Only 00000a down to 000001 are
                // kept.
                for (int i = 0; i < 12; i++) { window.Type("HexInput", "0000" + i.ToString("x2")); }
                Assert.Equal(Enumerable.Range(0, 11).Reverse().Take(10).Select(i => "0000" + i.ToString("x2")).ToArray(), History(window));
            }
        }
    }
}

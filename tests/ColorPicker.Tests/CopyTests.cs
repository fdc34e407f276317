using System.Linq;
using System.Windows.Forms;
using ToolSet.ColorPicker.Forms;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class CopyTests
    {
        private static string[] Entries(Window window)
        {
            return window.Get<ToolStripMenuItem>("tsmCopy").DropDownItems.Cast<ToolStripItem>().Select(item => item.Text).ToArray();
        }

        /// <summary>
        /// Opens the dialog from the Copy menu, writes the formats into it and closes it.
        /// </summary>
        private static void EditFormats(Window window, string formats, DialogResult button)
        {
            // ShowDialog blocks, so a timer fills in the dialog from its message loop. It checks
            // every 50 ms until the dialog is open.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                CopyFormatsForm dialog = Application.OpenForms.OfType<CopyFormatsForm>().FirstOrDefault();
                if (dialog == null) { return; }
                // Stopped first, so no later tick acts on the dialog while it closes.
                timer.Stop();
                // The dialog is shown with the main window as its owner.
                Assert.Same(window.Form, dialog.Owner);
                dialog.Controls.OfType<TextBox>().Single().Text = formats;
                dialog.Controls.OfType<Button>().Single(b => b.DialogResult == button).PerformClick();
            };
            timer.Start();
            ToolStripItemCollection items = window.Get<ToolStripMenuItem>("tsmCopy").DropDownItems;
            // The last Copy entry opens the dialog. The click returns once the dialog has closed.
            items[items.Count - 1].PerformClick();
            timer.Dispose();
        }

        [Fact]
        public void EntryPutsTheColorInItsFormatOnTheClipboard()
        {
            using (Window window = new Window())
            {
                window.Type("HexInput", "0080ff");
                ToolStripItemCollection items = window.Get<ToolStripMenuItem>("tsmCopy").DropDownItems;
                items[0].PerformClick();
                // Entry 0 is "#{hex}", and entry 2 is the HSL format. 0080ff has hue 210.
                Assert.Equal("#0080ff", Clipboard.GetText());
                items[2].PerformClick();
                Assert.Equal("hsl(210, 100%, 50%)", Clipboard.GetText());
            }
        }

        [Fact]
        public void EditedFormatsAreShownAndKept()
        {
            Window window = new Window();
            // The blank line is dropped, which leaves two formats, then the separator (empty
            // text), then the edit entry. The color is still red, so {bgr} is 255, {rd} is 1 and
            // {v} is 100.
            EditFormats(window, "rgb({r}, {g}, {b})\r\n\r\n{bgr} {rd} {v}%", DialogResult.OK);
            Assert.Equal(new[] { "rgb(255, 0, 0)", "255 1 100%", "", "Edit formats..." }, Entries(window));
            // Cancel keeps the edited list.
            EditFormats(window, "{hex}", DialogResult.Cancel);
            Assert.Equal(new[] { "rgb(255, 0, 0)", "255 1 100%", "", "Edit formats..." }, Entries(window));

            // The list must survive a restart through the settings.
            window = window.Restart();
            window.Type("HexInput", "00ff00");
            // For 00ff00, green's byte in BGR gives 0xFF00 = 65280.
            Assert.Equal(new[] { "rgb(0, 255, 0)", "65280 0 100%", "", "Edit formats..." }, Entries(window));
            window.Dispose();
        }
    }
}

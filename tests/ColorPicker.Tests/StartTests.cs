using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Menu items whose text must change with the language. MenuTexts reads them in this order,
        /// so arrays from two calls compare element by element.
        /// </summary>
        private static readonly string[] TranslatedItems = { "tsmSettings", "tsmSetAlwaysOnTop", "tsmSetBorderColor", "tsmSetBorderWhite", "tsmSetBorderBlack", "tsmCopy", "tsmHistory", "tsmEnableSampling", "tsmSampleSize", "viewToolStripMenuItem", "viewHsvToolStripMenuItem", "viewHslToolStripMenuItem", "viewHexToolStripMenuItem", "viewIntLittleToolStripMenuItem" };

        [Fact]
        public void SettingsAreAsTheyWereLeft()
        {
            // Not in a using block, because Restart replaces the window. The last one is disposed
            // at the end.
            Window window = new Window();
            Assert.Equal("ff0000", window.Text("HexInput"));
            Assert.True(window.Form.TopMost);
            // Red 10 gives 0a0000 after the restart.
            window.Type("RgbRedInput", "10");
            window.Form.Location = new Point(100, 120);
            // Each of the following clicks moves one setting away from its start value, so the
            // restart can show that every one was kept.
            window.Click("tsmSetAlwaysOnTop");
            window.Click("tsmEnableSampling");
            window.Click("viewIntLittleToolStripMenuItem");
            window.Click("tsmSetBorderWhite");
            window.Get<RadioButton>("GreenOption").Checked = true;
            window.Click("viewHsvToolStripMenuItem");
            window.Get<ToolStripMenuItem>("tsmSampleSize").DropDownItems[3].PerformClick();

            window = window.Restart();
            Assert.Equal("0a0000", window.Text("HexInput"));
            Assert.Equal(new Point(100, 120), window.Form.Location);
            // Always-on-top was switched off before the restart.
            Assert.False(window.Form.TopMost);
            Assert.True(window.Get<ToolStripMenuItem>("tsmEnableSampling").Checked);
            // The click on the little-endian view item hid its panel.
            Assert.False(window.Get<Panel>("IntLittlePanel").Visible);
            Assert.True(window.Get<Panel>("HexPanel").Visible);
            Assert.Equal(Color.White.ToArgb(), window.Get<Label>("lblBorder").BackColor.ToArgb());
            Assert.True(window.Get<RadioButton>("GreenOption").Checked);
            Assert.True(window.Get<Panel>("HsvPanel").Visible);
            Assert.True(window.Get<ToolStripMenuItem>("tsmSampleSize").DropDownItems.Cast<ToolStripMenuItem>().ElementAt(3).Checked);
            window.Dispose();
        }

        [Fact]
        public void LanguageTurnsEveryTextAndIsKept()
        {
            Window window = new Window();
            string[] english = MenuTexts(window);
            // Item 1 is Hungarian and item 0 is English.
            Language(window).DropDownItems[1].PerformClick();
            string[] hungarian = MenuTexts(window);
            Assert.Equal("Színválasztó", window.Form.Text);
            // Every text must differ between the two languages, so a missed translation fails the
            // test.
            Assert.All(english.Zip(hungarian, Tuple.Create), pair => Assert.NotEqual(pair.Item1, pair.Item2));

            window = window.Restart();
            Assert.Equal(hungarian, MenuTexts(window));
            Language(window).DropDownItems[0].PerformClick();
            Assert.Equal(english, MenuTexts(window));
            window.Dispose();
        }

        private static ToolStripMenuItem Language(Window window)
        {
            ToolStripItemCollection items = window.Get<MenuStrip>("msMenu").Items;
            // The language menu is the last item on the menu strip.
            return (ToolStripMenuItem)items[items.Count - 1];
        }

        private static string[] MenuTexts(Window window)
        {
            ToolStripItemCollection copyItems = window.Get<ToolStripMenuItem>("tsmCopy").DropDownItems;
            return TranslatedItems.Select(name => window.Get<ToolStripMenuItem>(name).Text)
                .Concat(new[] { window.Form.Text, window.Get<Label>("lblHint").Text, copyItems[copyItems.Count - 1].Text, Language(window).Text })
                .ToArray();
        }

        [Fact]
        public void AlwaysOnTopToggles()
        {
            using (Window window = new Window())
            {
                window.Click("tsmSetAlwaysOnTop");
                Assert.False(window.Form.TopMost);
                Assert.False(window.Get<ToolStripMenuItem>("tsmSetAlwaysOnTop").Checked);
                window.Click("tsmSetAlwaysOnTop");
                Assert.True(window.Form.TopMost);
                Assert.True(window.Get<ToolStripMenuItem>("tsmSetAlwaysOnTop").Checked);
            }
        }

        [Fact]
        public void BorderFollowsMenuAndDoubleClicks()
        {
            using (Window window = new Window())
            {
                Label border = window.Get<Label>("lblBorder");
                ToolStripMenuItem white = window.Get<ToolStripMenuItem>("tsmSetBorderWhite");
                ToolStripMenuItem black = window.Get<ToolStripMenuItem>("tsmSetBorderBlack");
                window.Type("HexInput", "336699");
                // Using the current color as the border clears both the white and black checks.
                window.Click("tsmSetBorderColor");
                Assert.Equal(Color.FromArgb(0x33, 0x66, 0x99).ToArgb(), border.BackColor.ToArgb());
                Assert.False(white.Checked || black.Checked);
                window.Click("tsmSetBorderWhite");
                Assert.Equal(Color.White.ToArgb(), border.BackColor.ToArgb());
                Assert.True(white.Checked && !black.Checked);
                window.Click("tsmSetBorderBlack");
                Assert.True(black.Checked && !white.Checked);

                // A double-click on the border switches it between white and black, starting from
                // black here.
                Window.Raise(border, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(Color.White.ToArgb(), border.BackColor.ToArgb());
                Window.Raise(border, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(Color.Black.ToArgb(), border.BackColor.ToArgb());
                window.Type("HexInput", "00ff00");
                // A double-click on the color sample sets the border to the current color and
                // clears the white and black checks.
                Window.Raise(window.Get<Label>("ColorSampleLabel"), "OnDoubleClick", EventArgs.Empty);
                Assert.Equal(Color.Lime.ToArgb(), border.BackColor.ToArgb());
                Assert.False(white.Checked || black.Checked);
            }
        }

        [Fact]
        public void HexAndBgrRowsHideAndShow()
        {
            using (Window window = new Window())
            {
                Panel hex = window.Get<Panel>("HexPanel"), bgr = window.Get<Panel>("IntLittlePanel");
                int hexTop = hex.Top, bgrTop = bgr.Top, height = window.Form.ClientSize.Height;
                window.Click("viewHexToolStripMenuItem");
                Assert.False(hex.Visible);
                Assert.False(window.Get<ToolStripMenuItem>("viewHexToolStripMenuItem").Checked);
                // With hex hidden, the row below moves up into its place and the window gets
                // shorter.
                Assert.Equal(hexTop, bgr.Top);
                Assert.True(window.Form.ClientSize.Height < height);

                window.Click("viewIntLittleToolStripMenuItem");
                Assert.False(bgr.Visible);
                window.Click("viewHexToolStripMenuItem");
                window.Click("viewIntLittleToolStripMenuItem");
                Assert.True(hex.Visible && bgr.Visible);
                // Showing both rows again restores the original layout and height.
                Assert.Equal(bgrTop, bgr.Top);
                Assert.Equal(height, window.Form.ClientSize.Height);
            }
        }
    }
}

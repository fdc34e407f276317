using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TorroLor.Common;
using ToolSet.ColorPicker.Forms;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Helpers
{
    /// <summary>
    /// The Copy menu: one entry per format, showing the color written in it; a click copies that
    /// text. A format is a text with placeholders, listed in fmHint.
    /// </summary>
    public class CopyFormats
    {
        /// <summary>
        /// These are used only when no list is saved. A saved empty list stays empty.
        /// </summary>
        private static readonly string[] DefaultFormats = { "#{hex}", "rgb({r}, {g}, {b})", "hsl({h}, {sl}%, {l}%)", "hsv({h}, {sv}%, {v}%)" };

        private readonly Form _owner;
        private readonly ToolStripMenuItem _copyMenu;
        private readonly GenericManager _manager;
        private List<string> _formats;

        public CopyFormats(Form owner, ToolStripMenuItem copyMenu, GenericManager manager)
        {
            _owner = owner;
            _copyMenu = copyMenu;
            _manager = manager;
            _formats = manager.Config.GetCopyFormats() ?? DefaultFormats.ToList();
            // The item is created once and added back by each Rebuild, so its Click handler is
            // attached only once.
            EditMenuItem = new ToolStripMenuItem();
            EditMenuItem.Click += (sender, e) => Edit();
            Rebuild();
        }

        /// <summary>
        /// Raised when the dialog changed the list; the entries are then empty until Update.
        /// </summary>
        public event EventHandler ListChanged;

        /// <summary>
        /// Opens the dialog of the formats; last in the Copy menu.
        /// </summary>
        public ToolStripMenuItem EditMenuItem { get; }

        /// <summary>
        /// Fills the entries Rebuild made, one per format and in the same order, ahead of the
        /// separator and EditMenuItem.
        /// </summary>
        public void Update(ColorHsl color)
        {
            ColorRgb32 rgb = color.ToRgb32();
            ColorHsv hsv = color.ToHsv();
            // Rounded as the window's boxes show them.
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                ["{r}"] = rgb.R.ToString(),
                ["{g}"] = rgb.G.ToString(),
                ["{b}"] = rgb.B.ToString(),
                ["{rd}"] = Math.Round(rgb.R / 255.0, 3).ToString(CultureInfo.InvariantCulture),
                ["{gd}"] = Math.Round(rgb.G / 255.0, 3).ToString(CultureInfo.InvariantCulture),
                ["{bd}"] = Math.Round(rgb.B / 255.0, 3).ToString(CultureInfo.InvariantCulture),
                ["{hex}"] = rgb.ToHex(),
                ["{bgr}"] = rgb.ToBGR().ToString(),
                ["{h}"] = Math.Round(color.Hue).ToString(),
                ["{sl}"] = Math.Round(color.Saturation * 100.0).ToString(),
                ["{l}"] = Math.Round(color.Lightness * 100.0).ToString(),
                ["{sv}"] = Math.Round(hsv.Saturation * 100.0).ToString(),
                ["{v}"] = Math.Round(hsv.Value * 100.0).ToString()
            };
            for (int i = 0; i < _formats.Count; i++)
            {
                // Every placeholder is replaced in turn, and unknown ones stay as typed. For
                // 0080ff, "rgb({r}, {g}, {b})" gives "rgb(0, 128, 255)".
                _copyMenu.DropDownItems[i].Text = values.Aggregate(_formats[i], (text, value) => text.Replace(value.Key, value.Value));
            }
        }

        private void Rebuild()
        {
            _copyMenu.DropDownItems.Clear();
            foreach (string format in _formats)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // Copies the text Update last wrote, so an entry is empty until the first Update.
                item.Click += (sender, e) => Clipboard.SetText(item.Text);
                _copyMenu.DropDownItems.Add(item);
            }
            _copyMenu.DropDownItems.Add(new ToolStripSeparator());
            _copyMenu.DropDownItems.Add(EditMenuItem);
        }

        private void Edit()
        {
            using (CopyFormatsForm form = new CopyFormatsForm(_manager, _formats))
            {
                // Cancel leaves the list, the settings and the menu as they were.
                if (form.ShowDialog(_owner) != DialogResult.OK) { return; }
                _formats = form.Formats;
            }
            // This changes only the Config values. The file is written by Config.Save.
            _manager.Config.SetCopyFormats(_formats);
            Rebuild();
            // Rebuild left the entries empty, so listeners call Update here.
            ListChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

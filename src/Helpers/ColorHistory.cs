using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TorroLor.Common;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Helpers
{
    /// <summary>
    /// The colors the window had before its changes, newest first, as entries of the History
    /// menu. The list is kept in the settings.
    /// </summary>
    public class ColorHistory
    {
        /// <summary>
        /// Insert at 0 followed by RemoveAt(Capacity) keeps the newest ten. The eleventh is
        /// dropped.
        /// </summary>
        private const int Capacity = 10;

        private readonly Config _config;
        private readonly ToolStripMenuItem _historyMenu;
        private readonly int _swatchSize;
        private readonly List<ColorHsl> _colors;

        /// <param name="margin">The side of the color swatch beside each entry.</param>
        public ColorHistory(Config config, ToolStripMenuItem historyMenu, int margin)
        {
            _config = config;
            _historyMenu = historyMenu;
            _swatchSize = margin;
            // The list loaded from the settings is updated here and written back by Save.
            _colors = config.GetHistory();
            Rebuild();
        }

        public event EventHandler<ChangeColorEventArgs> ChangeColor;

        public void AddColor(ColorHsl color)
        {
            _colors.Insert(0, color);
            if (_colors.Count > Capacity) { _colors.RemoveAt(Capacity); }
            Rebuild();
        }

        public void Save()
        {
            _config.SetHistory(_colors);
        }

        private void Rebuild()
        {
            // Every entry is rebuilt, so the menu order always follows _colors.
            _historyMenu.DropDownItems.Clear();
            foreach (ColorHsl color in _colors)
            {
                Bitmap swatch = new Bitmap(_swatchSize, _swatchSize);
                using (Graphics graphics = Graphics.FromImage(swatch))
                {
                    graphics.Clear(color.ToColor());
                }
                // Without ImageScaling None, the swatch would be scaled to the menu's image size
                // instead of _swatchSize.
                ToolStripMenuItem item = new ToolStripMenuItem(color.ToRgb32().ToHex(), swatch)
                {
                    ImageScaling = ToolStripItemImageScaling.None
                };
                // The foreach variable is fresh on each pass, so each entry raises its own color.
                item.Click += (sender, e) => ChangeColor?.Invoke(this, new ChangeColorEventArgs(color));
                _historyMenu.DropDownItems.Add(item);
            }
        }
    }
}

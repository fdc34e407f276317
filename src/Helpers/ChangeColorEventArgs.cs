using System;
using ToolSet.ColorPicker.Structs;

namespace ToolSet.ColorPicker.Helpers
{
    /// <summary>
    /// The color a history entry gives back to ChangeColor handlers.
    /// </summary>
    public class ChangeColorEventArgs : EventArgs
    {
        public ChangeColorEventArgs(ColorHsl color)
        {
            Color = color;
        }

        public ColorHsl Color { get; }
    }
}

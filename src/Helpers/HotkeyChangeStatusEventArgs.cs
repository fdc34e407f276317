using System;

namespace ToolSet.ColorPicker.Helpers
{
    public class HotkeyChangeStatusEventArgs : EventArgs
    {
        public HotkeyChangeStatusEventArgs(bool sample)
        {
            Sample = sample;
        }

        /// <summary>
        /// True when sampling starts, false when it stops.
        /// </summary>
        public bool Sample { get; }
    }
}

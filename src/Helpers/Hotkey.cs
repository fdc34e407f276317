using System;
using System.Windows.Forms;

namespace ToolSet.ColorPicker.Helpers
{
    /// <summary>
    /// Starts and stops sampling on a key. It watches the application's messages through a
    /// message filter, so it needs no system-wide hook and runs the same under Mono.
    /// </summary>
    public class Hotkey : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x0100;
        // No menu shortcut and no input box uses it; gSamplingHint names it.
        private const Keys Key = Keys.F2;

        private bool _enabled;
        private bool _sampling;

        public Hotkey(bool enabled)
        {
            _enabled = enabled;
            Application.AddMessageFilter(this);
        }

        public event EventHandler<HotkeyChangeStatusEventArgs> ChangeStatus;

        /// <summary>
        /// Turning it off while sampling stops the sampling.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                if (!value && _sampling) { Toggle(); }
            }
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (!_enabled || m.Msg != WM_KEYDOWN || (Keys)m.WParam.ToInt32() != Key) { return false; }
            Toggle();
            return true;
        }

        private void Toggle()
        {
            _sampling = !_sampling;
            ChangeStatus?.Invoke(this, new HotkeyChangeStatusEventArgs(_sampling));
        }
    }
}

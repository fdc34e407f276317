using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorroLor.Common;

namespace ToolSet.ColorPicker.Forms
{
    /// <summary>
    /// The copy formats, one a line, with OK and Cancel.
    /// </summary>
    public class CopyFormatsForm : Form
    {
        private readonly TextBox _formatsInput;

        public CopyFormatsForm(GenericManager manager, IEnumerable<string> formats)
        {
            Text = manager.Strings["fmTitle"];
            Icon = manager.AppIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The size is fixed, and every control below is placed at fixed pixel positions to fit
            // it.
            ClientSize = new Size(360, 250);

            Label hint = new Label { Text = manager.Strings["fmHint"], Location = new Point(12, 9), Size = new Size(336, 44) };
            _formatsInput = new TextBox
            {
                Multiline = true,
                AcceptsReturn = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new Point(12, 56),
                Size = new Size(336, 150),
                Text = string.Join(Environment.NewLine, formats)
            };
            // With DialogResult set, a click closes the modal dialog with that result. No
            // AcceptButton is set, so Enter adds a line in the box.
            Button ok = new Button { Text = manager.Strings["fmOk"], DialogResult = DialogResult.OK, Location = new Point(192, 216), Size = new Size(75, 23) };
            Button cancel = new Button { Text = manager.Strings["fmCancel"], DialogResult = DialogResult.Cancel, Location = new Point(273, 216), Size = new Size(75, 23) };
            // Escape closes the dialog as Cancel.
            CancelButton = cancel;
            Controls.AddRange(new Control[] { hint, _formatsInput, ok, cancel });
        }

        /// <summary>
        /// The lines of the box; an empty line is no format.
        /// </summary>
        public List<string> Formats
        {
            // Blank and whitespace-only lines are dropped. The kept lines are not trimmed.
            get { return _formatsInput.Lines.Where(line => line.Trim().Length > 0).ToList(); }
        }
    }
}

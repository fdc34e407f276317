using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TorroLor.Common;
using ToolSet.ColorPicker.Forms;
using Xunit;

// The tests share the screen, the pointer and the clipboard.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolSet.ColorPicker.Tests
{
    /// <summary>
    /// The real Main form on a GenericManager with a settings file of the test's own, joined as
    /// Program joins them, and reached into by name where a user would use the mouse or keys.
    /// </summary>
    internal sealed class Window : IDisposable
    {
        public readonly string SettingsPath;
        public readonly GenericManager Manager;
        public readonly Main Form;

        public Window(string settingsPath = null)
        {
            SettingsPath = settingsPath ?? Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            Manager = new GenericManager(SettingsPath);
            Form = new Main(Manager);
            Form.Show();
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Main).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public string Text(string textBox)
        {
            return Get<TextBox>(textBox).Text;
        }

        public string[] Texts(params string[] textBoxes)
        {
            return Array.ConvertAll(textBoxes, Text);
        }

        /// <summary>
        /// Types into a box as a user would: focus first, then the new text.
        /// </summary>
        public void Type(string textBox, string text)
        {
            TextBox box = Get<TextBox>(textBox);
            Raise(box, "OnGotFocus", EventArgs.Empty);
            box.Text = text;
            Application.DoEvents();
        }

        /// <summary>
        /// Calls a control's protected On... method, which raises the event as Windows Forms does.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public void Click(string menuItem)
        {
            Get<ToolStripMenuItem>(menuItem).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the window and starts the program again on the same settings file.
        /// </summary>
        public Window Restart()
        {
            Dispose();
            Manager.Config.Save();
            return new Window(SettingsPath);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) { Form.Close(); }
            Application.DoEvents();
        }
    }
}

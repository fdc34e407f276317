using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorroLor.Common
{
    /// <summary>
    /// What the program's windows share: the settings, the texts of the chosen language, the
    /// icon and the common menu items.
    /// </summary>
    public class GenericManager
    {
        public GenericManager(string settingsPath)
        {
            Config = new Config(settingsPath);
            AppIcon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            Strings = StringTables.For(Config.GetLanguage());
        }

        public event EventHandler LanguageChanged;

        public Icon AppIcon { get; }

        public Config Config { get; }

        /// <summary>
        /// The texts of the current language by key.
        /// </summary>
        public Dictionary<string, string> Strings { get; private set; }

        /// <summary>
        /// Adds the Language menu, one entry per language, each named in its own language.
        /// </summary>
        public void AddCommonMenuItems(MenuStrip menu)
        {
            ToolStripMenuItem languageMenu = new ToolStripMenuItem();
            foreach (KeyValuePair<string, string> language in StringTables.Languages)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(language.Value) { Tag = language.Key };
                item.Click += (sender, e) => SetLanguage(language.Key);
                languageMenu.DropDownItems.Add(item);
            }
            EventHandler showLanguage = (sender, e) =>
            {
                languageMenu.Text = Strings["gmLanguage"];
                foreach (ToolStripMenuItem item in languageMenu.DropDownItems)
                {
                    item.Checked = (string)item.Tag == Config.GetLanguage();
                }
            };
            LanguageChanged += showLanguage;
            showLanguage(this, EventArgs.Empty);
            menu.Items.Add(languageMenu);
        }

        private void SetLanguage(string language)
        {
            Config.SetLanguage(language);
            Strings = StringTables.For(language);
            LanguageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

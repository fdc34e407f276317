using System.Collections.Generic;
using System.Linq;

namespace TorroLor.Common
{
    /// <summary>
    /// The program's texts in every language it speaks.
    /// </summary>
    internal static class StringTables
    {
        /// <summary>
        /// Each language's code and its name in that language, in the order of the texts below.
        /// </summary>
        public static readonly Dictionary<string, string> Languages = new Dictionary<string, string>
        {
            ["en"] = "English",
            ["hu"] = "Magyar"
        };

        /// <summary>
        /// Each array holds one text per language, in the order of Languages, so a new language
        /// needs a text in every array.
        /// </summary>
        private static readonly Dictionary<string, string[]> Texts = new Dictionary<string, string[]>
        {
            ["gAppTitle"] = new[] { "Color Picker", "Színválasztó" },
            ["gSamplingHint"] = new[] { "Press F2 to start or stop sampling the color under the pointer.", "Az F2 billentyű indítja és állítja le a mutató alatti szín mintavételezését." },
            ["gmSettings"] = new[] { "Settings", "Beállítások" },
            ["gmAlwaysOnTop"] = new[] { "Always on top", "Mindig felül" },
            ["gmBorderColor"] = new[] { "Border to the current color", "Keret az aktuális színre" },
            ["gmBorderWhite"] = new[] { "White border", "Fehér keret" },
            ["gmBorderBlack"] = new[] { "Black border", "Fekete keret" },
            ["gmCopy"] = new[] { "Copy", "Másolás" },
            ["gmHistory"] = new[] { "History", "Előzmények" },
            ["gmEnableSampling"] = new[] { "Enable sampling", "Mintavételezés engedélyezése" },
            ["gmSampleSize"] = new[] { "Sample size", "Mintaméret" },
            ["gmView"] = new[] { "View", "Nézet" },
            ["gmViewHsv"] = new[] { "HSV view", "HSV nézet" },
            ["gmViewHsl"] = new[] { "HSL view", "HSL nézet" },
            ["gmViewHex"] = new[] { "Hex code", "Hexa kód" },
            ["gmViewIntLittle"] = new[] { "BGR integer", "BGR egész szám" },
            ["gmLanguage"] = new[] { "Language", "Nyelv" },
            ["fmTitle"] = new[] { "Edit formats...", "Formátumok szerkesztése..." },
            ["fmHint"] = new[] { "One format a line. Placeholders: {r} {g} {b}, {rd} {gd} {bd} (0..1), {hex}, {bgr}, {h}, {sl} {l} (HSL), {sv} {v} (HSV).", "Soronként egy formátum. Helyőrzők: {r} {g} {b}, {rd} {gd} {bd} (0..1), {hex}, {bgr}, {h}, {sl} {l} (HSL), {sv} {v} (HSV)." },
            ["fmOk"] = new[] { "OK", "Rendben" },
            ["fmCancel"] = new[] { "Cancel", "Mégse" }
        };

        public static Dictionary<string, string> For(string language)
        {
            // The code's position among the Languages keys picks the column. An unknown code gives
            // -1, and reading the arrays at -1 throws.
            int index = Languages.Keys.ToList().IndexOf(language);
            // Each call builds a new dictionary.
            return Texts.ToDictionary(pair => pair.Key, pair => pair.Value[index]);
        }
    }
}

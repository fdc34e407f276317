using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using ToolSet.ColorPicker.Enums;
using ToolSet.ColorPicker.Structs;

namespace TorroLor.Common
{
    /// <summary>
    /// The settings, kept as key=value lines in one plain text file. A missing file or key gives
    /// the defaults the Designer shows.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Every key read is written back on Save, including keys no getter asks for.
        /// </summary>
        private readonly string _path;
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public Config(string path)
        {
            _path = path;
            if (!File.Exists(path)) { return; }
            foreach (string line in File.ReadAllLines(path))
            {
                // Only the first '=' splits, so a value may contain '=' but a key cannot.
                int separator = line.IndexOf('=');
                // Lines without '=' or starting with it are skipped. A repeated key keeps its last
                // value.
                if (separator > 0) { _values[line.Substring(0, separator)] = line.Substring(separator + 1); }
            }
        }

        public void Save()
        {
            // GetFullPath makes sure a bare file name still gives a folder to create, and
            // WriteAllLines needs that folder to exist.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_path)));
            File.WriteAllLines(_path, _values.Select(pair => pair.Key + "=" + pair.Value));
        }

        public string GetLanguage() { return Get("Language", "en"); }
        public void SetLanguage(string value) { Set("Language", value); }
        /// <summary>
        /// -16777216 is 0xFF000000 as a signed int, which is opaque black.
        /// </summary>
        public Color GetBorderColor() { return Color.FromArgb(int.Parse(Get("BorderColor", "-16777216"), CultureInfo.InvariantCulture)); }
        public void SetBorderColor(Color value) { Set("BorderColor", value.ToArgb()); }
        public bool GetAlwaysOnTop() { return bool.Parse(Get("AlwaysOnTop", "True")); }
        public void SetAlwaysOnTop(bool value) { Set("AlwaysOnTop", value); }
        public bool GetColorSampling() { return bool.Parse(Get("ColorSampling", "False")); }
        public void SetColorSampling(bool value) { Set("ColorSampling", value); }
        public int GetSampleSize() { return int.Parse(Get("SampleSize", "1"), CultureInfo.InvariantCulture); }
        public void SetSampleSize(int value) { Set("SampleSize", value); }
        /// <summary>
        /// Set stores the enum's name, and Enum.Parse reads it back. A name that matches no member
        /// throws.
        /// </summary>
        public VerticalChannel GetChannel() { return (VerticalChannel)Enum.Parse(typeof(VerticalChannel), Get("Channel", "HslHue")); }
        public void SetChannel(VerticalChannel value) { Set("Channel", value); }
        public bool GetHslMode() { return bool.Parse(Get("HslMode", "True")); }
        public void SetHslMode(bool value) { Set("HslMode", value); }
        public bool GetShowHex() { return bool.Parse(Get("ShowHex", "True")); }
        public void SetShowHex(bool value) { Set("ShowHex", value); }
        public bool GetShowIntLittle() { return bool.Parse(Get("ShowIntLittle", "True")); }
        public void SetShowIntLittle(bool value) { Set("ShowIntLittle", value); }

        /// <summary>
        /// (-100, -100) when no position is saved.
        /// </summary>
        public Point GetWindowPosition()
        {
            // Two integers separated by ';', as SetWindowPosition writes them.
            int[] xy = Get("WindowPosition", "-100;-100").Split(';').Select(int.Parse).ToArray();
            return new Point(xy[0], xy[1]);
        }

        public void SetWindowPosition(Point value) { Set("WindowPosition", value.X + ";" + value.Y); }

        /// <summary>
        /// Hue 0, saturation 1, lightness 0.5 is pure red, ff0000.
        /// </summary>
        public ColorHsl GetLastColor() { return ParseColor(Get("LastColor", "0;1;0.5")); }
        public void SetLastColor(ColorHsl value) { Set("LastColor", FormatColor(value)); }

        public List<ColorHsl> GetHistory() { return (GetList("History") ?? new List<string>()).Select(ParseColor).ToList(); }
        public void SetHistory(IEnumerable<ColorHsl> colors) { SetList("History", colors.Select(FormatColor)); }

        /// <summary>
        /// Null when no list is saved, which is not the same as an empty one.
        /// </summary>
        public List<string> GetCopyFormats() { return GetList("CopyFormat"); }
        public void SetCopyFormats(IEnumerable<string> formats) { SetList("CopyFormat", formats); }

        private string Get(string key, string fallback)
        {
            return _values.TryGetValue(key, out string value) ? value : fallback;
        }

        private void Set(string key, object value)
        {
            // Invariant culture writes numbers with '.' so the invariant parses above read them
            // back. Bools come out as "True" or "False", which bool.Parse accepts.
            _values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // A list is its count under the key, then one key per item: key.0, key.1 and so on.
        private List<string> GetList(string key)
        {
            // An absent count key gives null, so a saved empty list stays distinct from no list.
            if (!_values.ContainsKey(key)) { return null; }
            // A missing item key reads as "".
            return Enumerable.Range(0, int.Parse(_values[key])).Select(i => Get(key + "." + i, "")).ToList();
        }

        private void SetList(string key, IEnumerable<string> items)
        {
            // Old item keys go first so a shorter list leaves no stale entries. The keys are
            // copied with ToList because the dictionary cannot change while it is enumerated.
            foreach (string old in _values.Keys.Where(k => k.StartsWith(key + ".")).ToList()) { _values.Remove(old); }
            int count = 0;
            foreach (string item in items) { Set(key + "." + count++, item); }
            // Example: ["a", "b"] is stored as key=2, key.0=a, key.1=b.
            Set(key, count);
        }

        private static ColorHsl ParseColor(string text)
        {
            double[] hsl = text.Split(';').Select(part => double.Parse(part, CultureInfo.InvariantCulture)).ToArray();
            return new ColorHsl(hsl[0], hsl[1], hsl[2]);
        }

        private static string FormatColor(ColorHsl color)
        {
            // "R" writes each double so that parsing it gives back the same value.
            return string.Join(";", new[] { color.Hue, color.Saturation, color.Lightness }.Select(part => part.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}

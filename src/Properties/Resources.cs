using System.Drawing;
using System.IO;

namespace ToolSet.ColorPicker.Properties
{
    /// <summary>
    /// The art embedded in the exe, each file under its own name (see the csproj). The files are
    /// blank placeholders of the sizes the Designer gives.
    /// </summary>
    internal static class Resources
    {
        internal static byte[] cur_select
        {
            get
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    Open("cur_select.cur").CopyTo(ms);
                    return ms.ToArray();
                }
            }
        }

        internal static Bitmap eyedropper { get { return new Bitmap(Open("eyedropper.png")); } }

        internal static Bitmap arrow_left { get { return new Bitmap(Open("arrow_left.png")); } }

        internal static Bitmap arrow_right { get { return new Bitmap(Open("arrow_right.png")); } }

        private static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream(name);
        }
    }
}

namespace ToolSet.ColorPicker.Helpers
{
    public static class Consts
    {
        /// <summary>
        /// The sampled area's radius around the pointer: n gives (2n+1)x(2n+1) px, 0 one pixel.
        /// Index 1 is the default.
        /// </summary>
        public static readonly int[] SampleSizeOptions = { 0, 1, 2, 3, 5, 7 };
    }
}

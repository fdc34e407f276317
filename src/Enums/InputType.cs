namespace ToolSet.ColorPicker.Enums
{
    /// <summary>
    /// Which input a change came from, so that Main does not write back into it.
    /// </summary>
    public enum InputType
    {
        None,
        Hsv,
        Hsl,
        Rgb,
        RgbDecimal,
        Hex,
        Int,
        Matrix,
        Vertical
    }
}

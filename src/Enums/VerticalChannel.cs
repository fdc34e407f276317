namespace ToolSet.ColorPicker.Enums
{
    /// <summary>
    /// The channel on the slider. The values come in threes, one model each, in the order of that
    /// model's components: the renderers read the model and the component from the value.
    /// </summary>
    public enum VerticalChannel
    {
        HsvHue,
        HsvSaturation,
        HsvValue,
        HslHue,
        HslSaturation,
        HslLightness,
        Red,
        Green,
        Blue
    }
}

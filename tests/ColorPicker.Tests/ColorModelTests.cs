using ToolSet.ColorPicker.Structs;
using Xunit;

namespace ToolSet.ColorPicker.Tests
{
    public class ColorModelTests
    {
        [Fact]
        public void EveryRgbColorSurvivesTheRoundTripsThroughHslAndHsv()
        {
            // A step of 15 reaches 255 exactly, so both ends of each channel are covered: 17³ =
            // 4913 colors.
            for (int r = 0; r < 256; r += 15)
            {
                for (int g = 0; g < 256; g += 15)
                {
                    for (int b = 0; b < 256; b += 15)
                    {
                        ColorRgb32 rgb = new ColorRgb32(r, g, b);
                        // Compared as hex, so the trip only has to round back to the same bytes.
                        Assert.Equal(rgb.ToHex(), rgb.ToHsl().ToRgb32().ToHex());
                        Assert.Equal(rgb.ToHex(), rgb.ToHsl().ToHsv().ToHsl().ToRgb32().ToHex());
                    }
                }
            }
        }

        [Fact]
        public void HueWrapsAndGreysHaveNoSaturation()
        {
            Assert.Equal("ff0000", new ColorHsl(0, 1, 0.5).ToRgb32().ToHex());
            // Hue 360 wraps to 0.
            Assert.Equal("ff0000", new ColorHsl(360, 1, 0.5).ToRgb32().ToHex());
            Assert.Equal("ff00ff", new ColorHsv(300, 1, 1).ToHsl().ToRgb32().ToHex());

            ColorHsl grey = new ColorRgb32(128, 128, 128).ToHsl();
            Assert.Equal(0, grey.Saturation);
            Assert.Equal(0, grey.ToHsv().Saturation);
            // At saturation 0 the hue has no effect.
            Assert.Equal("808080", new ColorHsl(200, 0, grey.Lightness).ToRgb32().ToHex());
            // Black at full saturation has saturation 0 in the other model.
            Assert.Equal(0, new ColorHsv(120, 1, 0).ToHsl().Saturation);
            Assert.Equal(0, new ColorHsl(120, 1, 0).ToHsv().Saturation);
        }

        [Fact]
        public void HexIsReadWhileTypedAndBgrIsItsOwnOrder()
        {
            // An empty string is black, and missing digits count as 0 from the right, so "ff" is
            // ff0000.
            Assert.Equal("000000", new ColorRgb32("").ToHex());
            Assert.Equal("ff0000", new ColorRgb32("ff").ToHex());
            Assert.Equal("0080f0", new ColorRgb32("0080f").ToHex());
            // Upper-case input is accepted, and ToHex writes lower case.
            Assert.Equal("abcdef", new ColorRgb32("ABCDEF").ToHex());
            // BGR puts blue in the high byte: (0, 0, 255) gives 0x00FF0000.
            Assert.Equal(0x00FF0000, new ColorRgb32(0, 0, 255).ToBGR());
            Assert.Equal(0x000080FF, new ColorRgb32(255, 128, 0).ToBGR());
            // Doubles are rounded and clamped to 0..255.
            ColorRgb32 rounded = new ColorRgb32(254.6, 300, -4);
            Assert.Equal(new byte[] { 255, 255, 0 }, new[] { rounded.R, rounded.G, rounded.B });
        }
    }
}

using System;
using gengraphics;
using Xunit;

/// <summary>
/// RGBColor through the gradation table, one case for each family of branches.
/// </summary>
public class ColorMapTests
{
    [Fact]
    public void GrayScalesLinearly()
    {
        // 0.25 of 0..1 is 25 on 0..100: a quarter of the way from black to white.
        Assert.Equal(Tuple.Create<byte, byte, byte>(63, 63, 63), colorMap.RGBColor(0, 0.25, 0, 0, 1, 0));
    }

    [Fact]
    public void WaveUsesARangeSymmetricAboutZero()
    {
        // min -3 and max 2 give -3..3; -1.5 is 25, halfway from blue to white.
        Assert.Equal(Tuple.Create<byte, byte, byte>(127, 127, 255), colorMap.RGBColor(0, -1.5, 0, -3, 2, 1));
    }

    [Fact]
    public void RainbowCycleMapsThePhase()
    {
        // Phase pi/2 is 75, halfway from blue (400/6) to magenta (500/6), whatever min and max.
        Assert.Equal(Tuple.Create<byte, byte, byte>(127, 0, 255), colorMap.RGBColor(3, 0, 1, 5, 6, 2));
    }

    [Fact]
    public void ComplexVividDimsByMagnitude()
    {
        // Magnitude 1 of 0..4 keeps a quarter of the phase's colour.
        Assert.Equal(Tuple.Create<byte, byte, byte>(31, 0, 63), colorMap.RGBColor(5, 0, 1, 0, 4, 4));
    }

    [Fact]
    public void ComplexLightBlendsTowardWhite()
    {
        // Magnitude 1.5 of 0..2 lies halfway from the split at 1 to white.
        Assert.Equal(Tuple.Create<byte, byte, byte>(191, 127, 255), colorMap.RGBColor(5, 0, 1.5, 0, 2, 3));
    }
}

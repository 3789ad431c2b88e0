/*
 * Checks that the gengraphics value types behave as F# structural types. They print in the %+A
 * form, compare equal and hash alike by content, and order by case order and then by field. Also
 * checks that each PlotStyle case exposes the strokes and fills of its own parts and none for the
 * rest.
 */
using System;
using System.Linq;
using gengraphics;
using Microsoft.FSharp.Core;
using Xunit;
using static Svg;

/// <summary>
/// The value types print, compare and hash as written.
/// </summary>
public class ValueTypeTests
{
    /// <summary>
    /// Only the legend line length varies, so Setting(8) against Setting(9) shows that field takes
    /// part in equality.
    /// </summary>
    static GraphSetting Setting(double legendLineLength) =>
        new GraphSetting(Tuple.Create(100.0, 80.0), Tuple.Create(50.0, 0.0), Tuple.Create(-40.0, -30.0), Tuple.Create(40.0, 50.0), 5, 8, color.stroke.none, 20, 5, 5, 4, 1, legendLineLength);

    [Fact]
    public void PrintsFieldsWithPercentPlusA()
    {
        // Floats print with .0, and an option prints as Some with a quoted string.
        var axis = new Axis(Scale.Log10, PlotRange.NewMinMax(1, 2), FSharpOption<string>.Some("F2")).ToString();
        Assert.Contains("Scale = Log10", axis);
        Assert.Contains("Range = MinMax (1.0, 2.0)", axis);
        Assert.Contains("NumFormat = Some \"F2\"", axis);
        Assert.Equal("Name \"Arial\"", Font.NewName("Arial").ToString());
        Assert.Equal("TimesNewRoman", Font.TimesNewRoman.ToString());
        Assert.Equal("Center", TextAnchor.Center.ToString());
        var setting = Setting(8).ToString();
        Assert.Contains("CanvasSize = (100.0, 80.0)", setting);
        Assert.Contains("LegendLineLength = 8.0", setting);
    }

    [Fact]
    public void EqualValuesAreEqualWithEqualHashes()
    {
        // Each pair is two separate instances, so passing means equality by content, not by
        // reference.
        object[][] pairs =
        {
            new object[] { new Axis(Scale.Linear, PlotRange.NewMinMax(0, 1), null), new Axis(Scale.Linear, PlotRange.NewMinMax(0, 1), null) },
            new object[] { Font.NewName("Arial"), Font.NewName("Arial") },
            new object[] { new Layout(1, 2, 3, 4, 5, 6, 7, 8, 9, 10), new Layout(1, 2, 3, 4, 5, 6, 7, 8, 9, 10) },
            new object[] { new Setting3D(0, 90, 45, 1, 1, 1), new Setting3D(0, 90, 45, 1, 1, 1) },
        };
        foreach (var p in pairs)
        {
            Assert.Equal(p[0], p[1]);
            Assert.Equal(p[0].GetHashCode(), p[1].GetHashCode());
        }
        Assert.Equal(Setting(8), Setting(8));
        Assert.Equal(Setting(8).GetHashCode(), Setting(8).GetHashCode());
        Assert.NotEqual(Setting(8), Setting(9));
        // Names compare case-sensitively.
        Assert.NotEqual(Font.NewName("Arial"), Font.NewName("arial"));
        Assert.NotEqual(new Axis(Scale.Linear, PlotRange.Auto, null), new Axis(Scale.Log10, PlotRange.Auto, null));
    }

    [Fact]
    public void OrderingFollowsCaseOrder()
    {
        Assert.True(Scale.Linear.CompareTo(Scale.Log10) < 0);
        Assert.True(PlotRange.Auto.CompareTo(PlotRange.NewMinMax(0, 1)) < 0);
        // Fields compare in order, and the first field decides: 0 < 1 even though 2 > 0.
        Assert.True(PlotRange.NewMinMax(0, 2).CompareTo(PlotRange.NewMinMax(1, 0)) < 0);
        Assert.True(PlotShape.Circle.CompareTo(PlotShape.Square) < 0);
        // TimesNewRoman comes before the Name case whatever the name.
        Assert.True(Font.TimesNewRoman.CompareTo(Font.NewName("A")) < 0);
        Assert.True(TextAnchor.Left.CompareTo(TextAnchor.Center) < 0 && TextAnchor.Center.CompareTo(TextAnchor.Right) < 0);
        var quadrants = new[] { Quadrant.RightLower, Quadrant.Center, Quadrant.Upper, Quadrant.Left };
        // Sorting follows case order, here Center, Left, Upper, RightLower.
        Assert.Equal(new[] { Quadrant.Center, Quadrant.Left, Quadrant.Upper, Quadrant.RightLower }, quadrants.OrderBy(q => q).ToArray());
        var linear = new Axis(Scale.Linear, PlotRange.Auto, null);
        var log = new Axis(Scale.Log10, PlotRange.Auto, null);
        // The first axis decides: Linear comes before Log10.
        Assert.True(new GraphStyle(linear, log, "x", "y").CompareTo(new GraphStyle(log, linear, "x", "y")) < 0);
    }

    [Fact]
    public void PlotStyleGivesEachCasesOwnParts()
    {
        var line = Stroke(1, 2, 3, 1);
        var pointStroke = Stroke(4, 5, 6, 1);
        var pointFill = Fill(7, 8, 9);
        var points = new PointStyle(PlotShape.Circle, 1, FuncConvert.FromFunc<Tuple<double, double>, color.stroke>(p => pointStroke), FuncConvert.FromFunc<Tuple<double, double>, color.fill>(p => pointFill));
        var at = Tuple.Create(0.0, 0.0);
        // Lines has no points, so its point fill and stroke are the shared none values.
        var lines = PlotStyle.NewLines(new LineStyle(line));
        // Same checks identity: the stored stroke itself is returned, not a copy.
        Assert.Same(line, lines.lineStroke);
        Assert.Same(color.fill.none, lines.pointFill.Invoke(at));
        Assert.Same(color.stroke.none, lines.pointStroke.Invoke(at));
        var pts = PlotStyle.NewPoints(points);
        // Points draws no line, so its line stroke is none.
        Assert.Same(color.stroke.none, pts.lineStroke);
        Assert.Same(pointFill, pts.pointFill.Invoke(at));
        Assert.Same(pointStroke, pts.pointStroke.Invoke(at));
        var both = PlotStyle.NewLinesPoints(new LPStyle(new LineStyle(line), points));
        Assert.Same(line, both.lineStroke);
        Assert.Same(pointFill, both.pointFill.Invoke(at));
        Assert.Same(pointStroke, both.pointStroke.Invoke(at));
    }
}

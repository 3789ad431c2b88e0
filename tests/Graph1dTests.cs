/*
 * Tests graph1d.readdata on comma, tab and space files, and graph1d.makeGraph on single-panel
 * graphs. Each test writes into a fresh temp folder and reads the SVG back with the Svg helpers.
 * At turns a panel's millimetre coordinates into the file's pixel units, so expected positions can
 * be written in the setting's own terms.
 */
using System;
using System.IO;
using System.Linq;
using gengraphics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Xunit;
using static Svg;

/// <summary>
/// readdata's columns and makeGraph's framed graphs.
/// </summary>
public class Graph1dTests
{
    /// <summary>
    /// Selects column 1, which the tests show is a row's first field.
    /// </summary>
    static readonly FSharpFunc<FSharpFunc<int, double>, double> c1 = FuncConvert.FromFunc<FSharpFunc<int, double>, double>(c => c.Invoke(1));
    /// <summary>
    /// Selects column 2, a row's second field.
    /// </summary>
    static readonly FSharpFunc<FSharpFunc<int, double>, double> c2 = FuncConvert.FromFunc<FSharpFunc<int, double>, double>(c => c.Invoke(2));
    /// <summary>
    /// Pixels per millimetre at 96 pixels per inch and 25.4 millimetres per inch.
    /// </summary>
    const double k = 96 / 25.4;
    // Canvas 100 x 80 mm; panel (1, 1)'s frame 60 x 50 mm from (-40, -30); legend 20 left of and 5 below
    // the top-right corner, 5 apart; mark 4 left, 1 up.
    static readonly GraphSetting setting = new GraphSetting(Tuple.Create(100.0, 80.0), Tuple.Create(0.0, 0.0), Tuple.Create(-40.0, -30.0), Tuple.Create(60.0, 50.0), 5, 8, Stroke(0, 0, 0, 1), 20, 5, 5, 4, 1, 6);

    /// <summary>
    /// Millimetres about the canvas centre (50, 40) to file pixels, y flipped: At(-40, -30) is
    /// (10k, 70k).
    /// </summary>
    static (double, double) At(double x, double y) => (50 * k + k * x, 40 * k - k * y);

    /// <summary>
    /// Draws one panel at (1, 1). A null subcaption becomes F# None.
    /// </summary>
    static string Make(string dir, string subcaption, GraphStyle style, params Plot[] plots)
    {
        // InvokeFast applies the curried panel function to its four arguments in one call.
        graph1d.makeGraph(dir, "g.svg", setting, FuncConvert.FromAction<FSharpFunc<Tuple<int, int>, FSharpFunc<FSharpOption<string>, FSharpFunc<GraphStyle, FSharpFunc<FSharpList<Plot>, Unit>>>>>(panel =>
            FSharpFunc<Tuple<int, int>, FSharpOption<string>>.InvokeFast(panel, Tuple.Create(1, 1), subcaption == null ? null : FSharpOption<string>.Some(subcaption), style, ListModule.OfArray(plots))));
        return Path.Combine(dir, "g.svg");
    }

    /// <summary>
    /// A blue line plot sampled at 11 points; the tests find its path by that length.
    /// </summary>
    static Plot Function(Func<double, double> f, string legend = null) =>
        Plot.NewFunction(new FunctionPlot(PlotStyle.NewLines(new LineStyle(Stroke(0, 0, 1, 1))), legend == null ? null : FSharpOption<string>.Some(legend), 11, FuncConvert.FromFunc(f)));

    /// <summary>
    /// A points plot of columns 1 and 2 with legend pts. It draws unstroked circles of size 2,
    /// filled red by x, so (2, 3) gets rgb(2,0,0).
    /// </summary>
    static Plot Data(string file) =>
        Plot.NewDatafile(new DataFilePlot(PlotStyle.NewPoints(new PointStyle(PlotShape.Circle, 2, FuncConvert.FromFunc<Tuple<double, double>, color.stroke>(p => color.stroke.none), FuncConvert.FromFunc<Tuple<double, double>, color.fill>(p => Fill(p.Item1, 0, 0)))), file, FSharpOption<string>.Some("pts"), c1, c2));

    /// <summary>
    /// A null number format is F# None.
    /// </summary>
    static Axis Linear(PlotRange range) => new Axis(Scale.Linear, range, null);

    /// <summary>
    /// Joins all text nodes, tspans included, so a label 10 with exponent 3 reads 103.
    /// </summary>
    static string Text(System.Xml.Linq.XElement e) => string.Concat(e.DescendantNodes().OfType<System.Xml.Linq.XText>().Select(t => t.Value));

    /// <summary>
    /// A header line becomes NaN in each column. Tabs and runs of spaces both separate fields, and
    /// a short row gives NaN for the field it lacks.
    /// </summary>
    [Fact]
    public void ReaddataReadsCommaTabAndSpaceColumns()
    {
        var dir = Dir();
        File.WriteAllText(Path.Combine(dir, "c.csv"), "x,y\n1,2.5\n3,-4e1\n");
        File.WriteAllText(Path.Combine(dir, "t.txt"), "1\t2\n3\t4\n");
        // Leading and repeated spaces are skipped, and the row with only 5 has no column 2.
        File.WriteAllText(Path.Combine(dir, "s.txt"), "  1    2\n 3  4\n  5\n");
        var comma = graph1d.readdata(Path.Combine(dir, "c.csv"), c1, c2);
        Assert.Equal(new[] { double.NaN, 1, 3 }, comma.Item1);
        Assert.Equal(new[] { double.NaN, 2.5, -40 }, comma.Item2);
        var tab = graph1d.readdata(Path.Combine(dir, "t.txt"), c1, c2);
        Assert.Equal(new double[] { 1, 3 }, tab.Item1);
        Assert.Equal(new double[] { 2, 4 }, tab.Item2);
        var space = graph1d.readdata(Path.Combine(dir, "s.txt"), c1, c2);
        Assert.Equal(new double[] { 1, 3, 5 }, space.Item1);
        Assert.Equal(new[] { 2, 4, double.NaN }, space.Item2);
        // A caller's column closure that throws on the header line leaves the file closed.
        var strict = FuncConvert.FromFunc<FSharpFunc<int, double>, double>(c => double.IsNaN(c.Invoke(1)) ? throw new FormatException() : c.Invoke(1));
        // strict throws on the header's NaN, so readdata fails partway through the file.
        Assert.Throws<FormatException>(() => graph1d.readdata(Path.Combine(dir, "c.csv"), strict, c2));
        // Opening with FileShare.None succeeds only when readdata has released its handle.
        using (File.Open(Path.Combine(dir, "c.csv"), FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
    }

    /// <summary>
    /// x is fixed to 0..10 and y is automatic. The data point (20, 100) lies outside x, so it
    /// neither widens y nor appears.
    /// </summary>
    [Fact]
    public void MakeGraphDrawsFrameTicksPlotsAndLegends()
    {
        var dir = Dir();
        File.WriteAllText(Path.Combine(dir, "d.csv"), "2,3\n4,5\n20,100\n");
        var file = Make(dir, null, new GraphStyle(Linear(PlotRange.NewMinMax(0, 10)), Linear(PlotRange.Auto), "x", "y"), Function(x => x, "line"), Data("d.csv"));
        // The frame is the first path written.
        var paths = All(file, "path").Select(Points).ToArray();
        var frame = paths[0];
        // The frame is a 60 x 50 box from (-40, -30), traced from the bottom-left and back to its
        // start, rounded to 6 places.
        Assert.Equal(new[] { At(-40, -30), At(20, -30), At(20, 20), At(-40, 20), At(-40, -30) }.Select(p => (Math.Round(p.Item1, 6), Math.Round(p.Item2, 6))), frame.Select(p => (Math.Round(p.x, 6), Math.Round(p.y, 6))));
        var texts = All(file, "text").Select(Text).ToArray();
        // Auto y covers 0..10: the function, and the data points with x inside 0..10.
        Assert.Equal(new[] { "0", "2", "4", "6", "8", "10", "0", "2", "4", "6", "8", "10", "x", "y", "line", "pts" }, texts);
        // Every path, ticks and legend marks included, stays inside the frame within 1e-6.
        Assert.All(paths.SelectMany(p => p), p => Assert.True(At(-40, 0).Item1 - 1e-6 <= p.x && p.x <= At(20, 0).Item1 + 1e-6 && At(0, 20).Item2 - 1e-6 <= p.y && p.y <= At(0, -30).Item2 + 1e-6));
        // y = x over 0..10 with automatic y 0..10 runs from corner to corner.
        var line = paths.Single(p => p.Length == 11);
        Near(At(-40, -30), line[0]);
        Near(At(20, 20), line[10]);
        // Two data markers inside the frame, then the legend's: (2, 3) lies at (-28, -15), filled by its x.
        var circles = All(file, "circle");
        // Three circles: (2, 3), (4, 5) and the legend marker; (20, 100) is dropped.
        Assert.Equal(3, circles.Length);
        // The point x 2 of 0..10 is 12 of the 60 frame width, giving -28. The point y 3 of 0..10
        // is 15 of the 50 frame height, giving -15.
        Near(At(-28, -15), (N(circles[0], "cx"), N(circles[0], "cy")));
        // Size 2 writes radius k, 1 millimetre.
        Assert.Equal(k, N(circles[0], "r"), 6);
        Assert.StartsWith("fill:rgb(2,0,0)", circles[0].Attribute("style").Value);
        var legends = All(file, "text").Where(t => t.Value == "line" || t.Value == "pts").ToArray();
        // The top-right corner (20, 20), moved 20 left and 5 down, gives (0, 15); the next legend
        // sits 5 lower at (0, 10).
        Near(At(0, 15), (N(legends[0], "x"), N(legends[0], "y")));
        Near(At(0, 10), (N(legends[1], "x"), N(legends[1], "y")));
        // The line's mark runs 6 long, centred at (-4, 16); the points' marker stands at (-4, 11).
        var mark = paths.Single(p => p.Length == 2 && Math.Abs(p[0].y - At(0, 16).Item2) < 1e-6 && Math.Abs(p[1].y - p[0].y) < 1e-9);
        Near(At(-7, 16), mark[0]);
        Near(At(-1, 16), mark[1]);
        // The third circle is the legend marker, 4 left of and 1 above the pts legend at (0, 10).
        Near(At(-4, 11), (N(circles[2], "cx"), N(circles[2], "cy")));
    }

    /// <summary>
    /// x spans 10^0..10^3. Automatic y for x squared covers 10^0..10^6.
    /// </summary>
    [Fact]
    public void Log10AxesTickEachPowerOfTen()
    {
        var log = new GraphStyle(new Axis(Scale.Log10, PlotRange.NewMinMax(1, 1000), null), new Axis(Scale.Log10, PlotRange.Auto, null), "x", "y");
        var file = Make(Dir(), null, log, Function(x => x * x));
        // Only the power-of-ten labels carry a tspan, for their exponent.
        var labels = All(file, "text").Where(t => t.Element(ns + "tspan") != null).ToArray();
        Assert.Equal(new[] { "100", "101", "102", "103", "100", "101", "102", "103", "104", "105", "106" }, labels.Select(Text));
        Assert.Equal("super", labels[1].Element(ns + "tspan").Attribute("baseline-shift").Value);
        // 10^1 is a third of the way along log 0..3, so 20 of the 60 width from -40.
        Near(At(-20, 0).Item1, N(labels[1], "x"));
        // 10^1 on y, 1..10^6, lies a sixth up the frame; its baseline is a third of the size below.
        Near(At(0, -30 + 50.0 / 6).Item2 + 4, N(labels[5], "y"));
    }

    /// <summary>
    /// A subcaption raises the frame's bottom from -30 to -25 and keeps its top at 20. The caption
    /// is centred at the frame's middle x, -40 + 60 / 2 = -10, below the frame at -33.
    /// </summary>
    [Fact]
    public void SubcaptionShiftsTheFrame()
    {
        var file = Make(Dir(), "(a)", new GraphStyle(Linear(PlotRange.Auto), Linear(PlotRange.Auto), "x", "y"));
        var frame = Points(All(file, "path")[0]);
        Near(At(-40, -25), frame[0]);
        Near(At(20, 20), frame[2]);
        var caption = All(file, "text").Single(t => t.Value == "(a)");
        Near(At(-10, -33), (N(caption, "x"), N(caption, "y")));
        Assert.Equal("middle", caption.Attribute("text-anchor").Value);
    }

    [Fact]
    public void MissingDataFileIsNamedAndLeftOut()
    {
        var dir = Dir();
        var output = new StringWriter();
        var console = Console.Out;
        // The finally block restores the console even when Make throws, so later output is not
        // captured here.
        Console.SetOut(output);
        string file;
        try
        {
            file = Make(dir, null, new GraphStyle(Linear(PlotRange.Auto), Linear(PlotRange.Auto), "x", "y"), Data("missing.csv"), Function(x => x));
        }
        finally
        {
            Console.SetOut(console);
        }
        // Exactly one printed line names the file's full path.
        Assert.Single(output.ToString().Split('\n'), l => l.Contains(Path.Combine(dir, "missing.csv")));
        Assert.Empty(All(file, "circle"));
        // The function plot is still drawn after the failed data plot.
        Assert.Contains(All(file, "path"), p => Points(p).Length == 11);
    }
}

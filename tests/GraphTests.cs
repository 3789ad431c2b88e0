/*
 * Tests graph.make on two panels side by side, drawn through range2D.plot and drawGraph. The
 * expected numbers follow from the layout's panel bounds, its scale of 10 and the file's centred,
 * y-down mapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gengraphics;
using Microsoft.FSharp.Core;
using Xunit;
using static Svg;

/// <summary>
/// graph.make's panels drawn through range2D.plot and drawGraph.
/// </summary>
public class GraphTests
{
    // A 200 x 100 page, margins 10, gap 20, scale 10: panels x -90..-10 and 10..90, y -40..40.
    static readonly Layout layout = new Layout(200, 100, 10, 10, 10, 10, 20, 0, 10, 10);

    /// <summary>
    /// Two columns and one row, so code indexes panels[0, 0] and panels[1, 0].
    /// </summary>
    static string Make(Action<range2D[,]> code)
    {
        var dir = Dir();
        graph.make(layout, dir, "g.svg", 2, 1, FuncConvert.FromAction(code));
        return Path.Combine(dir, "g.svg");
    }

    [Fact]
    public void PanelsDrawLinesAndFunctionsInside()
    {
        var file = Make(panels =>
        {
            // Center puts the origin in the panel's middle, so X1..X2 is -4..4 units (80 / 10).
            panels[0, 0].plot(Quadrant.Center, FuncConvert.FromAction<drawGraph>(g =>
            {
                g.line((g.X1, 0), (g.X2, 0), Stroke(0, 0, 0, 1));
                g.function(8, Stroke(1, 0, 0, 1), FuncConvert.FromFunc<double, double>(x => x));
            }));
            // RightUpper puts the origin at the panel's left edge and its y1, page (10, -40), so
            // Y1 is 0.
            panels[1, 0].plot(Quadrant.RightUpper, FuncConvert.FromAction<drawGraph>(g =>
            {
                g.line((0, 0), (0, g.Y2), Stroke(0, 0, 0, 1));
                // The values x - 2 fall below Y1 = 0 for x < 2, so those samples are left out.
                g.function(8, Stroke(1, 0, 0, 1), FuncConvert.FromFunc<double, double>(x => x - 2));
            }));
        });
        var svg = System.Xml.Linq.XDocument.Load(file).Root;
        Assert.Equal(("200", "100"), (svg.Attribute("width").Value, svg.Attribute("height").Value));
        var paths = All(file, "path").Select(Points).ToArray();
        // Each plot call writes one path, in drawing order: line, curve, line, curve.
        Assert.Equal(4, paths.Length);
        // In the file: panel 0 x 10..90, panel 1 x 110..190, both y 10..90.
        foreach (var (path, left) in paths.Zip(new[] { 10.0, 10.0, 110.0, 110.0 }))
        {
            Assert.All(path, p => Assert.True(left <= p.x && p.x <= left + 80 && 10 <= p.y && p.y <= 90));
        }
        // Page (-90, 0) maps to file (100 - 90, 50 - 0).
        Near((10, 50), paths[0][0]);
        Near((90, 50), paths[0][1]);
        // x = 1 in panel 0: page (-50 + 10, 10), file (60, 40).
        Assert.Contains(paths[1], p => Math.Abs(p.x - 60) < 1e-9 && Math.Abs(p.y - 40) < 1e-9);
        // Panel 1 samples x = 0..7; x < 2 gives a value below Y1 and is left out.
        Assert.Equal(6, paths[3].Length);
        Near((130, 90), paths[3][0]);
    }

    [Fact]
    public void QuadrantPlacesTheOrigin()
    {
        var bounds = new List<double[]>();
        Make(panels =>
        {
            foreach (var q in new[] { Quadrant.Left, Quadrant.Upper, Quadrant.RightLower })
            {
                panels[0, 0].plot(q, FuncConvert.FromAction<drawGraph>(g => bounds.Add(new[] { g.X1, g.X2, g.Y1, g.Y2 })));
            }
        });
        // Left puts the origin at the middle of the right edge: x -8..0 and y -4..4.
        Assert.Equal(new double[] { -8, 0, -4, 4 }, bounds[0]);
        Assert.Equal(new double[] { -4, 4, 0, 8 }, bounds[1]);
        Assert.Equal(new double[] { 0, 8, -8, 0 }, bounds[2]);
    }
}

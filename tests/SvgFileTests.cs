/*
 * Tests svgfile.make with a folder-and-name target and with a num0-pieces target, and checks the
 * written paths, text and style strings. Expected positions come from the file's half-canvas
 * centring, scaling and upward y.
 */
using System;
using System.IO;
using System.Linq;
using Aqualis;
using gengraphics;
using Microsoft.FSharp.Core;
using Xunit;
using static Svg;

/// <summary>
/// svgfile.make in both forms, gensvg's paths and styles.
/// </summary>
public class SvgFileTests
{
    /// <summary>
    /// svgfile.make(dir) is curried: name, size, scale, then the body.
    /// </summary>
    static string Make(string name, double w, double h, double scale, Action<svgfilemaker> body)
    {
        var dir = Dir();
        FSharpFunc<string, Tuple<double, double>>.InvokeFast(svgfile.make(dir), name, Tuple.Create(w, h), scale).Invoke(FuncConvert.FromAction(body));
        return Path.Combine(dir, name);
    }

    [Fact]
    public void MakeWithDirWritesWhatTheBodyDraws()
    {
        // Canvas 200 x 100 at scale 2: page (x, y) lands at (100 + 2x, 50 - 2y).
        var file = Make("a.svg", 200, 100, 2, sv =>
        {
            sv.polygon(Tuple.Create(L(0.0, 10.0), L(0.0, 5.0)), color.fill.none, Stroke(0, 0, 0, 1));
            // x -10 times 2 gives file 80 and size 10 gives 20. Right writes end, and the -90
            // angle is left unscaled.
            sv.text(Tuple.Create(-10.0, 0.0), "f(" + TextStyle.Italic("x") + ")", 10, Font.NewName("Arial"), TextAnchor.Right, FSharpOption<double>.Some(-90.0));
        });
        var svg = System.Xml.Linq.XDocument.Load(file).Root;
        Assert.Equal(ns + "svg", svg.Name);
        Assert.Equal(("200", "100", "0 0 200 100"), (svg.Attribute("width").Value, svg.Attribute("height").Value, svg.Attribute("viewBox").Value));
        var points = Points(All(file, "path").Single());
        Near((100, 50), points[0]);
        Near((120, 40), points[1]);
        var text = All(file, "text").Single();
        Assert.Equal((80.0, 50.0, 20.0), (N(text, "x"), N(text, "y"), N(text, "font-size")));
        Assert.Equal(("Arial", "end", "rotate(-90 80 50)"), (text.Attribute("font-family").Value, text.Attribute("text-anchor").Value, text.Attribute("transform").Value));
        Assert.Equal("italic", text.Element(ns + "tspan").Attribute("font-style").Value);
    }

    [Fact]
    public void MakeWithNum0NameDrawsScaledPolygons()
    {
        var dir = Dir();
        // The file name is its pieces joined: dir/p, then 7, then .svg, giving p7.svg.
        FSharpFunc<Tuple<double, double>, double>.InvokeFast(svgfile.make(L(new num0(dir + "/p"), D(7), new num0(".svg"))), Tuple.Create(100.0, 100.0), 2.0)
            .Invoke(FuncConvert.FromAction<svgfilemaker_aq>(sv =>
            {
                // Canvas 100 at scale 2: (1, 3) lands at (52, 44) and (2, 4) at (54, 42).
                sv.polygon(Tuple.Create(L(1.0, 2.0), L(3.0, 4.0)), color.fill.none, color.stroke.none);
                sv.polygon(Tuple.Create(L(D(1)), L(D(-1))), color.fill.none, color.stroke.none);
                // ch.d1 hands each lambda a fresh zeroed array, here filled as x (1, -2) and y (0,
                // 5).
                ch.d1(2).Invoke(FuncConvert.FromAction<num1>(x => ch.d1(2).Invoke(FuncConvert.FromAction<num1>(y =>
                {
                    x[0] = D(1); x[1] = D(-2);
                    y[0] = D(0); y[1] = D(5);
                    sv.polygon(Tuple.Create(x, y), color.fill.none, color.stroke.none);
                }))));
                // DirX 0, DirY 90, DirZ 45 send (1, 2, 0) to (1, 2) and (0, 0, 1) to (0.707,
                // 0.707), which doubled give the expected points.
                sv.polygon3D(Tuple.Create(L(1.0, 0.0), L(2.0, 0.0), L(0.0, 1.0)), new Setting3D(0, 90, 45, 1, 1, 1), color.fill.none, color.stroke.none);
            }));
        var paths = All(Path.Combine(dir, "p7.svg"), "path").Select(Points).ToArray();
        Assert.Equal(4, paths.Length);
        Near((52, 44), paths[0][0]);
        Near((54, 42), paths[0][1]);
        Near((52, 52), paths[1][0]);
        Near((52, 50), paths[2][0]);
        Near((46, 40), paths[2][1]);
        Near((52, 46), paths[3][0]);
        Near((50 + Math.Sqrt(2), 50 - Math.Sqrt(2)), paths[3][1]);
    }

    [Fact]
    public void StyleWritesNoneOrColourWithDashes()
    {
        var file = Make("s.svg", 10, 10, 1, sv =>
        {
            sv.polygon(Tuple.Create(L(0.0), L(0.0)), color.fill.none, color.stroke.none);
            // Width 2 followed by dash lengths 3 and 1.
            sv.polygon(Tuple.Create(L(0.0), L(0.0)), Fill(1, 2, 3, 0.5), Stroke(4, 5, 6, 2, 3, 1));
            // Without dash lengths the style ends at stroke-width.
            sv.circle(Tuple.Create(1.0, 1.0), 2, Fill(1, 2, 3), Stroke(4, 5, 6, 1));
        });
        // Paths come first and the circle last, so styles[2] is the circle.
        var styles = All(file, "path").Concat(All(file, "circle")).Select(p => p.Attribute("style").Value).ToArray();
        Assert.Equal("fill:none;stroke:none", styles[0]);
        Assert.Equal("fill:rgb(1,2,3);fill-opacity:0.5;stroke:rgb(4,5,6);stroke-opacity:1;stroke-width:2;stroke-dasharray:3,1", styles[1]);
        Assert.Equal("fill:rgb(1,2,3);fill-opacity:1;stroke:rgb(4,5,6);stroke-opacity:1;stroke-width:1", styles[2]);
    }
}

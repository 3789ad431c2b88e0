/*
 * Shared test helpers: a fresh temp folder per test, fill and stroke builders, and readers for a
 * written SVG's elements, path points and numeric attributes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aqualis;
using gengraphics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

/// <summary>
/// Test helpers: a fresh folder, colours, and the points, elements and numbers of a written SVG file.
/// </summary>
static class Svg
{
    /// <summary>
    /// Written elements sit in the SVG default namespace, so lookups need it.
    /// </summary>
    public static readonly XNamespace ns = "http://www.w3.org/2000/svg";

    public static string Dir()
    {
        // A GUID name keeps tests from sharing or overwriting files.
        var dir = Path.Combine(Path.GetTempPath(), "gengraphics-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    public static num0 D(double v) => Aqualis_const.D(v);

    public static FSharpList<T> L<T>(params T[] items) => ListModule.OfArray(items);

    /// <summary>
    /// Opacity defaults to 1.
    /// </summary>
    public static color.fill Fill(double r, double g, double b, double opacity = 1) =>
        new color.fill(FSharpOption<Tuple<num0, num0, num0, num0>>.Some(Tuple.Create(D(r), D(g), D(b), D(opacity))));

    /// <summary>
    /// Stroke opacity is always 1; any further arguments become the dash lengths.
    /// </summary>
    public static color.stroke Stroke(double r, double g, double b, double width, params double[] dash) =>
        new color.stroke(FSharpOption<Tuple<num0, num0, num0, num0, num0, FSharpList<num0>>>.Some(Tuple.Create(D(r), D(g), D(b), D(1), D(width), ListModule.OfSeq(dash.Select(D)))));

    public static XElement[] All(string file, string name) => XDocument.Load(file).Descendants(ns + name).ToArray();

    public static double N(XElement e, string attribute) => double.Parse(e.Attribute(attribute).Value, CultureInfo.InvariantCulture);

    /// <summary>
    /// Relies on the writer's M x,y L x,y form: it splits on M, L and spaces, then splits each pair
    /// at its comma.
    /// </summary>
    public static (double x, double y)[] Points(XElement path) =>
        path.Attribute("d").Value.Split(new[] { 'M', 'L', ' ' }, StringSplitOptions.RemoveEmptyEntries)
            .Select(p => p.Split(',')).Select(a => (double.Parse(a[0], CultureInfo.InvariantCulture), double.Parse(a[1], CultureInfo.InvariantCulture))).ToArray();

    /// <summary>
    /// Compares to 6 decimal places.
    /// </summary>
    public static void Near(double expected, double actual) => Xunit.Assert.Equal(expected, actual, 6);

    public static void Near((double, double) expected, (double x, double y) actual)
    {
        Near(expected.Item1, actual.x);
        Near(expected.Item2, actual.y);
    }
}

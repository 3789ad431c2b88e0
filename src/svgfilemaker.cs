/*
 * Turns drawing calls given in centred, y-upward page units into SVG element text. Each element is
 * built as a list of num0 pieces (numbers and text fragments) and handed to the writer in one
 * call. gensvg.file opens the output and writes the header and svg element. It then runs the body
 * with a writer that joins each list into one line, and writes the closing tag last. Every
 * coordinate passes through gensvg.point, which maps it to file units from half the canvas size
 * held in cvx and cvy. The polygon overloads for doubles, num1 arrays and 3D points all end in the
 * num0-list overload, which writes one path.
 */
namespace gengraphics;

using Aqualis;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

/// <summary>
/// Draws on an SVG file in page coordinates: centred on the page, y upward, multiplied by scale.
/// </summary>
[Serializable]
public class svgfilemaker {
  /// <summary>
  /// Takes one finished element per call; through gensvg.file each list is joined into one line of
  /// the file.
  /// </summary>
  internal FSharpFunc<FSharpList<num0>, Unit> wr;
  /// <summary>
  /// Multiplies every coordinate, the circle radius and the font size before the page-to-file
  /// mapping; the text's rotate angle is left unscaled.
  /// </summary>
  internal double scale;
  /// <summary>
  /// Canvas height in file units; point starts y from half of it and subtracts, which turns y
  /// upward.
  /// </summary>
  internal double cvy;
  /// <summary>
  /// Canvas width in file units; point adds half of it to x.
  /// </summary>
  internal double cvx;

  /// <summary>
  /// Scales both coordinate lists, then lets gensvg map them to file units. With canvas 200 x 100
  /// and scale 2, page (10, 5) becomes (20, 10) and then file (120, 40).
  /// </summary>
  public void polygon(Tuple<FSharpList<double>, FSharpList<double>> pp, color.fill fillcolor, color.stroke strokecolor) {
    // Wrapped as an F# function because ListModule.Map takes FSharpFunc, not a .NET delegate.
    var scaled = FuncConvert.FromFunc<double, double>(v => v * this.scale);
    gensvg.polygon(this.cvx, this.cvy, this.wr, ListModule.Map(scaled, pp.Item1), ListModule.Map(scaled, pp.Item2), fillcolor, strokecolor);
  }

  /// <summary>
  /// Writes a circle element whose style attribute holds gensvg.style's pieces. With canvas 10 and
  /// scale 1, centre (1, 1) lands at file (6, 4).
  /// </summary>
  public void circle(Tuple<double, double> center, double r, color.fill fillcolor, color.stroke strokecolor) {
    var p = gensvg.point(this.cvx, this.cvy, Aqualis_const.D(center.Item1 * this.scale), Aqualis_const.D(center.Item2 * this.scale));
    this.wr.Invoke(ListModule.OfSeq(new[] { new num0("<circle cx=\""), p.Item1, new num0("\" cy=\""), p.Item2, new num0("\" r=\""), Aqualis_const.D(r * this.scale), new num0("\" style=\"") }
      .Concat(gensvg.style(fillcolor, strokecolor)).Append(new num0("\"/>"))));
  }

  /// <summary>
  /// Writes s as it is, so TextStyle's tspans reach the file; rotate is in degrees, as SVG turns.
  /// </summary>
  public void text(Tuple<double, double> position, string s, double size, Font font, TextAnchor anchor, FSharpOption<double> rotate) {
    // Uses the same centring and scaling as circle, so text and shapes line up.
    var p = gensvg.point(this.cvx, this.cvy, Aqualis_const.D(position.Item1 * this.scale), Aqualis_const.D(position.Item2 * this.scale));
    // Only a Font.Name case supplies its own family; any other case falls back to Times New Roman
    // with a serif fallback.
    var family = font is Font.Name name ? name.Item : "'Times New Roman', serif";
    // Left maps to start and Center to middle; every other anchor maps to end.
    var a = anchor.IsLeft ? "start" : anchor.IsCenter ? "middle" : "end";
    var l = new List<num0> { new num0("<text x=\""), p.Item1, new num0("\" y=\""), p.Item2, new num0("\" font-size=\""), Aqualis_const.D(size * this.scale), new num0("\" font-family=\"" + family + "\" text-anchor=\"" + a + "\"") };
    // F# None arrives as null, so no transform is written. The angle is not scaled, and the turn
    // is about the text's own file point: -90 at (80, 50) gives rotate(-90 80 50).
    if (rotate != null) l.AddRange(new[] { new num0(" transform=\"rotate("), Aqualis_const.D(rotate.Value), new num0(" "), p.Item1, new num0(" "), p.Item2, new num0(")\"") });
    l.Add(new num0(">" + s + "</text>"));
    this.wr.Invoke(ListModule.OfSeq(l));
  }
}

/// <summary>
/// Writes SVG elements through a writer that takes one list of values a call.
/// </summary>
internal static class gensvg {
  /// <summary>
  /// Writes path as an SVG file of size (w, h): the declaration, the svg element, what body writes
  /// through the writer it is handed (each list as one line), and the closing tag.
  /// </summary>
  internal static Unit file(string path, Tuple<double, double> size, Func<FSharpFunc<FSharpList<num0>, Unit>, Unit> body) {
    // The using block closes the file even when body throws, though the closing tag is then left
    // out.
    using (var sw = new StreamWriter(path)) {
      // The invariant culture keeps the decimal point a dot in every locale.
      var w = size.Item1.ToString(CultureInfo.InvariantCulture);
      var h = size.Item2.ToString(CultureInfo.InvariantCulture);
      sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
      // The viewBox matches width and height, so one file unit is one user unit: size (200, 100)
      // gives 0 0 200 100.
      sw.WriteLine("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"" + w + "\" height=\"" + h + "\" viewBox=\"0 0 " + w + " " + h + "\">");
      // string.Concat calls each num0's ToString, which prints a number in the invariant culture
      // and a text piece as it is.
      body(FuncConvert.FromAction<FSharpList<num0>>(l => sw.WriteLine(string.Concat(l))));
      sw.WriteLine("</svg>");
    }
    // F# represents the unit value as null.
    return null;
  }

  /// <summary>
  /// A point (x, y) of the centred, y-upward drawing at (0.5 cvx + x, 0.5 cvy - y) in the file.
  /// </summary>
  internal static Tuple<num0, num0> point(double cvx, double cvy, num0 x, num0 y) {
    // With cvx 200 and cvy 100, the point (20, 10) becomes (100 + 20, 50 - 10) = (120, 40).
    return Tuple.Create(Aqualis_const.D(0.5 * cvx) + x, Aqualis_const.D(0.5 * cvy) - y);
  }

  /// <summary>
  /// The fill part comes first with no leading semicolon, and every stroke part starts with one.
  /// Both absent give fill:none;stroke:none.
  /// </summary>
  internal static IEnumerable<num0> style(color.fill fillcolor, color.stroke strokecolor) {
    var l = new List<num0>();
    // An F# None option is null, which means no fill.
    if (fillcolor.oc == null) {
      l.Add(new num0("fill:none"));
    } else {
      var f = fillcolor.oc.Value;
      l.AddRange(new[] { new num0("fill:rgb("), f.Item1, new num0(","), f.Item2, new num0(","), f.Item3, new num0(");fill-opacity:"), f.Item4 });
    }
    if (strokecolor.collw == null) {
      l.Add(new num0(";stroke:none"));
    } else {
      var s = strokecolor.collw.Value;
      l.AddRange(new[] { new num0(";stroke:rgb("), s.Item1, new num0(","), s.Item2, new num0(","), s.Item3, new num0(");stroke-opacity:"), s.Item4, new num0(";stroke-width:"), s.Item5 });
      // An empty dash list writes no dasharray; Stroke(4, 5, 6, 2, 3, 1) writes
      // stroke-dasharray:3,1.
      if (!s.Item6.IsEmpty) {
        l.Add(new num0(";stroke-dasharray:"));
        // Puts a comma before every dash length except the first.
        l.AddRange(s.Item6.SelectMany((d, i) => i == 0 ? new[] { d } : new[] { new num0(","), d }));
      }
    }
    return l;
  }

  /// <summary>
  /// Converts the doubles with color.ToNumX and color.ToNumY, then shares the num0 overload's path
  /// writing.
  /// </summary>
  public static void polygon(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, FSharpList<double> x, FSharpList<double> y, color.fill fillcolor, color.stroke strokecolor) {
    polygon(cvx, cvy, wr, ListModule.Map(color.ToNumX.Instance, x), ListModule.Map(color.ToNumY.Instance, y), fillcolor, strokecolor);
  }

  /// <summary>
  /// Writes M for the first point and L for each later one, with no closing command. Zip stops at
  /// the shorter list, so unpaired coordinates are dropped.
  /// </summary>
  public static void polygon(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, FSharpList<num0> x, FSharpList<num0> y, color.fill fillcolor, color.stroke strokecolor) {
    var l = new List<num0> { new num0("<path d=\"") };
    foreach (var (p, i) in x.Zip(y, (a, b) => point(cvx, cvy, a, b)).Select((p, i) => (p, i))) {
      l.AddRange(new[] { new num0(i == 0 ? "M " : " L "), p.Item1, new num0(","), p.Item2 });
    }
    l.Add(new num0("\" style=\""));
    l.AddRange(style(fillcolor, strokecolor));
    l.Add(new num0("\"/>"));
    wr.Invoke(ListModule.OfSeq(l));
  }

  /// <summary>
  /// Reads elements 0 to size1 - 1 of each array in index order.
  /// </summary>
  public static void polygon(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, num1 x, num1 y, color.fill fillcolor, color.stroke strokecolor) {
    polygon(cvx, cvy, wr, elements(x), elements(y), fillcolor, strokecolor);
  }

  public static void polygon3D(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, FSharpList<double> x, FSharpList<double> y, FSharpList<double> z, Setting3D p3D, color.fill fillcolor, color.stroke strokecolor) {
    polygon3D(cvx, cvy, wr, ListModule.Map(color.ToNumX.Instance, x), ListModule.Map(color.ToNumY.Instance, y), ListModule.Map(color.ToNumX.Instance, z), p3D, fillcolor, strokecolor);
  }

  public static void polygon3D(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, num1 x, num1 y, num1 z, Setting3D p3D, color.fill fillcolor, color.stroke strokecolor) {
    polygon3D(cvx, cvy, wr, elements(x), elements(y), elements(z), p3D, fillcolor, strokecolor);
  }

  /// <summary>
  /// Projects each (x, y, z): axis k adds Scale_k k (cos Dir_k, sin Dir_k), Dir in degrees.
  /// </summary>
  static void polygon3D(double cvx, double cvy, FSharpFunc<FSharpList<num0>, Unit> wr, FSharpList<num0> x, FSharpList<num0> y, FSharpList<num0> z, Setting3D p3D, color.fill fillcolor, color.stroke strokecolor) {
    // c and sn give the file x and y contribution of one unit along an axis, after converting
    // degrees to radians.
    Func<double, double, num0> c = (s, dir) => Aqualis_const.D(s * Math.Cos(dir * Math.PI / 180));
    Func<double, double, num0> sn = (s, dir) => Aqualis_const.D(s * Math.Sin(dir * Math.PI / 180));
    // Zip pairs the three lists into triples up to the shortest list. ToArray lets px and py each
    // walk the same triples.
    var xyz = x.Zip(y, z).ToArray();
    // Take DirX 0, DirY 90, DirZ 45 with all scales 1. The point (1, 2, 0) projects to (1, 2), and
    // (0, 0, 1) projects to about (0.707, 0.707).
    var px = xyz.Select(p => c(p3D.ScaleX, p3D.DirX) * p.First + c(p3D.ScaleY, p3D.DirY) * p.Second + c(p3D.ScaleZ, p3D.DirZ) * p.Third);
    var py = xyz.Select(p => sn(p3D.ScaleX, p3D.DirX) * p.First + sn(p3D.ScaleY, p3D.DirY) * p.Second + sn(p3D.ScaleZ, p3D.DirZ) * p.Third);
    // The projected points go through the 2D path writer, so the same centring applies.
    polygon(cvx, cvy, wr, ListModule.OfSeq(px), ListModule.OfSeq(py), fillcolor, strokecolor);
  }

  static FSharpList<num0> elements(num1 a) {
    return ListModule.OfSeq(Enumerable.Range(0, a.size1).Select(i => a[i]));
  }
}

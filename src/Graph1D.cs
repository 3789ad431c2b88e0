/*
 * Draws framed 1-D graphs into an SVG file, from a record of layout lengths in millimetres.
 * GraphSetting holds those lengths, with record equality and hashing. makeGraph unpacks the record
 * and hands it to writegraph, whose function gives the caller's code a panel function. Each panel
 * call loads data files, works out the axis ranges and samples functions across the x range. It
 * then draws the frame, ticks, titles, lines, markers and legend entries through svgfilemaker and
 * vis. Lengths stay in millimetres until P turns them into SVG units at the moment of drawing,
 * while fontsize and text offsets are already SVG units.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Aqualis;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace gengraphics {
/// <summary>
/// Thirteen immutable layout values with structural equality and hashing over every field, so two
/// settings built from equal values compare equal.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class GraphSetting: IEquatable<GraphSetting>, System.Collections.IStructuralEquatable {
  /// <summary>
  /// Pairs are (x, y) in millimetres: canvasSize is turned into SVG units by makeGraph, interval is
  /// the step between neighbouring panels, origin is panel (1, 1)'s frame corner, and graphSize is
  /// each frame's width and height.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> canvasSize;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> interval;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> origin;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> graphSize;
  /// <summary>
  /// subCaptionShiftY is taken off a frame's height when the panel has a sub-caption;
  /// subCaptionTextY is how far past the frame's fy edge the sub-caption text is placed.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double subCaptionShiftY;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double subCaptionTextY;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly color.stroke frameStyle;
  /// <summary>
  /// The legend values are measured in from the frame's fx + fw and fy + fh corner, and legendGapY
  /// is the step between entries.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendPositionX;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendPositionY;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendGapY;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendmarkX;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendmarkY;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double legendLineLength;
  [CompilationMapping(SourceConstructFlags.Field, 0)]
  public Tuple<double,double> CanvasSize {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.canvasSize; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 1)]
  public Tuple<double,double> Interval {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.interval; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 2)]
  public Tuple<double,double> Origin {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.origin; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 3)]
  public Tuple<double,double> GraphSize {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.graphSize; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 4)]
  public double SubCaptionShiftY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.subCaptionShiftY; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 5)]
  public double SubCaptionTextY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.subCaptionTextY; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 6)]
  public color.stroke FrameStyle {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.frameStyle; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 7)]
  public double LegendPositionX {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendPositionX; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 8)]
  public double LegendPositionY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendPositionY; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 9)]
  public double LegendGapY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendGapY; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 10)]
  public double LegendmarkX {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendmarkX; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 11)]
  public double LegendmarkY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendmarkY; }
  }
  [CompilationMapping(SourceConstructFlags.Field, 12)]
  public double LegendLineLength {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.legendLineLength; }
  }
  [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(GraphSetting))]
  public GraphSetting(Tuple<double,double> canvasSize, Tuple<double,double> interval, Tuple<double,double> origin, Tuple<double,double> graphSize, double subCaptionShiftY, double subCaptionTextY, color.stroke frameStyle, double legendPositionX, double legendPositionY, double legendGapY, double legendmarkX, double legendmarkY, double legendLineLength) {
    this.canvasSize = canvasSize;
    this.interval = interval;
    this.origin = origin;
    this.graphSize = graphSize;
    this.subCaptionShiftY = subCaptionShiftY;
    this.subCaptionTextY = subCaptionTextY;
    this.frameStyle = frameStyle;
    this.legendPositionX = legendPositionX;
    this.legendPositionY = legendPositionY;
    this.legendGapY = legendGapY;
    this.legendmarkX = legendmarkX;
    this.legendmarkY = legendmarkY;
    this.legendLineLength = legendLineLength;
  }
/// <summary>
/// Formats the record with F#'s structured "%+A" layout, field names included.
/// </summary>
public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GraphSetting,string>>(new PrintfFormat<FSharpFunc<GraphSetting,string>,Unit,string,string,GraphSetting>("%+A")).Invoke(this); }
    /// <summary>
    /// Each tuple field is hashed as (h1 * 33) ^ h2 before being folded in, so records that are
    /// equal under the same comparer always give equal hashes.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
  if (this == null) return 0;
  int num = 0;
      // Fields are folded in reverse declaration order, from legendLineLength back to canvasSize.
      // Reordering these steps gives different hash values but stays consistent with Equals.
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendLineLength) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendmarkY) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendmarkX) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendGapY) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendPositionY) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.legendPositionX) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.frameStyle) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.subCaptionTextY) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.subCaptionShiftY) + ((num << 6) + (num >> 2)));
  {
  Tuple<double,double> graphSize = this.graphSize;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, graphSize.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, graphSize.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> origin = this.origin;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, origin.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, origin.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> interval = this.interval;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, interval.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, interval.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> canvasSize = this.canvasSize;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, canvasSize.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, canvasSize.Item2)) + ((num << 6) + (num >> 2)));
} 
  return num; }
  public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
    /// <summary>
    /// Doubles are compared with ==, so a record holding a NaN is never equal to itself here;
    /// frameStyle goes through comp.
    /// </summary>
    public bool Equals(GraphSetting obj, System.Collections.IEqualityComparer comp) {
  if (this != null) {
      if (!(obj == null)) {
          return this.canvasSize.Item1 == obj.canvasSize.Item1 && this.canvasSize.Item2 == obj.canvasSize.Item2
              && this.interval.Item1 == obj.interval.Item1 && this.interval.Item2 == obj.interval.Item2
              && this.origin.Item1 == obj.origin.Item1 && this.origin.Item2 == obj.origin.Item2
              && this.graphSize.Item1 == obj.graphSize.Item1 && this.graphSize.Item2 == obj.graphSize.Item2
              && this.subCaptionShiftY == obj.subCaptionShiftY
              && this.subCaptionTextY == obj.subCaptionTextY
              && LanguagePrimitives.GenericEqualityWithComparer(comp, this.frameStyle, obj.frameStyle)
              && this.legendPositionX == obj.legendPositionX
              && this.legendPositionY == obj.legendPositionY
              && this.legendGapY == obj.legendGapY
              && this.legendmarkX == obj.legendmarkX
              && this.legendmarkY == obj.legendmarkY
              && this.legendLineLength == obj.legendLineLength;
      }
      else {
          return false;
      }
  }
  else {
      return obj == null;
  }
  }
    /// <summary>
    /// Anything that is not a GraphSetting, null included, is unequal.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
  GraphSetting other = obj as GraphSetting;
  if (other != null) {
      return this.Equals(other, comp);
  } else {
      return false;
  }
  }
    /// <summary>
    /// GenericEqualityER treats NaN as equal to NaN, so on records holding NaN this overload and
    /// the comparer form above can disagree.
    /// </summary>
    public bool Equals(GraphSetting obj) {
  if (this != null) {
      if (!(obj == null)) {
          return LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.canvasSize, obj.canvasSize)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.interval, obj.interval)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.origin, obj.origin)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.graphSize, obj.graphSize)
              && LanguagePrimitives.GenericEqualityER<double>(this.subCaptionShiftY, obj.subCaptionShiftY)
              && LanguagePrimitives.GenericEqualityER<double>(this.subCaptionTextY, obj.subCaptionTextY)
              && LanguagePrimitives.GenericEqualityER<color.stroke>(this.frameStyle, obj.frameStyle)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendPositionX, obj.legendPositionX)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendPositionY, obj.legendPositionY)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendGapY, obj.legendGapY)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendmarkX, obj.legendmarkX)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendmarkY, obj.legendmarkY)
              && LanguagePrimitives.GenericEqualityER<double>(this.legendLineLength, obj.legendLineLength);
      }
      else {
          return false;
      }
  }
  else {
      return obj == null;
  }
  }
    public sealed override bool Equals(object obj) {
  GraphSetting other = obj as GraphSetting;
  if (other != null) {
      return this.Equals(other);
  } else {
      return false;
  }
  }
}
/// <summary>
/// Each helper wraps its text in an SVG tspan, for use inside strings passed to sv.text. The text
/// goes in as it is, so helpers nest, as in Bold(Italic("x")).
/// </summary>
[Serializable]
public class TextStyle {
  public static string Italic(string t) { return "<tspan font-style=\"italic\">"+t+"</tspan>"; }
  public static string Bold(string t) { return "<tspan font-weight=\"bold\">"+t+"</tspan>"; }
  /// <summary>
  /// Sub and Sup use a fixed size 7, whatever the size of the surrounding text.
  /// </summary>
  public static string Sub(string t) { return "<tspan font-size=\"7\" baseline-shift=\"sub\">"+t+"</tspan>"; }
  public static string Sup(string t) { return "<tspan font-size=\"7\" baseline-shift=\"super\">"+t+"</tspan>"; }
}
/// <summary>
/// The column reader of readdata and the drawing of makeGraph. Layout lengths are millimetres.
/// </summary>
public partial class graph1d {
  /// <summary>
  /// Column n of a line, 1 being the first field; a field that is not a number, or a column that
  /// the line lacks, gives NaN.
  /// </summary>
  internal static FSharpFunc<int, double> columnValue(string[] fields) {
    // Parsing uses the invariant culture with NumberStyles.Float, so "1,5" gives NaN, not 1.5.
    // Example: for fields {"3", "2.5e-1", "abc"}, n = 2 gives 0.25, while n = 3, 4 or 0 gives NaN.
    return FuncConvert.FromFunc<int, double>(n => n >= 1 && n <= fields.Length && double.TryParse(fields[n - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : double.NaN);
  }

  /// <summary>
  /// A length in millimetres as SVG units, at 96 an inch.
  /// </summary>
  internal static readonly FSharpFunc<double, double> toPixel = FuncConvert.FromFunc<double, double>(mm => mm * 96.0 / 25.4);

  /// <summary>
  /// Text size in SVG units; tick length and the gap between the frame and its text in millimetres.
  /// </summary>
  const double fontsize = 12.0, ticklength = 1.5, gap = 1.0;

  /// <summary>
  /// Hands code the panel function: each call draws one framed graph, panel (1, 1) with its lower-left
  /// corner at the origin and panel (ix, iy) (ix-1, iy-1) intervals away. A legend's mark is centred
  /// LegendmarkX left of its text and LegendmarkY above the text's baseline.
  /// </summary>
  internal static FSharpFunc<svgfilemaker, Unit> writegraph(string outputdir, GraphSetting setting, FSharpFunc<FSharpFunc<Tuple<int,int>,FSharpFunc<FSharpOption<string>,FSharpFunc<GraphStyle,FSharpFunc<FSharpList<Plot>,Unit>>>>,Unit> code, double lineg_y, double lineg_x, double cp_y, double cp_x, double grasizey, double grasizex, FSharpFunc<double,double> pixel) {
    // The returned function runs code once per svgfilemaker. Each time code calls the panel
    // function, the body below draws one panel. Returning null serves as F# unit.
    return FuncConvert.FromFunc<svgfilemaker, Unit>(sv => code.Invoke(FuncConvert.FromFunc<Tuple<int,int>, FSharpOption<string>, GraphStyle, FSharpList<Plot>, Unit>((position, subcaption, style, plotlist) => {
      Func<double, double> P = pixel.Invoke;
      Func<double, double, Tuple<double, double>> at = (x, y) => Tuple.Create(P(x), P(y));
      // Example: cp_x = 20, lineg_x = 70, grasizex = 60 and position (2, 1) give fx = 90 and fw =
      // 60.
      double fx = cp_x + (position.Item1 - 1) * lineg_x, fw = grasizex;
      double fy = cp_y + (position.Item2 - 1) * lineg_y, fh = grasizey;
      // An F# None arrives as null. With a sub-caption, fy moves in by SubCaptionShiftY and the
      // height shrinks by the same amount, so the fy + fh edge stays put.
      if (subcaption != null) {
        fy += setting.SubCaptionShiftY;
        fh -= setting.SubCaptionShiftY;
      }
      var plots = plotlist.ToArray();
      // Data files are read first, since their points set an Auto x range.
      var files = plots.Select(p => p is Plot.Datafile d ? load(outputdir, d.Item) : null).ToArray();
      // Only data file x values set an Auto x range; with none, it falls back to 0..1, and
      // functions are sampled over that.
      var xr = range(style.Xaxis, files.Where(f => f != null).SelectMany(f => f.Select(q => q.Item1)));
      // Functions are sampled over the finished x range, so data[i] holds sampled points, file
      // points, or null for a missing file.
      var data = plots.Select((p, i) => p is Plot.Function f ? sample(f.Item, style.Xaxis, xr) : files[i]).ToArray();
      // Only points with x inside the x range count towards an Auto y range, so data beyond a
      // MinMax x range cannot stretch the y axis. A NaN x fails both comparisons and drops out.
      var yr = range(style.Yaxis, data.Where(d => d != null).SelectMany(d => d).Where(q => xr.Item1 <= q.Item1 && q.Item1 <= xr.Item2).Select(q => q.Item2));
      // Example: fy = 20, fh = 50, a Linear range 0..10 and v = 4 give Y = 20 + 50 * 0.4 = 40.
      Func<double, double> X = v => fx + fw * fraction(style.Xaxis, xr, v);
      Func<double, double> Y = v => fy + fh * fraction(style.Yaxis, yr, v);
      var frame = setting.FrameStyle;
      // The first corner is repeated as the fifth point, so the outline closes.
      sv.polygon(Tuple.Create(ListModule.OfSeq(new[] { fx, fx + fw, fx + fw, fx, fx }.Select(P)), ListModule.OfSeq(new[] { fy, fy, fy + fh, fy + fh, fy }.Select(P))), color.fill.none, frame);
      foreach (var (v, label) in ticks(style.Xaxis, xr)) {
        // Each tick runs ticklength millimetres in from the fy edge. Label offsets mix units:
        // millimetre offsets go through P, and fontsize is subtracted afterwards in SVG units.
        vis.polyline(sv, new[] { (P(X(v)), P(fy)), (P(X(v)), P(fy + ticklength)) }, p => true, frame);
        sv.text(Tuple.Create(P(X(v)), P(fy - gap) - fontsize), label, fontsize, Font.TimesNewRoman, TextAnchor.Center, null);
      }
      // Ends as the widest y tick label in millimetres, so the y title can be placed clear of it.
      double labelwidth = 0;
      foreach (var (v, label) in ticks(style.Yaxis, yr)) {
        vis.polyline(sv, new[] { (P(fx), P(Y(v))), (P(fx + ticklength), P(Y(v))) }, p => true, frame);
        sv.text(Tuple.Create(P(fx - gap), P(Y(v)) - fontsize / 3), label, fontsize, Font.TimesNewRoman, TextAnchor.Right, null);
        // vis.len estimates millimetres at a 10 pt (40/3 SVG units) font.
        labelwidth = Math.Max(labelwidth, vis.len(Regex.Replace(label, "<[^>]*>", "")) * fontsize / (40.0 / 3));
      }
      // The x title sits one further gap and one fontsize beyond the line of x tick labels.
      sv.text(Tuple.Create(P(fx + fw / 2), P(fy - gap) - fontsize - P(gap) - fontsize), style.Xlabel, fontsize, Font.TimesNewRoman, TextAnchor.Center, null);
      // The y title goes two gaps beyond the widest tick label, turned by -90 degrees.
      sv.text(at(fx - gap - labelwidth - 2 * gap, fy + fh / 2), style.Ylabel, fontsize, Font.TimesNewRoman, TextAnchor.Center, FSharpOption<double>.Some(-90.0));
      if (subcaption != null) {
        sv.text(at(fx + fw / 2, fy - setting.SubCaptionTextY), subcaption.Value, fontsize, Font.TimesNewRoman, TextAnchor.Center, null);
      }
      // Works in SVG units with a 1e-6 slack, so points exactly on the frame edge still count
      // after conversion. It filters line points and decides which markers are drawn.
      Func<(double, double), bool> inside = p => P(fx) - 1e-6 <= p.Item1 && p.Item1 <= P(fx + fw) + 1e-6 && P(fy) - 1e-6 <= p.Item2 && p.Item2 <= P(fy + fh) + 1e-6;
      // Counts only legends already drawn, so a plot without a legend leaves no empty slot.
      int entry = 0;
      for (int i = 0; i < plots.Length; i++) {
        // A missing data file gets no line, markers or legend entry.
        if (data[i] == null) {
          continue;
        }
        var st = plots[i] is Plot.Function pf ? pf.Item.Style : ((Plot.Datafile)plots[i]).Item.Style;
        var legend = plots[i] is Plot.Function lf ? lf.Item.Legend : ((Plot.Datafile)plots[i]).Item.Legend;
        // ps is non-null only for Points and LinesPoints; other styles draw no markers.
        var ps = st is PlotStyle.Points sp ? sp.Item : st is PlotStyle.LinesPoints slp ? slp.Item.Points : null;
        // page[k] and data[i][k] are the same point, which the colour functions below rely on.
        var page = data[i].Select(q => (P(X(q.Item1)), P(Y(q.Item2)))).ToArray();
        // Every style but Points draws a line; inside goes to vis.polyline with the points.
        if (!st.IsPoints) {
          vis.polyline(sv, page, inside, st.lineStroke);
        }
        // Markers outside the frame are skipped. Fill and stroke are functions of the data point,
        // so colours can vary per point.
        for (int k = 0; ps != null && k < page.Length; k++) {
          if (inside(page[k])) {
            marker(sv, ps, page[k], st.pointFill.Invoke(data[i][k]), st.pointStroke.Invoke(data[i][k]), P);
          }
        }
        if (legend != null) {
          // Example: fx + fw = 80, fy + fh = 70, LegendPositionX 15, LegendPositionY 5 and
          // LegendGapY 4 put entries at (65, 65), (65, 61), (65, 57).
          double tx = fx + fw - setting.LegendPositionX, ty = fy + fh - setting.LegendPositionY - entry++ * setting.LegendGapY;
          // The legend line is LegendLineLength long, centred on the mark (mx, my).
          double mx = tx - setting.LegendmarkX, my = ty + setting.LegendmarkY, half = setting.LegendLineLength / 2;
          if (!st.IsPoints) {
            vis.polyline(sv, new[] { (P(mx - half), P(my)), (P(mx + half), P(my)) }, p => true, st.lineStroke);
          }
          // The legend mark takes its colours from the plot's first point, or from (0, 0) when
          // there are none.
          var first = data[i].Length > 0 ? data[i][0] : Tuple.Create(0.0, 0.0);
          if (ps != null) {
            marker(sv, ps, (P(mx), P(my)), st.pointFill.Invoke(first), st.pointStroke.Invoke(first), P);
          }
          sv.text(at(tx, ty), legend.Value, fontsize, Font.TimesNewRoman, TextAnchor.Left, null);
        }
      }
      return null;
    })));
  }

  /// <summary>
  /// The points of a data file, or null, with one console line naming the path, when it is missing.
  /// </summary>
  static Tuple<double, double>[] load(string outputdir, DataFilePlot d) {
    // The file name is resolved against outputdir.
    var path = Path.Combine(outputdir, d.FileName);
    if (!File.Exists(path)) {
      Console.WriteLine("Data file not found: " + path);
      return null;
    }
    var xy = readdata(path, d.Xcolumn, d.Ycolumn);
    // readdata returns x and y arrays of equal length, one entry per line, so Zip loses nothing.
    // Lines that fail to parse still yield points, with NaN parts.
    return xy.Item1.Zip(xy.Item2, Tuple.Create).ToArray();
  }

  /// <summary>
  /// Sampling points evenly across the range, evenly in log on a Log10 axis.
  /// </summary>
  static Tuple<double, double>[] sample(FunctionPlot f, Axis a, Tuple<double, double> r) {
    // Example: on a Log10 axis over 1..100 with Sampling 3, t is 0, 0.5 and 1, so x = 1, 10 and
    // 100. On a Linear axis over 0..2 with Sampling 5, x = 0, 0.5, 1, 1.5 and 2.
    int n = f.Sampling;
    return Enumerable.Range(0, n).Select(i => {
      // With one sample, t stays 0 rather than dividing by zero, so only the range's start is
      // sampled.
      double t = n > 1 ? (double)i / (n - 1) : 0;
      double x = a.Scale.IsLog10 ? Math.Pow(10, Math.Log10(r.Item1) + (Math.Log10(r.Item2) - Math.Log10(r.Item1)) * t) : r.Item1 + (r.Item2 - r.Item1) * t;
      return Tuple.Create(x, f.Function.Invoke(x));
    }).ToArray();
  }

  /// <summary>
  /// MinMax as given; Auto covers the values, NaN and (on a Log10 axis) values up to 0 left out, or
  /// is 0..1 without any.
  /// </summary>
  static Tuple<double, double> range(Axis a, IEnumerable<double> values) {
    // Example: values {NaN, -1, 2, 8} give 2..8 on a Log10 axis and -1..8 on a Linear one.
    if (a.Range is PlotRange.MinMax m) {
      return Tuple.Create(m.Item1, m.Item2);
    }
    var v = values.Where(x => !double.IsNaN(x) && !(a.Scale.IsLog10 && x <= 0)).ToArray();
    return v.Length == 0 ? Tuple.Create(0.0, 1.0) : Tuple.Create(v.Min(), v.Max());
  }

  /// <summary>
  /// Where v lies in r: 0 at its start, 1 at its end, in log on a Log10 axis.
  /// </summary>
  static double fraction(Axis a, Tuple<double, double> r, double v) {
    // Example: over 1..100 on a Log10 axis, v = 10 gives (1 - 0) / (2 - 0) = 0.5; on a Linear axis
    // over 0..100 it gives 0.1. Values beyond the range fall below 0 or above 1, and inside
    // rejects them later.
    Func<double, double> t = a.Scale.IsLog10 ? Math.Log10 : x => x;
    return (t(v) - t(r.Item1)) / (t(r.Item2) - t(r.Item1));
  }

  /// <summary>
  /// Ticks and labels: each power of ten on a Log10 axis, labelled 10 with the exponent raised; on a
  /// Linear axis a 1, 2 or 5 times 10^k step, labelled with NumFormat, or rounded to the step's
  /// digits without it.
  /// </summary>
  static (double, string)[] ticks(Axis a, Tuple<double, double> r) {
    double lo = r.Item1, hi = r.Item2;
    // No ticks for an empty, reversed or NaN range, or for a Log10 range that does not start above
    // 0.
    if (!(hi > lo) || a.Scale.IsLog10 && !(lo > 0)) {
      return new (double, string)[0];
    }
    if (a.Scale.IsLog10) {
      // The 1e-9 slack keeps exact powers of ten at the ends despite rounding in Log10. Example:
      // 0.5..200 gives k0 = 0 and k1 = 2, so ticks at 1, 10 and 100.
      int k0 = (int)Math.Ceiling(Math.Log10(lo) - 1e-9), k1 = (int)Math.Floor(Math.Log10(hi) + 1e-9);
      return Enumerable.Range(k0, Math.Max(0, k1 - k0 + 1)).Select(k => (Math.Pow(10, k), "10" + TextStyle.Sup(k.ToString(CultureInfo.InvariantCulture)))).ToArray();
    }
    // Aims at about five intervals: raw is a fifth of the span, p its power of ten and m its
    // leading factor between 1 and 10, which becomes 1, 2, 5 or 10.
    double raw = (hi - lo) / 5, p = Math.Pow(10, Math.Floor(Math.Log10(raw))), m = raw / p;
    double step = (m < 1.5 ? 1 : m < 3.5 ? 2 : m < 7.5 ? 5 : 10) * p;
    // Keeps one decimal more than the step's leading digit, which removes binary noise such as
    // 0.15000000000000002. The clamp keeps it within Math.Round's 0..15. Example: 0..0.37 gives
    // raw 0.074, p 0.01, m 7.4, step 0.05 and digits 3, so ticks run 0, 0.05, ..., 0.35.
    int digits = Math.Clamp(1 - (int)Math.Floor(Math.Log10(step)), 0, 15);
    // First and last multiples of step inside the range, with slack so ends that are exact
    // multiples stay.
    long i0 = (long)Math.Ceiling(lo / step - 1e-9), i1 = (long)Math.Floor(hi / step + 1e-9);
    return Enumerable.Range(0, (int)(i1 - i0 + 1)).Select(i => (i0 + i) * step)
      .Select(v => (v, a.NumFormat != null ? v.ToString(a.NumFormat.Value, CultureInfo.InvariantCulture) : Math.Round(v, digits).ToString(CultureInfo.InvariantCulture))).ToArray();
  }

  /// <summary>
  /// Draws a circle of diameter Size millimetres, or else a square of side Size. It is centred on
  /// c, which is already in SVG units, so only Size is converted.
  /// </summary>
  static void marker(svgfilemaker sv, PointStyle ps, (double, double) c, color.fill fillcolor, color.stroke strokecolor, Func<double, double> P) {
    double r = P(ps.Size) / 2;
    if (ps.Shape.IsCircle) {
      sv.circle(Tuple.Create(c.Item1, c.Item2), r, fillcolor, strokecolor);
    } else {
      sv.polygon(Tuple.Create(ListModule.OfSeq(new[] { c.Item1 - r, c.Item1 + r, c.Item1 + r, c.Item1 - r, c.Item1 - r }), ListModule.OfSeq(new[] { c.Item2 - r, c.Item2 - r, c.Item2 + r, c.Item2 + r, c.Item2 - r })), fillcolor, strokecolor);
    }
  }
}
}

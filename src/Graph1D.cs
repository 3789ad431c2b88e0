using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using Aqualis;
using System.Collections;
using System.Collections.Generic;

namespace gengraphics {
/// <summary>
/// Immutable layout settings for one graph. Every value is fixed at construction, and equality and
/// hashing cover all thirteen fields.
/// </summary>
[Serializable]
public sealed class GraphSetting: IEquatable<GraphSetting>, System.Collections.IStructuralEquatable {
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> lc;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> ld;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> le;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly System.Tuple<double,double> lf;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lg;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lh;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly color.stroke li;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lj;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lk;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double ll;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lm;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double ln;
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  internal readonly double lo;
  /// <summary>
  /// Item1 is the horizontal size and Item2 the vertical. makeGraph reads CanvasSize, Interval,
  /// Origin and GraphSize in that order.
  /// </summary>
  public Tuple<double,double> CanvasSize {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lc; }
  }
  public Tuple<double,double> Interval {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.ld; }
  }
  public Tuple<double,double> Origin {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.le; }
  }
  public Tuple<double,double> GraphSize {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lf; }
  }
  public double SubCaptionShiftY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lg; }
  }
  public double SubCaptionTextY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lh; }
  }
  public color.stroke FrameStyle {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.li; }
  }
  public double LegendPositionX {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lj; }
  }
  public double LegendPositionY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lk; }
  }
  public double LegendGapY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.ll; }
  }
  public double LegendmarkX {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lm; }
  }
  public double LegendmarkY {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.ln; }
  }
  public double LegendLineLength {
    [System.Diagnostics.DebuggerNonUserCode]
    get { return this.lo; }
  }
  [System.Diagnostics.CodeAnalysis.DynamicDependency(System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(GraphSetting))]
  public GraphSetting(Tuple<double,double> canvasSize, Tuple<double,double> interval, Tuple<double,double> origin, Tuple<double,double> graphSize, double subCaptionShiftY, double subCaptionTextY, color.stroke frameStyle, double legendPositionX, double legendPositionY, double legendGapY, double legendmarkX, double legendmarkY, double legendLineLength) {
    this.lc = canvasSize;
    this.ld = interval;
    this.le = origin;
    this.lf = graphSize;
    this.lg = subCaptionShiftY;
    this.lh = subCaptionTextY;
    this.li = frameStyle;
    this.lj = legendPositionX;
    this.lk = legendPositionY;
    this.ll = legendGapY;
    this.lm = legendmarkX;
    this.ln = legendmarkY;
    this.lo = legendLineLength;
  }
/// <summary>
/// Formats with F# "%+A", so the output lists every field by name.
/// </summary>
public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GraphSetting,string>>(new PrintfFormat<FSharpFunc<GraphSetting,string>,Unit,string,string,GraphSetting>("%+A")).Invoke(this); }
    /// <summary>
    /// Equal settings must give equal hashes. If a field is added or removed, change this method
    /// together with both Equals overloads that compare fields.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
  if (this == null) return 0;
  int num = 0;
      // Fields are folded in reverse declaration order, from lo back to lc. Reordering these steps
      // gives different hash values but stays consistent with Equals.
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lo) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.ln) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lm) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.ll) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lk) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lj) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.li) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lh) + ((num << 6) + (num >> 2)));
      num = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, this.lg) + ((num << 6) + (num >> 2)));
  {
  // Each tuple's two items are hashed separately and mixed as (h1 * 33) ^ h2 before being folded
  // in, so (1, 2) and (2, 1) usually hash differently.
  Tuple<double,double> graphSize = this.lf;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, graphSize.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, graphSize.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> origin = this.le;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, origin.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, origin.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> interval = this.ld;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, interval.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, interval.Item2)) + ((num << 6) + (num >> 2)));
} 
  {
  Tuple<double,double> canvasSize = this.lc;
  int first = Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, canvasSize.Item1);
  num = -1640531527 + ((((first << 5) + first) ^ Microsoft.FSharp.Core.LanguagePrimitives.GenericHashWithComparer(comp, canvasSize.Item2)) + ((num << 6) + (num >> 2)));
} 
  return num; }
  public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
    /// <summary>
    /// Doubles are compared with ==, so a NaN field makes two settings unequal here, even a setting
    /// compared with itself.
    /// </summary>
    public bool Equals(GraphSetting obj, System.Collections.IEqualityComparer comp) {
  if (this != null) {
      if (!(obj == null)) {
          return this.lc.Item1 == obj.lc.Item1 && this.lc.Item2 == obj.lc.Item2
              && this.ld.Item1 == obj.ld.Item1 && this.ld.Item2 == obj.ld.Item2
              && this.le.Item1 == obj.le.Item1 && this.le.Item2 == obj.le.Item2
              && this.lf.Item1 == obj.lf.Item1 && this.lf.Item2 == obj.lf.Item2
              && this.lg == obj.lg
              && this.lh == obj.lh
              && LanguagePrimitives.GenericEqualityWithComparer(comp, this.li, obj.li)
              && this.lj == obj.lj
              && this.lk == obj.lk
              && this.ll == obj.ll
              && this.lm == obj.lm
              && this.ln == obj.ln
              && this.lo == obj.lo;
      }
      else {
          return false;
      }
  }
  else {
      // Reached only when this is null. In that case two nulls count as equal.
      return obj == null;
  }
  }
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
  GraphSetting other = obj as GraphSetting;
  if (other != null) {
      return this.Equals(other, comp);
  } else {
      return false;
  }
  }
    /// <summary>
    /// GenericEqualityER treats NaN as equal to NaN. This overload can therefore return true where
    /// the comparer overload returns false for the same pair.
    /// </summary>
    public bool Equals(GraphSetting obj) {
  if (this != null) {
      if (!(obj == null)) {
          return LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.lc, obj.lc)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.ld, obj.ld)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.le, obj.le)
              && LanguagePrimitives.GenericEqualityER<Tuple<double,double>>(this.lf, obj.lf)
              && LanguagePrimitives.GenericEqualityER<double>(this.lg, obj.lg)
              && LanguagePrimitives.GenericEqualityER<double>(this.lh, obj.lh)
              && LanguagePrimitives.GenericEqualityER<color.stroke>(this.li, obj.li)
              && LanguagePrimitives.GenericEqualityER<double>(this.lj, obj.lj)
              && LanguagePrimitives.GenericEqualityER<double>(this.lk, obj.lk)
              && LanguagePrimitives.GenericEqualityER<double>(this.ll, obj.ll)
              && LanguagePrimitives.GenericEqualityER<double>(this.lm, obj.lm)
              && LanguagePrimitives.GenericEqualityER<double>(this.ln, obj.ln)
              && LanguagePrimitives.GenericEqualityER<double>(this.lo, obj.lo);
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
    /// Any object that is not a GraphSetting, including null, compares unequal.
    /// </summary>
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
/// Wraps text in SVG tspan elements. The text is concatenated without escaping, so callers must
/// pass text that is already valid inside SVG markup. The wrappers nest, for example
/// Italic(Sub("x")).
/// </summary>
[Serializable]
public class TextStyle {
  public static string Italic(string t) { return "<tspan font-style=\"italic\">"+t+"</tspan>"; }
  public static string Bold(string t) { return "<tspan font-weight=\"bold\">"+t+"</tspan>"; }
  /// <summary>
  /// Sub and Sup use a fixed font-size of 7, whatever the size of the surrounding text.
  /// </summary>
  public static string Sub(string t) { return "<tspan font-size=\"7\" baseline-shift=\"sub\">"+t+"</tspan>"; }
  public static string Sup(string t) { return "<tspan font-size=\"7\" baseline-shift=\"super\">"+t+"</tspan>"; }
}
}

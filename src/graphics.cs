/*
 * Describes how a plotted curve is styled and where its data comes from. PlotStyle is an F#
 * discriminated union with three cases: lines only, points only, or both. Its pointFill,
 * pointStroke and lineStroke properties unpack whichever case is present into one uniform set of
 * fill and stroke values, and they supply color none for the parts a case lacks. FunctionPlot and
 * DataFilePlot are immutable records that pair a PlotStyle and an optional legend with a data
 * source. That source is either a double-to-double function with an int sampling value, or a file
 * name with two column selectors. Every object is fixed at construction, and no state is shared.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using Aqualis;

namespace gengraphics
{
    /// <summary>
    /// Abstract base of a closed set of cases: the constructor is internal, so code outside the
    /// assembly can only get instances from the three New factories, and each instance is one of
    /// the nested Lines, Points or LinesPoints classes.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    public abstract class PlotStyle
    {
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
        internal PlotStyle() { }
        /// <summary>
        /// Factory for case 0; the UnionCase index given here must agree with the value Tag returns
        /// for Lines, or union matching by tag would pick the wrong case.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        public static PlotStyle NewLines(LineStyle item)
        {
            return new PlotStyle.Lines(item);
        }
        /// <summary>
        /// The Is properties are plain runtime type tests against the nested case classes and are
        /// hidden from debugger browsing only.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsLines
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is PlotStyle.Lines; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        public static PlotStyle NewPoints(PointStyle item)
        {
            return new PlotStyle.Points(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsPoints
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is PlotStyle.Points; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        public static PlotStyle NewLinesPoints(LPStyle item)
        {
            return new PlotStyle.LinesPoints(item);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public bool IsLinesPoints
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this is PlotStyle.LinesPoints; }
        }
        /// <summary>
        /// Maps the runtime case class to the UnionCase indices: LinesPoints gives 2, Points gives
        /// 1, and Lines falls through to 0, so a new case added without its own branch here would
        /// also report 0.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public int Tag
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get
            {
                if (this is PlotStyle.LinesPoints) return 2;
                if (this is PlotStyle.Points) return 1;
                // Reached by Lines, the only case left once the two tests above have failed.
                return 0;
            }
        }
        /// <summary>
        /// Backs the DebuggerDisplay attributes, whose nq specifier drops the surrounding quotes;
        /// the text comes from F# structured %A printing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<PlotStyle, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<PlotStyle, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// F# %A formatting prints the case name followed by its payload, so a Lines value shows as
        /// Lines with its LineStyle rendered after it.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<PlotStyle, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<PlotStyle, string>, Unit, string, string, PlotStyle>("%+A")).Invoke(this); }
        /// <summary>
        /// Fill for a point as a function of a (double, double) pair; Points and LinesPoints hand
        /// back the stored FillStyle, so callers can draw markers without checking which case they
        /// hold.
        /// </summary>
        public FSharpFunc<Tuple<double, double>, color.fill> pointFill
        {
            get
            {
                if (IsPoints)
                {
                    return ((PlotStyle.Points)this).item.FillStyle;
                }
                else if (IsLinesPoints)
                {
                    return ((PlotStyle.LinesPoints)this).item.Points.FillStyle;
                }
                else
                {
                    // Lines has no point style, so it gets a constant function that ignores its
                    // pair and always yields color.fill.none; FromConverter wraps the lambda in a
                    // new FSharpFunc on every read of the property.
                    return FSharpFunc<Tuple<double, double>, color.fill>.FromConverter(tup => color.fill.none);
                }
            }
        }
        /// <summary>
        /// Same case split as pointFill, but for per-point stroke; LinesPoints reaches its
        /// PointStyle through the Points member of LPStyle.
        /// </summary>
        public FSharpFunc<Tuple<double, double>, color.stroke> pointStroke
        {
            get
            {
                if (IsPoints)
                {
                    return ((PlotStyle.Points)this).item.StrokeStyle;
                }
                else if (IsLinesPoints)
                {
                    return ((PlotStyle.LinesPoints)this).item.Points.StrokeStyle;
                }
                else
                {
                    // Constant stroke of none for the Lines case; it is called with any pair and
                    // never inspects it.
                    return FSharpFunc<Tuple<double, double>, color.stroke>.FromConverter(tup => color.stroke.none);
                }
            }
        }
        /// <summary>
        /// Unlike the point properties, this yields a single color.stroke value, not a function of
        /// position; a Points style carries no line, so it gives color.stroke.none.
        /// </summary>
        public color.stroke lineStroke
        {
            get
            {
                if (IsPoints)
                {
                    return color.stroke.none;
                }
                else if (IsLinesPoints)
                {
                    return ((PlotStyle.LinesPoints)this).item.Lines.Style;
                }
                else
                {
                    // Relies on Lines being the only case left after the two tests above; the
                    // unchecked cast would throw InvalidCastException for any other subclass.
                    return ((PlotStyle.Lines)this).item.Style;
                }
            }
        }
        /// <summary>
        /// Case 0, holding a LineStyle; the readonly item is set once by the internal constructor,
        /// so neither the case nor its payload ever changes.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(PlotStyle.LinesDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Lines : PlotStyle
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly LineStyle item;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            internal Lines(LineStyle item) : base() { this.item = item; }
            /// <summary>
            /// Field(0, 0) marks this as field 0 of union case 0, and the getter returns the stored
            /// LineStyle as is.
            /// </summary>
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public LineStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this.item; }
            }
        }
        /// <summary>
        /// Case 1, holding the PointStyle whose FillStyle and StrokeStyle feed pointFill and
        /// pointStroke.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(PlotStyle.PointsDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Points : PlotStyle
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly PointStyle item;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            internal Points(PointStyle item) : base() { this.item = item; }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public PointStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this.item; }
            }
        }
        /// <summary>
        /// Case 2, holding an LPStyle that combines a Points part, used by the point properties,
        /// with a Lines part, used by lineStroke.
        /// </summary>
        [Serializable]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Diagnostics.DebuggerTypeProxy(typeof(PlotStyle.LinesPointsDebugView))]
        [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class LinesPoints : PlotStyle
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly LPStyle item;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            internal LinesPoints(LPStyle item) : base() { this.item = item; }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public LPStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this.item; }
            }
        }
        /// <summary>
        /// Debugger proxy named by DebuggerTypeProxy on Lines; the debugger shows this object's
        /// Item instead of the case class itself, and it reads the internal item field directly.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class LinesDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly PlotStyle.Lines _obj;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            public LinesDebugView(PlotStyle.Lines obj) : base() { this._obj = obj; }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public LineStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this._obj.item; }
            }
        }
        /// <summary>
        /// Proxy for Points, built the same way as LinesDebugView but exposing the PointStyle
        /// payload.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class PointsDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly PlotStyle.Points _obj;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            public PointsDebugView(PlotStyle.Points obj) : base() { this._obj = obj; }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public PointStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this._obj.item; }
            }
        }
        /// <summary>
        /// Proxy for LinesPoints, exposing its LPStyle payload under the same field mapping of case
        /// 2, field 0.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal class LinesPointsDebugView
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly PlotStyle.LinesPoints _obj;
            [System.Diagnostics.DebuggerNonUserCode]
            [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotStyle))]
            public LinesPointsDebugView(PlotStyle.LinesPoints obj) : base() { this._obj = obj; }
            [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
            [System.Diagnostics.DebuggerNonUserCode]
            public LPStyle Item
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get { return this._obj.item; }
            }
        }
    }
    /// <summary>
    /// Immutable record describing a plot of a double-to-double function; the constructor stores
    /// all four values without checks, so a null style, a null function or any sampling value,
    /// including zero or a negative one, is kept as given.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class FunctionPlot
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly PlotStyle _style;
        /// <summary>
        /// FSharpOption represents None as null, so a null here means no legend was supplied.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpOption<string> _legend;
        /// <summary>
        /// Stored and exposed only; nothing in this record reads or bounds it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly int _sampling;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<double, double> _function;
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public PlotStyle Style
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._style; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public FSharpOption<string> Legend
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._legend; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public int Sampling
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._sampling; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
        public FSharpFunc<double, double> Function
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._function; }
        }
        /// <summary>
        /// Parameter order style, legend, sampling, function matches the Field indices 0 to 3 on
        /// the properties above.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(FunctionPlot))]
        public FunctionPlot(PlotStyle style, FSharpOption<string> legend, int sampling, FSharpFunc<double, double> function)
        {
            this._style = style;
            this._legend = legend;
            this._sampling = sampling;
            this._function = function;
        }
        /// <summary>
        /// Structured %A output lists each record field by name; the function field prints as a
        /// closure rather than as sample values.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<FunctionPlot, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<FunctionPlot, string>, Unit, string, string, FunctionPlot>("%+A")).Invoke(this); }
    }
    /// <summary>
    /// Immutable record describing a plot read from a named file, with one selector for each axis;
    /// as with FunctionPlot, every field is stored exactly as passed in.
    /// </summary>
    [Serializable]
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class DataFilePlot
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly PlotStyle _style;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly string _fileName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpOption<string> _legend;
        /// <summary>
        /// Receives a function from int to double and reduces it to one double; since it is given
        /// the whole lookup, it may combine several indexed values. For example, a selector given
        /// lookup f could return f(2) - f(1).
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<FSharpFunc<int, double>, double> _xcolumn;
        /// <summary>
        /// Same shape as the x selector and applied independently of it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal readonly FSharpFunc<FSharpFunc<int, double>, double> _ycolumn;
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public PlotStyle Style
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._style; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public string FileName
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._fileName; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public FSharpOption<string> Legend
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._legend; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
        public FSharpFunc<FSharpFunc<int, double>, double> Xcolumn
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._xcolumn; }
        }
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
        public FSharpFunc<FSharpFunc<int, double>, double> Ycolumn
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return this._ycolumn; }
        }
        /// <summary>
        /// Parameter order style, fileName, legend, xcolumn, ycolumn matches the Field indices 0 to
        /// 4 on the properties above.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DataFilePlot))]
        public DataFilePlot(PlotStyle style, string fileName, FSharpOption<string> legend, FSharpFunc<FSharpFunc<int, double>, double> xcolumn, FSharpFunc<FSharpFunc<int, double>, double> ycolumn)
        {
            this._style = style;
            this._fileName = fileName;
            this._legend = legend;
            this._xcolumn = xcolumn;
            this._ycolumn = ycolumn;
        }
        /// <summary>
        /// Prints through F# %A in the same way as the FunctionPlot record, so the two selector
        /// functions show as closures.
        /// </summary>
        public override string ToString() { return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<DataFilePlot, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<DataFilePlot, string>, Unit, string, string, DataFilePlot>("%+A")).Invoke(this); }
    }
}

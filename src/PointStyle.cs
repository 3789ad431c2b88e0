/*
 * Describes how plot points are drawn: a marker shape, a size, and two functions that compute each
 * point's stroke and fill from a pair of doubles. All four are fixed at construction.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace gengraphics;

/// <summary>
/// Holds functions and defines no Equals, so instances compare by reference only.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class PointStyle
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal PlotShape shape;
    /// <summary>
    /// Stored as given, so a zero, negative or NaN size passes through unchanged.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal double size;
    /// <summary>
    /// Invoked with a pair of doubles for each point, so the stroke can differ from point to point;
    /// fillStyle works the same way for the fill.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Tuple<double, double>, color.stroke> strokeStyle;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpFunc<Tuple<double, double>, color.fill> fillStyle;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public PlotShape Shape
    {
        [DebuggerNonUserCode]
        get => this.shape;
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public double Size
    {
        [DebuggerNonUserCode]
        get => this.size;
    }
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpFunc<Tuple<double, double>, color.stroke> StrokeStyle
    {
        [DebuggerNonUserCode]
        get => this.strokeStyle;
    }
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public FSharpFunc<Tuple<double, double>, color.fill> FillStyle
    {
        [DebuggerNonUserCode]
        get => this.fillStyle;
    }
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PointStyle))]
    public PointStyle(PlotShape shape, double size, FSharpFunc<Tuple<double, double>, color.stroke> strokeStyle, FSharpFunc<Tuple<double, double>, color.fill> fillStyle)
    {
        this.shape = shape;
        this.size = size;
        this.strokeStyle = strokeStyle;
        this.fillStyle = fillStyle;
    }
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<PointStyle, string>, Unit, string, string, PointStyle>("%+A")).Invoke(this);
    }
}

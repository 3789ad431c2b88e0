/*
 * Bundles the line style and point style for drawing a series; both are fixed at construction and
 * read through properties.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;

namespace gengraphics;

/// <summary>
/// Defines no Equals or GetHashCode, so two instances count as equal only when they are the same
/// object.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class LPStyle
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal LineStyle lines;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal PointStyle points;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public LineStyle Lines
    {
        [DebuggerNonUserCode]
        get => this.lines;
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public PointStyle Points
    {
        [DebuggerNonUserCode]
        get => this.points;
    }
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LPStyle))]
    public LPStyle(LineStyle lines, PointStyle points)
    {
        this.lines = lines;
        this.points = points;
    }
    public override string ToString()
    {
        // The %+A format prints field names with their values and recurses into both nested
        // styles.
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LPStyle, string>, Unit, string, string, LPStyle>("%+A")).Invoke(this);
    }
}

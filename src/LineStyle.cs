/*
 * Wraps one color.stroke value as the style for drawing lines. It gives structural equality and
 * hashing over that value but no ordering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace gengraphics;

[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class LineStyle : IEquatable<LineStyle>, IStructuralEquatable
{
    /// <summary>
    /// This is the only field, so it alone decides equality and the hash.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal color.stroke style;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public color.stroke Style
    {
        [DebuggerNonUserCode]
        get => this.style;
    }
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(LineStyle))]
    public LineStyle(color.stroke style)
    {
        this.style = style;
    }
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<LineStyle, string>, Unit, string, string, LineStyle>("%+A")).Invoke(this);
    }
    /// <summary>
    /// The running value starts at 0, so both shifts add nothing and the hash is the fixed constant
    /// plus the comparer's hash of the stroke. For example, a stroke hashing to 5 gives that
    /// constant plus 5.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this is null)
        {
            return 0;
        }
        else
        {
            var num = 0;
            num = -1640531527 + (comp.GetHashCode(this.style) + ((num << 6) + (num >> 2)));
            return num;
        }
    }
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(LineStyle obj, IEqualityComparer comp)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            // Leaves the match to the comparer, so an outer structural comparison chooses how
            // strokes are compared.
            return comp.Equals(this.style, obj.style);
        }
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
        return obj is LineStyle lineStyle && this.Equals(lineStyle, comp);
    }
    public bool Equals(LineStyle obj)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            // Relies on the stroke type's own Equals, so that type's rules decide whether two line
            // styles match.
            return this.style.Equals(obj.style);
        }
    }
    public sealed override bool Equals(object obj)
    {
        return obj is LineStyle lineStyle && this.Equals(lineStyle);
    }
}

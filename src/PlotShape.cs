/*
 * Represents a marker shape as one of two cases, Circle and Square, each a shared instance created
 * once and identified by an integer tag. Callers get the cases from the static properties and test
 * them with IsCircle, IsSquare or Tag. Equality, hashing and ordering reduce to the tag alone, so
 * Circle orders before Square and any two instances with the same tag are interchangeable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace gengraphics;

[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public sealed class PlotShape : IEquatable<PlotShape>, IStructuralEquatable, IComparable<PlotShape>, IComparable, IStructuralComparable
{
    /// <summary>
    /// Tag 0 is Circle and 1 is Square; the Is properties and every comparison read only this
    /// value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    /// <summary>
    /// Created once when the type initializes; Circle and Square always return these same
    /// instances, so equal cases obtained through them are also the same reference.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PlotShape _unique_Circle = new PlotShape(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly PlotShape _unique_Square = new PlotShape(1);
    /// <summary>
    /// The constructor is internal, so code outside the assembly cannot create shapes with other
    /// tags.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotShape))]
    [DebuggerNonUserCode]
    internal PlotShape(int _tag)
    {
        this._tag = _tag;
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static PlotShape Circle
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        get => PlotShape._unique_Circle;
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCircle
    {
        [DebuggerNonUserCode]
        get => this.Tag == 0;
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static PlotShape Square
    {
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        get => PlotShape._unique_Square;
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsSquare
    {
        [DebuggerNonUserCode]
        get => this.Tag == 1;
    }
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag
    {
        [DebuggerNonUserCode]
        get => this._tag;
    }
    /// <summary>
    /// Backs the DebuggerDisplay attribute on the class; nq makes the debugger show the printed
    /// text without surrounding quotes.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<PlotShape, string>, Unit, string, string>("%+0.8A")).Invoke(this);
    }
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<PlotShape, string>, Unit, string, string, PlotShape>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders purely by tag and always returns -1, 0 or 1. Circle.CompareTo(Square) gives -1,
    /// Square.CompareTo(Circle) gives 1, and null sorts before any shape.
    /// </summary>
    public int CompareTo(PlotShape obj)
    {
        if (this is null)
        {
            return !(obj is null) ? -1 : 0;
        }
        else
        {
            int result;
            if (obj is null)
            {
                return 1;
            }
            var tag = this._tag;
            var tag2 = obj._tag;
            if (tag == tag2)
            {
                result = 0;
            }
            else
            {
                result = (tag < tag2) ? -1 : 1;
            }
            return result;
        }
    }
    public int CompareTo(object obj)
    {
        return this.CompareTo((PlotShape)obj);
    }
    /// <summary>
    /// Ignores the supplied comparer because only integer tags are compared. The cast throws
    /// InvalidCastException for an argument that is not a PlotShape.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        var other = (PlotShape)obj;
        if (this is null)
        {
            return !(obj is null) ? -1 : 0;
        }
        else
        {
            int result;
            if (obj is null)
            {
                return 1;
            }
            var tag = this._tag;
            var tag2 = other._tag;
            if (tag == tag2)
            {
                result = 0;
            }
            else
            {
                result = (tag < tag2) ? -1 : 1;
            }
            return result;
        }
    }
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this is null)
        {
            return 0;
        }
        else
        {
            // The tag itself is the hash, so Circle hashes to 0 and Square to 1, in line with
            // Equals comparing only tags.
            return this._tag;
        }
    }
    public sealed override int GetHashCode()
    {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(PlotShape obj, IEqualityComparer comp)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            // The comparer is unused here too; two shapes are equal exactly when their tags match.
            return this._tag == obj._tag;
        }
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
        return obj is PlotShape plotShape && this.Equals(plotShape, comp);
    }
    public bool Equals(PlotShape obj)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            return this._tag == obj._tag;
        }
    }
    public sealed override bool Equals(object obj)
    {
        return obj is PlotShape plotShape && this.Equals(plotShape);
    }
}

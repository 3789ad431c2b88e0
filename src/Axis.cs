/*
 * Holds an immutable description of a plot axis: a scale, a plot range and an optional number
 * format. The constructor sets all three, and read-only properties expose them. Equality, hashing
 * and ordering are structural over those fields, so two separately built axes with equal parts are
 * equal, hash alike and sort together. Comparison walks the fields in declaration order, while the
 * hash mixes them in reverse order.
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
public sealed class Axis : IEquatable<Axis>, IStructuralEquatable, IComparable<Axis>, IComparable, IStructuralComparable
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal Scale scale;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal PlotRange range;
    /// <summary>
    /// None is a legal value here and takes part in equality, hashing and ordering like any present
    /// string.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal FSharpOption<string> numFormat;

    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Scale Scale
    {
        [DebuggerNonUserCode]
        get => this.scale;
    }
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public PlotRange Range
    {
        [DebuggerNonUserCode]
        get => this.range;
    }
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public FSharpOption<string> NumFormat
    {
        [DebuggerNonUserCode]
        get => this.numFormat;
    }
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Axis))]
    public Axis(Scale scale, PlotRange range, FSharpOption<string> numFormat)
    {
        this.scale = scale;
        this.range = range;
        this.numFormat = numFormat;
    }
    public override string ToString()
    {
        return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Axis, string>, Unit, string, string, Axis>("%+A")).Invoke(this);
    }
    /// <summary>
    /// Orders by scale first, then by range, and reaches numFormat only when both earlier fields
    /// compare equal. A nonzero field result is returned unchanged, so callers should test its sign
    /// rather than expect exactly -1 or 1. A null argument sorts before any axis, so comparing an
    /// axis with null yields 1.
    /// </summary>
    public int CompareTo(Axis obj)
    {
        if (this is null)
        {
            return !(obj is null) ? -1 : 0;
        }
        else
        {
            int num;
            if (obj is null)
            {
                return 1;
            }
            num = LanguagePrimitives.GenericComparer.Compare(this.scale, obj.scale);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2;
            num2 = LanguagePrimitives.GenericComparer.Compare(this.range, obj.range);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3;
            // F# option comparison puts None before any Some value, so an axis without a format
            // sorts ahead of an otherwise equal axis that has one.
            num3 = HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, this.numFormat, obj.numFormat);
            return num3;
        }
    }
    /// <summary>
    /// The cast throws InvalidCastException when obj is not an Axis; a null obj passes through and
    /// yields 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return this.CompareTo((Axis)obj);
    }
    /// <summary>
    /// Keeps the same field order as CompareTo(Axis) but routes each comparison through the
    /// supplied comparer, so an outer structural comparison passes its comparer down.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        Axis axis = (Axis)obj;
        if (this is null)
        {
            return !(obj is null) ? -1 : 0;
        }
        else
        {
            int num;
            if (obj is null)
            {
                return 1;
            }

            num = comp.Compare(this.scale, axis.scale);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2;
            num2 = comp.Compare(this.range, axis.range); 
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3;
            num3 = HashCompare.GenericComparisonWithComparerIntrinsic(comp, this.numFormat, axis.numFormat);
            return num3;
        }
    }
    /// <summary>
    /// Starting from 0, each step adds a field's hash to the running value shifted left by 6 plus
    /// the value shifted right by 2, then adds a fixed constant. The first step therefore gives the
    /// constant plus the numFormat hash, and scale is mixed last; overflow wraps in the default
    /// unchecked context.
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
            num = -1640531527 + (HashCompare.GenericHashWithComparerIntrinsic(comp, this.numFormat) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (this.range.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (this.scale.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            return num;
        }
    }

    public sealed override int GetHashCode()
    {
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }
    public bool Equals(Axis obj, IEqualityComparer comp)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            // Stops at the first unequal field, checked in the same order as CompareTo.
            return comp.Equals(this.scale, obj.scale) && comp.Equals(this.range, obj.range) && HashCompare.GenericEqualityWithComparerIntrinsic(comp, this.numFormat, obj.numFormat);
        }
    }
    public bool Equals(object obj, IEqualityComparer comp)
    {
        return obj is Axis axis && this.Equals(axis, comp);
    }
    public bool Equals(Axis obj)
    {
        if (this is null)
        {
            return obj is null;
        }
        else
        {
            if (obj is null) return false;
            // Scale and range use their own Equals instead of a comparer; numFormat uses F#
            // equality, where two None values are equal.
            return this.scale.Equals(obj.scale) && this.range.Equals(obj.range) && HashCompare.GenericEqualityERIntrinsic(this.numFormat, obj.numFormat);
        }
    }
    public sealed override bool Equals(object obj)
    {
        return obj is Axis axis && this.Equals(axis);
    }
}

/*
 * Defines two immutable value types for describing a graph. Plot is a closed two-case union whose
 * case wraps either a FunctionPlot or a DataFilePlot. GraphStyle is a record of two axes and two
 * axis labels. Outside code can only build a Plot through NewFunction or NewDatafile, because the
 * base and case constructors are internal, and it tells the cases apart with IsFunction,
 * IsDatafile, Tag or a type test before reading Item. GraphStyle's equality, ordering and hashing
 * all walk the same four fields, so equal styles hash alike and sort together. Both types format
 * themselves with F# structured %A printing.
 */
namespace gengraphics;

using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

/// <summary>
/// Abstract root of the union. The SumType mapping and the UnionCase attributes on the factory
/// methods let F# tooling and printing see Function and Datafile as cases 0 and 1.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
[DebuggerDisplay("{__DebugDisplay(),nq}")]
[CompilationMapping(SourceConstructFlags.SumType)]
public abstract class Plot
{
    /// <summary>
    /// Internal, so no code outside this assembly can derive a third case. DynamicDependency keeps
    /// fields, nested types and properties from being trimmed, so reflection-based %A printing can
    /// still find them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes
                | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(Plot))]
    [DebuggerNonUserCode]
    internal Plot()
    {
    }

    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static Plot NewFunction(FunctionPlot item) => new Plot.Function(item);
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsFunction => this is Plot.Function;
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static Plot NewDatafile(DataFilePlot item) => new Plot.Datafile(item);
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsDatafile => this is Plot.Datafile;
    /// <summary>
    /// Returns 1 for a Datafile and 0 for anything else, which matches the case indices in the
    /// UnionCase attributes. Any code that switches on Tag relies on these two values.
    /// </summary>
    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag => this is Plot.Datafile ? 1 : 0;
    /// <summary>
    /// Debugger display string. It uses "%+0.8A", which differs from the "%+A" format that ToString
    /// uses, so the debugger view and ToString output can differ.
    /// </summary>
    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Plot, string>>(
    new PrintfFormat<FSharpFunc<Plot, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

    /// <summary>
    /// Prints the whole union value, including its case name and wrapped item, through F#
    /// structured formatting.
    /// </summary>
    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Plot, string>>(
    new PrintfFormat<FSharpFunc<Plot, string>, Unit, string, string, Plot>("%+A")).Invoke(this);


    /// <summary>
    /// Case 0. It carries one FunctionPlot, set once in the constructor and exposed read-only as
    /// Item.
    /// </summary>
    [Serializable]
    [DebuggerTypeProxy(typeof(Plot.FunctionDebugTypeProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [SpecialName]
    public class Function : Plot
    {
        /// <summary>
        /// Hidden from the debugger so the type proxy's Item is shown in its place.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly FunctionPlot item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                    | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                    typeof(Plot))]
        [DebuggerNonUserCode]
        internal Function(FunctionPlot item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public FunctionPlot Item => item;
    }

    /// <summary>
    /// Case 1. It mirrors Function but carries a DataFilePlot. Field index 1 in the Item mapping
    /// ties it to this case.
    /// </summary>
    [Serializable]
    [DebuggerTypeProxy(typeof(Plot.DatafileDebugTypeProxy))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [SpecialName]
    public class Datafile : Plot
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly DataFilePlot item;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                    | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                    typeof(Plot))]
        [DebuggerNonUserCode]
        internal Datafile(DataFilePlot item)
        {
            this.item = item;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public DataFilePlot Item => item;
    }

    /// <summary>
    /// Debugger proxy for Function. It reads the internal item field directly, so a debugger window
    /// shows just the Item of the case.
    /// </summary>
    [SpecialName]
    internal class FunctionDebugTypeProxy
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Plot.Function _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                    | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                    typeof(Plot))]
        [DebuggerNonUserCode]
        public FunctionDebugTypeProxy(Plot.Function obj)
        {
            _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
        [DebuggerNonUserCode]
        public FunctionPlot Item => _obj.item;
    }

    /// <summary>
    /// Debugger proxy for Datafile, built the same way as FunctionDebugTypeProxy.
    /// </summary>
    [SpecialName]
    internal class DatafileDebugTypeProxy
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Plot.Datafile _obj;

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                    | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                    typeof(Plot))]
        [DebuggerNonUserCode]
        public DatafileDebugTypeProxy(Plot.Datafile obj)
        {
            _obj = obj;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
        [DebuggerNonUserCode]
        public DataFilePlot Item => _obj.item;
    }
}

/// <summary>
/// Immutable record of axis settings and labels. It implements both the plain and the structural
/// equality and comparison interfaces, so collections and F# generic operators order and match
/// styles by content.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class GraphStyle : IEquatable<GraphStyle>, IStructuralEquatable, IComparable<GraphStyle>, IComparable, IStructuralComparable
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Axis xaxis;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly Axis yaxis;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string xlabel;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly string ylabel;
    [CompilationMapping(SourceConstructFlags.Field, 0)]
    public Axis Xaxis => xaxis;
    [CompilationMapping(SourceConstructFlags.Field, 1)]
    public Axis Yaxis => yaxis;
    [CompilationMapping(SourceConstructFlags.Field, 2)]
    public string Xlabel => xlabel;
    [CompilationMapping(SourceConstructFlags.Field, 3)]
    public string Ylabel => ylabel;
    /// <summary>
    /// Stores the four values as given. Null labels are accepted; comparison, equality and hashing
    /// all handle them.
    /// </summary>
    [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields
                | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties,
                typeof(GraphStyle))]
    public GraphStyle(Axis xaxis, Axis yaxis, string xlabel, string ylabel)
    {
        this.xaxis = xaxis;
        this.yaxis = yaxis;
        this.xlabel = xlabel;
        this.ylabel = ylabel;
    }

    public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<GraphStyle, string>>(
    new PrintfFormat<FSharpFunc<GraphStyle, string>, Unit, string, string, GraphStyle>("%+A")).Invoke(this);

    /// <summary>
    /// Compares lexicographically in field order: xaxis, yaxis, xlabel, then ylabel. The first
    /// nonzero result is returned unchanged. Labels use ordinal comparison. For example, with equal
    /// axes and xlabels "A" and "B", CompareOrdinal gives a negative value, so this style sorts
    /// first and ylabel is never looked at.
    /// </summary>
    public int CompareTo(GraphStyle obj)
    {
        if (this != null)
        {
            if (obj != null)
            {
                int num = Operators.Compare<Axis>(xaxis, obj.xaxis);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                int num2 = Operators.Compare<Axis>(yaxis, obj.yaxis);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                int num3 = string.CompareOrdinal(xlabel, obj.xlabel);
                if (num3 < 0)
                {
                    return num3;
                }
                if (num3 > 0)
                {
                    return num3;
                }
                return string.CompareOrdinal(ylabel, obj.ylabel);
            }
            // A non-null style sorts after a null argument.
            return 1;
        }
        else
        {
            if (obj != null)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// A non-GraphStyle argument makes the cast throw InvalidCastException. A null argument casts
    /// to null, so the method returns 1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo((GraphStyle)obj);
    }

    /// <summary>
    /// Same ordering as CompareTo(GraphStyle), but the supplied comparer is passed into the axis
    /// comparisons. Labels are still compared ordinally, ignoring comp.
    /// </summary>
    public int CompareTo(object obj, IComparer comp)
    {
        GraphStyle other = (GraphStyle)obj;
        if (this != null)
        {
            if (other != null)
            {
                int num = xaxis.CompareTo(other.xaxis, comp);
                if (num < 0)
                {
                    return num;
                }
                if (num > 0)
                {
                    return num;
                }
                int num2 = yaxis.CompareTo(other.yaxis, comp);
                if (num2 < 0)
                {
                    return num2;
                }
                if (num2 > 0)
                {
                    return num2;
                }
                int num3 = string.CompareOrdinal(xlabel, other.xlabel);
                if (num3 < 0)
                {
                    return num3;
                }
                if (num3 > 0)
                {
                    return num3;
                }
                return string.CompareOrdinal(ylabel, other.ylabel);
            }
            return 1;
        }
        else
        {
            if (other != null)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Folds the fields in reverse order (ylabel, xlabel, yaxis, xaxis). Each step adds a fixed
    /// constant plus the field hash to shifted bits of the running total, so the position of a
    /// field changes the result. A null label adds 0, which keeps the hash consistent with Equals
    /// treating two nulls as equal.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp)
    {
        if (this != null)
        {
            int num = 0;
            num = -1640531527 + (((ylabel != null) ? ylabel.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (((xlabel != null) ? xlabel.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (yaxis.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            num = -1640531527 + (xaxis.GetHashCode(comp) + ((num << 6) + (num >> 2)));
            return num;
        }
        return 0;
    }

    /// <summary>
    /// Uses F#'s generic equality comparer so the hash matches the structural Equals overloads
    /// below.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Styles are equal when both axes are equal under comp and both labels are equal ordinally. A
    /// null label equals only another null label.
    /// </summary>
    public bool Equals(GraphStyle obj, IEqualityComparer comp)
    {
        if (this != null)
        {
            if (obj != null)
            {
                if (xaxis.Equals(obj.xaxis, comp) && yaxis.Equals(obj.yaxis, comp) && string.Equals(xlabel, obj.xlabel) && string.Equals(ylabel, obj.ylabel))
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        return obj == null;
    }

    /// <summary>
    /// Returns true at once for the same reference. A non-GraphStyle argument, including null,
    /// returns false rather than throwing.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
        if (this == obj)
        {
            return true;
        }
        GraphStyle graphStyle = obj as GraphStyle;
        if (graphStyle != null)
        {
            return Equals(graphStyle, comp);
        }
        return false;
    }

    /// <summary>
    /// Same field checks as the comparer overload, but the axes use their own Equals. The
    /// conditions are joined with &amp;&amp; so the first mismatch stops the check.
    /// </summary>
    public bool Equals(GraphStyle obj)
    {
        if (this != null)
        {
            if (obj != null
            && xaxis.Equals(obj.xaxis)
            && yaxis.Equals(obj.yaxis)
            && string.Equals(xlabel, obj.xlabel)
            && string.Equals(ylabel, obj.ylabel))
            {
                return true;
            }
            return false;
        }
        return obj == null;
    }

    /// <summary>
    /// Any non-GraphStyle argument, including null, gives false. Otherwise this delegates to the
    /// typed Equals.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        GraphStyle graphStyle = obj as GraphStyle;
        if (graphStyle != null)
        {
            return Equals(graphStyle);
        }
        return false;
    }
}

/*
 * Represents a closed set of nine placement values (a center, four sides and four corners) as a
 * class whose only state is an integer tag from 0 to 8. Each case is exposed through a static
 * property that returns one shared instance created at type initialization, and a matching Is
 * property tests the tag. Equality, hashing and ordering look only at the tag, so two instances
 * with the same tag behave as the same value even when they are different objects. Text output
 * goes through F#'s structured printer, which the debugger display also uses.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace gengraphics;

/// <summary>
/// Serializable lets an instance be serialized with its tag. DebuggerDisplay routes to
/// __DebugDisplay. The SumType mapping lets F# reflection and pretty-printing treat the class as a
/// union with the cases declared below.
/// </summary>
[global::System.Serializable]
[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
[global::System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
[global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
public sealed class Quadrant : IEquatable<Quadrant>, global::System.Collections.IStructuralEquatable, IComparable<Quadrant>, IComparable, global::System.Collections.IStructuralComparable
{
    /// <summary>
    /// Case number: 0 Center, 1 Left, 2 Right, 3 Lower, 4 Upper, 5 LeftUpper, 6 LeftLower, 7
    /// RightUpper, 8 RightLower. It is the only instance field and is read by every comparison,
    /// hash and Is property, so renumbering cases changes both sort order and hash values.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal readonly int _tag;

    /// <summary>
    /// One preallocated instance per case. The public static properties return these, so reading a
    /// case never allocates and repeated reads of the same case give the same object.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_Center = new Quadrant(0);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_Left = new Quadrant(1);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_Right = new Quadrant(2);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_Lower = new Quadrant(3);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_Upper = new Quadrant(4);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_LeftUpper = new Quadrant(5);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_LeftLower = new Quadrant(6);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_RightUpper = new Quadrant(7);

    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    internal static readonly Quadrant _unique_RightLower = new Quadrant(8);

    /// <summary>
    /// Internal, so only this assembly can create instances; no range check is made on the tag. The
    /// DynamicDependency keeps fields, properties and nested types from being trimmed away, because
    /// reflection-based printing reads them at run time.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.CodeAnalysis.DynamicDependency(
        global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields
        | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields
        | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicNestedTypes
        | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicNestedTypes
        | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties
        | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties,
        typeof(global::gengraphics.Quadrant))]
    internal Quadrant(int _tag)
    {
        this._tag = _tag;
    }

    /// <summary>
    /// The UnionCase mapping number on each getter must match the tag of the instance it returns;
    /// here both are 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant Center
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        get
        { 
            return _unique_Center;
        }
    }

    /// <summary>
    /// Each Is property is a plain tag test. It therefore also holds for any other instance built
    /// with the same tag, not only the shared one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsCenter
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 0;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant Left
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
        get
        { 
            return _unique_Left;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsLeft
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 1;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant Right
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
        get
        { 
            return _unique_Right;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsRight
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 2;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant Lower
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)]
        get
        { 
            return _unique_Lower;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsLower
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 3;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant Upper
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 4)]
        get
        { 
            return _unique_Upper;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsUpper
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 4;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant LeftUpper
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 5)]
        get
        { 
            return _unique_LeftUpper;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsLeftUpper
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 5;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant LeftLower
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 6)]
        get
        { 
            return _unique_LeftLower;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsLeftLower
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 6;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant RightUpper
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 7)]
        get
        { 
            return _unique_RightUpper;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsRightUpper
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 7;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public static Quadrant RightLower
    {
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 8)]
        get
        { 
            return _unique_RightLower;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public bool IsRightLower
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag == 8;
        }
    }

    /// <summary>
    /// Raw tag exposed for switching or storage; its values are the 0 to 8 numbers listed at the
    /// field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public int Tag
    {
        [global::System.Diagnostics.DebuggerNonUserCode]
        get
        { 
            return _tag;
        }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    [global::System.Diagnostics.DebuggerNonUserCode]
    internal object __DebugDisplay()
    {
        // %A with the + and 0.8 flags prints the case name, such as LeftUpper, for the debugger
        // view. The formatting function is built and invoked anew on each call.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::gengraphics.Quadrant, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>("%+0.8A")).Invoke(this);
    }

    /// <summary>
    /// Produces the case name through %+A, so Quadrant.Right.ToString() gives Right.
    /// </summary>
    public override string ToString()
    {
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::gengraphics.Quadrant, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::gengraphics.Quadrant>("%+A")).Invoke(this);
    }

    /// <summary>
    /// Orders by tag, so cases sort in declaration order with Center first and RightLower last. A
    /// null argument sorts before any instance.
    /// </summary>
    public int CompareTo(Quadrant obj)
    {
        // Treats a null receiver as smaller than any instance and equal to another null, which
        // keeps null first in the order.
        if (this == null)
        {
            return obj == null ? 0 : -1;
        }
        
        // A non-null receiver is greater than a null argument.
        if (obj == null)
        {
            return 1;
        }
        
        // The result is the tag difference, not just -1, 0 or 1. Comparing Left (1) with
        // RightLower (8) gives 1 - 8 = -7, and for the nine shared cases results range from -8 to
        // 8.
        return _tag == obj._tag ? 0 : _tag - obj._tag;
    }

    public int CompareTo(object obj)
    {
        // The cast throws InvalidCastException for an object of another type. A null object casts
        // to null, and the call then returns 1.
        return CompareTo((Quadrant)obj);
    }

    /// <summary>
    /// This structural comparison ignores the comparer, since a tag has no inner values to pass to
    /// it. Its results match the one-argument CompareTo.
    /// </summary>
    public int CompareTo(object obj, global::System.Collections.IComparer comp)
    {
        Quadrant quadrant2 = (Quadrant)obj;
        if (this == null)
        {
            return quadrant2 == null ? 0 : -1;
        }
        
        if (quadrant2 == null)
        {
            return 1;
        }
        
        return _tag == quadrant2._tag ? 0 : _tag - quadrant2._tag;
    }

    /// <summary>
    /// The hash is the tag itself, and the comparer does not influence it. Equal tags therefore
    /// always hash alike, matching Equals.
    /// </summary>
    public int GetHashCode(global::System.Collections.IEqualityComparer comp)
    {
        if (this != null)
        {
            return _tag;
        }
        return 0;
    }

    /// <summary>
    /// Delegates to the structural overload with F#'s generic equality comparer, so Quadrant.Upper
    /// hashes to 4.
    /// </summary>
    public sealed override int GetHashCode()
    {
        return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Uses the same tag test as Equals(Quadrant). The comparer is unused because there are no
    /// fields besides the tag.
    /// </summary>
    public bool Equals(Quadrant obj, global::System.Collections.IEqualityComparer comp)
    {
        if (this == null)
        {
            return obj == null;
        }
        
        if (obj == null)
        {
            return false;
        }
        
        return _tag == obj._tag;
    }

    /// <summary>
    /// Any object that is not a Quadrant, including null, yields false rather than throwing.
    /// </summary>
    public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
    {
        if (obj is Quadrant quadrant2) 
        {
            return Equals(quadrant2, comp);
        }
        
        return false;
    }

    /// <summary>
    /// Value equality on the tag: two separately constructed instances with tag 3 compare equal
    /// even though they are different references.
    /// </summary>
    public bool Equals(Quadrant obj)
    {
        if (this == null)
        {
            return obj == null;
        }
        
        if (obj == null)
        {
            return false;
        }
        
        return _tag == obj._tag;
    }

    /// <summary>
    /// The pattern match rejects null and other types with false, then defers to the typed
    /// overload. This keeps object equality consistent with the tag-based GetHashCode, as hashed
    /// collections require.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
        if (obj is Quadrant quadrant2)
        {
            return Equals(quadrant2);
        }
        
        return false;
    }
}

/*
 * Models an axis scale as one of two cases, Linear or Log10, each a single shared instance
 * carrying an integer tag of 0 or 1. Case tests, ordering, equality and hashing read only that
 * tag, and the public members hand out only the two shared instances. Comparison returns the tag
 * difference, which places Linear before Log10, and the hash code is the tag itself. Text output
 * uses the F# structured formatter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using gengraphics;
namespace gengraphics
{
    /// <summary>
    /// Represents options for specifying Plot axis scale
    /// </summary>
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class Scale : IEquatable<Scale>, IStructuralEquatable, IComparable<Scale>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Sole state of a Scale: set once by the constructor and then read by Tag, comparison,
        /// hashing and equality.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Scale))]
        [DebuggerNonUserCode]
        internal Scale(int _tag) { this._tag = _tag; }
        /// <summary>
        /// Created once with tag 0 and returned by every read of Linear.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal readonly Scale _unique_Linear = new Scale(0);
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Scale Linear { 
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_Linear; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLinear
        {
            [DebuggerNonUserCode]
            get { return Tag == 0; }
        }
        /// <summary>
        /// Created once with tag 1 and returned by every read of Log10.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal readonly Scale _unique_Log10 = new Scale(1);
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static Scale Log10 { 
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_Log10; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLog10
        {
            [DebuggerNonUserCode]
            get { return Tag == 1; }
        }
        /// <summary>
        /// Returns the stored tag unchanged: 0 for Linear, 1 for Log10.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return _tag; }
        }
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Scale, string>>(new PrintfFormat<FSharpFunc<Scale, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Scale, string>>(new PrintfFormat<FSharpFunc<Scale, string>, Unit, string, string, Scale>("%+A")).Invoke(this); }

        /// <summary>
        /// Only tags matter: Linear against Log10 gives 0 - 1 = -1, the reverse gives 1, and a null
        /// argument gives 1.
        /// </summary>
        public int CompareTo(Scale obj) { if (this == null) { return (obj == null) ? 0 : -1; } if (obj == null) { return 1; } int tag1 = this._tag; int tag2 = obj._tag; if (tag1 == tag2) { return 0; } return tag1 - tag2; }
        public int CompareTo(object obj)
        {
            return this.CompareTo((Scale)obj); }
        /// <summary>
        /// The comparer is not used, and a non-Scale argument throws InvalidCastException at the
        /// cast.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            Scale objTyped = (Scale)obj;
            if (this == null) { return ((objTyped == null) ? 0 : -1); } if (objTyped == null) { return 1; } int tag1 = this._tag; int tag2 = objTyped._tag; if (tag1 == tag2) { return 0; } return tag1 - tag2; }

        /// <summary>
        /// The hash is the tag, so Linear hashes to 0 and Log10 to 1; comp is not used.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
            { if (this == null) { return 0; } return this._tag; }
        public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

        /// <summary>
        /// Equal exactly when the tags match; null is unequal to any instance, and comp is not
        /// used.
        /// </summary>
        public bool Equals(Scale obj, IEqualityComparer comp)
        {
            if (this == null) { return (obj == null); } if (obj == null) { return false; } return this._tag == obj._tag; }
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is Scale) { Scale objTyped = (Scale)obj; return Equals(objTyped, comp); } return false; }

        public bool Equals(Scale obj)
        {
            if (this == null) { return (obj == null); } if (obj == null) { return false; } return this._tag == obj._tag; }
        /// <summary>
        /// The as cast turns an object of another type into null, which is reported as unequal.
        /// </summary>
        public sealed override bool Equals(object obj) { return this.Equals(obj as Scale); }
    }
}

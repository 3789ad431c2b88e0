/*
 * Models a plot range as a two-case union: an automatic case, held in one shared instance, or a
 * MinMax case carrying two doubles. Callers get values through Auto and NewMinMax and test them
 * with IsAuto, IsMinMax or Tag, which is 0 for the automatic case and 1 for MinMax. Equality,
 * ordering and hashing first compare the case tag. Only for two MinMax values do they go on to
 * compare the first number and then the second. Text output comes from the F# structured %A
 * formatter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
namespace gengraphics
{
    /// <summary>
    /// Represents options for specifying plot ranges
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class PlotRange : IEquatable<PlotRange>, IStructuralEquatable, IComparable<PlotRange>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Represents options for specifying plot ranges
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(PlotRange._AutoDebugTypeProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        internal class _Auto : PlotRange
        {
            /// <summary>
            /// Holds no data; the instance in use is created once in _unique_Auto and returned by
            /// Auto, so every automatic value read from that property is the same object.
            /// </summary>
            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotRange))]
            internal _Auto() { }
        }

        /// <summary>
        /// Represents options for specifying plot ranges
        /// </summary>
        [Serializable]
        [SpecialName]
        [DebuggerTypeProxy(typeof(PlotRange.MinMaxDebugTypeProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class MinMax : PlotRange
        {
            /// <summary>
            /// Internal, so code outside this assembly builds MinMax values only through NewMinMax.
            /// Neither value is checked: the first need not be smaller than the second, and NaN or
            /// infinities are stored as given.
            /// </summary>
            [DebuggerNonUserCode]
            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotRange))]
            internal MinMax(double item1, double item2) : base()
            {
                this.item1 = item1;
                this.item2 = item2;
            }

            /// <summary>
            /// Readonly backing store for Item1, so a MinMax never changes after construction and
            /// its hash and equality stay stable.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly double item1;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly double item2;

            /// <summary>
            /// First value of the pair and the primary key when two MinMax values are ordered or
            /// compared.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public double Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return item1;
                }
            }
            /// <summary>
            /// Second value of the pair; it only decides order or equality when the first values
            /// match.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public double Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return item2;
                }
            }
        }

        /// <summary>
        /// Debugger view for _Auto objects; its only field is hidden, so the automatic case shows
        /// no members.
        /// </summary>
        [SpecialName]
        internal class _AutoDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal PlotRange._Auto _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotRange))]
            [DebuggerNonUserCode]
            public _AutoDebugTypeProxy(PlotRange._Auto obj)
            {
                _obj = obj;
            }
        }

        /// <summary>
        /// Debugger view for MinMax objects that shows the two stored values as Item1 and Item2 and
        /// hides the wrapped object.
        /// </summary>
        [SpecialName]
        internal class MinMaxDebugTypeProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal PlotRange.MinMax _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotRange))]
            [DebuggerNonUserCode]
            public MinMaxDebugTypeProxy(PlotRange.MinMax obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            [DebuggerNonUserCode]
            public double Item1
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item1;
                }
            }
            [CompilationMapping(SourceConstructFlags.Field, 1, 1)]
            [DebuggerNonUserCode]
            public double Item2
            {
                [DebuggerNonUserCode]
                get
                {
                    return _obj.item2;
                }
            }
        }

        /// <summary>
        /// Created once when the type is initialised; Auto returns this same reference each time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static internal readonly PlotRange _unique_Auto = new PlotRange._Auto();
        /// <summary>
        /// Internal, so code outside this assembly cannot add further cases.
        /// </summary>
        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(PlotRange))]
        [DebuggerNonUserCode]
        internal PlotRange() {}
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static PlotRange Auto { 
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_Auto; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsAuto
        {
            [DebuggerNonUserCode]
            get { return this is PlotRange._Auto; }
        }
        /// <summary>
        /// Allocates a new object on every call, unlike Auto. Two calls with the same numbers give
        /// distinct objects that still compare equal through Equals.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static PlotRange NewMinMax(double item1,double item2) { return new MinMax(item1,item2); }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsMinMax
        {
            [DebuggerNonUserCode]
            get { return this is PlotRange.MinMax; }
        }
        /// <summary>
        /// Derived from the runtime type rather than stored: 1 for MinMax and 0 for anything else.
        /// When the cases differ, CompareTo returns the difference of these tags.
        /// </summary>
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return (this is PlotRange.MinMax)?(1):(0); }
        }
        /// <summary>
        /// Supplies the string named in the DebuggerDisplay attributes, built with the F#
        /// structured formatter.
        /// </summary>
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PlotRange, string>>(new PrintfFormat<FSharpFunc<PlotRange, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }
        public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PlotRange, string>>(new PrintfFormat<FSharpFunc<PlotRange, string>, Unit, string, string, PlotRange>("%+A")).Invoke(this); }

        /// <summary>
        /// Orders by case first, then by the numbers. Different cases give tag1 - tag2, so Auto
        /// against MinMax(0, 1) yields 0 - 1 = -1 and Auto sorts first. For MinMax(1, 5) against
        /// MinMax(1, 3), the first values tie on 1, and the result is the comparison of 5 with 3, a
        /// positive value. A null argument gives 1.
        /// </summary>
        public int CompareTo(PlotRange obj) { if (this == null) { return (obj == null) ? 0 : -1; } if (obj == null) { return 1; } int tag1 = this.Tag; int tag2 = obj.Tag; if (tag1 == tag2) { if (this is MinMax) { MinMax thisRange = (MinMax)this; MinMax objRange = (MinMax)(obj); int result = Operators.Compare(thisRange.item1, objRange.item1); if (result < 0) return result; if (result > 0) return result; return Operators.Compare(thisRange.item2, objRange.item2); } return 0; } return tag1 - tag2; }
        /// <summary>
        /// Casts directly, so a non-PlotRange argument throws InvalidCastException, while null
        /// reaches the typed overload and returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return this.CompareTo((PlotRange)obj); }
        /// <summary>
        /// Orders the same way as the typed overload and casts the same way as CompareTo(object).
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            PlotRange objTyped = (PlotRange)obj;
            if (this == null) { return ((objTyped == null) ? 0 : -1); } if (objTyped == null) { return 1; } int tag1 = this.Tag; int tag2 = objTyped.Tag; if (tag1 == tag2) { if (this is MinMax) { MinMax thisRange = (MinMax)this; MinMax objRange = (MinMax)(objTyped);
                // The inline <, > and == tests settle ordinary numbers; only when none holds, as
                // when a NaN is involved, is the decision passed to comp.
                int result = (thisRange.item1 < objRange.item1) ? -1 : (thisRange.item1 > objRange.item1) ? 1 : (thisRange.item1 == objRange.item1) ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, thisRange.item1, objRange.item1);
                if (result < 0) return result; if (result > 0) return result;
                return (thisRange.item2 < objRange.item2) ? -1 : (thisRange.item2 > objRange.item2) ? 1 : (thisRange.item2 == objRange.item2) ? 0 : LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, thisRange.item2, objRange.item2); } return 0; } return tag1 - tag2; }

        /// <summary>
        /// For MinMax, starts at 1 and folds in the hash of item2 and then item1. Each step
        /// computes (hash &lt;&lt; 6) + (hash &gt;&gt; 2) plus a fixed constant plus the element
        /// hash, so the first step from 1 is 64 + 0 plus those two terms. The automatic case
        /// reaches the final expression with tag 0 and hashes to 0.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
            { if (this == null) { return 0; } if (this is MinMax) { MinMax thisRange = (MinMax)this; int hash1 = 1; hash1 = ((hash1 << 6) + (hash1 >> 2) + -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, thisRange.item2)); hash1 = ((hash1 << 6) + (hash1 >> 2) + -1640531527 + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, thisRange.item1)); return hash1; } return (this is PlotRange.MinMax) ?(1):(0); }
        /// <summary>
        /// Delegates to the comparer overload using the F# generic equality comparer.
        /// </summary>
        public sealed override int GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

        /// <summary>
        /// Requires matching tags, then compares both numbers with ==. Under == a NaN never equals
        /// itself, so here MinMax(NaN, 0) is not equal to another MinMax(NaN, 0).
        /// </summary>
        public bool Equals(PlotRange obj, IEqualityComparer comp)
        {
            if (this == null) { return (obj == null); } if (obj == null) { return false; } int tag1 = this.Tag; int tag2 = obj.Tag; if (tag1 == tag2) { if (this is MinMax) { MinMax thisRange = (MinMax)this; MinMax objRange = (MinMax)(obj); if (thisRange.item1 == objRange.item1) { return thisRange.item2 == objRange.item2; } return false; } return true; } return false; }
        /// <summary>
        /// Any argument that is not a PlotRange, including null, gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (obj is PlotRange) { PlotRange objTyped = (PlotRange)obj; return Equals(objTyped, comp); } return false; }

        /// <summary>
        /// Requires matching tags first; two automatic values are always equal. Unlike the comparer
        /// overload, two NaN values in the same position count as equal, so MinMax(NaN, 1) equals
        /// MinMax(NaN, 1).
        /// </summary>
        public bool Equals(PlotRange obj)
        {
            if (this == null) { return (obj == null); } if (obj == null) { return false; } int tag1 = this.Tag; int tag2 = obj.Tag; if (tag1 == tag2) { if (this is MinMax) { MinMax thisRange = (MinMax)this; MinMax objRange = (MinMax)(obj); if (thisRange.item1 == objRange.item1 || (double.IsNaN(thisRange.item1) && double.IsNaN(objRange.item1))) { if (thisRange.item2 == objRange.item2) { return true; } else if (double.IsNaN(thisRange.item2) && double.IsNaN(objRange.item2)) { return true; } return false; } return false; } return true; } return false; }
        /// <summary>
        /// The as cast turns an object of another type into null, which the typed overload reports
        /// as unequal.
        /// </summary>
        public sealed override bool Equals(object obj) { return this.Equals(obj as PlotRange); }
    }
}

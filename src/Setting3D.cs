/*
 * Holds six immutable doubles, a direction (X, Y, Z) and a scale (X, Y, Z), as an F# record type
 * with structural value semantics. The constructor sets every field and the read-only properties
 * expose them, so a value never changes after it is built. Equality, hashing and ordering all work
 * field by field in the order dirX, dirY, dirZ, scaleX, scaleY, scaleZ, and hashing walks that
 * order backward. The two typed Equals overloads differ on NaN: the plain one treats two NaN
 * fields as equal, while the comparer-taking one uses raw == and does not.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace gengraphics
{
    /// <summary>
    /// Sealed and implementing both the generic and the structural equality and comparison
    /// interfaces, so instances can serve as keys in hashed or sorted collections and work with F#
    /// structural operators.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class Setting3D : IEquatable<Setting3D>, IStructuralEquatable, IComparable<Setting3D>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Backing fields are internal and hidden from the debugger view; the public properties
        /// below show the same values.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double dirX;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double dirY;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double dirZ;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double scaleX;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double scaleY;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        internal double scaleZ;

        /// <summary>
        /// The index argument gives this property's position in the record, 0 through 5, matching
        /// the constructor's parameter order.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
        public double DirX
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return dirX;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
        public double DirY
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return dirY;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
        public double DirZ
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return dirZ;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
        public double ScaleX
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return scaleX;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
        public double ScaleY
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return scaleY;
            }
        }

        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
        public double ScaleZ
        {
            [global::System.Diagnostics.DebuggerNonUserCode]
            get
            {
                return scaleZ;
            }
        }

        /// <summary>
        /// The DynamicDependency attribute keeps this type's fields and properties from being
        /// trimmed away whenever this constructor is kept, so reflection over the record still
        /// finds them.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(global::gengraphics.Setting3D))]
        public Setting3D(double dirX, double dirY, double dirZ, double scaleX, double scaleY, double scaleZ)
        {
            // Every field is written here and nowhere else, which is what keeps instances
            // immutable.
            this.dirX = dirX;
            this.dirY = dirY;
            this.dirZ = dirZ;
            this.scaleX = scaleX;
            this.scaleY = scaleY;
            this.scaleZ = scaleZ;
        }

        /// <summary>
        /// Formats the whole record with the F# "%+A" structured format, so the text lists each
        /// field by name with its value.
        /// </summary>
        public override string ToString()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<global::gengraphics.Setting3D, string>, global::Microsoft.FSharp.Core.Unit, string, string, global::gengraphics.Setting3D>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Orders lexicographically: the first field that differs decides the result. For example
        /// (1,0,0,9,9,9) against (2,-5,0,0,0,0) is negative from dirX alone, and the later fields
        /// are never looked at.
        /// </summary>
        public int CompareTo(global::gengraphics.Setting3D obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    // The shared F# GenericComparer is used for every field here, whereas the
                    // IComparer overload below uses whatever comparer the caller passes.
                    int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, dirX, obj.dirX);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, dirY, obj.dirY);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, dirZ, obj.dirZ);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, scaleX, obj.scaleX);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, scaleY, obj.scaleY);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    // The last field's result is returned as is, so 0 comes back only when all six
                    // fields compare equal.
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, scaleZ, obj.scaleZ);
                }

                // A null argument sorts before any instance.
                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The argument is cast to Setting3D, so an object of another type throws
        /// InvalidCastException, while null casts to null and ends up in the branch that returns 1.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((global::gengraphics.Setting3D)obj);
        }

        /// <summary>
        /// Same field order and early exits as the typed CompareTo, but each field is compared
        /// through the caller's comparer, which lets structural comparison pass its own comparer
        /// down.
        /// </summary>
        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            global::gengraphics.Setting3D setting2 = (global::gengraphics.Setting3D)obj;
            if (this != null)
            {
                if (setting2 != null)
                {
                    int num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, dirX, setting2.dirX);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, dirY, setting2.dirY);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, dirZ, setting2.dirZ);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, scaleX, setting2.scaleX);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    num = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, scaleY, setting2.scaleY);
                    if (num < 0)
                    {
                        return num;
                    }

                    if (num > 0)
                    {
                        return num;
                    }

                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, scaleZ, setting2.scaleZ);
                }

                return 1;
            }

            if (setting2 != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Folds the six field hashes into one int, starting at 0 and going from scaleZ back to
        /// dirX; each step adds the constant, the field hash, the running value shifted left by 6
        /// and shifted right by 2.
        /// </summary>
        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                int num = 0;
                // With num still 0, both shifts give 0, so after this first step num is the
                // constant plus the hash of scaleZ; later steps mix in the previous value.
                num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, scaleZ) + (num << 6) + (num >> 2));
                num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, scaleY) + (num << 6) + (num >> 2));
                num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, scaleX) + (num << 6) + (num >> 2));
                num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, dirZ) + (num << 6) + (num >> 2));
                num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, dirY) + (num << 6) + (num >> 2));
                return -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, dirX) + (num << 6) + (num >> 2));
            }

            return 0;
        }

        /// <summary>
        /// Uses the F# generic equality comparer, so equal records give equal hashes under the same
        /// rules as structural equality.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Combines the six comparisons with the non-short-circuit &amp;, so all six are always
        /// evaluated. Because it uses plain ==, a NaN field never equals anything: two records that
        /// both hold NaN in dirX give false here.
        /// </summary>
        public bool Equals(global::gengraphics.Setting3D obj, global::System.Collections.IEqualityComparer comp)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return (dirX == obj.dirX) & (dirY == obj.dirY) & (dirZ == obj.dirZ) & (scaleX == obj.scaleX) & (scaleY == obj.scaleY) & (scaleZ == obj.scaleZ);
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// Anything that is not a Setting3D, null included, is unequal; a match is passed on to the
        /// typed overload above.
        /// </summary>
        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            global::gengraphics.Setting3D setting2 = obj as global::gengraphics.Setting3D;
            if (setting2 != null)
            {
                return Equals(setting2, comp);
            }

            return false;
        }

        /// <summary>
        /// Each field matches when the values are == or when both are NaN, caught by x != x being
        /// true only for NaN. So two records that both hold NaN in scaleY and agree elsewhere are
        /// equal here, unlike in the comparer-taking overload.
        /// </summary>
        public bool Equals(global::gengraphics.Setting3D obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    return ((dirX == obj.dirX) || ((dirX != dirX) && !(obj.dirX == obj.dirX))) && ((dirY == obj.dirY) || ((dirY != dirY) && !(obj.dirY == obj.dirY))) && ((dirZ == obj.dirZ) || ((dirZ != dirZ) && !(obj.dirZ == obj.dirZ))) && ((scaleX == obj.scaleX) || ((scaleX != scaleX) && !(obj.scaleX == obj.scaleX))) && ((scaleY == obj.scaleY) || ((scaleY != scaleY) && !(obj.scaleY == obj.scaleY))) && ((scaleZ == obj.scaleZ) || ((scaleZ != scaleZ) && !(obj.scaleZ == obj.scaleZ)));
                }

                return false;
            }

            return obj == null;
        }

        /// <summary>
        /// A null or non-Setting3D argument gives false; otherwise the NaN-tolerant typed Equals
        /// decides, which fits the hash because GetHashCode goes through the F# generic equality
        /// comparer.
        /// </summary>
        public override bool Equals(object obj)
        {
            global::gengraphics.Setting3D setting = obj as global::gengraphics.Setting3D;
            if (setting != null)
            {
                return Equals(setting);
            }

            return false;
        }
    }
}

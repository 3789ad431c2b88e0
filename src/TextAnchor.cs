/*
 * Represents horizontal text anchoring as one of three shared values, Left, Center and Right,
 * which differ only by an integer tag of 0, 1 and 2. Ordering, equality and hashing all read that
 * tag alone, so Left < Center < Right and each hash equals its tag. ToString renders the value
 * with the F# "%+A" format.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace gengraphics
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class TextAnchor : IEquatable<TextAnchor>, IStructuralEquatable, IComparable<TextAnchor>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// Holds 0 for Left, 1 for Center or 2 for Right. It is set once in the constructor and
        /// never changed afterwards.
        /// </summary>
        internal readonly int _tag;
        internal static readonly TextAnchor _unique_Left = new TextAnchor(0);
        internal static readonly TextAnchor _unique_Center = new TextAnchor(1);
        internal static readonly TextAnchor _unique_Right = new TextAnchor(2);

        /// <summary>
        /// The constructor is internal, so code outside the assembly can only obtain the three
        /// static instances.
        /// </summary>
        internal TextAnchor(int _tag)
        {
            this._tag = _tag;
        }

        public static TextAnchor Left { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get => _unique_Left; }
        public bool IsLeft => Tag == 0;

        public static TextAnchor Center { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get => _unique_Center; }
        public bool IsCenter => Tag == 1;

        public static TextAnchor Right { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get => _unique_Right; }
        public bool IsRight => Tag == 2;

        public int Tag => _tag;

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<TextAnchor, string>>(
                new PrintfFormat<FSharpFunc<TextAnchor, string>, Unit, string, string, TextAnchor>("%+A")).Invoke(this);
        }

        public int CompareTo(TextAnchor obj)
        {
            if (obj == null)
            {
                return 1;
            }
            // The tag difference gives the order. For example, Right compared with Left gives 2 -
            // 0 = 2, a positive result.
            return _tag - obj._tag;
        }

        public int CompareTo(object obj)
        {
            // A non-TextAnchor argument throws InvalidCastException, while null casts through and
            // returns 1.
            return CompareTo((TextAnchor)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            return CompareTo((TextAnchor)obj);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            // The comparer is unused, so the hash is just the tag: 0, 1 or 2.
            return _tag;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(TextAnchor obj, IEqualityComparer comp)
        {
            return Equals(obj);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            TextAnchor anchor = obj as TextAnchor;
            if (anchor != null)
            {
                return Equals(anchor, comp);
            }
            return false;
        }

        public bool Equals(TextAnchor obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Two instances with the same tag are equal even if they are not the same object.
            return _tag == obj._tag;
        }

        public override bool Equals(object obj)
        {
            TextAnchor anchor = obj as TextAnchor;
            if (anchor != null)
            {
                return Equals(anchor);
            }
            return false;
        }
    }
}

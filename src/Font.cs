/*
 * Represents a font choice as one of two cases: a single shared Times New Roman value, or a Name
 * that wraps a string. The Tag property tells the cases apart (0 for Times New Roman, 1 for Name),
 * and ordering, equality and hashing all check it first. Only when both sides are Name values does
 * the wrapped string decide the result. ToString renders the value with the F# "%+A" format.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;

namespace gengraphics
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public abstract class Font : IEquatable<Font>, IStructuralEquatable, IComparable<Font>, IComparable, IStructuralComparable
    {
        /// <summary>
        /// TimesNewRoman always returns this one instance, but equality does not depend on that,
        /// since Equals compares tags rather than references.
        /// </summary>
        internal static readonly Font _unique_TimesNewRoman = new _TimesNewRoman();
        
        internal Font() { }
        public static Font TimesNewRoman { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return _unique_TimesNewRoman; } }
        public bool IsTimesNewRoman => this is _TimesNewRoman;

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        public static Font NewName(String item)
        {
            return new Name(item);
        }
        public bool IsName => this is Name;
        
        [Serializable]
        internal sealed class _TimesNewRoman : Font
        {
            internal _TimesNewRoman() { }
        }
        
        [Serializable()]
        public class Name : Font
        {
            internal readonly String item;
            /// <summary>
            /// The string is stored as given and may be null: Equals, CompareTo and GetHashCode
            /// each accept a null name.
            /// </summary>
            internal Name(String item) { this.item = item; }
            [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
            public String Item => item;
        }
        
        public int Tag => this is Name ? 1 : 0;

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Font, string>>(
                new PrintfFormat<FSharpFunc<Font, string>, Unit, string, string, Font>("%+A")).Invoke(this);
        }

        public int CompareTo(Font obj)
        {
            if (obj == null)
            {
                return 1;
            }
            int thisTag = Tag;
            int objTag = obj.Tag;
            if (thisTag != objTag)
            {
                // Different cases order by tag, so Times New Roman sorts before every Name. For
                // example, TimesNewRoman compared with a Name gives 0 - 1 = -1.
                return thisTag - objTag;
            }
            if (this is Name name)
            {
                // The tags match here, so obj is also a Name. Names compare by ordinal character
                // codes, so "Arial" sorts before "arial", and a null name sorts before any
                // non-null one.
                return string.CompareOrdinal(name.item, ((Name)obj).item);
            }
            return 0;
        }

        public int CompareTo(object obj)
        {
            // A non-Font argument throws InvalidCastException, while null casts through and
            // returns 1.
            return CompareTo((Font)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            // The comparer is ignored, so the ordering is the same as in the typed overload.
            return CompareTo((Font)obj);
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            if (this is Name name)
            {
                int hash = 1;
                int itemHash = name.item == null ? 0 : name.item.GetHashCode();
                // Mixes the seed 1 into the item hash with a fixed constant. A null name gives
                // -1640531527 + 0 + (64 + 0) = -1640531463.
                hash = -1640531527 + (itemHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }
            // The only other case is Times New Roman, which hashes to its tag, 0.
            return Tag;
        }

        public sealed override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(Font obj, IEqualityComparer comp)
        {
            return Equals(obj);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            Font font = obj as Font;
            if (font != null)
            {
                return Equals(font, comp);
            }
            return false;
        }

        public bool Equals(Font obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (Tag != obj.Tag)
            {
                return false;
            }
            if (this is Name name)
            {
                // The comparison is ordinal and case-sensitive, and two null names count as equal.
                return string.Equals(name.item, ((Name)obj).item);
            }
            return true;
        }

        public sealed override bool Equals(object obj)
        {
            Font font = obj as Font;
            if (font != null)
            {
                return Equals(font);
            }
            return false;
        }
    }
}

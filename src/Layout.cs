/*
 * Holds ten double values as an immutable record, set once through the constructor and read
 * through get-only properties, and gives it value semantics. Ordering compares the fields one
 * after another in declaration order, from sizeX through mY, and the first unequal pair decides.
 * Hashing folds all ten fields into one int, and equality requires every field to match. The
 * overloads that take an IComparer or IEqualityComparer serve structural comparison. The
 * parameterless ones use the F# generic comparers, so sorting, hashing and printing all see the
 * same field-by-field view.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using static Microsoft.FSharp.Core.ExtraTopLevelOperators;
using static Microsoft.FSharp.Core.LanguagePrimitives;

namespace gengraphics;

/// <summary>
/// Marked as an F# record, so F# tooling treats the ten properties as record fields in their
/// mapping order 0 to 9.
/// </summary>
[Serializable]
[CompilationMapping(SourceConstructFlags.RecordType)]
public sealed class Layout : IEquatable<Layout>, IStructuralEquatable, IComparable<Layout>, IComparable, IStructuralComparable
{
	/// <summary>
	/// Backing fields are assigned only in the constructor and nothing in this class writes them
	/// afterwards, so an instance never changes once built.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _sizeX;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _sizeY;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _marginXl;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _marginXr;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _marginYb;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _marginYt;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _dX;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _dY;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _mX;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	internal double _mY;

	/// <summary>
	/// The CompilationMapping index gives each property's position among the record fields, and it
	/// matches the order used by the constructor and by CompareTo.
	/// </summary>
	[CompilationMapping(SourceConstructFlags.Field, 0)]
	public double sizeX
	{
		[DebuggerNonUserCode]
		get
		{
			return _sizeX;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 1)]
	public double sizeY
	{
		[DebuggerNonUserCode]
		get
		{
			return _sizeY;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 2)]
	public double marginXl
	{
		[DebuggerNonUserCode]
		get
		{
			return _marginXl;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 3)]
	public double marginXr
	{
		[DebuggerNonUserCode]
		get
		{
			return _marginXr;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 4)]
	public double marginYb
	{
		[DebuggerNonUserCode]
		get
		{
			return _marginYb;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 5)]
	public double marginYt
	{
		[DebuggerNonUserCode]
		get
		{
			return _marginYt;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 6)]
	public double dX
	{
		[DebuggerNonUserCode]
		get
		{
			return _dX;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 7)]
	public double dY
	{
		[DebuggerNonUserCode]
		get
		{
			return _dY;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 8)]
	public double mX
	{
		[DebuggerNonUserCode]
		get
		{
			return _mX;
		}
	}

	[CompilationMapping(SourceConstructFlags.Field, 9)]
	public double mY
	{
		[DebuggerNonUserCode]
		get
		{
			return _mY;
		}
	}

	/// <summary>
	/// DynamicDependency keeps every field and property of Layout when the app is trimmed, because
	/// the %A formatting in ToString reads them by reflection.
	/// </summary>
	[DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(Layout))]
	public Layout(double sizeX, double sizeY, double marginXl, double marginXr, double marginYb, double marginYt, double dX, double dY, double mX, double mY)
	{
		// Arguments are stored without checks, so negative, zero, NaN or infinite values are kept
		// exactly as given.
		_sizeX = sizeX;
		_sizeY = sizeY;
		_marginXl = marginXl;
		_marginXr = marginXr;
		_marginYb = marginYb;
		_marginYt = marginYt;
		_dX = dX;
		_dY = dY;
		_mX = mX;
		_mY = mY;
	}

	public override string ToString()
	{
		// %+A prints the record with F# structured formatting, listing each field name with its
		// value.
		return PrintFormatToString(new PrintfFormat<FSharpFunc<Layout, string>, Unit, string, string, Layout>("%+A")).Invoke(this);
	}

	/// <summary>
	/// sizeX is compared first, and a later field counts only when all earlier ones tie. Example:
	/// with sizeX 10 against 10 and sizeY 5 against 8, the result is negative at the sizeY step,
	/// and the margins and later fields are never read.
	/// </summary>
	public int CompareTo(Layout obj)
	{
		if (this != null)
		{
			if (obj != null)
			{
				int num = GenericComparer.Compare(_sizeX, obj._sizeX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_sizeY, obj._sizeY);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_marginXl, obj._marginXl);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_marginXr, obj._marginXr);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_marginYb, obj._marginYb);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_marginYt, obj._marginYt);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_dX, obj._dX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_dY, obj._dY);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = GenericComparer.Compare(_mX, obj._mX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				return GenericComparer.Compare(_mY, obj._mY);
			}
			// Any instance sorts after null, so a null argument returns 1.
			return 1;
		}
		return (obj != null) ? (-1) : 0;
	}

	public int CompareTo(object obj)
	{
		// The cast throws InvalidCastException for an argument that is not a Layout. A null
		// argument passes the cast and the call returns 1.
		return CompareTo((Layout)obj);
	}

	/// <summary>
	/// Uses the same field order as CompareTo(Layout), but each pair goes through the supplied
	/// comparer, so that comparer decides how the doubles, NaN included, are ordered.
	/// </summary>
	public int CompareTo(object obj, IComparer comp)
	{
		Layout obj2 = (Layout)obj;
		if (this != null)
		{
			if (obj2 != null)
			{
				int num = comp.Compare(_sizeX, obj2._sizeX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_sizeY, obj2._sizeY);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_marginXl, obj2._marginXl);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_marginXr, obj2._marginXr);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_marginYb, obj2._marginYb);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_marginYt, obj2._marginYt);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_dX, obj2._dX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_dY, obj2._dY);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				num = comp.Compare(_mX, obj2._mX);
				if (num < 0)
				{
					return num;
				}
				if (num > 0)
				{
					return num;
				}
				return comp.Compare(_mY, obj2._mY);
			}
			return 1;
		}
		return (obj2 != null) ? (-1) : 0;
	}

	/// <summary>
	/// Folds the fields from mY back to sizeX. Each step adds the field's hash and the running
	/// value shifted left by 6 and right by 2 to a fixed constant, and the sum wraps on overflow
	/// because C# arithmetic is unchecked by default. Example: num starts at 0, so after the first
	/// step it is -1640531527 plus the hash of mY.
	/// </summary>
	public int GetHashCode(IEqualityComparer comp)
	{
		if (this != null)
		{
			int num = 0;
			num = -1640531527 + (comp.GetHashCode(_mY) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_mX) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_dY) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_dX) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_marginYt) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_marginYb) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_marginXr) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_marginXl) + ((num << 6) + (num >> 2)));
			num = -1640531527 + (comp.GetHashCode(_sizeY) + ((num << 6) + (num >> 2)));
			return -1640531527 + (comp.GetHashCode(_sizeX) + ((num << 6) + (num >> 2)));
		}
		return 0;
	}

	public sealed override int GetHashCode()
	{
		// Passing the F# generic equality comparer makes the default hash the same as the
		// structural hash, so records that compare equal hash alike.
		return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
	}

	/// <summary>
	/// Compares the fields with == in the same order as CompareTo and returns false at the first
	/// mismatch. Under ==, a NaN in any field makes the two records unequal, even when a record is
	/// compared with itself.
	/// </summary>
	public bool Equals(Layout obj, IEqualityComparer comp)
	{
		if (this != null)
		{
			if (obj != null)
			{
				Layout obj2 = obj;
				if (_sizeX == obj2._sizeX)
				{
					if (_sizeY == obj2._sizeY)
					{
						if (_marginXl == obj2._marginXl)
						{
							if (_marginXr == obj2._marginXr)
							{
								if (_marginYb == obj2._marginYb)
								{
									if (_marginYt == obj2._marginYt)
									{
										if (_dX == obj2._dX)
										{
											if (_dY == obj2._dY)
											{
												if (_mX == obj2._mX)
												{
													return _mY == obj2._mY;
												}
												return false;
											}
											return false;
										}
										return false;
									}
									return false;
								}
								return false;
							}
							return false;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		return obj == null;
	}

	public bool Equals(object obj, IEqualityComparer comp)
	{
		// A null or non-Layout argument gives false before any field is read.
		Layout obj2 = obj as Layout;
		if (obj2 is null)
		{
			return false;
		}
		return Equals(obj2, comp);
	}

	/// <summary>
	/// Handles NaN differently from the comparer overload. x != x holds only for NaN, so two NaN
	/// fields count as equal here, which keeps this Equals reflexive as hashed collections expect.
	/// </summary>
	public bool Equals(Layout obj)
	{
		if (this != null)
		{
			if (obj != null)
			{
				double x = _sizeX;
				double num = obj._sizeX;
				// Example: 0.0 against -0.0 passes through ==, and NaN against NaN passes through
				// the second clause, but NaN against 1.0 fails both.
				if (x == num || (x != x && num != num))
				{
					x = _sizeY;
					num = obj._sizeY;
					if (x == num || (x != x && num != num))
					{
						x = _marginXl;
						num = obj._marginXl;
						if (x == num || (x != x && num != num))
						{
							x = _marginXr;
							num = obj._marginXr;
							if (x == num || (x != x && num != num))
							{
								x = _marginYb;
								num = obj._marginYb;
								if (x == num || (x != x && num != num))
								{
									x = _marginYt;
									num = obj._marginYt;
									if (x == num || (x != x && num != num))
									{
										x = _dX;
										num = obj._dX;
										if (x == num || (x != x && num != num))
										{
											x = _dY;
											num = obj._dY;
											if (x == num || (x != x && num != num))
											{
												x = _mX;
												num = obj._mX;
												if (x == num || (x != x && num != num))
												{
													x = _mY;
													num = obj._mY;
													if (x == num || (x != x && num != num))
													{
														return true;
													}
													return false;
												}
												return false;
											}
											return false;
										}
										return false;
									}
									return false;
								}
								return false;
							}
							return false;
						}
						return false;
					}
					return false;
				}
				return false;
			}
			return false;
		}
		return obj == null;
	}

	public sealed override bool Equals(object obj)
	{
		// The as operator yields null for a non-Layout argument, and Equals(Layout) then returns
		// false for this instance.
		return Equals(obj as Layout);
	}
}

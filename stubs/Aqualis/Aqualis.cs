// Stand-in for Aqualis, an outside numeric-expression library that generates code and that no
// registry serves. This stand-in evaluates at once instead of generating code: a num0 is a number
// (or a piece of text for the SVG writer), a num1 an array of num0. It holds only the members that
// gengraphics calls.
using System;
using System.Globalization;
using Microsoft.FSharp.Core;

namespace Aqualis;

[Serializable]
public class num0 {
  internal readonly double value;
  internal readonly string text;
  public num0(double value) { this.value = value; }
  public num0(string text) { this.text = text; }
  public static num0 operator +(num0 a, num0 b) { return new num0(a.value + b.value); }
  public static num0 operator -(num0 a, num0 b) { return new num0(a.value - b.value); }
  public static num0 operator *(num0 a, num0 b) { return new num0(a.value * b.value); }
  /// <summary>
  /// A number prints in the invariant culture; a piece of text prints as it is.
  /// </summary>
  public override string ToString() { return text ?? value.ToString(CultureInfo.InvariantCulture); }
}

[Serializable]
public class num1 {
  internal readonly num0[] items;
  internal num1(int size) { items = new num0[size]; Array.Fill(items, new num0(0.0)); }
  public int size1 { get { return items.Length; } }
  public num0 this[int i] { get { return items[i]; } set { items[i] = value; } }
}

public static class Aqualis_const {
  public static num0 D(double x) { return new num0(x); }
}

public static class ch {
  /// <summary>
  /// Hands code a fresh num1 of the given size, its elements 0.
  /// </summary>
  public static FSharpFunc<FSharpFunc<num1, Unit>, Unit> d1(int size) {
    return FuncConvert.FromAction<FSharpFunc<num1, Unit>>(code => code.Invoke(new num1(size)));
  }
}

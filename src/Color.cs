using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace gengraphics {
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class color {
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class fill {
      internal Microsoft.FSharp.Core.FSharpOption<System.Tuple<Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0>> oc;
      /// <summary>
      /// (r, g, b, opacity), or None for no fill.
      /// </summary>
      public fill(Microsoft.FSharp.Core.FSharpOption<System.Tuple<Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0>> oc) {
        this.oc = oc;
      }
      public static readonly fill none = new fill(null);
    }

    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class stroke {
      internal Microsoft.FSharp.Core.FSharpOption<System.Tuple<Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0, Microsoft.FSharp.Collections.FSharpList<Aqualis.num0>>> collw;
      /// <summary>
      /// (r, g, b, opacity, line width, dash list), or None for no stroke.
      /// </summary>
      public stroke(Microsoft.FSharp.Core.FSharpOption<System.Tuple<Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0, Aqualis.num0, Microsoft.FSharp.Collections.FSharpList<Aqualis.num0>>> collw) {
        this.collw = collw;
      }
      public static readonly stroke none = new stroke(null);
    }
    [global::System.Serializable]
    internal sealed class RoundToInt : FSharpFunc<double,int> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal RoundToInt() {
      }

      internal static readonly RoundToInt Instance = new RoundToInt();

      public override int Invoke(double x) {
        // Rounds halves upward, so 2.5 gives 3 and -2.5 gives -2.
        return (int)Math.Floor(x + 0.5);
      }
    }

    [global::System.Serializable]
    internal sealed class ToNumX : FSharpFunc<double,Aqualis.num0> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ToNumX() {
      }

      internal static readonly ToNumX Instance = new ToNumX();

      public override Aqualis.num0 Invoke(double x) {
        return Aqualis.Aqualis_const.D(x);
      }
    }

    [global::System.Serializable]
    internal sealed class ToNumY : FSharpFunc<double,Aqualis.num0> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal ToNumY() {
      }

      internal static readonly ToNumY Instance = new ToNumY();

      public override Aqualis.num0 Invoke(double x) {
        return Aqualis.Aqualis_const.D(x);
      }
    }
  }

  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class colorMap {
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
    public static Tuple<string, FSharpList<Tuple<double, int, int, int>>>[] Gradation {
      get {
        return colorMap.gradation;
      }
    }

    static Tuple<double, int, int, int> stop(double position, int r, int g, int b) {
      return new Tuple<double, int, int, int>(position, r, g, b);
    }

    static readonly FSharpList<Tuple<double, int, int, int>> rainbow = ListModule.OfArray(new[] {
      stop(0, 255, 0, 0), stop(100.0 / 6, 255, 255, 0), stop(200.0 / 6, 0, 255, 0), stop(300.0 / 6, 0, 255, 255),
      stop(400.0 / 6, 0, 0, 255), stop(500.0 / 6, 255, 0, 255), stop(100, 255, 0, 0) });

    /// <summary>
    /// Entries (name, stops), each stop (position on 0..100, r, g, b) in ascending order.
    /// </summary>
    static readonly Tuple<string, FSharpList<Tuple<double, int, int, int>>>[] gradation = new[] {
      Tuple.Create("Gray", ListModule.OfArray(new[] { stop(0, 0, 0, 0), stop(100, 255, 255, 255) })),
      Tuple.Create("Wave", ListModule.OfArray(new[] { stop(0, 0, 0, 255), stop(50, 255, 255, 255), stop(100, 255, 0, 0) })),
      Tuple.Create("RainbowCycle", rainbow),
      Tuple.Create("ComplexLightRainbowCycle", rainbow),
      Tuple.Create("ComplexVividRainbowCycle", rainbow) };

    public static Tuple<byte, byte, byte> RGBColor(int tp, double re, double im, double min0, double max0, int idx) {
      // idx indexes the Gradation table directly, so an index outside it throws.
      Tuple<string, FSharpList<Tuple<double, int, int, int>>> tuple = colorMap.Gradation[idx];
      FSharpList<Tuple<double, int, int, int>> item = tuple.Item2;
      string item1 = tuple.Item1;
      double num = Math.Sqrt(re * re + im * im);
      double num1 = Math.Atan2(im, re);
      Tuple<double, double> tuple1;
      if (item1.StartsWith("Wave")) {
        // "Wave" schemes use a range symmetric about zero built from the larger absolute bound, so
        // min -3 and max 2 give [-3, 3]. With equal magnitudes, min0 decides.
        if (Math.Abs(max0) > Math.Abs(min0)) {
          tuple1 = new Tuple<double, double>(-Math.Abs(max0), Math.Abs(max0));
        }
        else {
          tuple1 = new Tuple<double, double>(-Math.Abs(min0), Math.Abs(min0));
        }
      }
      else if (string.Equals(item1, "RainbowCycle")) {
        // "RainbowCycle" always spans [-π, π], ignoring min0 and max0.
        tuple1 = new Tuple<double, double>(-3.141592653589793, 3.141592653589793);
      }
      else {
        tuple1 = new Tuple<double, double>(min0, max0);
      }
      Tuple<double, double> tuple2 = tuple1;
      double item11 = tuple2.Item1;
      double item2 = tuple2.Item2;
      double num2;
      Tuple<int, string> tuple3 = new Tuple<int, string>(tp, item1);
      // tp 1 selects the imaginary part, 2 the magnitude, 3 the phase and 4 the squared magnitude.
      // 5 selects the squared magnitude, or the phase for the complex rainbow-cycle schemes. Any
      // other value selects the real part.
      switch (tuple3.Item1 - 1) {
        case 0:
          {
            num2 = im;
            break;
          }
        case 1:
          {
            num2 = num;
            break;
          }
        case 2:
          {
            num2 = num1;
            break;
          }
        case 3:
          {
            num2 = num * num;
            break;
          }
        case 4:
          {
            if (string.Equals(tuple3.Item2, "ComplexLightRainbowCycle") || string.Equals(tuple3.Item2, "ComplexVividRainbowCycle")) {
              num2 = num1;
            }
            else {
              num2 = re * re + im * im;
            }
            break;
          }
        default:
          {
            num2 = re;
            break;
          }
      }
      double num3 = num2;
      double num4;
      Tuple<int, string> tuple4 = new Tuple<int, string>(tp, item1);
      bool cyclic;
      switch (tuple4.Item1 - 3) {
        case 0:
          {
            cyclic = true;
            break;
          }
        default:
          {
            // Cyclic scaling applies to phase (tp 3), or to tp 5 with the two complex
            // rainbow-cycle schemes, where phase is the selected quantity.
            cyclic = tuple4.Item1 == 5 && (string.Equals(tuple4.Item2, "ComplexLightRainbowCycle") || string.Equals(tuple4.Item2, "ComplexVividRainbowCycle"));
            break;
          }
      }
      if (cyclic) {
        if (num3 <= -1 * 3.141592653589793) {
          num4 = 0;
        }
        else if (num3 >= 3.141592653589793) {
          num4 = 100;
        }
        else {
          // Phase in [-π, π] maps linearly onto 0..100 regardless of min0/max0, so a phase of 0
          // gives 50.
          num4 = 100 * (num3 + 3.141592653589793) / (2 * 3.141592653589793);
        }
      }
      else {
        if (num3 <= item11) {
          num4 = 0;
        }
        else if (num3 >= item2) {
          num4 = 100;
        }
        else {
          // Linear scaling to 0..100. With min 2, max 6 and value 3, the result is 25. Values
          // outside the range clamp to 0 or 100.
          num4 = 100 * (num3 - item11) / (item2 - item11);
        }
      }
      double num7 = num4;
      FSharpFunc<FSharpList<Tuple<double, int, int, int>>, Tuple<byte, byte, byte>> tuple5 = new colorMap.GradientInterpolator(num7);
      Tuple<byte, byte, byte> tuple6 = tuple5.Invoke(item);
      byte item12 = tuple6.Item1;
      byte item21 = tuple6.Item2;
      byte item3 = tuple6.Item3;
      // For the "ComplexVivid" and "ComplexLight" schemes, the hue comes from the selected
      // quantity and brightness is then modulated by the magnitude.
      if (item1.StartsWith("ComplexVivid")) {
        if (num > item2) {
          return new Tuple<byte, byte, byte>(item12, item21, item3);
        }
        if (num < item11) {
          return new Tuple<byte, byte, byte>(0, 0, 0);
        }
        else {
          // Brightness scales with where the magnitude sits in [min, max]. With min 0, max 4 and
          // magnitude 1, each channel is multiplied by 0.25. Magnitudes above max keep the full
          // gradient color, and those below min are black.
          return new Tuple<byte, byte, byte>((byte)(item12 * ((num - item11) / (item2 - item11))), (byte)(item21 * ((num - item11) / (item2 - item11))), (byte)(item3 * ((num - item11) / (item2 - item11))));
        }
      }
      else if (item1.StartsWith("ComplexLight")) {
        // Any magnitude above max is drawn pure white whatever the gradient gives.
        if (num > item2) {
          return new Tuple<byte, byte, byte>(255, 255, 255);
        }
        // The split point is half the range's width, not its middle: with min 0 and max 2,
        // magnitudes below 1 ramp from black up to the gradient color, and those above 1 blend
        // from that color toward white.
        if (num < 0.5 * (item2 - item11)) {
          return new Tuple<byte, byte, byte>((byte)((num - item11) / (0.5 * (item2 - item11) - item11) * item12), (byte)((num - item11) / (0.5 * (item2 - item11) - item11) * item21), (byte)((num - item11) / (0.5 * (item2 - item11) - item11) * item3));
        }
        else if (num >= 0.5 * (item2 - item11)) {
          return new Tuple<byte, byte, byte>((byte)(item12 + (num - 0.5 * (item2 - item11)) / (item2 - 0.5 * (item2 - item11)) * (255 - item12)), (byte)(item21 + (num - 0.5 * (item2 - item11)) / (item2 - 0.5 * (item2 - item11)) * (255 - item21)), (byte)(item3 + (num - 0.5 * (item2 - item11)) / (item2 - 0.5 * (item2 - item11)) * (255 - item3)));
        }
        else {
          return new Tuple<byte, byte, byte>(0, 0, 0);
        }
      }
      else {
        return new Tuple<byte, byte, byte>(item12, item21, item3);
      }
    }

    [global::System.Serializable]
    internal sealed class GradientInterpolator : FSharpFunc<FSharpList<Tuple<double, int, int, int>>,Tuple<byte, byte, byte>> {
      public double t;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal GradientInterpolator(double t) {
        this.t = t;
      }

      /// <summary>
      /// Stops are (position on the 0..100 scale, r, g, b) and are walked pairwise in list order,
      /// so positions must ascend. A t covered by no pair, or a list with fewer than two stops,
      /// yields black. A t exactly on a shared stop uses the earlier segment.
      /// </summary>
      public override Tuple<byte, byte, byte> Invoke(FSharpList<Tuple<double, int, int, int>> list) {
        while (true) {
          if (list.IsEmpty || list.Tail.IsEmpty) {
            break;
          }
          FSharpList<Tuple<double, int, int, int>> next = list.Tail;
          Tuple<double, int, int, int> lower = list.Head;
          Tuple<double, int, int, int> upper = next.Head;
          if (lower.Item1 <= t && t <= upper.Item1) {
            // Fraction of the way between the two stops. With stops at 20 and 60 and t 30, this is
            // 0.25.
            double num = (t - lower.Item1) / (upper.Item1 - lower.Item1);
            return new Tuple<byte, byte, byte>((byte)(lower.Item2 + num * (double)(upper.Item2 - lower.Item2)), (byte)(lower.Item3 + num * (double)(upper.Item3 - lower.Item3)), (byte)(lower.Item4 + num * (double)(upper.Item4 - lower.Item4)));
          }
          list = next;
        }
        return new Tuple<byte, byte, byte>(0, 0, 0);
      }
    }
  }
}

using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;


namespace gengraphics {
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class color {
    /// <summary>
    /// Holds an optional fill colour; F# encodes None as null, so a null oc means nothing is
    /// filled.
    /// </summary>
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
      /// <summary>
      /// Shared instance for "no fill"; passing null to the constructor is how F# represents None.
      /// </summary>
      public static readonly fill none = new fill(null);
    }

    /// <summary>
    /// Holds an optional stroke description; as with fill, a null collw is None and means no
    /// outline is drawn.
    /// </summary>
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
    /// <summary>
    /// Function object that rounds half up through Math.Floor(x + 0.5): 2.5 gives 3, 2.4 gives 2,
    /// and -2.5 gives -2 rather than -3.
    /// </summary>
    [global::System.Serializable]
    internal sealed class RoundToInt : FSharpFunc<double,int> {
      [global::System.Diagnostics.DebuggerNonUserCode]
      internal RoundToInt() {
      }

      internal static readonly RoundToInt Instance = new RoundToInt();

      public override int Invoke(double x) {
        return (int)Math.Floor(x + 0.5);
      }
    }

    /// <summary>
    /// Function object that passes a double to Aqualis_const.D; ToNumY below has the same body.
    /// </summary>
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

    /// <summary>
    /// Seven evenly spaced stops, red through yellow, green, cyan, blue and magenta back to red;
    /// the first and last colours match, so cyclic values wrap without a seam. Three gradation
    /// entries share this list.
    /// </summary>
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

    /// <summary>
    /// Maps a complex sample to a colour in three steps: idx picks a gradient and its name, tp
    /// picks which quantity becomes the value, and that value is scaled to a 0..100 position and
    /// interpolated. The Complex* gradients then adjust brightness by the magnitude. An idx outside
    /// the array throws IndexOutOfRangeException.
    /// </summary>
    public static Tuple<byte, byte, byte> RGBColor(int tp, double re, double im, double min0, double max0, int idx) {
      Tuple<string, FSharpList<Tuple<double, int, int, int>>> entry = colorMap.Gradation[idx];
      FSharpList<Tuple<double, int, int, int>> stops = entry.Item2;
      string name = entry.Item1;
      double magnitude = Math.Sqrt(re * re + im * im);
      double phase = Math.Atan2(im, re);
      Tuple<double, double> range;
      // Wave uses a range symmetric about zero, set by the larger of |min0| and |max0|: min0 = -2
      // and max0 = 5 give -5..5, so zero lands at position 50, the white stop.
      if (name.StartsWith("Wave")) {
        if (Math.Abs(max0) > Math.Abs(min0)) {
          range = new Tuple<double, double>(-Math.Abs(max0), Math.Abs(max0));
        }
        else {
          range = new Tuple<double, double>(-Math.Abs(min0), Math.Abs(min0));
        }
      }
      else if (string.Equals(name, "RainbowCycle")) {
        range = new Tuple<double, double>(-Math.PI, Math.PI);
      }
      else {
        // The Complex* gradients keep min0..max0 here, and the same min and max later scale
        // brightness by magnitude.
        range = new Tuple<double, double>(min0, max0);
      }
      double min = range.Item1;
      double max = range.Item2;
      double value;
      // Value by tp: 1 is im, 2 is magnitude, 3 is phase, 4 is squared magnitude, and 5 is phase
      // for the Complex* gradients but squared magnitude otherwise. Any other tp, including 0,
      // uses re.
      switch (tp - 1) {
        case 0:
          {
            value = im;
            break;
          }
        case 1:
          {
            value = magnitude;
            break;
          }
        case 2:
          {
            value = phase;
            break;
          }
        case 3:
          {
            value = magnitude * magnitude;
            break;
          }
        case 4:
          {
            if (string.Equals(name, "ComplexLightRainbowCycle") || string.Equals(name, "ComplexVividRainbowCycle")) {
              value = phase;
            }
            else {
              value = re * re + im * im;
            }
            break;
          }
        default:
          {
            value = re;
            break;
          }
      }
      double position;
      bool cyclic;
      // Only tp 3, or tp 5 with a Complex* gradient, takes the phase mapping; every other case
      // scales between min and max.
      switch (tp - 3) {
        case 0:
          {
            cyclic = true;
            break;
          }
        default:
          {
            cyclic = tp == 5 && (string.Equals(name, "ComplexLightRainbowCycle") || string.Equals(name, "ComplexVividRainbowCycle"));
            break;
          }
      }
      // Phase maps from -π..π onto 0..100: phase 0 gives 50 and π/2 gives 75.
      if (cyclic) {
        if (value <= -Math.PI) {
          position = 0;
        }
        else if (value >= Math.PI) {
          position = 100;
        }
        else {
          position = 100 * (value + Math.PI) / (2 * Math.PI);
        }
      }
      else {
        // Clamped linear scaling: with min 0 and max 10, a value of 2.5 gives position 25. When
        // max equals min, every value hits one of the first two tests, so the division is never
        // reached.
        if (value <= min) {
          position = 0;
        }
        else if (value >= max) {
          position = 100;
        }
        else {
          position = 100 * (value - min) / (max - min);
        }
      }
      // Positions on a stop boundary take the earlier segment; a position that no segment covers
      // comes back black.
      Tuple<byte, byte, byte> rgb = new colorMap.GradientInterpolator(position).Invoke(stops);
      byte r = rgb.Item1;
      byte g = rgb.Item2;
      byte b = rgb.Item3;
      // Vivid dims the hue by (magnitude - min) / (max - min): min 0, max 10 and magnitude 5 halve
      // each channel. Below min the result is black; above max the hue is full.
      if (name.StartsWith("ComplexVivid")) {
        if (magnitude > max) {
          return new Tuple<byte, byte, byte>(r, g, b);
        }
        if (magnitude < min) {
          return new Tuple<byte, byte, byte>(0, 0, 0);
        }
        else {
          return new Tuple<byte, byte, byte>((byte)(r * ((magnitude - min) / (max - min))), (byte)(g * ((magnitude - min) / (max - min))), (byte)(b * ((magnitude - min) / (max - min))));
        }
      }
      else if (name.StartsWith("ComplexLight")) {
        if (magnitude > max) {
          return new Tuple<byte, byte, byte>(255, 255, 255);
        }
        if (magnitude < 0.5 * (max - min)) {
          return new Tuple<byte, byte, byte>((byte)((magnitude - min) / (0.5 * (max - min) - min) * r), (byte)((magnitude - min) / (0.5 * (max - min) - min) * g), (byte)((magnitude - min) / (0.5 * (max - min) - min) * b));
        }
        else if (magnitude >= 0.5 * (max - min)) {
          return new Tuple<byte, byte, byte>((byte)(r + (magnitude - 0.5 * (max - min)) / (max - 0.5 * (max - min)) * (255 - r)), (byte)(g + (magnitude - 0.5 * (max - min)) / (max - 0.5 * (max - min)) * (255 - g)), (byte)(b + (magnitude - 0.5 * (max - min)) / (max - 0.5 * (max - min)) * (255 - b)));
        }
        else {
          // Reached only when magnitude is NaN, since every comparison with NaN is false.
          return new Tuple<byte, byte, byte>(0, 0, 0);
        }
      }
      else {
        return new Tuple<byte, byte, byte>(r, g, b);
      }
    }

    /// <summary>
    /// Holds the target position t and walks the stop list one adjacent pair at a time.
    /// </summary>
    [global::System.Serializable]
    internal sealed class GradientInterpolator : FSharpFunc<FSharpList<Tuple<double, int, int, int>>,Tuple<byte, byte, byte>> {
      public double t;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal GradientInterpolator(double t) {
        this.t = t;
      }

      public override Tuple<byte, byte, byte> Invoke(FSharpList<Tuple<double, int, int, int>> list) {
        while (true) {
          // Fewer than two remaining stops means no segment is left to test.
          if (list.IsEmpty || list.Tail.IsEmpty) {
            break;
          }
          FSharpList<Tuple<double, int, int, int>> next = list.Tail;
          Tuple<double, int, int, int> lower = list.Head;
          Tuple<double, int, int, int> upper = next.Head;
          if (lower.Item1 <= t && t <= upper.Item1) {
            // The fraction runs linearly across the segment, and the byte casts truncate. In Wave,
            // t = 25 lies between (0: 0,0,255) and (50: 255,255,255), so the fraction is 0.5,
            // 127.5 truncates, and the result is (127,127,255).
            double fraction = (t - lower.Item1) / (upper.Item1 - lower.Item1);
            return new Tuple<byte, byte, byte>((byte)(lower.Item2 + fraction * (upper.Item2 - lower.Item2)), (byte)(lower.Item3 + fraction * (upper.Item3 - lower.Item3)), (byte)(lower.Item4 + fraction * (upper.Item4 - lower.Item4)));
          }
          list = next;
        }
        // Reached when t lies before the first stop, after the last, or the list has under two
        // stops.
        return new Tuple<byte, byte, byte>(0, 0, 0);
      }
    }
  }
}

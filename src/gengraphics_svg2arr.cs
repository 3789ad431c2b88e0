/*
 * Scales polygon coordinates and passes them to gensvg for drawing into an SVG file. svgfile.make
 * opens a file through gensvg.file and, inside its callback, builds a maker whose writer, canvas
 * size and scale come from that call. The caller's code then draws through the maker. Each polygon
 * method multiplies every coordinate by the scale before passing it, together with cvx, cvy and
 * wr, to gensvg.polygon or gensvg.polygon3D. For num1 arrays the scaled copies exist only inside
 * nested ch.d1 callbacks, so drawing happens within them.
 */
namespace gengraphics;

using Aqualis;
using System;

/// <summary>
/// svgファイル操作を扱う
/// [&lt;非[Aqualis]&gt;] [非[AQ]]
/// </summary>
[Serializable]
public class svgfilemaker_aq {
  /// <summary>
  /// Writer that gensvg.file hands to the make callback; every drawing method passes it on to
  /// gensvg unchanged.
  /// </summary>
  internal Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<num0>, Microsoft.FSharp.Core.Unit> wr;
  /// <summary>
  /// Factor applied to every coordinate, including z in polygon3D; a value of exactly 1.0 lets the
  /// num1 overloads skip copying.
  /// </summary>
  internal double scale;
  /// <summary>
  /// cvx and cvy are the first and second items of the size tuple given to make, and they are
  /// passed to gensvg without scaling.
  /// </summary>
  internal double cvy;
  internal double cvx;
  /// <summary>
  /// Tuple holds (x list, y list), passed to gensvg.polygon in that order.
  /// </summary>
  public void polygon(Tuple<Microsoft.FSharp.Collections.FSharpList<double>, Microsoft.FSharp.Collections.FSharpList<double>> pp, color.fill fillcolor, color.stroke strokecolor) {
    var y0 = pp.Item2;
    var x0 = pp.Item1;
    // Each list is mapped to a new list, so scale 2 turns x [1.0; 3.5] into [2.0; 7.0]; y is
    // scaled the same way.
    var x1 = Microsoft.FSharp.Collections.ListModule.Map<double, double>(Microsoft.FSharp.Core.FuncConvert.FromFunc<double, double>(v => v * this.scale), x0);
    var y1 = Microsoft.FSharp.Collections.ListModule.Map<double, double>(Microsoft.FSharp.Core.FuncConvert.FromFunc<double, double>(v => v * this.scale), y0);

    gensvg.polygon(this.cvx, this.cvy, this.wr, x1, y1, fillcolor, strokecolor);
  }

  public void polygon(Tuple<Microsoft.FSharp.Collections.FSharpList<num0>, Microsoft.FSharp.Collections.FSharpList<num0>> pp, color.fill fillcolor, color.stroke strokecolor) {
    var y0 = pp.Item2;
    var x0 = pp.Item1;
    // Works like the double overload, except that each element is multiplied by the num0 value
    // Aqualis_const.D(scale).
    var x1 = Microsoft.FSharp.Collections.ListModule.Map<num0, num0>(Microsoft.FSharp.Core.FuncConvert.FromFunc<num0, num0>(v => v * Aqualis_const.D(this.scale)), x0);
    var y1 = Microsoft.FSharp.Collections.ListModule.Map<num0, num0>(Microsoft.FSharp.Core.FuncConvert.FromFunc<num0, num0>(v => v * Aqualis_const.D(this.scale)), y0);

    gensvg.polygon(this.cvx, this.cvy, this.wr, x1, y1, fillcolor, strokecolor);
  }

  /// <summary>
  /// Array overload: x and y are num1 values indexed from 0, and the element count is taken from
  /// x0.size1.
  /// </summary>
  public void polygon(Tuple<num1, num1> p, color.fill fillcolor, color.stroke strokecolor) {
    var y0 = p.Item2;
    var x0 = p.Item1;
    // With scale exactly 1.0 the arrays are handed over as they are; any other scale takes a loop
    // over x0.size1 elements, so y0 is assumed to have at least that many.
    if (this.scale == 1.0) {
      gensvg.polygon(this.cvx, this.cvy, this.wr, x0, y0, fillcolor, strokecolor);
    } else {
      // The loop length comes from x0 only; a shorter y0 is not checked here.
      scaled(x0, x0.size1, x1 => scaled(y0, x0.size1, y1 => gensvg.polygon(this.cvx, this.cvy, this.wr, x1, y1, fillcolor, strokecolor)));
    }
  }

  /// <summary>
  /// The tuple is (x, y, z), passed to gensvg.polygon3D in that order.
  /// </summary>
  public void polygon3D(Tuple<Microsoft.FSharp.Collections.FSharpList<double>, Microsoft.FSharp.Collections.FSharpList<double>, Microsoft.FSharp.Collections.FSharpList<double>> pp, Setting3D p3D, color.fill fillcolor, color.stroke strokecolor) {
    var z0 = pp.Item3;
    var y0 = pp.Item2;
    var x0 = pp.Item1;
    var x1 = Microsoft.FSharp.Collections.ListModule.Map<double, double>(Microsoft.FSharp.Core.FuncConvert.FromFunc<double, double>(v => v * this.scale), x0);
    var y1 = Microsoft.FSharp.Collections.ListModule.Map<double, double>(Microsoft.FSharp.Core.FuncConvert.FromFunc<double, double>(v => v * this.scale), y0);
    var z1 = Microsoft.FSharp.Collections.ListModule.Map<double, double>(Microsoft.FSharp.Core.FuncConvert.FromFunc<double, double>(v => v * this.scale), z0);
    gensvg.polygon3D(this.cvx, this.cvy, this.wr, x1, y1, z1, p3D, fillcolor, strokecolor);
  }

  public void polygon3D(Tuple<num1, num1, num1> p, Setting3D p3D, color.fill fillcolor, color.stroke strokecolor) {
    var z0 = p.Item3;
    var y0 = p.Item2;
    var x0 = p.Item1;
    if (this.scale == 1.0) {
      gensvg.polygon3D(this.cvx, this.cvy, this.wr, x0, y0, z0, p3D, fillcolor, strokecolor);
    } else {
      // Three nested ch.d1 callbacks keep all scaled copies alive until gensvg.polygon3D runs in
      // the innermost one; every copy gets x0.size1 elements, so y0 and z0 need at least that
      // many.
      scaled(x0, x0.size1, x1 => scaled(y0, x0.size1, y1 => scaled(z0, x0.size1, z1 => gensvg.polygon3D(this.cvx, this.cvy, this.wr, x1, y1, z1, p3D, fillcolor, strokecolor))));
    }
  }

  /// <summary>
  /// Hands code an array from ch.d1 holding the first n elements of a, multiplied by the scale.
  /// </summary>
  void scaled(num1 a, int n, Action<num1> code) {
    // Fills b inside the ch.d1 callback and calls code from there, so b is used only within that
    // callback; with n = 0, code receives b with nothing written.
    ch.d1(n).Invoke(Microsoft.FSharp.Core.FuncConvert.FromAction<num1>(b => {
      for (int i = 0; i < n; i++) {
        b[i] = a[i] * Aqualis_const.D(this.scale);
      }
      code(b);
    }));
  }
}

/// <summary>
/// svgfile
/// [&lt;Aqualis&gt;] [AQ] [S]
/// </summary>
[Serializable]
public class svgfile {
  public static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Tuple<double, double>, Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<svgfilemaker, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>>> make(string dir) {
    // Returns a curried function of name, size, scale and drawing code; name is joined onto dir,
    // and a new svgfilemaker is built for each file.
    return Microsoft.FSharp.Core.FuncConvert.FromFunc<string, Tuple<double, double>, double, Microsoft.FSharp.Core.FSharpFunc<svgfilemaker, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>((name, size, scale, code) =>
      gensvg.file(System.IO.Path.Combine(dir, name), size, wr => code.Invoke(new svgfilemaker { wr = wr, cvx = size.Item1, cvy = size.Item2, scale = scale })));
  }
  
  public static Microsoft.FSharp.Core.FSharpFunc<Tuple<double, double>, Microsoft.FSharp.Core.FSharpFunc<double, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<svgfilemaker_aq, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>> make(Microsoft.FSharp.Collections.FSharpList<num0> filename) {
    return Microsoft.FSharp.Core.FuncConvert.FromFunc<Tuple<double, double>, double, Microsoft.FSharp.Core.FSharpFunc<svgfilemaker_aq, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>((size, scale, code) =>
      gensvg.file(string.Concat(filename), size, wr => code.Invoke(new svgfilemaker_aq { wr = wr, cvx = size.Item1, cvy = size.Item2, scale = scale })));
  }
}

namespace gengraphics;
using System;
using System.Collections.Generic;
using System.Linq;
using Aqualis;
using Microsoft.FSharp.Collections;

static class vis
{
    public static double transX(this drawGraph @this,(double,double) xy) => @this.transX(xy.Item1);
    public static double transY(this drawGraph @this,(double,double) xy) => @this.transY(xy.Item2);
    
    /// <summary>
    /// Estimated text width: minus and dot have their own widths, every other character counts
    /// 1.764, and an empty string gives 0.
    /// </summary>
    public static double len(string n) {
        return n.Aggregate(0.0, (acc, c) => c switch {
            '-' => acc + 1.99,
            '.' => acc + 0.882,
            _   => acc + 1.764
        });
    }

    /// <summary>
    /// Samples N points from X1 toward X2 and returns them in plot coordinates.
    /// </summary>
    public static (double,double)[] curve(this drawGraph @this, Func<double,double> f, int N)
    {
        // Because i/N stays below 1, X2 itself is never sampled, and N of 0 yields an empty array.
        var xs = Enumerable.Range(0,N)
            .Select(i => @this.X1 + (@this.X2 - @this.X1) * i / N)
            .ToArray();
        var ys = xs.Select(x => f(x)).ToArray();
        return xs.Select(x => @this.transX(x))
            .Zip(ys.Select(y => @this.transY(y)), (x, y) => (x, y))
            .ToArray();
    }

    /// <summary>
    /// Draws page points as open paths with no fill, broken where a point is not inside.
    /// </summary>
    internal static void polyline(svgfilemaker sv, IEnumerable<(double, double)> points, Func<(double, double), bool> inside, color.stroke stroke)
    {
        var run = new List<(double, double)>();
        foreach (var p in points.Append((double.NaN, double.NaN)))
        {
            if (!double.IsNaN(p.Item1) && inside(p))
            {
                run.Add(p);
                continue;
            }
            if (run.Count > 1)
            {
                sv.polygon(Tuple.Create(ListModule.OfSeq(run.Select(q => q.Item1)), ListModule.OfSeq(run.Select(q => q.Item2))), color.fill.none, stroke);
            }
            run.Clear();
        }
    }
}

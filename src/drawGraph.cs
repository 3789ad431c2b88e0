namespace gengraphics;

using System;
using System.Linq;
using Microsoft.FSharp.Core;

/// <summary>
/// One panel of graph.make in local coordinates: page x = origin x + mX x, page y = origin y + mY y.
/// The Quadrant puts the origin at the panel's centre, the middle of an edge or a corner: Left at the
/// middle of the right edge, Lower at the middle of the top edge, LeftUpper at the bottom-right
/// corner, and so on.
/// </summary>
[Serializable]
public class drawGraph
{
    internal svgfilemaker sv;
    internal double x1, x2, y1, y2, mX, mY, ox, oy;

    internal drawGraph(svgfilemaker sv, double x1, double x2, double y1, double y2, double mX, double mY, Quadrant q)
    {
        this.sv = sv;
        this.x1 = x1;
        this.x2 = x2;
        this.y1 = y1;
        this.y2 = y2;
        this.mX = mX;
        this.mY = mY;
        this.ox = q.IsLeft || q.IsLeftUpper || q.IsLeftLower ? x2 : q.IsRight || q.IsRightUpper || q.IsRightLower ? x1 : 0.5 * (x1 + x2);
        this.oy = q.IsLower || q.IsLeftLower || q.IsRightLower ? y2 : q.IsUpper || q.IsLeftUpper || q.IsRightUpper ? y1 : 0.5 * (y1 + y2);
    }

    public double transX(double x) => ox + mX * x;
    public double transY(double y) => oy + mY * y;
    public double X1 => (x1 - ox) / mX;
    public double X2 => (x2 - ox) / mX;
    public double Y1 => (y1 - oy) / mY;
    public double Y2 => (y2 - oy) / mY;

    public void line((double, double) p1, (double, double) p2, color.stroke stroke)
    {
        vis.polyline(sv, new[] { (this.transX(p1), this.transY(p1)), (this.transX(p2), this.transY(p2)) }, p => true, stroke);
    }

    /// <summary>
    /// Draws f across the panel from N samples; a value outside Y1..Y2 is left out and breaks the line.
    /// </summary>
    public void function(int N, color.stroke stroke, FSharpFunc<double, double> f)
    {
        vis.polyline(sv, this.curve(f.Invoke, N), p => Math.Min(y1, y2) <= p.Item2 && p.Item2 <= Math.Max(y1, y2), stroke);
    }
}

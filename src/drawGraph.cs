namespace gengraphics;

using System;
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
    internal range2D r;
    internal double ox, oy;

    internal drawGraph(range2D r, Quadrant q)
    {
        this.r = r;
        this.ox = q.IsLeft || q.IsLeftUpper || q.IsLeftLower ? r.x2 : q.IsRight || q.IsRightUpper || q.IsRightLower ? r.x1 : 0.5 * (r.x1 + r.x2);
        this.oy = q.IsLower || q.IsLeftLower || q.IsRightLower ? r.y2 : q.IsUpper || q.IsLeftUpper || q.IsRightUpper ? r.y1 : 0.5 * (r.y1 + r.y2);
    }

    public double transX(double x) => ox + r.mX * x;
    public double transY(double y) => oy + r.mY * y;
    public double X1 => (r.x1 - ox) / r.mX;
    public double X2 => (r.x2 - ox) / r.mX;
    public double Y1 => (r.y1 - oy) / r.mY;
    public double Y2 => (r.y2 - oy) / r.mY;

    public void line((double, double) p1, (double, double) p2, color.stroke stroke)
    {
        vis.polyline(r.sv, new[] { (this.transX(p1), this.transY(p1)), (this.transX(p2), this.transY(p2)) }, p => true, stroke);
    }

    /// <summary>
    /// Draws f across the panel from N samples; a value outside Y1..Y2 is left out and breaks the line.
    /// </summary>
    public void function(int N, color.stroke stroke, FSharpFunc<double, double> f)
    {
        vis.polyline(r.sv, this.curve(f.Invoke, N), p => Math.Min(r.y1, r.y2) <= p.Item2 && p.Item2 <= Math.Max(r.y1, r.y2), stroke);
    }
}

/*
 * Stores a writer callback and a 2D plotting panel made of an SVG target, x and y bounds, and the
 * values mX and mY; plot wraps the panel with a Quadrant in a new drawGraph and passes it to the
 * caller's code.
 */
using Aqualis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
namespace gengraphics;

[Serializable]
public class aiscriptmaker_aq
{
    internal FSharpFunc<FSharpList<num0>, Unit> wr;
}

[Serializable]
public class range2D
{
    internal double y2;
    internal double y1;
    internal double x2;
    internal double x1;
    internal svgfilemaker sv;
    internal double mY;
    internal double mX;

    /// <summary>
    /// Arguments are stored as given, with no check that x1 is below x2 or y1 below y2.
    /// </summary>
    public range2D(svgfilemaker sv, double x1, double x2, double y1, double y2, double mX, double mY)
    {
        this.sv = sv;
        this.x1 = x1;
        this.x2 = x2;
        this.y1 = y1;
        this.y2 = y2;
        this.mX = mX;
        this.mY = mY;
    }

    /// <summary>
    /// Hands code this panel's drawGraph, its local origin placed by q.
    /// </summary>
    public void plot(Quadrant q, FSharpFunc<drawGraph, Unit> code)
    {
        code.Invoke(new drawGraph(this, q));
    }
}

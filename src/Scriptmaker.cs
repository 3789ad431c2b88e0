using Aqualis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
namespace gengraphics;

[Serializable]
public class aiscriptmaker_aq
{
    /// <summary>
    /// Writes one list of numeric expressions per call; the Unit result means only the side effect
    /// matters.
    /// </summary>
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
    /// <summary>
    /// Scale factors applied when mapping range coordinates into the SVG drawing.
    /// </summary>
    internal double mY;
    internal double mX;
}

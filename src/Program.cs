using System;
using Aqualis;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
namespace gengraphics;

public static class graph
{
    public static void make(Layout L, 
        string outputdir, string filename,
        int nX, int nY, 
        FSharpFunc<range2D[,], Unit> code)
    {
        FSharpFunc<string, Tuple<double, double>>.InvokeFast(svgfile.make(outputdir), filename, Tuple.Create(L.jv, L.jw), 1.0)
            .Invoke(FuncConvert.FromFunc<svgfilemaker, Unit>(sv =>
        {
            // Panel width is the page width minus the nX-1 gaps and both margins, shared evenly.
            // For example, width 100, nX 2, gap 10 and margins 5 and 5 give (100-10-10)/2 = 40.
            var squareX = (L.jv - (nX - 1) * L.kb - L.jx - L.jy) / nX;
            var squareY = (L.jw - (nY - 1) * L.kc - L.jz - L.ka) / nY;
            // Coordinates are centred on the page, so panel i starts at the left edge plus the
            // margin, plus i panels and i gaps.
            var ranges = Array2DModule.Initialize<range2D>(nX, nY, FuncConvert.FromFunc<int, int, range2D>((i, j) =>
                new range2D(sv,
                    -0.5 * L.jv + L.jx + i * (squareX + L.kb),
                    -0.5 * L.jv + L.jx + i * (squareX + L.kb) + squareX,
                    -0.5 * L.jw + L.jz + j * (squareY + L.kc),
                    -0.5 * L.jw + L.jz + j * (squareY + L.kc) + squareY,
                    L.kd, L.ke)));
            return code.Invoke(ranges);
        }));
    }
}

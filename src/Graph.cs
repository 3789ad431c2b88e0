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
        FSharpFunc<string, Tuple<double, double>>.InvokeFast(svgfile.make(outputdir), filename, Tuple.Create(L.sizeX, L.sizeY), 1.0)
            .Invoke(FuncConvert.FromFunc<svgfilemaker, Unit>(sv =>
        {
            // Panel width is the page width minus the nX-1 gaps and both margins, shared evenly.
            // For example, width 100, nX 2, gap 10 and margins 5 and 5 give (100-10-10)/2 = 40.
            var squareX = (L.sizeX - (nX - 1) * L.dX - L.marginXl - L.marginXr) / nX;
            var squareY = (L.sizeY - (nY - 1) * L.dY - L.marginYb - L.marginYt) / nY;
            // Coordinates are centred on the page, so panel i starts at the left edge plus the
            // margin, plus i panels and i gaps.
            var ranges = Array2DModule.Initialize<range2D>(nX, nY, FuncConvert.FromFunc<int, int, range2D>((i, j) =>
                new range2D(sv,
                    -0.5 * L.sizeX + L.marginXl + i * (squareX + L.dX),
                    -0.5 * L.sizeX + L.marginXl + i * (squareX + L.dX) + squareX,
                    -0.5 * L.sizeY + L.marginYb + j * (squareY + L.dY),
                    -0.5 * L.sizeY + L.marginYb + j * (squareY + L.dY) + squareY,
                    L.mX, L.mY)));
            return code.Invoke(ranges);
        }));
    }
}

/*
 * Reads two columns of numbers from a text data file and starts an SVG graph file. readdata builds
 * on columnValue. makeGraph unpacks a GraphSetting and hands writegraph's drawing function to
 * svgfile.make, so every panel lands in one file.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using System.IO;
using Aqualis;

namespace gengraphics {
[Serializable]
public partial class graph1d {
  /// <summary>
  /// Reads the file twice: the first pass counts lines to size the arrays, the second fills them,
  /// one entry per line, blank or header lines included.
  /// </summary>
  public static Tuple<double[],double[]> readdata(string filename, FSharpFunc<FSharpFunc<int,double>,double> colx, FSharpFunc<FSharpFunc<int,double>,double> coly) {
    int num = 0;
    {
    StreamReader sr = new StreamReader(filename);
    string t = "";
    t = sr.ReadLine();
    while (!object.ReferenceEquals(t,null)) {
      num = num + 1;
      t = sr.ReadLine();
    }
    sr.Close();
  }
    int vmax = num;
  double[] x = new double[vmax];
  double[] y = new double[vmax];
    StreamReader reader = new StreamReader(filename);
    try {
  char[] sep = new char[]{' '};
  for (int i = 0; i <= vmax - 1; i++) {
    string lint = reader.ReadLine();
    // The first line picks the separator for the whole file: comma, else tab, else space.
    if ((i == 0)) {
      if (lint.Contains(",")) {
        sep = new char[]{','};
      }
      else {
        if (lint.Contains("\t")) {
          sep = new char[]{'\t'};
        }
      }
    }
    // Dropping empty fields makes runs of separators act as one.
    string[] col = lint.Split(sep, StringSplitOptions.RemoveEmptyEntries);
    // A non-numeric field, such as one in a header line, reads as NaN through columnValue, and
    // range later skips it.
    FSharpFunc<int,double> arglist = columnValue(col);
    x[i] = colx.Invoke(arglist);
    y[i] = coly.Invoke(arglist);
  }
    } finally {
    reader.Close();
    }
return new Tuple<double[],double[]>(x, y); }
  /// <summary>
  /// Only the canvas size reaches svgfile.make in SVG units. Every other length stays in
  /// millimetres for writegraph, which converts them through the same pixel function.
  /// </summary>
  public static void makeGraph(string outputdir, string filename, GraphSetting setting, FSharpFunc<FSharpFunc<Tuple<int,int>,FSharpFunc<FSharpOption<string>,FSharpFunc<GraphStyle,FSharpFunc<FSharpList<Plot>,Unit>>>>,Unit> code) {
    Tuple<double,double> canvasSize = setting.canvasSize;
  double layoutsy = canvasSize.Item2;
  double layoutsx = canvasSize.Item1;
  {
  Tuple<double,double> interval = setting.interval;
  double lineg_y = interval.Item2;
  double lineg_x = interval.Item1;
  {
  Tuple<double,double> origin = setting.origin;
  double cp_y = origin.Item2;
  double cp_x = origin.Item1;
  {
  Tuple<double,double> graphSize = setting.graphSize;
  double grasizey = graphSize.Item2;
  double grasizex = graphSize.Item1;
  FSharpFunc<double,double> pixel = toPixel;
  Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatLine<Unit>(new PrintfFormat<Unit,TextWriter,Unit,Unit,Unit>("-----------------------------------------"));
  Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatLine<FSharpFunc<string,Unit>>(new PrintfFormat<FSharpFunc<string,Unit>,TextWriter,Unit,Unit,string>("Plot %s")).Invoke(outputdir+"\\"+filename);
  FSharpFunc<string,Tuple<double,double>>.InvokeFast<double,FSharpFunc<FSharpFunc<svgfilemaker,Unit>,Unit>>(svgfile.make(outputdir), filename, new Tuple<double,double>(pixel.Invoke(layoutsx), pixel.Invoke(layoutsy)), 1.0).Invoke(writegraph(outputdir, setting, code, lineg_y, lineg_x, cp_y, cp_x, grasizey, grasizex, pixel));
}
}
}
}
}
}

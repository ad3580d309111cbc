using System;
using System.Collections.Generic;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 插值法与最小二乘曲线拟合
    /// </summary>
    public static class InsertValue
    {
        const string Todo = "Interpolation and least squares: the fourteen commands and their plots";

        public static string LinerInsert(double x0, double x1, double y0, double y1) { throw new NotImplementedException(Todo); }
        public static string ParabolaInsert(double x0, double x1, double x2, double y0, double y1, double y2) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> SubsectionLInsert(double[] X, double[] Y) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> SubsectionPInsert(double[] X, double[] Y) { throw new NotImplementedException(Todo); }
        public static string LagrangeInsert(double[] X, double[] Y) { throw new NotImplementedException(Todo); }
        public static string NewtonInsert(double[] X, double[] Y, ref double[,] T) { throw new NotImplementedException(Todo); }
        public static string NewtonINPre(double[] X, double[] Y, ref double[,] T) { throw new NotImplementedException(Todo); }
        public static string NewtonINPost(double[] X, double[] Y, ref double[,] T) { throw new NotImplementedException(Todo); }
        public static string Hermite(double[] X, double[] Y, double[] DY) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> TBRORankOne(double[] X, double[] Y, double lfp, double rfp) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> TBRORankTwo(double[] X, double[] Y, double lfp, double rfp) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> TBRTRankOne(double[] X, double[] Y, double lfp, double rfp) { throw new NotImplementedException(Todo); }
        public static List<SubsectionFun> TBRTRankTwo(double[] X, double[] Y, double lfp, double rfp) { throw new NotImplementedException(Todo); }
        public static string MinRideCurve(double[] X, double[] Y, int m, ref double[,] B, ref double[] S) { throw new NotImplementedException(Todo); }
    }

    /// <summary>
    /// 分段函数中的一段：区间[x0,x1]上的函数式FunX
    /// </summary>
    public class SubsectionFun
    {
        public double x0;
        public double x1;
        public string FunX;
    }
}

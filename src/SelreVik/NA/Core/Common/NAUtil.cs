using System;
using System.Collections.Generic;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 数值处理与矩阵判断
    /// </summary>
    public static class NAUtil
    {
        const string Todo = "Reading and writing the numbers, the expression evaluator, and the matrix checks";

        public static double FractionDigit(double value) { throw new NotImplementedException(Todo); }
        public static double ValReadFraction(string text) { throw new NotImplementedException(Todo); }
        public static void ArrayCopy(double[] source, ref double[] target) { throw new NotImplementedException(Todo); }
        public static bool PositiveDefinite(double[,] A, ref List<double[,]> items, ref List<double> values) { throw new NotImplementedException(Todo); }
        public static void VectorModel(double[] values, ref double S1, ref double S2, ref double SI) { throw new NotImplementedException(Todo); }
        public static void MatrixModel(double[,] A, ref double S1, ref double S2, ref double SE, ref double SI) { throw new NotImplementedException(Todo); }
        public static bool StrictlyDiagonallyDominantMatrix(double[,] A, ref bool[] flags) { throw new NotImplementedException(Todo); }
    }
}

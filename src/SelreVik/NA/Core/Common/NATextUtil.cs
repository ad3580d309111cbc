using System;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 输入文本的读取与输出文本的格式化
    /// </summary>
    public static class NATextUtil
    {
        const string Todo = "Reading and writing the numbers, the expression evaluator, and the matrix checks";

        public static double[,] ReadDataAA(string input) { throw new NotImplementedException(Todo); }
        public static double[,] ReadDataToMatrix(string input) { throw new NotImplementedException(Todo); }
        public static double[] TxtA(string input) { throw new NotImplementedException(Todo); }
        public static string VectorToText(double[] values) { throw new NotImplementedException(Todo); }
        public static string FormatArray(double[,] values) { throw new NotImplementedException(Todo); }
        public static string FormatVector(double[] values) { throw new NotImplementedException(Todo); }
        public static string FormatVectorToVerticalText(double[] values) { throw new NotImplementedException(Todo); }
        public static string FormatText(string text) { throw new NotImplementedException(Todo); }
        public static void FunTable(string input, ref double[] X, ref double[] Y) { throw new NotImplementedException(Todo); }
        public static void HermiteFunTable(string input, ref double[] X, ref double[] Y, ref double[] DY) { throw new NotImplementedException(Todo); }
    }
}

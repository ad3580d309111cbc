using System;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 线性方程组的数值解法
    /// </summary>
    public static class Linear
    {
        const string Todo = "Linear systems: the eleven solvers of the 线性方程组 menu";

        public static void Gauss(double[,] reads, ref double[,] B, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void GaussTier(double[,] reads, ref double[,] B, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void GaussFull(double[,] reads, ref double[,] B, ref double[] X, ref int[] JS) { throw new NotImplementedException(Todo); }
        public static void LUDecomposition(double[,] reads, ref double[,] T, ref double[] B, ref double[,] Y, ref double[,] P, ref double[] YY, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void SqrtRoot(double[,] reads, ref double[,] M, ref double[] V, ref double[,] L, ref double[,] Lt, ref double[] Y, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void SqrtRootImprove(double[,] reads, ref double[,] M, ref double[] V, ref double[,] L, ref double[] D, ref double[] Y, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void Chase(double[,] reads, ref double[] D, ref double[] L, ref double[] U, ref double[] Y, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void TierLU(double[,] reads, ref double[,] T, ref double[,] ABT, ref double[,] P, ref double[] Y, ref double[] X) { throw new NotImplementedException(Todo); }
        public static void IterationJacobi(double[,] reads, double[] X0, double precision, ref double[,] A, ref double[] B, ref int I, ref double[] newX) { throw new NotImplementedException(Todo); }
        public static void IterationGaussSeidel(double[,] reads, double[] X0, double precision, ref double[,] A, ref double[] B, ref int I, ref double[] newX) { throw new NotImplementedException(Todo); }
        public static void IterationSOR(double[,] reads, double[] X0, double precision, double w, ref double[,] A, ref double[] B, ref int I, ref double[] newX) { throw new NotImplementedException(Todo); }
    }
}

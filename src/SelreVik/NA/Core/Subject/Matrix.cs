using System;
using System.Collections.Generic;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 矩阵的特征值及特征向量，以及选主元消去法的应用
    /// </summary>
    public static class Matrix
    {
        const string Todo = "Eigenvalues and the matrix applications";

        public static void Inverse(double[,] A, ref double[,] T, ref double[,] IM) { throw new NotImplementedException(Todo); }
        public static void Determinant(double[,] A, ref double[,] T, ref int N, ref double Det) { throw new NotImplementedException(Todo); }
        public static void TriangularDecomposition(double[,] A, ref double[,] L, ref double[,] U) { throw new NotImplementedException(Todo); }
        public static void MiMethod(double[,] A, double precision, double[] U0, ref List<double[]> values, ref double IAM, ref double[] IXM) { throw new NotImplementedException(Todo); }
        public static void CircleMove(double[,] A, double precision, double P, double[] U0, ref double[,] B, ref List<double[]> values, ref double IAM, ref double IAM1, ref double[] IXM) { throw new NotImplementedException(Todo); }
        public static void FanMiMethod(double[,] A, double precision, double[] U0, ref double[,] L, ref double[,] R, ref List<double[]> XV, ref List<double> LISTU, ref List<double[]> IQ, ref double IAM, ref double[] IXM) { throw new NotImplementedException(Todo); }
        public static void ClassicalJacobi(double[,] A, double precision, ref List<double[,]> values, ref List<int> IPS, ref List<int> IQS, ref List<double> IPV, ref List<double> IQV, ref List<double[,]> RS, ref double[,] FIMA, ref double[,] FIM) { throw new NotImplementedException(Todo); }
    }
}

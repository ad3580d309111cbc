/*
 * Numeric helpers shared by the solvers: rounding to the configured number of decimals, parsing
 * one number that may be a fraction, copying arrays, and matrix tests and norms. PositiveDefinite
 * builds each leading principal submatrix and passes it to Subject.Matrix.Determinant, collecting
 * the submatrices and their determinants for the caller. MatrixModel computes the 1, F and
 * infinity norms in one pass. It gets the 2-norm from the largest eigenvalue of AᵀA, which
 * MaxSymmetricEigenvalue finds with cyclic Jacobi rotations. Results are returned through ref
 * parameters, which each call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Core.Common
{
    /// <summary>
    /// 数值处理与矩阵判断
    /// </summary>
    public static class NAUtil
    {
        /// <summary>
        /// 按计算设置中的小数位数四舍五入
        /// </summary>
        public static double FractionDigit(double value)
        {
            // Math.Round without a MidpointRounding argument rounds exact halves to even, and it
            // throws ArgumentOutOfRangeException unless FractionDigits is between 0 and 15.
            return Math.Round(value, ConfigValue.FractionDigits);
        }

        /// <summary>
        /// 读取一个数，可为整数、小数或分数，如 3、-2.5、1/3
        /// </summary>
        public static double ValReadFraction(string text)
        {
            string value = (text ?? string.Empty).Trim();
            // At most one slash is allowed: "1/3" gives 1 ÷ 3, "3" keeps the default denominator
            // of 1, and "1/2/3" is rejected. Each part is parsed on its own, so "-1/-2" gives 0.5.
            string[] parts = value.Split('/');
            double numerator, denominator = 1;
            if (parts.Length > 2 || !ReadNumber(parts[0], out numerator)
                || (parts.Length == 2 && !ReadNumber(parts[1], out denominator)))
            {
                throw new Exception("“" + value + "”不是有效的数值。");
            }
            // This check comes after parsing, so a zero denominator gets its own message instead
            // of yielding infinity.
            if (denominator == 0)
            {
                throw new Exception("“" + value + "”的分母为零。");
            }
            return numerator / denominator;
        }

        private static bool ReadNumber(string text, out double value)
        {
            // NumberStyles.Float with the invariant culture accepts a sign, a '.' decimal point
            // and an exponent such as 1E-05, but no thousands separators.
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// 复制数组
        /// </summary>
        public static void ArrayCopy(double[] source, ref double[] target)
        {
            target = (double[])source.Clone();
        }

        /// <summary>
        /// 正定矩阵判断：求出各阶顺序主子式及其值，全大于0时是正定矩阵
        /// </summary>
        public static bool PositiveDefinite(double[,] A, ref List<double[,]> items, ref List<double> values)
        {
            int n = A.GetLength(0);
            items = new List<double[,]>();
            values = new List<double>();
            bool ok = true;
            // The k-th item is the top-left k×k block. Every order is computed even after one
            // fails, so the caller can show all the determinants.
            for (int k = 1; k <= n; k++)
            {
                double[,] item = new double[k, k];
                for (int i = 0; i < k; i++)
                    for (int j = 0; j < k; j++)
                        item[i, j] = A[i, j];
                double[,] T = null;
                int swaps = 0;
                double value = 0;
                Subject.Matrix.Determinant(item, ref T, ref swaps, ref value);
                items.Add(item);
                values.Add(value);
                // Written as !(value > 0) so that a NaN determinant also marks the matrix as not
                // positive definite.
                if (!(value > 0))
                    ok = false;
            }
            return ok;
        }

        /// <summary>
        /// 向量的1范数、2范数和无穷范数
        /// </summary>
        public static void VectorModel(double[] values, ref double S1, ref double S2, ref double SI)
        {
            // For {3, -4}: S1 = 7, S2 = sqrt(25) = 5 and SI = 4; an empty vector leaves all three
            // at zero.
            S1 = 0;
            S2 = 0;
            SI = 0;
            foreach (double v in values)
            {
                S1 += Math.Abs(v);
                S2 += v * v;
                SI = Math.Max(SI, Math.Abs(v));
            }
            S2 = Math.Sqrt(S2);
        }

        /// <summary>
        /// 矩阵的1范数（列和最大）、2范数（A'A最大特征值的平方根）、F范数和无穷范数（行和最大）
        /// </summary>
        public static void MatrixModel(double[,] A, ref double S1, ref double S2, ref double SE, ref double SI)
        {
            int n = A.GetLength(0);
            S1 = 0;
            SE = 0;
            SI = 0;
            for (int i = 0; i < n; i++)
            {
                // For A = [[1,-2],[3,4]], the row sums are 3 and 7 and the column sums are 4 and
                // 6, so SI = 7, S1 = 6 and SE = sqrt(30).
                double row = 0, column = 0;
                for (int j = 0; j < n; j++)
                {
                    row += Math.Abs(A[i, j]);
                    column += Math.Abs(A[j, i]);
                    SE += A[i, j] * A[i, j];
                }
                SI = Math.Max(SI, row);
                S1 = Math.Max(S1, column);
            }
            SE = Math.Sqrt(SE);

            // ATA[i,j] is the dot product of columns i and j of A. The matrix is therefore
            // symmetric, which the Jacobi routine needs, and its eigenvalues are not negative.
            double[,] ATA = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    for (int k = 0; k < n; k++)
                        ATA[i, j] += A[k, i] * A[k, j];
            S2 = Math.Sqrt(MaxSymmetricEigenvalue(ATA));
        }

        /// <summary>
        /// 循环雅可比旋转求对称矩阵的最大特征值
        /// </summary>
        private static double MaxSymmetricEigenvalue(double[,] S)
        {
            int n = S.GetLength(0);
            // The routine works on a copy, so ATA is unchanged. Each rotation is applied to
            // columns p and q and then to rows p and q; this is a similarity transform and keeps
            // the eigenvalues.
            double[,] T = (double[,])S.Clone();
            for (int sweep = 0; sweep < 100; sweep++)
            {
                double off = 0;
                for (int p = 0; p < n; p++)
                    for (int q = p + 1; q < n; q++)
                        off = Math.Max(off, Math.Abs(T[p, q]));
                // The loop stops once every off-diagonal entry is below 1E-14 in absolute value,
                // or after 100 sweeps; the diagonal then holds the eigenvalue approximations.
                if (off < 1E-14)
                    break;
                for (int p = 0; p < n; p++)
                {
                    for (int q = p + 1; q < n; q++)
                    {
                        if (T[p, q] == 0)
                            continue;
                        // This angle makes the new T[p,q] zero for this rotation. Later rotations
                        // in the same sweep can disturb it again, which is why sweeps repeat.
                        double theta = 0.5 * Math.Atan2(2 * T[p, q], T[q, q] - T[p, p]);
                        double c = Math.Cos(theta), s = Math.Sin(theta);
                        for (int k = 0; k < n; k++)
                        {
                            double kp = T[k, p], kq = T[k, q];
                            T[k, p] = c * kp - s * kq;
                            T[k, q] = s * kp + c * kq;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double pk = T[p, k], qk = T[q, k];
                            T[p, k] = c * pk - s * qk;
                            T[q, k] = s * pk + c * qk;
                        }
                    }
                }
            }
            // Starting max at 0 fits here because the eigenvalues of ATA are not negative;
            // MatrixModel takes the square root as the 2-norm.
            double max = 0;
            for (int i = 0; i < n; i++)
                max = Math.Max(max, T[i, i]);
            return max;
        }

        /// <summary>
        /// 严格对角占优矩阵判断：flags 中每行一项，该行对角元素的绝对值严格大于同行其他元素的绝对值之和时为 true
        /// </summary>
        public static bool StrictlyDiagonallyDominantMatrix(double[,] A, ref bool[] flags)
        {
            int n = A.GetLength(0);
            flags = new bool[n];
            bool ok = true;
            for (int i = 0; i < n; i++)
            {
                double sum = 0;
                for (int j = 0; j < n; j++)
                    if (j != i)
                        sum += Math.Abs(A[i, j]);
                // The test is strict: the row [2, 1, 1] has |2| = 1 + 1 and is flagged false.
                // Every row is checked even after one fails, so flags is always complete.
                flags[i] = Math.Abs(A[i, i]) > sum;
                ok = ok && flags[i];
            }
            return ok;
        }
    }
}

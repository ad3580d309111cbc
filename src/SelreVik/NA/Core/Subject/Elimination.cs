/*
 * Shared Gaussian elimination core for linear systems and matrices. Eliminate reduces the first n
 * columns of an n×m array to upper-triangular form in place and carries any extra columns
 * (right-hand sides or an identity block) along. It can also record the multipliers in L and the
 * row and column permutations. Doolittle calls it without pivoting to get L and U. LowerSolve and
 * UpperSolve then finish a solve by forward and back substitution. Tiny sets a zero threshold
 * relative to the largest coefficient, so that round-off is not taken for a usable pivot.
 */
using System;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 选主元方式
    /// </summary>
    internal enum Pivot
    {
        None,
        Column,
        Full
    }

    /// <summary>
    /// 线性方程组与矩阵共用的消元、三角分解与三角方程组求解
    /// </summary>
    internal static class Elimination
    {
        /// <summary>
        /// 迭代的最大次数，超过后停止并给出不收敛的消息
        /// </summary>
        public const int MaxSteps = 1000;

        /// <summary>
        /// 选主元后仍有零主元时的消息
        /// </summary>
        public const string Singular = "系数矩阵奇异（主元为零），方程组没有唯一解。";

        /// <summary>
        /// 迭代超过最大次数仍未达到精度时的异常
        /// </summary>
        public static Exception NotConverge()
        {
            return new ArithmeticException(string.Format("迭代 {0} 次后仍未达到精度要求，迭代不收敛。", MaxSteps));
        }

        /// <summary>
        /// 矩阵M前n列（n为行数）中绝对值不超过此值的主元视为零
        /// </summary>
        public static double Tiny(double[,] M)
        {
            int n = M.GetLength(0);
            double max = 0;
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    max = Math.Max(max, Math.Abs(M[i, j]));
            // Scaling by the largest entry makes the test relative: if the biggest entry is 1e6,
            // pivots up to 1e-7 in absolute value count as zero.
            return max * 1e-13;
        }

        /// <summary>
        /// 把矩阵M前n列（n为行数）的系数消元成上三角，其后各列（常数项、单位矩阵）随之作同样的行变换。
        /// L不为null时存入各步的乘数，成为单位下三角矩阵（行交换时已求出的乘数随行交换）；
        /// rows不为null时记下各行的原行号；JS不为null时记下各列的原列号（全主元时交换列）。
        /// 返回第一个零主元的步号（从0起），没有零主元时返回n；swaps为行、列交换的总次数。
        /// </summary>
        public static int Eliminate(double[,] M, Pivot pivot, double[,] L, int[] rows, int[] JS, out int swaps)
        {
            int n = M.GetLength(0), m = M.GetLength(1);
            double tiny = Tiny(M);
            swaps = 0;
            // The permutations start as the identity and L's diagonal is set to 1 before any swap,
            // so callers can pass freshly allocated zero arrays.
            for (int i = 0; i < n; i++)
            {
                if (rows != null) rows[i] = i;
                if (JS != null) JS[i] = i;
                if (L != null) L[i, i] = 1;
            }
            for (int k = 0; k < n; k++)
            {
                int r = k, c = k;
                if (pivot != Pivot.None)
                {
                    // Column pivoting searches only column k from row k down; full pivoting
                    // searches the whole remaining block. The strict > keeps the first largest
                    // entry found, so ties cause no swap.
                    int lastColumn = pivot == Pivot.Full ? n - 1 : k;
                    for (int i = k; i < n; i++)
                        for (int j = k; j <= lastColumn; j++)
                            if (Math.Abs(M[i, j]) > Math.Abs(M[r, c]))
                            {
                                r = i;
                                c = j;
                            }
                }
                // When it returns early at k, rows above k are final and the rows below still hold
                // a partly reduced block.
                if (Math.Abs(M[r, c]) <= tiny)
                    return k;
                if (r != k)
                {
                    for (int j = 0; j < m; j++)
                        Swap(ref M[k, j], ref M[r, j]);
                    // Only the first k columns of L, the multipliers already found, are swapped;
                    // this keeps L consistent with the permuted rows.
                    for (int j = 0; L != null && j < k; j++)
                        Swap(ref L[k, j], ref L[r, j]);
                    if (rows != null) Swap(ref rows[k], ref rows[r]);
                    // Every row or column swap is counted. Each swap flips the sign of a
                    // determinant, so the parity of swaps gives the sign factor.
                    swaps++;
                }
                if (c != k)
                {
                    // A column swap stays within the first n columns, so the extra columns keep
                    // their places; JS records which original unknown now sits in column k.
                    for (int i = 0; i < n; i++)
                        Swap(ref M[i, k], ref M[i, c]);
                    if (JS != null) Swap(ref JS[k], ref JS[c]);
                    swaps++;
                }
                for (int i = k + 1; i < n; i++)
                {
                    // Entries left of column k in row i are already zero, so the update starts at
                    // k+1, and M[i,k] is set to exactly 0 instead of keeping round-off.
                    double l = M[i, k] / M[k, k];
                    if (L != null) L[i, k] = l;
                    for (int j = k + 1; j < m; j++)
                        M[i, j] -= l * M[k, j];
                    M[i, k] = 0;
                }
            }
            return n;
        }

        static void Swap<T>(ref T a, ref T b)
        {
            T t = a;
            a = b;
            b = t;
        }

        /// <summary>
        /// 杜利特尔(Doolittle)分解A=L*U，L为单位下三角矩阵。
        /// 前n-1阶顺序主子式有为零的不能分解，给出消息；返回U的主对角线元素是否全不为零（A非奇异）。
        /// </summary>
        public static bool Doolittle(double[,] A, ref double[,] L, ref double[,] U)
        {
            int n = A.GetLength(0);
            U = (double[,])A.Clone();
            L = new double[n, n];
            int swaps;
            // Without pivoting, a zero pivot at step k means the leading principal minor of order
            // k+1 is zero. A zero only at the last step (k = n-1) still gives valid L and U with
            // U[n-1,n-1] = 0, so the method returns false instead of throwing.
            int k = Eliminate(U, Pivot.None, L, null, null, out swaps);
            if (k < n - 1)
                throw new ArithmeticException(string.Format("第 {0} 阶顺序主子式为零，矩阵不能进行LU三角分解。", k + 1));
            return k == n;
        }

        /// <summary>
        /// 矩阵M的第j列
        /// </summary>
        public static double[] Column(double[,] M, int j)
        {
            double[] v = new double[M.GetLength(0)];
            for (int i = 0; i < v.Length; i++)
                v[i] = M[i, j];
            return v;
        }

        /// <summary>
        /// 矩阵的转置
        /// </summary>
        public static double[,] Transpose(double[,] M)
        {
            int n = M.GetLength(0), m = M.GetLength(1);
            double[,] T = new double[m, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                    T[j, i] = M[i, j];
            return T;
        }

        /// <summary>
        /// 求解下三角方程组L*y=b
        /// </summary>
        public static double[] LowerSolve(double[,] L, double[] b)
        {
            int n = b.Length;
            double[] y = new double[n];
            for (int i = 0; i < n; i++)
            {
                double s = b[i];
                for (int j = 0; j < i; j++)
                    s -= L[i, j] * y[j];
                // Dividing by L[i,i] also allows a non-unit diagonal; with the unit L from
                // Doolittle, it divides by 1.
                y[i] = s / L[i, i];
            }
            return y;
        }

        /// <summary>
        /// 回代求解上三角方程组U*x=b，U取前n列（n为b的长度）的上三角部分
        /// </summary>
        public static double[] UpperSolve(double[,] U, double[] b)
        {
            // n comes from b, so U may be wider than b, as an augmented matrix is, and columns
            // past n are ignored.
            int n = b.Length;
            double[] x = new double[n];
            for (int i = n - 1; i >= 0; i--)
            {
                double s = b[i];
                for (int j = i + 1; j < n; j++)
                    s -= U[i, j] * x[j];
                x[i] = s / U[i, i];
            }
            return x;
        }
    }
}

/*
 * Solves square linear systems given as an n×(n+1) augmented matrix whose last column is the
 * right-hand side. The direct methods are Gauss elimination with no, column or full pivoting,
 * Doolittle LU, square-root and improved square-root factorization, the tridiagonal chase and
 * column-pivoted LU. Each one copies or splits the input, factors it through the shared
 * Elimination routines and finishes with LowerSolve/UpperSolve substitutions. Every intermediate
 * matrix is handed back through ref parameters so a caller can show each stage. Jacobi,
 * Gauss-Seidel and SOR share one iteration loop and differ only in the relaxation factor and in
 * when new components are reused. Each method reports failure by throwing ArithmeticException with
 * a message.
 */
using System;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 线性方程组的数值解法
    /// </summary>
    public static class Linear
    {
        /// <summary>
        /// Gauss消去法：B为消元后的增广矩阵，X为方程组的解
        /// </summary>
        public static void Gauss(double[,] reads, ref double[,] B, ref double[] X)
        {
            // No pivoting is done, so a zero pivot stops the elimination and Solve names the step
            // where it happened.
            Solve(reads, Pivot.None, ref B, ref X, null);
        }

        /// <summary>
        /// Gauss列主元消去法
        /// </summary>
        public static void GaussTier(double[,] reads, ref double[,] B, ref double[] X)
        {
            Solve(reads, Pivot.Column, ref B, ref X, null);
        }

        /// <summary>
        /// Gauss全主元消去法：列交换后X按主元次序排列，X[i]是第JS[i]个（从0起）未知数的值
        /// </summary>
        public static void GaussFull(double[,] reads, ref double[,] B, ref double[] X, ref int[] JS)
        {
            // JS must exist before elimination so the column interchanges of full pivoting can be
            // recorded in it; it has one entry per equation.
            JS = new int[reads.GetLength(0)];
            Solve(reads, Pivot.Full, ref B, ref X, JS);
        }

        /// <summary>
        /// Shared driver for the three Gauss variants. It works on a clone, so reads is left as
        /// given. A returned step count k below n counts as a failed elimination. Otherwise it
        /// back-substitutes on the upper triangle of B, using column n as the right-hand side; for
        /// a 3×4 augmented matrix, n = 3 and column 3 holds b.
        /// </summary>
        static void Solve(double[,] reads, Pivot pivot, ref double[,] B, ref double[] X, int[] JS)
        {
            int n = reads.GetLength(0);
            B = (double[,])reads.Clone();
            int swaps;
            int k = Elimination.Eliminate(B, pivot, null, null, JS, out swaps);
            // k counts from 0, so k + 1 is the step shown in the message; without pivoting the
            // failure is called a zero pivot, with pivoting the matrix is called singular.
            if (k < n)
            {
                if (pivot == Pivot.None)
                    throw new ArithmeticException(string.Format("第 {0} 步消元的主元为零，Gauss消去法不能进行。", k + 1));
                throw new ArithmeticException(Elimination.Singular);
            }
            X = Elimination.UpperSolve(B, Elimination.Column(B, n));
        }

        /// <summary>
        /// 把增广矩阵分成系数矩阵A与常数项向量b
        /// </summary>
        static void Split(double[,] reads, out double[,] A, out double[] b)
        {
            int n = reads.GetLength(0);
            A = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    A[i, j] = reads[i, j];
            // Only the first n columns go into A, and column n becomes b; any further columns are
            // ignored.
            b = Elimination.Column(reads, n);
        }

        /// <summary>
        /// LU分解法（Doolittle）：T为系数矩阵A，B为常数项b，Y为L，P为U，YY为L*Y=b的解，X为U*X=Y的解
        /// </summary>
        public static void LUDecomposition(double[,] reads, ref double[,] T, ref double[] B, ref double[,] Y, ref double[,] P, ref double[] YY, ref double[] X)
        {
            Split(reads, out T, out B);
            // A false result from the factorization is reported as a singular matrix before any
            // substitution is attempted.
            if (!Elimination.Doolittle(T, ref Y, ref P))
                throw new ArithmeticException(Elimination.Singular);
            YY = Elimination.LowerSolve(Y, B);
            X = Elimination.UpperSolve(P, YY);
        }

        /// <summary>
        /// 分解A=L*D*L'，L为单位下三角矩阵，D为对角矩阵（只存主对角线）；D有不大于零的元素时A不是对称正定矩阵
        /// </summary>
        static void LDLt(double[,] reads, ref double[,] M, ref double[] V, ref double[,] L, ref double[] D)
        {
            Split(reads, out M, out V);
            int n = V.Length;
            double[,] U = (double[,])M.Clone();
            L = new double[n, n];
            int swaps;
            // Elimination without pivoting runs on a copy of A; L receives the multipliers and U
            // becomes upper triangular. For a symmetric A, U equals D·Lᵀ, so D can be read off U's
            // diagonal.
            bool ok = Elimination.Eliminate(U, Pivot.None, L, null, null, out swaps) == n;
            D = new double[n];
            for (int i = 0; i < n; i++)
            {
                D[i] = U[i, i];
                // ok combines both conditions: all n steps must complete and every pivot must be
                // strictly positive. Symmetry itself is not checked here.
                ok &= D[i] > 0;
            }
            if (!ok)
                throw new ArithmeticException("系数矩阵不是对称正定矩阵，不能用平方根法求解。");
        }

        /// <summary>
        /// 平方根法（Cholesky）：A=L*LT，M为A，V为b，先解L*Y=b，再解LT*X=Y
        /// </summary>
        public static void SqrtRoot(double[,] reads, ref double[,] M, ref double[] V, ref double[,] L, ref double[,] Lt, ref double[] Y, ref double[] X)
        {
            double[] D = null;
            LDLt(reads, ref M, ref V, ref L, ref D);
            // Scaling column j of L by √D[j] turns L·D·Lᵀ into (L√D)(L√D)ᵀ; for example, D = [4,
            // 9] multiplies column 0 by 2 and column 1 by 3. LDLt has already rejected
            // non-positive D, so the roots are real.
            for (int i = 0; i < D.Length; i++)
                for (int j = 0; j <= i; j++)
                    L[i, j] *= Math.Sqrt(D[j]);
            Lt = Elimination.Transpose(L);
            Y = Elimination.LowerSolve(L, V);
            X = Elimination.UpperSolve(Lt, Y);
        }

        /// <summary>
        /// 改进的平方根法：A=L*D*LT，先解L*Y=b，再解D*LT*X=Y
        /// </summary>
        public static void SqrtRootImprove(double[,] reads, ref double[,] M, ref double[] V, ref double[,] L, ref double[] D, ref double[] Y, ref double[] X)
        {
            LDLt(reads, ref M, ref V, ref L, ref D);
            Y = Elimination.LowerSolve(L, V);
            // Dividing Y by D solves the diagonal system D·z = Y without building a matrix, so the
            // last step needs no square roots.
            double[] z = new double[D.Length];
            for (int i = 0; i < z.Length; i++)
                z[i] = Y[i] / D[i];
            X = Elimination.UpperSolve(Elimination.Transpose(L), z);
        }

        /// <summary>
        /// 追赶法解三对角方程组：A=L*U，L的主对角线为L(n)、次对角线为A的下次对角线，
        /// U为单位上三角、其上次对角线为U(n-1)；D为常数项，先解L*Y=D，再解U*X=Y
        /// </summary>
        public static void Chase(double[,] reads, ref double[] D, ref double[] L, ref double[] U, ref double[] Y, ref double[] X)
        {
            // Only the three diagonals of the coefficient part are read. tiny, derived from reads,
            // is the bound at or below which a divisor counts as zero.
            int n = reads.GetLength(0);
            double tiny = Elimination.Tiny(reads);
            D = Elimination.Column(reads, n);
            L = new double[n];
            U = new double[n - 1];
            Y = new double[n];
            X = new double[n];
            // A single forward pass both factors and forward-substitutes. With rows [2 1 | 3] and
            // [1 2 | 3]: L0 = 2, U0 = 0.5, Y0 = 1.5; then L1 = 2 − 0.5 = 1.5 and Y1 = (3 −
            // 1.5)/1.5 = 1. The backward pass gives X1 = 1 and X0 = 1.5 − 0.5·1 = 1.
            for (int i = 0; i < n; i++)
            {
                double a = i > 0 ? reads[i, i - 1] : 0;
                L[i] = reads[i, i] - (i > 0 ? a * U[i - 1] : 0);
                if (Math.Abs(L[i]) <= tiny)
                    throw new ArithmeticException(string.Format("追赶法第 {0} 步的除数为零，不能求解。", i + 1));
                if (i < n - 1)
                    U[i] = reads[i, i + 1] / L[i];
                Y[i] = (D[i] - (i > 0 ? a * Y[i - 1] : 0)) / L[i];
            }
            for (int i = n - 1; i >= 0; i--)
                X[i] = Y[i] - (i < n - 1 ? U[i] * X[i + 1] : 0);
        }

        /// <summary>
        /// 列主元三角分解法：P*A=L*U。T为行交换后的增广矩阵，ABT为L，P为U，先解L*Y=Pb，再解U*X=Y
        /// </summary>
        public static void TierLU(double[,] reads, ref double[,] T, ref double[,] ABT, ref double[,] P, ref double[] Y, ref double[] X)
        {
            int n = reads.GetLength(0), m = reads.GetLength(1);
            double[] b;
            Split(reads, out P, out b);
            ABT = new double[n, n];
            // rows records, for each row of the eliminated matrix, which input row it came from; T
            // is rebuilt from it so that its column n is the row-permuted b.
            int[] rows = new int[n];
            int swaps;
            if (Elimination.Eliminate(P, Pivot.Column, ABT, rows, null, out swaps) < n)
                throw new ArithmeticException(Elimination.Singular);
            T = new double[n, m];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                    T[i, j] = reads[rows[i], j];
            Y = Elimination.LowerSolve(ABT, Elimination.Column(T, n));
            X = Elimination.UpperSolve(P, Y);
        }

        /// <summary>
        /// 雅可比(Jacobi)迭代法：从X0起迭代，直到相邻两次解的最大差小于precision；I为迭代次数
        /// </summary>
        public static void IterationJacobi(double[,] reads, double[] X0, double precision, ref double[,] A, ref double[] B, ref int I, ref double[] newX)
        {
            Iterate(reads, X0, precision, 1, false, ref A, ref B, ref I, ref newX);
        }

        /// <summary>
        /// 高斯-赛德尔(Gauss-Seidel)迭代法
        /// </summary>
        public static void IterationGaussSeidel(double[,] reads, double[] X0, double precision, ref double[,] A, ref double[] B, ref int I, ref double[] newX)
        {
            Iterate(reads, X0, precision, 1, true, ref A, ref B, ref I, ref newX);
        }

        /// <summary>
        /// 逐次超松弛(SOR)迭代法，w为松弛因子
        /// </summary>
        public static void IterationSOR(double[,] reads, double[] X0, double precision, double w, ref double[,] A, ref double[] B, ref int I, ref double[] newX)
        {
            Iterate(reads, X0, precision, w, true, ref A, ref B, ref I, ref newX);
        }

        /// <summary>
        /// 迭代求解：seidel为true时每个分量一算出就用于其后的分量（w=1为Gauss-Seidel，否则为SOR），
        /// 为false时每次都用上一次的解（Jacobi）。超过最大迭代次数仍未达到精度时给出不收敛的消息。
        /// </summary>
        static void Iterate(double[,] reads, double[] X0, double precision, double w, bool seidel, ref double[,] A, ref double[] B, ref int I, ref double[] newX)
        {
            Split(reads, out A, out B);
            int n = B.Length;
            for (int i = 0; i < n; i++)
                if (A[i, i] == 0)
                    throw new ArithmeticException("系数矩阵主对角线上有零元素，不能用此迭代法求解。");
            // Iteration works on a copy, so the caller's X0 is not altered.
            newX = (double[])X0.Clone();
            for (I = 1; I <= Elimination.MaxSteps; I++)
            {
                double[] old = (double[])newX.Clone();
                // In Seidel mode, use is the same array as newX, so components already updated in
                // this sweep feed the later ones. In Jacobi mode every component reads old.
                double[] use = seidel ? newX : old;
                double change = 0;
                for (int i = 0; i < n; i++)
                {
                    double s = B[i];
                    for (int j = 0; j < n; j++)
                        if (j != i)
                            s -= A[i, j] * use[j];
                    // This line blends the old value with the new one. With w = 1 the result is
                    // just s / A[i, i]; with w = 1.5, old = 0 and s / A[i, i] = 2, it gives 3.
                    newX[i] = (1 - w) * old[i] + w * s / A[i, i];
                    // change is the largest absolute difference between this sweep and the
                    // previous one, over all components.
                    change = Math.Max(change, Math.Abs(newX[i] - old[i]));
                }
                if (change < precision)
                    return;
            }
            // This is reached only after MaxSteps sweeps have run without change falling below
            // precision.
            throw Elimination.NotConverge();
        }
    }
}

/*
 * Works on square matrices. It provides an inverse from column-pivoted elimination of [A|E], a
 * determinant from full pivoting with its sign taken from the swap count, and a Doolittle
 * factorization. It also finds eigenvalues with the power method and its shifted and inverse
 * forms, and with classical Jacobi rotations for symmetric matrices. The three power-method
 * variants share Power and supply only a step function: multiplication by A, or two triangular
 * solves with the Doolittle factors. Every iterate is recorded in lists supplied by the caller.
 * Each iterative routine returns once its change falls below precision and otherwise throws after
 * Elimination.MaxSteps iterations.
 */
using System;
using System.Collections.Generic;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 矩阵的特征值及特征向量，以及选主元消去法的应用
    /// </summary>
    public static class Matrix
    {
        /// <summary>
        /// 列主元消去法求逆矩阵：对[A|E]选列主元消元，T为消元后的n×2n矩阵，再对右边各列回代得逆矩阵IM
        /// </summary>
        public static void Inverse(double[,] A, ref double[,] T, ref double[,] IM)
        {
            int n = A.GetLength(0);
            // T starts as [A | E]. After elimination, column n + j holds the transformed unit
            // vector e_j, and back substitution on it gives column j of the inverse.
            T = new double[n, 2 * n];
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    T[i, j] = A[i, j];
                T[i, n + i] = 1;
            }
            int swaps;
            if (Elimination.Eliminate(T, Pivot.Column, null, null, null, out swaps) < n)
                throw new ArithmeticException("矩阵奇异（行列式为零），不能求逆矩阵。");
            IM = new double[n, n];
            for (int j = 0; j < n; j++)
            {
                double[] x = Elimination.UpperSolve(T, Elimination.Column(T, n + j));
                for (int i = 0; i < n; i++)
                    IM[i, j] = x[i];
            }
        }

        /// <summary>
        /// 全主元消去法求行列式：T为消元后的上三角矩阵，N为行、列交换的总次数，Det为行列式的值
        /// </summary>
        public static void Determinant(double[,] A, ref double[,] T, ref int N, ref double Det)
        {
            int n = A.GetLength(0);
            T = (double[,])A.Clone();
            // If elimination stops early, the matrix is taken as singular and Det is set to 0.
            if (Elimination.Eliminate(T, Pivot.Full, null, null, null, out N) < n)
            {
                Det = 0;
                return;
            }
            // Each row or column interchange flips the sign, so an odd N starts from −1; for
            // example, N = 3 with diagonal 2, 3, 4 gives −24.
            Det = N % 2 == 0 ? 1 : -1;
            for (int i = 0; i < n; i++)
                Det *= T[i, i];
        }

        /// <summary>
        /// 矩阵的三角分解A=L*U（Doolittle，L为单位下三角矩阵）
        /// </summary>
        public static void TriangularDecomposition(double[,] A, ref double[,] L, ref double[,] U)
        {
            Elimination.Doolittle(A, ref L, ref U);
        }

        /// <summary>
        /// 幂法求按模最大的特征值：v=A*u，m为v中按模最大的分量，u=v/m，直到相邻两次的m与u之差都小于precision。
        /// values为各次的u，IAM为主特征值，IXM为特征向量
        /// </summary>
        public static void MiMethod(double[,] A, double precision, double[] U0, ref List<double[]> values, ref double IAM, ref double[] IXM)
        {
            values = new List<double[]>();
            var estimates = new List<double>();
            // The list of v vectors passed here is discarded; only the normalized vectors and the
            // estimates are kept.
            Power(u => Multiply(A, u), U0, precision, false, values, estimates, new List<double[]>());
            // Power either returns after at least one step or throws, so both lists are non-empty
            // here and their last entries belong to the converged step.
            IAM = estimates[estimates.Count - 1];
            IXM = values[values.Count - 1];
        }

        /// <summary>
        /// 原点平移法：对B=A-P*I用幂法，IAM为B的主特征值，IAM1=IAM+P为A的特征值
        /// </summary>
        public static void CircleMove(double[,] A, double precision, double P, double[] U0, ref double[,] B, ref List<double[]> values, ref double IAM, ref double IAM1, ref double[] IXM)
        {
            // Subtracting P moves every eigenvalue by −P, so the power method on B finds the
            // eigenvalue of A farthest from P. For example, eigenvalues 6 and 5 with P = 5 become
            // 1 and 0; the iteration finds 1, and IAM1 = 6.
            B = (double[,])A.Clone();
            for (int i = 0; i < A.GetLength(0); i++)
                B[i, i] -= P;
            MiMethod(B, precision, U0, ref values, ref IAM, ref IXM);
            IAM1 = IAM + P;
        }

        /// <summary>
        /// 反幂法求按模最小的特征值：A=L*R，每次解L*R*v=u，m为v中按模最大的分量，u=v/m，1/m为近似特征值。
        /// XV为各次的u，LISTU为各次的近似特征值，IQ为各次的v
        /// </summary>
        public static void FanMiMethod(double[,] A, double precision, double[] U0, ref double[,] L, ref double[,] R, ref List<double[]> XV, ref List<double> LISTU, ref List<double[]> IQ, ref double IAM, ref double[] IXM)
        {
            if (!Elimination.Doolittle(A, ref L, ref R))
                throw new ArithmeticException("矩阵奇异，有零特征值，不能用反幂法。");
            // These locals are needed because the lambda below cannot capture ref parameters.
            double[,] lower = L, upper = R;
            XV = new List<double[]>();
            LISTU = new List<double>();
            IQ = new List<double[]>();
            // Each step solves L·w = u and then R·v = w, which gives v = A⁻¹u without forming the
            // inverse. The largest component of v approaches 1/λ for the eigenvalue of smallest
            // modulus, so inverse is true.
            Power(u => Elimination.UpperSolve(upper, Elimination.LowerSolve(lower, u)), U0, precision, true, XV, LISTU, IQ);
            IAM = LISTU[LISTU.Count - 1];
            IXM = XV[XV.Count - 1];
        }

        /// <summary>
        /// 规范化的幂迭代：v=step(u)，m为v中按模最大的分量，u=v/m，特征值的近似为m（inverse为true时为1/m），
        /// 直到相邻两次的近似值与u各分量之差都小于precision。us、estimates、vs依次记下各次的u、近似值、v。
        /// </summary>
        static void Power(Func<double[], double[]> step, double[] U0, double precision, bool inverse, List<double[]> us, List<double> estimates, List<double[]> vs)
        {
            // u starts as the caller's array but is never written to, because every step builds a
            // fresh array.
            double[] u = U0;
            for (int k = 0; k < Elimination.MaxSteps; k++)
            {
                double[] v = step(u);
                double m = 0;
                // m keeps its sign, and on ties the earlier component wins, so u always has
                // exactly 1 at that position.
                foreach (double vi in v)
                    if (Math.Abs(vi) > Math.Abs(m))
                        m = vi;
                if (m == 0)
                    throw new ArithmeticException("迭代向量为零向量，不能继续迭代，请另选初始向量u0。");
                double estimate = inverse ? 1 / m : m;
                // The first step has no earlier estimate, so change starts at infinity and the
                // loop cannot stop before a second step.
                double change = k > 0 ? Math.Abs(estimate - estimates[k - 1]) : double.PositiveInfinity;
                double[] old = u;
                u = new double[v.Length];
                for (int i = 0; i < v.Length; i++)
                {
                    u[i] = v[i] / m;
                    // change ends up as the largest of the estimate's change and every component's
                    // change.
                    change = Math.Max(change, Math.Abs(u[i] - old[i]));
                }
                us.Add(u);
                estimates.Add(estimate);
                vs.Add(v);
                if (change < precision)
                    return;
            }
            throw Elimination.NotConverge();
        }

        /// <summary>
        /// 古典雅可比法求对称矩阵的全部特征值与特征向量：每次取非对角线上按模最大的元素a(p,q)，
        /// 用旋转矩阵R作A1=RT*A*R使其为零，直到非对角线元素的模都小于precision。
        /// values、IPS、IQS、IPV、IQV、RS依次记下每次旋转前的矩阵、p、q（从1起）、sinθ、cosθ与R；
        /// FIMA为最后的对角矩阵，FIM为各旋转矩阵之积，其列向量即特征向量。
        /// </summary>
        public static void ClassicalJacobi(double[,] A, double precision, ref List<double[,]> values, ref List<int> IPS, ref List<int> IQS, ref List<double> IPV, ref List<double> IQV, ref List<double[,]> RS, ref double[,] FIMA, ref double[,] FIM)
        {
            int n = A.GetLength(0);
            values = new List<double[,]>();
            IPS = new List<int>();
            IQS = new List<int>();
            IPV = new List<double>();
            IQV = new List<double>();
            RS = new List<double[,]>();
            FIMA = (double[,])A.Clone();
            FIM = Identity(n);
            while (true)
            {
                // Only the upper triangle is searched, which relies on symmetry, so p < q always;
                // on ties the first entry found is kept.
                int p = 0, q = 0;
                double max = 0;
                for (int i = 0; i < n; i++)
                    for (int j = i + 1; j < n; j++)
                        if (Math.Abs(FIMA[i, j]) > max)
                        {
                            max = Math.Abs(FIMA[i, j]);
                            p = i;
                            q = j;
                        }
                // Because max starts at 0, an already diagonal matrix returns at once with empty
                // lists.
                if (max < precision)
                    return;
                // values holds one entry per rotation, so this limits the number of rotations.
                if (values.Count == Elimination.MaxSteps)
                    throw Elimination.NotConverge();
                // θ satisfies tan 2θ = 2a_pq/(a_pp − a_qq), which zeroes entry (p, q) of Rᵀ·A·R.
                // Equal diagonal entries take the limit ±π/4 by the sign of a_pq; for example,
                // a_pp = a_qq = 1 with a_pq = 2 gives π/4.
                double theta = FIMA[p, p] == FIMA[q, q]
                    ? Math.Sign(FIMA[p, q]) * Math.PI / 4
                    : Math.Atan(2 * FIMA[p, q] / (FIMA[p, p] - FIMA[q, q])) / 2;
                double sin = Math.Sin(theta), cos = Math.Cos(theta);
                double[,] R = Identity(n);
                R[p, p] = cos;
                R[q, q] = cos;
                R[p, q] = -sin;
                R[q, p] = sin;
                // The matrix from before the rotation is stored; FIMA is replaced by a new array
                // below, so the stored entry is not changed afterwards.
                values.Add(FIMA);
                IPS.Add(p + 1);
                IQS.Add(q + 1);
                IPV.Add(sin);
                IQV.Add(cos);
                RS.Add(R);
                FIMA = Multiply(Multiply(Elimination.Transpose(R), FIMA), R);
                // Setting the pair to exactly 0 removes rounding residue left by the products.
                FIMA[p, q] = 0;
                FIMA[q, p] = 0;
                // FIM accumulates R1·R2·…, so its columns converge to the eigenvectors that match
                // FIMA's diagonal.
                FIM = Multiply(FIM, R);
            }
        }

        static double[,] Identity(int n)
        {
            double[,] E = new double[n, n];
            for (int i = 0; i < n; i++)
                E[i, i] = 1;
            return E;
        }

        /// <summary>
        /// This is the general product of an n×l matrix and an l×m matrix; A must have at least l
        /// columns.
        /// </summary>
        static double[,] Multiply(double[,] A, double[,] B)
        {
            int n = A.GetLength(0), m = B.GetLength(1), l = B.GetLength(0);
            double[,] C = new double[n, m];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < m; j++)
                    for (int k = 0; k < l; k++)
                        C[i, j] += A[i, k] * B[k, j];
            return C;
        }

        /// <summary>
        /// A is assumed to be square, of the same size as u.
        /// </summary>
        static double[] Multiply(double[,] A, double[] u)
        {
            int n = u.Length;
            double[] v = new double[n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    v[i] += A[i, j] * u[j];
            return v;
        }
    }
}

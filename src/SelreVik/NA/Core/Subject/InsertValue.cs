/*
 * Builds interpolation and least-squares polynomials as formula text that OperandMethod.Operand
 * can evaluate. Each method computes coefficients numerically and then assembles the text through
 * Term and Product. Term appends one signed coefficient times a factor string; Product writes a
 * product of (x - node) factors and merges repeated nodes into powers. Text turns an empty result
 * into "0". Lagrange, Newton divided differences, forward and backward differences and Hermite
 * return one polynomial. The piecewise and spline methods return a list of SubsectionFun, one per
 * interval. Spline and MinRideCurve set up a linear system and solve it with the private Gaussian
 * Solve.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SelreVik.NA.Core.Subject
{
    /// <summary>
    /// 插值法与最小二乘曲线拟合
    /// 各方法返回的函数式可由 OperandMethod.Operand 求值
    /// </summary>
    public static class InsertValue
    {
        /// <summary>
        /// 线性插值：过两点的一次拉格朗日插值多项式
        /// </summary>
        public static string LinerInsert(double x0, double x1, double y0, double y1)
        {
            return LagrangeInsert(new double[] { x0, x1 }, new double[] { y0, y1 });
        }

        /// <summary>
        /// 抛物线插值：过三点的二次拉格朗日插值多项式
        /// </summary>
        public static string ParabolaInsert(double x0, double x1, double x2, double y0, double y1, double y2)
        {
            return LagrangeInsert(new double[] { x0, x1, x2 }, new double[] { y0, y1, y2 });
        }

        /// <summary>
        /// 分段线性插值：每个区间[x(i),x(i+1)]上一段线性插值函数
        /// </summary>
        public static List<SubsectionFun> SubsectionLInsert(double[] X, double[] Y)
        {
            var items = new List<SubsectionFun>();
            // There is one piece per adjacent pair of nodes, so n nodes give n-1 pieces.
            for (int i = 0; i + 1 < X.Length; i++)
            {
                items.Add(new SubsectionFun { x0 = X[i], x1 = X[i + 1], FunX = LinerInsert(X[i], X[i + 1], Y[i], Y[i + 1]) });
            }
            return items;
        }

        /// <summary>
        /// 分段抛物线插值：相邻三个节点一组，每组的抛物线覆盖区间[x(2k),x(2k+2)]；
        /// 节点数为偶数时，最后一个区间用最后三个节点的抛物线
        /// </summary>
        public static List<SubsectionFun> SubsectionPInsert(double[] X, double[] Y)
        {
            var items = new List<SubsectionFun>();
            int n = X.Length - 1;
            // With 5 nodes (n = 4), i = 0 and i = 2 give parabolas through nodes 0–2 and 2–4. With
            // 4 nodes (n = 3), i = 0 covers [x0,x2], and i = 2 gives k = min(2, 1) = 1, so the
            // parabola through nodes 1–3 is used on [x2,x3].
            for (int i = 0; i < n; i += 2)
            {
                // k 为该组三个节点中的第一个
                int k = Math.Min(i, n - 2);
                string fun = ParabolaInsert(X[k], X[k + 1], X[k + 2], Y[k], Y[k + 1], Y[k + 2]);
                items.Add(new SubsectionFun { x0 = X[i], x1 = X[Math.Min(i + 2, n)], FunX = fun });
            }
            return items;
        }

        /// <summary>
        /// 拉格朗日插值多项式：Σ y(i)·Π(x-x(j))/Π(x(i)-x(j))，j≠i
        /// </summary>
        public static string LagrangeInsert(double[] X, double[] Y)
        {
            string fun = "";
            for (int i = 0; i < X.Length; i++)
            {
                // c builds up y(i) / Π(x(i) - x(j)); a repeated x value makes a divisor zero and
                // the coefficient infinite or NaN.
                double c = Y[i];
                var nodes = new List<double>();
                for (int j = 0; j < X.Length; j++)
                {
                    if (j != i)
                    {
                        c /= X[i] - X[j];
                        nodes.Add(X[j]);
                    }
                }
                // The basis products are not expanded: nodes 0 and 1 with y values 2 and 3 give
                // "-2*(x-1)+3*x".
                fun = Term(fun, c, Product(nodes, nodes.Count));
            }
            return Text(fun);
        }

        /// <summary>
        /// 牛顿插值多项式
        /// 差商表T：T[i,0]=x(i)，T[i,1]=y(i)，T[i,j+1]为以第i行结尾的j阶差商f[x(i-j),...,x(i)]
        /// </summary>
        public static string NewtonInsert(double[] X, double[] Y, ref double[,] T)
        {
            int N = X.Length;
            T = Table(X, Y);
            for (int j = 1; j < N; j++)
            {
                for (int i = j; i < N; i++)
                {
                    // Column j+1 holds the order-j divided differences, built from rows i and i-1
                    // of the previous column over nodes j apart. For X = {0,1,2} and Y = {1,3,7},
                    // order 1 gives 2 and 4, and order 2 gives (4-2)/(2-0) = 1.
                    T[i, j + 1] = (T[i, j] - T[i - 1, j]) / (X[i] - X[i - j]);
                }
            }
            var c = new double[N];
            for (int k = 0; k < N; k++)
            {
                // The diagonal entry T[k,k+1] is f[x0,...,xk], the Newton coefficient. For the
                // example above, c = {1, 2, 1}, which gives "1+2*x+x*(x-1)".
                c[k] = T[k, k + 1];
            }
            return Newton(c, X);
        }

        /// <summary>
        /// 牛顿前插公式（等距节点），从x(0)起：Σ Δ^k y(0)/(k!h^k)·(x-x(0))...(x-x(k-1))
        /// 差分表T与差商表同样排列：T[i,j+1]为以第i行结尾的j阶差分
        /// </summary>
        public static string NewtonINPre(double[] X, double[] Y, ref double[,] T)
        {
            T = Differences(X, Y, "牛顿前插公式");
            int N = X.Length;
            // h is taken from the first two nodes; Differences has already checked that the other
            // gaps match it.
            double h = X[1] - X[0];
            var c = new double[N];
            double f = 1;
            for (int k = 0; k < N; k++)
            {
                if (k > 0)
                {
                    // f becomes k!·h^k one step at a time: with h = 0.5, k = 1 gives 0.5 and k = 2
                    // gives 0.5·(2·0.5) = 0.5 = 2!·0.25.
                    f *= k * h;
                }
                c[k] = T[k, k + 1] / f;
            }
            return Newton(c, X);
        }

        /// <summary>
        /// 牛顿后插公式（等距节点），从x(n)起：Σ ▽^k y(n)/(k!h^k)·(x-x(n))...(x-x(n-k+1))
        /// 差分表T与差商表同样排列，第n行即各阶向后差分
        /// </summary>
        public static string NewtonINPost(double[] X, double[] Y, ref double[,] T)
        {
            T = Differences(X, Y, "牛顿后插公式");
            int n = X.Length - 1;
            double h = X[1] - X[0];
            var c = new double[n + 1];
            var nodes = new double[n + 1];
            double f = 1;
            for (int k = 0; k <= n; k++)
            {
                if (k > 0)
                {
                    f *= k * h;
                }
                // Row n of the table holds the backward differences at y(n) in order. Listing the
                // nodes from x(n) downward makes Newton build the products (x-x(n))(x-x(n-1))….
                c[k] = T[n, k + 1] / f;
                nodes[k] = X[n - k];
            }
            return Newton(c, nodes);
        }

        /// <summary>
        /// 埃尔米特插值（2n-1次）：每个节点取两次的重节点牛顿插值，重节点的一阶差商为导数值
        /// </summary>
        public static string Hermite(double[] X, double[] Y, double[] DY)
        {
            // Each node appears twice in z, so N nodes give 2N rows and a polynomial of degree up
            // to 2N-1.
            int M = 2 * X.Length;
            var z = new double[M];
            var Q = new double[M, M];
            for (int i = 0; i < M; i++)
            {
                z[i] = X[i / 2];
                Q[i, 0] = Y[i / 2];
            }
            for (int j = 1; j < M; j++)
            {
                for (int i = j; i < M; i++)
                {
                    // For a repeated pair (odd i, j = 1), z[i] equals z[i-1], so the ordinary
                    // first difference would be 0/0; the given derivative is used instead. Higher
                    // orders reach into a different pair, so their nodes differ as long as the x
                    // values do.
                    Q[i, j] = j == 1 && i % 2 == 1 ? DY[i / 2] : (Q[i, j - 1] - Q[i - 1, j - 1]) / (z[i] - z[i - j]);
                }
            }
            var c = new double[M];
            for (int k = 0; k < M; k++)
            {
                c[k] = Q[k, k];
            }
            // Passing z as the nodes lets Product merge each repeated pair into a square, such as
            // "(x-1)^2".
            return Newton(c, z);
        }

        /// <summary>
        /// 三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的一阶导数值
        /// </summary>
        public static List<SubsectionFun> TBRORankOne(double[] X, double[] Y, double lfp, double rfp)
        {
            return Spline(X, Y, lfp, rfp, false, false);
        }

        /// <summary>
        /// 三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的二阶导数值
        /// </summary>
        public static List<SubsectionFun> TBRORankTwo(double[] X, double[] Y, double lfp, double rfp)
        {
            return Spline(X, Y, lfp, rfp, false, true);
        }

        /// <summary>
        /// 三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的一阶导数值
        /// </summary>
        public static List<SubsectionFun> TBRTRankOne(double[] X, double[] Y, double lfp, double rfp)
        {
            return Spline(X, Y, lfp, rfp, true, false);
        }

        /// <summary>
        /// 三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的二阶导数值
        /// </summary>
        public static List<SubsectionFun> TBRTRankTwo(double[] X, double[] Y, double lfp, double rfp)
        {
            return Spline(X, Y, lfp, rfp, true, true);
        }

        /// <summary>
        /// 最小二乘曲线拟合：m次多项式a(0)+a(1)x+...+a(m)x^m
        /// 法方程组 B·a=S，B[j,k]=Σx(i)^(j+k)，S[j]=Σy(i)x(i)^j
        /// </summary>
        public static string MinRideCurve(double[] X, double[] Y, int m, ref double[,] B, ref double[] S)
        {
            // The normal equations are built up point by point. Math.Pow(0, 0) is 1, so a point at
            // x = 0 still counts in B[0,0] and S[0].
            B = new double[m + 1, m + 1];
            S = new double[m + 1];
            for (int i = 0; i < X.Length; i++)
            {
                for (int j = 0; j <= m; j++)
                {
                    S[j] += Y[i] * Math.Pow(X[i], j);
                    for (int k = 0; k <= m; k++)
                    {
                        B[j, k] += Math.Pow(X[i], j + k);
                    }
                }
            }
            // Solve works on copies, so B and S reach the caller unchanged.
            double[] a = Solve(B, S);
            string fun = "";
            for (int k = 0; k <= m; k++)
            {
                // A product of k zero nodes is written as "x^k", so coefficient a(k) becomes
                // "a*x^k", or "a*x" for k = 1; zero coefficients are left out by Term.
                fun = Term(fun, a[k], Product(new double[k], k));
            }
            return Text(fun);
        }

        /// <summary>
        /// 三次样条：secondForm 为真时解节点处二阶导数M(i)的关系式，否则解一阶导数m(i)的关系式；
        /// endSecond 为真时lfp、rfp为两端点的二阶导数值，否则为一阶导数值。
        /// 每个区间的函数写成 y(i)+b(x-x(i))+c(x-x(i))^2+d(x-x(i))^3
        /// </summary>
        static List<SubsectionFun> Spline(double[] X, double[] Y, double lfp, double rfp, bool secondForm, bool endSecond)
        {
            // n is the number of intervals; the (n+1)×(n+1) tridiagonal system has one unknown per
            // node.
            int n = X.Length - 1;
            var h = new double[n];
            var f1 = new double[n];
            for (int i = 0; i < n; i++)
            {
                h[i] = X[i + 1] - X[i];
                f1[i] = (Y[i + 1] - Y[i]) / h[i];
            }
            var A = new double[n + 1, n + 1];
            var d = new double[n + 1];
            for (int i = 0; i <= n; i++)
            {
                A[i, i] = 2;
            }
            for (int i = 1; i < n; i++)
            {
                // λ and μ weight the equation by the widths of the two neighbouring intervals;
                // with equal spacing both are 0.5.
                double lambda = h[i] / (h[i - 1] + h[i]);
                double mu = 1 - lambda;
                if (secondForm)
                {
                    // μM(i-1)+2M(i)+λM(i+1)=6f[x(i-1),x(i),x(i+1)]
                    A[i, i - 1] = mu;
                    A[i, i + 1] = lambda;
                    d[i] = 6 * (f1[i] - f1[i - 1]) / (h[i - 1] + h[i]);
                }
                else
                {
                    // λm(i-1)+2m(i)+μm(i+1)=3(λf[x(i-1),x(i)]+μf[x(i),x(i+1)])
                    A[i, i - 1] = lambda;
                    A[i, i + 1] = mu;
                    d[i] = 3 * (lambda * f1[i - 1] + mu * f1[i]);
                }
            }
            // When the end conditions are the same order as the unknowns (second derivatives for
            // the M form, first derivatives for the m form), the first and last equations reduce
            // to s(0) = lfp and s(n) = rfp, so the diagonal 2 is replaced by 1.
            if (secondForm == endSecond)
            {
                // 端点条件直接给出了所求的未知量
                A[0, 0] = 1;
                A[n, n] = 1;
                d[0] = lfp;
                d[n] = rfp;
            }
            else if (secondForm)
            {
                // 2M(0)+M(1)=6(f[x(0),x(1)]-f'(x(0)))/h(0)，M(n-1)+2M(n)=6(f'(x(n))-f[x(n-1),x(n)])/h(n-1)
                A[0, 1] = 1;
                A[n, n - 1] = 1;
                d[0] = 6 * (f1[0] - lfp) / h[0];
                d[n] = 6 * (rfp - f1[n - 1]) / h[n - 1];
            }
            else
            {
                // 2m(0)+m(1)=3f[x(0),x(1)]-h(0)f''(x(0))/2，m(n-1)+2m(n)=3f[x(n-1),x(n)]+h(n-1)f''(x(n))/2
                A[0, 1] = 1;
                A[n, n - 1] = 1;
                d[0] = 3 * f1[0] - h[0] * lfp / 2;
                d[n] = 3 * f1[n - 1] + h[n - 1] * rfp / 2;
            }
            // Once s is solved, each piece is written around x(i): b is the first derivative
            // there, c is half the second derivative and e is one sixth of the third.
            double[] s = Solve(A, d);

            var items = new List<SubsectionFun>();
            for (int i = 0; i < n; i++)
            {
                double b, c, e;
                if (secondForm)
                {
                    b = f1[i] - h[i] * (2 * s[i] + s[i + 1]) / 6;
                    c = s[i] / 2;
                    e = (s[i + 1] - s[i]) / (6 * h[i]);
                }
                else
                {
                    b = s[i];
                    // These are the cubic Hermite coefficients from the end slopes m(i), m(i+1)
                    // and the chord slope f1. If all three slopes are equal, c and e are 0 and the
                    // piece is linear.
                    c = (3 * f1[i] - 2 * s[i] - s[i + 1]) / h[i];
                    e = (s[i] + s[i + 1] - 2 * f1[i]) / (h[i] * h[i]);
                }
                // Repeating x(i) three times lets Product return (x-x(i)), (x-x(i))^2 or
                // (x-x(i))^3 for counts 1 to 3; when x(i) = 0 these become x, x^2 and x^3.
                var at = new double[] { X[i], X[i], X[i] };
                string fun = Term("", Y[i], "");
                fun = Term(fun, b, Product(at, 1));
                fun = Term(fun, c, Product(at, 2));
                fun = Term(fun, e, Product(at, 3));
                items.Add(new SubsectionFun { x0 = X[i], x1 = X[i + 1], FunX = Text(fun) });
            }
            return items;
        }

        /// <summary>
        /// 差商表、差分表的前两列：T[i,0]=x(i)，T[i,1]=y(i)
        /// </summary>
        static double[,] Table(double[] X, double[] Y)
        {
            var T = new double[X.Length, X.Length + 1];
            for (int i = 0; i < X.Length; i++)
            {
                T[i, 0] = X[i];
                T[i, 1] = Y[i];
            }
            return T;
        }

        /// <summary>
        /// 等距节点的差分表，节点不等距时给出提示
        /// </summary>
        static double[,] Differences(double[] X, double[] Y, string name)
        {
            int N = X.Length;
            double h = X[1] - X[0];
            for (int i = 1; i < N; i++)
            {
                // Spacing is checked against h with a tolerance of 1e-9·|h|, so small round-off in
                // nodes such as 0.1, 0.2, 0.3 passes; h = 0 always fails.
                if (h == 0 || Math.Abs(X[i] - X[i - 1] - h) > 1e-9 * Math.Abs(h))
                {
                    throw new Exception(name + "要求插值节点等距，所给的 x 值不是等距节点，请重新输入。");
                }
            }
            double[,] T = Table(X, Y);
            for (int j = 1; j < N; j++)
            {
                for (int i = j; i < N; i++)
                {
                    // These are plain differences with no division: T[i,j+1] = Δ^j y(i-j), which
                    // equals ∇^j y(i).
                    T[i, j + 1] = T[i, j] - T[i - 1, j];
                }
            }
            return T;
        }

        /// <summary>
        /// 牛顿形式的多项式 Σ c(k)·(x-nodes(0))...(x-nodes(k-1))
        /// </summary>
        static string Newton(double[] c, double[] nodes)
        {
            string fun = "";
            for (int k = 0; k < c.Length; k++)
            {
                fun = Term(fun, c[k], Product(nodes, k));
            }
            return Text(fun);
        }

        /// <summary>
        /// 前count个节点的因子之积，如 x*(x-1)^2*(x+2)；相邻的相同节点合为乘方
        /// </summary>
        static string Product(IList<double> nodes, int count)
        {
            string text = "";
            for (int i = 0; i < count; )
            {
                int j = i;
                // Only adjacent equal nodes merge: {1,1,2} gives "(x-1)^2*(x-2)", and a negative
                // node such as -2 prints as "(x+2)".
                while (j < count && nodes[j] == nodes[i])
                {
                    j++;
                }
                double a = nodes[i];
                string factor = a == 0 ? "x" : a < 0 ? "(x+" + Num(-a) + ")" : "(x-" + Num(a) + ")";
                if (j - i > 1)
                {
                    factor += "^" + (j - i);
                }
                text += (text == "" ? "" : "*") + factor;
                i = j;
            }
            return text;
        }

        /// <summary>
        /// 在函数式fun后加上一项 c*factor：零项略去，系数1、-1不写出，负项直接以减号连接
        /// </summary>
        static string Term(string fun, double c, string factor)
        {
            if (c == 0)
            {
                return fun;
            }
            string num = Num(c);
            string term;
            if (factor == "")
            {
                term = num;
            }
            else if (num == "1" || num == "-1")
            {
                // Only coefficients whose text is exactly "1" or "-1" are dropped, keeping just
                // the sign: -1 with "x" gives "-x".
                term = num.Replace("1", "") + factor;
            }
            else
            {
                term = num + "*" + factor;
            }
            // A "+" joins a term only when the term does not already start with a minus; the first
            // term gets no leading sign.
            return fun + (fun != "" && !term.StartsWith("-") ? "+" : "") + term;
        }

        static string Text(string fun)
        {
            return fun == "" ? "0" : fun;
        }

        static string Num(double v)
        {
            // The invariant culture keeps '.' as the decimal point so OperandMethod can read the
            // text. Very small or large values print in exponent form, such as 1E-05, which the
            // parser also accepts.
            return v.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 列主元高斯消去法解线性方程组 A·x=b（不改变A、b）
        /// </summary>
        static double[] Solve(double[,] A, double[] b)
        {
            int n = b.Length;
            var a = (double[,])A.Clone();
            var x = (double[])b.Clone();
            for (int k = 0; k < n; k++)
            {
                // Rows are swapped even when p == k, which changes nothing. No zero-pivot test is
                // made, so a singular system leads to infinite or NaN results.
                int p = k;
                for (int i = k + 1; i < n; i++)
                {
                    if (Math.Abs(a[i, k]) > Math.Abs(a[p, k]))
                    {
                        p = i;
                    }
                }
                for (int j = 0; j < n; j++)
                {
                    double t = a[k, j];
                    a[k, j] = a[p, j];
                    a[p, j] = t;
                }
                double tx = x[k];
                x[k] = x[p];
                x[p] = tx;
                for (int i = k + 1; i < n; i++)
                {
                    double l = a[i, k] / a[k, k];
                    // Starting at j = k clears a[i,k]; the earlier columns of row i are already
                    // zero.
                    for (int j = k; j < n; j++)
                    {
                        a[i, j] -= l * a[k, j];
                    }
                    x[i] -= l * x[k];
                }
            }
            for (int i = n - 1; i >= 0; i--)
            {
                for (int j = i + 1; j < n; j++)
                {
                    x[i] -= a[i, j] * x[j];
                }
                x[i] /= a[i, i];
            }
            return x;
        }
    }

    /// <summary>
    /// 分段函数中的一段：区间[x0,x1]上的函数式FunX
    /// </summary>
    public class SubsectionFun
    {
        /// <summary>
        /// x0 and x1 bound the interval on which FunX applies; in SubsectionPInsert, the last
        /// piece's formula may be built from a node left of x0.
        /// </summary>
        public double x0;
        public double x1;
        public string FunX;
    }
}

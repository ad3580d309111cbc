/*
 * Checks the linear-equation solvers on small systems whose roots are known, and checks the
 * message each one prints when it refuses. The direct methods must come within 1e-12 of the roots
 * and the iterative ones within 1e-4. Values pulls the "xN = v" lines out of the command text, and
 * Close compares them element by element. Two tests call Linear.GaussFull and Linear.TierLU
 * directly, to inspect the pivot order and the row-permuted factors that the text output hides.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SelreVik.NA.Core.Subject;
using SelreVik.NA.Main;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class LinearTests
    {
        /// <summary>
        /// Augmented 4x4 system whose last column is b, with roots 1, 2, -1, 1 (10-2-2=6 in the
        /// first row). The matrix is symmetric and strictly diagonally dominant (10 &gt; 1+2, 11
        /// &gt; 1+1+3, 10 &gt; 2+1+1, 8 &gt; 3+1), so Jacobi and Gauss-Seidel converge on it and
        /// the square-root methods accept it.
        /// </summary>
        const string Example = "10 -1 2 0 6\n-1 11 -1 3 25\n2 -1 10 -1 -11\n0 3 -1 8 15";
        // Column pivoting swaps rows at the first two steps here; the solution is 1, 2, 3.
        const string Swapping = "1 2 10 35\n3 1 1 8\n2 8 1 21";

        /// <summary>
        /// The values of the output lines "name1 = v", "name2 = v", ... in the order of their index.
        /// </summary>
        internal static double[] Values(string output, string name)
        {
            // A match must follow a CRLF, so a value on the very first line of the output is not
            // found. The lines are ordered by their parsed index, not by where they appear:
            // "\r\nx3 = 3\r\nx2 = 2\r\nx1 = 1" gives [1, 2, 3]. Values are parsed with the
            // invariant culture, so a decimal point always reads as '.'.
            return Regex.Matches(output, "\r\n" + name + @"(\d+) = (\S+)").Cast<Match>()
                .OrderBy(m => int.Parse(m.Groups[1].Value))
                .Select(m => double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// The count check comes first, so a missing or extra output line fails there. Each element
        /// must then differ from the expected value by strictly less than tolerance, and a failure
        /// names the 1-based unknown and its actual value.
        /// </summary>
        static void Close(double[] expected, double[] actual, double tolerance)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
                Assert.True(Math.Abs(expected[i] - actual[i]) < tolerance, "x" + (i + 1) + " = " + actual[i]);
        }

        /// <summary>
        /// Each row gives a command, its input, the expected roots and a phrase the output must
        /// contain. The Chase system is tridiagonal with roots 1, 1, 1 (2-1=1, -1+2-1=0, -1+2=1).
        /// Swapping has roots 1, 2, 3 (1+4+30=35).
        /// </summary>
        [Theory]
        [InlineData("Gauss", Example, "1 2 -1 1", "Gauss消去法解线性方程组。")]
        [InlineData("GaussTier", Swapping, "1 2 3", "Gauss列主元消去法解线性方程组。")]
        [InlineData("GaussFull", Example, "1 2 -1 1", "Gauss全主元消去法解线性方程组。")]
        [InlineData("LUBreak", Example, "1 2 -1 1", "求解L*Y=b后的 Y(n)为")]
        [InlineData("SqrtRoot", Example, "1 2 -1 1", "转置LT为")]
        [InlineData("SqrtRootImprove", Example, "1 2 -1 1", "中D的主对角线元素为")]
        [InlineData("Chase", "2 -1 0 1\n-1 2 -1 0\n0 -1 2 1", "1 1 1", "追赶法解三对角线性方程组。")]
        [InlineData("TierLU", Swapping, "1 2 3", "列主元三角分解法解线性方程组。")]
        public void DirectMethodSolves(string method, string input, string solution, string text)
        {
            string output = TestUtil.Command(method, input);
            Assert.Contains(text, output);
            Close(solution.Split(' ').Select(double.Parse).ToArray(), Values(output, "x"), 1e-12);
        }

        [Theory]
        [InlineData("IterationJacobi", "Jacobi迭代法解线性方程组。")]
        [InlineData("IterationGaussSeidel", "高斯-赛德尔Gauss-Seidel迭代法解线性方程组。")]
        [InlineData("IterationSOR", "输入松弛因子 w 为 1.1")]
        public void IterationSolvesToThePrecision(string method, string text)
        {
            // The same answers go to all three methods: a zero starting vector of four values,
            // then 1.1, which is the relaxation factor the SOR output echoes.
            string output = TestUtil.Command(method, Example, "0 0 0 0", "1.1");
            Assert.Contains(text, output);
            // The leading digit of the count must be 1 to 9, so a run that reports zero iterations
            // fails.
            Assert.Matches("迭代次数为 [1-9]", output);
            Close(new double[] { 1, 2, -1, 1 }, Values(output, "x"), 1e-4);
        }

        [Fact]
        public void ZeroPivotStopsPlainGaussButNotColumnPivoting()
        {
            // The system x2 = 1, x1 + x2 = 2 has roots (1, 1) but a zero first pivot. Plain Gauss
            // stops with a message, while both column-pivoting methods swap rows and solve it.
            Assert.Equal("第 1 步消元的主元为零，Gauss消去法不能进行。", TestUtil.Command("Gauss", "0 1 1\n1 1 2"));
            Close(new double[] { 1, 1 }, Values(TestUtil.Command("GaussTier", "0 1 1\n1 1 2"), "x"), 1e-12);
            Close(new double[] { 1, 1 }, Values(TestUtil.Command("TierLU", "0 1 1\n1 1 2"), "x"), 1e-12);

            // A singular matrix stops every pivoting method; rounding leaves no tiny pivot behind.
            const string singular = "1 2 3 1\n4 5 6 1\n7 8 9 1";
            // The exact message is expected, so a method that divided by a near-zero pivot and
            // printed roots would fail.
            foreach (string method in new[] { "GaussTier", "GaussFull", "TierLU", "LUBreak" })
                Assert.Equal("系数矩阵奇异（主元为零），方程组没有唯一解。", TestUtil.Command(method, singular));

            // Symmetric but indefinite (eigenvalues 3 and -1), and a zero first pivot.
            foreach (string input in new[] { "1 2 1\n2 1 1", "0 1 1\n1 1 2" })
            {
                // Both square-root variants must give the same refusal on both inputs.
                Assert.Equal("系数矩阵不是对称正定矩阵，不能用平方根法求解。", TestUtil.Command("SqrtRoot", input));
                Assert.Equal("系数矩阵不是对称正定矩阵，不能用平方根法求解。", TestUtil.Command("SqrtRootImprove", input));
            }
            // For [[1,1],[1,1]], step 1 divides by 1, and step 2 divides by 1 - 1*1/1 = 0, which
            // is the step the message names.
            Assert.Equal("追赶法第 2 步的除数为零，不能求解。", TestUtil.Command("Chase", "1 1 1\n1 1 1"));
        }

        /// <summary>
        /// X holds the roots in pivot order, and JS[i] is the 0-based unknown that X[i] belongs to.
        /// Because the roots are 1, 2, 3, X[i] equals JS[i]+1.
        /// </summary>
        [Fact]
        public void FullPivotingMapsEachValueToItsUnknown()
        {
            double[,] B = null;
            double[] X = null;
            int[] JS = null;
            Linear.GaussFull(new double[,] { { 1, 2, 10, 35 }, { 3, 1, 1, 8 }, { 2, 8, 1, 21 } }, ref B, ref X, ref JS);
            // The largest element 10 lies in the third column, so the third unknown comes first.
            Assert.Equal(new[] { 2, 1, 0 }, JS);
            for (int i = 0; i < 3; i++)
                Assert.Equal(JS[i] + 1, X[i], 12);
            // The largest element, 10, has been moved to the top-left of the reduced matrix B.
            Assert.Equal(10, B[0, 0]);

            string output = TestUtil.Command("GaussFull", "1 2 10 35\n3 1 1 8\n2 8 1 21");
            // The command prints the unknowns in pivot order, x3 first.
            Assert.Contains("\r\nx3 = 3\r\nx2 = 2\r\nx1 = 1", output);
        }

        /// <summary>
        /// Step 1 picks 3 as the largest element of column 1. After elimination the candidates in
        /// column 2 are 2-1/3 = 5/3 and 8-2/3 = 22/3, so the row 2 8 1 21 is second in T.
        /// </summary>
        [Fact]
        public void ColumnPivotingLUFactorsThePermutedMatrix()
        {
            double[,] reads = { { 1, 2, 10, 35 }, { 3, 1, 1, 8 }, { 2, 8, 1, 21 } };
            double[,] T = null, L = null, U = null;
            double[] Y = null, X = null;
            Linear.TierLU(reads, ref T, ref L, ref U, ref Y, ref X);
            Assert.Equal(new double[] { 3, 1, 1, 8 }, Enumerable.Range(0, 4).Select(j => T[0, j]));
            Assert.Equal(new double[] { 2, 8, 1, 21 }, Enumerable.Range(0, 4).Select(j => T[1, j]));
            // L*U equals the rows of T, so the multipliers moved with their rows.
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(T[i, j], Enumerable.Range(0, 3).Sum(k => L[i, k] * U[k, j]), 12);
        }

        /// <summary>
        /// Three starting values for four unknowns, or a null answer, both give the count message.
        /// A relaxation factor of 2.5 or -0.5 is refused. Five values with a valid w=1 still give
        /// the count message.
        /// </summary>
        [Fact]
        public void PromptsRefuseWrongInput()
        {
            const string count = "所给出解x0(1 to 4)的初始值个数与所求解的方程组的未知数个数不一致。";
            Assert.Equal(count, TestUtil.Command("IterationJacobi", Example, "0 0 0"));
            Assert.Equal(count, TestUtil.Command("IterationGaussSeidel", Example, new string[] { null }));
            const string w = "松弛因子 w 输入有误，建议范围在0到2之间。";
            Assert.Equal(w, TestUtil.Command("IterationSOR", Example, "0 0 0 0", "2.5"));
            Assert.Equal(w, TestUtil.Command("IterationSOR", Example, "0 0 0 0", "-0.5"));
            Assert.Equal(count, TestUtil.Command("IterationSOR", Example, "0 0 0 0 0", "1"));
        }

        [Fact]
        public void DivergentIterationEndsWithItsMessage()
        {
            // The Jacobi iteration matrix of this system has the spectral radius sqrt(6).
            const string divergent = "1 2 3\n3 1 4";
            // With the Jacobi radius sqrt(6), the Gauss-Seidel radius of this 2x2 system is 6, and
            // SOR with 1.5 also diverges. All three stop at the same 1000-iteration cap.
            string message = "迭代 1000 次后仍未达到精度要求，迭代不收敛。";
            Assert.Equal(message, TestUtil.Command("IterationJacobi", divergent, "0 0"));
            Assert.Equal(message, TestUtil.Command("IterationGaussSeidel", divergent, "0 0"));
            Assert.Equal(message, TestUtil.Command("IterationSOR", divergent, "0 0", "1.5"));
            // A zero on the diagonal is refused with its own message rather than running into the
            // cap.
            Assert.Equal("系数矩阵主对角线上有零元素，不能用此迭代法求解。", TestUtil.Command("IterationJacobi", "0 1 1\n1 1 2", "0 0"));
        }
    }
}

/*
 * Runs each matrix command on a 3x3 tridiagonal example whose eigenvalues and determinant are
 * known, and compares the printed numbers with values worked out by hand. The commands covered are
 * the inverse, determinant, LU factors, power method, shifted power, inverse power and classical
 * Jacobi. Run feeds Example together with any prompt answers, and After reads the number that
 * follows a label. Further tests check refusal messages and call Matrix.Determinant and
 * Matrix.ClassicalJacobi directly, to inspect sign handling and the rotation products.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Core.Subject;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class MatrixTests
    {
        // The eigenvalues are 2+√2, 2 and 2-√2; the determinant is 4.
        const string Example = "2 -1 0\n-1 2 -1\n0 -1 2";

        /// <summary>
        /// Always uses Example; the tests that need another matrix call TestUtil.Command
        /// themselves.
        /// </summary>
        static string Run(string method, params string[] answers)
        {
            return TestUtil.Command(method, Example, answers);
        }

        static double After(string output, string label)
        {
            // Takes the first non-space token after the label and one space. If the label is
            // absent, the group value is empty and double.Parse throws a FormatException.
            return double.Parse(Regex.Match(output, label + @" (\S+)").Groups[1].Value, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void InverseCommand()
        {
            // Check: the first row of A times the first column of the expected inverse gives
            // 2*0.75 - 0.5 = 1.
            string output = Run("Inverse");
            Assert.Contains(NATextUtil.FormatArray(new double[,] { { 0.75, 0.5, 0.25 }, { 0.5, 1, 0.5 }, { 0.25, 0.5, 0.75 } }), output);
            Assert.EndsWith("选主元消去法的应用——求矩阵的逆。", output);
        }

        [Fact]
        public void DeterminantCommand()
        {
            string output = Run("Determinant");
            Assert.Contains("行、列共交换 2 次", output);
            Assert.Contains("行列式的值为 4\r\n", output);
        }

        [Fact]
        public void TriangularDecompositionCommand()
        {
            string output = Run("TriangularDecomposition");
            // L holds the multipliers -1/2 and -2/3. U has the diagonal 2, 3/2, 4/3, whose product
            // is the determinant 4.
            Assert.Contains(NATextUtil.FormatArray(new double[,] { { 1, 0, 0 }, { -0.5, 1, 0 }, { 0, -2.0 / 3, 1 } }), output);
            Assert.Contains(NATextUtil.FormatArray(new double[,] { { 2, -1, 0 }, { 0, 1.5, -1 }, { 0, 0, 4.0 / 3 } }), output);
        }

        [Fact]
        public void MiMethodCommand()
        {
            // From u0 = (1,1,1) the iterates are A u0 = (1,0,1), then (2,-2,2), then ±(3,-4,3).
            // Scaled by the element of largest modulus, the third becomes (-0.75, 1, -0.75)
            // whichever sign the second had.
            string output = Run("MiMethod", "1 1 1");
            Assert.Equal(2 + Math.Sqrt(2), After(output, "幂法求矩阵的主特征值是"), 4);
            Assert.Contains("第 3 个分量为\r\n" + NATextUtil.FormatVector(new[] { -0.75, 1, -0.75 }), output);
        }

        [Fact]
        public void CircleMoveCommand()
        {
            // B = A - I has the eigenvalues 1+√2, 1 and 1-√2. Its first two iterates give the
            // same m = -1 by chance, which must not pass for convergence.
            string output = Run("CircleMove", "1", "1 1 1");
            // The answer "1" is the shift. The original eigenvalue is the shifted one plus 1.
            Assert.Equal(1 + Math.Sqrt(2), After(output, "新矩阵的主特征值是"), 4);
            Assert.Equal(2 + Math.Sqrt(2), After(output, "原点平移法求输入矩阵的主特征值是"), 4);
        }

        [Fact]
        public void FanMiMethodCommand()
        {
            // The first step solves A v = (1,1,1), giving v = (1.5, 2, 1.5). Its largest element,
            // 2, yields the normalised (0.75, 1, 0.75) and the estimate 1/2 = 0.5, which then
            // converges to 2-√2.
            string output = Run("FanMiMethod", "1 1 1");
            Assert.Equal(2 - Math.Sqrt(2), After(output, "按模最小的特征值是"), 4);
            Assert.Contains("第 1 次归一化向量是    " + NATextUtil.FormatVector(new[] { 0.75, 1, 0.75 })
                + "\r\n    近似特征值  0.5\r\n    本次未归一化向量是    " + NATextUtil.FormatVector(new[] { 1.5, 2, 1.5 }), output);
        }

        [Fact]
        public void ClassicalJacobiCommand()
        {
            // Step 0 prints A unchanged. Its largest off-diagonal modulus, 1, occurs at (1,2) and
            // at (2,3), and the 1-based pair p=1 q=2 is the one chosen.
            string output = Run("ClassicalJacobi");
            Assert.Contains("第 0 次正交相似变换的矩阵A1为\r\n" + NATextUtil.FormatArray(new double[,] { { 2, -1, 0 }, { -1, 2, -1 }, { 0, -1, 2 } })
                + "\r\n\r\n主元行p、列q下标为： p=1 q=2", output);
            string diagonal = output.Substring(output.IndexOf("即为所求的特征值"));
            foreach (double eigen in new[] { 2 + Math.Sqrt(2), 2, 2 - Math.Sqrt(2) })
                Assert.Contains(" " + NAUtil.FractionDigit(eigen), diagonal);
        }

        [Fact]
        public void SingularMatrixGivesAMessage()
        {
            // The leading minors are 1 and 1*5-2*4 = -3. The inverse and inverse power refuse the
            // matrix, but the LU factors still exist. For [[0,1],[1,0]] the first minor is zero.
            const string singular = "1 2 3\n4 5 6\n7 8 9";
            Assert.Equal("矩阵奇异（行列式为零），不能求逆矩阵。", TestUtil.Command("Inverse", singular));
            Assert.Equal("矩阵奇异，有零特征值，不能用反幂法。", TestUtil.Command("FanMiMethod", singular, "1 1 1"));
            // The LU factors of a singular matrix exist when its leading minors up to n-1 do not vanish.
            Assert.Contains("三角分解后的上三角矩阵U(n,n)为", TestUtil.Command("TriangularDecomposition", singular));
            Assert.Equal("第 1 阶顺序主子式为零，矩阵不能进行LU三角分解。", TestUtil.Command("TriangularDecomposition", "0 1\n1 0"));
        }

        [Fact]
        public void DeterminantSignFollowsTheInterchanges()
        {
            // Expected values: one interchange gives -1. The second matrix is 2+4-9 = -3. The
            // third needs one row swap to reach the diagonal 1, 3, 5, so its value is -15. The
            // last is singular.
            var cases = new[]
            {
                Tuple.Create(new double[,] { { 0, 1 }, { 1, 0 } }, -1.0),
                Tuple.Create(new double[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 10 } }, -3.0),
                Tuple.Create(new double[,] { { 1, 0, 0 }, { 0, 0, 5 }, { 0, 3, 0 } }, -15.0),
                Tuple.Create(new double[,] { { 1, 2, 3 }, { 4, 5, 6 }, { 7, 8, 9 } }, 0.0),
            };
            foreach (var c in cases)
            {
                double[,] T = null;
                int N = 0;
                double det = 0;
                Matrix.Determinant(c.Item1, ref T, ref N, ref det);
                Assert.Equal(c.Item2, det, 12);
            }
        }

        [Fact]
        public void StartVectorRules()
        {
            // A start containing a zero element gets the message and is replaced by all ones.
            string output = Run("MiMethod", "0 1 1");
            Assert.Contains("矩阵初始向量值不能是零,系统采用默认值1\r\n" + NATextUtil.FormatVector(new double[] { 1, 1, 1 }), output);
            // Two values do not match order 3.
            Assert.Equal("所给出的矩阵非零初始向量u0(1 to 3)的初始值个数与矩阵的阶数不一致。", Run("FanMiMethod", "1 1"));
            // A nilpotent matrix sends the iterate to zero; a rotation has no dominant real eigenvalue.
            Assert.Equal("迭代向量为零向量，不能继续迭代，请另选初始向量u0。", TestUtil.Command("MiMethod", "0 1\n0 0", "1 1"));
            Assert.Equal("迭代 1000 次后仍未达到精度要求，迭代不收敛。", TestUtil.Command("MiMethod", "0 -1\n1 0", "1 1"));
        }

        [Fact]
        public void JacobiRotationsAreOrthogonalAndDiagonalise()
        {
            // The coefficient part of the linear-system example, diagonalised with tolerance 1e-9.
            // More than four rotations are needed. FIM is the product of the rotations, and FIMA
            // is the final near-diagonal matrix.
            double[,] A = { { 10, -1, 2, 0 }, { -1, 11, -1, 3 }, { 2, -1, 10, -1 }, { 0, 3, -1, 8 } };
            List<double[,]> values = null, RS = null;
            List<int> IPS = null, IQS = null;
            List<double> IPV = null, IQV = null;
            double[,] FIMA = null, FIM = null;
            Matrix.ClassicalJacobi(A, 1e-9, ref values, ref IPS, ref IQS, ref IPV, ref IQV, ref RS, ref FIMA, ref FIM);
            Assert.True(RS.Count > 4);
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    // R1*...*Rn times its transpose is the identity, and it turns FIMA back into A.
                    Assert.Equal(i == j ? 1 : 0, Enumerable.Range(0, 4).Sum(k => FIM[i, k] * FIM[j, k]), 10);
                    Assert.Equal(A[i, j], Enumerable.Range(0, 4).Sum(k => FIM[i, k] * FIMA[k, k] * FIM[j, k]), 7);
                    if (i != j)
                        Assert.True(Math.Abs(FIMA[i, j]) < 1e-9);
                }
            // An orthogonal similarity keeps the trace, 10+11+10+8 = 39.
            Assert.Equal(Enumerable.Range(0, 4).Sum(i => A[i, i]), Enumerable.Range(0, 4).Sum(i => FIMA[i, i]), 9);
        }
    }
}

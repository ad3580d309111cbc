/*
 * Checks the shared helpers: matrix and vector tests run through TestUtil.Command,
 * NAUtil.MatrixModel is called directly, the FrmFun bitmap is probed pixel by pixel, the
 * NATextUtil readers are tested on messy input, and the OperandMethod expression evaluator is
 * tested for precedence, signs, functions and its error messages. Numbers in the expected strings
 * are worked out by hand from the small inputs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Main;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class CommonTests
    {
        [Fact]
        public void PositiveDefiniteListsEveryMinorAndTheVerdict()
        {
            // The leading minors of this tridiagonal matrix are 2, 3 and 4, all positive; only the
            // values of the second and third are checked.
            string result = TestUtil.Command("PositiveDefinite", "2 -1 0\n-1 2 -1\n0 -1 2");
            Assert.Contains("第 1 阶顺序主子式为", result);
            Assert.Contains("其值为 3", result);
            Assert.Contains("第 3 阶顺序主子式为", result);
            Assert.Contains("其值为 4", result);
            Assert.Contains("该矩阵是正定矩阵", result);

            // det [[1,2],[2,1]] = 1 - 4 = -3, so the second minor fails and the verdict changes.
            result = TestUtil.Command("PositiveDefinite", "1 2\n2 1");
            Assert.Contains("第 2 阶顺序主子式为", result);
            Assert.Contains("其值为 -3", result);
            Assert.Contains("该矩阵非正定矩阵", result);
        }

        [Fact]
        public void VectorModelGivesTheThreeNorms()
        {
            // For (3, -4, 0): |3| + |-4| = 7, sqrt(9 + 16) = 5, and the largest magnitude is 4.
            string result = TestUtil.Command("VectorModel", "3 -4 0");
            Assert.Contains("向量的1范数为 7", result);
            Assert.Contains("向量的2范数为 5", result);
            Assert.Contains("向量的无穷范数为 4", result);
        }

        [Fact]
        public void MatrixModelGivesTheFourNorms()
        {
            double S1 = 0, S2 = 0, SE = 0, SI = 0;
            // A'A = [[10,14],[14,20]] has the eigenvalues 15 ± sqrt(221).
            NAUtil.MatrixModel(new double[,] { { 1, 2 }, { 3, 4 } }, ref S1, ref S2, ref SE, ref SI);
            // The 1-norm is the largest column sum, 2 + 4 = 6; the infinity norm is the largest
            // row sum, 3 + 4 = 7; the Frobenius norm is sqrt(1 + 4 + 9 + 16) = sqrt(30).
            Assert.Equal(6, S1);
            Assert.Equal(Math.Sqrt(15 + Math.Sqrt(221)), S2, 10);
            Assert.Equal(Math.Sqrt(30), SE, 12);
            Assert.Equal(7, SI);

            // Here the all-ones vector is an eigenvector of A'A for the smaller eigenvalue.
            NAUtil.MatrixModel(new double[,] { { 3, -1 }, { -1, 3 } }, ref S1, ref S2, ref SE, ref SI);
            // A'A = [[10,-6],[-6,10]] has eigenvalues 16 and 4, so the 2-norm is sqrt(16) = 4; a
            // value taken along the all-ones direction would give sqrt(4) = 2.
            Assert.Equal(4, S2, 10);

            string result = TestUtil.Command("MatrixModel", "1 2\n3 4");
            Assert.Contains("矩阵的1范数为 6", result);
            Assert.Contains("矩阵的无穷范数为 7", result);
        }

        [Fact]
        public void StrictlyDiagonallyDominantListsFailingRows()
        {
            // Each diagonal entry beats the rest of its row: 4 > 2, 5 > 3 and 3 > 1.
            Assert.Contains("因此该矩阵是严格对角占优矩阵", TestUtil.Command("StrictlyDiagonallyDominantMatrix", "4 1 1\n1 5 2\n0 1 3"));

            // Row 2 has 2 against 1 + 1 = 2; equality is not strict, so only that row is reported.
            string result = TestUtil.Command("StrictlyDiagonallyDominantMatrix", "4 1 1\n1 2 1\n0 1 3");
            Assert.Contains("该矩阵不是严格对角占优矩阵", result);
            Assert.Contains("第 2 行对角元素", result);
            Assert.DoesNotContain("第 1 行对角元素", result);
            Assert.DoesNotContain("第 3 行对角元素", result);
        }

        [Fact]
        public void FrmFunDrawsAParabola()
        {
            using (var frm = new FrmFun(new List<FunValueList> { new FunValueList(-1, 2, "x^2") }))
            {
                var bitmap = (Bitmap)TestUtil.Field<PictureBox>(frm, "pictureBox1").Image;
                Assert.Equal(700, bitmap.Width);
                // x in [-2.2, 2.2] and y in [-4.4, 4.4] fill 700 pixels each.
                Func<double, float> px = x => (float)((x + 2.2) / 4.4 * 700);
                Func<double, float> py = y => (float)((4.4 - y) / 8.8 * 700);
                Assert.True(IsCurve(bitmap, px(-1), py(1)));
                Assert.True(IsCurve(bitmap, px(1), py(1)));
                Assert.True(IsCurve(bitmap, px(2), py(4)));
                Assert.False(IsCurve(bitmap, px(1), py(3)));
                // (-2, 4) lies on y = x^2 but to the left of -1, the first value given to
                // FunValueList, so nothing may be drawn there; (1, 3) is simply off the curve.
                Assert.False(IsCurve(bitmap, px(-2), py(4)));
            }
        }

        static bool IsCurve(Bitmap bitmap, float x, float y)
        {
            // Searches a 5 by 5 square around the truncated pixel so that line width and rounding
            // cannot miss the curve; the colour must equal red exactly.
            for (int i = (int)x - 2; i <= (int)x + 2; i++)
                for (int j = (int)y - 2; j <= (int)y + 2; j++)
                    if (bitmap.GetPixel(i, j).ToArgb() == Color.Red.ToArgb())
                        return true;
            return false;
        }

        [Fact]
        public void InputTextReadsFractionsAndAllSeparators()
        {
            // The full-width comma, the tab, the ASCII comma and runs of spaces all separate
            // numbers; the blank line is dropped, and 1/3 and 1/4 are read as fractions.
            double[,] A = NATextUtil.ReadDataAA("1/3，-2\t0.5\r\n\r\n  4, 5  1/4 \n");
            Assert.Equal(new double[,] { { 1.0 / 3, -2, 0.5 }, { 4, 5, 0.25 } }, A);
            Assert.Equal(new double[] { 0, 1.5, -2 }, NATextUtil.TxtA(NATextUtil.VectorToText(new double[] { 0, 1.5, -2 })));
            // Surrounding spaces are removed, and the full-width comma becomes an ASCII comma with
            // no spaces beside it.
            Assert.Equal("1,0", NATextUtil.FormatText(" 1 ， 0 "));

            double[] X = null, Y = null;
            NATextUtil.FunTable("0 1 2\n1 2", ref X, ref Y);
            Assert.Equal(3, X.Length);
            Assert.Equal(2, Y.Length);
        }

        [Fact]
        public void MalformedInputGivesItsMessageInTheOutput()
        {
            Assert.Contains("每行应有 3 个数，而第 2 行有 2 个数", TestUtil.Command("Gauss", "1 2 3\n4 5"));
            Assert.Contains("第 1 行第 2 个数有误：“a”不是有效的数值", TestUtil.Command("Gauss", "1 a 3\n4 5 6"));
            Assert.Contains("分母为零", TestUtil.Command("VectorModel", "1 2/0"));
            Assert.Contains("函数表应为两行", TestUtil.Command("LinerInsert", "0 1"));
        }

        [Fact]
        public void OperandFollowsPrecedenceSignsAndFunctions()
        {
            Assert.Equal(14, OperandMethod.Operand("2+3*4", 0));
            Assert.Equal(20, OperandMethod.Operand("(2+3)*4", 0));
            // Powers group from the right: 2^(3^2) = 2^9 = 512, not 8^2 = 64.
            Assert.Equal(512, OperandMethod.Operand("2^3^2", 0));
            // Unary minus binds more loosely than ^, so -(3^2) = -9. A sign after ^, * or -
            // belongs to the following number, giving 2^-1 = 0.5, 2*-3 = -6 and 3--1 = 4.
            Assert.Equal(-9, OperandMethod.Operand("-x^2", 3));
            Assert.Equal(0.5, OperandMethod.Operand("2^-1", 0));
            Assert.Equal(-6, OperandMethod.Operand("2*-3", 0));
            Assert.Equal(4, OperandMethod.Operand("x--1", 3));
            Assert.Equal(2, OperandMethod.Operand("x+-1", 3));
            // E-05 is part of the literal rather than a subtraction: 3 + 0.00001.
            Assert.Equal(3.00001, OperandMethod.Operand("x+1E-05", 3), 12);
            Assert.Equal(1, OperandMethod.Operand("sin(pi/2)+ln(e)-lg(10)+sqrt(abs(-1))*exp(0)-cos(0)+tan(0)", 0), 12);
            Assert.Equal(Math.PI / 2, OperandMethod.Operand("asin(1)+acos(1)+atan(0)", 0), 12);
            // The coordinate mapping UCFun and FrmFun build, after their sign folding.
            Assert.Equal(0, OperandMethod.Operand("-1.5*(x-3.3)+0.5*(x+3.3)", 3.3 * 2), 12);
            Assert.Equal(5, OperandMethod.Operand("x*y-1", 2, 3));

            // An unknown function, an unclosed bracket and an unbound variable each throw a plain
            // Exception carrying its own message.
            Assert.Contains("无法识别函数“foo”", Assert.Throws<Exception>(() => OperandMethod.Operand("foo(x)", 1)).Message);
            Assert.Contains("缺少“)”", Assert.Throws<Exception>(() => OperandMethod.Operand("(x+1", 1)).Message);
            Assert.Contains("无法识别“y”", Assert.Throws<Exception>(() => OperandMethod.Operand("x+y", 1)).Message);
        }
    }
}

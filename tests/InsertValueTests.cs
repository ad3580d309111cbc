/*
 * Checks the interpolation and fitting routines in two ways. TestUtil.Command runs each method on
 * the y = x^2 + 1 table and must print its formula and F at the requested point. The InsertValue
 * methods are also called directly and their formula strings evaluated with OperandMethod. Passes,
 * Covers, D1 and D2 turn those strings into checks on nodes, joins between pieces and derivatives,
 * so every check depends on Operand reading the generated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Core.Subject;
using SelreVik.NA.Main;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class InsertValueTests
    {
        // y = x^2 + 1 at x = 0 1 2 3
        const string Square = "0 1 2 3\n1 2 5 10";

        /// <summary>
        /// answers carries the further inputs, and the last is always 1.5, where x^2 + 1 = 3.25.
        /// For the splines the first is the end pair: y' = 2x at 0 and 3 gives "0 6", y'' = 2 gives
        /// "2 2". For MinRideCurve it is the degree. The Hermite third row is y' at each node.
        /// </summary>
        [Theory]
        [InlineData("LinerInsert", Square, "F(x)=-(x-1)+2*x", "F(0.5)=1.5", new[] { "0.5" })]
        [InlineData("ParabolaInsert", Square, "F(x)=0.5*(x-1)*(x-2)-2*x*(x-2)+2.5*x*(x-1)", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("SubsectionLInsert", Square, "区间[1,2]的线性插值函数  F(x)=-2*(x-2)+5*(x-1)", "F(1.5)=3.5", new[] { "1.5" })]
        [InlineData("SubsectionPInsert", Square, "区间[2,3]的抛物线插值函数", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("LagrangeInsert", Square, "得出 3 次拉格朗日插值多项式为", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("NewtonInsert", Square, "F(x)=1+x+x*(x-1)", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("NewtonINPre", Square, "F(x)=1+x+x*(x-1)", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("NewtonINPost", Square, "F(x)=10+5*(x-3)+(x-3)*(x-2)", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("Hermite", "0 1 2\n1 2 5\n0 2 4", "F(x)=1+x^2", "F(1.5)=3.25", new[] { "1.5" })]
        [InlineData("TBRORankOne", Square, "F(x)=2+2*(x-1)+(x-1)^2", "F(1.5)=3.25", new[] { "0 6", "1.5" })]
        [InlineData("TBRORankTwo", Square, "F(x)=5+4*(x-2)+(x-2)^2", "F(1.5)=3.25", new[] { "2 2", "1.5" })]
        [InlineData("TBRTRankOne", Square, "F(x)=1+x^2", "F(1.5)=3.25", new[] { "0 6", "1.5" })]
        [InlineData("TBRTRankTwo", Square, "[2,3]", "F(1.5)=3.25", new[] { "2 2", "1.5" })]
        [InlineData("MinRideCurve", Square, "F(x)=1+x^2", "F(1.5)=3.25", new[] { "2", "1.5" })]
        public void CommandPrintsTheFunctionAndItsValue(string method, string input, string function, string value, string[] answers)
        {
            string result = TestUtil.Command(method, input, answers);
            Assert.Contains(function, result);
            Assert.Contains(value, result);
        }

        /// <summary>
        /// Only nodes inside [lo, hi] are checked, so each piece is held to the nodes it spans;
        /// values must agree to 9 places.
        /// </summary>
        static void Passes(string f, double[] X, double[] Y, double lo, double hi)
        {
            for (int i = 0; i < X.Length; i++)
                if (X[i] >= lo && X[i] <= hi)
                    Assert.Equal(Y[i], OperandMethod.Operand(f, X[i]), 9);
        }

        static double D1(string f, double x)
        {
            // A central difference has error of order h^2, so h = 1e-4 keeps that near 1e-8.
            const double h = 1e-4;
            return (OperandMethod.Operand(f, x + h) - OperandMethod.Operand(f, x - h)) / (2 * h);
        }

        static double D2(string f, double x)
        {
            // Dividing by h^2 magnifies rounding, so h is larger here than in D1.
            const double h = 1e-3;
            return (OperandMethod.Operand(f, x + h) - 2 * OperandMethod.Operand(f, x) + OperandMethod.Operand(f, x - h)) / (h * h);
        }

        /// <summary>
        /// The pieces follow one another from the first node to the last and each passes through the nodes it spans.
        /// </summary>
        static void Covers(List<SubsectionFun> items, double[] X, double[] Y)
        {
            Assert.Equal(X[0], items[0].x0);
            Assert.Equal(X[X.Length - 1], items[items.Count - 1].x1);
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0)
                    Assert.Equal(items[i - 1].x1, items[i].x0);
                Passes(items[i].FunX, X, Y, items[i].x0, items[i].x1);
            }
        }

        [Fact]
        public void EveryInterpolantPassesThroughItsNodes()
        {
            double[] X = { -1, 0.5, 2, 4, 5 };
            double[] Y = { 3, -1, 2, 0, 1.5 };
            double[,] T = null, B = null;
            double[] S = null;
            // The linear and parabola interpolants use the first two and three nodes; the others
            // use all five.
            Passes(InsertValue.LinerInsert(X[0], X[1], Y[0], Y[1]), X, Y, X[0], X[1]);
            Passes(InsertValue.ParabolaInsert(X[0], X[1], X[2], Y[0], Y[1], Y[2]), X, Y, X[0], X[2]);
            Passes(InsertValue.LagrangeInsert(X, Y), X, Y, X[0], X[4]);
            Passes(InsertValue.NewtonInsert(X, Y, ref T), X, Y, X[0], X[4]);
            // With as many coefficients as points the least-squares curve interpolates.
            Passes(InsertValue.MinRideCurve(X, Y, 4, ref B, ref S), X, Y, X[0], X[4]);

            // Five nodes give four intervals, with one linear piece for each.
            Assert.Equal(4, InsertValue.SubsectionLInsert(X, Y).Count);
            Covers(InsertValue.SubsectionLInsert(X, Y), X, Y);
            // An even count of intervals gives pieces two intervals wide; an odd count ends
            // with one interval taken from the last three nodes.
            Assert.Equal(2, InsertValue.SubsectionPInsert(X, Y).Count);
            Covers(InsertValue.SubsectionPInsert(X, Y), X, Y);
            double[] X4 = X.Take(4).ToArray(), Y4 = Y.Take(4).ToArray();
            // Four nodes give three intervals: [-1, 2] from nodes 0 to 2, and [2, 4] built from
            // 0.5, 2 and 4, which the next check confirms by testing all three nodes.
            List<SubsectionFun> items = InsertValue.SubsectionPInsert(X4, Y4);
            Assert.Equal(2, items.Count);
            Covers(items, X4, Y4);
            Passes(items[1].FunX, X4, Y4, X4[1], X4[3]);

            double[] DY = { 0, 2, -1, 0.5, 3 };
            string h = InsertValue.Hermite(X, Y, DY);
            Passes(h, X, Y, X[0], X[4]);
            // Hermite must also match the given slopes, to 4 places of the numeric derivative.
            for (int i = 0; i < X.Length; i++)
                Assert.Equal(DY[i], D1(h, X[i]), 4);

            // Steps of 0.1 are not exact in binary; they still count as equal.
            double[] E = { 0.1, 0.2, 0.3, 0.4 };
            Passes(InsertValue.NewtonINPre(E, Y4, ref T), E, Y4, E[0], E[3]);
            Passes(InsertValue.NewtonINPost(E, Y4, ref T), E, Y4, E[0], E[3]);
        }

        [Fact]
        public void SplinePiecesJoinSmoothlyMeetTheEndsAndBothFormsAgree()
        {
            double[] X = { -1, 0.5, 2, 4 };
            double[] Y = { 3, -1, 2, 0 };
            double l = 1, r = -2;
            var splines = new[]
            {
                InsertValue.TBRORankOne(X, Y, l, r), InsertValue.TBRTRankOne(X, Y, l, r),
                InsertValue.TBRORankTwo(X, Y, l, r), InsertValue.TBRTRankTwo(X, Y, l, r),
            };
            // Entries 0 and 1 take l and r as end slopes, and entries 2 and 3 take them as end
            // second derivatives; s ^ 1 pairs each with the other construction under the same end
            // condition.
            for (int s = 0; s < 4; s++)
            {
                List<SubsectionFun> items = splines[s];
                Assert.Equal(3, items.Count);
                Covers(items, X, Y);
                // At the inner nodes X[1] and X[2], the left and right pieces must agree in slope
                // and curvature to 5 places.
                for (int i = 1; i < 3; i++)
                {
                    Assert.Equal(D1(items[i - 1].FunX, X[i]), D1(items[i].FunX, X[i]), 5);
                    Assert.Equal(D2(items[i - 1].FunX, X[i]), D2(items[i].FunX, X[i]), 5);
                }
                Func<string, double, double> d = s < 2 ? (Func<string, double, double>)D1 : D2;
                Assert.Equal(l, d(items[0].FunX, X[0]), 5);
                Assert.Equal(r, d(items[2].FunX, X[3]), 5);
                // The form from first derivatives and the one from second derivatives give the same spline.
                List<SubsectionFun> other = splines[s ^ 1];
                // Samples each piece in steps of 0.25 from its start, e.g. [-1, 0.5] at -1, -0.75,
                // …, 0.5.
                for (int i = 0; i < 3; i++)
                    for (double x = X[i]; x <= X[i + 1]; x += 0.25)
                        Assert.Equal(OperandMethod.Operand(other[i].FunX, x), OperandMethod.Operand(items[i].FunX, x), 9);
            }
        }

        [Fact]
        public void NewtonTablesKeepTheirLayout()
        {
            double[,] T = null;
            // Divided differences of x^2+1 at 0 1 3: row i ends with the differences ending at x(i).
            InsertValue.NewtonInsert(new double[] { 0, 1, 3 }, new double[] { 1, 2, 10 }, ref T);
            // First differences are (2-1)/1 = 1 and (10-2)/2 = 4, and the second is (4-1)/3 = 1;
            // each row holds x, y, then the differences ending there, padded with zeros.
            Assert.Equal(new double[,] { { 0, 1, 0, 0 }, { 1, 2, 1, 0 }, { 3, 10, 4, 1 } }, T);

            // Forward and backward differences share one layout: the diagonal is Δ^k y(0), the last row ▽^k y(n).
            var D = new double[,] { { 0, 1, 0, 0, 0 }, { 1, 2, 1, 0, 0 }, { 2, 5, 3, 2, 0 }, { 3, 10, 5, 2, 0 } };
            double[] X = { 0, 1, 2, 3 }, Y = { 1, 2, 5, 10 };
            // 1 + 1*x + 2/2!*x(x-1) + 0: coefficients of 1 and the zero cubic term are not
            // written.
            Assert.Equal("1+x+x*(x-1)", InsertValue.NewtonINPre(X, Y, ref T));
            Assert.Equal(D, T);
            // Backward from x = 3: 10 + 5(x-3) + 2/2!*(x-3)(x-2).
            Assert.Equal("10+5*(x-3)+(x-3)*(x-2)", InsertValue.NewtonINPost(X, Y, ref T));
            Assert.Equal(D, T);
            // With h = 2 the k-th difference is divided by k!h^k; a zero term is left out and a
            // node below 0 reads as (x+a).
            Assert.Equal("(x+1)+0.5*(x+1)*(x-1)", InsertValue.NewtonINPre(new double[] { -1, 1, 3 }, new double[] { 0, 2, 8 }, ref T));
        }

        [Fact]
        public void UnequalStepsAndBadDegreesGiveTheirMessages()
        {
            const string uneven = "0 1 3\n1 2 10";
            // Nodes 0 1 3 have steps 1 and 2, so both equal-step formulas refuse them.
            Assert.Equal("牛顿前插公式要求插值节点等距，所给的 x 值不是等距节点，请重新输入。", TestUtil.Command("NewtonINPre", uneven));
            Assert.Equal("牛顿后插公式要求插值节点等距，所给的 x 值不是等距节点，请重新输入。", TestUtil.Command("NewtonINPost", uneven));

            // With four points, degree 0 and degree 4 are both refused; degree 4 would need five
            // coefficients.
            Assert.Equal("数据缺少或拟合曲线次数太高。请修正拟合函数表。", TestUtil.Command("MinRideCurve", Square, "0"));
            Assert.Equal("数据缺少或拟合曲线次数太高。请修正拟合函数表。", TestUtil.Command("MinRideCurve", Square, "4"));
        }

        [Fact]
        public void LeastSquaresLineSolvesItsNormalEquations()
        {
            double[,] B = null;
            double[] S = null;
            string f = InsertValue.MinRideCurve(new double[] { 0, 1, 2, 3 }, new double[] { 0, 1, 1, 3 }, 1, ref B, ref S);
            // B is [[n, Σx], [Σx, Σx^2]] = [[4, 6], [6, 14]] and S is [Σy, Σxy] = [5, 0+1+2+9] =
            // [5, 12].
            Assert.Equal(new double[,] { { 4, 6 }, { 6, 14 } }, B);
            Assert.Equal(new double[] { 5, 12 }, S);
            // 4a + 6b = 5 and 6a + 14b = 12 give a = -0.1, b = 0.9.
            Assert.Equal(-0.1, OperandMethod.Operand(f, 0), 12);
            // -0.1 + 0.9*1 = 0.8.
            Assert.Equal(0.8, OperandMethod.Operand(f, 1), 12);
        }
    }
}

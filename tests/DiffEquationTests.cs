/*
 * Solves one initial-value problem with the Euler, improved Euler, Runge-Kutta and Adams forms,
 * using n = 10 steps of h = 0.1, and compares y at x = 1 with sqrt(3). Each form goes through
 * CalculusFormTests.Click with the same box names; choice -1 leaves comboBox1 untouched.
 */
using System;
using System.Windows.Forms;
using SelreVik.NA.Main.UsualDiffEquation;
using Xunit;

namespace NumericalAnalysis.Tests
{
    /// <summary>
    /// y' = y - 2x/y, y(0) = 1 on [0, 1]; the exact y(1) is sqrt(3) = 1.7320508.
    /// </summary>
    public class DiffEquationTests
    {
        static string Solve(Form frm, int choice, string end, string n)
        {
            return CalculusFormTests.Click(frm, choice, "txtFun", "y-2*x/y", "txtX0", "0", "txtY0", "1", "txtEnd", end, "txtN", n);
        }

        [Fact]
        public void EulerAndImprovedEuler()
        {
            using (var frm = new UsDi_Euler())
            {
                // Euler lands at 1.784771 and improved Euler at 1.737867, about 0.053 and 0.006
                // above sqrt(3).
                Assert.Contains("x10 = 1    y10 = 1.784771", Solve(frm, 0, "1", "10"));
                string result = Solve(frm, 1, "1", "10");
                Assert.Contains("x10 = 1    y10 = 1.737867", result);
            }
        }

        [Fact]
        public void RungeKutta()
        {
            using (var frm = new UsDi_RungeKutta())
                Assert.Contains("y10 = 1.732056", Solve(frm, -1, "1", "10"));
        }

        [Fact]
        public void AdamsPredictorCorrector()
        {
            string[] rk;
            using (var frm = new UsDi_RungeKutta())
                rk = Solve(frm, -1, "1", "10").Split(new[] { "\r\n" }, StringSplitOptions.None);
            using (var frm = new UsDi_Adams())
            {
                string result = Solve(frm, -1, "1", "10");
                // The first three steps are Runge-Kutta's, the rest Adams' (RK ends at 1.732056).
                Assert.Contains(rk[4], result);
                // Index 4 of the split Runge-Kutta output is the x3 line; finding it in the Adams
                // output shows that the starting values come from Runge-Kutta.
                Assert.StartsWith("x3 = 0.3    y3 = 1.2649", rk[4]);
                Assert.Contains("y10 = 1.732051", result);
            }
        }

        [Fact]
        public void EndNotAboveX0OrTooFewStepsGiveAMessage()
        {
            using (var euler = new UsDi_Euler())
            using (var adams = new UsDi_Adams())
            {
                Assert.Equal("终点x应大于x0。", Solve(euler, 0, "0", "10"));
                Assert.Equal("终点x应大于x0。", Solve(adams, -1, "-1", "10"));
                // n = 3 falls below the required 4 steps.
                Assert.Equal("步数n应为不小于4的整数。", Solve(adams, -1, "1", "3"));
            }
        }
    }
}

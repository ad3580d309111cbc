/*
 * Helpers shared by the solver forms for y' = f(x, y). ReadInput validates the text fields and
 * builds the uniform grid, RungeKuttaStep advances one step, and ResultText formats the filled
 * arrays. ReadInput sets only y[0], so each caller must fill y[1..n] itself between ReadInput and
 * ResultText.
 */
using System;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;

namespace SelreVik.NA.Main.UsualDiffEquation
{
    /// <summary>
    /// 常微分方程初值问题 y' = f(x, y)，y(x0) = y0 各解法共用的读入、龙格-库塔步与结果列表
    /// </summary>
    internal static class DiffEquationUtil
    {
        /// <summary>
        /// 读入 x0、y0、终点x 与步数 n，给出节点 x_i = x0 + i*h（h = (终点x - x0)/n）和只填了 y_0 的 y；
        /// 终点x不大于 x0、n 不是整数或小于 minSteps 时提示并返回 false
        /// </summary>
        public static bool ReadInput(string x0Text, string y0Text, string endText, string nText, int minSteps, out double[] x, out double[] y)
        {
            // Both outputs stay null whenever false is returned, so callers must return at once.
            x = null;
            y = null;
            double x0 = NAUtil.ValReadFraction(x0Text);
            double y0 = NAUtil.ValReadFraction(y0Text);
            double end = NAUtil.ValReadFraction(endText);
            if (end <= x0)
            {
                MessageBox.Show("终点x应大于x0。");
                return false;
            }
            int n;
            if (!int.TryParse(nText.Trim(), out n) || n < minSteps)
            {
                MessageBox.Show("步数n应为不小于" + minSteps + "的整数。");
                return false;
            }
            // For x0 = 0, end = 1 and n = 4, h = 0.25 and x = 0, 0.25, 0.5, 0.75, 1, so the arrays
            // hold n + 1 nodes.
            double h = (end - x0) / n;
            x = new double[n + 1];
            y = new double[n + 1];
            for (int i = 0; i <= n; i++)
            {
                // Each node is computed from x0 rather than by adding h repeatedly, so rounding
                // error does not build up along the grid.
                x[i] = x0 + i * h;
            }
            y[0] = y0;
            return true;
        }

        /// <summary>
        /// 经典四阶龙格-库塔公式：从 (x, y) 前进一步 h，返回 x + h 处的 y
        /// </summary>
        public static double RungeKuttaStep(string fun, double x, double y, double h)
        {
            double k1 = OperandMethod.Operand(fun, x, y);
            // k2 and k3 both sample the slope at the midpoint, each one using the previous stage's
            // estimate; k4 samples the slope at the far end.
            double k2 = OperandMethod.Operand(fun, x + h / 2, y + h / 2 * k1);
            double k3 = OperandMethod.Operand(fun, x + h / 2, y + h / 2 * k2);
            double k4 = OperandMethod.Operand(fun, x + h, y + h * k3);
            return y + h / 6 * (k1 + 2 * k2 + 2 * k3 + k4);
        }

        /// <summary>
        /// 逐行列出 x_i 与 y_i，最后注明所用的方法
        /// </summary>
        public static string ResultText(double[] x, double[] y, string method)
        {
            string result = "初值问题的数值解为";
            for (int i = 0; i < x.Length; i++)
            {
                result += "\r\nx" + i + " = " + NAUtil.FractionDigit(x[i]) + "    y" + i + " = " + NAUtil.FractionDigit(y[i]);
            }
            result += "\r\n\r\n" + method + "解常微分方程初值问题。";
            return result;
        }
    }
}

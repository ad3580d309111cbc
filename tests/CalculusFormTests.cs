/*
 * Drives the calculus forms as a user would. Each test fills text boxes by field name, picks a
 * method in comboBox1, invokes button1_Click, and reads the MessageBox texts or else textBox4.
 * Integrate puts the function and bounds in txtFun, textBox2 and textBox3, then adds any further
 * name/text pairs. Click is also used by the differential-equation tests. Expected values are
 * exact integrals or roots, compared as substrings or to a fixed number of places.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Config;
using SelreVik.NA.Main;
using SelreVik.NA.Main.ValueCalculus;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class CalculusFormTests
    {
        /// <summary>
        /// Fills the named text boxes (name, text pairs), picks item choice of comboBox1 (none when
        /// negative) and clicks button1. Returns the MessageBox texts if any showed, else the
        /// result box.
        /// </summary>
        internal static string Click(Form frm, int choice, params string[] boxes)
        {
            for (int i = 0; i < boxes.Length; i += 2)
                TestUtil.Field<TextBox>(frm, boxes[i]).Text = boxes[i + 1];
            if (choice >= 0)
                TestUtil.Field<ComboBox>(frm, "comboBox1").SelectedIndex = choice;
            // MessageBox texts take precedence over textBox4, so a run that both writes a result
            // and shows a message yields only the message; several messages are joined with
            // newlines.
            List<string> shown = TestUtil.Answer(() => TestUtil.Call(frm, "button1_Click", null, EventArgs.Empty));
            return shown.Count > 0 ? string.Join("\n", shown) : TestUtil.Field<TextBox>(frm, "textBox4").Text;
        }

        static string Integrate(Form frm, string fun, string a, string b, int choice, params string[] more)
        {
            var boxes = new List<string> { "txtFun", fun, "textBox2", a, "textBox3", b };
            boxes.AddRange(more);
            return Click(frm, choice, boxes.ToArray());
        }

        [Fact]
        public void NewtonCotesIntegratesXSquared()
        {
            using (var frm = new NewtonCotes())
            {
                // Every row of weights from n = 2 to 8 is exact for x^2.
                for (int choice = 1; choice < 8; choice++)
                {
                    string result = Integrate(frm, "x^2", "0", "3", choice);
                    // The value is the last space-separated token of the result; x^2 on [0, 3]
                    // gives 27/3 = 9, checked to 9 places for each choice.
                    Assert.Equal(9, double.Parse(result.Substring(result.LastIndexOf(' ') + 1)), 9);
                }
                // The curve is a line through the samples: no bar from the axis up to it.
                Bitmap bmp = PlotTests.Plot(TestUtil.Field<SelreVik.NA.Main.UC.UCFun>(frm, "ucFun1"));
                // At x = 2 the curve x^2 is at 4, so the curve colour is expected at height 4 and
                // not at height 2 beneath it; 3.3 and 9.9 are 1.1 times the largest x and y.
                Assert.True(PlotTests.ColourAt(bmp, 2, 4, 3.3, 9.9, ConfigValue.ColorCurve));
                Assert.False(PlotTests.ColourAt(bmp, 2, 2, 3.3, 9.9, ConfigValue.ColorCurve));
            }
        }

        [Fact]
        public void FrmUltraFindsTheRootByBisectionAndNewton()
        {
            using (var frm = new FrmUltra())
            {
                foreach (int method in new[] { 0, 1 })
                {
                    string result = Integrate(frm, "x^3-x-1", "1", "2", method);
                    // x^3 - x - 1 is -1 at 1 and 5 at 2, and its root is 1.32472; both methods
                    // must print it on its own indented line together with an iteration count.
                    Assert.Contains("\r\n    1.3247", result);
                    Assert.Contains("迭代次数：", result);
                }
            }
        }

        [Fact]
        public void CompFormualGivesTrapezoidAndSimpson()
        {
            using (var frm = new CompFormual())
            {
                // 1/(1+x^2) on [0, 1] integrates to pi/4 = 0.785398; the trapezoid rule with n = 8
                // gives only 0.78474, while Simpson's rule matches to six places.
                Assert.Contains("0.78474", Integrate(frm, "1/(1+x^2)", "0", "1", 0, "textBox5", "8"));
                Assert.Contains("0.785398", Integrate(frm, "1/(1+x^2)", "0", "1", 1, "textBox5", "8"));
            }
        }

        [Fact]
        public void GauseIntegralWithThreeNodes()
        {
            using (var frm = new GauseIntegral())
                Assert.Contains("1.71828", Integrate(frm, "exp(x)", "0", "1", 2));
        }

        [Fact]
        public void BadBoundsAndInputsEndWithAMessage()
        {
            using (var ultra = new FrmUltra())
            using (var comp = new CompFormual())
            using (var gauss = new GauseIntegral())
            {
                // A lower bound above the upper one (2 > 1) is refused with the same message by
                // all three forms.
                Assert.Equal("上下界值输入有误。", Integrate(ultra, "x", "2", "1", 0));
                Assert.Equal("上下界值输入有误。", Integrate(comp, "x", "2", "1", 0, "textBox5", "4"));
                Assert.Equal("上下界值输入有误。", Integrate(gauss, "x", "2", "1", 0));
                // x^2 + 1 is 2 at both -1 and 1, so bisection has no sign change to start from.
                Assert.Contains("同号", Integrate(ultra, "x^2+1", "-1", "1", 0));
                // Newton on a function without a real root never settles.
                Assert.Contains("迭代1000次仍未达到迭代精度", Integrate(ultra, "x^2+1", "-1", "1", 1));
                // Composite Simpson works on pairs of intervals, so n = 7 is turned away while n =
                // 8 above is accepted.
                Assert.Equal("复化辛普森公式的等分数n应为偶数。", Integrate(comp, "x", "0", "1", 1, "textBox5", "7"));
            }
        }
    }
}

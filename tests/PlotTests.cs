/*
 * Drives the function-plotting forms through their click handlers, then inspects the bitmap in the
 * plot control's PictureBox. ColourAt maps a data point to pixels with the same half-range scaling
 * as the plot and searches a 7x7 window for a colour close to the expected one. Forms opened from
 * FrmNA menus are closed in finally blocks, so a failed assertion does not leave them open for
 * later tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelreVik.NA.Core.Config;
using SelreVik.NA.Main;
using SelreVik.NA.Main.Normal;
using SelreVik.NA.Main.UC;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class PlotTests
    {
        /// <summary>
        /// Takes the most recently opened form of type T, the one the handler has just shown.
        /// </summary>
        static T Open<T>(FrmNA frm, string handler) where T : Form
        {
            TestUtil.Call(frm, handler, null, EventArgs.Empty);
            return Application.OpenForms.OfType<T>().Last();
        }

        internal static Bitmap Plot(Control uc)
        {
            // Null until something has been drawn.
            return (Bitmap)TestUtil.Field<PictureBox>(uc, "pictureBox1").Image;
        }

        /// <summary>
        /// True when a pixel within 3 of the point (x, y) has colour c; hx and hy are the half-ranges
        /// of the axes (the largest bound plus 10%), mapped onto the bitmap as UCFun does.
        /// </summary>
        internal static bool ColourAt(Bitmap bmp, double x, double y, double hx, double hy, Color c)
        {
            // For example, on an 800-pixel-wide bitmap with x = π/2 and hx = 3.454, col = 400 +
            // 1.5708/3.454*400 ≈ 581. Rows are flipped because pixel rows grow downward.
            int col = (int)(bmp.Width / 2 + x / hx * bmp.Width / 2);
            int row = (int)(bmp.Height / 2 - y / hy * bmp.Height / 2);
            // GetPixel throws for coordinates outside the bitmap, so the point must lie at least 3
            // pixels inside the edges.
            for (int i = col - 3; i <= col + 3; i++)
                for (int j = row - 3; j <= row + 3; j++)
                {
                    Color p = bmp.GetPixel(i, j);
                    // Alpha above 200 and an RGB distance under 40 let blended edge pixels near c
                    // still count.
                    if (p.A > 200 && Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 40)
                        return true;
                }
            return false;
        }

        [Fact]
        public void DrawNormalFunDrawsSineAsOneLineInCurveColour()
        {
            var frm = new FrmNA(4);
            var draw = Open<DrawNormalFun>(frm, "绘制一般函数图形ToolStripMenuItem_Click");
            try
            {
                TestUtil.Field<TextBox>(draw, "txtFun1").Text = "sin(x)";
                TestUtil.Field<TextBox>(draw, "textBox2").Text = "-3.14";
                TestUtil.Field<TextBox>(draw, "textBox3").Text = "3.14";
                TestUtil.Call(draw, "button1_Click", null, EventArgs.Empty);

                Bitmap bmp = Plot(TestUtil.Field<UCFunNormal>(draw, "ucFunNormal1"));
                // The interval ±3.14 gives hx = 3.14*1.1 = 3.454, and the sine's bound 1 gives hy
                // = 1.1.
                Assert.True(ColourAt(bmp, Math.PI / 2, 1, 3.454, 1.1, ConfigValue.ColorCurve));
                Assert.True(ColourAt(bmp, -Math.PI / 2, -1, 3.454, 1.1, ConfigValue.ColorCurve));
                // A line through the samples, not bars from the axis up to them.
                Assert.False(ColourAt(bmp, Math.PI / 2, 0.5, 3.454, 1.1, ConfigValue.ColorCurve));
            }
            finally
            {
                draw.Close();
                frm.Dispose();
            }
        }

        [Fact]
        public void DrawNormalFunRefusesReversedIntervalAndEmptyFunction()
        {
            // The reversed interval is refused first. With a valid interval, a whitespace-only
            // function is refused next, and no bitmap is drawn.
            var draw = new DrawNormalFun();
            TestUtil.Field<TextBox>(draw, "textBox2").Text = "1";
            TestUtil.Field<TextBox>(draw, "textBox3").Text = "-1";
            Assert.Equal(new[] { "上下界值输入有误。" }, TestUtil.Answer(() => TestUtil.Call(draw, "button1_Click", null, EventArgs.Empty)));
            TestUtil.Field<TextBox>(draw, "textBox3").Text = "2";
            TestUtil.Field<TextBox>(draw, "txtFun1").Text = " ";
            Assert.Equal(new[] { "请至少填写一个函数式。" }, TestUtil.Answer(() => TestUtil.Call(draw, "button1_Click", null, EventArgs.Empty)));
            Assert.Null(Plot(TestUtil.Field<UCFunNormal>(draw, "ucFunNormal1")));
            draw.Dispose();
        }

        [Fact]
        public void DrawMoreFunDrawsSevenLinesInButtonColours()
        {
            var frm = new FrmNA(4);
            var more = Open<DrawMoreFun>(frm, "绘制一般函数图形多个ToolStripMenuItem_Click");
            try
            {
                UCFunNormal uc = TestUtil.Field<UCFunNormal>(more, "ucFunNormal1");
                // The resize handler widens the plot control, and the bitmap follows it.
                more.Size = new Size(1300, 800);
                TestUtil.Call(more, "button1_Click", null, EventArgs.Empty);
                // The bitmap width equals the control's client width.
                Assert.Equal(uc.ClientSize.Width, Plot(uc).Width);
                Assert.True(Plot(uc).Width > 800);

                // The defaults are x, x+1, ..., x+6 on [-1, 1]: y reaches 7, so the y half-range is 7.7.
                for (int k = 1; k <= 7; k++)
                {
                    Color colour = TestUtil.Field<Button>(more, "btnFun" + k + "Color").BackColor;
                    // Line k is x+(k-1), so at x = 0.5 it lies at y = k-0.5, in the colour of its
                    // button.
                    Assert.True(ColourAt(Plot(uc), 0.5, k - 0.5, 1.1, 7.7, colour), "F" + k);
                }

                // A colour chosen with the button (the dialog's OK stores it in BackColor) is used
                // on the next draw.
                TestUtil.Field<Button>(more, "btnFun1Color").BackColor = Color.Magenta;
                TestUtil.Call(more, "button1_Click", null, EventArgs.Empty);
                Assert.True(ColourAt(Plot(uc), 0.5, 0.5, 1.1, 7.7, Color.Magenta));

                // Every function box is cleared, leaving nothing to draw.
                for (int k = 1; k <= 7; k++)
                    TestUtil.Field<TextBox>(more, "txtFun" + k).Text = "";
                Assert.Equal(new[] { "请至少填写一个函数式。" }, TestUtil.Answer(() => TestUtil.Call(more, "button1_Click", null, EventArgs.Empty)));
            }
            finally
            {
                more.Close();
                frm.Dispose();
            }
        }

        [Fact]
        public void UCFunNormalUsesPenColourOverDefaultAndDrawsNothingForEmptyList()
        {
            // With an empty DrawFunList, DrawFun leaves the image null.
            var uc = new UCFunNormal();
            uc.DrawFun();
            Assert.Null(Plot(uc));

            // The second entry has no colour, so it falls back to ConfigValue.ColorCurve. At x =
            // 0.5 the line x must be blue and not the default colour, and the line -x must be the
            // default. Both bounds are 1, so each half-range is 1.1.
            uc.DrawFunList.Add(new FunValueList(-1, 1, "x", Color.Blue));
            uc.DrawFunList.Add(new FunValueList(-1, 1, "-x"));
            uc.DrawFun();
            Assert.True(ColourAt(Plot(uc), 0.5, 0.5, 1.1, 1.1, Color.Blue));
            Assert.False(ColourAt(Plot(uc), 0.5, 0.5, 1.1, 1.1, ConfigValue.ColorCurve));
            Assert.True(ColourAt(Plot(uc), 0.5, -0.5, 1.1, 1.1, ConfigValue.ColorCurve));
            uc.Dispose();
        }
    }
}

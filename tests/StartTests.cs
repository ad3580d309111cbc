/*
 * Checks program start and the main window's file and subject menus. The entry point must show the
 * full window with all three subject menus, while FrmNA(2) shows the matrix window with only its
 * menu. The file menu must open a text file into the input box and save the input and output boxes
 * in the default encoding. Subject commands must be enabled only when the input holds something
 * other than whitespace.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SelreVik.NA.Main;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class StartTests
    {
        static bool[] SubjectMenus(FrmNA frm)
        {
            // Availability of the three subject menus, in this fixed order.
            return new[] { "线性方程组ToolStripMenuItem", "矩阵ToolStripMenuItem", "插值法与最小二乘曲线拟合ToolStripMenuItem" }
                .Select(name => TestUtil.Field<ToolStripMenuItem>(frm, name).Available).ToArray();
        }

        [Fact]
        public void ProgramStartsTheWindowOfItsFlag()
        {
            string title = null;
            bool[] menus = null;
            // The entry point runs a message loop and blocks. This timer ticks on that loop every
            // 100 ms, waits until the window is visible, records its title and menus, then closes
            // it so that Invoke returns.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                FrmNA frm = Application.OpenForms.OfType<FrmNA>().FirstOrDefault();
                if (frm == null || !frm.Visible)
                    return;
                timer.Stop();
                title = frm.Text;
                menus = SubjectMenus(frm);
                frm.Close();
            };
            timer.Start();
            typeof(FrmNA).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            // Closing the window ends the program with Application.Exit; its quit message must not
            // end the next test's dialog.
            Application.DoEvents();
            Assert.Equal("数值分析软件", title);
            Assert.Equal(new[] { true, true, true }, menus);

            // Flag 2 opens the matrix window, with only the matrix menu available.
            using (var frm = new FrmNA(2))
            {
                Assert.Equal("矩阵的特征值及特征向量", frm.Text);
                Assert.Equal(new[] { false, true, false }, SubjectMenus(frm));
            }
        }

        [Fact]
        public void FileMenuOpensAndSavesText()
        {
            string input = Path.Combine(Path.GetTempPath(), "na_input.txt");
            string output = Path.Combine(Path.GetTempPath(), "na_output.txt");
            // Old outputs are deleted so the reads at the end prove this run saved them.
            File.Delete(input);
            File.Delete(output);
            // Written and read back with Encoding.Default, the same encoding as the saves that are
            // checked below.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "na_open.txt"), "1 2 3\r\n4 5 6", Encoding.Default);
            using (var frm = new FrmNA(4))
            {
                TextBox txtInput = TestUtil.Field<TextBox>(frm, "txtInput");
                // Answer supplies the file path to the open dialog.
                TestUtil.Answer(() => TestUtil.Call(frm, "打开ToolStripMenuItem_Click", null, null), Path.Combine(Path.GetTempPath(), "na_open.txt"));
                Assert.Equal("1 2 3\r\n4 5 6", txtInput.Text);

                txtInput.Text = "向量 1 2";
                TestUtil.Field<TextBox>(frm, "txtOutput").Text = "输出";
                TestUtil.Answer(() => TestUtil.Call(frm, "保存输入ToolStripMenuItem_Click", null, null), input);
                TestUtil.Answer(() => TestUtil.Call(frm, "保存输出ToolStripMenuItem_Click", null, null), output);
            }
            Assert.Equal("向量 1 2", File.ReadAllText(input, Encoding.Default));
            Assert.Equal("输出", File.ReadAllText(output, Encoding.Default));
        }

        [Fact]
        public void SubjectCommandsAreEnabledOnlyWithInput()
        {
            using (var frm = new FrmNA(4))
            {
                ToolStripMenuItem menu = TestUtil.Field<ToolStripMenuItem>(frm, "矩阵ToolStripMenuItem");
                // Whitespace alone counts as no input, so the opening handler disables every item.
                TestUtil.Field<TextBox>(frm, "txtInput").Text = " \r\n\t";
                TestUtil.Call(frm, "矩阵ToolStripMenuItem_DropDownOpening", menu, EventArgs.Empty);
                Assert.All(menu.DropDownItems.Cast<ToolStripItem>(), item => Assert.False(item.Enabled));

                TestUtil.Field<TextBox>(frm, "txtInput").Text = "1 2\r\n3 4";
                // Any non-whitespace input enables all the items.
                TestUtil.Call(frm, "矩阵ToolStripMenuItem_DropDownOpening", menu, EventArgs.Empty);
                Assert.All(menu.DropDownItems.Cast<ToolStripItem>(), item => Assert.True(item.Enabled));
            }
        }
    }
}

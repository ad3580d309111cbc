/*
 * Checks the arithmetic-settings dialog, restoring defaults, the about box, the register dialog
 * and the help file's path. Settings live in static ConfigValue fields. SaveConfigValue writes
 * them to Setting.ini under the root path, and InitConfigValue reads them back. The tests change
 * shared state, so they reset defaults afterwards so that later tests start from the same values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SelreVik.NA.Core.Config;
using SelreVik.NA.Main;
using SelreVik.NA.Main.Common;
using SelreVik.NA.Main.Config;
using SelreVik.NA.Main.Help;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class SettingsHelpTests
    {
        static string SettingFile
        {
            // GetRootPath is joined without a separator, so it must end with one.
            get { return CommonUtil.GetRootPath() + "Setting.ini"; }
        }

        [Fact]
        public void ArithmeticSettingIsSavedAndReadBackAfterRestart()
        {
            var frm = new FrmNA(4);
            try
            {
                // The dialog opens on the current values; 0.001 goes into the precision box, then 确定.
                TestUtil.Answer(() => TestUtil.Call(frm, "运算设置ToolStripMenuItem_Click", null, EventArgs.Empty), "0.001");
                Assert.Equal(0.001, ConfigValue.IterationPrecision);
                Assert.Equal(ConfigValue.DefaultFractionDigits, ConfigValue.FractionDigits);

                // After the value in memory is overwritten, InitConfigValue must reread 0.001 from
                // the file. This proves the dialog saved it rather than only setting the field.
                ConfigValue.IterationPrecision = 1;
                CommonUtil.InitConfigValue();
                Assert.Equal(0.001, ConfigValue.IterationPrecision);
            }
            finally
            {
                CommonUtil.ResetConfigToDefault();
                frm.Dispose();
            }
        }

        [Fact]
        public void RestoreDefaultsBringsBackAndSavesTheDefaults()
        {
            var frm = new FrmNA(4);
            ConfigValue.IterationPrecision = 0.5;
            ConfigValue.CoordinateMode = true;
            // Non-default values are written first, so the handler must overwrite the file. The
            // values are changed in memory again before rereading.
            CommonUtil.SaveConfigValue();
            TestUtil.Call(frm, "恢复默认ToolStripMenuItem_Click", null, EventArgs.Empty);
            frm.Dispose();

            ConfigValue.IterationPrecision = 0.5;
            ConfigValue.CoordinateMode = true;
            CommonUtil.InitConfigValue();
            Assert.Equal(ConfigValue.DefaultIterationPrecision, ConfigValue.IterationPrecision);
            Assert.Equal(ConfigValue.DefaultCoordinateMode, ConfigValue.CoordinateMode);
        }

        [Fact]
        public void BadNumbersAndCancelChangeNothing()
        {
            CommonUtil.ResetConfigToDefault();
            // The file text is compared at the end to show that neither the refused values nor the
            // cancel wrote anything.
            string saved = File.ReadAllText(SettingFile);
            var dlg = new FrmArithmetic();
            TestUtil.Field<CheckBox>(dlg, "chkCoordinateMode").Checked = true;
            // A precision of 0 is refused as not positive. Sixteen fraction digits are outside 0
            // to 15. The valid values entered afterwards, and the checked coordinate box, are
            // discarded by Cancel.
            TestUtil.Field<TextBox>(dlg, "txtPrecision").Text = "0";
            Assert.Equal(new[] { "迭代精度应为正数。" }, TestUtil.Answer(() => TestUtil.Call(dlg, "btnOK_Click", null, EventArgs.Empty)));
            TestUtil.Field<TextBox>(dlg, "txtPrecision").Text = "0.01";
            TestUtil.Field<TextBox>(dlg, "txtFractionDigits").Text = "16";
            Assert.Equal(new[] { "小数位数应为0到15的整数。" }, TestUtil.Answer(() => TestUtil.Call(dlg, "btnOK_Click", null, EventArgs.Empty)));
            TestUtil.Field<TextBox>(dlg, "txtFractionDigits").Text = "3";
            TestUtil.Call(dlg, "btnCancel_Click", null, EventArgs.Empty);
            dlg.Dispose();

            Assert.Equal(ConfigValue.DefaultIterationPrecision, ConfigValue.IterationPrecision);
            Assert.Equal(ConfigValue.DefaultFractionDigits, ConfigValue.FractionDigits);
            Assert.Equal(ConfigValue.DefaultCoordinateMode, ConfigValue.CoordinateMode);
            Assert.Equal(saved, File.ReadAllText(SettingFile));
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            var frm = new FrmNA(4);
            // A null answer just dismisses the box. The first shown text must carry the name and
            // "2.0".
            string shown = TestUtil.Answer(() => TestUtil.Call(frm, "关于ToolStripMenuItem_Click", null, EventArgs.Empty), (string)null)[0];
            frm.Dispose();
            Assert.Contains("数值分析软件", shown);
            Assert.Contains("2.0", shown);
        }

        [Fact]
        public void RegisterAsksForACodeAndRefusesEveryCode()
        {
            var dlg = new FrmReg();
            // An empty code prompts for one. A filled-in code is refused.
            Assert.Equal(new[] { "请输入注册码。" }, TestUtil.Answer(() => TestUtil.Call(dlg, "btnReg_Click", null, EventArgs.Empty)));
            TestUtil.Field<TextBox>(dlg, "txtCode").Text = "ABCD-1234-EFGH-5678";
            Assert.Equal(new[] { "注册码无效，注册失败。" }, TestUtil.Answer(() => TestUtil.Call(dlg, "btnReg_Click", null, EventArgs.Empty)));
            dlg.Dispose();
        }

        [Fact]
        public void HelpFileIsWhereTheMenuLooks()
        {
            // The path is formed with a backslash, in the same way as the path the help menu
            // opens.
            Assert.True(File.Exists(CommonUtil.GetRootPath() + "Help\\NumericalAnalysisHelp.CHM"));
        }
    }
}

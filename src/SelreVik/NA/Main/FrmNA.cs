/*
 * Main window of a numerical-analysis tool. The constructor uses an integer flag to pick which
 * method menus are visible, then each menu click passes the text of txtInput to a wrapper method
 * and shows the string it returns in txtOutput. Every calculation wrapper follows the same path:
 * parse the text with NATextUtil, call a Core.Subject routine that fills ref outputs, build a
 * report string from the formatted matrices and vectors, and on any exception log it and return
 * only the exception message. Some wrappers ask for extra values through Interaction.InputBox, and
 * the interpolation wrappers also open an FrmFun plot window. A separate strand rotates clickable
 * status-bar labels from entitysAD on timerShowAD ticks, while timerAD_Synch polls a hidden
 * WebBrowser until its page yields data to save and reload.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DRAVOTRO.NA.Main.Entity;
using System.Diagnostics;
using System.Logger;
using SelreVik.NA.Main.Entity;
using System.Database.Extend;

namespace SelreVik.NA.Main
{
    public partial class FrmNA : Form
    {
        /// <summary>
        /// Records behind the status-bar labels, read through T_ADS with a column name and sort
        /// direction. It stays null if the load in InitControl throws, and BindNextStatusStripLabel
        /// checks for that. timerAD_Synch_Tick replaces the whole object after a successful save.
        /// </summary>
        T_ADS entitysAD;

        /// <summary>
        /// flag selects the product variant. Values 1, 2 and 3 each show one method menu and 4
        /// shows all three. Any other value leaves all three hidden and keeps the default title
        /// from the _flagProductShowName initializer, which runs before this constructor body.
        /// </summary>
        public FrmNA(int flag)
        {
            // This must come first, because every menu item, text box and timer used below is
            // created inside InitializeComponent.
            InitializeComponent();
            // Publishes the flag as a string in the shared Core.Common.InternalUtil.ProductFlag
            // setting before config values are initialized.
            Core.Common.InternalUtil.ProductFlag = flag.ToString();

            // Initializes config values. The iterative and eigenvalue wrappers later read
            // Core.Config.ConfigValue.IterationPrecision on every run and print it in their
            // reports.
            Common.CommonUtil.InitConfigValue();
            // Turns off the WinForms check that throws when a control is used from a thread other
            // than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;
            // All three method menus start hidden, and each branch below shows again only the ones
            // that belong to the flag.
            线性方程组ToolStripMenuItem.Visible = false;
            矩阵ToolStripMenuItem.Visible = false;
            插值法与最小二乘曲线拟合ToolStripMenuItem.Visible = false;

            _flag = flag;
            if (flag == 1)
            {
                线性方程组ToolStripMenuItem.Visible = true;
                _flagProductShowName = "线性方程组的数值解法";
            }
            else if (flag == 2)
            {
                矩阵ToolStripMenuItem.Visible = true;
                _flagProductShowName = "矩阵的特征值及特征向量";
            }
            else if (flag == 3)
            {
                插值法与最小二乘曲线拟合ToolStripMenuItem.Visible = true;
                _flagProductShowName = "插值法与最小二乘法曲线拟合";
            }
            else if (flag == 4)
            {
                // Flag 4 is the full variant, with the linear-systems, eigenvalue and
                // interpolation menus all visible.
                线性方程组ToolStripMenuItem.Visible = true;
                矩阵ToolStripMenuItem.Visible = true;
                插值法与最小二乘曲线拟合ToolStripMenuItem.Visible = true;
                _flagProductShowName = "数值分析软件";
            }
            // The same product name is later passed to FrmAbout, so the window title and the About
            // box always show the same text.
            Text = _flagProductShowName;

            // Runs last, after the menus and title are already set up for the chosen variant.
            InitControl();
        }

        /// <summary>
        /// Sets the window size, starts the background sync of link records, loads the current
        /// records and shows the first rotation of labels. NA_AD.CreateADDBWithFirst runs before
        /// T_ADS is constructed, and ECG_AD_Synch starts before the first bind, so timerAD_Synch
        /// can replace entitysAD later on.
        /// </summary>
        private void InitControl()
        {
            // Setting Width and Height raises Resize, so FrmNA_Resize lays out the split container
            // and both text boxes from these values. With 1024 by 750 the container becomes 1024
            // wide and 650 high.
            Width = 1024;
            Height = 750;

            NA_AD.CreateADDBWithFirst();
            // This only enables timerAD_Synch and starts navigation. The page loads asynchronously
            // and its data is read on later timer ticks.
            ECG_AD_Synch();
            // A failure while loading the records is swallowed and leaves entitysAD null. The
            // window still opens, and the status bar stays empty until a sync succeeds.
            try
            {
                entitysAD = new T_ADS("C_XH", OrderDirection.Ascending);
            }
            catch
            {
            }

            // Shows the first rotation at once, instead of waiting the designer's 15000 ms for the
            // first timerShowAD tick.
            BindNextStatusStripLabel();
            // From here on, every timerShowAD tick calls BindNextStatusStripLabel to rotate the
            // labels.
            timerShowAD.Enabled = true;
        }

        /// <summary>
        /// Lays out the split container by hand rather than by docking. It spans the full form
        /// width and the form height minus 100, and each text box fills its panel. Example: a 1024
        /// by 750 form gives a 1024 by 650 container.
        /// </summary>
        private void FrmNA_Resize(object sender, EventArgs e)
        {
            splitContainer1.Width = Width;
            splitContainer1.Height = Height - 100;
            txtInput.Width = splitContainer1.Panel1.Width;
            txtInput.Height = splitContainer1.Panel1.Height;
            // txtOutput is kept 20 pixels narrower than Panel2, both here and in
            // splitContainer1_SplitterMoved. Change both places together or the two layouts will
            // disagree.
            txtOutput.Width = splitContainer1.Panel2.Width - 20;
            txtOutput.Height = splitContainer1.Panel2.Height;
        }

        #region 菜单处理事件

        /// <summary>
        /// Only widths change when the splitter moves. Heights depend on the form size and are set
        /// only in FrmNA_Resize.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            txtInput.Width = splitContainer1.Panel1.Width;
            txtOutput.Width = splitContainer1.Panel2.Width - 20;
        }

        /// <summary>
        /// Runs just before the menu opens and enables or disables every direct entry, including
        /// separators and submenu parents. When a parent such as 扩展应用ToolStripMenuItem is disabled,
        /// its children cannot be reached either.
        /// </summary>
        private void 线性方程组ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Text made only of whitespace, such as spaces and line breaks, counts as empty
            // because of the Trim check, so no method can run on blank input.
            bool flag = !string.IsNullOrEmpty(txtInput.Text) && txtInput.Text.Trim() != "";
            foreach (ToolStripItem toolStripMenuItem in 线性方程组ToolStripMenuItem.DropDownItems)
            {
                toolStripMenuItem.Enabled = flag;
            }
        }

        private void 矩阵ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Same blank-input rule as the linear-systems menu, applied to the eigenvalue menu and
            // its 扩展应用 submenu.
            bool flag = !string.IsNullOrEmpty(txtInput.Text) && txtInput.Text.Trim() != "";
            foreach (ToolStripItem toolStripMenuItem in 矩阵ToolStripMenuItem.DropDownItems)
            {
                toolStripMenuItem.Enabled = flag;
            }
        }

        private void 插值法与最小二乘曲线拟合ToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Same rule again for the interpolation menu. Nested spline and equal-spacing submenus
            // are reached only through their enabled parents.
            bool flag = !string.IsNullOrEmpty(txtInput.Text) && txtInput.Text.Trim() != "";
            foreach (ToolStripItem toolStripMenuItem in 插值法与最小二乘曲线拟合ToolStripMenuItem.DropDownItems)
            {
                toolStripMenuItem.Enabled = flag;
            }
        }

        /// <summary>
        /// Replaces the whole content of txtInput with the chosen file. Cancelling the dialog
        /// leaves the input unchanged.
        /// </summary>
        private void 打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                // Encoding.Default is also used by both save handlers, so a file written by this
                // program reads back with the same encoding.
                txtInput.Text = System.IO.File.ReadAllText(openFileDialog.FileName, Encoding.Default);
            }
        }

        /// <summary>
        /// Writes txtInput exactly as shown to the file the dialog returns. Cancelling writes
        /// nothing.
        /// </summary>
        private void 保存输入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                System.IO.File.WriteAllText(saveFileDialog.FileName, txtInput.Text, Encoding.Default);
            }
        }

        /// <summary>
        /// Saves the read-only report in txtOutput, using the same filter and encoding as the input
        /// save.
        /// </summary>
        private void 保存输出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文本文件 (*.txt)|*.txt|所有文件 (*.*)|*.*";
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                System.IO.File.WriteAllText(saveFileDialog.FileName, txtOutput.Text, Encoding.Default);
            }
        }

        /// <summary>
        /// Environment.Exit ends the process at once with the current exit code. FrmNA_FormClosed
        /// does not run on this path.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// Opens Config.FrmArithmetic as a modal dialog, so this window stays blocked until it
        /// closes.
        /// </summary>
        private void 运算设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Config.FrmArithmetic frm = new Config.FrmArithmetic();
            frm.ShowDialog();
        }

        /// <summary>
        /// Resets configuration through CommonUtil at once, without asking the user to confirm.
        /// </summary>
        private void 恢复默认ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.CommonUtil.ResetConfigToDefault();
        }

        /// <summary>
        /// Modal registration dialog. Nothing is read back from it here.
        /// </summary>
        private void 注册ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.FrmReg frm = new Help.FrmReg();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the help file through the shell by its path. The path is GetRootPath followed
        /// directly by a relative part, so the root path must end with a separator.
        /// </summary>
        private void 帮助文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(Common.CommonUtil.GetRootPath() + "Help\\NumericalAnalysisHelp.CHM");
        }

        /// <summary>
        /// Passes the current product name and the fixed version text "2.0" before showing the
        /// About box modally.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Help.FrmAbout frm = new Help.FrmAbout();
            frm.ChangeCurrentShowInfo(_flagProductShowName, "2.0");
            frm.ShowDialog();
        }

        /// <summary>
        /// Closing the main window calls Application.Exit, which also closes the non-modal windows
        /// opened with Show, such as FrmFun plots and the integration and ODE forms.
        /// </summary>
        private void FrmNA_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        #endregion

        #region 线性方程组

        /// <summary>
        /// Gauss消去法
        /// </summary>
        private void gauss消去法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each handler in this region passes the raw input text to a wrapper and shows
            // whatever string comes back. That string is either a report or an exception message,
            // and it replaces any earlier output.
            var input = txtInput.Text;
            string result = Gauss(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Gauss列主元消去法
        /// </summary>
        private void gauss列主元消去法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = GaussTier(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Gauss全主元消去法
        /// </summary>
        private void gauss全主元消去法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = GaussFull(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Both 列主元求逆矩阵ToolStripMenuItem1 and ToolStripMenuItem2 are wired to this handler, so the
        /// linear-systems and eigenvalue menus run the same code.
        /// </summary>
        private void 列主元求逆矩阵ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = Inverse(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Shared by the determinant items in both 扩展应用 submenus.
        /// </summary>
        private void 列主元求行列式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = Determinant(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Shared by the triangular-decomposition items in both 扩展应用 submenus.
        /// </summary>
        private void 矩阵的三角分解ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TriangularDecomposition(input);
            txtOutput.Text = result;
        }

        private void lU分解法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = LUBreak(input);
            txtOutput.Text = result;
        }

        private void 平方根法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = SqrtRoot(input);
            txtOutput.Text = result;
        }

        private void 改进的平方根法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = SqrtRootImprove(input);
            txtOutput.Text = result;
        }

        private void 追赶法解三对角ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = Chase(input);
            txtOutput.Text = result;
        }

        private void 列主元三角分解法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TierLU(input);
            txtOutput.Text = result;
        }

        private void 雅可比迭代法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = IterationJacobi(input);
            txtOutput.Text = result;
        }

        private void 高斯赛德尔迭代法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = IterationGaussSeidel(input);
            txtOutput.Text = result;
        }

        private void 逐次超松驰迭代法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = IterationSOR(input);
            txtOutput.Text = result;
        }

        private void 正定矩阵判断ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = PositiveDefinite(input);
            txtOutput.Text = result;
        }

        private void 向量范数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = VectorModel(input);
            txtOutput.Text = result;
        }

        private void 矩阵范数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = MatrixModel(input);
            txtOutput.Text = result;
        }

        private void 严格对角占优矩阵判断ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = StrictlyDiagonallyDominantMatrix(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Gauss消去法
        /// </summary>
        string Gauss(string input)
        {
            // Input is an augmented matrix [A|b] parsed by ReadDataAA. Core.Subject.Linear.Gauss
            // fills B with the eliminated matrix and X with the solution.
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] B = null;
                double[] X = null;
                Core.Subject.Linear.Gauss(reads, ref B, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n消元后的结果为";
                // B is printed only when the routine set it. A null B leaves the heading with
                // nothing under it.
                if (B != null)
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(B);
                result += "\r\n\r\n求解结果为";
                // X is read without a null check. If the routine left it null, the exception is
                // caught below and its message becomes the output.
                int length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    // Unknowns are numbered from 1 in the report, so X[0] is printed as x1.
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\nGauss消去法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to the log, while the user
                // sees only ex.Message in the output box.
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// Gauss列主元消去法
        /// </summary>
        string GaussTier(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] B = null;
                double[] X = null;
                // Same report layout as Gauss. Only the core routine called differs, and so does
                // the closing line.
                Core.Subject.Linear.GaussTier(reads, ref B, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n消元后的结果为";
                if (B != null)
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(B);
                result += "\r\n\r\n求解结果为";
                int length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\nGauss列主元消去法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// Gauss全主元消去法
        /// </summary>
        string GaussFull(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] B = null;
                double[] X = null;
                // JS receives a column order from the full-pivoting routine, and each solution
                // value below is labelled through it.
                int[] JS = null;
                Core.Subject.Linear.GaussFull(reads, ref B, ref X, ref JS);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n消元后的结果为";
                if (B != null)
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(B);
                result += "\r\n\r\n求解结果为";
                int length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    // The label uses JS[i] + 1 instead of i + 1, so values appear in the order the
                    // routine returned them, each tagged with its original unknown. Example: JS =
                    // {2, 0, 1} prints x3 = X[0], then x1, then x2.
                    x += "\r\nx" + (JS[i] + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\nGauss全主元消去法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 列主元求逆矩阵
        /// </summary>
        string Inverse(string input)
        {
            try
            {
                // ReadDataToMatrix reads a plain matrix here, not an augmented one as the equation
                // solvers do.
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);

                double[,] T = null;
                double[,] IM = null;
                // T receives the matrix after pivoting and elimination, and IM receives the
                // inverse.
                Core.Subject.Matrix.Inverse(A, ref T, ref IM);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n矩阵选主元、消元后的结果为";
                if (T != null)
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(T);
                result += "\r\n\r\n矩阵的逆为";
                // IM is formatted without a null check, so a null result from the routine ends in
                // the catch block.
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(IM);

                result += "\r\n\r\n选主元消去法的应用——求矩阵的逆。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 列主元求行列式
        /// </summary>
        string Determinant(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);

                double[,] T = null;
                int N = 0;
                double Det = 0;
                // N receives the number of row and column interchanges and Det the determinant
                // value. Both are only printed here.
                Core.Subject.Matrix.Determinant(A, ref T, ref N, ref Det);


                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n矩阵选主元、消元后的结果为";
                if (T != null)
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(T);

                result += "\r\n\r\n行、列共交换 " + N + " 次";
                result += "\r\n\r\n行列式的值为 " + Det;

                result += "\r\n\r\n选主元消去法的应用——求行列式的值。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 矩阵的三角分解
        /// </summary>
        string TriangularDecomposition(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);

                double[,] T = null;
                double[,] Y = null;
                // In the report, T is labelled as the lower factor L and Y as the upper factor U.
                Core.Subject.Matrix.TriangularDecomposition(A, ref T, ref Y);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n三角分解后的下三角矩阵L(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(T);
                result += "\r\n\r\n三角分解后的上三角矩阵U(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(Y);

                // Unlike the other linear-algebra reports, this one has no closing line naming the
                // method.
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// LU分解法
        /// </summary>
        string LUBreak(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] T = null;
                double[] B = null;
                double[,] Y = null;
                double[,] P = null;
                double[] YY = null;
                double[] X = null;
                // Six outputs. T and B are the coefficient matrix A and the right-hand side b
                // split from the input. Y and P are printed as L and U. YY is the
                // forward-substitution vector and X is the solution.
                Core.Subject.Linear.LUDecomposition(reads, ref T, ref B, ref Y, ref P, ref YY, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n方程组的系数矩阵A为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(T);
                result += "\r\n\r\n方程组的常数项向量b为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(B);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的下三角矩阵L(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(Y);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的上三角矩阵U(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(P);
                result += "\r\n\r\n求解L*Y=b后的 Y(n)为";
                // YY is printed as y1..yn and X as x1..xn. length is reused for the second loop.
                int length = YY.Length;
                string yy = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    yy += "\r\ny" + (i + 1) + " = " + YY[i].ToString();
                }
                result += yy;
                result += "\r\n\r\n求解U*X=Y后的 X(n)，即方程组的解为";
                length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\nLU分解法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 平方根法
        /// </summary>
        string SqrtRoot(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] M = null;
                double[] V = null;
                double[,] L = null;
                double[,] Lt = null;
                double[] Y = null;
                double[] X = null;
                // M and V are A and b. L and Lt are printed as the factor and its transpose. Y and
                // X are the results of the two triangular solves.
                Core.Subject.Linear.SqrtRoot(reads, ref M, ref V, ref L, ref Lt, ref Y, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n方程组的系数矩阵A为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(M);
                result += "\r\n\r\n方程组的常数项向量b为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(V);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的下三角矩阵L(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(L);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的下三角矩阵L(n,n)转置LT为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(Lt);
                result += "\r\n\r\n求解三角方程组L*Y=b后的 Y(n)为";
                int length = Y.Length;
                string y = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    y += "\r\ny" + (i + 1) + " = " + Y[i].ToString();
                }
                result += y;
                result += "\r\n\r\n求解三角方程组LT*X=Y后的 X(n)，即方程组的解为";
                length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\n平方根法解线性方程组。";
                // The symmetric positive definite note is always appended, whether or not the
                // input meets it.
                result += "\r\n注意：本方法只对未知数x的系数矩阵是对称正定矩阵时有效。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 改进的平方根法
        /// </summary>
        string SqrtRootImprove(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] M = null;
                double[] V = null;
                double[,] L = null;
                double[] D = null;
                double[] Y = null;
                double[] X = null;
                // D holds only the diagonal of the D factor in A = L·D·Lᵀ, so it is printed as a
                // vector and not as a matrix.
                Core.Subject.Linear.SqrtRootImprove(reads, ref M, ref V, ref L, ref D, ref Y, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n方程组的系数矩阵A为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(M);
                result += "\r\n\r\n方程组的常数项向量b为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(V);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的下三角矩阵L(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(L);
                result += "\r\n\r\n分解式A=L*D*L' 中D的主对角线元素为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(D);
                result += "\r\n\r\n求解三角方程组L*Y=b后的 Y(n)为";
                int length = Y.Length;
                string y = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    y += "\r\ny" + (i + 1) + " = " + Y[i].ToString();
                }
                result += y;
                result += "\r\n\r\n求解三角方程组D*LT*X=Y后的 X(n)，即方程组的解为";
                length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                // The closing lines are the same text as in SqrtRoot, including the note on
                // symmetric positive definite matrices.
                result += "\r\n\r\n平方根法解线性方程组。";
                result += "\r\n注意：本方法只对未知数x的系数矩阵是对称正定矩阵时有效。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 追赶法解三对角
        /// </summary>
        string Chase(string input)
        {
            try
            {
                // The tridiagonal solver still takes a full augmented matrix as input. Chase
                // returns its factors as the vectors L and U, along with D, which the report
                // labels as the right-hand side.
                double[,] reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[] D = null;
                double[] L = null;
                double[] U = null;
                double[] Y = null;
                double[] X = null;
                Core.Subject.Linear.Chase(reads, ref D, ref L, ref U, ref Y, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n方程组的常数项向量D(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(D);
                result += "\r\n\r\n方程组的系数矩阵三角分解后的下三角向量的L(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(L);
                result += "\r\n\r\n方程组的系数矩阵三角分解后的上三角向量的U(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(U);
                result += "\r\n\r\n求解三角方程组L*Y=D后的 Y(n)为";
                // Y comes from solving L·Y = D and X from U·X = Y. Both are numbered from 1.
                int length = Y.Length;
                string y = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    y += "\r\ny" + (i + 1) + " = " + Y[i].ToString();
                }
                result += y;
                result += "\r\n\r\n求解三角方程组U*X=Y后的 X(n)，即方程组的解为";
                length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\n追赶法解三对角线性方程组。";
                result += "\r\n注意：本方法只适合于三对角线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 列主元三角分解法
        /// </summary>
        string TierLU(string input)
        {
            try
            {
                var reads = Core.Common.NATextUtil.ReadDataAA(input);

                double[,] T = null;
                double[,] ABT = null;
                double[,] P = null;
                double[] Y = null;
                double[] X = null;
                // T is the augmented matrix after the routine's row operations. ABT and P are
                // printed as L and U. Y and X are the two substitution results.
                Core.Subject.Linear.TierLU(reads, ref T, ref ABT, ref P, ref Y, ref X);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n方程组计算后的增广矩阵(即计算后的系数矩阵A与方程组常数项向量b)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(T);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的下三角矩阵L(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(ABT);
                result += "\r\n\r\n方程组的系数矩阵LU分解后的上三角矩阵U(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(P);
                result += "\r\n\r\n求解L*Y=b后的 Y(n)为";
                int length = Y.Length;
                string y = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    y += "\r\ny" + (i + 1) + " = " + Y[i].ToString();
                }
                result += y;
                result += "\r\n\r\n求解U*X=Y后的 X(n)，即方程组的解为";
                length = X.Length;
                string x = string.Empty;
                for (int i = 0; i < length; i++)
                {
                    x += "\r\nx" + (i + 1) + " = " + X[i].ToString();
                }
                result += x;
                result += "\r\n\r\n列主元三角分解法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 雅可比迭代法
        /// </summary>
        string IterationJacobi(string input)
        {
            // Asks for a start vector, then runs Jacobi iteration to the configured precision. The
            // row count of the augmented matrix gives the number of unknowns N.
            try
            {
                double[,] reads = Core.Common.NATextUtil.ReadDataAA(input);
                int N = reads.GetLength(0);
                // A zero vector of length N. Its text form is the InputBox default, so accepting
                // the prompt unchanged starts from all zeros.
                double[] X = new double[N];
                // The box appears 100 pixels right of and below the form's top-left corner. Cancel
                // returns an empty string, which leaves values null.
                string x0 = Interaction.InputBox(string.Format("请给出解x0(1 to {0})的初始值", N), "提示", Core.Common.NATextUtil.VectorToText(X), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(x0))
                {
                    values = Core.Common.NATextUtil.TxtA(x0);
                }
                // Cancel, unparsable text and a wrong count all end here without solving. Example:
                // N = 3 with two parsed values returns the count message.
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出解x0(1 to {0})的初始值个数与所求解的方程组的未知数个数不一致。", N);
                }
                // Copies the parsed values into X. X is then both the start vector passed to the
                // routine and the vector printed as the initial value.
                Core.Common.NAUtil.ArrayCopy(values, ref X);

                double[,] A = null;
                double[] B = null;
                double[] newX = null;
                int I = 0;
                Core.Subject.Linear.IterationJacobi(reads, X, Core.Config.ConfigValue.IterationPrecision, ref A, ref B, ref I, ref newX);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n迭代精度为 " + Core.Config.ConfigValue.IterationPrecision;
                result += "\r\n\r\n" + string.Format("所给出解x0(1 to {0})的初始值为", N);
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n\r\n方程组的系数矩阵a(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n方程组的常数项向量b(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(B);
                result += "\r\n\r\n迭代次数为 " + I;
                result += "\r\n\r\n求得方程组的解为";
                // N is reused for the length of newX, which the routine sets.
                N = newX.Length;
                string resultX = string.Empty;
                for (int i = 0; i < N; i++)
                {
                    resultX += "\r\nx" + (i + 1) + " = " + newX[i].ToString();
                }
                result += resultX;
                result += "\r\n\r\nJacobi迭代法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 高斯赛德尔迭代法
        /// </summary>
        string IterationGaussSeidel(string input)
        {
            try
            {
                // Same prompt, validation and report as IterationJacobi. Only the core routine and
                // the closing line differ.
                double[,] reads = Core.Common.NATextUtil.ReadDataAA(input);
                int N = reads.GetLength(0);
                double[] X = new double[N];
                string x0 = Interaction.InputBox(string.Format("请给出解x0(1 to {0})的初始值", N), "提示", Core.Common.NATextUtil.VectorToText(X), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(x0))
                {
                    values = Core.Common.NATextUtil.TxtA(x0);
                }
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出解x0(1 to {0})的初始值个数与所求解的方程组的未知数个数不一致。", N);
                }
                Core.Common.NAUtil.ArrayCopy(values, ref X);

                double[,] A = null;
                double[] B = null;
                double[] newX = null;
                int I = 0;
                // Takes the same arguments as the Jacobi call: the augmented matrix, the start
                // vector and IterationPrecision.
                Core.Subject.Linear.IterationGaussSeidel(reads, X, Core.Config.ConfigValue.IterationPrecision, ref A, ref B, ref I, ref newX);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n迭代精度为 " + Core.Config.ConfigValue.IterationPrecision;
                result += "\r\n\r\n" + string.Format("所给出解x0(1 to {0})的初始值为", N);
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n\r\n方程组的系数矩阵a(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n方程组的常数项向量b(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(B);
                result += "\r\n\r\n迭代次数为 " + I;
                result += "\r\n\r\n求得方程组的解为";
                N = newX.Length;
                string resultX = string.Empty;
                for (int i = 0; i < N; i++)
                {
                    resultX += "\r\nx" + (i + 1) + " = " + newX[i].ToString();
                }
                result += resultX;
                result += "\r\n\r\n高斯-赛德尔Gauss-Seidel迭代法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 逐次超松驰迭代法
        /// </summary>
        string IterationSOR(string input)
        {
            try
            {
                // Like the other iterative wrappers, but with a second prompt for the relaxation
                // factor after the start vector.
                double[,] reads = Core.Common.NATextUtil.ReadDataAA(input);
                int N = reads.GetLength(0);
                double[] X = new double[N];
                string x0 = Interaction.InputBox(string.Format("请给出解x0(1 to {0})的初始值", N), "提示", Core.Common.NATextUtil.VectorToText(X), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(x0))
                {
                    values = Core.Common.NATextUtil.TxtA(x0);
                }
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出解x0(1 to {0})的初始值个数与所求解的方程组的未知数个数不一致。", N);
                }
                Core.Common.NAUtil.ArrayCopy(values, ref X);

                // Starts at 1.0, the value at which the prompt text says SOR is the same as
                // Gauss–Seidel. It also supplies the prompt default.
                double w = 1.0d;
                string st = "请输入松弛因子 w ,默认w=" + w.ToString("0.0")
                    + "。\r\n当0<w<1 时，称为低松弛迭代法(SUR法)"
                    + "\r\n当w>1 时，称为高松弛迭代法(SOR法)"
                    + "\r\n当w=1 时，即为高斯—塞德耳迭代法";
                var wt = Interaction.InputBox(st, "提示", w.ToString("0.0"),
                    Location.X + 100, Location.Y + 100);
                // w is accepted only in the open range 0 to 2, where the iteration can converge.
                // Cancel, non-numeric input, or a value outside the range returns a message.
                if (string.IsNullOrEmpty(wt) || !double.TryParse(wt, out w) || w <= 0 || w >= 2)
                {
                    return "松弛因子 w 输入有误，建议范围在0到2之间。";
                }

                double[,] A = null;
                double[] B = null;
                int I = 0;
                double[] newX = null;
                // w is the one extra argument compared with the Jacobi and Gauss–Seidel calls.
                Core.Subject.Linear.IterationSOR(reads, X, Core.Config.ConfigValue.IterationPrecision, w, ref A, ref B, ref I, ref newX);

                string result = "方程组的增广矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(reads);
                result += "\r\n\r\n迭代精度为 " + Core.Config.ConfigValue.IterationPrecision;
                // The report shows w with one decimal, so an entered 1.27 is printed as 1.3 even
                // though 1.27 was used.
                result += "\r\n\r\n输入松弛因子 w 为 " + w.ToString("0.0");
                result += "\r\n\r\n" + string.Format("所给出解x0(1 to {0})的初始值为", N);
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n\r\n方程组的系数矩阵a(n,n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n方程组的常数项向量b(n)为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(B);
                result += "\r\n\r\n迭代次数为 " + I;
                result += "\r\n\r\n求得方程组的解为";
                N = newX.Length;
                string resultX = string.Empty;
                for (int i = 0; i < N; i++)
                {
                    resultX += "\r\nx" + (i + 1) + " = " + newX[i].ToString();
                }
                result += resultX;
                result += "\r\n\r\n逐次超松弛(SOR)迭代法解线性方程组。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 正定矩阵判断
        /// </summary>
        string PositiveDefinite(string input)
        {
            try
            {
                // items receives the leading principal submatrices and values their determinants.
                // ok is the routine's verdict on positive definiteness.
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                List<double[,]> items = null;
                List<double> values = null;
                bool ok = Core.Common.NAUtil.PositiveDefinite(A, ref items, ref values);
                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);

                string stringv = string.Empty;
                // items and values are parallel lists, and entry i is the submatrix of order i +
                // 1. A null list from the routine ends in the catch block.
                for (int i = 0; i < items.Count; i++)
                {
                    // stringv is rebuilt for each order and then appended, so result grows by one
                    // block per submatrix.
                    stringv = string.Empty;
                    stringv += "\r\n\r\n第 " + (i + 1) + " 阶顺序主子式为";
                    stringv += "\r\n" + Core.Common.NATextUtil.FormatArray(items[i]);
                    stringv += "\r\n    其值为 " + values[i];
                    result += stringv;
                }

                if (ok)
                {
                    result += "\r\n\r\n该矩阵是正定矩阵";
                }
                else
                {
                    result += "\r\n\r\n该矩阵非正定矩阵";
                }

                result += "\r\n\r\n正定矩阵的判断，各阶顺序主子式的值全大于0，是正定矩阵。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 向量范数
        /// </summary>
        string VectorModel(string input)
        {
            try
            {
                // The whole input box is read as one vector with TxtA, not as a matrix.
                double[] values = Core.Common.NATextUtil.TxtA(input);
                double S1 = 0, S2 = 0, SI = 0;
                // S1, S2 and SI receive the norms the report labels as 1, 2 and infinity. Example:
                // for (3, −4) those norms are 7, 5 and 4.
                Core.Common.NAUtil.VectorModel(values, ref S1, ref S2, ref SI);

                string result = "输入向量为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(values);
                result += "\r\n\r\n向量的1范数为 " + S1;
                result += "\r\n向量的2范数为 " + S2;
                result += "\r\n向量的无穷范数为 " + SI;

                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 矩阵范数
        /// </summary>
        string MatrixModel(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                double S1 = 0, S2 = 0, SE = 0, SI = 0;
                // S1, SE and SI are printed as the 1, F and infinity norms, and S2 as a reference
                // value for the 2-norm. Example: for rows (1, 2) and (3, 4) these are 6, about
                // 5.477 and 7.
                Core.Common.NAUtil.MatrixModel(A, ref S1, ref S2, ref SE, ref SI);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);

                result += "\r\n\r\n矩阵的1范数为 " + S1;
                result += "\r\n\r\n矩阵的2范数(参考值)为 " + S2;
                result += "\r\n\r\n矩阵的F范数为 " + SE;
                result += "\r\n\r\n矩阵的无穷范数为 " + SI;
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 严格对角占优矩阵判断
        /// </summary>
        string StrictlyDiagonallyDominantMatrix(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                bool[] flags = null;
                // flags holds one entry per row, false where the diagonal does not strictly exceed
                // the sum of the other magnitudes. ok is the overall answer.
                bool ok = Core.Common.NAUtil.StrictlyDiagonallyDominantMatrix(A, ref flags);
                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                if (ok)
                {
                    result += "\r\n\r\n该矩阵每一行对角元素的绝对值都严格大于同行的其他元素的绝对值之和，因此该矩阵是严格对角占优矩阵。";
                    result += "\r\n\r\n严格对角占优矩阵也为非奇异矩阵。";
                }
                else
                {
                    result += "\r\n\r\n该矩阵不是严格对角占优矩阵。\r\n";
                    // Only failing rows are listed, numbered from 1. Example: flags = {true,
                    // false, true} lists row 2 only.
                    for (int i = 0; i < flags.Length; i++)
                    {
                        if (!flags[i])
                        {
                            result += "\r\n第 " + (i + 1) + " 行对角元素的绝对值不严格大于同行的其他元素的绝对值之和";
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        #endregion

        #region 矩阵的特征值及特征向量

        /// <summary>
        /// The handlers below follow the same text-in, report-out pattern as the linear-systems
        /// handlers.
        /// </summary>
        private void 幂法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = MiMethod(input);
            txtOutput.Text = result;
        }

        private void 原点平移法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = CircleMove(input);
            txtOutput.Text = result;

        }

        private void 反幂法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = FanMiMethod(input);
            txtOutput.Text = result;
        }

        private void 古典雅可比法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = ClassicalJacobi(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Wired to 雅可比过关法ToolStripMenuItem, which the designer sets to Visible = false.
        /// </summary>
        private void 雅可比过关法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = JacobiPassBarrier(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// 幂法求矩阵主特征值,返回给定的矩阵A(特征值,特征向量)
        /// </summary>
        string MiMethod(string input)
        {
            try
            {
                // A square matrix is expected. Its row count N sets the length of the start
                // vector.
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                int N = A.GetLength(0);
                double[] U0 = new double[N];
                // The default start vector is all ones and is shown as the prompt default.
                for (int i = 0; i < N; i++)
                {
                    U0[i] = 1;
                }
                string u0 = Interaction.InputBox(string.Format("请输入矩阵非零初始向量u0(1 to {0})值", N), "提示",
                    Core.Common.NATextUtil.VectorToText(U0), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(u0))
                {
                    values = Core.Common.NATextUtil.TxtA(u0);
                }
                // Cancel, unparsable text or a count different from the matrix order returns this
                // message before any iteration.
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出的矩阵非零初始向量u0(1 to {0})的初始值个数与矩阵的阶数不一致。", N);
                }
                Core.Common.NAUtil.ArrayCopy(values, ref U0);

                // Zero entries are replaced by 1, and fg records this so the report can mention
                // it. Example: entering "0 2 0" runs with 1 2 1.
                bool fg = false;
                for (int i = 0; i < N; i++)
                {
                    if (U0[i] == 0)
                    {
                        U0[i] = 1;
                        fg = true;
                    }
                }

                List<double[]> values1 = null;
                double IAM = 0;
                double[] IXM = null;
                // values1 receives the iterates, IAM the dominant eigenvalue and IXM its
                // eigenvector, all computed to IterationPrecision.
                Core.Subject.Matrix.MiMethod(A, Core.Config.ConfigValue.IterationPrecision, U0, ref values1, ref IAM, ref IXM);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n特征值迭代计算精度为 " + Core.Config.ConfigValue.IterationPrecision;
                result += "\r\n\r\n" + string.Format("所给出的矩阵非零初始向量u0(1 to {0})为", N);
                if (fg) result += "\r\n矩阵初始向量值不能是零,系统采用默认值1";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(U0);
                result += "\r\n\r\n迭代向量的各个分量为";
                // values is reused to hold each iterate before it is formatted. Iterates are
                // numbered from 1.
                for (int i = 0; i < values1.Count; i++)
                {
                    values = values1[i];
                    result += "\r\n第 " + (i + 1) + " 个分量为";
                    result += "\r\n" + Core.Common.NATextUtil.FormatVector(values);
                }
                result += "\r\n\r\n幂法求矩阵的主特征值是 " + IAM;
                result += "\r\n\r\n特征向量是";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(IXM);
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 原点平移法
        /// </summary>
        string CircleMove(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                int N = A.GetLength(0);
                double[] U0 = new double[N];
                for (int i = 0; i < N; i++)
                {
                    U0[i] = 1;
                }
                // P stays 0 if the shift prompt is cancelled, so 0 is passed to the routine as the
                // shift.
                double P = 0;
                // Asks for the shift before the start vector. The default text is "1".
                string pv = Interaction.InputBox("适当选取参数 P 可加快迭代收敛速度", "提示", "1", Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(pv))
                {
                    P = Core.Common.NAUtil.ValReadFraction(pv);
                }

                string u0 = Interaction.InputBox(string.Format("请输入矩阵非零初始向量u0(1 to {0})值", N), "提示",
                    Core.Common.NATextUtil.VectorToText(U0), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(u0))
                {
                    values = Core.Common.NATextUtil.TxtA(u0);
                }
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出的矩阵非零初始向量u0(1 to {0})的初始值个数与矩阵的阶数不一致。", N);
                }
                Core.Common.NAUtil.ArrayCopy(values, ref U0);

                bool fg = false;
                for (int i = 0; i < N; i++)
                {
                    if (U0[i] == 0)
                    {
                        U0[i] = 1;
                        fg = true;
                    }
                }

                // B is allocated N by N and passed by ref. The routine fills it with the shifted
                // matrix that the report prints.
                double[,] B = new double[N, N];
                List<double[]> values1 = null;
                double IAM = 0, IAM1 = 0;
                double[] IXM = null;
                // IAM is reported for the shifted matrix and IAM1 for the input matrix. The same
                // IXM vector is printed under both.
                Core.Subject.Matrix.CircleMove(A, Core.Config.ConfigValue.IterationPrecision, P, U0, ref B, ref values1, ref IAM, ref IAM1, ref IXM);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n输入矩阵平移 " + P + " 后的新矩阵为 ";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(B);

                result += "\r\n\r\n特征值迭代计算精度为 " + Core.Config.ConfigValue.IterationPrecision;
                result += "\r\n\r\n" + string.Format("所给出的矩阵非零初始向量u0(1 to {0})为", N);
                if (fg) result += "\r\n矩阵初始向量值不能是零,系统采用默认值1";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(U0);
                result += "\r\n\r\n迭代向量的各个分量为";
                for (int i = 0; i < values1.Count; i++)
                {
                    values = values1[i];
                    result += "\r\n第 " + (i + 1) + " 个分量为";
                    result += "\r\n" + Core.Common.NATextUtil.FormatVector(values);
                }
                result += "\r\n\r\n新矩阵的主特征值是 " + IAM;
                result += "\r\n\r\n特征向量是";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(IXM);
                result += "\r\n\r\n原点平移法求输入矩阵的主特征值是 " + IAM1;
                result += "\r\n\r\n特征向量是";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(IXM);
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 反幂法
        /// </summary>
        string FanMiMethod(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                int N = A.GetLength(0);
                double[] U0 = new double[N];
                for (int i = 0; i < N; i++)
                {
                    U0[i] = 1;
                }
                string u0 = Interaction.InputBox(string.Format("请输入矩阵非零初始向量u0(1 to {0})值", N), "提示",
                    Core.Common.NATextUtil.VectorToText(U0), Location.X + 100, Location.Y + 100);
                double[] values = null;
                if (!string.IsNullOrEmpty(u0))
                {
                    values = Core.Common.NATextUtil.TxtA(u0);
                }
                if (values == null || values.Length != N)
                {
                    return string.Format("所给出的矩阵非零初始向量u0(1 to {0})的初始值个数与矩阵的阶数不一致。", N);
                }
                Core.Common.NAUtil.ArrayCopy(values, ref U0);

                bool fg = false;
                for (int i = 0; i < N; i++)
                {
                    if (U0[i] == 0)
                    {
                        U0[i] = 1;
                        fg = true;
                    }
                }

                // L and R receive the triangular factors. XV, LISTU and IQ receive per-iteration
                // lists of normalized vectors, eigenvalue estimates and unnormalized vectors.
                double[,] L = null, R = null;
                List<double[]> XV = null, IQ = null;
                List<double> LISTU = null;
                double IAM = 0;
                double[] IXM = null;
                Core.Subject.Matrix.FanMiMethod(A, Core.Config.ConfigValue.IterationPrecision, U0, ref L, ref R, ref XV, ref LISTU, ref IQ, ref IAM, ref IXM);

                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n特征值迭代计算精度为 " + Core.Config.ConfigValue.IterationPrecision;
                result += "\r\n\r\n" + string.Format("所给出的矩阵非零初始向量u0(1 to {0})为", N);
                if (fg) result += "\r\n矩阵初始向量值不能是零,系统采用默认值1";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(U0);
                result += "\r\n\r\n矩阵三角分解后的下三角矩阵L(" + N + ")";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(L);
                result += "\r\n\r\n矩阵三角分解后的上三角矩阵U(" + N + ")";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(R);
                result += "\r\n\r\n迭代向量向量为";
                // The loop runs to IQ.Count and indexes XV and LISTU with the same i, so the three
                // lists are read as parallel and must be at least that long.
                for (int i = 0; i < IQ.Count; i++)
                {
                    double[] LT = XV[i];
                    double u = LISTU[i];
                    double[] x = IQ[i];
                    result += "\r\n第 " + (i + 1) + " 次归一化向量是    " + Core.Common.NATextUtil.FormatVector(LT);
                    result += "\r\n    近似特征值  " + u;
                    result += "\r\n    本次未归一化向量是    " + Core.Common.NATextUtil.FormatVector(x);

                }
                // IAM is reported as the eigenvalue of smallest modulus, with IXM as its
                // eigenvector.
                result += "\r\n\r\n反幂法求矩阵 按模最小的特征值是 " + IAM;
                result += "\r\n\r\n      对应的特征向量是";
                result += "\r\n" + Core.Common.NATextUtil.FormatVector(IXM);
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 古典雅可比(Jacobi)法
        /// </summary>
        string ClassicalJacobi(string input)
        {
            try
            {
                double[,] A = Core.Common.NATextUtil.ReadDataToMatrix(input);
                // Each step adds one entry to values1, IPS, IQS, IPV, IQV and RS, and all six are
                // read with the same index below.
                List<double[,]> values1 = null;
                List<int> IPS = null, IQS = null;
                List<double> IPV = null, IQV = null;
                List<double[,]> RS = null;
                double[,] FIMA = null;
                double[,] FIM = null;
                Core.Subject.Matrix.ClassicalJacobi(A, Core.Config.ConfigValue.IterationPrecision, ref values1, ref IPS, ref IQS, ref IPV, ref IQV, ref RS, ref FIMA, ref FIM);


                string result = "输入矩阵为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(A);
                result += "\r\n\r\n特征值迭代计算精度为 " + Core.Config.ConfigValue.IterationPrecision;
                for (int i = 0; i < values1.Count; i++)
                {
                    // Steps are numbered from 0 here, while the other reports number from 1.
                    result += "\r\n\r\n第 " + (i) + " 次正交相似变换的矩阵A1为";
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(values1[i]);

                    // IPS and IQS are the pivot row and column. IPV is printed as sinθ and IQV as
                    // cosθ of that step's rotation.
                    result += string.Format("\r\n\r\n主元行p、列q下标为： p={0} q={1}  并且sinθ={2}    cosθ={3}"
                        , IPS[i], IQS[i], IPV[i], IQV[i]);

                    result += "\r\n\r\n    正交矩阵R为";
                    result += "\r\n" + Core.Common.NATextUtil.FormatArray(RS[i]);


                }

                // FIMA is the final matrix whose diagonal is reported as the eigenvalues. FIM is
                // the product of the rotations, whose columns are reported as the eigenvectors.
                result += "\r\n\r\n以下矩阵中对角线元素即为所求的特征值";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(FIMA);

                result += "\r\n    以下矩阵中列向量即为所求的特征向量（R1*R2*......*Rn）";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(FIM);

                result += "\r\n雅可比方法是建立在线性代数基础上的一种求对称矩阵全部特征值与特征向量的迭代方法。";
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        string JacobiPassBarrier(string input)
        {
            return string.Empty;

        }

        #endregion

        #region 插值法与最小二乘曲线拟合

        /// <summary>
        /// Each interpolation handler shows the returned report. Prompts and any plot window are
        /// opened inside the wrapper before it returns.
        /// </summary>
        private void 线性插值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = LinerInsert(input);
            txtOutput.Text = result;
        }

        private void 抛物线插值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = ParabolaInsert(input);
            txtOutput.Text = result;
        }

        private void 分段线性插值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = SubsectionLInsert(input);
            txtOutput.Text = result;
        }

        private void 分段抛物线插值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = SubsectionPInsert(input);
            txtOutput.Text = result;
        }

        private void 拉格朗日插值多项式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = LagrangeInsert(input);
            txtOutput.Text = result;
        }

        private void 牛顿插值多项式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = NewtonInsert(input);
            txtOutput.Text = result;
        }

        private void 牛顿前插公式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = NewtonINPre(input);
            txtOutput.Text = result;
        }

        private void 牛顿后插公式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = NewtonINPost(input);
            txtOutput.Text = result;
        }

        private void 埃尔米特插值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = Hermite(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// Items without the 1 suffix sit under the first-derivative spline submenu, and items with
        /// it sit under the second-derivative submenu.
        /// </summary>
        private void 给定两端点处的一阶导数值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TBRORankOne(input);
            txtOutput.Text = result;
        }

        private void 给定两端点处的二阶导数值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TBRORankTwo(input);
            txtOutput.Text = result;
        }

        private void 给定两端点处的一阶导数值ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TBRTRankOne(input);
            txtOutput.Text = result;
        }

        private void 给定两端点处的二阶导数值ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = TBRTRankTwo(input);
            txtOutput.Text = result;
        }

        private void 最小二乘曲线拟合ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var input = txtInput.Text;
            string result = MinRideCurve(input);
            txtOutput.Text = result;
        }

        /// <summary>
        /// 线性插值
        /// </summary>
        string LinerInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                // FunTable splits the input into x values and y values.
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // Only the first two points are used. Extra points are accepted and ignored, and
                // the lengths need not match as long as both are at least 2.
                if (X.Length < 2 || Y.Length < 2)
                {
                    return "线性插值至少需要两组点的坐标值。";
                }
                // fxx is the interpolant as an expression string in x. It is later evaluated by
                // OperandMethod.Operand and passed to FrmFun for plotting.
                string fxx =
                    Core.Subject.InsertValue.LinerInsert(X[0], X[1], Y[0], Y[1]);
                string result = "线性插值两组的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(new double[] { X[0], X[1] });
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(new double[] { Y[0], Y[1] });
                result += "\r\n\r\n线性插值函数为";
                result += "\r\n    F(x)=" + fxx;

                // Optional evaluation with X[0] as the default answer. Cancel returns an empty
                // string, which skips the evaluation but still opens the plot.
                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    // Operand evaluates the expression string at x, and FractionDigit
                    // post-processes the number before it is printed.
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的线性插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                // Plots only over [X[0], X[1]]. The window is non-modal, so this method returns
                // while it stays open.
                var fms = new List<FunValueList>();
                fms.Add(new FunValueList(X[0], X[1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "线性插值F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 抛物线插值
        /// </summary>
        string ParabolaInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // Needs three points. Only the first three are used, and the other points are
                // ignored.
                if (X.Length < 3 || Y.Length < 3)
                {
                    return "抛物线插值至少需要三组点的坐标值。";
                }
                string fxx =
                    Core.Subject.InsertValue.ParabolaInsert(X[0], X[1], X[2], Y[0], Y[1], Y[2]);
                string result = "抛物线插值（即二次拉格朗日插值）点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(new double[] { X[0], X[1], X[2] });
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(new double[] { Y[0], Y[1], Y[2] });
                result += "\r\n\r\n抛物线插值（即二次拉格朗日插值）函数为";
                result += "\r\n    F(x)=" + fxx;

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的抛物线插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }
                var fms = new List<FunValueList>();
                // The plot spans X[0] to X[2], the first and third table points.
                fms.Add(new FunValueList(X[0], X[2], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "抛物线插值F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 分段线性插值
        /// </summary>
        string SubsectionLInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // Unlike LinerInsert, X and Y must have equal length here, and every point is
                // used.
                if (X.Length < 2 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                // items holds one piece per interval, with bounds x0 and x1 and the expression
                // FunX.
                var items = Core.Subject.InsertValue.SubsectionLInsert(X, Y);

                string result = "线性插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n分段线性插值各区间的函数为";
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n    区间[{0},{1}]的线性插值函数  F(x)={2}", sfun.x0, sfun.x1, sfun.FunX);
                }

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv;
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的线性插值的近似值为";
                    // A value at or left of X[0] uses the first piece, and one at or right of the
                    // last point uses the last piece. Outside points are therefore extrapolated,
                    // and X is read as ascending.
                    if (x <= X[0])
                    {
                        xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        // Every piece whose closed interval contains x adds a line. Example: X =
                        // {0, 1, 2} with x = 1 matches [0,1] and [1,2] and prints two lines.
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                // One plot entry per piece, each drawn only over its own interval.
                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "分段线性插值F(x)";
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 分段抛物线插值
        /// </summary>
        string SubsectionPInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // Needs at least three points of equal count, because each piece uses three nodes.
                if (X.Length < 3 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于三组，请重新输入。";
                }
                var items = Core.Subject.InsertValue.SubsectionPInsert(X, Y);

                string result = "抛物线插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n分段抛物线插值各区间的函数为";
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n    区间[{0},{1}]的抛物线插值函数  F(x)={2}", sfun.x0, sfun.x1, sfun.FunX);
                }

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv;
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的抛物线插值的近似值为";
                    // Same end-point and interval rules as SubsectionLInsert, applied to the
                    // parabolic pieces.
                    if (x <= X[0])
                    {
                        xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                // The plot is built from each piece's own bounds and expression, as in the linear
                // case.
                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "分段抛物线插值F(x)";
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 拉格朗日插值多项式
        /// </summary>
        string LagrangeInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // X and Y must pair one to one, with at least two points.
                if (X.Length < 2 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                string fxx = Core.Subject.InsertValue.LagrangeInsert(X, Y);

                string result = "拉格朗日插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                // The degree is reported as N − 1. Example: four points give a degree-3
                // polynomial.
                result += "\r\n\r\n得出 " + (X.Length - 1) + " 次拉格朗日插值多项式为";
                result += "\r\n    F(x)=" + fxx;

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的拉格朗日插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                // Plots over the whole table, from X[0] to the last x.
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "拉格朗日插值F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 牛顿插值多项式
        /// </summary>
        string NewtonInsert(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                if (X.Length < 2 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double[,] T = null;
                // T receives the divided-difference table along with the polynomial expression.
                string fxx = Core.Subject.InsertValue.NewtonInsert(X, Y, ref T);

                string result = "牛顿插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n输出差商表";
                // The header has X and Y columns padded to 22 characters, then one column per
                // order from 1 to N − 1, padded to 19.
                string stringv = "X(i)".PadLeft(22, ' ') + "Y(i)".PadLeft(22, ' ');
                for (int j = 1; j < X.Length; j++)
                {
                    string col = j + " 阶差商";
                    stringv += col.PadLeft(19, ' ');
                }
                result += "\r\n" + stringv;

                // Row i prints T[i,0] through T[i,i+1], so the table is a lower triangle. With
                // three points, rows 0, 1 and 2 print 2, 3 and 4 cells.
                for (int i = 0; i < X.Length; i++)
                {
                    stringv = "";
                    for (int j = 0; j <= i + 1; j++)
                    {
                        stringv += T[i, j].ToString().PadLeft(22, ' ');
                    }
                    result += "\r\n" + stringv;
                }
                // The degree is reported as N − 1, as in the Lagrange report.
                result += "\r\n\r\n得出 " + (X.Length - 1) + " 次牛顿插值多项式为";
                result += "\r\n    F(x)=" + fxx;

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的牛顿插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "牛顿插值F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 牛顿前插公式
        /// </summary>
        string NewtonINPre(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                if (X.Length < 2 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double[,] T = null;
                // T receives a forward-difference table. The print layout is the same triangle as
                // in NewtonInsert.
                string fxx = Core.Subject.InsertValue.NewtonINPre(X, Y, ref T);

                string result = "牛顿插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n输出差分表";
                string stringv = "X(i)".PadLeft(22, ' ') + "Y(i)".PadLeft(22, ' ');
                for (int j = 1; j < X.Length; j++)
                {
                    string col = j + " 阶差分";
                    stringv += col.PadLeft(19, ' ');
                }
                result += "\r\n" + stringv;

                for (int i = 0; i < X.Length; i++)
                {
                    stringv = "";
                    for (int j = 0; j <= i + 1; j++)
                    {
                        stringv += T[i, j].ToString().PadLeft(22, ' ');
                    }
                    result += "\r\n" + stringv;
                }

                // The degree is N − 1. The polynomial comes from NewtonINPre and is evaluated and
                // plotted like the others.
                result += "\r\n\r\n得出 " + (X.Length - 1) + " 次牛顿向前插值多项式为";
                result += "\r\n    F(x)=" + fxx;

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的牛顿向前插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "牛顿前插公式F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 牛顿后插公式
        /// </summary>
        string NewtonINPost(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                if (X.Length < 2 || X.Length != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double[,] T = null;
                // T receives a backward-difference table, printed in the same triangular layout.
                string fxx = Core.Subject.InsertValue.NewtonINPost(X, Y, ref T);

                string result = "牛顿插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n输出差分表";
                string stringv = "X(i)".PadLeft(22, ' ') + "Y(i)".PadLeft(22, ' ');
                for (int j = 1; j < X.Length; j++)
                {
                    string col = j + " 阶差分";
                    stringv += col.PadLeft(19, ' ');
                }
                result += "\r\n" + stringv;

                for (int i = 0; i < X.Length; i++)
                {
                    stringv = "";
                    for (int j = 0; j <= i + 1; j++)
                    {
                        stringv += T[i, j].ToString().PadLeft(22, ' ');
                    }
                    result += "\r\n" + stringv;
                }

                // The degree is N − 1. Only the core routine and the labels differ from
                // NewtonINPre.
                result += "\r\n\r\n得出 " + (X.Length - 1) + " 次牛顿向后插值多项式为";
                result += "\r\n    F(x)=" + fxx;

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的牛顿向后插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "牛顿后插公式F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 埃尔米特插值
        /// </summary>
        string Hermite(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                double[] DY = null;
                // HermiteFunTable reads three rows: x, f(x) and the derivative values.
                Core.Common.NATextUtil.HermiteFunTable(input, ref X, ref Y, ref DY);
                // All three lengths must match and be at least 2.
                if (X.Length < 2 || X.Length != Y.Length || X.Length != DY.Length)
                {
                    return "函数表中，变量x与函数值f(x)或f(x)导数值没有一一对应或少于两组，请重新输入。";
                }
                string fxx = Core.Subject.InsertValue.Hermite(X, Y, DY);

                string result = "埃尔米特插值点的函数表为";
                result += "\r\n    x:         " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    f(x):      " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n    f(x)导数值:" + Core.Common.NATextUtil.FormatVector(DY);

                // The degree is printed as 2(N−1)+1 = 2N−1. Two nodes give a cubic and three give
                // a quintic.
                result += "\r\n\r\n得出 " + (2 * (X.Length - 1) + 1) + " 次埃尔米特插值多项式为";
                result += "\r\n    F(x)=" + fxx;
                result += "\r\n\r\n此为一般情形的埃尔米特插值，即指所满足的插值条件中，函数值的个数与导数值的个数相等。";

                string value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的埃尔米特插值的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "埃尔米特插值F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 用节点处一阶导数表示的样条函数
        /// 三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的一阶导数值
        /// </summary>
        string TBRORankOne(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                // N is checked against Y.Length below, and at least two points are required.
                int N = X.Length;
                if (N < 2 || N != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double lfp, rfp;
                // Asks for the left and right end first derivatives. The default text is "1 0".
                string value = Interaction.InputBox("请给出左、右端点处的样条函数一阶导数值", "提示", "1 0", Location.X + 100, Location.Y + 100);
                string[] values = null;
                if (!string.IsNullOrEmpty(value))
                {
                    // After FormatText the text is split on commas and must yield exactly two
                    // fields. Cancel leaves values null and returns the same count message.
                    value = Core.Common.NATextUtil.FormatText(value);
                    values = value.Split(',');
                }
                if (values == null || values.Length != 2)
                {
                    return "所给出左、右端点处的样条函数一阶导数值个数有误。";
                }

                // Both end values go through ValReadFraction, the same parser used for the x
                // prompts.
                lfp = Core.Common.NAUtil.ValReadFraction(values[0]);
                rfp = Core.Common.NAUtil.ValReadFraction(values[1]);
                // items holds one cubic piece per interval, with its bounds and expression.
                var items = Core.Subject.InsertValue.TBRORankOne(X, Y, lfp, rfp);

                string result = "三次样条插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n边界条件左、右端点处的一阶导数值分别为 " + lfp + " 和 " + rfp;

                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n\r\n当 x 取值于 [{0},{1}]  时， 三次样条插值函数分段表达式为", sfun.x0, sfun.x1);
                    result += string.Format("\r\n    F(x)={0}", sfun.FunX);
                }

                value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的三次样条插值的近似值为";
                    // Evaluation uses the same end-point extrapolation and closed-interval search
                    // as the piecewise methods, so a node shared by two intervals prints two
                    // lines.
                    if (x <= X[0])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                // One plot entry per spline piece. The closing line naming the method is appended
                // after the window opens.
                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "三次样条插值";
                frm.Show();

                result += "\r\n\r\n三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的一阶导数值";

                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 用节点处一阶导数表示的样条函数
        /// 三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的二阶导数值
        /// </summary>
        string TBRORankTwo(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                int N = X.Length;
                if (N < 2 || N != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double lfp, rfp;
                // Same prompt shape as TBRORankOne, but the two values are taken as end second
                // derivatives.
                string value = Interaction.InputBox("请给出左、右端点处的样条函数二阶导数值", "提示", "1 0", Location.X + 100, Location.Y + 100);
                string[] values = null;
                if (!string.IsNullOrEmpty(value))
                {
                    value = Core.Common.NATextUtil.FormatText(value);
                    values = value.Split(',');
                }
                if (values == null || values.Length != 2)
                {
                    return "所给出左、右端点处的样条函数二阶导数值个数有误。";
                }

                lfp = Core.Common.NAUtil.ValReadFraction(values[0]);
                rfp = Core.Common.NAUtil.ValReadFraction(values[1]);
                // The only other differences from TBRORankOne are this routine and the labels in
                // the report.
                var items = Core.Subject.InsertValue.TBRORankTwo(X, Y, lfp, rfp);

                string result = "三次样条插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n边界条件左、右端点处的二阶导数值分别为 " + lfp + " 和 " + rfp;

                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n\r\n当 x 取值于 [{0},{1}]  时， 三次样条插值函数分段表达式为", sfun.x0, sfun.x1);
                    result += string.Format("\r\n    F(x)={0}", sfun.FunX);
                }

                value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的三次样条插值的近似值为";
                    // The evaluation rules are identical to the first-derivative variant.
                    if (x <= X[0])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "三次样条插值";
                frm.Show();

                result += "\r\n\r\n三次样条插值-用节点处一阶导数表示的样条函数-给定两端点处的二阶导数值";

                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 用节点处二阶导数表示的样条函数
        /// 三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的一阶导数值
        /// </summary>
        string TBRTRankOne(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                int N = X.Length;
                if (N < 2 || N != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double lfp, rfp;
                // Prompts for end first derivatives, as in TBRORankOne.
                string value = Interaction.InputBox("请给出左、右端点处的样条函数一阶导数值", "提示", "1 0", Location.X + 100, Location.Y + 100);
                string[] values = null;
                if (!string.IsNullOrEmpty(value))
                {
                    value = Core.Common.NATextUtil.FormatText(value);
                    values = value.Split(',');
                }
                if (values == null || values.Length != 2)
                {
                    return "所给出左、右端点处的样条函数一阶导数值个数有误。";
                }

                lfp = Core.Common.NAUtil.ValReadFraction(values[0]);
                rfp = Core.Common.NAUtil.ValReadFraction(values[1]);
                // Calls the second-derivative form of the spline with first-derivative end
                // conditions.
                var items = Core.Subject.InsertValue.TBRTRankOne(X, Y, lfp, rfp);

                string result = "三次样条插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n边界条件左、右端点处的一阶导数值分别为 " + lfp + " 和 " + rfp;

                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n\r\n当 x 取值于 [{0},{1}]  时， 三次样条插值函数分段表达式为", sfun.x0, sfun.x1);
                    result += string.Format("\r\n    F(x)={0}", sfun.FunX);
                }

                value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的三次样条插值的近似值为";
                    // Same end-point extrapolation and interval search as the other spline
                    // wrappers.
                    if (x <= X[0])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "三次样条插值";
                frm.Show();

                result += "\r\n\r\n三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的一阶导数值";

                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 用节点处二阶导数表示的样条函数
        /// 三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的二阶导数值
        /// </summary>
        string TBRTRankTwo(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                int N = X.Length;
                if (N < 2 || N != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                double lfp, rfp;
                // Prompts for end second derivatives, as in TBRORankTwo.
                string value = Interaction.InputBox("请给出左、右端点处的样条函数二阶导数值", "提示", "1 0", Location.X + 100, Location.Y + 100);
                string[] values = null;
                if (!string.IsNullOrEmpty(value))
                {
                    value = Core.Common.NATextUtil.FormatText(value);
                    values = value.Split(',');
                }
                if (values == null || values.Length != 2)
                {
                    return "所给出左、右端点处的样条函数二阶导数值个数有误。";
                }

                lfp = Core.Common.NAUtil.ValReadFraction(values[0]);
                rfp = Core.Common.NAUtil.ValReadFraction(values[1]);
                // Calls the second-derivative form of the spline with second-derivative end
                // conditions.
                var items = Core.Subject.InsertValue.TBRTRankTwo(X, Y, lfp, rfp);

                string result = "三次样条插值点的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n边界条件左、右端点处的二阶导数值分别为 " + lfp + " 和 " + rfp;

                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    result += string.Format("\r\n\r\n当 x 取值于 [{0},{1}]  时， 三次样条插值函数分段表达式为", sfun.x0, sfun.x1);
                    result += string.Format("\r\n    F(x)={0}", sfun.FunX);
                }

                value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的三次样条插值的近似值为";
                    // Same evaluation rules as the other three spline wrappers.
                    if (x <= X[0])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[0].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else if (x >= X[X.Length - 1])
                    {
                        double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(items[items.Count - 1].FunX, x));
                        result += "\r\n    F(" + x + ")=" + xv;
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            var sfun = items[i];
                            if (x >= sfun.x0 && x <= sfun.x1)
                            {
                                double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(sfun.FunX, x));
                                result += "\r\n    F(" + x + ")=" + xv;
                            }
                        }
                    }
                }

                var fms = new List<FunValueList>();
                for (int i = 0; i < items.Count; i++)
                {
                    var sfun = items[i];
                    fms.Add(new FunValueList(sfun.x0, sfun.x1, sfun.FunX));
                }
                var frm = new FrmFun(fms);
                frm.Text = "三次样条插值";
                frm.Show();

                result += "\r\n\r\n三次样条插值-用节点处二阶导数表示的样条函数-给定两端点处的二阶导数值";

                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        /// <summary>
        /// 最小二乘曲线拟合
        /// 最小二乘法的原理是设δ=f(x)-fk(x)为实验数据用近似曲线拟合产生的偏差，为使所拟合的曲线逼近于每个实验数据点，
        /// 且使偏差δ尽可能小，曲线fk(x)应与函数f(x)之间的距离最小，故在点x_0,x_1,...,x_n处的偏差
        /// δ=f(x)-f_k(x)之平方和为最小，这就是所谓的最小二乘法的原理。
        /// 用最小二乘法确定函数f_k(x)的近似表达式的关键在于:如何构造函数f_k(x)及f_k(x)中的参数ak以达到使偏差之平方和为最小．
        /// </summary>
        string MinRideCurve(string input)
        {
            try
            {
                double[] X = null;
                double[] Y = null;
                Core.Common.NATextUtil.FunTable(input, ref X, ref Y);
                int N = X.Length;
                if (N < 2 || N != Y.Length)
                {
                    return "函数表中，变量x与函数值f(x)没有一一对应或少于两组，请重新输入。";
                }
                // The allowed degrees are 1 to N − 1. Example: five points give the range [1,4],
                // and the prompt defaults to 2.
                string range = "[1," + (N - 1) + "]";
                string value = Interaction.InputBox("请输入期望拟合曲线为几次多项式？\r\n取值正整数，范围" + range, "提示", "2", Location.X + 100, Location.Y + 100);
                int m;
                // Cancel or text that is not an integer returns an empty string, which clears
                // txtOutput.
                if (!string.IsNullOrEmpty(value) && int.TryParse(value, out m))
                {
                    // An out-of-range degree moves focus back to txtInput before returning the
                    // message.
                    if (m < 1 || m > N - 1)
                    {
                        txtInput.Focus();
                        return "数据缺少或拟合曲线次数太高。请修正拟合函数表。";
                    }
                }
                else
                {
                    return "";
                }

                double[,] B = null;
                double[] S = null;
                // B receives the normal-equation coefficient matrix and S its right-hand side,
                // printed vertically. fxx is the fitted polynomial.
                string fxx = Core.Subject.InsertValue.MinRideCurve(X, Y, m, ref B, ref S);

                string result = "最小二乘曲线拟合的函数表为";
                result += "\r\n    x: " + Core.Common.NATextUtil.FormatVector(X);
                result += "\r\n    y: " + Core.Common.NATextUtil.FormatVector(Y);
                result += "\r\n\r\n法方程组的各系数为";
                result += "\r\n" + Core.Common.NATextUtil.FormatArray(B);
                result += "\r\n\r\n法方程组的右端项为";
                result += "\r\n" + Core.Common.NATextUtil.FormatVectorToVerticalText(S);
                result += "\r\n\r\n得出最小二乘曲线为";
                result += "\r\n    F(x)=" + fxx;

                value = Interaction.InputBox("想要求出f(x)在x=？处的近似值吗？\r\n如果要，请输入 x 的值，然后单击确定\r\n如果不需要，单击取消关闭该窗口。", "提示", X[0].ToString(), Location.X + 100, Location.Y + 100);
                if (!string.IsNullOrEmpty(value))
                {
                    double x = Core.Common.NAUtil.ValReadFraction(value);
                    double xv = Core.Common.NAUtil.FractionDigit(Core.Common.OperandMethod.Operand(fxx, x));
                    result += "\r\n\r\n函数式 F(x) 在 x=" + x + " 点上的最小二乘曲线拟合的近似值为";
                    result += "\r\n    F(" + x + ")=" + xv;
                }

                var fms = new List<FunValueList>();
                // Plots the fit over the whole table, from X[0] to the last x.
                fms.Add(new FunValueList(X[0], X[X.Length - 1], fxx));
                var frm = new FrmFun(fms);
                frm.Text = "最小二乘曲线F(x)=" + fxx;
                frm.Show();
                return result;
            }
            catch (Exception ex)
            {
                SimpleLogger.GetInstance().Error(ex.ToString());
                return ex.Message;
            }
        }

        #endregion

        #region 其它计算方法

        /// <summary>
        /// Opens a new non-modal FrmUltra on each click. Several can be open at once, and all close
        /// with the main window.
        /// </summary>
        private void 非线性方程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmUltra frm = new FrmUltra();
            frm.Show();
        }

        /// <summary>
        /// 牛顿-柯特斯（Newton-Cotes）公式
        /// </summary>
        private void 牛顿柯特斯NewtonCotes公式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each Newton-Cotes window is a new, independent instance shown non-modally.
            ValueCalculus.NewtonCotes frm = new ValueCalculus.NewtonCotes();
            frm.Show();
        }

        /// <summary>
        /// 复化求积公式
        /// </summary>
        private void 复化求积公式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Non-modal window for the composite quadrature rules. It takes no input from
            // txtInput.
            ValueCalculus.CompFormual frm = new ValueCalculus.CompFormual();
            frm.Show();
        }

        /// <summary>
        /// 高斯求积公式
        /// </summary>
        private void 高斯求积公式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Non-modal Gauss quadrature window, created fresh on each click.
            ValueCalculus.GauseIntegral frm = new ValueCalculus.GauseIntegral();
            frm.Show();
        }

        /// <summary>
        /// 欧拉Euler方法
        /// </summary>
        private void 欧拉Euler方法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The ODE windows in this group each open a new non-modal instance. This one is for
            // the Euler method.
            UsualDiffEquation.UsDi_Euler frm = new UsualDiffEquation.UsDi_Euler();
            frm.Show();
        }

        /// <summary>
        /// 龙格库塔RungeKutta方法
        /// </summary>
        private void 龙格库塔RungeKutta方法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runge–Kutta window, opened the same way as the Euler one.
            UsualDiffEquation.UsDi_RungeKutta frm = new UsualDiffEquation.UsDi_RungeKutta();
            frm.Show();
        }

        /// <summary>
        /// 线性多步方法
        /// </summary>
        private void 线性多步方法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Window for the linear multistep methods, created as UsDi_Adams.
            UsualDiffEquation.UsDi_Adams frm = new UsualDiffEquation.UsDi_Adams();
            frm.Show();
        }

        /// <summary>
        /// 绘制一般函数图形
        /// </summary>
        private void 绘制一般函数图形ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the single-function plot window. The input and output boxes are not used.
            Normal.DrawNormalFun frm = new Normal.DrawNormalFun();
            frm.Show();
        }

        /// <summary>
        /// 绘制一般函数图形多个
        /// </summary>
        private void 绘制一般函数图形多个ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the plot window for several functions at once.
            Normal.DrawMoreFun frm = new Normal.DrawMoreFun();
            frm.Show();
        }

        #endregion

        #region 绑定广告

        /// <summary>
        /// Rebuilds the status strip as one rotation of all records. The first label is the record
        /// after p_CurrentAD, the others follow in cyclic order with "|" labels between them, and
        /// then p_CurrentAD advances by one. Example with 3 records and p_CurrentAD = −1: order 0,
        /// 1, 2, and the next call gives 1, 2, 0.
        /// </summary>
        private void BindNextStatusStripLabel()
        {
            if (entitysAD != null && entitysAD.Count > 0)
            {
                // Clearing first means the strip never holds more than one rotation of labels.
                statusStrip1.Items.Clear();
                // The modulo keeps the index inside the list even though p_CurrentAD only grows.
                int index = (p_CurrentAD + 1) % entitysAD.Count;
                var entity = entitysAD[index];
                ToolStripStatusLabel label = new ToolStripStatusLabel(entity.C_NAME);
                label.AutoSize = true;
                label.AutoToolTip = true;
                label.Font = new Font("宋体", 9F);
                // The tooltip shows the description, or the name when there is none, followed by
                // the link on a new line.
                label.ToolTipText = (string.IsNullOrEmpty(entity.C_DESC) ? entity.C_NAME + "\n" + entity.C_URL : entity.C_DESC + "\n" + entity.C_URL);
                label.IsLink = true;
                // Tag carries the link that StatusLabel_Click opens.
                label.Tag = entity.C_URL;
                label.Click += StatusLabel_Click;
                statusStrip1.Items.AddRange(new ToolStripItem[] { label });

                // Starts at 1 because the first record was added above. Each pass adds a separator
                // and then a label.
                for (int i = 1; i < entitysAD.Count; i++)
                {
                    index = (p_CurrentAD + 1 + i) % entitysAD.Count;
                    entity = entitysAD[index];
                    label = new ToolStripStatusLabel("|");
                    statusStrip1.Items.AddRange(new ToolStripItem[] { label });

                    label = new ToolStripStatusLabel(entity.C_NAME);
                    label.AutoSize = true;
                    label.AutoToolTip = true;
                    label.Font = new Font("宋体", 9F);
                    label.ToolTipText = (string.IsNullOrEmpty(entity.C_DESC) ? entity.C_NAME + "\n" + entity.C_URL : entity.C_DESC + "\n" + entity.C_URL);
                    label.IsLink = true;
                    label.Tag = entity.C_URL;
                    label.Click += StatusLabel_Click;
                    statusStrip1.Items.AddRange(new ToolStripItem[] { label });
                }
                // Advances only when records exist, so the rotation resumes where it left off
                // after an empty period.
                p_CurrentAD++;
            }
        }

        /// <summary>
        /// Opens the label's link in the default browser only when it parses as an absolute http or
        /// https URI. Anything else is ignored.
        /// </summary>
        private void StatusLabel_Click(object sender, EventArgs e)
        {
            string url = ((ToolStripStatusLabel)sender).Tag.ToString();
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
        }

        int _flag = 0;
        /// <summary>
        /// Default product name. It is kept when the constructor flag matches none of its branches
        /// and is also passed to FrmAbout.
        /// </summary>
        string _flagProductShowName = "数值分析";
        /// <summary>
        /// Starts at −1 so the first bind begins with record 0.
        /// </summary>
        int p_CurrentAD = -1;

        /// <summary>
        /// Fires every 15000 ms, the designer interval, to rotate the labels. InitControl also
        /// enables it.
        /// </summary>
        private void timerShowAD_Tick(object sender, EventArgs e)
        {
            BindNextStatusStripLabel();
        }

        /// <summary>
        /// Polls the hidden browser every 15000 ms. When the page has loaded, it reads the raw
        /// document and extracts JSON with NA_AD.GetECG_ADJson. If that yields more than 20
        /// characters, it saves the JSON, stops this timer and reloads entitysAD so later rotations
        /// use the new records. Otherwise it refreshes the page and tries again on a later tick.
        /// </summary>
        private void timerAD_Synch_Tick(object sender, EventArgs e)
        {
            // Ticks while the page is still loading do nothing.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                // Any failure, including reading, decoding or saving, is swallowed. The timer
                // stays enabled and retries on the next tick.
                try
                {
                    string json = null;
                    string cnblogs;
                    // Decodes the document stream with the encoding that the loaded page itself
                    // reports.
                    using (var sr = new System.IO.StreamReader(webBrowser1.DocumentStream,
                        Encoding.GetEncoding(webBrowser1.Document.Encoding)))
                        cnblogs = sr.ReadToEnd();
                    json = NA_AD.GetECG_ADJson(cnblogs);
                    // More than 20 characters counts as usable data. Shorter or empty results lead
                    // to a page refresh.
                    if (!string.IsNullOrEmpty(json) && json.Length > 20)
                    {
                        if (!string.IsNullOrEmpty(json) && json.Length > 20)
                            NA_AD.SaveJson(json);
                        // Disabling the timer ends polling for the rest of the session after one
                        // successful save.
                        timerAD_Synch.Enabled = false;
                        entitysAD = new T_ADS("C_XH", OrderDirection.Ascending);
                    }
                    else
                    {
                        webBrowser1.Refresh();
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Enables the polling timer before starting navigation, so the first tick after the page
        /// loads can read it.
        /// </summary>
        private void ECG_AD_Synch()
        {
            try
            {
                timerAD_Synch.Enabled = true;
                // Navigate returns at once and loading continues in the background.
                // timerAD_Synch_Tick checks ReadyState before reading.
                this.webBrowser1.Navigate("http://ads.example/articles/4230704.html");
            }
            catch (Exception ex)
            {
                // Only an exception raised while starting navigation reaches this message box.
                // Later load failures are handled silently by the tick.
                MessageBox.Show("文件信息不完整：" + ex.Message + "\n" + "建议及时修复或重新安装！系统已尝试自动自我修复！");
            }
        }

        #endregion
    }
}

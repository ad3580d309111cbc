using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main
{
    /// <summary>
    /// 非线性方程的数值解法
    /// </summary>
    public class FrmUltra : Form
    {
        /// <summary>
        /// 迭代的最多步数
        /// </summary>
        private const int MaxIteration = 1000;

        /// <summary>
        /// 牛顿法数值求导（中心差商）的步长
        /// </summary>
        private const double DiffStep = 1E-06;

        public FrmUltra()
        {
            this.InitializeComponent();
            this.comboBox1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string strFun = this.txtFun.Text;
                double down = NAUtil.ValReadFraction(this.textBox2.Text);
                double up = NAUtil.ValReadFraction(this.textBox3.Text);
                if (up < down)
                {
                    MessageBox.Show("上下界值输入有误。");
                    return;
                }
                // 先画出函数，求根失败时也能从图上看出原因
                this.ucFun1.DrawFunList = new List<FunValueList>();
                this.ucFun1.DrawFunList.Add(new FunValueList(down, up, strFun));
                this.ucFun1.DrawFun();

                int k = 0;
                double root = this.comboBox1.SelectedIndex == 0 ? Bisection(strFun, down, up, ref k) : Newton(strFun, down, ref k);
                string result = "方程 f(x) = 0 的根为：";
                result += "\r\n    " + root;
                result += "\r\n\r\n迭代次数：" + k;
                result += "\r\n\r\n" + this.comboBox1.Text + "求非线性方程的根，迭代精度 " + ConfigValue.IterationPrecision + "。";
                this.textBox4.Text = result;
            }
            catch (Exception ex)
            {
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 二分法：f(a)、f(b) 须异号（或有一个为 0），区间长度的一半小于迭代精度时停止，k 为迭代次数
        /// </summary>
        private static double Bisection(string fun, double a, double b, ref int k)
        {
            double fa = OperandMethod.Operand(fun, a);
            if (fa * OperandMethod.Operand(fun, b) > 0)
                throw new Exception("f(x)在区间[" + a + "," + b + "]两端的值同号，不能用二分法求根。");
            while ((b - a) / 2 >= ConfigValue.IterationPrecision)
            {
                if (++k > MaxIteration)
                    throw new Exception("迭代" + MaxIteration + "次仍未达到迭代精度，计算终止。");
                double mid = (a + b) / 2;
                double fm = OperandMethod.Operand(fun, mid);
                // 根留在 [a, mid] 或 [mid, b] 中；fa 为 0 时根就是 a，区间向 a 收缩
                if (fa * fm <= 0)
                {
                    b = mid;
                }
                else
                {
                    a = mid;
                    fa = fm;
                }
            }
            return (a + b) / 2;
        }

        /// <summary>
        /// 牛顿法：从 x 出发，导数取中心差商，相邻两次迭代值之差小于迭代精度时停止，k 为迭代次数
        /// </summary>
        private static double Newton(string fun, double x, ref int k)
        {
            double last;
            do
            {
                if (++k > MaxIteration)
                    throw new Exception("迭代" + MaxIteration + "次仍未达到迭代精度，计算终止。");
                last = x;
                double d = (OperandMethod.Operand(fun, x + DiffStep) - OperandMethod.Operand(fun, x - DiffStep)) / (2 * DiffStep);
                x = x - OperandMethod.Operand(fun, x) / d;
            }
            // 写成 !(… < …)，导数为 0 而得到 NaN 时不算收敛，迭代到最多步数后停止
            while (!(Math.Abs(x - last) < ConfigValue.IterationPrecision));
            return x;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtFun = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label3 = new Label();
            this.textBox3 = new TextBox();
            this.label4 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.label5 = new Label();
            this.textBox4 = new TextBox();
            this.panel1 = new Panel();
            this.ucFun1 = new UC.UCFun();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "函数式 f(x)";
            this.txtFun.Location = new Point(3, 44);
            this.txtFun.Name = "txtFun";
            this.txtFun.Size = new Size(360, 25);
            this.txtFun.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(92, 105);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "下界";
            this.textBox2.Location = new Point(141, 102);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(121, 25);
            this.textBox2.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(92, 170);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "上界";
            this.textBox3.Location = new Point(141, 160);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(121, 25);
            this.textBox3.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(92, 220);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "方法";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "二分法", "牛顿法" });
            this.comboBox1.Location = new Point(141, 212);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 23);
            this.comboBox1.TabIndex = 7;
            this.button1.Location = new Point(33, 290);
            this.button1.Name = "button1";
            this.button1.Size = new Size(305, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "求根";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(46, 350);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "计算结果";
            this.textBox4.Location = new Point(33, 377);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.ScrollBars = ScrollBars.Vertical;
            this.textBox4.Size = new Size(305, 202);
            this.textBox4.TabIndex = 10;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtFun);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(615, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(370, 602);
            this.panel1.TabIndex = 1;
            this.ucFun1.BorderStyle = BorderStyle.FixedSingle;
            this.ucFun1.Location = new Point(5, 20);
            this.ucFun1.Name = "ucFun1";
            this.ucFun1.Size = new Size(602, 602);
            this.ucFun1.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(997, 667);
            base.Controls.Add(this.ucFun1);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "FrmUltra";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "非线性方程的数值解法";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private ComboBox comboBox1;
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Panel panel1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox txtFun;
        private Button button1;
        private UC.UCFun ucFun1;
    }
}

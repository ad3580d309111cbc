/*
 * Form that integrates a typed function over [lower, upper] with the composite trapezoid or
 * composite Simpson rule, then plots it. The button checks the bounds, the division count n and
 * Simpson's even-n rule, then sums weighted samples at n + 1 equally spaced nodes. It shows the
 * value with the formula name. It then replaces the UCFun plot's function list with this one
 * function and redraws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;

namespace SelreVik.NA.Main.ValueCalculus
{
    /// <summary>
    /// 复化求积公式
    /// </summary>
    public class CompFormual : Form
    {
        public CompFormual()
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
                // Equal bounds pass this check and give h = 0, so finite samples yield an integral
                // of 0.
                if (up < down)
                {
                    MessageBox.Show("上下界值输入有误。");
                    return;
                }
                int n;
                if (!int.TryParse(this.textBox5.Text.Trim(), out n) || n < 1)
                {
                    MessageBox.Show("等分数n应为正整数。");
                    return;
                }
                bool simpson = this.comboBox1.SelectedIndex == 1;
                // Simpson's rule works on pairs of intervals, so odd n is rejected; the trapezoid
                // rule accepts any n of at least 1.
                if (simpson && n % 2 != 0)
                {
                    MessageBox.Show("复化辛普森公式的等分数n应为偶数。");
                    return;
                }
                double h = (up - down) / n;
                // 节点 x_k = down + k*h 的权：梯形公式为 1,2,2,…,2,1，和乘 h/2；
                // 辛普森公式为 1,4,2,4,…,2,4,1，和乘 h/3
                double f = 0.0;
                for (int k = 0; k <= n; k++)
                {
                    // Example with Simpson, n = 4, f = x² on [0,1]: the weights are 1,4,2,4,1 and
                    // h = 0.25. The sum is 0 + 0.25 + 0.5 + 2.25 + 1 = 4, and 4 * 0.25 / 3 = 1/3,
                    // which is exact for this quadratic.
                    int weight = (k == 0 || k == n) ? 1 : (simpson && k % 2 == 1 ? 4 : 2);
                    f += weight * OperandMethod.Operand(strFun, down + k * h);
                }
                f = simpson ? f * h / 3 : f * h / 2;
                this.textBox4.Text = "此函数式在区间[" + down + "," + up + "]的积分值是：" + Environment.NewLine + "    " + f + Environment.NewLine + Environment.NewLine + this.comboBox1.Text + "，等分数 " + n + "。";
                // A fresh list on each click means only the current function is plotted, over the
                // integration bounds.
                this.ucFun1.DrawFunList = new List<FunValueList>();
                this.ucFun1.DrawFunList.Add(new FunValueList(down, up, strFun));
                this.ucFun1.DrawFun();
            }
            catch (Exception ex)
            {
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                MessageBox.Show(ex.Message);
            }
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
            this.label6 = new Label();
            this.textBox5 = new TextBox();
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
            this.label1.Text = "函数式";
            this.txtFun.Location = new Point(3, 44);
            this.txtFun.Name = "txtFun";
            this.txtFun.Size = new Size(360, 25);
            this.txtFun.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(92, 93);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "下界";
            this.textBox2.Location = new Point(141, 90);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(121, 25);
            this.textBox2.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(92, 133);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "上界";
            this.textBox3.Location = new Point(141, 130);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(121, 25);
            this.textBox3.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(92, 173);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 15);
            this.label6.TabIndex = 6;
            this.label6.Text = "等分数n";
            this.textBox5.Location = new Point(141, 170);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new Size(121, 25);
            this.textBox5.TabIndex = 7;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(92, 215);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "公式";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "复化梯形公式", "复化辛普森公式" });
            this.comboBox1.Location = new Point(141, 212);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 23);
            this.comboBox1.TabIndex = 9;
            this.button1.Location = new Point(33, 290);
            this.button1.Name = "button1";
            this.button1.Size = new Size(305, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "复化求积";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(46, 350);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "积分结果";
            this.textBox4.Location = new Point(33, 377);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.ScrollBars = ScrollBars.Vertical;
            this.textBox4.Size = new Size(305, 202);
            this.textBox4.TabIndex = 12;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.textBox5);
            this.panel1.Controls.Add(this.label6);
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
            base.Name = "CompFormual";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数值微积分—复化求积公式";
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
        private Label label6;
        private Panel panel1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox txtFun;
        private Button button1;
        private UC.UCFun ucFun1;
    }
}

/*
 * Integrates a function typed as text over an interval with a closed Newton-Cotes rule of degree 1
 * to 8, picked in the combo box. The integer weight table C and a per-degree divisor give the
 * rule. The function is evaluated at n+1 equally spaced nodes. The weighted sum is scaled by the
 * interval length over the divisor, shown as text, and the function is plotted over the same
 * interval. Parse or evaluation errors are logged and shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;

namespace SelreVik.NA.Main.ValueCalculus
{
    public class NewtonCotes : Form
    {
        public NewtonCotes()
        {
            this.InitializeComponent();
            // Selects "1", and the list-only drop-down keeps the text to one of 1 to 8, so the
            // Convert.ToInt32 below gets a valid degree.
            this.comboBox1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string strFun = this.txtFun.Text;
                double down = NAUtil.ValReadFraction(this.textBox2.Text);
                double up = NAUtil.ValReadFraction(this.textBox3.Text);
                int n = Convert.ToInt32(this.comboBox1.Text);
                // Row n holds the n+1 symmetric weights in columns 1 to n+1. Column 0 and row 0
                // stay unused.
                int[,] C = new int[9, 10];
                C[1, 1] = 1;
                C[1, 2] = 1;
                C[2, 1] = 1;
                C[2, 3] = 1;
                C[2, 2] = 4;
                C[3, 1] = 1;
                C[3, 4] = 1;
                C[3, 2] = 3;
                C[3, 3] = 3;
                C[4, 1] = 7;
                C[4, 5] = 7;
                C[4, 2] = 32;
                C[4, 4] = 32;
                C[4, 3] = 12;
                C[5, 1] = 19;
                C[5, 6] = 19;
                C[5, 2] = 75;
                C[5, 5] = 75;
                C[5, 3] = 50;
                C[5, 4] = 50;
                C[6, 1] = 41;
                C[6, 7] = 41;
                C[6, 2] = 216;
                C[6, 6] = 216;
                C[6, 3] = 27;
                C[6, 4] = 272;
                C[6, 5] = 27;
                C[7, 1] = 751;
                C[7, 8] = 751;
                C[7, 2] = 3577;
                C[7, 7] = 3577;
                C[7, 3] = 1323;
                C[7, 6] = 1323;
                C[7, 4] = 2989;
                C[7, 5] = 2989;
                C[8, 1] = 989;
                C[8, 9] = 989;
                C[8, 2] = 5888;
                C[8, 8] = 5888;
                C[8, 3] = -928;
                C[8, 7] = -928;
                C[8, 4] = 10496;
                C[8, 6] = 10496;
                C[8, 5] = -4540;
                double[] x = new double[n + 1];
                int[] weights = new int[n + 1];
                // Equal bounds pass this check and give h = 0, so every node is the same point and
                // the result is 0.
                if (up < down)
                {
                    MessageBox.Show("上下界值输入有误。");
                    return;
                }
                double h = (up - down) / n;
                int divisor = 0;
                // The divisor pairs with row n of C. The combo box only offers 1 to 8, so it is
                // never 0 here.
                switch (n)
                {
                    // Each divisor equals the sum of its row's weights. For example, 1+3+3+1 = 8
                    // for n = 3 and 989+5888−928+10496−4540+10496−928+5888+989 = 28350 for n = 8,
                    // so a constant c integrates to exactly c·(up − down).
                    case 1:
                        {
                            divisor = 2;
                            break;
                        }
                    case 2:
                        {
                            divisor = 6;
                            break;
                        }
                    case 3:
                        {
                            divisor = 8;
                            break;
                        }
                    case 4:
                        {
                            divisor = 90;
                            break;
                        }
                    case 5:
                        {
                            divisor = 288;
                            break;
                        }
                    case 6:
                        {
                            divisor = 840;
                            break;
                        }
                    case 7:
                        {
                            divisor = 17280;
                            break;
                        }
                    case 8:
                        {
                            divisor = 28350;
                            break;
                        }
                }
                for (int i = 0; i <= n; i++)
                {
                    // Nodes include both ends. For n = 2 on [0, 2] they are 0, 1 and 2, with
                    // weights 1, 4 and 1.
                    x[i] = down + i * h;
                    weights[i] = C[n, i + 1];
                }
                double f = 0.0;
                for (int k = 0; k <= n; k++)
                {
                    // For f = x·x on [0, 2] with n = 2, the sum is 1·0 + 4·1 + 1·4 = 8, and the
                    // scaling below gives 8·2/6 ≈ 2.6667, the exact 8/3.
                    f += weights[k] * OperandMethod.Operand(strFun, x[k]);
                }
                // The result is (up - down) / divisor * Σ C[n,k+1]·f(x_k). For n = 1 this is (b -
                // a)(f(a) + f(b)) / 2. For n = 2 it is (b - a)(f(a) + 4f(mid) + f(b)) / 6.
                f = (f * (up - down)) / divisor;
                this.textBox4.Text = "此函数式在区间[" + down + "," + up + "]的积分值是：" + Environment.NewLine + "    " + f;
                // The previous plot list is replaced with a fresh list so only the current
                // function and interval are drawn.
                this.ucFun1.DrawFunList = new List<FunValueList>();
                this.ucFun1.DrawFunList.Add(new FunValueList(down, up, strFun));
                this.ucFun1.DrawFun();
            }
            catch (Exception ex)
            {
                // Catches bad number or function text and evaluation errors alike. Each is logged
                // in full and only its message is shown.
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
            this.label4.Text = "等分";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            this.comboBox1.Location = new Point(141, 212);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 23);
            this.comboBox1.TabIndex = 7;
            this.button1.Location = new Point(33, 290);
            this.button1.Name = "button1";
            this.button1.Size = new Size(305, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "牛顿-柯特斯（Newton-Cotes）积分";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(46, 350);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "积分结果";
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
            base.Name = "NewtonCotes";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数值微积分—牛顿-柯特斯（Newton-Cotes）公式";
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

/*
 * Form that solves y' = f(x, y) by the Euler method or, when the combo box's second entry is
 * chosen, by the improved Euler predictor-corrector. The button reads its inputs through
 * DiffEquationUtil.ReadInput and fills y step by step. It then shows the table labelled with the
 * chosen formula's text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;

namespace SelreVik.NA.Main.UsualDiffEquation
{
    /// <summary>
    /// 欧拉(Euler)方法
    /// </summary>
    public class UsDi_Euler : Form
    {
        public UsDi_Euler()
        {
            this.InitializeComponent();
            // Selecting index 0 here makes the plain Euler formula the default and gives
            // ResultText a method name to print.
            this.comboBox1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string strFun = this.txtFun.Text;
                double[] x;
                double[] y;
                if (!DiffEquationUtil.ReadInput(this.txtX0.Text, this.txtY0.Text, this.txtEnd.Text, this.txtN.Text, 1, out x, out y))
                    return;
                // Index 1 is the improved formula, matching the order in which InitializeComponent
                // adds the items.
                bool improved = this.comboBox1.SelectedIndex == 1;
                for (int i = 0; i < x.Length - 1; i++)
                {
                    double h = x[i + 1] - x[i];
                    double fi = OperandMethod.Operand(strFun, x[i], y[i]);
                    // 欧拉公式 y_{i+1} = y_i + h*f(x_i, y_i)；改进的欧拉公式以它为预估值，
                    // 再取两端斜率的平均校正
                    y[i + 1] = y[i] + h * fi;
                    // Worked case: f = y, y0 = 1, h = 0.1. Euler gives 1.1; the improved formula
                    // averages the slopes 1 and 1.1, giving 1 + 0.05 * 2.1 = 1.105.
                    if (improved)
                        y[i + 1] = y[i] + h / 2 * (fi + OperandMethod.Operand(strFun, x[i + 1], y[i + 1]));
                }
                this.textBox4.Text = DiffEquationUtil.ResultText(x, y, this.comboBox1.Text);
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
            this.txtX0 = new TextBox();
            this.label3 = new Label();
            this.txtY0 = new TextBox();
            this.label4 = new Label();
            this.txtEnd = new TextBox();
            this.label5 = new Label();
            this.txtN = new TextBox();
            this.label6 = new Label();
            this.comboBox1 = new ComboBox();
            this.button1 = new Button();
            this.label7 = new Label();
            this.textBox4 = new TextBox();
            this.panel1 = new Panel();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(24, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "y' = f(x, y) 的函数式";
            this.txtFun.Location = new Point(3, 44);
            this.txtFun.Name = "txtFun";
            this.txtFun.Size = new Size(360, 25);
            this.txtFun.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(92, 93);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "x0";
            this.txtX0.Location = new Point(141, 90);
            this.txtX0.Name = "txtX0";
            this.txtX0.Size = new Size(121, 25);
            this.txtX0.TabIndex = 3;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(92, 133);
            this.label3.Name = "label3";
            this.label3.Size = new Size(37, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "y0";
            this.txtY0.Location = new Point(141, 130);
            this.txtY0.Name = "txtY0";
            this.txtY0.Size = new Size(121, 25);
            this.txtY0.TabIndex = 5;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(92, 173);
            this.label4.Name = "label4";
            this.label4.Size = new Size(37, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "终点x";
            this.txtEnd.Location = new Point(141, 170);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new Size(121, 25);
            this.txtEnd.TabIndex = 7;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(92, 213);
            this.label5.Name = "label5";
            this.label5.Size = new Size(37, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "步数n";
            this.txtN.Location = new Point(141, 210);
            this.txtN.Name = "txtN";
            this.txtN.Size = new Size(121, 25);
            this.txtN.TabIndex = 9;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(92, 253);
            this.label6.Name = "label6";
            this.label6.Size = new Size(37, 15);
            this.label6.TabIndex = 10;
            this.label6.Text = "公式";
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "欧拉公式", "改进的欧拉公式" });
            this.comboBox1.Location = new Point(141, 250);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(121, 23);
            this.comboBox1.TabIndex = 11;
            this.button1.Location = new Point(33, 300);
            this.button1.Name = "button1";
            this.button1.Size = new Size(305, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = "欧拉(Euler)方法求解";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(46, 340);
            this.label7.Name = "label7";
            this.label7.Size = new Size(67, 15);
            this.label7.TabIndex = 13;
            this.label7.Text = "计算结果";
            this.textBox4.Location = new Point(33, 363);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.ScrollBars = ScrollBars.Vertical;
            this.textBox4.Size = new Size(305, 216);
            this.textBox4.TabIndex = 14;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.textBox4);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtN);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtEnd);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtY0);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtX0);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtFun);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new Point(12, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(370, 602);
            this.panel1.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(394, 667);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.Name = "UsDi_Euler";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "常微分方程的数值解法—欧拉(Euler)方法";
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
        private Label label7;
        private Panel panel1;
        private TextBox txtFun;
        private TextBox txtX0;
        private TextBox txtY0;
        private TextBox txtEnd;
        private TextBox txtN;
        private TextBox textBox4;
        private Button button1;
    }
}

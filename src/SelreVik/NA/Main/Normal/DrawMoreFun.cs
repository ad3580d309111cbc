/*
 * A form that takes up to seven function expressions and an x interval, and hands them to the plot
 * control `ucFunNormal1` for drawing. Each expression's colour is kept only as the BackColor of
 * its colour button. The constructor sets the starting colours, and the colour click handlers
 * replace them. The draw button reads the interval and builds a fresh list holding one entry per
 * non-empty expression, in order F1 to F7, with the matching button colour. It then calls DrawFun
 * on the control. Resizing keeps a minimum size and keeps the panel to the right of the plot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;

namespace SelreVik.NA.Main.Normal
{
    /// <summary>
    /// 绘制多个函数图形
    /// </summary>
    public class DrawMoreFun : System.Windows.Forms.Form
    {
        private Button button1;
        private Panel panel1;
        private TextBox textBox3;
        private TextBox textBox2;
        private Label label2;
        private TextBox txtFun1;
        private Label label1;
        private UC.UCFunNormal ucFunNormal1;
        private Label label3;
        private TextBox txtFun2;
        private Label label4;
        private TextBox txtFun3;
        private Label label5;
        private Button btnFun3Color;
        private Button btnFun2Color;
        private Button btnFun1Color;
        private Button btnFun5Color;
        private Button btnFun4Color;
        private TextBox txtFun5;
        private Label label7;
        private TextBox txtFun4;
        private Label label6;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent has to run first because it creates the colour buttons that the next
        /// lines colour. F1 starts with the configured curve colour and the other six start with
        /// fixed colours.
        /// </summary>
        public DrawMoreFun()
        {
            InitializeComponent();
            this.btnFun1Color.BackColor = SelreVik.NA.Core.Config.ConfigValue.ColorCurve;
            this.btnFun2Color.BackColor = Color.Blue;
            this.btnFun3Color.BackColor = Color.FromArgb(0, 255, 0);
            this.btnFun4Color.BackColor = Color.Brown;
            this.btnFun5Color.BackColor = Color.YellowGreen;
            this.btnFun6Color.BackColor = Color.FromArgb(128, 128, 0);
            this.btnFun7Color.BackColor = Color.FromArgb(0, 128, 128);
        }

        /// <summary>
        /// An empty interval is allowed, since the check below only rejects an upper bound below
        /// the lower one, so -1 to -1 passes. Any exception from parsing the bounds, building the
        /// list or drawing ends in the catch block.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string funstr1 = this.txtFun1.Text.Trim();
                string funstr2 = this.txtFun2.Text.Trim();
                string funstr3 = this.txtFun3.Text.Trim();
                string funstr4 = this.txtFun4.Text.Trim();
                string funstr5 = this.txtFun5.Text.Trim();
                string funstr6 = this.txtFun6.Text.Trim();
                string funstr7 = this.txtFun7.Text.Trim();

                // textBox2 holds the lower bound and textBox3 the upper bound. Both are converted
                // to doubles by NAUtil.ValReadFraction, and text it cannot convert throws into the
                // catch below.
                double xmin = NAUtil.ValReadFraction(this.textBox2.Text);
                double xmax = NAUtil.ValReadFraction(this.textBox3.Text);
                if (xmax < xmin)
                {
                    MessageBox.Show("上下界值输入有误。");
                    return;
                }

                // A new list replaces the old one, so curves from an earlier draw do not carry
                // over. Entries are added in F1 to F7 order, and every curve shares the same
                // interval.
                this.ucFunNormal1.DrawFunList = new List<FunValueList>();
                // A field holding only spaces was trimmed to empty above, so it is skipped like a
                // blank one.
                if (!string.IsNullOrEmpty(funstr1))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr1, this.btnFun1Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr2))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr2, this.btnFun2Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr3))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr3, this.btnFun3Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr4))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr4, this.btnFun4Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr5))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr5, this.btnFun5Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr6))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr6, this.btnFun6Color.BackColor));
                }

                if (!string.IsNullOrEmpty(funstr7))
                {
                    this.ucFunNormal1.DrawFunList.Add(new FunValueList(xmin, xmax, funstr7, this.btnFun7Color.BackColor));
                }

                // When every field is blank, the user gets a message and focus moves to F1. The
                // list then stays empty and nothing is drawn.
                if (this.ucFunNormal1.DrawFunList.Count < 1)
                {
                    MessageBox.Show("请至少填写一个函数式。");
                    this.txtFun1.Focus();
                }
                else
                {
                    ucFunNormal1.DrawFun();
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log and only the message is shown, so the
                // form stays open for another try.
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The dialog opens on the current colour, and Cancel keeps it. A new colour shows only on
        /// the next click of the draw button, because colours are read there.
        /// </summary>
        private void btnFun1Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun1Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun1Color.BackColor = colorDialog.Color;
            }
        }

        private void btnFun2Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun2Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun2Color.BackColor = colorDialog.Color;
            }
        }

        private void btnFun3Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun3Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun3Color.BackColor = colorDialog.Color;
            }
        }

        private void btnFun4Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun4Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun4Color.BackColor = colorDialog.Color;
            }
        }

        private void btnFun5Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun5Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun5Color.BackColor = colorDialog.Color;
            }
        }

        private void btnFun6Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun6Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun6Color.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// The F2 to F7 handlers repeat the F1 pattern, each for its own button.
        /// </summary>
        private void btnFun7Color_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = this.btnFun7Color.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                this.btnFun7Color.BackColor = colorDialog.Color;
            }
        }

        /// <summary>
        /// Setting Width or Height inside this handler raises Resize again, and that second pass
        /// finds the size already valid. Layout is skipped while the form is minimized.
        /// </summary>
        private void DrawMoreFun_Resize(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (this.Width < 1000)
                    this.Width = 1000;
                if (this.Height < 700)
                    this.Height = 700;

                // The plot takes the client width left after the panel and a 20-pixel margin, and
                // the panel sits 10 pixels to its right. With the designer client width 994 and
                // panel width 370, the plot is 604 wide, so at X 7 the panel moves to 621.
                this.ucFunNormal1.Width = this.ClientSize.Width - this.panel1.Width - 20;
                int x = this.ucFunNormal1.Location.X + this.ucFunNormal1.Width + 10;
                this.panel1.Location = new Point(x, this.panel1.Location.Y);

                // Height is based on the outer form height, not the client height. At the 700
                // minimum, the plot and the panel are both 600 high.
                this.ucFunNormal1.Height = this.Height - 100;
                this.panel1.Height = this.ucFunNormal1.Height;
            }

        }

        /// <summary>
        /// The F6 and F7 controls are created in InitializeComponent like the others and are used
        /// by the constructor and the draw handler.
        /// </summary>
        private Button btnFun7Color;
        private Button btnFun6Color;
        private TextBox txtFun7;
        private Label label9;
        private TextBox txtFun6;
        private Label label8;

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It fills F1 to F7 with x and x+1 to x+6 and the interval with -1 to 1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawMoreFun));
            this.button1 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnFun7Color = new System.Windows.Forms.Button();
            this.btnFun6Color = new System.Windows.Forms.Button();
            this.btnFun5Color = new System.Windows.Forms.Button();
            this.btnFun4Color = new System.Windows.Forms.Button();
            this.btnFun3Color = new System.Windows.Forms.Button();
            this.btnFun2Color = new System.Windows.Forms.Button();
            this.btnFun1Color = new System.Windows.Forms.Button();
            this.txtFun7 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFun6 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFun5 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFun4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFun3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtFun2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFun1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucFunNormal1 = new SelreVik.NA.Main.UC.UCFunNormal();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(27, 557);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(305, 23);
            this.button1.TabIndex = 10;
            this.button1.Text = "绘图";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnFun7Color);
            this.panel1.Controls.Add(this.btnFun6Color);
            this.panel1.Controls.Add(this.btnFun5Color);
            this.panel1.Controls.Add(this.btnFun4Color);
            this.panel1.Controls.Add(this.btnFun3Color);
            this.panel1.Controls.Add(this.btnFun2Color);
            this.panel1.Controls.Add(this.btnFun1Color);
            this.panel1.Controls.Add(this.txtFun7);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtFun6);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtFun5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtFun4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtFun3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtFun2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtFun1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(617, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(370, 602);
            this.panel1.TabIndex = 3;
            // 
            // btnFun7Color
            // 
            this.btnFun7Color.Location = new System.Drawing.Point(336, 430);
            this.btnFun7Color.Name = "btnFun7Color";
            this.btnFun7Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun7Color.TabIndex = 13;
            this.btnFun7Color.UseVisualStyleBackColor = true;
            this.btnFun7Color.Click += new System.EventHandler(this.btnFun7Color_Click);
            // 
            // btnFun6Color
            // 
            this.btnFun6Color.Location = new System.Drawing.Point(336, 361);
            this.btnFun6Color.Name = "btnFun6Color";
            this.btnFun6Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun6Color.TabIndex = 13;
            this.btnFun6Color.UseVisualStyleBackColor = true;
            this.btnFun6Color.Click += new System.EventHandler(this.btnFun6Color_Click);
            // 
            // btnFun5Color
            // 
            this.btnFun5Color.Location = new System.Drawing.Point(336, 293);
            this.btnFun5Color.Name = "btnFun5Color";
            this.btnFun5Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun5Color.TabIndex = 13;
            this.btnFun5Color.UseVisualStyleBackColor = true;
            this.btnFun5Color.Click += new System.EventHandler(this.btnFun5Color_Click);
            // 
            // btnFun4Color
            // 
            this.btnFun4Color.Location = new System.Drawing.Point(334, 228);
            this.btnFun4Color.Name = "btnFun4Color";
            this.btnFun4Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun4Color.TabIndex = 13;
            this.btnFun4Color.UseVisualStyleBackColor = true;
            this.btnFun4Color.Click += new System.EventHandler(this.btnFun4Color_Click);
            // 
            // btnFun3Color
            // 
            this.btnFun3Color.Location = new System.Drawing.Point(336, 166);
            this.btnFun3Color.Name = "btnFun3Color";
            this.btnFun3Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun3Color.TabIndex = 13;
            this.btnFun3Color.UseVisualStyleBackColor = true;
            this.btnFun3Color.Click += new System.EventHandler(this.btnFun3Color_Click);
            // 
            // btnFun2Color
            // 
            this.btnFun2Color.Location = new System.Drawing.Point(334, 101);
            this.btnFun2Color.Name = "btnFun2Color";
            this.btnFun2Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun2Color.TabIndex = 13;
            this.btnFun2Color.UseVisualStyleBackColor = true;
            this.btnFun2Color.Click += new System.EventHandler(this.btnFun2Color_Click);
            // 
            // btnFun1Color
            // 
            this.btnFun1Color.Location = new System.Drawing.Point(334, 35);
            this.btnFun1Color.Name = "btnFun1Color";
            this.btnFun1Color.Size = new System.Drawing.Size(30, 23);
            this.btnFun1Color.TabIndex = 13;
            this.btnFun1Color.UseVisualStyleBackColor = true;
            this.btnFun1Color.Click += new System.EventHandler(this.btnFun1Color_Click);
            // 
            // txtFun7
            // 
            this.txtFun7.Location = new System.Drawing.Point(4, 429);
            this.txtFun7.Name = "txtFun7";
            this.txtFun7.Size = new System.Drawing.Size(330, 25);
            this.txtFun7.TabIndex = 7;
            this.txtFun7.Text = "x+6";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(25, 409);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 15);
            this.label9.TabIndex = 12;
            this.label9.Text = "函数式F7(x)=";
            // 
            // txtFun6
            // 
            this.txtFun6.Location = new System.Drawing.Point(4, 360);
            this.txtFun6.Name = "txtFun6";
            this.txtFun6.Size = new System.Drawing.Size(330, 25);
            this.txtFun6.TabIndex = 6;
            this.txtFun6.Text = "x+5";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 340);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 15);
            this.label8.TabIndex = 12;
            this.label8.Text = "函数式F6(x)=";
            // 
            // txtFun5
            // 
            this.txtFun5.Location = new System.Drawing.Point(4, 292);
            this.txtFun5.Name = "txtFun5";
            this.txtFun5.Size = new System.Drawing.Size(330, 25);
            this.txtFun5.TabIndex = 5;
            this.txtFun5.Text = "x+4";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 272);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.TabIndex = 12;
            this.label7.Text = "函数式F5(x)=";
            // 
            // txtFun4
            // 
            this.txtFun4.Location = new System.Drawing.Point(2, 227);
            this.txtFun4.Name = "txtFun4";
            this.txtFun4.Size = new System.Drawing.Size(330, 25);
            this.txtFun4.TabIndex = 4;
            this.txtFun4.Text = "x+3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 15);
            this.label6.TabIndex = 12;
            this.label6.Text = "函数式F4(x)=";
            // 
            // txtFun3
            // 
            this.txtFun3.Location = new System.Drawing.Point(4, 165);
            this.txtFun3.Name = "txtFun3";
            this.txtFun3.Size = new System.Drawing.Size(330, 25);
            this.txtFun3.TabIndex = 3;
            this.txtFun3.Text = "x+2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(25, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "函数式F3(x)=";
            // 
            // txtFun2
            // 
            this.txtFun2.Location = new System.Drawing.Point(4, 100);
            this.txtFun2.Name = "txtFun2";
            this.txtFun2.Size = new System.Drawing.Size(330, 25);
            this.txtFun2.TabIndex = 2;
            this.txtFun2.Text = "x+1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 79);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.TabIndex = 10;
            this.label4.Text = "函数式F2(x)=";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(195, 517);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "-";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(211, 512);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 25);
            this.textBox3.TabIndex = 9;
            this.textBox3.Text = "1";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(93, 512);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 25);
            this.textBox2.TabIndex = 8;
            this.textBox2.Text = "-1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 517);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "x区间";
            // 
            // txtFun1
            // 
            this.txtFun1.Location = new System.Drawing.Point(3, 34);
            this.txtFun1.Name = "txtFun1";
            this.txtFun1.Size = new System.Drawing.Size(330, 25);
            this.txtFun1.TabIndex = 1;
            this.txtFun1.Text = "x";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "函数式F1(x)=";
            // 
            // ucFunNormal1
            // 
            this.ucFunNormal1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucFunNormal1.Location = new System.Drawing.Point(7, 32);
            this.ucFunNormal1.Name = "ucFunNormal1";
            this.ucFunNormal1.Size = new System.Drawing.Size(600, 600);
            this.ucFunNormal1.TabIndex = 4;
            // 
            // DrawMoreFun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 667);
            this.Controls.Add(this.ucFunNormal1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DrawMoreFun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "绘制一般函数图形（多个）";
            this.Resize += new System.EventHandler(this.DrawMoreFun_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

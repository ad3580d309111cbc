using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main.Config
{
    /// <summary>
    /// 计算设置
    /// </summary>
    public class FrmArithmetic : System.Windows.Forms.Form
    {
        private TextBox txtPrecision;
        private Label label1;
        private TextBox txtFractionDigits;
        private Label label2;
        private Button btnColorCurve;
        private Label label3;
        private Button btnColorCoordinate;
        private Label label4;
        private CheckBox chkCoordinateMode;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        /// <summary>
        /// 显示当前的计算设置；颜色保存在颜色按钮的 BackColor 中，确定时才写回
        /// </summary>
        public FrmArithmetic()
        {
            InitializeComponent();
            this.txtPrecision.Text = ConfigValue.IterationPrecision.ToString();
            this.txtFractionDigits.Text = ConfigValue.FractionDigits.ToString();
            this.btnColorCurve.BackColor = ConfigValue.ColorCurve;
            this.btnColorCoordinate.BackColor = ConfigValue.ColorCoordinate;
            this.chkCoordinateMode.Checked = ConfigValue.CoordinateMode;
        }

        /// <summary>
        /// 确定：检查输入，写入 ConfigValue 并保存；输入有误时什么也不改
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                double precision;
                int digits;
                // !(precision > 0) also refuses NaN.
                if (!double.TryParse(this.txtPrecision.Text.Trim(), out precision) || !(precision > 0))
                {
                    MessageBox.Show("迭代精度应为正数。");
                    this.txtPrecision.Focus();
                    return;
                }

                // Math.Round keeps 0 to 15 decimals.
                if (!int.TryParse(this.txtFractionDigits.Text.Trim(), out digits) || digits < 0 || digits > 15)
                {
                    MessageBox.Show("小数位数应为0到15的整数。");
                    this.txtFractionDigits.Focus();
                    return;
                }

                ConfigValue.IterationPrecision = precision;
                ConfigValue.FractionDigits = digits;
                ConfigValue.ColorCurve = this.btnColorCurve.BackColor;
                ConfigValue.ColorCoordinate = this.btnColorCoordinate.BackColor;
                ConfigValue.CoordinateMode = this.chkCoordinateMode.Checked;
                Common.CommonUtil.SaveConfigValue();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 取消：不改任何设置
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            ColorDialog colorDialog = new ColorDialog();
            colorDialog.FullOpen = true;
            colorDialog.Color = button.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = colorDialog.Color;
            }
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtPrecision = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFractionDigits = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColorCurve = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnColorCoordinate = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.chkCoordinateMode = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "迭代精度";
            // 
            // txtPrecision
            // 
            this.txtPrecision.Location = new System.Drawing.Point(140, 18);
            this.txtPrecision.Name = "txtPrecision";
            this.txtPrecision.Size = new System.Drawing.Size(150, 25);
            this.txtPrecision.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "保留小数位数";
            // 
            // txtFractionDigits
            // 
            this.txtFractionDigits.Location = new System.Drawing.Point(140, 58);
            this.txtFractionDigits.Name = "txtFractionDigits";
            this.txtFractionDigits.Size = new System.Drawing.Size(150, 25);
            this.txtFractionDigits.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "曲线颜色";
            // 
            // btnColorCurve
            // 
            this.btnColorCurve.Location = new System.Drawing.Point(140, 98);
            this.btnColorCurve.Name = "btnColorCurve";
            this.btnColorCurve.Size = new System.Drawing.Size(30, 23);
            this.btnColorCurve.TabIndex = 5;
            this.btnColorCurve.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "坐标轴颜色";
            // 
            // btnColorCoordinate
            // 
            this.btnColorCoordinate.Location = new System.Drawing.Point(140, 138);
            this.btnColorCoordinate.Name = "btnColorCoordinate";
            this.btnColorCoordinate.Size = new System.Drawing.Size(30, 23);
            this.btnColorCoordinate.TabIndex = 7;
            this.btnColorCoordinate.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // chkCoordinateMode
            // 
            this.chkCoordinateMode.AutoSize = true;
            this.chkCoordinateMode.Location = new System.Drawing.Point(27, 180);
            this.chkCoordinateMode.Name = "chkCoordinateMode";
            this.chkCoordinateMode.Size = new System.Drawing.Size(150, 19);
            this.chkCoordinateMode.TabIndex = 8;
            this.chkCoordinateMode.Text = "X、Y轴等量显示";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(170, 220);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmArithmetic
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 265);
            this.Controls.Add(this.txtPrecision);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtFractionDigits);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnColorCurve);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnColorCoordinate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkCoordinateMode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmArithmetic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "计算设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelreVik.NA.Main.Help
{
    /// <summary>
    /// 注册
    /// </summary>
    public class FrmReg : System.Windows.Forms.Form
    {
        private Label label1;
        private TextBox txtCode;
        private Button btnReg;
        private IContainer components = null;

        public FrmReg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 这里没有注册服务，也没有密钥：空的注册码要求输入，其余的注册码一律不能通过，
        /// 程序的任何功能都不因注册而改变
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            if (this.txtCode.Text.Trim() == "")
            {
                MessageBox.Show("请输入注册码。");
                this.txtCode.Focus();
                return;
            }

            MessageBox.Show("注册码无效，注册失败。");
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnReg = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "注册码";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(90, 18);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(260, 25);
            this.txtCode.TabIndex = 1;
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(140, 60);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(90, 25);
            this.btnReg.TabIndex = 2;
            this.btnReg.Text = "注册";
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // FrmReg
            // 
            this.AcceptButton = this.btnReg;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnReg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmReg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

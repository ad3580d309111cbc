/*
 * Plots a list of functions, each with its own x interval, into a bitmap shown in a picture box
 * that fills the form. Every resize replaces the bitmap and its Graphics and then calls DrawFun.
 * DrawFun samples each function to find the overall x and y extremes and passes them to
 * DrawCoordinateXY. DrawCoordinateXY builds a data-to-pixel mapping, draws the axes and ticks, and
 * then draws the curves as joined line segments. Clicking the picture saves the current bitmap to
 * a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main
{
    public class FrmFun : Form
    {
        /// <summary>
        /// Shared by every drawing call and recreated on each resize, so DrawFun works only after a
        /// resize has built it.
        /// </summary>
        private Graphics _graphics = null;
        private Bitmap _bitmap = null;
        private Pen _penCoordinate = new Pen(ConfigValue.ColorCoordinate, 1.5F);
        private Pen _penFun = new Pen(ConfigValue.ColorCurve, 1.5F);
        /// <summary>
        /// Number of equal steps each function's interval is cut into, for both the range scan and
        /// the curve; it is shared by all instances.
        /// </summary>
        private static int countPoint = 1000;
        private List<FunValueList> DrawFunList = new List<FunValueList>();

        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        public FrmFun(List<FunValueList> drawFunList)
        {
            InitializeComponent();
            // Must be assigned before the ClientSize change below, because that change raises
            // Resize, which draws this list.
            DrawFunList = drawFunList;
            // Setting the size after InitializeComponent has wired FrmFun_Resize raises Resize,
            // which builds the first bitmap and draws the plot.
            this.ClientSize = new Size(700, 700);
            InitControl();
        }

        /// <summary>
        /// An empty list leaves the extremes at their MaxValue/MinValue seeds, so the drawing step
        /// is skipped and the bitmap stays blank.
        /// </summary>
        public void DrawFun()
        {
            double xmin = double.MaxValue;
            double xmax = double.MinValue;
            double ymin = double.MaxValue;
            double ymax = double.MinValue;

            foreach (FunValueList funItem in DrawFunList)
            {
                if (funItem.Begin < xmin) { xmin = funItem.Begin; }
                if (funItem.End > xmax) { xmax = funItem.End; }
                // With Begin 0, End 10 and 1000 steps, span is 0.01. The 0.8·span slack lets the
                // last sample near End pass even after floating-point drift.
                double span = (funItem.End - funItem.Begin) / countPoint;
                double tolerance = span * 0.8;

                for (double i = funItem.Begin; i - funItem.End < tolerance; i += span)
                {
                    double ival = OperandMethod.Operand(funItem.FunX, i);
                    if (ival < ymin) { ymin = ival; }
                    if (ival > ymax) { ymax = ival; }
                }
            }

            if (DrawFunList.Count > 0)
            {
                DrawCoordinateXY(xmin, xmax, ymin, ymax);
            }
        }

        private void InitControl()
        {
            pictureBox1.Location = new Point(0, 0);
        }

        private void FrmFun_Resize(object sender, EventArgs e)
        {
            ResizeControlSize();
        }

        /// <summary>
        /// 控件窗口调整
        /// </summary>
        private void ResizeControlSize()
        {
            // A minimized window has a zero-size client area, and a 0×0 Bitmap cannot be created,
            // so nothing is rebuilt then.
            if (!(this.WindowState == FormWindowState.Minimized))
            {
                this.pictureBox1.Width = this.ClientSize.Width;
                this.pictureBox1.Height = this.ClientSize.Height;

                // A new bitmap sized to the client area is made on every resize, and the plot is
                // drawn again from scratch. The previous bitmap and its graphics are released.
                this._graphics?.Dispose();
                Bitmap previous = this._bitmap;
                this._bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                this._graphics = Graphics.FromImage(this._bitmap);
                this.pictureBox1.Image = this._bitmap;
                // The old bitmap is disposed only after the picture box has been pointed at the
                // new one.
                previous?.Dispose();

                this.DrawFun(); //重绘函数值
            }
        }

        /// <summary>
        /// The x and y ranges are made symmetric about zero, so the origin always falls at the
        /// bitmap's centre, where the axes are drawn.
        /// </summary>
        private void DrawCoordinateXY(double xMin, double xMax, double yMin, double yMax)
        {
            double dataXMin = xMin;
            double dataXMax = xMax;
            double dataYMin = yMin;
            double dataYMax = yMax;

            int boxWidth = _bitmap.Width;
            int boxHeight = _bitmap.Height;

            float x0 = boxWidth / 2;
            float y0 = boxHeight / 2;

            float pxmin = 0;
            float pxmax = boxWidth;
            float pymax = boxHeight;
            float pymin = 0;

            // Largest magnitude on each axis. For example, data x in [-2, 10] gives xv = 10 and a
            // shown range of [-10, 10].
            double xv = Math.Max(Math.Abs(xMin), Math.Abs(xMax));
            double yv = Math.Max(Math.Abs(yMin), Math.Abs(yMax));

            if (ConfigValue.CoordinateMode)
            {
                // X Y 展示区域同分数  从而使展示函数不失真 
                double xyv = Math.Max(xv, yv);

                xMin = xyv * -1;
                xMax = xyv;

                yMin = xyv * -1;
                yMax = xyv;
            }
            else
            {
                // X Y 各自展示区域；处处为 0 的函数没有 y 范围，取 ±1 以免除以 0
                if (yv == 0)
                    yv = 1;
                xMin = xv * -1;
                xMax = xv;
                yMin = yv * -1;
                yMax = yv;
            }

            // Each bound grows by 10% of its magnitude, so [-10, 10] becomes [-11, 11] and the
            // curve keeps a margin from the edges.
            xMin = xMin - (Math.Abs(xMin)) * 0.1;
            xMax = xMax + (Math.Abs(xMax)) * 0.1;
            yMin = yMin - (Math.Abs(yMin)) * 0.1;
            yMax = yMax + (Math.Abs(yMax)) * 0.1;

            ///重写坐标拟合函数公式
            string toPixelX = pxmin / (xMin - xMax) + "*(x-" + xMax + ")+" + pxmax / (xMax - xMin) + "*(x-" + xMin + ")";
            // Each string is the linear interpolation between two points, later evaluated with x
            // as the variable. With width 700 and x range [-11, 11], toPixelX(x) = 700·(x+11)/22,
            // so x = 0 maps to 350. toPixelY maps yMin to the bottom and yMax to the top, which
            // flips the screen's downward y.
            string toPixelY = pymax / (yMin - yMax) + "*(x-" + yMax + ")+" + pymin / (yMax - yMin) + "*(x-" + yMin + ")";

            // A negative bound concatenated after "+" or "-" yields "+-" or "--". These
            // replacements fold such pairs into a single sign before the string is evaluated.
            toPixelX = toPixelX.Replace("+-", "-").Replace("-+", "-").Replace("--", "+").Replace("++", "+");
            toPixelY = toPixelY.Replace("+-", "-").Replace("-+", "-").Replace("--", "+").Replace("++", "+");

            //画出坐标X轴
            _graphics.DrawLine(_penCoordinate, new PointF(pxmin, y0), new PointF(pxmax, y0));

            //画出坐标Y轴
            _graphics.DrawLine(_penCoordinate, new PointF(x0, pymax), new PointF(x0, pymin));

            //填充文字
            _graphics.DrawString("0", this.Font, SystemBrushes.WindowText, x0, y0);
            // The "X" label is offset 10 px left so it stays inside the right edge.
            _graphics.DrawString("X", this.Font, SystemBrushes.WindowText, pxmax - 10, y0);
            _graphics.DrawString("Y", this.Font, SystemBrushes.WindowText, x0, pymin + 0);

            // Ticks mark the unpadded data extremes saved in data*, not the padded or symmetric
            // range.
            float xMaxPixel = Convert.ToSingle(OperandMethod.Operand(toPixelX, dataXMax));
            // Pixel positions of the data extremes, found through the same mapping the curves use.
            float yMaxPixel = Convert.ToSingle(OperandMethod.Operand(toPixelY, dataYMax));
            float xMinPixel = Convert.ToSingle(OperandMethod.Operand(toPixelX, dataXMin));
            float yMinPixel = Convert.ToSingle(OperandMethod.Operand(toPixelY, dataYMin));

            //画出坐标X轴刻度
            _graphics.DrawLine(_penCoordinate, new PointF(xMaxPixel, y0 - 5), new PointF(xMaxPixel, y0));
            _graphics.DrawLine(_penCoordinate, new PointF(xMinPixel, y0 - 5), new PointF(xMinPixel, y0));

            //画出坐标Y轴刻度
            _graphics.DrawLine(_penCoordinate, new PointF(x0, yMaxPixel), new PointF(x0 + 5, yMaxPixel));
            _graphics.DrawLine(_penCoordinate, new PointF(x0, yMinPixel), new PointF(x0 + 5, yMinPixel));

            //XY周坐标值
            _graphics.DrawString(NAUtil.FractionDigit(dataXMax).ToString(), this.Font, SystemBrushes.WindowText, new RectangleF(new PointF(xMaxPixel - 3, y0), new SizeF(10, 200)));
            // The x values are drawn in a 10 px wide, 200 px tall box, so long numbers wrap
            // downward under their tick.
            _graphics.DrawString(NAUtil.FractionDigit(dataXMin).ToString(), this.Font, SystemBrushes.WindowText, new RectangleF(new PointF(xMinPixel - 3, y0), new SizeF(10, 200)));

            using (StringFormat str = new StringFormat())
            {
                str.Alignment = StringAlignment.Far;
                // Far alignment right-aligns each y value so it ends at the y axis, left of the
                // tick.
                _graphics.DrawString(NAUtil.FractionDigit(dataYMax).ToString(), this.Font, SystemBrushes.WindowText, x0, yMaxPixel - 5, str);
                _graphics.DrawString(NAUtil.FractionDigit(dataYMin).ToString(), this.Font, SystemBrushes.WindowText, x0, yMinPixel - 5, str);
            }

            ///画函数曲线
            foreach (FunValueList funItem in DrawFunList)
            {
                double xPrevious = funItem.Begin;
                // The first segment runs from Begin to Begin and has zero length. Each later one
                // joins the previous sample to the current one.
                double yPrevious = OperandMethod.Operand(funItem.FunX, xPrevious);
                double span = (funItem.End - funItem.Begin) / countPoint;
                double tolerance = span * 0.8;

                for (double i = funItem.Begin; i - funItem.End < tolerance; i += span)
                {
                    double y = OperandMethod.Operand(funItem.FunX, i);
                    // Both endpoints go through the string mapping for every segment, so each step
                    // evaluates three expressions besides the function.
                    float x1 = Convert.ToSingle(OperandMethod.Operand(toPixelX, xPrevious));
                    float y1 = Convert.ToSingle(OperandMethod.Operand(toPixelY, yPrevious));
                    float x2 = Convert.ToSingle(OperandMethod.Operand(toPixelX, i));
                    float y2 = Convert.ToSingle(OperandMethod.Operand(toPixelY, y));

                    _graphics.DrawLine(_penFun, new PointF(x1, y1), new PointF(x2, y2));

                    xPrevious = i;
                    yPrevious = y;
                }
            }

            _graphics.Save();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "JPEG (*.jpg)|*.jpg|所有文件 (*.*)|*.*";
                if (DialogResult.OK == saveFileDialog.ShowDialog())
                {
                    // FilterIndex is 1-based. Index 1 writes JPEG data, and any other choice
                    // writes PNG data, whatever extension the file name has.
                    this._bitmap.Save(saveFileDialog.FileName, saveFileDialog.FilterIndex == 1 ? ImageFormat.Jpeg : ImageFormat.Png);
                }
            }
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFun));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(176, 146);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // FrmFun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 243);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "FrmFun";
            this.Text = "Form2";
            this.Resize += new System.EventHandler(this.FrmFun_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

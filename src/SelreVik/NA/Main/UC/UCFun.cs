/*
 * A user control that draws one or more expressions onto a bitmap shown in its picture box.
 * Callers fill DrawFunList and call DrawFun. DrawFun replaces the bitmap, samples each curve to
 * find the overall x and y bounds, and passes them to DrawCoordinateXY. DrawCoordinateXY builds
 * data-to-pixel maps as expression strings evaluated by OperandMethod.Operand, draws the axes,
 * tick marks and labels, then joins each curve's samples through the overridable DrawSample.
 * _bitmap and _graphics are shared. DrawCoordinateXY relies on DrawFun having created them, and
 * clicking the picture saves the current bitmap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SelreVik.NA.Core.Common;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main.UC
{
    /// <summary>
    /// 绘制一般函数图像
    /// </summary>
    public class UCFun : UserControl
    {
        /// <summary>
        /// Protected, so derived controls can reach the picture box.
        /// </summary>
        protected PictureBox pictureBox1;
        /// <summary>
        /// This draws into _bitmap. DrawFun recreates both together, and neither exists before the
        /// first DrawFun.
        /// </summary>
        private Graphics _graphics = null;
        private Bitmap _bitmap = null;
        /// <summary>
        /// Both pen colours are read from ConfigValue once, when the control is constructed.
        /// </summary>
        private Pen _penCoordinate = new Pen(ConfigValue.ColorCoordinate, 1.5F);
        private Pen _penFun = new Pen(ConfigValue.ColorCurve, 1.5F);
        /// <summary>
        /// A public field read by both DrawFun and DrawCoordinateXY. Replacing it between calls
        /// changes what is plotted.
        /// </summary>
        public List<FunValueList> DrawFunList = new List<FunValueList>();

        public UCFun()
        {
            // InitControl needs pictureBox1, which InitializeComponent creates. It stretches the
            // picture box over the control at its designer size of 600 by 600.
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// Builds a new bitmap the size of the picture box, then finds the overall x range and the
        /// sampled y range across all curves before any drawing. Axis scaling needs bounds that fit
        /// every curve. The previous bitmap and its graphics are released once replaced.
        /// </summary>
        public void DrawFun()
        {
            _graphics?.Dispose();
            Bitmap previous = _bitmap;
            _bitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            _graphics = Graphics.FromImage(_bitmap);
            // The new bitmap is assigned before the old one is disposed, so the picture box never
            // holds a disposed image.
            pictureBox1.Image = _bitmap;
            previous?.Dispose();

            // With an empty DrawFunList these start values are passed on unchanged.
            double xmin = Double.MaxValue;
            double xmax = Double.MinValue;
            double ymin = Double.MaxValue;
            double ymax = Double.MinValue;
            foreach (FunValueList vals in DrawFunList)
            {
                if (vals.Begin < xmin)
                    xmin = vals.Begin;
                if (vals.End > xmax)
                    xmax = vals.End;

                // The range is split into countPoint steps. For -1 to 1, the step is 0.002 and the
                // tolerance 0.0016, so the sample at End, about 1, passes (difference near 0). The
                // next sample, about 1.002, fails (0.002 is not below 0.0016), which gives 1001
                // samples in all. When Begin equals End, both step and tolerance are 0, so the
                // loop takes no samples.
                double stepLen = (vals.End - vals.Begin) / countPoint;
                double tolerance = stepLen * 0.8;
                for (double i = vals.Begin; (i - vals.End) < tolerance; i = i + stepLen)
                {
                    double y = OperandMethod.Operand(vals.FunX, i);
                    if (y < ymin)
                        ymin = y;
                    if (y > ymax)
                        ymax = y;
                }
            }

            DrawCoordinateXY(xmin, xmax, ymin, ymax);
        }

        private void InitControl()
        {
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Width = this.Width;
            this.pictureBox1.Height = this.Height;
        }

        /// <summary>
        /// The same count is used for the bounds scan and for drawing, so both visit the same x
        /// values.
        /// </summary>
        private static int countPoint = 1000;

        /// <summary>
        /// 绘制坐标系
        /// </summary>
        private void DrawCoordinateXY(double xMin, double xMax, double yMin, double yMax)
        {
            // The unpadded data extents are kept here because the parameters are rewritten below.
            // They mark where the tick marks and labels go.
            double dataXMin = xMin;
            double dataXMax = xMax;
            double dataYMin = yMin;
            double dataYMax = yMax;
            int bmpWidth = _bitmap.Width;
            int bmpHeight = _bitmap.Height;
            // The width is halved with integer division first, so 601 gives 300. The axes always
            // cross at this centre because the ranges below are made symmetric about zero.
            float midX = bmpWidth / 2;
            float midY = bmpHeight / 2;
            float left = 0.0f;
            float right = bmpWidth;
            float bottom = bmpHeight;
            float top = 0.0f;
            // Each axis becomes symmetric around zero. Data from -1 to 3 gives a half-range of 3,
            // so the axis runs from -3 to 3.
            double xHalf = Math.Max(Math.Abs(xMin), Math.Abs(xMax));
            double yHalf = Math.Max(Math.Abs(yMin), Math.Abs(yMax));
            double half;
            if (ConfigValue.CoordinateMode == true) // 如果是 XY等量
            {
                // One half-range serves both axes, so each axis shows the same span of values.
                half = Math.Max(xHalf, yHalf);

                xMin = half * -1;
                xMax = half;
                yMin = half * -1;
                yMax = half;
            }
            else // 如果不是 XY等量
            {
                // A curve that is 0 everywhere has no y range; ±1 is shown instead of dividing by 0.
                if (yHalf == 0)
                    yHalf = 1;
                xMin = xHalf * -1;
                xMax = xHalf;
                yMin = yHalf * -1;
                yMax = yHalf;
            }

            // 放大坐标系
            xMin = xMin - (Math.Abs(xMin) * 0.1);
            // Each end grows by 10 percent. A range of -3 to 3 becomes -3.3 to 3.3, which leaves a
            // margin around the curves.
            xMax = xMax + (Math.Abs(xMax) * 0.1);
            yMin = yMin - (Math.Abs(yMin) * 0.1);
            yMax = yMax + (Math.Abs(yMax) * 0.1);

            // This is a linear map written as an expression in x that sends xMin to left and xMax
            // to right. Because left is 0, only the second term counts. For -3.3 to 3.3 on a width
            // of 600, x = 0 gives 600*3.3/6.6 = 300, which is midX. The y map sends yMin to bottom
            // and yMax to top, so larger y values sit higher.
            string toPixelX = (left / (xMin - xMax)) + "*"
                    + "(x-" + xMax + ")"
                    + "+" + (right / (xMax - xMin)) + "*"
                    + "(x-" + xMin + ")";
            string toPixelY = (bottom / (yMin - yMax)) + "*"
                    + "(x-" + yMax + ")"
                    + "+" + (top / (yMax - yMin)) + "*"
                    + "(x-" + yMin + ")";
            // Joining negative numbers into the text leaves doubled signs, such as "(x--3.3)".
            // Here that becomes "(x+3.3)" before evaluation.
            toPixelX = toPixelX.Replace("+-", "-").Replace("-+", "-").Replace("--", "+").Replace("++", "+");
            toPixelY = toPixelY.Replace("+-", "-").Replace("-+", "-").Replace("--", "+").Replace("++", "+");

            _graphics.DrawLine(_penCoordinate, new PointF(left, midY), new PointF(right, midY));
            _graphics.DrawLine(_penCoordinate, new PointF(midX, bottom), new PointF(midX, top));
            _graphics.DrawString("0", this.Font, SystemBrushes.WindowText, midX, midY);
            _graphics.DrawString("X", this.Font, SystemBrushes.WindowText, right - 10, midY);
            _graphics.DrawString("Y", this.Font, SystemBrushes.WindowText, midX, top + 0);

            // Tick positions come from the same maps as the curves, so the marks line up with the
            // plotted ends.
            float xMaxPixel = Convert.ToSingle(OperandMethod.Operand(toPixelX, dataXMax));
            float yMaxPixel = Convert.ToSingle(OperandMethod.Operand(toPixelY, dataYMax));
            float xMinPixel = Convert.ToSingle(OperandMethod.Operand(toPixelX, dataXMin));
            float yMinPixel = Convert.ToSingle(OperandMethod.Operand(toPixelY, dataYMin));
            _graphics.DrawLine(_penCoordinate, new PointF(xMaxPixel, midY - 5), new PointF(xMaxPixel, midY));
            _graphics.DrawLine(_penCoordinate, new PointF(xMinPixel, midY - 5), new PointF(xMinPixel, midY));
            _graphics.DrawLine(_penCoordinate, new PointF(midX, yMaxPixel), new PointF(midX + 5, yMaxPixel));
            _graphics.DrawLine(_penCoordinate, new PointF(midX, yMinPixel), new PointF(midX + 5, yMinPixel));
            _graphics.DrawString(NAUtil.FractionDigit(dataXMax).ToString(), this.Font, SystemBrushes.WindowText, new RectangleF(new PointF(xMaxPixel - 3, midY), new SizeF(10, 200)));
            _graphics.DrawString(NAUtil.FractionDigit(dataXMin).ToString(), this.Font, SystemBrushes.WindowText, new RectangleF(new PointF(xMinPixel - 3, midY), new SizeF(10, 200)));
            // Far alignment with a point makes each y label end at midX, placing it to the left of
            // the y axis.
            using (StringFormat strFmt = new StringFormat())
            {
                strFmt.Alignment = StringAlignment.Far;
                _graphics.DrawString(NAUtil.FractionDigit(dataYMax).ToString(), this.Font, SystemBrushes.WindowText, midX, yMaxPixel - 5, strFmt);
                _graphics.DrawString(NAUtil.FractionDigit(dataYMin).ToString(), this.Font, SystemBrushes.WindowText, midX, yMinPixel - 5, strFmt);
            }

            // Curves are drawn in list order, so later entries paint over earlier ones where they
            // cross.
            foreach (FunValueList vals in DrawFunList)
            {
                // xPrevious and yPrevious carry the previous sample along the loop, starting from
                // the value at Begin.
                double xPrevious = vals.Begin;
                // On the first pass, i equals Begin, so the first segment has zero length from the
                // start point to itself.
                double yPrevious = OperandMethod.Operand(vals.FunX, xPrevious);
                double stepLen = (vals.End - vals.Begin) / countPoint; // 划分 1000 等份
                double tolerance = stepLen * 0.8;
                for (double i = vals.Begin; (i - vals.End) < tolerance; i = i + stepLen)
                {
                    double y = OperandMethod.Operand(vals.FunX, i);

                    float xLast = Convert.ToSingle(OperandMethod.Operand(toPixelX, xPrevious));
                    float yLast = Convert.ToSingle(OperandMethod.Operand(toPixelY, yPrevious));
                    float xCurrent = Convert.ToSingle(OperandMethod.Operand(toPixelX, i));
                    float yCurrent = Convert.ToSingle(OperandMethod.Operand(toPixelY, y));

                    // A derived control can override DrawSample to change how each segment is
                    // drawn. It receives the curve's FunValueList as well.
                    DrawSample(_graphics, vals, new PointF(xLast, yLast), new PointF(xCurrent, yCurrent));


                    xPrevious = i;
                    yPrevious = y;
                }
            }

            _graphics.Save();
        }

        /// <summary>
        /// Each sample is joined to the previous one by a line.
        /// </summary>
        protected virtual void DrawSample(Graphics graphics, FunValueList vals, PointF last, PointF current)
        {
            graphics.DrawLine(_penFun, last, current);
        }

        /// <summary>
        /// Clicking before any plot does nothing because there is no bitmap yet. Otherwise the
        /// current bitmap is written to the chosen file, as JPEG under the JPEG filter, else PNG.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (_bitmap == null)
                return;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "JPEG (*.jpg)|*.jpg|所有文件 (*.*)|*.*";
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // FilterIndex counts from 1, so only the JPEG filter writes JPEG. Under "all
                    // files", the image is saved as PNG whatever extension the name has.
                    _bitmap.Save(dialog.FileName, dialog.FilterIndex == 1 ? ImageFormat.Jpeg : ImageFormat.Png);
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(93, 81);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(343, 342);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // UCFun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pictureBox1);
            this.Name = "UCFun";
            this.Size = new System.Drawing.Size(600, 600);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

/*
 * A UCFun plot that fills its host, draws nothing when no functions are listed, and joins
 * successive samples of each function with width-1.5 lines in that function's colour.
 */
using System.Drawing;
using System.Windows.Forms;
using SelreVik.NA.Core.Config;

namespace SelreVik.NA.Main.UC
{
    /// <summary>
    /// 绘制一般函数图像（多个函数，连线，各用自己的颜色）
    /// </summary>
    public class UCFunNormal : UCFun
    {
        /// <summary>
        /// 图片框随控件大小变化，绘图时位图取控件当前的大小
        /// </summary>
        public UCFunNormal()
        {
            this.pictureBox1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 坐标系与 UCFun 相同；函数列表为空时不绘图
        /// </summary>
        public new void DrawFun()
        {
            // The new modifier hides base.DrawFun rather than overriding it, so a caller holding
            // this control as UCFun still runs the base version without this check.
            if (DrawFunList.Count > 0)
                base.DrawFun();
        }

        /// <summary>
        /// 把相邻两个采样点连成线，颜色取函数的 PenColor，没有时取曲线颜色
        /// </summary>
        protected override void DrawSample(Graphics graphics, FunValueList vals, PointF last, PointF current)
        {
            using (Pen pen = new Pen(vals.PenColor ?? ConfigValue.ColorCurve, 1.5F))
            {
                graphics.DrawLine(pen, last, current);
            }
        }
    }
}

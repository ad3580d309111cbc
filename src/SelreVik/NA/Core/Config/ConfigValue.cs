/*
 * Process-wide calculation and drawing settings, held in mutable static fields. Each field starts
 * from its paired Default constant, so it can be reset to that value. FractionDigits is read by
 * NAUtil.FractionDigit for every rounded result and formatted cell, so changing it affects all
 * later output.
 */
using System.Drawing;

namespace SelreVik.NA.Core.Config
{
    /// <summary>
    /// 计算设置
    /// </summary>
    public static class ConfigValue
    {
        public const double DefaultIterationPrecision = 1E-05;
        public const int DefaultFractionDigits = 6;
        public static readonly Color DefaultColorCurve = Color.Red;
        public static readonly Color DefaultColorCoordinate = Color.Black;
        public const bool DefaultCoordinateMode = false;

        /// <summary>
        /// 迭代精度
        /// </summary>
        public static double IterationPrecision = DefaultIterationPrecision;

        /// <summary>
        /// 计算结果保留的小数位数
        /// </summary>
        public static int FractionDigits = DefaultFractionDigits;

        /// <summary>
        /// 函数曲线的颜色
        /// </summary>
        public static Color ColorCurve = DefaultColorCurve;

        /// <summary>
        /// 坐标轴的颜色
        /// </summary>
        public static Color ColorCoordinate = DefaultColorCoordinate;

        /// <summary>
        /// true: X、Y轴等量显示
        /// </summary>
        public static bool CoordinateMode = DefaultCoordinateMode;
    }
}

/*
 * Describes one function to plot: an expression string in X, the X range from Begin to End, and an
 * optional line colour.
 */
using System;
using System.Drawing;


namespace SelreVik.NA.Main
{
    /// <summary>
    /// 函数列表值
    /// </summary>
    public class FunValueList
    {
        /// <summary>
        /// PenColor stays null with this constructor.
        /// </summary>
        public FunValueList(double begin, double end, string funX)
        {
            Begin = begin;
            End = end;
            FunX = funX;
        }

        /// <summary>
        /// The colour is stored as a nullable value, so it is still distinguishable from the unset
        /// case.
        /// </summary>
        public FunValueList(double begin, double end, string funX, Color penColor)
        {
            Begin = begin;
            End = end;
            FunX = funX;
            PenColor = penColor;
        }

        /// <summary>
        /// 开始-对应X轴
        /// </summary>
        public double Begin;

        /// <summary>
        /// 结束-对应X轴
        /// </summary>
        public double End;

        /// <summary>
        /// 函数-参数为是X轴
        /// </summary>
        public string FunX;

        /// <summary>
        /// 线条的颜色
        /// </summary>
        public Nullable<Color> PenColor = null;
    }
}

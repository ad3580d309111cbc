namespace SelreVik.NA.Core.Common
{
    public static class InternalUtil
    {
        /// <summary>
        /// 产品标志：1 线性方程组，2 矩阵的特征值，3 插值法，4 全部
        /// </summary>
        public static string ProductFlag = "4";
    }
}

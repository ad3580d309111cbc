/*
 * Entry point: turns the first argument into a product flag and opens FrmNA with it.
 */
using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。第一个参数为产品标志：1 线性方程组，2 矩阵的特征值，3 插值法，4 全部（默认）
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            int flag = 4;
            // If args[0] is not an integer, TryParse sets flag to 0, replacing the default 4.
            if (args.Length > 0)
                int.TryParse(args[0], out flag);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmNA(flag));
        }
    }
}

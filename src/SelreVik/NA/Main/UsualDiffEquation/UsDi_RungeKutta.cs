using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.UsualDiffEquation
{
    // PLACEHOLDER until the issue "Ordinary differential equations: the three 常微分方程的数值解法 forms" is resolved.
    public class UsDi_RungeKutta : Form
    {
        public UsDi_RungeKutta()
        {
            throw new NotImplementedException("Ordinary differential equations: the three 常微分方程的数值解法 forms");
        }
    }
}

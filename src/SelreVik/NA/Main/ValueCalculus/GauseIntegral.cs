using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.ValueCalculus
{
    // PLACEHOLDER until the issue "Nonlinear equations and numerical integration forms" is resolved.
    public class GauseIntegral : Form
    {
        public GauseIntegral()
        {
            throw new NotImplementedException("Nonlinear equations and numerical integration forms");
        }
    }
}

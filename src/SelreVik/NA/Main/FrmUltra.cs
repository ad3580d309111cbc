using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main
{
    // PLACEHOLDER until the issue "Nonlinear equations and numerical integration forms" is resolved.
    public class FrmUltra : Form
    {
        public FrmUltra()
        {
            throw new NotImplementedException("Nonlinear equations and numerical integration forms");
        }
    }
}

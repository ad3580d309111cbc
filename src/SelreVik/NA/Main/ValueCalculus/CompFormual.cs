using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.ValueCalculus
{
    // PLACEHOLDER until the issue "Nonlinear equations and numerical integration forms" is resolved.
    public class CompFormual : Form
    {
        public CompFormual()
        {
            throw new NotImplementedException("Nonlinear equations and numerical integration forms");
        }
    }
}

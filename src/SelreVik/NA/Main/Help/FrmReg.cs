using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.Help
{
    // PLACEHOLDER until the issue "Settings and the 帮助 menu" is resolved.
    public class FrmReg : Form
    {
        public FrmReg()
        {
            throw new NotImplementedException("Settings and the 帮助 menu");
        }
    }
}

using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.Help
{
    // PLACEHOLDER until the issue "Settings and the 帮助 menu" is resolved.
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
            throw new NotImplementedException("Settings and the 帮助 menu");
        }

        public void ChangeCurrentShowInfo(string name, string version)
        {
            throw new NotImplementedException("Settings and the 帮助 menu");
        }
    }
}

using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.Config
{
    // PLACEHOLDER until the issue "Settings and the 帮助 menu" is resolved.
    public class FrmArithmetic : Form
    {
        public FrmArithmetic()
        {
            throw new NotImplementedException("Settings and the 帮助 menu");
        }
    }
}

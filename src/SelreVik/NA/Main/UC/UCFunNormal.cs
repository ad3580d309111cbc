using System;
using System.Windows.Forms;

namespace SelreVik.NA.Main.UC
{
    // PLACEHOLDER until the issue "Function plots: 绘制一般函数图形 and 绘制一般函数图形（多个）" is resolved.
    public class UCFunNormal : UserControl
    {
        public UCFunNormal()
        {
            throw new NotImplementedException("Function plots: 绘制一般函数图形 and 绘制一般函数图形（多个）");
        }

        public System.Collections.Generic.List<FunValueList> DrawFunList = new System.Collections.Generic.List<FunValueList>();

        public void DrawFun()
        {
            throw new NotImplementedException("Function plots: 绘制一般函数图形 and 绘制一般函数图形（多个）");
        }
    }
}

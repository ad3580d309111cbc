using SelreVik.NA.Main;
using Xunit;

namespace NumericalAnalysis.Tests
{
    public class StartTests
    {
        [Fact]
        public void Probe()
        {
            var frm = new FrmNA(4);
            Assert.Equal("数值分析软件", frm.Text);
            frm.Dispose();
        }
    }
}

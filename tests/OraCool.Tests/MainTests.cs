using System.Windows.Forms;
using Xunit;

namespace OraCool.Tests
{
    public class MainTests
    {
        [Fact]
        public void ConnectedWindowOpens()
        {
            using (var ui = new Ui())
            using (var f = Db.Open(ui))
            {
                Assert.Equal("SCOTT@ORCL", f.Text);
            }
        }
    }
}

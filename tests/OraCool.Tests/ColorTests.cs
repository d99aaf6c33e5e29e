using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace OraCool.Tests
{
    public class ColorTests
    {
        [Fact]
        public void TypedKeywordTakesItsWordSetColour()
        {
            // The text editor loads the word sets (*.rmt) of its own folder when it opens.
            var set = Path.Combine(Application.StartupPath, "ColorTests.rmt");
            File.WriteAllText(set, "NAME\tSQL\nDELIM\t(),;\nCOLOR\tFF0000\nWORD\tSELECT\t0\t0\t0\t0\t0\t0\t0\t\n");
            try
            {
                using (var ui = new Ui())
                using (var f = new frmDBCtrl(0))
                {
                    f.Show();
                    ui.Pump();
                    var txt = Ui.Get<MyRichEdit>(f, "txtSQL");
                    txt.SelectedText = "select 1 from dual";
                    txt.Select(0, 6);
                    Assert.Equal(Color.Red.ToArgb(), txt.SelectionColor.ToArgb());
                    txt.Select(9, 4);
                    Assert.NotEqual(Color.Red.ToArgb(), txt.SelectionColor.ToArgb());
                    Assert.Equal("select 1 from dual", txt.Text);
                }
            }
            finally
            {
                File.Delete(set);
            }
        }
    }
}

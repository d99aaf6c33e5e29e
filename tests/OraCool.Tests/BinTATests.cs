using System.IO;
using System.Windows.Forms;
using BinTA;
using Xunit;

namespace OraCool.Tests
{
    public class BinTATests
    {
        [Fact]
        public void OpenFileShowsBytesInHexView()
        {
            var path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[] { 0x41, 0x42, 0x43, 0xFF });
            using (var bin = new FormBinTA())
            {
                bin.Show();
                Assert.Equal(0, bin.OpenFile(path));
                var hex = Ui.Get<TextBox>(bin, "txtBinMain").Text;
                Assert.Contains("41 42 43 FF", hex);
                Assert.Contains("ABC", hex);
            }
        }
    }
}

using System;
using System.IO;
using System.Linq;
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
                var hex = Ui.Get<RichTextBox>(bin, "txtBinMain").Text;
                Assert.Contains("41-42-43-FF", hex);
                Assert.Contains("ABC", hex);
            }
        }

        // BinTA's dialogs are internal: they are told apart by their type's name.
        private static Action<Form> Dlg(string name, Action<Form> answer)
        {
            return f => { if (f.GetType().Name == name) answer(f); };
        }

        // Mono's file dialog: types the name into its name box and presses its open/save button.
        private static Action<Form> FileDlg(string path)
        {
            return Dlg("DialogForm", f =>
            {
                var d = Ui.Get<FileDialog>(f, "owner");
                Ui.Get<ComboBox>(d, "fileNameComboBox").Text = path;
                Ui.Click(d, "openSaveButton");
            });
        }

        // A folder of its own: Mono's file dialog can hang making thumbnails of images in /tmp.
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BinTATests")).FullName;

        private static string TempFile(byte[] data)
        {
            var path = Path.Combine(Dir, Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(path, data);
            return path;
        }

        private static FormBinTA Open(byte[] data)
        {
            var bin = new FormBinTA();
            bin.Show();
            bin.OpenFile(TempFile(data));
            return bin;
        }

        private static byte[] Data(FormBinTA bin)
        {
            var b = new byte[bin.Datalength];
            Array.Copy(Ui.Get<byte[]>(bin, "binRes"), b, b.Length);
            return b;
        }

        private static byte[] Seq(int n)
        {
            var b = new byte[n];
            for (var i = 0; i < n; i++) b[i] = (byte)i;
            return b;
        }

        // The hex view's own key handler, as the text box calls it.
        private static void Key(FormBinTA bin, Keys key)
        {
            Ui.Call(bin, "txtBinDat_KeyDown", Ui.Get<RichTextBox>(bin, "txtBinMain"), new KeyEventArgs(key));
        }

        private static int Caret(FormBinTA bin)
        {
            return (int)Ui.Call(bin, "GetCurAdder");
        }

        private static string Status(FormBinTA bin)
        {
            return Ui.Get<ToolStripStatusLabel>(bin, "stsInfo").Text;
        }

        [Fact]
        public void B1_NewOpenAndSaveAsRefusedWhileUnregistered()
        {
            var path = TempFile(new byte[] { 1, 2, 3 });
            var saveAs = Path.Combine(Dir, Guid.NewGuid().ToString("N"));
            // A file of Dir is open first, so the file dialogs start in Dir.
            using (var bin = Open(new byte[] { 9 }))
            {
                using (var ui = new Ui().On<frmGetData>(f => { Ui.Get<TextBox>(f, "txtData").Text = "20"; Ui.Click(f, "btnOK"); }))
                    Ui.Click(bin, "mnuMainFileNew");
                Assert.Equal(20, bin.Datalength);

                using (var ui = new Ui().On<Form>(FileDlg(path)))
                    Ui.Click(bin, "mnuMainFileOpen");
                Assert.Equal(path, bin.Filename);
                Assert.Equal(new byte[] { 1, 2, 3 }, Data(bin));

                using (var ui = new Ui().On<Form>(FileDlg(saveAs)))
                {
                    Ui.Click(bin, "mnuMainFileSaveAs");
                    Assert.Equal("BinTA|" + Encoding(bin).GetString(bin.GetRegInfo()), Assert.Single(ui.Messages));
                }
                Assert.False(File.Exists(saveAs));
                Assert.Equal("保存できませんでした", Status(bin));
            }
        }

        private static System.Text.Encoding Encoding(FormBinTA bin)
        {
            return System.Text.Encoding.GetEncoding(Ui.Get<string>(bin, "EncodeName"));
        }

        [Fact]
        public void SaveIsRefusedWhileUnregisteredAndTheFileKept()
        {
            var path = TempFile(new byte[] { 0x40, 0x41 });
            using (var bin = new FormBinTA())
            {
                bin.Show();
                bin.OpenFile(path);
                Key(bin, Keys.Insert);
                Key(bin, Keys.F);
                using (var ui = new Ui())
                {
                    Ui.Click(bin, "mnuMainFileSave");
                    Assert.StartsWith("BinTA|BinTA.DLLはシェアウェアです", Assert.Single(ui.Messages));
                }
                Assert.Equal(new byte[] { 0x40, 0x41 }, File.ReadAllBytes(path));
            }
        }

        [Fact]
        public void B2_HexKeysEditBytesAndTextViewsFollowTheCodeChoice()
        {
            using (var bin = Open(new byte[] { 0x41, 0x00, 0x42, 0x00, 0xE6, 0x97, 0xA5, 0x30 }))
            {
                var txt = Ui.Get<RichTextBox>(bin, "txtBinMain");
                Assert.Contains("A.B.", txt.Text);
                Key(bin, Keys.Insert);
                Key(bin, Keys.C);
                Key(bin, Keys.D3);
                Assert.Equal(0xC3, Data(bin)[0]);
                Assert.StartsWith("00000000:C3-00-42", txt.Text);

                var code = Ui.Get<ToolStripComboBox>(bin, "tStripCboCode");
                code.SelectedIndex = 2;
                Assert.Contains("日", txt.Text);
                code.SelectedIndex = 1;
                Assert.Contains("B ", txt.Text);

                Clipboard.SetText("11-22");
                Ui.Call(bin, "mnuMainEdit_Opening", Ui.Get<ToolStripMenuItem>(bin, "mnuMainEdit"), EventArgs.Empty);
                txt.SelectionStart = 9;
                Ui.Click(bin, "mnuMainEditInsert");
                Assert.Equal(new byte[] { 0x11, 0x22, 0xC3, 0x00 }, Data(bin).Take(4).ToArray());
                txt.SelectionStart = 9;
                Ui.Click(bin, "mnuMainEditPaste");
                Assert.Equal(10, bin.Datalength);
            }
        }
    }
}

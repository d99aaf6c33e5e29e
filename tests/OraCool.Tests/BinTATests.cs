/*
 * Drives the BinTA hex editor form through its own menu handlers, key handler and dialogs, then
 * checks the bytes, caret address, status text and messages that result. Each test opens a
 * FormBinTA on a file that TempFile writes, and reads the data back with Data. The modal dialogs a
 * menu item raises are answered by matching their type name through Dlg, or FileDlg for Mono's
 * file dialog. Where an answer's button press shows message boxes of its own, Later queues the
 * press so it runs after the dialog is up.
 */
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
        // BinTA's dialogs are internal: they are told apart by their type's name.
        private static Action<Form> Dlg(string name, Action<Form> answer)
        {
            // Matching by type name keeps these answers usable for dialog types the test cannot
            // name; forms of any other type pass through untouched.
            return f => { if (f.GetType().Name == name) answer(f); };
        }

        // Buttons of a dialog are pressed after the handler returns, so that message boxes they
        // show are answered too.
        private static void Later(Form f, Action press)
        {
            // BeginInvoke queues the press on the form's message queue, so it runs only once
            // messages are processed again; the tests that use it pump right after the menu click.
            f.BeginInvoke(press);
        }

        // Mono's file dialog: types the name into its name box and presses its open/save button.
        private static Action<Form> FileDlg(string path)
        {
            // Mono shows its FileDialog as a form named DialogForm, whose owner field holds the
            // dialog component with the name box and button used here.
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
            // The Guid in N form is 32 hex digits with no hyphens and no extension, so each call
            // writes a new file; the files are left in Dir.
            var path = Path.Combine(Dir, Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(path, data);
            return path;
        }

        private static FormBinTA Open(byte[] data)
        {
            // The form is shown before OpenFile loads the file, and the caller disposes it through
            // its using block.
            var bin = new FormBinTA();
            bin.Show();
            bin.OpenFile(TempFile(data));
            return bin;
        }

        private static byte[] Data(FormBinTA bin)
        {
            // Only the first Datalength bytes of binRes are copied, so any room past the data
            // stays out of the whole-array comparisons.
            var b = new byte[bin.Datalength];
            Array.Copy(Ui.Get<byte[]>(bin, "binRes"), b, b.Length);
            return b;
        }

        private static byte[] Seq(int n)
        {
            var b = new byte[n];
            // The cast keeps the low eight bits, so byte i holds i modulo 256: Seq(256) holds
            // every value 0x00 to 0xFF once, each at its own address.
            for (var i = 0; i < n; i++) b[i] = (byte)i;
            return b;
        }

        // The hex view's own key handler, as the text box calls it.
        private static void Key(FormBinTA bin, Keys key)
        {
            // No real key message is sent, so the edit lands wherever txtBinMain's SelectionStart
            // was last put.
            Ui.Call(bin, "txtBinDat_KeyDown", Ui.Get<RichTextBox>(bin, "txtBinMain"), new KeyEventArgs(key));
        }

        private static int Caret(FormBinTA bin)
        {
            // GetCurAdder gives the data address under the caret as an int, which the tests
            // compare with byte offsets.
            return (int)Ui.Call(bin, "GetCurAdder");
        }

        [Fact]
        public void B1_NewOpenAndSaveRefusedWhileUnregistered()
        {
            // The file to open already holds three bytes; saveAs is only a fresh name and must
            // still not exist at the end.
            var path = TempFile(new byte[] { 1, 2, 3 });
            var saveAs = Path.Combine(Dir, Guid.NewGuid().ToString("N"));
            // A file of Dir is open first, so the file dialogs start in Dir.
            using (var bin = Open(new byte[] { 9 }))
            {
                // Answering the new-data dialog with 20 makes 20 bytes of data, checked through
                // Datalength.
                using (var ui = new Ui().On<frmGetData>(f => { Ui.Get<TextBox>(f, "txtData").Text = "20"; Ui.Click(f, "btnOK"); }))
                    Ui.Click(bin, "mnuMainFileNew");
                Assert.Equal(20, bin.Datalength);

                using (var ui = new Ui().On<Form>(FileDlg(path)))
                    Ui.Click(bin, "mnuMainFileOpen");
                Assert.Equal(path, bin.Filename);
                Assert.Equal(new byte[] { 1, 2, 3 }, Data(bin));

                // The data is changed before saving, so the unchanged file below shows that the
                // refused save wrote nothing.
                Key(bin, Keys.Insert);
                Key(bin, Keys.F);
                using (var ui = new Ui())
                {
                    Ui.Click(bin, "mnuMainFileSave");
                    // The message is checked by its start only: caption BinTA, then the text.
                    Assert.StartsWith("BinTA|BinTA.DLLはシェアウェアです", Assert.Single(ui.Messages));
                }
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));

                using (var ui = new Ui().On<Form>(FileDlg(saveAs)))
                {
                    Ui.Click(bin, "mnuMainFileSaveAs");
                    // Save As shows the registration info instead: GetRegInfo's bytes decoded with
                    // the form's EncodeName encoding, after the caption.
                    Assert.Equal("BinTA|" + Encoding(bin).GetString(bin.GetRegInfo()), Assert.Single(ui.Messages));
                }
                Assert.False(File.Exists(saveAs));
                Assert.Equal("保存できませんでした", Ui.Status(bin));
            }
        }

        [Fact]
        public void B2_HexKeysEditBytesAndTextViewsFollowTheCodeChoice()
        {
            // Bytes 0x00 show as dots in the text column, hence A.B. for 41 00 42 00.
            using (var bin = Open(new byte[] { 0x41, 0x00, 0x42, 0x00, 0xE6, 0x97, 0xA5, 0x30 }))
            {
                var txt = Ui.Get<RichTextBox>(bin, "txtBinMain");
                Assert.Contains("A.B.", txt.Text);
                // Insert, then two hex digit keys, write one byte at the caret, here address 0: C
                // then 3 give 0xC3.
                Key(bin, Keys.Insert);
                Key(bin, Keys.C);
                Key(bin, Keys.D3);
                Assert.Equal(0xC3, Data(bin)[0]);
                // Each line starts with an eight-digit address and a colon, then bytes joined by
                // hyphens, so byte k of the first line begins at column 9 + 3k: 9 is byte 0, 12 is
                // byte 1.
                Assert.StartsWith("00000000:C3-00-42", txt.Text);

                var code = Ui.Get<ToolStripComboBox>(bin, "tStripCboCode");
                // The code choice redraws the text column: index 2 shows 日 from bytes 4 to 6, and
                // index 1 shows the first bytes differently.
                code.SelectedIndex = 2;
                Assert.Contains("日", txt.Text);
                code.SelectedIndex = 1;
                Assert.Contains("・B ", txt.Text);

                Clipboard.SetText("11-22");
                // The Edit menu's opening handler runs first, as it does when a user opens the
                // menu, before its items are clicked.
                Ui.Call(bin, "mnuMainEdit_Opening", Ui.Get<ToolStripMenuItem>(bin, "mnuMainEdit"), EventArgs.Empty);
                txt.SelectionStart = 9;
                // Insert puts the clipboard bytes 11 22 before byte 0, so C3 00 follow them and
                // the data grows from 8 to 10 bytes.
                Ui.Click(bin, "mnuMainEditInsert");
                Assert.Equal(new byte[] { 0x11, 0x22, 0xC3, 0x00 }, Data(bin).Take(4).ToArray());
                Clipboard.SetText("33");
                txt.SelectionStart = 9;
                // Paste overwrites from byte 0 instead: 33 replaces 11 and the length stays 10.
                Ui.Click(bin, "mnuMainEditPaste");
                Assert.Equal(new byte[] { 0x33, 0x22, 0xC3 }, Data(bin).Take(3).ToArray());
                Assert.Equal(10, bin.Datalength);
                // A digit on the gap after the last byte changes nothing.
                txt.SelectionStart = txt.Text.IndexOf("A5-30") + 5;
                Key(bin, Keys.D1);
                // After the two inserted bytes, A5 and 30 sit at addresses 8 and 9.
                Assert.Equal(new byte[] { 0xA5, 0x30 }, Data(bin).Skip(8).ToArray());
            }
        }

        private static System.Text.Encoding Encoding(FormBinTA bin)
        {
            // System.Text is not imported here, so the type is written in full; EncodeName holds
            // the form's encoding name.
            return System.Text.Encoding.GetEncoding(Ui.Get<string>(bin, "EncodeName"));
        }

        [Fact]
        public void B3_UndoRedoAndTheUndoList()
        {
            using (var bin = Open(new byte[] { 0x40, 0x41, 0x42 }))
            {
                Key(bin, Keys.Insert);
                // Insert, A, B write 0xAB over the 0x40 at address 0.
                Key(bin, Keys.A);
                Key(bin, Keys.B);
                Assert.Equal(0xAB, Data(bin)[0]);

                Ui.Click(bin, "mnuMainUndo");
                Assert.Equal(new byte[] { 0x40, 0x41, 0x42 }, Data(bin));
                Ui.Click(bin, "mnuMainRedo");
                Assert.Equal(0xAB, Data(bin)[0]);

                Ui.Get<ToolStripSplitButton>(bin, "tsBtnUndo").ShowDropDown();
                var list = Ui.Get<ListBox>(bin, "lstDolist");
                // The undo list starts with an undo-all entry, then one line per edit with its
                // address and its old and new bytes.
                Assert.Equal(new object[] { "全て元に戻す", "0000:変更 ADDR(0000) DATA 40->AB" }, list.Items.Cast<object>().ToArray());
                list.SelectedIndex = 0;
                // Picking entry 0 and running the list's click handler undoes everything, putting
                // 0x40 back.
                Ui.Call(bin, "lstDolist_Click", list, EventArgs.Empty);
                Assert.Equal(0x40, Data(bin)[0]);
                Assert.Equal("全て戻しました", Ui.Status(bin));
                Ui.Click(bin, "cDolistPlot");

                // Editing the top entry's byte after an undo leaves nothing to redo.
                var txt = Ui.Get<RichTextBox>(bin, "txtBinMain");
                // Caret 12 is address 1: C then D make it 0xCD.
                txt.SelectionStart = 12;
                Key(bin, Keys.C);
                Key(bin, Keys.D);
                txt.SelectionStart = 9;
                // A single E at address 0 becomes the newest undo entry; the undo below takes it
                // back, leaving address 0 at 0x40 and one edit to redo.
                Key(bin, Keys.E);
                Ui.Click(bin, "mnuMainUndo");
                txt.SelectionStart = 12;
                // F at address 1 replaces the high nibble of 0xCD, giving 0xFD; as an edit made
                // after the undo, it drops the redo, so address 0 stays 0x40.
                Key(bin, Keys.F);
                Ui.Call(bin, "mnuMainEdit_Opening", Ui.Get<ToolStripMenuItem>(bin, "mnuMainEdit"), EventArgs.Empty);
                Ui.Click(bin, "mnuMainRedo");
                Assert.Equal(new byte[] { 0x40, 0xFD, 0x42 }, Data(bin));
            }
        }

        private static byte[] FindData()
        {
            // Seq(32) holds only 0 to 31, so the pair 41 42 occurs only where it is planted, at 5
            // and 0x15.
            var b = Seq(32);
            b[5] = b[0x15] = 0x41;
            b[6] = b[0x16] = 0x42;
            return b;
        }

        [Fact]
        public void B4_FindNextPreviousAndReplace()
        {
            using (var bin = Open(FindData()))
            {
                using (var ui = new Ui().On<Form>(Dlg("frmFillDat", f =>
                {
                    Ui.Get<TextBox>(f, "txtData").Text = "41-42";
                    Later(f, () => { Ui.Click(f, "btnOK"); f.Close(); });
                })))
                {
                    Ui.Click(bin, "mnuMainDataSearch");
                    ui.Pump();
                }
                // The search dialog's OK moves the caret to the first match, at address 5; next
                // and previous then step between the two matches.
                Assert.Equal(5, Caret(bin));
                Ui.Click(bin, "mnuMainDataSearchNext");
                Assert.Equal(0x15, Caret(bin));
                Ui.Click(bin, "mnuMainDataSearchPrev");
                Assert.Equal(5, Caret(bin));

                using (var ui = new Ui().On<Form>(Dlg("frmReplace", f =>
                {
                    // This is a text search: AB and xy are the ASCII bytes 41 42 and 78 79, so
                    // both planted pairs are replaced, as the count of 2 says.
                    Ui.Get<TextBox>(f, "txtData").Text = "AB";
                    Ui.Get<TextBox>(f, "txtDest").Text = "xy";
                    Later(f, () => { Ui.Click(f, "btnAllRep"); f.Close(); });
                })))
                {
                    Ui.Click(bin, "mnuMainDataReplace");
                    ui.Pump();
                    Assert.Equal("置換|2件置換しました", Assert.Single(ui.Messages));
                }
                Assert.Equal(new byte[] { 0x78, 0x79 }, Data(bin).Skip(0x15).Take(2).ToArray());
            }
        }

        [Fact]
        public void SearchForMissingDataSaysNotFound()
        {
            using (var bin = Open(FindData()))
            using (var ui = new Ui().On<Form>(Dlg("frmFillDat", f =>
            {
                // Neither 99 nor 98 occurs in FindData, whose bytes are 0 to 31 plus 41 and 42.
                Ui.Get<TextBox>(f, "txtData").Text = "99-98";
                Later(f, () => { Ui.Click(f, "btnOK"); f.Close(); });
            })))
            {
                Ui.Click(bin, "mnuMainDataSearch");
                ui.Pump();
                // The not-found message takes the form's own title as its caption, and the status
                // line reports the same.
                Assert.Equal(bin.Text + "|見つかりませんでした", Assert.Single(ui.Messages));
                Assert.Equal("見つかりません", Ui.Status(bin));
            }
        }

        [Fact]
        public void FoundDataAfterJapaneseTextIsShownAndTheTextKept()
        {
            // Bytes A1-DF are half-width katakana in the Shift-JIS view.
            using (var bin = Open(Seq(256)))
            using (var ui = new Ui().On<Form>(Dlg("frmFillDat", f =>
            {
                Ui.Get<TextBox>(f, "txtData").Text = "F0-F1";
                Later(f, () => { Ui.Click(f, "btnOK"); f.Close(); });
            })))
            {
                Ui.Click(bin, "mnuMainDataSearch");
                ui.Pump();
                // The caret lands on 0xF0, where Seq(256) holds F0 F1, and the katakana earlier in
                // the text column must still read intact.
                Assert.Equal(0xF0, Caret(bin));
                Assert.Contains("ｱｲｳｴｵ", Ui.Get<RichTextBox>(bin, "txtBinMain").Text);
            }
        }

        [Fact]
        public void B5_CompareWithAFile()
        {
            var other = FindData();
            // The compared file differs in one byte only: 0xEE at 0x10, where FindData holds 0x10.
            other[0x10] = 0xEE;
            using (var bin = Open(FindData()))
            {
                using (var ui = new Ui().On<Form>(FileDlg(TempFile(other))))
                    Ui.Click(bin, "mnuMainDiffFile");
                // The compare opens a second FormBinTA, held in DiffBinTA; the finally disposes it
                // because the using block covers only the first form.
                var diff = Ui.Get<FormBinTA>(bin, "DiffBinTA");
                try
                {
                    Ui.Click(bin, "mnuMainDiffTop");
                    // Comparing from the top reports the single difference at address 0010 and its
                    // size of one byte.
                    Assert.StartsWith("ADDR(0010)から1Byteの違いを検出", Ui.Status(bin));
                    // The dialog offers the current compare address in hex.
                    string at = Ui.Get<int>(bin, "itBinSt").ToString("X"), offered = null;
                    using (var ui = new Ui().On<Form>(Dlg("frmCompAddr", f =>
                    {
                        offered = Ui.Get<TextBox>(f, "txtAddr").Text;
                        // Read as hex, like the offered address, 11 is 0x11, one past the only
                        // difference at 0x10, so comparing from there finds nothing.
                        Ui.Get<TextBox>(f, "txtAddr").Text = "11";
                        Ui.Get<TextBox>(f, "txtDiffAddr").Text = "11";
                        Ui.Click(f, "btnOK");
                    })))
                        Ui.Click(bin, "mnuMainDiffPos");
                    Assert.Equal(at, offered);
                    Assert.Equal("違いが見つかりません", Ui.Status(bin));
                }
                finally { diff.Dispose(); }
            }
        }

        [Fact]
        public void B5_CopyMoveFillAndJump()
        {
            using (var bin = Open(Seq(32)))
            {
                using (var ui = new Ui().On<Form>(Dlg("frmMoveAddr", f =>
                {
                    // Address and destination are hex and the count is in bytes: the first two
                    // bytes go to 0x10.
                    Ui.Get<TextBox>(f, "txtAddr").Text = "0";
                    Ui.Get<TextBox>(f, "txtByte").Text = "2";
                    Ui.Get<TextBox>(f, "txtDest").Text = "10";
                    Ui.Click(f, "btnOK");
                })))
                {
                    Ui.Click(bin, "mnuMainCopy");
                    // Copy overwrites 0x10 and 0x11 with 0 and 1; 0x12 keeps its own value.
                    Assert.Equal(new byte[] { 0, 1, 0x12 }, Data(bin).Skip(0x10).Take(3).ToArray());
                    // Move, with the same answers, takes out the two bytes at 0 and puts them at
                    // 0x10 of the shortened data. Bytes 2 to 0x0F shift down two, the copied 0 1
                    // shift from 0x10 to 0x0E, and the block lands at 0x10, so 0x0D reads 0F 00 01
                    // 00 01 12.
                    Ui.Click(bin, "mnuMainMove");
                    Assert.Equal(new byte[] { 2, 3 }, Data(bin).Take(2).ToArray());
                    Assert.Equal(new byte[] { 0x0F, 0, 1, 0, 1, 0x12 }, Data(bin).Skip(0x0D).Take(6).ToArray());
                }
                using (var ui = new Ui().On<frmGetData>(f => { Ui.Get<TextBox>(f, "txtData").Text = "20"; Ui.Click(f, "btnOK"); }))
                    Ui.Click(bin, "mnuMainJumpAdd");
                Assert.Equal(20, Caret(bin));
                using (var ui = new Ui().On<Form>(Dlg("frmFillDat", f =>
                {
                    Ui.Get<TextBox>(f, "txtData").Text = "AA-BB";
                    Ui.Get<TextBox>(f, "txtByte").Text = "3";
                    // Fill repeats AA BB over 3 bytes from the caret and cuts the pattern short:
                    // AA BB AA at 20 to 22, with 23 still 0x17.
                    Ui.Click(f, "btnOK");
                })))
                    Ui.Click(bin, "mnuMainFill");
                Assert.Equal(new byte[] { 0xAA, 0xBB, 0xAA, 0x17 }, Data(bin).Skip(20).Take(4).ToArray());
            }
        }

        [Fact]
        public void SizeChangeWithTheOfferedSizeKeepsTheData()
        {
            using (var bin = Open(Seq(96)))
            using (var ui = new Ui().On<frmGetData>(f => Ui.Click(f, "btnOK")))
            {
                Ui.Click(bin, "mnuMainDataSize");
                Assert.Equal(Seq(96), Data(bin));
            }
        }

        [Fact]
        public void AddressPastTheEndIsRefusedAndDataKept()
        {
            using (var bin = Open(Seq(16)))
            using (var ui = new Ui().On<Form>(Dlg("frmMoveAddr", f =>
            {
                // Address 10 is hex 0x10, one past the last byte, 0x0F, of the 16.
                Ui.Get<TextBox>(f, "txtAddr").Text = "10";
                Ui.Get<TextBox>(f, "txtByte").Text = "1";
                // OK is pressed once the dialog runs; setting Cancel afterwards ends the modal
                // dialog, since the copy is refused.
                Later(f, () => { Ui.Click(f, "btnOK"); f.DialogResult = DialogResult.Cancel; });
            })))
            {
                Ui.Click(bin, "mnuMainCopy");
                Assert.Equal("データコピー|不正なアドレスです", Assert.Single(ui.Messages));
                Assert.Equal(Seq(16), Data(bin));
            }
        }

        [Fact]
        public void UndoOfAMovePutsTheBlockBack()
        {
            using (var bin = Open(Seq(16)))
            {
                using (var ui = new Ui().On<Form>(Dlg("frmMoveAddr", f =>
                {
                    Ui.Get<TextBox>(f, "txtAddr").Text = "8";
                    Ui.Get<TextBox>(f, "txtByte").Text = "4";
                    Ui.Get<TextBox>(f, "txtDest").Text = "1";
                    Ui.Click(f, "btnOK");
                })))
                    Ui.Click(bin, "mnuMainMove");
                // Moving the four bytes at 8 to 11 to address 1 puts them before the old byte 1:
                // 0, 8, 9, 10, 11, 1.
                Assert.Equal(new byte[] { 0, 8, 9, 10, 11, 1 }, Data(bin).Take(6).ToArray());
                Ui.Click(bin, "mnuMainUndo");
                // One undo restores the whole move.
                Assert.Equal(Seq(16), Data(bin));
            }
        }

        [Fact]
        public void B6_HelpAndAbout()
        {
            using (var bin = Open(Seq(4)))
            using (var ui = new Ui().On<Form>(Dlg("AboutBox1", f => Ui.Click(f, "btnOK"))))
            {
                Ui.Click(bin, "mnuMainHelpPlot");
                ui.Pump();
                Ui.Click(bin, "mnuMainHelpVer");
                // Only the version dialog is answered; frmHelp appears first and stays open.
                Assert.Equal(new[] { "frmHelp", "AboutBox1" }, ui.Shown.ToArray());
                // ToArray copies the list first, because closing forms changes OpenForms while it
                // is being enumerated; closing frmHelp keeps it from outliving the test.
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "frmHelp").ToArray()) f.Close();
            }
        }
    }
}

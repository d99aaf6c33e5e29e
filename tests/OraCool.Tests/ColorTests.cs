/*
 * Checks the SQL editor's keyword colouring: the colour set picked in cboRichColor, turning word
 * lists off, and a word set that is edited, saved, loaded back and offered to the next window; it
 * also checks the tab width and font settings. Colours are read by selecting a range and taking
 * its SelectionColor as an ARGB int.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OraCool.Tests
{
    public class ColorTests
    {
        /// <summary>
        /// Blue and green as ARGB ints, compared with ToArgb of the editor's selection colour.
        /// </summary>
        private static readonly int Blue = Color.FromArgb(0, 0, 255).ToArgb(), Green = Color.FromArgb(0, 128, 0).ToArgb();

        private static int ColourAt(MyRichEdit t, int start, int length)
        {
            // This moves the editor's selection to the range, so callers get a different caret
            // afterwards.
            t.Select(start, length);
            return t.SelectionColor.ToArgb();
        }

        [Fact]
        public void T3_ColourSetChoiceAndNoWordList()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = EditorTests.TextWindow(ui, main))
            {
                var txt = Db.Editor(f);
                EditorTests.Type(txt, "begin null; end;");
                // With no set chosen yet, begin is not blue; choosing PLSQL recolours the text
                // already typed.
                Assert.NotEqual(Blue, ColourAt(txt, 0, 5));
                Ui.Get<ComboBox>(f, "cboRichColor").SelectedItem = "PLSQL";
                Assert.Equal(Blue, ColourAt(txt, 0, 5));
                Ui.Click(f, "mNoWd");
                Assert.False(Ui.Get<ComboBox>(f, "cboRichColor").Enabled);
                // After mNoWd disables the colour choice, a new tab's select stays uncoloured.
                Ui.Click(f, "mnuMainNew");
                txt = Db.Editor(f);
                EditorTests.Type(txt, "select 1");
                Assert.NotEqual(Blue, ColourAt(txt, 0, 6));
            }
        }

        [Fact]
        public void T3_EditedWordSetIsSavedLoadedByTheNextWindowAndLoadedBack()
        {
            // The set file is written next to the program, so the finally deletes it whatever the
            // outcome.
            var set = Path.Combine(Application.StartupPath, "T3SET.RMT");
            try
            {
                using (var main = new frmMain())
                using (var ui = new Ui())
                using (var f = EditorTests.TextWindow(ui, main))
                {
                    ui.On<FrmWordList>(w =>
                    {
                        Ui.Get<TextBox>(w, "txtSetName").Text = "T3SET";
                        var grid = Ui.Get<DataGridView>(w, "grdWordList");
                        int r = grid.Rows.Add();
                        grid[0, r].Value = "T3WORD";
                        grid[1, r].Value = "1";
                        grid[2, r].Value = "単語";
                        // ↑ on the new-entry row moves nothing.
                        grid.CurrentCell = grid[0, r + 1];
                        Ui.Click(w, "btnUp");
                        Ui.Click(w, "btnOK");
                    });
                    // Two paths are answered in order: first for saving the set, then for loading
                    // it.
                    EditorTests.Files(ui, f, set, set);
                    Ui.Click(f, "mnuMainCustomWordEdit");
                    var txt = Db.Editor(f);
                    EditorTests.Type(txt, "select t3word");
                    // The added word matches without regard to case: t3word at 7 takes the set's
                    // green, while select keeps its blue.
                    Assert.Equal(Green, ColourAt(txt, 7, 6));
                    Assert.Equal(Blue, ColourAt(txt, 0, 6));
                    Ui.Click(f, "mnuMainCustomWordSave");
                    Assert.Contains("WORD\tT3WORD\t0\t1\t", File.ReadAllText(set));
                    Ui.Click(f, "mnuMainCustomWordLoad");
                    // Loading a set whose name is already loaded asks whether to replace it.
                    Assert.Equal(new[] { "OraCoolEditor|同一セット名称が既に読み込まれています\r\n置き換えますか？" }, ui.Messages);
                    Ui.Click(main, "mnuMainText");
                    ui.Pump();
                    // The second editor window, made after the set was saved, must offer T3SET in
                    // its colour choice; the using disposes it.
                    using (var next = Ui.Get<frmDBCtrl[]>(main, "myEditors")[1])
                        Assert.Contains("T3SET", Ui.Get<ComboBox>(next, "cboRichColor").Items.OfType<string>());
                }
            }
            finally
            {
                File.Delete(set);
            }
        }

        [Fact]
        public void T3_TabWidthAndFont()
        {
            // Properties.Settings is reached through reflection; the settings object is shared, so
            // the finally puts the old TabValue back.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(frmDBCtrl).Assembly
                .GetType("OraCool.Properties.Settings").GetProperty("Default").GetValue(null);
            var tab = settings["TabValue"];
            try
            {
                using (var main = new frmMain())
                using (var ui = new Ui())
                using (var f = EditorTests.TextWindow(ui, main))
                {
                    Ui.Get<ToolStripTextBox>(f, "mnuMainCustomTabValue").Text = "4";
                    Ui.Click(f, "mnuMainCustomTabChange");
                    Assert.Equal(4, settings["TabValue"]);
                    var font = Ui.Get<FontDialog>(f, "fontDialog1");
                    ui.On<Form>(d =>
                    {
                        // Only the font dialog's own form is answered: size 16 is picked and OK
                        // pressed, and the question that follows gets No.
                        if (d != Ui.Get<Form>(font, "form")) return;
                        var sizes = Ui.Get<ListBox>(font, "fontsizeListBox");
                        sizes.SelectedItem = sizes.Items.OfType<object>().First(i => i.ToString() == "16");
                        Ui.Get<Button>(font, "okButton").PerformClick();
                    }).Answer(DialogResult.No);
                    Ui.Click(f, "mnuCustomFont");
                    Assert.Equal(16f, Db.Editor(f).Font.Size);
                    Assert.Equal(new[] { "OraCoolEditor|次回のメインウィンドウより適用します", "OraCoolEditor|今後このフォントをデフォルトにしますか？" }, ui.Messages);
                }
            }
            finally
            {
                settings["TabValue"] = tab;
            }
        }
    }
}

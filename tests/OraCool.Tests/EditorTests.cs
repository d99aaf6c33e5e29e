/*
 * Exercises the editor window frmDBCtrl through its menu handlers. The unconnected window covers
 * file open and save with character set, line end and BOM modes, tabs, undo and redo, case change,
 * find and replace, jumps, commenting and reformatting. A connected window covers inserting tree
 * node text, Ctrl+C, the date format setting and ending without a commit. Windows are made as
 * frmMain's menus make them, through TextWindow or Connected, and Files answers the file dialogs
 * in order from a queue of paths. Type sends character messages, so each typed character goes
 * through the editor's own input path.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OraCool.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// The UTF-8 byte order mark, put before a file's bytes and expected back whenever a save
        /// keeps it.
        /// </summary>
        private static readonly byte[] Bom = { 0xEF, 0xBB, 0xBF };
        /// <summary>
        /// Test files have fixed names in this folder and are rewritten or deleted at the start of
        /// each test.
        /// </summary>
        private static readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "EditorTests")).FullName;

        // The text editor window as frmMain's テキストエディタ menu makes it.
        internal static frmDBCtrl TextWindow(Ui ui, frmMain main)
        {
            main.Show();
            Ui.Click(main, "mnuMainText");
            ui.Pump();
            // A fresh frmMain has no editors before the click, so the new window is element 0.
            return Ui.Get<frmDBCtrl[]>(main, "myEditors")[0];
        }

        // A window connected to the database stand-in, made and listed as frmMain's 接続 does.
        internal static frmDBCtrl Connected(Ui ui, frmMain main)
        {
            main.Show();
            // Db.Open lists the window in main and, since main is given, leaves disposing main to
            // the caller.
            return Db.Open(ui, main);
        }

        // Answers the window's file dialogs, which Mono shows as forms of their own: the next path
        // goes into the dialog's name box, then its 開く / 保存 button. Register it after the other On<>.
        internal static Ui Files(Ui ui, frmDBCtrl f, params string[] paths)
        {
            // Each matching dialog takes the next path, so paths go in the order the dialogs
            // appear; a dialog beyond the last path makes Dequeue throw.
            var next = new System.Collections.Generic.Queue<string>(paths);
            return ui.On<Form>(d =>
            {
                foreach (var name in new[] { "oFDia1", "saveFileDialog1", "openFileDialog2", "saveFileDialog2" })
                {
                    var dlg = Ui.Get<FileDialog>(f, name);
                    // Forms that are none of the four dialogs pass through.
                    if (d != Ui.Get<Form>(dlg, "form")) continue;
                    Ui.Get<ComboBox>(dlg, "fileNameComboBox").Text = next.Dequeue();
                    Ui.Get<Button>(dlg, "openSaveButton").PerformClick();
                }
            });
        }

        // Types into the box as the keyboard does (WM_CHAR), so the editor records the typing.
        internal static void Type(MyRichEdit t, string s)
        {
            // Each char goes as its own message; a \r types a line break, which the editor's text
            // holds as \n.
            foreach (char c in s) Ui.Call(t, "WndProc", Message.Create(t.Handle, 0x102, (IntPtr)c, IntPtr.Zero));
        }

        [Fact]
        public void T1_ShiftJisFileOpensAndSavesWithTheChosenLineEnd()
        {
            var sjis = Encoding.GetEncoding("SHIFT-JIS");
            var path = Path.Combine(Dir, "T1_sjis.sql");
            // The file has LF line ends and no BOM, so the default read mode set through mFDef
            // decides how it is read.
            File.WriteAllBytes(path, sjis.GetBytes("-- 日本語\nselect 1 from dual\n"));
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                // 読込デフォルト変更: SHIFT-JIS, LFのみ, for files without a BOM.
                ui.On<frmFileMode>(m => { Ui.Get<ComboBox>(m, "cboCharSet").SelectedItem = "SHIFT-JIS"; Ui.Get<ComboBox>(m, "cboRetCode").SelectedIndex = 1; Ui.Click(m, "btnOK"); });
                Files(ui, f, path);
                Ui.Click(f, "mFDef");
                Ui.Click(f, "mnuMainOpen");
                var txt = Db.Editor(f);
                Assert.Equal("-- 日本語\nselect 1 from dual\n", txt.Text);
                Assert.Equal("T1_sjis.sql", Ui.Get<TabControl>(f, "tabEdit").SelectedTab.Text);
                txt.Select(txt.TextLength, 0);
                // Typed at the end of the text; the save writes this line with LF too, following
                // the file's mode.
                Type(txt, "-- 追加\r");
                Ui.Click(f, "mnuMainSave");
                Assert.Equal(sjis.GetBytes("-- 日本語\nselect 1 from dual\n-- 追加\n"), File.ReadAllBytes(path));
                // mFpro writes the file's properties to the console pane, read back through
                // Db.Console.
                Ui.Click(f, "mFpro");
                var info = Db.Console(f);
                Assert.Contains("文字セット 　 : SHIFT-JIS", info);
                Assert.Contains("改行       　 : LFのみ", info);
            }
        }

        [Fact]
        public void T1_Utf8BomFileKeepsItsModeAndSaveAsTakesTheModeChosen()
        {
            var path = Path.Combine(Dir, "T1_bom.sql");
            var copy = Path.Combine(Dir, "T1_nobom.sql");
            File.Delete(copy);
            // A BOM and CRLF line ends, which the editor shows as \n.
            File.WriteAllBytes(path, Bom.Concat(Encoding.UTF8.GetBytes("select 'é'\r\nfrom dual\r\n")).ToArray());
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                // 保存情報変更: UTF-8, LFのみ, no BOM.
                ui.On<frmFileMode>(m => { Ui.Get<ComboBox>(m, "cboRetCode").SelectedIndex = 1; Ui.Get<CheckBox>(m, "chkBOM").Checked = false; Ui.Click(m, "btnOK"); });
                Files(ui, f, path, copy);
                Ui.Click(f, "mnuMainOpen");
                Assert.Equal("select 'é'\nfrom dual\n", Db.Editor(f).Text);
                // The caret is at 0 after opening, so the typed line comes first; the save
                // restores the BOM and CRLF from the file's mode.
                Type(Db.Editor(f), "-- x\r");
                Ui.Click(f, "mnuMainSave");
                Assert.Equal(Bom.Concat(Encoding.UTF8.GetBytes("-- x\r\nselect 'é'\r\nfrom dual\r\n")), File.ReadAllBytes(path));
                // mFinf sets the save mode through frmFileMode, answered above with LF and no BOM;
                // Save As writes the copy in that mode and renames the tab.
                Ui.Click(f, "mFinf");
                Ui.Click(f, "mnuMainSaveAs");
                Assert.Equal(Encoding.UTF8.GetBytes("-- x\nselect 'é'\nfrom dual\n"), File.ReadAllBytes(copy));
                Assert.Equal("T1_nobom.sql", Ui.Get<TabControl>(f, "tabEdit").SelectedTab.Text);
            }
        }

        [Fact]
        public void T1_NewTabSwitchSaveAllAndCloseAsksFirst()
        {
            var a = Path.Combine(Dir, "T1_a.sql");
            var b = Path.Combine(Dir, "T1_b.sql");
            // a exists empty and b does not, so saving the new tab asks for b's path, the second
            // one queued.
            File.WriteAllText(a, "");
            File.Delete(b);
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                Files(ui, f, a, b);
                Ui.Click(f, "mnuMainOpen");
                Type(Db.Editor(f), "select 1 from dual");
                Ui.Click(f, "mnuMainNew");
                Type(Db.Editor(f), "select 2 from dual");
                var tabs = Ui.Get<TabControl>(f, "tabEdit");
                // A star marks an unsaved tab; NewSprict2 is the name the program gives the new
                // tab.
                Assert.Equal(new[] { "*T1_a.sql", "*NewSprict2" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
                // ウインドウ menu: the tabs follow its first two items.
                Ui.Get<ToolStripMenuItem>(f, "mnuWindow").DropDownItems[2].PerformClick();
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.Equal("select 1 from dual", Db.Editor(f).Text);
                // Save All writes a to its own path and b through the save dialog, and clears both
                // stars.
                Ui.Click(f, "mnuMainSaveAll");
                Assert.Equal("select 1 from dual", File.ReadAllText(a));
                Assert.Equal("select 2 from dual", File.ReadAllText(b));
                Assert.Equal(new[] { "T1_a.sql", "T1_b.sql" }, new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text });
                Type(Db.Editor(f), "-- x\r");
                // The question on closing gets No, so the tab closes and a keeps its saved text.
                ui.Answer(DialogResult.No);
                Ui.Click(f, "mnuWindowClose");
                Assert.Equal(new[] { "OraCoolEditor|T1_a.sqlは変更されています\r\n保存しますか？" }, ui.Messages);
                Assert.Equal(1, tabs.TabCount);
                Assert.Equal("select 1 from dual", File.ReadAllText(a));
            }
        }

        [Fact]
        public void T2_UndoRedoCaseCutPaste()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select a from 日本");
                Ui.Click(f, "mnuEditAllSel");
                // The text is 16 characters long, with each kanji counting as one.
                Assert.Equal(16, t.SelectionLength);
                // mnuTreeExUp upper-cases the selection and leaves the kanji unchanged.
                Ui.Click(f, "mnuTreeExUp");
                Assert.Equal("SELECT A FROM 日本", t.Text);
                Ui.Click(f, "mnuEditUndo");
                Assert.Equal("select a from 日本", t.Text);
                Ui.Click(f, "mnuEditRedo");
                Assert.Equal("SELECT A FROM 日本", t.Text);
                // Characters 14 and 15 are 日本; they are copied, cut, then pasted at 7, before A.
                t.Select(14, 2);
                Ui.Click(f, "mnuEditCopy");
                Ui.Click(f, "mnuEditCut");
                Assert.Equal("SELECT A FROM ", t.Text);
                t.Select(7, 0);
                Ui.Click(f, "mnuEditPaste");
                Assert.Equal("SELECT 日本A FROM ", t.Text);
                t.Select(0, 6);
                Ui.Click(f, "mnuTreeExLow");
                Assert.Equal("select 日本A FROM ", t.Text);
                // Four undos take back, newest first, the lower-casing, the paste, the cut and the
                // upper-casing.
                for (int i = 0; i < 4; i++) Ui.Click(f, "mnuEditUndo");
                Assert.Equal("select a from 日本", t.Text);
                // Typing on after the undone edits joins the last typing and leaves nothing to redo.
                t.Select(16, 0);
                Type(t, "x");
                Ui.Click(f, "mnuEditRedo");
                Assert.Equal("select a from 日本x", t.Text);
            }
        }

        [Fact]
        public void T2_DownwardSelectionShowsItsStartLineAndCommentsEachLine()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select a\rfrom t");
                // Shift+Down from the third character of the first line.
                t.Select(2, 9);
                Ui.Call(f, "txtSQL_KeyUp", t, new KeyEventArgs(Keys.Shift | Keys.Down));
                // Lines and columns count from 1, so index 2 is column 3.
                Assert.StartsWith("行1 : 桁3 ", Ui.Get<ToolStripStatusLabel>(f, "stsPosInfo").Text);
                Ui.Click(f, "tbComIn");
                // Each line the selection touches gets --.
                Assert.Equal("--select a\n--from t", t.Text);
            }
        }

        [Fact]
        public void T2_FindNextPreviousAndAWordNotThere()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select x from t where x = 1");
                var find = Ui.Get<TextBox>(f, "txtFind");
                find.Text = "x";
                Ui.Click(f, "mFindNow");
                // x stands at 7 and 22; next moves to 22 and previous goes back to 7.
                Assert.Equal(new[] { 7, 1 }, new[] { t.SelectionStart, t.SelectionLength });
                Ui.Click(f, "mFindNext");
                Assert.Equal(new[] { 22, 1 }, new[] { t.SelectionStart, t.SelectionLength });
                Ui.Click(f, "mFindPrev");
                Assert.Equal(new[] { 7, 1 }, new[] { t.SelectionStart, t.SelectionLength });
                find.Text = "zz";
                Ui.Click(f, "mFindNow");
                Assert.Equal("見つかりませんでした", Ui.Status(f));
            }
        }

        [Fact]
        public void T2_ReplaceAllThroughTheReplaceDialogAndUndoOne()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select x from t where x = 1");
                ui.On<frmReplace>(r =>
                {
                    Ui.Get<TextBox>(r, "txtFind").Text = "x";
                    Ui.Get<TextBox>(r, "txtRep").Text = "col";
                    Ui.Click(r, "btnAll");
                    Ui.Click(r, "btnCancel");
                });
                Ui.Click(f, "mReplace");
                ui.Pump();
                Assert.Equal("select col from t where col = 1", t.Text);
                Assert.Equal("2件置換しました", Ui.Status(f));
                Ui.Click(f, "mnuEditUndo");
                // Each replacement is its own undo step: one undo takes back only the later one,
                // at 22.
                Assert.Equal("select col from t where x = 1", t.Text);
            }
        }

        [Fact]
        public void T2_JumpTopLineBottom()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select 1\rfrom dual\rwhere 1 = 1");
                Ui.Click(f, "mJpTop");
                Assert.Equal(0, t.SelectionStart);
                // The jump dialog is answered through its sRes result and OK.
                ui.On<BinTA.frmGetData>(g => { g.sRes = "2"; g.DialogResult = DialogResult.OK; });
                Ui.Click(f, "mJpInd");
                Assert.Equal(9, t.SelectionStart);
                Ui.Click(f, "mJpBtm");
                Assert.Equal(t.TextLength, t.SelectionStart);
            }
        }

        [Fact]
        public void T2_CommentInOutAndReform()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = TextWindow(ui, main))
            {
                var t = Db.Editor(f);
                Type(t, "select a from t\rwhere b = 1");
                // With no selection, comment in puts -- before the caret's line.
                t.Select(0, 0);
                Ui.Click(f, "tbComIn");
                Assert.Equal("--select a from t\nwhere b = 1", t.Text);
                Ui.Click(f, "tbUnCom");
                Assert.Equal("select a from t\nwhere b = 1", t.Text);
                t.Select(7, 1);
                Ui.Click(f, "tbComIn");
                Assert.Equal("select /*a*/ from t\nwhere b = 1", t.Text);
                t.Select(9, 1);
                Ui.Click(f, "tbUnCom");
                Assert.Equal("select a from t\nwhere b = 1", t.Text);
                Ui.Click(f, "mnuEditUndo");
                Ui.Click(f, "mnuEditReform");
                Assert.Equal("select /*a*/\nfrom t\nwhere b = 1", t.Text);
                Ui.Click(f, "mnuEditUndo");
                Assert.Equal("select /*a*/ from t\nwhere b = 1", t.Text);
                // Selections that run on over the line break (Shift+End, Shift+Right).
                t.Select(10, 10);
                Ui.Click(f, "tbUnCom");
                Assert.Equal("select a from t\nwhere b = 1", t.Text);
                // 7 + 9 = 16 covers a from t and the line break at 15; the comment closes before
                // the break.
                t.Select(7, 9);
                Ui.Click(f, "tbComIn");
                Assert.Equal("select /*a from t*/\nwhere b = 1", t.Text);
            }
        }

        [Fact]
        public void T2_FixedTextAndInfoTabInsertOptions()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = Connected(ui, main))
            {
                Ui.Click(f, "mFixTxt");
                // mFixTxt drops Bottom from the tab control's anchor.
                Assert.Equal(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, Ui.Get<TabControl>(f, "tabEdit").Anchor);
                var tree = Ui.Get<TreeView>(f, "treeTable");
                tree.SelectedNode = tree.Nodes[0];
                // All six insert options are cleared first, so only the three clicked below shape
                // the text: the node's text in single quotes, a comma and a line break.
                foreach (var option in new[] { "mPSel", "mPKmP", "mPSn", "mPDb", "mPKm", "mPRet" })
                    Ui.Get<ToolStripMenuItem>(f, option).Checked = false;
                Ui.Click(f, "mPSn");
                Ui.Click(f, "mPKm");
                Ui.Click(f, "mPRet");
                Ui.Click(f, "mnuViewClipText");
                Assert.Equal("'" + tree.Nodes[0].Text + "',\n", Db.Editor(f).Text);
                // Ctrl+C in the editor, with a query's row in the grid, copies the editor's selection.
                var t = Db.Editor(f);
                t.Text = "select 'GRIDVAL' as v from dual";
                // Running the query puts a row in the grid, which is the case this Ctrl+C check
                // covers.
                Ui.Click(f, "btnExec");
                t.Select(0, 6);
                t.Focus();
                // ProcessCmdKey gets a WM_KEYDOWN message for C together with the Control key, as
                // a key press delivers it.
                Ui.Call(t, "ProcessCmdKey", Message.Create(t.Handle, 0x100, (IntPtr)Keys.C, IntPtr.Zero), Keys.Control | Keys.C);
                Assert.Equal("select", Clipboard.GetText());
            }
        }

        // ALTER SESSION: the stand-in refuses it, and logs the statement the program made.
        [Fact]
        public void T4_DateFormatReportsTheStandInsRefusal()
        {
            using (var main = new frmMain())
            using (var ui = new Ui())
            using (var f = Connected(ui, main))
            {
                // The format holds a quote, which the statement sent doubles inside its literal.
                Ui.Get<ToolStripTextBox>(f, "mnuSettingDateFormat").Text = "DD'MM";
                // Db.Refused returns the server log written during the click, with the refused
                // statement as it was sent.
                var sent = Db.Refused(() => Ui.Click(f, "mnuMainSettingDateFormSet"));
                Assert.Contains("STATEMENT:  ALTER SESSION SET NLS_DATE_FORMAT = 'DD''MM'\n", sent);
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
            }
        }

        [Fact]
        public void T4_NoCommitOnExitRollsBack()
        {
            // The table is created and committed on a separate session, so it exists whether or
            // not the window commits.
            Db.Exec("CREATE TABLE T4_EXIT (N INT)");
            try
            {
                using (var main = new frmMain())
                using (var ui = new Ui())
                using (var f = Connected(ui, main))
                {
                    // The click turns mnuMainSettingAutoEnd off.
                    Ui.Click(f, "mnuMainSettingAutoEnd");
                    Assert.False(Ui.Get<ToolStripMenuItem>(f, "mnuMainSettingAutoEnd").Checked);
                    Type(Db.Editor(f), "INSERT INTO T4_EXIT VALUES (1)");
                    Ui.Click(f, "btnExec");
                    Assert.Equal("1 件のデータを処理しました", Ui.Status(f));
                    // Close runs with No as the answer, and the window must end up disposed.
                    ui.Answer(DialogResult.No);
                    f.Close();
                    Assert.True(f.IsDisposed);
                }
                // Counted on a new session: 0 rows means the insert was not committed.
                Assert.Equal("0", Db.Rows("SELECT COUNT(*) FROM T4_EXIT"));
            }
            finally
            {
                // The table is dropped even when an assert fails.
                Db.Exec("DROP TABLE T4_EXIT");
            }
        }
    }

}

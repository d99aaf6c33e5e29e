/*
 * Exercises a connected frmDBCtrl end to end: each test gets a fresh two-row table through With,
 * then drives the editor, the result grid, the bind tab and the explain button by clicks and
 * direct handler calls. Checks read the status text, the console, the grid, and rows fetched on a
 * separate session. Because the window's work stays uncommitted until Commit presses the commit
 * button, Db.Rows sees changes only after that. Dialogs the program shows are answered through On,
 * which also keeps them for disposal while their owner still exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BinTA;
using Xunit;

namespace OraCool.Tests
{
    /// <summary>
    /// E2-E5: running SQL, the result grid of a table, bind variables and the explain plan, in a
    /// connected window.
    /// </summary>
    public class SqlTests
    {
        // The dialogs the program showed and left to the collector: Mono's finalizer of a dialog lays out its owner, which fails once the
        // owner's fonts are finalized, so they are disposed while the window is still there.
        static readonly List<Form> dialogs = new List<Form>();

        /// <summary>Answers the dialogs of type T that the program shows during the test.</summary>
        static void On<T>(Ui ui, Action<T> handler) where T : Form
        {
            // Each dialog is recorded before the handler runs, so it is disposed even if the
            // handler throws.
            ui.On<T>(d => { dialogs.Add(d); handler(d); });
        }

        /// <summary>
        /// Runs a test on a connected window with its own table; the window's session is closed
        /// (its work rolled back) before the table is dropped.
        /// </summary>
        static void With(string table, Action<Ui, frmDBCtrl> test)
        {
            // Row 1 has NOTE 'text' and a null BIN, row 2 a null NOTE and the two BIN bytes 0x41
            // 0x42 in bytea hex form; the CLOB and BLOB tests rely on these cells.
            Db.Exec("DROP TABLE IF EXISTS " + table, "CREATE TABLE " + table + " (ID INTEGER, NAME VARCHAR(20), NOTE TEXT, BIN BYTEA)",
                    "INSERT INTO " + table + " VALUES (1, 'a', 'text', NULL), (2, 'b', NULL, '\\x4142')");
            try
            {
                using (var ui = new Ui())
                using (var f = Db.Open(ui))
                {
                    // The dialogs are disposed inside the window's using, while their owner is
                    // still alive.
                    try { test(ui, f); }
                    finally
                    {
                        dialogs.ForEach(d => d.Dispose());
                        dialogs.Clear();
                    }
                }
            }
            finally { Db.Exec("DROP TABLE IF EXISTS " + table); }
        }

        static DataGridView Grid(frmDBCtrl f) { return Ui.Get<DataGridView>(f, "grdRecord"); }

        /// <summary>Puts the statement into the editor and presses 実行.</summary>
        static void Run(frmDBCtrl f, string sql)
        {
            Db.Editor(f).Text = sql;
            // The text is set directly, so whatever the editor held before is replaced.
            Ui.Click(f, "btnExec");
        }

        /// <summary>
        /// PerformButtonClick fires the split button's main part, not its drop-down.
        /// </summary>
        static void Commit(frmDBCtrl f) { Ui.Get<ToolStripSplitButton>(f, "stsBtnCmt").PerformButtonClick(); }

        /// <summary>The table's data in the grid, as the tree menu's 全表示 gets it.</summary>
        static void ShowTable(frmDBCtrl f, string table)
        {
            // Root node 0 is expanded to the table's node; Pick builds that node's menu, so the
            // item below is enabled for it.
            Db.Pick(f, Db.Node(f, 0, table));
            Ui.Click(f, "mnuTreeTblAllData");
        }

        /// <summary>Types a value into a grid cell, then moves to another row as a user does.</summary>
        static void Type(DataGridView g, int col, int row, string value)
        {
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            g.EditingControl.Text = value;
            g.EndEdit();
            // Leaving the row commits the edit: row 0 moves to row 1, any other row to row 0, e.g.
            // Type(g, 1, 1, "x") ends on row 0.
            g.CurrentCell = g[col, row == 0 ? 1 : 0];
        }

        // E2 ---------------------------------------------------------------------------------

        [Fact]
        public void QueryFillsGrid()
        {
            With("E2_T", (ui, f) =>
            {
                Run(f, "SELECT ID, NAME FROM E2_T ORDER BY ID;");
                Assert.Equal("2 件のデータを取得しました", Ui.Status(f));
                Assert.Equal(2, Grid(f).RowCount);
                // Ordered by ID, row 1 is ID 2, whose NAME is b.
                Assert.Equal("b", Grid(f)[1, 1].Value);
            });
        }

        [Fact]
        public void F10RunsDmlAndCommitStoresIt()
        {
            With("E2_T", (ui, f) =>
            {
                Db.Editor(f).Text = "UPDATE E2_T SET NAME = 'x' WHERE ID = 1;\nDELETE FROM E2_T WHERE ID = 2;";
                var msg = new Message();
                // ProcessCmdKey is called directly with F10 and must report the key handled; both
                // statements run, and 1 updated plus 1 deleted row give the count of 2.
                Assert.True((bool)Ui.Call(f, "ProcessCmdKey", msg, Keys.F10));
                Assert.Equal("2 件のデータを処理しました", Ui.Status(f));
                Commit(f);
                Assert.Equal("コミットしました", Ui.Status(f));
                // Only after Commit does the other session see ID 1 renamed and ID 2 gone.
                Assert.Equal("1|x", Db.Rows("SELECT ID, NAME FROM E2_T"));
            });
        }

        [Fact]
        public void RollbackUndoesDml()
        {
            With("E2_T", (ui, f) =>
            {
                // Deletes both rows without committing; the rollback below brings back the 2 rows.
                Run(f, "DELETE FROM E2_T");
                Ui.Get<ToolStripSplitButton>(f, "stsBtnRlb").PerformButtonClick();
                Assert.Equal("ロールバックしました", Ui.Status(f));
                Run(f, "SELECT * FROM E2_T");
                Assert.Equal(2, Grid(f).RowCount);
            });
        }

        [Fact]
        public void DdlIsRun()
        {
            With("E2_T", (ui, f) =>
            {
                try
                {
                    Run(f, "CREATE TABLE E2_U (A INTEGER)");
                    Assert.Equal("完了しました", Ui.Status(f));
                    // Another session already sees E2_U, though Commit was never pressed.
                    Assert.Equal("0", Db.Rows("SELECT COUNT(*) FROM E2_U"));
                }
                finally { Db.Exec("DROP TABLE IF EXISTS E2_U"); }
            });
        }

        [Fact]
        public void MistakeIsShownAndSelected()
        {
            With("E2_T", (ui, f) =>
            {
                Run(f, "UPDATE E2_T SET NAME = 'y' WHERE ID = 2;\nUPDAT E2_T SET NAME = 'z';\n");
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                Assert.Contains("syntax error", Db.Console(f));
                // The first statement succeeds; the misspelled second one is selected in the
                // editor without its trailing semicolon.
                Assert.Equal("UPDAT E2_T SET NAME = 'z'", Db.Editor(f).SelectedText);
            });
        }

        // E3 ---------------------------------------------------------------------------------

        [Fact]
        public void EditedCellIsStored()
        {
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                var g = Grid(f);
                // The status prefixes the table name when the grid was filled from the tree menu.
                Assert.Equal("[E3_T] 2 件のデータを取得しました", Ui.Status(f));
                Type(g, 1, 0, "x");
                Assert.Equal("データを変更しました", Ui.Status(f));
                // The row is read back by its ROWID.
                Assert.Equal("1", "" + g[0, 0].Value);
                Assert.Equal("x", g[1, 0].Value);
                // A second change of the same row before a refresh.
                Type(g, 1, 0, "y");
                // Both edits of row 0 stay uncommitted until here; the other session then sees the
                // last value, y.
                Commit(f);
                Assert.Equal("1|y;2|b", Db.Rows("SELECT ID, NAME FROM E3_T ORDER BY ID"));
            });
        }

        [Fact]
        public void ConditionGridEditIsReadBack()
        {
            // 条件検索 builds "SELECT ROWID, ..." (with a space), 全表示 "SELECT ROWID,...".
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                // The condition dialog is accepted as it opens, so both rows come back.
                On<frmCondition>(ui, c => Ui.Click(c, "btnOK"));
                Ui.Click(f, "mnuTreeTblCondData");
                Type(Grid(f), 1, 1, "x");
                // Row 1 is ID 2; the grid shows it again after the edit with the new name.
                Assert.Equal("2", "" + Grid(f)[0, 1].Value);
                Assert.Equal("x", Grid(f)[1, 1].Value);
            });
        }

        [Fact]
        public void AddedRowIsInsertedAndDeletedRowIsDeleted()
        {
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                var g = Grid(f);
                // Typing an ID into the new-row line inserts a row whose NAME is null.
                Type(g, 0, g.NewRowIndex, "3");
                Assert.Equal("データを追加しました", Ui.Status(f));
                // The inserted row's header cell gets a value.
                Assert.NotNull(g.Rows[2].HeaderCell.Value);
                g.ClearSelection();
                g.Rows[1].Selected = true;
                // Only row 1 (ID 2) is selected; OnKeyDown is called directly with Delete, so
                // exactly one row is deleted.
                Ui.Call(g, "OnKeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal("データを1件削除しました", Ui.Status(f));
                Commit(f);
                // ID 3's NAME is null, read back as empty after the bar.
                Assert.Equal("1|a;3|", Db.Rows("SELECT ID, NAME FROM E3_T ORDER BY ID"));
            });
        }

        [Fact]
        public void FailedInsertIsReportedOnceAndRowDropped()
        {
            With("E3_T", (ui, f) =>
            {
                // The key makes inserting ID 1 a second time fail.
                Db.Exec("ALTER TABLE E3_T ADD PRIMARY KEY (ID)");
                ShowTable(f, "E3_T");
                var g = Grid(f);
                Type(g, 0, g.NewRowIndex, "1");
                // Work the failed insert left on the message loop runs before the checks.
                ui.Pump();
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                // Splitting on "duplicate key" gives 2 parts only when the console holds it
                // exactly once.
                Assert.Equal(2, Db.Console(f).Split(new[] { "duplicate key" }, StringSplitOptions.None).Length);
                // Two data rows plus the new-row line: the failed row is gone from the grid.
                Assert.Equal(3, g.RowCount);
                // After the failure, editing an existing row still stores.
                Type(g, 1, 1, "x");
                Assert.Equal("データを変更しました", Ui.Status(f));
            });
        }

        [Fact]
        public void RefreshSendAndPaste()
        {
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                var g = Grid(f);
                // Committed on another session, so only a refresh shows c.
                Db.Exec("UPDATE E3_T SET NAME = 'c' WHERE ID = 2");
                Ui.Click(f, "mnuDGRefresh");
                Assert.Equal("c", g[1, 1].Value);
                g.CurrentCell = g[1, 1];
                // Sends the current cell's text into the editor, replacing its text.
                Ui.Click(f, "mnuDynGridText");
                Assert.Equal("c", Db.Editor(f).Text);
                g.CurrentCell = g[1, 0];
                Ui.Click(f, "mnuDynGridClipClip");
                Assert.Equal("a", Clipboard.GetText());
                // Fields past the last column are dropped.
                Clipboard.SetText("p\tn\t\t\t");
                g.CurrentCell = g[1, 1];
                Ui.Click(f, "mnuDynGridPaste");
                Assert.Equal("データを変更しました", Ui.Status(f));
                Commit(f);
                // The pasted NAME of ID 2 is stored after Commit.
                Assert.Equal("1|a;2|p", Db.Rows("SELECT ID, NAME FROM E3_T ORDER BY ID"));
            });
        }

        [Fact]
        public void ClobCellOpensTextEditor()
        {
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                string shown = null;
                // This is the text the nested editor pastes over the CLOB.
                Clipboard.SetText("long");
                // Yes answers the update question asked after the nested editor closes.
                ui.Answer(DialogResult.Yes);
                On<frmDBCtrl>(ui, d =>
                {
                    shown = Db.Editor(d).Text;
                    Ui.Click(d, "mnuWindowClose");   // its only tab: emptied, not closed
                    Ui.Click(d, "mnuTreeAllSel");
                    Ui.Click(d, "mnuTreePaste");
                    // The handler runs while the editor is being shown, so its Close is posted to
                    // run afterwards.
                    d.BeginInvoke((Action)d.Close);
                });
                // Column 2 of row 0 is the NOTE of ID 1, holding 'text'.
                Ui.Call(Grid(f), "OnCellContentClick", new DataGridViewCellEventArgs(2, 0));
                Assert.Equal("text", shown);
                // The update question is the last message; answered Yes, it stores the pasted
                // text.
                Assert.Equal("データ編集|データが変更されています\r\n更新しますか？", ui.Messages[ui.Messages.Count - 1]);
                Assert.Equal("更新しました", Ui.Status(f));
                Commit(f);
                Assert.Equal("long", Db.Rows("SELECT NOTE FROM E3_T WHERE ID = 1"));
            });
        }

        [Fact]
        public void BlobCellOpensBinTA()
        {
            With("E3_T", (ui, f) =>
            {
                ShowTable(f, "E3_T");
                byte[] shown = null, notice = null;
                // Keeps the bytes BinTA received and its notice, then closes it with OK.
                On<FormBinTA>(ui, b => { shown = Ui.Get<byte[]>(b, "binRes"); notice = b.GetRegInfo(); b.DialogResult = DialogResult.OK; });
                // Column 3 of row 1 is the BIN of ID 2.
                Ui.Call(Grid(f), "OnCellContentClick", new DataGridViewCellEventArgs(3, 1));
                Assert.Equal(new byte[] { 0x41, 0x42 }, shown);
                // Unregistered, BinTA hands back its shareware notice in place of the data.
                Assert.Equal("更新しました", Ui.Status(f));
                // The tooltip shows the byte length of what came back followed by Bytes.
                Assert.Equal(notice.Length + "Bytes", Grid(f)[3, 1].ToolTipText);
            });
        }

        // E4 ---------------------------------------------------------------------------------

        /// <summary>
        /// Uses the main window's first shared bind slot, as a window made by 接続 does, and shows
        /// the bind tab. The dialogs of the bind buttons go to the handler that is current, after
        /// the timer's tick, so that the message boxes they show are answered too.
        /// </summary>
        static DataGridView UseBinds(Ui ui, frmDBCtrl f, Func<Action<frmBindEdit>> edit, Func<Action<frmBindArray>> array = null)
        {
            f.chkuseBind.Checked = true;
            Ui.Get<ComboBox>(f, "cboBind").SelectedIndex = 0;
            Ui.Get<TabControl>(f, "tabInform").SelectedIndex = 2;
            // Posting the handler lets it run once the dialog's own loop is running; if it left
            // DialogResult None, btnAdd is pressed for it.
            On<frmBindEdit>(ui, d => d.BeginInvoke((Action)(() => { edit()(d); if (d.DialogResult == DialogResult.None) Ui.Click(d, "btnAdd"); })));
            // The array dialog is filled and closed with btnClose in the same handler.
            if (array != null) On<frmBindArray>(ui, d => { array()(d); Ui.Click(d, "btnClose"); });
            return Ui.Get<DataGridView>(f, "grdBindList");
        }

        static string Binds(DataGridView gb)
        {
            var rows = new List<string>();
            // Column 0 is the bind's name and column 4 its value, e.g. vID=2;vNAME=(null).
            for (int r = 0; r < gb.RowCount; r++) rows.Add(gb[0, r].Value + "=" + gb[4, r].Value);
            return string.Join(";", rows);
        }

        [Fact]
        public void BindListButtons()
        {
            With("E4_T", (ui, f) =>
            {
                Action<frmBindEdit> edit = d => { d.txtBindName.Text = "vID"; d.cboValueType.SelectedIndex = 0; d.txtValue.Text = "2"; };
                var gb = UseBinds(ui, f, () => edit);
                Ui.Click(f, "btnAdd");
                Db.Editor(f).Text = "SELECT * FROM E4_T WHERE ID = :vID OR NAME = :vNAME";
                // btnAutoAdd lists the binds named in the editor's text that are not yet listed:
                // vNAME is added with no value.
                Ui.Click(f, "btnAutoAdd");
                Assert.Equal("vID=2;vNAME=(null)", Binds(gb));
                bool nameFixed = false;
                edit = d => { nameFixed = d.txtBindName.ReadOnly; d.txtValue.Text = "1"; };
                gb.CurrentCell = gb[0, 0];
                Ui.Click(f, "btnBindEdit");
                Assert.True(nameFixed);
                // The edited bind's name is read-only, and after the edit vID stands last in the
                // list with its new value.
                Assert.Equal("vNAME=(null);vID=1", Binds(gb));
                // A value that is refused, then キャンセル: the bind keeps its value.
                edit = d => { d.txtValue.Text = "x"; Ui.Click(d, "btnAdd"); Ui.Click(d, "btnCancel"); };
                gb.CurrentCell = gb[0, 1];
                Ui.Click(f, "btnBindEdit");
                Assert.Contains(ui.Messages, m => m.StartsWith("バインドエラー|"));
                var bind = Ui.Get<ConvoyLib.BindCtrl>(f, "myBind");
                // Read from the bind object itself, vID still holds 1 after the cancelled edit.
                Assert.Equal("1", bind.GetStringByName("vID", 0));
                gb.CurrentCell = gb[0, 0];
                // Row 0 is vNAME at this point.
                Ui.Click(f, "btnDelete");
                Assert.Equal("vID=1", Binds(gb));
                Ui.Click(f, "btnClear");
                Assert.Equal("", Binds(gb));
            });
        }

        [Fact]
        public void StatementsRunWithBinds()
        {
            With("E4_T", (ui, f) =>
            {
                Action<frmBindEdit> edit = d => { d.txtBindName.Text = "vID"; d.cboValueType.SelectedIndex = 0; d.txtValue.Text = "2"; };
                var gb = UseBinds(ui, f, () => edit);
                Ui.Click(f, "btnAdd");
                string width = null;
                edit = d => { d.txtBindName.Text = "vOUT"; d.cboValueType.SelectedIndex = 1; d.rbTO_USER.Checked = true; width = d.txtWidth.Text; };
                Ui.Click(f, "btnAdd");
                // A bind of type 1 offers a width of 10 unless one is typed.
                Assert.Equal("10", width);
                Run(f, "SELECT NAME FROM E4_T WHERE ID = :vID");
                Assert.Equal(1, Grid(f).RowCount);
                Assert.Equal("b", Grid(f)[0, 0].Value);
                Run(f, "UPDATE E4_T SET NAME = 'z' WHERE ID = :vID RETURNING NAME INTO :vOUT");
                Assert.Equal(2, Ui.Get<TabControl>(f, "tabInform").SelectedIndex);
                // RETURNING INTO fills vOUT, and the window shows the bind tab, index 2.
                Assert.Equal("vID=2;vOUT=z", Binds(gb));
            });
        }

        [Fact]
        public void ArrayBindsAreEditedAndRun()
        {
            With("E4_T", (ui, f) =>
            {
                Action<frmBindEdit> edit = d => { d.txtBindName.Text = "vA"; d.cboValueType.SelectedIndex = 0; d.chkArray.Checked = true; d.txtValue.Text = "2"; };
                var gb = UseBinds(ui, f, () => edit, () => a =>
                {
                    var ga = Ui.Get<DataGridView>(a, "grdBindArray");
                    for (int r = 0; r < 2; r++)
                        for (int c = 0; c < 2; c++)
                        {
                            ga.CurrentCell = ga[c, r];
                            ga.BeginEdit(true);
                            // Two rows of the first two columns are filled: 10 and n0, then 11 and
                            // n1.
                            ga.EditingControl.Text = c == 0 ? (10 + r).ToString() : "n" + r;
                            ga.EndEdit();
                        }
                });
                Ui.Click(f, "btnAdd");
                edit = d => { d.txtBindName.Text = "vB"; d.cboValueType.SelectedIndex = 1; d.chkArray.Checked = true; d.txtWidth.Text = "10"; };
                Ui.Click(f, "btnAdd");
                // Column 2 of vB's row counts its records: 2.
                Assert.Equal("配列(2Records)", gb[2, 1].Value);
                Ui.Click(f, "btnEdit");
                Run(f, "INSERT INTO E4_T (ID, NAME) VALUES (:vA, :vB)");
                // The insert runs once per array record, so 2 rows are processed.
                Assert.Equal("2 件のデータを処理しました", Ui.Status(f));
                Commit(f);
                // ID > 2 leaves out the table's own two rows, showing just the two inserted.
                Assert.Equal("10|n0;11|n1", Db.Rows("SELECT ID, NAME FROM E4_T WHERE ID > 2 ORDER BY ID"));
            });
        }

        // E5 ---------------------------------------------------------------------------------

        // EXPLAIN PLAN FOR: the stand-in refuses it, and logs the statement the program made.
        [Fact]
        public void ExplainPlanPutsTheBindValuesIn()
        {
            With("E5_T", (ui, f) =>
            {
                Action<frmBindEdit> edit = d => { d.txtBindName.Text = "vID"; d.cboValueType.SelectedIndex = 0; d.txtValue.Text = "2"; };
                UseBinds(ui, f, () => edit);
                Ui.Click(f, "btnAdd");
                edit = d => { d.txtBindName.Text = "vN"; d.cboValueType.SelectedIndex = 1; d.txtValue.Text = "O'B"; };
                Ui.Click(f, "btnAdd");
                Db.Editor(f).Text = "SELECT * FROM E5_T WHERE ID = :vID AND NAME = :vN";
                // The click sends the plan statement, and the server log written meanwhile is
                // returned.
                var sent = Db.Refused(() => Ui.Click(f, "btnExplainStd"));
                // Binds are replaced by their values, each after a space: the number as it is, the
                // string quoted with its quote doubled.
                Assert.Contains("STATEMENT:  EXPLAIN PLAN FOR SELECT * FROM E5_T WHERE ID =  2 AND NAME =  'O''B'\n", sent);
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                // A colon inside a quoted literal is no bind.
                Db.Editor(f).Text = "SELECT TO_CHAR(NOW(), 'HH24:MI') FROM E5_T";
                sent = Db.Refused(() => Ui.Click(f, "btnExplainStd"));
                // With no bind to replace, the statement goes out unchanged after EXPLAIN PLAN
                // FOR.
                Assert.Contains("STATEMENT:  EXPLAIN PLAN FOR SELECT TO_CHAR(NOW(), 'HH24:MI') FROM E5_T\n", sent);
            });
        }
    }
}

/*
 * Runs the database window's object tree and its table, column and index menus against a
 * PostgreSQL database, on tables each test creates with SQL and drops in a finally block. Each
 * test registers dialog handlers with Ui.On (and queued answers with Ui.Answer) before Run opens
 * the window, then clicks menu items and checks tree node texts, the status bar, recorded message
 * boxes or console text. Oracle-only statements that the server rejects are checked through the
 * statement text the console shows beside SQLSTATE 42601 (syntax error), so those tests pass on
 * the text the program sends.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BinTA;
using Xunit;

namespace OraCool.Tests
{
    /// <summary>E1 object tree, E6 table menu, E7 index menu, on tables the tests make themselves.</summary>
    public class TableTests
    {
        // A table with a primary key, a comment and three rows (dropped with CASCADE afterwards).
        static void MakeTable(string t)
        {
            // IF EXISTS lets the DROP succeed on a clean database, and CASCADE also removes
            // anything depending on a table left by an earlier run, so the CREATE that follows
            // does not collide with it.
            Db.Exec("DROP TABLE IF EXISTS " + t + " CASCADE",
                "CREATE TABLE " + t + " (id numeric(6) PRIMARY KEY, name varchar(20), qty numeric(8,2))",
                "COMMENT ON TABLE " + t + " IS 'test'",
                "INSERT INTO " + t + " VALUES (1, 'a', 1.5), (2, 'b', 2), (3, 'bb', 3)");
        }

        /// <summary>
        /// Checks one table node's columns and folders in detail, then the other top-level folders
        /// by index: 2 views, 3 materialized views, 4 functions and procedures, 5 sequences, 6
        /// synonyms, 7 dictionary tables, 9 roles, 10 and 11 privileges.
        /// </summary>
        [Fact]
        public void E1_TreeShowsTablesAndOtherObjects()
        {
            MakeTable("e1_parent");
            Db.Exec("COMMENT ON COLUMN e1_parent.name IS 'namae'",
                "CREATE TABLE e1_child (cid integer, pid numeric(6) REFERENCES e1_parent, qty numeric(8,2) DEFAULT 1)",
                "CREATE INDEX e1_child_ix ON e1_child (pid, qty DESC)",
                "CREATE FUNCTION e1_trg() RETURNS trigger LANGUAGE plpgsql AS $$BEGIN RETURN NEW; END$$",
                "CREATE TRIGGER e1_child_t BEFORE INSERT ON e1_child FOR EACH ROW EXECUTE FUNCTION e1_trg()",
                "CREATE VIEW e1_v AS SELECT id FROM e1_parent", "CREATE MATERIALIZED VIEW e1_mv AS SELECT id FROM e1_parent",
                "CREATE SEQUENCE e1_seq", "GRANT SELECT ON e1_parent TO resource");
            try
            {
                using (var ui = new Ui())
                Run(ui, f =>
                {
                    // e1_child gets no primary key, so its constraint folder holds only the
                    // foreign key; that is why each folder expected below shows a count of 1.
                    var child = Db.Node(f, 0, "E1_CHILD");
                    // The assertions below read grandchild nodes such as child.Nodes[2].Nodes[0],
                    // so every child is expanded first.
                    foreach (TreeNode n in child.Nodes) n.Expand();
                    Assert.Equal(new[] { "CID", "PID", "QTY", "制約(1)", "索引(1)", "トリガー(1)" }, Texts(child));
                    // The PostgreSQL numeric(8,2) column is expected in Oracle spelling,
                    // NUMBER(8,2), with its default after it.
                    Assert.Equal("NUMBER(8,2) DEFAULT 1", child.Nodes[2].Nodes[0].Text);
                    // The REFERENCES clause named no column, so the key resolves to the parent's
                    // primary key ID, and the constraint carries the server-generated name
                    // E1_CHILD_PID_FKEY.
                    Assert.Equal("E1_CHILD_PID_FKEY FOREIGN KEY ( PID ) REFERENCES E1_PARENT( ID ) ON DELETE CASCADE", child.Nodes[3].Nodes[0].Text);
                    // Index columns are joined with a bare comma and keep their DESC ordering.
                    Assert.Equal("E1_CHILD_IX NORMAL INDEX ( PID,QTY DESC )", child.Nodes[4].Nodes[0].Text);
                    Assert.Equal("E1_CHILD_T", child.Nodes[5].Nodes[0].Text);
                    var name = Db.Node(f, 0, "E1_PARENT", "NAME");
                    // A column node lists its comment before its type, and varchar(20) is expected
                    // as VARCHAR2(20).
                    Assert.Equal(new[] { "namae", "VARCHAR2(20)" }, Texts(name));
                    // The table's first child is its own comment, the 'test' set in MakeTable.
                    Assert.Equal("test", name.Parent.Nodes[0].Text);
                    Assert.Contains(Db.Node(f, 2).Nodes.Cast<TreeNode>(), n => n.Text == "E1_V");
                    Assert.Contains(Db.Node(f, 3).Nodes.Cast<TreeNode>(), n => n.Text == "E1_MV");
                    Assert.Contains(Db.Node(f, 4, "ファンクション").Nodes.Cast<TreeNode>(), n => n.Text == "E1_TRG");
                    Assert.Equal("NO PROCEDURE", Db.Node(f, 4, "プロシージャ").Nodes[0].Text);
                    Assert.Contains(Db.Node(f, 5).Nodes.Cast<TreeNode>(), n => n.Text == "E1_SEQ");
                    Assert.Empty(Db.Node(f, 6, "プライベートシノニム").Nodes);
                    Assert.Contains(Db.Node(f, 7, "T(").Nodes.Cast<TreeNode>(), n => n.Text == "USER_TABLES");
                    var role = Db.Node(f, 9, "RESOURCE", "テーブル");
                    // The grant to resource must show up under that role's table privileges, with
                    // the owner SCOTT as the prefix of the object name.
                    Assert.Contains(Texts(role), t => t.StartsWith("SCOTT.E1_PARENT "));
                    Assert.StartsWith("システム権限(", Db.Node(f, 10).Text);
                    Assert.StartsWith("オブジェクト権限(", Db.Node(f, 11).Text);
                });
            }
            finally
            {
                // Dropping both tables with CASCADE also removes the view, the materialized view
                // and the trigger, which depend on them; the trigger function is dropped only
                // after that, since a function still used by a trigger cannot be dropped without
                // CASCADE.
                Drop("DROP TABLE e1_parent, e1_child CASCADE", "DROP FUNCTION e1_trg()", "DROP SEQUENCE e1_seq");
            }
        }

        [Fact]
        public void E6_GetDataWithCondition()
        {
            MakeTable("e6_get");
            try
            {
                // The condition dialog's handler writes the pattern b% into cell [5, 1] and
                // confirms. MakeTable's names are a, b and bb, so only b and bb should come back.
                using (var ui = new Ui().On<frmCondition>(c => { Ui.Get<DataGridView>(c, "grdCondition")[5, 1].Value = "b%"; Ui.Click(c, "btnOK"); }))
                Run(ui, f =>
                {
                    var grid = Ui.Get<DataGridView>(f, "grdRecord");
                    Db.Pick(f, Db.Node(f, 0, "E6_GET"));
                    Ui.Click(f, "mnuTreeTblCondData");
                    // Column reads the result grid by header text, so the check does not depend on
                    // the NAME column's position.
                    Assert.Equal(new[] { "b", "bb" }, Column(grid, "NAME"));
                });
            }
            finally { Drop("DROP TABLE e6_get"); }
        }

        [Fact]
        public void E6_DdlAndCommentDdl()
        {
            MakeTable("e6_ddl");
            try
            {
                using (var ui = new Ui())
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E6_DDL"));
                    var sent = Db.Refused(() => Ui.Click(f, "mnuTreeTblGetDDL"));
                    // The GET_DDL query is expected with the table name passed as bind parameter
                    // $1 rather than inlined.
                    Assert.Contains("STATEMENT:  SELECT DBMS_METADATA.GET_DDL('TABLE', $1) LDT FROM DUAL\n", sent);
                    Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                    Ui.Click(f, "mnuTreeTblGetCOMMENTS");
                    // The comment DDL starts with the table's 'test' comment; ID has no comment,
                    // so its line carries an empty string literal.
                    Assert.StartsWith("COMMENT ON TABLE E6_DDL IS 'test';\nCOMMENT ON COLUMN E6_DDL.ID IS '';", Db.Editor(f).Text);
                });
            }
            finally { Drop("DROP TABLE e6_ddl"); }
        }

        [Fact]
        public void E6_EditCommentAndRename()
        {
            MakeTable("e6_ren");
            try
            {
                // The same answer, containing an apostrophe, serves both prompts in this test: the
                // table comment and the new name.
                using (var ui = new Ui().On<frmGetData>(g => { g.sRes = "it's"; g.DialogResult = DialogResult.OK; }))
                Run(ui, f =>
                {
                    var table = Db.Pick(f, Db.Node(f, 0, "E6_REN"));
                    Ui.Click(f, "mnuTreeTblComment");
                    // The apostrophe has to survive into the tree, so the comment node shows it
                    // exactly as entered.
                    Assert.Equal("it's", table.Nodes[0].Text);
                    Db.Pick(f, table);
                    Ui.Click(f, "mnuTreeTblChgName");
                    // The expected RENAME text carries the answer as typed, unquoted, followed by
                    // the server's syntax error.
                    Assert.Contains("RENAME E6_REN TO it's\r\n42601: syntax error at or near \"RENAME\"", Db.Console(f));
                });
            }
            finally { Drop("DROP TABLE e6_ren"); }
        }

        [Fact]
        public void E6_ColumnAddChangeDelete()
        {
            MakeTable("e6_col");
            try
            {
                // Counts frmColInfo showings: the first is the add dialog, and any later one is
                // the edit dialog opened for NAME.
                int shown = 0;
                // Work inside the handler is posted with BeginInvoke, so it runs as a separate
                // message after the timer tick that found the dialog has returned. Ui.Look puts
                // every form it has handled into its seen set, so the same dialog shown again
                // after the failed ALTER never reaches this handler again; OnNextShow answers that
                // second showing with Cancel.
                using (var ui = new Ui().Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK).On<frmColInfo>(c => c.BeginInvoke(new Action(() =>
                {
                    if (shown++ == 0)
                    {   // a new column: first without a name, then the program shows the dialog again after the stand-in's error
                        Ui.Click(c, "btnOK");
                        Ui.Get<TextBox>(c, "txtColName").Text = "extra";
                        Ui.Get<ComboBox>(c, "cboColType").Text = "DATE";
                        Ui.OnNextShow(c, () => c.DialogResult = DialogResult.Cancel);
                    }
                    else Ui.Get<TextBox>(c, "txtWidth").Text = "30";
                    Ui.Click(c, "btnOK");
                }))))
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E6_COL"));
                    Ui.Click(f, "mnuTreeTblColAdd");
                    // Messages entries have the form caption|text; this one is the required-name
                    // warning raised by the first OK with an empty name.
                    Assert.Contains("カラム情報|カラム名は必須です", ui.Messages);
                    Assert.Contains("ALTER TABLE E6_COL ADD (extra DATE)\r\n42601: syntax error", Db.Console(f));
                    // Picking the NAME column's node targets the edit command; the width set in
                    // the dialog, 30, appears as VARCHAR2 (30) in the MODIFY.
                    Db.Pick(f, Db.Node(f, 0, "E6_COL", "NAME"));
                    Ui.Click(f, "mnuTreeColEditCol");
                    Assert.Contains("ALTER TABLE E6_COL MODIFY (NAME VARCHAR2 (30))\r\n42601: syntax error", Db.Console(f));
                    Db.Pick(f, Db.Node(f, 0, "E6_COL", "QTY"));
                    Ui.Click(f, "mnuTreeColDelCol");
                    // The delete confirmation gets OK, so the DROP is actually sent.
                    Assert.Contains("OraCoolEditor|[E6_COL]のQTYを削除します", ui.Messages);
                    Assert.Contains("ALTER TABLE E6_COL DROP (QTY)\r\n42601: syntax error", Db.Console(f));
                    Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                });
            }
            finally { Drop("DROP TABLE e6_col"); }
        }

        [Fact]
        public void E6_ColumnCommentAndRenameRefreshTheirTable()
        {
            MakeTable("e6_cre");
            try
            {
                // The answers are used in the order the prompts appear: "label" for the column
                // comment, then "title" for the new column name.
                var answers = new[] { "label", "title" };
                int shown = 0;
                using (var ui = new Ui().On<frmGetData>(g => { g.sRes = answers[shown++]; g.DialogResult = DialogResult.OK; }))
                Run(ui, f =>
                {
                    var column = Db.Pick(f, Db.Node(f, 0, "E6_CRE", "NAME"));
                    Ui.Click(f, "mnuTreeColEditCom");
                    Assert.Equal("label", column.Nodes[0].Text);
                    var table = Db.Pick(f, column).Parent;
                    Ui.Click(f, "mnuTreeColChgName");
                    // the column's own table node is read again (not the tree's root)
                    Assert.Equal(new[] { "test", "ID", "TITLE", "QTY" }, Texts(table).Take(4));
                    Assert.Equal("完了しました", Ui.Status(f));
                });
            }
            finally { Drop("DROP TABLE e6_cre"); }
        }

        [Fact]
        public void E6_DeleteTruncateDrop()
        {
            MakeTable("e6_del");
            try
            {
                // The condition dialog chooses which rows the delete command removes.
                using (var ui = new Ui().Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK)
                    .On<frmCondition>(c => { Ui.Get<DataGridView>(c, "grdCondition")[5, 1].Value = "b%"; Ui.Click(c, "btnOK"); }))
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E6_DEL"));
                    Ui.Click(f, "mnuTreeTblDelDel");
                    // The b% pattern matches b and bb, so the status reports 2 deleted rows and
                    // row a is left for TRUNCATE.
                    Assert.Equal("2件のデータを削除しました", Ui.Status(f));
                    Ui.Click(f, "mnuTreeTblDelTrun");
                    Assert.Contains("TRUNCATE TABLE E6_DEL\r\n", Db.Console(f));
                    Ui.Click(f, "mnuTreeTblDelDrop");
                    Assert.Contains("OraCoolEditor|TABLE [ E6_DEL ]を削除します", ui.Messages);
                    // After DROP the table must no longer be listed under the first top-level
                    // folder.
                    Assert.DoesNotContain("E6_DEL", Texts(Tree(f).Nodes[0]));
                    Assert.Equal("完了しました", Ui.Status(f));
                });
            }
            finally { Drop("DROP TABLE IF EXISTS e6_del"); }
        }

        [Fact]
        public void E6_MateLogAndConstraint()
        {
            MakeTable("e6_con");
            try
            {
                // Stays null unless the constraint handler runs, so the assertion on it also
                // proves the dialog was shown.
                string inDialog = null;
                using (var ui = new Ui().On<frmMateLog>(m => Ui.Click(m, "btnOK"))
                    .On<frmConstraint>(c => c.BeginInvoke(new Action(() =>
                    {
                        Ui.Get<RadioButton>(c, "optUnique").Checked = true;
                        Ui.Get<ListBox>(c, "lstColList").SelectedItem = "NAME";
                        Ui.Click(c, "btnRight");
                        Ui.Click(c, "btnOK");
                        // The dialog's own status text is read while it is still open, after OK
                        // with no constraint name.
                        inDialog = Ui.Status(c);
                        Ui.Get<TextBox>(c, "txtConstName").Text = "e6_uq";
                        // Registered before the second OK: the rejected ALTER makes the dialog
                        // show again, and that showing is cancelled.
                        Ui.OnNextShow(c, () => Ui.Click(c, "btnCancel"));
                        Ui.Click(c, "btnOK");
                    }))))
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E6_CON"));
                    Ui.Click(f, "mnuTreeTblMateLog");
                    Assert.Contains("CREATE MATERIALIZED VIEW LOG ON E6_CON \r\n42601: syntax error", Db.Console(f));
                    Db.Pick(f, Db.Node(f, 0, "E6_CON", "制約"));
                    Ui.Click(f, "mnuTreeIndAdd");
                    Assert.Equal("制約名がありません", inDialog);
                    // The unique constraint is expected in Oracle's parenthesised ADD (CONSTRAINT
                    // ...) form, with the name as typed in lower case.
                    Assert.Contains("ALTER TABLE E6_CON ADD (CONSTRAINT e6_uq UNIQUE (NAME ) )\r\n42601: syntax error", Db.Console(f));
                    Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                });
            }
            finally { Drop("DROP TABLE e6_con"); }
        }

        [Fact]
        public void E6_NewTable()
        {
            try
            {
                // The table-creation dialog keeps txtTableName in a field the test can reach
                // directly. The first OK with an empty name must raise the required-name message;
                // the second creates e6_made with one CHAR(4) column.
                using (var ui = new Ui().On<frmTablleMake>(t => t.BeginInvoke(new Action(() =>
                    {
                        t.txtTableName.Text = "";
                        Ui.Click(t, "btnOK");
                        t.txtTableName.Text = "e6_made";
                        Ui.Get<DataGridView>(t, "grdColList").Rows.Add("code", "CHAR", "4");
                        Ui.Click(t, "btnOK");
                    }))))
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0));
                    Ui.Click(f, "mnuRootTblAdd");
                    Assert.Contains("テーブル作成|テーブル名は必須です", ui.Messages);
                    Assert.Contains("E6_MADE", Texts(Tree(f).Nodes[0]));
                    // The new table has no comment, so unlike MakeTable's tables its first child
                    // is the column CODE.
                    Assert.Equal("CODE", Db.Node(f, 0, "E6_MADE").Nodes[0].Text);
                });
            }
            finally { Drop("DROP TABLE IF EXISTS e6_made"); }
        }

        [Fact]
        public void E6_TableListMakesViewSql()
        {
            MakeTable("e6_lst");
            try
            {
                // Starts true, so the assertion that it is false passes only if the handler ran
                // and found the timing group hidden.
                bool mviewOptions = true;
                using (var ui = new Ui().On<frmTableList>(t =>
                {
                    mviewOptions = Ui.Get<GroupBox>(t, "fraTiming").Visible;
                    Ui.Get<TextBox>(t, "txtObjName").Text = "e6_v";
                    Ui.Get<ComboBox>(t, "cboTable").SelectedItem = "E6_LST";
                    // The field list follows the column order ID, NAME, QTY, so unchecking index 2
                    // drops QTY; the expected SELECT lists only ID and NAME.
                    Ui.Get<CheckedListBox>(t, "ckListFiled").SetItemChecked(2, false);
                    Ui.Click(t, "btnOK");
                }))
                Run(ui, f =>
                {
                    // Top-level node 2 is the views folder, so the root add command opens the
                    // table list for a view rather than a materialized view.
                    Db.Pick(f, Db.Node(f, 2));
                    Ui.Click(f, "mnuRootTblAdd");
                    Assert.False(mviewOptions);
                    // The view name stays in the lower case it was typed in, while the table and
                    // column names are upper case.
                    Assert.Equal("CREATE OR REPLACE VIEW e6_v\nAS\n(\nSELECT\n ID, NAME\nFROM\nE6_LST\n--WHERE\n\n)\n", Db.Editor(f).Text);
                });
            }
            finally { Drop("DROP TABLE e6_lst"); }
        }

        [Fact]
        public void E7_IndexAddChangeDelete()
        {
            MakeTable("e7_ind");
            try
            {
                // The first frmIndex showing is the add dialog and the second is the modify
                // dialog; each moves one column to the index list.
                int shown = 0;
                using (var ui = new Ui().Answer(DialogResult.OK, DialogResult.OK, DialogResult.OK).On<frmIndex>(x => x.BeginInvoke(new Action(() =>
                {
                    if (shown++ == 0)
                    {
                        // OK with no name first raises the required-name message, then the name
                        // and column are filled in and OK is clicked again below.
                        Ui.Click(x, "btnOK");
                        Ui.Get<TextBox>(x, "txtIndexName").Text = "e7_ix";
                        Ui.Get<ListBox>(x, "lstColList").SelectedItem = "NAME";
                    }
                    else Ui.Get<ListBox>(x, "lstColList").SelectedItem = "QTY";
                    Ui.Click(x, "btnRight");
                    Ui.Click(x, "btnOK");
                }))))
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E7_IND", "索引"));
                    Ui.Click(f, "mnuTreeIndAdd");
                    Assert.Contains("インデックス|インデックス名は必須です", ui.Messages);
                    // The index folder is looked up again after the add, and its first node must
                    // show the new index on NAME.
                    Assert.Equal("E7_IX NORMAL INDEX ( NAME )", Db.Pick(f, Db.Node(f, 0, "E7_IND", "索引").Nodes[0]).Text);
                    Ui.Click(f, "mnuTreeIndMod");
                    var folder = Db.Node(f, 0, "E7_IND", "索引");
                    // The modify dialog appended QTY, so the index is expected on NAME,QTY.
                    Assert.Equal("E7_IX NORMAL INDEX ( NAME,QTY )", Db.Pick(f, folder.Nodes[0]).Text);
                    Ui.Click(f, "mnuTreeIndDelNOM");
                    // The folder node fetched before the delete is checked afterwards, so its
                    // count must update in place, from 1 to 0.
                    Assert.Equal("索引(0)", folder.Text);
                    // The only constraint left is the primary key, which carries the server's
                    // default name E7_IND_PKEY.
                    folder = Db.Node(f, 0, "E7_IND", "制約");
                    Db.Pick(f, folder.Nodes[0]);
                    Ui.Click(f, "mnuTreeIndDelCAS");
                    Assert.Contains("ALTER TABLE E7_IND DROP CONSTRAINT E7_IND_PKEY CASCADE\r\n", Db.Console(f));
                    Assert.Equal("制約(0)", folder.Text);
                });
            }
            finally { Drop("DROP TABLE e7_ind"); }
        }

        [Fact]
        public void E7_IndexDdlDisableRebuildReportTheStandInsError()
        {
            MakeTable("e7_dis");
            // Gives the index folder a user index for the DDL, invisible and rebuild commands to
            // act on.
            Db.Exec("CREATE INDEX e7_dis_ix ON e7_dis (name)");
            try
            {
                using (var ui = new Ui())
                Run(ui, f =>
                {
                    Db.Pick(f, Db.Node(f, 0, "E7_DIS", "索引").Nodes[0]);
                    var sent = Db.Refused(() => Ui.Click(f, "mnuTreeIndGetDDL"));
                    Assert.Contains("STATEMENT:  SELECT DBMS_METADATA.GET_DDL('INDEX', $1) LDT FROM DUAL\n", sent);
                    Ui.Click(f, "mIndConEnb");
                    Assert.Contains("ALTER INDEX E7_DIS_IX INVISIBLE\r\n42601: syntax error", Db.Console(f));
                    // The index node is picked again before the next menu command.
                    Db.Pick(f, Db.Node(f, 0, "E7_DIS", "索引").Nodes[0]);
                    Ui.Click(f, "mIndReb");
                    Assert.Contains("ALTER INDEX E7_DIS_IX REBUILD\r\n42601: syntax error", Db.Console(f));
                    Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                });
            }
            finally { Drop("DROP TABLE e7_dis"); }
        }

        /// <summary>
        /// Runs the statements one by one in the given order, which matters when a later drop
        /// depends on an earlier one, as in E1.
        /// </summary>
        static void Drop(params string[] sqls) { foreach (var s in sqls) Db.Exec(s); }

        // A connected window for the job (its session is rolled back and closed afterwards).
        static void Run(Ui ui, Action<frmDBCtrl> job)
        {
            // The using block disposes the window even when an assertion inside job throws.
            using (var f = Db.Open(ui))
            {
                job(f);
            }
        }

        static TreeView Tree(frmDBCtrl f) { return Ui.Get<TreeView>(f, "treeTable"); }
        static string[] Column(DataGridView g, string name)
        {
            // First throws InvalidOperationException if no column has this header text.
            int i = g.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == name).Index;
            // The grid's empty new-row line is skipped. Convert.ToString turns a null cell into an
            // empty string.
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[i].Value)).ToArray();
        }

        /// <summary>
        /// Returns only the direct children's texts; deeper nodes are not included.
        /// </summary>
        static string[] Texts(TreeNode n) { return n.Nodes.Cast<TreeNode>().Select(c => c.Text).ToArray(); }
    }
}

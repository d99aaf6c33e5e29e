/*
 * xUnit facts drive the connected frmDBCtrl window through its tree context menus, buttons and
 * dialogs, then check the editor text, console output, status text, tree nodes and server rows.
 * Every fact goes through Run, which executes the setup SQL, hands a fresh Ui and window to the
 * job lambda, and runs the split drop SQL in a finally block. Dialog answers are registered with
 * ui.On or CancelNextShow before the menu or button that opens the dialog, because the handler
 * must already be in place when that call opens it. Tree roots are picked by the index constants,
 * and child nodes by their displayed names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BinTA;
using Xunit;

namespace OraCool.Tests
{
    /// <summary>
    /// The connected window's object jobs (E8-E14): triggers, views, programs, sequences, synonyms,
    /// privileges, dictionary search and the debugger, driven from the tree's menus as a user does.
    /// </summary>
    public class ObjectTests
    {
        // The tree's roots in the order frmDBCtrl.Designer adds them.
        const int Tables = 0, Views = 2, MViews = 3, PlSql = 4, Sequences = 5, Synonyms = 6, Roles = 9;

        /// <summary>Makes the objects, opens a connected window for the job, and drops them again.</summary>
        static void Run(string drop, string[] setup, Action<Ui, frmDBCtrl> job)
        {
            // Setup runs before the try, so if Db.Exec throws here, neither the window nor the
            // drop SQL runs.
            Db.Exec(setup);
            try
            {
                // The usings dispose the window before the Ui, and both before the finally block
                // drops the objects, so the window closes while its objects still exist.
                using (var ui = new Ui())
                using (var f = Db.Open(ui))
                {
                    job(ui, f);
                }
            }
            finally { Db.Exec(drop.Split(';')); }
        }

        /// <summary>The program shows a dialog again after a failed statement: that showing is cancelled.</summary>
        static void CancelNextShow(Form d)
        {
            // Setting DialogResult to Cancel on that next showing closes the repeat at once, so a
            // failed statement does not leave a modal dialog waiting for input.
            Ui.OnNextShow(d, () => d.DialogResult = DialogResult.Cancel);
        }

        /// <summary>
        /// Fills every TextBox on the dialog and sRes with the same value, then closes with OK. The
        /// cancel for a repeat showing is registered first, so a failure with this answer ends
        /// after one retry instead of looping.
        /// </summary>
        static void Answer(frmGetData d, string value)
        {
            CancelNextShow(d);
            foreach (var t in d.Controls.OfType<TextBox>()) t.Text = value;
            d.sRes = value;
            d.DialogResult = DialogResult.OK;
        }

        // ---- E8 triggers -------------------------------------------------------------------

        static readonly string[] Trigger =
        {
            "CREATE TABLE e8_t (id int)",
            "CREATE FUNCTION e8_f() RETURNS trigger LANGUAGE plpgsql AS $$BEGIN RETURN NEW; END$$",
            "CREATE TRIGGER e8_trg BEFORE INSERT ON e8_t FOR EACH ROW EXECUTE FUNCTION e8_f()",
        };
        /// <summary>
        /// Run splits this on ';' into two statements. Dropping the table also removes its trigger,
        /// so the trigger needs no drop of its own.
        /// </summary>
        const string DropTrigger = "DROP TABLE e8_t;DROP FUNCTION e8_f";

        [Fact]
        public void E8_NewTriggerIsWrittenToTheEditor()
        {
            Run(DropTrigger, Trigger, (ui, f) =>
            {
                // frmTriggerSetting is accepted with its defaults. The expected text shows the
                // name built from the upper-case table name plus _NEW_TRG, with \n line breaks.
                ui.On<frmTriggerSetting>(d => Ui.Click(d, "btnOK"));
                Db.Menu(f, Db.Node(f, Tables, "E8_T", "トリガー"), "mnuTreeTrgAddNew");
                Assert.StartsWith("CREATE OR REPLACE TRIGGER E8_T_NEW_TRG\nBEFORE INSERT ON E8_T\nFOR EACH ROW\nBEGIN", Db.Editor(f).Text);
            });
        }

        [Fact]
        public void E8_EditTriggerLoadsItsSource()
        {
            Run(DropTrigger, Trigger, (ui, f) =>
            {
                // Editing loads the server's own source text, which keeps the lower-case names and
                // the scott owner prefix, unlike the upper-case text the window builds itself.
                Db.Menu(f, Db.Node(f, Tables, "E8_T", "トリガー", "E8_TRG"), "mnuTreeTrgEdit");
                Assert.StartsWith("CREATE OR REPLACE TRIGGER e8_trg BEFORE INSERT ON scott.e8_t", Db.Editor(f).Text);
            });
        }

        // ALTER TRIGGER .. ENABLE / DISABLE and DROP TRIGGER without ON: the stand-in refuses them.
        [Fact]
        public void E8_DisableAndDeleteTriggerReportTheStandInsError()
        {
            Run(DropTrigger, Trigger, (ui, f) =>
            {
                // Both menus act on the same trigger node, looked up fresh each time, and each
                // echoes its statement followed by error code 42601 on the next console line.
                Db.Menu(f, Db.Node(f, Tables, "E8_T", "トリガー", "E8_TRG"), "mnuTreeTrgChangeSTS");
                Assert.Contains("ALTER TRIGGER E8_TRG DISABLE\r\n42601", Db.Console(f));
                Db.Menu(f, Db.Node(f, Tables, "E8_T", "トリガー", "E8_TRG"), "mnuTreeTrgDel");
                Assert.Contains("DROP TRIGGER E8_TRG\r\n42601", Db.Console(f));
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
                // The node is looked up again after both failures: it still exists, with image
                // index 3.
                Assert.Equal(3, Db.Node(f, Tables, "E8_T", "トリガー", "E8_TRG").ImageIndex);
            });
        }

        // ALTER TABLE .. DISABLE ALL TRIGGERS (Oracle's form) fails on the stand-in: the error must show.
        [Fact]
        public void E8_AllTriggersDisableReportsAFailure()
        {
            Run(DropTrigger, Trigger, (ui, f) =>
            {
                // This menu sits on the trigger folder rather than on a trigger, and builds a
                // single statement for the whole table.
                Db.Menu(f, Db.Node(f, Tables, "E8_T", "トリガー"), "mnuTreeTrgAllDis");
                Assert.Contains("ALTER TABLE E8_T DISABLE ALL TRIGGERS\r\n42601", Db.Console(f));
            });
        }

        // ---- E9 views and materialized views ---------------------------------------------------

        [Fact]
        public void E9_CompileAllViews()
        {
            Run("DROP VIEW e9_v", new[] { "CREATE VIEW e9_v AS SELECT 1 AS x" }, (ui, f) =>
            {
                // The compile runs from the Views root for all views. The statement is echoed with
                // a line break, and the status is the same console-error text as the failed
                // trigger statements.
                Db.Menu(f, Db.Node(f, Views), "mViewAllCompile");
                Assert.Contains("ALTER VIEW E9_V COMPILE\r\n", Db.Console(f));
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
            });
        }

        // DBMS_MVIEW.REFRESH and ALTER MATERIALIZED VIEW .. COMPILE: the stand-in refuses both.
        [Fact]
        public void E9_RefreshAndCompileAllMaterializedViews()
        {
            Run("DROP MATERIALIZED VIEW e9_mv", new[] { "CREATE MATERIALIZED VIEW e9_mv AS SELECT 1 AS x" }, (ui, f) =>
            {
                Db.Menu(f, Db.Node(f, MViews), "mnuTreeMviewAllRef");
                // The pattern allows anything around E9_MV inside the quotes, such as an owner
                // prefix. It accepts any word-character code before the colon rather than only
                // 42601.
                Assert.Matches(@"BEGIN DBMS_MVIEW\.REFRESH\('[^']*E9_MV[^']*'\); END;\r\n\w+:", Db.Console(f));
                Db.Menu(f, Db.Node(f, MViews), "mViewAllCompile");
                Assert.Contains("ALTER MATERIALIZED VIEW E9_MV COMPILE\r\n", Db.Console(f));
            });
        }

        // ---- E10 PL/SQL programs ---------------------------------------------------------------

        static readonly string[] Proc = { "CREATE PROCEDURE e10_p(a int) LANGUAGE sql AS $$ SELECT 1 $$" };
        /// <summary>
        /// IF EXISTS lets the drop succeed after E10_DeleteDropsTheProcedure, where the window has
        /// already removed e10_p.
        /// </summary>
        const string DropProc = "DROP PROCEDURE IF EXISTS e10_p";

        [Fact]
        public void E10_NewProcedureIsWrittenToTheEditor()
        {
            Run(DropProc, Proc, (ui, f) =>
            {
                // The name answered in frmGetData becomes the procedure name. The argument list
                // and IS in the expected text come from the window's template, not from the
                // answer.
                ui.On<frmGetData>(d => Answer(d, "E10_NEW"));
                Db.Menu(f, Db.Node(f, PlSql, "プロシージャ"), "mnuTreeSQLAddNew");
                Assert.StartsWith("CREATE OR REPLACE PROCEDURE E10_NEW( ARG1 IN VARCHAR2, ARG2 OUT NUMBER )\nIS", Db.Editor(f).Text);
            });
        }

        [Fact]
        public void E10_EditLoadsTheSource()
        {
            Run(DropProc, Proc, (ui, f) =>
            {
                Db.Menu(f, Db.Node(f, PlSql, "プロシージャ", "E10_P"), "mnuTreeNomEdit");
                Assert.StartsWith("CREATE OR REPLACE PROCEDURE scott.e10_p(", Db.Editor(f).Text);
            });
        }

        // ALTER PROCEDURE .. COMPILE: the stand-in refuses it.
        [Fact]
        public void E10_RecompileReportsTheStandInsError()
        {
            Run(DropProc, Proc, (ui, f) =>
            {
                Db.Menu(f, Db.Node(f, PlSql, "プロシージャ", "E10_P"), "mnuTreeNomCompile");
                // The expected echo keeps a space between COMPILE and the line break, so the
                // statement text must match exactly.
                Assert.Contains("ALTER PROCEDURE E10_P COMPILE \r\n42601", Db.Console(f));
            });
        }

        [Fact]
        public void E10_DeleteDropsTheProcedure()
        {
            Run(DropProc, Proc, (ui, f) =>
            {
                Db.Menu(f, Db.Node(f, PlSql, "プロシージャ", "E10_P"), "mnuTreeNomDelete");
                // The last message is checked as caption and text joined by '|'. The deletion then
                // completes, so the confirmation went through.
                Assert.Equal("OraCoolEditor|PROCEDURE [ E10_P ]を削除します", ui.Messages.Last());
                Assert.Equal("完了しました", Ui.Status(f));
                // A null lookup shows the tree was rebuilt without the deleted node.
                Assert.Null(Db.Node(f, PlSql, "プロシージャ", "E10_P"));
            });
        }

        // The stand-in keeps no compile errors: a USER_ERRORS of the test's own stands in front of it.
        [Fact]
        public void E10_ShowErrorsListsEachError()
        {
            // The view supplies one error row. In the expected console line, the line number is
            // padded to four characters and the position to three, so 3 shows as '   3' and 7 as '
            // 7'.
            Run("DROP VIEW user_errors", new[] { "CREATE VIEW user_errors AS SELECT 'E10_P' AS name, 'PROCEDURE' AS type, 3 AS line, 7 AS position, 'PLS-00103: x' AS text" }, (ui, f) =>
            {
                // btnShowErr is clicked on the form itself, with no tree node involved.
                Ui.Click(f, "btnShowErr");
                Assert.Equal("PROCEDURE[E10_P] 行:   3 位置:  7 PLS-00103: x\r\n", Db.Console(f));
            });
        }

        // ---- E11 sequences and synonyms ----------------------------------------------------

        static readonly string[] Seq = { "CREATE SEQUENCE e11_s" };
        /// <summary>
        /// IF EXISTS matters because E11_NewSequence starts with no sequence, and nothing exists to
        /// drop if the dialog fails to create it.
        /// </summary>
        const string DropSeq = "DROP SEQUENCE IF EXISTS e11_s";

        [Fact]
        public void E11_NewSequence()
        {
            // No setup runs here: the dialog creates e11_s, and Run's drop removes it.
            Run(DropSeq, new string[0], (ui, f) =>
            {
                ui.On<frmSequence>(d =>
                {
                    Ui.Get<TextBox>(d, "txtName").Text = "E11_S";
                    CancelNextShow(d);
                    Ui.Click(d, "btnOK");
                });
                // mnuRootTblAdd on the Sequences root opens frmSequence. Success shows as a new
                // child node named E11_S.
                Db.Menu(f, Db.Node(f, Sequences), "mnuRootTblAdd");
                Assert.Equal("完了しました", Ui.Status(f));
                Assert.NotNull(Db.Node(f, Sequences, "E11_S"));
            });
        }

        [Fact]
        public void E11_ChangeSequence()
        {
            Run(DropSeq, Seq, (ui, f) =>
            {
                ui.On<frmSequence>(d =>
                {
                    var inc = Ui.Get<TextBox>(d, "txtInc");
                    // The dialog opens filled from the existing sequence, so the increment starts
                    // at 1, the default for a plain CREATE SEQUENCE.
                    Assert.Equal("1", inc.Text);
                    inc.Text = "5";
                    CancelNextShow(d);
                    Ui.Click(d, "btnOK");
                });
                Db.Menu(f, Db.Node(f, Sequences, "E11_S"), "mnuTreeNomEdit");
                Assert.Equal("完了しました", Ui.Status(f));
                // The sequence node's last child carries the attribute text, where the new
                // increment appears as 5.
                Assert.Contains(" 増分:5 ", Db.Node(f, Sequences, "E11_S").Nodes.Cast<TreeNode>().Last().Text);
            });
        }

        // seq.NEXTVAL / CURRVAL: the stand-in refuses them.
        [Fact]
        public void E11_NextValueReportsTheStandInsError()
        {
            Run(DropSeq, Seq, (ui, f) =>
            {
                // The check runs on the text Db.Refused returns for the menu call. It must hold
                // the STATEMENT line of the NEXTVAL query, ending in \n rather than \r\n.
                var sent = Db.Refused(() => Db.Menu(f, Db.Node(f, Sequences, "E11_S"), "mNextVal"));
                Assert.Contains("STATEMENT:  SELECT E11_S.NEXTVAL NEXTVAL FROM DUAL\n", sent);
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
            });
        }

        // With NEXTVAL refused (read as 0), the second NEXTVAL misses and the step is set back.
        [Fact]
        public void E11_ResetValueReportsTheStandInsError()
        {
            Run(DropSeq, Seq, (ui, f) =>
            {
                // 100 is answered as the value to set, and the repeat showing is cancelled inside
                // Answer.
                ui.On<frmGetData>(d => Answer(d, "100"));
                Db.Menu(f, Db.Node(f, Sequences, "E11_S"), "mSetVal");
                // Reading pg_sequences directly checks the server rather than the tree. After the
                // temporary step change, increment_by must again be 1.
                Assert.Equal("1", Db.Rows("SELECT increment_by FROM pg_sequences WHERE sequencename = 'e11_s'"));
                Assert.Equal("エラー詳細はコンソールに出力しました", Ui.Status(f));
            });
        }

        // CREATE SYNONYM: the stand-in has no synonyms; the dialog comes back after the error.
        [Fact]
        public void E11_NewSynonymReportsTheStandInsError()
        {
            Run("DROP TABLE e11_t", new[] { "CREATE TABLE e11_t (id int)" }, (ui, f) =>
            {
                ui.On<frmSynonym>(d =>
                {
                    Ui.Get<TextBox>(d, "txtName").Text = "E11_SYN";
                    // Owner, object type and object are picked in that order, each by SelectedItem
                    // matching an entry in its combo.
                    Ui.Get<ComboBox>(d, "cboOwner").SelectedItem = "SCOTT";
                    Ui.Get<ComboBox>(d, "cboObjType").SelectedItem = "TABLE";
                    Ui.Get<ComboBox>(d, "cboObject").SelectedItem = "E11_T";
                    // The failed CREATE SYNONYM brings the dialog back, so its next showing is
                    // cancelled before OK is clicked.
                    CancelNextShow(d);
                    Ui.Click(d, "btnOK");
                });
                Db.Menu(f, Db.Node(f, Synonyms, "プライベートシノニム"), "mnuRootTblAdd");
                Assert.Contains("CREATE SYNONYM E11_SYN FOR SCOTT.E11_T\r\n42601", Db.Console(f));
            });
        }

        // The stand-in has no synonyms: a USER_SYNONYMS of the test's own stands in front of its empty one.
        [Fact]
        public void E11_DeleteAllSynonyms()
        {
            // Only synonym_name, table_owner and table_name are supplied. The drop statement
            // checked below uses only the synonym name.
            Run("DROP VIEW user_synonyms", new[] { "CREATE VIEW user_synonyms AS SELECT 'E11_SYN' AS synonym_name, 'SCOTT' AS table_owner, 'E11_T' AS table_name" }, (ui, f) =>
            {
                Db.Menu(f, Db.Node(f, Synonyms, "プライベートシノニム"), "mnuDeleteSynonymAll");
                Assert.Equal("OraCoolEditor|全てのプライベートシノニムを削除します", ui.Messages.Last());
                Assert.Contains("DROP SYNONYM E11_SYN\r\n42601", Db.Console(f));
            });
        }

        // ---- E12 privileges --------------------------------------------------------------------

        [Fact]
        public void E12_GrantAndRevokeAnObjectPrivilegeToAdams()
        {
            Run("DROP TABLE e12_t", new[] { "CREATE TABLE e12_t (id int)" }, (ui, f) =>
            {
                // revoke and admin switch the single frmPermitt handler between three openings:
                // grant, revoke, and the admin-menu opening, whose object combo is only read.
                bool revoke = false, admin = false;
                string preset = null;
                ui.On<frmPermitt>(d =>
                {
                    // The admin opening reads cboName and cancels at once, so nothing is granted
                    // or revoked there.
                    if (admin) { preset = Ui.Get<ComboBox>(d, "cboName").Text; d.DialogResult = DialogResult.Cancel; return; }
                    if (revoke) Ui.Get<RadioButton>(d, "optRevoke").Checked = true;
                    Ui.Get<ComboBox>(d, "cboUser").SelectedItem = "ADAMS";
                    var list = Ui.Get<CheckedListBox>(d, "chkLstPer");
                    // IndexOf returns -1 if SELECT is not listed, and SetItemChecked then throws,
                    // failing the fact.
                    list.SetItemChecked(list.Items.IndexOf("SELECT"), true);
                    CancelNextShow(d);
                    Ui.Click(d, "btnOK");
                });
                Db.Menu(f, Db.Node(f, Tables, "E12_T"), "mnuObjPerm");
                Assert.Contains("GRANT SELECT ON E12_T TO ADAMS\r\n", Db.Console(f));
                revoke = true;
                Db.Menu(f, Db.Node(f, Tables, "E12_T"), "mnuObjPerm");
                Assert.Contains("REVOKE SELECT ON E12_T FROM ADAMS\r\n", Db.Console(f));
                Assert.Equal("完了しました", Ui.Status(f));
                // 管理 › オブジェクト権限与奪 opens with no object, whatever the tree has selected.
                admin = true;
                Ui.Click(f, "mnuAdmObj");
                // preset stays null if the dialog never opens, so an empty string also proves that
                // mnuAdmObj reached the dialog.
                Assert.Equal("", preset);
            });
        }

        [Fact]
        public void E12_GrantAndRevokeARoleToAdams()
        {
            // The drop is a REVOKE, so ADAMS loses RESOURCE even when the revoke step in the job
            // fails.
            Run("REVOKE resource FROM adams", new string[0], (ui, f) =>
            {
                var role = Db.Node(f, Roles, "RESOURCE");
                foreach (var item in new[] { "mnuTreeRoleExec", "mnuTreeRoleRevoke" })
                {
                    // The role's menu opened on the node, then its 権限与奪 submenu (which lists the grantees).
                    Db.Pick(f, role);
                    Ui.Get<ContextMenuStrip>(f, "mnuTreeNomal").Show(Ui.Get<TreeView>(f, "treeTable"), 0, 0);
                    Ui.Get<ToolStripMenuItem>(f, "mnuTreeRoleGrant").ShowDropDown();
                    // SelectedItem must match a listed entry, so this step depends on the
                    // drop-down opened just above. The list is refilled on each pass of the loop.
                    Ui.Get<ToolStripComboBox>(f, "mTRoleUser").SelectedItem = "ADAMS";
                    Ui.Click(f, item);
                    Assert.Equal("完了しました", Ui.Status(f));
                }
                // A single Contains over both lines checks that the grant came first and the
                // revoke second.
                Assert.Contains("GRANT RESOURCE TO ADAMS\r\nREVOKE RESOURCE FROM ADAMS\r\n", Db.Console(f));
            });
        }

        // ---- E13 dictionary search -------------------------------------------------------------

        [Fact]
        public void E13_UserAndAllDictionarySearchFindTheWord()
        {
            Run("DROP TABLE e13_t", new[] { "CREATE TABLE e13_t (id int)" }, (ui, f) =>
            {
                // The first click runs with an empty editor and only sets the prompt status. The
                // search runs on the second click, once the word is in the editor.
                Ui.Click(f, "mnuMainSpUser");
                Assert.Equal("検索文字列を編集エリアに記述してください", Ui.Status(f));
                Db.Editor(f).Text = "E13_T";
                Ui.Click(f, "mnuMainSpUser");
                // The all-objects search runs after the user search, and both results stay
                // together in the console.
                Ui.Click(f, "mnuMainSpAll");
                Assert.Contains("[E13_T]が見つかりました。テーブル[USER_OBJECTS]", Db.Console(f));
                Assert.Contains("[E13_T]が見つかりました。テーブル[ALL_OBJECTS]", Db.Console(f));
                Assert.Equal("検索を完了しました", Ui.Status(f));
            });
        }

        [Fact]
        public void E13_OtherDictionarySearch()
        {
            // The drop string is empty, so Run splits it into a single empty statement; no setup
            // is passed.
            Run("", new string[0], (ui, f) =>
            {
                Db.Editor(f).Text = "X";
                Ui.Click(f, "mnuMainSpOther");
                // The word X is found in the DUMMY column of DUAL at record 0.
                Assert.Contains("[X]が見つかりました。テーブル[DUAL] レコード [0] カラム[DUMMY)", Db.Console(f));
            });
        }

        // ---- E14 debugger ----------------------------------------------------------------------

        // DBMS_DEBUG: the stand-in has none, so the target session can't be made.
        [Fact]
        public void E14_DebugRunOfTheEditorsBlock()
        {
            Run("", new string[0], (ui, f) =>
            {
                Db.Editor(f).Text = "SELECT * FROM DUAL";
                Ui.Click(f, "dbgGo");
                // A query is turned away with a message before any session work starts.
                Assert.Equal("OraCoolEditor|問い合わせはデバッグ実行できません", ui.Messages.Last());
                Db.Editor(f).Text = "BEGIN NULL; END;";
                Ui.Click(f, "dbgGo");
                // A PL/SQL block passes that check and reaches the target session setup, which
                // fails here.
                Assert.Equal("OraCoolEditor|ターゲットセッションの初期設定に失敗しました", ui.Messages.Last());
            });
        }

        /// <summary>A debug source window as the debugger opens it (read-only, "DEBUG_" name, two-character margin).</summary>
        static RichTextBox DebugSource(frmDBCtrl f)
        {
            Ui.Get<TabControl>(f, "tabInform").SelectedIndex = 4;   // the debug tab with its buttons
            Ui.Call(f, "CreateNewTextBox", "DEBUG_E14_P");
            var t = Db.Editor(f);
            // Each line starts with a two-space margin. BEGIN is at line index 2, the third line.
            t.Text = "  PROCEDURE E14_P IS\n  V NUMBER;\n  BEGIN\n  NULL;\n  END;";
            t.ReadOnly = true;
            return t;
        }

        [Fact]
        public void E14_BreakpointIsMarkedAndRemoved()
        {
            Run("", new string[0], (ui, f) =>
            {
                var t = DebugSource(f);
                // The caret sits three characters into '  BEGIN', inside the word, so the line is
                // found from the caret position rather than from the line start.
                t.SelectionStart = t.GetFirstCharIndexFromLine(2) + 3;
                Ui.Click(f, "dbgSetBreak");
                // The two-space margin is replaced by the single marker, so '  BEGIN' becomes
                // '●BEGIN'.
                Assert.Equal("●BEGIN", t.Lines[2]);
                // MyBreak counts lines from 1, so text line index 2 is stored as LineNo 3.
                Assert.Equal(3, Ui.Get<int>(Ui.Get<Array>(f, "MyBreak").GetValue(0), "LineNo"));
                t.SelectionStart = t.GetFirstCharIndexFromLine(2) + 3;
                // A second click on the same line removes the breakpoint and restores the
                // two-space margin.
                Ui.Click(f, "dbgSetBreak");
                Assert.Equal("  BEGIN", t.Lines[2]);
            });
        }

        [Fact]
        public void E14_VariableGetAddsAWatchRow()
        {
            Run("", new string[0], (ui, f) =>
            {
                var t = DebugSource(f);
                // With nothing selected, the window refuses and reports it in a message.
                Ui.Click(f, "dbgVarGet");
                Assert.Equal("OraCoolEditor|変数が選択されていません", ui.Messages.Last());
                // Selects the single character V on line index 1, '  V NUMBER;', just after its
                // margin.
                t.Select(t.GetFirstCharIndexFromLine(1) + 2, 1);
                Ui.Click(f, "dbgVarGet");
                var grid = Ui.Get<DataGridView>(f, "grdDbgVar");
                // The new row holds index 0, name V, type STRING, an empty value, false, and
                // E14_P, which matches the window name without its DEBUG_ prefix.
                Assert.Equal(new object[] { 0, "V", "STRING", "", false, "E14_P" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            });
        }

        [Fact]
        public void E14_CommitNeedsARunningTarget()
        {
            Run("", new string[0], (ui, f) =>
            {
                // No debug run has been started, so no target session is running and the commit is
                // refused.
                Ui.Click(f, "dbgCommit");
                Assert.Equal("OraCoolEditor|ターゲットセッションが実行中に行ってください", ui.Messages.Last());
            });
        }
    }
}

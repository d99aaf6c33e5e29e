using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConvoyLib;

namespace OraCool.Tests
{
    /// <summary>
    /// The database stand-in's login (stubs/db/start-db.sh) and the windows connected to it.
    /// </summary>
    internal static class Db
    {
        public const string User = "SCOTT", Pwd = "tiger", Sid = "ORCL";

        /// <summary>
        /// A connected editor window, made, listed and shown as frmMain's 接続 does (with a main
        /// window of its own unless one is given). Disposing it rolls back and closes its session,
        /// whose open transaction would otherwise lock the test's objects.
        /// </summary>
        public static frmDBCtrl Open(Ui ui, frmMain main = null)
        {
            var own = main == null;
            if (own) main = new frmMain();
            var f = new frmDBCtrl(User, Pwd, Sid, 20000, 0);
            f.orgFrm = main;
            Ui.Set(main, "myEditors", new[] { f });
            Ui.Set(main, "CntEditors", 1);
            f.Disposed += delegate
            {
                var db = Ui.Get<OraOCI>(f, "myDB");
                db.RollbackTrans();
                db.CloseDB();
                if (own) main.Dispose();
            };
            f.Show();
            ui.Pump();
            return f;
        }

        /// <summary>Runs a test's own setup statements on a session of its own, and commits.</summary>
        public static void Exec(params string[] sqls)
        {
            OraOCI db = new OraOCIClass();
            db.OpenDB(Sid, User, Pwd);
            IOraOCIDyn dyn = new OraOCIDynClass();
            dyn.SetDB(db);
            foreach (var sql in sqls) dyn.ExecuteSQL(sql, null);
            db.CommitTrans();
            db.CloseDB();
        }

        /// <summary>The rows of a query on a session of its own, "col|col" per row, rows joined by ";".</summary>
        public static string Rows(string sql)
        {
            OraOCI db = new OraOCIClass();
            db.OpenDB(Sid, User, Pwd);
            IOraOCIDyn dyn = new OraOCIDynClass();
            dyn.SetDB(db);
            var rows = new List<string>();
            for (dyn.CreateArrayset(sql); dyn.EOF == 0; dyn.MoveNext())
            {
                var cols = new string[dyn.ColumnCount];
                for (int i = 0; i < cols.Length; i++) cols[i] = dyn.GetString(i);
                rows.Add(string.Join("|", cols));
            }
            db.CloseDB();
            return string.Join(";", rows);
        }

        /// <summary>
        /// Runs the job and returns what the database stand-in logged meanwhile (server.log in
        /// start-db.sh's data folder): each statement it refused stands after "STATEMENT:  " as the
        /// program sent it.
        /// </summary>
        public static string Refused(Action job)
        {
            var log = (Environment.GetEnvironmentVariable("ORACOOL_PGDATA") ?? "/tmp/oracool-pg") + "/server.log";
            Func<string> read = () =>
            {
                using (var r = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return r.ReadToEnd();
            };
            var before = read().Length;
            job();
            return read().Substring(before);
        }

        public static MyRichEdit Editor(frmDBCtrl f) { return Ui.Get<MyRichEdit>(f, "txtSQL"); }
        public static string Console(frmDBCtrl f) { return Ui.Get<TextBox>(f, "txtConsole").Text; }

        /// <summary>
        /// Expands the tree's root, then the node whose text starts with each step in turn, as a user
        /// opens the tree; null where a step is not there.
        /// </summary>
        public static TreeNode Node(frmDBCtrl f, int root, params string[] path)
        {
            var n = Ui.Get<TreeView>(f, "treeTable").Nodes[root];
            n.Expand();
            foreach (var p in path)
            {
                n = n.Nodes.Cast<TreeNode>().FirstOrDefault(c => c.Text.StartsWith(p));
                if (n == null) return null;
                n.Expand();
            }
            return n;
        }

        /// <summary>A right click on the node: the handler builds the node's menu.</summary>
        public static TreeNode Pick(frmDBCtrl f, TreeNode n)
        {
            Ui.Call(f, "treeTable_NodeMouseClick", Ui.Get<TreeView>(f, "treeTable"), new TreeNodeMouseClickEventArgs(n, MouseButtons.Right, 1, 0, 0));
            return n;
        }

        /// <summary>Picks the node, then clicks the item, which must be enabled in the menu built for it.</summary>
        public static void Menu(frmDBCtrl f, TreeNode n, string item)
        {
            Pick(f, n);
            var i = Ui.Get<ToolStripItem>(f, item);
            var top = i;
            while (top.OwnerItem != null) top = top.OwnerItem;
            Xunit.Assert.True(i.Enabled && Ui.Get<ContextMenuStrip>(f, "mnuTreeNomal").Items.Contains(top), item);
            i.PerformClick();
        }
    }
}

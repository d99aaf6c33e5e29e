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
    }
}

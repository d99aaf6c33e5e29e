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

        /// <summary>A connected editor window, made and shown as frmMain does after 接続.</summary>
        public static frmDBCtrl Open(Ui ui)
        {
            var f = new frmDBCtrl(User, Pwd, Sid, 20000, 0);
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

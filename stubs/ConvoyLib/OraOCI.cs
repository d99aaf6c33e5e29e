// Stand-in for the ConvoyLib database access library (OraOCI: the session). It works through Npgsql
// against the PostgreSQL stand-in; host, port and the SID-to-database mapping come from
// ConvoyLib.dll.config beside this assembly.
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;

namespace ConvoyLib
{
    /// <summary>OCI return codes that callers compare with <c>status</c>.</summary>
    public static class SqlStatus
    {
        public const int SUCCESS = 0;
        public const int NO_DATA_FOUND = 100;
        public const int ERROR = -1;
    }

    /// <summary>Passed where the bind direction goes: 0 sends the value to the database.</summary>
    public static class ColType
    {
        public const int Str = 0;
    }

    [ComImport, Guid("11111111-2222-3333-4444-555555555551"), CoClass(typeof(OraOCIClass))]
    public interface OraOCI
    {
        void OpenDB(string sid, string user, string pwd);
        void CloseDB();
        void CommitTrans();
        void RollbackTrans();
        void BreakReset();
        void GetLastErr(ref string msg);
        int status { get; }
        int SysMode { get; }
        string ClientRegisterKey { set; }
    }

    public class OraOCIClass : OraOCI
    {
        // Oracle commits before and after these statements; PostgreSQL runs them outside the
        // transaction so they commit in the same way.
        static readonly Regex Ddl = new Regex(@"^\s*(CREATE|DROP|TRUNCATE|GRANT|REVOKE|COMMENT|RENAME|ALTER(?!\s+SESSION))\b", RegexOptions.IgnoreCase);
        // The stop helper's file (frmDBCtrl.StopFile): while it exists, the running statement is cancelled.
        static readonly string StopFile = Assembly.GetEntryAssembly() == null ? null : Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\s.s";

        internal NpgsqlConnection Conn;
        // Where the rows updated by ROWID went ("TABLE (0,1)" to its new ctid) until a rollback undoes the moves.
        internal readonly System.Collections.Generic.Dictionary<string, string> Moved = new System.Collections.Generic.Dictionary<string, string>();
        bool open;      // a transaction is open on Conn
        int st;
        string err = "";

        public int status { get { return st; } }
        public void GetLastErr(ref string msg) { msg = err; }
        /// <summary>-1: no system licence, so the caller's own licence check stays in force.</summary>
        public int SysMode { get { return -1; } }
        /// <summary>Registers nothing.</summary>
        public string ClientRegisterKey { set { } }

        bool Do(Action a)
        {
            try { a(); st = SqlStatus.SUCCESS; err = ""; }
            catch (Exception e) { st = SqlStatus.ERROR; err = e.Message; }
            return st == SqlStatus.SUCCESS;
        }

        /// <summary>Connects as the lower-cased user (PostgreSQL's name for Oracle's upper-case one).</summary>
        public void OpenDB(string sid, string user, string pwd)
        {
            Do(() =>
            {
                var cfg = ConfigurationManager.OpenExeConfiguration(typeof(OraOCIClass).Assembly.Location).AppSettings.Settings;
                var cs = new NpgsqlConnectionStringBuilder
                {
                    Host = cfg["Host"]?.Value ?? "localhost",
                    Port = int.Parse(cfg["Port"]?.Value ?? "55432"),
                    Database = cfg["SID." + sid.ToUpperInvariant()]?.Value ?? sid.ToLowerInvariant(),
                    Username = user.ToLowerInvariant(),
                    Password = pwd,
                    CommandTimeout = 0,
                };
                Conn = new NpgsqlConnection(cs.ToString());
                Conn.Open();
                open = false;
            });
        }

        public void CloseDB() { Do(() => { Conn.Close(); Conn = null; }); }
        public void CommitTrans() { Do(() => { if (open) Exec("COMMIT"); open = false; }); }
        public void RollbackTrans() { Do(() => { if (open) Exec("ROLLBACK"); open = false; Moved.Clear(); }); }
        /// <summary>A stopped statement was already cancelled and rolled back by Run, so there is nothing to reset.</summary>
        public void BreakReset() { }

        void Exec(string sql) { using (var c = new NpgsqlCommand(sql, Conn)) c.ExecuteNonQuery(); }

        // A statement whose text ended the transaction (COMMIT, ROLLBACK) leaves no savepoint.
        void Tx(string sql)
        {
            try { Exec(sql); }
            catch (PostgresException e) when (e.SqlState == "25P01") { open = false; }
        }

        /// <summary>
        /// Runs one statement the way Oracle does in a session: inside the open transaction, with a
        /// failing statement undone alone (savepoint); returns the affected row count.
        /// </summary>
        internal int Run(NpgsqlCommand cmd, Action<NpgsqlDataReader> read)
        {
            bool ddl = Ddl.IsMatch(cmd.CommandText);
            if (ddl) { if (open) Exec("COMMIT"); open = false; }
            else { Exec(open ? "SAVEPOINT cv" : "BEGIN; SAVEPOINT cv"); open = true; }
            int n;
            try
            {
                using (new Timer(_ => { if (File.Exists(StopFile)) cmd.Cancel(); }, null, 200, 200))
                using (var r = cmd.ExecuteReader())
                {
                    read(r);
                    while (r.NextResult()) { }
                    n = Math.Max(r.RecordsAffected, 0);
                }
            }
            catch
            {
                if (open) Tx("ROLLBACK TO SAVEPOINT cv");
                throw;
            }
            if (!ddl) Tx("RELEASE SAVEPOINT cv");
            return n;
        }
    }
}

// Stand-in for the ConvoyLib database access library (OraOCIDyn: statements and their rows). It works
// through Npgsql against the PostgreSQL stand-in; the given Oracle SQL is sent as written, apart from
// the :name binds, ROWID and RETURNING ... INTO noted below.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Npgsql;
using Npgsql.Schema;
using NpgsqlTypes;

namespace ConvoyLib
{
    [ComImport, Guid("11111111-2222-3333-4444-555555555554")]
    public interface IOraOCIDyn
    {
        void SetDB(OraOCI db);
        int CreateDynaset(string sql, BindCtrl bind = null);
        int CreateArrayset(string sql, BindCtrl bind = null, int option = 0, object reserved = null);
        int ExecuteSQL(string sql, BindCtrl bind = null);
        int BulkInsertSQL(string sql, BindCtrl bind, BindCtrl errBind);
        void CloseRecordset();
        int status { get; }
        void GetLastErr(ref string msg);
        int EOF { get; }
        int RecordCount { get; }
        int ColumnCount { get; }
        void MoveFirst();
        void MoveNext();
        void Move(int row);
        string GetColumnName(int col);
        int GetColumnType(int col);
        int GetDataLength(int col);
        string GetString(int col);
        string GetStringByName(string name);
        int GetNumber(int col);
        int GetNumber(int col, ref short ind);
        void GetBinary(int col, ref object data, ref uint len);
        void GetBinaryByName(string name, ref object data, ref uint len);
    }

    [ComImport, Guid("11111111-2222-3333-4444-555555555552"), CoClass(typeof(OraOCIDynClass))]
    public interface OraOCIDyn : IOraOCIDyn { }

    public class OraOCIDynClass : OraOCIDyn
    {
        OraOCIClass db;
        string[] names = { };
        int[] types = { };
        List<object[]> rows = new List<object[]>();
        int pos;
        int st;
        string err = "";

        public int status { get { return st; } }
        public void GetLastErr(ref string msg) { msg = err; }

        bool Do(Action a)
        {
            try { a(); st = SqlStatus.SUCCESS; err = ""; }
            catch (Exception e) { st = SqlStatus.ERROR; err = e.Message; }
            return st == SqlStatus.SUCCESS;
        }

        public void SetDB(OraOCI d) { db = (OraOCIClass)d; }

        public int CreateDynaset(string sql, BindCtrl bind = null) { return CreateArrayset(sql, bind); }

        /// <summary>Runs a query and keeps all its rows; returns the row count, or -1 on error.
        /// The callers pass 0 and null for the last two arguments, which change nothing here.</summary>
        public int CreateArrayset(string sql, BindCtrl bind = null, int option = 0, object reserved = null)
        {
            CloseRecordset();
            return Do(() => db.Run(new Stmt(sql, (BindCtrlClass)bind, db).Command(db.Conn, 0), r =>
            {
                while (r.FieldCount == 0 && r.NextResult()) { }
                if (r.FieldCount == 0) return;
                // PostgreSQL folds unquoted names to lower case where Oracle (and the dictionary views) use upper case.
                names = Enumerable.Range(0, r.FieldCount).Select(i => r.GetName(i).ToUpperInvariant()).ToArray();
                types = r.GetColumnSchema().Select(Kind).ToArray();
                while (r.Read())
                {
                    var a = new object[r.FieldCount];
                    r.GetValues(a);
                    rows.Add(a.Select(v => v is DBNull ? null : v).ToArray());
                }
            })) ? rows.Count : -1;
        }

        // FLDMD: 1 NUMBER, 2 STRING, 3 CLOB (a table's text column), 4 BLOB (bytea); VARBIN has no PostgreSQL type of its own.
        static int Kind(NpgsqlDbColumn c)
        {
            var t = c.DataType;
            if (t == typeof(byte[])) return 4;
            if (t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(decimal) || t == typeof(float) || t == typeof(double)) return 1;
            return c.DataTypeName == "text" && c.TableOID != 0 ? 3 : 2;
        }

        /// <summary>Runs a statement (once per element when it uses array binds); returns the rows affected.
        /// Rows the statement returns fill its out binds.</summary>
        public int ExecuteSQL(string sql, BindCtrl bind = null)
        {
            int n = 0;
            Do(() =>
            {
                var s = new Stmt(sql, (BindCtrlClass)bind, db);
                foreach (var o in s.Outs) o?.Clear();
                var arr = s.Used.Where(x => x.Arr).ToList();
                int count = arr.Count > 0 ? arr.Max(x => x.V.Count) : 1;
                for (int row = 0; row < count; row++)
                    n += db.Run(s.Command(db.Conn, row), s.Receive);
            });
            return n;
        }

        /// <summary>Inserts each element of the array binds on its own; the rows that fail go into
        /// errBind as array binds of the same names. Returns the rows inserted.</summary>
        public int BulkInsertSQL(string sql, BindCtrl bind, BindCtrl errBind)
        {
            int n = 0;
            var b = (BindCtrlClass)bind;
            Do(() =>
            {
                var s = new Stmt(sql, b, db);
                var failed = new List<int>();
                for (int row = 0; row < b.ArrayRecs; row++)
                {
                    try { n += db.Run(s.Command(db.Conn, row), s.Receive); }
                    catch { failed.Add(row); }
                }
                if (failed.Count > 0)
                    foreach (var x in b.L.Where(x => x.Arr))
                        ((BindCtrlClass)errBind).L.Add(new BindCtrlClass.B { Name = x.Name, Type = x.Type, Width = x.Width, Arr = true, V = failed.Select(i => x.V[i]).ToList() });
            });
            return n;
        }

        public void CloseRecordset() { names = new string[0]; types = new int[0]; rows.Clear(); pos = 0; }

        public int EOF { get { return pos >= rows.Count ? 1 : 0; } }
        public int RecordCount { get { return rows.Count; } }
        public int ColumnCount { get { return names.Length; } }
        public void MoveFirst() { pos = 0; }
        public void MoveNext() { pos++; }
        public void Move(int row) { pos = row; }

        public string GetColumnName(int col) { return names[col]; }
        public int GetColumnType(int col) { return types[col]; }

        // The current row's value; past the last row or column there is none (null).
        object Val(int col) { return pos < rows.Count && col >= 0 && col < names.Length ? rows[pos][col] : null; }
        object Val(string name) { return Val(Array.IndexOf(names, name.ToUpperInvariant())); }

        public int GetDataLength(int col) { return Conv.Len(Val(col)); }
        public string GetString(int col) { return Conv.Str(Val(col)); }
        public string GetStringByName(string name) { return Conv.Str(Val(name)); }
        public int GetNumber(int col) { short ind = 0; return GetNumber(col, ref ind); }
        public int GetNumber(int col, ref short ind) { return Conv.Num(Val(col), ref ind); }
        public void GetBinary(int col, ref object data, ref uint len) { Conv.Bin(Val(col), ref data, ref len); }
        public void GetBinaryByName(string name, ref object data, ref uint len) { Conv.Bin(Val(name), ref data, ref len); }

        /// <summary>One statement made ready for PostgreSQL, with the binds it uses.</summary>
        class Stmt
        {
            // Oracle's "RETURNING ... INTO :a, :b": PostgreSQL returns the values as a row instead.
            static readonly Regex RetInto = new Regex(@"(\bRETURNING\b.*?)\bINTO\s+(:[\w$#]+(?:\s*,\s*:[\w$#]+)*)(\s*;?\s*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Quoted text, comments and :: casts are passed over; :name is a bind; ROWID becomes the
            // row's ctid as text (the grid reads and updates rows by ROWID).
            static readonly Regex Tok = new Regex(@"'[^']*'|""[^""]*""|--[^\n]*|/\*.*?\*/|::|:(?<b>[\w$#]+)|(?<![\w$#])(?<r>ROWID)(?![\w$#])", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // PostgreSQL gives an updated row a new ctid where Oracle's ROWID stays: a "ROWID = :name" of a
            // table looks the row up where this session's UPDATEs by ROWID moved it (OraOCIClass.Moved).
            static readonly Regex ByRowid = new Regex(@"^\s*(?:(?<u>UPDATE)\s+(?<t>[\w$#.""]+)|\w.*?\bFROM\s+(?<t>[\w$#.""]+)).*\bROWID\s*=\s*:(?<b>[\w$#]+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

            readonly string sql;
            internal readonly List<BindCtrlClass.B> Used = new List<BindCtrlClass.B>();
            internal readonly List<BindCtrlClass.B> Outs;
            readonly OraOCIClass db;
            readonly BindCtrlClass.B rowid;     // the bind of "ROWID = :name"
            readonly string table;              // its table, the key of db.Moved with the ROWID
            readonly bool moves;                // an UPDATE by ROWID: it returns the row's new ctid

            internal Stmt(string text, BindCtrlClass b, OraOCIClass db)
            {
                this.db = db;
                var into = new List<BindCtrlClass.B>();
                text = RetInto.Replace(text, m =>
                {
                    foreach (Match n in Regex.Matches(m.Groups[2].Value, @"[\w$#]+")) into.Add(b?.Find(n.Value));
                    return m.Groups[1].Value + m.Groups[3].Value;
                });
                var r = ByRowid.Match(text);
                rowid = r.Success ? b?.Find(r.Groups["b"].Value) : null;
                table = r.Groups["t"].Value.ToUpperInvariant() + " ";
                moves = rowid != null && r.Groups["u"].Success && into.Count == 0;
                sql = Tok.Replace(text, m =>
                {
                    if (m.Groups["r"].Success) return "ctid::text";
                    var x = m.Groups["b"].Success ? b?.Find(m.Groups["b"].Value) : null;
                    if (x == null) return m.Value;
                    if (!Used.Contains(x)) Used.Add(x);
                    return "@p" + Used.IndexOf(x);
                }) + (moves ? "\n RETURNING ctid::text" : "");
                // Without INTO, the out (TO_USER) binds take the returned columns in order (e.g. CALL with INOUT arguments).
                Outs = into.Count > 0 ? into : Used.Where(x => x.Dir != 0).ToList();
            }

            // Strings and numbers go as untyped text, so PostgreSQL converts them as Oracle would; '' is NULL as in Oracle.
            internal NpgsqlCommand Command(NpgsqlConnection c, int row)
            {
                var cmd = new NpgsqlCommand(sql, c);
                for (int i = 0; i < Used.Count; i++)
                {
                    var x = Used[i];
                    var v = x.At(x.Arr ? row : 0);
                    string to;
                    if (x == rowid && db.Moved.TryGetValue(table + Conv.Str(v), out to)) v = to;
                    bool bin = x.Type >= 4;
                    cmd.Parameters.Add(new NpgsqlParameter("p" + i, bin ? NpgsqlDbType.Bytea : NpgsqlDbType.Unknown)
                    {
                        Value = v == null || "".Equals(v) ? DBNull.Value : bin ? v : Conv.Str(v)
                    });
                }
                return cmd;
            }

            internal void Receive(NpgsqlDataReader r)
            {
                do
                    while (r.Read())
                        if (moves) db.Moved[table + Conv.Str(rowid.At(0))] = r.GetString(0);
                        else for (int i = 0; i < Math.Min(r.FieldCount, Outs.Count); i++)
                            Outs[i]?.Take(r.IsDBNull(i) ? null : r.GetValue(i));
                while (r.NextResult());
            }
        }
    }
}

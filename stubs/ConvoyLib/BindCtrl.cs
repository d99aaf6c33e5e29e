// Stand-in for the ConvoyLib database access library (BindCtrl: the :name bind variables). It works
// through Npgsql against the PostgreSQL stand-in: OraOCIDyn sends these values as the statement's
// parameters and puts returned values back into the out binds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace ConvoyLib
{
    [ComImport, Guid("11111111-2222-3333-4444-555555555553"), CoClass(typeof(BindCtrlClass))]
    public interface BindCtrl
    {
        int AddStrBind(string name, int dir, string value, uint width = 0);
        int AddCLobBind(string name, int dir, string value, uint width);
        int AddNumBind(string name, int dir, int value, short ind = 0);
        int AddBinBind(string name, int dir, object value, uint width);
        int AddBLobBind(string name, int dir, object value, uint width);
        int AddArrayBind(string name, int type, uint count, int width);
        void ClearBind();
        int DeleteBindByName(string name);
        int BindCount { get; }
        int ArrayCount { get; }
        int ArrayRecs { get; }
        int RetBindCount { get; }
        int RetBindRecordCount { get; }
        string GetBindName(int no);
        int GetBindNo(string name);
        int GetBindDir(int no);
        int GetBindDirByName(string name);
        int GetBindValueType(int no);
        int GetBindValueTypeByName(string name);
        int GetBindValueWidth(int no);
        int GetBindValueWidthByName(string name);
        int GetBindValueLenByName(string name, int idx);
        int GetBindElementCount(int no);
        int GetBindElementCountByName(string name);
        string GetString(int no, int idx);
        string GetStringByName(string name, int idx);
        int GetNumber(int no, int idx, ref short ind);
        int GetNumberByName(string name, int idx, ref short ind);
        void GetBinary(int no, int idx, ref object data, ref uint len);
        void GetBinaryByName(string name, int idx, ref object data, ref uint len);
        int SetStrValue(int no, string value);
        int SetStrValueByName(string name, string value);
        int SetNumValue(int no, int value, short ind);
        int SetNumValueByName(string name, int value, short ind);
        int SetBinValue(int no, object value, uint len);
        int SetStrArrayValue(int no, int idx, string value);
        int SetStrArrayValueByName(string name, int idx, string value);
        int SetNumArrayValue(int no, int idx, int value, short ind);
        int SetNumArrayValueByName(string name, int idx, int value, short ind);
        int SetBinArrayValue(int no, int idx, object value, uint len);
        int SetBinArrayValueByName(string name, int idx, object value, uint len);
    }

    /// <summary>
    /// The binds in the order added (a bind's number is its place). Types follow the callers' FLDMD:
    /// 1 NUMBER, 2 STRING, 3 CLOB, 4 BLOB, 5 VARBIN; direction 0 is to the database, 1 back from it.
    /// </summary>
    public class BindCtrlClass : BindCtrl
    {
        const int NAME_USED = -30201, TYPE_DIFFERS = -30202, COUNT_DIFFERS = -30203, REFUSED = -1;

        internal class B
        {
            internal string Name;
            internal int Dir, Type, Width;
            internal bool Arr;                                    // an array bind: V holds its elements
            internal List<object> V = new List<object> { null };  // the value, the elements, or the values received
            internal int Got;                                     // values received by an out bind
            internal object At(int i) { return i >= 0 && i < V.Count ? V[i] : null; }
            internal void Clear() { if (Dir != 0) { V.Clear(); Got = 0; } }
            // An out bind collects one value per returned row; an in bind named in RETURNING ... INTO takes the value.
            internal void Take(object v) { if (Dir != 0) { V.Add(v); Got++; } else V[0] = v; }
        }

        internal readonly List<B> L = new List<B>();

        internal B Find(string name) { return L.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase)); }
        B ByName(string name) { return L[GetBindNo(name)]; }

        int Add(string name, int dir, int type, object value, uint width)
        {
            if (Find(name) != null) return NAME_USED;
            L.Add(new B { Name = name, Dir = dir, Type = type, Width = (int)width, V = new List<object> { value } });
            return L.Count - 1;
        }

        public int AddStrBind(string name, int dir, string value, uint width = 0) { return Add(name, dir, 2, value, width); }
        public int AddCLobBind(string name, int dir, string value, uint width) { return Add(name, dir, 3, value, width); }
        public int AddNumBind(string name, int dir, int value, short ind = 0) { return Add(name, dir, 1, ind < 0 ? null : (object)value, 0); }
        public int AddBinBind(string name, int dir, object value, uint width) { return Add(name, dir, 5, value, width); }
        public int AddBLobBind(string name, int dir, object value, uint width) { return Add(name, dir, 4, value, width); }

        /// <summary>An array of count empty elements; every array in the set has the same count.</summary>
        public int AddArrayBind(string name, int type, uint count, int width)
        {
            var x = Find(name);
            if (x != null) return x.Type != type ? TYPE_DIFFERS : NAME_USED;
            if (ArrayRecs != 0 && count != ArrayRecs) return COUNT_DIFFERS;
            L.Add(new B { Name = name, Type = type, Width = width, Arr = true, V = new List<object>(new object[count]) });
            return L.Count - 1;
        }

        public void ClearBind() { L.Clear(); }
        public int DeleteBindByName(string name) { return L.Remove(Find(name)) ? 0 : REFUSED; }

        public int BindCount { get { return L.Count; } }
        public int ArrayCount { get { return L.Count(x => x.Arr); } }
        public int ArrayRecs { get { return L.Where(x => x.Arr).Select(x => x.V.Count).FirstOrDefault(); } }
        public int RetBindCount { get { return L.Count(x => x.Dir != 0); } }
        public int RetBindRecordCount { get { return L.Where(x => x.Dir != 0).Select(x => x.Got).DefaultIfEmpty().Max(); } }

        public string GetBindName(int no) { return L[no].Name; }
        public int GetBindNo(string name) { return L.IndexOf(Find(name)); }
        public int GetBindDir(int no) { return L[no].Dir; }
        public int GetBindDirByName(string name) { return ByName(name).Dir; }
        public int GetBindValueType(int no) { return L[no].Type; }
        public int GetBindValueTypeByName(string name) { return ByName(name).Type; }
        public int GetBindValueWidth(int no) { return L[no].Width; }
        public int GetBindValueWidthByName(string name) { return ByName(name).Width; }
        public int GetBindValueLenByName(string name, int idx) { return Conv.Len(ByName(name).At(idx)); }
        public int GetBindElementCount(int no) { return L[no].Arr ? L[no].V.Count : L[no].Got; }
        public int GetBindElementCountByName(string name) { return GetBindElementCount(GetBindNo(name)); }

        public string GetString(int no, int idx) { return Conv.Str(L[no].At(idx)); }
        public string GetStringByName(string name, int idx) { return Conv.Str(ByName(name).At(idx)); }
        public int GetNumber(int no, int idx, ref short ind) { return Conv.Num(L[no].At(idx), ref ind); }
        public int GetNumberByName(string name, int idx, ref short ind) { return Conv.Num(ByName(name).At(idx), ref ind); }
        public void GetBinary(int no, int idx, ref object data, ref uint len) { Conv.Bin(L[no].At(idx), ref data, ref len); }
        public void GetBinaryByName(string name, int idx, ref object data, ref uint len) { Conv.Bin(ByName(name).At(idx), ref data, ref len); }

        // A single value can't be set on an array bind, nor an element on a single one.
        int Set(int no, int idx, bool arr, object v)
        {
            if (no < 0 || L[no].Arr != arr || idx >= L[no].V.Count) return REFUSED;
            L[no].V[idx] = v;
            return 0;
        }
        static byte[] Cut(object v, uint len) { return ((byte[])v).Take((int)len).ToArray(); }

        public int SetStrValue(int no, string value) { return Set(no, 0, false, value); }
        public int SetStrValueByName(string name, string value) { return Set(GetBindNo(name), 0, false, value); }
        public int SetNumValue(int no, int value, short ind) { return Set(no, 0, false, ind < 0 ? null : (object)value); }
        public int SetNumValueByName(string name, int value, short ind) { return SetNumValue(GetBindNo(name), value, ind); }
        public int SetBinValue(int no, object value, uint len) { return Set(no, 0, false, Cut(value, len)); }
        public int SetStrArrayValue(int no, int idx, string value) { return Set(no, idx, true, value); }
        public int SetStrArrayValueByName(string name, int idx, string value) { return Set(GetBindNo(name), idx, true, value); }
        public int SetNumArrayValue(int no, int idx, int value, short ind) { return Set(no, idx, true, ind < 0 ? null : (object)value); }
        public int SetNumArrayValueByName(string name, int idx, int value, short ind) { return SetNumArrayValue(GetBindNo(name), idx, value, ind); }
        public int SetBinArrayValue(int no, int idx, object value, uint len) { return Set(no, idx, true, Cut(value, len)); }
        public int SetBinArrayValueByName(string name, int idx, object value, uint len) { return Set(GetBindNo(name), idx, true, Cut(value, len)); }
    }

    /// <summary>How a value (a bind's or a column's) reads as text, number, bytes and length.</summary>
    static class Conv
    {
        internal static string Str(object v)
        {
            if (v == null) return "";
            if (v is byte[] b) return BitConverter.ToString(b).Replace("-", "");
            // Oracle shows a NUMBER without trailing zeros (12.50 reads back as 12.5).
            if (v is decimal m) return m.ToString("0.############################", CultureInfo.InvariantCulture);
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        // The indicator is -1 for NULL (the number is then 0) and 0 for a value.
        internal static int Num(object v, ref short ind)
        {
            ind = (short)(v == null ? -1 : 0);
            return v == null ? 0 : (int)Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        internal static void Bin(object v, ref object data, ref uint len)
        {
            var b = v as byte[] ?? new byte[0];
            data = b;
            len = (uint)b.Length;
        }

        internal static int Len(object v) { return v is byte[] b ? b.Length : Encoding.UTF8.GetByteCount(Str(v)); }
    }
}

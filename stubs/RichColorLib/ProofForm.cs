// Stands in for the RichColorLib colouring library (ProofForm / ProofFormClass: a word set), which
// can't be had. Only the members OraCool calls. A word set holds its name, the delimiter
// characters, a colour table and its words in priority order; each word has a type (0 word,
// 1 line comment, 2 literal running to its end mark), a colour number into the table, the line
// breaks and indent steps that reform puts before and after it, and the flag marking the comment
// markers. Saved as UTF-8 text, one item a line (# starts a comment line), fields split by tabs:
//   NAME<tab>name / DELIM<tab>characters / COLOR<tab>RRGGBB /
//   WORD<tab>word<tab>type<tab>colour<tab>before<tab>after<tab>indent before<tab>indent after<tab>flag<tab>end mark
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace RichColorLib
{
    [ComImport, Guid("6C1E2A52-0B8D-4F3A-9E11-3D5B7A9C0F21"), CoClass(typeof(ProofFormClass))]
    public interface ProofForm
    {
        string SetName { get; set; }
        string Delimiters { get; set; }
        int WordCount { get; }
        int ColorCount { get; }
        int LoadWordSet(string path);
        int SaveWordSet(string path);
        void ClearWords();
        void ClearColors();
        void GetRtfWord(int index, ref string word, ref int mode, ref int color, ref int before, ref int after,
            ref int indentBefore, ref int indentAfter, ref int flag, ref string endWord);
        void SetRtfWord(string word, int mode, int color, int before, int after, int indentBefore, int indentAfter,
            int flag, string endWord);
        void GetRtfColor(int index, ref byte red, ref byte green, ref byte blue);
        void SetRtfColor(int rgb);
    }

    public class ProofFormClass : ProofForm
    {
        internal class Word
        {
            public string Text, End;
            public int Mode, Color, Before, After, IndentBefore, IndentAfter, Flag;
        }

        internal readonly List<Word> Words = new List<Word>();
        internal readonly List<int> Colors = new List<int>();
        private string delimiters = "";

        public string SetName { get; set; } = "";
        public string Delimiters { get { return delimiters; } set { delimiters = value ?? ""; } }
        public int WordCount { get { return Words.Count; } }
        public int ColorCount { get { return Colors.Count; } }

        public void ClearWords() { Words.Clear(); }
        public void ClearColors() { Colors.Clear(); }

        public void GetRtfWord(int index, ref string word, ref int mode, ref int color, ref int before, ref int after,
            ref int indentBefore, ref int indentAfter, ref int flag, ref string endWord)
        {
            Word w = Words[index];
            word = w.Text; mode = w.Mode; color = w.Color; before = w.Before; after = w.After;
            indentBefore = w.IndentBefore; indentAfter = w.IndentAfter; flag = w.Flag; endWord = w.End;
        }

        public void SetRtfWord(string word, int mode, int color, int before, int after, int indentBefore, int indentAfter,
            int flag, string endWord)
        {
            if (string.IsNullOrEmpty(word)) return;
            Words.Add(new Word { Text = word, Mode = mode, Color = color, Before = before, After = after,
                IndentBefore = indentBefore, IndentAfter = indentAfter, Flag = flag, End = endWord ?? "" });
        }

        public void GetRtfColor(int index, ref byte red, ref byte green, ref byte blue)
        {
            int c = Colors[index];
            red = (byte)(c >> 16); green = (byte)(c >> 8); blue = (byte)c;
        }

        public void SetRtfColor(int rgb) { Colors.Add(rgb & 0xFFFFFF); }

        // The callers build paths with Windows separators.
        private static string LocalPath(string path) { return path.Replace('\\', Path.DirectorySeparatorChar); }

        public int SaveWordSet(string path)
        {
            var sb = new StringBuilder();
            sb.Append("NAME\t").Append(SetName).Append('\n');
            sb.Append("DELIM\t").Append(Delimiters).Append('\n');
            foreach (int c in Colors) sb.Append("COLOR\t").Append(c.ToString("X6")).Append('\n');
            foreach (Word w in Words)
                sb.Append(string.Join("\t", "WORD", w.Text, w.Mode, w.Color, w.Before, w.After, w.IndentBefore,
                    w.IndentAfter, w.Flag, w.End)).Append('\n');
            try { File.WriteAllText(LocalPath(path), sb.ToString(), new UTF8Encoding(false)); }
            catch (Exception) { return -1; }
            return 0;
        }

        public int LoadWordSet(string path)
        {
            string[] lines;
            try { lines = File.ReadAllLines(LocalPath(path), Encoding.UTF8); }
            catch (Exception) { return -1; }
            var set = new ProofFormClass();
            foreach (string line in lines)
            {
                string[] f = line.Split('\t');
                if (line == "" || line[0] == '#') continue;
                if (f.Length < 2) return -1;
                switch (f[0])
                {
                    case "NAME": set.SetName = line.Substring(5); break;
                    case "DELIM": set.Delimiters = line.Substring(6); break;
                    case "COLOR":
                        int rgb;
                        if (!int.TryParse(f[1], NumberStyles.HexNumber, null, out rgb)) return -1;
                        set.SetRtfColor(rgb);
                        break;
                    case "WORD":
                        int[] n = new int[7];
                        if (f.Length != 10) return -1;
                        for (int i = 0; i < 7; i++) if (!int.TryParse(f[i + 2], out n[i])) return -1;
                        set.SetRtfWord(f[1], n[0], n[1], n[2], n[3], n[4], n[5], n[6], f[9]);
                        break;
                    default: return -1;
                }
            }
            SetName = set.SetName; Delimiters = set.Delimiters;
            Words.Clear(); Words.AddRange(set.Words);
            Colors.Clear(); Colors.AddRange(set.Colors);
            return 0;
        }

        private bool IsDelimiter(char c) { return char.IsWhiteSpace(c) || delimiters.IndexOf(c) >= 0; }

        /// <summary>
        /// Cuts text into pieces: each piece is a word of the set (or a comment / literal it opens)
        /// or a run of other text (Word null). The first word in set order that matches wins; a word
        /// of type 0 matches only as a whole word between delimiters.
        /// </summary>
        internal List<KeyValuePair<string, Word>> Scan(string text, bool ignoreCase)
        {
            var pieces = new List<KeyValuePair<string, Word>>();
            StringComparison cmp = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            int plain = 0, i = 0;
            while (i < text.Length)
            {
                bool wordStart = i == 0 || IsDelimiter(text[i - 1]) || IsDelimiter(text[i]);
                Word hit = null;
                int len = 0;
                foreach (Word w in Words)
                {
                    if (i + w.Text.Length > text.Length || string.Compare(text, i, w.Text, 0, w.Text.Length, cmp) != 0) continue;
                    len = w.Text.Length;
                    if (w.Mode == 0)
                    {
                        if (!wordStart && !IsDelimiter(w.Text[0])) continue;
                        if (i + len < text.Length && !IsDelimiter(text[i + len]) && !IsDelimiter(w.Text[len - 1])) continue;
                    }
                    else if (w.Mode == 1)
                    {
                        int eol = text.IndexOf('\n', i + len);
                        len = (eol < 0 ? text.Length : eol) - i;
                    }
                    else
                    {
                        int end = w.End == "" ? -1 : text.IndexOf(w.End, i + len, cmp);
                        len = (end < 0 ? text.Length : end + w.End.Length) - i;
                    }
                    hit = w;
                    break;
                }
                if (hit == null) { i++; continue; }
                if (plain < i) pieces.Add(new KeyValuePair<string, Word>(text.Substring(plain, i - plain), null));
                pieces.Add(new KeyValuePair<string, Word>(text.Substring(i, len), hit));
                plain = i += len;
            }
            if (plain < text.Length) pieces.Add(new KeyValuePair<string, Word>(text.Substring(plain), null));
            return pieces;
        }
    }
}

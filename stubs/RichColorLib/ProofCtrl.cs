// Stands in for the RichColorLib colouring library (ProofCtrl / ProofCtrlClass: the engine that
// colours and reforms the editor's text as RTF and drives its RichTextBox), which can't be had.
// Only the members OraCool calls. The boxes are reached by window handle, as the callers pass them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RichColorLib
{
    [ComImport, Guid("6C1E2A52-0B8D-4F3A-9E11-3D5B7A9C0F22"), CoClass(typeof(ProofCtrlClass))]
    public interface ProofCtrl
    {
        string RegisterKey { set; }
        void SerRtfHrader(string rtf);
        int MakeRtf(string text, ProofForm form, int ignoreCase, int makeStyle, ref string rtf);
        string RemoveComments(string text, ProofForm form);
        void LockObjUpdate(int hWnd);
        void ScrollText(int hWnd, int x, int line);
        int GetTopIndex(int hWnd);
        void SetTab(int hWnd, int tabChars);
    }

    public class ProofCtrlClass : ProofCtrl
    {
        private string fontTable = "{\\fonttbl{\\f0\\fnil " + Control.DefaultFont.Name + ";}}";
        private int fontSize = (int)(Control.DefaultFont.SizeInPoints * 2);
        private Control locked;

        // No licence is registered: the key is dropped.
        public string RegisterKey { set { } }

        /// <summary>Keeps the font table and font size of the box's RTF for the RTF made later.</summary>
        public void SerRtfHrader(string rtf)
        {
            int start = rtf.IndexOf("{\\fonttbl"), end = start, depth = 0;
            if (start < 0) return;
            do { depth += rtf[end] == '{' ? 1 : rtf[end] == '}' ? -1 : 0; end++; } while (depth > 0 && end < rtf.Length);
            fontTable = rtf.Substring(start, end - start);
            Match size = Regex.Match(rtf.Substring(end), @"\\fs(\d+)");
            if (size.Success) fontSize = int.Parse(size.Groups[1].Value);
        }

        /// <summary>
        /// Turns text into RTF with the words, comments and literals of the set in their colours.
        /// makeStyle 1 reforms the text first by the set's line breaks and indents. 0 when made.
        /// </summary>
        public int MakeRtf(string text, ProofForm form, int ignoreCase, int makeStyle, ref string rtf)
        {
            var set = form as ProofFormClass;
            if (set == null || text == null) return -1;
            if (makeStyle == 1) text = Reform(set.Scan(text, ignoreCase != 0));
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0\\uc1").Append(fontTable).Append("{\\colortbl;");
            foreach (int c in set.Colors) sb.AppendFormat("\\red{0}\\green{1}\\blue{2};", c >> 16, (c >> 8) & 255, c & 255);
            sb.Append("}\\pard\\plain\\f0\\fs").Append(fontSize).Append(' ');
            foreach (var piece in set.Scan(text, ignoreCase != 0))
            {
                bool colour = piece.Value != null && piece.Value.Color >= 0 && piece.Value.Color < set.Colors.Count;
                if (colour) sb.Append("{\\cf").Append(piece.Value.Color + 1).Append(' ');
                foreach (char ch in piece.Key)
                {
                    if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                    else if (ch == '\n') sb.Append("\\par\r\n");
                    else if (ch == '\t') sb.Append("\\tab ");
                    else if (ch >= 0x80) sb.Append("\\u").Append((short)ch).Append('?');
                    else if (ch != '\r') sb.Append(ch);
                }
                if (colour) sb.Append('}');
            }
            rtf = sb.Append('}').ToString();
            return 0;
        }

        // Blank runs become one space or their line breaks, lines start with the indent level in
        // tabs, and each word of the set adds its breaks and indent steps before and after it.
        private static string Reform(List<KeyValuePair<string, ProofFormClass.Word>> pieces)
        {
            var sb = new StringBuilder();
            int level = 0;
            bool lineStart = true, space = false;
            Action<int> breaks = n =>
            {
                if (n <= 0 || sb.Length == 0) return;
                while (sb.Length > 0 && (sb[sb.Length - 1] == ' ' || sb[sb.Length - 1] == '\t')) sb.Length--;
                int have = 0;
                while (have < sb.Length && sb[sb.Length - 1 - have] == '\n') have++;
                sb.Append('\n', Math.Max(0, n - have));
                lineStart = true; space = false;
            };
            Action<string> put = s =>
            {
                if (lineStart) sb.Append('\t', level);
                else if (space) sb.Append(' ');
                sb.Append(s);
                lineStart = space = false;
            };
            foreach (var piece in pieces)
            {
                ProofFormClass.Word w = piece.Value;
                if (w == null)
                {
                    foreach (Match m in Regex.Matches(piece.Key, @"\s+|\S+"))
                    {
                        if (!char.IsWhiteSpace(m.Value[0])) put(m.Value);
                        else if (m.Value.Contains("\n")) breaks(m.Value.Split('\n').Length - 1);
                        else space = true;
                    }
                    continue;
                }
                level = Math.Max(0, level + w.IndentBefore);
                breaks(w.Before);
                put(piece.Key);
                level = Math.Max(0, level + w.IndentAfter);
                breaks(w.After);
            }
            return sb.ToString();
        }

        /// <summary>The text without the set's comments (words flagged as comment markers).</summary>
        public string RemoveComments(string text, ProofForm form)
        {
            var set = form as ProofFormClass;
            if (set == null) return text;
            var sb = new StringBuilder();
            foreach (var piece in set.Scan(text, true))
            {
                if (piece.Value == null || piece.Value.Mode == 0 || piece.Value.Flag == 0) sb.Append(piece.Key);
                else if (piece.Value.Mode == 2) sb.Append(' ');
            }
            return sb.ToString().TrimStart();
        }

        /// <summary>
        /// Holds the window's layout until LockObjUpdate(0), which repaints it; one window at a
        /// time. (Mono paints on the next pass of the message loop, so the rewrite shows at once.)
        /// </summary>
        public void LockObjUpdate(int hWnd)
        {
            if (hWnd == 0)
            {
                if (locked != null && !locked.IsDisposed) { locked.ResumeLayout(); locked.Invalidate(true); }
                locked = null;
            }
            else if (locked == null)
            {
                locked = Control.FromHandle(new IntPtr(hWnd));
                if (locked != null) locked.SuspendLayout();
            }
        }

        /// <summary>The first line shown in the box.</summary>
        public int GetTopIndex(int hWnd)
        {
            var box = Control.FromHandle(new IntPtr(hWnd)) as TextBoxBase;
            return box == null ? 0 : box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1)));
        }

        /// <summary>
        /// Scrolls the box so that the line is the first one shown. The box scrolls through its
        /// caret, which is left at the start of that line (the callers set their caret after this).
        /// </summary>
        public void ScrollText(int hWnd, int x, int line)
        {
            var box = Control.FromHandle(new IntPtr(hWnd)) as TextBoxBase;
            if (box == null) return;
            box.Select(box.TextLength, 0);
            box.ScrollToCaret();
            box.Select(Math.Max(0, box.GetFirstCharIndexFromLine(line)), 0);
            box.ScrollToCaret();
        }

        /// <summary>Sets the box's tab stops every tabChars characters.</summary>
        public void SetTab(int hWnd, int tabChars)
        {
            var box = Control.FromHandle(new IntPtr(hWnd)) as RichTextBox;
            if (box == null || tabChars <= 0) return;
            int width = TextRenderer.MeasureText(new string('0', 10), box.Font, Size.Empty, TextFormatFlags.NoPadding).Width * tabChars / 10;
            var stops = new int[32];
            for (int i = 0; i < stops.Length; i++) stops[i] = width * (i + 1);
            int start = box.SelectionStart, length = box.SelectionLength;
            box.SelectAll();
            box.SelectionTabs = stops;
            box.Select(start, length);
        }
    }
}

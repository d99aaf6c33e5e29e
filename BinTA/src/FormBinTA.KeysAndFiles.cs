/*
 * Implements the hex-dump editor's keyboard, caret, status-bar, file and scrolling behaviour
 * around the text box txtBinMain. Each dump line there is an eight-digit hex offset, a colon, then
 * up to sixteen hyphen-separated hex bytes, so byte i of a line starts at column 9 + 3i. Key and
 * mouse handlers turn the caret position into an index into the shared buffer binRes (valid below
 * byteCount), change it, record the change on clUndo through stUndo, and rewrite only the affected
 * dump line. OpenFile, the save methods and the size menu replace or write binRes. The scroll
 * handlers keep OffsetLine, the text box and vScrlBarMain in step, and use blScroolNow to stop
 * their events from re-triggering each other.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BinTA
{
    public partial class FormBinTA : Form, IBinTA
    {
        //*** handle key down ***//
        private void txtBinDat_KeyDown(object sender, KeyEventArgs e)
        {
            // undo request of undo data not exist, skip this key
            if ((e.Control == true && e.KeyCode == Keys.Z) ||
                    (DataReadOnly && e.Control == true && e.KeyCode == Keys.X))
            {
                // Ctrl+Z, and Ctrl+X on read-only data, are dropped here only when the undo store
                // is empty; otherwise they go on to the Control check below, which returns without
                // handling them.
                if (clUndo.iDatCount == 0)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
            }

            // meta-shift key down, skip
            if (e.Alt || e.Control)  // control or meta key down
                return;
            // Any Alt or Ctrl combination has already returned above; a lone Shift press also
            // returns here, which skips the status refresh.
            if (e.KeyCode == Keys.ShiftKey)
                return;

            char c;
            int addr, v32, size, cursor, blength;
            string code;
            bool bReplace;
            byte[] bary;
            // stb collects the rebuilt text of one dump line after a data edit.
            StringBuilder stb = new StringBuilder();

            // switch input/scroll mode
            if (!bInputMode)
            {
                // Outside input mode the dump is browse-only: Insert enters input mode (refused
                // for read-only data), Escape drops the selection, and every other key is marked
                // handled and suppressed.
                if (e.KeyCode == Keys.Insert && !DataReadOnly)
                {
                    // set Input mode
                    bInputMode = true;
                    stsInfo.Text = "";
                }
                else
                {
                    if (e.KeyCode == Keys.Escape)
                        txtBinMain.SelectionLength = 0;

                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                return;
            }
            // Insert is consumed while in input mode, and nothing in this method sets bInputMode
            // back to false.
            if (e.KeyCode == Keys.Insert)
            {
                e.Handled = true;
                return;
            }

            // check status
            int x, y;
            // GetKeyPos gives 1-based coordinates, so x - 1 is the column and y - 1 the line. The
            // first nibble of a line is at x = 10 and each byte takes three columns, so (x - 10) /
            // 3 is the byte within the line; e.g. OffsetLine 0, y = 2, x = 16 gives 16 + 2 =
            // address 18.
            GetKeyPos(out x, out y);
            addr = OffsetLine + (y - 1) * 16 + (x - 10) / 3;
            // If the caret maps to no byte (no buffer, empty buffer, or an address outside
            // 0..byteCount-1 such as the padding of a short last line), every key is blocked.
            if (binRes == null || byteCount == 0 || addr >= byteCount || addr < 0)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            // cursor is the selection length; non-zero turns the operator keys into range
            // operations and changes how the caret is restored afterwards.
            cursor = txtBinMain.SelectionLength;

            // terminate key, back space key  ?
            switch (e.KeyCode)
            {
                // enter, backspace key, tab key, delete key
                case Keys.Back:
                case Keys.Return:
                case Keys.Tab:
                case Keys.Delete:
                    // These keys are only marked handled; bytes are never inserted or removed from
                    // the keyboard in this method, only overwritten.
                    e.Handled = true;
                    break;

                // select
                case Keys.Left:
                    // At x = 10, the first nibble of a line, the key is marked handled. When the
                    // character before the caret is a '-' separator, the caret is first stepped
                    // back over it, so the move lands on the previous byte's low nibble.
                    if (cursor == 0 && txtBinMain.SelectionStart > 0)
                    {
                        code = txtBinMain.Text.Substring(txtBinMain.SelectionStart - 1, 1);
                        // check x pos
                        if (x < 11)
                        {
                            e.Handled = true;
                        }
                        else if (code == "-")
                        {
                            txtBinMain.SelectionStart -= 1;
                        }
                    }
                    break;

                case Keys.Right:
                    if (cursor == 0 && txtBinMain.SelectionStart < cursor)
                    {
                        code = txtBinMain.Text.Substring(txtBinMain.SelectionStart + 1, 1);
                        // check tailend
                        if (code == " ")
                        {
                            e.Handled = true;
                        }
                        else if (code == "-")
                        {
                            txtBinMain.SelectionStart += 1;
                        }
                    }
                    break;

                case Keys.Up:
                    // check y pos
                    if (y < 1)
                        e.Handled = true;
                    break;

                // Down is refused when the same column on the next line would address a byte at or
                // beyond byteCount, as on a short final line.
                case Keys.Down:
                    // check line count
                    if (OffsetLine + y * 16 + (x - 10) / 3 >= byteCount)
                        e.Handled = true;
                    break;

                // data input keys
                case Keys.D0:
                // Hex digits, numpad digits and the operator keys + - * / , . all edit data, but
                // only while the caret is inside the hex columns x = 10..56.
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Multiply:
                case Keys.Add:
                case Keys.Subtract:
                case Keys.Divide:
                case Keys.Oemcomma:
                case Keys.OemPeriod:
                    // hex area input
                    if (x > 9 && x < 57)
                    {
                        // Numpad digits are mapped to '0'..'9'. For D0-D9 and A-F the Keys value
                        // equals the ASCII code of the character, so the cast gives the typed
                        // digit. The operator keys never use c.
                        if ((Keys.NumPad0 <= e.KeyCode) && (e.KeyCode <= Keys.NumPad9))
                            c = (char)((int)(e.KeyCode) - (int)Keys.NumPad0 + (int)'0');
                        else
                            c = (char)(int)(e.KeyCode);
                        // n is the caret's place in its three-column cell: 0 is the high nibble, 1
                        // the low nibble, 2 the '-' after the byte. On the separator the edit
                        // moves to the next byte's high nibble, and if that byte is past byteCount
                        // the key is dropped.
                        int n = (x - 10) % 3;
                        if (n == 2)   // next nible
                        {
                            if (addr + 1 >= byteCount)
                            {
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                                return;
                            }
                            txtBinMain.SelectionStart += 1;
                            x += 1;
                            addr = OffsetLine + (y - 1) * 16 + (x - 10) / 3;
                            n = 0;
                        }


                        // ロック開始
                        LockWindowUpdate(txtBinMain.Handle);

                        // remember undo data
                        stUndo.Mode = MODELIST.BYTECAHNGE;
                        // A single-byte undo record is prepared before any change. It is pushed
                        // further down only if the byte really changed; the range path overwrites
                        // stUndo with its own record.
                        stUndo.Addr = addr;
                        stUndo.oldByteArry = new byte[] { binRes[addr] };

                        // set data
                        switch (e.KeyCode)
                        {
                            // + and - add or subtract 1, or 16 with Shift, and wrap modulo 256,
                            // e.g. 0xFF + 1 = 0x00 and 0x05 - 16 = 0xF5. bReplace false keeps the
                            // caret on its nibble.
                            case Keys.Subtract:
                                if (e.Shift == true)
                                    binRes[addr] -= 16;
                                else
                                    binRes[addr]--;
                                bReplace = false;
                                break;

                            case Keys.Add:
                                if (e.Shift == true)
                                    binRes[addr] += 16;
                                else
                                    binRes[addr]++;
                                bReplace = false;
                                break;

                            case Keys.Divide:
                            case Keys.Multiply:
                            case Keys.OemPeriod:
                            case Keys.Oemcomma:

                                // extand date bit calc
                                if (cursor != 0)
                                {
                                    // nibble tailend pos
                                    size = GetIndAddr(txtBinMain.SelectionStart + cursor, true, out bReplace);
                                    // The range runs from the caret byte to the byte GetIndAddr
                                    // finds at the selection end. If that end lies before the
                                    // caret, it becomes addr | 0x0f (0x23 gives 0x2F). It is then
                                    // clipped to the last byte.
                                    if (addr > size)
                                        size = addr | 0x0f;
                                    if (size >= byteCount)
                                        size = byteCount - 1;
                                    blength = size - addr + 1;

                                    // Ranges of 2, 3 or 4 bytes are joined into one integer; any
                                    // other length, longer ranges included, falls back to the
                                    // caret byte alone. With the endian item checked the lowest
                                    // address is least significant: bytes 12 34 give 0x3412 when
                                    // checked and 0x1234 when not.
                                    switch (blength)
                                    {
                                        case 0x02:
                                            v32 = mnuMainSetEndian.Checked ?
                                                binRes[addr + 1] * 256 + binRes[addr] :
                                                binRes[addr] * 256 + binRes[addr + 1];
                                            break;

                                        case 0x03:
                                            v32 = mnuMainSetEndian.Checked ?
                                                binRes[addr + 2] * 256 * 256 + binRes[addr + 1] * 256 + binRes[addr] :
                                                binRes[addr] * 256 * 256 + binRes[addr + 1] * 256 + binRes[addr + 2];
                                            break;

                                        case 0x04:
                                            v32 = mnuMainSetEndian.Checked ?
                                                binRes[addr + 3] * 256 * 256 * 256 + binRes[addr + 2] * 256 * 256 + binRes[addr + 1] * 256 + binRes[addr] :
                                                binRes[addr] * 256 * 256 * 256 + binRes[addr + 1] * 256 * 256 + binRes[addr + 2] * 256 + binRes[addr + 3];
                                            break;

                                        default:
                                            v32 = binRes[addr];
                                            blength = 1;
                                            break;
                                    }

                                    // The operation runs on an unsigned 32-bit copy. Bits pushed
                                    // above the blength-byte field are discarded, because only the
                                    // low blength bytes of the result are written back.
                                    unchecked
                                    {
                                        uint uv32 = unchecked((uint)v32);
                                        switch (e.KeyCode)
                                        {
                                            case Keys.Oemcomma:
                                                // Shift+comma rotates left inside the field. '<<'
                                                // binds tighter than '&', so the test reads the
                                                // field's top bit (0x80 << 8*(blength-1)) and feeds
                                                // it into bit 0. For blength 2, 0x8001 becomes
                                                // 0x10003 and is stored as 0x0003.
                                                if (e.Shift == true)
                                                    uv32 = ((uv32 << 1) | ((uv32 & 0x80 << (8 * (blength - 1))) == 0 ? 0x0U : 0x01U));
                                                else
                                                    uv32 <<= 1;
                                                break;

                                            case Keys.OemPeriod:
                                                // Shift+period rotates right, moving bit 0 to bit 7
                                                // + 8*(blength-1); for blength 2, 0x0001 becomes
                                                // 0x8000. Without Shift both keys are plain shifts
                                                // with zero fill.
                                                if (e.Shift == true)
                                                    uv32 = ((uv32 >> 1) | ((uv32 & 0x01U) << (7 + 8 * (blength - 1))));
                                                else
                                                    uv32 >>= 1;
                                                break;

                                            case Keys.Multiply:
                                                uv32 = ~uv32;
                                                break;

                                            // Divide negates in two's complement; for blength 2,
                                            // 0x0001 gives 0xFFFFFFFF, written back as FF FF.
                                            case Keys.Divide:
                                                uv32 = (~uv32) + 1;
                                                break;

                                            case Keys.OemMinus:
                                                break;
                                        }
                                        // BitConverter.GetBytes returns the four bytes in host
                                        // order, least significant first on little-endian hosts.
                                        bary = BitConverter.GetBytes(uv32);
                                    }

                                    // remember undo data
                                    stUndo.Mode = MODELIST.REPLACEDATA;
                                    // A range edit records its own REPLACEDATA entry with the
                                    // bytes before and after and pushes it here. The single-byte
                                    // push further down is skipped for it because cursor is
                                    // non-zero.
                                    stUndo.Addr = addr;
                                    stUndo.oldByteArry = new byte[blength];
                                    Array.Copy(binRes, addr, stUndo.oldByteArry, 0, blength);

                                    // When checked, the low blength bytes are copied in order.
                                    // When unchecked they are written reversed, so the caret byte
                                    // receives the most significant byte of the field. v32 and
                                    // size are reused as loop counters.
                                    if (mnuMainSetEndian.Checked)
                                        Array.Copy(bary, 0, binRes, addr, blength);
                                    else
                                        for (v32 = blength - 1, size = addr; v32 >= 0; v32--, size++)
                                            binRes[size] = bary[v32];

                                    stUndo.newByteArry = new byte[blength];
                                    Array.Copy(binRes, addr, stUndo.newByteArry, 0, blength);
                                    clUndo.push(stUndo);
                                }
                                else
                                {
                                    // With no selection the same keys act on the caret byte alone,
                                    // and the single-byte record prepared above covers the change.
                                    switch (e.KeyCode)
                                    {
                                        case Keys.OemMinus:
                                            break;
                                        // Period shifts right; with Shift it rotates bit 0 into
                                        // bit 7, e.g. 0x03 becomes 0x81.
                                        case Keys.OemPeriod:
                                            // SHIFT + '>'
                                            if (e.Shift == true)
                                                binRes[addr] = (byte)(((binRes[addr] >> 1) & 0x7f) | ((binRes[addr] << 7) & 0x80));
                                            else
                                                binRes[addr] >>= 1;
                                            break;

                                        case Keys.Multiply:
                                            binRes[addr] = unchecked((byte)(~binRes[addr]));
                                            break;

                                        // For example 0x05 becomes 0xFB.
                                        case Keys.Divide:
                                            // two's complement
                                            binRes[addr] = unchecked((byte)(~binRes[addr] + 1));
                                            break;

                                        // Comma shifts left; with Shift bit 7 wraps into bit 0,
                                        // e.g. 0x81 becomes 0x03.
                                        case Keys.Oemcomma:
                                            // SHIFT + '<'
                                            if (e.Shift == true)
                                                binRes[addr] = (byte)(((binRes[addr] << 1) & 0xfe) | ((binRes[addr] >> 7) & 0x01));
                                            else
                                                binRes[addr] <<= 1;
                                            break;
                                    }
                                }

                                // bReplace false means the caret does not advance, and any
                                // selection is restored afterwards.
                                bReplace = false;
                                break;

                            case Keys.Separator:
                            case Keys.Decimal:
                            case Keys.OemMinus:
                            default:
                                // A typed hex digit replaces one nibble: the new character is
                                // joined with the other nibble read from the text and parsed as
                                // hex. If the text shows 3F, typing A on the high nibble parses
                                // AF, and typing 0 on the low nibble parses 30.
                                switch (n)
                                {
                                    case 0:
                                        binRes[addr] = byte.Parse(c + txtBinMain.Text.Substring(txtBinMain.SelectionStart + 1, 1),
                                                                    System.Globalization.NumberStyles.HexNumber);
                                        break;

                                    case 1:
                                        binRes[addr] = byte.Parse(txtBinMain.Text.Substring(txtBinMain.SelectionStart - 1, 1) + c,
                                                                    System.Globalization.NumberStyles.HexNumber);
                                        break;
                                }
                                bReplace = true;
                                break;
                        }

                        // This pushes the prepared record for nibble edits and for operator keys
                        // without a selection, but only when the value differs, so a key that
                        // changes nothing adds no undo entry.
                        if ((!bReplace && cursor == 0) || bReplace)
                        {
                            // check change data
                            if (binRes[addr] != stUndo.oldByteArry[0])
                            {
                                // remember undo data
                                stUndo.newByteArry = new byte[] { binRes[addr] };
                                clUndo.push(stUndo);
                            }
                        }

                        // update data drump one line
                        y--;
                        // From here y is the 0-based index of the edited line. For the first two
                        // bytes of a line, or after a range edit, AsciiRedraw also runs for the
                        // preceding line and the caret is put back before the line text is
                        // replaced.
                        if ((x - 10) / 3 < 2 || (!bReplace && cursor > 0))
                        {
                            AsciiRedraw(y - 1);
                            txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(y) + x - 1;
                        }

                        // make data line string
                        int o;
                        stb.Append((OffsetLine + y * 16).ToString("X8") + ":" + 
                            BitConverter.ToString(binRes, OffsetLine + y * 16, min(16, byteCount - (OffsetLine + y * 16))).PadRight(68));

                        // get line text last pos
                        o = txtBinMain.GetFirstCharIndexOfCurrentLine();
                        // The line spans from its first character up to the next newline, or to
                        // the end of the text on the last line. Replacing exactly that span
                        // through SelectedText leaves the other lines where they are.
                        if ((size = txtBinMain.Text.IndexOf("\n", o)) == -1)
                            size = txtBinMain.TextLength;

                        // insert one line text
                        txtBinMain.SelectionStart = o;
                        txtBinMain.SelectionLength = size - o;
                        txtBinMain.SelectedText = stb.ToString();

                        // set cursor pos and range;
                        AsciiRedraw(y);
                        // For bytes 14 and 15 of the line, or after a range edit, the next line is
                        // also passed to AsciiRedraw when it exists.
                        if ((x - 10) / 3 > 13 || (!bReplace && cursor > 0))
                        {
                            if (LineCount > y + 1)
                                AsciiRedraw(y + 1);
                        }


                        txtBinMain.SelectionLength = 0;
                        // Because x is 1-based, line start + x is one column past the edited
                        // nibble, so a high-nibble edit lands on the low nibble. After a
                        // low-nibble edit that column is the separator: a '-' is skipped to reach
                        // the next byte, and padding steps back. At x = 56 the caret goes to
                        // column 9 of the next line, or back when GetFirstCharIndexFromLine
                        // returns -1.
                        if (bReplace)
                        {
                            txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(y) + x;
                            if (n == 1)
                            {
                                if (x < 56)
                                {
                                    if (txtBinMain.Text.Substring(txtBinMain.SelectionStart, 1) != " ")
                                        txtBinMain.SelectionStart++;
                                    else
                                        txtBinMain.SelectionStart--;
                                }
                                else
                                {
                                    if ((o = txtBinMain.GetFirstCharIndexFromLine(y + 1)) == -1)
                                        txtBinMain.SelectionStart--;
                                    else
                                        txtBinMain.SelectionStart = o + 9;
                                }
                            }
                        }
                        else
                        {
                            // Operator edits keep the caret column and reselect the same length,
                            // so the key can be repeated on the same range.
                            txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(y) + x - 1;
                            txtBinMain.SelectionLength = cursor;
                        }

                        // DataUdated is only called while the undo store holds data.
                        if (clUndo.iDatCount > 0)
                            DataUdated(0, false); ;
                    }

                    // Every key in this group is suppressed, so the text box never types the
                    // character itself. The redraw lock taken before the edit is released here.
                    e.SuppressKeyPress = true;
                    LockWindowUpdate(IntPtr.Zero);
                    break;

                // move to just end pos
                case Keys.End:
                    // End scans from column 9 until the next character is a space, so off stops on
                    // the last hex digit (column 55 on a full line). With Shift the selection
                    // starts at the current byte's high nibble and reaches that digit; without it
                    // only the caret moves.
                    int off = 9;
                    y = txtBinMain.GetFirstCharIndexOfCurrentLine();
                    for (; txtBinMain.Text.Substring(y + off + 1, 1) != " "; off++) ;
                    if (e.Shift == true)
                    {
                        txtBinMain.SelectionStart -= ((x - 10) % 3);
                        txtBinMain.SelectionLength = y + off - txtBinMain.SelectionStart + 1;
                    }
                    else
                    {
                        txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexOfCurrentLine() + off;
                    }
                    e.Handled = true;
                    break;

                // move home pos (adjust)
                case Keys.Home:
                    // Home puts the caret on the first hex digit, column 9, and clears the
                    // selection.
                    txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexOfCurrentLine() + 9;
                    txtBinMain.SelectionLength = 0;
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    txtBinMain.SelectionLength = 0;
                    break;

                // Page keys go to the text box unchanged; KeyUp then snaps the caret with
                // MoveAdjust.
                case Keys.PageUp:
                case Keys.PageDown:
                    break;

                // ignore key group
                case Keys.Space:
                case Keys.Separator:
                case Keys.Decimal:
                case Keys.OemMinus:

                case Keys.Insert:
                case Keys.Help:
                case Keys.Select:
                case Keys.Print:
                case Keys.Execute:
                case Keys.Snapshot:

                // IME
                case Keys.IMEAccept:
                case Keys.IMEConvert:
                case Keys.IMENonconvert:
                case Keys.IMEModeChange:

                // shift key down
                case Keys.ShiftKey:

                // mtrix control key ignore
                case Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                case Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                case Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                case Keys.LButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                case Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                case Keys.LButton | Keys.RButton | Keys.MButton | Keys.Back | Keys.ShiftKey | Keys.Space:
                // All other keys, listed or not, are only suppressed, so no character is typed
                // into the dump.
                default:
                    e.SuppressKeyPress = true;
                    break;
            }

            // The status bar is refreshed after every key that did not return early.
            ShowDatStatus();
        }

        //*** handle key up ***//
        private void txtBinDat_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp comes after the text box has handled the key. Only PageUp and PageDown are
            // followed by MoveAdjust, which puts the caret back on a hex digit.
            if (binRes == null || byteCount == 0)
                return;

            // meta-alt key down, skip
            if (e.Alt || e.Control)
                return;

            switch (e.KeyCode)
            {
                // move to just pos
                case Keys.PageUp:
                case Keys.PageDown:
                    MoveAdjust();
                    break;

                default:
                    break;
            }
        }

        //*** move to just pos ***//
        private void MoveAdjust()
        {
            int x, y, aa;

            // empty data skip
            if (txtBinMain.Text == "" || binRes == null || byteCount == 0)
                return;

            // stop selecting, no adjust
            if (txtBinMain.SelectionLength != 0)
                return;

            // lastline off over
            if (txtBinMain.SelectionStart >= txtBinMain.TextLength)
            {
                // A caret at or past the end of the text goes to column 55, the low nibble of byte
                // 15 on the last line. The space loop below pulls it back to the last digit when
                // that line is shorter.
                aa = txtBinMain.GetFirstCharIndexFromLine(LineCount - 1) + 55;
            }
            else
            {
                // x and y become 0-based here, so the hex digits occupy columns 9 to 55.
                GetKeyPos(out x, out y);
                x -= 1;
                y -= 1;

                // over hex area?
                if (x > 55)
                {
                    // Columns 61..75 map to the byte with the same index in the hex area: column
                    // 63 is byte 2, at column 15. Other columns right of the hex area go to column
                    // 54, the high nibble of byte 15.
                    if (x > 60 && x < 76)
                        aa = (x - 61) * 3 + 9;
                    else
                        aa = 55 - 1;
                    aa += txtBinMain.GetFirstCharIndexOfCurrentLine();
                }
                // small adjust
                else if (x < 9)
                {
                    // Columns in the offset part snap to the first digit.
                    aa = txtBinMain.GetFirstCharIndexOfCurrentLine() + 9;
                }
                else
                {
                    // adjust at SPACE left side to right side
                    aa = txtBinMain.SelectionStart;
                    // A caret on a '-' separator, where (x - 9) % 3 == 2, moves left onto the low
                    // nibble of the same byte.
                    if (((x - 9) % 3) == 2)
                        aa -= 1;
                }
            }

            // move back while SPACE on cursor pos
            while (txtBinMain.Text.Substring(aa, 1) == " ")
                aa -= 1;

            // The loop above walks the target back over padding spaces, which matters on a short
            // last line. No selection can be active here, since the method returned earlier if one
            // was.
            txtBinMain.SelectionStart = aa;
            ShowDatStatus();
        }

        //*** show data status ***//
        private void ShowDatStatus()
        {
            // Both status fields are cleared when there is no data.
            if (binRes == null || byteCount == 0)
            {
                stsPosition.Text = stsData.Text="";
                return;
            }

            int v;
            int stPos, edPos;

            // The caret's byte address is shown with at least four hex digits.
            v = GetCurAdder();
            stsPosition.Text = " Addr(" + v.ToString("X4") + ")";

            stPos = txtBinMain.SelectionStart;
            edPos = txtBinMain.SelectionLength;

            // With a selection the value starts at the caret address v. Its width comes from the
            // distance between the selection's start and end addresses, resolved and clipped as in
            // the range edit. edPos ends as length minus one, so 0x01 means two bytes. Bytes 01 02
            // show 258 unchecked and 513 checked.
            if (edPos > 0)
            {
                bool blReplace;
                stPos = GetIndAddr(stPos, false, out blReplace);
                edPos = GetIndAddr(txtBinMain.SelectionStart + edPos, true, out blReplace);
                if (stPos > edPos)
                    edPos = stPos | 0x0f;
                if (edPos >= byteCount)
                    edPos = byteCount - 1;
                edPos = edPos - stPos;

                switch(edPos)
                {
            		case 0x01:   // word
				        v = mnuMainSetEndian.Checked ?
					        binRes[v + 1] * 256 + binRes[v] :
					        binRes[v] * 256 + binRes[v + 1];
				        break;

            		case 0x02:   // 3 bytes
				        v = mnuMainSetEndian.Checked ?
					        binRes[v + 2] * 256 * 256 + binRes[v + 1] * 256 + binRes[v] :
					        binRes[v] * 256 * 256 + binRes[v + 1] * 256 + binRes[v + 2];
				        break;

            		case 0x03:   // dword
				        v = mnuMainSetEndian.Checked ?
					        (binRes[v + 3] * 256 * 256 * 256 + binRes[v + 2] * 256 * 256 + binRes[v + 1] * 256 + binRes[v]) :
					        (binRes[v] * 256 * 256 * 256 + binRes[v + 1] * 256 * 256 + binRes[v + 2] * 256 + binRes[v + 3]);
				        break;

            		default:
				        v = binRes[v];
				        break;
                }

                // The value is shown in decimal as a signed int.
                stsData.Text = "= " + v.ToString();
                return;

            }
            // Without a selection the caret byte alone is shown, 0 to 255.
            stsData.Text = "= " + binRes[v].ToString();
        }

        //*** left button click ***//
        private void txtBinDat_MouseClick(object sender, MouseEventArgs e)
        {
            // A click hides pnlDoList and snaps the caret onto a hex digit.
            pnlDoList.Visible = false;

            MoveAdjust();
        }

        //*** click save button ***//
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        //*** click cancel button ***//
        private void btnCancel_Click(object sender, EventArgs e)
        {
            int x, y;

            // 編集して覧る時は戻す
            if (clUndo.iDatCount > 0)
            {
                // With undo data present the user must confirm, and choosing Cancel there keeps
                // the editor open.
                DialogResult derslt = MessageBox.Show("全ての変更を取り消して終了します\r\nよろしいですか？",
                                                    SysName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (derslt == DialogResult.Cancel) return;

                // Undo is applied again and again until clUndo.undo returns true; the coordinates
                // it returns are not used. Only bit 0 of gintDataMode is kept, the bit SaveFile
                // checks before it overwrites.
                do ; while (!clUndo.undo(this, out x, out y));
                gintDataMode &= 0x0001;		// 変更フラグのクリア
            }

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        //*** dig data dump load ***//
        private void frmBinEdit_Load(object sender, EventArgs e)
        {
            // The size is shown in hex with an 'h' and in decimal, e.g. 4096 bytes gives "1000h
            // 4096".
            stsDatSize.Text = this.byteCount.ToString("X") + "h " + this.byteCount.ToString();
        }

        //*** click new button ***//
        private void mnuMainFileNew_Click(object sender, EventArgs e)
        {
            // When checkModify returns No, nothing happens. Otherwise MakeNew replaces the data
            // and the undo history is cleared, so undo cannot reach the old buffer.
            if (checkModify() == DialogResult.No)
                return;

            MakeNew(true);
            clUndo.clear();
        }

        //*** click save as button ***//
        private void mnuMainFileSaveAs_Click(object sender, EventArgs e)
        {
            SaveAsFile();
        }

        //*** save as  ***//
        private void SaveAsFile()
        {
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();

            sfd.AddExtension = false;
            sfd.CheckFileExists = false;
            sfd.CheckPathExists = true;
            sfd.DereferenceLinks = false;

            //既に存在するファイル名を指定したとき警告する
            sfd.OverwritePrompt = true;

            sfd.ValidateNames = true;

            //[ファイルの種類]に表示される選択肢を指定する
            sfd.Filter = "すべてのファイル (*.*)|*.*";

            // The proposed path is the current file's directory (everything up to the last
            // backslash) plus the name typed in the toolbar box. With no backslash, LastIndexOf
            // gives -1 and only the typed name is used.
            sfd.FileName = gstrFileName.Substring(0, gstrFileName.LastIndexOf('\\') + 1) + tStripTxtFName.Text;

            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            // The new path is stored before writing, so it stays in gstrFileName even if the write
            // fails.
            gstrFileName = sfd.FileName;

            SaveFileMain();
        }

        //*** file save ***//
        private void SaveFileMain()
        {
            string pfile;

            // The buffer is written only when blRegistered is set. Otherwise a message built from
            // GetRegInfo, decoded with the EncodeName encoding, is shown and no file is touched.
            if (!blRegistered)
            {
                MessageBox.Show(Encoding.GetEncoding(this.EncodeName).GetString(GetRegInfo()),
                                "BinTA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                stsInfo.Text = "保存できませんでした";
            }
            else
            {
                try
                {
                    // FileMode.Create truncates an existing file. Exactly byteCount bytes are
                    // written, and an empty buffer gives an empty file.
                    using (FileStream fs = new FileStream(gstrFileName, FileMode.Create, FileAccess.Write))
                    {
                        if (this.byteCount > 0)
                            fs.Write(binRes, 0, this.byteCount);
                    }
                }
                catch (Exception ex)
                {
                    // After a failure the message is shown and the title is not updated.
                    MessageBox.Show(ex.Message, SysName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                stsInfo.Text = "保存しました";
            }

            // タイトルの更新を行う
            pfile = gstrFileName.Substring(gstrFileName.LastIndexOf('\\') + 1);
            // initData gets the name without its directory; it also runs when nothing was written.
            initData(pfile);
        }

        //*** file overwrite ***//
        private void SaveFile()
        {
            // ファイルの情報が存在するか確認する
            if ((gintDataMode & 0x0001) == 0)
            {
                // Without bit 0 of gintDataMode the overwrite is refused with a status message.
                stsInfo.Text = "メモリーデータは上書き保存できません";
                return;
            }

            // An empty buffer needs confirmation, because FileMode.Create would cut the file to
            // zero bytes.
            if (byteCount == 0 && MessageBox.Show("ファイルデータが有りませんが上書きしますか？",
                SysName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                stsInfo.Text = "";
                return;
            }

            // ファイル名入力がない場合
            if (tStripTxtFName.Text == "")
            {
                SaveAsFile();
                return;
            }

            // The current directory is kept but the toolbar name is used, so a changed name saves
            // to a new file in the same folder.
            gstrFileName = gstrFileName.Substring(0, gstrFileName.LastIndexOf('\\') + 1) + tStripTxtFName.Text;
            SaveFileMain();
        }

        /// <summary>
        /// Loads the whole file into binRes and resets the view. It returns 0 on success and -1
        /// when opening or reading throws, and shows the error only when this form is active. The
        /// length is cast to int and read with a single Read call.
        /// </summary>
        public int OpenFile(string strName)
        {
            try
            {
                using (FileStream fs = new FileStream(strName, FileMode.Open, FileAccess.Read))
                {
                    byteCount = (int)fs.Length;
                    binRes = new byte[byteCount];
                    fs.Read(binRes, 0, byteCount);
                }
            }
            catch (Exception ex)
            {
                if (FormBinTA.ActiveForm == this)
                    MessageBox.Show(ex.Message, SysName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return -1;
            }

            // Under 0x1000 bytes (4096) SysMode is 0, otherwise 1. The scroll handler scrolls mode
            // 0 without rebuilding the dump and rebuilds the other modes in 512-byte steps.
            if (byteCount < 0x001000)
                SysMode = 0;
            else
                SysMode = 1;

            // The view restarts at offset 0. A leading FF FE selects encoding entry 1 and EF BB BF
            // selects entry 2; otherwise the current entry stays, and entry 0 is set only when
            // none is selected.
            OffsetLine = 0;

            // check BOM
            if (byteCount > 2 &&
                    binRes[0] == 0xff && binRes[1] == 0xfe)
                tStripCboCode.SelectedIndex = 1;
            else if (byteCount > 3 &&
                    binRes[0] == 0xef && binRes[1] == 0xbb && binRes[2] == 0xbf)
                tStripCboCode.SelectedIndex = 2;
            else if(tStripCboCode.SelectedIndex==-1)
                tStripCboCode.SelectedIndex = 0;

            // make data dump
            MakeData(this.OffsetLine);

            // gstrFileName changes only after a successful read, so a failed open keeps the old
            // path.
            gstrFileName = strName;
            initData(strName.Substring(strName.LastIndexOf('\\') + 1));

            return 0;
        }

        //*** open btton ***//
        private void mnuMainFileOpen_Click(object sender, EventArgs e)
        {
            // The dialog starts on the current path, and checkModify can cancel before it is
            // shown.
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.AddExtension = false;
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            ofd.DereferenceLinks = false;
            ofd.Multiselect = false;
            if (gstrFileName != "")
                ofd.FileName = gstrFileName;

            // close
            if (checkModify() == DialogResult.No)
                return;

            ofd.Filter = "すべてのファイル (*.*)|*.*";

            //ダイアログを表示する
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;

            // bin open
            string str = ofd.FileName;

            // OpenFile shows its own error message when this form is active.
            OpenFile(str);
        }

        //*** txtGuide Enter event ***//
        private void txtGuide_Enter(object sender, EventArgs e)
        {
            // The guide box never keeps focus; entering it sends focus back to the dump.
            txtBinMain.Focus();
        }

        //*** Scroll event ***//
        private void txtBinMain_VScroll(object sender, EventArgs e)
        {
            // blScroolNow is set while this code changes vScrlBarMain.Value.
            // vScrlBarMain_ValueChanged then ignores the change instead of jumping again, and
            // nested VScroll events return here.
            if (blScroolNow)
                return;

            pnlDoList.Visible = false;

            if(SysMode == 0)
            {
                blScroolNow = true;
                vScrlBarMain.Visible = true;
                // In mode 0 the scroll bar follows OffsetLine / 16 plus the first visible line.
                // When sync is checked, the linked window is moved to the same line, capped at its
                // Maximum; the reference is dropped once that window has closed.
                vScrlBarMain.Value = OffsetLine / 16
                                    + (int)SendMessage(txtBinMain.Handle, EM_GETFIRSTVISIBLELINE, 0, 0);
                blScroolNow = false;

                if (DiffBinTA == null || DiffBinTA.blClosed)
                {
                    DiffBinTA = null;
                    return;
                }
                if (this.mnuMainWinSync.Checked)
                    DiffBinTA.vScrlBarMain.Value = min(DiffBinTA.vScrlBarMain.Maximum, vScrlBarMain.Value);
                return;
            }

            LockWindowUpdate(txtBinMain.Handle);

            uint nFirstVisible = SendMessage(txtBinMain.Handle, EM_GETFIRSTVISIBLELINE, 0, 0);
            int vrtpos = (int)nFirstVisible;
            int abspos = (int)nFirstVisible;

            blScroolNow = true;
            vScrlBarMain.Value = OffsetLine / 16 + abspos;

            if (vrtpos > 160 && SysMode != 2)
            {
                vrtpos = OffsetLine + 512;
                MakeData(vrtpos);

                // set cursor pos
                abspos -= 32;
                txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(abspos) + 9;
                txtBinMain.ScrollToCaret();
            }
            else if (SysMode != 1 && vrtpos < 32)
            {
                vrtpos = OffsetLine - 512;
                MakeData(vrtpos);

                // set cursor pos
                abspos += 32;
                txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(abspos) + 9;
                txtBinMain.ScrollToCaret();
            }
            blScroolNow = false;

            vScrlBarMain.Visible = true;
            LockWindowUpdate(IntPtr.Zero);

            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                return;
            }
            // The linked window is synced with the same cap as in mode 0.
            if (this.mnuMainWinSync.Checked)
                DiffBinTA.vScrlBarMain.Value = min(DiffBinTA.vScrlBarMain.Maximum, vrtpos + OffsetLine / 16);
        }

        //*** click data size menu ***//
        private void mnuMainDataSize_Click(object sender, EventArgs e)
        {
            // no data, make new
            if (binRes == null || binRes.GetUpperBound(0) == -1)
            {
                // With no buffer, or an empty one, MakeNew builds the data; it gets true only when
                // binRes is null. Any bytes it creates are recorded as one INSERTDATA entry at
                // address 0, whose new contents are byteCount zero bytes.
                this.MakeNew(binRes == null ? true : false);
                if (byteCount > 0)
                {
                    stUndo.Mode = MODELIST.INSERTDATA;
                    stUndo.Addr = 0;
                    stUndo.oldByteArry = new byte[0];
                    stUndo.newByteArry = new byte[byteCount];
                    clUndo.push(stUndo);
                    DataUdated(0, false);
                }

                return;
            }

            int v;
            byte[] pb = binRes;

            // GetSize gives the requested size. A result of 0, or the current size, leaves the
            // data alone, but MoveAdjust still snaps the caret.
            int iSize = this.GetSize();
            v = iSize;
            if (iSize != 0 && v != byteCount)
            {
                // A new array is allocated, so added bytes start at zero. Growing records
                // INSERTDATA for the added zeros at the old end. Shrinking records CUTDATA at the
                // new end with the removed tail, so going from 100 to 80 bytes saves bytes 80..99.
                binRes = new byte[v];
                if (v > byteCount)
                {
                    // remember undo data
                    stUndo.Mode = MODELIST.INSERTDATA;
                    stUndo.Addr = byteCount;
                    stUndo.oldByteArry = new byte[0];
                    stUndo.newByteArry = new byte[v-byteCount];
                    clUndo.push(stUndo);
                    Array.Copy(pb, binRes, byteCount);
                }
                else
                {
                    // remember undo data
                    stUndo.Mode = MODELIST.CUTDATA;
                    stUndo.Addr = v;
                    stUndo.oldByteArry = new byte[byteCount - v];
                    Array.Copy(pb, stUndo.Addr, stUndo.oldByteArry, 0, byteCount - v);
                    stUndo.newByteArry = new byte[0];
                    clUndo.push(stUndo);
                    Array.Copy(pb, binRes, v);
                }
                byteCount = v;

                // The mode is derived again from the new size, here using -1 for 4096 bytes or
                // more. The scroll handler then pages in both directions, because -1 is neither 1
                // nor 2.
                if (byteCount < 0x001000)
                    SysMode = 0;
                else
                    SysMode = -1;

                // make data dump
                vScrlBarMain.Maximum = byteCount / 16;
                this.blScroolNow = true;
                LockWindowUpdate(txtBinMain.Handle);
                this.JumpData(byteCount, false);
                this.blScroolNow = false;
                LockWindowUpdate(IntPtr.Zero);

                DataUdated(0, false);
            }

            MoveAdjust();
        }

        //*** Form shown event ***//
        private void FormBinTA_Shown(object sender, EventArgs e)
        {
            // set focus
            txtBinMain.Focus();
            // send ins key
            if (!bInputMode && !DataReadOnly)
                SendKeys.SendWait("{INS}");
        }

        //*** vScrollBar event ***//
        private void vScrlBarMain_ValueChanged(object sender, EventArgs e)
        {
            // Value changes made by the scroll handlers themselves are ignored here.
            if (blScroolNow)
                return;

            LockWindowUpdate(txtBinMain.Handle);

            // Each scroll step is one 16-byte line, so value 5 jumps to byte offset 0x50; redraw
            // stays locked during the jump.
            JumpData(vScrlBarMain.Value*16, true);

            LockWindowUpdate(IntPtr.Zero);
        }
    }
}

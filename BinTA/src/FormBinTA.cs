/*
 * Hex-editor core of the form. binRes holds byteCount bytes, and txtBinMain shows a window of them
 * starting at byte OffsetLine, 16 bytes per text line: an address column, hex pairs from column 9,
 * and the character rendering from column 61. GetIndAddr turns a caret position back into a byte
 * address. CopyToClip, PasteFromClip and ReplaceData edit binRes, push an undo record, and then
 * MoveAdjust and ReDraw rebuild the text. JumpData and DataSearch bring an address into view, and
 * ChangeColor highlights bytes in both columns. blScroolNow is set true around programmatic caret
 * moves, and LockWindowUpdate calls bracket redraw-heavy steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;
namespace BinTA
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public partial class FormBinTA : Form, IBinTA
    {
        private const int PageLines = 64;

        /// <summary>
        /// IMF_DUALFONT is a RichEdit language-option flag used with EM_SETLANGOPTIONS and
        /// EM_GETLANGOPTIONS. The EM_ values are Win32 edit-control message IDs sent through
        /// SendMessage.
        /// </summary>
        private const uint IMF_DUALFONT = 0x80;
        private const uint WM_USER = 0x400;
        private const uint EM_SETLANGOPTIONS = (WM_USER + 0x78);
        private const uint EM_GETLANGOPTIONS = (WM_USER + 0x79);
        /// <summary>
        /// EM_GETFIRSTVISIBLELINE returns the index of the topmost visible line. Callers multiply
        /// it by 16 to get that line's byte offset inside the displayed window.
        /// </summary>
        private const uint EM_GETFIRSTVISIBLELINE = 0xCE;
        private const uint EM_GETLINECOUNT = 0xBA;
        /// <summary>
        /// The header matches the data layout: a 9-character address field, a 3-character cell "+k"
        /// for byte k starting at column 9+3k (so +F sits at 54), a gap, and the character column
        /// starting at 61.
        /// </summary>
        private const string ADDERLINE = "ADDRESS  +0 +1 +2 +3 +4 +5 +6 +7 +8 +9 +A +B +C +D +E +F     ASCII STRINGS   ";
        private const string SEPARLINE = "========================================================     ================";

        private int iCharCount;
        /// <summary>
        /// Passing a window handle freezes drawing of that window, and passing IntPtr.Zero releases
        /// it. The calls in this file are meant to come in lock/unlock pairs.
        /// </summary>
        [DllImport("USER32.dll")]
        private static extern uint LockWindowUpdate(IntPtr hWnd);                       // 画面更新の抑制

        /// <summary>
        /// Declared with uint arguments; here it only queries the first visible line.
        /// </summary>
        [DllImport("USER32.dll")]
        private static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);  // Message送信

        private Button btnCancel;
        private StatusStrip stsBar;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel stsDatSize;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuMainFile;
        private ToolStripMenuItem mnuMainFileNew;
        private ToolStripMenuItem mnuMainFileOpen;
        private ToolStripMenuItem mnuMainData;
        private ToolStripMenuItem mnuMainDataSize;
        private ToolStripMenuItem mnuMainFileSave;
        private ToolStripMenuItem mnuMainFileSaveAs;
        private ToolStripMenuItem mnuMainDataSearchTop;
        private ToolStripMenuItem mnuMainFill;
        private ToolStripMenuItem mnuMainExit;
        private RichTextBox txtGuide;
        private RichTextBox txtGuide2;
        private ToolStrip toolStripMain;
        private Label lblText;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuMainCopy;
        private ToolStripMenuItem mnuMainMove;
        private ToolStripMenuItem mnuMainSwap;
        private ToolStripMenuItem mnuMainInsert;
        private ToolStripMenuItem mnuMainDelete;
        private ToolStripMenuItem mnuMainDataSearch;
        private ToolStripMenuItem mnuMainDataSearchNext;
        private ToolStripMenuItem mnuMainDataSearchPrev;
        private ToolStripMenuItem mnuMainDataReplace;
        private ToolStripMenuItem mnuMainJump;
        private Button btnOK;
        internal System.Windows.Forms.ToolStripComboBox tStripCboCode;
        internal ToolStripStatusLabel stsInfo;
        internal RichTextBox txtBinMain;
        private ToolStripMenuItem mnuMainSp;
        private ToolStripMenuItem mnuMainSpShift;
        private ToolStripMenuItem mnuMainAdd;
        private ContextMenuStrip cMenuEdit;
        private ToolStripMenuItem cMenuEditCut;
        private ToolStripMenuItem cMenuEditCopy;
        private ToolStripMenuItem cMenuEditPaste;
        private ToolStripMenuItem mnuMainEdit;
        private ToolStripMenuItem mnuMainEditCut;
        private ToolStripMenuItem mnuMainEditCopy;
        private ToolStripMenuItem mnuMainEditPaste;
        private ToolStripMenuItem mnuMainEditInsert;
        private ToolStripMenuItem cMenuEditInsert;
        private ToolStripMenuItem mnuMainUndo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cMenuEditUndo;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel stsPosition;
        internal ToolStripTextBox tStripTxtFName;
        private ToolStripMenuItem mnuMainJumpAdd;
        private ToolStripMenuItem mnuMainJumpTop;
        private ToolStripMenuItem mnuMainJumpEnd;
        private ToolStripMenuItem cMenuEditRedo;
        private ToolStripMenuItem mnuMainRedo;
        private ToolStripMenuItem mnuMainEditDel;
        private ToolStripMenuItem cMenuEditDel;
        private ToolStripStatusLabel stsData;
        private ToolStripMenuItem mnuMainHelp;
        private ToolStripMenuItem mnuMainHelpVer;
        private ToolStripButton tsBtnNew;
        private ToolStripButton tsBtnOpen;
        private ToolStripButton tsBtnSave;
        private ToolStripButton tsBtnSaveAs;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsBtnFind;
        private ToolStripButton tsBtnFindNext;
        private ToolStripButton tsBtnFindPrev;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem mnuMainEditSelAll;
        private ToolStripSplitButton tsBtnRedo;
        private ToolStripSplitButton tsBtnUndo;
        private ListBox lstDolist;
        private Button btnPClose;
        private Button btnUndoClear;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem cMenuEditAllSel;
        private ToolStripMenuItem mnuMainSet;
        private ToolStripMenuItem mnuMainSetFont;
        private ToolStripMenuItem mnuMainSetColor;
        private ToolStripMenuItem mnuMainDiff;
        private ToolStripMenuItem mnuMainDiffFile;
        private ToolStripMenuItem mnuMainDiffTop;
        private ToolStripMenuItem mnuMainDiffPos;
        private ToolStripMenuItem mnuMainDiffRefresh;
        private ToolStripMenuItem mnuMainDiffFree;
        private ToolStripMenuItem mnuMainDiffNext;
        private ToolStripMenuItem mnuMainDiffPrev;
        private ToolStripMenuItem mnuMainWin;
        private ToolStripMenuItem mnuMainWinVer;
        private ToolStripMenuItem mnuMainWinHor;
        private ToolStripMenuItem mnuMainWinRestore;
        private ToolStripMenuItem mnuMainWinSync;
        internal VScrollBar vScrlBarMain;
        private ContextMenuStrip cDolist;
        private ToolStripMenuItem cDolistPlot;
        private ToolStripMenuItem mnuMainSetTxtColor;
        internal Panel pnlDoList;
        private ToolStripMenuItem mnuMainSetBkColor;
        private ToolStripMenuItem mnuMainSetEndian;
        private ToolStripMenuItem mnuMainHelpPlot;
        private bool blRegistered;

        private string SysName;
        private bool blClosed;
        private bool DataReadOnly;
        private int SysMode;

        /// <summary>
        /// Encoding name handed to Encoding.GetEncoding whenever bytes are copied or pasted as text
        /// rather than as hex.
        /// </summary>
        internal string EncodeName;

        private float fFontHeight;
        internal byte[] binRes;                                 // 編集中データ
        /// <summary>
        /// Count of bytes being edited. ReplaceData keeps it equal to binRes's length whenever the
        /// size changes, and every address is clamped against it.
        /// </summary>
        internal int byteCount;
        internal int itBinSt;
        internal int itDifSt;
        /// <summary>
        /// Per-display-line count used by the character column. AsciiRedraw passes a line's entry
        /// to GetBinSTR by ref and stores the returned value as the next line's entry. GetIndAddr
        /// and ChangeColor add it to character positions on that line.
        /// </summary>
        private int[] blLineSJIS;                               // 1ライン目のスペース
        /// <summary>
        /// Byte address shown on the first line of txtBinMain; a byte's address is OffsetLine +
        /// line*16 + column index.
        /// </summary>
        private int OffsetLine;                                 // 行Offset
        private int LineCount;
        private bool blScroolNow;
        private bool bInputMode;
        private byte[] sjisCheck;
        private byte[] bLen;
        private byte[] sjis2nd;
        private byte[] unicodeCheck;
        /// <summary>
        /// Number of rows visible at once; JumpData and ReDraw use iViewRows*16 to test whether an
        /// address is on screen.
        /// </summary>
        internal int iViewRows;

        private RichTextBox myRich;

        // 差分チェック
        private FormBinTA DiffBinTA;
        private int iEcnode;
        private bool blShiftUNI;


        // --------------------検索---------------------------
        internal int muiStartAdr;
        internal int muiSize;
        internal int muiFindAdr;

        /// <summary>
        /// Search pattern compared byte-for-byte against binRes.
        /// </summary>
        internal byte[] mbyData;                 // セレクト・BOM付きを含む形
        internal bool mblSearchReady;

        internal string gstrFileName;
        internal string gstrDiffName;
        internal int gintDataMode;                  // Bit0:New Bit1:Change

        /// <summary>
        /// Highlight colour for found or changed bytes; DataUdated also paints the file-name box
        /// with it to signal unsaved changes.
        /// </summary>
        private Color actColor;

        private bool blMinimazed;
        private Size oldFormSize;
        private bool blSizeBuffered;


        /// <summary>
        /// Copies bytes to the clipboard and/or cuts them. With an empty strData the byte range
        /// comes from the selection; otherwise strData is encoded with EncodeName and treated as
        /// the data at address 0.
        /// </summary>
        private void CopyToClip(bool blCut, bool blClip, string strData)
        {
            bool blCheck, blLastAscii;
            byte[] byWork;
            StringBuilder sbuild = new StringBuilder();
            blCheck = blLastAscii = false;
            int iTop, iEnd, iByte;

            if (strData == "")
            {
                // A selection under two characters cannot cover a full hex pair, so nothing is
                // copied.
                if (txtBinMain.SelectionLength < 2)
                {
                    return;
                }
                // Select-all is mapped straight to 0..byteCount-1 instead of going through
                // GetIndAddr, so the whole buffer is taken even beyond the displayed window.
                if (txtBinMain.TextLength == txtBinMain.SelectionLength && txtBinMain.SelectionStart == 0)
                {
                    iTop = 0;
                    iEnd = byteCount - 1;
                }
                else
                {
                    iTop = GetIndAddr(txtBinMain.SelectionStart, false, out blCheck);
                    iEnd = GetIndAddr(txtBinMain.SelectionStart + txtBinMain.SelectionLength, true, out blLastAscii);
                    // When the end maps before the start (the selection ends in a gap), the end is
                    // widened to the last byte of the start line, e.g. iTop 0x123 gives iEnd
                    // 0x12F.
                    if (iTop > iEnd)
                    {
                        iEnd = iTop | 0xF;
                        blLastAscii = false;
                    }
                    // 何故必要かは不明だが、画面上は表示されているのにこの先が無い場合がある
                    if (iEnd >= byteCount)
                    {
                        iEnd = byteCount - 1;
                    }
                }
                // Both ends are inclusive, so 0x10..0x1F is 16 bytes.
                iByte = iEnd - iTop + 1;
                byWork = new byte[iByte];
                Array.Copy(binRes, iTop, byWork, 0, iByte);
            }
            else
            {
                // On this path blCheck and blLastAscii stay false, so the clipboard receives the
                // hex form.
                byWork = Encoding.GetEncoding(this.EncodeName).GetBytes(strData);
                iByte = byWork.GetUpperBound(0) + 1;
                iTop = 0;
            }
            if (blClip)
            {
                // a. Clipboard
                if (blCheck || blLastAscii)
                {
                    Clipboard.SetText(Encoding.GetEncoding(this.EncodeName).GetString(byWork));
                }
                else
                {
                    int iSt = 0;
                    int iRest = iByte;
                    while (iRest > 0)
                    {
                        // BitConverter joins hex pairs with '-', so 20 bytes become a 16-pair line
                        // and a 4-pair line, such as "41-42-0A-FF\r\n". PasteFromClip parses this
                        // form back.
                        sbuild.Append(BitConverter.ToString(byWork, iSt, Math.Min(16, iRest)) + "\r\n");
                        iSt += 16; iRest -= 16;
                    }
                    Clipboard.SetText(sbuild.ToString());
                }
                stsInfo.Text = string.Format("{0}Byteクリップボードに送りました", byWork.GetUpperBound(0) + 1);
            }
            // The undo record stores the removed bytes with an empty replacement. ReplaceData with
            // a zero-length array then deletes iByte bytes at iTop, and DataUdated(0, …) marks the
            // change without colouring.
            if (blCut)
            {
                // Undo
                stUndo.Mode = MODELIST.CUTDATA;
                stUndo.Addr = iTop;
                stUndo.oldByteArry = byWork;
                stUndo.newByteArry = new Byte[0];
                clUndo.push(stUndo);

                ReplaceData(iTop, iByte, new byte[0], true);
                DataUdated(0, false);
                MoveAdjust();
            }
        }

        /// <summary>
        /// Pastes clipboard text at the caret. blUpWrite overwrites existing bytes; otherwise the
        /// bytes are inserted. A selection is replaced either way. Empty clipboard text does
        /// nothing.
        /// </summary>
        private void PasteFromClip(bool blUpWrite)
        {
            IDataObject iData = Clipboard.GetDataObject();
            StringBuilder sbuild = new StringBuilder();
            bool blCheck;
            int iByte, iEnd, iAddr, iHigh, i;

            string sClip = Clipboard.GetText();
            if (sClip == "")
            {
                return;
            }
            iAddr = GetIndAddr(txtBinMain.SelectionStart, false, out blCheck);

            byte[] byPaste;
            // A caret in the character column takes the clipboard as text and encodes it with
            // EncodeName.
            if (blCheck)
            {
                byPaste = Encoding.GetEncoding(this.EncodeName).GetBytes(sClip);
            }
            else
            { 
                // Lines are joined with '-' and split again, so "41-42\r\n43" yields the tokens
                // 41, 42, 43.
                string[] sHex = sClip.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                sClip = string.Join("-", sHex);
                sHex = sClip.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                iByte = sHex.GetUpperBound(0) + 1;
                byPaste = new byte[iByte];
                for (i = 0; i < iByte; i++)
                {
                    // Each token must parse as one hex byte. The first token that does not (such
                    // as "ZZ" or "100") abandons the hex reading, and the whole clipboard text is
                    // encoded as characters.
                    if (!byte.TryParse(sHex[i], System.Globalization.NumberStyles.HexNumber, null, out byPaste[i]))
                    {
                        byPaste = Encoding.GetEncoding(this.EncodeName).GetBytes(Clipboard.GetText());
                        break;
                    }
                }
            }
            iByte = byPaste.GetUpperBound(0) + 1;
            // A new, empty document has no buffer yet; an empty array lets the copies below run.
            if (binRes == null)
            {
                binRes = new byte[0];
            }

            stUndo.Addr = iAddr;
            // Without a selection, overwrite clamps the replaced length to what remains after
            // iAddr. With byteCount 0x20, iAddr 0x1C and 8 pasted bytes, 4 old bytes are replaced
            // by 8, and the data grows by 4.
            if (txtBinMain.SelectionLength == 0)
            {
                // Undo
                if (blUpWrite)
                {
                    stUndo.Mode = MODELIST.PASTEDATA;
                    if (iByte > byteCount - iAddr)
                    {
                        iByte = byteCount - iAddr;
                    }
                    stUndo.oldByteArry = new byte[iByte];
                    Array.Copy(binRes, iAddr, stUndo.oldByteArry, 0, iByte);
                    stUndo.newByteArry = byPaste;
                    clUndo.push(stUndo);

                    ReplaceData(iAddr, iByte, byPaste, true);
                }
                else
                {
                    // Insert replaces zero bytes, so everything from iAddr onward shifts up by the
                    // paste length.
                    stUndo.Mode = MODELIST.INSERTDATA;
                    stUndo.oldByteArry = new byte[0];
                    stUndo.newByteArry = byPaste;
                    clUndo.push(stUndo);

                    ReplaceData(iAddr, 0, byPaste, true);
                }
            }
            else
            {
                // With a selection, the range end is resolved like CopyToClip's and clamped to the
                // data end.
                iEnd = GetIndAddr(txtBinMain.SelectionStart + txtBinMain.SelectionLength, true, out blCheck);
                if (iAddr > iEnd)
                {
                    iEnd = iAddr | 0xF;
                }
                // Undo
                stUndo.Mode = MODELIST.REPLACEDATA;
                iByte = iEnd - iAddr + 1;
                if (iByte > byteCount - iAddr)
                {
                    iByte = byteCount - iAddr;
                }
                // Overwrite never exceeds the selection. A longer paste is truncated to it; a
                // shorter one replaces only as many bytes as it has and leaves the rest of the
                // selection intact. In insert mode the whole selection is swapped for the paste,
                // which can change the size.
                if (blUpWrite)
                {
                    iHigh = byPaste.GetUpperBound(0) + 1;
                    if (iByte < iHigh)
                    {
                        // 選択範囲内のみ貼り付け
                        byte[] byBuf = byPaste;
                        byPaste = new byte[iByte];
                        Array.Copy(byBuf, byPaste, iByte);
                    }
                    else
                    {
                        iByte = iHigh;
                    }
                }
                stUndo.oldByteArry = new byte[iByte];
                Array.Copy(binRes, iAddr, stUndo.oldByteArry, 0, iByte);
                stUndo.newByteArry = byPaste;
                clUndo.push(stUndo);

                ReplaceData(iAddr, iByte, byPaste, true);
                txtBinMain.SelectionLength = 0;
            }
            MoveAdjust();

            // Colours as many bytes as were actually written, after any truncation.
            DataUdated(byPaste.GetUpperBound(0) + 1, false);
        }

        /// <summary>
        /// Puts the caret on byte pos and returns false if pos had to be clamped into range or
        /// there is no data. With blTop the target line goes to the top of the view.
        /// </summary>
        internal bool JumpData(int pos, bool blTop)
        {
            if (txtBinMain.Text == "")
            {
                this.MakeData(0);
            }
            if (this.binRes == null || this.byteCount == 0)
            {
                this.txtBinMain.Text = "";
                MenuControl(false);
                return false;
            }
            bool result;
            if (pos >= this.byteCount)
            {
                pos = this.byteCount - 1;
                result = false;
            }
            else if (pos < 0)
            {
                pos = 0;
                result = false;
            }
            else
            {
                result = true;
            }
            MenuControl(true);

            int iTop = (int)SendMessage(this.txtBinMain.Handle, EM_GETFIRSTVISIBLELINE, 0u, 0u);
            int curAdr = this.OffsetLine + iTop * 16;
            // If pos is already on screen (strictly after the first visible address and before the
            // last visible row), the window is only redrawn and the caret moved.
            if (!blTop && pos < curAdr + this.iViewRows * 16 && pos > curAdr)
            {
                ReDraw(false);
                int y = pos - this.OffsetLine + iTop * 16;
                y = pos - curAdr + iTop * 16;
                this.txtBinMain.SelectionStart = this.txtBinMain.GetFirstCharIndexFromLine(y / 16) + y % 16 * 3 + 9;
                return result;
            }
            int midAdr;
            // The window is rebuilt starting 1536 to 2047 bytes before pos, in steps of 512. For
            // pos 4096, (1536/512)*512+1024 gives 2560; any pos below 2560 starts at 0.
            if (pos < 2560)
            {
                midAdr = 0;
            }
            else
            {
                midAdr = ((pos - 2560) / 512) * 512 + 1024;
            }
            this.blScroolNow = true;
            this.MakeData(midAdr);
            int iLine = 0;
            if (blTop)
            {
                this.txtBinMain.SelectionStart = this.txtBinMain.GetFirstCharIndexFromLine((pos - this.OffsetLine) / 16) + 9;
            }
            else
            {
                // The caret is first placed up to seven lines above the target and scrolled there,
                // then moved to the target itself, so the view settles around rather than exactly
                // on pos.
                iLine = pos >> 4;
                int offset;
                if ((offset = iLine - (midAdr >> 4) - 7) < 0)
                {
                    offset = 0;
                }
                this.txtBinMain.SelectionStart = this.txtBinMain.GetFirstCharIndexFromLine(offset) + 9;
            }
            this.txtBinMain.ScrollToCaret();
            if (!blTop)
            {
                this.txtBinMain.SelectionStart = this.txtBinMain.GetFirstCharIndexFromLine(iLine - (midAdr >> 4)) + (pos % 16 * 3 + 9);
            }
            this.blScroolNow = false;
            return result;
        }

        /// <summary>
        /// Moves the iByte-byte block at TopAddr so that it starts at addr, shifting the bytes in
        /// between to close the gap; the size is unchanged. For 0..9 with TopAddr 2, addr 5 and
        /// iByte 2, the result is 0 1 4 5 6 2 3 7 8 9.
        /// </summary>
        internal void MoveData(int TopAddr, int addr, int iByte)
        {
            byte[] byWork = new byte[iByte];
            Array.Copy(binRes, TopAddr, byWork, 0, iByte);
            if (addr > TopAddr)
            {
                Array.Copy(binRes, TopAddr + iByte, binRes, TopAddr, addr - TopAddr);
            }
            else
            {
                Array.Copy(binRes, addr, binRes, addr + iByte, TopAddr - addr);
            }
            Array.Copy(byWork, 0, binRes, addr, iByte);
        }

        /// <summary>
        /// Swaps two equal-length blocks through a temporary copy of the destination block.
        /// </summary>
        internal void ExchangeData(int addrSrc, int addrDest, int length)
        {
            byte[] byWork = new byte[length];
            Array.Copy(binRes, addrDest, byWork, 0, length);
            Array.Copy(binRes, addrSrc, binRes, addrDest, length);
            Array.Copy(byWork, 0, binRes, addrSrc, length);
        }

        /// <summary>
        /// Replaces iLength bytes at uiAddr with byData. Equal lengths are copied in place.
        /// Otherwise a new array of byteCount-iLength+len is assembled as prefix, data, tail.
        /// Replacing 4 bytes at 10 in 100 bytes with 6 bytes gives 102, with the tail from 14 moved
        /// to 16.
        /// </summary>
        internal void ReplaceData(int uiAddr, int iLength, byte[] byData, bool blRedraw)
        {
            byte[] byNew;
            int iNewSize;
            int iDataLen = byData.GetUpperBound(0) + 1;
            if (iDataLen == iLength)
            {
                Array.Copy(byData, 0, binRes, uiAddr, iLength);
            }
            else
            {
                iNewSize = byteCount - (iLength - iDataLen);
                byNew = new byte[iNewSize];
                Array.Copy(binRes, byNew, uiAddr);
                Array.Copy(byData, 0, byNew, uiAddr, iDataLen);
                Array.Copy(binRes, uiAddr + iLength, byNew, uiAddr + iDataLen, binRes.GetUpperBound(0) + 1 - (uiAddr + iLength));
                byteCount = iNewSize;
                vScrlBarMain.Maximum = byteCount / 16;
                binRes = byNew;
                // Size is shown as hex and decimal, such as "66h 102".
                stsDatSize.Text = iNewSize.ToString("X") + "h " + iNewSize.ToString();
            }
            MoveAdjust();
            if (blRedraw)
            {
                ReDraw(true);
            }
        }

        /// <summary>
        /// Rewrites the character column of display line PosY and passes the resulting per-line
        /// count on to the next line.
        /// </summary>
        private void AsciiRedraw(int PosY)
        {
            if (PosY < 0)
            {
                return;
            }
            int iLen;
            int iMoji;
            int limit = this.blLineSJIS[PosY];
            // Text end is the character before the next line's newline. On the last line
            // GetFirstCharIndexFromLine returns -1, giving -2, so the text length is used instead.
            iMoji = this.txtBinMain.GetFirstCharIndexFromLine(PosY + 1) - 2 + 1;
            if (iMoji == -2)
            {
                iMoji = this.txtBinMain.TextLength;
            }
            bool blLast = this.blLineSJIS.GetUpperBound(0) == PosY;
            this.txtBinMain.SelectionStart = (iLen = this.txtBinMain.GetFirstCharIndexFromLine(PosY) + 61);
            this.txtBinMain.SelectionLength = iMoji - iLen;
            this.txtBinMain.SelectedText = GetBinSTR(this.OffsetLine + PosY * 16, ref limit);
            if (!blLast)
            {
                this.blLineSJIS[PosY + 1] = limit;
            }
        }

        /// <summary>
        /// Returns the caret's 1-based line and column. In the character column the column is
        /// counted in Shift_JIS bytes, so a double-byte character counts as two.
        /// </summary>
        private void GetKeyPos(out int x, out int y)
        {
            y = txtBinMain.GetLineFromCharIndex(txtBinMain.SelectionStart) + 1;
            int lineTopPos = txtBinMain.GetFirstCharIndexOfCurrentLine();
            x = txtBinMain.SelectionStart - lineTopPos + 1;
            if (x > 62)
            {
                x = ( Encoding.GetEncoding( "Shift_JIS" ).GetByteCount( txtBinMain.Text.Substring( lineTopPos, x - 1 ) ) + 1 );
            }
        }

        private int GetCurAdder()
        {
            bool blCheck;
            return GetIndAddr(txtBinMain.SelectionStart, false, out blCheck);
        }

        /// <summary>
        /// Maps a character position to a byte address. bLast marks a selection end, which points
        /// one past the last character. Columns 0-8 map to the line's first byte, 9-54 to (iX-9)/3
        /// (column 24 is byte 5), and 55-60 to byte 0, or byte 15 for an end. Columns 61-77 map to
        /// iX-61, minus one for an end, and flag bAscii.
        /// </summary>
        private int GetIndAddr(int pos, bool bLast, out bool bAscii)
        {
            int iX;
            int iTop = txtBinMain.GetLineFromCharIndex(pos);
            int lineTopPos = txtBinMain.GetFirstCharIndexFromLine(iTop);
            iX = pos - lineTopPos;
            // Positions in the character area are converted to Shift_JIS byte counts so each
            // column corresponds to one byte position.
            if (iX > 54)
            {
                // Unicodeによっては3/4バイトになる可能性がある為、SJISのバイト数で合わせる
                string sTxt = txtBinMain.Text.Substring(lineTopPos, iX);
                iX = Encoding.GetEncoding("Shift_JIS").GetByteCount(sTxt);
            }
            bAscii = false;
            int iAdr;
            // An end at column 0 belongs to the previous line; the address is this line's start
            // plus blLineSJIS[iTop]-1, which is the previous line's last byte when that entry is
            // 0.
            if (bLast && iX == 0)
            {
                iAdr = (OffsetLine + (iTop * 16)) + blLineSJIS[iTop] - 1;
            }
            else if (iX < 9)
            {
                iAdr = (OffsetLine + (iTop * 16));
            }
            else if (iX < 55)
            {
                iAdr = (OffsetLine + (iTop * 16)) + ((iX - 9) / 3);
            }
            else if (iX < 61 + ((bLast)?1:0))
            {
                if (!bLast)
                {
                    iAdr = (OffsetLine + (iTop * 16));
                }
                else
                {
                    iAdr = (OffsetLine + (iTop * 16)) + 15;
                }
            }
            else if (iX < 78)
            {
                bAscii = true;
                iAdr = OffsetLine + (iTop * 16) + (iX - 61) - ((bLast) ? 1 : 0);
            }
            else
            {
                bAscii = true;
                if (bLast)
                {
                    iAdr = (OffsetLine + (iTop * 16)) + 15 + blLineSJIS[iTop + 1];
                }
                else
                {
                    iAdr = (OffsetLine + (iTop * 16)) + 15;
                }
            }
            if (bAscii)
            {
                // An end inside the first blLineSJIS[iTop] character positions is resolved to the
                // line's byte 15 in hex mode.
                if (bLast && iX - 62 < blLineSJIS[iTop])
                {// 改行より手前
                    iAdr = (OffsetLine + (iTop * 16)) + 15;
                    bAscii = false;
                }
            }
            // Addresses past the data clamp to the last byte, or to 0 when there is no data.
            if (iAdr >= byteCount)
            {
                if (byteCount != 0)
                {
                    return byteCount - 1;
                }
                else
                {
                    return 0;
                }
            }
            return iAdr;
        }

        /// <summary>
        /// Rebuilds the text from OffsetLine while keeping the top visible line and the caret. No
        /// data clears the view and disables the menus.
        /// </summary>
        internal void ReDraw(bool blStopUpdate)
        {
            if (binRes == null || byteCount == 0)
            {
                txtBinMain.Text = "";
                MenuControl(false);
                return;
            }
            int iMoji, iX, iTop, iPosY;

            // 現在Addrから表示位置算出
            int iLine = txtBinMain.GetLineFromCharIndex(txtBinMain.SelectionStart);
            iMoji = txtBinMain.GetFirstCharIndexFromLine(iLine);
            iX = txtBinMain.SelectionStart - iMoji;
            // The caret column is normalised to a hex column. A caret at character column 64 over
            // single-byte text is byte 3, which becomes column 18; the gap or the far end becomes
            // 54, which is byte 15's pair.
            if (iX > 55)
            {
                if (iX > 60 && iX < 76)
                {
                    // ASCII部の位置をSJISのバイト数から16進部の位置へ換算
                    iX = Encoding.GetEncoding("Shift_JIS").GetByteCount(txtBinMain.Text.Substring(iMoji, iX)) - 61;
                    iX = iX * 3 + 9;
                }
                else
                {
                    iX = 54;
                }
            }
            // iPosY first holds the caret line's byte offset, used for the visibility test below,
            // then is reused as a character index.
            iPosY = iLine * 16;
            iTop = (int)SendMessage(txtBinMain.Handle, EM_GETFIRSTVISIBLELINE, 0u, 0u);
            int FirstPos = iTop * 16;

            // 処理
            if (blStopUpdate)
            {
                LockWindowUpdate(txtBinMain.Handle);
            }
            blScroolNow = true;

            // 表示作成
            MakeData(OffsetLine);

            // Scrolling to the saved first visible line restores the view. The caret is put back
            // only if its line is still inside the visible rows.
            txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(iTop) + 9;
            txtBinMain.ScrollToCaret();
            if (iPosY < FirstPos + (iViewRows * 16) && iPosY >= FirstPos)
            {
                iPosY = txtBinMain.GetFirstCharIndexFromLine(iLine);
                txtBinMain.SelectionStart = iPosY + iX;
            }
            blScroolNow = false;
            if (blStopUpdate)
            {
                LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Scans binRes for mbyData, forward or backward from muiStartAdr. It selects and colours a
        /// hit, updates muiStartAdr and muiFindAdr, and returns whether a match was found. iMode 1
        /// skips colouring when the hit is at muiStartAdr.
        /// </summary>
        internal bool DataSearch(bool blPrev, int iMode)
        {
            Cursor tmp = Cursor.Current;
            if (iMode != 2)
            {//2:全て置き換え
                Cursor.Current = Cursors.WaitCursor;        // 時間がかかるのでCursor変更
            }
            if (!this.mblSearchReady)
            {
                return false;
            }
            int uiCount = this.muiStartAdr, i, j;
            int iLength = this.mbyData.GetUpperBound(0) + 1;
            bool blFull = false, blChange;
            i = 0;

            // Backward search continues from the previous hit with blChange false, so a match
            // found there is passed over once. A start at 0 (pattern longer than one byte) or past
            // the end wraps to the last byte.
            if (blPrev)
            {
                if (muiFindAdr < muiStartAdr && muiStartAdr != byteCount - 1)
                {
                    uiCount = muiFindAdr; blChange = false;
                }
                else
                {
                    blChange = true;
                }
                if (uiCount == 0 && iLength > 1 || uiCount >= byteCount)
                {
                    uiCount = byteCount - 1;
                }

                while (uiCount >= 0 && uiCount < byteCount)
                {
                    // The last pattern byte is compared first, then earlier ones, walking down. On
                    // a partial match the scan resumes one byte below the candidate.
                    if (this.binRes[uiCount--] == this.mbyData[iLength - 1])
                    {
                        i = uiCount;
                        for (j = iLength - 2; j >= 0 && uiCount >= 0 && uiCount < byteCount; j--)
                        {
                            if (this.binRes[uiCount--] != this.mbyData[j])
                            {
                                break;
                            }
                        }
                        if (j == -1)
                        {
                            if (blChange)
                            {
                                i = uiCount + 1;
                                blFull = true;
                                break;
                            }
                            else
                            {
                                blChange = true;
                            }
                        }
                        else
                        {
                            uiCount = i;
                        }
                    }
                    else
                    {
                        blChange = true;
                    }
                }
            }
            else
            {
                // Forward search wraps from the last byte to 0. Continuing from an earlier hit
                // beyond the start sets blChange false so that hit is skipped once.
                if (uiCount >= byteCount - 1)
                {
                    uiCount = 0;
                }
                if (muiFindAdr > muiStartAdr && muiStartAdr != 0)
                {
                    uiCount = muiFindAdr; blChange = false;
                }
                else
                {
                    blChange = true;
                }
                while (uiCount < byteCount)
                {
                    // First byte, then the rest. For 41 42 41 42 and pattern 41 42 from 0, the hit
                    // is 0; muiStartAdr becomes 1, and the next call finds 2.
                    if (this.binRes[uiCount++] == this.mbyData[0])
                    {
                        i = uiCount - 1;
                        for (j = 1; j < iLength && uiCount < byteCount; j++)
                        {
                            if (this.binRes[uiCount++] != this.mbyData[j])
                            {
                                break;
                            }
                        }
                        if (j == iLength)
                        {
                            if (blChange)
                            {
                                blFull = true;
                                break;
                            }
                            else
                            {
                                blChange = true;
                            }
                        }
                        else
                        {
                            // Mismatch: restart one byte after the candidate so overlapping
                            // matches are not missed.
                            uiCount = i + 1;
                        }
                    }
                    else
                    {
                        blChange = true;
                    }
                }
            }
            
            if (blFull)
            {
                LockWindowUpdate(txtBinMain.Handle);
                JumpData(i, false);
                // For iMode 0, or iMode 1 with a hit other than the start, the hit is coloured and
                // the next start moves one byte past it (or before it when searching backward).
                if (iMode == 0 || (iMode == 1 && i != muiStartAdr))
                {
                    ChangeColor(iLength, false);
                    LockWindowUpdate(IntPtr.Zero);

                    muiStartAdr = i + (blPrev ? -1 : 1);
                    stsInfo.Text = "";
                }
                //繰り返しの置き換え時、置き換え前文字列との比較で同箇所が選択中の文字列としてヒット扱いになるので回避
                //置き換え前文字列番兵用:muiFindAdr
                muiFindAdr = i;
            }
            else
            {
                // No hit resets the start to the far end, so the next search wraps. Outside
                // replace-all mode, the redraw removes the old highlight and the user is told.
                this.muiStartAdr = (blPrev ? byteCount - 1 : 0);
                if (iMode != 2)
                {
                    // 見つからなかった場合、色を戻す
                    ReDraw(true);
                    stsInfo.Text = "見つかりません";
                    MessageBox.Show("見つかりませんでした", this.Text);
                }
            }
            if (iMode != 2)
            {
                Cursor.Current = tmp;
            }
            return blFull;
        }

        /// <summary>
        /// Jumps to pos and colours iCharCount bytes there, but only when pos did not need
        /// clamping.
        /// </summary>
        protected internal void ShowChangeColor(int pos, int iCharCount)
        {
            LockWindowUpdate(txtBinMain.Handle);
            if (JumpData(pos, false))
            {
                ChangeColor(iCharCount, false);
            }
            LockWindowUpdate(IntPtr.Zero);
        }

        /// <summary>
        /// The colouring is done in txtBinMain itself. The first visible line and the caret are
        /// restored afterwards, because colouring moves the selection.
        /// </summary>
        internal void ChangeColor(int iCharCount, bool blStopUpdate)
        {
            if (iCharCount == 0)
            {
                return;
            }
            MoveAdjust();
            if (blStopUpdate)
            {
                LockWindowUpdate(txtBinMain.Handle);
            }
            int iCurPos;
            int iCurLine, iPos, iRowMax, iTopY;
            int iAddress = GetCurAdder();

            iCurPos = iPos = txtBinMain.SelectionStart;
            iTopY = (int)SendMessage(txtBinMain.Handle, EM_GETFIRSTVISIBLELINE, 0u, 0u);
            blScroolNow = true;

            RichTextBox myRich = txtBinMain;
            myRich.SelectionStart = iPos;
            iCurLine = myRich.GetLineFromCharIndex(iCurPos);
            // The caret is snapped back to the first digit of its hex pair: column 25 gives
            // (25-9)%3 = 1, so 24.
            iPos = iPos - ( ( iPos - myRich.GetFirstCharIndexOfCurrentLine() - 9 ) % 3 );
            myRich.SelectionStart = iPos;
            myRich.SelectionLength = 2;
            iRowMax = iCharCount;
            do
            {
                myRich.SelectionColor = actColor;
                iPos = iPos + 3;
                myRich.SelectionStart = iPos;
                // Two spaces after a pair mean the line's 16 pairs are done; the selection moves
                // to column 9 of the next line. Past the last line this gives -1+9 = 8, which ends
                // colouring.
                if (myRich.SelectedText == "  ")
                {
                    iPos = myRich.SelectionStart = myRich.GetFirstCharIndexFromLine( iCurLine = iCurLine+1 ) + 9;
                    if (iPos == 8)
                    {
                        break;
                    }
                }
                iCharCount--;
            }
            while (iCharCount > 0);

            // ASCII対応
            iCurLine = (iAddress - OffsetLine) / 16;
            int  iMoji = txtBinMain.GetFirstCharIndexFromLine(iCurLine + 1) - 2 + 1;
            if (iMoji == -2)
            {
                // 最終行
                iMoji = myRich.TextLength;
            }
            int iSt = myRich.GetFirstCharIndexFromLine(iCurLine) + 60;
            string bufz = myRich.Text.Substring(iSt, iMoji - iSt);
            int iLen = (iAddress & 0x0F) + 1;
            int iLen2 = 1, iLen3 = 0;
            // Characters from column 60 are counted until their Shift_JIS byte total reaches the
            // byte's position. The leading space makes byte 0 land on column 61. If the total
            // overshoots, the first byte is the second half of a double-byte character, so the
            // start backs up one character and one extra byte is coloured.
            for (; iLen3 < iLen; iLen2++)
            {
                iLen3 = Encoding.GetEncoding("Shift_JIS").GetByteCount(bufz.Substring(0, iLen2));
            }
            if (iLen3 == iLen)
            {
                iLen2--;
            }
            else
            {
                iLen2 = iLen2 - 2;
                iRowMax++;
            }
            myRich.SelectionStart = iSt + iLen2;
            iLen = 0;

            do
            {
                iSt = myRich.TextLength - myRich.SelectionStart;
                if (iSt <= 0)
                {
                    break;
                }
                bufz = myRich.Text.Substring(myRich.SelectionStart, Math.Min(iSt, Math.Min(iRowMax, 16)));
                iSt = 0;
                iPos = 0;
                // Characters are taken while their byte total stays below the remaining count, at
                // most 16 per line. The scan stops before a newline so colouring never spills into
                // the next line's address column.
                while (iSt < iRowMax && iPos < 17)
                {
                    iPos++;
                    if (bufz.Length < iPos)
                    {
                        break;
                    }
                    if (bufz.Substring(0, iPos).EndsWith("\n"))
                    {
                        iPos = iPos - 1;
                        break;
                    }
                    iSt = Encoding.GetEncoding("Shift_JIS").GetByteCount(bufz.Substring(0, iPos));
                }

                myRich.SelectionLength = iPos;
                myRich.SelectionColor = actColor;
                iRowMax = iRowMax - iSt;
                if (iRowMax == 0)
                {
                    break;
                }
                iSt = myRich.GetFirstCharIndexFromLine(iCurLine = iCurLine+1);
                if (iSt == -1)
                {
                    break;
                }
                // The next line's characters start at column 61 plus its blLineSJIS entry,
                // skipping positions already accounted for on the line above.
                myRich.SelectionStart = iSt + 61 + blLineSJIS[iCurLine];
            }
            while (iRowMax > 0);

            // Colouring moves the selection, so the first visible line and then the caret are
            // restored, and the address in the status bar is refreshed.
            txtBinMain.SelectionStart = txtBinMain.GetFirstCharIndexFromLine(iTopY);
            txtBinMain.ScrollToCaret();
            txtBinMain.SelectionStart = iCurPos; txtBinMain.SelectionLength = 0;
            blScroolNow = false;
            if (blStopUpdate)
            {
                LockWindowUpdate(IntPtr.Zero);
            }
            stsPosition.Text = " Addr(" + GetCurAdder().ToString("X") + ")";
        }

        /// <summary>
        /// Marks the data as changed (bit 1 of gintDataMode) and colours ColorChangeBytes bytes at
        /// the caret when positive. Undo is enabled, and redo follows blRedo.
        /// </summary>
        internal void DataUdated(int ColorChangeBytes, bool blRedo)
        {
            gintDataMode |= 2;          // Change
            tStripTxtFName.BackColor = actColor;
            if (ColorChangeBytes > 0)
            {
                ChangeColor(ColorChangeBytes, true);
            }
            UndoControl(true);
            mnuMainRedo.Enabled = blRedo;
            cMenuEditRedo.Enabled = blRedo;
            tsBtnRedo.Enabled = blRedo;
        }

        /// <summary>
        /// Keeps the menu, context-menu and toolbar undo entries in the same enabled state.
        /// </summary>
        private void UndoControl(bool blSts)
        {
            mnuMainUndo.Enabled = blSts;
            cMenuEditUndo.Enabled = blSts;
            tsBtnUndo.Enabled = blSts;
        }
    }
}

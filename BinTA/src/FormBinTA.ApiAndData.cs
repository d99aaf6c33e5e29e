/*
 * Holds a byte buffer for a host program and renders it into the main text box as a hex dump, with
 * a text column decoded as ISO bytes, UTF-8, UTF-16 or Shift_JIS. A host passes bytes in through
 * SetBinData, and the form copies them into binRes and sets byteCount. MakeData then builds one
 * line per 16 bytes, and GetBinSTR builds the text column for each line. A character that runs
 * past the end of a line is carried into the next line through a ref counter. GetBinData returns
 * the buffer only after RegisterKey has set blRegistered. The ReadOnly and MenuControl members
 * switch menus and toolbar buttons to match the data state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using BinTA.Properties;

namespace BinTA
{
    public partial class FormBinTA : Form, IBinTA
    {
        public void ForceClose() {
            // Masking with 1 keeps only the lowest bit of gintDataMode, which Filename tests. The
            // form therefore still reports its loaded file name after every other bit has been
            // cleared for the close.
            gintDataMode &= 1;
            this.Close();
        }

        //登録キー設定
        public string RegisterKey {
            set {
                try {
                    // blRegistered becomes true only when the value matches this fixed string
                    // exactly. Any other value, including null, sets it back to false.
                    this.blRegistered = value == "REGISTRATION_KEY_PLACEHOLDER" ? true : false;
                } catch { }
            }
        }

        //画面名
        public string Formname {
            get {
                return SysName;
            }
            set {
                // The "(ReadOnly)" suffix depends on DataReadOnly at the moment the name is set,
                // so the order of setting Formname and ReadOnly affects the title.
                this.Text = value + (DataReadOnly ? "(ReadOnly)" : "");
                SysName = value;
            }
        }
        //バッファー確保サイズ
        public int Datalength {
            get {
                return byteCount;
            }
        }

        //読み込んだファイル名
        public string Filename {
            get {
                // Bit 0 of gintDataMode marks that a file name is held; without it an empty string
                // is returned even if gstrFileName has a value.
                if ((gintDataMode & 1) != 1) {
                    return "";
                } else {
                    return gstrFileName;
                }
            }
        }
        public void SetBinDataVB(ref byte[] pData) { 
            // The array is only passed through and pData is never reassigned, so the caller's
            // reference stays the same.
            SetBinData(pData); 
        }
        //Binaryデータ設定
        public void SetBinData(byte[] pData) {
            if (pData == null) {
                return;
            }
            //確保サイズ
            byteCount = pData.GetUpperBound(0) + 1;
            this.binRes = new byte[byteCount];
            Array.Copy(pData, this.binRes, byteCount);

            //４ｋ以下なら通常モードで表示
            if (byteCount < 4096) {
                SysMode = 0;
            } else {
                SysMode = 1;
            }
            //表示データ作成
            MakeData(0);
            //画面初期化
            initData("");
        }
        //未登録のＯｂｊｅｃｔにはエラーメッセージを返す
        public byte[] GetRegInfo() {
            return Encoding.GetEncoding(EncodeName).GetBytes("BinTA.DLLはシェアウェアです\r\n登録キーを設定していないとデータの取得・保存は行えません\r\nベクターサイトにて販売しておりますので、\r\nお買い上げくださるようお願いします\r\n");
        }

        //Binaryデータ代入
        public int GetBinData(out byte[] pData) {
            // An unregistered form returns the notice text bytes and a count of 0, so a caller can
            // use the return value to tell the notice apart from real data.
            if (!blRegistered) {
                pData = GetRegInfo();
                return 0;
            } else {
                // The internal array itself is handed out, not a copy, so writes by the caller
                // change the data shown in the form.
                pData = this.binRes;
                return byteCount;
            }
        }

        //画面が閉じられたか
        public bool BinTAClosed {
            get {
                return blClosed;
            }
        }
        //ReadOnlyか？Exeに対するReadOnly指定は強制
        public bool ReadOnly {
            get {       
                return DataReadOnly ;
                }
            set {
                    DataReadOnly = value;
                    this.Text = SysName + "(ReadOnly)";
                    stsInfo.Text = "";

                    // The search and jump items get DataReadOnly itself, while the editing items
                    // below get its negation. The two groups are therefore switched in opposite
                    // directions.
                    mnuMainDataSearchTop.Enabled =
                    mnuMainJumpAdd.Enabled = mnuMainJumpTop.Enabled = mnuMainJumpEnd.Enabled = 
                    mnuMainDataSearch.Enabled = mnuMainDataSearchNext.Enabled = mnuMainDataSearchPrev.Enabled =
                    tsBtnFind.Enabled = tsBtnFindNext.Enabled = tsBtnFindPrev.Enabled = DataReadOnly;
                    mnuMainWin.Enabled =mnuMainWinHor.Enabled =  mnuMainWinVer.Enabled = mnuMainWinSync.Enabled = 
                    mnuMainFileNew.Enabled = mnuMainFileSaveAs.Enabled = mnuMainFileSave.Enabled =
                    mnuMainFill.Enabled = mnuMainDataSize.Enabled = mnuMainCopy.Enabled =
                    mnuMainMove.Enabled = mnuMainSwap.Enabled = mnuMainInsert.Enabled = mnuMainAdd.Enabled =
                    mnuMainDelete.Enabled = mnuMainData.Enabled = mnuMainDataReplace.Enabled = mnuMainDiff.Enabled =
                    mnuMainDiffFile.Enabled = mnuMainDiffFree.Enabled = mnuMainDiffNext.Enabled =
                    mnuMainDiffPrev.Enabled = mnuMainDiffTop.Enabled = mnuMainDiffRefresh.Enabled =
                    mnuMainDiffPos.Enabled = mnuMainEditCut.Enabled = mnuMainEditPaste.Enabled =
                    mnuMainEditInsert.Enabled = mnuMainEditDel.Enabled = cMenuEditCut.Enabled =
                    cMenuEditPaste.Enabled = cMenuEditInsert.Enabled = cMenuEditDel.Enabled = !DataReadOnly;
                    tsBtnNew.Enabled = tsBtnSave.Enabled = tsBtnSaveAs.Enabled = !DataReadOnly;
                        
                }
        }
        private MYDATASET stUndo = default(MYDATASET);
        internal clsFILO clUndo = new clsFILO();
        public FormBinTA() {

            // InitializeComponent must run first, because every line below reads or changes
            // controls that it creates.
            InitializeComponent();
            blScroolNow = false;
            SysName = "BinTA";
            actColor = Color.Red;
            DataReadOnly = false;
            this.gstrDiffName = this.gstrFileName = "";

            tStripCboCode.SelectedIndex = 0;
            // The first combo entry serves as the starting text encoding and must match the
            // SelectedIndex chosen just above.
            EncodeName = (string)tStripCboCode.Items[0];
            
            //Drag and Dropを受ける対象オブジェクトだよ
            txtBinMain.AllowDrop = true;  //これは必ず指定しないと駄目
            //データをドロップされる時に起きるイベント
            this.txtBinMain.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtBinMain_DragEnter);
            //ドラッグされたデータがドロップされる時
            this.txtBinMain.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtBinMain_DragDrop);

            if (Settings.Default["InfoFont"] != null) {
                txtGuide.Font = txtGuide2.Font = txtBinMain.Font = (Font)Settings.Default["InfoFont"];
            }
            // A stored height of 0 leaves the designer size in place.
            if (((Size)Settings.Default["InfoSize"]).Height > 0) {
                this.Size = (Size)Settings.Default["InfoSize"];
            }
            if (Settings.Default["InfoColor"] !=null) {
                actColor = (Color)Settings.Default["InfoColor"];
            }
            if (Settings.Default["InfoTxtColor"] != null) {
                txtGuide2.ForeColor = txtGuide.ForeColor = txtBinMain.ForeColor =
                    (Color)Settings.Default["InfoTxtColor"];
            }
            if (Settings.Default["InfoBkColor"] != null) {
                txtGuide2.BackColor = txtGuide.BackColor = txtBinMain.BackColor =
                    (Color)Settings.Default["InfoBkColor"];
            }
            myRich = new RichTextBox();
            myRich.Font = txtBinMain.Font;
            myRich.WordWrap = false;
            fFontHeight = this.txtBinMain.Font.GetHeight();
            
            // Visible row count is the box height divided by the line height, for example 400 px /
            // 16 px = 25 rows.
            iViewRows = (int)(txtBinMain.Height / fFontHeight) ;
            int i;
            //UNICODEの文字がフルサイズの文字かＮＵＬＬかＮＯＲＭＡＬか
            unicodeCheck = new byte[65536];
            for (i = 0; i < 65536; i++) {
                if (i < 21) {
                    unicodeCheck[i] = 0;
                } else if (i < 127) { //Latin
                    unicodeCheck[i] = 1;
                } else if (i < 8544) {//以上へ
                    unicodeCheck[i] = 0;
                } else if (i < 8576) { //ローマ数字（大文字）
                    unicodeCheck[i] = 2;
                } else if (i < 8800) {
                    unicodeCheck[i] = 0;
                } else if (i < 8812) { //以上へ
                    unicodeCheck[i] = 2;
                } else if (i < 9312) {
                    unicodeCheck[i] = 0;
                } else if (i < 9451) { //丸文字数字
                    unicodeCheck[i] = 2;
                } else if (i < 9472) {
                    unicodeCheck[i] = 0;
                } else if (i < 9622) { //罫線素片
                    unicodeCheck[i] = 2;
                } else if (i < 10102) {
                    unicodeCheck[i] = 0;
                } else if (i < 10132) { //罫線素片その２（円系縦線）
                    unicodeCheck[i] = 2;
                } else if (i < 12288) {
                    unicodeCheck[i] = 0;
                } else if (i < 12320) { //漢字記述記号
                    unicodeCheck[i] = 2;
                } else if (i < 12353) {
                    unicodeCheck[i] = 0;
                } else if (i < 12437) { //ひらがな61文字
                    unicodeCheck[i] = 2;
                } else if (i < 12443) {
                    unicodeCheck[i] = 0;
                } else if (i < 12447) { //結合文字
                    unicodeCheck[i] = 2;
                } else if (i < 12449) {
                    unicodeCheck[i] = 0;
                } else if (i < 12543) { //カタカナ94文字
                    unicodeCheck[i] = 2;
                } else if (i < 19968) {
                    unicodeCheck[i] = 0;
                } else if (i < 40870) { //CJKunified漢字
                    unicodeCheck[i] = 2;
                } else if (i < 63744) {
                    unicodeCheck[i] = 0;
                } else if (i < 64046) { //CJK漢字
                    unicodeCheck[i] = 2;
                } else if (i < 65281) {
                    unicodeCheck[i] = 0;
                } else if (i < 65375) { //全角文字１
                    unicodeCheck[i] = 2;
                } else if (i < 65377) {
                    unicodeCheck[i] = 0;
                } else if (i < 65440) { //半角カタカナ
                    unicodeCheck[i] = 1;
                } else if (i == 65509) {
                    unicodeCheck[i] = 1;
                } else {
                    unicodeCheck[i] = 0;
                }
            }
            sjisCheck = new byte[256];
            sjis2nd = new byte[256];

            // sjisCheck classifies each possible first byte. A value of 46 ('.') is printed as is,
            // 1 marks a double-byte lead byte, and 2 marks a single-byte character decoded by
            // Shift_JIS. A 0 entry, such as 33–126, is printed as the raw character. sjis2nd marks
            // the allowed second bytes, 64–252 except 127.
            for (i = 0; i < 256; i++) {
                if ((i >= 0 && i < 33) || i == 127 || (i >= 240 && i< 256) || i == 160) {
                    sjisCheck[i] = 46; //"."
                } else if ((i > 128 && i < 159) || (i >= 224 && i < 256)) {
                    sjisCheck[i] = 1; //JIS
                } else if (i >= 160 && i < 224) {
                    sjisCheck[i] = 2; //iso latinそのまま
                } else if (i >= 224 && i <= 239) {
                    sjisCheck[i] = 46; //"."
                }
                if (i >= 64 && i <= 252 && i != 127) {
                    sjis2nd[i] = 1;
                }
            }
            bLen = new byte[4];
            bLen[0] = 16; bLen[1] = 17; bLen[2] = 15; bLen[3] = 16;
            txtBinMain.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
            txtGuide.Text = "ADDRESS  +0 +1 +2 +3 +4 +5 +6 +7 +8 +9 +A +B +C +D +E +F     ASCII STRINGS   \n" +
                              "========================================================     ================";
            txtGuide2.Text= "========================================================     ================\n" +
                              "ADDRESS  +0 +1 +2 +3 +4 +5 +6 +7 +8 +9 +A +B +C +D +E +F     ASCII STRINGS   ";
            SysMode = 0;
            OffsetLine = 0;
            blShiftUNI = mblSearchReady = false;
            //表示クリア
            initData("");
            blClosed = false;
    }
        private int GetSize() {
            frmGetData dlg;
            int i;
            //バッファー確保数をユーザーが入力するためのダイアログオープン
            dlg = new frmGetData("確保バイト数を指定してください", byteCount.ToString());
            while (true) {
                // Cancel returns 0, which MakeNew treats as "do nothing".
                if (dlg.ShowDialog() != DialogResult.OK) {
                    return 0;
                }
                // The dialog starts with the current size in decimal, as the answer is parsed;
                // only a positive integer ends the loop, and Cancel returns 0 to mean no change.
                if (int.TryParse(dlg.sRes, out i)) {
                    if (i > 0) {
                        break;
                    }
                }
                MessageBox.Show("確保バイト数は１以上の整数である必要があります", SysName);
            }
            return i;
        }

        //新規作成
        private void MakeNew(bool NewData) {
            //バッファー確保数をユーザーが入力するためのダイアログオープン
            int iCVal;
            // A 0 from GetSize means the dialog was cancelled, so the old buffer and size are
            // kept.
            if ((iCVal = GetSize()) == 0) {
                return;
            }
            this.byteCount = iCVal;
            try {
                // The new buffer starts zero-filled. The catches below keep the old byteCount even
                // though it was already overwritten above.
                this.binRes = new byte[byteCount];
            } catch (OutOfMemoryException) {
                MessageBox.Show("メモリーが足りません。\r\nこの容量が必要なら搭載メモリーを拡張してください", SysName);
                return;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, SysName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //ｂｙｔｅＣｏｕｎｔが４Ｋ以内なら通常モードで表示
            if (byteCount <= 4096) {
                SysMode = 0;
            } else {
                SysMode = 1;
            }
            OffsetLine = 0;
            // The scroll range is counted in 16-byte lines, for example 10000 bytes gives a
            // maximum of 625.
            vScrlBarMain.Maximum = byteCount / 16;
            
            //新規作成なら標準テキストの初期化
            if (NewData) {
                this.initData("");
            }
            MakeData(0);
            vScrlBarMain.Visible = false;
        }
        private int min(int ValA, int ValB) {
            return ValA > ValB ? ValB : ValA;
        }
        /// <summary>
        /// newOffset is the first byte to show. Mode 0 shows the whole buffer, and mode 1 shows the
        /// first 3072 bytes. When more than 4096 bytes remain past newOffset, mode 3 shows a
        /// 3072-byte window. Otherwise mode 2 shows everything to the end. For example, with 10000
        /// bytes, offset 1000 gives mode 3 with 192 lines, and offset 8000 gives mode 2 with 2000
        /// bytes in 125 lines.
        /// </summary>
        private void MakeData(int newOffset) {
            int i, j, k, l;
            int eSJS = 0;
            int intCurPoint = 9;
            int wCount;

            StringBuilder strEDIT = new StringBuilder();
            if (SysMode == 0) {
                eSJS = 0;
                wCount = byteCount;
                OffsetLine = 0;
            } else {
                wCount = 3072;
                if (newOffset == 0) {
                    SysMode = 1;
                    eSJS = 0;
                    OffsetLine = 0;
                } else {
                    if (byteCount - newOffset > 4096) {
                        SysMode = 3;
                    } else {
                        SysMode = 2;
                        wCount =  byteCount - newOffset;
                    }
                    OffsetLine = newOffset;
                }
            }
            blLineSJIS = new int[wCount / 16];
            j = wCount % 16;
            // k is 1 when a partial last line exists. For example, 20 bytes gives j = 4, k = 1 and
            // two lines.
            k = (j == 0) ? 0 : 1;
            LineCount = (wCount - j) / 16 + k;
            l = this.OffsetLine;
            blLineSJIS = new int[LineCount];
            //ここで文字列を作成しているのだね
            for (i = 0; i < LineCount - k; i++) {
                // Before each line is built, the carry left by the previous line is stored, so
                // that line can later be redrawn from its own starting state.
                blLineSJIS[i] = eSJS;
                // Each full line holds an 8-digit hex address, a colon, the 47-character
                // hyphenated dump of 16 bytes, then 5 spaces before the text column.
                strEDIT.Append(l.ToString("X8") + ":" + BitConverter.ToString(binRes, OffsetLine + i * 16, 16) + "     ");
                strEDIT.Append(GetBinSTR(OffsetLine + i * 16, ref eSJS) + "\r\n");
                l += 16;
            }
            if (k == 1) {
                blLineSJIS[i] = eSJS;
                // The partial line dumps from l to the end of the buffer and pads to 48 plus 4
                // spaces, which gives the same 52-column width as a full line. A partial line only
                // occurs in modes 0 and 2, where the window reaches the buffer end.
                strEDIT.Append(l.ToString("X8") + ":" + BitConverter.ToString(binRes, l).PadRight(48) + "    ");
                strEDIT.Append(GetBinSTR(OffsetLine + i * 16, ref eSJS) + "\r\n");
            }
            if (strEDIT.Length > 0) {
                // This drops the "\r\n" after the last line. Menus that act on data are enabled
                // only when at least one line was built.
                strEDIT.Remove(strEDIT.Length - 2, 2);
                MenuControl(true);
            } else {
                MenuControl(false);
            }
            stsDatSize.Text = byteCount.ToString("X") + "h " + byteCount.ToString();
            txtBinMain.Text = strEDIT.ToString();
            // Position 9 is just past the "XXXXXXXX:" address prefix, which places the caret on
            // the first hex byte.
            txtBinMain.SelectionStart = intCurPoint;
        }
        private void MenuControl(bool blSts) {
            // In read-only mode the ReadOnly setter owns the menu states, so this returns early to
            // avoid re-enabling editing items.
            if (DataReadOnly) {
                return;
            }
            mnuMainFill.Enabled = mnuMainCopy.Enabled = mnuMainMove.Enabled =
             mnuMainSwap.Enabled = mnuMainInsert.Enabled = mnuMainDelete.Enabled = blSts;
            mnuMainJumpAdd.Enabled = mnuMainJumpEnd.Enabled = mnuMainJumpTop.Enabled
            = mnuMainDataSearchTop.Enabled = mnuMainDataReplace.Enabled =
            mnuMainDataSearch.Enabled = mnuMainDataSearchPrev.Enabled = blSts;
            tsBtnFind.Enabled = tsBtnFindNext.Enabled = tsBtnFindPrev.Enabled = blSts;
            mnuMainDiff.Enabled = mnuMainDiffFile.Enabled = mnuMainDiffTop.Enabled = blSts;
        }

        /// <summary>
        /// eJis carries in how many bytes at the start of this line belong to a character drawn on
        /// the previous line. On return it holds the same count for the next line. j keeps the
        /// incoming value, and that many spaces are written first so the columns stay aligned.
        /// </summary>
        private string GetBinSTR(int iStart, ref int eJis) {
            StringBuilder strPick = new StringBuilder();
            int i,j;
            if (eJis == 2) {
                j = 2;
                strPick.Append("  ");
            } else if (eJis == 1) {
                j = 1;
                strPick.Append(" ");
            } else {
                j = 0;
            }
            int wCols;
            // iEcnode 3 maps bytes 33–126 to themselves and every other byte to a dot, one
            // character per byte.
            if (iEcnode == 3) {
                //ｉｓｏ－１
                wCols = min(16, byteCount - iStart);
                for (i = 0; i < wCols; i++) {
                    if (binRes[iStart] < 33) {
                        strPick.Append(".");
                    } else if (binRes[iStart] < 127) {
                        strPick.Append((char)binRes[iStart]);
                    } else {
                        strPick.Append(".");
                    }
                    iStart++;
                }   //だまって「Ｂｙｔｅ」データとする
            } else if (iEcnode == 2) { // "UTF-8" 
                //UTF-8
                i = iStart + eJis;
                wCols = 16 - eJis;
                while (wCols > 0 && i < byteCount) {
                    char mojo;
                    if ((binRes[i] & 0xF0) == 0xE0) { // ３バイト文字と認識
                        mojo = Encoding.GetEncoding("UTF-8").GetString(binRes, i, min(3, byteCount - i)).ToCharArray()[0];
                    } else {
                        mojo = (char)binRes[i];
                    }
                    if (mojo == 0xFEFF) {
                        strPick.Append("BOM");
                        i += 3;
                        wCols -= 3;
                    } else if (mojo == 0xFFFD || mojo < 33) {
                        strPick.Append(".");
                        i++; wCols--;
                    } else if (mojo < 0x80) { //ASCII
                        strPick.Append(mojo);
                        i++; wCols--;
                    } else if (mojo < 0x100) { //拡張ASCII //0x80-0xff
                        strPick.Append(".");
                        i++; wCols--;
                    } else {
                        byte noreg = this.unicodeCheck[(int)mojo];
                        if (noreg == 0) {
                            strPick.Append(".");
                            i++; wCols--;
                        } else if (noreg == 1) { //半角3byte文字
                            // A half-width character from a 3-byte sequence takes one column, so
                            // two spaces fill the width of 3 bytes. A full-width character below
                            // takes two columns plus one space.
                            strPick.Append(mojo + "  "); //あと２バイトの"."を表示
                            i += 3; wCols -= 3;
                        } else {
                            strPick.Append(mojo + " "); // あと１バイトの"."を表示
                            i += 3; wCols -= 3;
                        }
                    }
                }
                // When a 3-byte character starts within the last two columns, wCols goes negative.
                // For example, 1 column left minus 3 gives -2, so eJis = 2 and the next line skips
                // 2 bytes and starts with two spaces.
                eJis = 0 - wCols;
            } else if (iEcnode == 1) { //UNICODE
                 //UNICODEなら２バイト刻みを守る
                if (blShiftUNI) {
                    eJis = 1;
                    iStart ++;
                } else {
                    eJis = 0;
                }
                // At most 16 bytes give 8 UTF-16 characters. Each is drawn two columns wide, so
                // the text column lines up with the hex column.
                char[] cPick = Encoding.GetEncoding("UNICODE").GetString(binRes, iStart, min(16, byteCount - iStart)).ToCharArray();
                int iLen = cPick.GetUpperBound(0);
                for (i = 0; i <= iLen; i++) {
                    if (cPick[i] == 65279) {
                        strPick.Append("BO");
                    } else if (unicodeCheck[(int)cPick[i]] == 0) {
                        strPick.Append("・"); //半角のピリオドを全角に
                    } else if (unicodeCheck[(int)cPick[i]] == 1) { //Latin1
                        strPick.Append(cPick[i] + " "); //ｂｙｔｅ数をそろえる
                    } else {
                        strPick.Append(cPick[i]);
                    }
                }
            } else  { // "Shift_JIS" とnull以外に対して
                //Ｓｈｉｆｔ＿ＪＩＳ
                eJis = 0;
                i = iStart + j;
                int iEnd = min(iStart + 16, byteCount);
                while (i < iEnd) {
                    switch (sjisCheck[(int)binRes[i]]) {
                        case 0: //表示できる文字
                            strPick.Append((char)binRes[i]);
                            break;
                        case 1: //ＪＩＳ
                            // A lead byte in the last byte of the buffer has no second byte, so it
                            // is shown as a dot and not read past the end.
                            if (i == byteCount - 1) {
                                strPick.Append(".");
                            } else if (sjis2nd[(int)binRes[i + 1]] == 1) {
                                // The i++ takes in the second byte. If that byte was past this
                                // line's end, i now equals iEnd and the next line must skip one
                                // byte. For example, a lead at column 15 with its pair at column
                                // 16 gives eJis = 1.
                                strPick.Append(Encoding.GetEncoding("Shift_JIS").GetString(binRes, i++, 2));
                                if (i == iEnd) {
                                    eJis = 1;
                                }
                            } else {
                                strPick.Append(".");
                            }
                            break;
                        case 2:       //Latin文字
                            // Bytes 160–223 are single-byte characters in Shift_JIS and are
                            // decoded one byte at a time.
                            strPick.Append(Encoding.GetEncoding("Shift_JIS").GetString(binRes, i, 1));
                            break;
                        default:
                            //チェックに基づいて"."か"　"を表示
                            strPick.Append((char)sjisCheck[(int)binRes[i]]);
                            break;
                    }
                    i++;
                }
            }
            return strPick.ToString();
        }
    }
}

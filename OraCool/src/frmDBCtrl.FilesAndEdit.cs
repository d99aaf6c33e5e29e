/*
 * Handles the SQL editor form's menu, toolbar and grid actions. It runs EXPLAIN PLAN on the SQL
 * text with bind values written in, opens and saves text files in the encoding, BOM and line break
 * found at load time, and switches or loads highlight word sets. It also carries out the edit
 * commands and keeps their undo records. Loading picks a TextWinds slot: the window already
 * showing that path and name, else the last saved empty window, else a new one. Edits push
 * MYDATASET records onto myUndo, and undo and redo move the shared iDatCount index between 0 and
 * iRedoCount. MenuControl derives each window's Saved flag and the menu states from those counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ConvoyLib;
using BinTA;
using RichColorLib;
using System.IO;
using System.Security.Permissions;
using System.Text;
namespace OraCool
{
    public partial class frmDBCtrl : System.Windows.Forms.Form
    {
        /*
		**	Purpose	:	メニュー処理
		*/
        private void btnExplainAll_Click(Object sender, System.EventArgs e)
        {
            short shtCost = 0;
            string strSql, strWork;
            string[] SQLs, Dattmp;
            StringBuilder strCtlWrk = new StringBuilder();
            char[] chTrim = {
		' ', '=', ',', '\n', '+', '-', '/', '*', ')'
	};
            int i, j, iPos;
            int llen;
            // A non-empty selection is explained on its own, and llen keeps where it starts so the
            // unknown-bind search below begins inside it; with no selection the whole text is used
            // and the search starts at 0.
            if ((strSql = txtSQL.SelectedText) == "")
            {
                strSql = txtSQL.Text;
                llen = 0;
            }
            else
            {
                llen = txtSQL.SelectionStart;
            }
            // SQLs[0] is the text before the first bind colon, and every later piece begins with a
            // bind name, e.g. "A = :X AND B=:Y" gives ["A = ", "X AND B=", "Y"].
            SQLs = SplitBinds(strSql);

            // j counts the pieces, so any value above 1 means at least one bind was found and
            // myBind is needed.
            j = SQLs.GetUpperBound(0) + 1;
            strCtlWrk = new System.Text.StringBuilder();
            strCtlWrk.Append(SQLs[0]);
            if (j > 1 && myBind == null)
            {
                stsInfo.Text = "バインドが定義されていません";
                return;
            }
            for (i = 1; i < j; i++)
            {
                // Splitting at the first delimiter isolates the bind name, and strWork keeps
                // everything after it: "X AND B=" gives Dattmp[0] "X" and strWork " AND B=".
                Dattmp = SQLs[i].Split(chTrim);
                strWork = SQLs[i].Substring(Dattmp[0].Length);
                if (Dattmp[0] != "=")
                {
                    if ((iPos = myBind.GetBindNo(Dattmp[0])) < 0)
                    {
                        stsInfo.Text = "バインドが定義されていません";
                        // Highlights the first occurrence of the unknown name at or after the
                        // selection start, so the user sees which bind is missing.
                        txtSQL.SelectionStart = txtSQL.Text.IndexOf(Dattmp[0], llen);
                        txtSQL.SelectionLength = Dattmp[0].Length;
                        return;
                    }
                    // A value whose type is 1 is inserted exactly as stored; any other type is
                    // quoted with embedded quotes doubled and null treated as empty, so O'Brien
                    // becomes 'O''Brien'.
                    if (myBind.GetBindValueType(iPos) == 1)
                    {
                        Dattmp[0] = myBind.GetString(iPos, 0);
                    }
                    else
                    {
                        Dattmp[0] = "'" + (myBind.GetString(iPos, 0) ?? "").Replace("'", "''") + "'";
                    }
                }
                SQLs[i] = Dattmp[0] + strWork;
            }
            // Joining with a space puts a blank where each colon was, so "A = :X" becomes "A =
            // 'v'" before the EXPLAIN PLAN FOR prefix is added.
            strSql = "EXPLAIN PLAN FOR " + String.Join(" ", SQLs);
            StopWindow(true);

            ((IOraOCIDyn)pDyn).ExecuteSQL(strSql);
            StopWindow(false);
            // When ExeSqlErr returns true, the handler ends here and reads no plan.
            if (ExeSqlErr(pDyn))
            {
                return;
            }
            strCtlWrk = new StringBuilder();
            // The button named btnExplainAll gets Oracle's DBMS_XPLAN ALL report line by line; any
            // other sender gets a compact table built from PLAN_TABLE rows in ID order.
            if (sender.Equals(btnExplainAll))
            {
                ((IOraOCIDyn)pDyn).CreateArrayset("SELECT * FROM TABLE(DBMS_XPLAN.DISPLAY('PLAN_TABLE',NULL,'ALL'))");
                while (((IOraOCIDyn)pDyn).EOF == 0)
                {
                    strCtlWrk.Append(((IOraOCIDyn)pDyn).GetString(0) + "\r\n");
                    ((IOraOCIDyn)pDyn).MoveNext();
                }
            }
            else
            {
                strSql = "SELECT COST,BYTES,DEPTH,OPERATION,OPTIONS,OBJECT_OWNER,OBJECT_NAME,OBJECT_TYPE,TIME FROM PLAN_TABLE ORDER BY ID";
                ((IOraOCIDyn)pDyn).CreateArrayset(strSql);
                strCtlWrk.Append(new string('-', 90) + "\r\n");
                strCtlWrk.Append("|Cost|Bytes| Operation\r\n");
                strCtlWrk.Append(new string('-', 90) + "\r\n");

                // The first row, read before the loop, is printed with its cost, bytes and
                // operation only, with no depth indent, options or object.
                strCtlWrk.Append("|" + ((IOraOCIDyn)pDyn).GetNumber(0, ref shtCost).ToString().PadLeft(4) + "||" + ((IOraOCIDyn)pDyn).GetNumber(1, ref shtCost).ToString().PadLeft(4) + "|" + ((IOraOCIDyn)pDyn).GetString(3) + "\r\n");
                ((IOraOCIDyn)pDyn).MoveNext();
                while (((IOraOCIDyn)pDyn).EOF == 0)
                {
                    // Owner, name and type are joined only to test whether any of them is set; if
                    // one is, they are formatted as " (OWNER.NAME "TYPE")", otherwise nothing is
                    // appended.
                    strSql = ((IOraOCIDyn)pDyn).GetString(5) + ((IOraOCIDyn)pDyn).GetString(6) + ((IOraOCIDyn)pDyn).GetString(7);
                    if (strSql != "")
                    {
                        strSql = " (" + ((IOraOCIDyn)pDyn).GetString(5) + "." + ((IOraOCIDyn)pDyn).GetString(6) + " \"" + ((IOraOCIDyn)pDyn).GetString(7) + "\")";
                    }
                    // The indent is DEPTH spaces with each space doubled, so a row at depth 2 gets
                    // four spaces before its operation and options.
                    strCtlWrk.Append("|" + ((IOraOCIDyn)pDyn).GetNumber(0, ref shtCost).ToString().PadLeft(4) + "||" + ((IOraOCIDyn)pDyn).GetNumber(1, ref shtCost).ToString().PadLeft(4) + "|" + new string(' ', ((IOraOCIDyn)pDyn).GetNumber(2, ref shtCost)).Replace(" ", "  ") + ((IOraOCIDyn)pDyn).GetString(3) + " " + ((IOraOCIDyn)pDyn).GetString(4) + strSql + "\r\n");
                    ((IOraOCIDyn)pDyn).MoveNext();
                }
                strCtlWrk.Append(new string('-', 90) + "\r\n");
            }
            // The report is appended to the console text, not replacing it, and tab 1 is brought
            // forward to show it.
            txtConsole.Text += strCtlWrk.ToString();
            tabInform.SelectedIndex = 1;
            stsInfo.Text = "完了しました";
        }

        // Splits at ':' that are outside quoted text and comments.
        private static string[] SplitBinds(string s)
        {
            // Worked case: "a=':x' and b=:y" gives ["a=':x' and b=", "y"], because the quoted
            // colon is skipped. The result always has at least one element, and empty input gives
            // [""].
            System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
            int st = 0, k = 0, p;
            while (k < s.Length)
            {
                char c = s[k];
                if (c == '\'' || c == '"')
                {
                    // A quote skips to the next identical quote character; an unterminated quote
                    // runs to the end, so no colon after it is split on.
                    p = s.IndexOf(c, k + 1);
                    k = p < 0 ? s.Length : p + 1;
                }
                else if (c == '-' && k + 1 < s.Length && s[k + 1] == '-')
                {
                    // A "--" comment is skipped through its newline, and a comment with no newline
                    // runs to the end of the text.
                    p = s.IndexOf('\n', k);
                    k = p < 0 ? s.Length : p + 1;
                }
                else if (c == '/' && k + 1 < s.Length && s[k + 1] == '*')
                {
                    p = s.IndexOf("*/", k + 2);
                    k = p < 0 ? s.Length : p + 2;
                }
                else
                {
                    if (c == ':')
                    {
                        parts.Add(s.Substring(st, k - st));
                        st = k + 1;
                    }
                    k++;
                }
            }
            // The tail after the last colon, or the whole string when there was none, is always
            // added.
            parts.Add(s.Substring(st));
            return parts.ToArray();
        }

        private void mnuWindowTaget_Click(Object sender, EventArgs e)
        {
            ToolStripMenuItem mnuCld;
            int i;

            for (i = 0; i < rchCount; i++)
            {
                // Window menu entries from index 2 onward map one-to-one to text windows, so entry
                // 2 + i selects window i.
                mnuCld = (ToolStripMenuItem)mnuWindow.DropDownItems[2 + i];
                if (sender.Equals(mnuCld))
                {
                    SelectTextBox(i);
                    break;
                }
            }
            // The loop reaches rchCount only when the sender matched no window entry, and that
            // case just writes a line to the console.
            if (i == rchCount)
            {
                Console.WriteLine("Err");
            }
        }

        private void mnuMainNew_Click(Object sender, EventArgs e)
        {
            CreateNewTextBox("");
        }

        private void mnuWindowClose_Click(Object sender, EventArgs e)
        {
            DestroyTextBox();
        }

        /// <summary>
        /// Returns 0 when the file is shown, -1 when it cannot be opened or read, and -2 when the
        /// user declines to discard unsaved edits in the window already showing it.
        /// </summary>
        private int LoadFile(String Filename)
        {
            String Path;
            String File, strLoadTxt, CharSet, RetCode;
            Boolean blBom;
            int RecCount, i;
            MYDATASET undata;
            DialogResult retn;
            byte[] chDat = new byte[3];

            Path = Filename;
            // The path keeps its trailing separator ('\\', '/' under Mono), so FilePath + TextName
            // gives the full name again. A name with no separator gives an empty path.
            i = Path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1;
            File = Path.Substring(i);
            Path = Path.Substring(0, i);
            RetCode = "\r\n";
            CharSet = "";
            // blBom starts from defBOM and becomes true only when a byte order mark is found
            // below.
            blBom = defBOM;

            try
            {
                int Cnt;
                using (FileStream FS = new FileStream(Filename, FileMode.Open, FileAccess.Read))
                {
                    // At most three bytes are read; a file of 0 or 1 bytes matches no case and
                    // keeps the default charset.
                    i = Math.Min((int)FS.Length, 3);
                    chDat = new byte[i];
                    FS.Read(chDat, 0, i);
                    Cnt = i;
                    switch (Cnt)
                    {
                        // A two-byte file can only carry a UTF-16 mark: FF FE is little-endian, FE
                        // FF big-endian.
                        case 2:
                            if (chDat[0] == 0xff && chDat[1] == 0xfe)
                            {
                                CharSet = "UTF-16";
                            }
                            else if (chDat[0] == 0xfe && chDat[1] == 0xff)
                            {
                                CharSet = "unicodeFFFE";
                            }
                            if (CharSet != "")
                            {
                                blBom = true;
                            }
                            break;
                        // Three or more bytes add the UTF-8 mark EF BB BF to the two UTF-16
                        // checks.
                        case 3:
                            if (chDat[0] == 0xff && chDat[1] == 0xfe)
                            {
                                CharSet = "UTF-16";
                            }
                            else if (chDat[0] == 0xfe && chDat[1] == 0xff)
                            {
                                CharSet = "unicodeFFFE";
                            }
                            else if (chDat[0] == 0xef && chDat[1] == 0xbb && chDat[2] == 0xbf)
                            {
                                CharSet = "UTF-8";
                            }
                            if (CharSet != "")
                            {
                                blBom = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // A file that cannot be opened returns -1 with no message and no window changed.
                return -1;
            }

            // RecCount remembers the last saved, empty window seen before any match, as a slot to
            // reuse.
            RecCount = -1;
            // A window with the same name and path is brought forward; if it is saved, or the user
            // agrees to discard its edits, the loop breaks and the file is reloaded into it.
            for (i = 0; i < rchCount; i++)
            {
                if (TextWinds[i].TextName == File && TextWinds[i].FilePath == Path)
                {
                    SelectTextBox(i);
                    if (TextWinds[i].Saved)
                    {
                        break;
                    }
                    retn = MessageBox.Show("編集を取り消しますか？", SYSNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (retn != DialogResult.No)
                    {
                        break;
                    }
                    return -2;
                }
                if (TextWinds[i].Saved && TextWinds[i].TextO.Text == "")
                {
                    RecCount = i;
                }
            }
            // Only when no window already shows the file: an empty saved window is renamed and
            // reused, otherwise a new window is created.
            if (i == rchCount)
            {
                if (RecCount != -1)
                {
                    TextWinds[RecCount].TextName = File;
                    SelectTextBox(RecCount);
                }
                else
                {
                    CreateNewTextBox(File);
                }
            }
            // From here every write goes to TextWinds[CurrentTextNo].
            TextWinds[CurrentTextNo].FilePath = Path;

            // Without a BOM both the charset and the line break come from the defaults; with one,
            // the line break stays "\r\n".
            if (CharSet == "")
            {
                CharSet = defCharSet;
                RetCode = defRetCode;
            }
            try
            {
                // A StreamReader given an encoding still detects and skips a leading byte order
                // mark, so the mark never reaches the text.
                using (StreamReader SRs = new StreamReader(Filename, System.Text.Encoding.GetEncoding(CharSet)))
                {

                    strLoadTxt = SRs.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            // The charset, line break and BOM flag recorded here are what SaveText uses to write
            // the file back the same way.
            TextWinds[CurrentTextNo].OrgChar = CharSet;
            TextWinds[CurrentTextNo].OrgRetCode = RetCode;
            TextWinds[CurrentTextNo].myMenu.Text = File;
            TextWinds[CurrentTextNo].BOM = blBom;

            // When orgFrm is null the load is pushed as one REPLACEDATA record over the whole old
            // text, so undo can restore it. Otherwise the window is marked saved, its tab is
            // selected with NowSelectting raised, and the undo history is cleared.
            if (orgFrm == null)
            {
                undata.Addr = 0;
                undata.Mode = MODELIST.REPLACEDATA;
                undata.oldString = txtSQL.Text; // undoしてもカラのテキスト
                undata.newString = strLoadTxt;
                undata.Length = strLoadTxt.Length;
                myUndo.push(undata, true);
                txtSQL.Text = strLoadTxt;
            }
            else
            {
                txtSQL.Text = strLoadTxt;
                TextWinds[CurrentTextNo].Saved = true;
                // While NowSelectting is true, MenuControl returns at once, so the tab change
                // cannot recompute Saved from the undo counts.
                NowSelectting = true;
                tabEdit.SelectedIndex = CurrentTextNo;
                NowSelectting = false;
                myUndo.clear();
            }

            return 0;
        }

        private void mnuMainOpen_Click(Object sender, EventArgs e)
        {
            String[] Filename;

            oFDia1.Filter = @"SQLSprict (*.SQL)|*.SQL|テキストファイル(*.TXT)|*.TXT|すべてのファイル (*.*)|*.*";
            if (oFDia1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            Filename = oFDia1.FileNames;

            // Each chosen file goes through LoadFile separately, so one that fails does not stop
            // the others.
            foreach (string lpsStr in Filename)
            {
                LoadFile(lpsStr);
            }
        }

        private void chkWrap_CheckedChanged(Object sender, EventArgs e)
        {
            txtSQL.WordWrap = chkWrap.Checked;
            txtSQL.Focus();
        }

        private void mnuMainSave_Click(Object sender, EventArgs e)
        {
            SaveText(CurrentTextNo);
        }

        private void SaveText(int TargetNo)
        {
            TextBoxInfo tmpIf = TextWinds[TargetNo];
            StreamWriter SW;
            System.Text.Encoding enCode;
            String Filename, tmptxt2;

            // A path of ".\" sends the window to WordSaveAs to choose a name, and WordSaveAs then
            // calls back here.
            if (tmpIf.FilePath == @".\")
            {
                WordSaveAs(TargetNo);
                return;
            }

            // FilePath keeps its trailing separator, so plain concatenation rebuilds the full
            // name.
            Filename = tmpIf.FilePath + tmpIf.TextName;
            try
            {
                enCode = System.Text.Encoding.GetEncoding(tmpIf.OrgChar);
                // When the file had no BOM, the three known Unicode names are swapped for
                // encodings that write none; any other charset is used as GetEncoding returns it.
                if (!tmpIf.BOM)
                {
                    switch (tmpIf.OrgChar)
                    {
                        case "UTF-8":
                            enCode = new UTF8Encoding(false);
                            break;
                        case "UTF-16":
                            enCode = new UnicodeEncoding(false, false);
                            break;
                        case "unicodeFFFE":
                            enCode = new UnicodeEncoding(true, false);
                            break;
                    }
                }

                using (SW = new StreamWriter(Filename, false, enCode))
                {
                    tmptxt2 = tmpIf.TextO.Text;
                    // Each "\n" in the text becomes the recorded line break, e.g. "\r\n" for a
                    // file loaded with CRLF endings.
                    tmptxt2 = tmptxt2.Replace("\n", tmpIf.OrgRetCode);
                    SW.Write(tmptxt2);
                }
            }
            catch (Exception ex)
            {
                // On failure the window stays unsaved and keeps its undo history.
                MessageBox.Show(ex.Message, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Clearing the undo history matters because MenuControl treats a window as saved
            // exactly when its undo count is zero.
            TextWinds[TargetNo].Saved = true;
            TextWinds[TargetNo].myUndo.clear();
        }

        private void mnuMainSaveAll_Click(Object sender, EventArgs e)
        {
            int i;
            int CrTxtWDNo = CurrentTextNo;

            // Every unsaved window is written and selected in turn with a false second argument,
            // then the window current at the start is selected again.
            for (i = 0; i < rchCount; i++)
            {
                if (!TextWinds[i].Saved)
                {
                    SaveText(i);
                    SelectTextBox(i, false);
                }
            }
            SelectTextBox(CrTxtWDNo);
        }

        private void mnuMainSaveAs_Click(Object sender, EventArgs e)
        {
            WordSaveAs(CurrentTextNo);
        }
        /// <summary>ワード保存</summary>
        private void WordSaveAs(int TarNo)
        {
            String Filename, tmpEx;
            int Fp;
            saveFileDialog1.Filter = @"SQLSprict (*.SQL)|*.SQL|テキストファイル(*.TXT)|*.TXT|すべてのファイル (*.*)|*.*";
            // The dialog's filter follows the current extension, case-insensitively: "query.Sql"
            // gives 1, ".txt" gives 2, any other extension gives 3, and a name without a dot gives
            // 1.
            if ((Fp = TextWinds[TarNo].TextName.LastIndexOf('.')) != -1)
            {
                tmpEx = TextWinds[TarNo].TextName.Substring(Fp);
                switch (tmpEx.ToLower())
                {
                    case ".sql":
                        saveFileDialog1.FilterIndex = 1;
                        break;
                    case ".txt":
                        saveFileDialog1.FilterIndex = 2;
                        break;
                    default:
                        saveFileDialog1.FilterIndex = 3;
                        break;
                }
            }
            else
            {
                saveFileDialog1.FilterIndex = 1;
            }
            saveFileDialog1.FileName = TextWinds[TarNo].FilePath + TextWinds[TarNo].TextName;
            saveFileDialog1.AddExtension = true;
            // Cancelling leaves the window's name and path unchanged and writes nothing.
            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            Filename = saveFileDialog1.FileName;
            // Name and path are split the same way LoadFile splits them, with the separator kept
            // on the path, so SaveText's concatenation works.
            Fp = Filename.LastIndexOf(Path.DirectorySeparatorChar) + 1; // '/' under Mono
            TextWinds[TarNo].TextName = Filename.Substring(Fp);
            TextWinds[TarNo].FilePath = Filename.Substring(0, Fp);
            SaveText(TarNo);
        }

        private void grdRecord_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Only a click on the header cell of a real row (column -1) with a header value sets
            // GridRowID; every other click clears it to "".
            if (e.RowIndex != -1 && e.RowIndex < grdRecord.RowCount && e.ColumnIndex == -1)
            {
                if (grdRecord.Rows[e.RowIndex].HeaderCell.Value != null)
                {
                    GridRowID = grdRecord.Rows[e.RowIndex].HeaderCell.Value.ToString();
                    return;
                }
            }
            GridRowID = "";
        }

        private void mnuMainCustomWordEdit_Click(Object sender, EventArgs e)
        {
            int i;
            ProofForm[] tmpRich;
            ProofForm upRich = new ProofFormClass();
            string pstName = myRichForm.SetName;

            FrmWordList tmpFrm = new FrmWordList(pstName, this, upRich);
            tmpFrm.ShowDialog();
            // Only an OK result changes anything; the edited set is then matched against the combo
            // selection by name.
            if (tmpFrm.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // When the name still matches the selected set, that slot is replaced and the text
                // is re-rendered at once; a new name is appended instead.
                if (upRich.SetName == cboRichColor.SelectedItem.ToString())
                {
                    myRichiWordList[iRichSetNo] = upRich;
                    myRichForm = myRichiWordList[iRichSetNo];
                    NowOutChanged = true;
                    AdjustTxtSQL(0);
                    NowOutChanged = false;
                }
                else
                {
                    // The list grows by one: the old array is copied into a longer one, and the
                    // new set takes the last index.
                    tmpRich = new ProofForm[iRichListCount];
                    tmpRich = myRichiWordList;
                    myRichiWordList = new ProofForm[iRichListCount + 1];
                    for (i = 0; i < iRichListCount; i++)
                    {
                        myRichiWordList[i] = tmpRich[i];
                    }
                    myRichiWordList[i] = upRich;
                    iRichListCount++;
                    cboRichColor.Items.Add(myRichiWordList[i].SetName);
                    // Selecting the new index raises SelectedIndexChanged, which activates the set
                    // and re-renders the text.
                    cboRichColor.SelectedIndex = i;
                }
            }
        }

        private void mnuMainCustomWordSave_Click(Object sender, System.EventArgs e)
        {
            string mySaveTo;

            saveFileDialog2.Filter = "RichColor単語リスト (*.RMT)|*.RMT|すべてのファイル (*.*)|*.*";
            // The suggested file is named after the active set and placed in the application
            // folder with the .RMT extension.
            saveFileDialog2.FileName = Application.StartupPath + "\\" + myRichForm.SetName + ".RMT";
            saveFileDialog2.AddExtension = true;
            if (saveFileDialog2.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            mySaveTo = saveFileDialog2.FileName;
            // SaveWordSet reports failure with any nonzero result.
            if (myRichForm.SaveWordSet(mySaveTo) != 0)
            {
                MessageBox.Show("保存に失敗しました", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cboRichColor_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int i, a;
            int r = 0, g = 0, b = 0, bold = 0, ita = 0, under = 0, wordFlg = 0;
            string word = null, el = null;
            Boolean lineflg, litflg;
            // With no selection (index -1) nothing is switched, but the comment buttons are still
            // set from the marker values already held.
            if (cboRichColor.SelectedIndex >= 0)
            {
                iRichSetNo = cboRichColor.SelectedIndex;
                myRichForm = myRichiWordList[iRichSetNo];
                NowOutChanged = true;
                AdjustTxtSQL(0);
                NowOutChanged = false;
                lineflg = litflg = false;
                a = myRichForm.WordCount;
                // Both comment markers are reset before the scan, so a set without them leaves
                // them empty.
                myLiteComSt = myLiteComEd = myLineComment = "";
                for (i = 0; i < a; i++)
                {
                    myRichForm.GetRtfWord(i, ref word, ref r, ref g, ref b, ref bold, ref ita, ref under, ref wordFlg, ref el);
                    // The first entry with r equal to 1, a nonzero word flag and a non-empty word
                    // becomes the line comment marker; later matches are ignored.
                    if (r == 1 && !lineflg && word != "" && wordFlg != 0)
                    {
                        myLineComment = word;
                        lineflg = true;
                    }
                    else if (r == 2 && !litflg && wordFlg != 0 && word != "" && el != "")
                    {
                        myLiteComSt = word;
                        myLiteComEd = el;
                        litflg = true;
                    }
                    // The scan stops once both markers have been found.
                    if (litflg && lineflg)
                    {
                        break;
                    }
                }
                // The chosen set number is stored on the current window.
                TextWinds[CurrentTextNo].CharSetNo = iRichSetNo;
            }
            // The comment and uncomment tools need a line comment marker and an editable text.
            tbComIn.Enabled = tbUnCom.Enabled = myLineComment != "" && !blReadOnly; //	コメントに設定しているとき
            txtSQL.Focus();
        }

        private void mnuMainCustomWordLoad_Click(object sender, System.EventArgs e)
        {
            int i;
            string strLoadfrom;
            ProofForm[] tmpRich;
            ProofForm upRich = new ProofFormClass();
            openFileDialog2.Filter = "RichColor単語リスト (*.RMT)|*.RMT|すべてのファイル (*.*)|*.*";
            openFileDialog2.FileName = Application.StartupPath + "\\*.RMT";
            if (openFileDialog2.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            strLoadfrom = openFileDialog2.FileName;
            // LoadWordSet signals failure with any nonzero result, and the handler then stops with
            // no list change.
            if (upRich.LoadWordSet(strLoadfrom) != 0)
            {
                MessageBox.Show("保存に失敗しました", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // A set name already loaded is replaced only after the user confirms; Cancel keeps the
            // old set.
            for (i = 0; i < iRichListCount; i++)
            {
                if (upRich.SetName == myRichiWordList[i].SetName)
                {
                    if (MessageBox.Show("同一セット名称が既に読み込まれています\r\n置き換えますか？", SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return;
                    }
                    myRichiWordList[i] = upRich;
                    // When the replaced slot is the one selected, myRichForm is repointed
                    // directly, since setting the same index would not raise a change. Otherwise
                    // selecting it triggers the usual switch.
                    if (cboRichColor.SelectedIndex == i)
                    {
                        myRichForm = myRichiWordList[iRichSetNo];
                    }
                    else
                    {
                        cboRichColor.SelectedIndex = i;
                    }
                    return;
                }
            }
            // A new name grows the list by copying into an array one element longer and selects
            // the added set.
            tmpRich = new ProofForm[iRichListCount];
            tmpRich = myRichiWordList;
            myRichiWordList = new ProofForm[iRichListCount + 1];
            for (i = 0; i < iRichListCount; i++)
            {
                myRichiWordList[i] = tmpRich[i];
            }
            myRichiWordList[i] = upRich;
            iRichListCount++;
            cboRichColor.Items.Add(myRichiWordList[i].SetName);
            cboRichColor.SelectedIndex = i;
        }

        internal void MenuControl()
        {
            // Nothing is recomputed while NowSelectting is raised, e.g. during the tab switch in
            // LoadFile.
            if (!NowSelectting)
            {
                // A read-only text is always flagged unsaved and allows only copy of a selection
                // and select all; cut, paste, undo, redo and formatting are switched off.
                if (blReadOnly)
                {
                    TextWinds[CurrentTextNo].Saved = false;
                    tbUnDo.Enabled = mnuTreeUndo.Enabled = mnuEditUndo.Enabled = false;
                    tbRedo.Enabled = mnuTreeRedo.Enabled = mnuEditRedo.Enabled = false;
                    mnuEditCut.Enabled = mnuTreeCut.Enabled = false;
                    mnuTreeCopy.Enabled = mnuEditCopy.Enabled = (txtSQL.SelectionLength > 0);
                    mnuEditPaste.Enabled = mnuTreePaste.Enabled = false;
                    mnuTreeAllSel.Enabled = txtSQL.TextLength > 0;
                    TextWinds[CurrentTextNo].MyTab.Text = (TextWinds[CurrentTextNo].Saved ? "" : "*") + TextWinds[CurrentTextNo].TextName;
                    mnuTreeEx.Enabled = mnuTreeForming.Enabled = false;
                }
                else
                {
                    // In edit mode a window counts as saved exactly when no undo records are below
                    // the index, so undoing back to zero clears the "*" on its tab.
                    TextWinds[CurrentTextNo].Saved = (myUndo.iDatCount == 0);
                    tbUnDo.Enabled = mnuTreeUndo.Enabled = mnuEditUndo.Enabled = myUndo.iDatCount > 0;
                    // Redo is possible while records remain above the current index, i.e.
                    // iRedoCount is greater than iDatCount.
                    tbRedo.Enabled = mnuTreeRedo.Enabled = mnuEditRedo.Enabled = myUndo.iRedoCount > myUndo.iDatCount;
                    mnuEditCopy.Enabled = mnuEditCut.Enabled = mnuTreeCopy.Enabled = mnuTreeCut.Enabled = txtSQL.SelectionLength > 0;
                    mnuEditPaste.Enabled = mnuTreePaste.Enabled = Clipboard.ContainsData(DataFormats.Text);
                    // Reformatting needs text and a visible highlight set combo.
                    mnuEditReform.Enabled = mnuTreeForming.Enabled = (txtSQL.TextLength > 0 && cboRichColor.Visible);
                    mnuTreeEx.Enabled = mnuTreeAllSel.Enabled = txtSQL.TextLength > 0;
                    TextWinds[CurrentTextNo].MyTab.Text = (TextWinds[CurrentTextNo].Saved ? "" : "*") + TextWinds[CurrentTextNo].TextName;
                    // Replace is available unless pblGrdFnd is set, or whenever txtGridTbl is
                    // visible.
                    mReplace.Enabled = !pblGrdFnd || txtGridTbl.Visible;
                }
            }
        }

        internal void MenuControl(bool blEdit)
        {
            //	編集中でないときの利用制限  
            mnuTreeUndo.Enabled = mnuEditUndo.Enabled = mnuTreeRedo.Enabled = mnuEditRedo.Enabled = mnuEditCopy.Enabled = mnuEditCut.Enabled = mnuTreeCopy.Enabled = mnuTreeCut.Enabled = mnuEditPaste.Enabled = mnuTreePaste.Enabled = mnuTreeAllSel.Enabled = mnuEditAllSel.Enabled = blEdit;
        }

        private void mnuRichText_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MenuControl();
        }

        private void mnuTreeUndo_Click(object sender, System.EventArgs e)
        {
            MYDATASET undata;
            // With nothing to undo, only the menus are refreshed.
            if (myUndo.iDatCount == 0)
            {
                MenuControl();
                return;
            }

            // iDatCount is the index of the next free slot, so it is decremented first and that
            // record is read.
            undata = myUndo.myDataSet[--myUndo.iDatCount];
            switch (undata.Mode)
            {
                // A REFORMDATA record restores the whole previous text at once.
                case MODELIST.REFORMDATA:
                    txtSQL.Text = undata.oldString;
                    break;
                case MODELIST.REPLACEDATA:
                case MODELIST.ONECHAR:
                    // The inserted text (Length characters at Addr) is replaced by oldString,
                    // which is then left selected; e.g. pasting "abc" over "x" at 5 is undone by
                    // turning 5..8 back into "x".
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = undata.Length;
                    txtSQL.SelectedText = undata.oldString;
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = undata.oldString.Length;
                    break;
                case MODELIST.CUTDATA:
                    // A cut removed oldString, so undo inserts it at Addr with an empty selection
                    // and selects it.
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = 0;
                    txtSQL.SelectedText = undata.oldString;
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = undata.oldString.Length;
                    break;
            }
            // Undoing to the first record marks the window saved again, matching MenuControl's
            // rule.
            if (myUndo.iDatCount == 0)
            {
                TextWinds[CurrentTextNo].Saved = true;
            }
            MenuControl();
        }

        private void mnuTreeRedo_Click(object sender, System.EventArgs e)
        {
            MYDATASET undata;
            // Redo stops when the index has caught up with iRedoCount.
            if (myUndo.iDatCount == myUndo.iRedoCount)
            {
                MenuControl();
                return;
            }

            undata = myUndo.myDataSet[myUndo.iDatCount++];
            switch (undata.Mode)
            {
                case MODELIST.REFORMDATA:
                    // The full text is reassigned only when it differs, which avoids a needless
                    // reset of the control.
                    if (txtSQL.Text != undata.newString)
                    {
                        txtSQL.Text = undata.newString;
                    }
                    break;
                case MODELIST.CUTDATA:
                case MODELIST.REPLACEDATA:
                case MODELIST.ONECHAR:
                    // Redo selects oldString's length at Addr and writes newString back, which
                    // also covers a cut because its newString is "".
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = undata.oldString.Length;
                    txtSQL.SelectedText = undata.newString;
                    txtSQL.SelectionStart = undata.Addr;
                    txtSQL.SelectionLength = undata.newString.Length;
                    break;
            }
            // Any redo makes the window unsaved.
            if (TextWinds[CurrentTextNo].Saved)
            {
                TextWinds[CurrentTextNo].Saved = false;
            }
            MenuControl();
        }

        private void mnuTreeCut_Click(object sender, System.EventArgs e)
        {
            MYDATASET undata = new MYDATASET();
            undata.Addr = txtSQL.SelectionStart;
            undata.oldString = txtSQL.SelectedText;
            // When the selection ends with "\n" and the character before it is not a newline, the
            // record keeps the text without that final "\n", and Length follows it.
            if (undata.Addr > 0 && undata.oldString.EndsWith("\n") && txtSQL.Text[undata.Addr - 1] != '\n')
            {
                undata.oldString = undata.oldString.Substring(0, undata.oldString.Length - 1);
            }
            undata.Length = undata.oldString.Length;
            undata.newString = "";
            undata.Mode = MODELIST.CUTDATA;
            // The record is pushed only after the cut, so its position and text describe the state
            // before the change.
            txtSQL.Cut();
            myUndo.push(undata, true);
        }

        private void mnuTreeCopy_Click(object sender, System.EventArgs e)
        {
            txtSQL.Copy();
        }

        private void mnuTreePaste_Click(object sender, System.EventArgs e)
        {
            MYDATASET undata = new MYDATASET();
            undata.Addr = txtSQL.SelectionStart;
            undata.oldString = txtSQL.SelectedText;
            undata.newString = Clipboard.GetText();
            undata.Mode = MODELIST.REPLACEDATA;
            txtSQL.Paste();
            // Length is taken from how far the caret moved, i.e. the length the control actually
            // inserted: Addr 10 and caret 14 give 4, which undo selects.
            undata.Length = txtSQL.SelectionStart - undata.Addr;
            myUndo.push(undata, true);
        }

        private void mnuTreeAllSel_Click(object sender, System.EventArgs e)
        {
            txtSQL.SelectAll();
        }

        private void mnuTreeForming_Click(object sender, System.EventArgs e)
        {
            stsInfo.Text = "テキスト整形中";
            // Letting pending messages run makes the status text paint before the formatting
            // starts.
            Application.DoEvents();
            MYDATASET undata = new MYDATASET();
            Cursor cp = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            undata.Addr = 0;
            undata.oldString = txtSQL.Text;
            undata.Mode = MODELIST.REFORMDATA;
            undata.Length = 0;
            // Formatting runs only when the highlight combo is visible, with NowOutChanged raised
            // around it.
            if (cboRichColor.Visible)
            {
                NowOutChanged = true;
                AdjustTxtSQL(1);
                NowOutChanged = false;
            }

            // A record is pushed only when the text actually changed, so a formatting run that
            // changes nothing leaves the window saved.
            if (txtSQL.Text != undata.oldString)
            {
                undata.newString = txtSQL.Text;
                myUndo.push(undata, true);
            }
            Cursor.Current = cp;
            stsInfo.Text = "";
        }

        private void mnuCustomFont_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = txtSQL.Font;
            fontDialog1.FontMustExist = true;
            if (fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // NowOutChanged is raised while the font changes, the RTF header is passed to
                // myRichCtrl and the text is re-rendered.
                NowOutChanged = true;
                txtSQL.Font = fontDialog1.Font;
                myRichCtrl.SerRtfHrader(txtSQL.Rtf);
                AdjustTxtSQL(0);
                NowOutChanged = false;
                // The font becomes the stored default only when the user agrees; otherwise it
                // applies to this text alone.
                if (MessageBox.Show("今後このフォントをデフォルトにしますか？", SYSNAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    Properties.Settings.Default.FontName = fontDialog1.Font.Name;
                    Properties.Settings.Default.FontSize = fontDialog1.Font.Size;
                }
            }
        }

        private void mnuMainExit_Click(Object sender, System.EventArgs e)
        {
            Close();
        }

        private void btnTextClose_Click(Object sender, System.EventArgs e)
        {
            DestroyTextBox();
        }

        private void btnTextClear_Click(Object sender, EventArgs e)
        {
            // Clearing cannot be undone, so it is confirmed first, and Cancel leaves the text as
            // it is.
            if (MessageBox.Show("テキストをクリアします\nアンドゥは出来ません", SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            NowOutChanged = true;
            txtSQL.Text = "";
            NowOutChanged = false;
            // Clearing the undo history means MenuControl will count the now-empty text as saved.
            myUndo.clear();
        }

        private void mnuMainCustomTabChange_Click(object sender, System.EventArgs e)
        {
            int v;
            // A tab width that does not parse as an integer becomes 8, and the box is updated to
            // show it.
            if (!int.TryParse(mnuMainCustomTabValue.Text, out v))
            {
                v = 8;
                mnuMainCustomTabValue.Text = v.ToString();
            }
            // The value is only stored in settings; the current windows keep their existing tab
            // width.
            Properties.Settings.Default.TabValue = v;
            MessageBox.Show("次回のメインウィンドウより適用します", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void frmDBCtrl_Click(object sender, System.EventArgs e)
        {
            txtSQL.Focus();
        }

        private void mnuEdit_DropDownOpening(object sender, System.EventArgs e)
        {
            // The edit menu's item states are recomputed each time it opens, so they follow the
            // current selection and clipboard.
            MenuControl();
        }

        private void frmDBCtrl_Enter(object sender, System.EventArgs e)
        {
            // Entering the form puts focus in the SQL text, as clicking the form does.
            txtSQL.Focus();
        }
    }
}

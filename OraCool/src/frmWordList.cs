/*
 * Edits a set of colored words: the constructor copies an existing set's words, palette and
 * delimiters from the parent form into the grid, three byte arrays and the color combo box, then
 * points myFrm at the new target object. The user reorders rows with the arrow buttons, edits
 * palette entries through the combo box, the RGB text box or the color dialog, and moves rows
 * through a one-slot clipboard on the grid's context menu. On OK, btnOK_Click rebuilds the
 * target's word list and palette from the grid and arrays, then closes with DialogResult.OK. The
 * combo box index doubles as the palette index into the byte arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RichColorLib;
using BinTA;

namespace OraCool
{
    public partial class FrmWordList : Form
    {
        #region 構造体
        /// <summary>
        /// One grid row held as plain values, used as the clipboard for cut, copy and paste. Mode
        /// is 0 word, 1 line comment, 2 literal, as mapped by GetWordMode; NoDup is 1 when the
        /// check box column is ticked.
        /// </summary>
        private struct MYWORDSTYLE
        {
            public string Name;
            public int Mode;
            public int ColorNo;
            public int BeforeRet;
            public int BeforeInd;
            public int AfterRet;
            public int AfterInd;
            public int NoDup;
            public string EndWord;
        }
        #endregion
        #region フィールド
        /// <summary>
        /// Holds the parent's current form while an existing set is read, then is replaced in the
        /// constructor by the object that btnOK_Click writes into.
        /// </summary>
        private RichColorLib.ProofForm myFrm;
        private RichColorLib.ProofCtrl myCtrl;
        private RichTextBox myRich;
        private frmDBCtrl myPar;
        private string OldSetName;
        private string Delimiters;
        /// <summary>
        /// Palette channels as three parallel arrays indexed by color number; they grow together
        /// with cboColor.Items in the constructor and btnAddColor_Click.
        /// </summary>
        private byte[] bRed;
        private byte[] bGreen;
        private byte[] bBlue;
        /// <summary>
        /// Last row copied or cut from the grid; its contents remain after a paste.
        /// </summary>
        private MYWORDSTYLE ClipWord;
        private const string SYSNAME = "単語帳";
        /// <summary>
        /// Clipboard state: 0 nothing pending, 1 copied, 2 cut; grdMenuPaste_Click resets it to 0.
        /// </summary>
        private int iCutMode;
        #endregion
        //constructor
        #region FrmWordList
        public FrmWordList(string SetName, frmDBCtrl objParent, RichColorLib.ProofForm NewFrm)
        {
            InitializeComponent();
            myRich = objParent.txtSQL;
            myPar = objParent;
            OldSetName = SetName;
            // An empty set name means a new set: nothing is loaded, the palette arrays and
            // Delimiters stay null, and the grid keeps no add-row line.
            if (SetName != "")
            {
                /*既存の設定に対する処理*/
                myFrm = objParent.myRichForm;
                myCtrl = objParent.myRichCtrl;
                txtSetName.Text = myFrm.SetName;
                /*文字配色テーブル*/
                int i, j, iMode = 0, iColor = 0, iBef = 0, iAft = 0, iBInd = 0, iAInd = 0, iFlg = 0;
                string sWord = null, sEnd = null;
                // RowCount is set while AllowUserToAddRows is still false from the designer, so
                // exactly WordCount rows exist and loop index i maps to word i.
                j = grdWordList.RowCount = myFrm.WordCount;
                for (i = 0; i < j; i++)
                {
                    myFrm.GetRtfWord(i, ref sWord, ref iMode, ref iColor, ref iBef, ref iAft, ref iBInd, ref iAInd, ref iFlg, ref sEnd);
                    grdWordList[0, i].Value = sWord;
                    grdWordList[1, i].Value = iColor.ToString();
                    grdWordList[2, i].Value = GetWordString(iMode);
                    grdWordList[3, i].Value = iBef.ToString();
                    grdWordList[4, i].Value = iAft.ToString();
                    grdWordList[5, i].Value = iBInd.ToString();
                    grdWordList[6, i].Value = iAInd.ToString();
                    // Column 7 is a check box column, so it receives a bool rather than a string.
                    grdWordList[7, i].Value = iFlg != 0;
                    grdWordList[8, i].Value = sEnd;
                }
                // Turned on only after filling, so the trailing new row is not touched by the load
                // loop.
                grdWordList.AllowUserToAddRows = true;
                /*色配色テーブル*/
                j = myFrm.ColorCount;
                bRed = new byte[j];
                bGreen = new byte[j];
                bBlue = new byte[j];
                for (i = 0; i < j; i++)
                {
                    myFrm.GetRtfColor(i, ref bRed[i], ref bGreen[i], ref bBlue[i]);
                    cboColor.Items.Add(i.ToString());
                }
                // Selecting the first color fires cboColor_SelectedIndexChanged, which fills the
                // preview label and the RGB text.
                if (j > 0)
                {
                    cboColor.SelectedIndex = 0;
                }
                /*デリミタ指定*/
                Delimiters = myFrm.Delimiters;
            }
            // From here on myFrm is the write target: reading used the parent's form, while
            // btnOK_Click writes into NewFrm.
            myFrm = NewFrm;
        }
        #endregion
        // buttons
        #region btnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
        #region GetWordString
        /// <summary>
        /// Maps a mode number to the label used in combo column Col3; unknown modes give an empty
        /// string, which GetWordMode turns back into -1.
        /// </summary>
        private string GetWordString(int Mode)
        {
            switch (Mode)
            {
                case 0:
                    return "単語";
                case 1:
                    return "行コメント";
                case 2:
                    return "リテラル";
                default:
                    return "";
            }
        }
        #endregion
        #region GetWordMode
        /// <summary>
        /// Inverse of GetWordString; null or any other text gives -1, which btnOK_Click treats as a
        /// row to skip.
        /// </summary>
        private int GetWordMode(object Word)
        {
            if (Word == null)
            {
                return -1;
            }
            switch (Word.ToString())
            {
                case "単語":
                    return 0;
                case "行コメント":
                    return 1;
                case "リテラル":
                    return 2;
                default:
                    return -1;
            }
        }
        #endregion
        #region btnOK_Click
        private void btnOK_Click(object sender, EventArgs e)
        {
            int r, i, j, iColor, iBef, iAft, iBInd, iAInd, iNoDup;
            string sWord, sEnd;
            // The set name is the only required field; focus returns to it so the user can fill it
            // in.
            if (txtSetName.Text == "")
            {
                MessageBox.Show("セット名称が登録されていません", SYSNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSetName.Focus();
                return;
            }
            myFrm.SetName = txtSetName.Text;
            myFrm.Delimiters = Delimiters;
            // The target's words are cleared and rebuilt, so the grid's row order becomes the
            // order of the SetRtfWord calls.
            myFrm.ClearWords();
            j = grdWordList.RowCount;
            for (i = 0; i < j; i++)
            {
                // Rows without a word, including the trailing new row, are dropped.
                if (grdWordList[0, i].Value == null)
                {
                    continue;
                }
                sWord = grdWordList[0, i].Value.ToString();
                // Empty or non-integer numeric cells fall back to 0; cells filled by WriteData
                // hold ints, which pass through ToString before parsing.
                if (grdWordList[1, i].Value == null || !int.TryParse(grdWordList[1, i].Value.ToString(),
                    out iColor))
                {
                    iColor = 0;
                }
                r = GetWordMode(grdWordList[2, i].Value);
                // Rows without a valid type are dropped rather than defaulted.
                if (r == -1)
                {
                    continue;
                }
                if (grdWordList[3, i].Value == null || !int.TryParse(grdWordList[3, i].Value.ToString(),
                    out iBef))
                {
                    iBef = 0;
                }
                if (grdWordList[4, i].Value == null || !int.TryParse(grdWordList[4, i].Value.ToString(),
                    out iAft))
                {
                    iAft = 0;
                }
                if (grdWordList[5, i].Value == null || !int.TryParse(grdWordList[5, i].Value.ToString(),
                    out iBInd))
                {
                    iBInd = 0;
                }
                if (grdWordList[6, i].Value == null || !int.TryParse(grdWordList[6, i].Value.ToString(),
                    out iAInd))
                {
                    iAInd = 0;
                }
                // The check box value is compared as text, so only a value whose text is "True"
                // gives 1.
                iNoDup = (grdWordList[7, i].Value != null
                    && grdWordList[7, i].Value.ToString() == "True") ? 1 : 0;
                // Only literals keep an end string; with column 8 empty the word itself is used,
                // so a literal "'" ends at the next "'". Other types get an empty string.
                sEnd = (r == 2) ? (grdWordList[8, i].Value == null ?
                    grdWordList[0, i].Value.ToString() : grdWordList[8, i].Value.ToString()) : "";
                myFrm.SetRtfWord(sWord, r, iColor, iBef, iAft, iBInd, iAInd, iNoDup, sEnd);
            }
            myFrm.ClearColors();
            j = cboColor.Items.Count;
            for (i = 0; i < j; i++)
            {
                // Each color is packed as R*65536 + G*256 + B; e.g. R=255, G=128, B=0 gives
                // 16711680 + 32768 + 0 = 16744448.
                myFrm.SetRtfColor(bRed[i] * 65536 + bGreen[i] * 256 + bBlue[i]);
            }
            DialogResult = DialogResult.OK;
        }
        #endregion
        #region btnUp_Click
        private void btnUp_Click(object sender, EventArgs e)
        {
            int r = grdWordList.CurrentCell.RowIndex;
            // The current row must not be the first row or the trailing new row.
            if (r > 0 && grdWordList.RowCount > 1 && r < grdWordList.RowCount && !grdWordList.Rows[r].IsNewRow)
            {
                // Inserting at r-1 shifts old row r-1 to r and the current row to r+1; that row is
                // copied into the gap and its old copy removed. For r=3: insert at 2, old rows 2
                // and 3 move to 3 and 4, row 4 is copied to 2 and removed, leaving old 3 at 2 and
                // old 2 at 3.
                grdWordList.Rows.Insert(r - 1, new object[] { });
                for (int i = 0; i < 9; i++)
                {
                    grdWordList[i, r - 1].Value = grdWordList[i, r + 1].Value;
                }
                grdWordList.Rows.RemoveAt(r + 1);
                // Keeps the moved row current so repeated clicks keep moving it.
                grdWordList.CurrentCell = grdWordList[0, r - 1];
            }
        }
        #endregion
        #region btnDown_Click
        private void btnDown_Click(object sender, EventArgs e)
        {
            int r = grdWordList.CurrentCell.RowIndex;
            // With the add-row line present, RowCount-2 rules out the last data row and the new
            // row itself.
            if (r < grdWordList.RowCount - 2 && r >= 0)
            {
                // A blank is inserted after row r+1, row r is copied there and then removed, so
                // old row r+1 moves up to r and the moved row lands at r+1. For r=0: insert at 2,
                // copy row 0 to 2, remove row 0.
                grdWordList.Rows.Insert(r + 2, new object[] { });
                for (int i = 0; i < 9; i++)
                {
                    grdWordList[i, r + 2].Value = grdWordList[i, r].Value;
                }
                grdWordList.Rows.RemoveAt(r);
                grdWordList.CurrentCell = grdWordList[0, r + 1];
            }
        }
        #endregion
        #region デリミタ指定ボタン
        private void btnDelim_Click(object sender, EventArgs e)
        {
            frmGetData frm = new frmGetData("デリミタ", Delimiters);
            frm.ShowDialog();
            // Delimiters change only when the dialog closes with OK; cancelling keeps the previous
            // string.
            if (frm.DialogResult == DialogResult.OK)
            {
                Delimiters = frm.sRes;
            }
        }
        #endregion
        //comboboxes
        #region ShowColor
        private void ShowColor(int ColorNo)
        {
            // SelectedIndex is -1 when nothing is selected, and that leaves the preview unchanged.
            if (ColorNo < 0)
            {
                return;
            }
            lblColor.BackColor = System.Drawing.Color.FromArgb(bRed[ColorNo],
                bGreen[ColorNo], bBlue[ColorNo]);
            // Writes the text in the exact form txtColor_KeyPress parses, e.g.
            // "Red255,Green128,Blue0".
            txtColor.Text = "Red" + bRed[ColorNo].ToString() +
                ",Green" + bGreen[ColorNo].ToString() +
                ",Blue" + bBlue[ColorNo].ToString();
        }
        #endregion
        #region cboColor_SelectedIndexChanged
        private void cboColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowColor(cboColor.SelectedIndex);
        }
        #endregion
        #region btnAddColor_Click
        private void btnAddColor_Click(object sender, EventArgs e)
        {
            if (ColDia.ShowDialog() == DialogResult.OK)
            {
                // j is the current palette size; after each copy loop i equals j, so the new color
                // fills the last slot and gets number j.
                int i, j = cboColor.Items.Count;
                byte[] bTmp;
                //Add
                bTmp = new byte[j + 1];
                for (i = 0; i < j; i++)
                {
                    bTmp[i] = bRed[i];
                }
                bTmp[i] = ColDia.Color.R;
                bRed = bTmp;
                bTmp = new byte[j + 1];
                for (i = 0; i < j; i++)
                {
                    bTmp[i] = bGreen[i];
                }
                bTmp[i] = ColDia.Color.G;
                bGreen = bTmp;
                bTmp = new byte[j + 1];
                for (i = 0; i < j; i++)
                {
                    bTmp[i] = bBlue[i];
                }
                bTmp[i] = ColDia.Color.B;
                bBlue = bTmp;
                //Update ComboBox
                cboColor.Items.Add(i.ToString());
                // Selecting the new entry runs cboColor_SelectedIndexChanged, which previews it.
                cboColor.SelectedIndex = i;
            }
        }
        #endregion
        #region txtColor_KeyPress
        private void txtColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ColPos;
            if (e.KeyChar == '\r')
            {
                ColPos = cboColor.SelectedIndex;
                if (ColPos >= 0)
                {
                    // Splits on commas and skips the prefixes by length only, 3 for Red, 5 for
                    // Green, 4 for Blue, without checking their letters. "Red10,Green20,Blue30"
                    // yields 10, 20, 30, while a value above 255 fails byte.TryParse.
                    string[] aTmp = txtColor.Text.Split(new char[] { ',' });
                    byte bR, bG, bB;
                    if (aTmp.Length < 3 || aTmp[0].Length < 3 || aTmp[1].Length < 5 || aTmp[2].Length < 4 ||
                        !byte.TryParse(aTmp[0].Substring(3), out bR) ||
                        !byte.TryParse(aTmp[1].Substring(5), out bG) ||
                        !byte.TryParse(aTmp[2].Substring(4), out bB))
                    {
                        MessageBox.Show("フォーマットが違います", SYSNAME,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // On a format error the arrays stay unchanged and the Enter key is not
                        // marked handled.
                        return;
                    }
                    bRed[ColPos] = bR;
                    bGreen[ColPos] = bG;
                    bBlue[ColPos] = bB;
                    // Refreshes the preview and rewrites the text in its standard form.
                    ShowColor(ColPos);
                }
                // Enter is marked handled even when no color is selected.
                e.Handled = true;
            }
        }
        #endregion
        // Grid
        #region 行を押したら色表示する－カラーパレットの色でもよい場合
        private void grdWordList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int iIdx;
            if (e.RowIndex < 0)
            {
                return;	//Header部の場合
            }
            // Only a color number inside the palette range moves the combo box, which then
            // previews that color; other values leave the selection as is.
            if (grdWordList[1, e.RowIndex].Value != null &&
            int.TryParse(grdWordList[1, e.RowIndex].Value.ToString(), out iIdx) &&
            iIdx >= 0 && iIdx < cboColor.Items.Count)
            {
                cboColor.SelectedIndex = iIdx;
            }
        }
        #endregion
        #region cboColor_KeyPress
        private void cboColor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter copies the combo text into the first selected cell only when that cell is in
            // the color-number column.
            if (e.KeyChar == '\r' && grdWordList.SelectedCells[0].ColumnIndex == 1)
            {
                grdWordList.SelectedCells[0].Value = cboColor.Text;
                e.Handled = true;
            }
        }
        #endregion
        #region グリッドを右クリックメニュー
        /// <summary>
        /// Null and non-integer values both give 0, so each clipboard number gets a defined value.
        /// </summary>
        private void Cell2Int(object Dat, out int tar)
        {
            tar = 0;
            if (Dat != null && !int.TryParse(Dat.ToString(), out tar))
            {
                tar = 0;
            }
        }
        #region メニューCOPY(とりあえずCOPYもCUTと一緒)
        //CUT
        private void grdMenuCopy_Click(object sender, EventArgs e)
        {
            // Wired to both Copy and Cut; reads the row of the first selected cell.
            int iRow = grdWordList.SelectedCells[0].RowIndex;
            // A null word leaves the previous ClipWord.Name in place.
            if (grdWordList[0, iRow].Value != null)
            {
                ClipWord.Name = grdWordList[0, iRow].Value.ToString();
            }
            Cell2Int(grdWordList[1, iRow].Value, out ClipWord.ColorNo);
            ClipWord.Mode = GetWordMode(grdWordList[2, iRow].Value);
            // An invalid type is stored as 0, so WriteData writes a valid label.
            if (ClipWord.Mode == -1)
            {
                ClipWord.Mode = 0;
            }
            Cell2Int(grdWordList[3, iRow].Value, out ClipWord.BeforeRet);
            Cell2Int(grdWordList[4, iRow].Value, out ClipWord.AfterRet);
            Cell2Int(grdWordList[5, iRow].Value, out ClipWord.BeforeInd);
            Cell2Int(grdWordList[6, iRow].Value, out ClipWord.AfterInd);
            if (grdWordList[7, iRow].Value != null)
            {
                // The check box cell is cast straight to bool; a null cell keeps the previous
                // NoDup value.
                ClipWord.NoDup = ((bool)grdWordList[7, iRow].Value) ? 1 : 0;
            }
            ClipWord.EndWord = (grdWordList[8, iRow].Value == null) ? "" : grdWordList[8, iRow].Value.ToString();
            // Cut removes the row at once and sets mode 2 so the paste inserts a new row; copy
            // leaves the row in place and sets mode 1.
            if (sender.Equals(grdMenuCut))
            {
                grdWordList.Rows.RemoveAt(iRow);
                iCutMode = 2;
            }
            else
            {
                iCutMode = 1;
            }
        }
        #endregion
        #region メニューPaste(とりあえずInsertもPasteと一緒)
        /// <summary>
        /// Writes numbers as ints, unlike the strings the constructor writes; btnOK_Click accepts
        /// both because it parses their ToString text.
        /// </summary>
        private void WriteData(int rowIdx)
        {
            grdWordList[0, rowIdx].Value = ClipWord.Name;
            grdWordList[1, rowIdx].Value = ClipWord.ColorNo;
            grdWordList[2, rowIdx].Value = GetWordString(ClipWord.Mode);
            grdWordList[3, rowIdx].Value = ClipWord.BeforeRet;
            grdWordList[4, rowIdx].Value = ClipWord.AfterRet;
            grdWordList[5, rowIdx].Value = ClipWord.BeforeInd;
            grdWordList[6, rowIdx].Value = ClipWord.AfterInd;
            grdWordList[7, rowIdx].Value = (ClipWord.NoDup == 0) ? false : true;
            grdWordList[8, rowIdx].Value = ClipWord.EndWord;
        }
        /// <summary>
        /// Handles both Insert and Paste.
        /// </summary>
        private void grdMenuPaste_Click(object sender, EventArgs e)
        {
            int iRow = grdWordList.SelectedCells[0].RowIndex;
            // With nothing pending, either item inserts a blank row at the selected position with
            // its type preset to word.
            if (iCutMode == 0)
            {
                grdWordList.Rows.Insert(iRow, 1);
                grdWordList[2, iRow].Value = GetWordString(0);
                return;
            }
            // Insert, or any paste after a cut, adds a new row at the selected position; a paste
            // after a copy overwrites the selected row.
            if (sender.Equals(grdMenuInsert) || iCutMode == 2)
            {
                grdWordList.Rows.Insert(iRow, 1);
            }
            WriteData(iRow);
            // The clipboard is used once: the next paste without a new copy or cut inserts a blank
            // row.
            iCutMode = 0;
        }
        #endregion
        #endregion
    }
}

/*
 * Defines the nested structs and enums this form uses for editor tabs, PL/SQL breakpoints, bind
 * values, grid ranges and database objects. It also implements menu and button handlers that act
 * on the selected object in pLeafObj. The bind handler parses a procedure signature into bind
 * variables and prepares the debug tab. The sequence handlers query or temporarily change a
 * sequence's increment through pDyn and pBind. The find handlers search either the SQL editor or
 * the record grid, chosen by pblGrdFnd, and share iLastFind and piGrdLastInd. mFindNow_Click sets
 * the starting position or match set that mFindNext_Click and mFindPrev_Click then step through.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using ConvoyLib;
using BinTA;

namespace OraCool
{
    public partial class frmDBCtrl : Form
    {
        #region 構造体
        /// <summary>
        /// エディット用情報 2009/01/25
        /// </summary>
        internal struct TextBoxInfo
        {
            public String TextName;          // 編集中のオブジェクト名
            public String FilePath;          // ファイル物理名(フルパス)
            public bool Saved;               // ファイル保存可否
            public MyRichEdit TextO;           // 編集用テキストボックス
            public TabPage MyTab;
            public ToolStripMenuItem myMenu; // タブやメニューで位置を合わせましょう
            public clsFILO myUndo;
            public Boolean bOverWrite;      // 上書き/挿入
            public Boolean blCap;            // 大文字と小文字の区別
            public int CharSetNo;            // 文字セット
            public string OrgChar;           // 元文字セット 2021/12/31
            public string OrgRetCode;        // 改行コード 2021/12/31
            public Boolean BOM;              // BOM
            public String Info;              // 情報
        }
        #endregion
        #region PL/SQLデバッグ用構造体
        /// <summary>
        /// One record per PL/SQL breakpoint. Because this is a struct, reading one from a list or
        /// array gives a copy, so a changed flag such as Delete must be written back to take
        /// effect.
        /// </summary>
        private struct BreaPointInfo
        {
            public String TextName;          // 編集中のオブジェクト名
            public int LineNo;          // 行
            public int BreakNo;         // IDENTIFIER
            public bool Restered;       // レジスタした時 true
            public bool Delete;
        }
        #endregion
        #region バインド設定用構造体
        private struct BindDataInfo
        {
            public String Name;
            public FLDMD Kind;
            public bool NulVal;
            public String strVal;
            public int intVal;
            public Byte[] binVal;
        }
        #endregion
        #region 機能の範囲を管理する構造体 2021/07/11
        // 機能の範囲を管理する構造体
        internal struct GRDRANGE
        {
            public int RowNo;  // 範囲指定の先頭行
            public int MinCol; // 範囲指定の左端
            public int MaxCol; // 範囲指定の右端
        };
        #endregion
        #region オブジェクト管理用構造体
        /// <summary>
        /// The members have implicit values counting up from 0 in declaration order, so MYTRIG is
        /// 11. Inserting a member shifts every later value, which matters to any code that stores
        /// or compares the number.
        /// </summary>
        private enum OBJNO
        {
            MYTABLETOP,
            MYTABLE,
            MYTABLECOMMENT,
            MYCOLUMN,
            MYTABLECOLCOMMENT,
            MYTABLECOLTYPE,
            MYTABLELOG,
            MYTABLECONSTRAINTTOP,
            MYTABLECONSTRAINT,
            MYTABLEINDEXTOP,
            MYTABLEINDEX,
            MYTRIG,
            MYTRIGTOP,
            MYVIEWTOP,      // 2014/01/06
            MYVIEW,         // 2014/01/06
            MYVIEWCOL,      // 2014/01/06
            MYVIEWCOM,      // 2015/05/27
            MYMTVIEWTOP,    // 2014/01/06
            MYMTVIEW,       // 2014/01/06
            MYPROCEDURE,
            MYFUNCTION,
            MYPACKAGE,
            MYPACKAGEBODY,
            MYSEQUENCE,
            MYPUBSYNONYM,
            MYPRISYNONYM,
            MYPUBALLSYNONYM,
            ROLE,
            PRIVILEGE,
            OBJPRIV,
        };
        // DGVへのデータ入出力
        private enum DB_DIR
        {
            TO_DB,
            TO_USER,
        };
        /// <summary>
        /// NUMBER starts at 1, so a default-initialised FLDMD (0), such as the Kind of a new
        /// BindDataInfo, matches no named member until it is set.
        /// </summary>
        private enum FLDMD
        {
            NUMBER = 1,         // 数値フィールド
            STRING ,            // 文字フィールド
            CLOB ,              // CLOB
            BLOB ,              // BLOB
            VARBIN
        };

        private struct OBJINFO
        {
            public bool blEnable;	  // 表示オブジェクト情報		
            public int ObjTop;	      // オブジェクトリストの位置情報
            public string Name;       // オブジェクト情報
            public string Owner;      // オーナ情報
            public string TypeName;   // オブジェクト情報
            public OBJNO TypeNo;        // オブジェクトのタイプ
            /// <summary>
            /// mSetVal_Click uses a non-empty Parent as the sequence name in place of Name, and
            /// mSqlBind_Click shows Parent as the program to debug.
            /// </summary>
            public string Parent;     // 親オブジェクト情報
            public string Action;     // アクションキー
        };
        #endregion

        /// <summary>
        /// Picking a role clears the user list's selection. Index -1 means the selection was
        /// cleared, and it is ignored so that clearing the role list does not also clear the user
        /// list.
        /// </summary>
        private void mTRoleRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( mTRoleRole.SelectedIndex == -1)
            {
                return;
            }
            mTRoleUser.SelectedIndex = -1;
        }

        #region ボタンコントロール定義

        /// <summary>
        /// Turns the parameter list of the selected procedure or function into bind variables in a
        /// free bind area, then fills in the debug program name and switches to the debug tab.
        /// </summary>
        private void mSqlBind_Click(object sender, EventArgs e)
        {
            int i, cnt, sign;
            string[] dList, tmpA;
            string tmpS, chkType;
            Boolean chkStaus;
            char[] chrAry = new char[] { ' ' };
            // Splitting on both parentheses leaves the parameter text in element 1. For "PROCEDURE
            // P1(A IN NUMBER, B VARCHAR2)" that is "A IN NUMBER, B VARCHAR2". A name without "("
            // gives one element and nothing is bound.
            tmpA = pLeafObj.Name.Split(new char[] { '(', ')' });
            if (tmpA.Length == 1)
            {
                return;
            }
            tmpS = tmpA[1];
            dList = tmpS.Split(new char[] { ',' });
            cnt = dList.Length;
            // The checkbox is turned on before the search for a free area, so it stays checked
            // even when the warning below ends the handler.
            if (!chkuseBind.Checked)
            {
                chkuseBind.Checked = true;
            }
            // 空きバインドエリアを取得
            for (i = 0; i < 10; i++)
            {
                // Ten areas are scanned and the first one with no binds is selected. The loop ends
                // with i at 10 only when every area is in use.
                if (orgFrm.ownBinds[i].BindCount == 0)
                {
                    this.cboBind.SelectedIndex = i;
                    break;
                }
            }
            // バインドエリアが無い場合は警告して終了
            if (i == 10)
            {
                MessageBox.Show("利用できるバインドが有りませんでした", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            chkStaus = false;
            for (i = 0; i < cnt; i++)
            {
                // Each trimmed parameter is split on spaces: element 0 is the name, and element 1
                // is either a direction keyword or the type.
                tmpA = dList[i].Trim().Split(chrAry, StringSplitOptions.RemoveEmptyEntries);
                if ((tmpA[1] == "IN") || (tmpA[1] == "OUT"))
                {
                    sign = 0;
                    // For "X IN OUT NUMBER" the pair gives "INOUT", so the type is element 3. For
                    // "A IN NUMBER" it gives "INNUMBER", so the type is element 2.
                    tmpS = tmpA[1] + tmpA[2];   // INOUT OUTIN対策
                    if ((tmpS == "INOUT") || (tmpS == "OUTIN"))
                    {
                        chkType = tmpA[3];
                    }
                    else
                    {
                        chkType = tmpA[2];
                    }
                }
                else
                {
                    // sign is 0 in both branches, so every bind is added with the same direction
                    // argument whether the parameter is IN or OUT.
                    sign = 0;
                    chkType = tmpA[1];
                }
                switch (chkType)
                {
                    case "NUMBER":
                    case "PLS_INTEGER":
                    case "INTEGER":
                        myBind.AddNumBind(tmpA[0], sign, 0, -1);
                        break;
                    case "VARCHAR":
                    case "VARCHAR2":
                    case "CHAR":
                        myBind.AddStrBind(tmpA[0], sign, "", 256);
                        break;
                    // Any unrecognised type, for example DATE, is bound as a 256-character string,
                    // and the flag switches the status message to say so.
                    default:
                        myBind.AddStrBind(tmpA[0], sign, "", 256);
                        chkStaus = true;
                        break;
                }
            }
            if (chkStaus)
            {
                stsInfo.Text = "未確認の型はストリングで定義しました";
            }
            else
            {
                stsInfo.Text = "型を確認して、値を設定してください";
            }
            if ((pLeafObj.TypeNo == OBJNO.MYPACKAGE))
            {
                // For a package member the second token of the name is appended to the package.
                // "PROCEDURE P1(A IN NUMBER)" splits into "PROCEDURE", "P1", … and gives Parent +
                // ".P1".
                txtDbgPrg.Text = pLeafObj.Parent + "." + pLeafObj.Name.Split(new char[] { ' ', '(' }, StringSplitOptions.RemoveEmptyEntries)[1];
            }
            else
            {
                txtDbgPrg.Text = (pLeafObj.Parent);
            }
            // PL/SQLデバッグ情報
            tabInform.SelectedIndex = 2;
        }
        /// <summary>
        /// シーケンスの次の値
        /// </summary>
        private void mNextVal_Click(object sender, EventArgs e)
        {
            // Selecting NEXTVAL consumes one value of the sequence and shows it through ExecSQL.
            // The tree leaf is then refreshed.
            string sql = "SELECT " + pLeafObj.Name + ".NEXTVAL NEXTVAL FROM DUAL";
            ExecSQL(sql, false, 0);
            UpdateLeaf(true);
        }
        /// <summary>
        /// シーケンスの開始値設定
        /// </summary>
        private void mSetVal_Click(object sender, EventArgs e)
        {
            // The current value is read first only to prefill the dialog.
            string sql = "SELECT " + pLeafObj.Name + ".CURRVAL VAL FROM DUAL";
            pDyn.CreateDynaset(sql);
            int val, i, j;
            string strTarget;
            frmGetData frm = new frmGetData("設定する値", pDyn.GetString(0));
            frm.Text = "シーケンス値再設定";
            // The dialog is shown again until the input parses as an int. Cancel returns before
            // any bind is added or the window is stopped, so nothing needs clearing on that path.
            while (true)
            {
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                if (int.TryParse(frm.sRes, out val))
                {
                    break;
                }
            }

            // The sequence name used in the ALTER statements comes from Parent when it is set,
            // otherwise from Name.
            strTarget = (pLeafObj.Parent == "") ? pLeafObj.Name : pLeafObj.Parent;
            pBind.AddStrBind("vTARGET", 0, strTarget);
            pBind.AddStrBind("vOWNER", 0, pLeafObj.Owner);
            pDyn.CreateDynaset("SELECT INCREMENT_BY FROM ALL_SEQUENCES WHERE SEQUENCE_NAME = :vTARGET AND SEQUENCE_OWNER= :vOWNER", pBind);
            // j is the sequence's current step, kept so it can be put back at the end.
            j = pDyn.GetNumber(0);
            // This first ALTER sets the increment to the value it already has. A non-zero status
            // therefore means the user cannot alter the sequence, and nothing has been changed
            // yet.
            sql = "ALTER SEQUENCE " + pLeafObj.Owner + "." + strTarget
                + " INCREMENT BY "
                + j.ToString();
            StopWindow(true);
            pDyn.ExecuteSQL(sql);

            if (pDyn.status != 0)
            {
                stsInfo.Text = "権限が足りません";
                pBind.ClearBind();
                StopWindow(false);
                return;
            }
            // 現在の値を取得
            string sql2 = "SELECT " + pLeafObj.Name + ".NEXTVAL NEXTVAL FROM DUAL";
            pDyn.CreateDynaset(sql2);
            // The gap from the next value to the target becomes a one-off increment. With a next
            // value of 100, a wanted value of 250 and a step of 1, i is 150 and the following
            // NEXTVAL returns 250. The NEXTVAL here also consumes a value.
            i = val - pDyn.GetNumber(0);
            sql = "ALTER SEQUENCE " + pLeafObj.Owner + "." + strTarget
            + " INCREMENT BY "
            + i.ToString();
            pDyn.ExecuteSQL(sql);
            // The remaining steps run only when ExeSqlErr returns false for the one-off ALTER. If
            // i is 0 because the next value already equals the target, Oracle rejects INCREMENT BY
            // 0 and this branch is skipped.
            if (!ExeSqlErr(pDyn))
            {
                pDyn.CreateDynaset(sql2);
                // The original step is restored whether or not NEXTVAL returned the requested
                // value, so later callers keep the usual increment.
                sql = "ALTER SEQUENCE " + pLeafObj.Owner + "." + strTarget
                + " INCREMENT BY "
                + j.ToString();
                // A mismatch reports failure unless ExeSqlErr already reported an error. The step
                // is restored in both branches.
                if (pDyn.GetNumber(0) != val)
                {
                    if (!ExeSqlErr(pDyn))
                    {
                        stsInfo.Text = "失敗しました";
                    }
                    pDyn.ExecuteSQL(sql);
                    ExeSqlErr(pDyn);
                }
                else
                {
                    pDyn.ExecuteSQL(sql);
                    if (!ExeSqlErr(pDyn))
                    {
                        stsInfo.Text = "完了しました";
                    }
                }
            }
            // The two bind variables are cleared on every path after they were added, including
            // the permission failure above.
            pBind.ClearBind();

            StopWindow(false);
            UpdateLeaf(true);
        }
        #endregion

        #region 検索ボックス・検索ボタンコントロール定義
        /// <summary>
        /// 編集を検索ボタンクリック処理
        /// </summary>
        private void mFindNow_Click(object sender, EventArgs e)
        {
            // Searches the SQL editor from its start, or in grid mode collects every editable grid
            // cell whose text equals the search string and selects those cells.
            if (txtFind.Text == "")
            {
                return;
            }
            Cursor oldCursor = Cursor.Current;
            int i;
            Cursor.Current = Cursors.WaitCursor;
            if (!pblGrdFnd)
            {
                RichTextBoxFinds myFind;
                // A checked chkCap leaves out MatchCase, so the search ignores case only when the
                // box is checked.
                if (chkCap.Checked)
                {
                    myFind = RichTextBoxFinds.None;
                }
                else
                {
                    myFind = RichTextBoxFinds.MatchCase;
                }
                if (chkPerWd.Checked)
                {
                    myFind = myFind | RichTextBoxFinds.WholeWord;
                }
                // The search always starts at position 0. Its result becomes the anchor that
                // mFindNext_Click and mFindPrev_Click continue from.
                iLastFind = txtSQL.Find(txtFind.Text, myFind);
                FindMessage();
            }
            else
            {
                // Grid search only runs while the first information tab is shown and the grid has
                // rows. Otherwise the handler just restores the cursor.
                if (tabInform.SelectedIndex == 0)
                {
                    if (grdRecord.RowCount > 0)
                    {
                        int top, rcnt, cnt;
                        int j, x = 0;
                        bool blFlg;
                        DataGridViewCell[] ary, newAry;
                        int[] cols;

                        top = 0;
                        // The match array starts empty and grows by one for each hit.
                        ary = new DataGridViewCell[top];
                        // ロックウィンドウした
                        LockWindowUpdate(grdRecord.Handle);
                        /// フォーカスフィールド限定処理 2016/05/28
                        if (grdRecord.SelectedRows.Count == 1)
                        {
                            // A single selected row widens the search to the whole grid.
                            grdRecord.SelectAll();
                        }
                        else
                        {
                            // When up to one row's worth of cells is selected, all of them on one
                            // row, those columns are selected in every row. For example, cells in
                            // columns 2 and 5 of row 7 extend to columns 2 and 5 of all rows,
                            // leaving out read-only cells. Cells that span rows leave the
                            // selection as it is.
                            if ((grdRecord.SelectedCells.Count > 0) && (grdRecord.SelectedCells.Count <= grdRecord.ColumnCount))
                            {
                                rcnt = grdRecord.SelectedCells[0].RowIndex;
                                // 選択カラムが同一行かチェック＝＞最初のものだけに確定
                                blFlg = false;
                                i = 0;
                                cols = new int[grdRecord.SelectedCells.Count];
                                foreach (DataGridViewCell myCell in grdRecord.SelectedCells)
                                {
                                    if (rcnt != myCell.RowIndex)
                                    {
                                        // 行が異なったのでサポート外
                                        blFlg = true;
                                        break;
                                    }
                                    cols[i++] = myCell.ColumnIndex;
                                }
                                if (!blFlg)
                                {
                                    i = grdRecord.RowCount;
                                    j = cols.Length;
                                    x = 0;
                                    for (; x < i; x++)
                                    {
                                        rcnt = 0;
                                        for (; rcnt < j; rcnt++)
                                        {
                                            if (!grdRecord[cols[rcnt], x].ReadOnly)
                                            {
                                                // 変更可能なものに限定
                                                grdRecord[cols[rcnt], x].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        blFlg = false;
                        // Only cells that are not read-only and hold a value are compared.
                        // Matching is exact, whole-cell and case-sensitive, and ignores the chkCap
                        // and chkPerWd options.
                        if (grdRecord.SelectedCells.Count > 1)
                        {
                            stsProgBar.Maximum = grdRecord.SelectedCells.Count;
                            x = 0;
                            foreach (DataGridViewCell myCell in grdRecord.SelectedCells)
                            {
                                // ReadOnlが true なら編集できないを応用
                                if (!(myCell.ReadOnly))
                                {
                                    if (myCell.Value != null)
                                    {
                                        if (myCell.Value.ToString() == txtFind.Text)
                                        {
                                            // The array is copied into one a slot longer. With two
                                            // hits so far, top becomes 3, the old two cells are
                                            // copied and the new cell goes at index 2.
                                            cnt = top++;
                                            newAry = ary;
                                            ary = new DataGridViewCell[top];
                                            System.Array.Copy(newAry, ary, cnt);
                                            ary[cnt] = myCell;
                                            blFlg = true;
                                        }
                                    }
                                }
                                stsProgBar.Value = x;
                                x++;
                            }
                        }
                        else
                        {
                            // This path walks the cells of selected rows when one cell or fewer is
                            // selected but several rows are.
                            if (grdRecord.SelectedRows.Count > 1)
                            {
                                stsProgBar.Maximum = grdRecord.SelectedRows.Count;
                                rcnt = 0;
                                foreach (DataGridViewRow myRow in grdRecord.SelectedRows)
                                {
                                    foreach (DataGridViewCell myCell in myRow.Cells)
                                    {
                                        if (!(myCell.ReadOnly))
                                        {
                                            if (myCell.Value != null)
                                            {
                                                if (myCell.Value.ToString() == txtFind.Text)
                                                {
                                                    cnt = top++;
                                                    newAry = ary;
                                                    ary = new DataGridViewCell[top];
                                                    System.Array.Copy(newAry, ary, cnt);
                                                    ary[cnt] = myCell;
                                                    blFlg = true;
                                                }
                                            }
                                        }
                                    }

                                    stsProgBar.Value = rcnt;
                                    rcnt++;
                                }
                            }
                        }

                        if (blFlg)
                        {
                            grdRecord.ClearSelection();
                            for (i = 0; i < top; i++)
                            {
                                // The selection is replaced by exactly the matched cells, so
                                // SelectedCells becomes the match list that the next and previous
                                // handlers cycle through.
                                grdRecord[ary[i].ColumnIndex, ary[i].RowIndex].Selected = true;
                            }

                            piGrdLastInd = 0;
                            // The step index restarts at 0, and the view scrolls to the row of the
                            // first selected cell.
                            grdRecord.FirstDisplayedScrollingRowIndex = grdRecord.SelectedCells[piGrdLastInd].RowIndex;
                            stsInfo.Text = string.Format("{0}件見つかりました", top);
                        }
                        else
                        {
                            stsInfo.Text = "見つかりませんでした";
                        }
                        // The progress bar is reset whether or not anything was found.
                        this.stsProgBar.Value = 0;
                        LockWindowUpdate((IntPtr)0);
                    }
                }
            }
            Cursor.Current = oldCursor;
            return;
        }
        /// <summary>
        /// Reports the result held in iLastFind. -1 shows "not found" and collapses the editor's
        /// selection, and any other value clears the status text.
        /// </summary>
        private void FindMessage()
        {
            if (iLastFind == -1)
            {
                stsInfo.Text = "見つかりませんでした";
                txtSQL.SelectionLength = 0;
            }
            else
            {
                stsInfo.Text = "";
            }
            return;
        }
        /// <summary>
        /// Moves to the next match. In grid mode it cycles through the selected cells; in text mode
        /// it searches forward past the previous match.
        /// </summary>
        internal void mFindNext_Click(object sender, EventArgs e)
        {
            if (txtFind.Text == "")
            {
                return;
            }
            if (pblGrdFnd)
            {
                if (grdRecord.SelectedCells.Count > 0)
                {
                    // The index wraps, so with three selected cells it goes 0, 1, 2, 0. The grid
                    // scrolls only when that cell's value still equals the search text.
                    if (piGrdLastInd < grdRecord.SelectedCells.Count - 1)
                    {
                        piGrdLastInd++;
                    }
                    else
                    {
                        piGrdLastInd = 0;
                    }
                    if (grdRecord.SelectedCells[piGrdLastInd].Value != null)
                    {
                        if (grdRecord.SelectedCells[piGrdLastInd].Value.ToString() == txtFind.Text)
                        {
                            grdRecord.FirstDisplayedScrollingRowIndex = grdRecord.SelectedCells[piGrdLastInd].RowIndex;
                        }
                    }
                }
                return;
            }
            RichTextBoxFinds myFind;
            if (chkCap.Checked)
            {
                myFind = RichTextBoxFinds.None;
            }
            else
            {
                myFind = RichTextBoxFinds.MatchCase;
            }
            if (chkPerWd.Checked)
            {
                myFind = myFind | RichTextBoxFinds.WholeWord;
            }
            if (iLastFind != -1)
            {
                // The search restarts just after the previous match. A match at 10 for "abc"
                // continues from 13. The start is not moved when that would pass the end of the
                // text.
                if ((iLastFind + txtFind.Text.Length) <= txtSQL.TextLength)
                {
                    iLastFind = iLastFind + txtFind.Text.Length;
                }
                iLastFind = txtSQL.Find(txtFind.Text, iLastFind, myFind);
            }
            else
            {
                // With no previous match (-1), the search starts again from the beginning.
                iLastFind = txtSQL.Find(txtFind.Text, myFind);
            }

            FindMessage();
        }
        /// <summary>
        /// Mirrors mFindNext_Click backwards. The grid index wraps from 0 to the last selected
        /// cell, and the text search uses the Reverse flag.
        /// </summary>
        private void mFindPrev_Click(object sender, EventArgs e)
        {
            if (txtFind.Text == "")
            {
                return;
            }
            if (pblGrdFnd)
            {
                if (grdRecord.SelectedCells.Count > 0)
                {
                    if (piGrdLastInd > 0)
                    {
                        piGrdLastInd--;
                    }
                    else
                    {
                        piGrdLastInd = grdRecord.SelectedCells.Count - 1;
                    }
                    if (grdRecord.SelectedCells[piGrdLastInd].Value != null)
                    {
                        if (grdRecord.SelectedCells[piGrdLastInd].Value.ToString() == txtFind.Text)
                        {
                            grdRecord.FirstDisplayedScrollingRowIndex = grdRecord.SelectedCells[piGrdLastInd].RowIndex;
                        }
                    }
                }
                return;
            }
            RichTextBoxFinds myFind;
            if (chkCap.Checked)
            {
                // The case rule matches the forward search, with Reverse added in both cases.
                myFind = RichTextBoxFinds.Reverse;
            }
            else
            {
                myFind = RichTextBoxFinds.MatchCase | RichTextBoxFinds.Reverse;
            }
            if (chkPerWd.Checked)
            {
                myFind = myFind | RichTextBoxFinds.WholeWord;
            }

            if (iLastFind != -1)
            {
                // The end of the range is moved back one so the match at iLastFind is not found
                // again. A match at 10 searches 0 to 9. At 0 the end stays 0.
                if (iLastFind != 0)
                {
                    iLastFind--;
                }
                iLastFind = txtSQL.Find(txtFind.Text, 0, iLastFind, myFind);
            }
            else
            {
                iLastFind = txtSQL.Find(txtFind.Text, myFind);
            }
            FindMessage();
        }
        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs a fresh search. Handled stops the key from being processed
            // further by the text box.
            if (e.KeyChar == (char)13)
            {
                System.EventArgs ea = new EventArgs();
                mFindNow_Click(sender, ea);
                e.Handled = true;
            }
        }
        #endregion

    }
}

/*
 * Writes edits in the grdRecord grid back to the database and fills other UI from database
 * queries. DataUpdate turns one grid row into an INSERT or UPDATE with values bound through pBind,
 * runs it with pDyn, then reads the row back by ROWID to refresh its cells; grdRecord_CellEndEdit
 * calls it once a cell has changed and GridJustLeave is set. Other handlers search data dictionary
 * views for a value, find bind names in the SQL text, edit bind values, set the session date
 * format and build tree nodes that describe a table, view or materialized view. pBind and pDyn are
 * shared by these methods, so binds must be added before a statement runs and cleared with
 * ClearBind afterwards. A row's header cell holds its ROWID, and null there marks a row that is
 * not yet in the database.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ConvoyLib;
using BinTA;

namespace OraCool
{
    public partial class frmDBCtrl : Form
    {
        /// <summary>
        /// The header cell of row RowNo chooses the statement: null gives an INSERT, any other
        /// value is taken as a ROWID and gives an UPDATE of that row. Each CLOB, BLOB or VARBIN
        /// column is skipped. Every other column is bound as :v plus its header text, unless the
        /// cell is empty and the column header has tooltip text, which is then placed into the SQL
        /// as written. Returns the ExeSqlErr result; true takes the failure path below.
        /// </summary>
        internal bool DataUpdate(int RowNo)
        {
            string sVal;
            string sColName;
            string sDefault;
            string sWork;

            string[] sCol;
            int RetCtrl;
            int maxCol;
            int intWork = 0;

            object objVal = null;
            bool bRetCtrl = false;
            bool bRowIdRet = false;

            short xNull = 0;
            int RowIdBind = -1;
            // Length passed to AddStrBind: 4 for an empty cell, 0 when the cell has text.
            uint byteLen = 0;
            uint dataLen = 0;

            maxCol = grdRecord.Columns.Count;
            // Holds each column's header text, which is used to name the binds; its length also
            // bounds the read-back loop.
            sCol = new string[maxCol];

            if (grdRecord.Rows[RowNo].HeaderCell.Value == null )    //insert
            {
                sWork = "INSERT INTO " + GridEditTable + " (";
                sColName = ") VALUES (";
                for (int i = 0; i < maxCol; i++)
                {
                    sCol[i] = grdRecord.Columns[i].HeaderText;
                    // A null cell and a cell whose text is "" are handled the same way.
                    if (grdRecord[i, RowNo].Value == null || grdRecord[i, RowNo].Value.ToString() == "")
                    {
                        // The tooltip text goes into the VALUES list unquoted and unbound, so a
                        // tooltip of SYSDATE gives "INSERT INTO T (A,...) VALUES (SYSDATE,...)".
                        if ((sDefault = grdRecord.Columns[i].HeaderCell.ToolTipText) != "")
                        {
                            sWork = sWork + grdRecord.Columns[i].HeaderText + ",";
                            sColName = sColName + sDefault + ",";
                            continue;
                        }
                        else
                        {
                            sVal = "";
                            byteLen = 4;
                        }
                    }
                    else
                    {
                        sVal = grdRecord[i, RowNo].Value.ToString();
                        byteLen = 0;
                    }
                    // In the LOB and VARBIN cases, continue moves to the next column of the for
                    // loop, so the column gets neither a bind nor a place in the column list.
                    switch (ColMode[i])
                    {
                        case FLDMD.CLOB:
                            continue;
                        case FLDMD.BLOB:
                            continue;
                        case FLDMD.VARBIN:
                            continue;
                        case FLDMD.STRING:
                            pBind.AddStrBind("v" + sCol[i], 0, sVal, byteLen);
                            break;
                        case FLDMD.NUMBER:
                            // Indicator -1 binds NULL for an empty numeric cell; intWork keeps its
                            // previous value but is ignored.
                            xNull = (short)(sVal == "" ? -1 : 0);
                            // Text that int.TryParse rejects, such as "1.5" or "3000000000", is
                            // bound as a string instead of a number.
                            if (xNull == 0 && !int.TryParse(sVal, out intWork))
                            {
                                pBind.AddStrBind("v" + sCol[i], 0, sVal, byteLen);
                                break;
                            }
                            pBind.AddNumBind("v" + sCol[i], 0, intWork, (short)xNull);
                            break;
                    }
                    sWork = sWork + sCol[i] + ",";
                    sColName = sColName + ":v" + sCol[i] + ",";
                }
				//SQL■の作成
                sWork = sWork.Substring(0, sWork.Length - 1) +
                        sColName.Substring(0, sColName.Length - 1) + ")";
                // For a table (not a view), an output bind of length 22 receives the new row's
                // ROWID. If AddStrBind throws, the RETURNING clause is left out and the header
                // cell stays null.
                if (!GridIsView)
                {
                    try
                    {
                        // The bind index is kept so the returned ROWID can be read after
                        // execution.
                        RowIdBind = pBind.AddStrBind("vROWID", 0, "", 22);
                        bRowIdRet = true;
                    }
                    catch
                    {
                        bRowIdRet = false;
                    }

                    if (bRowIdRet)
                    {
                        sWork = sWork + " RETURNING ROWID INTO :vROWID";
                    }
                }

                // The status text is set before the statement runs and is not reset when the
                // statement fails.
                this.stsInfo.Text = "データを追加しました";
            }
            else
            {                //update
                sWork = "UPDATE " + GridEditTable + " SET ";
                for (int i = 0; i < maxCol; i++)
                {
                    sCol[i] = grdRecord.Columns[i].HeaderText;
                    if (grdRecord[i, RowNo].Value == null || grdRecord[i, RowNo].Value.ToString() == "")
                    {
                        // As for INSERT, an empty cell whose header has tooltip text is written as
                        // "COL = <tooltip text>" without a bind.
                        if ((sColName = grdRecord.Columns[i].HeaderCell.ToolTipText) != "")
                        {
                            sWork = sWork + grdRecord.Columns[i].HeaderText + " = " + sColName + ",";
                            continue;
                        }
                        else
                        {
                            sVal = "";
                            byteLen = 4;
                        }
                    }
                    else
                    {
                        sVal = grdRecord[i, RowNo].Value.ToString();
                        byteLen = 0;
                    }
                    switch (ColMode[i])
                    {
                        case FLDMD.CLOB:
                            continue;
                        case FLDMD.BLOB:
                            continue;
                        case FLDMD.VARBIN:
                            continue;
                        case FLDMD.STRING:
                            pBind.AddStrBind("v" + sCol[i], 0, sVal, byteLen);
                            break;
                        case FLDMD.NUMBER:
                            xNull = (short)(sVal == "" ? -1 : 0);
                            if (xNull == 0 && !int.TryParse(sVal, out intWork))
                            {
                                pBind.AddStrBind("v" + sCol[i], 0, sVal, byteLen);
                                break;
                            }
                            pBind.AddNumBind("v" + sCol[i], 0, intWork, (short)xNull);
                            break;
                    }
                    sWork = sWork + grdRecord.Columns[i].HeaderText + " = :v" + sCol[i] + ",";
                }

                // Drops the trailing comma, e.g. "UPDATE T SET A = :vA,B = :vB," becomes "UPDATE T
                // SET A = :vA,B = :vB WHERE ROWID = :vROWID".
                sWork = sWork.Substring(0, sWork.Length - 1) + " WHERE ROWID = :vROWID";
                // The ROWID comes from the row header cell, trimmed of surrounding spaces.
                pBind.AddStrBind("vROWID", 0, grdRecord.Rows[RowNo].HeaderCell.Value.ToString().Trim(), 0);
                this.stsInfo.Text = "データを変更しました";
            }

            // StopWindow(true) and StopWindow(false) wrap only the execution. Any error is read
            // afterwards through ExeSqlErr.
            StopWindow(true);
            pDyn.ExecuteSQL(sWork, pBind);
            StopWindow(false);
            // On success, the returned ROWID goes into the header cell, so the next edit of this
            // row becomes an UPDATE.
            if (!(bRetCtrl = this.ExeSqlErr(this.pDyn)))
            {
                if (bRowIdRet)
                {
                    grdRecord.Rows[RowNo].HeaderCell.Value = pBind.GetString(RowIdBind, 0).ToString();
                }
            }
            else
            {
                if (bRowIdRet == true)
                {        //UPDATE失敗等でROWIDが返らなかったら、行を削除しちゃう
                    // Removed once the grid's event that called DataUpdate has ended.
                    BeginInvoke((Action)(() => grdRecord.Rows.RemoveAt(RowNo)));
                }
            }

			//SQLの作成
            if ((RetCtrl = useSQL.IndexOf(" ROWID,")) != -1) 
                sWork = "SELECT " + useSQL.Substring(RetCtrl + 7);
            else 
                sWork = useSQL;
            // Rewrites useSQL so it reads back only this row: the text after " ROWID," is kept,
            // then everything from the last " WHERE " (or, if there is none, the last " ORDER BY
            // ") is replaced. E.g. "SELECT ROWID, A, B FROM T WHERE X = 1" becomes "SELECT A, B
            // FROM T WHERE ROWID = :vROWID".
            if ((RetCtrl = sWork.LastIndexOf(" WHERE ")) == -1)
            {             //where句がないならつける・orderbyに対応
                // maxCol is reused here to hold the position of " ORDER BY ".
                if ((maxCol = sWork.LastIndexOf(" ORDER BY ")) == -1)
                {
                    sWork = sWork + " WHERE ROWID = :vROWID";
                }
                else
                {
                    sWork = sWork.Substring(0, maxCol) + " WHERE ROWID = :vROWID";
                }
            }
            else
            {
                sWork = sWork.Substring(0, RetCtrl) + " WHERE ROWID = :vROWID";
            }

            // pBind still holds :vROWID from the statement above, which is why ClearBind waits
            // until the end of the method.
            pDyn.CreateArrayset(sWork,pBind,0,null);

            // Result column i is written to grid column i, so the rewritten select list must match
            // the grid's columns in order.
            for (int i = 0; i < sCol.Length; i++)
            {
                switch (ColMode[i])
                {
                    case FLDMD.NUMBER:
                        // GetNumber sets xNull to -1 for a database NULL, which clears the cell.
                        RetCtrl = pDyn.GetNumber(i, ref xNull);
                        if (xNull == -1)
                        {
                            grdRecord[i, RowNo].Value = null;
                        }
                        else
                        {
                            grdRecord[i, RowNo].Value = RetCtrl;
                        }
                        break;
                    case FLDMD.STRING:
                        grdRecord[i, RowNo].Value = pDyn.GetString(i);
                        break;
                    // Shows at most the first 10 bytes in hex. E.g. 12 bytes give
                    // "01-02-03-04-05-06-07-08-09-0A..." with tooltip "12Bytes", and a zero length
                    // shows "(null)". The cell is read-only because DataUpdate never writes VARBIN
                    // columns.
                    case FLDMD.VARBIN:
                        objVal = new byte[0];
                        pDyn.GetBinary(i, ref objVal, ref dataLen);
                        if (dataLen > 0)
                        {
                            grdRecord[i, RowNo].Value =
                                BitConverter.ToString((byte[])objVal, 0, (int)(dataLen > 10 ? 10 : dataLen)) + (dataLen > 10 ? "..." : "");
                            grdRecord[i, RowNo].ToolTipText = dataLen.ToString() + "Bytes";
                        }
                        else
                        {
                            grdRecord[i, RowNo].Value = "(null)";
                        }
                        grdRecord[i, RowNo].ReadOnly = true;
                        break;
                    // LOB cells show only the mode name, with the data length in the tooltip, and
                    // are locked for the same reason.
                    case FLDMD.CLOB:
                    case FLDMD.BLOB:
                        grdRecord[i, RowNo].Value = ColMode[i].ToString();
                        grdRecord[i, RowNo].ToolTipText = pDyn.GetDataLength(i).ToString() + "Bytes";
                        grdRecord[i, RowNo].ReadOnly = true;
                        break;
                }
            }

            // Resetting both flags keeps CellEndEdit from saving the same row again until a new
            // change is made.
            GridJustLeave = false;
            GridEdited = false;
            // Clears every bind, including :vROWID, so the next statement starts with an empty
            // pBind.
            pBind.ClearBind();
            return bRetCtrl;
        }

        /// <summary>
        /// Sets GridEdited when the text differs from GridEditOld or the row is the grid's new row.
        /// DataUpdate runs only if GridJustLeave is already true; otherwise GridEdited stays set
        /// and the save waits for a later call.
        /// </summary>
        private void grdRecord_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string sWork;

            if (grdRecord[e.ColumnIndex, e.RowIndex].Value == null)
            {
                sWork = "";
            }
            else
            {
                sWork = grdRecord[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
            // GridEditOld holds the cell text from before editing. An empty cell compares as "".
            // Mono ends an edit in the new row before making it a real row, so its cells read empty here.
            if (sWork != this.GridEditOld || grdRecord.Rows[e.RowIndex].IsNewRow)
            {
                this.GridEdited = true;
            }

            if (this.GridJustLeave && this.GridEdited)
            {
                this.DataUpdate(e.RowIndex);
            }
        }

        /// <summary>
        /// Single quotes in the menu text are doubled, so YYYY'MM is sent as 'YYYY''MM'. The
        /// setting is stored only when pDyn.status is 0.
        /// </summary>
        private void mnuMainSettingDateFormSet_Click(object sender, EventArgs e)
        {
            pDyn.ExecuteSQL("ALTER SESSION SET NLS_DATE_FORMAT = '" + this.mnuSettingDateFormat.Text.Replace("'", "''") + "'");
            string sErrText = null;
            if (pDyn.status != 0)
            {
                // Error text longer than 20 characters goes to the console with a pointer in the
                // status bar; shorter text is shown directly in the status bar.
                pDyn.GetLastErr(ref sErrText);
                if (sErrText.Length > 20)
                {
                    this.txtConsole.Text = this.txtConsole.Text + sErrText + "\r\n";
                    this.stsInfo.Text = "エラー詳細はコンソールに出力しました";
                }
                else
                {
                    this.stsInfo.Text = sErrText;
                }
            }
            else
            {
                {
                    // Only a format the session accepted is kept in the application settings.
                    Properties.Settings.Default.DateFormat = this.mnuSettingDateFormat.Text;
                }

                this.stsInfo.Text = "完了しました";
            }
        }

        private void mnuMainSettingAutoEnd_Click(object sender, EventArgs e)
        {
            // The menu check state and the AutoCommit setting are flipped together, so they always
            // match after a click.
            mnuMainSettingAutoEnd.Checked = !mnuMainSettingAutoEnd.Checked;
            Properties.Settings.Default.AutoCommit = mnuMainSettingAutoEnd.Checked;
        }

        /// <summary>
        /// Lists dictionary view names through pDyn. For each one it runs SELECT * through a second
        /// cursor, jDyn, on the same myDB, and compares every column's text with sWord for exact
        /// equality. Each match is written to the console with the table name, the zero-based
        /// record number and the column name. StopFinding is cleared at the start and checked
        /// before each table. Application.DoEvents lets the stop button set it while the search
        /// runs.
        /// </summary>
        private void SpecialSearch(string sWord, string DicKind)
        {
            string sqlCtrl, sWork;
            int maxCol;
            IOraOCIDyn jDyn = new OraOCIDynClass();

            jDyn.SetDB(this.myDB);
            // An empty DicKind searches every dictionary name except those starting USER_, ALL_,
            // DBA_, V$ or GV$. Otherwise DicKind is used as the LIKE pattern, e.g. 'V$%'.
            if (DicKind == "")
            {
                sqlCtrl = "SELECT TABLE_NAME FROM DICTIONARY WHERE TABLE_NAME NOT LIKE 'USER_%' AND TABLE_NAME NOT LIKE 'ALL_%' AND TABLE_NAME NOT LIKE 'DBA_%' AND TABLE_NAME NOT LIKE 'V$%' AND TABLE_NAME NOT LIKE 'GV$%'";
            }
            else
            {
                sqlCtrl = "SELECT TABLE_NAME FROM DICTIONARY WHERE TABLE_NAME LIKE '" + DicKind + "'";
            }

            int Row;
            int LastCol;
            int xCtrl;
            // The row count from CreateArrayset becomes the progress bar maximum. maxCol is then
            // reused to count the tables processed.
            maxCol = pDyn.CreateArrayset(sqlCtrl, null);
            this.stsProgBar.Minimum = 0;
            this.stsProgBar.Maximum = maxCol;
            this.stsProgBar.MarqueeAnimationSpeed = 0;
            maxCol = 0;
            this.StopFinding = false;
            while (pDyn.EOF == 0)
            {
                sWork = pDyn.GetString(0);
                this.stsInfo.Text = "辞書検索を行っています(" + sWork + ")";
                this.stsProgBar.Value = maxCol;
                Application.DoEvents();
                // ALL_JAVA_THROWS is always skipped and reported as not searchable, though it
                // still counts toward progress.
                if (sWork == "ALL_JAVA_THROWS")
                {
                    this.txtConsole.Text = this.txtConsole.Text + "テーブル[" + sWork + "]は調べられませんでした" + "\r\n";
                    pDyn.MoveNext();
                    maxCol = maxCol + 1;
                }
                else
                {
                    // The stop check happens before the next table query. The break leaves pDyn on
                    // the current row, and both cursors are still closed below.
                    if (this.StopFinding)
                    {
                        break;
                    }

                    xCtrl = jDyn.CreateArrayset("SELECT * FROM " + sWork, null);
                    // Status 0, 1 or 100 means the rows can be scanned; any other status reports
                    // the table as not searchable.
                    if (jDyn.status == 0 || jDyn.status == 1 || jDyn.status == 100)
                    {
                        xCtrl = 0;
                        LastCol = jDyn.ColumnCount;
                        while (jDyn.EOF == 0)
                        {
                            for (Row = 0; Row < LastCol; Row++)
                            {
                                // sWork is overwritten by the cell text here, so the match message
                                // reads the table name again from pDyn column 0.
                                if ((sWork = jDyn.GetString(Row)) == sWord)
                                {
                                    this.txtConsole.Text = this.txtConsole.Text + "[" + sWord + "]が見つかりました。テーブル[" +
                                                           pDyn.GetString(0) + "] レコード [" + xCtrl.ToString() + "] " +
                                                           "カラム[" + jDyn.GetColumnName(Row) + ")" + "\r\n";
                                }
                            }
                            // Zero-based record counter within the current table, reported in
                            // match messages.
                            xCtrl = xCtrl + 1;
                            jDyn.MoveNext();
                        }
                    }
                    else
                    {
                        this.txtConsole.Text = this.txtConsole.Text + "テーブル[" + sWork + "]は調べられませんでした" + "\r\n";
                    }
                    pDyn.MoveNext();
                    maxCol = maxCol + 1;
                }
            }
            // Both cursors are closed whether the loop finished or stopped early.
            jDyn.CloseRecordset();
            pDyn.CloseRecordset();

        }

        /// <summary>
        /// The sender's text chooses the LIKE pattern passed to SpecialSearch. The text in the SQL
        /// box is the value searched for. An unknown sender returns before the progress bar is
        /// reset.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string SqlKind;

            // Switches tabInform to index 1 and calls Application.DoEvents before the search
            // starts.
            this.tabInform.SelectedIndex = 1;
            Application.DoEvents();
            if (this.txtSQL.Text == "")
            {
                this.stsInfo.Text = "検索文字列を編集エリアに記述してください";
                this.txtSQL.Focus();
            }
            else
            {
                switch (sender.ToString())
                {
                    case "USER辞書検索":
                        SqlKind = "USER_%";
                        break;
                    case "ALL辞書検索":
                        SqlKind = "ALL_%";
                        break;
                    case "V$辞書検索":
                        SqlKind = "V$%";
                        break;
                    case "GV$辞書検索":
                        SqlKind = "GV$%";
                        break;
                    case "その他辞書検索":
                        SqlKind = "";
                        break;
                    default:
                        return;
                }
                this.SpecialSearch(this.txtSQL.Text, SqlKind);
                this.stsInfo.Text = "検索を完了しました";
            }
            this.stsProgBar.Value = 0;
        }

        private void grdRecord_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void grdRecord_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored. For any other cell, the current cell's
            // context menu is removed.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            grdRecord.CurrentCell.ContextMenuStrip = null;
        }


        /// <summary>
        /// Finds bind names in the SQL text and adds each new one to myBind as a string bind of
        /// length 30. The text is split on ':', and each piece after the first is cut at the next
        /// delimiter. E.g. "WHERE A = :id AND B=:nm)" gives the pieces "id AND B=" and "nm)", and
        /// so the names id and nm. The bind grid is rebuilt once, and only if something was added.
        /// </summary>
        private void btnAutoAdd_Click(object sender, EventArgs e)
        {
            string[] sLiteList, sBindList, sKeyList;
            bool flgCtrl, bindAdd;
            char[] delimiterChars = { ' ', '=', ',', '.', '\n', '+', '-', '/', '*', ')' ,';'};
            int i, j, RetCtrl, ColCtrl;

            int BindColCtrl = grdBindList.RowCount;

            string txtChange = txtSQL.Text; //sqlの内容を取
            RetCtrl = 0;
            // RemoveEmptyEntries drops the empty piece between two adjacent colons, so "::x"
            // yields only "x" after the text before it.
            sLiteList = txtChange.Split(new Char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
            ColCtrl = sLiteList.Length;
            if (ColCtrl == 0)
            {
                return;
            }
            // Sized to the number of pieces after the first, which is the most names one pass can
            // add.
            sKeyList = new string[ColCtrl - 1];
            bindAdd = false;
            for (i = 1; i < ColCtrl; i++)
            {
                // Pieces whose first character SeparaterCheck accepts are skipped and add no bind.
                if (!(SeparaterCheck(sLiteList[i][0])))
                {
                    sBindList = sLiteList[i].Split(delimiterChars, StringSplitOptions.RemoveEmptyEntries);
                    {
                        flgCtrl = false;
                        // Names already added in this pass are matched case-sensitively.
                        for (j = 0; !flgCtrl && j < RetCtrl; j++)
                        {
                            if (sKeyList[j] == sBindList[0])
                            {
                                flgCtrl = true;
                            }
                        }
                        // Names already in column 0 of grdBindList are matched case-insensitively,
                        // so :ID is not added when id is listed.
                        for (j = 0; !flgCtrl && j < BindColCtrl; j++)
                        {
                            if (grdBindList[0, j].Value.ToString().ToUpper() == sBindList[0].ToUpper())
                            {
                                flgCtrl = true;
                            }
                        }
                        if (!flgCtrl)
                        {
                            myBind.AddStrBind(sBindList[0], 0, "", 30);
                            sKeyList[RetCtrl] = sBindList[0];
                            RetCtrl = RetCtrl + 1;
                            bindAdd = true;
                        }
                    }
                }
            }
            if (bindAdd)
            {
                MakeBindGrid();
            }
        }

        private void stsBtn3_ButtonClick(object sender, EventArgs e)
        {
            this.txtConsole.Text = "";
        }

        private void stsBtnStopFind_ButtonClick(object sender, EventArgs e)
        {
            // SpecialSearch reads this flag between tables. The click also creates an empty file
            // named s.s in the startup folder.
            this.StopFinding = true;
            System.IO.FileStream fs = System.IO.File.Create(Application.StartupPath + @"\s.s");
            fs.Close();
        }

        /// <summary>
        /// Acts only on clicks in column 4. The bind's type is looked up by the name in column 0.
        /// CLOB values are edited in a new frmDBCtrl dialog, BLOB and VARBIN values in a FormBinTA
        /// dialog, and any other type in the cell itself. In both dialog cases, a negative result
        /// from the scalar setter leads to a retry that sets element 0 of an array bind.
        /// </summary>
        private void grdBindList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 4)
            {
                return;
            }

            FLDMD LimitCtrl = (FLDMD)myBind.GetBindValueTypeByName(grdBindList[0, e.RowIndex].Value.ToString());
            string sVal;
            object objVal;
            byte[] bytVal;
            int ColCtrl = myBind.GetBindNo(grdBindList[0, e.RowIndex].Value.ToString());

            frmDBCtrl frmSub;
            uint byteLen = 0;
            FormBinTA frmBin;

            switch (LimitCtrl)
            {
                case FLDMD.CLOB:
                    sVal = myBind.GetString(ColCtrl, 0);
                    frmSub = new frmDBCtrl(sVal, "BindData", false)
                    {
                        orgFrm = null
                    };
                    frmSub.ShowDialog();
                    if (frmSub.DialogResult == DialogResult.OK)
                    {
                        if (myBind.SetStrValue(ColCtrl, frmSub.sRet) < 0)
                        {
                            myBind.SetStrArrayValue(ColCtrl, 0, frmSub.sRet);
                        }
                        // Text longer than 20 characters is shown as its first 10 characters plus
                        // "...". A 25-character value shows 10 characters, while an 18-character
                        // value shows whole.
                        if (frmSub.sRet.Length > 20)
                        {
                            grdBindList[e.ColumnIndex, e.RowIndex].Value = frmSub.sRet.Substring(0, 10) + "...";
                        }
                        else
                        {
                            grdBindList[e.ColumnIndex, e.RowIndex].Value = frmSub.sRet;
                        }
                    }
                    break;
                case FLDMD.BLOB:
                case FLDMD.VARBIN:
                    frmBin = new FormBinTA();
                    frmBin.RegisterKey = "YOUR_BINTA_REGISTER_KEY";          //オンメモリ用
                    objVal = new byte[0];
                    myBind.GetBinary(ColCtrl, 0, ref objVal, ref byteLen);
                    // The editor opens with the bind's current bytes. byteLen comes from
                    // GetBinary, and on OK it is replaced by the length GetBinData returns.
                    frmBin.SetBinData((byte[])objVal);
                    if (frmBin.ShowDialog() == DialogResult.OK)
                    {
                        byteLen = (uint)frmBin.GetBinData(out bytVal);
                        if (myBind.SetBinValue(ColCtrl, bytVal, byteLen) < 0)
                        {
                            myBind.SetBinArrayValue(ColCtrl, 0, bytVal, byteLen);
                        }
                    }
                    break;
                default:
                    grdBindList.BeginEdit(true);
                    break;
            }

        }

        private void MakePriviList(TreeNode tn)
        {
            // Runs only for the two ObjTop values tested. The query also uses :vOWNER and :vTABLE,
            // so the caller must bind them first, as CreateTableInfo does. The grantee is MySchema
            // for noTreeImgTblFrKey and the text of tn's grandparent node otherwise.
            if (pLeafObj.ObjTop == 9 || pLeafObj.ObjTop == noTreeImgTblFrKey)
            {
                int cnt;
                TreeNode tnn;
                string[] common;
                string wStr, owner;

                if (pLeafObj.ObjTop == noTreeImgTblFrKey)
                {
                    owner = this.MySchema;
                    string x = tn.Parent.Parent.Text;
                }
                else
                {
                    owner = tn.Parent.Parent.Text;
                }
                this.pBind.AddStrBind("vGRANTEE", 0, owner, 0);
                cnt = this.pDyn.CreateArrayset("SELECT PRIVILEGE, GRANTABLE FROM ALL_TAB_PRIVS WHERE GRANTEE = :vGRANTEE AND TABLE_SCHEMA = :vOWNER AND TABLE_NAME = :vTABLE ORDER BY PRIVILEGE", this.pBind);
                // The array is sized by the returned row count, and cnt is then reused as the fill
                // index.
                common = new string[cnt];
                cnt = 0;
                while (pDyn.EOF == 0)
                {
                    // A privilege whose GRANTABLE is not "NO" gets a leading "*". E.g. SELECT
                    // grantable and INSERT not grantable give "権限 { INSERT,*SELECT }" after the
                    // ORDER BY.
                    common[cnt++] = (this.pDyn.GetString(1) == "NO" ? "" : "*") + this.pDyn.GetString(0);
                    this.pDyn.MoveNext();
                }
                if (cnt > 0)
                {
                    wStr = "権限 { " + String.Join(",", common) + " }";
                    tnn = new TreeNode(wStr, noTreeImgPrivs, noTreeImgPrivs);
                    tn.Nodes.Add(tnn);
                }
            }
        }

        /// <summary>
        /// Rebuilds the children of tn. PL/SQL objects and sequences are handed to their own
        /// builders and the method returns. For other types, owner and name are bound once and used
        /// by every query here: privileges, comment, type-specific details, then column nodes. Then
        /// come primary key and index nodes for tables and materialized views, and a trigger node
        /// unless the view is read-only. Child nodes named "..." give a node an expand marker.
        /// Binds are cleared at the end.
        /// </summary>
        private void CreateTableInfo(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            string sWork, sWork2, sWork3;
            int intWork, intWork2;
            bool vFlag = false;

            tn.Nodes.Clear();
            if (sTarType == WDPROCEDURE || sTarType == WDFUNCTION || sTarType == WDPACKAGE)
            {
                CreatePLSQLInfo(tn, sOwner, sTarName, sTarType);
                return;
            }
            if (sTarType == WDSEQUENCE)
            {
                // The sequence builder gets the first space-separated word of the node text.
                MakeSeqInfo(tn, sOwner, sTarName, tn.Text.Split(' ')[0]);
                return;
            }
            // These two binds stay in pBind for MakePriviList and all of the queries below, until
            // ClearBind at the end.
            this.pBind.AddStrBind("vOWNER", 0, sOwner, 0);
            this.pBind.AddStrBind("vTABLE", 0, sTarName, 0);

            MakePriviList(tn);
            this.pDyn.CreateDynaset("SELECT COMMENTS FROM ALL_TAB_COMMENTS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER", this.pBind);
            sWork = this.pDyn.GetString(0);
            if (sWork != "")
            {
                TreeNode tn1 = new TreeNode(sWork, 16, 16);
                tn.Nodes.Add(tn1);
            }
            if (sTarType == WDTABLE)
            {
                // With a materialized view log, ROWID( and PRIMARYKEY( come before the log table's
                // columns that have no '$' in their names. The SEQUENCE and INCLUDE_NEW_VALUES
                // flags follow the closing parenthesis. E.g. ROWIDS YES, columns A and B, SEQUENCE
                // YES gives "マテビュー・ログ { ROWID( A, B ) SEQUENCE }".
                this.pDyn.CreateDynaset("SELECT SEQUENCE, INCLUDE_NEW_VALUES, ROWIDS, PRIMARY_KEY, LOG_TABLE FROM ALL_MVIEW_LOGS WHERE MASTER = :vTABLE AND LOG_OWNER = :vOWNER", this.pBind);
                if (pDyn.EOF == 0)
                {
                    sWork = "マテビュー・ログ { ";
                    sWork2 = (this.pDyn.GetString(0) == "YES" ? "SEQUENCE " : "");
                    sWork2 = sWork2 + (this.pDyn.GetString(1) == "YES" ? "INCLUDE_NEW_VALUES " : "");
                    sWork = sWork + (this.pDyn.GetString(2) == "YES" ? "ROWID( " : "");
                    sWork = sWork + (this.pDyn.GetString(3) == "YES" ? "PRIMARYKEY( " : "");
                    // :vMLOG is bound to the log table name, with :vOWNER still used as its owner.
                    this.pBind.AddStrBind("vMLOG", 0, this.pDyn.GetString(4), 0);
                    sWork3 = "SELECT COLUMN_NAME FROM ALL_TAB_COLUMNS WHERE TABLE_NAME = :vMLOG AND OWNER = :vOWNER AND INSTR(COLUMN_NAME, '$') = 0 ORDER BY COLUMN_ID ";
                    intWork2 = this.pDyn.CreateArrayset(sWork3, this.pBind);
                    string[] objVal = new string[intWork2];
                    intWork = 0;
                    while (this.pDyn.EOF == 0)
                    {
                        objVal[intWork++] = this.pDyn.GetString(0);
                        this.pDyn.MoveNext();
                    }
                    sWork = sWork + String.Join(", ", objVal) + " ) ";
                    sWork = sWork + sWork2;
                    sWork = sWork + "}";
                    TreeNode tn2 = new TreeNode(sWork, noTreeImgInfomation, noTreeImgInfomation);
                    tn.Nodes.Add(tn2);
                }
            }
            else if (sTarType == WDVIEW)
            {
                // Adds one node for each compile error of the view, in line order.
                sWork3 = "SELECT LINE, POSITION,TEXT FROM ALL_ERRORS WHERE OWNER = :vOWNER AND NAME = :vTABLE ORDER BY LINE";
                this.pDyn.CreateArrayset(sWork3, this.pBind);
                while (this.pDyn.EOF == 0)
                {
                    TreeNode tn2 = new TreeNode("LINE:" + this.pDyn.GetString(0) + ",POS:" +
                                                this.pDyn.GetString(1) + " " + this.pDyn.GetString(2), noTreeImgInfomation, noTreeImgInfomation);
                    tn.Nodes.Add(tn2);
                    this.pDyn.MoveNext();
                }
                this.pDyn.CreateDynaset("SELECT READ_ONLY FROM ALL_VIEWS WHERE VIEW_NAME = :vTABLE AND OWNER = :vOWNER", this.pBind);
                // A read-only view gets a READ ONLY node. vFlag then also suppresses the trigger
                // node.
                if (this.pDyn.GetString(0) == "Y")
                {
                    vFlag = true;
                    TreeNode tn2 = new TreeNode("READ ONLY", noTreeImgInfomation, noTreeImgInfomation);
                    tn.Nodes.Add(tn2);
                }
                else
                {
                    // Only the first returned constraint row is checked; a type of "V" adds the
                    // WITH CHECK node.
                    this.pDyn.CreateDynaset("SELECT CONSTRAINT_TYPE FROM ALL_CONSTRAINTS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER", this.pBind);
                    if (this.pDyn.GetString(0) == "V")
                    {
                        TreeNode tn2 = new TreeNode("WITH CHECK", noTreeImgInfomation, noTreeImgInfomation);
                        tn.Nodes.Add(tn2);
                    }
                }
            }
            else if (sTarType == WDMATEVIEW)
            {
                this.pDyn.CreateDynaset("SELECT COMMENTS FROM ALL_MVIEW_COMMENTS WHERE MVIEW_NAME = :vTABLE AND OWNER = :vOWNER", this.pBind);
                sWork = this.pDyn.GetString(0);
                if (sWork != "")
                {
                    TreeNode tn1 = new TreeNode(sWork, 16, 16);
                    tn.Nodes.Add(tn1);
                }
                this.pDyn.CreateDynaset("SELECT REWRITE_ENABLED,REFRESH_MODE,REFRESH_METHOD, STALENESS FROM ALL_MVIEWS WHERE MVIEW_NAME = :vTABLE AND OWNER = :vOWNER", this.pBind);
                // For DEMAND refresh, the job queue is searched for the refresh call of pLeafObj,
                // e.g. DBMS_REFRESH.REFRESH('"OWN"."MV"');. pDyn2 is used so the ALL_MVIEWS row in
                // pDyn stays readable. When a job is found, its INTERVAL and NEXT_SEC replace the
                // timing text.
                if ((sWork2 = this.pDyn.GetString(1)) == "DEMAND") 
                {
                    sWork3 = "SELECT INTERVAL,NEXT_SEC FROM USER_JOBS WHERE UPPER(WHAT) = :vWHAT";
                    this.pBind.AddStrBind("vWHAT", 0, "DBMS_REFRESH.REFRESH('\"" +
                        this.pLeafObj.Owner + "\".\"" + this.pLeafObj.Name + "\"');", 0);
                    this.pDyn2.CreateDynaset(sWork3, this.pBind);
                    if (pDyn2.EOF == 0)
                    {
                        sWork2 = "NEXT " + this.pDyn2.GetString(0) + "AT " + this.pDyn2.GetString(1);
                    }
                }
                sWork = "リライトクエリー利用:" + this.pDyn.GetString(0) + ", リフレッシュタイミング:" + sWork2 + ", リフレッシュモード:" + this.pDyn.GetString(2);
                TreeNode tn2 = new TreeNode(sWork, noTreeImgInfomation, noTreeImgInfomation);
                tn.Nodes.Add(tn2);
                // Any STALENESS other than FRESH is shown as a red status node.
                if ((sWork2 = this.pDyn.GetString(3)) != "FRESH")
                {
                    TreeNode tn3 = new TreeNode("状態:" + sWork2, noTreeImgInfomation, noTreeImgInfomation);
                    tn3.ForeColor = System.Drawing.Color.Red;
                    tn.Nodes.Add(tn3);
                }
            }
            else
            {
                // An unexpected type shows an error box, but column and trigger nodes are still
                // added.
                MessageBox.Show("エラー", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            sWork3 = "SELECT COLUMN_NAME FROM ALL_TAB_COLUMNS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER ORDER BY COLUMN_ID";
            // The fourth argument is a count query over the same binds as the column query.
            intWork = this.pDyn.CreateArrayset(sWork3, this.pBind, 0, "SELECT COUNT(COLUMN_NAME) FROM ALL_TAB_COLUMNS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER");
            while (this.pDyn.EOF != 1)
            {
                TreeNode tn2 = new TreeNode(this.pDyn.GetString(0), 7, 7);
                tn.Nodes.Add(tn2);
                tn2.Nodes.Add("...");
                this.pDyn.MoveNext();
            }
            // Tables and materialized views get primary key and index nodes, each with a "..."
            // child.
            if (sTarType == WDTABLE || sTarType == WDMATEVIEW)
            {
                TreeNode tn1 = new TreeNode(LeafNMPRIMARY, 9, 9);
                tn.Nodes.Add(tn1);
                tn1.Nodes.Add("...");
                tn1 = new TreeNode(LeafNMINDEX, noTreeImgTblIndBtree, noTreeImgTblIndBtree);
                tn.Nodes.Add(tn1);
                tn1.Nodes.Add("...");
            }
            if (!vFlag)
            {
                TreeNode tn1 = new TreeNode(LeafNMTRIGGER, 3, 3);
                tn.Nodes.Add(tn1);
                tn1.Nodes.Add("...");
            }
            this.pBind.ClearBind();
        }

    }
}

/*
 * Runs the tree-view context-menu actions for schema objects: dropping, changing and adding
 * columns, recompiling views and synonyms, renaming objects, emptying or dropping them, and
 * loading their rows into the record grid. Most handlers build SQL text from SelectedNode or
 * pLeafObj, run it on pDyn through ExecuteSQL, stop when ExeSqlErr reports an error, then call
 * UpdateLeaf and set a completion message. Row display goes through MakeConditions or
 * mnuTreeTblAllData_Click. Both read column metadata from ALL_TAB_COLUMNS, build a SELECT and hand
 * it to ppShowData, after which GrdSetDef turns the defaults collected in sDefList into header
 * tooltips. pBind is shared by all of them and is cleared after metadata lookups so that later
 * statements start with no binds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ConvoyLib;
using BinTA;

namespace OraCool
{
    /// <summary>
    /// メインフォーム表示クラス
    /// </summary>
    public partial class frmDBCtrl : System.Windows.Forms.Form
    {
        #region フォーム関係処理

        /// <summary>
        /// テーブル下の、列を削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeColDelCol_Click(object sender, System.EventArgs e)
        {
            DialogResult res;
            string oNode;
            // The table name comes from pLeafObj.Parent, while the column name is the selected
            // node's text.
            oNode = pLeafObj.Parent;
            res = MessageBox.Show("[" + oNode + "]の" + SelectedNode.Text + "を削除します", SYSNAME,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (res == DialogResult.OK)
            {
                // StopWindow is turned off again before the error check, so returning early on an
                // error does not leave it on.
                StopWindow(true);
                ExecuteSQL(pDyn, "ALTER TABLE " + oNode + " DROP (" + SelectedNode.Text + ")");
                StopWindow(false);
                if (ExeSqlErr(pDyn))
                {
                    return;
                }
                // The tree is refreshed only after the ALTER succeeds.
                UpdateLeaf(false);
                stsInfo.Text = "完了しました";
            }
        }

        /// <summary>
        /// テーブル下の、列編集
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeColEditCol_Click(object sender, System.EventArgs e)
        {
            // The original node is kept so that it can be restored at the end, because the next
            // step may move SelectedNode to its parent.
            System.Windows.Forms.TreeNode oldNode = SelectedNode;
            // If the selected node's image index is 8, the method works from that node's parent
            // instead.
            if (SelectedNode.SelectedImageIndex == 8)
            {
                SelectedNode = SelectedNode.Parent;
            }
            // Only the first space-separated token of the parent's text is the table name; the
            // rest is extra display text. For example, "EMP xyz" gives "EMP".
            string sParent = SelectedNode.Parent.Text;
            string sSQL;
            string sType, sData;
            string sColName, sTable;
            string oWidth, sDefault;
            string[] ArrData;
            string[] ArrOption;
            bool bNotNull;

            // テーブル名と列名を取得
            sTable = sParent.Split(' ')[0];
            sColName = SelectedNode.Text;
            // The column definition text is read from the first child node, or from the second
            // child when the first child's image index is 16.
            if (SelectedNode.Nodes[0].SelectedImageIndex == 16)
            {
                sData = SelectedNode.Nodes[1].Text;
            }
            else
            {
                sData = SelectedNode.Nodes[0].Text;
            }

            // データ型、定義、デフォルト値、NOT NULL制約取得
            if (sData == "...")
            {
                // A child text of "..." means the definition is not shown in the tree, so it is
                // read from USER_TAB_COLUMNS using bound table and column names. For NUMBER the
                // width is "precision,scale", so precision 10 and scale 2 give "10,2". Types
                // containing CHAR use DATA_LENGTH, and any other type gets no width.
                pBind.AddStrBind("vTABLE", 0, sTable);
                pBind.AddStrBind("vCOLUMN", 0, sColName);
                sSQL = "SELECT DATA_TYPE, DATA_LENGTH, DATA_PRECISION, DATA_SCALE,"
                            + " DATA_DEFAULT, NULLABLE FROM USER_TAB_COLUMNS WHERE "
                            + "TABLE_NAME = :vTABLE AND COLUMN_NAME = :vCOLUMN";
                pDyn.CreateDynaset(sSQL, pBind);
                sType = pDyn.GetString(0);
                if (sType == "NUMBER")
                {
                    oWidth = pDyn.GetString(2) + "," + pDyn.GetString(3);
                }
                else if (sType.IndexOf("CHAR") >= 0)
                {
                    oWidth = pDyn.GetString(1);
                }
                else
                {
                    oWidth = "";
                }

                sDefault = pDyn.GetString(4).Trim(); // null時は最後のスペースがある？
                // A NULLABLE value of "N" marks a NOT NULL column.
                bNotNull = pDyn.GetString(5) == "N";
                // The two binds are removed so they do not carry over into later statements that
                // share pBind.
                pBind.ClearBind();
            }
            else
            {
                // This branch parses text such as "NUMBER(10,2) DEFAULT 0 NOT NULL". Splitting the
                // first token on the parentheses gives "NUMBER", "10,2" and "", so three parts
                // mean a width is present. "DATE" gives one part and no width.
                ArrData = sData.Split(' ');
                sType = ArrData[0];
                ArrOption = sType.Split('(', ')');
                sType = ArrOption[0];
                if (ArrOption.Length == 3)
                {
                    oWidth = ArrOption[1];
                }
                else
                {
                    oWidth = "";
                }
                // The text counts as NOT NULL when the phrase appears anywhere after its first
                // character.
                bNotNull = sData.IndexOf("NOT NULL") > 0;
                // A default is read only when the second token is DEFAULT. Splitting on "DEFAULT "
                // and "NOT NULL" and dropping empty pieces turns "NUMBER(5) DEFAULT 0 NOT NULL"
                // into "NUMBER(5) " and "0 ", so the trimmed default is "0".
                if (ArrData.Length > 2 && ArrData[1] == "DEFAULT")
                {
                    ArrOption = sData.Split(new string[] { "DEFAULT ", "NOT NULL" }, StringSplitOptions.RemoveEmptyEntries);
                    sDefault = ArrOption[1].Trim();
                }
                else
                {
                    sDefault = "";
                }
            }
            // 編集画面に値を受け渡し、編集後戻り値を返す。空は空文字で返す。
            frmColInfo frmCol = new frmColInfo(sColName, sType, oWidth, sDefault, bNotNull);
            // 一つのフォーム(frmName)で複数のテーブルを扱うため、同じフォームでテーブルを
            // 区別できるように、タイトルバーにテーブル名を表示するようにしている
            frmCol.Text = "テーブル[" + sTable + "]";
            // The dialog returns its edited values through sType, sWidth, sDefault, bNotNull and
            // chkMakeDDL.
            frmCol.ShowDialog();
            if (frmCol.DialogResult == DialogResult.OK)
            {
                // The type, width and default become one clause. For example, NUMBER, width "10,2"
                // and default "0" give "NUMBER (10,2) DEFAULT 0".
                sType = frmCol.sType + 
                    (frmCol.sWidth == "" ? "" : " (" + frmCol.sWidth + ")") +
                    (frmCol.sDefault == "" ? "" : " DEFAULT " + frmCol.sDefault);
                // Removing NOT NULL adds NULL to MODIFY. Adding it also goes into MODIFY. When
                // nothing changes, MODIFY leaves nullability alone.
                if (bNotNull && frmCol.bNotNull == false)
                {
                    sType += " NULL";
                }
                else if (bNotNull == false && frmCol.bNotNull == true)
                {
                    sType += " NOT NULL";
                }
                // With table EMP and column SAL, this gives e.g. "ALTER TABLE EMP MODIFY (SAL
                // NUMBER (10,2) DEFAULT 0 NOT NULL)".
                sSQL = "ALTER TABLE " + sTable + " MODIFY (" + sColName + " " + sType + ")";
                // When the dialog's DDL box is checked, the statement is placed in a new text box
                // and is not run.
                if (frmCol.chkMakeDDL.Checked == true)
                {
                    CreateNewTextBox("ColumnEdit");
                    txtSQL.Text = sSQL;
                }
                else
                {
                    ExecuteSQL(pDyn, sSQL);
                    // An error here does not end the method. It only switches tabInform to its
                    // second tab when the status text starts with the "エラー詳細は" prefix, and the
                    // refresh and completion message follow in either case.
                    if (ExeSqlErr(pDyn) && stsInfo.Text.StartsWith("エラー詳細は"))
                    {
                        tabInform.SelectedIndex = 1;
                    }
                    UpdateLeaf(false);
                    stsInfo.Text = "完了しました";
                }
            }
            frmCol.Dispose();
            // The node that was selected when the handler started is made current again.
            SelectedNode = oldNode;
        }

        /// <summary>
        /// テーブル下の、列追加/再コンパイル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeTblColAdd_Click(object sender, System.EventArgs e)
        {
            string sddl;
            string oNode = SelectedNode.Text;
            // The object name is the first token of the node text; the rest of the text is table
            // information added for display.
            string sNode = oNode.Split(' ')[0]; // テーブル情報表示分削る
            string sDat;
            frmColInfo frmCol;

            // The same handler serves the recompile item, picked when the sender's string form is
            // "再コンパイル".
            if (sender.ToString() == "再コンパイル")
            {
                // Nodes at level 3 are compiled as synonyms, as public ones when the grandparent's
                // image is noTreeImgSynoPub. At other levels, the parent's image decides between a
                // materialized view and a view.
                if (SelectedNode.Level == 3)
                {
                    if (SelectedNode.Parent.Parent.SelectedImageIndex == noTreeImgSynoPub)
                    {
                        ExecuteSQL(pDyn, "ALTER PUBLIC SYNONYM " + sNode + " COMPILE");
                    }
                    else
                    {
                        ExecuteSQL(pDyn, "ALTER SYNONYM " + sNode + " COMPILE");
                    }
                }
                else if (SelectedNode.Parent.SelectedImageIndex == noTreeImgMateViewTop)
                {
                    ExecuteSQL(pDyn, "ALTER MATERIALIZED VIEW " + sNode + " COMPILE");
                }
                else
                {
                    ExecuteSQL(pDyn, "ALTER VIEW " + sNode + " COMPILE");
                }
                if (ExeSqlErr(pDyn))
                {
                    return;
                }
                UpdateLeaf(false);
                stsInfo.Text = "完了しました";
                return;
            }

            // 新規カラム追加
            frmCol = new frmColInfo("", "", "", "", false);
            // A new column starts with an empty dialog, with the table name shown in the title
            // bar.
            frmCol.Text = "テーブル[" + sNode + "]";
            // The loop shows the same dialog again after an ADD that fails. Any other outcome
            // reaches the break and leaves the loop.
            do
            {
                frmCol.ShowDialog();
                if (frmCol.DialogResult == DialogResult.OK)
                {
                    // NOT NULL is added directly because a new column has no earlier nullability
                    // to compare with. For example, VARCHAR2, "20" and "'X'" give "VARCHAR2 (20)
                    // DEFAULT 'X' NOT NULL".
                    sDat = frmCol.sType + 
                        (frmCol.sWidth == "" ? "" : " (" + frmCol.sWidth + ")") +
                        (frmCol.sDefault == "" ? "" : " DEFAULT " + frmCol.sDefault) +
                        (frmCol.bNotNull ? " NOT NULL" : "");
                    // For example, "ALTER TABLE EMP ADD (NOTE VARCHAR2 (20))".
                    sddl = "ALTER TABLE " + sNode + " ADD (" + frmCol.sColName + " " + sDat + ")";
                    if (frmCol.chkMakeDDL.Checked == true)
                    {
                        CreateNewTextBox("ColumnAdd");
                        txtSQL.Text = sddl;
                    }
                    else
                    {
                        ExecuteSQL(pDyn, sddl);
                        if (ExeSqlErr(pDyn))
                        {
                            // continue goes to the while (true) check, so the dialog opens again.
                            continue;
                        }
                        UpdateLeaf(true);
                        stsInfo.Text = "完了しました";
                    }
                }
                break;
            } while (true);
            frmCol.Dispose();
        }

        /// <summary>
        /// 各文変更（RENAME）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeTblChgName_Click(object sender, EventArgs e)
        {
            string oNode = pLeafObj.Name;
            string txt;
            frmGetData frm;
            DialogResult res;
            txt = "";
            // ObjTop values 0, 2, 3, 5 and 6 pick the LeafNMDTABALE, LeafNMVIEW, LeafNMMTVIEW,
            // LeafNMSEQUENCE or synonym label. Any other value leaves txt empty, so the title is
            // only the suffix.
            switch (pLeafObj.ObjTop)
            {
                case 0:
                    txt = LeafNMDTABALE;
                    break;
                case 2:
                    txt = LeafNMVIEW;
                    break;
                case 3:
                    txt = LeafNMMTVIEW;
                    break;
                case 5:
                    txt = LeafNMSEQUENCE;
                    break;
                case 6:
                    txt = "シノニム";
                    break;
            }
            // The dialog gets a prompt and the current name as its starting value; the new name is
            // read back from sRes.
            frm = new frmGetData(oNode + "を変更します", oNode);
            frm.Text = txt + "名称変更";
            frm.ShowDialog();
            res = frm.DialogResult;
            if (res == DialogResult.OK)
            {
                // For example, "RENAME EMP TO EMP2".
                ExecuteSQL(pDyn, "RENAME " + oNode + " TO " + frm.sRes);
                if (ExeSqlErr(pDyn))
                {
                    return;
                }
                UpdateLeaf(false);
                stsInfo.Text = "完了しました";
            }
            frm.Dispose();
        }

        /// <summary>
        /// TRUNCATE/DELETE/DROP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeTblDel_Click(object sender, EventArgs e)
        {
            // The sender's string form is the action word. For TRUNCATE and DROP it is also used
            // as the statement keyword further down.
            string sType = sender.ToString();
            DialogResult res = DialogResult.Cancel;
            string sNode = pLeafObj.Name;
            // The type word appears both in the confirmation text and in the DROP or TRUNCATE
            // statement.
            string sRes = pLeafObj.TypeName;
            int irowcnt = 0;
            bool bNonWhere;
            string sWhere, sSQL;

            // For ObjTop 6, TRUNCATE targets Owner + "." + Parent instead of Name. DROP switches
            // the type word to WDPUBSYNONYM or WDSYNONYM depending on TypeNo; other TypeNo values
            // keep TypeName.
            if (pLeafObj.ObjTop == 6)
            {
                switch (sType)
                {
                    case "TRUNCATE":
                        // データとDDL作成をマージするため
                        sNode = pLeafObj.Owner + "." + pLeafObj.Parent;
                        break;
                    case "DROP":
                        switch (pLeafObj.TypeNo)
                        {
                            case OBJNO.MYPUBSYNONYM:
                                sRes = WDPUBSYNONYM;
                                break;
                            case OBJNO.MYPRISYNONYM:
                                sRes = WDSYNONYM;
                                break;
                        }
                        break;
                }
            }

            if (sType == "DELETE")
            {
                // In delete mode MakeConditions returns the WHERE clause and leaves its binds in
                // pBind for the DELETE below. bNonWhere is set when the dialog was cancelled.
                MakeConditions(true, out sWhere, out bNonWhere);
                if (bNonWhere)
                {
                    stsInfo.Text = "";
                    return;
                }
                // An empty WHERE would remove every row, so an extra confirmation is asked first.
                if (sWhere == "")
                {
                    if (MessageBox.Show("全てのデータを削除します\r\n宜しいですか", SYSNAME
                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                        == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                sSQL = "DELETE FROM " + sNode + sWhere;
                // ExecuteSQL's return value is shown as the number of deleted rows, e.g.
                // "3件のデータを削除しました".
                irowcnt = ExecuteSQL(pDyn, sSQL, pBind);
                if (!ExeSqlErr(pDyn))
                {
                    stsInfo.Text = string.Format("{0}件のデータを削除しました", irowcnt);
                }
                return;
            }
            // The confirmation text depends on the action. TRUNCATE also warns that it cannot be
            // rolled back.
            if (sType == "DROP")
            {
                res = MessageBox.Show(sRes + " [ " + pLeafObj.Name + " ]を削除します", SYSNAME
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            else if (sType == "TRUNCATE")
            {
                res = MessageBox.Show(sRes + " [ " + pLeafObj.Name + " ]のデータを削除します\r\nロールバックは出来ません", SYSNAME
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            else if (sType == "DELETE")
            {
                res = MessageBox.Show(sRes + " [ " + pLeafObj.Name + " ]のデータを削除します", SYSNAME
                            , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            }
            
            if (res == DialogResult.OK)
            {
                if (sType != "DELETE")
                {
                    // The statement is the action word, the type word and the name. For example, a
                    // TypeName of TABLE and a name of EMP give "DROP TABLE EMP".
                    ExecuteSQL(pDyn, sType + " " + sRes + " " + sNode);
                }
                else
                { // DELETEの場合は上で条件検索済みなのでこっちに来たらデータ全削除
                    ExecuteSQL(pDyn, "DELETE FROM " + sNode);
                }
                if (!ExeSqlErr(pDyn))
                {
                    if (sType == "DROP")
                    { // データ全削除(TRUNCATE,DELETE)は構造変更が無いので更新しない
                        UpdateLeaf(false);
                    }
                    stsInfo.Text = "完了しました";
                }
            }
        }

        /// <summary>
        /// テーブル下の、全表示/条件検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeTblCondData_Click(object sender, EventArgs e)
        {
            string sWhere;
            bool blCancel;
            // The outputs are not used, because in display mode MakeConditions runs the query and
            // fills the grid itself.
            MakeConditions(false, out sWhere, out blCancel);
        }

        /// <summary>
        /// 検索条件画面作る
        /// </summary>
        /// <param name="blOnlyWhere"></param>
        /// <param name="sWhere"></param>
        /// <param name="blCancel"></param>
        private void MakeConditions(bool blOnlyWhere, out string sWhere, out bool blCancel)
        {
            int idx = 0;
            int iNo, icnt, j, i;
            int iDa;
            string sSQL, oNo;
            string oPre, oSca;
            string oVal, oFrom, oTo;
            string oOrder, oDel;
            string oColNm;
            string oOwner;
            string oTableName;
            // A one-character string of char code 1 marks columns left out of the SELECT in
            // sDefList, so that GrdSetDef can skip them. GrdSetDef builds the same marker.
            string sDel = new string((char)1, 1);
            string[] aryWheres;
            bool bNoAlldata = false;
            string oBakSQL = "";
            bool EditableData, IsView;
            string oViewTyp, MyParent;
            BindCtrl oBind;
            Cursor oldCursor;
            DataGridView grid;
            frmCondition frm;

            // Both outputs start empty and not cancelled.
            sWhere = oBakSQL;
            sSQL = oBakSQL;
            blCancel = false;

            oldCursor = Cursor.Current;

            // Lastnodeはここでは隠匿なので色々と使用
            oViewTyp = pLeafObj.TypeName;
            // For ObjTop 6, 9 and 11, the column metadata is looked up under pLeafObj.Parent,
            // while the FROM clause still uses pLeafObj.Name.
            switch (pLeafObj.ObjTop)
            {
                case 6:
                case 9:
                case 11:
                    MyParent = pLeafObj.Parent;
                    break;
                default:
                    MyParent = pLeafObj.Name;
                    break;
            }

            oTableName = pLeafObj.Name;
            oOwner = pLeafObj.Owner;
            pBind.AddStrBind("vTABLE", 0, MyParent);
            pBind.AddStrBind("vOWNER", 0, oOwner);
            // A view is editable when ALL_VIEWS.READ_ONLY is "N". Materialized views and
            // DICTIONARY objects are read-only, and every other type is editable. Only the two
            // view types set IsView.
            switch (oViewTyp)
            {
                case WDVIEW:
                    IsView = true;
                    pDyn.CreateDynaset("SELECT READ_ONLY FROM ALL_VIEWS WHERE VIEW_NAME = :vTABLE AND OWNER = :vOWNER", pBind);
                    EditableData = pDyn.GetString(0) == "N";
                    break;
                case WDMATEVIEW:
                    IsView = true;
                    EditableData = false;
                    break;
                case "DICTIONARY":
                    EditableData = IsView = false;
                    break;
                default:
                    EditableData = true;
                    IsView = false;
                    break;
            }
            frm = new frmCondition();
            // Columns are read in COLUMN_ID order, and the condition grid gets one row per column.
            pDyn.CreateArrayset("SELECT COLUMN_NAME,DATA_TYPE,DATA_LENGTH"
                              + ",DATA_PRECISION,DATA_SCALE,NULLABLE"
                              + ",DATA_DEFAULT FROM ALL_TAB_COLUMNS WHERE "
                              + "TABLE_NAME = :vTABLE AND OWNER = :vOWNER ORDER BY COLUMN_ID"
                              , pBind);
            // Grid columns by use: 0 name, 1 include in SELECT, 2 type text, 3 wrap in TO_CHAR, 4
            // IS NULL, 5 equal-or-LIKE value, 6 and 7 lower and upper bounds, 8 ORDER BY position,
            // 9 DESC, 10 column count.
            grid = frm.grdCondition;
            grid.RowCount = pDyn.RecordCount;

            icnt = grid.RowCount;
            iNo = 0;
            // pBind is cleared once the metadata query has run, and useBind is emptied before any
            // new conditions are bound.
            pBind.ClearBind();
            useBind.ClearBind();

            // When no columns were found, the grid target names are cleared and the call counts as
            // cancelled.
            if (pDyn.EOF != 0)
            {
                stsInfo.Text = "カラム情報が取得出来ませんでした";
                GridTblName = GridTblOwn = GridEditTable = "";
                blCancel = true;
                pBind.ClearBind();
                return;
            }
            // Each row starts selected, without TO_CHAR (locked), without IS NULL and ascending.
            while (pDyn.EOF == 0)
            {
                grid[0, iNo].Value = pDyn.GetString(0);
                grid[1, iNo].Value = true;
                grid[3, iNo].Value = false;
                grid[3, iNo].ReadOnly = true; // 数字以外よけるため
                grid[4, iNo].Value = false;
                grid[9, iNo].Value = false;
                grid[10, iNo].Value = icnt.ToString();
                oNo = pDyn.GetString(1);
                // Text from "(" onward is dropped, so a type such as TIMESTAMP(6) becomes
                // TIMESTAMP.
                idx = oNo.IndexOf('(');
                if (idx > 0)
                {
                    oNo = oNo.Substring(0, idx);
                }
                // NUMBER with no precision is shown as (38,0) and has TO_CHAR preset. Precision
                // above 9 or a non-zero scale also presets it, so NUMBER(10,0) and NUMBER(5,2) get
                // it but NUMBER(9,0) does not. The TO_CHAR cell is unlocked only on NUMBER rows.
                if (oNo == "NUMBER")
                {
                    bNoAlldata = true;
                    oPre = pDyn.GetString(3);
                    oSca = pDyn.GetString(4);
                    if (oPre == "")
                    {
                        oNo += "(38,0)";
                        grid[3, iNo].Value = true;
                    }
                    else
                    {
                        oNo += "(" + oPre + "," + oSca + ")";
                        if (int.Parse(oPre) > 9 || oSca != "0" && oSca != "")
                        {
                            grid[3, iNo].Value = true;
                        }
                    }
                    grid[3, iNo].ReadOnly = false;
                }
                else if (oNo.IndexOf("CHAR") >= 0)
                {
                    // CHAR types show their length, e.g. VARCHAR2(20).
                    oNo += "(" + pDyn.GetString(2) + ")";
                }
                grid[2, iNo].Value = oNo;
                iNo += 1;
                pDyn.MoveNext();
            }
            // The TO_CHAR column is hidden when no column is NUMBER.
            if (!bNoAlldata)
            {
                grid.Columns[3].Visible = false; // NUMBERでないフィールドの場合指数表示フィールドはうっとうしいので隠す
            }
            // The first row gets ORDER BY position 1 by default. Positions must be below the row
            // count, so with a single column this value is ignored.
            grid[8, 0].Value = 1;
            if (blOnlyWhere)
            { // データ操作用
                // Delete mode hides the columns for selection, TO_CHAR, ordering, DESC and count,
                // and the DDL box is also hidden.
                grid.Columns[1].Visible = grid.Columns[3].Visible = grid.Columns[8].Visible = false;
                grid.Columns[9].Visible = grid.Columns[10].Visible = false;
                frm.Text = "[" + oTableName + "] データ削除条件設定";
                frm.lblTitle.Text = "データ削除条件";
            }
            else
            {
                frm.Text = "[" + oTableName + "] データ表示条件設定";
            }
            frm.chkMakeDDL.Visible = !blOnlyWhere;
            if (blOnlyWhere)
            { // 別々にしないと、データ操作用控え横で同じデータを使って影響を及ぼすため
                pBind.ClearBind();      // ちょっと無駄がありそう
                // In delete mode the conditions are bound into pBind, which the caller's DELETE
                // uses, so pBind is not cleared at the end in that mode. Display mode binds into
                // useBind, which is passed to ppShowData.
                oBind = pBind;
            }
            else
            {
                oBind = useBind;
            }

            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                oFrom = "";
                oTo = "";
                oColNm = "";
                // pDyn is rewound and walked along with the grid rows, which works because both
                // are in COLUMN_ID order. Checked non-nullable columns store DATA_DEFAULT, and
                // unchecked ones get the marker.
                if (!blOnlyWhere)
                {
                    iDa = 0;
                    icnt = grid.RowCount;
                    sDefList = new string[icnt];
                    pDyn.MoveFirst();
                    for (i = 0; i < icnt; i = i + 1)
                    {
                        if (grid[1, i].Value.ToString() == "True")
                        {
                            oColNm = grid[0, i].Value.ToString();
                            if (grid[3, i].Value.ToString() == "True")
                            { // 指数表示は問答無用でTO_CHAR
                                // The column name is kept as the alias, e.g. "TO_CHAR(SAL) SAL".
                                oColNm = "TO_CHAR(" + oColNm + ") " + oColNm;
                            }
                            oFrom += oColNm + ",";
                            if (pDyn.GetString(5) == "N")
                            {
                                sDefList[i] = pDyn.GetString(6);
                            }
                        }
                        else
                        {
                            sDefList[i] = sDel; // データ取得を抑止
                        }
                        pDyn.MoveNext();
                    }
                }
                // In display mode nothing is queried when no column is checked.
                if (oFrom != "" || blOnlyWhere)
                {
                    if (!blOnlyWhere)
                    {
                        // The trailing comma is removed: "A,B," becomes "A,B", then "A,B FROM
                        // EMP". SELECT is added further down.
                        oFrom = oFrom.Substring(0, oFrom.Length - 1);
                        sSQL = oFrom + " FROM " + oTableName;
                    }

                    aryWheres = new string[icnt];
                    iDa = 0;
                    // Per row, the first condition that applies is used: IS NULL, then a value
                    // (LIKE when it contains %, otherwise =), then BETWEEN when both bounds are
                    // given, then >= for the lower bound alone, then <= for the upper bound alone.
                    // Binds are named "v" plus the column name, and the upper bound adds "TO". For
                    // example, SAL from 100 to 200 gives "(SAL BETWEEN :vSAL AND :vSALTO)".
                    for (i = 0; i < icnt; i = i + 1)
                    {
                        oVal = grid[0, i].Value.ToString();
                        if (grid[4, i].Value.ToString() == "True")
                        {
                            aryWheres[iDa++] = oVal + " IS NULL ";
                            continue;
                        }
                        if (grid[5, i].Value == null)
                        {
                            oFrom = "";
                        }
                        else
                        {
                            oFrom = grid[5, i].Value.ToString();
                        }
                        if (oFrom != "")
                        {
                            oBind.AddStrBind("v" + oVal, 0, oFrom);
                            if (oFrom.IndexOf('%') >= 0)
                            {
                                aryWheres[iDa++] = oVal + " LIKE :v" + oVal;
                            }
                            else
                            {
                                aryWheres[iDa++] = oVal + " = :v" + oVal;
                            }
                            continue;
                        }
                        if (grid[6, i].Value == null)
                        {
                            oFrom = "";
                        }
                        else
                        {
                            oFrom = grid[6, i].Value.ToString();
                        }
                        if (grid[7, i].Value == null)
                        {
                            oTo = "";
                        }
                        else
                        {
                            oTo = grid[7, i].Value.ToString();
                        }
                        if (oFrom != "" && oTo != "")
                        {
                            oBind.AddStrBind("v" + oVal, 0, oFrom);
                            oBind.AddStrBind("v" + oVal + "TO", 0, oTo);
                            aryWheres[iDa++] = "(" + oVal + " BETWEEN :v" + oVal + " AND :v" + oVal + "TO)";
                            continue;
                        }
                        if (oFrom != "")
                        {
                            oBind.AddStrBind("v" + oVal, 0, oFrom);
                            aryWheres[iDa++] = oVal + " >= :v" + oVal;
                            continue;
                        }
                        if (oTo != "")
                        {
                            // An upper bound given on its own is bound under the plain "v" name,
                            // not the "TO" one.
                            oBind.AddStrBind("v" + oVal, 0, oTo);
                            aryWheres[iDa++] = oVal + " <= :v" + oVal;
                        }
                    }
                    if (iDa > 0)
                    {
                        // The conditions are joined with AND, e.g. " WHERE DEPTNO = :vDEPTNO AND
                        // NAME LIKE :vNAME".
                        sWhere = " WHERE " + string.Join(" AND ", aryWheres, 0, iDa);
                        sSQL += sWhere;
                    }
                    // The array is reused as ORDER BY slots indexed by the entered position.
                    // Non-numeric or out-of-range positions are skipped, and a later row with the
                    // same position overwrites an earlier one. For example, A at 2 and B at 1 with
                    // DESC give "ORDER BY B DESC,A".
                    aryWheres = new string[icnt];
                    iDa = 0;
                    // 項目順で格納
                    for (i = 0; i < icnt; i = i + 1)
                    {
                        oVal = grid[0, i].Value.ToString();
                        if (grid[8, i].Value == null)
                        {
                            oOrder = "";
                        }
                        else
                        {
                            oOrder = grid[8, i].Value.ToString();
                        }
                        if (oOrder != "" && int.TryParse(oOrder, out j) && j >= 0 && j < icnt)
                        {
                            aryWheres[j] = oVal + (grid[9, i].Value.ToString() == "True"? " DESC":"");
                        }
                    }
                    oDel = "";
                    for (i = 0; i < icnt; i = i + 1)
                    {
                        if (aryWheres[i] != null)
                        {
                            oDel = oDel + aryWheres[i] + ",";
                        }
                    }
                    if (oDel != "")
                    {
                        oDel = oDel.Substring(0, oDel.Length - 1);
                        sSQL = sSQL + " ORDER BY " + oDel;
                    }
                    // Editable data also selects ROWID. oBakSQL keeps the form without ROWID,
                    // which ppShowData can run instead.
                    if (EditableData)
                    {
                        oBakSQL = "SELECT " + sSQL;
                        sSQL = "SELECT ROWID, " + sSQL;
                    }
                    else
                    {
                        oBakSQL = sSQL = "SELECT " + sSQL;
                    }
                    // The SQL text is shown in a new text box only in display mode.
                    if (frm.chkMakeDDL.Checked == true && !blOnlyWhere)
                    {
                        CreateNewTextBox("ConditionGet");
                        txtSQL.Text = sSQL;
                    }
                    if (!blOnlyWhere)
                    {
                        // The target names are recorded for grid editing. GrdSetDef runs only when
                        // useSQL is not empty, meaning ppShowData did not hit an error.
                        GridEditTable = oTableName;
                        GridTblOwn = oOwner;
                        GridTblName = MyParent;
                        ppShowData(sSQL, useBind, oBakSQL, EditableData, IsView, MyParent);
                        if (useSQL != "")
                        {
                            GrdSetDef();
                        }
                    }
                }
            }
            else
            {
                blCancel = true;
            }
            // When the DDL box is checked, or in delete mode, the binds used are shown in the bind
            // grid.
            if (blCancel == false && (frm.chkMakeDDL.Checked == true || blOnlyWhere))
            {
                cboBind.SelectedIndex = -1;
                myBind = oBind;
                MakeBindGrid();
            }

            frm.Dispose();
            // Display mode clears pBind here; delete mode keeps it for the caller's DELETE.
            if (!blOnlyWhere)
            { // データ操作用は親で使われる可能性アリ
                pBind.ClearBind();
            }
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// DEFAULT値のデータをツールチップで表示するためのもの(WindowsMain)
        /// </summary>
        private void GrdSetDef()
        {
            // Maps sDefList entries onto grdRecord columns from index 0. Marked entries are
            // skipped and use up no grid column; every other entry moves to the next column and
            // sets a tooltip when it is not empty. For example, ["0", marker, "", "'A'"] puts "0"
            // on column 0, nothing on column 1 and "'A'" on column 2.
            int iCnt, i, MaxCol;
            string sDel = new string((char)1, 1);

            MaxCol = 0;
            iCnt = sDefList.Length;
            for (i = 0; i < iCnt; i++)
            {
                if (sDefList[i] != sDel)
                {
                    if (sDefList[i] != "")
                    {
                        grdRecord.Columns[MaxCol++].HeaderCell.ToolTipText = sDefList[i];
                    }
                    else
                    {
                        MaxCol++;
                    }
                }
            }
        }

        /// <summary>
        /// mydynにdataを読み込んでグリッドに表示します(WindowsMain)
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="uBind"></param>
        /// <param name="strBakSQL"></param>
        /// <param name="bEditable"></param>
        /// <param name="bIsView"></param>
        /// <param name="TableName"></param>
        private void ppShowData(string strSQL, BindCtrl uBind, string strBakSQL, bool bEditable, bool bIsView, string TableName)
        {
            int iCnt;

            GridIsView = bIsView;
            StopWindow(true);
            // When the count is negative and BreakSQL returns false, the backup SQL without ROWID
            // is tried.
            iCnt = myDyn.CreateArrayset(strSQL, uBind);
            useSQL = strSQL;
            if (iCnt < 0 && !BreakSQL())
            {
                iCnt = myDyn.CreateArrayset(strBakSQL, uBind);
                useSQL = strSQL;
            }
            StopWindow(false);
            // useSQL is cleared on an error, so callers skip GrdSetDef.
            if (ExeSqlErr(myDyn))
            {
                useSQL = "";
                return;
            }
            // GridEditable takes bEditable inside the condition. Editable grids get reddish grid
            // lines; others use ControlDark.
            if(GridEditable = bEditable)
            {
                grdRecord.GridColor = Color.FromArgb(255, 128, 128); 
            }
            else
            {
                grdRecord.GridColor = SystemColors.ControlDark;
            }

            MakeDBGrid(myDyn.RecordCount, false);
        }

        /// <summary>
        /// テーブル下の、全表示 全行表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuTreeTblAllData_Click(object sender, EventArgs e)
        {
            // DoEvents lets the "実行中" status text paint before the queries start.
            stsInfo.Text = "実行中";
            Application.DoEvents();
            pDelimMode = cboDelim.SelectedIndex;
            this.Cursor = Cursors.WaitCursor;
            StopFinding = false;

            string strSQL, sBakSQL;
            string oPre, oSca;
            int intRes, intCnt;
            bool bEditable, IsElseNumeric, IsView;
            string strEditable, strTableName;

            string TableOwner;
            string MyParent;
            string oViewTyp;

            // Parentはここでは隠匿なので色々と使用
            switch (pLeafObj.ObjTop)
            {
                case 6:
                case 9:
                case 11:
                    MyParent = pLeafObj.Parent;
                    break;
                default:
                    MyParent = pLeafObj.Name;
                    break;
            }

            strTableName = pLeafObj.Name;
            TableOwner = pLeafObj.Owner;

            // 参照・編集可能テーブル取得
            pBind.AddStrBind("vTABLE", 0, MyParent);
            pBind.AddStrBind("vOWNER", 0, TableOwner);
            oViewTyp = pLeafObj.TypeName;
            // Editability follows the same rules as in MakeConditions.
            switch (oViewTyp)
            {
                case WDVIEW:
                    IsView = true;
                    pDyn.CreateDynaset("SELECT READ_ONLY FROM ALL_VIEWS WHERE VIEW_NAME = :vTABLE AND OWNER = :vOWNER", pBind);
                    bEditable = pDyn.GetString(0) == "N";
                    break;
                case WDMATEVIEW:
                    IsView = true;
                    bEditable = false;
                    break;
                case "DICTIONARY":
                    bEditable = IsView = false;
                    break;
                default:
                    bEditable = true;
                    IsView = false;
                    break;
            }
            pDyn.CreateArrayset("SELECT COLUMN_NAME,DATA_TYPE,DATA_LENGTH"
                              + ", DATA_PRECISION,DATA_SCALE,NULLABLE"
                              + ",DATA_DEFAULT FROM ALL_TAB_COLUMNS WHERE "
                              + "TABLE_NAME = :vTABLE AND OWNER = :vOWNER ORDER BY COLUMN_ID"
                              , pBind);

            // The arrays are sized from the record count. sDefList keeps DATA_DEFAULT only for
            // non-nullable columns and leaves the other entries null.
            intCnt = pDyn.RecordCount;
            string[] Columns = new string[intCnt];
            sDefList = new string[intCnt];

            if (pDyn.EOF != 0)
            {
                stsInfo.Text = "カラム情報が取得出来ませんでした";
                GridEditTable = GridTblOwn = GridTblName = "";
                pBind.ClearBind();
                return;
            }
            for (intRes = 0; intRes < intCnt; intRes++)
            {
                IsElseNumeric = false;
                if (pDyn.GetString(5) == "N")
                {
                    sDefList[intRes] = pDyn.GetString(6);
                }
                Columns[intRes] = pDyn.GetString(0);
                // DATA_TYPE is compared whole here. Empty precision, precision above 9 or a
                // non-zero scale wraps the column in TO_CHAR, as MakeConditions presets.
                if (pDyn.GetString(1) == "NUMBER")
                {
                    oPre = pDyn.GetString(3);
                    oSca = pDyn.GetString(4);
                    if (oPre == "")
                    {
                        IsElseNumeric = true;
                    }
                    else if (int.Parse(oPre) > 9 || oSca != "0" && oSca != "")
                    {
                        IsElseNumeric = true;
                    }
                }
                if (IsElseNumeric)
                {
                    Columns[intRes] = 
                        "TO_CHAR(" + Columns[intRes] + ") " + Columns[intRes];
                }
                pDyn.MoveNext();
            }
            if (bEditable)
            {
                // For example, "SELECT ROWID,EMPNO,TO_CHAR(SAL) SAL FROM EMP", with a backup form
                // that has no ROWID.
                strSQL = "SELECT ROWID," + string.Join(",", Columns) + " FROM " + strTableName;
                sBakSQL = "SELECT " + string.Join(",", Columns) + " FROM " + strTableName;
            }
            else
            {
                sBakSQL = strSQL = "SELECT " + string.Join(",", Columns) + " FROM " + strTableName;
            }
            pBind.ClearBind();
            strEditable = bEditable.ToString();
            GridEditable = bool.Parse(strEditable);
            // The all-rows query has no conditions, so useBind is emptied before being passed on.
            useBind.ClearBind();     // ちょっこし無駄っぽい

            GridEditTable = strTableName;
            GridTblOwn = TableOwner;
            GridTblName = MyParent;

            ppShowData(strSQL, useBind, sBakSQL, bEditable, IsView, strTableName);
            if (useSQL != "")
            {
                GrdSetDef();
            }
            this.Cursor = Cursors.Default;
            // The wait cursor and the metadata binds are reset once the grid has been filled.
            pBind.ClearBind();
        }
        #endregion
    }
}

/*
 * Runs the context-menu actions of the object tree in an Oracle schema browser. These cover
 * materialized view logs and refreshes, bulk and single recompiles, new or existing PL/SQL source
 * in an editor tab, calls to procedures and functions, drops of objects and synonyms, role grants,
 * index and constraint alters, and renames. Each handler reads the chosen leaf from pLeafObj and
 * SelectedNode, builds the SQL as text, runs it through ExecuteSQL and checks it with ExeSqlErr.
 * UpdateLeaf then re-expands the tree. Bind values collect in the shared pBind and are cleared
 * with ClearBind after the query that uses them.
 */
using System;
using Microsoft.Win32;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ConvoyLib;
using BinTA;

namespace OraCool
{
    public partial class frmDBCtrl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Branches on the text of the sender. Text ending in "作成" first shows frmMateLog and runs
        /// the SQL it returns. Text ending in "削除" drops the log. Text exactly equal to "リフレッシュ"
        /// refreshes the materialized view named in the node.
        /// </summary>
        private void mnuTreeTblMateLog_Click( object sender, EventArgs e )
        {
            string sData = SelectedNode.Text;
            frmMateLog FRM = null;
            string sRun;
            string sItem;
            bool blComp = false;
            Cursor currentCursor;

            // テーブル名を取得し、マテビューログを作成
            sItem = sData.Split(new char[] { ' ' })[0];
            if (sender.ToString().EndsWith("作成"))
            {
                FRM = new frmMateLog(pLeafObj.Name, pDyn);
                FRM.lblTable.Text = pLeafObj.Name;
                // A cancelled create dialog returns here, before the status text or the cursor
                // have been changed.
                if (FRM.ShowDialog() == DialogResult.Cancel) return;
                ExecuteSQL(pDyn, FRM.strRes);
            }
            stsInfo.Text = "処理中";
            // Pumps pending messages so the status text repaints before the blocking database
            // call.
            Application.DoEvents();
            currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (sender.ToString().EndsWith("削除"))
            {
                ExecuteSQL(pDyn, "DROP MATERIALIZED VIEW LOG ON " + sItem);
            }
            else if (sender.ToString() == "リフレッシュ")
            {
                StopWindow(true);
                // Single quotes are doubled because the name sits inside a PL/SQL string literal,
                // so O'X becomes 'O''X'.
                sRun = "BEGIN DBMS_MVIEW.REFRESH('" + sItem.Replace("'", "''") + "'); END;";
                pDyn.ExecuteSQL(sRun);
                txtConsole.Text = txtConsole.Text + sRun + "\r\n";
                // The assignment inside the condition stores whether the default refresh failed
                // (non-zero status). If it did, a second call passes 'c' to request a complete
                // refresh, and the stored flag later chooses the status message.
                if (blComp = pDyn.status != 0)
                {
                    sRun = "BEGIN DBMS_MVIEW.REFRESH('" + sItem.Replace("'", "''") + "','c'); END;";
                    pDyn.ExecuteSQL(sRun);
                }
                StopWindow(false);
            }

            // Runs only when ExeSqlErr reports no error. UpdateLeaf(false) re-toggles the parent
            // node so its list of children is rebuilt.
            if (!ExeSqlErr(pDyn))
            {
                if (blComp) stsInfo.Text = "完全リフレッシュを行いました";
                else stsInfo.Text = "完了しました";
                UpdateLeaf(false);
            }

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Collects every materialized view name in the user's schema and refreshes all of them in
        /// one DBMS_MVIEW.REFRESH call with a comma-separated list. Views A and B become
        /// REFRESH('A,B').
        /// </summary>
        private void mnuTreeMviewAllRef_Click( object sender, EventArgs e )
        {
            stsInfo.Text = "処理中";
            Application.DoEvents();

            string sRun, sWork;
            string[] aSeq;

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            int i, j;
            // CreateArrayset returns the row count, which sizes the array. The loop then walks the
            // rows with GetString(0) and MoveNext.
            j = pDyn.CreateArrayset("SELECT MVIEW_NAME FROM USER_MVIEWS");
            aSeq = new string[j];

            // With zero views no refresh is sent, and only the error check and status update run.
            if (j > 0)
            {
                for (i = 0; i < j; i++)
                {
                    aSeq[i] = pDyn.GetString(0);
                    pDyn.MoveNext();
                }
                sWork = string.Join(",", aSeq);
                sRun = "BEGIN DBMS_MVIEW.REFRESH('" + sWork.Replace("'", "''") + "'); END;";
                ExecuteSQL(pDyn, sRun);
                ExeSqlErr(pDyn);
            }
            if (!ExeSqlErr(pDyn)) stsInfo.Text = "完了しました";
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Recompiles a group of objects chosen by the selected leaf's kind. A query lists the
        /// names, sObjType holds the keyword used in ALTER, and one ALTER … COMPILE is run per
        /// name.
        /// </summary>
        private void mnuTreeMviewAllComp_Click( object sender, EventArgs e )
        {
            stsInfo.Text = "処理中";
            Application.DoEvents();

            // alter compile
            string sSQL, sRun;
            string sObjType;
            string[] aSeq;

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // vOBJ and vOWNER are bound first for the branches that use them. vOBJ is overwritten
            // by position at index 0 in the materialized view branch.
            pBind.AddStrBind( "vOBJ", 0, pLeafObj.TypeName );
            pBind.AddStrBind( "vOWNER", 0, pLeafObj.Owner );
            sObjType = pLeafObj.TypeName;
            switch ( pLeafObj.TypeNo ) {
            // Tables recompile their triggers in the leaf owner's schema, skipping triggers whose
            // table name matches a materialized view in the user's schema.
            case OBJNO.MYTABLE:
                // アクセス可能なテーブルのトリガ名を取得
                sSQL = "SELECT TRIGGER_NAME FROM ALL_TRIGGERS AT " +
                "WHERE BASE_OBJECT_TYPE = :vOBJ AND AT.OWNER = :vOWNER " +
                "AND NOT EXISTS ( SELECT 1 FROM USER_OBJECTS UO2 WHERE OBJECT_TYPE = 'MATERIALIZED VIEW' " +
                "AND AT.TABLE_NAME = UO2.OBJECT_NAME)";
                sObjType = "TRIGGER";
                break;
            case OBJNO.MYVIEW:
                // The mViewAllCompile item recompiles every object of the leaf's type for the
                // owner. The other item recompiles the triggers instead.
                if ( sender.Equals( mViewAllCompile ) ) {
                    sSQL = "SELECT OBJECT_NAME FROM ALL_OBJECTS WHERE OWNER = :vOWNER" +
                        " AND OBJECT_TYPE = :vOBJ";
                } else {
                    // トリガ名を取得
                    sSQL = "SELECT TRIGGER_NAME FROM USER_TRIGGERS WHERE BASE_OBJECT_TYPE = :vOBJ";
                    sObjType = "TRIGGER";
                }
                break;
            case OBJNO.MYMTVIEW:
                if ( sender.Equals( mViewAllCompile ) ) {
                    sSQL = "SELECT OBJECT_NAME FROM ALL_OBJECTS WHERE OWNER = :vOWNER" +
                        " AND OBJECT_TYPE = :vOBJ";
                } else {
                    // Triggers on a materialized view are matched through its table row, so the
                    // base object type bound at index 0 (vOBJ) is switched to WDTABLE before
                    // joining ALL_TRIGGERS to ALL_MVIEWS.
                    pBind.SetStrValue( 0, WDTABLE );
                    sSQL = "SELECT TRIGGER_NAME FROM ALL_TRIGGERS AT " +
                "INNER JOIN ALL_MVIEWS AM ON AT.OWNER = AM.OWNER AND AT.TABLE_NAME = AM.MVIEW_NAME " +
                        "WHERE BASE_OBJECT_TYPE = :vOBJ AND AT.OWNER = :vOWNER";
                    sObjType = "TRIGGER";
                }
                break;
            case OBJNO.MYTRIG:
                // 親テーブルに属するトリガ名を取得
                pBind.AddStrBind( "vTABLE", 0, pLeafObj.Parent );
                sSQL = "SELECT TRIGGER_NAME FROM USER_TRIGGERS WHERE TABLE_NAME = :vTABLE";
                sObjType = "TRIGGER";
                break;
            case OBJNO.MYFUNCTION:
                sObjType = WDFUNCTION;
                pBind.AddStrBind( "vTYPE", 0, sObjType );
                sSQL = "SELECT OBJECT_NAME FROM USER_OBJECTS WHERE OBJECT_TYPE = :vTYPE";
                break;
            case OBJNO.MYPROCEDURE:
                sObjType = WDPROCEDURE;
                pBind.AddStrBind( "vTYPE", 0, sObjType );
                sSQL = "SELECT OBJECT_NAME FROM USER_OBJECTS WHERE OBJECT_TYPE = :vTYPE";
                break;
            case OBJNO.MYPACKAGE:
                sObjType = WDPACKAGE;
                pBind.AddStrBind( "vTYPE", 0, sObjType );
                sSQL = "SELECT OBJECT_NAME FROM USER_OBJECTS WHERE OBJECT_TYPE = :vTYPE";
                break;
            // Any other leaf kind shows an error and returns without running anything.
            default:
                stsInfo.Text = "エラー";
                return;
            }

            int i, j;
            j = pDyn.CreateArrayset( sSQL, pBind );
            aSeq = new string[j];
            if ( j > 0 ) {
                for ( i = 0; i < j; i++ ) {
                    aSeq[i] = pDyn.GetString( 0 );
                    pDyn.MoveNext();
                }
            }

            // alter exec
            for ( i = 0; i < j; i++ ) {
                // A name T1 with sObjType "TRIGGER" yields "ALTER TRIGGER T1 COMPILE". ExeSqlErr
                // is checked once, after the whole loop.
                sRun = "ALTER " + sObjType + " " + aSeq[i] + " COMPILE";
                ExecuteSQL(pDyn, sRun);
                Console.WriteLine( sRun );
            }

            if ( !ExeSqlErr( pDyn ) ) stsInfo.Text = "完了しました";

            // Binds are cleared before UpdateLeaf(true), which re-toggles the selected node itself
            // rather than its parent.
            pBind.ClearBind();
            UpdateLeaf(true);

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Asks for a name, prefilled with a default, and places a CREATE OR REPLACE skeleton in a
        /// new editor tab. A package gets an empty spec, a "/" separator line, then an empty body.
        /// </summary>
        private void mnuTreeSQLAddNew_Click( object sender, EventArgs e )
        {
            // 新規追加
            StringBuilder sCreSrc = new StringBuilder();
            frmGetData FRM;
            string sName = "";
            switch ( pLeafObj.TypeNo ) {
            case OBJNO.MYPROCEDURE:
                sName = "NEW_PROC_1";
                FRM = new frmGetData( "プロシージャ名", sName );
                FRM.ShowDialog();
                if ( FRM.DialogResult == DialogResult.OK ) {
                    sName = FRM.sRes;
                    sCreSrc.Append( "CREATE OR REPLACE PROCEDURE " + sName + "( ARG1 IN VARCHAR2, ARG2 OUT NUMBER )\n" );
                    sCreSrc.Append( "IS\n\nBEGIN\n\n" );
                    sCreSrc.Append( "EXCEPTION\n    WHEN OTHERS THEN\n        NULL;\n\nEND;" );
                }
                break;
            case OBJNO.MYFUNCTION:
                sName = "NEW_FUNC_1";
                FRM = new frmGetData( "ファンクション名", sName );
                FRM.ShowDialog();
                if ( FRM.DialogResult == DialogResult.OK ) {
                    sName = FRM.sRes;
                    sCreSrc.Append( "CREATE OR REPLACE FUNCTION " + sName + "( ARG1 IN VARCHAR2 ) RETURN NUMBER\n" );
                    sCreSrc.Append( "IS\n\nBEGIN\n\n" );
                    sCreSrc.Append( "EXCEPTION\n    WHEN OTHERS THEN\n        NULL;\n\nEND;" );
                }
                break;
            case OBJNO.MYPACKAGE:
                sName = "NEW_PACKAGE_1";
                FRM = new frmGetData( "パッケージ名", sName );
                FRM.ShowDialog();
                if ( FRM.DialogResult == DialogResult.OK ) {
                    sName = FRM.sRes;
                    sCreSrc.Append( "CREATE OR REPLACE PACKAGE " + sName + " IS\n" );
                    sCreSrc.Append( "\nEND " + sName + ";\n/\n" );
                    sCreSrc.Append( "CREATE OR REPLACE PACKAGE BODY " + sName + " IS\n" );
                    sCreSrc.Append( "\nEND " + sName + ";" );
                }
                break;
            }
            // The tab is opened even if the dialog was cancelled or the leaf kind matched no case.
            // It then gets the default or empty name and empty text.
            CreateNewTextBox(sName);
            txtSQL.Text = sCreSrc.ToString();
            txtSQL.Focus();
        }

        /// <summary>
        /// Recompiles the single selected object, or compiles it for debugging when the sender is
        /// mDbgCompile.
        /// </summary>
        private void mnuTreeNomCompile_Click( object sender, EventArgs e )
        {
            stsInfo.Text = "処理中";
            Application.DoEvents();

            string sSQL, sRun;

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Compiling is refused while a debug run is active (dbgBlRun).
            if ( dbgBlRun ) {
                MessageBox.Show( "デバッグ実行中です\r\n実行を終了してから行ってください", SYSNAME,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                return;
            }
            // alter compile
            if ( pLeafObj.ObjTop == 6 ) {
                sRun = WDSYNONYM;
            } else sRun = pLeafObj.TypeName;
            // A leaf P1 whose TypeName is PROCEDURE, compiled via mDbgCompile, gives "ALTER
            // PROCEDURE P1 COMPILE DEBUG". A public synonym leaf gets "PUBLIC " in front of the
            // keyword.
            sSQL = string.Format( "ALTER {0}{1} {2} COMPILE {3}",
                pLeafObj.TypeNo == OBJNO.MYPUBSYNONYM ? "PUBLIC " : "", sRun, pLeafObj.Name,
                    sender.Equals( mDbgCompile ) ? "DEBUG" : "" );
            ExecuteSQL( pDyn, sSQL );
            if ( !ExeSqlErr( pDyn ) ) stsInfo.Text = "完了しました";
            UpdateLeaf( false );

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Edits an existing object. A sequence opens a filled-in frmSequence. Stored PL/SQL is
        /// loaded from USER_SOURCE into editor tabs.
        /// </summary>
        private void mnuTreeNomEdit_Click( object sender, EventArgs e )
        {
            // 既存編集
            bool blTog;
            bool blExec;
            switch ( pLeafObj.TypeNo ) {
            case OBJNO.MYSEQUENCE:
                frmSequence FRM = new frmSequence();
                FRM.txtName.Text = pLeafObj.Name;
                FRM.txtName.ReadOnly = true;
                FRM.txtStart.Enabled = false;
                FRM.Text = "シーケンス情報";
                FRM.lblInfo.Visible = true;
                pBind.AddStrBind( "vTARGET", 0, pLeafObj.Name );
                // The columns are read back by position: 0 increment, 1 cycle flag ("Y" checks the
                // box), 2 min, 3 max, 4 cache size.
                pDyn.CreateDynaset("SELECT INCREMENT_BY,CYCLE_FLAG,TO_CHAR(MIN_VALUE) MN, TO_CHAR(MAX_VALUE) MX, " +
                                   "CACHE_SIZE FROM USER_SEQUENCES WHERE SEQUENCE_NAME = :vTARGET", pBind );
                FRM.txtInc.Text = pDyn.GetString( 0 );
                FRM.chkCycle.Checked = ( pDyn.GetString( 1 ) == "Y" );
                FRM.txtMin.Text = pDyn.GetString( 2 );
                FRM.txtMax.Text = pDyn.GetString( 3 );
                FRM.txtCashe.Text = pDyn.GetString( 4 );
                // Repeats while the executed statement reports an error, so the user can correct
                // the values in the same dialog. Cancel, or choosing DDL output, leaves through
                // break without reaching the loop condition.
                do {
                    blExec = false;
                    FRM.ShowDialog();
                    if ( FRM.DialogResult != DialogResult.OK ) break;
                    if ( FRM.chkMakeDDL.Checked ) {
                        CreateNewTextBox(pLeafObj.Name);
                        txtSQL.Text = FRM.sRes;
                        break;
                    } else {
                        ExecuteSQL(pDyn,  FRM.sRes);
                        blExec = true;
                    }
                } while ( ExeSqlErr( pDyn ) );
                // The tree and status are updated only when a statement was actually executed.
                if ( blExec ) {
                    UpdateLeaf( true );
                    stsInfo.Text = "完了しました";
                }
                FRM.Dispose();
                break;
            case OBJNO.MYTRIG:
            case OBJNO.MYPROCEDURE:
            case OBJNO.MYFUNCTION:
            case OBJNO.MYPACKAGE:
                blTog = false;
                pBind.AddStrBind( "vNAME", 0, pLeafObj.Name );
                // For a package the body source is loaded first, into a tab named with "BODY"
                // appended. The vTYPE bind is then reset to the package type so the second query
                // loads the spec.
                if ( pLeafObj.TypeNo == OBJNO.MYPACKAGE ) {
                    pBind.AddStrBind( "vTYPE", 0, WDPACKAGEBODY );
                    pDyn.CreateArrayset("SELECT TEXT FROM USER_SOURCE WHERE NAME = :vNAME AND " +
                                        "TYPE = :vTYPE ORDER BY LINE", pBind);
                    // パッケージ本体編集にする、また ルートノードの書き換った情報を元に戻す
                    GetSource( false, pLeafObj.Name + "BODY" );
                    blTog = true;
                    pBind.SetStrValueByName( "vTYPE", pLeafObj.TypeName );
                } else {
                    pBind.AddStrBind( "vTYPE", 0, pLeafObj.TypeName );
                }

                pDyn.CreateArrayset("SELECT TEXT FROM USER_SOURCE WHERE NAME = :vNAME AND " +
                                    "TYPE = :vTYPE ORDER BY LINE", pBind);
                GetSource( blTog, pLeafObj.Name );
                break;

            // Package body leaves do nothing in this handler.
            case OBJNO.MYPACKAGEBODY:
                break;
            }

            pBind.ClearBind();
        }

        /// <summary>
        /// Reads every row of the result set pDyn currently holds, so a query must be opened on
        /// pDyn just before this call. The USER_SOURCE lines are joined with no separator. "CREATE
        /// OR REPLACE " is put in front because the stored text starts at the object keyword. With
        /// no rows, no tab is opened.
        /// </summary>
        private void GetSource( bool blNew, string sName )
        {
            // ソース取得
            string[] aSrc = new string[pDyn.RecordCount];
            string sSrc;
            int j = 0;
            while ( pDyn.EOF == 0 ) {
                aSrc[j++] = pDyn.GetString( 0 );
                pDyn.MoveNext();
            }
            if ( j > 0 ) {
                sSrc = "CREATE OR REPLACE " + string.Join( "", aSrc );
                CreateNewTextBox(sName);
                cboRichColor.Text = "PLSQL";
                txtSQL.Text = sSrc;
                txtSQL.Focus();
            }
        }

        /// <summary>
        /// Turns the bind names into a parameter list, so binds X and Y give "( :X,:Y )". The count
        /// comes from uBind and the names from myBind. A null argument or zero binds gives an empty
        /// string.
        /// </summary>
        private string MakeBindList( BindCtrl uBind )
        {
            string sRun = "";
            if ( uBind != null && uBind.BindCount > 0 ) {
                sRun = "( ";
                int i;
                int n = uBind.BindCount;
                string[] aSeq = new string[n];
                for ( i = 0; i < n; i++ ) {
                    aSeq[i] = ":" + myBind.GetBindName( i );
                }
                sRun += string.Join( ",", aSeq );
                sRun += " )";
            }
            return sRun;
        }

        /// <summary>
        /// Calls the selected procedure or function. A procedure runs in an anonymous BEGIN … END
        /// block, and a function runs as SELECT … FROM DUAL. Its parameters are passed from the
        /// current binds in myBind.
        /// </summary>
        private void mSqlExec_Click( object sender, EventArgs e )
        {
            string sSQL, sFnam, sWork, sType, sBind;
            bool blList;
            string[] xWork;
            BindCtrl tBind = myBind;

            sType = pLeafObj.TypeName;

            // パッケージの場合はリーフから
            sFnam = ( pLeafObj.Parent != "" ) ? pLeafObj.Parent : pLeafObj.Name;
            blList = true;
            switch ( pLeafObj.ObjTop ) {
            case 9: case 11: // デバッグステータスの場合
                // パッケージ部品を編集？
                if ( pLeafObj.Parent == "" ) {
                    sSQL = SelectedNode.Nodes[1].Text;
                } else {
                    sSQL = SelectedNode.Text;
                }

                // パラメータ取得
                blList = sSQL.IndexOf( '(' ) != -1 ? true : false;
                break;
            }
            // Because && binds tighter than ||, the list is used for any package member. Otherwise
            // it is used when the node has children and the first child is neither the "..."
            // placeholder nor a RETURN entry.
            blList = pLeafObj.Parent != "" || SelectedNode.Nodes.Count > 0 &&
                SelectedNode.Nodes[0].Text != "..." && !SelectedNode.Nodes[0].Text.StartsWith( "RETURN" );

            switch ( sType ) {
            case WDPACKAGE:
                // Package member names start with their kind, and that first word replaces sType
                // for the next switch. With Name "FUNCTION F1(A NUMBER)" and Parent PKG, the rest
                // splits on parentheses into ["F1","A NUMBER"], so blList stays true and sFnam
                // becomes "PKG.F1".
                xWork = pLeafObj.Name.Split( new char[] { ' ' } );
                sWork = xWork[0];

                // パッケージ名
                sType = sWork;
                // パッケージのプロシージャ名
                sWork = pLeafObj.Name.Substring( sWork.Length + 1 );
                xWork = sWork.Split( new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries );
                blList = true;
                // A single piece means no parentheses, so the rest is split on spaces to get the
                // bare name and no parameter list is used.
                if ( xWork.Length == 1 ) {
                    xWork = sWork.Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
                    blList = false;
                }
                sFnam = xWork[0];
                sFnam = pLeafObj.Parent + "." + sFnam;
                break;
            }
            // myBind is cleared while ExecSQL runs so no parameter list is built. The saved
            // reference in tBind is put back afterwards.
            if ( !blList ) myBind = null;

            sBind = "";
            // When the kind matches neither WDPROCEDURE nor WDFUNCTION, an empty statement is
            // passed to ExecSQL.
            switch ( sType ) {
            case WDPROCEDURE:
                sBind = "BEGIN " + sFnam + MakeBindList( myBind ) + ";END;";
                break;
            case WDFUNCTION:
                sBind = "SELECT " + sFnam + MakeBindList( myBind ) + " RESULT FROM DUAL";
                break;
            }

            ExecSQL( sBind, false, 2 );
            if ( !blList ) myBind = tBind;
        }

        /// <summary>
        /// Drops the selected object after a confirmation. Synonym leaves use the public or private
        /// synonym keyword in place of their type name.
        /// </summary>
        private void mnuTreeNomDelete_Click( object sender, EventArgs e )
        {
            string sOBJ = pLeafObj.TypeName;
            switch (pLeafObj.TypeNo) {
                case OBJNO.MYPUBSYNONYM:
                    sOBJ = WDPUBSYNONYM;
                    break;
                case OBJNO.MYPRISYNONYM:
                    sOBJ = WDSYNONYM;
                    break;
            }
            DialogResult drRet = MessageBox.Show( sOBJ + " [ " + pLeafObj.Name + " ]を削除します", SYSNAME,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
            if ( drRet == DialogResult.Cancel ) return;
            stsInfo.Text = "処理中";
            Application.DoEvents();

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            ExecuteSQL( pDyn,"DROP " +sOBJ + " " + pLeafObj.Name);

            if ( !ExeSqlErr( pDyn ) ) {
                UpdateLeaf( false );
                stsInfo.Text = "完了しました";
            }
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Drops every synonym of the selected public or private synonym group. A group under
        /// WDSYNONYM covers all of them. Other groups cover only the synonyms whose target object
        /// has the group's type name.
        /// </summary>
        private void mnuDeleteSynonymAll_Click( object sender, EventArgs e )
        {
            // 全てのシノニムを削除
            string sSQL, sType;
            bool blAll = false;
            sSQL = "";
            if ( pLeafObj.TypeNo == OBJNO.MYPUBSYNONYM ) {
                sSQL = "DROP PUBLIC SYNONYM ";
                sType = "自スキーマの全ての";
            } else if ( pLeafObj.TypeNo == OBJNO.MYPRISYNONYM ) {
                sSQL = "DROP SYNONYM ";
                sType = "全ての";
            } else return;

            switch ( pLeafObj.TypeName ) {
            case WDSYNONYM:
                blAll = true;
                break;
            case WDTABLE:
                sType += "テーブルの";
                break;
            case WDVIEW:
                sType += "ビューの";
                break;
            case WDMATEVIEW:
                sType += "マテビューの";
                break;
            case WDFUNCTION:
                sType += "ファンクションの";
                break;
            case WDPROCEDURE:
                sType += "プロシージャの";
                break;
            case WDPACKAGE:
                sType += "パッケージの";
                break;
            default:
                return;
            }
            // The confirmation text is assembled from pieces, for example "全ての" + "テーブルの" +
            // "プライベート" + "シノニムを削除します".
            if ( pLeafObj.TypeNo == OBJNO.MYPUBSYNONYM )
                sType += "パブリック";
            else if ( pLeafObj.TypeNo == OBJNO.MYPRISYNONYM ) sType += "プライベート";
            sType += "シノニムを削除します";

            bool blRet;
            DialogResult strRes = MessageBox.Show( sType, SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation );
            if ( strRes == DialogResult.Cancel ) return;
            stsInfo.Text = "処理中";
            Application.DoEvents();

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            if ( pLeafObj.TypeNo == OBJNO.MYPRISYNONYM ) {
                if ( !blAll ) {
                    // FIRST_VALUE ordered by object type gives each synonym a single target type.
                    // A target name held by both a package and a package body resolves to the
                    // alphabetically first type.
                    sType = "SELECT SYNONYM_NAME FROM ( SELECT DISTINCT US.SYNONYM_NAME " +
                        ", FIRST_VALUE(AO.OBJECT_TYPE) OVER (PARTITION BY US.SYNONYM_NAME ORDER BY AO.OBJECT_TYPE) OBJTYPE " +
                        "FROM USER_SYNONYMS US INNER JOIN ALL_OBJECTS AO ON US.TABLE_OWNER = AO.OWNER AND " +
                        "US.TABLE_NAME = AO.OBJECT_NAME) WHERE OBJTYPE = :vTYPE";
                    pBind.AddStrBind( "vTYPE", 0, pLeafObj.TypeName );
                } else sType = "SELECT SYNONYM_NAME FROM USER_SYNONYMS";
            } else if ( pLeafObj.TypeNo == OBJNO.MYPUBSYNONYM ) {
                if ( !blAll ) {
                    // Public synonyms are limited to those owned by PUBLIC whose target lies in
                    // the leaf owner's schema, bound through vOWNER.
                    sType = "SELECT SYNONYM_NAME FROM ( SELECT DISTINCT ASY.SYNONYM_NAME, ASY.TABLE_OWNER, ASY.TABLE_NAME" +
                        ", FIRST_VALUE(AO.OBJECT_TYPE) OVER (PARTITION BY ASY.SYNONYM_NAME ORDER BY AO.OBJECT_TYPE) OBJTYPE " +
                        "FROM ALL_SYNONYMS ASY INNER JOIN ALL_OBJECTS AO ON ASY.TABLE_NAME = AO.OBJECT_NAME " +
                        "AND ASY.TABLE_OWNER = AO.OWNER WHERE ASY.OWNER = 'PUBLIC' AND ASY.TABLE_OWNER = :vOWNER) WHERE OBJTYPE = :vTYPE";
                    pBind.AddStrBind( "vTYPE", 0, pLeafObj.TypeName );
                } else sType = "SELECT ASY.SYNONYM_NAME FROM ALL_SYNONYMS ASY " +
                        "WHERE ASY.OWNER = 'PUBLIC' AND ASY.TABLE_OWNER = :vOWNER";
                pBind.AddStrBind( "vOWNER", 0, pLeafObj.Owner );
            }
            pDyn.CreateArrayset( sType, pBind );
            blRet = false;
            // Each DROP runs through myDyn rather than pDyn, which holds the name list being
            // walked. The loop stops at the first failure, and that also suppresses the completion
            // message.
            while ( pDyn.EOF == 0 ) {
                ExecuteSQL( myDyn, sSQL + pDyn.GetString( 0 ) );

                if ( blRet = ExeSqlErr( myDyn ) ) break;
                pDyn.MoveNext();
            }
            pBind.ClearBind();
            // Re-toggles the selected node when all synonyms were targeted, and its parent
            // otherwise.
            UpdateLeaf( blAll );
            if ( !blRet ) stsInfo.Text = "完了しました";
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Grants or revokes the selected role to the chosen user or role. The two selections are
        /// concatenated with no separator. Choosing a user clears the role selection, through
        /// mTRoleUser_SelectedIndexChanged.
        /// </summary>
        private void mnuTreeRoleExec_Click( object sender, EventArgs e )
        {
            // 付与する
            string sUser = "";
            // スキーマ付与の場合はチェック
            if ( mTRoleUser.SelectedItem != null ) sUser = mTRoleUser.SelectedItem.ToString() ;
            if ( mTRoleRole.SelectedItem != null ) sUser += mTRoleRole.SelectedItem.ToString() ;
            if ( sUser == "" ) {
                stsInfo.Text = "対象が指定されていません";
                return;
            }

            string sSQL;
            // A sender whose text is "付与する" grants, adding WITH ADMIN OPTION when mTRoleWith is
            // checked. Any other sender revokes.
            if ( sender.ToString() == "付与する" ) {
                sSQL = "GRANT " + pLeafObj.Name + " TO " + sUser +
                (mTRoleWith.Checked ? " WITH ADMIN OPTION" : "");
            } else {
                sSQL = "REVOKE " + pLeafObj.Name + " FROM " + sUser;
            }
            ExecuteSQL( pDyn, sSQL );
            if ( !ExeSqlErr( pDyn ) ) {
                stsInfo.Text = "完了しました";
            }
        }

        /// <summary>
        /// For an index, appends the leaf's Action text, or REBUILD when the sender is mIndReb. For
        /// a constraint, builds "ALTER TABLE T1 ENABLE CONSTRAINT C1" when Parent is T1, Action
        /// ENABLE, TypeName CONSTRAINT and Name C1.
        /// </summary>
        private void mIndConEnb_Click( object sender, EventArgs e )
        {
            // 制約の再有効化
            string sSQL;
            if ( pLeafObj.TypeNo == OBJNO.MYTABLEINDEX ) {
                // 索引
                sSQL = "ALTER INDEX " + pLeafObj.Name;
                if ( !sender.Equals( mIndReb ) )
                    sSQL += " " + pLeafObj.Action ;
                else sSQL += " REBUILD";
            } else {
                // 制約
                sSQL = "ALTER TABLE " + pLeafObj.Parent + " " + pLeafObj.Action + " " + pLeafObj.TypeName + " " + pLeafObj.Name;
            }
            ExecuteSQL( pDyn, sSQL );
            if ( !ExeSqlErr( pDyn ) ) stsInfo.Text = "完了しました";
            UpdateLeaf( false );
            blNowToggle = false;
        }

        /// <summary>
        /// Rebuilds part of the tree by toggling a node twice, so an expanded node collapses and
        /// re-expands. The whole window is kept from redrawing between the two LockWindowUpdate
        /// calls.
        /// </summary>
        private void UpdateLeaf( bool blThis = false )
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Clearing binds here means any handler that calls UpdateLeaf starts its next query
            // with an empty pBind.
            pBind.ClearBind();

            LockWindowUpdate( Handle );
            // RecalLeaf and blNowToggle are true only while the two toggles run.
            RecalLeaf = blNowToggle = true;
            if ( blThis ) {
                SelectedNode.Toggle();
                SelectedNode.Toggle();
            } else {
                // Collapsing the parent selects it (AfterSelect sets SelectedNode), so it is taken once.
                TreeNode tn = SelectedNode.Parent;
                tn.Toggle();
                tn.Toggle();
            }
            RecalLeaf = blNowToggle = false;
            LockWindowUpdate( (IntPtr)0 );

            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Renames a constraint, "ALTER TABLE T1 RENAME CONSTRAINT C1 TO C2", or an index, "ALTER
        /// INDEX I1 RENAME TO I2". Cancel returns. Other leaf kinds run nothing but still refresh
        /// the parent.
        /// </summary>
        private void mnuChangeName_Click( object sender, EventArgs e )
        {
            // 名前変更
            frmGetData FRM;
            string sSQL = "";
            switch ( pLeafObj.TypeNo ) {
            case OBJNO.MYTABLECONSTRAINT:
                FRM = new frmGetData( "制約名を変更します", pLeafObj.Name );
                FRM.Text = pLeafObj.Parent + "." + pLeafObj.Name;
                if ( FRM.ShowDialog() == DialogResult.Cancel ) return;
                sSQL = "ALTER TABLE " + pLeafObj.Parent + " RENAME " + pLeafObj.TypeName + " " +
                    pLeafObj.Name + " TO " + FRM.sRes;
                break;
            case OBJNO.MYTABLEINDEX:
                FRM = new frmGetData( "索引名を変更します", pLeafObj.Name );
                FRM.Text = pLeafObj.Parent + "." + pLeafObj.Name;
                if ( FRM.ShowDialog() == DialogResult.Cancel ) return;
                sSQL = "ALTER " + pLeafObj.TypeName + " " +
                    pLeafObj.Name + " RENAME TO " + FRM.sRes;
                break;
            }
            if ( sSQL != "" ) ExecuteSQL( pDyn, sSQL );
            UpdateLeaf( false );
        }

        /// <summary>
        /// Refills the user and role lists each time the grant menu opens, so they reflect the
        /// database at that moment.
        /// </summary>
        private void mnuTreeRoleGrant_DropDownOpening( object sender, EventArgs e )
        {
            // クリア
            mTRoleRole.Items.Clear();
            mTRoleUser.Items.Clear();

            string sSQL;
            string[] aSeq;

            // common role
            sSQL = "SELECT USERNAME FROM ALL_USERS WHERE USERNAME <> '" + MySchema+"' AND ";
            int i, j;
            // GetUpperBound(0) + 1 is the length of the one-dimensional array.
            int n = pubOwnList.GetUpperBound( 0 ) + 1;
            aSeq = new string[n];
            for ( i = 0; i < n; i++ ) {
                aSeq[i] = "USERNAME <> '" + pubOwnList[i] + "'";
            }
            sSQL += string.Join( " AND ", aSeq );
            sSQL += " ORDER BY USERNAME";
            j = pDyn.CreateArrayset( sSQL );
            aSeq = new string[j];
            j = 0;
            while ( pDyn.EOF == 0 ) {
                aSeq[j++] = pDyn.GetString( 0 );
                pDyn.MoveNext();
            }
            mTRoleUser.Items.AddRange( aSeq );

            // session role
            j = pDyn.CreateArrayset( "SELECT ROLE FROM SESSION_ROLES ORDER BY ROLE" );
            aSeq = new string[j];
            j = 0;
            while ( pDyn.EOF == 0 ) {
                aSeq[j++] = pDyn.GetString( 0 );
                pDyn.MoveNext();
            }
            mTRoleRole.Items.AddRange( aSeq );
        }

        /// <summary>
        /// Clears the role selection when a user is picked, so the grant target at 561 is a single
        /// name. A change to no selection is ignored.
        /// </summary>
        private void mTRoleUser_SelectedIndexChanged( object sender, EventArgs e )
        {
            if ( mTRoleUser.SelectedIndex == -1 ) return;
            mTRoleRole.SelectedIndex = -1;
        }
    }
}

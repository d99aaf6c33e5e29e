using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ConvoyLib;

namespace OraCool
{
	public partial class frmDBCtrl : Form
    {

        /// <summary>
        /// Switches between two anchor layouts. When mFixTxt is checked, the editor tab keeps its
        /// height pinned to the top, and the information tab and bind grid stretch on all sides.
        /// When it is unchecked, the editor stretches and the lower row of controls follows the
        /// bottom edge at a fixed height. A control anchored to only one vertical edge keeps its
        /// height and moves with that edge when the form resizes.
        /// </summary>
        private void mFixTxt_CheckedChanged(object sender, EventArgs e)
        {
            AnchorStyles stLtRtBB = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            AnchorStyles stLtRtTT = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            AnchorStyles stTBLtRt = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            AnchorStyles stRtTT = AnchorStyles.Right | AnchorStyles.Top;
            AnchorStyles stLtTT = AnchorStyles.Left | AnchorStyles.Top;
            AnchorStyles stRtBB = AnchorStyles.Right | AnchorStyles.Bottom;
            AnchorStyles stLtBB = AnchorStyles.Left | AnchorStyles.Bottom;

            if (mFixTxt.Checked == true)
            {
                tabEdit.Anchor = stLtRtTT;
                tabInform.Anchor = grdBindList.Anchor = stTBLtRt;
                cboBind.Anchor = btnTextClear.Anchor = chkuseBind.Anchor = stLtTT;
                // cboBind also gets Right, so it widens with the form while the button and check
                // box on its row keep their width.
                cboBind.Anchor |= AnchorStyles.Right;
                txtGridTbl.Anchor = label2.Anchor = label3.Anchor = cboDelim.Anchor = btnExec.Anchor = btnOutput.Anchor = btnShowErr.Anchor = stRtTT;
                // txtGridTbl also gets Left on top of the right-anchored set, so it is the one
                // control in that row that stretches horizontally.
                txtGridTbl.Anchor |= AnchorStyles.Left;
            }
            else
            {
                // This branch mirrors the checked one with Top swapped for Bottom: the editor
                // takes all extra height and the info area keeps its size below it.
                tabEdit.Anchor = stTBLtRt;
                tabInform.Anchor = grdBindList.Anchor = stLtRtBB;
                cboBind.Anchor = btnTextClear.Anchor = chkuseBind.Anchor = stLtBB;
                cboBind.Anchor |= AnchorStyles.Right;
                txtGridTbl.Anchor = label2.Anchor = label3.Anchor = cboDelim.Anchor = btnExec.Anchor = btnOutput.Anchor = btnShowErr.Anchor = stRtBB;
                txtGridTbl.Anchor |= AnchorStyles.Left;
            }
        }

        private void stsInfo_TextChanged(object sender, EventArgs e)
        {
            // Stores the status-bar text in the entry for the current text window; CurrentTextNo
            // must be a valid index into TextWinds whenever the status text changes.
            TextWinds[CurrentTextNo].Info = stsInfo.Text;
        }

        // タブエリアを引き摺って跡に出来るのを防止する為にフォーカスを変更する
        private void tabInform_SelectedIndexChanged(object sender, EventArgs e)
        {
            treeTable.Focus();
            // Index 4 is the debug tab, which mDbgExe_Click selects before starting a run. Showing
            // this tab refreshes the run and target labels from the dbgBlRun and dbgBlEnable
            // flags.
            if (tabInform.SelectedIndex == 4)
            {
                lblDbgStat.Text = (dbgBlRun == true) ? "実行中" : "待機中";
                lblDbgTar.Text = (dbgBlEnable == true) ? "ターゲット稼働中" : "";

                // When a debug program name is recorded, the editor window named "DEBUG_" plus
                // that name is brought forward, and dbgStrNoNameName takes precedence when it is
                // non-empty. For a program PKG.P1 the key is "DEBUG_PKG.P1". If SearchTextBox
                // returns -1, nothing is selected.
                if (dbgStrPrgName != "")
                {
                    int intNo;
                    if (dbgStrNoNameName == "")
                    {
                        intNo = SearchTextBox("DEBUG_" + dbgStrPrgName);
                    }
                    else
                    {
                        intNo = SearchTextBox("DEBUG_" + dbgStrNoNameName);
                    }
                    if (intNo != -1)
                    {
                        SelectTextBox(intNo, true);
                    }
                }
            }
        }
        /*------------------------*
         * デバック :: 実行
         *------------------------*/
        private void mDbgExe_Click(object sender, EventArgs e)
        {
            // Only one debug session runs at a time: while dbgBlRun is set, a warning is shown and
            // nothing else changes.
            if (dbgBlRun == true)
            {
                MessageBox.Show("デバッグ作業を実行中です", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A package member is addressed as Parent plus the second token of the node name,
            // split on spaces and '(' with empty entries dropped. For example, name "X Y(Z)" under
            // parent "P" gives the tokens X, Y and Z), so the text is "P.Y". Other types use the
            // node name unchanged.
            if (pLeafObj.TypeNo == OBJNO.MYPACKAGE)
            {
                txtDbgPrg.Text = pLeafObj.Parent + "." + pLeafObj.Name.Split(new Char[] { ' ', '(' }, StringSplitOptions.RemoveEmptyEntries)[1];
            }
            else
            {
                txtDbgPrg.Text = pLeafObj.Name;
            }
            // txtDbgPrg is filled and the debug tab selected before dbgGo is clicked. If the tab
            // was not already showing, its SelectedIndexChanged refresh runs first.
            tabInform.SelectedIndex = 4;
            dbgGo.PerformClick();
        }
        /*------------------------*
         * SYNONYMパターン検出
         *------------------------*/
        private void SynPattern(int iImage)
        {
            // Image indexes 31, 32 and 33 map to the public, private and public-all synonym type
            // numbers; any other index leaves TypeNo unchanged.
            switch (iImage)
            {
                case 31:
                    pLeafObj.TypeNo = OBJNO.MYPUBSYNONYM;
                    break;

                case 32:
                    pLeafObj.TypeNo = OBJNO.MYPRISYNONYM;
                    break;
                case 33:
                    pLeafObj.TypeNo = OBJNO.MYPUBALLSYNONYM;
                    break;
            }
        }
        /*------------------------*
         * Objecptメニュー検知 part1
         *------------------------*/
        private void SynObjType(int iImage, Boolean blObjMenu)
        {
            // The split keeps empty entries, so adjacent separators such as ": " produce empty
            // tokens that count toward the positions read below. For example, "N a O b P" gives
            // Name N, Owner O and Parent P.
            string[] st = pLeafObj.Name.Split(new Char[] { ' ', ':' });
            // In object-menu mode the name must hold at least five tokens. When blObjMenu is
            // false, the name stays whole, no items are added and no query runs; only type names
            // and enabled states change.
            if (blObjMenu == true)
            {
                pLeafObj.Name = st[0];
                pLeafObj.Owner = st[2];
                pLeafObj.Parent = st[4]; //for Index Info
            }

            switch (iImage)
            {
                case 0: //TABLE
                case 1: //VIEW
                case 20: //MVIEW
                    // Tables, views and materialized views start with delete and drop enabled, and
                    // the inner switch narrows this for each type.
                    mnuTreeTblDelDel.Enabled = mnuTreeTblDelDrop.Enabled = true;
                    switch (iImage)
                    {
                        case 0:
                            pLeafObj.TypeName = WDTABLE;
                            mnuTreeTblDelTrun.Enabled = true;
                            break;
                        case 1:
                            pLeafObj.TypeName = WDVIEW;
                            mnuTreeTblDelTrun.Enabled = false;
                            // For a view, the ALL_VIEWS READ_ONLY flag decides whether delete is
                            // allowed: it is enabled only for "N". This query binds vOWNER2 and
                            // vTABLE2, names separate from the vOWNER and vTABLE that the other
                            // menu builders read.
                            if (blObjMenu == true)
                            {
                                pBind.AddStrBind("vOWNER2", ColType.Str, pLeafObj.Owner);
                                pBind.AddStrBind("vTABLE2", ColType.Str, pLeafObj.Parent);
                                pDyn.CreateDynaset("SELECT READ_ONLY FROM ALL_VIEWS WHERE OWNER = :vOWNER2 AND VIEW_NAME = :vTABLE2", pBind);
                                mnuTreeTblDelDel.Enabled = (pDyn.GetString(0) == "N");
                            }
                            break;
                        case 20:
                            pLeafObj.TypeName = WDMATEVIEW;
                            mnuTreeTblDelDel.Enabled = mnuTreeTblDelTrun.Enabled = false;
                            break;
                    }
                    // Items are only appended to mnuTreeNomal here; nothing in this method clears
                    // it. DDL and comment retrieval are disabled on this path, whereas MMROOT1
                    // enables them.
                    if (blObjMenu == true)
                    {
                        mnuTreeNomal.Items.Add(mnuViewClip);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mnuTreeTblGet);
                        mnuTreeTblGetDDL.Enabled = mnuTreeTblGetCOMMENTS.Enabled = false;

                        // Rename and compile are offered only when ObjTop is 6.
                        if (pLeafObj.ObjTop == 6)
                        {
                            mnuTreeNomal.Items.Add(mnuTreeTblChgName);
                            mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                        }
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mnuTreeTblDel);
                    }
                    break;
                case 27: //SEQUENCE
                    pLeafObj.TypeName = WDSEQUENCE;
                    if (blObjMenu == true)
                    {
                        mnuTreeNomal.Items.Add(mnuViewClip);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mNextVal);
                        mnuTreeNomal.Items.Add(mSetVal);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        if (pLeafObj.ObjTop == 6)
                        {
                            mnuTreeNomal.Items.Add(mnuTreeTblChgName);
                            mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        }
                        mnuTreeNomal.Items.Add(mnuTreeTblDel);

                        // Delete and truncate are disabled for a sequence; the drop entry keeps
                        // whatever enabled state it already had.
                        mnuTreeTblDelDel.Enabled = mnuTreeTblDelTrun.Enabled = false;
                    }
                    break;
                case 2: //PACKAGE
                    pLeafObj.TypeName = WDPACKAGE;
                    if (blObjMenu == true)
                    {
                        // In object-menu mode the fourth token replaces the type name and the
                        // first token becomes the name. mSqlExec is added only when that type
                        // differs from WDPACKAGE, so a package itself gets compile and delete but
                        // no execute.
                        pLeafObj.TypeName = st[3];
                        pLeafObj.Name = st[0];

                        mnuTreeNomal.Items.Add(mnuViewClip);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        if (pLeafObj.TypeName != WDPACKAGE) mnuTreeNomal.Items.Add(mSqlExec);
                        mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mnuTreeNomDelete);
                        // Parent was set from the fifth token above and is cleared again for this
                        // type.
                        pLeafObj.Parent = "";
                    }
                    break;
            }
        }
        /*------------------------*
         * 単体パターン検出
         *------------------------*/
        private void SQLPattern(string st)
        {
            // The label is tested by prefix in the order procedure, function, package; a label
            // matching none leaves TypeNo and TypeName unchanged.
            if (st.StartsWith(LeafNMPROCEDURE) == true)
            {
                pLeafObj.TypeNo = OBJNO.MYPROCEDURE;
                pLeafObj.TypeName = WDPROCEDURE;
            }
            else if (st.StartsWith(LeafNMFUNCTION) == true)
            {
                pLeafObj.TypeNo = OBJNO.MYFUNCTION;
                pLeafObj.TypeName = WDFUNCTION;
            }
            else if (st.StartsWith(LeafNMPACKAGE) == true)
            {
                pLeafObj.TypeNo = OBJNO.MYPACKAGE;
                pLeafObj.TypeName = WDPACKAGE;
            }
        }

        /*------------------------*
         * ルートメニュー部分１
         *------------------------*/
        private void MMROOT0()
        {
            string strSQL;
            // Builds the menu for a top-level category node. Every query here reads :vOWNER, which
            // must already be bound in pBind; only vBASE is added, set to the node's TypeName. A
            // pDyn.EOF of 0 is read as "at least one row returned".
            mnuTreeNomal.Items.Add(mnuRootTblAdd);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeMviewAllComp);   // あとでENABLEにする
            pBind.AddStrBind("vBASE", ColType.Str, pLeafObj.TypeName);

            // For ObjTop values other than 0, 2 and 3, only the first three items are added, and
            // mnuTreeMviewAllComp keeps the text and enabled state from its previous use.
            switch (pLeafObj.ObjTop)
            {
                case 0: //TABLE
                    mnuTreeMviewAllComp.Text = "すべてのテーブルトリガーのコンパイル";
                    // Triggers whose TABLE_NAME matches a materialized view name are excluded, so
                    // they are left to the materialized-view case.
                    strSQL = "SELECT TRIGGER_NAME FROM ALL_TRIGGERS AT WHERE BASE_OBJECT_TYPE = :vBASE " +
                                               "AND AT.OWNER = :vOWNER " +
                                               "AND NOT EXISTS ( SELECT 1 FROM ALL_MVIEWS UO2 WHERE AT.TABLE_NAME = UO2.MVIEW_NAME)";
                    pDyn.CreateDynaset(strSQL, pBind);
                    mnuTreeMviewAllComp.Enabled = (pDyn.EOF == 0);
                    break;
                case 2: //View
                    mnuTreeMviewAllComp.Text = "すべてのビュートリガーのコンパイル";
                    // mViewAllCompile is a single item relabelled for each category, so every case
                    // that adds it also sets its text.
                    mnuTreeNomal.Items.Add(mViewAllCompile);
                    mViewAllCompile.Text = "すべてのビューのコンパイル";

                    pDyn.CreateDynaset("SELECT 1 FROM ALL_VIEWS WHERE OWNER = :vOWNER", pBind);
                    mViewAllCompile.Enabled = (pDyn.EOF == 0);

                    pDyn.CreateDynaset("SELECT TRIGGER_NAME FROM ALL_TRIGGERS WHERE OWNER = :vOWNER AND BASE_OBJECT_TYPE = :vBASE", pBind);
                    mnuTreeMviewAllComp.Enabled = (pDyn.EOF == 0);
                    break;
                case 3: //MVIEW
                    mnuTreeMviewAllComp.Text = "すべてのマテビュートリガーのコンパイル";
                    mViewAllCompile.Text = "すべてのマテビューのコンパイル";

                    mnuTreeNomal.Items.Add(mViewAllCompile);
                    mnuTreeNomal.Items.Add(mnuTreeMviewAllRef);

                    pDyn.CreateDynaset("SELECT 1 FROM ALL_MVIEWS WHERE OWNER = :vOWNER", pBind);
                    mnuTreeMviewAllRef.Enabled = mViewAllCompile.Enabled = (pDyn.EOF == 0);
                    // When the owner has no materialized views, the trigger query is skipped and
                    // trigger compile is disabled outright.
                    if (pDyn.EOF == 0)
                    {
                        strSQL = "SELECT 1 FROM ALL_TRIGGERS AT " +
                                 "INNER JOIN ALL_MVIEWS AM " +
                                 "ON AT.OWNER = AM.OWNER " +
                                 "AND AT.TABLE_NAME = AM.MVIEW_NAME " +
                                 "WHERE AT.OWNER = :vOWNER";

                        pDyn.CreateDynaset(strSQL, pBind);
                        mnuTreeMviewAllComp.Enabled = (pDyn.EOF == 0);
                    }
                    else
                    {
                        mnuTreeMviewAllComp.Enabled = false;
                    }
                    break;
            }
        }

        /*------------------------*
         * ルートメニュー部分２
         *------------------------*/
        private void MMROOT1()
        {
            // Builds the menu for a single table, view or materialized view; its queries read
            // :vTABLE and :vOWNER, which must already be in pBind. Rename is left out when ObjTop
            // is 1 or the type is MYMTVIEW.
            mnuTreeNomal.Items.Add(mnuViewClip);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeTblGet);
            if (pLeafObj.ObjTop != 1 && pLeafObj.TypeNo != OBJNO.MYMTVIEW) mnuTreeNomal.Items.Add(mnuTreeTblChgName);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeTblComment);
            mnuTreeTblGetDDL.Enabled = mnuTreeTblGetCOMMENTS.Enabled = true;

            switch (pLeafObj.ObjTop)
            {
                case 0: //TABLE
                    mnuTreeNomal.Items.Add(mnuTreeTblColAdd);
                    mnuTreeNomal.Items.Add(mnuTreeTblMateLog);

                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuTreeTblDel);
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuObjPerm);

                    mnuTreeTblDelTrun.Enabled = mnuTreeTblDelDel.Enabled = mnuTreeTblDelDrop.Enabled = true;
                    // The same mnuTreeTblMateLog item serves as log create/delete here and as
                    // refresh for materialized views, so the table case always rewrites its text.
                    // It reads delete when USER_MVIEW_LOGS has a log for this master table and
                    // owner, and create otherwise.
                    pDyn.CreateDynaset("SELECT MASTER FROM USER_MVIEW_LOGS WHERE MASTER = :vTABLE  AND LOG_OWNER = :vOWNER", pBind);
                    if (pDyn.EOF == 0) mnuTreeTblMateLog.Text = "マテリアライズドビューログを削除";
                    else mnuTreeTblMateLog.Text = "マテリアライズドビューログを作成";

                    break;
                case 2: //View
                    mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuTreeTblDel);
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuObjPerm);
                    pDyn.CreateDynaset("SELECT READ_ONLY FROM ALL_VIEWS WHERE OWNER = :vOWNER AND VIEW_NAME = :vTABLE", pBind);
                    // Delete is allowed only when the view's READ_ONLY flag is "N"; truncate is
                    // always off for views and drop always on.
                    mnuTreeTblDelDel.Enabled = (pDyn.GetString(0) == "N");
                    mnuTreeTblDelTrun.Enabled = false;
                    mnuTreeTblDelDrop.Enabled = true;
                    break;
                case 3:
                    mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                    mnuTreeNomal.Items.Add(mnuTreeTblMateLog);
                    mnuTreeTblMateLog.Text = "リフレッシュ";
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuTreeTblDel);
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    mnuTreeNomal.Items.Add(mnuObjPerm);

                    mnuTreeTblDelDel.Enabled = false;
                    mnuTreeTblDelTrun.Enabled = false;
                    mnuTreeTblDelDrop.Enabled = true;
                    break;
            }
        }

        /*------------------------*
         * ルートメニュー部分３
         *------------------------*/
        private void MMROOT2()
        {
            // Handles the trigger folder and column nodes; other type numbers add nothing. For
            // triggers, pBind is cleared and rebound with the parent table and MySchema as owner,
            // so the check uses the login schema rather than the node's owner. All three bulk
            // items are enabled together when at least one trigger exists.
            switch (pLeafObj.TypeNo)
            {
                case OBJNO.MYTRIG:
                    mnuTreeNomal.Items.Add(mnuTreeTrgAddNew);
                    mnuTreeNomal.Items.Add(mnuTreeTrgAllEn);
                    mnuTreeNomal.Items.Add(mnuTreeTrgAllDis);
                    mnuTreeNomal.Items.Add(mnuTreeMviewAllComp);
                    pBind.ClearBind();
                    pBind.AddStrBind("vTABLE", ColType.Str, pLeafObj.Parent);
                    pBind.AddStrBind("vOWNER", ColType.Str, MySchema);

                    pDyn.CreateDynaset("SELECT TRIGGER_NAME FROM ALL_TRIGGERS WHERE TABLE_OWNER = :vOWNER AND TABLE_NAME = :vTABLE", pBind);
                    mnuTreeTrgAllEn.Enabled = mnuTreeTrgAllDis.Enabled = mnuTreeMviewAllComp.Enabled = (pDyn.EOF == 0);
                    break;
                case OBJNO.MYCOLUMN:
                    mnuTreeNomal.Items.Add(mnuViewClip);
                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                    // Table columns (ObjTop 0) get rename, edit and drop; columns of other object
                    // types get only comment editing.
                    if (pLeafObj.ObjTop == 0)
                    {
                        mnuTreeNomal.Items.Add(mnuTreeColChgName);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mnuTreeColEditCom);
                        mnuTreeNomal.Items.Add(mnuTreeColEditCol);
                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                        mnuTreeNomal.Items.Add(mnuTreeColDelCol);
                    }
                    else
                    {
                        mnuTreeNomal.Items.Add(mnuTreeColEditCom);
                    }
                    break;
            }
        }

        /*------------------------*
         * ルートメニュー部分４  IND
         *------------------------*/
        private void MMROOT3IND()
        {
            string strSQL;
            // blEx starts true, so a constraint always gets the toggle item; only an index whose
            // lookup leaves pDyn.status nonzero loses it. Both queries read :vOWNER from pBind and
            // add vNAME.
            Boolean blEx = true;
            switch (pLeafObj.TypeNo)
            {
                case OBJNO.MYTABLECONSTRAINT:
                    strSQL = "SELECT STATUS FROM ALL_CONSTRAINTS WHERE CONSTRAINT_NAME = :vNAME AND OWNER = :vOWNER ";
                    pBind.AddStrBind("vNAME", ColType.Str, pLeafObj.Name);

                    pDyn.CreateDynaset(strSQL, pBind);
                    // The assignment inside the condition both sets mnuTreeIndMod's enabled state
                    // and picks the branch. An ENABLED constraint can be modified and is offered
                    // DISABLE; any other status is offered ENABLE. pLeafObj.Action always holds
                    // the keyword opposite to the current state.
                    if (mnuTreeIndMod.Enabled = (pDyn.GetString(0) == "ENABLED"))
                    {
                        mIndConEnb.Text = "無効にする";
                        pLeafObj.Action = "DISABLE";
                    }
                    else
                    {
                        mIndConEnb.Text = "有効にする";
                        pLeafObj.Action = "ENABLE";
                    }
                    break;
                case OBJNO.MYTABLEINDEX:
                    mnuTreeIndMod.Enabled = true;
                    strSQL = "SELECT VISIBILITY FROM ALL_INDEXES WHERE INDEX_NAME = :vNAME AND OWNER = :vOWNER ";
                    pBind.AddStrBind("vNAME", ColType.Str, pLeafObj.Name);

                    pDyn.CreateDynaset(strSQL, pBind);
                    blEx = (pDyn.status == 0);
                    // An INVISIBLE index is offered VISIBLE. Any other value, or a failed lookup,
                    // falls through to INVISIBLE, though after a failed lookup the toggle item is
                    // not added.
                    if (blEx && pDyn.GetString(0) == "INVISIBLE")
                    {
                        mIndConEnb.Text = "可視化";
                        pLeafObj.Action = "VISIBLE";
                    }
                    else
                    {
                        mIndConEnb.Text = "不可視化";
                        pLeafObj.Action = "INVISIBLE";
                    }
                    break;
            }
            mnuTreeNomal.Items.Add(mnuViewClip);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuChangeName);
            mnuTreeNomal.Items.Add(mnuTreeIndMod);
            mnuTreeNomal.Items.Add(mnuTreeIndDel);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            if (blEx == true)
            {
                mnuTreeNomal.Items.Add(mIndConEnb);
            }
            // Rebuild is offered only for indexes, not constraints.
            if (pLeafObj.TypeNo == OBJNO.MYTABLEINDEX)
            {
                mnuTreeNomal.Items.Add(mIndReb);
            }
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeIndGetDDL);
        }

        /*------------------------*
         * ルートメニュー部分４  TRIG
         *------------------------*/
        private void MMROOT3TRG(TreeNode tn)
        {
            mnuTreeNomal.Items.Add(mnuViewClip);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeTrgEdit);
            mnuTreeNomal.Items.Add(mnuTreeTrgChangeSTS);
            mnuTreeNomal.Items.Add(mnuTreeNomCompile);
            mnuTreeNomal.Items.Add(mDbgCompile);
            mnuTreeNomal.Items.Add(new ToolStripSeparator());
            mnuTreeNomal.Items.Add(mnuTreeTrgDel);

            // The status toggle is disabled when the node's text is drawn in red. Selected image 3
            // is treated as the enabled state, so the item reads disable; any other image reads
            // enable.
            mnuTreeTrgChangeSTS.Enabled = (tn.ForeColor != Color.Red);
            if (tn.SelectedImageIndex == 3)
            {
                mnuTreeTrgChangeSTS.Text = "無効にする";
            }
            else
            {
                mnuTreeTrgChangeSTS.Text = "有効にする";
            }
        }

        /*------------------------*
         * ルートメニュー部分４
         *------------------------*/
        private void MMROOT3()
        {
            // Branches on the parent folder node's image: 9 for constraints, 13 for indexes, and 3
            // or 4 for triggers; any other image only sets Parent. SelectedNode must have both a
            // parent and a grandparent, and the grandparent's text is taken as the owning object's
            // name.
            pLeafObj.Parent = SelectedNode.Parent.Parent.Text;
            switch (SelectedNode.Parent.SelectedImageIndex)
            {
                case 9:
                case 13:
                    // The name is cut at the first SepChars character, dropping any suffix shown
                    // in the node label.
                    pLeafObj.Name = pLeafObj.Name.Split(SepChars)[0];
                    pLeafObj.blEnable = true;
                    // Another assignment inside a condition: cascade delete is enabled only under
                    // the constraint folder (image 9), and the same result chooses constraint
                    // versus index typing. A node showing the noTreeImgTblFrKey image is typed
                    // REF_CONSTRAINT.
                    if (mnuTreeIndDelCAS.Enabled = (SelectedNode.Parent.SelectedImageIndex == 9))
                    {
                        pLeafObj.TypeNo = OBJNO.MYTABLECONSTRAINT;
                        if (SelectedNode.SelectedImageIndex == noTreeImgTblFrKey)
                        {
                            pLeafObj.TypeName = "REF_CONSTRAINT";
                        }
                        else
                        {
                            pLeafObj.TypeName = "CONSTRAINT";
                        }
                    }
                    else
                    {
                        pLeafObj.TypeNo = OBJNO.MYTABLEINDEX;
                        pLeafObj.TypeName = "INDEX";
                    }
                    MMROOT3IND();
                    break;
                case 3:
                case 4:
                    pLeafObj.blEnable = true;
                    pLeafObj.TypeNo = OBJNO.MYTRIG;
                    pLeafObj.TypeName = "TRIGGER";
                    MMROOT3TRG(SelectedNode);
                    break;
            }
        }
    }

}

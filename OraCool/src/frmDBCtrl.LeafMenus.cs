/*
 * Builds the right-click menu for whichever node is selected in the schema tree, and handles
 * several of that menu's commands. A mouse click on a node stores it in SelectedNode, and then
 * MakeLeafMenu picks menu items from the node's top-level branch and depth. While doing so it
 * fills pLeafObj with the object's name, owner, parent and type. The command handlers read
 * pLeafObj later, so they act on whatever the last menu build described. pBind and pDyn are shared
 * by every query here: binds are added before a query and cleared afterwards, so each query starts
 * from an empty bind set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using BinTA;

namespace OraCool
{
    public partial class frmDBCtrl : Form
    {
        /// <summary>
        /// The menu is rebuilt from scratch on every call. pLeafObj is reset to defaults, then a
        /// switch on the root-branch index and an inner switch on node depth add the shared
        /// ToolStripItem fields and refine pLeafObj. Enabled flags set on those shared items stay
        /// as they are after this call returns.
        /// </summary>
        private void MakeLeafMenu()
        {
            // The top index is the Index of the node's level-0 ancestor, so every node under the
            // same root branch gets the same value. For example, a level-3 node whose root is the
            // fifth root node gives 4 and takes the SQL branch.
            int iIndex = ppGetTopIndex(SelectedNode);

            // Clearing first stops items from the previous selection from staying in the menu,
            // because the same item instances are added again on each call.
            mnuTreeNomal.Items.Clear();
            // These defaults are written on every call so that a value from the previously
            // selected node cannot reach the click handlers. Branches below overwrite only the
            // fields they need.
            pLeafObj.blEnable = false;

            pLeafObj.ObjTop = iIndex;
            pLeafObj.Name = SelectedNode.Text;
            pLeafObj.Owner = MySchema;
            pLeafObj.Parent = "";

            // vTABLE and vOWNER stay bound while the helper calls below run, until ClearBind at
            // the end of this method.
            pBind.AddStrBind("vTABLE", 0, pLeafObj.Name, 0);
            pBind.AddStrBind("vOWNER", 0, MySchema, 0);

            switch (iIndex)
            {
                #region index=10 権限
                // For a level-1 privilege node, a text of the form "ABC (DEF)" gives IndexOf 3, so
                // the name becomes "ABC" and the grant item is offered. A text without " (" keeps
                // the full text and offers only the copy item.
                case 10:            //権限
                    if (SelectedNode.Level == 1)
                    {
                        pLeafObj.TypeName = "PRIVILEGE";
                        pLeafObj.TypeNo = OBJNO.PRIVILEGE;
                        mnuTreeNomal.Items.Add(mnuViewClip);
                        int iPos = pLeafObj.Name.IndexOf(" (");
                        if (iPos != -1)
                        {
                            pLeafObj.Name = pLeafObj.Name.Substring(0, iPos);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeRoleGrant);
                        }
                    }
                    break;
                #endregion
                #region index=9,11
                // Branches 9 and 11 act only at levels 1, 3 and 4. Nodes at other depths add
                // nothing here and end up with the fallback copy item.
                case 9:
                case 11:
                    switch (SelectedNode.Level)
                    {
                        #region Level=1
                        case 1:
                            // When the top index equals noTreeImgTblFrKey, the type becomes
                            // OBJPRIV but no items are added, so the menu falls back to
                            // mnuViewClip.
                            if (iIndex == noTreeImgTblFrKey)
                            {
                                pLeafObj.TypeName = "OBJPRIV";
                                pLeafObj.TypeNo = OBJNO.OBJPRIV;
                                break;
                            }
                            pLeafObj.TypeName = "ROLE";
                            pLeafObj.TypeNo = OBJNO.ROLE;
                            mnuTreeNomal.Items.Add(mnuViewClip);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeRoleGrant);
                            break;
                        #endregion
                        #region Level=3
                        case 3:
                            // Level-3 children that carry the privilege-child image are handled
                            // like privilege nodes above. Any other level-3 node takes its object
                            // type from its parent's image through SynObjType, and execute is
                            // enabled only for SQL-data nodes.
                            if (SelectedNode.SelectedImageIndex == noTreeImgPrivsChild)
                            {
                                pLeafObj.TypeName = "PRIVILEGE";
                                pLeafObj.TypeNo = OBJNO.PRIVILEGE;
                                mnuTreeNomal.Items.Add(mnuViewClip);
                                int iPos = pLeafObj.Name.IndexOf(" (");
                                if (iPos != -1)
                                {
                                    pLeafObj.Name = pLeafObj.Name.Substring(0, iPos);
                                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                    mnuTreeNomal.Items.Add(mnuTreeRoleGrant);
                                }
                            }
                            else
                            {
                                SynObjType(SelectedNode.Parent.SelectedImageIndex, true);
                                mSqlExec.Enabled = (SelectedNode.SelectedImageIndex == noTreeImgSQLData);
                            }
                            break;
                        #endregion
                        #region Level=4
                        case 4:
                            // Only nodes whose grandparent has image index 2 get items here. The
                            // parent text is split twice. For a text "A B: C D", splitting on
                            // spaces and colons gives [A,B,C,D], so the type name is D. Splitting
                            // on spaces alone gives [A,B:,C,D], so the parent is A. The text must
                            // yield at least four tokens, or typename[3] throws.
                            if (SelectedNode.Parent.Parent.SelectedImageIndex == 2)
                            {
                                string[] typename;
                                typename = (SelectedNode.Parent.Text).Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);

                                pLeafObj.Parent = SelectedNode.Parent.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                                pLeafObj.TypeName = typename[3];

                                switch (pLeafObj.TypeName)
                                {
                                    case WDPACKAGE:
                                        // Package members are offered bind and execute only when
                                        // the parent has the package-data image and the node is
                                        // not a privilege node. Both items are then enabled only
                                        // if the node itself has the SQL-data image.
                                        if (SelectedNode.Parent.SelectedImageIndex == noTreeImgPackData && SelectedNode.SelectedImageIndex != noTreeImgPrivs)
                                        {
                                            mnuTreeNomal.Items.Add(mnuViewClip);
                                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                            mnuTreeNomal.Items.Add(mSqlBind);
                                            mnuTreeNomal.Items.Add(mSqlExec);
                                            mSqlBind.Enabled = mSqlExec.Enabled = (SelectedNode.SelectedImageIndex == noTreeImgSQLData);
                                        }
                                        break;
                                    case WDFUNCTION:
                                    case WDPROCEDURE:
                                        // For functions and procedures, nodes whose text starts
                                        // with "RETURN" get no items. Inside this block the
                                        // parent's image is already known to be SQL data, so both
                                        // items end up enabled.
                                        if (SelectedNode.Parent.SelectedImageIndex == noTreeImgSQLData
                                            && !pLeafObj.Name.StartsWith("RETURN")
                                            && SelectedNode.SelectedImageIndex != noTreeImgPrivs)
                                        {
                                            mnuTreeNomal.Items.Add(mnuViewClip);
                                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                            mnuTreeNomal.Items.Add(mSqlBind);
                                            mnuTreeNomal.Items.Add(mSqlExec);
                                            mSqlBind.Enabled = mSqlExec.Enabled = (SelectedNode.Parent.SelectedImageIndex == noTreeImgSQLData);
                                        }
                                        break;
                                }
                            }
                            break;
                        #endregion
                    }
                    break;
                #endregion
                #region index=7,8
                // Branches 7 and 8 add items only at level 2. The owner is forced to SYS, and the
                // table-get submenu is offered with its DDL and comments entries disabled.
                case 7:
                case 8:
                    switch (SelectedNode.Level)
                    {
                        #region Level=2
                        case 2:
                            pLeafObj.TypeName = "DICTIONARY";
                            pLeafObj.Owner = "SYS";
                            mnuTreeNomal.Items.Add(mnuViewClip);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeTblGet);

                            mnuTreeTblGetDDL.Enabled = false;
                            mnuTreeTblGetCOMMENTS.Enabled = false;
                            break;
                        #endregion
                    }
                    break;
                #endregion
                #region index=6
                // Synonym nodes read the pattern from the image of their level-1 ancestor, walking
                // up one more parent for each extra level. The object type comes from the image of
                // the level-2 ancestor.
                case 6:             //=== 同義語 ===
                    switch (SelectedNode.Level)
                    {
                        case 1:     //ルート
                            SynPattern(SelectedNode.SelectedImageIndex);
                            // SynPattern sets TypeNo here. When it sets MYPUBALLSYNONYM, no items
                            // are added and the fallback copy item is used.
                            if (pLeafObj.TypeNo != OBJNO.MYPUBALLSYNONYM)
                            {
                                pLeafObj.TypeName = WDSYNONYM;
                                mnuTreeNomal.Items.Add(mnuRootTblAdd);
                                mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                mnuTreeNomal.Items.Add(mnuDeleteSynonymAll);
                            }
                            break;
                        case 2:
                            // Unlike level 1, these items are added before the helpers run, so
                            // every level-2 synonym node offers them whatever pattern results.
                            mnuTreeNomal.Items.Add(mnuRootTblAdd);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuDeleteSynonymAll);
                            SynPattern(SelectedNode.Parent.SelectedImageIndex);
                            SynObjType(SelectedNode.SelectedImageIndex, false);
                            break;
                        case 3:     //プロパティ
                            SynPattern(SelectedNode.Parent.Parent.SelectedImageIndex);
                            SynObjType(SelectedNode.Parent.SelectedImageIndex, true);
                            mSqlExec.Enabled = (SelectedNode.SelectedImageIndex == noTreeImgSQLData);
                            break;
                        // This mirrors the level-4 handling of branches 9 and 11, except that
                        // privilege-image nodes are not excluded.
                        case 4:
                            SynPattern(SelectedNode.Parent.Parent.Parent.SelectedImageIndex);
                            if (SelectedNode.Parent.Parent.SelectedImageIndex == 2)         //同義対象
                            {
                                string[] typename;
                                typename = (SelectedNode.Parent.Text).Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);

                                pLeafObj.Parent = SelectedNode.Parent.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                                pLeafObj.TypeName = typename[3];

                                switch (pLeafObj.TypeName)
                                {
                                    case WDPACKAGE:
                                        if (SelectedNode.Parent.SelectedImageIndex == noTreeImgPackData)
                                        {
                                            mnuTreeNomal.Items.Add(mnuViewClip);
                                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                            mnuTreeNomal.Items.Add(mSqlBind);
                                            mnuTreeNomal.Items.Add(mSqlExec);
                                            mSqlBind.Enabled = mSqlExec.Enabled = (SelectedNode.SelectedImageIndex == noTreeImgSQLData);
                                        }
                                        break;
                                    case WDFUNCTION:
                                    case WDPROCEDURE:
                                        if (SelectedNode.Parent.SelectedImageIndex == noTreeImgSQLData
                                            && !pLeafObj.Name.StartsWith("RETURN"))
                                        {
                                            mnuTreeNomal.Items.Add(mnuViewClip);
                                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                            mnuTreeNomal.Items.Add(mSqlBind);
                                            mnuTreeNomal.Items.Add(mSqlExec);
                                            mSqlBind.Enabled = mSqlExec.Enabled = (SelectedNode.Parent.SelectedImageIndex == noTreeImgSQLData);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    break;
                #endregion
                #region index=5
                // Sequences get no items at levels other than 0 and 1. The type is fixed before
                // the level switch, so those nodes still carry the sequence type.
                case 5:             //=== シーケンス　===
                    pLeafObj.TypeName = WDSEQUENCE;
                    pLeafObj.TypeNo = OBJNO.MYSEQUENCE;
                    switch (SelectedNode.Level)
                    {
                        case 0:     //ルートだった
                            mnuTreeNomal.Items.Add(mnuRootTblAdd);
                            break;
                        case 1:     //テーブルノード
                            mnuTreeNomal.Items.Add(mnuViewClip);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mNextVal);
                            mnuTreeNomal.Items.Add(mSetVal);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeTblChgName);
                            mnuTreeNomal.Items.Add(mnuTreeNomEdit);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeNomDelete);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuObjPerm);

                            // A level-1 node with the information image takes its object name from
                            // its parent's text instead of its own.
                            if (SelectedNode.SelectedImageIndex == noTreeImgInfomation)    //プロパティから
                            {
                                pLeafObj.Name = SelectedNode.Parent.Text;
                            }
                            break;
                    }
                    break;
                #endregion
                #region index=4
                case 4:             //=== SQL ===
                    switch (SelectedNode.Level)
                    {
                        case 1:     //ルート
                            // SQLPattern receives the level-1 node text. For deeper nodes it
                            // receives the matching ancestor's text (parent at level 2,
                            // grandparent at level 3), and it sets pLeafObj.TypeNo, which the
                            // switches below test.
                            SQLPattern(SelectedNode.Text);
                            mnuTreeNomal.Items.Add(mnuTreeSQLAddNew);
                            if (SelectedNode.Nodes.Count > 0)
                            {
                                mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                // The compile-all item is offered only when the branch has child
                                // nodes. Its text is assigned each time because the same item
                                // instance is shared.
                                mnuTreeNomal.Items.Add(mnuTreeMviewAllComp);
                                mnuTreeMviewAllComp.Text = "すべてコンパイル";
                            }
                            break;
                        case 2:     //全体
                            SQLPattern(SelectedNode.Parent.Text);
                            mnuTreeNomal.Items.Add(mnuViewClip);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            // Packages get neither execute nor debug-execute. Other objects get
                            // both, enabled only when the node has the SQL-data image.
                            if (pLeafObj.TypeNo != OBJNO.MYPACKAGE)
                            {
                                mnuTreeNomal.Items.Add(mSqlExec);
                                mnuTreeNomal.Items.Add(mDbgExe);
                            }
                            mnuTreeNomal.Items.Add(mnuTreeNomEdit);
                            mnuTreeNomal.Items.Add(mnuTreeNomCompile);
                            mnuTreeNomal.Items.Add(mDbgCompile);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuTreeNomDelete);
                            mnuTreeNomal.Items.Add(new ToolStripSeparator());
                            mnuTreeNomal.Items.Add(mnuObjPerm);

                            mDbgExe.Enabled = mSqlExec.Enabled = (SelectedNode.SelectedImageIndex == noTreeImgSQLData);
                            break;
                        case 3:     //各プロシージャ
                            SQLPattern(SelectedNode.Parent.Parent.Text);
                            pLeafObj.Parent = SelectedNode.Parent.Text;

                            // For level-3 members, package members are offered bind, execute and
                            // debug only when both the node and its parent have the expected
                            // images. Procedure and function members get copy and bind unless
                            // their text starts with "RETURN".
                            switch (pLeafObj.TypeNo)
                            {
                                case OBJNO.MYPACKAGE:
                                    if (SelectedNode.SelectedImageIndex == noTreeImgSQLData && SelectedNode.Parent.SelectedImageIndex == noTreeImgPackData)
                                    {
                                        mnuTreeNomal.Items.Add(mnuViewClip);
                                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                        mnuTreeNomal.Items.Add(mSqlBind);
                                        mnuTreeNomal.Items.Add(mSqlExec);
                                        mnuTreeNomal.Items.Add(mDbgExe);
                                        mDbgExe.Enabled = mSqlExec.Enabled = true;
                                    }
                                    break;
                                case OBJNO.MYPROCEDURE:
                                case OBJNO.MYFUNCTION:
                                    if (!pLeafObj.Name.StartsWith("RETURN"))
                                    {
                                        mnuTreeNomal.Items.Add(mnuViewClip);
                                        mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                        mnuTreeNomal.Items.Add(mSqlBind);
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
                #endregion
                #region index=2,3
                case 2:     //ビュー
                case 3:     //マテリアライズドビュー
                    // Views and materialized views share this branch. Only the type differs, and
                    // it is chosen from the top index before the level switch.
                    if (iIndex == 3)
                    {
                        pLeafObj.TypeName = WDMATEVIEW;
                        pLeafObj.TypeNo = OBJNO.MYMTVIEW;
                    }
                    else
                    {
                        pLeafObj.TypeName = WDVIEW;
                        pLeafObj.TypeNo = OBJNO.MYVIEW;
                    }
                    switch (SelectedNode.Level)
                    {
                        case 0:
                            MMROOT0();
                            break;
                        case 1:
                            MMROOT1();
                            break;
                        case 2:
                            pLeafObj.Parent = SelectedNode.Parent.Text;
                            // At level 2, the node image refines the type. Image 7 is treated as a
                            // column and turns blEnable on. Images 3 and 4 become triggers. Images
                            // 9 and 13 become constraints and add the index item. Images 5, 6 and
                            // 8 leave the view type. MMROOT2 then runs in every case.
                            switch (SelectedNode.SelectedImageIndex)
                            {
                                case 7:
                                    pLeafObj.blEnable = true;
                                    pLeafObj.TypeName = "COLUMN";
                                    pLeafObj.TypeNo = OBJNO.MYCOLUMN;
                                    break;
                                case 3:
                                case 4:
                                    pLeafObj.TypeNo = OBJNO.MYTRIG;
                                    break;
                                case 9:
                                case 13:
                                    pLeafObj.TypeNo = OBJNO.MYTABLECONSTRAINT;
                                    mnuTreeNomal.Items.Add(mnuTreeIndAdd);
                                    break;
                                case 5:
                                    break;
                                case 6:
                                    break;
                                case 8:
                                    break;
                            }
                            MMROOT2();
                            break;
                        case 3:
                            MMROOT3();
                            break;
                    }
                    break;
                #endregion
                #region index=0,1
                // Plain tables (index 0) get the full helper menus. External tables (index 1) get
                // no items at level 0, none for triggers or constraints, and only copy and
                // comment-edit for columns.
                case 0:     //テーブル
                case 1:     //外部テーブル
                    pLeafObj.TypeName = WDTABLE;
                    pLeafObj.TypeNo = OBJNO.MYTABLE;
                    switch (SelectedNode.Level)
                    {
                        case 0:
                            if (iIndex != 0)
                            {
                                break;
                            }
                            MMROOT0();
                            break;
                        case 1:
                            // Only table nodes at level 1, and column nodes, set blEnable to true.
                            // Every other path leaves the false set at the top of this method.
                            pLeafObj.blEnable = true;
                            MMROOT1();
                            break;
                        case 2:
                            pLeafObj.Parent = SelectedNode.Parent.Text;
                            switch (SelectedNode.SelectedImageIndex)
                            {
                                case 5:
                                case 6:
                                case 8:
                                    break;
                                case 7:
                                    pLeafObj.blEnable = true;
                                    pLeafObj.TypeName = "COLUMN";
                                    pLeafObj.TypeNo = OBJNO.MYCOLUMN;
                                    if (iIndex == 0)
                                    {
                                        MMROOT2();
                                        break;
                                    }
                                    mnuTreeNomal.Items.Add(mnuViewClip);
                                    mnuTreeNomal.Items.Add(new ToolStripSeparator());
                                    mnuTreeNomal.Items.Add(mnuTreeColEditCom);
                                    break;
                                case 3:
                                case 4:
                                    pLeafObj.TypeNo = OBJNO.MYTRIG;
                                    if (iIndex != 0)
                                    {
                                        break;
                                    }
                                    MMROOT2();
                                    break;
                                case 9:
                                case 13:
                                    pLeafObj.TypeNo = OBJNO.MYTABLECONSTRAINT;
                                    if (iIndex != 0)
                                    {
                                        break;
                                    }
                                    mnuTreeNomal.Items.Add(mnuTreeIndAdd);
                                    break;
                            }
                            break;
                        case 3:
                            MMROOT3();
                            break;
                    }
                    break;
                    #endregion
            }
            // Removing vTABLE and vOWNER here lets each click handler add exactly the binds its
            // own query needs.
            pBind.ClearBind();

            // This fallback means the menu always has at least the copy item, so it is never shown
            // empty.
            if (mnuTreeNomal.Items.Count == 0)//空のメニューは表示しない
            {
                mnuTreeNomal.Items.Add(mnuViewClip);
            }

            // Attaching the menu to the node makes the next right-click on it show this freshly
            // built menu.
            SelectedNode.ContextMenuStrip = mnuTreeNomal;
        }
        /// <summary>
        /// The permission dialog repeats until it is cancelled, its output is routed to the editor,
        /// or its statement runs without error. After an execution error the same dialog instance
        /// is shown again. With chkMakeDDL checked, the generated text is placed in a new editor
        /// box instead of being executed, and the method returns without updating the status line.
        /// </summary>
        private void AdminPrivs(string ObjType, string ObjName)
        {
            frmPermitt frmDlg = new frmPermitt(pDyn, ObjType, ObjName, MySchema, pubOwnList);
            while (true)
            {
                if (frmDlg.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                if (frmDlg.chkMakeDDL.Checked)
                {
                    CreateNewTextBox("Permission");
                    txtSQL.Text = frmDlg.strRes;
                    return;
                }
                ExecuteSQL(pDyn, frmDlg.strRes);
                if (!ExeSqlErr(pDyn))
                {
                    break;
                }
            }
            stsInfo.Text = "完了しました";
        }
        private void mnuObjPerm_Click(object sender, EventArgs e)
        {
            // Invoked from mnuAdmObj, or with nothing selected, the dialog opens with no object
            // preset.
            if (sender.Equals(mnuAdmObj) || treeTable.SelectedNode == null)
            {
                AdminPrivs("", "");
            }
            else
            {
                // The type and name come from the last MakeLeafMenu run, so they describe the node
                // the menu was built for.
                AdminPrivs(pLeafObj.TypeName, pLeafObj.Name);
            }
        }
        private void treeTable_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // While btnExec is disabled, tree clicks are ignored and focus returns to the SQL box,
            // so the menu and pLeafObj keep their previous state.
            if(!btnExec.Enabled)
            {
                txtSQL.Focus();
                return;
            }

            // A root node with no children gets a "..." placeholder child so that the tree draws
            // an expand marker for it.
            if (e.Node.Level == 0 && e.Node.Nodes.Count == 0)//ダミー入れて＋をつける
            {
                e.Node.Nodes.Add("...");
            }
            // Both fields are set before MakeLeafMenu, which reads SelectedNode to pick the
            // branch.
            SelectedNode = e.Node;
            treeTable.SelectedNode = e.Node;
            MakeLeafMenu();
        }
        /// <summary>
        /// Walks up as many parents as the node's level and returns that ancestor's Index. For
        /// example, a level-2 node under the root at index 3 returns 3. Levels 0 to 6 are handled.
        /// Deeper nodes show an error message and still walk up seven parents.
        /// </summary>
        private int ppGetTopIndex(TreeNode tn)
        {
            int iIndex;
            switch (tn.Level)
            {
                case 0:
                    iIndex = tn.Index;
                    break;
                case 1:
                    iIndex = tn.Parent.Index;
                    break;
                case 2:
                    iIndex = tn.Parent.Parent.Index;
                    break;
                case 3:
                    iIndex = tn.Parent.Parent.Parent.Index;
                    break;
                case 4:
                    iIndex = tn.Parent.Parent.Parent.Parent.Index;
                    break;
                case 5:
                    iIndex = tn.Parent.Parent.Parent.Parent.Parent.Index;
                    break;
                case 6:
                    iIndex = tn.Parent.Parent.Parent.Parent.Parent.Parent.Index;
                    break;
                default:
                    MessageBox.Show("想定外の深さ", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    iIndex = tn.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Index;
                    break;
            }
            return iIndex;
        }
        /// <summary>
        /// Produces a COMMENT ON script for the object and all its columns in a new editor box,
        /// without running it. Materialized views read their object comment from
        /// ALL_MVIEW_COMMENTS. Every other type reads ALL_TAB_COMMENTS and is scripted as WDTABLE.
        /// </summary>
        private void mnuTreeTblGetCOMMENTS_Click(object sender, EventArgs e)
        {
            CreateNewTextBox("GetComments");
            string wType = pLeafObj.TypeName;
            string strSQL, resComm, strCol;
            StringBuilder sb = new StringBuilder();
            int iMode;

            switch (wType)
            {
                case WDMATEVIEW:
                    iMode = 1;
                    strSQL = "SELECT COMMENTS FROM ALL_MVIEW_COMMENTS WHERE MVIEW_NAME = :vTABLE AND OWNER = :vOWNER";
                    break;
                default:
                    strSQL = "SELECT COMMENTS FROM ALL_TAB_COMMENTS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER";
                    iMode = 0;
                    break;
            }

            pBind.AddStrBind("vTABLE", 0, pLeafObj.Name, 0);
            pBind.AddStrBind("vOWNER", 0, pLeafObj.Owner, 0);
            pDyn.CreateDynaset(strSQL, pBind);
            // Only the first row's comment is used. A null result becomes an empty comment in the
            // script.
            resComm = pDyn.GetString(0);

            // Single quotes are doubled so that the text stays inside the SQL literal, so it's
            // becomes 'it''s'. Each statement ends with a semicolon and CRLF, one per line.
            sb.Append("COMMENT ON " + (iMode == 1 ? WDMATEVIEW : WDTABLE) + " " + pLeafObj.Name + " IS '" + (resComm ?? "").Replace("'", "''") + "';\r\n");

            // The left join to ALL_TAB_COLUMNS exists only to order the rows by COLUMN_ID, so
            // columns come out in definition order. The one vOWNER bind filters both views.
            strSQL = "SELECT ACC.COLUMN_NAME,ACC.COMMENTS " 
                + "FROM ALL_COL_COMMENTS ACC LEFT JOIN ALL_TAB_COLUMNS ATC "
                + "ON ACC.TABLE_NAME = ATC.TABLE_NAME "
                + "AND ACC.COLUMN_NAME = ATC.COLUMN_NAME " 
                + "AND ATC.OWNER = :vOWNER "
                + "WHERE ACC.TABLE_NAME = :vTABLE AND ACC.OWNER = :vOWNER ORDER BY ATC.COLUMN_ID";

            pDyn.CreateArrayset(strSQL, pBind);
            // Rows are read until EOF becomes nonzero. A table with no column comments adds
            // nothing after the object-level line.
            while (pDyn.EOF == 0)
            {
                strCol = pDyn.GetString(0);
                resComm = pDyn.GetString(1);
                sb.Append("COMMENT ON COLUMN " + pLeafObj.Name + "." + strCol + " IS '" + (resComm ?? "").Replace("'", "''") + "';\r\n");
                pDyn.MoveNext();
            }

            pBind.ClearBind();
            txtSQL.Text = sb.ToString();
        }
        /// <summary>
        /// Edits one column's comment. pLeafObj.Parent holds the table and pLeafObj.Name the
        /// column, as MakeLeafMenu sets them for level-2 column nodes. The current comment is read
        /// first to pre-fill the dialog.
        /// </summary>
        private void mnuTreeColEditCom_Click(object sender, EventArgs e)
        {
            pBind.AddStrBind("vTABLE", 0, pLeafObj.Parent, 0);
            pBind.AddStrBind("vOWNER", 0, pLeafObj.Owner, 0);

            string wColNm = pLeafObj.Name;
            pBind.AddStrBind("vCOLUMN", 0, wColNm, 0);
            pDyn.CreateDynaset(
               "SELECT COMMENTS FROM ALL_COL_COMMENTS WHERE TABLE_NAME = :vTABLE AND COLUMN_NAME = :vCOLUMN "
               + " AND OWNER = :vOWNER",
               pBind);
            string resComm = pDyn.GetString(0);
            // Binds are cleared before the dialog opens, because the COMMENT statement below is
            // built by concatenation and uses no binds.
            pBind.ClearBind();

            string strSQL;
            frmGetData frmDlg = new frmGetData("カラム[" + wColNm + "]のコメントを変更します", resComm);
            frmDlg.Text = "テーブル[" + pLeafObj.Parent + "]";
            frmDlg.ShowDialog();
            if (frmDlg.DialogResult == DialogResult.OK)
            {
                resComm = frmDlg.sRes;
                // A null dialog result is written as an empty comment, and quotes are doubled as
                // in the script builder. The tree is refreshed only when ExeSqlErr reports
                // success.
                strSQL = "COMMENT ON COLUMN " + pLeafObj.Parent + "." + wColNm + " IS '" + (frmDlg.sRes ?? "").Replace("'", "''") + "'";
                ExecuteSQL(pDyn, strSQL);
                if (!ExeSqlErr(pDyn))
                {
                    UpdateLeaf(true);
                    stsInfo.Text = "完了しました";
                }
            }
            frmDlg.Dispose();

            pBind.ClearBind();
        }
        /// <summary>
        /// Edits the object-level comment. Materialized views read and write using the WDMATEVIEW
        /// keyword. Tables and views both read ALL_TAB_COMMENTS and write COMMENT ON WDTABLE, and
        /// only the dialog title differs between them.
        /// </summary>
        private void mnuTreeTblComment_Click(object sender, EventArgs e)
        {
            pBind.AddStrBind("vTABLE", 0, pLeafObj.Name, 0);
            pBind.AddStrBind("vOWNER", 0, pLeafObj.Owner, 0);

            string wType = pLeafObj.TypeName;
            string resComm, strSQL, ocsWord, targetStr;
            frmGetData frmDlg;

            switch (wType)
            {
                case WDMATEVIEW:
                    ocsWord = "マテビュー["; 
                    strSQL = "SELECT COMMENTS FROM ALL_MVIEW_COMMENTS WHERE MVIEW_NAME = :vTABLE"
                        + " AND OWNER = :vOWNER";
                    pDyn.CreateDynaset(strSQL, pBind);
                    targetStr = WDMATEVIEW;
                    break;
                default:
                    strSQL = "SELECT COMMENTS FROM ALL_TAB_COMMENTS WHERE TABLE_NAME = :vTABLE"
                        + " AND OWNER = :vOWNER";
                    pDyn.CreateDynaset(strSQL, pBind);
                    ocsWord = (pLeafObj.TypeName == WDVIEW) ? "ビュー[" : "テーブル["; 
                    targetStr = WDTABLE;
                    break;
            }
            
            // Each branch has already run its query, so this reads the first row of whichever
            // dialect was chosen.
            resComm = pDyn.GetString(0);
            frmDlg = new frmGetData("コメントを変更します", resComm);
            frmDlg.Text = ocsWord + pLeafObj.Name + "]";
            frmDlg.ShowDialog();
            if (frmDlg.DialogResult == DialogResult.OK)
            {
                resComm = frmDlg.sRes;
                strSQL = "COMMENT ON " + targetStr  + " " + pLeafObj.Name + " IS '" + (frmDlg.sRes ?? "").Replace("'", "''") + "'";
                ExecuteSQL(pDyn, strSQL);
                if (!ExeSqlErr(pDyn))
                {
                    UpdateLeaf(true);
                    stsInfo.Text = "完了しました";
                }
            }
            frmDlg.Dispose();
            pBind.ClearBind();
        }
        /// <summary>
        /// Renames the column held in pLeafObj.Name on the table in pLeafObj.Parent. The new name
        /// is taken exactly as typed in the dialog and concatenated into ALTER TABLE. On success
        /// the tree is refreshed with UpdateLeaf(false), unlike the comment edits, which pass true.
        /// </summary>
        private void mnuTreeColChgName_Click(object sender, EventArgs e)
        {
            string strSQL;
            string wTblNm = pLeafObj.Parent;
            frmGetData frmDlg = new frmGetData(pLeafObj.Name + "を変更します", pLeafObj.Name);
            frmDlg.Text = "テーブル[" + wTblNm + "]";
            frmDlg.ShowDialog();
            if (frmDlg.DialogResult == DialogResult.OK)
            {
                strSQL = "ALTER TABLE " + wTblNm + " RENAME COLUMN "
                                        + pLeafObj.Name + " TO " + frmDlg.sRes;
                ExecuteSQL(pDyn, strSQL);
                if (!ExeSqlErr(pDyn))
                {
                    UpdateLeaf(false);
                    stsInfo.Text = "完了しました";
                }
            }
            frmDlg.Dispose();
        }
    }
}

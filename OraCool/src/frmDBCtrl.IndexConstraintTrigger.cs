/*
 * Runs the tree context-menu actions for indexes, constraints, triggers, new views, materialized
 * views, synonyms, tables and sequences, and fetches DDL for the selected object. Handlers read
 * names from the selected tree node's text, taking the first space-separated token, or from
 * pLeafObj. They run SQL through pDyn with bind values in the shared pBind, and report results in
 * stsInfo, moving long error text to txtConsole. Create and edit dialogs loop until the user
 * cancels, the statement succeeds, or the DDL is only written to a new SQL tab. A failed edit
 * re-runs the original DDL from DBMS_METADATA.GET_DDL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ConvoyLib;
using BinTA;

namespace OraCool
{
	public partial class frmDBCtrl : Form
	{
		/// <summary>
		/// Drops the selected index, or the selected constraint together with its backing index,
		/// after an OK/Cancel confirmation. The node's image index picks the mode, and any other
		/// node is ignored.
		/// </summary>
		private void mnuTreeIndDelNOM_Click(object sender, EventArgs e)
		{
			// The grandparent node's first token is the table name that ALTER TABLE uses.
			string muEleName = SelectedNode.Parent.Parent.Text;
			string[] pEleName = muEleName.Split(' ');
			string mType = pEleName[0];
			string tTarget, myIndName;
			int pc;
			DialogResult r;
			string strFunctionErr = null;

			// pc is 1 for images from 9 up to, but not including, noTreeImgTblUNKey, which is the
			// constraint path. It is 0 for the index image range.
			if ((SelectedNode.ImageIndex >= 9)
				&& (SelectedNode.ImageIndex < noTreeImgTblUNKey))
				pc = 1;
			else if ((SelectedNode.ImageIndex >= noTreeImgTblIndBtree)
				&& (SelectedNode.ImageIndex <= noTreeImgTblIndUnique))
				pc = 0;
			else
				return;
			string[] qEleName = SelectedNode.Text.Split(' ');
			myIndName = qEleName[0];

			// 2008/06/26 DROP
			r = MessageBox.Show((pc==1 ? "制約[" : LeafNMINDEX) + myIndName + "]を削除します",
				SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			if (r == DialogResult.OK) { 
				// A recordset left from an unsuccessful earlier call is closed before new queries
				// run on pDyn.
				if (pDyn.status != SqlStatus.SUCCESS)
					pDyn.CloseRecordset();
				// 2008/06/26 分岐追加
				if (pc == 1) {
					// The backing index name is read from the first row of the constraint/index
					// join before the constraint is dropped.
					pBind.AddStrBind("vCONSTNAME", 0, myIndName, 0);
					pDyn.CreateDynaset("SELECT UC.INDEX_NAME FROM USER_CONSTRAINTS UC "
						+ "INNER JOIN USER_INDEXES UI ON UC.INDEX_NAME = UI.INDEX_NAME WHERE CONSTRAINT_NAME = :vCONSTNAME",
						pBind);
					tTarget = pDyn.GetString(0);
					pBind.ClearBind();
					// " CASCADE" is added only when the sender's string form is exactly "CASCADE".
					ExecuteSQL(pDyn, "ALTER TABLE " + mType + " DROP CONSTRAINT "
						+ myIndName + (sender.ToString() == "CASCADE" ? " CASCADE" : ""));
					// From here on the name refers to the backing index, so the DROP INDEX below
					// targets it rather than the constraint.
					myIndName = tTarget;
					// 制約同時削除で自動削除されていれば先へ進む
					if (pDyn.status != SqlStatus.SUCCESS) 
						pc = 0;
				}
				// Trace for a constraint: if the constraint drop succeeds, pc stays 1 and DROP
				// INDEX runs. A failure of that DROP INDEX is then not reported, because the next
				// check needs pc == 0. If the constraint drop fails, pc becomes 0, DROP INDEX is
				// skipped, and the error is shown.
				if (pDyn.status == SqlStatus.SUCCESS)
					ExecuteSQL(pDyn, "DROP INDEX " + myIndName);
				if ((pc == 0) && (pDyn.status != SqlStatus.SUCCESS)) {
					pDyn.GetLastErr(ref strFunctionErr);
					// Only messages longer than 30 characters go to the console tab;
					// shorter ones fit in the status bar.
					if (strFunctionErr.Length > 30) {
						txtConsole.Text += strFunctionErr + "\r\n";
						stsInfo.Text = "エラー詳細はコンソールに出力しました";
						tabInform.SelectedIndex = 1;
					} else
						stsInfo.Text = strFunctionErr;
					return;
				}
				UpdateLeaf();
				stsInfo.Text = "完了しました";
			}
		}

		/// <summary>
		/// Moves the selection to the first child of the primary-key or index group node, adding a
		/// "..." placeholder if there is none. This lets MakeConstraint and MakeIndex find the
		/// table at SelectedNode.Parent.Parent, just as they do when editing an existing leaf.
		/// </summary>
		private void mnuTreeIndAdd_Click(object sender, EventArgs e)
		{
			// 2008/06/26 制約用に改変
			if (SelectedNode.Text.StartsWith(LeafNMPRIMARY)) {
				if (SelectedNode.Nodes.Count == 0)
					SelectedNode.Nodes.Add("...");	// 展開ノード追加
				SelectedNode = SelectedNode.Nodes[0];
				MakeConstraint(true);
			} else if (SelectedNode.Text.StartsWith(LeafNMINDEX)) {
				if (SelectedNode.Nodes.Count == 0)
					SelectedNode.Nodes.Add("...");	// 展開ノード追加
				SelectedNode = SelectedNode.Nodes[0];
				MakeIndex(true);
			}
		}

		/// <summary>
		/// Opens the edit dialog that matches the leaf type. Any other type does nothing.
		/// </summary>
		private void mnuTreeIndMod_Click(object sender, EventArgs e)
		{
			if (pLeafObj.TypeNo == OBJNO.MYTABLECONSTRAINT)
				MakeConstraint(false);
			else if (pLeafObj.TypeNo == OBJNO.MYTABLEINDEX)
				MakeIndex(false);
		}

		/// <summary>
		/// Shows frmIndex to create an index (NewKey true) or rebuild one. It fills the dialog with
		/// the table's columns, the tablespaces, and for an edit the current columns, tablespace
		/// and original DDL. It then executes or only writes out the generated statement.
		/// </summary>
		private void MakeIndex(bool NewKey)
		{
			string resultStr = null;
			string[] aColList;
			int i,j,k;
			string[] pIndName = null;

			string muEleName = SelectedNode.Parent.Parent.Text;
			string[] pEleName = muEleName.Split(' ');
			string tTable = pEleName[0];
			// 2008/06/25 編集内容把握用
			string myIndName, myTblSp, tOrg = "";
			// 作成フォーム
			frmIndex fNew;
			string[] colSpace;

			// カラムリストボックス用文字列作成
			k = SelectedNode.Parent.Index;
			for (; k > 0; k--) {
				if (SelectedNode.Parent.Parent.Nodes[k].ImageIndex == 7)
					break;
			}
			k++;		// 繰り返し回数はノードIndex+1まで
			j = i = 0;
			for (; SelectedNode.Parent.Parent.Nodes[j].ImageIndex != 7; j++ ) ;
			aColList = new string[k - j];
			while (j < k) {
				aColList[i] = SelectedNode.Parent.Parent.Nodes[j].Text;
				j++;
				i++;
			}

			if (NewKey) {
				myIndName = "";
				myTblSp = "";
				// Splitting "" yields one empty string, so a new index starts with a single empty
				// column entry.
				colSpace = "".Split(',');
			}
			else {
				// 編集されるインデックスのカラム文字列
				pIndName = SelectedNode.Text.Split(' ');
				myIndName = pIndName[0];
				pIndName = SelectedNode.Text.Split(new char[2]{'(',')'});
				if (pIndName[1].Substring(0,1) == " ")
					pIndName[1] = pIndName[1].Substring(1);
				colSpace = pIndName[1].Split(',');
				// vINDEX stays bound for both queries below and is cleared only after the dialog
				// loop.
				pBind.AddStrBind("vINDEX", 0, myIndName, 0);
				// 	既存インデックスのテーブルスペース取得
				pDyn.CreateDynaset("SELECT TABLESPACE_NAME FROM USER_INDEXES WHERE INDEX_NAME = :vINDEX", pBind);
				myTblSp = pDyn.GetString(0);
				pDyn.CreateDynaset("SELECT DBMS_METADATA.GET_DDL('INDEX', :vINDEX) LDT FROM DUAL", pBind);
				// tOrg keeps the current DDL so the index can be recreated if the new CREATE
				// fails.
				tOrg = pDyn.GetString(0);
			}

			// フォーム用DB問い合わせ,　テーブルスペース
			i = pDyn.CreateArrayset("SELECT TABLESPACE_NAME FROM USER_TABLESPACES", null, 0, null);
			string[] cTblSp = new string[i];
			j = 0;
			for (; j < i; j++) {
				cTblSp[j] = pDyn.GetString(0);
				pDyn.MoveNext();
			}

			// フォーム作成
			fNew = new frmIndex(SelectedNode.ImageIndex, colSpace);
			fNew.lstColList.Items.AddRange(aColList);
			fNew.strTable = tTable;
			fNew.cboTblSp.Items.AddRange(cTblSp);
			fNew.cboTblSp.SelectedItem = myTblSp;
			fNew.txtIndexName.Text = myIndName;
			fNew.Text = "テーブル[" + tTable + "]";

			// The dialog is shown again after a failed execution so the input can be corrected.
			// The loop ends on Cancel, on DDL-only output, or on success.
			while (true) {
				// ダイアログ用にウインドウ表示
				fNew.ShowDialog();
				if (fNew.DialogResult == DialogResult.OK) {
					// DDL作成
					if (fNew.chkMakeDDL.Checked == true) {
						// 内容をテキストに書き出して終了
						CreateNewTextBox("MakeIndex");
						txtSQL.Text = fNew.strRes;
						break;
					}
					// An edited index is rebuilt by dropping it and then running the new CREATE.
					// If the CREATE fails, the saved original DDL is re-run.
					if (NewKey == false)
						ExecuteSQL(pDyn, "DROP INDEX " + myIndName);
					ExecuteSQL(pDyn, fNew.strRes);
					if (pDyn.status == SqlStatus.SUCCESS) {
						// For a new index the selection moves from the placeholder child back up
						// to the group node before the full refresh.
						if (NewKey) {
							SelectedNode = SelectedNode.Parent;
							UpdateLeaf(true);
						} else
							UpdateLeaf();
						stsInfo.Text = "作成しました";
						// 誤動作対策、処理をふっとばす
						blNowToggle = false;
						break;
					}
					// OCIエラー内容取得
					pDyn.GetLastErr(ref resultStr);

					if (resultStr.Length > 30) {
						txtConsole.Text += resultStr;
						stsInfo.Text = "エラー詳細はコンソールに出力しました";
						tabInform.SelectedIndex = 1;
					} else
						stsInfo.Text = resultStr;
					// The restore's status is not checked. The loop simply reopens the dialog.
					if (NewKey == false)
						ExecuteSQL(pDyn, tOrg);
				}
				else {
					break;
				}
			}
			// Every exit from the loop is a break, so this cleanup always runs.
			pDyn.CloseRecordset();
			pBind.ClearBind();
			fNew.Dispose();
		}

		/// <summary>
		/// Shows frmConstraint to create or edit a constraint. When editing, it gathers the
		/// constraint's columns, DDL, backing index and tablespace, plus any foreign-key target
		/// from the node text. It executes strRes directly with no prior drop, and re-runs the
		/// saved DDL on failure.
		/// </summary>
		private void MakeConstraint(bool NewKey)
		{
			string resultStr = null;
			int i, j, k;
			string[] pIndName = null;

			string muEleName = SelectedNode.Parent.Parent.Text;

			string[] pEleName = muEleName.Split(' ');
			string tTable = pEleName[0];
			string tOrg = "";
			// 作成フォーム
			frmConstraint fNew;
			// カラムリストボックス用文字列
			string[] lstColArr;

			string[] aColList, colSpace;
			string myConName, myIndex, myTblSp;

			// カラムリストボックス用文字列作成
			k = SelectedNode.Parent.Index;
			for (; k > 0; k--) {
				if (SelectedNode.Parent.Parent.Nodes[k].ImageIndex == 7)
					break;
			}
			k++;		// 繰り返し回数はノードIndex+1まで
			j = i = 0;
			for (; SelectedNode.Parent.Parent.Nodes[j].ImageIndex != 7; j++) ;
			aColList = new string[k - j];
			while (j < k) {
				aColList[i] = SelectedNode.Parent.Parent.Nodes[j].Text;
				j++;
				i++;
			}
			if (NewKey) {
				myTblSp = myIndex = myConName = "";
				lstColArr = "".Split(',');
			}
			else {
				// 編集される制約情報
				pIndName = SelectedNode.Text.Split(' ');
				myConName = pIndName[0];
				// The constrained columns are the fifth space-separated token of the node text,
				// split on commas.
				lstColArr = pIndName[4].Split(',');
				// 	編集される制約のDDL作成
				pBind.AddStrBind("vCONSTNAME", 0, myConName, 0);
				pDyn.CreateDynaset("SELECT DBMS_METADATA.GET_DDL('CONSTRAINT', :vCONSTNAME) LDT FROM DUAL",
					pBind);
				tOrg = pDyn.GetString(0);
				// 	既存インデックスのテーブルスペース取得
				pDyn.CreateDynaset("SELECT UC.INDEX_NAME, TABLESPACE_NAME FROM USER_CONSTRAINTS UC "
					+ "INNER JOIN USER_INDEXES UI ON UC.INDEX_NAME = UI.INDEX_NAME WHERE CONSTRAINT_NAME = :vCONSTNAME",
					pBind);
				myIndex = pDyn.GetString(0);
				myTblSp = pDyn.GetString(1);
			}

			// フォーム用DB問い合わせ,　テーブルスペース
			i = pDyn.CreateArrayset("SELECT TABLESPACE_NAME FROM USER_TABLESPACES", null, 0, null);
			string[] cTblSp = new string[i];
			j = 0;
			for (; j < i; j++) {
				cTblSp[j] = pDyn.GetString(0);
				pDyn.MoveNext();
			}
			// フォーム作成,引数で初期化する内容
			fNew = new frmConstraint(SelectedNode.ImageIndex, aColList, lstColArr, 
				myConName, myIndex, cTblSp);
			fNew.strTable = tTable;
			fNew.cboTblSp.Text = myTblSp;
			// The list of candidate referenced tables skips names that contain '$' and is sorted
			// by name.
			i = pDyn.CreateArrayset("SELECT TABLE_NAME FROM USER_TABLES WHERE INSTR(TABLE_NAME, '$') = 0 ORDER BY TABLE_NAME", null, 0, null);
			colSpace = new string[i];
			j = 0;
			for (; j < i; j++) {
				colSpace[j] = pDyn.GetString(0);
				pDyn.MoveNext();
			}
			fNew.cboFRTbl.Items.AddRange(colSpace);
			// The form gets pDyn itself and the second bind set pBind2. pBind still holds this
			// method's binds until the final ClearBind.
			fNew.pDyn = pDyn;
			fNew.pBind = pBind2;
			fNew.Text = "テーブル[" + tTable + "]";

			// 外部キーの付属情報設定
			if (!NewKey && SelectedNode.ImageIndex == noTreeImgTblFrKey) {
				fNew.cboFRTbl.Text = pIndName[7].Substring(0, pIndName[7].Length - 1);
				fNew.lstForeign.Items.AddRange(pIndName[8].Split(','));
			}

			// A new constraint checks the owner's table for an existing primary key. EOF == 0
			// means one was found, so the primary option is disabled and unique is preselected.
			if (NewKey) {
				pBind.AddStrBind("vTABLE", 0, tTable, 0);
				pBind.AddStrBind("vOWNER", 0, MySchema, 0);
				// 	既存の主キー確認
				pDyn.CreateDynaset("SELECT CONSTRAINT_NAME FROM ALL_CONSTRAINTS WHERE "
					+ "CONSTRAINT_TYPE = 'P' AND TABLE_NAME = :vTABLE AND OWNER = :vOWNER "
					, pBind);
				if (pDyn.EOF == 0) {
					fNew.optPrimay.Enabled = false;
					fNew.optUnique.Checked = true;
				}
			}

			while (true) {
				// ダイアログ用にウインドウ表示
				fNew.ShowDialog();
				if (fNew.DialogResult == DialogResult.OK) {
					// DDL作成
					if (fNew.chkMakeDDL.Checked == true) {
						// 内容をテキストに書き出して終了
						CreateNewTextBox("MakeConstraint");
						txtSQL.Text = fNew.strRes;
						break;
					}
					ExecuteSQL(pDyn, fNew.strRes, null, ";");
					// NO_DATA_FOUND counts as success here as well, unlike in MakeIndex.
					if ((pDyn.status == SqlStatus.SUCCESS) || (pDyn.status == SqlStatus.NO_DATA_FOUND)) {
						if (NewKey) {
							SelectedNode = SelectedNode.Parent;
							UpdateLeaf(true);
						} else {
							UpdateLeaf();
						}
						stsInfo.Text = "作成しました";
						break;
					}

					pDyn.GetLastErr(ref resultStr);

					if (resultStr.Length > 30) {
						txtConsole.Text += resultStr;
						stsInfo.Text = "エラー詳細はコンソールに出力しました";
						tabInform.SelectedIndex = 1;
					} else
						stsInfo.Text = resultStr;
					if (NewKey == false)
						ExecuteSQL(pDyn, tOrg);
				}
				else {
					break;
				}
			}
			pDyn.CloseRecordset();
			pBind.ClearBind();
			fNew.Dispose();
		}

		// ツリートリガー
		private void mnuTreeTrgAddNew_Click(object sender, EventArgs e)
		{
			// The default name is the parent object's name plus "_NEW_TRG". The generated text
			// only goes into a new SQL tab and is never executed here.
			string strNewTrg = pLeafObj.Parent + "_NEW_TRG";
			frmTriggerSetting fTrg = new frmTriggerSetting(strNewTrg, pLeafObj.Parent, pLeafObj.TypeName == WDVIEW, blOra11g);
			if (fTrg.ShowDialog() == DialogResult.Cancel)
				return;
			strNewTrg = fTrg.txtObjName.Text;
			CreateNewTextBox(strNewTrg);
			txtSQL.Text = fTrg.strRes;
			txtSQL.Focus();
		}

		/// <summary>
		/// Switches a trigger node between the two states. Selected image 4 runs ENABLE and sets
		/// image 3, and image 3 runs DISABLE and sets image 4. Other images return at once.
		/// </summary>
		private void mnuTreeTrgChangeSTS_Click(object sender, EventArgs e)
		{
			string strFunctionErr = null;
			int thatImageIndex;
			short trgNull = 0;

			string[] thatParent = SelectedNode.Parent.Parent.Text.Split(' ');
			string thisParent = thatParent[0];

			if (SelectedNode.SelectedImageIndex == 4) {
				ExecuteSQL(pDyn, "ALTER TRIGGER " + SelectedNode.Text + " ENABLE");
				thatImageIndex = 3;
			} else if (SelectedNode.SelectedImageIndex == 3) {
				ExecuteSQL(pDyn, "ALTER TRIGGER " + SelectedNode.Text + " DISABLE");
				thatImageIndex = 4;
			} else {
				return;
			}

			// エラー出力処理
			if (pDyn.status != SqlStatus.SUCCESS) {
				// OCIエラー内容取得
				pDyn.GetLastErr(ref strFunctionErr);
				if (strFunctionErr.Length > 30) {
					txtConsole.Text += strFunctionErr + "\r\n";
					stsInfo.Text = "エラー詳細はコンソールに出力しました";
				} else {
					stsInfo.Text = strFunctionErr;
				}
				return;
			}

			// アイコン画像切り替え
			SelectedNode.SelectedImageIndex = thatImageIndex;
			SelectedNode.ImageIndex = thatImageIndex;
			// トリガーがすべて無効ならば全体アイコンの切り替え
			pBind.AddStrBind("vTABLE", 0, thisParent, 0);
			pDyn.CreateDynaset("SELECT COUNT(TRIGGER_NAME) FROM USER_TRIGGERS WHERE TABLE_NAME = :vTABLE AND "
				+ "STATUS = 'ENABLED'", pBind);
			if (pDyn.GetNumber(0, ref trgNull) == 0) {
				SelectedNode.Parent.SelectedImageIndex = SelectedNode.Parent.ImageIndex = 4;
			} else {
				SelectedNode.Parent.SelectedImageIndex = SelectedNode.Parent.ImageIndex = 3;
			}

			stsInfo.Text = "完了しました";
			pBind.ClearBind();
		}

		private void mnuTreeTrgDel_Click(object sender, EventArgs e)
		{
			DialogResult r = MessageBox.Show("トリガー[" + pLeafObj.Name + "]を削除します",
				SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
			if (r == DialogResult.OK) {
				ExecuteSQL(pDyn, "DROP TRIGGER " + pLeafObj.Name);
				// The tree is refreshed only when ExeSqlErr returns false.
				if (!ExeSqlErr(pDyn)) {
					UpdateLeaf();
					stsInfo.Text = "完了しました";
				}
			}
		}

		// トリガー全操作実行
		private void mnuTreeTrgAllEn_Click(object sender, EventArgs e)
		{
			// Enables or disables every trigger on the table named by the parent node's first
			// token. The sender's string form chooses DISABLE with image 4, and anything else
			// chooses ENABLE with image 3.
			string[] sTable = SelectedNode.Parent.Text.Split(' ');
			string strCmd;
			int dNo;
			string disable, tName = sTable[0];

			Cursor c = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// すべて無効にする
			if (sender.ToString() == "すべて無効にする") {
				disable = " DISABLE";
				dNo = 4;
			} else {
				disable = " ENABLE";
				dNo = 3;
			}

			// When ObjTop is 0, one ALTER TABLE statement covers all triggers. Otherwise each
			// trigger from ALL_TRIGGERS for the owner and table gets its own ALTER TRIGGER.
			if (pLeafObj.ObjTop == 0) {
				ExecuteSQL(pDyn, "ALTER TABLE " + tName + disable + " ALL TRIGGERS");
				ExeSqlErr(pDyn);
			} else {
				pBind.AddStrBind("vTABLE", 0, pLeafObj.Parent, 0);
				pBind.AddStrBind("vOWNER", 0, pLeafObj.Owner, 0);

				strCmd = "SELECT TRIGGER_NAME FROM ALL_TRIGGERS WHERE "
					+ "OWNER = :vOWNER AND TABLE_NAME = :vTABLE";
				pDyn.CreateArrayset(strCmd, pBind, 0, null);
				while (pDyn.EOF == 0) {
					// 設定
					ExecuteSQL(pDyn2, "ALTER TRIGGER " + pDyn.GetString(0) + disable);
					ExeSqlErr(pDyn2);

					// 次のレコードへ移動
					pDyn.MoveNext();
				}
			}

			UpdateLeaf(true);

			Cursor.Current = c;
			pBind.ClearBind();
			stsInfo.Text = "完了しました";
			// The group icon is set from the chosen state even when some statements failed.
			SelectedNode.SelectedImageIndex = SelectedNode.ImageIndex = dNo;
		}

		/// <summary>
		/// ツリールートノードの処理メニュー
		/// </summary>
		private void mnuRootTblAdd_Click(object sender, EventArgs e)
		{
			string[] pOwners;
			string mName, pTbl, mFields, mObjects;
			int fPos, i;
			// 汎用フォーム
			frmTableList fnew;
			frmSynonym fnewSyno;
			frmTablleMake fnewTable;
			frmSequence fnewSqcs;
			TreeNode tnOwner;

			// ObjTop picks the object kind. Cases 2 and 3 only produce view text, while cases 6, 0
			// and 5 can execute the dialog's statement.
			switch (pLeafObj.ObjTop) {
				// テーブル、ビュー
				case 2:
				case 3:
					// 初期化
					mObjects = mFields = mName = "";
					// フォームの情報をセットして起動
					fnew = new frmTableList(pDyn, pLeafObj.TypeName);
					fnew.myBind = pBind2;
					if (fnew.ShowDialog() == DialogResult.Cancel)
						return;

					if (fnew.txtObjName.Text != "")
						mName = fnew.txtObjName.Text;
					if ((pTbl = fnew.cboTable.Text) != "") {
						// 選択したフィールド
						StringBuilder rArr = new StringBuilder();
						foreach (object s in fnew.ckListFiled.CheckedItems)
							rArr.Append(", " + s.ToString());

						// Each checked field is appended as ", name", and only the first comma is
						// dropped. Example: A and B give ", A, B", which becomes " A, B". With
						// nothing checked the field list is empty.
						mFields = rArr.Length > 2 ? rArr.ToString(1, rArr.Length - 1) : "";
					}
					CreateNewTextBox(mName == "" ? "NEW_VIEW" : mName);
					// Image index 1 produces a CREATE OR REPLACE VIEW, and anything else produces
					// a materialized view. Blank names default to NEW_VIEW1 or NEW_MV1.
					if (SelectedNode.ImageIndex == 1) {
						// VIEW用処理
						if (mName == "")
							mName = "NEW_VIEW1";
						mObjects = "CREATE OR REPLACE VIEW " + mName + "\nAS\n(\n"
							+ "SELECT\n" + mFields + "\nFROM\n" + pTbl + "\n--WHERE\n\n)\n";
						if (fnew.optCheck.Checked)
							mObjects += "WITH CHECK OPTION\n";
						if (fnew.optReadOnly.Checked)
							mObjects += "WITH READ ONLY\n";
					} else {
						// MVIEW　処理
						if (mName == "")
							mName = "NEW_MV1";
						mObjects = "CREATE MATERIALIZED VIEW " + mName + "\nREFRESH ";
						// Each refresh option that is checked appends its keyword on its own.
						// Nothing keeps these options exclusive.
						if (fnew.optForce.Checked)
							mObjects += "FORCE";
						if (fnew.optFast.Checked)
							mObjects += "FAST";
						if (fnew.optComp.Checked)
							mObjects += "COMPLETE";
						mObjects += "\n";
						if (fnew.optComm.Checked)
							mObjects += "ON COMMIT";
						if (fnew.optDema.Checked)
							mObjects += "ON DEMAND";
						// Uses today's date with the hour after the current one. At 14:35 this
						// gives "yyyy/MM/dd 15:00:00".
						if (fnew.optSta.Checked)
							// 次の正時から開始、1日ごとに更新
							mObjects += "START WITH TO_DATE('"
								+ DateTime.Today.ToString("yyyy/MM/dd ")
								+ DateTime.Now.AddHours(1).Hour.ToString("D2")
								+ ":00:00','YYYY/MM/DD HH24:MI:SS') NEXT SYSDATE + 1";
						if (fnew.chkRew.Checked)
							mObjects += "\nENABLE QUERY REWRITE";
						mObjects += "\nAS\n(\nSELECT\n    " + mFields + "\nFROM\n    " + pTbl + "\n--WHERE\n\n)\n";
					}
					txtSQL.Text = mObjects;
					txtSQL.Focus();
					return;
				case 6:
					// シノニム
					fnewSyno = new frmSynonym(pDyn, pubOwnList, pLeafObj.TypeNo == OBJNO.MYPUBSYNONYM);
					fnewSyno.cboObjType.Text = pLeafObj.TypeName;
					// A failed execution reopens the dialog, switching to the console tab when the
					// error was written there. Success breaks out of the loop so the synonym list
					// is rebuilt.
					while (true) {
						fnewSyno.ShowDialog();
						if (fnewSyno.DialogResult == DialogResult.OK) {
							if (fnewSyno.chkMakeDDL.Checked) {
								// 内容をテキストに書き出して終了
								CreateNewTextBox(fnewSyno.txtName.Text);
								txtSQL.Text = fnewSyno.sRes;
								return;
							}
							ExecuteSQL(pDyn, fnewSyno.sRes);
							if (ExeSqlErr(pDyn) == false)
								break;
							if (stsInfo.Text.StartsWith("エラー詳細は")) {
								tabInform.SelectedIndex = 1;
							}
						} else
							return;
					}
					CreateSynonymList(SelectedNode, 0);
					stsInfo.Text = "完了しました";
					return;
				case 0:
					fnewTable = new frmTablleMake();
					// テーブルスペース一覧作成
					fPos = pDyn.CreateArrayset("SELECT TABLESPACE_NAME FROM USER_TABLESPACES",
						null, 0, null);
					pOwners = new string[fPos];
					for (i = 0; i < fPos; i++) {
						pOwners[i] = pDyn.GetString(0);
						pDyn.MoveNext();
					}
					fnewTable.cboTblSp.Items.AddRange(pOwners);

					while (true) {
						fnewTable.ShowDialog();
						if (fnewTable.DialogResult == DialogResult.OK) {
							if (fnewTable.chkMakeDDL.Checked) {
								// 内容をテキストに書き出して終了
								CreateNewTextBox(fnewTable.txtTableName.Text);
								txtSQL.Text = fnewTable.sRes;
								break;
							}
							mObjects = fnewTable.sRes;
							ExecuteSQL(pDyn, mObjects);
							if (ExeSqlErr(pDyn) == false) {
								// The new table node is named by the trimmed, upper-cased input
								// and uses image 5. A "..." placeholder first child is cleared
								// before the node is added.
								tnOwner = new TreeNode(fnewTable.txtTableName.Text.Trim().ToUpper(), 5, 5);
								if (SelectedNode.Nodes[0].Text == "...")
									SelectedNode.Nodes.Clear();
								SelectedNode.Nodes.Add(tnOwner);
								// 検索用の空ノード追加
								tnOwner.Nodes.Add("...");
								stsInfo.Text = "完了しました";
								break;
							}
							if (stsInfo.Text.StartsWith("エラー詳細は")) {
								tabInform.SelectedIndex = 1;
							}
						} else
							break;
					}
					fnewTable.Dispose();
					return;
				case 5:
					// SEQUENCE
					fnewSqcs = new frmSequence();
					while (true) {
						fnewSqcs.ShowDialog();
						if (fnewSqcs.DialogResult == DialogResult.OK) {
							if (fnewSqcs.chkMakeDDL.Checked) {
								// 内容をテキストに書き出して終了
								CreateNewTextBox(fnewSqcs.txtName.Text);
								txtSQL.Text = fnewSqcs.sRes;
								break;
							}
							ExecuteSQL(pDyn, fnewSqcs.sRes);
							if (ExeSqlErr(pDyn) == false) {
								UpdateLeaf(true);
								stsInfo.Text = "完了しました";
								break;
							}
							if (stsInfo.Text.StartsWith("エラー詳細は")) {
								tabInform.SelectedIndex = 1;
							}
						} else
							break;
					}
					fnewSqcs.Dispose();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Loads an object's DDL into a new SQL tab. Tables, views, indexes and constraints use
		/// DBMS_METADATA.GET_DDL with the leaf's type name, and materialized views are assembled
		/// from USER_MVIEWS.
		/// </summary>
		private void mnuTreeTblGetDDL_Click(object sender, EventArgs e)
		{
			string mTable = "";
			string mObject;
			string execTable;
			string sObject = pLeafObj.Name;
			StringBuilder mRes = new StringBuilder();

			stsInfo.Text = "取得中";
			// DoEvents lets the status text paint before the blocking query.
			Application.DoEvents();

			Cursor c = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// DDL取得用一時バインド
			pBind.AddStrBind("vTARGET", 0, sObject, 0);

			// View、MViewをメイン画面に表示
			switch (pLeafObj.TypeNo) {
				case OBJNO.MYTABLE:
				case OBJNO.MYVIEW:
				case OBJNO.MYTABLEINDEX:
				case OBJNO.MYTABLECONSTRAINT:
					mTable = pLeafObj.TypeName;
					break;
				case OBJNO.MYTABLEINDEXTOP:
					break;
				case OBJNO.MYMTVIEW:
					mRes.Append("CREATE MATERIALIZED VIEW " + sObject + "\n");
					pDyn.CreateDynaset("SELECT REFRESH_METHOD,REFRESH_MODE,QUERY "
						+ "FROM USER_MVIEWS WHERE MVIEW_NAME = :vTARGET", pBind);
					execTable = pDyn.GetString(0);
					mObject = pDyn.GetString(2);
					// When the refresh method is NEVER, only the CREATE line is output, without
					// the AS clause or the query.
					if (execTable != "NEVER") {
						mRes.Append("REFRESH " + execTable + "\n");
						execTable = pDyn.GetString(1);
						if (execTable == "COMMIT")
							mRes.Append("ON COMMIT\n");
						else if (execTable == "DEMAND") {
							// A DEMAND refresh looks for a job whose upper-cased WHAT matches the
							// refresh call for "owner"."name". If one is found, it writes START
							// WITH today and NEXT with the job interval. Otherwise it writes ON
							// DEMAND.
							execTable = "SELECT INTERVAL FROM USER_JOBS WHERE UPPER(WHAT) = :vWHAT";
							pBind.AddStrBind("vWHAT", 0, "DBMS_REFRESH.REFRESH('\"" + pLeafObj.Owner
								+ "\".\"" + pLeafObj.Name + "\"');", 0);
							pDyn.CreateDynaset(execTable, pBind);
							if (pDyn.EOF == 0)
								mRes.Append("START WITH TO_DATE('"
									+ DateTime.Today.ToString("yyyy/MM/dd")
									+ "','YYYY/MM/DD')\nNEXT " + pDyn.GetString(0) + "\n");
							else
								mRes.Append("ON DEMAND\n");
						}
						mRes.Append("AS\n");
						mRes.Append(mObject);
					}
					CreateNewTextBox(sObject);
					txtSQL.Text = mRes.ToString();
					pBind.ClearBind();
					txtSQL.Focus();
					Cursor.Current = c;
					return;
				default:
					break;
			}

			pDyn.CreateDynaset("SELECT DBMS_METADATA.GET_DDL('"
				+ mTable + "', :vTARGET) LDT FROM DUAL", pBind);
			// The success status is set only when there is no error, but the new tab is still
			// created and filled from column 0.
			if (!ExeSqlErr(pDyn))
				stsInfo.Text = "完了しました";
			CreateNewTextBox(sObject);
			cboRichColor.Text = "PLSQL";
			txtSQL.Text = pDyn.GetString(0).Trim();
			pDyn.CloseRecordset();
			pBind.ClearBind();
			Cursor.Current = c;
		}
	}
}

/*
 * Carries out editor and result-grid commands for the SQL form: commenting and case changes in the
 * SQL text box, jumps, file and undo reports, database error and output display, and pasting
 * clipboard text into the record grid. Each text edit fills a MYDATASET record and pushes it onto
 * myUndo, and mFpro_Click reads that undo store back for its report. pblGrdFnd, set when the grid
 * is entered, makes the jump commands act on the grid rather than the text. A multi-line paste
 * turns into array binds and one bulk INSERT followed by GridReload; rejected rows lead to an
 * UPDATE statement in a new text tab.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;

using ConvoyLib;
using RichColorLib;
using BinTA;

namespace OraCool
{
	/// <summary>
	/// frmDBCtrl の概要の説明です。
	/// </summary>
	public partial class frmDBCtrl : System.Windows.Forms.Form
	{
		#region EventHandler
		/// <summary>
		/// Comment and uncomment share this handler, and the mode is chosen by whether the sender
		/// is tbUnCom. With no selection, or a selection covering whole lines, each line gets or
		/// loses the line-comment marker through LineComment. A selection inside one line is
		/// wrapped in the block markers myLiteComSt and myLiteComEd, or unwrapped from them.
		/// </summary>
		private void tbComIn_Click(object sender, System.EventArgs e)
		{
			MYDATASET uData;
			string	sBuff, sWk;
			int		iStart, iWk1, iWk2, iWk3, iCount, iLen, iLen2;
			bool	bWk = false;

			if(myLineComment=="")
			{
				MessageBox.Show("行コメントが登録せれていません", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if(txtSQL.TextLength==0)	return;

			// iStart is the index of the first character of the line holding the caret.
			iStart = txtSQL.GetFirstCharIndexFromLine(txtSQL.GetLineFromCharIndex(txtSQL.SelectionStart));

			if(txtSQL.SelectionLength == 0)
			{
				// 行がコメントモードならコメントを外す
				LineComment(iStart, (sender==tbUnCom));
				return;
			}
			
			// iCount is the index just past the selection, used below to find its last line.
			iCount = txtSQL.SelectionLength + txtSQL.SelectionStart;
			iWk1   = txtSQL.GetLineFromCharIndex(iStart);
			iWk2   = txtSQL.GetLineFromCharIndex(iCount);

			// 文字列の最終字がLF
			if(txtSQL.SelectedText.EndsWith("\n"))
			{
				// A selection ending in LF reaches the start of the next line, so the end line is
				// moved back one to keep that line out; bWk records that the whole line was taken.
				iWk2--;
				bWk = true;
			}

			if(iWk1 == iWk2)
			{
				// 開始終了が同一行
				iStart = txtSQL.GetFirstCharIndexFromLine(iWk1);

				// コメントモードが２種類有り
				// 始端が文末と同じ
				if(myLiteComSt == "" ||
					myLiteComEd == "" ||
					((bWk || iCount==txtSQL.TextLength) && iStart==txtSQL.SelectionStart))
				{
					// Line commenting is used when either block marker is empty, or when the
					// selection runs from the line start to its end (LF included, or the end of
					// the text).
					LineComment(iStart, (sender==tbUnCom));
					return;
				}

				sBuff = txtSQL.SelectedText;

				if(sender==tbUnCom)
				{
					// コメント外し
					iLen = myLiteComSt.Length;
					iLen2 = myLiteComEd.Length;

					// Uncommenting looks at the whole line where the selection starts, not just the selection.
					iWk1 = iStart;
					sWk = txtSQL.Text.Substring(iWk1);
					if((iStart=sWk.IndexOf("\n"))==-1)		sBuff = sWk;
					else									sBuff = sWk.Substring(0, iStart);

					// The backward scan starts where an end marker would finish just at the caret.
					// Hitting an end marker before a start marker means the caret is not inside a
					// block comment.
					iWk2 = txtSQL.SelectionStart - iWk1 - (myLiteComEd.Length - 1);
					for(;iWk2 >= 0;iWk2--)
					{
						// 終端発見
						if(sBuff.Substring(iWk2,iLen2)==myLiteComEd)
						{
							// 検知させないため
							iWk2 = -1;
							// Setting -1 makes the check below return, the same as when no start
							// marker was found.
							break;
						}
						if(sBuff.Substring(iWk2,iLen)==myLiteComSt)		break;
					}

					// 発見できず
					if(iWk2 < 0)	return;

					// iWk1 becomes the absolute text index of the start marker.
					iWk1 += iWk2;

					sBuff = sBuff.Substring(iWk2);
					// iStart now holds the number of positions where an end marker can begin in
					// the rest of the line.
					iStart = sBuff.Length - iLen2 + 1;

					// 終端検索
					iWk3 = 1;
					for(iWk2=0;iWk2 < iStart;iWk2++)
					{
						iWk3 ++;
						if(sBuff.Substring(iWk2,iLen2)==myLiteComEd)	break;
					}

					// 終端未発見
					if(iWk2 == iStart) return;

					txtSQL.SelectionStart  = iWk1;
					txtSQL.SelectionLength = iWk3;

					// For that example Substring(2, 4 - 2) gives "ab", the text without its
					// markers.
					sWk = sBuff.Substring(iLen, iWk2 - iLen2);

					// 元メモリ退避
					sBuff = txtSQL.SelectedText;
				}
				else
				{
					if(sBuff.EndsWith("\n"))
					{
						// The trailing LF is dropped and the selection shrunk by one so the
						// markers wrap only the text and the line break stays outside.
						sBuff = sBuff.Substring(0, sBuff.Length - 1);
						// リプレース文字列を１つ前に移す
						txtSQL.Select(txtSQL.SelectionStart, sBuff.Length);
					}
					
					// An empty selection gives an empty sWk, and the check below then makes no
					// change.
					if(sBuff == "")		sWk = "";
					else				sWk = myLiteComSt + sBuff + myLiteComEd;
				}

				if(sWk != "")
				{
					// The address is read before SelectedText is replaced, so the undo record
					// points at where the edit starts.
					uData.Addr   = txtSQL.SelectionStart;
					uData.Mode   = MODELIST.REPLACEDATA;
					uData.oldString = sBuff;
					uData.newString = sWk;
					uData.Length = sWk.Length;

					// リプレース実施
					txtSQL.SelectedText = sWk;

					// ためる
					myUndo.push(uData, true);
				}
			}
			else
			{
				// 開始終了が別行
				for(iStart = iWk1;iStart <= iWk2;iStart++)
				{
					// Every line from the first to the last selected line is toggled on its own,
					// each with its own undo record.
					LineComment(txtSQL.GetFirstCharIndexFromLine(iStart), (sender==tbUnCom));
				}
			}
		}

		/// <summary>
		/// Inserts or removes myLineComment after the leading spaces of the line starting at
		/// tarIdx, moving the caret there as a side effect. The undo record is pushed before the
		/// text changes.
		/// </summary>
		private void LineComment(int tarIdx, bool UnCom)
		{
			MYDATASET uData;
			string sBuff;
			
			string sWk  = txtSQL.Text.Substring(tarIdx);
			int    iHit, iIdx;

			if((iHit=sWk.IndexOf("\n")) == -1)	sBuff = sWk;
			else								sBuff = sWk.Substring(0,sWk.IndexOf("\n"));

			// インデント幅を決定
			iIdx = 0;
			iHit = sBuff.Length;
			// Only spaces count as indentation; a tab ends the scan.
			for(iIdx = 0;iIdx < iHit;iIdx ++)
			{
				if(sBuff.Substring(iIdx,1) != " ")	break;
			}

			// Empty lines and lines made only of spaces are left untouched.
			if(iIdx == iHit)	return;

			if(UnCom)
			{
				// コメントを外す
				if(iHit - iIdx >= myLineComment.Length &&
					sBuff.Substring(iIdx,myLineComment.Length) == myLineComment)
				{
					// Removal happens only when the marker stands right after the indentation; a
					// marker further on in the line is ignored.
					uData.Addr	    = txtSQL.SelectionStart = tarIdx + iIdx;
					// 元メモリ退避
					uData.oldString = myLineComment;
					uData.Length    = 0;
					uData.newString = "";
					uData.Mode      = MODELIST.CUTDATA;

					// ためる
					myUndo.push(uData, true);

					txtSQL.SelectionLength = myLineComment.Length;
					txtSQL.SelectedText    = "";
				}
			}
			else
			{
				// コメントを付ける
				uData.Addr	    = txtSQL.SelectionStart = tarIdx + iIdx;
				// 元メモリ退避
				uData.oldString = "";
				uData.Length    = myLineComment.Length;
				uData.newString = myLineComment;
				uData.Mode      = MODELIST.REPLACEDATA;

				// ためる
				myUndo.push(uData, true);

				// A zero-length selection makes the assignment below an insertion at the indent
				// position.
				txtSQL.SelectionLength = 0;
				txtSQL.SelectedText    = uData.newString;
			}
		}

		/// <summary>
		/// Upper-cases the selection when sent by mnuTreeExUp and lower-cases it for any other
		/// sender.
		/// </summary>
		private void mnuTreeExUp_Click(object sender, System.EventArgs e)
		{
			// テキストの場合
			string sBuff = txtSQL.SelectedText;
			if(sBuff == "")	return;

			MYDATASET uData = new MYDATASET();

			uData.Addr   = txtSQL.SelectionStart;
			uData.Mode   = MODELIST.REPLACEDATA;
			uData.oldString = sBuff;
			if(sender.Equals(mnuTreeExUp))
				txtSQL.SelectedText = uData.newString = sBuff.ToUpper();
			else
				txtSQL.SelectedText = uData.newString = sBuff.ToLower();
			uData.Length = uData.newString.Length;
			// Text that is already in the target case leaves the undo store unchanged.
			if(uData.newString!=uData.oldString)
			{
				// ためる
				myUndo.push(uData, true);
			}
		}

		private void tabEdit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectTextBox is not called while NowSelectting is true.
			if(NowSelectting==false)		SelectTextBox(tabEdit.SelectedIndex, false);
		}

		// テキストエリア　大文字小文字使い分けチェックボックスイベント
		private void chkCap_CheckedChanged(object sender, System.EventArgs e)
		{
			// The case setting belongs to the current text window; NowOutChanged is held true
			// while AdjustTxtSQL runs and cleared afterwards.
			TextWinds[CurrentTextNo].blCap = chkCap.Checked;
			NowOutChanged = true;

			AdjustTxtSQL(0);

			NowOutChanged = false;
		}

		// フォームが表示された時のイベント
		private void frmDBCtrl_Shown(object sender, System.EventArgs e)
		{
			// Sets up the first text tab, applies read-only mode, loads word sets for coloring and
			// fills the starting text.
			string myDir;
			bool   blWord = false;

			rchCount = rchCountCon = 0;

			// 最初のテキストエリア
			tabEdit.SuspendLayout();
			// 多重起動はここで設定ファイルのデコード
			CreateNewTextBox( orgFrm == null ? myTabname : "");

			// 多重起動か？
			if(orgFrm == null)
			{
				// Read-only mode and the menu lock apply only when orgFrm is null.
				TextWinds[0].TextO.ReadOnly = blReadOnly;
				if(blReadOnly)
				{
					// 読み取り専用
					mnuEdit.Visible = tbMakeNew.Enabled = tbOpen.Enabled = tbSave.Enabled = mReplace.Enabled =
					mnuMainNew.Enabled = mnuMainOpen.Enabled = mnuMainSave.Enabled = mnuMainSaveAll.Enabled = false;
				}
			}

			tabEdit.ResumeLayout(false);
			tabEdit.PerformLayout();

			iRichListCount = 0;		// 以降に増加したデータはユーザー定義

			// 変更フラグを抑止する
			// Now_Changedで判断するため変更を抑止する
			NowChanged    = false;
			NowOutChanged = false;
			NowSelectting = false;

			myDir = Application.StartupPath;

			ProofForm pFormt;
			DirectoryInfo di     = new System.IO.DirectoryInfo(myDir);

			// 名前でサーチして常駐辞書リスト生成
			foreach( System.IO.FileInfo fi in di.GetFiles("*") )	// Every file: the name check below takes .rmt in either case
			{
				pFormt = new ProofFormClass();
				// The name is checked for either case of the extension.
				if(fi.Name.EndsWith(".rmt") || fi.Name.EndsWith(".RMT"))
				{
					// 辞書からリッチテキストコントロール用アレイに変換
					// ユーザー辞書リストを更新する
					pFormt.LoadWordSet(myDir+"\\"+fi.Name);
					// Each .rmt file found is loaded and merged through RedimWord; blWord records
					// that at least one was found.
					RedimWord( pFormt );
					blWord = true;
				}
			}

			if(!blWord)
			{
				// The missing word-set message is shown only when orgFrm is set; the color
				// features are turned off in both cases.
				if(orgFrm != null)
				{
					MessageBox.Show("単語帳が見つかりませんでした", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				cboRichColor.Visible = cboRichColor.Enabled = mnuMainCustom.Enabled = false;

				EnableColorEdit = false;
			}
			else
			{
				EnableColorEdit = true;

				// ヘッダー作成
				NowOutChanged = true;
				// NowOutChanged is held true while the RTF header is made from the text box, the
				// same pattern as in chkCap_CheckedChanged.
				myRichCtrl.SerRtfHrader(txtSQL.Rtf);
				NowOutChanged = false;

				// Each word set is read from myRichiWordList at iRichSetNo right after a combo
				// text is set, so the order of these four lines matters, and "SQL" is the one left
				// shown.
				cboRichColor.Text    = "PLSQL";
				myPLSQLForm = myRichiWordList[iRichSetNo];
				cboRichColor.Text    = "SQL";
				myRichForm  = myRichiWordList[iRichSetNo];
			}
			// With orgFrm set its stopWhnd is copied; otherwise the text box gets sRet.
			if(orgFrm != null)		stopHnd=orgFrm.stopWhnd;
			else					txtSQL.Text = sRet;

			// Grid cells wrap their text and rows grow to fit it.
			grdDbgVar.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			grdDbgVar.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
		}
		#endregion

		#region TreeTable

		// テーブルを１つ選択していればＳＱＬを使用して出力する
		private void treeTable_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl+C and Ctrl+P run the column clipboard export for the selected node, with a menu
			// item as sender picking clipboard or text output.
			if(treeTable.SelectedNode == null)		return;

			System.EventArgs selArg = new System.EventArgs();
			if(e.Control)
			{
				// 属性選択がクリップボードの場合
				if(e.KeyCode == Keys.C  || e.KeyCode == Keys.P)
				{
					// クリップボードビュー
					mnuTreeColClip_Click((e.KeyCode == Keys.C)?mnuViewClipClip : mnuViewClipText,selArg);
	
					// The key is marked handled so the tree does not process it further.
					e.Handled         = true;
					e.SuppressKeyPress= true;
	
					// Unless mPSel is checked, selection moves to the next sibling, so repeated
					// presses walk through the nodes.
					if(!mPSel.Checked && SelectedNode.NextNode != null)
						treeTable.SelectedNode = SelectedNode.NextNode;
	
					treeTable.Focus();
				}
			}
		}

		private void treeTable_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// SelectedNode keeps the tree selection for the key handler above.
			SelectedNode =  treeTable.SelectedNode;
		}
		#endregion

		#region myundo
		// 置き換え
		private void mReplace_Click(object sender, System.EventArgs e)
		{
			// The replace dialog is modeless and gets this form.
			frmReplace frmRep = new frmReplace(this);
			frmRep.Show();
		}
		#endregion

		// DynGrid上への貼り付け
		private void mnuDynGridPaste_Click(object sender, System.EventArgs e)
		{
			// Pastes clipboard text into the record grid in one of three ways: text without tabs
			// goes into every selected cell; a single tab-separated line goes across the selected
			// rows; several lines are bulk inserted into GridEditTable through array binds.
			int iWk1, iWk2, iWk3, iWk4, iWk5, iWk6 = 0;

			int iGrNo = 0;

			short wkFlg;

			string wkStr, snd;
			string[] wkArr, wkArr2, headArr;

			DataGridViewCell pCell;

			object wkVal;

			BindCtrl nBind = null;

			if(grdRecord.ReadOnly)
			{
				// 読み取り専用
				MessageBox.Show("読み取り専用データを表示しています", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// One trailing CRLF is removed so a copied block does not end in an empty line.
			wkStr = Clipboard.GetData(DataFormats.Text).ToString();

			// 最終がＣＲＬＦ
			if(wkStr.EndsWith("\r\n"))		wkStr = wkStr.Substring(0,wkStr.Length-2);

			// タブ改行が無い場合
			if(wkStr.IndexOf('\t')==-1)
			{
				// 電子表形式のエクセル表ではない
				iWk2 = grdRecord.SelectedCells.Count;
				// Each writable selected cell gets the whole text and its row is saved on its own.
				for(iWk1 = 0;iWk1 < iWk2;iWk1 ++)
				{
					pCell  = grdRecord.SelectedCells[iWk1];
					if(!pCell.ReadOnly)
					{
						wkVal   = pCell.Value;
						pCell.Value = wkStr;
						// ノーロールバック
						if(DataUpdate(pCell.RowIndex)==true)
						{
							// When DataUpdate returns true the cell gets its old value back.
							pCell.Value = wkVal;
						}
					}
				}
				return;
			}

			// 範囲を計算する
			// この方法だともし列単位に非連続だと非連続部分も含まれるのだが・・・
			GRDRANGE[] wkRange;

			// 全体行分確保しておく
			wkRange = new GRDRANGE[grdRecord.SelectedCells.Count];

			int iCount = 0;

			// 電子表
			snd    = wkStr;
			// Lines are split on CRLF only; a lone LF stays inside a field.
			wkArr2 = snd.Split(new string[]{"\r\n"}, StringSplitOptions.None);
			wkStr = "";

			// A single line is spread over the selected rows, so each distinct row's column range
			// is gathered first.
			if(wkArr2.Length == 1)
			{
				// タブ単位で分割_
				wkArr = wkArr2[0].Split(new char[]{'\t'}, StringSplitOptions.None);
				// wkVal keeps the previous cell values of one row so they can be put back.
				wkVal = new object[wkArr.Length];
				iWk1  = iWk5 = iWk3 = 0;
				// 行範囲を同時に確保する
				for(iWk2 = grdRecord.SelectedCells.Count, iGrNo=0;iGrNo < iWk2;iGrNo ++)
				{
					pCell = grdRecord.SelectedCells[iGrNo];

					// 同一行が有るか
					for(iWk4 = 0;iWk4 < iWk1;iWk4 ++)
					{
						if(wkRange[iWk4].RowNo == pCell.RowIndex)
						{
							// 存在する
							break;
						}
					}
					// A row not yet listed gets a new entry with the cell column as both ends;
					// otherwise the range is widened.
					if(iWk4 == iWk1)
					{
						iWk1 ++;
						wkRange[iWk4].RowNo = pCell.RowIndex;
						wkRange[iWk4].MaxCol = wkRange[iWk4].MinCol = pCell.ColumnIndex;
					}
					else if(wkRange[iWk4].MaxCol < pCell.ColumnIndex)
					{
						wkRange[iWk4].MaxCol = pCell.ColumnIndex;
					}
					else if(wkRange[iWk4].MinCol > pCell.ColumnIndex)
					{
						wkRange[iWk4].MinCol = pCell.ColumnIndex;
					}
				}
				iWk5 = wkArr.Length;
				for(iGrNo = 0;iGrNo < iWk1;iGrNo ++)
				{
					// A row with one selected cell is widened to take all pasted fields, clipped
					// to the last column: column 2 with 4 fields in a 10-column grid gives columns
					// 2 to 5.
					if(wkRange[iGrNo].MinCol == wkRange[iGrNo].MaxCol)
					{
						// 単数
						wkRange[iGrNo].MaxCol = Math.Min(wkRange[iGrNo].MaxCol + iWk5 - 1, grdRecord.ColumnCount - 1);
					}
					iWk4 = 0;
					// Fields and columns advance together, so a read-only cell still uses up its
					// field.
					for(iWk3 = wkRange[iGrNo].MinCol;iWk3 <= wkRange[iGrNo].MaxCol && iWk4 < wkArr.Length;iWk4 ++, iWk3 ++)
					{
						((object[])wkVal)[iWk4] = grdRecord[iWk3, wkRange[iGrNo].RowNo].Value;

						if(!grdRecord[iWk3, wkRange[iGrNo].RowNo].ReadOnly)
						{
							grdRecord[iWk3, wkRange[iGrNo].RowNo].Value = wkArr[iWk4];
						}
					}
					// When DataUpdate returns true the saved values of that row are written back.
					if(DataUpdate(wkRange[iGrNo].RowNo)==true)
					{
						iWk4 = 0;
						// The restore loop uses the same bounds as the copy loop, the range and
						// the pasted fields.
						for(iWk3 = wkRange[iGrNo].MinCol;iWk3 <= wkRange[iGrNo].MaxCol && iWk4 < wkArr.Length;iWk3 ++)
						{
							grdRecord[iWk3, wkRange[iGrNo].RowNo].Value = ((object[])wkVal)[iWk4];
							iWk4 ++;
						}
					}
				}
				return;
			}

			if(!chkuseBind.Checked)
				chkuseBind.Checked = true;

			// 残りのバインドからＢＩＮＤが０になっているものを回収
			for(iGrNo = 0;iGrNo < 10;iGrNo ++)
			{
				// Scans the ten bind slots of orgFrm for unused ones. The first becomes nBind for
				// the insert, and the second is selected in cboBind.
				if(orgFrm.ownBinds[iGrNo].BindCount == 0)
				{
					// 未使用→使用可能
					if(nBind == null)
					{
						iWk6  = iGrNo;
						nBind = orgFrm.ownBinds[iGrNo];
					}
					else
					{
						// 二つ目のバインドが見つかった
						cboBind.SelectedIndex = iGrNo;
						break;
					}
				}
			}

			// Fewer than two unused slots ends the loop at 10, and the paste stops.
			if(iGrNo == 10)
			{
				// 足りない
				MessageBox.Show("利用できるバインドが有りませんでした", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// ここから現在のバインド使用
			// タブ改行が含まれ１行
			snd = wkArr2[0];

			// フォーマットのバインドが必要
			wkArr = snd.Split(new char[]{'\t'}, StringSplitOptions.None);
			// グリッド数がちぇっく
			iWk2 = grdRecord.Columns.Count;
			// Only the first line is checked against the grid's column count.
			if(iWk2 < (iCount = wkArr.Length))
			{
				// 列数が少ない
				MessageBox.Show("カラム数が合っていません", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// インサートが合っている
			for(iWk1 = 0;iWk1 < iCount;iWk1 ++)
			{
				// Only NUMBER and STRING columns can be bulk inserted; any other type among the
				// pasted columns stops the paste.
				switch(ColMode[iWk1])
				{
					case FLDMD.NUMBER:	case FLDMD.STRING:
						break;
					default:
						MessageBox.Show("この型にはエクセルデータのバルクインサートを行えません", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
				}
			}

			// DoEvents lets the status text paint before the long work starts.
			stsInfo.Text = "処理中";
			Application.DoEvents();

			Cursor nFsrc = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			myBind.ClearBind();
		
			// バインド定義
			iWk1  = wkArr2.Length;

			headArr = new string[iCount];
			for(iGrNo = 0;iGrNo < iCount;iGrNo ++)
			{
				headArr[iGrNo] = grdRecord.Columns[iGrNo].HeaderText;
				switch(ColMode[iGrNo])
				{
					case FLDMD.NUMBER:
						// One array bind per pasted column is named "v" plus the header text and
						// holds one slot per line: type 1 with width 1 for numbers, type 2 with
						// width 256 for strings.
						myBind.AddArrayBind("v" + headArr[iGrNo], 1, (uint)iWk1, 1);
						break;
					case FLDMD.STRING:
						myBind.AddArrayBind("v" + headArr[iGrNo], 2, (uint)iWk1, 256);
						break;
				}
			}

			iWk3 = 0;
			// データが定義れた
			for(iWk5 = 0;iWk5 < iWk1;iWk5 ++)
			{
				snd 	  	= wkArr2[iWk5];
				wkArr 		= snd.Split(new char[]{'\t'}, StringSplitOptions.None);
				// Each source line is cleared once it has been split.
				wkArr2[iWk5]= "";

				// エラーチェック・バインド変数を設定
				for(iGrNo=0;iGrNo < iCount;iGrNo ++)
				{
					// 配列に格納
					switch(ColMode[iGrNo])
					{
						case FLDMD.NUMBER:
							// An empty number field is passed with flag -1; other fields pass flag
							// 0 with the parsed value.
							if(wkArr[iGrNo] == "")	wkFlg = -1;
							else
							{
								wkFlg = 0;
								// A field that does not parse as an int restores the cursor,
								// clears the binds and stops before any insert.
								if(!int.TryParse(wkArr[iGrNo],out iWk3))
								{
									Cursor.Current = nFsrc;
									MessageBox.Show("数値型に文字を代入しようとしました", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									myBind.ClearBind();
									stsInfo.Text = "コピー元データを確認してください";
									return;
								}
							}
							myBind.SetNumArrayValue(iGrNo, iWk5, iWk3, wkFlg);
							break;
						case FLDMD.STRING:
							myBind.SetStrArrayValue(iGrNo, iWk5, wkArr[iGrNo]);
							break;
					}
				}
			}

			// バインド変数を使ったインサート文
			snd = "INSERT INTO " + GridEditTable + " (";
			// Headers A and B on table T give "INSERT INTO T (A,B) VALUES ( :vA,:vB)".
			snd += string.Join(",", headArr) + ") VALUES ( :v";
			snd += string.Join(",:v", headArr) + ")";

			// iWk4 is reported below as the number of inserted rows.
			iWk4 = pDyn2.BulkInsertSQL(snd, myBind, nBind);
			myBind.ClearBind();

			// The combo goes back to the first unused slot, the one given to the insert.
			cboBind.SelectedIndex = iWk6;

			if(!ExeSqlErr(pDyn2))
			{

				// 成功_
				GridReload(false);

				// A non-zero ArrayRecs on the insert bind is shown as the error count.
				if((iWk5=nBind.ArrayRecs) == 0)
				{
					stsInfo.Text = string.Format("{0}件のデータを挿入しました", iWk4);
				}
				else
				{
					// エラー処理

					// ヘッダー行からプライマリーをピックアップ_
					snd = "SELECT ACC.COLUMN_NAME FROM ALL_CONSTRAINTS AC LEFT JOIN ALL_CONS_COLUMNS ACC " +
						" ON AC.OWNER = ACC.OWNER AND AC.CONSTRAINT_NAME = ACC.CONSTRAINT_NAME " +
						" WHERE ACC.OWNER = :vOWNER AND ACC.TABLE_NAME = :vTABLE AND AC.CONSTRAINT_TYPE = 'P'" +
						" ORDER BY ACC.POSITION";

					// Primary key columns of the edited table are looked up, in key order.
					pBind.AddStrBind( "vOWNER", 0, GridTblOwn,  0 );
					pBind.AddStrBind( "vTABLE", 0, GridTblName, 0 );

					iWk1 = pDyn.CreateArrayset(snd, pBind, 0);
					if(!ExeSqlErr(pDyn))
					{
						iCount  = 0;
						bool bStp = false;
						wkArr   = new string[iWk1];
						wkArr2  = new string[iWk1];

						// Each key column becomes a "K = :vK" condition, but only if it was among
						// the pasted headers.
						while(pDyn.EOF==0)
						{
							wkArr[iCount] = wkStr = pDyn.GetString(0);
							// インサートのヘッダーにある
							if(strFind(headArr, wkStr))
							{
								wkArr2[iCount++] = wkStr + " = :v" + wkStr;
							}
							else
							{
								// プライマリーキーのデータが無い
								txtConsole.Text += "プライマリーキーのデータがありませんでした\r\n";
								// A key column missing from the pasted data means no UPDATE
								// statement is built.
								bStp = true;
								break;
							}
							pDyn.MoveNext();
						}
						// プライマリーキーを追加して直接アップデートＳＱＬ作成

						if(!bStp)
						{
							snd = " WHERE " + string.Join(" AND ", wkArr2);

							wkStr = "";
							// Every pasted column that is not a key goes into the SET list.
							for(iGrNo = 0;iGrNo < headArr.Length;iGrNo ++)
							{
								if(!strFind(wkArr, headArr[iGrNo]))
								{
									// プライマリーキー属性でない
									wkStr += headArr[iGrNo] + " = :v" + headArr[iGrNo] + ", ";
								}
							}

							if(wkStr != "")
							{
								// プライマリー属性を取り除く
								snd = "UPDATE " + GridEditTable + " SET " +
										wkStr.Substring(0,wkStr.Length - 2) + snd;

								// Headers ID, NAME, AGE with key ID give "UPDATE T SET NAME =
								// :vNAME, AGE = :vAGE WHERE ID = :vID" in a new BulkUpdate tab.
								CreateNewTextBox("BulkUpdate");
								txtSQL.Text = snd;
							}
						}
					}
					pBind.ClearBind();
					// pBind is cleared even when the key query failed.
					stsInfo.Text =  string.Format("{0}件データ挿入 {1}件エラー", iWk4, iWk5);
				}
			}

			// The wait cursor is cleared here, after both the success and the SQL error outcome.
			Cursor.Current = nFsrc;
		}

		// 配列から文字列があるか検知
		private bool strFind(string[] sList, string Tar)
		{
			// Returns true when any entry equals Tar exactly; an empty list gives false.
			int iCount = sList.Length;
			int iWk1;

			for(iWk1 = 0;iWk1 < iCount; iWk1 ++)
			{
				if(sList[iWk1] == Tar)		break;
			}

			return (iWk1 < iCount);
		}

		// SQLを発行してグリッドのリクエリ
		private void GridReload(bool blTop)
		{
			// Runs useSQL with useBind again and rebuilds the grid; nothing happens unless the
			// table name box is visible and a query is stored.
			if(!txtGridTbl.Visible || useSQL == "")	return;

			stsInfo.Text = "再取得中";
			Application.DoEvents();

			int iWk1, iWk2;

			Cursor nFsrc = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// 定義を格納
			iWk1 = grdRecord.FirstDisplayedScrollingColumnIndex;
			iWk2 = grdRecord.FirstDisplayedScrollingRowIndex;

			// ちらつき抑止
			LockWindowUpdate(grdRecord.Handle);

			// Window updates are locked while the grid is rebuilt, and the first shown row and
			// column were saved beforehand.
			myDyn.CreateArrayset(useSQL, useBind, 0);
			if(!ExeSqlErr(myDyn))
			{
				// 変更なし
				// グリッドを再定義
				MakeDBGrid(myDyn.RecordCount, false);
				GrdSetDef();

				// とりあえずサイズチェック
				if(iWk2 >= myDyn.RecordCount)	iWk2 = myDyn.RecordCount - 1;
				// 戻す
				if(!blTop)
				{
					// The saved scroll place comes back unless blTop asks to start at the top; the
					// row was first clipped to the last record.
					grdRecord.FirstDisplayedScrollingRowIndex    = iWk2;
					grdRecord.FirstDisplayedScrollingColumnIndex = iWk1;
				}
			}

			// ちらつき抑止終わり
			LockWindowUpdate((IntPtr)0);
			// LockWindowUpdate with a zero handle ends the lock.
			Cursor.Current = nFsrc;
		}

		#region GridMenu
		private void GridMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With no rows the menu does not open.
			if(grdRecord.Rows.Count == 0)
			{
				GridMenu.Enabled = false;
				e.Cancel         = true;
				return;
			}

			GridMenu.Enabled      = true;
			// Refresh needs the table name box, and paste needs text on the clipboard.
			mnuDGRefresh.Enabled  = txtGridTbl.Visible;
			mnuDynGridPaste.Enabled= Clipboard.ContainsData(DataFormats.Text);
		}

		// ＳＱＬ再発行
		private void mnuDGRefresh_Click(object sender, System.EventArgs e)
		{
			GridReload(true);
		}
		#endregion

		#region テキストカーソル操作
		// テキストエリアへジャンプ
		private void mJump_Click(object sender, System.EventArgs e)
		{
			// pblGrdFnd decides whether jumps act on the grid rows or the SQL text lines.
			if(sender.Equals(mJpTop))
			{
				// 先頭行移動
				if(pblGrdFnd)	grdRecord.FirstDisplayedScrollingRowIndex = 0;
				else
				{
					// 先頭行移動
					txtSQL.SelectionStart = 0;
					txtSQL.ScrollToCaret();
				}
			}
			else if(sender.Equals(mJpBtm))
			{
				// 末尾行移動
				if(pblGrdFnd)	grdRecord.FirstDisplayedScrollingRowIndex = grdRecord.RowCount - 1;
				else
				{
					txtSQL.SelectionStart = txtSQL.TextLength;
					txtSQL.ScrollToCaret();
				}
			}
			else if(sender.Equals(mJpInd))
			{
				// 特定行移動
				int nBugLin;
				int lxc;
				// 表示用にわけておく
				if(pblGrdFnd)	nBugLin = grdRecord.CurrentCell.RowIndex+1;
				else			nBugLin = txtSQL.GetLineFromCharIndex(txtSQL.GetFirstCharIndexOfCurrentLine())+1;

				// The dialog shows the current 1-based row or line as its default.
				frmGetData gData = new frmGetData("行を指定してください", nBugLin.ToString());
				if(gData.ShowDialog()==DialogResult.Cancel)	return;
				nBugLin --;

				// Input that is not a number falls back to the current position; "5" becomes
				// zero-based 4.
				if(!int.TryParse(gData.sRes,out lxc))	lxc=nBugLin;
				else									lxc--;

				// Negative input, or a grid row past the end, also falls back to the current
				// position.
				if(lxc < 0)	lxc=nBugLin;
				if(pblGrdFnd)
				{
					if(lxc >= grdRecord.RowCount)	lxc=nBugLin;
					grdRecord.FirstDisplayedScrollingRowIndex	= lxc;
					return;
				}
				else
				{
					// GetFirstCharIndexFromLine returns -1 past the last line, and the current
					// line is used instead.
					if((lxc = txtSQL.GetFirstCharIndexFromLine(lxc)) == -1)	
						lxc = txtSQL.GetFirstCharIndexFromLine(nBugLin);

					txtSQL.SelectionStart = lxc;
				}

			}
			// A grid jump to a given row returns above and skips this update.
			display_position();
		}

		// スペースを空きに置換
		private void mNoWd_Click(object sender, System.EventArgs e)
		{
			// Reformatting and coloring are available only while mNoWd is unchecked.
			mnuEditReform.Enabled = cboRichColor.Enabled = !mNoWd.Checked;
		}
		#endregion

		#region DBMS
		// エラー表示ボタンイベント
		private void btnShowErr_click(object sender, System.EventArgs e)
		{
			// Nothing is done while btnExec is disabled.
			if(!btnExec.Enabled)		return;

			int iCount, iWk1;
			string sErr = "";

			iCount = myDyn.CreateArrayset("SELECT LINE, POSITION,TEXT,TYPE,NAME " +
				" FROM USER_ERRORS ORDER BY TYPE,NAME,LINE");
			if(iCount > 0)
			{
				// エラー表示に変更
				tabInform.SelectedIndex = 1;
				for(iWk1 = 0;iWk1 < iCount;iWk1 ++)
				{
					// Each USER_ERRORS row is written as TYPE[NAME], then LINE padded to 4,
					// POSITION padded to 3, then TEXT.
					sErr += myDyn.GetString(3) +"["+myDyn.GetString(4) + "] 行:" +
						myDyn.GetString(0).PadLeft(4) + " 位置:" +
						myDyn.GetString(1).PadLeft(3) + " "+myDyn.GetString(2)+"\r\n" ;

					myDyn.MoveNext();
				}
				txtConsole.Text += sErr;
			}
			else
			{
				stsInfo.Text = "把握できるエラーはありませんでした";
			}
		}

		// ファイルプロパティ
		private void mFpro_Click(object sender, System.EventArgs e)
		{
			// Writes a report on the current text window to the console and brings the console
			// forward.
			TextBoxInfo myTBox = TextWinds[CurrentTextNo];

			string mySt;

			// "\n" and "\r" have their own labels; any other value is reported as CR+LF.
			if(myTBox.OrgRetCode == "\n")		mySt = "LFのみ";
			else if(myTBox.OrgRetCode == "\r")	mySt = "CRのみ";
			else								mySt = "CR+LF";

		
			txtConsole.Text += "ファイル情報\r\n";
			txtConsole.Text += string.Format("ファイル名 　 : {0}{1}\r\n",myTBox.FilePath, myTBox.TextName);
			txtConsole.Text += string.Format("文字セット 　 : {0}\r\n", myTBox.OrgChar);
			if(myTBox.OrgChar=="UTF-8"||myTBox.OrgChar=="UTF-16"||myTBox.OrgChar=="unicodeFFFE")
			{
				// A BOM is reported only for the three Unicode charsets; any other charset shows
				// none.
				txtConsole.Text += myTBox.BOM?"BOM           : 付ける\r\n" : "BOM           : 無\r\n";
			}
			else
				txtConsole.Text += "BOM           : 無\r\n";

			txtConsole.Text += string.Format("改行       　 : {0}\r\n", mySt);

			txtConsole.Text += string.Format("行数       　 : {0:#,0}行\r\n", txtSQL.Lines.Length);
			// Adds the extra bytes of a multi-character line break to the encoded size: with
			// CR+LF, 3 lines and no final LF, (2-1)*3 - 1 = 2 bytes.
			txtConsole.Text += string.Format("サイズ(概算)  : {0:#,0}Bytes\r\n", 
				Encoding.GetEncoding(myTBox.OrgChar).GetByteCount(txtSQL.Text)+
				Math.Max(0,(myTBox.OrgRetCode.Length-1)*txtSQL.Lines.Length-
					(txtSQL.Text.EndsWith("\n")?0:(myTBox.OrgRetCode.Length-1))));
			txtConsole.Text += string.Format("アンドゥ   　 : {0:#,0}回可能\r\n", myUndo.iDatCount);
			// Redo steps are the records past iDatCount, never below zero.
			txtConsole.Text += string.Format("リドゥ     　 : {0:#,0}回可能\r\n", Math.Max(myUndo.iRedoCount - myUndo.iDatCount,0));

			long lLen = 0;
			int lWk4;

			// The buffer size sums the Shift-JIS byte counts of both strings of every undo and
			// redo record.
			for(lWk4 = Math.Max(myUndo.iDatCount, myUndo.iRedoCount)-1 ;lWk4 >= 0;lWk4 --)
			{
				lLen += Encoding.GetEncoding("SHIFT-JIS").GetByteCount(myUndo.myDataSet[lWk4].newString + myUndo.myDataSet[lWk4].oldString);
			}
			txtConsole.Text += string.Format("バッファサイズ: {0:#,0}Bytes\r\n", lLen);


			// When winStat is set the console tab is brought to the front; txtConsole_Leave sends
			// it back.
			if(winStat)	tabInform.BringToFront();
			tabInform.SelectedIndex = 1;
			txtConsole.SelectionLength = 0;
			txtConsole.SelectionStart  = txtConsole.TextLength;
			txtConsole.ScrollToCaret();
			txtConsole.Focus();
		}

		// ファイルモード設定
		private void mFinf_Click(object sender, System.EventArgs e)
		{
			// The dialog starts from the current window's settings, which are replaced only on OK.
			frmFileMode myFmod = new frmFileMode(TextWinds[CurrentTextNo].OrgChar, TextWinds[CurrentTextNo].OrgRetCode, TextWinds[CurrentTextNo].BOM);
			myFmod.lblCat.Visible = false;
			if(myFmod.ShowDialog()==DialogResult.OK)
			{
				TextWinds[CurrentTextNo].OrgChar    = myFmod.sCharSet;
				TextWinds[CurrentTextNo].OrgRetCode = myFmod.sRetCode;
				TextWinds[CurrentTextNo].BOM        = myFmod.bBOM;
			}
		}

		// txtConsoleがフォーカスを失った時
		private void txtConsole_Leave(object sender, System.EventArgs e)
		{
			// When winStat is set, leaving the console sends its tab back.
			if(winStat)
			{
				tabInform.SendToBack();
			}
		}

		// 開くデフォルトの文字セット
		private void mFDef_Click(object sender, System.EventArgs e)
		{
			int lWk1;

			frmFileMode myFmod = new frmFileMode(defCharSet, defRetCode, defBOM);
			myFmod.lblMes.Text = "読込デフォルト設定変更";
			if(myFmod.ShowDialog()==DialogResult.OK)
			{
				defCharSet = myFmod.sCharSet;
				defRetCode = myFmod.sRetCode;
				defBOM     = myFmod.bBOM;

				// New defaults are also applied to windows still new and empty: path ".\\", Saved
				// set and no text.
				for(lWk1 = 0;lWk1 < rchCount;lWk1 ++)
				{
					if(TextWinds[lWk1].FilePath==".\\" && TextWinds[lWk1].Saved == true && TextWinds[lWk1].TextO.TextLength == 0)
					{
						TextWinds[lWk1].OrgChar    = defCharSet;
						TextWinds[lWk1].OrgRetCode = defRetCode;
						TextWinds[lWk1].BOM        = defBOM;
					}
				}
			}
		}

		// DBMS_OUTPUT確認
		private void btnOutput_Click(object sender, System.EventArgs e)
		{
			// The status text is painted through DoEvents before DBMS_OUTPUT runs under the wait
			// cursor.
			stsInfo.Text = "アウトプット取得中";
			Application.DoEvents();

			Cursor nFsrc = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			// A false result from DBMS_OUTPUT shows that there was no output.
			if(!DBMS_OUTPUT())	stsInfo.Text = "アウトプットはありませんでした";
			else				stsInfo.Text = "";

			Cursor.Current = nFsrc;
		}
		#endregion

		private void grdRecord_Enter(object sender, System.EventArgs e)
		{
			// Entering a grid that has cells sets pblGrdFnd for jumps; replace is enabled only
			// while the table name box is visible.
			if(grdRecord.RowCount > 0 && grdRecord.ColumnCount > 0)
			{
				pblGrdFnd = true;
				mReplace.Enabled = txtGridTbl.Visible;
			}
		}
	}
}

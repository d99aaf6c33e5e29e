/*
 * Drives an Oracle DBMS_DEBUG session from the form. The step, step-out and end handlers all go
 * through dbgContinue. It sends the continue request, reads the stop reason and stack depth, and
 * reloads the current unit's source into a read-only DEBUG_ tab with breakpoint markers and the
 * '->' line. It then drains DBMS_OUTPUT into txtDbgOut and refreshes every watched row of
 * grdDbgVar. Breakpoints are kept in MyBreak, and ones that dbgBreakSet could not register are
 * applied later by dbgContinue. Every server call shares pBind, so each step clears it before the
 * next step adds binds, since binds are read back by position.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ConvoyLib;
using RichColorLib;

namespace OraCool
{
	public partial class frmDBCtrl : Form
	{
		/// <summary>
		/// Shows the status text for a stop reason code; a code with no case shows the raw number
		/// and dbgSesID instead. A negative iStack leaves out the depth suffix, so reason 3 with
		/// iStack 2 shows the breakpoint text followed by depth 2.
		/// </summary>
		private void ShowReason(int iReason, int iStack)
		{
			switch (iReason) {
			case 2: stsInfo.Text = "ターゲットセッション同期完了"; break;
			case 3: stsInfo.Text = "ブレーク・ポイントに到達しました"; break;
			case 6: stsInfo.Text = "プロシージャ・エントリ"; break;
			case 8: stsInfo.Text = "呼び出し終了"; break;
			case 7: stsInfo.Text = "プロシージャが戻ります"; break;
			case 9: stsInfo.Text ="ステップ実行中"; break;
			case 25: stsInfo.Text = "デバッグ実行終了"; break;
			default :stsInfo.Text = string.Format("解析未対応Reason({0}) SessionID = '{1}'", iReason, dbgSesID); break;
			}

			if (iStack >= 0) {
				stsInfo.Text += string.Format(" (スタック深度 = {0})", iStack);
			}
		}


		// 検索実行(実行しない指定もあり)
		// 戻り値
		// -1 エラー(メッセージ表示済)
		// 0 取得成功
		// 1 取得失敗(実行終了)
		// 2 取得に失敗したのでメッセージを出力して手動(終了扱い)
		private int dbgContinue(string strFlag, bool blGetSrc)
		{
			// Error number 0 means stopped, so it refreshes source, output and watches. Error
			// number 1 means finished, so it tidies the DEBUG_ tab and copies bind results back.
			// The window is unlocked and re-enabled at the end on every path except the early -1
			// return.
			short NullVal = 0;
			int iErrNo;
			int iRet = 0;
			int iReason;
			string MyName = "";
			int iStack;
			string strRes;

			// デバッグ情報取得後の処理
			if (!dbgBlRun) {
				return 0;
			}

			// 状態フラグを設定する前に状態確認すること
			StopWindow(true);
			string strSQL = CreateDebugSQL(strFlag);

			// These four binds are read back by index, not by name: 0 error number, 1 reason, 2
			// program name, 3 depth. Their order must match the GetNumber/GetString calls below.
			pBind.AddNumBind("vTERM", 0, 1000, 0);
			pBind.AddNumBind("vREASON", 0, 1000, 0);
			pBind.AddStrBind("vPRG", 0, "", 255);
			pBind.AddNumBind("vDEPTH", 0, 0, 0);
			pDyn.ExecuteSQL(strSQL, pBind);

			iErrNo = pBind.GetNumber(0, 0, ref NullVal);
			if (ExeSqlErr(pDyn)){
				return -1;
			}
			iReason = pBind.GetNumber(1, 0, ref NullVal);

			// The depth is shifted by dbgIntOffset and kept in dbgIntDepth for dbgStepOut_Click
			// and dbgVarGet_Click. dbgGetVal and dbgSetValue subtract the offset again before
			// passing it as the frame.
			dbgIntDepth = iStack = pBind.GetNumber(3, 0, ref NullVal) + dbgIntOffset;
			ShowReason(iReason, iStack);

			if (iErrNo == 0) {
				if (blGetSrc) {
					dbgStrPrgNameRaw = pBind.GetString(2, 0);
					// An unnamed unit is shown under dbgStrNoNameName, and the same name is
					// compared against breakpoint TextName below.
					if (dbgStrPrgNameRaw == "") {
						dbgStrPrgNameRaw = dbgStrNoNameName;
					}
					dbgStrPrgName = dbgStrPrgNameRaw;
					MyName = "DEBUG_" + dbgStrPrgName;
				}
			}
			// Cleared here so the source-fetch binds below start again at index 0.
			pBind.ClearBind();

			if (iErrNo == 0 && blGetSrc != false) {
				// A BREAK_RETURN request reloads source only at depth 0 or when the reason is 3,
				// while any other flag always reloads. When nothing is reloaded, iRet becomes 1.
				if (!(strFlag == "DBMS_DEBUG.BREAK_RETURN" && iStack != 0) ||
				   (strFlag == "DBMS_DEBUG.BREAK_RETURN" && iReason == 3)) {
					int iNo = SearchTextBox(MyName);
					int iNowTop;
					int iMax;

					// A new tab starts scrolled to the top; an existing tab keeps its current top
					// line so the reload does not jump.
					if (iNo == -1) {
						CreateNewTextBox(MyName);
						cboRichColor.Text ="PLSQL";
						txtSQL.ReadOnly = true;
						iNowTop = 0;
					}
					else {
						iNowTop = myRichCtrl.GetTopIndex((int)txtSQL.Handle);
						SelectTextBox(iNo, true);
					}

					// ブレイク・ポイント追加処理
					if (blBreakSet && iReason == 6 && iStack == 0) {
						// This runs once after a breakpoint was stored unregistered, and only when
						// the unit is entered at depth 0 (reason 6). Pending deletes are sent to
						// the server and pending adds are registered, and iStrTo counts the
						// entries left with a nonzero BreakNo.
						iMax = MyBreak.Length;
						int iStrTo = 0;
						for (int iCount = 0; iCount < iMax; iCount++) {
							if (MyBreak[iCount].Restered == false) {
								if (MyBreak[iCount].Delete != false) {
									// dbgBreakDel returns false on success, so a deleted entry
									// gets BreakNo 0 and is dropped by the compaction below.
									if (dbgBreakDel(MyBreak[iCount].BreakNo) == false) {
										MyBreak[iCount].BreakNo = 0;
									}
								}
								else {
									MyBreak[iCount].BreakNo = dbgBreakSet(MySchema, MyBreak[iCount].TextName, MyBreak[iCount].LineNo, false);
									MyBreak[iCount].Restered = true;
								}
							}

							if (MyBreak[iCount].BreakNo != 0) {
								iStrTo++;
							}
						}
						blBreakSet = false;

						// ブレイク・ポイントデータ複製処理
						if (iMax != iStrTo) {
							// Rebuilds MyBreak with only the entries whose BreakNo is nonzero,
							// keeping their order; for example, 3 entries with one zero BreakNo
							// become a 2-element array.
							BreaPointInfo[] Temp;

							// ここでデータ再設定処理
							Temp = MyBreak;
							MyBreak = new BreaPointInfo[iStrTo];
							iStrTo = 0;
							for (int iCount = 0; iCount < iMax; iCount++) {
								if (Temp[iCount].BreakNo != 0) {
										MyBreak[iStrTo++] = Temp[iCount];
								}
							}
						}
					}

					// この2っちゅが分けた方がええやろな！uRead先取りできでき、かつ容量抑えられる
					pBind.AddStrBind("vSOURCE", 0, "", 4000);
					pBind.AddNumBind("vPIECE", 0, 0, 0);
					// SHOW_SOURCE puts the first piece of at most 4000 characters in vSOURCE and
					// the number of pieces in vPIECE.
					strSQL = "BEGIN\nDBMS_DEBUG.SHOW_SOURCE(1,10000,10000,1,:vSOURCE,4000,:vPIECE);\nEND;";
					pDyn.ExecuteSQL(strSQL, pBind);

					LockWindowUpdate(txtSQL.Handle);
					strRes = pBind.GetString(0, 0);
					int iMax2 = pBind.GetNumber(1, 0, ref NullVal);
					// The remaining pieces come from GET_MORE_SOURCE, which reuses the vSOURCE
					// bind; with vPIECE 3 it runs twice, and each piece is appended to strRes.
					for (int iCount2 = 2; iCount2 <= iMax2; iCount2++) {
						pBind.SetNumValue(1, iCount2, 0);
						strSQL = "BEGIN DBMS_DEBUG.GET_MORE_SOURCE (:vSOURCE,4000,:vPIECE);END;";
						pDyn.ExecuteSQL(strSQL, pBind);
						ExeSqlErr(pDyn);
						strRes += pBind.GetString(0, 0);
					}

					//現在行設定後
					txtSQL.Text = strRes;

					// Restores the saved top line, which is 0 for a new tab.
					myRichCtrl.ScrollText((int)txtSQL.Handle, 0, iNowTop);
					NowChanged = true;

					// あとビックリ丸
					if (MyBreak != null) {
						iMax = MyBreak.Length;
						for (int iCount = 0; iCount < iMax; iCount++) {
							// Only breakpoints of the unit on screen get a marker. The first two
							// characters of the line are replaced by a red single-character
							// marker, which is skipped when the line starts with '-'. strRes is
							// re-read afterwards because each marker shortens the text by one
							// character, which shifts later indexes.
							if (MyBreak[iCount].TextName == dbgStrPrgNameRaw) {
								int iPos = txtSQL.GetFirstCharIndexFromLine(MyBreak[iCount].LineNo - 1);
								if (iPos != -1 && strRes[iPos] != '-') {
									txtSQL.SelectionStart = iPos;
									txtSQL.SelectionLength = 2;
									txtSQL.SelectedText = "●";
									txtSQL.SelectionColor = Color.Red;
									strRes = txtSQL.Text;
								}
							}
						}
					}

					
					// Puts the caret on the line that begins with '->'. Find starts at iPos + 1,
					// so a match at offset 0 needs this separate test, and a match not preceded by
					// a newline is passed over.
					if (strRes.StartsWith("->")) {
						txtSQL.SelectionStart = 0;
					}
					else {
						int iPos=0;
						while ((iPos = txtSQL.Find("->", iPos + 1, RichTextBoxFinds.NoHighlight)) >= 1) {
							if (strRes[iPos - 1] == '\n') {
								txtSQL.SelectionStart = iPos;
								break;
							}
						}
					}

					NowChanged = false;
					pBind.ClearBind();
				}
				else {
					iRet = 1;
				}

				// 出力が必要なのはコイツラ
				pBind.AddStrBind("vLine", 0, "", (uint)OutputBufSize);
				// Drains DBMS_OUTPUT of the debugged session one line per round trip.
				// DBMS_DEBUG.EXECUTE runs GET_LINE inside the target session and returns the line
				// through the collection; when the collection has no first element, errm is
				// returned instead.
				strSQL = "declare \n" +
						"coll sys.dbms_debug_vc2coll;\n" +
						"errm VARCHAR2(100);\n" +
						"each integer;\n" +
						"begin\n" +
						"DBMS_DEBUG.EXECUTE(\n" +
						"'declare ' ||\n" +
						"'\tpp SYS.dbms_debug_vc2coll := SYS.dbms_debug_vc2coll(); ' ||\n" +
						"'\thLINE VARCHAR2(4000); ' ||\n" +
						"'\thSTAT INTEGER; ' ||\n" +
						"'begin ' ||\n" +
						"'\t\tpp.EXTEND(1); ' ||\n" +
						"'\tDBMS_OUTPUT.GET_LINE( hLINE, hSTAT); ' ||\n" +
						"'\tIF hLINE IS NOT NULL THEN ' ||\n" +
						"'\t\tpp(1) := hLINE; ' ||\n" +
						"'\tEND IF; ' ||\n" +
						"'\t:1 := pp;' ||\n" +
						"'END; ',\n-1,1,coll, errm);\n" +
						"each := coll.first;\n" +
						"IF each IS NOT NULL THEN\n" +
						":vLine := coll(each);\n" +
						"ELSE\n" +
						":vLine := errm;\n" +
						"END IF;\n" +
						"end;";
				// The loop ends only when the returned string is empty, so every buffered line is
				// appended before the watches are refreshed.
				for (;;){
					pDyn.ExecuteSQL(strSQL, pBind);
					strRes = pBind.GetString(0, 0);
					if (strRes == "") {
						break;
					}
					txtDbgOut.AppendText( strRes +"\r\n");
				}
				pBind.ClearBind();

				// Re-reads every watched row using column 0 as depth, column 1 as name and column
				// 5 as package. A depth that is not an integer falls back to dbgIntOffset, and a
				// row with no depth value is skipped. iReason is reused here only to hold the
				// parsed depth.
				for (int iCount = 0; iCount < grdDbgVar.RowCount; iCount++) {
					if (grdDbgVar[0, iCount].Value != null){
						if (int.TryParse(grdDbgVar[0,iCount].Value.ToString(), out iReason) == false) {
							iReason = dbgIntOffset;
						}
						if (grdDbgVar[5, iCount].Value == null) {
							grdDbgVar[5, iCount].Value = "";
						}
						dbgGetVal(grdDbgVar[1, iCount].Value.ToString(), iReason, iCount,grdDbgVar[5, iCount].Value.ToString());
					}
				}
			}
			else if (iErrNo == 1) {
				// Execution has ended, so the tab of the last unit is looked up under the same
				// DEBUG_ name used while stepping.
				MyName = "DEBUG_" + dbgStrPrgName;
				int iNo = SearchTextBox(MyName);

				if (iNo != -1) {
					// 無名ファイルの特別処理(再ビルドされるので・・・・)
					if (dbgStrNoNameName != "") {
						SelectTextBox(iNo, false);
						DestroyTextBox();
						iNo = SearchTextBox(dbgStrNoNameName);
						if (iNo != -1) {
							SelectTextBox(iNo, true);
						}
					}
					else{
						// 現在行設定
						SelectTextBox(iNo, true);
						LockWindowUpdate(txtSQL.Handle);
						int iPos = 0;
						for (; iPos >= 0; iPos++) {
							// With RichTextBoxFinds.None, Find selects the match, so assigning
							// SelectedText replaces the two arrow characters with two spaces.
							iPos = txtSQL.Find("->", iPos, RichTextBoxFinds.None);
							if (iPos < 0) {
								break;
							}
							if (iPos == 0 || txtSQL.Text[iPos - 1] == '\n') {
								txtSQL.SelectedText = "  ";
								break;
							}
						}
					}
				}
				txtDbgRes.Text = dbgResult;

				// Copies each saved value in dbgMyBind back into dbgUseBind by name, and names not
				// found there are skipped. A null NUMBER is written with indicator -1. dbgMyBind
				// is then set to null, so the copy happens only once.
				if (dbgUseBind != null && dbgMyBind != null) {
					int iMax2 = dbgMyBind.Length;

					short nn;
					string myName;
					int iBindNo;
					for (int iCount2 = 0; iCount2 < iMax2; iCount2++) {
						myName = dbgMyBind[iCount2].Name;
						if ((iBindNo = dbgUseBind.GetBindNo(myName)) >= 0) {
							switch (dbgMyBind[iCount2].Kind) {
							case FLDMD.NUMBER:
								nn = dbgMyBind[iCount2].NulVal ? (short)-1 : (short)0;
								dbgUseBind.SetNumValue(iBindNo, dbgMyBind[iCount2].intVal, nn);
								break;
							case FLDMD.STRING:
							case FLDMD.CLOB:
								dbgUseBind.SetStrValue(iBindNo, dbgMyBind[iCount2].strVal);
								break;
							case FLDMD.BLOB:
							case FLDMD.VARBIN:
								dbgUseBind.SetBinValue(iBindNo, dbgMyBind[iCount2].binVal, (uint)dbgMyBind[iCount2].binVal.Length);
								break;
							}
						}
					}
					dbgMyBind = null;
				}

				// 外部から位置づけするかもなので追加
				if (dbgBlRun) {
					iRet = 2;
				}
			}

			LockWindowUpdate(IntPtr.Zero);
			StopWindow(false);
			pBind.ClearBind();
			lblDbgStat.Text = dbgBlRun ? "実行中" : "待機中";
			lblDbgTar.Text = dbgBlEnable ? "セッション稼働中" : "";

			return iRet;
		}

		/// <summary>
		/// Used after dbgContinue returned 2. It sends one continue with an empty flag and then one
		/// with BREAK_ANY_CALL, and neither call reloads source.
		/// </summary>
		private void dbgGetErr()
		{
			dbgContinue("", false);
			dbgContinue("DBMS_DEBUG.BREAK_ANY_CALL", false);
		}

		/// <summary>
		/// Step into stops at the next call; a result of 2 is followed up with dbgGetErr.
		/// </summary>
		private void dbgStepIn_Click(object sender, EventArgs e)
		{
			if (dbgContinue("DBMS_DEBUG.BREAK_ANY_CALL", true) == 2) {
				dbgGetErr();
			}
		}

		/// <summary>
		/// Step over stops at the next line; a result of 2 is handled the same way as in step into.
		/// </summary>
		private void dbgStepOver_Click(object sender, EventArgs e)
		{
			if (dbgContinue("DBMS_DEBUG.BREAK_NEXT_LINE", true) == 2) {
				dbgGetErr();
			}
		}

		private void dbgStepOut_Click(object sender, EventArgs e)
		{
			int iRet;

			// At depth 0 there is no caller to return to, so stepping out behaves like a step
			// over.
			if (dbgIntDepth != 0) {
				iRet = dbgContinue("DBMS_DEBUG.BREAK_ANY_RETURN", true);
			}
			else {
				iRet = dbgContinue("DBMS_DEBUG.BREAK_NEXT_LINE", true);
			}

			if (iRet == 2) {
				dbgGetErr();
			}
		}

		/// <summary>
		/// Aborts execution, then runs the same two continues as dbgGetErr. A 2 from the last one
		/// triggers dbgGetErr once more.
		/// </summary>
		private void dbgEnd_Click(object sender, EventArgs e)
		{
			// 一応処理を進める(メンドいので開始・終了を無視？)
			dbgContinue("DBMS_DEBUG.ABORT_EXECUTION", true);
			dbgContinue("", false);
			if (dbgContinue("DBMS_DEBUG.BREAK_ANY_CALL", false) == 2) {
				dbgGetErr();
			}
		}

		private void dbgVarGet_Click(object sender, EventArgs e)
		{
			// Adds the selected text as a watched variable. It only accepts a selection from a
			// read-only DEBUG_ tab, and the tab name without its six-character prefix is stored as
			// the package in column 5.
			if (txtSQL.SelectionLength == 0) {
				MessageBox.Show("変数が選択されていません", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			string strPackageName;
			string strName;
			int iDepth = dbgIntDepth;

			// ちゃんとDEBUGもつけないひんっ
			strPackageName = TextWinds[CurrentTextNo].TextName;
			if (txtSQL.ReadOnly == false || strPackageName.StartsWith("DEBUG_") == false) {
				MessageBox.Show("デバッグソースから選択してください", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			strName = strPackageName.Substring(6);

			//半端なちらつき防止
			LockWindowUpdate(grdDbgVar.Handle);

			// strPackageName is reused from here on to hold the selected variable name.
			strPackageName = txtSQL.SelectedText;
			grdDbgVar.CurrentCell = null;	// Mono: with the current cell on the new row, the row added below is lost
			// Adding rows is switched off while RowCount grows, so index iCount is the new real
			// row and not the editor's new-row placeholder; it is switched back on afterwards.
			grdDbgVar.AllowUserToAddRows = false;
			int iCount = grdDbgVar.RowCount;
			grdDbgVar.RowCount += 1;

			// The columns are: 0 depth, 1 variable name, 2 type, which starts as STRING, 3 value,
			// 4 error flag, which dbgGetVal sets, and 5 package name.
			grdDbgVar[0, iCount].Value = iDepth;
			grdDbgVar[1, iCount].Value = strPackageName;
			grdDbgVar[2, iCount].Value = "STRING";
			grdDbgVar[3, iCount].Value = "";
			grdDbgVar[4, iCount].Value = false;
			grdDbgVar[5, iCount].Value = strName;
			if (dbgBlRun) {
				dbgGetVal(strPackageName, iDepth, iCount, strName);
			}

			grdDbgVar.AllowUserToAddRows = true;
			//半端なちらつき防止
			LockWindowUpdate(IntPtr.Zero);
		}


		private void dbgSetValue(string strEval, int iDepth)
		{
			// Runs the assignment strEval, built by grdDbgVar_CellEndEdit, first in frame iDepth -
			// dbgIntOffset. When that returns 3, it retries against the package named in column 5
			// of the grid's current row, so CurrentCell must be set when the retry happens.
			int iRet = 0;
			int iCount;
			int iRetX = 0;
			string sqlx;
			short NullVal = 0;

			// 最初はしっかり代入しませうね〜の意味を込めて・・・
			if (dbgBlRun == false || strEval == "") {
				return;
			}


			// ストアドにまかせるってのも有りだな危険すぎるから・・・
			for (iCount = 0; iCount < 2; iCount++) {
				//(こんな感じで処理されるんだと思う？)
				if (iCount == 0) {
					sqlx = "BEGIN :vRES := DBMS_DEBUG.SET_VALUE( :vFRAME, :vEVAL);END;";
					pBind.AddNumBind("vRES", 0, 0, -1);
					pBind.AddNumBind("vFRAME", 0, iDepth - dbgIntOffset, 0);
					pBind.AddStrBind("vEVAL", 0, strEval, 0);
				}
				else {
					sqlx =
						"DECLARE HANDLE DBMS_DEBUG.PROGRAM_INFO;\n" +
						"BEGIN HANDLE.OWNER := :vOWNER; HANDLE.NAME := :vPACK; \n" +
						"HANDLE.NAMESPACE := DBMS_DEBUG.NAMESPACE_PKGSPEC_OR_TOPLEVEL;\n" +
						":vRES := DBMS_DEBUG.SET_VALUE(HANDLE, :vEVAL);END;";
					pBind.ClearBind();
					pBind.AddStrBind("vOWNER", 0, MySchema, 0);
					pBind.AddStrBind("vPACK", 0, Convert.ToString(grdDbgVar[5, grdDbgVar.CurrentCell.RowIndex].Value), 0);
					pBind.AddNumBind("vRES", 0, 0, 0);
					pBind.AddStrBind("vEVAL", 0, strEval, 0);
				}
				pDyn.ExecuteSQL(sqlx, pBind);
				ExeSqlErr(pDyn);
				iRet = pBind.GetNumberByName("vRES", 0, ref NullVal);

				// 戻り値記憶
				if (iCount == 0) {
					iRetX = iRet;
				}

				if (iRet != 3) {
					break;
				}
			}
			pBind.ClearBind();

			// Worked cases: a frame result of 0 is kept without a retry; a frame result of 3
			// followed by a package result of 0 gives 0; two results of 3 report 3.
			if (iRet == 3 || (iRetX != 3 && iCount == 2)) {
				iRet = iRetX;
			}

			// 表示編
			switch (iRet) {
			case 1: sqlx = "指定の深度が有りません"; break;
			case 3: sqlx = "パッケージに問題が有ります"; break;
			case 5: sqlx = "指定した値を設定できません"; break;
			case 6: sqlx = "オブジェクト・タイプは'NOT NULL'で指定されているため、NULLは設定できません"; break;
			case 7: sqlx = "値がスカラーではありません"; break;
			case 11: sqlx = "代入文をスカラーに変換できません"; break;
			case 17: sqlx = "変数に値を代入出来ませんでした"; break;
			default: sqlx = ""; break;
			}

			// よこで全部書いとく
			if (sqlx != "") {
				MessageBox.Show(sqlx, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void dbgGetVal(string strName, int iDepth, int iRowNo, string strPackName)
		{
			// Reads strName the same way: first from the stack frame, then from the package
			// strPackName when the frame returns 3. The retry is skipped if strPackName is empty.
			// The result goes to column 3 and the error flag to column 4.
			short NullVal = 0;
			int iRet = 0;
			string sqlx;
			int iCount;
			int vRes2 = 0;

			// デバッグ情報取得後の処理
			if (dbgBlRun == false || strName == "") {
				return;
			}

			// A name starting with ':' is rejected and its value cell is made read-only.
			if (strName[0] == ':') {
				grdDbgVar[3, iRowNo].Value = ":で始まる変数は使用できません";
				grdDbgVar[3, iRowNo].ReadOnly = true;
				grdDbgVar[4, iRowNo].Value = true;
				return;
			}

			// ストアドにまかせるってのも有りだな危険すぎるから・・・
			for (iCount = 0; iCount < 2; iCount++) {
				if (iCount == 0) {
					sqlx = "BEGIN :vRES := DBMS_DEBUG.GET_VALUE( :vVARNAME, :vFRAME, :vVALUE);END;";
					pBind.AddNumBind("vRES", 0, 0, -1);
					pBind.AddStrBind("vVARNAME", 0, strName, 0);
					pBind.AddNumBind("vFRAME", 0, iDepth - dbgIntOffset, 0);
					pBind.AddStrBind("vVALUE", 0, "", 4000);
				}
				else {
					sqlx = "DECLARE HANDLE DBMS_DEBUG.PROGRAM_INFO;\n" +
						"BEGIN HANDLE.OWNER := :vOWNER; HANDLE.NAME := :vPACK; \n" +
						"HANDLE.NAMESPACE := DBMS_DEBUG.NAMESPACE_PKGSPEC_OR_TOPLEVEL;\n" +
						":vRES := DBMS_DEBUG.GET_VALUE(:vVARNAME, HANDLE, :vVALUE,NULL);END;";
					pBind.ClearBind();
					pBind.AddStrBind("vOWNER", 0, MySchema, 0);
					pBind.AddStrBind("vPACK", 0, strPackName, 0);
					pBind.AddNumBind("vRES", 0, 0, 0);
					pBind.AddStrBind("vVARNAME", 0, strName, 0);
					pBind.AddStrBind("vVALUE", 0, "", 4000);
				}
				pDyn.ExecuteSQL(sqlx, pBind);
				iRet = pBind.GetNumberByName("vRES", 0, ref NullVal);
				if (iCount == 0) {
					vRes2 = iRet;
				}
				if (iRet != 3 || strPackName == "") {
					break;
				}
			}

			// If the package attempt also returns 3, the frame's result is reported, as in
			// dbgSetValue.
			if (iRet == 3 || (vRes2 != 3 && iCount == 2)) {
				iRet = vRes2;
			}

			// grdDbgVar_CellEndEdit returns at once while this flag is set, so the writes below
			// are not taken as user edits.
			NowDbgValChange = true;
			switch (iRet) {
				case 1: grdDbgVar[3, iRowNo].Value = "指定の深度が有りません"; grdDbgVar[4, iRowNo].Value = true; break;
				case 2: grdDbgVar[3, iRowNo].Value = "デバッグ情報が必要です"; grdDbgVar[4, iRowNo].Value = true; break;
				case 3: grdDbgVar[3, iRowNo].Value = "該当する変数が有りません"; grdDbgVar[4, iRowNo].Value = true; break;
				case 4:
				case 18: grdDbgVar[3, iRowNo].Value = "その変数の型は対応していません"; grdDbgVar[4, iRowNo].Value = true; break;
				// Codes 0 and 32 both show the fetched value and clear the error flag.
				case 0:
				case 32:
					grdDbgVar[3, iRowNo].Value = pBind.GetStringByName("vVALUE", 0);
					grdDbgVar[4, iRowNo].Value = false;
					break;
				default: grdDbgVar[3, iRowNo].Value = "エラーが発生しています"; grdDbgVar[4, iRowNo].Value = true; break;
			}
			NowDbgValChange = false;

			pBind.ClearBind();
		}

		private void grdDbgVar_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Null cells are normalised first; a row with a null name is blanked and ignored. An
			// edit to depth or name re-reads the value. An edit to the value cell builds an
			// assignment from the type in column 2 and sends it to dbgSetValue.
			int iDepth;
			string strConv;
			string strName;
			string strValue = "";

			if (NowDbgValChange) {
				return;
			}

			if (grdDbgVar[0, e.RowIndex].Value == null) {
				grdDbgVar[0, e.RowIndex].Value = "";
			}
			if (grdDbgVar[5, e.RowIndex].Value == null) {
				grdDbgVar[5, e.RowIndex].Value = "";
			}
			if (grdDbgVar[3, e.RowIndex].Value == null) {
				grdDbgVar[3, e.RowIndex].Value = "";
			}
			if (grdDbgVar[1, e.RowIndex].Value == null) {
				grdDbgVar[1, e.RowIndex].Value = "";
				return;
			}
			if (grdDbgVar[2, e.RowIndex].Value == null) {
				grdDbgVar[2, e.RowIndex].Value = "STRING";
			}

			strName = grdDbgVar[1, e.RowIndex].Value.ToString();
			if (strName == "") {
				return;
			}
			// ヘルスイセンサーデバッグみたいに深度表示できないこともあるので直前にさがない場合は0を表示しver4.3.3
			if (int.TryParse(grdDbgVar[0, e.RowIndex].Value.ToString(), out iDepth) == false) {
				iDepth = dbgIntOffset;
			}

			switch (e.ColumnIndex) {
				case 0:
				case 1:
					dbgGetVal(strName, iDepth, e.RowIndex, grdDbgVar[5, e.RowIndex].Value.ToString());
					break;

				case 3:
					// Postrgsい気持ちが判らんじゃないけど・・・
					strValue = grdDbgVar[3, e.RowIndex].Value.ToString();
					strConv = grdDbgVar[2, e.RowIndex].Value.ToString();
					switch (strConv) {
						case "STRING":
							// For name x and the value it's, this builds x := 'it''s'; the quotes
							// are doubled so the value stays one literal.
							strValue = string.Format("{0} := '{1}';", strName, strValue.Replace("'", "''"));
							break;
						case "NUMBER":
							// A NUMBER value is inserted as typed, with no quoting.
							strValue = string.Format("{0} := {1};", strName, strValue);
							break;
						default:
							MessageBox.Show("まだー", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
					}

					Console.WriteLine(strValue);
					dbgSetValue(strValue, iDepth);
					break;
			}
		}

		private void dbgSetBreak_Click(object sender, EventArgs e)
		{
			// Toggles a breakpoint on the caret's line, numbered from 1, in a read-only DEBUG_
			// tab. If an entry with the same unit and line already exists, it is removed;
			// otherwise a new one is added.
			int iCount;
			int iLineNo;
			int iBreakNo;
			BreaPointInfo[] Temp;
			int iStrPos;
			string pkgName;

			// ちゃんとDEBUGもつけないひんっ
			pkgName = TextWinds[CurrentTextNo].TextName;
			if (txtSQL.ReadOnly == false || pkgName.StartsWith("DEBUG_") == false) {
				return;
			}

			// ブレークポイントを付ける行を取得
			pkgName = pkgName.Substring(6).Split(new char[] { '(' }, StringSplitOptions.RemoveEmptyEntries)[0];
			iLineNo = txtSQL.GetLineFromCharIndex(txtSQL.SelectionStart) + 1;

			if (MyBreak != null) {
				// ブレイクポイント削除処理
				int iMax = MyBreak.Length;
				for (iCount = 0; iCount < iMax; iCount++) {
					if (MyBreak[iCount].TextName == pkgName && MyBreak[iCount].LineNo == iLineNo) {
						iStrPos = txtSQL.GetFirstCharIndexOfCurrentLine();
						// ここは一応目的の行になっているかの確認
						if (txtSQL.Text[iStrPos] == '●') {
							LockWindowUpdate(txtSQL.Handle);
							NowChanged = true;
							txtSQL.SelectionStart = iStrPos;
							txtSQL.SelectionLength = 1;

							// The one-character marker is replaced by two spaces, which restores
							// the width it took from the line's first two characters.
							txtSQL.SelectedText = "  ";
							NowChanged = false;
							LockWindowUpdate(IntPtr.Zero);
						}


						// Without a running session, the entry is only flagged, and dbgContinue
						// deletes it later. When a session is running and the server delete
						// succeeds, the entry is cut from the array right away.
						MyBreak[iCount].Delete = true;
						MyBreak[iCount].Restered = false;
						if (dbgBlRun != false){
							// ブレイク・ポイント削除
							if (dbgBreakDel(MyBreak[iCount].BreakNo) == false) {
								if (iMax == 1) {
									MyBreak =null;
								}
								else{
									Temp = MyBreak;
									MyBreak = new BreaPointInfo[iMax - 1];
									// Copies the entries before iCount and then the ones after it,
									// which closes the gap.
									Array.Copy(Temp, MyBreak, iCount);
									if( iCount+1 <= iMax){
										Array.Copy(Temp, iCount + 1, MyBreak, iCount, iMax - iCount - 1);
									}
								}
							}
						}
						return;
					}

				}
			}


			//ここでで来なかったら新規追加
			iBreakNo = dbgBreakSet(MySchema, pkgName, iLineNo, true);

			// 食う前から失敗なんて弾こうね
			if (dbgBlRun && iBreakNo == 0) {
				return;
			}

			// 新規データ設定処理
			Temp = MyBreak;
			// Grows MyBreak by one element, copying the old entries in front of the new last slot.
			if (MyBreak == null) {
				iCount = 0;
			}
			else{
				iCount = MyBreak.Length;
			}
			MyBreak = new BreaPointInfo[iCount + 1];

			if (Temp != null) {
				Array.Copy(Temp, MyBreak, iCount);
			}

			MyBreak[iCount].BreakNo = iBreakNo;
			MyBreak[iCount].LineNo = iLineNo;
			MyBreak[iCount].TextName = pkgName;
			MyBreak[iCount].Delete = false;
			// A BreakNo of 0, which is only kept when no session is running, leaves the entry
			// unregistered and sets blBreakSet. dbgContinue then registers it the next time the
			// unit is entered at depth 0.
			blBreakSet = iBreakNo == 0;
			MyBreak[iCount].Restered = !blBreakSet;

			LockWindowUpdate(txtSQL.Handle);
			// ここでビックリマークな感じで付ける
			iStrPos = txtSQL.GetFirstCharIndexFromLine(iLineNo - 1);
			NowChanged = true;
			txtSQL.SelectionStart = iStrPos;
			txtSQL.SelectionLength = 2;
			txtSQL.SelectedText = "●";
			txtSQL.SelectionColor = Color.Red;
			NowChanged = false;
			LockWindowUpdate(IntPtr.Zero);
		}

		// ブレイク・ポイント削除処理 戻り値 true(削除失敗) false(削除成功)
		private bool dbgBreakDel(int iBrNo)
		{
			// With no running session, no SQL is sent and false is returned, which callers treat
			// as deleted. Result codes 13 to 15 have their own messages, and any other nonzero
			// code shows its number.
			short NullVal = 0;
			int iRet;
			string strSQL;

			if (dbgBlRun == false) {
				return false;
			}

			strSQL = "BEGIN :vRET := DBMS_DEBUG.DELETE_BREAKPOINT(:vBREAKNO);END;";
			pBind.AddNumBind("vRET", 0, 0, 0);
			pBind.AddNumBind("vBREAKNO", 0, iBrNo, 0);
			pDyn.ExecuteSQL(strSQL, pBind);
			iRet = pBind.GetNumber(0, 0, ref NullVal);
			pBind.ClearBind();

			if (iRet != 0) {
				switch (iRet) {
					case 13: strSQL = "該当するブレーク・ポイントが存在しません"; break;
					case 14: strSQL = "未使用のブレーク・ポイントは削除できません"; break;
					case 15: strSQL = "プログラム・ユニットが再定義されました"; break;
					default: strSQL = string.Format("予期しないエラーが発生しました({0})", iRet); break;
				}
				MessageBox.Show(strSQL, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return (iRet != 0);
		}

	}
}

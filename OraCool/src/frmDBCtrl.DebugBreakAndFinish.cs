/*
 * Drives an Oracle PL/SQL debug session through DBMS_DEBUG, sending anonymous blocks through pDyn
 * with named binds held in pBind. It sets breakpoints, commits or rolls back inside the target
 * session, and ends debugging by recompiling units. The methods share pBind: each one fills it,
 * executes, reads the results, then clears it. The flags dbgBlRun and dbgBlEnable decide what each
 * handler may do.
 */
using System;
using System.Windows.Forms;
using ConvoyLib;

namespace OraCool
{
	public partial class frmDBCtrl : System.Windows.Forms.Form
	{
		/// <summary>
		/// dbgBreakSet	ブレークの設定・レスポンスコードを返す
		/// 
		/// <para>ブレークを設定します。</para>
		///
		/// </summary>
		/// <returns>ブレークポイント番号（エラーの場合 0）</returns>
		private int dbgBreakSet(string strSchema, string strPrgName, int iLine, bool DialogOk) {
			// パッケージの本体だけを見つける

			string sSQL;
			int iRet = 0;
			int i;
			object TMp;

			bool BlNoname;
			short sTmp = 0;

			// Returns 0 without touching the binds, so callers cannot tell this case apart from an
			// Oracle error.
			if (!dbgBlRun) return 0; // 動いていないならなにもしない



			//１回目はパッケージかそうでないかを調べます
			for(i=0 ; i<2 ; i++){
				// 以下は、無名ブロックでターゲットが待機中ならばいけますが、実行中ならばエラーになります
				BlNoname = false;
				// For an anonymous block, every PROGRAM_INFO field is NULL, so the breakpoint is
				// set by line alone, and BlNoname ends the loop after one try.
				if (dbgStrNoNameName != "" && dbgIntDepth <= 0) {
					// SQLBlockなら
					BlNoname = true;
					sSQL ="DECLARE HANDLE  DBMS_DEBUG.PROGRAM_INFO;\n"
						+"BEGIN \nHANDLE.NAMESPACE := NULL; \nHANDLE.NAME := NULL; \nHANDLE.OWNER := NULL; \nHANDLE.DBLINK := NULL; \n"
						+":vRET := DBMS_DEBUG.SET_BREAKPOINT(HANDLE, :vLINE, :vBREAKNO);"
						+"END;";

					pBind.AddNumBind("vRET", 0, 0, 0);
					pBind.AddNumBind("vLINE", 0, iLine, 0);
					pBind.AddNumBind("vBREAKNO", 0, 0, 0);
				}
				else {
					// The first pass tries the package body when dbgBlPack is true and the second
					// pass swaps namespaces. For example, with dbgBlPack true, i=0 uses
					// NAMESPACE_PKG_BODY and i=1 uses NAMESPACE_PKGSPEC_OR_TOPLEVEL; with it
					// false, the order is reversed.
					sSQL = "DECLARE HANDLE  DBMS_DEBUG.PROGRAM_INFO;\n"
						+"BEGIN \nHANDLE.OWNER := :vOWNER; HANDLE.NAME := :vPRG;\t\n"
						+"HANDLE.NAMESPACE := DBMS_DEBUG."
						+( (dbgBlPack && i==0) || (!dbgBlPack && i==1) ? "NAMESPACE_PKG_BODY" : "NAMESPACE_PKGSPEC_OR_TOPLEVEL" )
						+"; \n:vRET := DBMS_DEBUG.SET_BREAKPOINT(HANDLE, :vLINE, :vBREAKNO);"
						+"END;";
					// Binds are added only on the first pass; the retry reuses the same bind set.
					if (i==0) {
						// 最初だけ、バインドを初期化する
						pBind.AddStrBind("vOWNER", 0, strSchema, 0);
						pBind.AddStrBind("vPRG", 0, strPrgName, 0);
						pBind.AddNumBind("vRET", 0, 0, 0);
						pBind.AddNumBind("vLINE", 0, iLine, 0);
						pBind.AddNumBind("vBREAKNO", 0, 0, 0);
					}
				}


				pDyn.ExecuteSQL(sSQL,  pBind);

				// vRET carries the SET_BREAKPOINT result; only 0 is treated as success.
				iRet = pBind.GetNumberByName("vRET", 0,  ref sTmp);


				if (iRet == 0 || BlNoname) break;
				// 失敗なら再度行う


			}

			if (iRet != 0) {
				// オラクルのエラーなら
				pBind.ClearBind();
				TMp = iRet;
				// Codes 12 and 16 get specific messages and any other nonzero code is shown with
				// its number.
				switch ((int) TMp) {
					case 12:
						sSQL = "この行にブレーク・ポイントは設定できません";

						break;
					case 16:
						sSQL =  "該当するプログラム・ユニットが存在しません";
						break;
					default:
						sSQL = string.Format("予期しないエラーが発生しました({0})", iRet);
						break;
				}
				if (DialogOk) MessageBox.Show(sSQL, frmDBCtrl.SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				// The binds were already cleared above, so every error path leaves pBind empty.
				return 0;
			} // エラー処理ここまで

			// 成功だったとき

			iRet = pBind.GetNumberByName("vBREAKNO", 0, ref sTmp);
			// Cleared only after vBREAKNO is read, since clearing first would lose the breakpoint
			// number.
			pBind.ClearBind();
			return iRet;
		}

		private void dbgCommit_Click(object sender, System.EventArgs e) {
			// ターゲットが動いていなかったら
			if (!dbgBlRun) {
				MessageBox.Show("ターゲットセッションが実行中に行ってください", frmDBCtrl.SYSNAME, MessageBoxButtons.OK , MessageBoxIcon.Warning);
				return;
			}//if !BlRun
			string sSQL;
			string sComm;
			// One handler serves both buttons: dbgCommit sends COMMIT and any other sender sends
			// ROLLBACK.
			if (sender.Equals(dbgCommit)) {
				sComm = "COMMIT";
			}
			else {
				sComm = "ROLLBACK";
			}
			// DBMS_DEBUG.EXECUTE runs the statement in the target session and returns any error
			// text in ERRM, which is copied out through vEMM (100 characters).
			sSQL =  string.Format(
				  "DECLARE COLL SYS.DBMS_DEBUG_VC2COLL;\n"
				+ "ERRM VARCHAR2(100);\n"
				+ "BEGIN DBMS_DEBUG.EXECUTE('{0}', -1, 0, COLL, ERRM); :vEMM := ERRM; END;", sComm);
			pBind.AddStrBind("vEMM", 0, "", 100);
			pDyn.ExecuteSQL(sSQL,  pBind);
			// Index 0 is vEMM, the only bind added here; an empty string means no error was
			// reported.
			sSQL = pBind.GetString(0, 0);
			if (sSQL != "") MessageBox.Show(sSQL, frmDBCtrl.SYSNAME, MessageBoxButtons.OK , MessageBoxIcon.Warning);
			pBind.ClearBind();
		}


		/// <summary>
		/// dbgFinished_Click	デバッグの終了処理
		/// 
		/// <para>デバッグ終了処理をします</para>
		///
		/// </summary>
		private void dbgFinished_Click(object sender, EventArgs e) {
			string sSql;
			DialogResult iButtonResult;

			// 実行中ならば、デバッグ対象に対して再度送信する（確認を求める）
			if (this.dbgBlRun) {
				if (MessageBox.Show("ターゲットセッションと再度同期を図ります\r\n" +
					"同期がされている状態で行うと現在のデバックが中断することが有ります", frmDBCtrl.SYSNAME, 
					MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;

				// While running, it only re-syncs via dbgContinue and returns without any
				// recompiling.
				dbgContinue("",false);
				return;
			} // BlRunが True


			// ターゲットが止まっているならば、終了処理を行う
			if (dbgBlEnable) {
				sSql =  "ターゲットセッションでの更新データは現状でコミットされます\r\n\r\n";
			}
			else
				sSql = "";
			iButtonResult = MessageBox.Show(
					 sSql + "全てのDEBUG情報を取り消しますか？\r\n"
					+ " 'はい'を選択するとDEBUG情報付きのプログラムを全て再コンパイルします\r\n"
					+ " 'いいえ'を選ぶとデバッグ対象のみ再コンパイルします(依存先は行いません)",
					 frmDBCtrl.SYSNAME, MessageBoxButtons.YesNoCancel,
					 MessageBoxIcon.Question);
			if (iButtonResult == DialogResult.Cancel) return;


			if (dbgBlEnable) {
				// Sending "END" asks the target to finish; this loop polls every 10 ms and ends
				// only when something else sets dbgBlEnable to false.
				dbgSQL = "END";
				while (dbgBlEnable) System.Threading.Thread.Sleep(10);
				System.Console.WriteLine("ターゲット終了");
			}


			// iButtonResult = DialogResult.No なら対象のみ、DialogResult.Yes なら全部の処理


			if (iButtonResult == DialogResult.No ) {

				// "No" recompiles only the unit named in txtDbgPrg; an empty name leaves sSql
				// empty and skips recompiling.
				if (txtDbgPrg.Text != "") {
					sSql = "SELECT NAME, TYPE FROM USER_PLSQL_OBJECT_SETTINGS WHERE NAME = :vNAME";	
					pBind.AddStrBind("vNAME", 0, txtDbgPrg.Text, 0);
				}
				else {
					sSql = "";
				}

			} // DialogResult.No の case
			else {
				// "Yes" recompiles every unit currently compiled with PLSQL_DEBUG set to TRUE.
				sSql = "SELECT NAME, TYPE FROM USER_PLSQL_OBJECT_SETTINGS WHERE PLSQL_DEBUG = 'TRUE'";
			} // DialogResult.Yes の case

			// 有効なら実行
			if (sSql != "") {
				// StopWindow(true) and StopWindow(false) bracket the recompile loop.
				StopWindow(true);
				pDyn.CreateArrayset(sSql, pBind, 0, null);
				while (pDyn.EOF == 0) {
					string sType = pDyn.GetString(1);
					string sBody = "";
					// For example, "PACKAGE BODY" for X becomes "ALTER PACKAGE X COMPILE BODY",
					// while "PROCEDURE" becomes "ALTER PROCEDURE X COMPILE ". pDyn2 runs these
					// because pDyn is still iterating the result set.
					if (sType.EndsWith(" BODY")) {
						// PACKAGE BODY / TYPE BODY は ALTER PACKAGE x COMPILE BODY の形にする
						sType = sType.Substring(0, sType.Length - 5);
						sBody = "BODY";
					}
					pDyn2.ExecuteSQL(string.Format("ALTER {0} {1} COMPILE {2}", sType, pDyn.GetString(0), sBody), null);
					pDyn.MoveNext();
				}
				StopWindow(false);
			}
			pBind.ClearBind();

			// The labels are refreshed from the flags as they stand after the END wait.
			lblDbgStat.Text = dbgBlRun ? "実行中" : "待機中";
			lblDbgTar.Text = dbgBlEnable ? "セッション稼働中" : "";
		}


		/// <summary>
		/// Disposeを使用して、リソースを解放します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

	} // End of Form

} // End of namespace

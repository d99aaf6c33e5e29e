/*
 * Builds the children of Oracle synonym and grant nodes in the schema tree and handles Delete in
 * the record grid. CreateSynonymList fills a synonym, role or owner node with category nodes for
 * tables, views, materialized views, sequences, PL/SQL and invalid objects; CreateSynonymDetail
 * refills one such category when it is expanded, so it depends on the image indices the list gave
 * those categories. Both methods and MakeSeqInfo share the form-level pBind, pDyn and pDyn2: they
 * add binds, run queries, then call ClearBind. IMode selects synonyms (0), objects granted to a
 * role (1) or objects granted to MySchema by one owner (2).
 */
using ConvoyLib;
using RichColorLib;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace OraCool
{
	public partial class frmDBCtrl : System.Windows.Forms.Form
	{
		//--------------------------------------------------
		//同義リスト作成
		//--------------------------------------------------
		private void CreateSynonymList(System.Windows.Forms.TreeNode tn, int IMode)
		{
			//最上位なら何もしない
			if (tn.SelectedImageIndex == noTreeImgSynoAll) {
				// The top synonym node returns before its children are cleared or any bind is
				// added, so it keeps what it has.
				return;
			}
			tn.Nodes.Clear();
			//リストクリア

			TreeNode TreeChild= new TreeNode(LeafNMTABALE, 0, 0);
			//テーブル子ノード
			TreeNode TreeM_View = new TreeNode(LeafNMVIEW, 1, 1);
			//ビュー子ノード
			TreeNode TreeMView = new TreeNode(LeafNMMTVIEW, noTreeImgMateViewTop, noTreeImgMateViewTop);
			//マテリアライズドビュー子ノード
			TreeNode TreePl = new TreeNode(LeafNMPLSQL, 2, 2);
			//PL/SQL子ノード
			TreeNode TreeSequence = new TreeNode(LeafNMSEQUENCE, noTreeImgSeqTop, noTreeImgSeqTop);
			//シーケンス子ノード
			TreeNode TreeInv = new TreeNode(LeafNMINVALID, noTreeImgTblUNKey, noTreeImgTblUNKey);
			//無効ノード

			//ここでオブジェクトを忘れずにバインド変数にしておくこと
			pBind.AddStrBind("vOWNER", 0, "", 255);
			// vOWNER and vOBJECT are added empty with room for 255 characters so the per-row type
			// lookup below only has to set their values; in mode 2 vOWNER is also set to the owner
			// before the main query runs.
			pBind.AddStrBind("vOBJECT", 0, "", 255);

			string vSQL = null;
			//動的SQL文

			switch (IMode) {
				case 0:
					if (tn.SelectedImageIndex == noTreeImgSynoPri) {
						pBind.AddStrBind("vTARGET", 0, WDSYNONYM);
						//データリストを取得
						pDyn.CreateArrayset("SELECT SYNONYM_NAME,STATUS,TABLE_OWNER,TABLE_NAME  FROM USER_SYNONYMS US LEFT OUTER JOIN USER_OBJECTS UO ON US.SYNONYM_NAME = UO.OBJECT_NAME AND UO.OBJECT_TYPE = :vTARGET ORDER BY SYNONYM_NAME", pBind, 0);
						//①ユーザが作成した同義語
					} else {
						// GetUpperBound(0) + 1 is the element count of pubOwnList, so three owners
						// give three "TABLE_OWNER <> ..." terms joined with AND.
						int iOwnCount = pubOwnList.GetUpperBound(0) + 1;
						//読み込むオーナーの数

						string[] WHE = new string[iOwnCount];

						for (int i = 0; i < iOwnCount; i++) {
							// Owner names go into the SQL as literals: a null becomes an empty
							// string and each quote is doubled, so O'X becomes 'O''X'.
							WHE[i] = "TABLE_OWNER <> '" + (pubOwnList[i] ?? "").Replace("'", "''") + "'";
						}

						vSQL = "SELECT ASY.SYNONYM_NAME, AO.STATUS,ASY.TABLE_OWNER, ASY.TABLE_NAME FROM ALL_SYNONYMS ASY INNER JOIN ALL_OBJECTS AO ON ASY.SYNONYM_NAME = AO.OBJECT_NAME AND ASY.OWNER = AO.OWNER AND OBJECT_TYPE = 'SYNONYM' WHERE ASY.OWNER = 'PUBLIC' AND " + string.Join(" AND ", WHE);
						//②公有の同義語(読み込むオーナーの同義語を取り除く)

						pDyn.CreateArrayset(vSQL, null, 0);
						//データリストを取得
					}
					break;
				case 1:

					// In mode 1 the node text is the role name, used as the grantee.
					pBind.AddStrBind("vGRANTEE", 0, tn.Text);
					//LIKE指定だとインデックスが使われない可能性もあり

					vSQL = "SELECT COUNT(*) QUANT, STATUS,TABLE_SCHEMA,TABLE_NAME,OBJECT_TYPE FROM ALL_OBJECTS O INNER JOIN ( SELECT GRANTOR,GRANTEE,TABLE_SCHEMA,TABLE_NAME FROM ALL_TAB_PRIVS WHERE GRANTEE = :vGRANTEE ) P ON P.TABLE_SCHEMA = O.OWNER AND P.TABLE_NAME = O.OBJECT_NAME WHERE OBJECT_TYPE <> 'PACKAGE BODY' GROUP BY STATUS,TABLE_SCHEMA,TABLE_NAME,OBJECT_TYPE ORDER BY STATUS,TABLE_SCHEMA,TABLE_NAME,OBJECT_TYPE ";
					pDyn.CreateArrayset(vSQL, pBind, 0);
					//データリストを取得
					break;

				case 2:
					// In mode 2 the grantee is MySchema and the node text is the owner whose
					// grants are listed.
					pBind.AddStrBind("vGRANTEE", 0, MySchema);
					//LIKE指定だとインデックスが使われない可能性もあり
					pBind.SetStrValueByName("vOWNER", tn.Text);

					vSQL = "SELECT COUNT(*) QUANT,AO.STATUS, UP.OWNER, UP.TABLE_NAME, AO.OBJECT_TYPE FROM USER_TAB_PRIVS UP INNER JOIN ALL_OBJECTS AO ON AO.OBJECT_NAME = UP.TABLE_NAME AND AO.OWNER = UP.OWNER WHERE UP.GRANTEE = :vGRANTEE AND UP.OWNER = :vOWNER GROUP BY AO.STATUS, UP.OWNER, UP.TABLE_NAME, AO.OBJECT_TYPE ORDER BY AO.STATUS, UP.OWNER, UP.TABLE_NAME, AO.OBJECT_TYPE";
					pDyn.CreateArrayset(vSQL, pBind, 0);
					//データリストを取得
					break;
			}

			// src keeps the previous row's owner and name joined together; only rows directly
			// following one with the same pair are skipped, so the result ordering decides which
			// duplicates are caught.
			string src = "";
			//オーナータイプをひとつの文字列とする
			string tgt = null;
			//オーナーのキー
			string tgtOwner = null;
			//テーブルの作成者
			TreeNode s = null;
			//ツリービュー用

			int lImg;
			//画像インデックス
			int lImgBad;
			//無効時の画像インデックス

			string buf;

			//最初のカーソル0
			while (pDyn.EOF == 0) {
				tgtOwner = pDyn.GetString(2);
				tgt = pDyn.GetString(3);

				if (src == tgtOwner + tgt) {
					pDyn.MoveNext();
					continue;
					//シノニムが重複した場合はスキップする
				}

				src = tgtOwner + tgt;

				pBind.SetStrValueByName("vOWNER", tgtOwner);
				pBind.SetStrValueByName("vOBJECT", tgt);

				// The target's type comes from a second query ordered by OBJECT_TYPE, and only its
				// first row is read, so PACKAGE is chosen ahead of PACKAGE BODY.
				pDyn2.CreateDynaset("SELECT OBJECT_TYPE FROM ALL_OBJECTS WHERE OWNER = :vOWNER AND OBJECT_NAME = :vOBJECT ORDER BY OBJECT_TYPE", pBind);

				// Spaces become hyphens so that MATERIALIZED VIEW matches the "MATERIALIZED-VIEW"
				// case below.
				buf = pDyn2.GetString(0).Replace(' ', '-');

				//オブジェクトタイプ検索
				switch (buf) {
					// Each known type picks its category node plus a normal and an invalid image;
					// any other type falls to the invalid category, where both images are the
					// same.
					case WDTABLE:
						s = TreeChild;
						lImg = 5;
						lImgBad = 6;
						break;
					case WDVIEW:
						s = TreeM_View;
						lImg = 5;
						lImgBad = 6;
						break;
					case "MATERIALIZED-VIEW":
						s = TreeMView;
						lImg = 5;
						lImgBad = 6;
						break;
					case WDPROCEDURE:
					case WDFUNCTION:
						s = TreePl;
						lImg = noTreeImgSQLData;
						lImgBad = noTreeImgSQLDataBad;
						break;
					case WDPACKAGE:
						s = TreePl;
						lImg = noTreeImgPackData;
						lImgBad = noTreeImgPackDataBad;
						break;
					case WDSEQUENCE:
						s = TreeSequence;
						lImg = noTreeImgSeqObj;
						lImgBad = noTreeImgSeqObjBad;
						break;
					default:
						s = TreeInv;
						lImg = noTreeImgTblUNKey;
						lImgBad = noTreeImgTblUNKey;
						break;
				}

				//無効ならフォントイメージを変更
				lImg = pDyn.GetString(1) == LeafNMINVALID ? lImgBad : lImg;

				// lImg was just switched to the invalid image when column 1 equals LeafNMINVALID.
				TreeNode s2 = null;
				//最下位ノードオブジェクト

				//VARCHAR2型
				if (pDyn.GetColumnType(0) == 1) {
					// When column 0 is of type 1, the label begins with owner.name and ends with
					// column 0 and "Privilege"; for owner APP, table ORDERS, type TABLE and column
					// 0 ORD, the label is "APP.ORDERS OWNER:APP TABLE:ORDERS ORD Privilege".
					// Otherwise column 0, the count in modes 1 and 2, leads the label.
					string sTbl = pDyn.GetString(3);
					s2 = new TreeNode(tgtOwner + "." + sTbl + " OWNER:" + tgtOwner + " " + buf + ":" + sTbl + " " + pDyn.GetString(0) + " Privilege", lImg, lImg);
				} else {
					s2 = new TreeNode(pDyn.GetString(0) + " OWNER:" + tgtOwner + " " + buf + ":" + pDyn.GetString(3), lImg, lImg);
				}

				// The "..." placeholder child, which gives the node an expand button, is added
				// only for objects shown with the normal image; invalid objects and unknown types
				// never get one.
				if (lImg != lImgBad) {
					s2.Nodes.Add("...");
				}
				s.Nodes.Add(s2);
				//追加

				pDyn.MoveNext();
			}

			int lCnt;
			//ツリー追加時用

			//最初のカーソルでテーブル(0)、ビュー(1)、PL/SQL(2)それぞれに何かが含まれるか

			if ((lCnt = TreeChild.Nodes.Count) != 0) {
				// Categories are attached only when non-empty, with their count in the label, in
				// the order tables, views, materialized views, sequences, PL/SQL, invalid.
				TreeChild.Text = (LeafNMTABALE + "(" + lCnt + ")");
				tn.Nodes.Add(TreeChild);
				//ツリーに追加
			}

			if ((lCnt = TreeM_View.Nodes.Count) != 0) {
				TreeM_View.Text = (LeafNMVIEW + "(" + lCnt + ")");
				tn.Nodes.Add(TreeM_View);
				//ツリーに追加
			}

			if ((lCnt = TreeMView.Nodes.Count) != 0) {
				TreeMView.Text = (LeafNMMTVIEW + "(" + lCnt + ")");
				tn.Nodes.Add(TreeMView);
				//ツリーに追加
			}

			if ((lCnt = TreeSequence.Nodes.Count) != 0) {
				TreeSequence.Text = (LeafNMSEQUENCE + "(" + lCnt + ")");
				tn.Nodes.Add(TreeSequence);
				//ツリーに追加
			}

			if ((lCnt = TreePl.Nodes.Count) != 0) {
				TreePl.Text = (LeafNMPLSQL + "(" + lCnt + ")");
				// Procedures, functions and packages arrive mixed in query order, so the PL/SQL
				// category is sorted by label before it is attached.
				LeafSort(TreePl);
				tn.Nodes.Add(TreePl);
				//ツリーに追加
			}

			if ((lCnt = TreeInv.Nodes.Count) != 0) {
				TreeInv.Text = (LeafNMINVALID + "(" + lCnt + ")");
				tn.Nodes.Add(TreeInv);
				//ツリーに追加
			}

			if (IMode == 1) {
				// Mode 1 also lists the role's system privileges; fresh nodes are assigned to
				// TreePl and TreeChild, so the nodes already attached to tn are left unchanged.
				pBind.AddStrBind("vROLE", 0, tn.Text);

				//権限
				pDyn.CreateArrayset("SELECT PRIVILEGE, ADMIN_OPTION FROM ROLE_SYS_PRIVS WHERE ROLE = :vROLE ORDER BY PRIVILEGE", pBind, 0);
				//データリストを取得
				TreePl = new TreeNode(LeafNMPRIVS, noTreeImgPrivsTop, noTreeImgPrivsTop);
				while (pDyn.EOF == 0) {
					// An ADMIN_OPTION of "NO" adds nothing; any other value appends " (With
					// Admin)".
					TreeChild = new TreeNode(pDyn.GetString(0) + ((pDyn.GetString(1) == "NO" ? "" : " (With Admin)")), noTreeImgPrivsChild, noTreeImgPrivsChild);
					TreePl.Nodes.Add(TreeChild);
					pDyn.MoveNext();
				}
				if ((lCnt = TreePl.Nodes.Count) != 0) {
					TreePl.Text = (LeafNMPRIVS + "(" + lCnt + ")");
					tn.Nodes.Add(TreePl);
					//ツリーに追加
				}
			}

			// The binds added in this call are cleared before returning.
			pBind.ClearBind();
		}
		//--------------------------------------------------
		//展開
		//--------------------------------------------------
		private void CreateSynonymDetail(System.Windows.Forms.TreeNode tn, int IMode)
		{

			string vSQL = "";
			//動的SQL文
			string vO1 = "";
			string vO2 = "";
			bool GETPLSQL_BODY = false;

			// The category is recognised by the image index CreateSynonymList gave it; other
			// indices return before the node is cleared or a query runs.
			int lC = tn.SelectedImageIndex;
			switch (lC) {
				case 0:
					vO1 = WDTABLE;
					vO2 = LeafNMTABALE;
					break;
				case 1:
					vO1 = WDVIEW;
					vO2 = LeafNMVIEW;
					break;
				case noTreeImgMateViewTop:
					vO1 = WDMATEVIEW;
					vO2 = LeafNMMTVIEW;
					break;
				case 2:
					vO1 = WDPROCEDURE;
					vO2 = LeafNMPLSQL;
					// The PL/SQL category covers three object types, so two more type binds are
					// added and GETPLSQL_BODY switches the filters below to IN.
					pBind.AddStrBind("vOBJ2", 0, WDPACKAGE);
					//プロシージャ・ファンクション・パッケージはまとめて取得する
					pBind.AddStrBind("vOBJ3", 0, WDFUNCTION);
					GETPLSQL_BODY = true;
					break;
				case noTreeImgSeqTop:
					vO1 = WDSEQUENCE;
					vO2 = LeafNMSEQUENCE;
					break;
				default:
					//上記以外なら問い合わせないままで終わる
					return;
			}

			tn.Nodes.Clear();
			//リストクリア

			//オブジェクトの種類を設定する
			pBind.AddStrBind("vOBJ", 0, vO1);

			// Mode 0 reads the parent's image to tell private from public synonyms, so tn must sit
			// under a synonym node. FIRST_VALUE takes each synonym's alphabetically first target
			// type, as the list's type lookup does, and the LEFT JOIN to ALL_ERRORS adds error
			// text as column 5.
			switch (IMode) {
			//①②はSQL文が若干異なるだけなので同じ場所に書いている
				case 0:
					//①ユーザーが定義した同義語

					if (tn.Parent.SelectedImageIndex == noTreeImgSynoPri) {
						//テーブルSQL文
						vSQL = "SELECT DISTINCT KK.SYNONYM_NAME , KK.STATUS,KK.TABLE_OWNER,KK.TABLE_NAME, KK.OBJTYPE,AE.TEXT FROM ( SELECT DISTINCT SN.SYNONYM_NAME , SN.STATUS,SN.TABLE_OWNER, SN.TABLE_NAME,FIRST_VALUE(AO.OBJECT_TYPE) OVER (PARTITION BY SN.SYNONYM_NAME ORDER BY AO.OBJECT_TYPE) OBJTYPE FROM ( SELECT US.SYNONYM_NAME,UO.STATUS,US.TABLE_OWNER,US.TABLE_NAME FROM USER_SYNONYMS US LEFT OUTER JOIN USER_OBJECTS UO ON US.SYNONYM_NAME = UO.OBJECT_NAME AND UO.OBJECT_TYPE = 'SYNONYM') SN INNER JOIN ALL_OBJECTS AO ON AO.OBJECT_NAME = SN.TABLE_NAME AND OWNER = TABLE_OWNER) KK LEFT JOIN ALL_ERRORS AE ON KK.TABLE_NAME = AE.NAME AND KK.TABLE_OWNER = AE.OWNER AND MESSAGE_NUMBER <> 0 ";
						if (GETPLSQL_BODY) {
							vSQL = vSQL + "WHERE OBJTYPE IN ( :vOBJ, :vOBJ2, :vOBJ3) ";
						} else {
							vSQL = vSQL + "WHERE OBJTYPE = :vOBJ";
						}
					} else {
						int lRMax = pubOwnList.GetUpperBound(0) + 1;
						//読み込むオーナーの数
						string[] vBuf = new string[lRMax];

						int i;
						for (i = 0; i < lRMax; i++) {
							// The owners from pubOwnList are quoted the same way as in the list
							// and form a NOT IN list.
							vBuf[i] = "'" + (pubOwnList[i] ?? "").Replace("'", "''") + "'";
						}

						vSQL = "SELECT DISTINCT KK.SYNONYM_NAME,KK.STATUS,KK.TABLE_OWNER,KK.TABLE_NAME, KK.OBJTYPE, AE.TEXT FROM ( SELECT ASY.SYNONYM_NAME, AO.STATUS,ASY.TABLE_OWNER, ASY.TABLE_NAME , FIRST_VALUE(AO2.OBJECT_TYPE) OVER (PARTITION BY ASY.SYNONYM_NAME ORDER BY AO2.OBJECT_TYPE) OBJTYPE FROM ALL_SYNONYMS ASY INNER JOIN ALL_OBJECTS AO ON ASY.SYNONYM_NAME = AO.OBJECT_NAME AND ASY.OWNER = AO.OWNER AND OBJECT_TYPE = 'SYNONYM' INNER JOIN ALL_OBJECTS AO2 ON ASY.TABLE_OWNER = AO2.OWNER AND ASY.TABLE_NAME = AO2.OBJECT_NAME WHERE ASY.OWNER = 'PUBLIC' AND TABLE_OWNER NOT IN (" + string.Join(",", vBuf) + ")) KK LEFT JOIN ALL_ERRORS AE ON KK.TABLE_NAME = AE.NAME AND KK.TABLE_OWNER = AE.OWNER AND MESSAGE_NUMBER <> 0 WHERE OBJTYPE ";
						//②その他の同義語
						if (GETPLSQL_BODY) {
							vSQL = vSQL + "IN ( :vOBJ, :vOBJ2, :vOBJ3) ";
						} else {
							vSQL = vSQL + "= :vOBJ";
						}
					}
					break;
				case 1:
					//③ロールに付与されたオブジェクト

					vSQL = "SELECT KK.QUANT, KK.STATUS,KK.TABLE_SCHEMA,KK.TABLE_NAME,KK.OBJECT_TYPE,AE.TEXT FROM (SELECT COUNT(*) QUANT,STATUS,TABLE_SCHEMA,TABLE_NAME,OBJECT_TYPE FROM ALL_OBJECTS O INNER JOIN (SELECT GRANTOR,GRANTEE,TABLE_SCHEMA,TABLE_NAME FROM ALL_TAB_PRIVS WHERE GRANTEE = :vGRANTEE ) P ON P.TABLE_SCHEMA = O.OWNER AND P.TABLE_NAME = O.OBJECT_NAME WHERE OBJECT_TYPE <> 'PACKAGE BODY' AND OBJECT_TYPE ";
					if (GETPLSQL_BODY) {
						vSQL = vSQL + "IN ( :vOBJ, :vOBJ2, :vOBJ3) ";
					} else {
						vSQL = vSQL + "= :vOBJ ";
					}
					vSQL = vSQL + "GROUP BY STATUS,TABLE_SCHEMA,TABLE_NAME,OBJECT_TYPE ";
					vSQL = vSQL + ") KK LEFT JOIN ALL_ERRORS AE ON KK.TABLE_NAME = AE.NAME AND KK.TABLE_SCHEMA = AE.OWNER AND MESSAGE_NUMBER <> 0 ";
					// For a role, the parent node's text is the grantee.
					pBind.AddStrBind("vGRANTEE", 0, tn.Parent.Text);

					break;
				case 2:
					//④個人に付与されたオブジェクト

					vSQL = "SELECT COUNT(*) QUANT,AO.STATUS, UP.OWNER, UP.TABLE_NAME, AO.OBJECT_TYPE ,DECODE( AE.TEXT, NULL, NULL, 'ERR' ) TEXT FROM USER_TAB_PRIVS UP INNER JOIN ALL_OBJECTS AO ON AO.OBJECT_NAME = UP.TABLE_NAME AND AO.OWNER = UP.OWNER LEFT JOIN ALL_ERRORS AE ON UP.OWNER = AE.OWNER AND UP.TABLE_NAME = AE.NAME AND MESSAGE_NUMBER <> 0 WHERE UP.GRANTEE = :vGRANTEE AND UP.OWNER = :vOWNER AND AO.OBJECT_TYPE ";
					if (GETPLSQL_BODY) {
						vSQL = vSQL + "IN ( :vOBJ, :vOBJ2, :vOBJ3) ";
					} else {
						vSQL = vSQL + "= :vOBJ ";
					}
					vSQL = vSQL + "GROUP BY AO.STATUS, UP.OWNER, UP.TABLE_NAME, AO.OBJECT_TYPE ,DECODE( AE.TEXT, NULL, NULL, 'ERR' )";
					// For an owner node, grants to MySchema are filtered by the parent node's text
					// as owner; the error text is reduced to 'ERR' or null.
					pBind.AddStrBind("vGRANTEE", 0, MySchema);
					pBind.AddStrBind("vOWNER", 0, tn.Parent.Text);
					break;
			}
			// vOWNER2 is added right after vOBJNAME, and the code relies on that to set it as
			// lBIdxTBL + 1.
			int lBIdxTBL = pBind.AddStrBind("vOBJNAME", 0, "", 255);
			//マテリアライズドビュー判定用
			pBind.AddStrBind("vOWNER2", 0, "", 255);
			//オーナー取得用
			pDyn.CreateArrayset(vSQL, pBind, 0);
			//データリストを取得

			string S1;
			//オーナー変数
			string tuneTarget;
			//オーナーのキー
			string buf = "";
			//オブジェクトタイプ格納

			int lImg;
			//画像インデックス
			int lImgBad;
			//無効時の画像インデックス

			while (pDyn.EOF == 0) {
				// Columns read: 2 is the owner, 3 the object name, 4 the type, 5 the error text.
				S1 = pDyn.GetString(2);
				tuneTarget = pDyn.GetString(3);
				buf = pDyn.GetString(4).Replace(' ', '-');

				switch (buf) {
					case WDTABLE:
						// A TABLE row is skipped when a materialized view with the same owner and
						// name exists, so such an object is listed only under the
						// materialized-view category.
						pBind.SetStrValue(lBIdxTBL, tuneTarget);
						pBind.SetStrValue(lBIdxTBL + 1, S1);
						pDyn2.CreateDynaset("SELECT 1 FROM ALL_OBJECTS WHERE OWNER = :vOWNER2 AND OBJECT_NAME = :vOBJNAME AND OBJECT_TYPE = 'MATERIALIZED VIEW'", pBind);
						ExeSqlErr(pDyn2);
						if (pDyn2.EOF == 0) {
							pDyn.MoveNext();
							continue;
							//マテリアライズドビューの場合は抜ける
						}
						lImg = 5;
						lImgBad = 6;
						break;
					case WDVIEW:
						lImg = 5;
						lImgBad = 6;
						break;
					case "MATERIALIZED-VIEW":
						lImg = 5;
						lImgBad = 6;
						break;
					case WDPROCEDURE:
					case WDFUNCTION:
						lImg = noTreeImgSQLData;
						lImgBad = noTreeImgSQLDataBad;
						break;
					case WDPACKAGE:
						lImg = noTreeImgPackData;
						lImgBad = noTreeImgPackDataBad;
						break;
					case WDSEQUENCE:
						lImg = noTreeImgSeqObj;
						lImgBad = noTreeImgSeqObjBad;
						break;
					default:
						lImg = noTreeImgTblUNKey;
						lImgBad = noTreeImgTblUNKey;
						break;
				}

				//無効または何からのエラーが発生しているオブジェクトは警告表示する
				lImg = pDyn.GetString(1) == LeafNMINVALID || pDyn.GetString(5) != "" ? lImgBad : lImg;

				// The invalid image was just chosen when the status equals LeafNMINVALID or column
				// 5 holds any error text.
				TreeNode s = null;
				//最下位ノードオブジェクト

				//VARCHAR2型
				if (pDyn.GetColumnType(0) == 1) {
					string sTbl = pDyn.GetString(3);
					s = new TreeNode(S1 + "." + sTbl + " OWNER:" + S1 + " " + buf + ":" + sTbl + " " + pDyn.GetString(0) + " Privilege", lImg, lImg);
				} else {
					s = new TreeNode(pDyn.GetString(0) + " OWNER:" + S1 + " " + buf + ":" + pDyn.GetString(3), lImg, lImg);
				}

				// Unlike in CreateSynonymList, every object here gets the "..." placeholder,
				// invalid ones included.
				s.Nodes.Add("...");
				//プラスボタンにならなくなってしまったので、追加
				tn.Nodes.Add(s);
				//追加

				pDyn.MoveNext();
			}

			int lCnt = tn.Nodes.Count;
			// The category label is rewritten with the new child count, for example "Tables(12)"
			// style text built from vO2.
			tn.Text = vO2 + "(" + lCnt + ")";
			//ツリー追加時用
			if (GETPLSQL_BODY) {
				//オーナー・オブジェクトで昇順ソート
				if ((lCnt = tn.Nodes.Count) != 0) {
					tn.Text = (LeafNMPLSQL + "(" + lCnt + ")");
					// Only the PL/SQL category is sorted, because its three types come back
					// interleaved.
					LeafSort(tn);
				}
			}

			pBind.ClearBind();
		}
		//----------------------------------------------------------
		//TVWのソート
		//----------------------------------------------------------
		private int LeafCompare(TreeNode x, TreeNode y)
		{
			// Labels are compared as strings, so count-prefixed labels order "10 ..." before "2
			// ...".
			return x.Text.CompareTo(y.Text);
		}

		private void LeafSort(TreeNode tn)
		{
			// The children are copied out first because the collection is cleared before they are
			// added back in sorted order.
			List<TreeNode> nn = new List<TreeNode>();
			foreach (System.Windows.Forms.TreeNode tnn in tn.Nodes) {
				nn.Add(tnn);
			}
			nn.Sort(LeafCompare);
			tn.Nodes.Clear();

			foreach (object colCls_TreeNode2 in nn) {
				TreeNode colCls_TreeNode2_TYPED = (TreeNode)colCls_TreeNode2;
				tn.Nodes.Add(colCls_TreeNode2_TYPED);
			}
		}

		//--------------------------------------------------
		//SEQUENCEの情報追加
		//--------------------------------------------------
		private void MakeSeqInfo(System.Windows.Forms.TreeNode tn, string sOwner, string sTarName, string sSynName)
		{
			// sM holds the current value text read through the name passed as sSynName.
			string sM = "";
			string TblInfoM;
			tn.Nodes.Clear();

			// vTABLE and vOWNER are bound before MakePriviList runs and remain set for the
			// ALL_SEQUENCES query.
			pBind.AddStrBind("vTABLE", 0, sTarName);
			pBind.AddStrBind("vOWNER", 0, sOwner);

			//情報の取得
			MakePriviList(tn);
			//権限リスト作成

			pDyn.CreateDynaset("SELECT TO_CHAR(" + sSynName + ".CURRVAL) AA FROM DUAL", null);
			// sSynName is placed into the SQL text itself, not bound.
			sM = pDyn.GetString(0);
			pDyn.CreateDynaset("SELECT INCREMENT_BY,CYCLE_FLAG,TO_CHAR(MIN_VALUE) MN, TO_CHAR(MAX_VALUE) MX, LAST_NUMBER, CACHE_SIZE FROM ALL_SEQUENCES WHERE SEQUENCE_NAME = :vTABLE AND SEQUENCE_OWNER= :vOWNER", pBind);

			//情報表示用アイテムの追加

			TblInfoM = "現在値:" + (sM == "" ? pDyn.GetString(4) + "?" : sM);
			// The remaining columns are 0 increment, 1 cycle flag, 5 cache size, 2 minimum and 3
			// maximum.
			TblInfoM = TblInfoM + " 増分:" + pDyn.GetString(0);
			TblInfoM = TblInfoM + " 循環:" + pDyn.GetString(1);
			TblInfoM = TblInfoM + " CACHE:" + pDyn.GetString(5);
			TblInfoM = TblInfoM + " 最小:" + pDyn.GetString(2);
			TblInfoM = TblInfoM + " 最大:" + pDyn.GetString(3);
			// All sequence details go on a single information node.
			TreeNode withBlock3 = new TreeNode(TblInfoM, noTreeImgInfomation, noTreeImgInfomation);
			tn.Nodes.Add(withBlock3);

			pBind.ClearBind();
		}

		private void grdRecord_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			object oBuf;
			int i;
			int ubnd;
			bool Happen = false;

			// Only the Delete key is handled; other keys pass through untouched.
			if (e.KeyCode == Keys.Delete) {
				if (!GridEditable) {
					stsInfo.Text = "データは読み取り専用です";
					return;
				}
				//選択された行数
				if ((ubnd = grdRecord.SelectedRows.Count) > 0) {
					// When whole rows are selected, their header cell values, or "" when null,
					// fill RowIDList and the method returns without changing data.
					RowIDList = new string[ubnd];

					//行全体を選択している場合

					for (i = 0; i < ubnd; i++) {
						if (grdRecord.SelectedRows[i].HeaderCell.Value != null) {
							RowIDList[i] = grdRecord.SelectedRows[i].HeaderCell.Value.ToString();
						} else {
							RowIDList[i] = "";
						}
					}
					//上位で実行

					return;
				} else if ((ubnd = grdRecord.SelectedCells.Count) > 0) {
					// Otherwise each editable selected cell is blanked and its row is passed to
					// DataUpdate; a true result restores the old value and sets Happen, so with
					// three cells and one true result, only that cell reverts and the status
					// message appears.
					for (i = 0; i < ubnd; i++) {
						if (!grdRecord.SelectedCells[i].ReadOnly) {
							oBuf = grdRecord.SelectedCells[i].Value;
							grdRecord.SelectedCells[i].Value = "";
							if (DataUpdate(grdRecord.SelectedCells[i].RowIndex)) {
								//復旧
								grdRecord.SelectedCells[i].Value = oBuf;
								Happen = true;
							}
						}
					}
					if (Happen) {
						stsInfo.Text = "変更できなかったデータがあります";
					}
				}
			}
		}
	}
}

/*
 * Handles the database browser's tree and grid events. Expanding a tree node fills its children on
 * demand from Oracle data-dictionary queries. The handler chooses what to load from the node's
 * depth and from the image index of its ancestor at depth 0. Deeper detail work is passed to
 * helpers such as CreateTableInfo and CreateSynonymList, and each new child gets a "..."
 * placeholder so it can be expanded in turn. The rest of the file commits or rolls back the
 * session, copies grid cells or node text into the SQL editor or the clipboard with undo records,
 * deletes removed grid rows by ROWID, and tracks cell edits.
 */
namespace OraCool {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using ConvoyLib;

	public partial class frmDBCtrl : System.Windows.Forms.Form {
		/// <summary>
		/// Builds a node's children just before it opens, reusing the shared pDyn cursor and pBind
		/// bind list. Every path that passes the first check ends at the shared cleanup below,
		/// including the inner break taken for an unknown category. That cleanup clears the binds,
		/// releases the window lock and restores the cursor.
		/// </summary>
		private void treeTable_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			String strWork = "";
			String strType;
			String[] strWorks;
			int R = 0, ty, tyBase;

			// Expansion is refused while btnExec is disabled, before any window lock or cursor
			// change has been made.
			if(!btnExec.Enabled) {
				e.Cancel = true;
				return;
			}

			TreeNode tn = e.Node;
			pLeafObj.ObjTop = ppGetTopIndex(e.Node);

			if(!blNowToggle) {
				stsInfo.Text = "情報収集中";
			}
            // DoEvents lets the status text paint before the queries below block the UI thread.
            System.Windows.Forms.Application.DoEvents();
            System.Windows.Forms.TreeNode TargetNode;
			Cursor mCur = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Freezes redrawing of the tree while many nodes are added; it is released with a zero
			// handle at the end of the method.
			LockWindowUpdate(treeTable.Handle);
			SelectedNode = e.Node;
			MakeLeafMenu();
			// Levels 0 to 4 are handled; a deeper node only runs the cleanup code.
			switch (tn.Level) {
			//------------------------------------------------------------
			case 0:
			case 1:
			case 2:
			case 3:
			case 4:
				//------------------------------------------------------------
				switch (tn.Level) {
				//------------------------------------------------------------
				case 0:
					//------------------------------------------------------------
					switch (tn.SelectedImageIndex) {
					//------------------------------------------------------------
					case 0:		// テーブルルート
					// Both roots run the same query and split the rows on where "$_" appears. A
					// name with no "$_" goes to the plain root, and a name with "$_" after its
					// first character goes to the $ root. For example, "ORDERS" lands under the
					// plain root and "T$_LOG" under the $ root. A name that starts with "$_"
					// matches neither test and is not shown.
					case 22:	// $テーブルルート
						tn.Nodes.Clear();
						if(tn.SelectedImageIndex == 0) {
							pDyn.CreateArrayset("SELECT OBJECT_NAME,STATUS FROM USER_OBJECTS" +
								" UO1 WHERE OBJECT_TYPE = 'TABLE' AND NOT EXISTS ( SELECT *" +
								" FROM USER_OBJECTS UO2 WHERE OBJECT_TYPE = 'MATERIALIZED VIEW'" +
								" AND UO1.OBJECT_NAME = UO2.OBJECT_NAME) ORDER BY OBJECT_NAME");
							while(pDyn.EOF != 1) {
								// A status equal to LeafNMINVALID gets image 6 instead of 5,
								// marking the object as invalid.
								ty = ((pDyn.GetString(1) == LeafNMINVALID) ? 6 : 5);
								strWork = pDyn.GetString(0);
								if(strWork.IndexOf("$_") < 0) {
									TargetNode = new System.Windows.Forms.TreeNode(strWork, ty, ty);
									tn.Nodes.Add(TargetNode);
									TargetNode.Nodes.Add("...");
									R++;
								}
								pDyn.MoveNext();
							}
							// The root label is rewritten on every expansion with the fresh count;
							// with R = 12 it reads "<label>(12)".
							tn.Text = String.Format("{1}({0})", R, LeafNMTABALE);
						} else {
							pDyn.CreateArrayset("SELECT OBJECT_NAME,STATUS FROM USER_OBJECTS" +
								" UO1 WHERE OBJECT_TYPE = 'TABLE' AND NOT EXISTS ( SELECT *" +
								" FROM USER_OBJECTS UO2 WHERE OBJECT_TYPE = 'MATERIALIZED VIEW'" +
								" AND UO1.OBJECT_NAME = UO2.OBJECT_NAME) ORDER BY OBJECT_NAME");
							while(pDyn.EOF != 1) {
								ty = ((pDyn.GetString(1) == LeafNMINVALID) ? 6 : 5);
								strWork = pDyn.GetString(0);
								if(strWork.IndexOf("$_") > 0) {
									TargetNode = new System.Windows.Forms.TreeNode(strWork, ty, ty);
									tn.Nodes.Add(TargetNode);
									TargetNode.Nodes.Add("...");
									R++;
								}
								pDyn.MoveNext();
							}
							tn.Text = String.Format("{1}({0})", R, LeafNMDTABALE);
						}
						break;
					//------------------------------------------------------------
					case 20:	// 実体化ビュー
						tn.Nodes.Clear();
						pBind.AddStrBind("vTARGET", 0, WDMATEVIEW);
						pDyn.CreateArrayset("SELECT OBJECT_NAME, STATUS " +
							", STALENESS FROM USER_OBJECTS INNER JOIN USER_MVIEWS " +
							"ON OBJECT_NAME = MVIEW_NAME " +
							"WHERE OBJECT_TYPE = :vTARGET ORDER BY OBJECT_NAME", pBind);
						while(pDyn.EOF != 1) {
							ty = ((pDyn.GetString(1) == LeafNMINVALID) ? 6 : 5);
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								ty , ty);
							// A STALENESS value other than FRESH paints the node red.
							if(pDyn.GetString(2) != "FRESH") {
								TargetNode.ForeColor = System.Drawing.Color.Red;
							}
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMMTVIEW);
						break;
					//------------------------------------------------------------
					case 1:		// ビュールート
						tn.Nodes.Clear();
						pBind.AddStrBind("vTARGET", 0, WDVIEW);
						pDyn.CreateArrayset("SELECT OBJECT_NAME,STATUS FROM USER_OBJECTS" +
							" WHERE OBJECT_TYPE = :vTARGET ORDER BY OBJECT_NAME", pBind);
						while(pDyn.EOF != 1) {
							ty = ((pDyn.GetString(1) == LeafNMINVALID) ? 6 : 5);
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								ty , ty);
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMVIEW);
						break;
					//------------------------------------------------------------
					case 17:	// ユーザ辞書ビュールート
					case 34:	// あなたがアクセス可能オブジェクトルート
						// The list is built only while the placeholder is the sole child, so later
						// expansions keep the nodes already loaded and the label is not changed.
						if(tn.Nodes.Count == 1) {
							tn.Nodes.Clear();
							if(tn.SelectedImageIndex == noTreeImgUserDicTop) {
								// Groups dictionary view names by the first character after the
								// "USER_" or "ALL_" prefix, giving children such as "T(12)". Level
								// 1 later takes that first character back out to build its LIKE
								// pattern.
								strWork = "SELECT SUBSTR(TABLE_NAME,6,1) CAP, COUNT(*) SS"
									+ " FROM DICTIONARY WHERE TABLE_NAME LIKE 'USER_%'"
									+ " GROUP BY SUBSTR(TABLE_NAME,6,1)"
									+ " ORDER BY SUBSTR(TABLE_NAME,6,1)";
								ty = noTreeImgUserDicList;
							} else {
								strWork = "SELECT SUBSTR(TABLE_NAME,5,1) CAP, COUNT(*) SS"
									+ " FROM DICTIONARY WHERE TABLE_NAME LIKE 'ALL_%'"
									+ " GROUP BY SUBSTR(TABLE_NAME,5,1)"
									+ " ORDER BY SUBSTR(TABLE_NAME,5,1)";
								ty = noTreeImgAllDicList;
							}
							pDyn.CreateArrayset(strWork);
							while(pDyn.EOF == 0) {
								TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0)
									+"("+pDyn.GetString(1)+")" ,
									ty , ty);
								tn.Nodes.Add(TargetNode);
								TargetNode.Nodes.Add("...");
								pDyn.MoveNext();
							}
						}
						break;
					//------------------------------------------------------------
					case 27:	// シーケンスルート
						tn.Nodes.Clear();
						pBind.AddStrBind("vTARGET", 0, WDSEQUENCE);
						pDyn.CreateArrayset("SELECT OBJECT_NAME,STATUS FROM USER_OBJECTS"+
							" WHERE OBJECT_TYPE = :vTARGET ORDER BY OBJECT_NAME", pBind);
						while(pDyn.EOF != 1) {
							ty = (pDyn.GetString(1) == LeafNMINVALID ? noTreeImgSeqObjBad : noTreeImgSeqObj);
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								ty , ty);
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMSEQUENCE);
						break;
					//------------------------------------------------------------
					case 36:	// ロールルート
						tn.Nodes.Clear();
						pDyn.CreateArrayset("SELECT ROLE FROM SESSION_ROLES" +
							" ORDER BY ROLE");
						while(pDyn.EOF != 1) {
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								noTreeImgRoleChild , noTreeImgRoleChild);
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMROLE);
						break;
					//------------------------------------------------------------
					case 38:   // システム権限
						tn.Nodes.Clear();
						pDyn.CreateArrayset("SELECT DISTINCT PRIVILEGE" +
							", FIRST_VALUE(ADMIN_OPTION) OVER (PARTITION BY PRIVILEGE) ADMIN" +
							" FROM( SELECT PRIVILEGE, ADMIN_OPTION" +
							" FROM USER_SYS_PRIVS UNION SELECT PRIVILEGE, ADMIN_OPTION" +
							" FROM ROLE_SYS_PRIVS ORDER BY PRIVILEGE, ADMIN_OPTION DESC) " +
							"ORDER BY PRIVILEGE");
						while(pDyn.EOF != 1) {
							// Privilege nodes get no placeholder, so they are leaves. A second
							// column other than "NO" appends " (With Admin)" to the text.
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) +
								((pDyn.GetString(1) == "NO") ? "" : " (With Admin)"),
								noTreeImgPrivsChild , noTreeImgPrivsChild);
							tn.Nodes.Add(TargetNode);
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMSYSPERMISSION);
						break;
					//------------------------------------------------------------
					case 41:	// オブジェクト権限ルート
						tn.Nodes.Clear();
						// Lists the owners who have granted table privileges to the current
						// schema, one node per owner.
						pBind.AddStrBind("vOWNER", 0, MySchema);
						strWork = "SELECT DISTINCT OWNER " +
							"FROM USER_TAB_PRIVS WHERE GRANTEE = :vOWNER";
						pDyn.CreateArrayset(strWork, pBind);
						while(pDyn.EOF == 0) {
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								noTreeImgPrivsOwner , noTreeImgPrivsOwner);
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, LeafNMOBJPERMISSION);
						break;
					}
					break;
				// テーブルルート or $テーブルルート
				// ビュー or 実体化ビュー
				case 1:
					// At level 1, the parent's image index says which root this object or category
					// belongs to.
					switch (tn.Parent.SelectedImageIndex) {
					//------------------------------------------------------------
					case 0:		// テーブルルート
						CreateTableInfo(tn, MySchema, tn.Text, WDTABLE);
						break;
					//------------------------------------------------------------
					case 22:	// $テーブルルート
						CreateTableInfo(tn, MySchema, tn.Text, WDTABLE);
						break;
					//------------------------------------------------------------
					case 2:		// プロシージャ・ファンクション・パッケージ
						tn.Nodes.Clear();
						// The category is taken from the label prefix. An unrecognised label
						// leaves the node with no children, since it was cleared above.
						if(tn.Text.StartsWith(LeafNMPROCEDURE)) {
							strWork = LeafNMPROCEDURE;
							strType = WDPROCEDURE;
							tyBase = noTreeImgSQLData;
						} else if(tn.Text.StartsWith(LeafNMFUNCTION)) {
							strWork = LeafNMFUNCTION;
							strType = WDFUNCTION;
							tyBase = noTreeImgSQLData;
						} else if(tn.Text.StartsWith(LeafNMPACKAGE)) {
							strWork = LeafNMPACKAGE;
							strType = WDPACKAGE;
							tyBase = noTreeImgPackData;
						} else {
							break;
						}
						pBind.AddStrBind("vTARGET", 0, strType);
						pDyn.CreateArrayset("SELECT DISTINCT OBJECT_NAME,STATUS, "
							+ "DECODE( TEXT ,NULL , NULL, 'ERR') TEXT"
							+ " FROM USER_OBJECTS LEFT JOIN "
							+ "USER_ERRORS ON OBJECT_NAME = NAME WHERE OBJECT_TYPE = :vTARGET "
							+ "ORDER BY OBJECT_NAME", pBind);
						// With no rows, a single "NO <type>" node with image 3 is added and the
						// expansion is cancelled; the label then shows a count of 0.
						if(pDyn.EOF == 1) { // BODYしかない
							TargetNode = new System.Windows.Forms.TreeNode("NO "+strType,
								3 , 3);
							tn.Nodes.Add(TargetNode);
							e.Cancel = true;
						}
						while(pDyn.EOF == 0) {
							// Any error text from USER_ERRORS, or an invalid status, moves the
							// image one past the base index.
							ty = ((		pDyn.GetString(1) == LeafNMINVALID ||
									pDyn.GetString(2) != "") ? tyBase + 1 : tyBase);
							TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
								ty , ty);
							tn.Nodes.Add(TargetNode);
							TargetNode.Nodes.Add("...");
							pDyn.MoveNext();
							R++;
						}
						tn.Text = String.Format("{1}({0})", R, strWork);
						break;
					//------------------------------------------------------------
					case 20:	// 実体化ビュールート
						CreateTableInfo(tn, MySchema, tn.Text, WDMATEVIEW);
						break;
					//------------------------------------------------------------
					case 1:		// ビュールート
						CreateTableInfo(tn, MySchema, tn.Text, WDVIEW);
						break;
					//------------------------------------------------------------
					case 27:	// シーケンスルート
						MakeSeqInfo(tn, MySchema, tn.Text, tn.Text);
						break;
					//------------------------------------------------------------
					case 30:	// シノニムルート
						// The full synonym list is loaded into the grid read-only through myDyn
						// instead of the tree. The expansion is cancelled whether or not the user
						// confirms.
						if(tn.SelectedImageIndex == noTreeImgSynoAll) {
							stsInfo.Text = "";
							DialogResult result = MessageBox.Show(
								"すべてのシノニムを開きます\n巨大なのでレコードセットして開きます",
									SYSNAME,
									MessageBoxButtons.OKCancel,
									MessageBoxIcon.Exclamation);
							if(result == DialogResult.OK) {
								myDyn.CreateArrayset("SELECT * FROM ALL_SYNONYMS" +
									" ORDER BY OWNER,TABLE_NAME");
								GridEditable = false;
								GridEditTable = "ALL_SYNONYMS";
								MakeDBGrid(myDyn.RecordCount , false);
							}
							e.Cancel = true;
						} else {
							CreateSynonymList(tn, 0);
						}
						break;
					//------------------------------------------------------------
					case 17:	// ユーザ辞書ビュー
					case 34:	// "ALL_"始まり辞書ビュー
						if(tn.Nodes.Count == 1) {
							tn.Nodes.Clear();
							if(tn.SelectedImageIndex == noTreeImgAllDicList) {
								strType = "ALL_";
							} else {
								strType = "USER_";
							}
							// The bind pattern is built from the first character of the group
							// label. For example, "T(12)" under the user root gives "USER_T%".
							pBind.AddStrBind("vPREFIX", 0, strType + tn.Text.Substring(0 , 1) + "%");
							strWork = "SELECT TABLE_NAME, COMMENTS FROM DICTIONARY WHERE "
								+ "TABLE_NAME LIKE :vPREFIX"
								+ " ORDER BY TABLE_NAME";
							pDyn.CreateArrayset(strWork, pBind);
							while(pDyn.EOF == 0) {
								TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0) ,
									noTreeImgUserDicPage, noTreeImgUserDicPage);
								tn.Nodes.Add(TargetNode);
								strWork = pDyn.GetString(1);
								// The view's comment becomes its only child. An empty comment
								// becomes "...", which level 2 treats as a placeholder.
								System.Windows.Forms.TreeNode nn = new System.Windows.Forms.TreeNode(
									(strWork == "")?"...":strWork , 16 , 16);
								TargetNode.Nodes.Add(nn);
								pDyn.MoveNext();
							}
						}
						break;
					//------------------------------------------------------------
					case 36:	// ロールルート
						CreateSynonymList(tn, 1);
						break;
					//------------------------------------------------------------
					case 41:	// オブジェクト権限
						CreateSynonymList(tn, 2);
						break;
					}
					break;
				// テーブル・マテリアライズド・ビュー名
				// ビュー名
				// ファンクション・パッケージ・プロシージャ
				case 2:
					// At level 2, the grandparent's image index picks the root, and for table-like
					// roots the node's own image picks the detail. Image 7 gives columns, 3 or 4
					// gives triggers, 9 gives constraints, and the B-tree index image gives
					// indexes.
					switch (tn.Parent.Parent.SelectedImageIndex) {
					//------------------------------------------------------------
					case 0:		// テーブルルート
					case 1:		// ビュールート
					case 20:	// 実体化ビュールート
					case 22:	// $テーブルルート
						if(tn.ImageIndex == 7) {
							CreateColumnInfo(tn, MySchema, tn.Parent.Text, WDTABLE);
						} else if(tn.SelectedImageIndex == 3 || tn.SelectedImageIndex == 4) {
							// The trigger helper's return value decides whether the expansion is
							// cancelled.
							e.Cancel = CreateTriggerList(tn, MySchema, tn.Parent.Text, WDTABLE);
						} else if(tn.ImageIndex == 9) {
							CreateConstraintInfo(tn, MySchema,
								tn.Parent.Text, WDTABLE);
						} else if(tn.ImageIndex == noTreeImgTblIndBtree) {
							CreateIndexInfo(tn, MySchema,
								tn.Parent.Text, WDTABLE);
						}
						break;
					//------------------------------------------------------------
					case 2:		// プロシージャ・ファンクション・パッケージ
						if(tn.Parent.Text.StartsWith(LeafNMPROCEDURE)) {
							strWork = WDPROCEDURE;
						} else if(tn.Parent.Text.StartsWith(LeafNMFUNCTION)) {
							strWork = WDFUNCTION;
						} else if(tn.Parent.Text.StartsWith(LeafNMPACKAGE)) {
							strWork = WDPACKAGE;
						} else {
							MessageBox.Show("エラー");
						}
						CreatePLSQLInfo(tn, MySchema, tn.Text, strWork);
						break;
					//------------------------------------------------------------
					case 17:	// ユーザ辞書ビュー
					case 34:	// あなたがアクセス可能オブジェクトルート
						TreeNode nd = tn;
						if(nd.Nodes.Count == 1) {
							// Only a "..." placeholder is removed; a real comment node stays, and
							// the column nodes are added after it.
							if(nd.Nodes[0].Text == "...") {
								nd.Nodes.Clear();
							}
							// Columns are looked up by table name alone in ALL_TAB_COLUMNS and
							// ordered by COLUMN_ID. Each column gets image 7 and a placeholder.
							pBind.AddStrBind("vTABLE", 0, nd.Text);
							pDyn.CreateArrayset("SELECT COLUMN_NAME FROM ALL_TAB_COLUMNS WHERE "
									+ "TABLE_NAME = :vTABLE ORDER BY COLUMN_ID", pBind);
							while(pDyn.EOF != 1) {
								TargetNode = new System.Windows.Forms.TreeNode(pDyn.GetString(0),
									7, 7);
								nd.Nodes.Add(TargetNode);
								TargetNode.Nodes.Add("...");
								pDyn.MoveNext();
							}
						}
						break;
					//------------------------------------------------------------
					case 30:	// シノニムルート
						CreateSynonymDetail(tn, 0);
						break;
					//------------------------------------------------------------
					case 36:	// ロールルート
						CreateSynonymDetail(tn, 1);
						break;
					//------------------------------------------------------------
					case 41:	// オブジェクトルート
						CreateSynonymDetail(tn, 2);
						break;
					}
					break;
				// Index名・モード・状態
				// トリガー名・タイミング・アクション
				// バインド値の情報
				// NewValue・OldValue
				case 3:
					{
					// Splits the node text on spaces and colons, and uses pieces 2, 3 and 4 as the
					// schema, the object type and the object name. Hyphens in the type piece
					// become spaces, so one piece can carry a two-word type. Adjacent separators
					// produce empty pieces that still count toward the index, and the text must
					// yield at least five pieces.
					char[] cSpt = { ' ', ':' };
					String strData = tn.Text;
					strWorks = strData.Split(cSpt);
					switch (tn.Parent.Parent.Parent.SelectedImageIndex) {
					//------------------------------------------------------------
					case 30:	// シノニムルート
					case 36:	// ロールルート
					case 41:	// オブジェクトルート
						CreateTableInfo(tn, strWorks[2], strWorks[4], strWorks[3].Replace('-', ' '));
						break;
					//------------------------------------------------------------
					case 17:	// ユーザ辞書ビュー
					case 34:	// あなたがアクセス可能オブジェクトルート
						if(tn.Nodes.Count == 1) {
							// Dictionary view columns are described under the SYS schema, using
							// the parent node's text as the view name.
							CreateColumnInfo(tn, "SYS", tn.Parent.Text, WDTABLE);
						}
						break;
					}
					break;
					}
				// OLD,NEW
				// Index Column。
				case 4:
					{
					char[] cSpt = { ' ', ':' };
					// Level 4 nodes parse their parent's text the same way as level 3. They then
					// choose a column, trigger, constraint or index helper by their own image, as
					// level 2 does.
					String strData = tn.Parent.Text;
					strWorks = strData.Split(cSpt);
					switch (tn.Parent.Parent.Parent.Parent.SelectedImageIndex) {
					//------------------------------------------------------------
					case 30:	// シノニムルート
					case 36:	// ロールルート
					case 41:	// オブジェクトルート
						if(tn.ImageIndex == 7) {
							CreateColumnInfo(tn, strWorks[2], strWorks[4],
								strWorks[3].Replace('-', ' '));
						} else if(tn.SelectedImageIndex == 3 || tn.SelectedImageIndex == 4) {
							CreateTriggerList(tn, strWorks[2], strWorks[4],
								strWorks[3].Replace('-', ' '));
						} else if(tn.ImageIndex == 9) {
							CreateConstraintInfo(tn, strWorks[2],
								strWorks[4], strWorks[3].Replace('-', ' '));
						} else if(tn.ImageIndex == noTreeImgTblIndBtree) {
							CreateIndexInfo(tn, strWorks[2], strWorks[4],
								strWorks[3].Replace('-', ' '));
						}
						break;
					}
					break;
					}
				}
				break;
			//------------------------------------------------------------
			}
			// Bind variables added by whichever branch ran are dropped here, so the next expansion
			// starts with an empty bind list.
			pBind.ClearBind();
			if(!blNowToggle) {
				stsInfo.Text = "";
			}
			LockWindowUpdate((IntPtr)0);
			Cursor.Current = mCur;
		}

		private void stsBtn1_ButtonClick(object sender, System.EventArgs e) {
			myDB.CommitTrans();
			// A non-zero status after the commit call is reported as a failure in the status bar.
			if(myDB.status != 0) {
				stsInfo.Text = "コミットに失敗しました";
			} else {
				stsInfo.Text = "コミットしました";
			}
		}

		private void stsBtn2_ButtonClick(object sender, System.EventArgs e) {
			string strErr = null;

			myDB.RollbackTrans();
			if (myDB.status != 0) {
				myDB.GetLastErr(ref strErr);
				// An error text longer than 30 characters is appended to the console with a line
				// break, and the status bar points there. A shorter text is shown in the status
				// bar directly.
				if (strErr.Length > 30) {
					txtConsole.Text += strErr + "\r\n";
					stsInfo.Text = "エラー詳細はコンソールに出力しました";
				} else {
					stsInfo.Text = strErr;
				}
			} else {
				stsInfo.Text = "ロールバックしました";
			}
		}

        /// <summary>
        /// Copies grid data either into the SQL editor or onto the clipboard. A multi-cell
        /// selection goes through GetClipboardContent, which places the cells on the clipboard; the
        /// text is read back with tabs between cells and CRLF between rows. A single cell uses the
        /// current cell's value, with null treated as "".
        /// </summary>
        private void mnuDynGridClip_Click(object sender, System.EventArgs e){
            if (grdRecord.CurrentCell == null) {
                return;
            }
            int j = 0;

            bool IsSelected = (grdRecord.SelectedCells.Count > 1) ;
            string strData = (grdRecord.CurrentCell.Value == null) ? "" : grdRecord.CurrentCell.Value.ToString();
            if (IsSelected) {
                Clipboard.SetDataObject(grdRecord.GetClipboardContent());
                strData = Clipboard.GetData(DataFormats.Text).ToString();
            }
            MYDATASET myEdit = new MYDATASET();

            if(sender.Equals(mnuDynGridText)) {// テキストに出力
				// Multi-cell text is turned into comma-separated lines, so "A\tB\r\n" becomes
				// "A,B\n". A single value gets the ClipEffect decorations instead.
				myEdit.newString = (IsSelected) ? strData.Replace("\t" , ",").Replace("\r\n","\n") : ClipEffect(strData);
				j = myEdit.Addr = txtSQL.SelectionStart;
				myEdit.oldString = txtSQL.SelectedText;
				// The selection is replaced, and the undo record keeps the start position, the
				// replaced text, the new text and its length, so the edit can be reversed.
				txtSQL.SelectedText = myEdit.newString;
				if (mPSel.Checked) {
					txtSQL.SelectionStart = j;
					txtSQL.SelectionLength = myEdit.newString.Length;
				}
				myEdit.Length = myEdit.newString.Length;
				myEdit.Mode = MODELIST.REPLACEDATA;
				myUndo.push(myEdit , true);
				txtSQL.Focus();
			} else if(sender.Equals(mnuDynGridClipClip)) {// クリップボードに出力
                // Decorations are applied only to a single cell; a multi-cell copy is put back on
                // the clipboard as plain text.
                if (mPCli.Checked && !IsSelected) {
                    strData = ClipEffect(strData);
                }
				Clipboard.SetText(strData);
			} else {
				MessageBox.Show("From where?");
			}
		}
		/// <summary>
		/// Applies the checked decorations in a fixed order: single quotes, then double quotes
		/// around the result, then a leading comma, a trailing comma and a newline. With both quote
		/// options and the trailing comma checked, ID becomes "'ID'", with the double quotes
		/// outside the single ones and a comma at the end.
		/// </summary>
		private string ClipEffect(string sText) {
			if(mPSn.Checked) {// 一重引用符
				sText = "'" + sText + "'";
			}
			if(mPDb.Checked) {// 二重引用符
				sText = "\"" + sText + "\"";
			}
			if(mPKmP.Checked) {// 前カンマ
				sText = "," + sText;
			}
			if(mPKm.Checked) {// 後カンマ
				sText += ",";
			}
			if(mPRet.Checked) {// 後リターン
				sText += "\n";
			}
			return sText;
		}
		/// <summary>
		/// Inserts or copies the text of SelectedNode. The expansion handler also assigns
		/// SelectedNode, so this uses the node most recently set there or elsewhere. Insertion into
		/// the editor always decorates the text and records an undo step, while copying to the
		/// clipboard decorates only when mPCli is checked.
		/// </summary>
		private void mnuTreeColClip_Click(object sender, System.EventArgs e) {
			String strData, strWorks;
			int firstPos;
			MYDATASET myEdit = new MYDATASET();
			if(sender.Equals(mnuViewClipText)) {// テキストに出力
				firstPos = myEdit.Addr = txtSQL.SelectionStart;
				myEdit.oldString = txtSQL.SelectedText;
				myEdit.Mode = MODELIST.REPLACEDATA;
				strData = SelectedNode.Text;
				strWorks = strData;
				txtSQL.SelectedText = myEdit.newString = ClipEffect(strWorks);
				if(mPSel.Checked) {
					txtSQL.SelectionStart = firstPos;
					txtSQL.SelectionLength = myEdit.newString.Length;
				}
				myEdit.Length = myEdit.newString.Length;
				myUndo.push(myEdit , true);
				txtSQL.Focus();
			} else if(sender.Equals(mnuViewClipClip)) {// クリップボードに出力
				if(mPCli.Checked) {
					Clipboard.SetText(ClipEffect(SelectedNode.Text));
				} else {
					Clipboard.SetText(SelectedNode.Text);
				}
			} else {
				MessageBox.Show("From where?");
			}
		}
		private void grdRecord_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
		{
			int i, ies, bpos, ftcnt;
			ies = 0;
			bool isfalse = false;
			// Nothing is deleted when the removed index equals the remaining row count, or when no
			// ROWID list has been prepared.
			if(grdRecord.Rows.Count == e.RowIndex) {
				return;
			}
			if (RowIDList == null) {
				return;
			}
			ies = RowIDList.Length;
			// One ROWID bind of length 22 is reused, and its value is replaced for each id in the
			// list. A failing delete sets the flag but does not stop the remaining deletes, and
			// the affected-row counts are summed.
			bpos = pBind.AddStrBind("vROWID", 0, null , 22);
			String mySQL = "DELETE FROM " + GridEditTable + " WHERE ROWID = :vROWID";
			StopWindow(true);
			ftcnt = 0;
			for(i=0;i<ies;i++) {
				pBind.SetStrValue(bpos, RowIDList[i]);
				ftcnt += pDyn.ExecuteSQL(mySQL , pBind);
				if(ExeSqlErr(pDyn)) {
					isfalse = true;
				}
			}
			StopWindow(false);
			// The success message with the total count appears only if every delete succeeded.
			if (!isfalse) {
				stsInfo.Text = string.Format("データを{0}件削除しました" , ftcnt);
			}
			pBind.ClearBind();
			// The ROWID state is reset, so a later removal deletes nothing until a new list is
			// prepared.
			GridRowID = "";
			RowIDList = null;
		}

		private void grdRecord_RowLeave(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			GridJustLeave = true;
			// While the cell is still in edit mode nothing is written. Otherwise a pending edit is
			// saved for the row being left through DataUpdate.
			if(grdRecord.CurrentCell.IsInEditMode) {
			} else {
				if(GridEdited) {
					DataUpdate(grdRecord.CurrentCell.RowIndex);
				}
			}
		}

		private void grdRecord_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			String strCell;
			// Keeps the cell's value from before the edit, with null treated as "", and shows it
			// in the status bar. Clearing GridJustLeave marks that an edit has started after the
			// last row change.
			if(grdRecord[e.ColumnIndex, e.RowIndex].Value == null) {
				strCell = "";
			} else {
				strCell = grdRecord[e.ColumnIndex, e.RowIndex].Value.ToString();
			}
			GridEditOld = strCell;
			stsInfo.Text = GridEditOld;
			GridJustLeave = false;
		}
    }
}

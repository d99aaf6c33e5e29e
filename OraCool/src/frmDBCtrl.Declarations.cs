using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using BinTA;

namespace OraCool {
    public partial class frmDBCtrl : System.Windows.Forms.Form {
		/// <summary>
		/// ShowWindow and SetWindowPos are what StopWindow uses to hide and raise the SQL interrupt
		/// dialog by its handle.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
		[DllImport("user32.dll")]
		private static extern uint SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int width, int height, int flags);
		[DllImport("user32.dll")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		/// <summary>
		/// StopWindow combines these SetWindowPos flags. NOSIZE and NOMOVE keep the dialog's own
		/// position and size, so only its z-order and visibility change.
		/// </summary>
		private const int SWP_NOSIZE = 0x0001;
		private const int SWP_NOMOVE = 0x0002;
		private const int SWP_NOACTIVATE = 0x0010;
		private const int SWP_SHOWWINDOW = 0x0040;
		/// <summary>
		/// This is the Win32 edit-control message that sets tab stop positions.
		/// </summary>
		private const int EM_SETTABSTOPS = 0xCB;
		private const string SYSNAME = "OraCoolEditor";
		internal const int MAXBIND = 10;

		/// <summary>
		/// GetScrollPos takes SB_HORZ or SB_VERT as nBar. WS_VSCROLL and WS_HSCROLL are style bits
		/// in the GWL_STYLE value that GetWindowLong returns.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetScrollPos(System.IntPtr hWnd, int nBar);
		private const int GWL_STYLE = (-16);
		private const int WS_VSCROLL = 0x200000;
		private const int WS_HSCROLL = 0x100000;
		/// <summary>
		/// The low word of a WM_HSCROLL wParam carries an SB_ code. SB_THUMBTRACK is sent while
		/// dragging, SB_THUMBPOSITION when the drag is released, and SB_ENDSCROLL when scrolling
		/// ends.
		/// </summary>
		private const int WM_HSCROLL = 0x114;
		private const int SB_THUMBTRACK = 5;
		private const int SB_THUMBPOSITION = 4;
		private const int SB_ENDSCROLL = 8;
		private const int SB_HORZ = 0;
		private const int SB_VERT = 1;

		//ツリーの最上段に出力するアイコンの定義（$＋テーブル、テーブル、索引、PL/SQL、外部参照ビュー用）
		private const int noTreeImgTblTop = 0;
		/// <summary>
		/// Each value is a position in the tree's ImageList, so these numbers must follow the image
		/// order there. Inserting an image shifts every later index by one.
		/// </summary>
		private const int noTreeImgViewTop = 1;
		private const int noTreeImgPlSqlTop = 2;
		private const int noTreeImgPLSQL = 3;
		private const int noTreeImgBadSQL = 4;
		//テーブル用アイコン
		private const int noTreeImgTblName = 5;
		private const int noTreeImgBadTblName = 6;//ビューコンパイルエラーの場合のビュー名
		private const int noTreeImgTblCol = 7;
		private const int noTreeImgTblColInfo = 8;
		private const int noTreeImgTblPrKey = 9;
		private const int noTreeImgTblUqKey = 10;
		private const int noTreeImgTblFrKey = 11;
		private const int noTreeImgTblUNKey = 12;
		private const int noTreeImgTblIndBtree = 13;
		private const int noTreeImgTblIndBitmap = 14;
		private const int noTreeImgTblIndUnique = 15;
		private const int noTreeImgObjComment = 16;
		//独自辞書用アイコン
		private const int noTreeImgUserDicTop = 17;
		private const int noTreeImgUserDicList = 18;
		private const int noTreeImgUserDicPage = 19;
		//外部参照ビュー用アイコン
		private const int noTreeImgMateViewTop = 20;
		//補助アイコン
		private const int noTreeImgInfomation = 21;
		//$テーブル用アイコン
		private const int noTreeImgDollarTblTop = 22;

		//PL/SQL用のアイコン
		private const int noTreeImgSQLData = 23;
		private const int noTreeImgSQLDataBad = 24;
		private const int noTreeImgPackData = 25;
		private const int noTreeImgPackDataBad = 26;

		//シーケンス用アイコン
		private const int noTreeImgSeqTop = 27;
		private const int noTreeImgSeqObj = 28;
		private const int noTreeImgSeqObjBad = 29;

		//シノニム用アイコン
		private const int noTreeImgSynoTop = 30;
		private const int noTreeImgSynoPub = 31;
		private const int noTreeImgSynoPri = 32;
		private const int noTreeImgSynoAll = 33;

		//全てのディクショナリ用のアイコン
		private const int noTreeImgAllDicTop = 34;
		private const int noTreeImgAllDicList = 35;

		//(システムチェック)ロール用アイコン
		private const int noTreeImgRoleTop = 36;
		private const int noTreeImgRoleChild = 37;

		//(システムチェック)権限用アイコン
		private const int noTreeImgPrivsTop = 38;
		private const int noTreeImgPrivsChild = 39;

		//キー定義のみ
		private const int noTreeImgBadKey = 40;

		//権限アイコン
		private const int noTreeImgPrivs = 41;
		private const int noTreeImgPrivsOwner = 42;

		//定数定義
		//ツリー中の葉ノード定義
		private const string LeafNMTABALE = "テーブル";
		private const string LeafNMDTABALE = "$テーブル";
		private const string LeafNMMTVIEW = "マテリアライズド・ビュー";
		private const string LeafNMVIEW = "ビュー";
		private const string LeafNMPROCEDURE = "プロシージャ";
		private const string LeafNMFUNCTION = "ファンクション";
		private const string LeafNMPACKAGE = "パッケージ";
		private const string LeafNMSEQUENCE = "シーケンス";
		private const string LeafNMROLE = "ロール";
		private const string LeafNMSYSPERMISSION = "システム権限";
		private const string LeafNMOBJPERMISSION = "オブジェクト権限";

		private const string LeafNMPLSQL = "PL/SQL";
		private const string LeafNMTRIGGER = "トリガー";

		private const string LeafNMPRIMARY = "制約";
		private const string LeafNMINDEX = "索引";
		private const string LeafNMINVALID = "INVALID";
		private const string LeafNMPRIVS = "権限";

		//DBMS_DDLからgetするとき用の定義
		private const string WDTABLE = "TABLE";
		private const string WDVIEW = "VIEW";
		private const string WDMATEVIEW = "MATERIALIZED VIEW";
		private const string WDFUNCTION = "FUNCTION";
		private const string WDPROCEDURE = "PROCEDURE";
		private const string WDPACKAGE = "PACKAGE";
		private const string WDPACKAGEBODY = "PACKAGE BODY";
		private const string WDSEQUENCE = "SEQUENCE";
		private const string WDSYNONYM = "SYNONYM";
		private const string WDPUBSYNONYM = "PUBLIC SYNONYM";

		private int pDelimMode;

		//SOL割込み用
		private IntPtr stopHnd;
		/// <summary>
		/// An interrupt request is signalled by this file existing. BreakSQL only checks for it,
		/// and StopWindow(false) deletes it after each run so that the next run does not see a
		/// stale request.
		/// </summary>
		private string StopFile;
		//デバッグ情報
		private string dbgSQL;
		private string dbgResult;
		private bool dbgBlEnable;
		private bool dbgBlRun;
		private bool dbgBlNow;
		private ConvoyLib.BindCtrl dbgUseBind;
		private bool dbgBlPack;
		private int dbgIntDepth;
		private BindDataInfo[] dbgMyBind;

		private bool NowDbgValChange;
		private BreaPointInfo[] MyBreak;
		private bool blBreakSet;

		//画面部品
		private IContainer components;
		private StatusStrip statusBar;
		private ToolStripStatusLabel stsPosInfo;
		private ToolStripProgressBar stsProgBar;
		private ToolStripSplitButton stsBtnCmt;
		private ToolStripSplitButton stsBtnRlb;
		private Button btnExec;
		private TabControl tabInform;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TextBox txtConsole;
		private Button btnShowErr;
		private TabPage tabPage3;
		private DataGridView grdBindList;
		private DataGridViewTextBoxColumn colBindName;
		private DataGridViewTextBoxColumn colValType;
		private DataGridViewTextBoxColumn colBindtype;
		private DataGridViewTextBoxColumn colElementCount;
		private DataGridViewTextBoxColumn ColBindVal;
		private GroupBox fraBind;
		private Button btnClear;
		private Button btnEdit;
		private Button btnDelete;
		private Button btnAdd;
		private TabPage tabPage4;
		private TreeView treeTable;
		private MenuStrip mnuMainForm;
		private ToolStripMenuItem mnuMainFile;
		private Label label1;
		private Label label2;
		private ImageList imgTree;
		private ContextMenuStrip mnuTreeTbl;
		private ToolStripMenuItem mnuTreeTblChgName;
		private ToolStripMenuItem mnuTreeTblColAdd;
		private ToolStripMenuItem mnuTreeTblDel;
		private ContextMenuStrip mnuTreeCol;
		private ToolStripMenuItem mnuTreeColChgName;
		private ToolStripMenuItem mnuTreeColDelCol;
		private ContextMenuStrip mnuTreeInd;
		private ToolStripMenuItem mnuTreeIndMod;
		private ToolStripMenuItem mnuTreeIndDel;
		private ToolStripMenuItem mnuTreeTblGet;
		private ToolStripMenuItem mnuTreeTblAllData;
		private ToolStripMenuItem mnuTreeColClip;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuTreeTblClip;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnuMainSetting;
		private ToolStripMenuItem mnuMainSettingDateForm;
		private ToolStripTextBox mnuSettingDateFormat;
		private ToolStripMenuItem mnuMainSettingDateFormSet;
		private ToolStripMenuItem mnuMainSettingAutoCommit;
		private ToolStripMenuItem mnuMainSettingAutoEnd;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem mnuTreeIndAdd;
		private ToolStripMenuItem mnuTreeIndDelNOM;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem mnuTreeTblComment;
		private ToolStripMenuItem mnuTreeColEditCom;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem mnuTreeColEditCol;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripMenuItem mnuTreeIndClip;
		private ContextMenuStrip mnuTreeTrg;
		private ToolStripMenuItem mnuTreeTrgClip;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem mnuTreeTrgEdit;
		private ToolStripMenuItem mnuTreeTrgChangeSTS;
		private ContextMenuStrip mnuTreeTrgTop;
		private ToolStripMenuItem mnuTreeTrgAddNew;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripMenuItem mnuTreeTrgDel;
		private ToolStripMenuItem mnuTreeTblCondData;
		private ToolStripMenuItem mnuMainSpActions;
		private ToolStripMenuItem mnuMainSpUser;
		private ToolStripMenuItem mnuMainSpAll;
		private ToolStripMenuItem mnuMainSpV;
		private ToolStripMenuItem mnuMainSpVG;
		private ToolStripMenuItem mnuMainSpOther;
		public CheckBox chkuseBind;
		private ToolStripMenuItem mnuTreeTblDelDel;
		private ToolStripMenuItem mnuTreeTblDelTrun;
		private ToolStripMenuItem mnuTreeTblDelDrop;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripMenuItem mnuTreeTblGetDDL;
		private ToolStripMenuItem mnuTreeIndGetDDL;
		private ToolStripMenuItem mnuTreeIndDelCAS;
		private ToolStripMenuItem mnuTreeTblGetCOMMENTS;
		private Button btnAutoAdd;
		private Button btnBindEdit;
		private ToolStripMenuItem mnuTreeTblMateLog;
		private ContextMenuStrip mnuTreeNomal;
		private ContextMenuStrip mnuDummy;
		private ToolStripMenuItem mnuTreeMviewAllRef;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem mnuTreeMviewAllComp;
		private ToolStripMenuItem mnuTreeTrgAllEn;
		private ToolStripMenuItem mnuTreeTrgAllDis;
		private ToolStripMenuItem mnuTreeSQLAddNew;
		private ToolStripMenuItem mnuTreeNomClip;
		private ToolStripMenuItem mnuTreeNomCompile;
		private ToolStripMenuItem mnuTreeNomEdit;
		private ToolStripMenuItem mnuTreeNomDelete;
		private ToolStripMenuItem mnuRootTblAdd;
		private ToolStripMenuItem mnuTreeNomBodyEdit;
		private ToolStripSplitButton stsBtnClr;
		private ToolStripSplitButton stsBtnStopFind;
		private ToolStripMenuItem mnuGetTbl;
		private ToolStripMenuItem mnuGetTblAll;
		private ToolStripMenuItem mnuGetTblCond;
		private ToolStripSeparator toolStripSeparator12;
		private ToolStripMenuItem mnuGetTblDDL;
		private ToolStripMenuItem mnuGetTblComDDL;
		private ToolStripMenuItem mnuChangeName;
		private ToolStripMenuItem mnuDeleteSynonymAll;
		private ToolStripMenuItem mnuTreeColEdit;
		private ToolStripDropDownButton btnExplain;
		private ToolStripMenuItem btnExplainAll;
		private ToolStripMenuItem btnExplainStd;
		private ToolStripMenuItem mnuTreeRoleGrant;
		private ToolStripComboBox mTRoleUser;
		private ToolStripMenuItem mnuTreeRoleExec;
		private ToolStripMenuItem mnuTreeRoleRevoke;
		private ToolStripMenuItem mnuMainNew;
		private ToolStripMenuItem mnuWindow;
		private ToolStripMenuItem mnuWindowClose;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem mnuMainOpen;
		private ToolStripMenuItem mnuMainSave;
		private ToolStripMenuItem mnuMainSaveAs;
		private ToolStripMenuItem mnuMainSaveAll;
		private OpenFileDialog oFDia1;
		private CheckBox chkWrap;
		private SaveFileDialog saveFileDialog1;
		private ComboBox cboRichColor;
		private ToolStripMenuItem mnuMainCustom;
		private ToolStripMenuItem mnuMainCustomWordEdit;
		private ToolStripMenuItem mnuMainCustomWordLoad;
		private ToolStripMenuItem mnuMainCustomWordSave;
		public CheckBox chkCap;
		private SaveFileDialog saveFileDialog2;
		private OpenFileDialog openFileDialog2;
		private ToolStripMenuItem mnuCustomFont;
		private ContextMenuStrip mnuRichText;
		private ToolStripMenuItem mnuTreeCut;
		private ToolStripMenuItem mnuTreeCopy;
		private ToolStripMenuItem mnuTreePaste;
		private ToolStripMenuItem mnuTreeAllSel;
		private ToolStripSeparator toolStripSeparator14;
		private ToolStripMenuItem mnuTreeForming;
		private ToolStripMenuItem mnuTreeUndo;
		private ToolStripMenuItem mnuTreeRedo;
		private ToolStripSeparator toolStripSeparator15;
		private ToolStripSeparator toolStripSeparator13;
		private FontDialog fontDialog1;
		private Button btnTextClose;
		private ToolStripMenuItem mnuMainExit;
		private Button btnTextClear;
		private ToolStripSeparator toolStripSeparator16;
		private ToolStripMenuItem mnuMainCustomTabSetting;
		private ToolStripTextBox mnuMainCustomTabValue;
		private ToolStripMenuItem mnuMainCustomTabChange;
		private ToolStripMenuItem mnuEdit;
		private ToolStripMenuItem mnuEditRedo;
		private ToolStripSeparator toolStripSeparator17;
		private ToolStripMenuItem mnuEditCut;
		private ToolStripMenuItem mnuEditCopy;
		private ToolStripMenuItem mnuEditPaste;
		private ToolStripMenuItem mnuEditAllSel;
		private ToolStripSeparator toolStripSeparator18;
		private ToolStripMenuItem mnuEditReform;
		private ToolStrip toolStrip1;
		private ToolStripButton tbMakeNew;
		private ToolStripButton tbComIn;
		private ToolStripButton tbUnCom;
		private ToolStripSeparator toolStripSeparator19;
		private ToolStripMenuItem mnuTreeEx;
		private ToolStripMenuItem mnuTreeExUp;
		private ToolStripMenuItem mnuTreeExLow;
		private ComboBox cboBind;
		private ToolStripButton tbOpen;
		private ToolStripButton tbSave;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator20;
		private ToolStripSeparator toolStripSeparator21;
		private ToolStripButton tbUnDo;
		private ToolStripButton tbRedo;
		private TabControl tabEdit;
		private ToolStripMenuItem mnuObjPermGrant;
		private ToolStripMenuItem mnuObjPermRevoke;
		private ToolStripSeparator toolStripSeparator22;
		private ToolStripMenuItem mnuObjPerm;
		private ToolStripMenuItem mnuAdm;
		private ToolStripMenuItem mnuAdmObj;
		private ToolStripMenuItem mnuViewClip;
		private ToolStripMenuItem mnuViewClipText;
		private ToolStripMenuItem mnuViewClipClip;
		private ToolStripMenuItem mViewAllCompile;
		private ToolStripMenuItem mIndConEnb;
		private ToolStripMenuItem mIndReb;
		private ComboBox cboDelim;
		private Label label3;
		private ToolStripMenuItem mSqlExec;
		private ToolStripMenuItem mTRoleWith;
		private ToolStripComboBox mTRoleRole;
		private ToolStripMenuItem mSqlBind;
		private ContextMenuStrip mnuDummy2;
		private ToolStripMenuItem mNextVal;
		private ToolStripMenuItem mSetVal;
		private ToolStripMenuItem mPTop;
		private ToolStripMenuItem mPSel;
		private ToolStripMenuItem mPSn;
		private ToolStripMenuItem mPDb;
		private ToolStripMenuItem mPKm;
		private ToolStripMenuItem mPRet;
		private ToolStripMenuItem mPKmP;
		private ToolStripMenuItem mPCli;
		private ToolStripSeparator toolStripSeparator23;
		private ToolStripButton tbFind;
		private ToolStripButton tbPrev;
		private ToolStripButton tbNext;
		private ToolStripMenuItem mFind;
		private ToolStripMenuItem mFindNow;
		private ToolStripMenuItem mFindNext;
		private ToolStripMenuItem mFindPrev;
		private ContextMenuStrip GridMenu;
		private ToolStripMenuItem mnuDynGridClip;
		private ToolStripMenuItem mnuDynGridText;
		private ToolStripMenuItem mnuDynGridClipClip;
		private ToolStripMenuItem mReplace;
		internal TextBox txtFind;
		public CheckBox chkPerWd;
		internal ToolStripStatusLabel stsInfo;
		private ToolStripMenuItem mnuDynGridPaste;
		private ToolStripMenuItem mnuDGRefresh;
		private ToolStripMenuItem mJump;
		private ToolStripMenuItem mJpTop;
		private ToolStripMenuItem mJpInd;
		private ToolStripMenuItem mJpBtm;
		private ToolStripMenuItem mNoWd;
		private ToolStripMenuItem mFpro;
		private ToolStripSeparator toolStripSeparator24;
		private ToolStripMenuItem mFinf;
		private ToolStripMenuItem mFDef;
		private ToolStripSeparator toolStripSeparator25;
		private Button btnOutput;
		private TextBox txtGridTbl;
		internal DataGridView grdRecord;
		private ToolStripMenuItem mA;
		private ToolStripMenuItem mFixTxt;
		private ToolStripMenuItem mnuEditUndo;
		private TabPage tabPage5;
		private ToolStrip toolStrip2;
		private ToolStripTextBox txtDbgPrg;
		private ToolStripButton dbgGo;
		private ToolStripButton dbgEnd;
		private ToolStripSeparator t26;
		private ToolStripButton dbgStepIn;
		private ToolStripButton dbgStepOver;
		private ToolStripButton dbgStepOut;
		private ToolStripButton dbgVarGet;
		private ToolStripSeparator toolStripSeparator27;
		private Panel pnlFunc;
		private Label label4;
		private TextBox txtDbgRes;
		private TextBox txtDbgOut;
		private Label label5;
		private DataGridView grdDbgVar;
		private ToolStripLabel lblDbgStat;
		private ToolStripSeparator t28;
		private ToolStripButton dbgSetBreak;
		private ToolStripMenuItem mDbgExe;
		private ToolStripSeparator t29;
		private ToolStripLabel lblDbgTar;
		private ToolStripButton dbgCommit;
		private ToolStripButton dbgRolback;
		private ToolStripSeparator toolStripSeparator31;
		private ToolStripSeparator to30;
		private ToolStripSeparator tr32;
		private ToolStripButton dbgFinished;
		private ToolStripSeparator tr26;
		private ToolStripMenuItem mDbgCompile;
		private DataGridViewTextBoxColumn c1;
		private DataGridViewTextBoxColumn c2;
		private DataGridViewComboBoxColumn c4;
		private DataGridViewTextBoxColumn c3;
		private DataGridViewCheckBoxColumn c5;
		private DataGridViewTextBoxColumn cdb1;

		//切り替え中のときは、Tree をクリックしてもトラップしない切り替え用
		private bool blNowToggle;
		private string[] pubOwnList;

		internal MyRichEdit txtSQL;
		internal clsFILO myUndo;

		internal TextBoxInfo[] TextWinds;
		private int CurrentTextNo;
		internal int rchCount;
		internal int rchCountCon;

		//初期化・再コンパイル時に参照する情報
		private string MySchema;
		private string MySid;
		private int OutputBufSize;

		public frmMain orgFrm;
		private TreeNode SelectedNode;		//右クリックなどで現在選択中のツリーノードを保持する
		
		//現在のindex（メッセージボックスの戻り値チェック）
		internal int myIndex;
		//ファイル読み込みなどで使用
		internal ConvoyLib.OraOCI myDB;
		internal ConvoyLib.OraOCIDyn myDyn;
		internal ConvoyLib.OraOCIDyn pDyn;
		internal ConvoyLib.OraOCIDyn conDyn;
		internal ConvoyLib.OraOCIDyn pDyn2;		//SQL実行などの時用

		internal ConvoyLib.BindCtrl myBind;
		internal ConvoyLib.BindCtrl pBind;
		internal ConvoyLib.BindCtrl conBind;
		internal ConvoyLib.BindCtrl pBind2; //グリッド修正やSQL実行などの時用
		private Boolean Registered;

		private string useSQL;
		private ConvoyLib.BindCtrl useBind;		//アプリケーション上での現在DB実行時における使用visibleオブジェクト

		// リッチカラー関係	***********************
		internal RichColorLib.ProofCtrl myRichCtrl;
		internal RichColorLib.ProofForm myRichForm;
		private RichColorLib.ProofForm myPLSQLForm;

		//リッチカラーで使用するマスタ情報は複数Userのが存在する
		//ビューには、全部追加するが、自分以外の情報は追加しないワザを使う
		private RichColorLib.ProofForm[] myRichiWordList;
		private int iRichListCount;
		//通常は0 、他者の情報が追加されるとそれを含まないマスタが入る
		private int iRichSetNo;

		//表編集関係 ***********************
		private Boolean RecalLeaf;
		private Boolean GridEditable;
		private Boolean GridIsView;
		private Boolean GridEdited;
		private Boolean GridJustLeave;
		private string GridTblOwn;
		private string GridTblName;
		private string GridEditTable;
		private string GridEditOld;
		private string GridRowID;

		private FLDMD[] ColMode;
		private Boolean StopFinding;

		private Boolean EnableColorEdit;//コピーや移動中にチェック外しするには・・・RearrangeEditorが使用する

		//Goのボタン押下時にエラーが出たか否か
		private Boolean NowChanged;
		private Boolean NowOutChanged;
		private Boolean NowSelectting;
		private Boolean blOra11g;

		private string pPasswd;
		private ToolTip ttMain;

		//Modal状態のWindowの有無
		private bool winStat;

		//最後にChangeNodeで変更がかかった場所
		//参照：mnuGetTblCond_Click
		internal string sRet;

		internal bool blReadOnly;
		//テキストボックスを読みとり専用にする
		private string myTabname;

		// テキストデータの最後の内容
		private string txtLastSelect;
		private int iLastStPos;
		private int iLastLen;
		private bool blImeLastEn;
		private int imeLastStPos;
		private int imeLastLen;
		private int TabWidth;

		// Outputウィンドウのテキストデータの最後の内容
		private string txtLastDat;

		private string[] RowIDList;

		internal struct SQLDATA {
			public string SQL;			//主SQLデータ（DB組立）
			public string USE;			//使用可能状態であるか？
		}

		private string myLineComment;
		private string myLiteComSt;
		private string myLiteComEd;

		//Userが最後にSelectした情報の一時保管ブロック

		private OBJINFO pLeafObj;

		private string[] sDefList;

		internal int iLastFind;
		internal int piGrdLastInd;
		internal bool pblGrdFnd;

		/// <summary>
		/// LockWindowUpdate locks drawing of only one window at a time. Passing IntPtr.Zero
		/// releases the lock.
		/// </summary>
		[DllImport("user32", EntryPoint = "LockWindowUpdate")]
		private static extern uint LockWindowUpdate(IntPtr hWnd);
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern uint SendMessage(IntPtr hWnd, uint msg, uint wParam, uint lParam);

		//SQLを Sep の各文字で区切ることで
		//複数回SQLを実行します。
		private int ExecuteSQL(ConvoyLib.OraOCIDyn uDyn, string strSQL, ConvoyLib.BindCtrl uBind = null, string Sep = null) {
			// The return value is the sum of what uDyn.ExecuteSQL returned for each piece. The
			// same uBind is passed to every piece.
			int iCount, i;
			int iAll = 0;
			string[] strSep;
			// With no separator the whole text runs as one statement, even if it holds several.
			if (Sep == null || Sep == "") {
				strSep = new string[1];
				strSep[0] = strSQL;
				iCount = 1;
			} else {
				// Each character of Sep is a delimiter on its own, not the string as a whole. The
				// split ignores quotes and comments, so a separator inside a literal also cuts.
				// Empty pieces are dropped, so "A;;B" with ";" gives two statements. Pieces are
				// not trimmed, so line breaks after a separator stay at the start of the next
				// piece.
				char[] c = Sep.ToCharArray();
				strSep = strSQL.Split(c, StringSplitOptions.RemoveEmptyEntries);
				// This equals strSep.Length. Text made only of separators gives zero pieces. The
				// loop then runs nothing and the method returns 0, but the interrupt dialog is
				// still shown and hidden.
				iCount = strSep.GetUpperBound(0) + 1;
			}
			// The dialog is raised before the first statement and hidden only after the last one,
			// so it stays up across the whole batch.
			StopWindow(true);
			for (i = 0; i < iCount; i++) {
				iAll += uDyn.ExecuteSQL(strSep[i], uBind);
				// A piece is echoed only after uDyn.ExecuteSQL has returned for it, so the console
				// never lists a statement that has not run yet.
				txtConsole.Text = txtConsole.Text + strSep[i] + "\r\n";
			}
			StopWindow(false);
			// The selection is cleared before the caret moves to the end, so ScrollToCaret brings
			// the newest line into view.
			txtConsole.SelectionLength = 0;
			txtConsole.SelectionStart = txtConsole.TextLength;
			txtConsole.ScrollToCaret();
			return iAll;
		}

		/// <summary>
		/// This is true while the stop file exists, which means an interrupt was requested during
		/// the current run.
		/// </summary>
		private bool BreakSQL() {
			return File.Exists(StopFile);
		}

		/// <summary>
		/// When blView is true the interrupt dialog is raised. When false the dialog is hidden, the
		/// database break is reset if one was requested, and the stop file is removed.
		/// </summary>
		private void StopWindow(bool blView) {
			if (blView) {
				//SQL割込みダイアログを出現させる
				SetWindowPos(stopHnd, (System.IntPtr)0, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_SHOWWINDOW);
			} else {
				// 0 is SW_HIDE.
				ShowWindow(stopHnd, 0);
				// The break is reset only when a request was actually made.
				if (BreakSQL()) myDB.BreakReset();
				// File.Delete does not throw for a missing file, so this runs whether or not a
				// stop was requested.
				File.Delete(StopFile);
			}
		}
	}
}

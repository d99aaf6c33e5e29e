namespace OraCool
{
    public partial class frmDBCtrl : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDBCtrl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(LeafNMTABALE, 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(LeafNMDTABALE, 22, 22, new System.Windows.Forms.TreeNode[] {
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(LeafNMVIEW, 1, 1, new System.Windows.Forms.TreeNode[] {
            treeNode5});
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode(LeafNMMTVIEW, 20, 20, new System.Windows.Forms.TreeNode[] {
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode(LeafNMPROCEDURE, 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(LeafNMFUNCTION, 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode11});
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode(LeafNMPACKAGE, 3, 3, new System.Windows.Forms.TreeNode[] {
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode(LeafNMPLSQL, 2, 2, new System.Windows.Forms.TreeNode[] {
            treeNode10,
            treeNode12,
            treeNode14});
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode(LeafNMSEQUENCE, 27, 27, new System.Windows.Forms.TreeNode[] {
            treeNode16});
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("パブリックシノニム", 31, 31, new System.Windows.Forms.TreeNode[] {
            treeNode18});
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("プライベートシノニム", 32, 32, new System.Windows.Forms.TreeNode[] {
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("全てのパブリックシノニム", 33, 33, new System.Windows.Forms.TreeNode[] {
            treeNode22});
            System.Windows.Forms.TreeNode treeNode24 = new System.Windows.Forms.TreeNode("シノニム", 30, 30, new System.Windows.Forms.TreeNode[] {
            treeNode19,
            treeNode21,
            treeNode23});
            System.Windows.Forms.TreeNode treeNode25 = new System.Windows.Forms.TreeNode("...", 18, 16);
            System.Windows.Forms.TreeNode treeNode26 = new System.Windows.Forms.TreeNode("USERディクショナリ", 17, 17, new System.Windows.Forms.TreeNode[] {
            treeNode25});
            System.Windows.Forms.TreeNode treeNode27 = new System.Windows.Forms.TreeNode("ノード1");
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("ALLディクショナリ", 34, 34, new System.Windows.Forms.TreeNode[] {
            treeNode27});
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("ノード1");
            System.Windows.Forms.TreeNode treeNode30 = new System.Windows.Forms.TreeNode(LeafNMROLE, 36, 36, new System.Windows.Forms.TreeNode[] {
            treeNode29});
            System.Windows.Forms.TreeNode treeNode31 = new System.Windows.Forms.TreeNode("ノード1");
            System.Windows.Forms.TreeNode treeNode32 = new System.Windows.Forms.TreeNode(LeafNMSYSPERMISSION, 38, 38, new System.Windows.Forms.TreeNode[] {
            treeNode31});
            System.Windows.Forms.TreeNode treeNode33 = new System.Windows.Forms.TreeNode("ノード1");
            System.Windows.Forms.TreeNode treeNode34 = new System.Windows.Forms.TreeNode(LeafNMOBJPERMISSION, 41, 41, new System.Windows.Forms.TreeNode[] {
            treeNode33});
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.stsPosInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsBtnClr = new System.Windows.Forms.ToolStripSplitButton();
            this.stsBtnStopFind = new System.Windows.Forms.ToolStripSplitButton();
            this.stsProgBar = new System.Windows.Forms.ToolStripProgressBar();
            this.stsBtnCmt = new System.Windows.Forms.ToolStripSplitButton();
            this.stsBtnRlb = new System.Windows.Forms.ToolStripSplitButton();
            this.btnExplain = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnExplainAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExplainStd = new System.Windows.Forms.ToolStripMenuItem();
            this.stsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnExec = new System.Windows.Forms.Button();
            this.tabInform = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grdRecord = new System.Windows.Forms.DataGridView();
            this.GridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDynGridClip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDynGridText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDynGridClipClip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDynGridPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDGRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtConsole = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grdBindList = new System.Windows.Forms.DataGridView();
            this.colBindName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBindtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElementCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBindVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fraBind = new System.Windows.Forms.GroupBox();
            this.btnBindEdit = new System.Windows.Forms.Button();
            this.btnAutoAdd = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.treeTable = new System.Windows.Forms.TreeView();
            this.imgTree = new System.Windows.Forms.ImageList(this.components);
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.pnlFunc = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDbgRes = new System.Windows.Forms.TextBox();
            this.grdDbgVar = new System.Windows.Forms.DataGridView();
            this.c1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.c3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cdb1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDbgOut = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.txtDbgPrg = new System.Windows.Forms.ToolStripTextBox();
            this.lblDbgStat = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgGo = new System.Windows.Forms.ToolStripButton();
            this.dbgStepIn = new System.Windows.Forms.ToolStripButton();
            this.dbgStepOver = new System.Windows.Forms.ToolStripButton();
            this.dbgStepOut = new System.Windows.Forms.ToolStripButton();
            this.tr26 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgEnd = new System.Windows.Forms.ToolStripButton();
            this.t26 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgVarGet = new System.Windows.Forms.ToolStripButton();
            this.t28 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgSetBreak = new System.Windows.Forms.ToolStripButton();
            this.t29 = new System.Windows.Forms.ToolStripSeparator();
            this.lblDbgTar = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgCommit = new System.Windows.Forms.ToolStripButton();
            this.tr32 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgRolback = new System.Windows.Forms.ToolStripButton();
            this.to30 = new System.Windows.Forms.ToolStripSeparator();
            this.dbgFinished = new System.Windows.Forms.ToolStripButton();
            this.btnShowErr = new System.Windows.Forms.Button();
            this.chkuseBind = new System.Windows.Forms.CheckBox();
            this.cboBind = new System.Windows.Forms.ComboBox();
            this.mnuMainForm = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.mFDef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.mFpro = new System.Windows.Forms.ToolStripMenuItem();
            this.mFinf = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEditAllSel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuEditReform = new System.Windows.Forms.ToolStripMenuItem();
            this.mFind = new System.Windows.Forms.ToolStripMenuItem();
            this.mFindNow = new System.Windows.Forms.ToolStripMenuItem();
            this.mFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.mFindPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.mReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.mJump = new System.Windows.Forms.ToolStripMenuItem();
            this.mJpTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mJpInd = new System.Windows.Forms.ToolStripMenuItem();
            this.mJpBtm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdmObj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSettingDateForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettingDateFormat = new System.Windows.Forms.ToolStripTextBox();
            this.mnuMainSettingDateFormSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSettingAutoCommit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSettingAutoEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.mPTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mPSel = new System.Windows.Forms.ToolStripMenuItem();
            this.mPKmP = new System.Windows.Forms.ToolStripMenuItem();
            this.mPSn = new System.Windows.Forms.ToolStripMenuItem();
            this.mPDb = new System.Windows.Forms.ToolStripMenuItem();
            this.mPKm = new System.Windows.Forms.ToolStripMenuItem();
            this.mPRet = new System.Windows.Forms.ToolStripMenuItem();
            this.mPCli = new System.Windows.Forms.ToolStripMenuItem();
            this.mA = new System.Windows.Forms.ToolStripMenuItem();
            this.mFixTxt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpActions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpVG = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpOther = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindowClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCustomWordEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCustomWordLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCustomWordSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mNoWd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainCustomTabSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCustomTabValue = new System.Windows.Forms.ToolStripTextBox();
            this.mnuMainCustomTabChange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomFont = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mnuTreeTbl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeTblClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTblGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblCondData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTblGetDDL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblGetCOMMENTS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblChgName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTblComment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblColAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblMateLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTblDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblDelDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblDelTrun = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTblDelDrop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuObjPerm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeCol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeColClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeColChgName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeColEditCom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeColEditCol = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeColDelCol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeInd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeIndClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeIndAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeIndMod = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeIndDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeIndDelNOM = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeIndDelCAS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeIndGetDDL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTrg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeTrgClip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTrgEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTrgChangeSTS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeTrgDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTrgTop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeTrgAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTrgAllEn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeTrgAllDis = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDummy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeMviewAllRef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeMviewAllComp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewClip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewClipText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewClipClip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeSQLAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomClip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRootTblAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeNomBodyEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetTbl = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetTblAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetTblCond = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGetTblDDL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetTblComDDL = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeName = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteSynonymAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeColEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeRoleGrant = new System.Windows.Forms.ToolStripMenuItem();
            this.mTRoleWith = new System.Windows.Forms.ToolStripMenuItem();
            this.mTRoleUser = new System.Windows.Forms.ToolStripComboBox();
            this.mTRoleRole = new System.Windows.Forms.ToolStripComboBox();
            this.mnuTreeRoleExec = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeRoleRevoke = new System.Windows.Forms.ToolStripMenuItem();
            this.mViewAllCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.mIndConEnb = new System.Windows.Forms.ToolStripMenuItem();
            this.mIndReb = new System.Windows.Forms.ToolStripMenuItem();
            this.mSqlExec = new System.Windows.Forms.ToolStripMenuItem();
            this.mSqlBind = new System.Windows.Forms.ToolStripMenuItem();
            this.oFDia1 = new System.Windows.Forms.OpenFileDialog();
            this.chkWrap = new System.Windows.Forms.CheckBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.cboRichColor = new System.Windows.Forms.ComboBox();
            this.chkCap = new System.Windows.Forms.CheckBox();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
            this.mnuRichText = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeAllSel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeForming = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeEx = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeExUp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeExLow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.btnTextClose = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tbMakeNew = new System.Windows.Forms.ToolStripButton();
            this.tbOpen = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.tbComIn = new System.Windows.Forms.ToolStripButton();
            this.tbUnCom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.tbUnDo = new System.Windows.Forms.ToolStripButton();
            this.tbRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.tbFind = new System.Windows.Forms.ToolStripButton();
            this.tbPrev = new System.Windows.Forms.ToolStripButton();
            this.tbNext = new System.Windows.Forms.ToolStripButton();
            this.tabEdit = new System.Windows.Forms.TabControl();
            this.mnuObjPermGrant = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjPermRevoke = new System.Windows.Forms.ToolStripMenuItem();
            this.cboDelim = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mnuDummy2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mNextVal = new System.Windows.Forms.ToolStripMenuItem();
            this.mSetVal = new System.Windows.Forms.ToolStripMenuItem();
            this.mDbgExe = new System.Windows.Forms.ToolStripMenuItem();
            this.mDbgCompile = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.btnTextClear = new System.Windows.Forms.Button();
            this.chkPerWd = new System.Windows.Forms.CheckBox();
            this.btnOutput = new System.Windows.Forms.Button();
            this.txtGridTbl = new System.Windows.Forms.TextBox();
            this.statusBar.SuspendLayout();
            this.tabInform.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).BeginInit();
            this.GridMenu.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBindList)).BeginInit();
            this.fraBind.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.pnlFunc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDbgVar)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.mnuMainForm.SuspendLayout();
            this.mnuTreeTbl.SuspendLayout();
            this.mnuTreeCol.SuspendLayout();
            this.mnuTreeInd.SuspendLayout();
            this.mnuTreeTrg.SuspendLayout();
            this.mnuTreeTrgTop.SuspendLayout();
            this.mnuDummy.SuspendLayout();
            this.mnuRichText.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.mnuDummy2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.SystemColors.Control;
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsPosInfo,
            this.stsBtnClr,
            this.stsBtnStopFind,
            this.stsProgBar,
            this.stsBtnCmt,
            this.stsBtnRlb,
            this.btnExplain,
            this.stsInfo});
            this.statusBar.Location = new System.Drawing.Point(0, 509);
            this.statusBar.Name = "statusBar";
            this.statusBar.ShowItemToolTips = true;
            this.statusBar.Size = new System.Drawing.Size(716, 22);
            this.statusBar.TabIndex = 12;
            this.statusBar.Text = "statusStrip1";
            // 
            // stsPosInfo
            // 
            this.stsPosInfo.AutoSize = false;
            this.stsPosInfo.Name = "stsPosInfo";
            this.stsPosInfo.Size = new System.Drawing.Size(100, 17);
            // 
            // stsBtnClr
            // 
            this.stsBtnClr.Image = ((System.Drawing.Image)(resources.GetObject("stsBtnClr.Image")));
            this.stsBtnClr.Name = "stsBtnClr";
            this.stsBtnClr.Size = new System.Drawing.Size(32, 20);
            this.stsBtnClr.ToolTipText = "コンソールのクリア";
            this.stsBtnClr.ButtonClick += new System.EventHandler(this.stsBtn3_ButtonClick);
            // 
            // stsBtnStopFind
            // 
            this.stsBtnStopFind.Image = ((System.Drawing.Image)(resources.GetObject("stsBtnStopFind.Image")));
            this.stsBtnStopFind.Name = "stsBtnStopFind";
            this.stsBtnStopFind.Size = new System.Drawing.Size(32, 20);
            this.stsBtnStopFind.ToolTipText = "辞書検索を停止する";
            this.stsBtnStopFind.Visible = false;
            this.stsBtnStopFind.ButtonClick += new System.EventHandler(this.stsBtnStopFind_ButtonClick);
            // 
            // stsProgBar
            // 
            this.stsProgBar.Name = "stsProgBar";
            this.stsProgBar.Size = new System.Drawing.Size(100, 16);
            // 
            // stsBtnCmt
            // 
            this.stsBtnCmt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stsBtnCmt.Image = ((System.Drawing.Image)(resources.GetObject("stsBtnCmt.Image")));
            this.stsBtnCmt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stsBtnCmt.Name = "stsBtnCmt";
            this.stsBtnCmt.Size = new System.Drawing.Size(32, 20);
            this.stsBtnCmt.ToolTipText = "コミット";
            this.stsBtnCmt.ButtonClick += new System.EventHandler(this.stsBtn1_ButtonClick);
            // 
            // stsBtnRlb
            // 
            this.stsBtnRlb.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.stsBtnRlb.Image = ((System.Drawing.Image)(resources.GetObject("stsBtnRlb.Image")));
            this.stsBtnRlb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.stsBtnRlb.Name = "stsBtnRlb";
            this.stsBtnRlb.Size = new System.Drawing.Size(32, 20);
            this.stsBtnRlb.Text = "toolStripSplitButton1";
            this.stsBtnRlb.ToolTipText = "ロールバック";
            this.stsBtnRlb.ButtonClick += new System.EventHandler(this.stsBtn2_ButtonClick);
            // 
            // btnExplain
            // 
            this.btnExplain.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExplain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExplainAll,
            this.btnExplainStd});
            this.btnExplain.Image = ((System.Drawing.Image)(resources.GetObject("btnExplain.Image")));
            this.btnExplain.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExplain.Name = "btnExplain";
            this.btnExplain.Size = new System.Drawing.Size(29, 20);
            this.btnExplain.ToolTipText = "実行計画";
            // 
            // btnExplainAll
            // 
            this.btnExplainAll.AutoToolTip = true;
            this.btnExplainAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExplainAll.Image")));
            this.btnExplainAll.Name = "btnExplainAll";
            this.btnExplainAll.Size = new System.Drawing.Size(142, 22);
            this.btnExplainAll.Text = "実行計画詳細";
            this.btnExplainAll.ToolTipText = "10g以降";
            this.btnExplainAll.Click += new System.EventHandler(this.btnExplainAll_Click);
            // 
            // btnExplainStd
            // 
            this.btnExplainStd.Image = ((System.Drawing.Image)(resources.GetObject("btnExplainStd.Image")));
            this.btnExplainStd.Name = "btnExplainStd";
            this.btnExplainStd.Size = new System.Drawing.Size(142, 22);
            this.btnExplainStd.Text = "実行計画標準";
            this.btnExplainStd.Click += new System.EventHandler(this.btnExplainAll_Click);
            // 
            // stsInfo
            // 
            this.stsInfo.Name = "stsInfo";
            this.stsInfo.Size = new System.Drawing.Size(0, 17);
            this.stsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stsInfo.TextChanged += new System.EventHandler(this.stsInfo_TextChanged);
            // 
            // btnExec
            // 
            this.btnExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExec.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnExec.Location = new System.Drawing.Point(475, 248);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(75, 23);
            this.btnExec.TabIndex = 13;
            this.btnExec.Text = "実行 (F10)";
            this.btnExec.UseVisualStyleBackColor = false;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // tabInform
            // 
            this.tabInform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabInform.Controls.Add(this.tabPage1);
            this.tabInform.Controls.Add(this.tabPage2);
            this.tabInform.Controls.Add(this.tabPage3);
            this.tabInform.Controls.Add(this.tabPage4);
            this.tabInform.Controls.Add(this.tabPage5);
            this.tabInform.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabInform.Location = new System.Drawing.Point(12, 274);
            this.tabInform.Name = "tabInform";
            this.tabInform.SelectedIndex = 0;
            this.tabInform.Size = new System.Drawing.Size(698, 232);
            this.tabInform.TabIndex = 14;
            this.tabInform.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabInform_Selected);
            this.tabInform.SelectedIndexChanged += new System.EventHandler(this.tabInform_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdRecord);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(690, 207);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "レコードデータ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdRecord
            // 
            this.grdRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdRecord.ContextMenuStrip = this.GridMenu;
            this.grdRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdRecord.Location = new System.Drawing.Point(3, 3);
            this.grdRecord.Name = "grdRecord";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdRecord.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdRecord.RowHeadersWidth = 25;
            this.grdRecord.RowTemplate.Height = 21;
            this.grdRecord.Size = new System.Drawing.Size(684, 201);
            this.grdRecord.TabIndex = 12;
            this.grdRecord.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdRecord_CellBeginEdit);
            this.grdRecord.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_CellLeave);
            this.grdRecord.Enter += new System.EventHandler(this.grdRecord_Enter);
            this.grdRecord.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_RowLeave);
            this.grdRecord.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_CellEndEdit);
            this.grdRecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_CellClick);
            this.grdRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdRecord_KeyDown);
            this.grdRecord.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_CellEnter);
            this.grdRecord.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.grdRecord_RowsRemoved);
            this.grdRecord.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdRecord_CellContentClick);
            // 
            // GridMenu
            // 
            this.GridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDynGridClip,
            this.mnuDynGridPaste,
            this.mnuDGRefresh});
            this.GridMenu.Name = "GridMenu";
            this.GridMenu.Size = new System.Drawing.Size(151, 70);
            this.GridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.GridMenu_Opening);
            // 
            // mnuDynGridClip
            // 
            this.mnuDynGridClip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDynGridText,
            this.mnuDynGridClipClip});
            this.mnuDynGridClip.Name = "mnuDynGridClip";
            this.mnuDynGridClip.Size = new System.Drawing.Size(150, 22);
            this.mnuDynGridClip.Text = "送る";
            // 
            // mnuDynGridText
            // 
            this.mnuDynGridText.Name = "mnuDynGridText";
            this.mnuDynGridText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuDynGridText.Size = new System.Drawing.Size(168, 22);
            this.mnuDynGridText.Text = "編集エリア";
            this.mnuDynGridText.Click += new System.EventHandler(this.mnuDynGridClip_Click);
            // 
            // mnuDynGridClipClip
            // 
            this.mnuDynGridClipClip.Name = "mnuDynGridClipClip";
            this.mnuDynGridClipClip.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuDynGridClipClip.Size = new System.Drawing.Size(168, 22);
            this.mnuDynGridClipClip.Text = "クリップボード";
            this.mnuDynGridClipClip.Click += new System.EventHandler(this.mnuDynGridClip_Click);
            // 
            // mnuDynGridPaste
            // 
            this.mnuDynGridPaste.Name = "mnuDynGridPaste";
            this.mnuDynGridPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuDynGridPaste.Size = new System.Drawing.Size(150, 22);
            this.mnuDynGridPaste.Text = "貼り付け";
            this.mnuDynGridPaste.Click += new System.EventHandler(this.mnuDynGridPaste_Click);
            // 
            // mnuDGRefresh
            // 
            this.mnuDGRefresh.Name = "mnuDGRefresh";
            this.mnuDGRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuDGRefresh.Size = new System.Drawing.Size(150, 22);
            this.mnuDGRefresh.Text = "再読込";
            this.mnuDGRefresh.Click += new System.EventHandler(this.mnuDGRefresh_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.txtConsole);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(690, 207);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "コンソール";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txtConsole
            // 
            this.txtConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConsole.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtConsole.Location = new System.Drawing.Point(3, 3);
            this.txtConsole.Multiline = true;
            this.txtConsole.Name = "txtConsole";
            this.txtConsole.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtConsole.Size = new System.Drawing.Size(684, 201);
            this.txtConsole.TabIndex = 0;
            this.txtConsole.WordWrap = false;
            this.txtConsole.Leave += new System.EventHandler(this.txtConsole_Leave);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabPage3.Controls.Add(this.grdBindList);
            this.tabPage3.Controls.Add(this.fraBind);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(690, 207);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "バインド情報";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // grdBindList
            // 
            this.grdBindList.AllowUserToAddRows = false;
            this.grdBindList.AllowUserToDeleteRows = false;
            this.grdBindList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBindList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBindList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBindName,
            this.colValType,
            this.colBindtype,
            this.colElementCount,
            this.ColBindVal});
            this.grdBindList.Location = new System.Drawing.Point(0, 0);
            this.grdBindList.Name = "grdBindList";
            this.grdBindList.RowTemplate.Height = 21;
            this.grdBindList.Size = new System.Drawing.Size(690, 179);
            this.grdBindList.TabIndex = 1;
            this.grdBindList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindList_CellEndEdit);
            this.grdBindList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindList_CellClick);
            // 
            // colBindName
            // 
            this.colBindName.HeaderText = "バインド名称";
            this.colBindName.Name = "colBindName";
            this.colBindName.ReadOnly = true;
            // 
            // colValType
            // 
            this.colValType.HeaderText = "バインド値タイプ";
            this.colValType.Name = "colValType";
            this.colValType.ReadOnly = true;
            this.colValType.Width = 130;
            // 
            // colBindtype
            // 
            this.colBindtype.HeaderText = "バインドタイプ";
            this.colBindtype.Name = "colBindtype";
            this.colBindtype.ReadOnly = true;
            // 
            // colElementCount
            // 
            this.colElementCount.HeaderText = "データ方向";
            this.colElementCount.Name = "colElementCount";
            this.colElementCount.ReadOnly = true;
            // 
            // ColBindVal
            // 
            this.ColBindVal.HeaderText = "値";
            this.ColBindVal.Name = "ColBindVal";
            // 
            // fraBind
            // 
            this.fraBind.Controls.Add(this.btnBindEdit);
            this.fraBind.Controls.Add(this.btnAutoAdd);
            this.fraBind.Controls.Add(this.btnClear);
            this.fraBind.Controls.Add(this.btnEdit);
            this.fraBind.Controls.Add(this.btnDelete);
            this.fraBind.Controls.Add(this.btnAdd);
            this.fraBind.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fraBind.Enabled = false;
            this.fraBind.Location = new System.Drawing.Point(0, 165);
            this.fraBind.Name = "fraBind";
            this.fraBind.Size = new System.Drawing.Size(690, 42);
            this.fraBind.TabIndex = 2;
            this.fraBind.TabStop = false;
            // 
            // btnBindEdit
            // 
            this.btnBindEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBindEdit.Location = new System.Drawing.Point(210, 16);
            this.btnBindEdit.Name = "btnBindEdit";
            this.btnBindEdit.Size = new System.Drawing.Size(58, 22);
            this.btnBindEdit.TabIndex = 18;
            this.btnBindEdit.Text = "編集";
            this.btnBindEdit.UseVisualStyleBackColor = false;
            this.btnBindEdit.Click += new System.EventHandler(this.btnBindEdit_Click);
            // 
            // btnAutoAdd
            // 
            this.btnAutoAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAutoAdd.Location = new System.Drawing.Point(29, 16);
            this.btnAutoAdd.Name = "btnAutoAdd";
            this.btnAutoAdd.Size = new System.Drawing.Size(62, 22);
            this.btnAutoAdd.TabIndex = 17;
            this.btnAutoAdd.Text = "自動追加";
            this.btnAutoAdd.UseVisualStyleBackColor = false;
            this.btnAutoAdd.Click += new System.EventHandler(this.btnAutoAdd_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClear.Location = new System.Drawing.Point(562, 16);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(97, 22);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "バインドクリア";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdit.Location = new System.Drawing.Point(449, 16);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(72, 22);
            this.btnEdit.TabIndex = 15;
            this.btnEdit.Text = "配列編集";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.Location = new System.Drawing.Point(290, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(58, 22);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Location = new System.Drawing.Point(125, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(58, 22);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.treeTable);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(690, 207);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "オブジェクト情報";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // treeTable
            // 
            this.treeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTable.ImageIndex = 1;
            this.treeTable.ImageList = this.imgTree;
            this.treeTable.Location = new System.Drawing.Point(3, 3);
            this.treeTable.Name = "treeTable";
            treeNode1.ImageIndex = -2;
            treeNode1.Name = "nodeDum1";
            treeNode1.Text = "...";
            treeNode2.ImageIndex = 0;
            treeNode2.Name = "nodeRootDB";
            treeNode2.SelectedImageIndex = 0;
            treeNode2.Text = LeafNMTABALE;
            treeNode3.Name = "nodeDum15";
            treeNode3.Text = "...";
            treeNode4.ImageIndex = 22;
            treeNode4.Name = "ノード0";
            treeNode4.SelectedImageIndex = 22;
            treeNode4.Text = LeafNMDTABALE;
            treeNode5.Name = "nodeDum2";
            treeNode5.Text = "...";
            treeNode6.ImageIndex = 1;
            treeNode6.Name = "nodeRootView";
            treeNode6.SelectedImageIndex = 1;
            treeNode6.Text = LeafNMVIEW;
            treeNode7.Name = "nodedum13";
            treeNode7.Text = "...";
            treeNode8.ImageIndex = 20;
            treeNode8.Name = "nodeRootMateView";
            treeNode8.SelectedImageIndex = 20;
            treeNode8.Text = LeafNMMTVIEW;
            treeNode9.Name = "nodedum9";
            treeNode9.Text = "...";
            treeNode10.ImageIndex = 3;
            treeNode10.Name = "nodeSQLProc";
            treeNode10.SelectedImageIndex = 3;
            treeNode10.Text = LeafNMPROCEDURE;
            treeNode11.Name = "nodeDum10";
            treeNode11.Text = "...";
            treeNode12.ImageIndex = 3;
            treeNode12.Name = "nodeSQLFunc";
            treeNode12.SelectedImageIndex = 3;
            treeNode12.Text = LeafNMFUNCTION;
            treeNode13.Name = "nodedum11";
            treeNode13.Text = "...";
            treeNode14.ImageIndex = 3;
            treeNode14.Name = "modeSQLpacHd";
            treeNode14.SelectedImageIndex = 3;
            treeNode14.Text = LeafNMPACKAGE;
            treeNode15.ImageIndex = 2;
            treeNode15.Name = "nodeRootSQL";
            treeNode15.SelectedImageIndex = 2;
            treeNode15.Text = LeafNMPLSQL;
            treeNode16.Name = "nodeDum7";
            treeNode16.Text = "...";
            treeNode17.ImageIndex = 27;
            treeNode17.Name = "ノード0";
            treeNode17.SelectedImageIndex = 27;
            treeNode17.Text = LeafNMSEQUENCE;
            treeNode18.Name = "ノード3";
            treeNode18.Text = "...";
            treeNode19.ImageIndex = 31;
            treeNode19.Name = "nodeRootPub";
            treeNode19.SelectedImageIndex = 31;
            treeNode19.Text = "パブリックシノニム";
            treeNode20.Name = "ノード4";
            treeNode20.Text = "...";
            treeNode21.ImageIndex = 32;
            treeNode21.Name = "nodeRootPri";
            treeNode21.SelectedImageIndex = 32;
            treeNode21.Text = "プライベートシノニム";
            treeNode22.Name = "ノード6";
            treeNode22.Text = "...";
            treeNode23.ImageIndex = 33;
            treeNode23.Name = "ノード5";
            treeNode23.SelectedImageIndex = 33;
            treeNode23.Text = "全てのパブリックシノニム";
            treeNode24.ImageIndex = 30;
            treeNode24.Name = "nodeRootSyno";
            treeNode24.SelectedImageIndex = 30;
            treeNode24.Text = "シノニム";
            treeNode25.ImageIndex = 18;
            treeNode25.Name = "nodedum12";
            treeNode25.SelectedImageIndex = 16;
            treeNode25.Text = "...";
            treeNode26.ImageIndex = 17;
            treeNode26.Name = "nodeRootUserDic";
            treeNode26.SelectedImageIndex = 17;
            treeNode26.Text = "USERディクショナリ";
            treeNode27.Name = "ノード1";
            treeNode27.Text = "ノード1";
            treeNode28.ImageIndex = 34;
            treeNode28.Name = "nodeRootAllDic";
            treeNode28.SelectedImageIndex = 34;
            treeNode28.Text = "ALLディクショナリ";
            treeNode29.Name = "ノード1";
            treeNode29.Text = "ノード1";
            treeNode30.ImageIndex = 36;
            treeNode30.Name = "nodeRootRole";
            treeNode30.SelectedImageIndex = 36;
            treeNode30.Text = LeafNMROLE;
            treeNode31.Name = "ノード1";
            treeNode31.Text = "ノード1";
            treeNode32.ImageIndex = 38;
            treeNode32.Name = "nodeRootRight";
            treeNode32.SelectedImageIndex = 38;
            treeNode32.Text = LeafNMSYSPERMISSION;
            treeNode33.Name = "ノード1";
            treeNode33.Text = "ノード1";
            treeNode34.ImageIndex = 41;
            treeNode34.Name = "nodeRootObj";
            treeNode34.SelectedImageIndex = 41;
            treeNode34.Text = LeafNMOBJPERMISSION;
            this.treeTable.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode4,
            treeNode6,
            treeNode8,
            treeNode15,
            treeNode17,
            treeNode24,
            treeNode26,
            treeNode28,
            treeNode30,
            treeNode32,
            treeNode34});
            this.treeTable.SelectedImageIndex = 0;
            this.treeTable.Size = new System.Drawing.Size(684, 201);
            this.treeTable.TabIndex = 0;
            this.treeTable.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeTable_BeforeExpand);
            this.treeTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTable_AfterSelect);
            this.treeTable.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeTable_NodeMouseClick);
            this.treeTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeTable_KeyDown);
            // 
            // imgTree
            // 
            this.imgTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTree.ImageStream")));
            this.imgTree.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTree.Images.SetKeyName(0, "db.ico");
            this.imgTree.Images.SetKeyName(1, "ViewTop.ICO");
            this.imgTree.Images.SetKeyName(2, "document.bmp");
            this.imgTree.Images.SetKeyName(3, "VSObject_ValueType.bmp");
            this.imgTree.Images.SetKeyName(4, "BadSQL.bmp");
            this.imgTree.Images.SetKeyName(5, "treeTableName.bmp");
            this.imgTree.Images.SetKeyName(6, "treeTableNameBad.bmp");
            this.imgTree.Images.SetKeyName(7, "FOLDRS02.ICO");
            this.imgTree.Images.SetKeyName(8, "Data_Schema.bmp");
            this.imgTree.Images.SetKeyName(9, "eventlogSuccessAudit.ico");
            this.imgTree.Images.SetKeyName(10, "eventlogSuccessAudit.ico");
            this.imgTree.Images.SetKeyName(11, "eventlogSuccessAudit.ico");
            this.imgTree.Images.SetKeyName(12, "question.bmp");
            this.imgTree.Images.SetKeyName(13, "SearchIndex.bmp");
            this.imgTree.Images.SetKeyName(14, "SearchIndex.bmp");
            this.imgTree.Images.SetKeyName(15, "SearchIndex.bmp");
            this.imgTree.Images.SetKeyName(16, "ColumnComment.bmp");
            this.imgTree.Images.SetKeyName(17, "user_dictionary.BMP");
            this.imgTree.Images.SetKeyName(18, "DictinaryBooks.bmp");
            this.imgTree.Images.SetKeyName(19, "dictionary_sheet.bmp");
            this.imgTree.Images.SetKeyName(20, "FOLDER05.ICO");
            this.imgTree.Images.SetKeyName(21, "MSGBOX04.ICO");
            this.imgTree.Images.SetKeyName(22, "FILES01A.ICO");
            this.imgTree.Images.SetKeyName(23, "PLSQL.ICO");
            this.imgTree.Images.SetKeyName(24, "PLSQLBad.ICO");
            this.imgTree.Images.SetKeyName(25, "FILES10.ICO");
            this.imgTree.Images.SetKeyName(26, "SQLPackageBad.ico");
            this.imgTree.Images.SetKeyName(27, "Sequence.ICO");
            this.imgTree.Images.SetKeyName(28, "GRAPH10.ICO");
            this.imgTree.Images.SetKeyName(29, "SequenceBad.ico");
            this.imgTree.Images.SetKeyName(30, "Synonym.ico");
            this.imgTree.Images.SetKeyName(31, "SynonimPub.ico");
            this.imgTree.Images.SetKeyName(32, "SynonimPri.ico");
            this.imgTree.Images.SetKeyName(33, "SynonimAll.ico");
            this.imgTree.Images.SetKeyName(34, "AllDictionary.bmp");
            this.imgTree.Images.SetKeyName(35, "AllDictinaryBooks.bmp");
            this.imgTree.Images.SetKeyName(36, "Role.ICO");
            this.imgTree.Images.SetKeyName(37, "RoleChild.ICO");
            this.imgTree.Images.SetKeyName(38, "Privs.ICO");
            this.imgTree.Images.SetKeyName(39, "PrivsChild.ICO");
            this.imgTree.Images.SetKeyName(40, "BadIndCons.bmp");
            this.imgTree.Images.SetKeyName(41, "HANDSHAK.ICO");
            this.imgTree.Images.SetKeyName(42, "PrivsOwner.ICO");
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.tabPage5.Controls.Add(this.pnlFunc);
            this.tabPage5.Controls.Add(this.grdDbgVar);
            this.tabPage5.Controls.Add(this.label5);
            this.tabPage5.Controls.Add(this.txtDbgOut);
            this.tabPage5.Controls.Add(this.toolStrip2);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(690, 207);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "デバッグ情報";
            // 
            // pnlFunc
            // 
            this.pnlFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlFunc.Controls.Add(this.label4);
            this.pnlFunc.Controls.Add(this.txtDbgRes);
            this.pnlFunc.Location = new System.Drawing.Point(3, 165);
            this.pnlFunc.Name = "pnlFunc";
            this.pnlFunc.Size = new System.Drawing.Size(185, 36);
            this.pnlFunc.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "実行結果";
            // 
            // txtDbgRes
            // 
            this.txtDbgRes.Location = new System.Drawing.Point(74, 8);
            this.txtDbgRes.Name = "txtDbgRes";
            this.txtDbgRes.Size = new System.Drawing.Size(100, 19);
            this.txtDbgRes.TabIndex = 4;
            // 
            // grdDbgVar
            // 
            this.grdDbgVar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDbgVar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdDbgVar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c1,
            this.c2,
            this.c4,
            this.c3,
            this.c5,
            this.cdb1});
            this.grdDbgVar.Location = new System.Drawing.Point(194, 31);
            this.grdDbgVar.Name = "grdDbgVar";
            this.grdDbgVar.RowTemplate.Height = 21;
            this.grdDbgVar.Size = new System.Drawing.Size(493, 173);
            this.grdDbgVar.TabIndex = 7;
            this.grdDbgVar.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdDbgVar_CellEndEdit);
            // 
            // c1
            // 
            this.c1.HeaderText = "深度";
            this.c1.Name = "c1";
            this.c1.ToolTipText = "指定しない場合は現在の深度として扱います";
            this.c1.Width = 60;
            // 
            // c2
            // 
            this.c2.HeaderText = "変数名";
            this.c2.Name = "c2";
            // 
            // c4
            // 
            this.c4.HeaderText = "型";
            this.c4.Items.AddRange(new object[] {
            "NUMBER",
            "STRING",
            "CLOB",
            "BLOB",
            "VARBIN",
            "CUSTOM"});
            this.c4.Name = "c4";
            this.c4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.c4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.c4.ToolTipText = "必要に応じて実際の型に変更してください";
            // 
            // c3
            // 
            this.c3.HeaderText = "値";
            this.c3.Name = "c3";
            this.c3.Width = 190;
            // 
            // c5
            // 
            this.c5.HeaderText = "無効変数";
            this.c5.Name = "c5";
            this.c5.ReadOnly = true;
            // 
            // cdb1
            // 
            this.cdb1.HeaderText = "所属プログラム";
            this.cdb1.Name = "cdb1";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "DBMS_OUTPUT";
            // 
            // txtDbgOut
            // 
            this.txtDbgOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDbgOut.Location = new System.Drawing.Point(0, 52);
            this.txtDbgOut.Multiline = true;
            this.txtDbgOut.Name = "txtDbgOut";
            this.txtDbgOut.Size = new System.Drawing.Size(192, 107);
            this.txtDbgOut.TabIndex = 5;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtDbgPrg,
            this.lblDbgStat,
            this.toolStripSeparator27,
            this.dbgGo,
            this.dbgStepIn,
            this.dbgStepOver,
            this.dbgStepOut,
            this.tr26,
            this.dbgEnd,
            this.t26,
            this.dbgVarGet,
            this.t28,
            this.dbgSetBreak,
            this.t29,
            this.lblDbgTar,
            this.toolStripSeparator31,
            this.dbgCommit,
            this.tr32,
            this.dbgRolback,
            this.to30,
            this.dbgFinished});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(684, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // txtDbgPrg
            // 
            this.txtDbgPrg.Name = "txtDbgPrg";
            this.txtDbgPrg.Size = new System.Drawing.Size(150, 25);
            // 
            // lblDbgStat
            // 
            this.lblDbgStat.AutoSize = false;
            this.lblDbgStat.Name = "lblDbgStat";
            this.lblDbgStat.Size = new System.Drawing.Size(41, 22);
            this.lblDbgStat.Text = "待機中";
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgGo
            // 
            this.dbgGo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgGo.Image = ((System.Drawing.Image)(resources.GetObject("dbgGo.Image")));
            this.dbgGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgGo.Name = "dbgGo";
            this.dbgGo.Size = new System.Drawing.Size(23, 22);
            this.dbgGo.ToolTipText = "ブレークポイントまで実行";
            this.dbgGo.Click += new System.EventHandler(this.dbgGo_Click);
            // 
            // dbgStepIn
            // 
            this.dbgStepIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgStepIn.Image = ((System.Drawing.Image)(resources.GetObject("dbgStepIn.Image")));
            this.dbgStepIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgStepIn.Name = "dbgStepIn";
            this.dbgStepIn.Size = new System.Drawing.Size(23, 22);
            this.dbgStepIn.ToolTipText = "ステップイン";
            this.dbgStepIn.Click += new System.EventHandler(this.dbgStepIn_Click);
            // 
            // dbgStepOver
            // 
            this.dbgStepOver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgStepOver.Image = ((System.Drawing.Image)(resources.GetObject("dbgStepOver.Image")));
            this.dbgStepOver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgStepOver.Name = "dbgStepOver";
            this.dbgStepOver.Size = new System.Drawing.Size(23, 22);
            this.dbgStepOver.ToolTipText = "ステップオーバー";
            this.dbgStepOver.Click += new System.EventHandler(this.dbgStepOver_Click);
            // 
            // dbgStepOut
            // 
            this.dbgStepOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgStepOut.Image = ((System.Drawing.Image)(resources.GetObject("dbgStepOut.Image")));
            this.dbgStepOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgStepOut.Name = "dbgStepOut";
            this.dbgStepOut.Size = new System.Drawing.Size(23, 22);
            this.dbgStepOut.Text = "ステップアウト";
            this.dbgStepOut.Click += new System.EventHandler(this.dbgStepOut_Click);
            // 
            // tr26
            // 
            this.tr26.Name = "tr26";
            this.tr26.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgEnd
            // 
            this.dbgEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgEnd.Image = ((System.Drawing.Image)(resources.GetObject("dbgEnd.Image")));
            this.dbgEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgEnd.Name = "dbgEnd";
            this.dbgEnd.Size = new System.Drawing.Size(23, 22);
            this.dbgEnd.ToolTipText = "ターゲットセッション中断";
            this.dbgEnd.Click += new System.EventHandler(this.dbgEnd_Click);
            // 
            // t26
            // 
            this.t26.Name = "t26";
            this.t26.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgVarGet
            // 
            this.dbgVarGet.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgVarGet.Image = ((System.Drawing.Image)(resources.GetObject("dbgVarGet.Image")));
            this.dbgVarGet.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgVarGet.Name = "dbgVarGet";
            this.dbgVarGet.Size = new System.Drawing.Size(23, 22);
            this.dbgVarGet.ToolTipText = "ウォッチ変数の追加";
            this.dbgVarGet.Click += new System.EventHandler(this.dbgVarGet_Click);
            // 
            // t28
            // 
            this.t28.Name = "t28";
            this.t28.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgSetBreak
            // 
            this.dbgSetBreak.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgSetBreak.Image = ((System.Drawing.Image)(resources.GetObject("dbgSetBreak.Image")));
            this.dbgSetBreak.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgSetBreak.Name = "dbgSetBreak";
            this.dbgSetBreak.Size = new System.Drawing.Size(23, 22);
            this.dbgSetBreak.Text = "toolStripButton1";
            this.dbgSetBreak.ToolTipText = "ブレークポイントの設定/解除";
            this.dbgSetBreak.Click += new System.EventHandler(this.dbgSetBreak_Click);
            // 
            // t29
            // 
            this.t29.Name = "t29";
            this.t29.Size = new System.Drawing.Size(6, 25);
            // 
            // lblDbgTar
            // 
            this.lblDbgTar.AutoSize = false;
            this.lblDbgTar.Name = "lblDbgTar";
            this.lblDbgTar.Size = new System.Drawing.Size(84, 22);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            this.toolStripSeparator31.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgCommit
            // 
            this.dbgCommit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgCommit.Image = ((System.Drawing.Image)(resources.GetObject("dbgCommit.Image")));
            this.dbgCommit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgCommit.Name = "dbgCommit";
            this.dbgCommit.Size = new System.Drawing.Size(23, 22);
            this.dbgCommit.ToolTipText = "ターゲットセッションのコミット";
            this.dbgCommit.Click += new System.EventHandler(this.dbgCommit_Click);
            // 
            // tr32
            // 
            this.tr32.Name = "tr32";
            this.tr32.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgRolback
            // 
            this.dbgRolback.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgRolback.Image = global::OraCool.Properties.Resources.Edit_Undo;
            this.dbgRolback.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgRolback.Name = "dbgRolback";
            this.dbgRolback.Size = new System.Drawing.Size(23, 22);
            this.dbgRolback.ToolTipText = "ターゲットセッションのロールバック";
            this.dbgRolback.Click += new System.EventHandler(this.dbgCommit_Click);
            // 
            // to30
            // 
            this.to30.Name = "to30";
            this.to30.Size = new System.Drawing.Size(6, 25);
            // 
            // dbgFinished
            // 
            this.dbgFinished.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.dbgFinished.Image = ((System.Drawing.Image)(resources.GetObject("dbgFinished.Image")));
            this.dbgFinished.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.dbgFinished.Name = "dbgFinished";
            this.dbgFinished.Size = new System.Drawing.Size(23, 22);
            this.dbgFinished.ToolTipText = "デバッグ情報をクリアしてターゲットセッションを終了";
            this.dbgFinished.Click += new System.EventHandler(this.dbgFinished_Click);
            // 
            // btnShowErr
            // 
            this.btnShowErr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowErr.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnShowErr.Location = new System.Drawing.Point(635, 248);
            this.btnShowErr.Name = "btnShowErr";
            this.btnShowErr.Size = new System.Drawing.Size(75, 23);
            this.btnShowErr.TabIndex = 15;
            this.btnShowErr.Text = "エラー表示";
            this.btnShowErr.UseVisualStyleBackColor = false;
            this.btnShowErr.Click += new System.EventHandler(this.btnShowErr_click);
            // 
            // chkuseBind
            // 
            this.chkuseBind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkuseBind.AutoSize = true;
            this.chkuseBind.Location = new System.Drawing.Point(91, 252);
            this.chkuseBind.Name = "chkuseBind";
            this.chkuseBind.Size = new System.Drawing.Size(113, 16);
            this.chkuseBind.TabIndex = 16;
            this.chkuseBind.Text = "バインドを利用する";
            this.chkuseBind.UseVisualStyleBackColor = true;
            this.chkuseBind.CheckedChanged += new System.EventHandler(this.chkuseBind_CheckedChanged);
            // 
            // cboBind
            // 
            this.cboBind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboBind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBind.Enabled = false;
            this.cboBind.FormattingEnabled = true;
            this.cboBind.Location = new System.Drawing.Point(205, 250);
            this.cboBind.Name = "cboBind";
            this.cboBind.Size = new System.Drawing.Size(96, 20);
            this.cboBind.TabIndex = 17;
            this.cboBind.SelectedIndexChanged += new System.EventHandler(this.cboBind_SelectionChange);
            // 
            // mnuMainForm
            // 
            this.mnuMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuEdit,
            this.mFind,
            this.mnuAdm,
            this.mnuMainSetting,
            this.mnuMainSpActions,
            this.mnuWindow,
            this.mnuMainCustom});
            this.mnuMainForm.Location = new System.Drawing.Point(0, 0);
            this.mnuMainForm.Name = "mnuMainForm";
            this.mnuMainForm.Size = new System.Drawing.Size(716, 24);
            this.mnuMainForm.TabIndex = 18;
            this.mnuMainForm.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainNew,
            this.mnuMainOpen,
            this.mnuMainSave,
            this.mnuMainSaveAs,
            this.mnuMainSaveAll,
            this.mnuMainExit,
            this.toolStripSeparator24,
            this.mFDef,
            this.toolStripSeparator25,
            this.mFpro,
            this.mFinf});
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(66, 20);
            this.mnuMainFile.Text = "ファイル(&F)";
            // 
            // mnuMainNew
            // 
            this.mnuMainNew.Name = "mnuMainNew";
            this.mnuMainNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuMainNew.Size = new System.Drawing.Size(241, 22);
            this.mnuMainNew.Text = "新規作成(&N)";
            this.mnuMainNew.Click += new System.EventHandler(this.mnuMainNew_Click);
            // 
            // mnuMainOpen
            // 
            this.mnuMainOpen.Name = "mnuMainOpen";
            this.mnuMainOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuMainOpen.Size = new System.Drawing.Size(241, 22);
            this.mnuMainOpen.Text = "開く(&O)";
            this.mnuMainOpen.Click += new System.EventHandler(this.mnuMainOpen_Click);
            // 
            // mnuMainSave
            // 
            this.mnuMainSave.Name = "mnuMainSave";
            this.mnuMainSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuMainSave.Size = new System.Drawing.Size(241, 22);
            this.mnuMainSave.Text = "上書き保存(&S)";
            this.mnuMainSave.Click += new System.EventHandler(this.mnuMainSave_Click);
            // 
            // mnuMainSaveAs
            // 
            this.mnuMainSaveAs.Name = "mnuMainSaveAs";
            this.mnuMainSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.S)));
            this.mnuMainSaveAs.Size = new System.Drawing.Size(241, 22);
            this.mnuMainSaveAs.Text = "名前を付けて保存(&A)";
            this.mnuMainSaveAs.Click += new System.EventHandler(this.mnuMainSaveAs_Click);
            // 
            // mnuMainSaveAll
            // 
            this.mnuMainSaveAll.Name = "mnuMainSaveAll";
            this.mnuMainSaveAll.Size = new System.Drawing.Size(241, 22);
            this.mnuMainSaveAll.Text = "すべて上書き保存(&Z)";
            this.mnuMainSaveAll.Click += new System.EventHandler(this.mnuMainSaveAll_Click);
            // 
            // mnuMainExit
            // 
            this.mnuMainExit.Name = "mnuMainExit";
            this.mnuMainExit.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.F4)));
            this.mnuMainExit.Size = new System.Drawing.Size(241, 22);
            this.mnuMainExit.Text = "終了(&X)";
            this.mnuMainExit.Click += new System.EventHandler(this.mnuMainExit_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(238, 6);
            // 
            // mFDef
            // 
            this.mFDef.Name = "mFDef";
            this.mFDef.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D)));
            this.mFDef.Size = new System.Drawing.Size(241, 22);
            this.mFDef.Text = "読込デフォルト変更(&D)";
            this.mFDef.Click += new System.EventHandler(this.mFDef_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(238, 6);
            // 
            // mFpro
            // 
            this.mFpro.Name = "mFpro";
            this.mFpro.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.I)));
            this.mFpro.Size = new System.Drawing.Size(241, 22);
            this.mFpro.Text = "ファイル情報(&I)";
            this.mFpro.Click += new System.EventHandler(this.mFpro_Click);
            // 
            // mFinf
            // 
            this.mFinf.Name = "mFinf";
            this.mFinf.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
            this.mFinf.Size = new System.Drawing.Size(241, 22);
            this.mFinf.Text = "保存情報変更(&C)";
            this.mFinf.Click += new System.EventHandler(this.mFinf_Click);
            // 
            // mnuEdit
            // 
            this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEditUndo,
            this.mnuEditRedo,
            this.toolStripSeparator17,
            this.mnuEditCut,
            this.mnuEditCopy,
            this.mnuEditPaste,
            this.mnuEditAllSel,
            this.toolStripSeparator18,
            this.mnuEditReform});
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(56, 20);
            this.mnuEdit.Text = "編集(&E)";
            this.mnuEdit.DropDownOpening += new System.EventHandler(this.mnuEdit_DropDownOpening);
            // 
            // mnuEditUndo
            // 
            this.mnuEditUndo.Name = "mnuEditUndo";
            this.mnuEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuEditUndo.Size = new System.Drawing.Size(177, 22);
            this.mnuEditUndo.Text = "元に戻す(&U)";
            this.mnuEditUndo.Click += new System.EventHandler(this.mnuTreeUndo_Click);
            // 
            // mnuEditRedo
            // 
            this.mnuEditRedo.Name = "mnuEditRedo";
            this.mnuEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuEditRedo.Size = new System.Drawing.Size(177, 22);
            this.mnuEditRedo.Text = "やり直し(&Y)";
            this.mnuEditRedo.Click += new System.EventHandler(this.mnuTreeRedo_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(174, 6);
            // 
            // mnuEditCut
            // 
            this.mnuEditCut.Name = "mnuEditCut";
            this.mnuEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuEditCut.Size = new System.Drawing.Size(177, 22);
            this.mnuEditCut.Text = "切り取り(&T)";
            this.mnuEditCut.Click += new System.EventHandler(this.mnuTreeCut_Click);
            // 
            // mnuEditCopy
            // 
            this.mnuEditCopy.Name = "mnuEditCopy";
            this.mnuEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuEditCopy.Size = new System.Drawing.Size(177, 22);
            this.mnuEditCopy.Text = "コピー(&C)";
            this.mnuEditCopy.Click += new System.EventHandler(this.mnuTreeCopy_Click);
            // 
            // mnuEditPaste
            // 
            this.mnuEditPaste.Name = "mnuEditPaste";
            this.mnuEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuEditPaste.Size = new System.Drawing.Size(177, 22);
            this.mnuEditPaste.Text = "貼り付け(&P)";
            this.mnuEditPaste.Click += new System.EventHandler(this.mnuTreePaste_Click);
            // 
            // mnuEditAllSel
            // 
            this.mnuEditAllSel.Name = "mnuEditAllSel";
            this.mnuEditAllSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuEditAllSel.Size = new System.Drawing.Size(177, 22);
            this.mnuEditAllSel.Text = "すべて選択(&A)";
            this.mnuEditAllSel.Click += new System.EventHandler(this.mnuTreeAllSel_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(174, 6);
            // 
            // mnuEditReform
            // 
            this.mnuEditReform.Name = "mnuEditReform";
            this.mnuEditReform.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnuEditReform.Size = new System.Drawing.Size(177, 22);
            this.mnuEditReform.Text = "整形";
            this.mnuEditReform.Click += new System.EventHandler(this.mnuTreeForming_Click);
            // 
            // mFind
            // 
            this.mFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFindNow,
            this.mFindNext,
            this.mFindPrev,
            this.mReplace,
            this.mJump});
            this.mFind.Name = "mFind";
            this.mFind.Size = new System.Drawing.Size(56, 20);
            this.mFind.Text = "検索(&S)";
            // 
            // mFindNow
            // 
            this.mFindNow.Name = "mFindNow";
            this.mFindNow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mFindNow.Size = new System.Drawing.Size(178, 22);
            this.mFindNow.Text = "検索(&S)";
            this.mFindNow.Click += new System.EventHandler(this.mFindNow_Click);
            // 
            // mFindNext
            // 
            this.mFindNext.Name = "mFindNext";
            this.mFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mFindNext.Size = new System.Drawing.Size(178, 22);
            this.mFindNext.Text = "次を検索(&N)";
            this.mFindNext.Click += new System.EventHandler(this.mFindNext_Click);
            // 
            // mFindPrev
            // 
            this.mFindPrev.Name = "mFindPrev";
            this.mFindPrev.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F3)));
            this.mFindPrev.Size = new System.Drawing.Size(178, 22);
            this.mFindPrev.Text = "前を検索(&P)";
            this.mFindPrev.Click += new System.EventHandler(this.mFindPrev_Click);
            // 
            // mReplace
            // 
            this.mReplace.Name = "mReplace";
            this.mReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mReplace.Size = new System.Drawing.Size(178, 22);
            this.mReplace.Text = "置換(&R)";
            this.mReplace.Click += new System.EventHandler(this.mReplace_Click);
            // 
            // mJump
            // 
            this.mJump.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mJpTop,
            this.mJpInd,
            this.mJpBtm});
            this.mJump.Name = "mJump";
            this.mJump.Size = new System.Drawing.Size(178, 22);
            this.mJump.Text = "ジャンプ(&J)";
            // 
            // mJpTop
            // 
            this.mJpTop.Name = "mJpTop";
            this.mJpTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.mJpTop.Size = new System.Drawing.Size(204, 22);
            this.mJpTop.Text = "先頭へジャンプ(&T)";
            this.mJpTop.Click += new System.EventHandler(this.mJump_Click);
            // 
            // mJpInd
            // 
            this.mJpInd.Name = "mJpInd";
            this.mJpInd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.mJpInd.Size = new System.Drawing.Size(204, 22);
            this.mJpInd.Text = "指定行へジャンプ(&J)";
            this.mJpInd.Click += new System.EventHandler(this.mJump_Click);
            // 
            // mJpBtm
            // 
            this.mJpBtm.Name = "mJpBtm";
            this.mJpBtm.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.mJpBtm.Size = new System.Drawing.Size(204, 22);
            this.mJpBtm.Text = "最後へジャンプ(&B)";
            this.mJpBtm.Click += new System.EventHandler(this.mJump_Click);
            // 
            // mnuAdm
            // 
            this.mnuAdm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdmObj});
            this.mnuAdm.Name = "mnuAdm";
            this.mnuAdm.Size = new System.Drawing.Size(57, 20);
            this.mnuAdm.Text = "管理(&A)";
            // 
            // mnuAdmObj
            // 
            this.mnuAdmObj.Name = "mnuAdmObj";
            this.mnuAdmObj.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.mnuAdmObj.Size = new System.Drawing.Size(219, 22);
            this.mnuAdmObj.Text = "オブジェクト権限与奪(&O)";
            this.mnuAdmObj.Click += new System.EventHandler(this.mnuObjPerm_Click);
            // 
            // mnuMainSetting
            // 
            this.mnuMainSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainSettingDateForm,
            this.mnuMainSettingAutoCommit,
            this.mPTop,
            this.mA});
            this.mnuMainSetting.Name = "mnuMainSetting";
            this.mnuMainSetting.Size = new System.Drawing.Size(57, 20);
            this.mnuMainSetting.Text = "設定(&O)";
            // 
            // mnuMainSettingDateForm
            // 
            this.mnuMainSettingDateForm.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSettingDateFormat,
            this.mnuMainSettingDateFormSet});
            this.mnuMainSettingDateForm.Name = "mnuMainSettingDateForm";
            this.mnuMainSettingDateForm.Size = new System.Drawing.Size(163, 22);
            this.mnuMainSettingDateForm.Text = "日付書式";
            // 
            // mnuSettingDateFormat
            // 
            this.mnuSettingDateFormat.AutoSize = false;
            this.mnuSettingDateFormat.Font = new System.Drawing.Font("ＭＳ ゴシック", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.mnuSettingDateFormat.Name = "mnuSettingDateFormat";
            this.mnuSettingDateFormat.Size = new System.Drawing.Size(140, 18);
            // 
            // mnuMainSettingDateFormSet
            // 
            this.mnuMainSettingDateFormSet.Name = "mnuMainSettingDateFormSet";
            this.mnuMainSettingDateFormSet.Size = new System.Drawing.Size(200, 22);
            this.mnuMainSettingDateFormSet.Text = "日付書式設定";
            this.mnuMainSettingDateFormSet.Click += new System.EventHandler(this.mnuMainSettingDateFormSet_Click);
            // 
            // mnuMainSettingAutoCommit
            // 
            this.mnuMainSettingAutoCommit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainSettingAutoEnd});
            this.mnuMainSettingAutoCommit.Name = "mnuMainSettingAutoCommit";
            this.mnuMainSettingAutoCommit.Size = new System.Drawing.Size(163, 22);
            this.mnuMainSettingAutoCommit.Text = "終了時処理";
            // 
            // mnuMainSettingAutoEnd
            // 
            this.mnuMainSettingAutoEnd.Checked = true;
            this.mnuMainSettingAutoEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuMainSettingAutoEnd.Name = "mnuMainSettingAutoEnd";
            this.mnuMainSettingAutoEnd.Size = new System.Drawing.Size(143, 22);
            this.mnuMainSettingAutoEnd.Text = "自動コミットする";
            this.mnuMainSettingAutoEnd.Click += new System.EventHandler(this.mnuMainSettingAutoEnd_Click);
            // 
            // mPTop
            // 
            this.mPTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mPSel,
            this.mPKmP,
            this.mPSn,
            this.mPDb,
            this.mPKm,
            this.mPRet,
            this.mPCli});
            this.mPTop.Name = "mPTop";
            this.mPTop.Size = new System.Drawing.Size(163, 22);
            this.mPTop.Text = "情報タブからの文字";
            // 
            // mPSel
            // 
            this.mPSel.Checked = global::OraCool.Properties.Settings.Default.aWordSel;
            this.mPSel.CheckOnClick = true;
            this.mPSel.Name = "mPSel";
            this.mPSel.Size = new System.Drawing.Size(191, 22);
            this.mPSel.Text = "文字を選択する";
            // 
            // mPKmP
            // 
            this.mPKmP.Checked = global::OraCool.Properties.Settings.Default.aBfCom;
            this.mPKmP.CheckOnClick = true;
            this.mPKmP.Name = "mPKmP";
            this.mPKmP.Size = new System.Drawing.Size(191, 22);
            this.mPKmP.Text = "前にカンマを付ける";
            // 
            // mPSn
            // 
            this.mPSn.Checked = global::OraCool.Properties.Settings.Default.aSgl;
            this.mPSn.CheckOnClick = true;
            this.mPSn.Name = "mPSn";
            this.mPSn.Size = new System.Drawing.Size(191, 22);
            this.mPSn.Text = "シングルクォートで囲う";
            // 
            // mPDb
            // 
            this.mPDb.Checked = global::OraCool.Properties.Settings.Default.aDbl;
            this.mPDb.CheckOnClick = true;
            this.mPDb.Name = "mPDb";
            this.mPDb.Size = new System.Drawing.Size(191, 22);
            this.mPDb.Text = "ダブルクォートで囲う";
            // 
            // mPKm
            // 
            this.mPKm.Checked = global::OraCool.Properties.Settings.Default.aAfCom;
            this.mPKm.CheckOnClick = true;
            this.mPKm.Name = "mPKm";
            this.mPKm.Size = new System.Drawing.Size(191, 22);
            this.mPKm.Text = "後ろにカンマを付ける";
            // 
            // mPRet
            // 
            this.mPRet.Checked = global::OraCool.Properties.Settings.Default.ARet;
            this.mPRet.CheckOnClick = true;
            this.mPRet.Name = "mPRet";
            this.mPRet.Size = new System.Drawing.Size(191, 22);
            this.mPRet.Text = "改行する";
            // 
            // mPCli
            // 
            this.mPCli.Checked = global::OraCool.Properties.Settings.Default.AClip;
            this.mPCli.CheckOnClick = true;
            this.mPCli.Name = "mPCli";
            this.mPCli.Size = new System.Drawing.Size(191, 22);
            this.mPCli.Text = "クリップボードにも適用する";
            // 
            // mA
            // 
            this.mA.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFixTxt});
            this.mA.Name = "mA";
            this.mA.Size = new System.Drawing.Size(163, 22);
            this.mA.Text = "アンカー変更";
            // 
            // mFixTxt
            // 
            this.mFixTxt.CheckOnClick = true;
            this.mFixTxt.Name = "mFixTxt";
            this.mFixTxt.Size = new System.Drawing.Size(139, 22);
            this.mFixTxt.Text = "テキストを固定";
            this.mFixTxt.CheckedChanged += new System.EventHandler(this.mFixTxt_CheckedChanged);
            // 
            // mnuMainSpActions
            // 
            this.mnuMainSpActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainSpUser,
            this.mnuMainSpAll,
            this.mnuMainSpV,
            this.mnuMainSpVG,
            this.mnuMainSpOther});
            this.mnuMainSpActions.Name = "mnuMainSpActions";
            this.mnuMainSpActions.Size = new System.Drawing.Size(81, 20);
            this.mnuMainSpActions.Text = "特殊操作(&Q)";
            this.mnuMainSpActions.Visible = false;
            // 
            // mnuMainSpUser
            // 
            this.mnuMainSpUser.Name = "mnuMainSpUser";
            this.mnuMainSpUser.Size = new System.Drawing.Size(149, 22);
            this.mnuMainSpUser.Text = "USER辞書検索";
            this.mnuMainSpUser.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mnuMainSpAll
            // 
            this.mnuMainSpAll.Name = "mnuMainSpAll";
            this.mnuMainSpAll.Size = new System.Drawing.Size(149, 22);
            this.mnuMainSpAll.Text = "ALL辞書検索";
            this.mnuMainSpAll.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mnuMainSpV
            // 
            this.mnuMainSpV.Name = "mnuMainSpV";
            this.mnuMainSpV.Size = new System.Drawing.Size(149, 22);
            this.mnuMainSpV.Text = "V$辞書検索";
            this.mnuMainSpV.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mnuMainSpVG
            // 
            this.mnuMainSpVG.Name = "mnuMainSpVG";
            this.mnuMainSpVG.Size = new System.Drawing.Size(149, 22);
            this.mnuMainSpVG.Text = "GV$辞書検索";
            this.mnuMainSpVG.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mnuMainSpOther
            // 
            this.mnuMainSpOther.Name = "mnuMainSpOther";
            this.mnuMainSpOther.Size = new System.Drawing.Size(149, 22);
            this.mnuMainSpOther.Text = "その他辞書検索";
            this.mnuMainSpOther.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // mnuWindow
            // 
            this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWindowClose,
            this.toolStripSeparator7});
            this.mnuWindow.Name = "mnuWindow";
            this.mnuWindow.Size = new System.Drawing.Size(79, 20);
            this.mnuWindow.Text = "ウインドウ(&W)";
            // 
            // mnuWindowClose
            // 
            this.mnuWindowClose.Name = "mnuWindowClose";
            this.mnuWindowClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuWindowClose.Size = new System.Drawing.Size(209, 22);
            this.mnuWindowClose.Text = "ウインドウを閉じる(&C)";
            this.mnuWindowClose.Click += new System.EventHandler(this.mnuWindowClose_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(206, 6);
            // 
            // mnuMainCustom
            // 
            this.mnuMainCustom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainCustomWordEdit,
            this.mnuMainCustomWordLoad,
            this.mnuMainCustomWordSave,
            this.mNoWd,
            this.toolStripSeparator16,
            this.mnuMainCustomTabSetting,
            this.mnuCustomFont});
            this.mnuMainCustom.Name = "mnuMainCustom";
            this.mnuMainCustom.Size = new System.Drawing.Size(87, 20);
            this.mnuMainCustom.Text = "カスタマイズ(&C)";
            // 
            // mnuMainCustomWordEdit
            // 
            this.mnuMainCustomWordEdit.Name = "mnuMainCustomWordEdit";
            this.mnuMainCustomWordEdit.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.E)));
            this.mnuMainCustomWordEdit.Size = new System.Drawing.Size(215, 22);
            this.mnuMainCustomWordEdit.Text = "単語帳の編集(&E)";
            this.mnuMainCustomWordEdit.Click += new System.EventHandler(this.mnuMainCustomWordEdit_Click);
            // 
            // mnuMainCustomWordLoad
            // 
            this.mnuMainCustomWordLoad.Name = "mnuMainCustomWordLoad";
            this.mnuMainCustomWordLoad.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.O)));
            this.mnuMainCustomWordLoad.Size = new System.Drawing.Size(215, 22);
            this.mnuMainCustomWordLoad.Text = "単語帳の読込(&R)";
            this.mnuMainCustomWordLoad.Click += new System.EventHandler(this.mnuMainCustomWordLoad_Click);
            // 
            // mnuMainCustomWordSave
            // 
            this.mnuMainCustomWordSave.Name = "mnuMainCustomWordSave";
            this.mnuMainCustomWordSave.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.S)));
            this.mnuMainCustomWordSave.Size = new System.Drawing.Size(215, 22);
            this.mnuMainCustomWordSave.Text = "単語帳の保存(&S)";
            this.mnuMainCustomWordSave.Click += new System.EventHandler(this.mnuMainCustomWordSave_Click);
            // 
            // mNoWd
            // 
            this.mNoWd.CheckOnClick = true;
            this.mNoWd.Name = "mNoWd";
            this.mNoWd.Size = new System.Drawing.Size(215, 22);
            this.mNoWd.Text = "単語帳を使わない";
            this.mNoWd.Click += new System.EventHandler(this.mNoWd_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(212, 6);
            // 
            // mnuMainCustomTabSetting
            // 
            this.mnuMainCustomTabSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainCustomTabValue,
            this.mnuMainCustomTabChange});
            this.mnuMainCustomTabSetting.Name = "mnuMainCustomTabSetting";
            this.mnuMainCustomTabSetting.Size = new System.Drawing.Size(215, 22);
            this.mnuMainCustomTabSetting.Text = "タブ幅変更(&T)";
            // 
            // mnuMainCustomTabValue
            // 
            this.mnuMainCustomTabValue.Name = "mnuMainCustomTabValue";
            this.mnuMainCustomTabValue.Size = new System.Drawing.Size(100, 19);
            // 
            // mnuMainCustomTabChange
            // 
            this.mnuMainCustomTabChange.Name = "mnuMainCustomTabChange";
            this.mnuMainCustomTabChange.Size = new System.Drawing.Size(160, 22);
            this.mnuMainCustomTabChange.Text = "タブ設定";
            this.mnuMainCustomTabChange.Click += new System.EventHandler(this.mnuMainCustomTabChange_Click);
            // 
            // mnuCustomFont
            // 
            this.mnuCustomFont.Name = "mnuCustomFont";
            this.mnuCustomFont.Size = new System.Drawing.Size(215, 22);
            this.mnuCustomFont.Text = "フォント変更(&F)";
            this.mnuCustomFont.Click += new System.EventHandler(this.mnuCustomFont_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label1.Font = new System.Drawing.Font("HGP創英角ﾎﾟｯﾌﾟ体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(578, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "OraCool Editor";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(604, 276);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(106, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "Powered by Convoy";
            // 
            // mnuTreeTbl
            // 
            this.mnuTreeTbl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeTblClip,
            this.toolStripSeparator2,
            this.mnuTreeTblGet,
            this.mnuTreeTblChgName,
            this.toolStripSeparator4,
            this.mnuTreeTblComment,
            this.mnuTreeTblColAdd,
            this.mnuTreeTblMateLog,
            this.toolStripSeparator3,
            this.mnuTreeTblDel,
            this.toolStripSeparator22,
            this.mnuObjPerm});
            this.mnuTreeTbl.Name = "mnuTreeTbl";
            this.mnuTreeTbl.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mnuTreeTbl.ShowImageMargin = false;
            this.mnuTreeTbl.Size = new System.Drawing.Size(193, 204);
            // 
            // mnuTreeTblClip
            // 
            this.mnuTreeTblClip.Name = "mnuTreeTblClip";
            this.mnuTreeTblClip.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblClip.Text = "テキストエリアに転送";
            this.mnuTreeTblClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuTreeTblGet
            // 
            this.mnuTreeTblGet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeTblAllData,
            this.mnuTreeTblCondData,
            this.toolStripSeparator11,
            this.mnuTreeTblGetDDL,
            this.mnuTreeTblGetCOMMENTS});
            this.mnuTreeTblGet.Name = "mnuTreeTblGet";
            this.mnuTreeTblGet.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblGet.Text = "データを取得";
            // 
            // mnuTreeTblAllData
            // 
            this.mnuTreeTblAllData.Name = "mnuTreeTblAllData";
            this.mnuTreeTblAllData.Size = new System.Drawing.Size(178, 22);
            this.mnuTreeTblAllData.Text = "全データを取得";
            this.mnuTreeTblAllData.Click += new System.EventHandler(this.mnuTreeTblAllData_Click);
            // 
            // mnuTreeTblCondData
            // 
            this.mnuTreeTblCondData.Name = "mnuTreeTblCondData";
            this.mnuTreeTblCondData.Size = new System.Drawing.Size(178, 22);
            this.mnuTreeTblCondData.Text = "条件付き取得";
            this.mnuTreeTblCondData.Click += new System.EventHandler(this.mnuTreeTblCondData_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(175, 6);
            // 
            // mnuTreeTblGetDDL
            // 
            this.mnuTreeTblGetDDL.Name = "mnuTreeTblGetDDL";
            this.mnuTreeTblGetDDL.Size = new System.Drawing.Size(178, 22);
            this.mnuTreeTblGetDDL.Text = "テーブル構築DDL取得";
            this.mnuTreeTblGetDDL.Click += new System.EventHandler(this.mnuTreeTblGetDDL_Click);
            // 
            // mnuTreeTblGetCOMMENTS
            // 
            this.mnuTreeTblGetCOMMENTS.Name = "mnuTreeTblGetCOMMENTS";
            this.mnuTreeTblGetCOMMENTS.Size = new System.Drawing.Size(178, 22);
            this.mnuTreeTblGetCOMMENTS.Text = "コメントDDL取得";
            this.mnuTreeTblGetCOMMENTS.Click += new System.EventHandler(this.mnuTreeTblGetCOMMENTS_Click);
            // 
            // mnuTreeTblChgName
            // 
            this.mnuTreeTblChgName.Name = "mnuTreeTblChgName";
            this.mnuTreeTblChgName.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblChgName.Text = "名前の変更";
            this.mnuTreeTblChgName.Click += new System.EventHandler(this.mnuTreeTblChgName_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuTreeTblComment
            // 
            this.mnuTreeTblComment.Name = "mnuTreeTblComment";
            this.mnuTreeTblComment.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblComment.Text = "コメントの編集";
            this.mnuTreeTblComment.Click += new System.EventHandler(this.mnuTreeTblComment_Click);
            // 
            // mnuTreeTblColAdd
            // 
            this.mnuTreeTblColAdd.Name = "mnuTreeTblColAdd";
            this.mnuTreeTblColAdd.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblColAdd.Text = "カラムの追加";
            this.mnuTreeTblColAdd.Click += new System.EventHandler(this.mnuTreeTblColAdd_Click);
            // 
            // mnuTreeTblMateLog
            // 
            this.mnuTreeTblMateLog.Name = "mnuTreeTblMateLog";
            this.mnuTreeTblMateLog.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblMateLog.Text = "マテリアライズドビューログを作成";
            this.mnuTreeTblMateLog.Click += new System.EventHandler(this.mnuTreeTblMateLog_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuTreeTblDel
            // 
            this.mnuTreeTblDel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeTblDelDel,
            this.mnuTreeTblDelTrun,
            this.mnuTreeTblDelDrop});
            this.mnuTreeTblDel.Name = "mnuTreeTblDel";
            this.mnuTreeTblDel.Size = new System.Drawing.Size(192, 22);
            this.mnuTreeTblDel.Text = "削除";
            // 
            // mnuTreeTblDelDel
            // 
            this.mnuTreeTblDelDel.Name = "mnuTreeTblDelDel";
            this.mnuTreeTblDelDel.Size = new System.Drawing.Size(131, 22);
            this.mnuTreeTblDelDel.Text = "DELETE";
            this.mnuTreeTblDelDel.Click += new System.EventHandler(this.mnuTreeTblDel_Click);
            // 
            // mnuTreeTblDelTrun
            // 
            this.mnuTreeTblDelTrun.Name = "mnuTreeTblDelTrun";
            this.mnuTreeTblDelTrun.Size = new System.Drawing.Size(131, 22);
            this.mnuTreeTblDelTrun.Text = "TRUNCATE";
            this.mnuTreeTblDelTrun.Click += new System.EventHandler(this.mnuTreeTblDel_Click);
            // 
            // mnuTreeTblDelDrop
            // 
            this.mnuTreeTblDelDrop.Name = "mnuTreeTblDelDrop";
            this.mnuTreeTblDelDrop.Size = new System.Drawing.Size(131, 22);
            this.mnuTreeTblDelDrop.Text = "DROP";
            this.mnuTreeTblDelDrop.Click += new System.EventHandler(this.mnuTreeTblDel_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(189, 6);
            // 
            // mnuObjPerm
            // 
            this.mnuObjPerm.Name = "mnuObjPerm";
            this.mnuObjPerm.Size = new System.Drawing.Size(192, 22);
            this.mnuObjPerm.Text = "権限与奪";
            this.mnuObjPerm.Click += new System.EventHandler(this.mnuObjPerm_Click);
            // 
            // mnuTreeCol
            // 
            this.mnuTreeCol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeColClip,
            this.toolStripSeparator1,
            this.mnuTreeColChgName,
            this.toolStripSeparator6,
            this.mnuTreeColEditCom,
            this.mnuTreeColEditCol,
            this.toolStripSeparator5,
            this.mnuTreeColDelCol});
            this.mnuTreeCol.Name = "mnuTreeCol";
            this.mnuTreeCol.Size = new System.Drawing.Size(165, 132);
            // 
            // mnuTreeColClip
            // 
            this.mnuTreeColClip.Name = "mnuTreeColClip";
            this.mnuTreeColClip.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeColClip.Text = "テキストエリアに転送";
            this.mnuTreeColClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeColChgName
            // 
            this.mnuTreeColChgName.Name = "mnuTreeColChgName";
            this.mnuTreeColChgName.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeColChgName.Text = "名前の変更";
            this.mnuTreeColChgName.Click += new System.EventHandler(this.mnuTreeColChgName_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeColEditCom
            // 
            this.mnuTreeColEditCom.Name = "mnuTreeColEditCom";
            this.mnuTreeColEditCom.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeColEditCom.Text = "コメントの編集";
            this.mnuTreeColEditCom.Click += new System.EventHandler(this.mnuTreeColEditCom_Click);
            // 
            // mnuTreeColEditCol
            // 
            this.mnuTreeColEditCol.Name = "mnuTreeColEditCol";
            this.mnuTreeColEditCol.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeColEditCol.Text = "カラム定義の変更";
            this.mnuTreeColEditCol.Click += new System.EventHandler(this.mnuTreeColEditCol_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeColDelCol
            // 
            this.mnuTreeColDelCol.Name = "mnuTreeColDelCol";
            this.mnuTreeColDelCol.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeColDelCol.Text = "カラムの削除";
            this.mnuTreeColDelCol.Click += new System.EventHandler(this.mnuTreeColDelCol_Click);
            // 
            // mnuTreeInd
            // 
            this.mnuTreeInd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeIndClip,
            this.toolStripSeparator8,
            this.mnuTreeIndAdd,
            this.mnuTreeIndMod,
            this.mnuTreeIndDel,
            this.mnuTreeIndGetDDL});
            this.mnuTreeInd.Name = "mnuTreeInd";
            this.mnuTreeInd.Size = new System.Drawing.Size(165, 120);
            // 
            // mnuTreeIndClip
            // 
            this.mnuTreeIndClip.Name = "mnuTreeIndClip";
            this.mnuTreeIndClip.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeIndClip.Text = "テキストエリアに転送";
            this.mnuTreeIndClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeIndAdd
            // 
            this.mnuTreeIndAdd.Name = "mnuTreeIndAdd";
            this.mnuTreeIndAdd.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeIndAdd.Text = "追加";
            this.mnuTreeIndAdd.Click += new System.EventHandler(this.mnuTreeIndAdd_Click);
            // 
            // mnuTreeIndMod
            // 
            this.mnuTreeIndMod.Name = "mnuTreeIndMod";
            this.mnuTreeIndMod.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeIndMod.Text = "変更";
            this.mnuTreeIndMod.Click += new System.EventHandler(this.mnuTreeIndMod_Click);
            // 
            // mnuTreeIndDel
            // 
            this.mnuTreeIndDel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeIndDelNOM,
            this.mnuTreeIndDelCAS});
            this.mnuTreeIndDel.Name = "mnuTreeIndDel";
            this.mnuTreeIndDel.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeIndDel.Text = "削除";
            // 
            // mnuTreeIndDelNOM
            // 
            this.mnuTreeIndDelNOM.Name = "mnuTreeIndDelNOM";
            this.mnuTreeIndDelNOM.Size = new System.Drawing.Size(124, 22);
            this.mnuTreeIndDelNOM.Text = "NORMAL";
            this.mnuTreeIndDelNOM.Click += new System.EventHandler(this.mnuTreeIndDelNOM_Click);
            // 
            // mnuTreeIndDelCAS
            // 
            this.mnuTreeIndDelCAS.Name = "mnuTreeIndDelCAS";
            this.mnuTreeIndDelCAS.Size = new System.Drawing.Size(124, 22);
            this.mnuTreeIndDelCAS.Text = "CASCADE";
            this.mnuTreeIndDelCAS.Click += new System.EventHandler(this.mnuTreeIndDelNOM_Click);
            // 
            // mnuTreeIndGetDDL
            // 
            this.mnuTreeIndGetDDL.Name = "mnuTreeIndGetDDL";
            this.mnuTreeIndGetDDL.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeIndGetDDL.Text = "構築DDL取得";
            this.mnuTreeIndGetDDL.Click += new System.EventHandler(this.mnuTreeTblGetDDL_Click);
            // 
            // mnuTreeTrg
            // 
            this.mnuTreeTrg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeTrgClip,
            this.toolStripSeparator9,
            this.mnuTreeTrgEdit,
            this.mnuTreeTrgChangeSTS,
            this.toolStripMenuItem1,
            this.toolStripSeparator10,
            this.mnuTreeTrgDel});
            this.mnuTreeTrg.Name = "mnuTreeTrg";
            this.mnuTreeTrg.Size = new System.Drawing.Size(165, 126);
            // 
            // mnuTreeTrgClip
            // 
            this.mnuTreeTrgClip.Name = "mnuTreeTrgClip";
            this.mnuTreeTrgClip.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeTrgClip.Text = "テキストエリアに転送";
            this.mnuTreeTrgClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeTrgEdit
            // 
            this.mnuTreeTrgEdit.Name = "mnuTreeTrgEdit";
            this.mnuTreeTrgEdit.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeTrgEdit.Text = "編集";
            this.mnuTreeTrgEdit.Click += new System.EventHandler(this.mnuTreeNomEdit_Click);
            // 
            // mnuTreeTrgChangeSTS
            // 
            this.mnuTreeTrgChangeSTS.Name = "mnuTreeTrgChangeSTS";
            this.mnuTreeTrgChangeSTS.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeTrgChangeSTS.Text = "無効にする";
            this.mnuTreeTrgChangeSTS.Click += new System.EventHandler(this.mnuTreeTrgChangeSTS_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(164, 22);
            this.toolStripMenuItem1.Text = "再コンパイル";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(161, 6);
            // 
            // mnuTreeTrgDel
            // 
            this.mnuTreeTrgDel.Name = "mnuTreeTrgDel";
            this.mnuTreeTrgDel.Size = new System.Drawing.Size(164, 22);
            this.mnuTreeTrgDel.Text = "削除";
            this.mnuTreeTrgDel.Click += new System.EventHandler(this.mnuTreeTrgDel_Click);
            // 
            // mnuTreeTrgTop
            // 
            this.mnuTreeTrgTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeTrgAddNew,
            this.mnuTreeTrgAllEn,
            this.mnuTreeTrgAllDis});
            this.mnuTreeTrgTop.Name = "mnuTreeTrgTop";
            this.mnuTreeTrgTop.Size = new System.Drawing.Size(152, 70);
            // 
            // mnuTreeTrgAddNew
            // 
            this.mnuTreeTrgAddNew.Name = "mnuTreeTrgAddNew";
            this.mnuTreeTrgAddNew.Size = new System.Drawing.Size(151, 22);
            this.mnuTreeTrgAddNew.Text = "新規追加";
            this.mnuTreeTrgAddNew.Click += new System.EventHandler(this.mnuTreeTrgAddNew_Click);
            // 
            // mnuTreeTrgAllEn
            // 
            this.mnuTreeTrgAllEn.Name = "mnuTreeTrgAllEn";
            this.mnuTreeTrgAllEn.Size = new System.Drawing.Size(151, 22);
            this.mnuTreeTrgAllEn.Text = "すべて有効にする";
            this.mnuTreeTrgAllEn.Click += new System.EventHandler(this.mnuTreeTrgAllEn_Click);
            // 
            // mnuTreeTrgAllDis
            // 
            this.mnuTreeTrgAllDis.Name = "mnuTreeTrgAllDis";
            this.mnuTreeTrgAllDis.Size = new System.Drawing.Size(151, 22);
            this.mnuTreeTrgAllDis.Text = "すべて無効にする";
            this.mnuTreeTrgAllDis.Click += new System.EventHandler(this.mnuTreeTrgAllEn_Click);
            // 
            // mnuTreeNomal
            // 
            this.mnuTreeNomal.Name = "mnuTreeNomal";
            this.mnuTreeNomal.Size = new System.Drawing.Size(61, 4);
            // 
            // mnuDummy
            // 
            this.mnuDummy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeMviewAllRef,
            this.mnuTreeMviewAllComp,
            this.mnuViewClip,
            this.mnuTreeSQLAddNew,
            this.mnuTreeNomClip,
            this.mnuTreeNomCompile,
            this.mnuTreeNomEdit,
            this.mnuTreeNomDelete,
            this.mnuRootTblAdd,
            this.mnuTreeNomBodyEdit,
            this.mnuGetTbl,
            this.mnuChangeName,
            this.mnuDeleteSynonymAll,
            this.mnuTreeColEdit,
            this.mnuTreeRoleGrant,
            this.mViewAllCompile,
            this.mIndConEnb,
            this.mIndReb,
            this.mSqlExec,
            this.mSqlBind});
            this.mnuDummy.Name = "mnuDummy";
            this.mnuDummy.Size = new System.Drawing.Size(192, 444);
            // 
            // mnuTreeMviewAllRef
            // 
            this.mnuTreeMviewAllRef.Name = "mnuTreeMviewAllRef";
            this.mnuTreeMviewAllRef.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeMviewAllRef.Text = "すべてリフレッシュ";
            this.mnuTreeMviewAllRef.Click += new System.EventHandler(this.mnuTreeMviewAllRef_Click);
            // 
            // mnuTreeMviewAllComp
            // 
            this.mnuTreeMviewAllComp.Name = "mnuTreeMviewAllComp";
            this.mnuTreeMviewAllComp.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeMviewAllComp.Text = "すべてコンパイル";
            this.mnuTreeMviewAllComp.Click += new System.EventHandler(this.mnuTreeMviewAllComp_Click);
            // 
            // mnuViewClip
            // 
            this.mnuViewClip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuViewClipText,
            this.mnuViewClipClip});
            this.mnuViewClip.Name = "mnuViewClip";
            this.mnuViewClip.Size = new System.Drawing.Size(191, 22);
            this.mnuViewClip.Text = "送る";
            // 
            // mnuViewClipText
            // 
            this.mnuViewClipText.Name = "mnuViewClipText";
            this.mnuViewClipText.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.mnuViewClipText.Size = new System.Drawing.Size(168, 22);
            this.mnuViewClipText.Text = "編集エリア";
            this.mnuViewClipText.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // mnuViewClipClip
            // 
            this.mnuViewClipClip.Name = "mnuViewClipClip";
            this.mnuViewClipClip.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuViewClipClip.Size = new System.Drawing.Size(168, 22);
            this.mnuViewClipClip.Text = "クリップボード";
            this.mnuViewClipClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // mnuTreeSQLAddNew
            // 
            this.mnuTreeSQLAddNew.Name = "mnuTreeSQLAddNew";
            this.mnuTreeSQLAddNew.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeSQLAddNew.Text = "新規作成";
            this.mnuTreeSQLAddNew.Click += new System.EventHandler(this.mnuTreeSQLAddNew_Click);
            // 
            // mnuTreeNomClip
            // 
            this.mnuTreeNomClip.Name = "mnuTreeNomClip";
            this.mnuTreeNomClip.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeNomClip.Text = "テキストエリアに転送";
            this.mnuTreeNomClip.Click += new System.EventHandler(this.mnuTreeColClip_Click);
            // 
            // mnuTreeNomCompile
            // 
            this.mnuTreeNomCompile.Name = "mnuTreeNomCompile";
            this.mnuTreeNomCompile.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeNomCompile.Text = "再コンパイル";
            this.mnuTreeNomCompile.Click += new System.EventHandler(this.mnuTreeNomCompile_Click);
            // 
            // mnuTreeNomEdit
            // 
            this.mnuTreeNomEdit.Name = "mnuTreeNomEdit";
            this.mnuTreeNomEdit.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeNomEdit.Text = "編集";
            this.mnuTreeNomEdit.Click += new System.EventHandler(this.mnuTreeNomEdit_Click);
            // 
            // mnuTreeNomDelete
            // 
            this.mnuTreeNomDelete.Name = "mnuTreeNomDelete";
            this.mnuTreeNomDelete.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeNomDelete.Text = "削除";
            this.mnuTreeNomDelete.Click += new System.EventHandler(this.mnuTreeNomDelete_Click);
            // 
            // mnuRootTblAdd
            // 
            this.mnuRootTblAdd.Name = "mnuRootTblAdd";
            this.mnuRootTblAdd.Size = new System.Drawing.Size(191, 22);
            this.mnuRootTblAdd.Text = "新規追加";
            this.mnuRootTblAdd.Click += new System.EventHandler(this.mnuRootTblAdd_Click);
            // 
            // mnuTreeNomBodyEdit
            // 
            this.mnuTreeNomBodyEdit.Name = "mnuTreeNomBodyEdit";
            this.mnuTreeNomBodyEdit.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeNomBodyEdit.Text = "ボディー編集";
            this.mnuTreeNomBodyEdit.Click += new System.EventHandler(this.mnuTreeNomEdit_Click);
            // 
            // mnuGetTbl
            // 
            this.mnuGetTbl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGetTblAll,
            this.mnuGetTblCond,
            this.toolStripSeparator12,
            this.mnuGetTblDDL,
            this.mnuGetTblComDDL});
            this.mnuGetTbl.Name = "mnuGetTbl";
            this.mnuGetTbl.Size = new System.Drawing.Size(191, 22);
            this.mnuGetTbl.Text = "データを取得";
            // 
            // mnuGetTblAll
            // 
            this.mnuGetTblAll.Name = "mnuGetTblAll";
            this.mnuGetTblAll.Size = new System.Drawing.Size(178, 22);
            this.mnuGetTblAll.Text = "全データを取得";
            this.mnuGetTblAll.Click += new System.EventHandler(this.mnuTreeTblAllData_Click);
            // 
            // mnuGetTblCond
            // 
            this.mnuGetTblCond.Name = "mnuGetTblCond";
            this.mnuGetTblCond.Size = new System.Drawing.Size(178, 22);
            this.mnuGetTblCond.Text = "条件付き取得";
            this.mnuGetTblCond.Click += new System.EventHandler(this.mnuTreeTblCondData_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(175, 6);
            // 
            // mnuGetTblDDL
            // 
            this.mnuGetTblDDL.Name = "mnuGetTblDDL";
            this.mnuGetTblDDL.Size = new System.Drawing.Size(178, 22);
            this.mnuGetTblDDL.Text = "テーブル構築DDL取得";
            this.mnuGetTblDDL.Click += new System.EventHandler(this.mnuTreeTblGetDDL_Click);
            // 
            // mnuGetTblComDDL
            // 
            this.mnuGetTblComDDL.Name = "mnuGetTblComDDL";
            this.mnuGetTblComDDL.Size = new System.Drawing.Size(178, 22);
            this.mnuGetTblComDDL.Text = "コメントDDL取得";
            this.mnuGetTblComDDL.Click += new System.EventHandler(this.mnuTreeTblGetCOMMENTS_Click);
            // 
            // mnuChangeName
            // 
            this.mnuChangeName.Name = "mnuChangeName";
            this.mnuChangeName.Size = new System.Drawing.Size(191, 22);
            this.mnuChangeName.Text = "名前の変更";
            this.mnuChangeName.Click += new System.EventHandler(this.mnuChangeName_Click);
            // 
            // mnuDeleteSynonymAll
            // 
            this.mnuDeleteSynonymAll.Name = "mnuDeleteSynonymAll";
            this.mnuDeleteSynonymAll.Size = new System.Drawing.Size(191, 22);
            this.mnuDeleteSynonymAll.Text = "全てのシノニムを削除";
            this.mnuDeleteSynonymAll.Click += new System.EventHandler(this.mnuDeleteSynonymAll_Click);
            // 
            // mnuTreeColEdit
            // 
            this.mnuTreeColEdit.Name = "mnuTreeColEdit";
            this.mnuTreeColEdit.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeColEdit.Text = "カラム情報の編集";
            this.mnuTreeColEdit.Click += new System.EventHandler(this.mnuTreeColEditCol_Click);
            // 
            // mnuTreeRoleGrant
            // 
            this.mnuTreeRoleGrant.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mTRoleWith,
            this.mTRoleUser,
            this.mTRoleRole,
            this.mnuTreeRoleExec,
            this.mnuTreeRoleRevoke});
            this.mnuTreeRoleGrant.Name = "mnuTreeRoleGrant";
            this.mnuTreeRoleGrant.Size = new System.Drawing.Size(191, 22);
            this.mnuTreeRoleGrant.Text = "権限与奪";
            this.mnuTreeRoleGrant.DropDownOpening += new System.EventHandler(this.mnuTreeRoleGrant_DropDownOpening);
            // 
            // mTRoleWith
            // 
            this.mTRoleWith.CheckOnClick = true;
            this.mTRoleWith.Name = "mTRoleWith";
            this.mTRoleWith.Size = new System.Drawing.Size(181, 22);
            this.mTRoleWith.Text = "With Admin Option";
            // 
            // mTRoleUser
            // 
            this.mTRoleUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTRoleUser.Name = "mTRoleUser";
            this.mTRoleUser.Size = new System.Drawing.Size(121, 20);
            this.mTRoleUser.SelectedIndexChanged += new System.EventHandler(this.mTRoleUser_SelectedIndexChanged);
            // 
            // mTRoleRole
            // 
            this.mTRoleRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTRoleRole.Name = "mTRoleRole";
            this.mTRoleRole.Size = new System.Drawing.Size(121, 20);
            this.mTRoleRole.SelectedIndexChanged += new System.EventHandler(this.mTRoleRole_SelectedIndexChanged);
            // 
            // mnuTreeRoleExec
            // 
            this.mnuTreeRoleExec.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuTreeRoleExec.Name = "mnuTreeRoleExec";
            this.mnuTreeRoleExec.Size = new System.Drawing.Size(181, 22);
            this.mnuTreeRoleExec.Text = "付与する";
            this.mnuTreeRoleExec.Click += new System.EventHandler(this.mnuTreeRoleExec_Click);
            // 
            // mnuTreeRoleRevoke
            // 
            this.mnuTreeRoleRevoke.Name = "mnuTreeRoleRevoke";
            this.mnuTreeRoleRevoke.Size = new System.Drawing.Size(181, 22);
            this.mnuTreeRoleRevoke.Text = "剥奪する";
            this.mnuTreeRoleRevoke.Click += new System.EventHandler(this.mnuTreeRoleExec_Click);
            // 
            // mViewAllCompile
            // 
            this.mViewAllCompile.Name = "mViewAllCompile";
            this.mViewAllCompile.Size = new System.Drawing.Size(191, 22);
            this.mViewAllCompile.Text = "すべてのビューのコンパイル";
            this.mViewAllCompile.Click += new System.EventHandler(this.mnuTreeMviewAllComp_Click);
            // 
            // mIndConEnb
            // 
            this.mIndConEnb.Name = "mIndConEnb";
            this.mIndConEnb.Size = new System.Drawing.Size(191, 22);
            this.mIndConEnb.Text = "無効にする";
            this.mIndConEnb.Click += new System.EventHandler(this.mIndConEnb_Click);
            // 
            // mIndReb
            // 
            this.mIndReb.Name = "mIndReb";
            this.mIndReb.Size = new System.Drawing.Size(191, 22);
            this.mIndReb.Text = "再構築";
            this.mIndReb.Click += new System.EventHandler(this.mIndConEnb_Click);
            // 
            // mSqlExec
            // 
            this.mSqlExec.Name = "mSqlExec";
            this.mSqlExec.Size = new System.Drawing.Size(191, 22);
            this.mSqlExec.Text = "実行";
            this.mSqlExec.Click += new System.EventHandler(this.mSqlExec_Click);
            // 
            // mSqlBind
            // 
            this.mSqlBind.Name = "mSqlBind";
            this.mSqlBind.Size = new System.Drawing.Size(191, 22);
            this.mSqlBind.Text = "バインドの設定";
            this.mSqlBind.Click += new System.EventHandler(this.mSqlBind_Click);
            // 
            // oFDia1
            // 
            this.oFDia1.Multiselect = true;
            // 
            // chkWrap
            // 
            this.chkWrap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkWrap.AutoSize = true;
            this.chkWrap.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkWrap.Location = new System.Drawing.Point(618, 29);
            this.chkWrap.Name = "chkWrap";
            this.chkWrap.Size = new System.Drawing.Size(92, 16);
            this.chkWrap.TabIndex = 21;
            this.chkWrap.Text = "右端で折返す";
            this.chkWrap.UseVisualStyleBackColor = false;
            this.chkWrap.CheckedChanged += new System.EventHandler(this.chkWrap_CheckedChanged);
            // 
            // cboRichColor
            // 
            this.cboRichColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboRichColor.FormattingEnabled = true;
            this.cboRichColor.Location = new System.Drawing.Point(478, 2);
            this.cboRichColor.Name = "cboRichColor";
            this.cboRichColor.Size = new System.Drawing.Size(95, 20);
            this.cboRichColor.TabIndex = 24;
            this.cboRichColor.SelectedIndexChanged += new System.EventHandler(this.cboRichColor_SelectedIndexChanged);
            // 
            // chkCap
            // 
            this.chkCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkCap.AutoSize = true;
            this.chkCap.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkCap.Checked = true;
            this.chkCap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCap.Location = new System.Drawing.Point(457, 29);
            this.chkCap.Name = "chkCap";
            this.chkCap.Size = new System.Drawing.Size(158, 16);
            this.chkCap.TabIndex = 25;
            this.chkCap.Text = "大文字小文字を区別しない";
            this.chkCap.UseVisualStyleBackColor = false;
            this.chkCap.CheckedChanged += new System.EventHandler(this.chkCap_CheckedChanged);
            // 
            // openFileDialog2
            // 
            this.openFileDialog2.FileName = "openFileDialog2";
            this.openFileDialog2.SupportMultiDottedExtensions = true;
            // 
            // mnuRichText
            // 
            this.mnuRichText.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeUndo,
            this.mnuTreeRedo,
            this.toolStripSeparator15,
            this.mnuTreeCut,
            this.mnuTreeCopy,
            this.mnuTreePaste,
            this.mnuTreeAllSel,
            this.toolStripSeparator14,
            this.mnuTreeForming,
            this.toolStripSeparator19,
            this.mnuTreeEx});
            this.mnuRichText.Name = "mnuRichText";
            this.mnuRichText.Size = new System.Drawing.Size(178, 198);
            this.mnuRichText.Opening += new System.ComponentModel.CancelEventHandler(this.mnuRichText_Opening);
            // 
            // mnuTreeUndo
            // 
            this.mnuTreeUndo.Name = "mnuTreeUndo";
            this.mnuTreeUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuTreeUndo.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeUndo.Text = "元に戻す(&U)";
            this.mnuTreeUndo.Click += new System.EventHandler(this.mnuTreeUndo_Click);
            // 
            // mnuTreeRedo
            // 
            this.mnuTreeRedo.Name = "mnuTreeRedo";
            this.mnuTreeRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuTreeRedo.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeRedo.Text = "やり直し(&Y)";
            this.mnuTreeRedo.Click += new System.EventHandler(this.mnuTreeRedo_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(174, 6);
            // 
            // mnuTreeCut
            // 
            this.mnuTreeCut.Name = "mnuTreeCut";
            this.mnuTreeCut.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.mnuTreeCut.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeCut.Text = "切り取り(&T)";
            this.mnuTreeCut.Click += new System.EventHandler(this.mnuTreeCut_Click);
            // 
            // mnuTreeCopy
            // 
            this.mnuTreeCopy.Name = "mnuTreeCopy";
            this.mnuTreeCopy.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.mnuTreeCopy.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeCopy.Text = "コピー(&C)";
            this.mnuTreeCopy.Click += new System.EventHandler(this.mnuTreeCopy_Click);
            // 
            // mnuTreePaste
            // 
            this.mnuTreePaste.Name = "mnuTreePaste";
            this.mnuTreePaste.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.mnuTreePaste.Size = new System.Drawing.Size(177, 22);
            this.mnuTreePaste.Text = "貼り付け(&P)";
            this.mnuTreePaste.Click += new System.EventHandler(this.mnuTreePaste_Click);
            // 
            // mnuTreeAllSel
            // 
            this.mnuTreeAllSel.Name = "mnuTreeAllSel";
            this.mnuTreeAllSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuTreeAllSel.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeAllSel.Text = "すべて選択(&A)";
            this.mnuTreeAllSel.Click += new System.EventHandler(this.mnuTreeAllSel_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(174, 6);
            // 
            // mnuTreeForming
            // 
            this.mnuTreeForming.Name = "mnuTreeForming";
            this.mnuTreeForming.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.mnuTreeForming.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeForming.Text = "整形";
            this.mnuTreeForming.Click += new System.EventHandler(this.mnuTreeForming_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(174, 6);
            // 
            // mnuTreeEx
            // 
            this.mnuTreeEx.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeExUp,
            this.mnuTreeExLow});
            this.mnuTreeEx.Name = "mnuTreeEx";
            this.mnuTreeEx.Size = new System.Drawing.Size(177, 22);
            this.mnuTreeEx.Text = "変換(&C)";
            // 
            // mnuTreeExUp
            // 
            this.mnuTreeExUp.Name = "mnuTreeExUp";
            this.mnuTreeExUp.Size = new System.Drawing.Size(155, 22);
            this.mnuTreeExUp.Text = "大文字に変換(&U)";
            this.mnuTreeExUp.Click += new System.EventHandler(this.mnuTreeExUp_Click);
            // 
            // mnuTreeExLow
            // 
            this.mnuTreeExLow.Name = "mnuTreeExLow";
            this.mnuTreeExLow.Size = new System.Drawing.Size(155, 22);
            this.mnuTreeExLow.Text = "小文字に変換(&L)";
            this.mnuTreeExLow.Click += new System.EventHandler(this.mnuTreeExUp_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(149, 6);
            // 
            // btnTextClose
            // 
            this.btnTextClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTextClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTextClose.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnTextClose.Location = new System.Drawing.Point(692, 0);
            this.btnTextClose.Name = "btnTextClose";
            this.btnTextClose.Size = new System.Drawing.Size(20, 20);
            this.btnTextClose.TabIndex = 26;
            this.btnTextClose.Text = "X";
            this.btnTextClose.UseVisualStyleBackColor = false;
            this.btnTextClose.Click += new System.EventHandler(this.btnTextClose_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbMakeNew,
            this.tbOpen,
            this.tbSave,
            this.toolStripButton2,
            this.toolStripSeparator20,
            this.tbComIn,
            this.tbUnCom,
            this.toolStripSeparator21,
            this.tbUnDo,
            this.tbRedo,
            this.toolStripSeparator23,
            this.tbFind,
            this.tbPrev,
            this.tbNext});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(716, 25);
            this.toolStrip1.TabIndex = 28;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tbMakeNew
            // 
            this.tbMakeNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbMakeNew.Image = ((System.Drawing.Image)(resources.GetObject("tbMakeNew.Image")));
            this.tbMakeNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbMakeNew.Name = "tbMakeNew";
            this.tbMakeNew.Size = new System.Drawing.Size(23, 22);
            this.tbMakeNew.ToolTipText = "新規作成 Ctrl+N";
            this.tbMakeNew.Click += new System.EventHandler(this.mnuMainNew_Click);
            // 
            // tbOpen
            // 
            this.tbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbOpen.Image = global::OraCool.Properties.Resources.FOLDRS02;
            this.tbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbOpen.Name = "tbOpen";
            this.tbOpen.Size = new System.Drawing.Size(23, 22);
            this.tbOpen.ToolTipText = "ファイルを開く Ctrl+O";
            this.tbOpen.Click += new System.EventHandler(this.mnuMainOpen_Click);
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = global::OraCool.Properties.Resources.Save;
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(23, 22);
            this.tbSave.ToolTipText = "上書き保存 Ctrl+S";
            this.tbSave.Click += new System.EventHandler(this.mnuMainSave_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::OraCool.Properties.Resources.SaveAs;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.ToolTipText = "名前を付けて保存\r\nShift+Ctrl+S";
            this.toolStripButton2.Click += new System.EventHandler(this.mnuMainSaveAs_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(6, 25);
            // 
            // tbComIn
            // 
            this.tbComIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbComIn.Image = global::OraCool.Properties.Resources.CommentIn;
            this.tbComIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbComIn.Name = "tbComIn";
            this.tbComIn.Size = new System.Drawing.Size(23, 22);
            this.tbComIn.ToolTipText = "コメントアウト";
            this.tbComIn.Click += new System.EventHandler(this.tbComIn_Click);
            // 
            // tbUnCom
            // 
            this.tbUnCom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbUnCom.Image = global::OraCool.Properties.Resources.UnComment;
            this.tbUnCom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbUnCom.Name = "tbUnCom";
            this.tbUnCom.Size = new System.Drawing.Size(23, 22);
            this.tbUnCom.Text = "t";
            this.tbUnCom.ToolTipText = "コメントアウト解除";
            this.tbUnCom.Click += new System.EventHandler(this.tbComIn_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // tbUnDo
            // 
            this.tbUnDo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbUnDo.Image = global::OraCool.Properties.Resources.Edit_Undo;
            this.tbUnDo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbUnDo.Name = "tbUnDo";
            this.tbUnDo.Size = new System.Drawing.Size(23, 22);
            this.tbUnDo.ToolTipText = "元に戻す Ctrl+Z";
            this.tbUnDo.Click += new System.EventHandler(this.mnuTreeUndo_Click);
            // 
            // tbRedo
            // 
            this.tbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRedo.Image = global::OraCool.Properties.Resources.Edit_Redo;
            this.tbRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRedo.Name = "tbRedo";
            this.tbRedo.Size = new System.Drawing.Size(23, 22);
            this.tbRedo.ToolTipText = "やり直す Ctrl+Y";
            this.tbRedo.Click += new System.EventHandler(this.mnuTreeRedo_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFind
            // 
            this.tbFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbFind.Image = global::OraCool.Properties.Resources.Synonym;
            this.tbFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(23, 22);
            this.tbFind.ToolTipText = "検索　Ctrl+F";
            this.tbFind.Click += new System.EventHandler(this.mFindNow_Click);
            // 
            // tbPrev
            // 
            this.tbPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbPrev.Image = global::OraCool.Properties.Resources.ArrowLeft;
            this.tbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbPrev.Name = "tbPrev";
            this.tbPrev.Size = new System.Drawing.Size(23, 22);
            this.tbPrev.ToolTipText = "前を検索 Shift+F3";
            this.tbPrev.Click += new System.EventHandler(this.mFindPrev_Click);
            // 
            // tbNext
            // 
            this.tbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbNext.Image = global::OraCool.Properties.Resources.ArrowRight;
            this.tbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbNext.Name = "tbNext";
            this.tbNext.Size = new System.Drawing.Size(23, 22);
            this.tbNext.ToolTipText = "次を検索 F3";
            this.tbNext.Click += new System.EventHandler(this.mFindNext_Click);
            // 
            // tabEdit
            // 
            this.tabEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabEdit.Location = new System.Drawing.Point(12, 52);
            this.tabEdit.Name = "tabEdit";
            this.tabEdit.SelectedIndex = 0;
            this.tabEdit.Size = new System.Drawing.Size(698, 194);
            this.tabEdit.TabIndex = 29;
            this.tabEdit.SelectedIndexChanged += new System.EventHandler(this.tabEdit_SelectedIndexChanged);
            // 
            // mnuObjPermGrant
            // 
            this.mnuObjPermGrant.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuObjPermGrant.Name = "mnuObjPermGrant";
            this.mnuObjPermGrant.Size = new System.Drawing.Size(152, 22);
            this.mnuObjPermGrant.Text = "付与する";
            // 
            // mnuObjPermRevoke
            // 
            this.mnuObjPermRevoke.Name = "mnuObjPermRevoke";
            this.mnuObjPermRevoke.Size = new System.Drawing.Size(152, 22);
            this.mnuObjPermRevoke.Text = "剥奪する";
            // 
            // cboDelim
            // 
            this.cboDelim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDelim.FormattingEnabled = true;
            this.cboDelim.Items.AddRange(new object[] {
            "自動",
            "セミコロン",
            "スラッシュ"});
            this.cboDelim.Location = new System.Drawing.Point(388, 250);
            this.cboDelim.Name = "cboDelim";
            this.cboDelim.Size = new System.Drawing.Size(75, 20);
            this.cboDelim.TabIndex = 30;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(311, 253);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "実行文デリミタ";
            // 
            // mnuDummy2
            // 
            this.mnuDummy2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNextVal,
            this.mSetVal,
            this.mDbgExe,
            this.mDbgCompile});
            this.mnuDummy2.Name = "mnuDummy2";
            this.mnuDummy2.Size = new System.Drawing.Size(155, 92);
            // 
            // mNextVal
            // 
            this.mNextVal.Name = "mNextVal";
            this.mNextVal.Size = new System.Drawing.Size(154, 22);
            this.mNextVal.Text = "次の値取得";
            this.mNextVal.Click += new System.EventHandler(this.mNextVal_Click);
            // 
            // mSetVal
            // 
            this.mSetVal.Name = "mSetVal";
            this.mSetVal.Size = new System.Drawing.Size(154, 22);
            this.mSetVal.Text = "値の再設定";
            this.mSetVal.Click += new System.EventHandler(this.mSetVal_Click);
            // 
            // mDbgExe
            // 
            this.mDbgExe.Name = "mDbgExe";
            this.mDbgExe.Size = new System.Drawing.Size(154, 22);
            this.mDbgExe.Text = "デバッグ実行";
            this.mDbgExe.Click += new System.EventHandler(this.mDbgExe_Click);
            // 
            // mDbgCompile
            // 
            this.mDbgCompile.Name = "mDbgCompile";
            this.mDbgCompile.Size = new System.Drawing.Size(154, 22);
            this.mDbgCompile.Text = "デバッグ情報付加";
            this.mDbgCompile.Click += new System.EventHandler(this.mnuTreeNomCompile_Click);
            // 
            // txtFind
            // 
            this.txtFind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFind.Location = new System.Drawing.Point(281, 27);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(93, 19);
            this.txtFind.TabIndex = 32;
            this.txtFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFind_KeyPress);
            // 
            // btnTextClear
            // 
            this.btnTextClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTextClear.AutoSize = true;
            this.btnTextClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnTextClear.Image = ((System.Drawing.Image)(resources.GetObject("btnTextClear.Image")));
            this.btnTextClear.Location = new System.Drawing.Point(20, 245);
            this.btnTextClear.Name = "btnTextClear";
            this.btnTextClear.Size = new System.Drawing.Size(30, 28);
            this.btnTextClear.TabIndex = 27;
            this.btnTextClear.UseVisualStyleBackColor = false;
            this.btnTextClear.Click += new System.EventHandler(this.btnTextClear_Click);
            // 
            // chkPerWd
            // 
            this.chkPerWd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPerWd.AutoSize = true;
            this.chkPerWd.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkPerWd.Location = new System.Drawing.Point(381, 29);
            this.chkPerWd.Name = "chkPerWd";
            this.chkPerWd.Size = new System.Drawing.Size(72, 16);
            this.chkPerWd.TabIndex = 33;
            this.chkPerWd.Text = "完全一致";
            this.chkPerWd.UseVisualStyleBackColor = false;
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOutput.Location = new System.Drawing.Point(554, 248);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(75, 23);
            this.btnOutput.TabIndex = 35;
            this.btnOutput.Text = "Output表示";
            this.btnOutput.UseVisualStyleBackColor = false;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // txtGridTbl
            // 
            this.txtGridTbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGridTbl.BackColor = System.Drawing.Color.White;
            this.txtGridTbl.Location = new System.Drawing.Point(464, 273);
            this.txtGridTbl.Name = "txtGridTbl";
            this.txtGridTbl.ReadOnly = true;
            this.txtGridTbl.Size = new System.Drawing.Size(134, 19);
            this.txtGridTbl.TabIndex = 36;
            this.txtGridTbl.Visible = false;
            // 
            // frmDBCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(716, 531);
            this.Controls.Add(this.tabEdit);
            this.Controls.Add(this.txtGridTbl);
            this.Controls.Add(this.chkPerWd);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.btnTextClose);
            this.Controls.Add(this.cboRichColor);
            this.Controls.Add(this.chkCap);
            this.Controls.Add(this.chkWrap);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mnuMainForm);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboDelim);
            this.Controls.Add(this.btnTextClear);
            this.Controls.Add(this.chkuseBind);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.cboBind);
            this.Controls.Add(this.btnShowErr);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tabInform);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMainForm;
            this.Name = "frmDBCtrl";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.frmDBCtrl_Shown);
            this.Click += new System.EventHandler(this.frmDBCtrl_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDBCtrl_FormClosing);
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.tabInform.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdRecord)).EndInit();
            this.GridMenu.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBindList)).EndInit();
            this.fraBind.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.pnlFunc.ResumeLayout(false);
            this.pnlFunc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDbgVar)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.mnuMainForm.ResumeLayout(false);
            this.mnuMainForm.PerformLayout();
            this.mnuTreeTbl.ResumeLayout(false);
            this.mnuTreeCol.ResumeLayout(false);
            this.mnuTreeInd.ResumeLayout(false);
            this.mnuTreeTrg.ResumeLayout(false);
            this.mnuTreeTrgTop.ResumeLayout(false);
            this.mnuDummy.ResumeLayout(false);
            this.mnuRichText.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mnuDummy2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

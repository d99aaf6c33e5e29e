namespace BinTA
{
    partial class FormBinTA
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBinTA));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.stsBar = new System.Windows.Forms.StatusStrip();
            this.stsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsDatSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.stsData = new System.Windows.Forms.ToolStripStatusLabel();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFileSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainEditInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainEditDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMainEditSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainMove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSwap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataSearchTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataSearchNext = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataSearchPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDataReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainJump = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainJumpTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainJumpAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainJumpEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffTop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffPos = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffNext = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffPrev = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDiffFree = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetEndian = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSpShift = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetFont = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetBkColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetTxtColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainSetColor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWinVer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWinHor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWinRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainWinSync = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpVer = new System.Windows.Forms.ToolStripMenuItem();
            this.txtGuide = new System.Windows.Forms.RichTextBox();
            this.txtBinMain = new System.Windows.Forms.RichTextBox();
            this.cMenuEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMenuEditUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuEditCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenuEditDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cMenuEditAllSel = new System.Windows.Forms.ToolStripMenuItem();
            this.txtGuide2 = new System.Windows.Forms.RichTextBox();
            this.vScrlBarMain = new System.Windows.Forms.VScrollBar();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.tStripTxtFName = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tStripCboCode = new System.Windows.Forms.ToolStripComboBox();
            this.tsBtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveAs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnUndo = new System.Windows.Forms.ToolStripSplitButton();
            this.tsBtnRedo = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnFind = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFindNext = new System.Windows.Forms.ToolStripButton();
            this.tsBtnFindPrev = new System.Windows.Forms.ToolStripButton();
            this.lblText = new System.Windows.Forms.Label();
            this.pnlDoList = new System.Windows.Forms.Panel();
            this.btnUndoClear = new System.Windows.Forms.Button();
            this.btnPClose = new System.Windows.Forms.Button();
            this.lstDolist = new System.Windows.Forms.ListBox();
            this.cDolist = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cDolistPlot = new System.Windows.Forms.ToolStripMenuItem();
            this.stsBar.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.cMenuEdit.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.pnlDoList.SuspendLayout();
            this.cDolist.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(732, 458);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(674, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // stsBar
            // 
            this.stsBar.BackColor = System.Drawing.SystemColors.Control;
            this.stsBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsInfo,
            this.toolStripStatusLabel1,
            this.stsDatSize,
            this.toolStripStatusLabel2,
            this.stsPosition,
            this.stsData});
            this.stsBar.Location = new System.Drawing.Point(0, 458);
            this.stsBar.Name = "stsBar";
            this.stsBar.Size = new System.Drawing.Size(810, 22);
            this.stsBar.TabIndex = 8;
            this.stsBar.Text = "statusStrip1";
            // 
            // stsInfo
            // 
            this.stsInfo.AutoSize = false;
            this.stsInfo.Name = "stsInfo";
            this.stsInfo.Size = new System.Drawing.Size(300, 17);
            this.stsInfo.Text = "先にInsertキーを押して上書きモードにしてください";
            this.stsInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(40, 17);
            this.toolStripStatusLabel1.Text = " サイズ:";
            // 
            // stsDatSize
            // 
            this.stsDatSize.Name = "stsDatSize";
            this.stsDatSize.Size = new System.Drawing.Size(27, 17);
            this.stsDatSize.Text = "0h 0";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(29, 17);
            this.toolStripStatusLabel2.Text = "Byte";
            // 
            // stsPosition
            // 
            this.stsPosition.Name = "stsPosition";
            this.stsPosition.Size = new System.Drawing.Size(0, 17);
            // 
            // stsData
            // 
            this.stsData.Name = "stsData";
            this.stsData.Size = new System.Drawing.Size(0, 17);
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuMainEdit,
            this.mnuMainData,
            this.mnuMainDataSearchTop,
            this.mnuMainSp,
            this.mnuMainSet,
            this.mnuMainWin,
            this.mnuMainHelp});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(810, 24);
            this.mnuMain.TabIndex = 9;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFileNew,
            this.mnuMainFileOpen,
            this.mnuMainFileSave,
            this.mnuMainFileSaveAs,
            this.mnuMainExit});
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(66, 20);
            this.mnuMainFile.Text = "ファイル(&F)";
            this.mnuMainFile.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainFileNew
            // 
            this.mnuMainFileNew.Name = "mnuMainFileNew";
            this.mnuMainFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuMainFileNew.Size = new System.Drawing.Size(241, 22);
            this.mnuMainFileNew.Text = "新規作成(&N)";
            this.mnuMainFileNew.Click += new System.EventHandler(this.mnuMainFileNew_Click);
            // 
            // mnuMainFileOpen
            // 
            this.mnuMainFileOpen.Name = "mnuMainFileOpen";
            this.mnuMainFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.mnuMainFileOpen.Size = new System.Drawing.Size(241, 22);
            this.mnuMainFileOpen.Text = "開く(&O)";
            this.mnuMainFileOpen.Click += new System.EventHandler(this.mnuMainFileOpen_Click);
            // 
            // mnuMainFileSave
            // 
            this.mnuMainFileSave.Name = "mnuMainFileSave";
            this.mnuMainFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.mnuMainFileSave.Size = new System.Drawing.Size(241, 22);
            this.mnuMainFileSave.Text = "上書き保存(&S)";
            this.mnuMainFileSave.Click += new System.EventHandler(this.mnuMainFileSave_Click);
            // 
            // mnuMainFileSaveAs
            // 
            this.mnuMainFileSaveAs.Name = "mnuMainFileSaveAs";
            this.mnuMainFileSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.mnuMainFileSaveAs.Size = new System.Drawing.Size(241, 22);
            this.mnuMainFileSaveAs.Text = "名前を付けて保存(&A)";
            this.mnuMainFileSaveAs.Click += new System.EventHandler(this.mnuMainFileSaveAs_Click);
            // 
            // mnuMainExit
            // 
            this.mnuMainExit.Name = "mnuMainExit";
            this.mnuMainExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.mnuMainExit.Size = new System.Drawing.Size(241, 22);
            this.mnuMainExit.Text = "終了(&X)";
            this.mnuMainExit.Click += new System.EventHandler(this.mnuMainExit_Click);
            // 
            // mnuMainEdit
            // 
            this.mnuMainEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainUndo,
            this.mnuMainRedo,
            this.toolStripSeparator2,
            this.mnuMainEditCut,
            this.mnuMainEditCopy,
            this.mnuMainEditPaste,
            this.mnuMainEditInsert,
            this.mnuMainEditDel,
            this.toolStripSeparator6,
            this.mnuMainEditSelAll});
            this.mnuMainEdit.Name = "mnuMainEdit";
            this.mnuMainEdit.Size = new System.Drawing.Size(56, 20);
            this.mnuMainEdit.Text = "編集(&E)";
            this.mnuMainEdit.DropDownOpening += new System.EventHandler(this.mnuMainEdit_Opening);
            // 
            // mnuMainUndo
            // 
            this.mnuMainUndo.Enabled = false;
            this.mnuMainUndo.Name = "mnuMainUndo";
            this.mnuMainUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnuMainUndo.Size = new System.Drawing.Size(173, 22);
            this.mnuMainUndo.Text = "元に戻す(&U)";
            this.mnuMainUndo.DropDownOpening += new System.EventHandler(this.mnuMainEdit_Opening);
            this.mnuMainUndo.Click += new System.EventHandler(this.mnuMainUndo_Click);
            // 
            // mnuMainRedo
            // 
            this.mnuMainRedo.Enabled = false;
            this.mnuMainRedo.Name = "mnuMainRedo";
            this.mnuMainRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.mnuMainRedo.Size = new System.Drawing.Size(173, 22);
            this.mnuMainRedo.Text = "やり直し(&R)";
            this.mnuMainRedo.Click += new System.EventHandler(this.cMenuEditRedo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuMainEditCut
            // 
            this.mnuMainEditCut.Name = "mnuMainEditCut";
            this.mnuMainEditCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuMainEditCut.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditCut.Text = "切り取り(&T)";
            this.mnuMainEditCut.Click += new System.EventHandler(this.mnuMainEditCut_Click);
            // 
            // mnuMainEditCopy
            // 
            this.mnuMainEditCopy.Name = "mnuMainEditCopy";
            this.mnuMainEditCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.mnuMainEditCopy.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditCopy.Text = "コピー(&C)";
            this.mnuMainEditCopy.Click += new System.EventHandler(this.mnuMainEditCopy_Click);
            // 
            // mnuMainEditPaste
            // 
            this.mnuMainEditPaste.Name = "mnuMainEditPaste";
            this.mnuMainEditPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.mnuMainEditPaste.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditPaste.Text = "貼り付け(&P)";
            this.mnuMainEditPaste.Click += new System.EventHandler(this.mnuMainEditPaste_Click);
            // 
            // mnuMainEditInsert
            // 
            this.mnuMainEditInsert.Name = "mnuMainEditInsert";
            this.mnuMainEditInsert.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.mnuMainEditInsert.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditInsert.Text = "挿入(&I)";
            this.mnuMainEditInsert.Click += new System.EventHandler(this.mnuMainEditInsert_Click);
            // 
            // mnuMainEditDel
            // 
            this.mnuMainEditDel.Name = "mnuMainEditDel";
            this.mnuMainEditDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuMainEditDel.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditDel.Text = "削除(&D)";
            this.mnuMainEditDel.Click += new System.EventHandler(this.mnuMainEditCut_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(170, 6);
            // 
            // mnuMainEditSelAll
            // 
            this.mnuMainEditSelAll.Name = "mnuMainEditSelAll";
            this.mnuMainEditSelAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnuMainEditSelAll.Size = new System.Drawing.Size(173, 22);
            this.mnuMainEditSelAll.Text = "全て選択(&A)";
            this.mnuMainEditSelAll.Click += new System.EventHandler(this.mnuMainEditSelAll_Click);
            // 
            // mnuMainData
            // 
            this.mnuMainData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDataSize,
            this.mnuMainFill,
            this.mnuMainCopy,
            this.mnuMainMove,
            this.mnuMainSwap,
            this.mnuMainInsert,
            this.mnuMainAdd,
            this.mnuMainDelete});
            this.mnuMainData.Name = "mnuMainData";
            this.mnuMainData.Size = new System.Drawing.Size(61, 20);
            this.mnuMainData.Text = "データ(&D)";
            this.mnuMainData.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainDataSize
            // 
            this.mnuMainDataSize.Name = "mnuMainDataSize";
            this.mnuMainDataSize.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D1)));
            this.mnuMainDataSize.Size = new System.Drawing.Size(170, 22);
            this.mnuMainDataSize.Text = "サイズ変更(&S)";
            this.mnuMainDataSize.Click += new System.EventHandler(this.mnuMainDataSize_Click);
            // 
            // mnuMainFill
            // 
            this.mnuMainFill.Enabled = false;
            this.mnuMainFill.Name = "mnuMainFill";
            this.mnuMainFill.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D2)));
            this.mnuMainFill.Size = new System.Drawing.Size(170, 22);
            this.mnuMainFill.Text = "フィル(&F)";
            this.mnuMainFill.Click += new System.EventHandler(this.mnuMainFill_Click);
            // 
            // mnuMainCopy
            // 
            this.mnuMainCopy.Enabled = false;
            this.mnuMainCopy.Name = "mnuMainCopy";
            this.mnuMainCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D3)));
            this.mnuMainCopy.Size = new System.Drawing.Size(170, 22);
            this.mnuMainCopy.Text = "コピー(&C)";
            this.mnuMainCopy.Click += new System.EventHandler(this.mnuMainCopy_Click);
            // 
            // mnuMainMove
            // 
            this.mnuMainMove.Enabled = false;
            this.mnuMainMove.Name = "mnuMainMove";
            this.mnuMainMove.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D4)));
            this.mnuMainMove.Size = new System.Drawing.Size(170, 22);
            this.mnuMainMove.Text = "移動(&M)";
            this.mnuMainMove.Click += new System.EventHandler(this.mnuMainMove_Click);
            // 
            // mnuMainSwap
            // 
            this.mnuMainSwap.Enabled = false;
            this.mnuMainSwap.Name = "mnuMainSwap";
            this.mnuMainSwap.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D5)));
            this.mnuMainSwap.Size = new System.Drawing.Size(170, 22);
            this.mnuMainSwap.Text = "交換(&X)";
            this.mnuMainSwap.Click += new System.EventHandler(this.mnuMainSwap_Click);
            // 
            // mnuMainInsert
            // 
            this.mnuMainInsert.Enabled = false;
            this.mnuMainInsert.Name = "mnuMainInsert";
            this.mnuMainInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D6)));
            this.mnuMainInsert.Size = new System.Drawing.Size(170, 22);
            this.mnuMainInsert.Text = "挿入(&I)";
            this.mnuMainInsert.Click += new System.EventHandler(this.mnuMainAdd_Click);
            // 
            // mnuMainAdd
            // 
            this.mnuMainAdd.Name = "mnuMainAdd";
            this.mnuMainAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D7)));
            this.mnuMainAdd.Size = new System.Drawing.Size(170, 22);
            this.mnuMainAdd.Text = "追加(&A)";
            this.mnuMainAdd.Click += new System.EventHandler(this.mnuMainAdd_Click);
            // 
            // mnuMainDelete
            // 
            this.mnuMainDelete.Enabled = false;
            this.mnuMainDelete.Name = "mnuMainDelete";
            this.mnuMainDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.D8)));
            this.mnuMainDelete.Size = new System.Drawing.Size(170, 22);
            this.mnuMainDelete.Text = "削除(&D)";
            this.mnuMainDelete.Click += new System.EventHandler(this.mnuMainDelete_Click);
            // 
            // mnuMainDataSearchTop
            // 
            this.mnuMainDataSearchTop.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDataSearch,
            this.mnuMainDataSearchNext,
            this.mnuMainDataSearchPrev,
            this.mnuMainDataReplace,
            this.mnuMainJump,
            this.mnuMainDiff});
            this.mnuMainDataSearchTop.Name = "mnuMainDataSearchTop";
            this.mnuMainDataSearchTop.Size = new System.Drawing.Size(56, 20);
            this.mnuMainDataSearchTop.Text = "検索(&S)";
            this.mnuMainDataSearchTop.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainDataSearch
            // 
            this.mnuMainDataSearch.Name = "mnuMainDataSearch";
            this.mnuMainDataSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.mnuMainDataSearch.Size = new System.Drawing.Size(178, 22);
            this.mnuMainDataSearch.Text = "検索(&F)";
            this.mnuMainDataSearch.Click += new System.EventHandler(this.mnuMainDataSearch_Click);
            // 
            // mnuMainDataSearchNext
            // 
            this.mnuMainDataSearchNext.Name = "mnuMainDataSearchNext";
            this.mnuMainDataSearchNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnuMainDataSearchNext.Size = new System.Drawing.Size(178, 22);
            this.mnuMainDataSearchNext.Text = "次を検索(&N)";
            this.mnuMainDataSearchNext.Click += new System.EventHandler(this.mnuMainDataSearchNext_Click);
            // 
            // mnuMainDataSearchPrev
            // 
            this.mnuMainDataSearchPrev.Name = "mnuMainDataSearchPrev";
            this.mnuMainDataSearchPrev.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.mnuMainDataSearchPrev.Size = new System.Drawing.Size(178, 22);
            this.mnuMainDataSearchPrev.Text = "前を検索(&P)";
            this.mnuMainDataSearchPrev.Click += new System.EventHandler(this.mnuMainDataSearchNext_Click);
            // 
            // mnuMainDataReplace
            // 
            this.mnuMainDataReplace.Name = "mnuMainDataReplace";
            this.mnuMainDataReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.mnuMainDataReplace.Size = new System.Drawing.Size(178, 22);
            this.mnuMainDataReplace.Text = "置換(&R)";
            this.mnuMainDataReplace.Click += new System.EventHandler(this.mnuMainDataReplace_Click);
            // 
            // mnuMainJump
            // 
            this.mnuMainJump.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainJumpTop,
            this.mnuMainJumpAdd,
            this.mnuMainJumpEnd});
            this.mnuMainJump.Name = "mnuMainJump";
            this.mnuMainJump.Size = new System.Drawing.Size(178, 22);
            this.mnuMainJump.Text = "ジャンプ(&J)";
            // 
            // mnuMainJumpTop
            // 
            this.mnuMainJumpTop.Name = "mnuMainJumpTop";
            this.mnuMainJumpTop.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.mnuMainJumpTop.Size = new System.Drawing.Size(204, 22);
            this.mnuMainJumpTop.Text = "先頭へジャンプ(&T)";
            this.mnuMainJumpTop.Click += new System.EventHandler(this.mnuMainJumpClick);
            // 
            // mnuMainJumpAdd
            // 
            this.mnuMainJumpAdd.Name = "mnuMainJumpAdd";
            this.mnuMainJumpAdd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J)));
            this.mnuMainJumpAdd.Size = new System.Drawing.Size(204, 22);
            this.mnuMainJumpAdd.Text = "指定行へジャンプ(&J)";
            this.mnuMainJumpAdd.Click += new System.EventHandler(this.mnuMainJump_Click);
            // 
            // mnuMainJumpEnd
            // 
            this.mnuMainJumpEnd.Name = "mnuMainJumpEnd";
            this.mnuMainJumpEnd.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.mnuMainJumpEnd.Size = new System.Drawing.Size(204, 22);
            this.mnuMainJumpEnd.Text = "最後へジャンプ(&B)";
            this.mnuMainJumpEnd.Click += new System.EventHandler(this.mnuMainJumpClick);
            // 
            // mnuMainDiff
            // 
            this.mnuMainDiff.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDiffFile,
            this.mnuMainDiffTop,
            this.mnuMainDiffPos,
            this.mnuMainDiffNext,
            this.mnuMainDiffPrev,
            this.mnuMainDiffRefresh,
            this.mnuMainDiffFree});
            this.mnuMainDiff.Name = "mnuMainDiff";
            this.mnuMainDiff.Size = new System.Drawing.Size(178, 22);
            this.mnuMainDiff.Text = "ファイルと比較(&C)";
            this.mnuMainDiff.DropDownOpening += new System.EventHandler(this.mnuMainDiff_DropDownOpening);
            // 
            // mnuMainDiffFile
            // 
            this.mnuMainDiffFile.Name = "mnuMainDiffFile";
            this.mnuMainDiffFile.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.F)));
            this.mnuMainDiffFile.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffFile.Text = "比較ファイル指定(&F)";
            this.mnuMainDiffFile.Click += new System.EventHandler(this.mnuMainDiffFile_Click);
            // 
            // mnuMainDiffTop
            // 
            this.mnuMainDiffTop.Name = "mnuMainDiffTop";
            this.mnuMainDiffTop.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.T)));
            this.mnuMainDiffTop.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffTop.Text = "先頭から比較(&T)";
            this.mnuMainDiffTop.Click += new System.EventHandler(this.mnuMainDiffTop_Click);
            // 
            // mnuMainDiffPos
            // 
            this.mnuMainDiffPos.Name = "mnuMainDiffPos";
            this.mnuMainDiffPos.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.P)));
            this.mnuMainDiffPos.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffPos.Text = "位置を指定して比較(&A)";
            this.mnuMainDiffPos.Click += new System.EventHandler(this.mnuMainDiffPos_Click);
            // 
            // mnuMainDiffNext
            // 
            this.mnuMainDiffNext.Name = "mnuMainDiffNext";
            this.mnuMainDiffNext.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.N)));
            this.mnuMainDiffNext.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffNext.Text = "次を検索(&N)";
            this.mnuMainDiffNext.Click += new System.EventHandler(this.mnuMainDiff_Click);
            // 
            // mnuMainDiffPrev
            // 
            this.mnuMainDiffPrev.Name = "mnuMainDiffPrev";
            this.mnuMainDiffPrev.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.N)));
            this.mnuMainDiffPrev.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffPrev.Text = "前を検索(&P)";
            this.mnuMainDiffPrev.Click += new System.EventHandler(this.mnuMainDiff_Click);
            // 
            // mnuMainDiffRefresh
            // 
            this.mnuMainDiffRefresh.Name = "mnuMainDiffRefresh";
            this.mnuMainDiffRefresh.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.R)));
            this.mnuMainDiffRefresh.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffRefresh.Text = "再取得(&R)";
            this.mnuMainDiffRefresh.Click += new System.EventHandler(this.mnuMainDiffRefresh_Click);
            // 
            // mnuMainDiffFree
            // 
            this.mnuMainDiffFree.Name = "mnuMainDiffFree";
            this.mnuMainDiffFree.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.C)));
            this.mnuMainDiffFree.Size = new System.Drawing.Size(243, 22);
            this.mnuMainDiffFree.Text = "解放(&C)";
            this.mnuMainDiffFree.Click += new System.EventHandler(this.mnuMainDiffFree_Click);
            // 
            // mnuMainSp
            // 
            this.mnuMainSp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainSetEndian,
            this.mnuMainSpShift});
            this.mnuMainSp.Name = "mnuMainSp";
            this.mnuMainSp.Size = new System.Drawing.Size(56, 20);
            this.mnuMainSp.Text = "特殊(&P)";
            this.mnuMainSp.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainSetEndian
            // 
            this.mnuMainSetEndian.CheckOnClick = true;
            this.mnuMainSetEndian.Name = "mnuMainSetEndian";
            this.mnuMainSetEndian.Size = new System.Drawing.Size(238, 22);
            this.mnuMainSetEndian.Text = "リトルエンディアンでワード処理を行う";
            // 
            // mnuMainSpShift
            // 
            this.mnuMainSpShift.CheckOnClick = true;
            this.mnuMainSpShift.Name = "mnuMainSpShift";
            this.mnuMainSpShift.Size = new System.Drawing.Size(238, 22);
            this.mnuMainSpShift.Text = "ユニコード表示をずらす";
            this.mnuMainSpShift.CheckStateChanged += new System.EventHandler(this.mnuMainSpShift_CheckStateChanged);
            // 
            // mnuMainSet
            // 
            this.mnuMainSet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainSetFont,
            this.mnuMainSetBkColor,
            this.mnuMainSetTxtColor,
            this.mnuMainSetColor});
            this.mnuMainSet.Name = "mnuMainSet";
            this.mnuMainSet.Size = new System.Drawing.Size(57, 20);
            this.mnuMainSet.Text = "設定(&O)";
            this.mnuMainSet.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainSetFont
            // 
            this.mnuMainSetFont.Name = "mnuMainSetFont";
            this.mnuMainSetFont.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D1)));
            this.mnuMainSetFont.Size = new System.Drawing.Size(191, 22);
            this.mnuMainSetFont.Text = "フォント(&F)";
            this.mnuMainSetFont.Click += new System.EventHandler(this.mnuMainSetFont_Click);
            // 
            // mnuMainSetBkColor
            // 
            this.mnuMainSetBkColor.Name = "mnuMainSetBkColor";
            this.mnuMainSetBkColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D2)));
            this.mnuMainSetBkColor.Size = new System.Drawing.Size(191, 22);
            this.mnuMainSetBkColor.Text = "バックカラー(&B)";
            this.mnuMainSetBkColor.Click += new System.EventHandler(this.mnuMainSetColor_Click);
            // 
            // mnuMainSetTxtColor
            // 
            this.mnuMainSetTxtColor.Name = "mnuMainSetTxtColor";
            this.mnuMainSetTxtColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D3)));
            this.mnuMainSetTxtColor.Size = new System.Drawing.Size(191, 22);
            this.mnuMainSetTxtColor.Text = "テキストカラー(&T)";
            this.mnuMainSetTxtColor.Click += new System.EventHandler(this.mnuMainSetColor_Click);
            // 
            // mnuMainSetColor
            // 
            this.mnuMainSetColor.Name = "mnuMainSetColor";
            this.mnuMainSetColor.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D4)));
            this.mnuMainSetColor.Size = new System.Drawing.Size(191, 22);
            this.mnuMainSetColor.Text = "アクションカラー(&C)";
            this.mnuMainSetColor.Click += new System.EventHandler(this.mnuMainSetColor_Click);
            // 
            // mnuMainWin
            // 
            this.mnuMainWin.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainWinVer,
            this.mnuMainWinHor,
            this.mnuMainWinRestore,
            this.mnuMainWinSync});
            this.mnuMainWin.Enabled = false;
            this.mnuMainWin.Name = "mnuMainWin";
            this.mnuMainWin.Size = new System.Drawing.Size(77, 20);
            this.mnuMainWin.Text = "ウィンドウ(&W)";
            this.mnuMainWin.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainWinVer
            // 
            this.mnuMainWinVer.Enabled = false;
            this.mnuMainWinVer.Name = "mnuMainWinVer";
            this.mnuMainWinVer.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.H)));
            this.mnuMainWinVer.Size = new System.Drawing.Size(233, 22);
            this.mnuMainWinVer.Text = "上下に並べて表示(&H)";
            this.mnuMainWinVer.Click += new System.EventHandler(this.mnuMainWinChange_Click);
            // 
            // mnuMainWinHor
            // 
            this.mnuMainWinHor.Enabled = false;
            this.mnuMainWinHor.Name = "mnuMainWinHor";
            this.mnuMainWinHor.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.T)));
            this.mnuMainWinHor.Size = new System.Drawing.Size(233, 22);
            this.mnuMainWinHor.Text = "左右に並べて表示(&T)";
            this.mnuMainWinHor.Click += new System.EventHandler(this.mnuMainWinChange_Click);
            // 
            // mnuMainWinRestore
            // 
            this.mnuMainWinRestore.Enabled = false;
            this.mnuMainWinRestore.Name = "mnuMainWinRestore";
            this.mnuMainWinRestore.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.M)));
            this.mnuMainWinRestore.Size = new System.Drawing.Size(233, 22);
            this.mnuMainWinRestore.Text = "元のサイズに戻す(&M)";
            this.mnuMainWinRestore.Click += new System.EventHandler(this.mnuMainWinRestore_Click);
            // 
            // mnuMainWinSync
            // 
            this.mnuMainWinSync.CheckOnClick = true;
            this.mnuMainWinSync.Enabled = false;
            this.mnuMainWinSync.Name = "mnuMainWinSync";
            this.mnuMainWinSync.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.mnuMainWinSync.Size = new System.Drawing.Size(233, 22);
            this.mnuMainWinSync.Text = "スクロールを同期する";
            // 
            // mnuMainHelp
            // 
            this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainHelpPlot,
            this.mnuMainHelpVer});
            this.mnuMainHelp.Name = "mnuMainHelp";
            this.mnuMainHelp.Size = new System.Drawing.Size(62, 20);
            this.mnuMainHelp.Text = "ヘルプ(&H)";
            this.mnuMainHelp.DropDownOpening += new System.EventHandler(this.mnuMain_DropDownOpening);
            // 
            // mnuMainHelpPlot
            // 
            this.mnuMainHelpPlot.Name = "mnuMainHelpPlot";
            this.mnuMainHelpPlot.Size = new System.Drawing.Size(155, 22);
            this.mnuMainHelpPlot.Text = "ヘルプの表示(&P)";
            this.mnuMainHelpPlot.Click += new System.EventHandler(this.mnuMainHelpPlot_Click);
            // 
            // mnuMainHelpVer
            // 
            this.mnuMainHelpVer.Name = "mnuMainHelpVer";
            this.mnuMainHelpVer.Size = new System.Drawing.Size(155, 22);
            this.mnuMainHelpVer.Text = "バージョン情報(&A)";
            this.mnuMainHelpVer.Click += new System.EventHandler(this.mnuMainHelpVer_Click);
            // 
            // txtGuide
            // 
            this.txtGuide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGuide.BackColor = System.Drawing.Color.Black;
            this.txtGuide.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGuide.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGuide.ForeColor = System.Drawing.Color.White;
            this.txtGuide.Location = new System.Drawing.Point(22, 50);
            this.txtGuide.Name = "txtGuide";
            this.txtGuide.ReadOnly = true;
            this.txtGuide.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtGuide.Size = new System.Drawing.Size(790, 48);
            this.txtGuide.TabIndex = 10;
            this.txtGuide.TabStop = false;
            this.txtGuide.Text = "TEST\nTEST";
            this.txtGuide.WordWrap = false;
            this.txtGuide.Enter += new System.EventHandler(this.txtGuide_Enter);
            // 
            // txtBinMain
            // 
            this.txtBinMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBinMain.BackColor = System.Drawing.Color.Black;
            this.txtBinMain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBinMain.ContextMenuStrip = this.cMenuEdit;
            this.txtBinMain.DetectUrls = false;
            this.txtBinMain.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtBinMain.ForeColor = System.Drawing.Color.White;
            this.txtBinMain.HideSelection = false;
            this.txtBinMain.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtBinMain.Location = new System.Drawing.Point(22, 92);
            this.txtBinMain.Name = "txtBinMain";
            this.txtBinMain.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtBinMain.Size = new System.Drawing.Size(872, 323);
            this.txtBinMain.TabIndex = 11;
            this.txtBinMain.Text = "";
            this.txtBinMain.WordWrap = false;
            this.txtBinMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBinDat_KeyDown);
            this.txtBinMain.VScroll += new System.EventHandler(this.txtBinMain_VScroll);
            this.txtBinMain.SelectionChanged += new System.EventHandler(this.txtBinMain_SelectionChanged);
            this.txtBinMain.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtBinDat_MouseClick);
            this.txtBinMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBinDat_KeyUp);
            // 
            // cMenuEdit
            // 
            this.cMenuEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMenuEditUndo,
            this.cMenuEditRedo,
            this.toolStripSeparator3,
            this.cMenuEditCut,
            this.cMenuEditCopy,
            this.cMenuEditPaste,
            this.cMenuEditInsert,
            this.cMenuEditDel,
            this.toolStripSeparator7,
            this.cMenuEditAllSel});
            this.cMenuEdit.Name = "cMenuEdit";
            this.cMenuEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cMenuEdit.ShowImageMargin = false;
            this.cMenuEdit.ShowItemToolTips = false;
            this.cMenuEdit.Size = new System.Drawing.Size(145, 192);
            this.cMenuEdit.Opening += new System.ComponentModel.CancelEventHandler(this.cMenuEdit_Opening);
            // 
            // cMenuEditUndo
            // 
            this.cMenuEditUndo.Enabled = false;
            this.cMenuEditUndo.Name = "cMenuEditUndo";
            this.cMenuEditUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.cMenuEditUndo.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditUndo.Text = "元に戻す(&U)";
            this.cMenuEditUndo.Click += new System.EventHandler(this.mnuMainUndo_Click);
            // 
            // cMenuEditRedo
            // 
            this.cMenuEditRedo.Enabled = false;
            this.cMenuEditRedo.Name = "cMenuEditRedo";
            this.cMenuEditRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.cMenuEditRedo.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditRedo.Text = "やり直し(&R)";
            this.cMenuEditRedo.Click += new System.EventHandler(this.cMenuEditRedo_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(141, 6);
            // 
            // cMenuEditCut
            // 
            this.cMenuEditCut.Name = "cMenuEditCut";
            this.cMenuEditCut.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.cMenuEditCut.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditCut.Text = "切り取り(&T)";
            this.cMenuEditCut.Click += new System.EventHandler(this.mnuMainEditCut_Click);
            // 
            // cMenuEditCopy
            // 
            this.cMenuEditCopy.Name = "cMenuEditCopy";
            this.cMenuEditCopy.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.cMenuEditCopy.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditCopy.Text = "コピー(&C)";
            this.cMenuEditCopy.Click += new System.EventHandler(this.mnuMainEditCopy_Click);
            // 
            // cMenuEditPaste
            // 
            this.cMenuEditPaste.Name = "cMenuEditPaste";
            this.cMenuEditPaste.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.cMenuEditPaste.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditPaste.Text = "貼り付け(&P)";
            this.cMenuEditPaste.Click += new System.EventHandler(this.mnuMainEditPaste_Click);
            // 
            // cMenuEditInsert
            // 
            this.cMenuEditInsert.Name = "cMenuEditInsert";
            this.cMenuEditInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift)));
            this.cMenuEditInsert.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditInsert.Text = "挿入(&I)";
            this.cMenuEditInsert.Click += new System.EventHandler(this.mnuMainEditInsert_Click);
            // 
            // cMenuEditDel
            // 
            this.cMenuEditDel.Name = "cMenuEditDel";
            this.cMenuEditDel.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.cMenuEditDel.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditDel.Text = "削除(&D)";
            this.cMenuEditDel.Click += new System.EventHandler(this.mnuMainEditCut_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(141, 6);
            // 
            // cMenuEditAllSel
            // 
            this.cMenuEditAllSel.Name = "cMenuEditAllSel";
            this.cMenuEditAllSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.cMenuEditAllSel.Size = new System.Drawing.Size(144, 22);
            this.cMenuEditAllSel.Text = "全て選択(&A)";
            this.cMenuEditAllSel.Click += new System.EventHandler(this.mnuMainEditSelAll_Click);
            // 
            // txtGuide2
            // 
            this.txtGuide2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGuide2.BackColor = System.Drawing.Color.Black;
            this.txtGuide2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGuide2.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtGuide2.ForeColor = System.Drawing.Color.White;
            this.txtGuide2.Location = new System.Drawing.Point(22, 406);
            this.txtGuide2.Name = "txtGuide2";
            this.txtGuide2.ReadOnly = true;
            this.txtGuide2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtGuide2.Size = new System.Drawing.Size(790, 49);
            this.txtGuide2.TabIndex = 12;
            this.txtGuide2.TabStop = false;
            this.txtGuide2.Text = "TEST\nTEST";
            this.txtGuide2.WordWrap = false;
            this.txtGuide2.Enter += new System.EventHandler(this.txtGuide_Enter);
            // 
            // vScrlBarMain
            // 
            this.vScrlBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.vScrlBarMain.LargeChange = 16;
            this.vScrlBarMain.Location = new System.Drawing.Point(0, 92);
            this.vScrlBarMain.Name = "vScrlBarMain";
            this.vScrlBarMain.Size = new System.Drawing.Size(19, 321);
            this.vScrlBarMain.TabIndex = 13;
            this.vScrlBarMain.Visible = false;
            this.vScrlBarMain.ValueChanged += new System.EventHandler(this.vScrlBarMain_ValueChanged);
            this.vScrlBarMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrlBarMain_Scroll);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tStripTxtFName,
            this.toolStripSeparator1,
            this.tStripCboCode,
            this.tsBtnNew,
            this.tsBtnOpen,
            this.tsBtnSave,
            this.tsBtnSaveAs,
            this.toolStripSeparator4,
            this.tsBtnUndo,
            this.tsBtnRedo,
            this.toolStripSeparator5,
            this.tsBtnFind,
            this.tsBtnFindNext,
            this.tsBtnFindPrev});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(810, 25);
            this.toolStripMain.TabIndex = 14;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // tStripTxtFName
            // 
            this.tStripTxtFName.AutoToolTip = true;
            this.tStripTxtFName.Name = "tStripTxtFName";
            this.tStripTxtFName.Size = new System.Drawing.Size(100, 25);
            this.tStripTxtFName.Text = "NoName";
            this.tStripTxtFName.ToolTipText = "データファイル名";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tStripCboCode
            // 
            this.tStripCboCode.AutoToolTip = true;
            this.tStripCboCode.Items.AddRange(new object[] {
            "Shift-Jis",
            "UNICODE",
            "UTF-8",
            "ASCII ONLY"});
            this.tStripCboCode.Name = "tStripCboCode";
            this.tStripCboCode.Size = new System.Drawing.Size(121, 25);
            this.tStripCboCode.ToolTipText = "表示形式";
            this.tStripCboCode.TextChanged += new System.EventHandler(this.tStripCboCode_TextChanged);
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNew.Image = global::BinTA.Properties.Resources.document;
            this.tsBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNew.ToolTipText = "新規作成 Ctrl+N";
            this.tsBtnNew.Click += new System.EventHandler(this.mnuMainFileNew_Click);
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnOpen.Image = global::BinTA.Properties.Resources.FOLDRS02;
            this.tsBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Size = new System.Drawing.Size(23, 22);
            this.tsBtnOpen.ToolTipText = "ファイルを開く Ctrl+O";
            this.tsBtnOpen.Click += new System.EventHandler(this.mnuMainFileOpen_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = global::BinTA.Properties.Resources.Save;
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.ToolTipText = "上書き保存 Ctrl+S";
            this.tsBtnSave.Click += new System.EventHandler(this.mnuMainFileSave_Click);
            // 
            // tsBtnSaveAs
            // 
            this.tsBtnSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSaveAs.Image = global::BinTA.Properties.Resources.SaveAs;
            this.tsBtnSaveAs.Name = "tsBtnSaveAs";
            this.tsBtnSaveAs.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSaveAs.ToolTipText = "名前を付けて保存\r\nShift+Ctrl+S";
            this.tsBtnSaveAs.Click += new System.EventHandler(this.mnuMainFileSaveAs_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnUndo
            // 
            this.tsBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUndo.Image = global::BinTA.Properties.Resources.Edit_Undo;
            this.tsBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUndo.Name = "tsBtnUndo";
            this.tsBtnUndo.Size = new System.Drawing.Size(32, 22);
            this.tsBtnUndo.ToolTipText = "元に戻す Ctrl+Z";
            this.tsBtnUndo.ButtonClick += new System.EventHandler(this.mnuMainUndo_Click);
            this.tsBtnUndo.DropDownOpening += new System.EventHandler(this.tsBtnUndo_DropDownOpening);
            // 
            // tsBtnRedo
            // 
            this.tsBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRedo.Image = global::BinTA.Properties.Resources.Edit_Redo;
            this.tsBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRedo.Name = "tsBtnRedo";
            this.tsBtnRedo.Size = new System.Drawing.Size(32, 22);
            this.tsBtnRedo.Text = "toolStripButton1";
            this.tsBtnRedo.ToolTipText = "やり直し Ctrl+Y";
            this.tsBtnRedo.ButtonClick += new System.EventHandler(this.cMenuEditRedo_Click);
            this.tsBtnRedo.DropDownOpening += new System.EventHandler(this.tsBtnUndo_DropDownOpening);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnFind
            // 
            this.tsBtnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFind.Image = global::BinTA.Properties.Resources.Find;
            this.tsBtnFind.ImageTransparentColor = System.Drawing.Color.Silver;
            this.tsBtnFind.Name = "tsBtnFind";
            this.tsBtnFind.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFind.ToolTipText = "検索 Ctrl+F";
            this.tsBtnFind.Click += new System.EventHandler(this.mnuMainDataSearch_Click);
            // 
            // tsBtnFindNext
            // 
            this.tsBtnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFindNext.Image = global::BinTA.Properties.Resources.ARW08DN;
            this.tsBtnFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFindNext.Name = "tsBtnFindNext";
            this.tsBtnFindNext.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFindNext.ToolTipText = "次を検索 F3";
            this.tsBtnFindNext.Click += new System.EventHandler(this.mnuMainDataSearchNext_Click);
            // 
            // tsBtnFindPrev
            // 
            this.tsBtnFindPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFindPrev.Image = global::BinTA.Properties.Resources.ARW08UP;
            this.tsBtnFindPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnFindPrev.Name = "tsBtnFindPrev";
            this.tsBtnFindPrev.Size = new System.Drawing.Size(23, 22);
            this.tsBtnFindPrev.ToolTipText = "前を検索 Shift+F3";
            this.tsBtnFindPrev.Click += new System.EventHandler(this.mnuMainDataSearchNext_Click);
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblText.BackColor = System.Drawing.Color.Black;
            this.lblText.Location = new System.Drawing.Point(0, 50);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(30, 405);
            this.lblText.TabIndex = 15;
            this.lblText.Text = "label1";
            // 
            // pnlDoList
            // 
            this.pnlDoList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDoList.Controls.Add(this.btnUndoClear);
            this.pnlDoList.Controls.Add(this.btnPClose);
            this.pnlDoList.Controls.Add(this.lstDolist);
            this.pnlDoList.Location = new System.Drawing.Point(457, 52);
            this.pnlDoList.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.pnlDoList.Name = "pnlDoList";
            this.pnlDoList.Size = new System.Drawing.Size(353, 175);
            this.pnlDoList.TabIndex = 17;
            this.pnlDoList.Visible = false;
            this.pnlDoList.VisibleChanged += new System.EventHandler(this.pnlDoList_VisibleChanged);
            // 
            // btnUndoClear
            // 
            this.btnUndoClear.AutoSize = true;
            this.btnUndoClear.BackColor = System.Drawing.Color.White;
            this.btnUndoClear.Location = new System.Drawing.Point(140, 151);
            this.btnUndoClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnUndoClear.Name = "btnUndoClear";
            this.btnUndoClear.Size = new System.Drawing.Size(81, 23);
            this.btnUndoClear.TabIndex = 19;
            this.btnUndoClear.Text = "バッファのクリア";
            this.btnUndoClear.UseVisualStyleBackColor = false;
            this.btnUndoClear.Click += new System.EventHandler(this.btnUndoClear_Click);
            // 
            // btnPClose
            // 
            this.btnPClose.BackColor = System.Drawing.Color.White;
            this.btnPClose.Location = new System.Drawing.Point(242, 151);
            this.btnPClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnPClose.Name = "btnPClose";
            this.btnPClose.Size = new System.Drawing.Size(54, 23);
            this.btnPClose.TabIndex = 18;
            this.btnPClose.Text = "閉じる";
            this.btnPClose.UseVisualStyleBackColor = false;
            this.btnPClose.Click += new System.EventHandler(this.btnPClose_Click);
            // 
            // lstDolist
            // 
            this.lstDolist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lstDolist.ContextMenuStrip = this.cDolist;
            this.lstDolist.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstDolist.FormattingEnabled = true;
            this.lstDolist.ItemHeight = 12;
            this.lstDolist.Location = new System.Drawing.Point(0, 0);
            this.lstDolist.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lstDolist.Name = "lstDolist";
            this.lstDolist.ScrollAlwaysVisible = true;
            this.lstDolist.Size = new System.Drawing.Size(353, 148);
            this.lstDolist.TabIndex = 17;
            this.lstDolist.Click += new System.EventHandler(this.lstDolist_Click);
            // 
            // cDolist
            // 
            this.cDolist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cDolistPlot});
            this.cDolist.Name = "cDolist";
            this.cDolist.ShowImageMargin = false;
            this.cDolist.ShowItemToolTips = false;
            this.cDolist.Size = new System.Drawing.Size(122, 26);
            // 
            // cDolistPlot
            // 
            this.cDolistPlot.Name = "cDolistPlot";
            this.cDolistPlot.Size = new System.Drawing.Size(121, 22);
            this.cDolistPlot.Text = "内容を表示する";
            this.cDolistPlot.Click += new System.EventHandler(this.cDolistPlot_Click);
            // 
            // FormBinTA
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(810, 480);
            this.Controls.Add(this.pnlDoList);
            this.Controls.Add(this.txtBinMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.vScrlBarMain);
            this.Controls.Add(this.txtGuide2);
            this.Controls.Add(this.txtGuide);
            this.Controls.Add(this.mnuMain);
            this.Controls.Add(this.stsBar);
            this.Controls.Add(this.lblText);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Name = "FormBinTA";
            this.Text = "組込型バイナリエディターBinTA";
            this.Load += new System.EventHandler(this.frmBinEdit_Load);
            this.Activated += new System.EventHandler(this.FormBinTA_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBinTA_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBinTA_FormClosing);
            this.Resize += new System.EventHandler(this.FormBinTA_Resize);
            this.ResizeEnd += new System.EventHandler(this.FormBinTA_ResizeEnd);
            this.stsBar.ResumeLayout(false);
            this.stsBar.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.cMenuEdit.ResumeLayout(false);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.pnlDoList.ResumeLayout(false);
            this.pnlDoList.PerformLayout();
            this.cDolist.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

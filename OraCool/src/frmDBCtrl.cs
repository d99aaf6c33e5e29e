/*
 * Provides a tabbed SQL and text editor window: each tab is a rich-text editor with its own undo
 * stack, and in connected mode the window holds an Oracle session that runs the SQL typed into the
 * current tab. There are three constructors: LOB data editing, editor-only mode, and a database
 * connection that opens the session and prepares the dynasets. TextWinds, rchCount and
 * CurrentTextNo describe the open tabs. txtSQL and myUndo always point at the current tab, so
 * SelectTextBox or CreateNewTextBox must run before the edit handlers act on a newly chosen tab.
 * The key, IME and selection handlers push MYDATASET records onto myUndo as the text changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using ConvoyLib;
using RichColorLib;
using Microsoft.Win32;

namespace OraCool
{
  public partial class frmDBCtrl : Form
  {
    // F10 で実行ボタンを押す
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // ProcessCmdKey sees keys before the focused editor does, so F10 reaches the execute button
      // even while the user is typing SQL.
      if ((keyData == Keys.F10))
      {
        // 実行ボタンを押したことにする
        btnExec.PerformClick();
        return true; // handled the keystroke
      }

      // Ctrl+C in the editor is 編集 › コピー.
      if (keyData == (Keys.Control | Keys.C) && txtSQL.Focused)
      {
        // Ctrl+C is routed to the menu item only while the editor has focus, so copy in other
        // controls keeps its default handling.
        mnuEditCopy.PerformClick();
        return true;
      }

      // Call the base class
      return base.ProcessCmdKey(ref msg, keyData);

    }

    private string dbgSesID = "";
    private string dbgStrPrgName = "";
    private string dbgStrPrgNameRaw = "";
    private int dbgIntOffset = -2;
    private string dbgStrNoNameName = "";
    private string dbgStrPackName = "";
    private char[] SepChars = new char[] { ' ', ':' };
    /// <summary>
    /// The connecting constructor assigns this array to pubOwnList. It is assigned as a reference,
    /// not as a new array.
    /// </summary>
    private string[] UNUSEPUBOWNER = new string[] { "ANONYMOUS", "APEX_PUBLIC_USER", "BI", "CTXSYS", "DBSNMP", "DIP", "EXFSYS", "FLOWS_030000", "FLOWS_FILES", "HR", "IX", "MDDATA", "MDSYS", "MGMT_VIEW", "OE", "OLAPSYS", "ORACLE_OCM", "ORDPLUGINS", "ORDSYS", "OUTLN", "OWBSYS", "PM", "SH", "SI_INFORMTN_SCHEMA", "SPATIAL_CSW_ADMIN_USR", "SPATIAL_WFS_ADMIN_USR", "SYS", "SYSMAN", "SYSTEM", "TSMSYS", "WKPROXY", "WKSYS", "WMSYS", "WK_TEST", "XDB", "XS$NULL" };
    private Color EDITEDCOLOR = Color.FromArgb(192, 168, 168);
    /// <summary>
    /// CreateNewTextBox copies these three defaults into OrgChar, OrgRetCode and BOM of every tab
    /// it builds.
    /// </summary>
    private string defCharSet = "SHIFT-JIS";
    private string defRetCode = "\r\n";
    private bool defBOM = true;

    /// <summary>
    /// LOB editing mode has no database. myDyn stays null, so btnExec_Click returns at once. sData
    /// is kept in sRet and pReadOnly in blReadOnly.
    /// </summary>
    public frmDBCtrl(string sData, string TextName, bool pReadOnly)
    {
      winStat = true;
      InitializeComponent();
      this.Text = "LOBデータ編集";
      myTabname = TextName;
      sRet = sData;
      blReadOnly = pReadOnly;
      // Setting Registered to true here keeps CreateNewTextBox from showing the shareware notice.
      Registered = true;
      commonSetting();
      tabEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      // This chained assignment disables the execute button and hides the commit, rollback, clear,
      // progress, admin, settings and explain controls in one statement.
      btnExec.Enabled = stsBtnClr.Visible = mnuAdm.Visible = stsProgBar.Visible = mnuAdm.Enabled = mnuMainSetting.Visible = stsBtnCmt.Visible = stsBtnRlb.Visible = btnExplain.Visible = false;
    }

    /// <summary>
    /// Editor-only mode is the same as the LOB constructor, except that it records myNumber and
    /// keeps no initial data.
    /// </summary>
    public frmDBCtrl(int myNumber)
    {
      winStat = true;
      InitializeComponent();
      this.Text = "テキストエディターモード";
      myIndex = myNumber;
      Registered = true;
      commonSetting();
      tabEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      btnExec.Enabled = stsBtnClr.Visible = mnuAdm.Visible = stsProgBar.Visible = mnuAdm.Enabled = mnuMainSetting.Visible = stsBtnCmt.Visible = stsBtnRlb.Visible = btnExplain.Visible = false;
    }

    public frmDBCtrl(string tUser, string tPwd, string tSID, int bufSize, int myNumber)
    {
      // With winStat false, SelectTextBox does not copy the tab's Info into the status bar.
      winStat = false;
      InitializeComponent();
      myDB = new OraOCIClass();
      MySchema = tUser.ToUpper();
      pPasswd = tPwd;
      MySid = tSID;
      myIndex = myNumber;
      string dateFormat;
      // SysMode is read before OpenDB. A value of -1 sends registration through the registry
      // lookup below, and any other value counts as registered.
      int sysMode = myDB.SysMode;
      OutputBufSize = bufSize;
      RegistryKey regKey;
      if (sysMode == -1)
      {
        // The key is opened read-only. If the key is missing, regKey is null and Registered is not
        // changed here.
        regKey = Registry.LocalMachine.OpenSubKey("SoftWare\\\\VECTOR\\\\q5l2h3xDh3D", false);
        if (regKey != null)
        {
          // When the value name is absent, GetValue returns the default "Nothing", so the
          // comparison fails and Registered becomes false.
          Registered = regKey.GetValue("rp1okWJCnWU0d@", "Nothing").ToString() == "raNoiGg.bmUs";
          regKey.Close();
        }
      }
      else
      {
        Registered = true;
      }
      myDB.ClientRegisterKey = "raFol2I0dWAppv";
      // The user name is upper-cased both for the window title and for the logon.
      myDB.OpenDB(tSID, tUser.ToUpper(), tPwd);
      string errMsg = null;
      if (myDB.status != 0)
      {
        // If the connection fails, the error is shown and the form closes. Returning early leaves
        // myDyn null, which btnExec_Click checks before it runs anything.
        myDB.GetLastErr(ref errMsg);
        MessageBox.Show("接続に失敗しました\nユーザー名・パスワード・SIDを確認してください(\r\n" + errMsg, SYSNAME);
        Close();
        return;
      }
      this.Text = MySchema + "@" + tSID;
      // All four dynaset objects share the single myDB connection, so they all run in the same
      // Oracle session.
      myDyn = new OraOCIDynClass();
      pDyn = new OraOCIDynClass();
      pDyn2 = new OraOCIDynClass();
      conDyn = new OraOCIDynClass();
      myDyn.SetDB(myDB);
      pDyn.SetDB(myDB);
      pDyn2.SetDB(myDB);
      conDyn.SetDB(myDB);
      conBind = new BindCtrlClass();
      // The vLINE and vSTAT binds are registered once, at connect time, on conBind.
      conBind.AddStrBind("vLINE", 1, null, 256);
      conBind.AddNumBind("vSTAT", 1, 0, -1);
      pBind = new BindCtrlClass();
      pBind2 = new BindCtrlClass();
      useBind = new BindCtrlClass();
      if (myDyn.status != 0)
      {
        // The message includes the statuses of myDyn, pDyn and conDyn, so the failing object can
        // be identified.
        MessageBox.Show("ダイナセットの準備に失敗しました。(" + myDyn.status.ToString() + "," + pDyn.status.ToString() + "," + conDyn.status.ToString() + ")\nSQL*PLUSが動作する環境か調べてください", SYSNAME);
        Close();
        return;
      }
      // vBUFSIZE carries bufSize into DBMS_OUTPUT.ENABLE, which turns on server output buffering
      // for this session.
      pBind.AddNumBind("vBUFSIZE", 0, bufSize, 0);
      myDyn.ExecuteSQL("BEGIN DBMS_OUTPUT.ENABLE(:vBUFSIZE);END;", pBind);
      dateFormat = mnuSettingDateFormat.Text = Properties.Settings.Default.DateFormat;
      // Single quotes in the configured format are doubled so that the value stays inside the SQL
      // literal. A null setting becomes an empty format.
      myDyn.ExecuteSQL("ALTER SESSION SET NLS_DATE_FORMAT = '" + (dateFormat ?? "").Replace("'", "''") + "'", null);
      // The bind is cleared so that pBind starts empty for its next statement.
      pBind.ClearBind();
      // The query succeeds only when USER_INDEXES has a VISIBILITY column, and that success is
      // what sets blOra11g.
      myDyn.CreateDynaset("SELECT VISIBILITY FROM USER_INDEXES ", null);
      blOra11g = myDyn.status == 0;
      tabInform.SelectedIndex = 3;
      pubOwnList = UNUSEPUBOWNER;
      commonSetting();
    }

    /// <summary>
    /// All three constructors call this after InitializeComponent. It builds tooltips, the tab
    /// width and the rich-edit helper, and it resets the selection and IME tracking fields that the
    /// editor handlers compare against.
    /// </summary>
    void commonSetting()
    {
      mnuMainCustomTabValue.Text = Properties.Settings.Default.TabValue.ToString();
      myRichCtrl = new ProofCtrlClass();
      myRichCtrl.RegisterKey = "YOUR_REGISTER_KEY";
      StopFile = System.Windows.Forms.Application.StartupPath + "\\s.s";

      ttMain = new ToolTip();
      this.ttMain.SetToolTip(this.btnTextClear, "テキストのクリア");
      this.ttMain.SetToolTip(this.btnExec, "SQLの実行");
      this.ttMain.SetToolTip(this.btnShowErr, "エラーの表示");
      this.ttMain.SetToolTip(this.cboBind, "使用するバインドの選択");
      this.ttMain.SetToolTip(this.btnTextClose, "編集中タブのクローズ");
      this.ttMain.SetToolTip(this.cboRichColor, "文字セットの選択");
      this.ttMain.SetToolTip(this.cboDelim, "複数文を実行するときの区切り文字\nSELECT文は複数実行できません");
      this.ttMain.SetToolTip(this.txtFind, "検索文字列");

      // Tooltips stay up for 10 seconds and appear after 100 milliseconds.
      ttMain.AutoPopDelay = 10000;
      ttMain.InitialDelay = 100;
      ttMain.ShowAlways = true;
      cboDelim.SelectedIndex = 0;
      // These flags and positions are read by RB_OnWordCommitt and RB_SelectionChanged, so they
      // must start at false, empty and 0.
      pblGrdFnd = blImeLastEn = RecalLeaf = false;
      GridEditTable = txtLastSelect = "";
      imeLastLen = imeLastStPos = iLastLen = iLastStPos = 0;
      TabWidth = Properties.Settings.Default.TabValue;
    }
    #region 文法定義関連
    /// <summary>
    /// Adds a syntax set, or replaces the one with the same SetName. A match is swapped in place,
    /// and the count and combo box stay unchanged. The array is still reallocated one slot larger,
    /// and that extra slot stays null. With no match, the new set goes in the last slot, the count
    /// grows and the name is added to cboRichColor. Example: sets A and B with count 2; adding C
    /// gives count 3 and a new combo entry, while adding B again only replaces index 1.
    /// </summary>
    private void RedimWord(ProofForm NewWordSet)
    {
      ProofForm[] CopyArray = new ProofForm[iRichListCount];
      CopyArray = myRichiWordList;
      myRichiWordList = new ProofForm[iRichListCount + 1];
      int iResult;
      bool blFound = false;
      for (iResult = 0; iResult < iRichListCount; iResult++)
      {
        if (CopyArray[iResult].SetName == NewWordSet.SetName)
        {
          blFound = true;
          myRichiWordList[iResult] = NewWordSet;
        }
        else
        {
          myRichiWordList[iResult] = CopyArray[iResult];
        }
      }
      if (blFound)
      {
        return;
      }
      // After the loop, iResult equals iRichListCount, which is the new last slot.
      myRichiWordList[iResult] = NewWordSet;
      iRichListCount++;
      cboRichColor.Items.Add(myRichiWordList[iResult].SetName);
    }
    #endregion
    #region テキスト画面関連
    /// <summary>
    /// Closes the current tab after asking about unsaved changes: Cancel aborts, Yes saves and No
    /// discards. When it is the only tab, the tab is emptied or replaced instead of removed.
    /// Otherwise the tab's editor, page and Window menu entry are disposed, TextWinds is rebuilt
    /// without it and a neighbouring tab is selected.
    /// </summary>
    private void DestroyTextBox()
    {
      TextBoxInfo[] NewTextWinds;
      int iRcnt;
      int iMoveTo;
      if (!TextWinds[CurrentTextNo].Saved)
      {
        DialogResult dlgResult = MessageBox.Show(TextWinds[CurrentTextNo].TextName + "は変更されています" + "\r\n" +
        "保存しますか？", SYSNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        if (dlgResult == DialogResult.Cancel)
        {
          return;
        }
        else if (dlgResult == DialogResult.Yes)
        {
          SaveText(CurrentTextNo);
        }
      }
      // An empty, saved, untitled single tab is already blank, so nothing is done.
      if (rchCount == 1)
      {
        iMoveTo = CurrentTextNo;
        if (TextWinds[iMoveTo].Saved && TextWinds[iMoveTo].FilePath == ".\\" && TextWinds[iMoveTo].TextO.TextLength == 0)
        {
          return;
        }
        // If CreateNewTextBox reused the existing slot, rchCount is still 1 and that tab is reset
        // in place. If it added a tab, the old one is removed below.
        CreateNewTextBox("");
        if (rchCount == 1)
        {
          TextWinds[iMoveTo].TextO.Text = "";
          TextWinds[iMoveTo].FilePath = ".\\";
          TextWinds[iMoveTo].Saved = true;
          TextWinds[iMoveTo].myUndo = new clsFILO(this);
          TextWinds[iMoveTo].MyTab.Text = TextWinds[iMoveTo].myMenu.Text = TextWinds[iMoveTo].TextName;
          SelectTextBox(iMoveTo, true);
          return;
        }
        // CreateNewTextBox moved CurrentTextNo to the new tab, so it is pointed back at the tab
        // being closed.
        CurrentTextNo = iMoveTo;
      }
      iRcnt = rchCount - 1;
      NewTextWinds = new TextBoxInfo[iRcnt];
      iMoveTo = iRcnt = 0;
      for (int iTarget = 0; iTarget < rchCount; iTarget++)
      {
        if (iTarget == CurrentTextNo)
        {
          // Window menu entries from index 2 onward map one-to-one to TextWinds, so tab i is item
          // i + 2.
          mnuWindow.DropDownItems.Remove(mnuWindow.DropDownItems[iTarget + 2]);
          // Repainting of the form is locked during disposal and released by the LockObjUpdate(0)
          // call at the end.
          myRichCtrl.LockObjUpdate(this.Handle.ToInt32()); // ちらっとするのを防ぐ
          // NowSelectting is raised around programmatic tab changes throughout this form,
          // including these disposals.
          NowSelectting = true;
          TextWinds[iTarget].TextO.Dispose();
          TextWinds[iTarget].myMenu.Dispose();
          TextWinds[iTarget].MyTab.Dispose();
          NowSelectting = false;
        }
        else
        {
          NewTextWinds[iRcnt] = TextWinds[iTarget];
          // Ctrl+1 to Ctrl+9 are reassigned to the first nine surviving tabs so the digits match
          // their new positions. Example: closing tab 0 of three gives the old tab 1 the shortcut
          // Ctrl+1.
          if (iRcnt < 9)
          {
            NewTextWinds[iRcnt].myMenu.ShortcutKeys = Keys.Control | (Keys.D1 + iRcnt);
          }
          iRcnt++;
        }
      }
      TextWinds = NewTextWinds;
      rchCount--;
      // Closing the last tab steps the selection back. Example: with three tabs, closing index 2
      // leaves rchCount at 2, equal to CurrentTextNo, so index 1 is selected.
      if (rchCount == CurrentTextNo)
      {
        CurrentTextNo--;
      }
      SelectTextBox(CurrentTextNo, true);
      myRichCtrl.LockObjUpdate(0);
    }
    /// <summary>
    /// Performs a linear search by TextName and returns the first matching index, or -1 when no tab
    /// has that name.
    /// </summary>
    private int SearchTextBox(string WindowName)
    {
      int iRcnt;
      bool blFound = false;
      for (iRcnt = 0; iRcnt < rchCount; iRcnt++)
      {
        if (TextWinds[iRcnt].TextName == WindowName)
        {
          blFound = true;
          break;
        }
      }
      if (!blFound)
      {
        return -1;
      }
      return iRcnt;
    }
    /// <summary>
    /// First tries to reuse a tab that is saved, untitled and empty, or any tab while orgFrm is
    /// null, by renaming and selecting it. Otherwise it grows TextWinds by one and builds the page,
    /// editor and undo stack. It then adds a checked Window menu entry and makes the new tab
    /// current, including txtSQL and myUndo.
    /// </summary>
    private void CreateNewTextBox(string WindowName)
    {
      int iVitalNo;
      int iRcnt;
      TextBoxInfo[] CopyTextWinds;
      ToolStripMenuItem myMen;
      // 使われてないテキストボックスの再利用
      iVitalNo = rchCount;
      for (int iServey = 0; iServey < iVitalNo; iServey++)
      {
        if (TextWinds[iServey].Saved && TextWinds[iServey].FilePath == ".\\" && TextWinds[iServey].TextO.TextLength == 0 || orgFrm == null)
        {
          if (WindowName == "")
          {
            // The counter is incremented before use, so every generated name gets a number not
            // used before, even after tabs are closed.
            TextWinds[iServey].TextName = "NewSprict" + ++rchCountCon;
          }
          else
          {
            TextWinds[iServey].TextName = WindowName;
          }
          SelectTextBox(iServey, true);
          return;
        }
      }
      // ウインドウ数の再定義
      iVitalNo = rchCount++;
      CopyTextWinds = new TextBoxInfo[rchCount];
      for (iRcnt = 0; iRcnt < iVitalNo; iRcnt++)
      {
        CopyTextWinds[iRcnt] = TextWinds[iRcnt];
      }
      // 新規オブジェクト
      TextWinds = CopyTextWinds;
      if (WindowName == "")
      {
        TextWinds[iVitalNo].TextName = "NewSprict" + ++rchCountCon;
      }
      else
      {
        TextWinds[iVitalNo].TextName = WindowName;
      }
      TextWinds[iVitalNo].MyTab = new TabPage(TextWinds[iVitalNo].TextName);
      TextWinds[iVitalNo].TextO = new MyRichEdit();
      TextWinds[iVitalNo].myUndo = new clsFILO(this);
      TextWinds[iVitalNo].Saved = true;
      TextWinds[iVitalNo].bOverWrite = false;
      TextWinds[iVitalNo].FilePath = ".\\";
      NowSelectting = true; // Mono selects the first tab page as it is added
      this.tabEdit.Controls.Add(TextWinds[iVitalNo].MyTab);
      NowSelectting = false;
      // setRichTextInfo wires the editor's events to this form's handlers before the editor is
      // placed on its page.
      setRichTextInfo(TextWinds[iVitalNo].TextO);
      TextWinds[iVitalNo].MyTab.Controls.Add(TextWinds[iVitalNo].TextO);
      // A new tab inherits the currently selected syntax set and capitalisation setting.
      TextWinds[iVitalNo].CharSetNo = cboRichColor.SelectedIndex;
      TextWinds[iVitalNo].blCap = chkCap.Checked;
      TextWinds[iVitalNo].TextO.Visible = true;
      TextWinds[iVitalNo].Info = "";
      // Every edit handler works through txtSQL and myUndo, so these must point at the new tab
      // before it receives focus.
      txtSQL = TextWinds[iVitalNo].TextO;
      myUndo = TextWinds[iVitalNo].myUndo;
      txtSQL.ContextMenuStrip = this.mnuRichText;

      // メニューの整理
      for (iRcnt = 0; iRcnt < iVitalNo; iRcnt++)
      {
        myMen = (ToolStripMenuItem)mnuWindow.DropDownItems[iRcnt + 2];
        myMen.Checked = false;
      }
      myMen = (ToolStripMenuItem)mnuWindow.DropDownItems.Add(TextWinds[iVitalNo].TextName);
      myMen.Checked = true;
      myMen.Click += new System.EventHandler(mnuWindowTaget_Click);
      // Only the first nine tabs get shortcuts. Example: index 3 gets Ctrl+4.
      if (iVitalNo < 9)
      {
        myMen.ShortcutKeys = Keys.Control | (Keys.D1 + iVitalNo);
      }
      CurrentTextNo = iVitalNo;
      TextWinds[iVitalNo].myMenu = myMen;
      NowSelectting = true;
      tabEdit.SelectedIndex = iVitalNo;
      NowSelectting = false;
      TextWinds[iVitalNo].OrgChar = defCharSet;
      TextWinds[iVitalNo].OrgRetCode = defRetCode;
      TextWinds[iVitalNo].BOM = defBOM;
      txtSQL.Focus();

      if (!Registered)
      {
        // When unregistered, the notice appears for the first tab and whenever the current second
        // is a multiple of 3.
        if (rchCount == 1 || System.DateTime.Now.Second % 3 == 0)
        {
          MessageBox.Show("このソフトウェアはシェアウェアです" + "\n" + "引き続きご利用の場合はライセンスキーをご購入ください" + "\n" + "ライセンスキーはVECTORで販売しております", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
    }
    /// <summary>
    /// Makes BoxNo the current tab. It repoints txtSQL, myUndo and the txtLastDat snapshot,
    /// restores the tab's syntax set, capitalisation and wrap settings, and refreshes the menus.
    /// When blTabChan is false, tabEdit's selected page is left as it is.
    /// </summary>
    private void SelectTextBox(int BoxNo, bool blTabChan = true)
    {
      for (int iSearch = 0; iSearch < rchCount; iSearch++)
      {
        ToolStripMenuItem mItem = (ToolStripMenuItem)mnuWindow.DropDownItems[iSearch + 2];
        if (iSearch == BoxNo)
        {
          CurrentTextNo = iSearch;
          TextWinds[iSearch].myMenu.Checked = true;
          txtSQL = TextWinds[iSearch].TextO;
          txtLastDat = txtSQL.Text;
          myUndo = TextWinds[iSearch].myUndo;
          // When the combo already shows this tab's set, no change event would fire, so
          // highlighting is reapplied directly. Otherwise, changing SelectedIndex raises the
          // combo's change event.
          if (cboRichColor.SelectedIndex == TextWinds[iSearch].CharSetNo)
          {
            NowOutChanged = true;
            AdjustTxtSQL(0);
            NowOutChanged = false;
          }
          else
          {
            cboRichColor.SelectedIndex = TextWinds[iSearch].CharSetNo;
          }
          chkCap.Checked = TextWinds[iSearch].blCap;
          chkWrap.Checked = txtSQL.WordWrap;
          txtSQL.ShortcutsEnabled = true;
          txtSQL.ContextMenuStrip = this.mnuRichText;
          if (blTabChan)
          {
            NowSelectting = true;
            tabEdit.SelectedIndex = iSearch;
            NowSelectting = false;
          }
        }
        else
        {
          mItem.Checked = false;
        }
      }
      // winStat is true only in the two constructors that have no database.
      if (winStat) { stsInfo.Text = TextWinds[CurrentTextNo].Info; }
      MenuControl();
      txtSQL.Focus();
    }
    /// <summary>
    /// Configures a new editor and subscribes it to the form's handlers. Those handlers act on
    /// txtSQL, the current tab, rather than on the sender.
    /// </summary>
    private void setRichTextInfo(MyRichEdit RB)
    {
      RB.AcceptsTab = true;
      RB.DetectUrls = false;
      RB.HideSelection = false;
      RB.Font = new Font(Properties.Settings.Default.FontName, Properties.Settings.Default.FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      RB.WordWrap = chkWrap.Checked;
      RB.AutoWordSelection = false;
      RB.AutoWordSelection = false;
      RB.ShortcutsEnabled = true;
      RB.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
      // Reading RB.Handle creates the native window, so the tab stops can be set before the editor
      // is shown.
      myRichCtrl.SetTab(RB.Handle.ToInt32(), Properties.Settings.Default.TabValue);
      RB.ScrollBars = RichTextBoxScrollBars.Both;
      RB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtSQL_MouseClick);
      RB.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.RB_MouseDoubleClick);
      RB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSQL_KeyUp);
      RB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RB_KeyDown);
      RB.TextChanged += new System.EventHandler(this.txtSQL_TextChanged);
      RB.SelectionChanged += new System.EventHandler(this.RB_SelectionChanged);
      RB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RB_KeyPress);
      RB.OnWordCommitt += new MyRichEdit.WordCommitt(RB_OnWordCommitt);
      RB.AllowDrop = true;
      RB.DragEnter += new DragEventHandler(RB_DragEnter);
      RB.DragDrop += new DragEventHandler(RB_DragDrop);
      RB.Leave += new System.EventHandler(RB_Leave);
      RB.Enter += new System.EventHandler(RB_Enter);
      RB.Dock = System.Windows.Forms.DockStyle.Fill;
      RB.ShowSelectionMargin = true;
      // Clearing the text also resets the txtLastDat snapshot.
      txtLastDat = RB.Text = "";
    }

    /// <summary>
    /// Editor shortcuts are enabled only while an editor has focus. RB_Leave turns them off again.
    /// </summary>
    private void RB_Enter(object sender, EventArgs e)
    {
      txtSQL.ShortcutsEnabled = true;
      pblGrdFnd = false;
      MenuControl();
    }

    private void RB_Leave(object sender, EventArgs e)
    {
      txtSQL.ShortcutsEnabled = false;
      MenuControl(false);
    }

    /// <summary>
    /// Double-click selects the run of characters around the click that share its separator class
    /// and stay on one line. Example: in "ab cd", clicking the c (index 3) scans left to the space
    /// at index 2 and starts at 3, then scans right to the end at 5, selecting "cd".
    /// </summary>
    private void RB_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      txtLastDat = txtSQL.Text;
      if (txtLastDat == "")
      {
        // Releases any window-update lock before leaving, on both the empty path and the normal
        // path.
        LockWindowUpdate((IntPtr)0);
        return;
      }
      int iCharIndex, iCharTmpIdx;
      iCharIndex = iCharTmpIdx = txtSQL.GetCharIndexFromPosition(e.Location);
      bool blJpnLetter = SeparaterCheck(txtLastDat[iCharIndex]);
      while (iCharIndex >= 0)
      {
        if (txtLastDat[iCharIndex] == '\n' || SeparaterCheck(txtLastDat[iCharIndex]) != blJpnLetter)
        {
          iCharIndex++;
          break;
        }
        iCharIndex--;
      }
      if (iCharIndex < 0)
      {
        iCharIndex = 0;
      }
      while (iCharTmpIdx < txtLastDat.Length)
      {
        if (txtLastDat[iCharTmpIdx] == '\n' || SeparaterCheck(txtLastDat[iCharTmpIdx]) != blJpnLetter)
        {
          break;
        }
        iCharTmpIdx++;
      }
      txtSQL.SelectionStart = iCharIndex;
      if (iCharTmpIdx - iCharIndex >= 0)
      {
        txtSQL.SelectionLength = iCharTmpIdx - iCharIndex;
      }
      LockWindowUpdate((IntPtr)0);
    }

    /// <summary>
    /// Treats ASCII controls, space and most punctuation, DEL, the ideographic space and CJK
    /// symbols up to U+3040, and the katakana middle dot as separators. Letters, digits, '_', '@',
    /// '[', '\\', ']' and '~' are not separators. Example: "EMP_NO" is selected as one word.
    /// </summary>
    internal bool SeparaterCheck(char c)
    {
      if (c >= '\u0000' && c <= '\u002F' ||
      c >= '\u003A' && c <= '\u003F' ||
      c == '\u005E' ||
      c == '\u0060' ||
      c >= '\u007B' && c <= '\u007D' ||
      c == '\u007F' ||
      c >= '\u3000' && c <= '\u3040' ||
      c == '\u30FB'
      )
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Loads each dropped file in order. Loading stops at a folder or at a LoadFile result other
    /// than 0. A name containing ".SQL" anywhere, case-insensitively, switches the syntax set to
    /// PLSQL.
    /// </summary>
    private void RB_DragDrop(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        string[] directory = (string[])e.Data.GetData(DataFormats.FileDrop);
        foreach (String strFile in directory)
        {
          if (System.IO.Directory.Exists(strFile))
          {
            stsInfo.Text = "フォルダ " + strFile + "は開けません";
            break;
          }
          else
          {
            if (LoadFile(strFile) != 0) { break; }
            if (strFile.ToUpper().LastIndexOf(".SQL") != -1)
            {
              cboRichColor.Text = "PLSQL";
            }
            stsInfo.Text = "ドロップされたファイルを読み込みました";
            TextWinds[CurrentTextNo].Saved = true;
          }
        }
      }
    }

    private void RB_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        // Only file drops are accepted, and they are shown with the link effect.
        e.Effect = DragDropEffects.Link;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    /// <summary>
    /// Runs when the IME commits a word. An empty ImeWord puts the prior selection back and
    /// remembers its start and length. Otherwise a REPLACEDATA undo record is pushed with Addr set
    /// to caret minus the word length. Example: caret 10 after a 2-character word gives Addr 8 and
    /// Length 2. An ideographic space is placed one position later.
    /// </summary>
    private void RB_OnWordCommitt(object sender)
    {
      LockWindowUpdate(txtSQL.Handle);
      if (txtSQL.ImeWord == "")
      {
        txtSQL.SelectedText = txtLastSelect;
        blImeLastEn = true;
        imeLastLen = txtLastSelect.Length;
        imeLastStPos = iLastStPos;
        return;
      }
      string myOut;
      MYDATASET myData = new MYDATASET();
      myData.Length = txtSQL.ImeWord.Length; myOut = txtSQL.ImeWord;
      if (myOut == "\u3000")
      {
        myData.Addr = txtSQL.SelectionStart - myData.Length + 1;
      }
      else
      {
        myData.Addr = txtSQL.SelectionStart - myData.Length;
      }
      myData.newString = myOut;
      myData.oldString = txtLastSelect;
      myData.Mode = MODELIST.REPLACEDATA;
      txtLastSelect = "";
      // The selection trackers move to the end of the committed word, so the next commit starts
      // from an empty selection.
      iLastStPos = myData.Addr + myData.Length;
      iLastLen = 0;
      myUndo.push(myData, false);
      txtSQL.ImeWord = "";
    }
    /// <summary>
    /// キーが押されたときに呼び出されます 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param> 
    private void RB_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Records each typed character as a ONECHAR undo record. Enter is recorded as a "\n"
      // inserted one position before the caret. Other control characters except tab are not
      // recorded here; deletions are handled in RB_KeyDown.
      MYDATASET myData = new MYDATASET();
      myData.Addr = txtSQL.SelectionStart;

      // エンターは改行コードになってしまうので、冗長改行コードとして push に渡します。
      char kpchar = e.KeyChar;
      if (kpchar == '\r')
      {
        myData.Addr = myData.Addr - 1;
        myData.oldString = "";
        myData.newString = "\n";
        myData.Length = 1;
        myData.Mode = MODELIST.REPLACEDATA;
        myUndo.push(myData, true);
        return;
      }

      // キーコードが印字可能な文字か、もしくは冗長タブコードであった場合
      if (e.KeyChar >= ' ' || e.KeyChar == '\t')
      {
        // 選択状態の無い場合
        if (txtSQL.SelectionLength == 0)
        {
          // 上書きモード
          if (TextWinds[CurrentTextNo].bOverWrite)
          {
            // 最終文字であった場合
            if (myData.Addr == txtLastDat.Length)
            {
              // In overwrite mode at the end of the text, nothing is replaced.
              myData.oldString = "";
            }
            // 改行文字であった場合
            else if ((myData.oldString = txtLastDat.Substring(myData.Addr, 1)) == "\n")
            {
              // Overwrite does not consume a newline. Example: in "ab\ncd" with the caret at 2,
              // typing x records an insertion with an empty oldString.
              myData.oldString = "";
            }
          }
          // 挿入モード
          else
          {
            myData.oldString = "";
          }

        }
        // 選択状態がある場合
        else
        {
          // With a selection, the typed character replaces the selection, so the selected text is
          // what undo restores.
          myData.oldString = txtSQL.SelectedText;
        }
        myData.newString = e.KeyChar.ToString();
        myData.Length = 1;
        myData.Mode = MODELIST.ONECHAR;
        myUndo.push(myData, true);
      }
    }

    private void RB_SelectionChanged(object sender, EventArgs e)
    {
      // Copy and cut are enabled only while text is selected. The selection snapshot is what
      // RB_OnWordCommitt restores when an IME composition is cancelled.
      mnuEditCopy.Enabled = mnuEditCut.Enabled = mnuTreeCopy.Enabled = mnuTreeCut.Enabled = ( txtSQL.SelectionLength > 0);
      //テキスト状態が変わったときにぬき上げ
      txtLastSelect = txtSQL.SelectedText;
      iLastStPos = txtSQL.SelectionStart;
      iLastLen = txtSQL.SelectionLength;
    }

    /// <summary>
    /// Handles several keys. Ctrl+Z is swallowed when the undo stack is empty. Insert toggles
    /// overwrite for this tab. Tab or Shift+Tab with a selection indents or outdents the lines.
    /// Delete and Backspace are recorded as CUTDATA before the deletion happens. Home jumps to the
    /// first non-blank character of a line.
    /// </summary>
    private void RB_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.Control && e.KeyCode == Keys.Z) ||
        (blReadOnly && e.Control && e.KeyCode == Keys.X))//readOnyなら効果なし
      {
        if (myUndo.iDatCount == 0)
        {
          e.SuppressKeyPress = true;
          e.Handled = true;
          return;
        }
      }
      if (e.KeyCode == Keys.Insert && !e.Shift && !e.Alt && !e.Control)
      {
        TextWinds[CurrentTextNo].bOverWrite = !TextWinds[CurrentTextNo].bOverWrite;
        display_position();
      }
      else
      {
        // IME使用中は、txtSQL.Text 取得するとIME残余文字が混ざります
        if (!txtSQL.IMEActive) { txtLastDat = txtSQL.Text; }
      }

      MYDATASET myData = new MYDATASET();
      string selString, selStr;
      string[] selStringList; int stringCount;
      int iSel, iCal, iCount;
      bool blLast;
      int iIdx, iTSelLen, iTSelStart;
      bool blOk;
      // タブ実行→タブ開始位置まで移動
      if (e.KeyCode == Keys.Tab)
      {
        if ((selString = txtSQL.SelectedText) != "")
        {
          NowOutChanged = true;
          myData.Addr = iTSelStart = txtSQL.SelectionStart;
          myData.oldString = txtSQL.SelectedText;
          // Lines are counted without the empty element after a trailing newline. Example:
          // "a\nb\n" splits into three elements, has upper bound 2 and blLast set, giving 2 lines;
          // "a\nb" has upper bound 1 plus 1, also giving 2.
          selStringList = selString.Split('\n'); iCal = Properties.Settings.Default.TabValue;
          blLast = selString.EndsWith("\n"); stringCount = selStringList.GetUpperBound(0) + (blLast ? 0 : 1);
          if (e.Shift)
          {
            // Outdent removes one leading tab, or else leading spaces up to TabValue columns,
            // counting a half-width space as 1 and a full-width space as 2. Example: with TabValue
            // 4, six spaces become two.
            for (iIdx = 0; iIdx < stringCount; iIdx++)
            {
              if (selStringList[iIdx] != "")
              {
                if (selStringList[iIdx].Substring(0, 1) == "\t")
                {
                  selStringList[iIdx] = selStringList[iIdx].Substring(1);
                }
                else
                {
                  iSel = iCal;
                  while (selStringList[iIdx] != "" && ((selStr = selStringList[iIdx].Substring(0, 1)) == " " || selStringList[iIdx].Substring(0, 1) == "　") && iSel > 0)
                  {
                    iSel -= (selStr == " " ? 1 : 2);
                    selStringList[iIdx] = selStringList[iIdx].Substring(1);
                  }
                }
              }
            }
          }
          else
          {
            for (iIdx = 0; iIdx < stringCount; iIdx++)
            {
              selStringList[iIdx] = "\t" + selStringList[iIdx];
            }
          }
          // Only the counted lines are joined, and the trailing newline is added back when the
          // selection had one.
          selString = string.Join("\n", selStringList, 0, stringCount) + (blLast ? "\n" : "");
          myData.Length = selString.Length;
          myData.newString = selString;
          myData.Mode = MODELIST.REPLACEDATA;
          // After replacing the text, highlighting is reapplied and the whole block is reselected,
          // so pressing Tab again indents the same lines.
          txtSQL.SelectedText = selString;
          AdjustTxtSQL(0);
          txtSQL.SelectionStart = iTSelStart;
          txtSQL.SelectionLength = selString.Length;
          NowOutChanged = false;
          // Suppressing the key stops the editor from inserting its own tab character. Without a
          // selection, Tab falls through to the default behaviour.
          e.Handled = true;
          e.SuppressKeyPress = true;
          myUndo.push(myData, true);
          return;
        }
      }
      // 削除キー各種
      if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
      {
        // Nothing is recorded when the text is empty or Delete is pressed at the very end. Without
        // a selection, Backspace records the character before the caret and Delete the one at it.
        // Example: in "abc" with the caret at 2, Backspace records "b" at Addr 1.
        iTSelStart = txtSQL.SelectionStart;
        iTSelLen = txtSQL.SelectionLength;
        iIdx = txtSQL.TextLength;
        if (iIdx > 0)
        {
          if (!(e.KeyCode == Keys.Delete && iTSelStart == iIdx))
          {
            myData.Addr = iTSelStart; myData.Length = iTSelLen;
            if (myData.Length == 0)
            {
              if (myData.Addr > 0 && e.KeyCode == Keys.Back)
              {
                myData.Addr = myData.Addr - 1;
              }
              myData.Length = 1;
              myData.oldString = txtSQL.Text.Substring(myData.Addr, 1);
            }
            else
            {
              myData.oldString = txtSQL.SelectedText;
              // For Delete on a multi-character selection that ends in a newline and does not
              // start right after a newline, the recorded text drops that final newline.
              if (iTSelStart > 0 && myData.oldString.EndsWith("\n") && myData.oldString.Length > 1
                && e.KeyCode == Keys.Delete && (txtLastDat[iTSelStart - 1] != '\n'))
              {
                myData.oldString = myData.oldString.Substring(0, myData.oldString.Length - 1);
              }
            }
            myData.newString = "";
            myData.Mode = MODELIST.CUTDATA;
            myUndo.push(myData, true);
          }
        }
      }
      if (e.KeyCode == Keys.Home)
      {
        // Homeキー押下時に行先頭から文字列がある場合は、
        // 先のほうのインデント位置に移動、そうでないなら行先頭位置に移動とか
        iSel = txtSQL.SelectionStart;
        iCount = txtLastDat.Length;

        // Only applies when the caret is at the start of a line. It moves to the first character
        // that is not a space or tab; a newline also stops the scan. If only blanks remain to the
        // end of the text, the default Home handling applies.
        if (iSel == 0 || txtLastDat.Substring(iSel - 1, 1) == "\n")
        {
          blOk = false;
          for (iCal = iSel; iCal < iCount; iCal++)
          {
            switch (txtLastDat.Substring(iCal, 1))
            {
              case " ":
              case "\t":
                break;
              default:
                blOk = true;
                break;
            }
            if (blOk) { break; }
          }
          if (blOk)
          {
            txtSQL.SelectionStart = iCal;
            e.Handled = true;
          }
        }
      }
    }
    #endregion
    #region SQL文実行URA

    /// <summary>
    /// Runs the selected text, or the whole editor when nothing is selected. The text is trimmed
    /// and ends with one newline. Example: "  select 1 from dual  " becomes "select 1 from dual\n".
    /// The delimiter choice from cboDelim is passed to ExecSQL. It returns at once when there is no
    /// connection.
    /// </summary>
    private void btnExec_Click(object sender, EventArgs e)
    {
      if (myDyn == null) return;

      //丸め
      txtLastDat = txtSQL.Text;
      // 取り出し文章決定
      string SQL_TRM;
      if (txtSQL.SelectionLength != 0)
      {
        SQL_TRM = txtSQL.Text.Substring(txtSQL.SelectionStart, txtSQL.SelectionLength);
      }
      else
      {
        SQL_TRM = txtSQL.Text;
      }
      if (SQL_TRM.Trim() == "") { return; }
      SQL_TRM = SQL_TRM.Trim() + "\n";
      // DoEvents lets the status text repaint before the statement blocks the UI thread.
      stsInfo.Text = "実行中"; Application.DoEvents();
      pDelimMode = cboDelim.SelectedIndex;
      //オーバヘッドが増える可能性があります
      this.Cursor = Cursors.WaitCursor;
      // The stop flag is reset before each run.
      StopFinding = false;
      //取出し実行
      ExecSQL(SQL_TRM, false, pDelimMode);
      this.Cursor = Cursors.Default;
    }
    #endregion
  }
}

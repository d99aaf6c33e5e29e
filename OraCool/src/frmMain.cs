/*
 * Runs the main window, which holds a ten-row table of bind statistics and opens database and
 * plain-text editor windows, keeping each one in a growing array. Opening the first database
 * editor starts a second copy of the program with the argument STOP. It then waits until that copy
 * leaves its window handle in files in the startup folder, and hides that window. The name column
 * of the table is stored in settings BindName0 to BindName9, and the update button refreshes the
 * counts from ownBinds. Closing asks for confirmation when any editor text is unsaved, closes the
 * editors, saves the settings and kills the helper process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BinTA;

namespace OraCool
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Sets both the number of table rows and the length of ownBinds, so every loop over the
        /// table also indexes ownBinds safely.
        /// </summary>
        const int BindCount = 10;
        const string SYSNAME = "OraCoolEditor" ;
        const int SW_RESTORE = 9;
        private bool blStopProcess;
        /// <summary>
        /// The helper copy started with STOP and its main window handle, filled in once by the
        /// first database connection.
        /// </summary>
        internal System.Diagnostics.Process StopProcess;
        internal IntPtr stopWhnd;
        /// <summary>
        /// After each add, myEditors.Length equals CntEditors; closed editors are not removed,
        /// which is why the loops skip null entries.
        /// </summary>
        internal frmDBCtrl[] myEditors;
        internal int CntEditors;
        internal bool CloseReason;

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);
        internal static bool GetPreviousProcess()
        {
            bool blRes = false;
            System.Diagnostics.Process cProc = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] dProc = System.Diagnostics.Process.GetProcessesByName(cProc.ProcessName);

            foreach (System.Diagnostics.Process tProc in dProc)
            {
                if (tProc.Id != cProc.Id)
                {
                    // Paths are compared case-insensitively, so a process with the same name
                    // started from another folder does not count as a previous instance.
                    if (string.Compare(tProc.MainModule.FileName, cProc.MainModule.FileName, true) == 0) { blRes = true; }
                }
            }
            return blRes;
        }
        internal static void WakeupWindow(IntPtr hWnd)
        {
            //メインウィンドウが最小化されていれば、元に戻す
            if (IsIconic(hWnd))
            {
                // 9 is the Win32 restore command, applied only when the window is minimized,
                // before it is brought to the front.
                ShowWindowAsync(hWnd, SW_RESTORE);
            }
            //メインウィンドウを最前面に表示する
            SetForegroundWindow(hWnd);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public ConvoyLib.BindCtrl[] ownBinds;
        public int MaxBind { get { return BindCount; } }
        public string[] BindName { get { return this.GetBindName(); } }
        string[] GetBindName()
        {
            string[] sBind = new string[BindCount];
            for (int iLoop = 0; iLoop < BindCount; iLoop++)
            {
                sBind[iLoop] = this.grdBind[1, iLoop].Value.ToString();
            }
            return sBind;
        }
        public frmMain()
        {
            InitializeComponent();

            this.grdBind.RowCount = BindCount;
            this.ownBinds = new ConvoyLib.BindCtrl[BindCount];

            for (int iLoop = 0; iLoop < BindCount; iLoop++)
            {
                this.grdBind[0, iLoop].Value = (iLoop + 1);
                // Setting keys count from 0 while column 0 shows numbers from 1: row 3 displays 4
                // and loads BindName3.
                this.grdBind[1, iLoop].Value = Properties.Settings.Default["BindName"+iLoop.ToString()];
                this.grdBind[2, iLoop].Value = 0;
                this.grdBind[3, iLoop].Value = 0;
                this.grdBind[4, iLoop].Value = 0;
                this.grdBind[5, iLoop].Value = 0;

                this.ownBinds[iLoop] = new ConvoyLib.BindCtrlClass();
            }
        }

        /// <summary>
        /// 暗号化して保存したパスワードを戻す。戻せない値は空とする
        /// </summary>
        private static string ReadPwd(string saved)
        {
            // Yields an empty string when the stored text is not Base64 or cannot be decrypted for
            // the current Windows user, so the dialog then opens with no password.
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(saved), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException) { return ""; }
            catch (CryptographicException) { return ""; }
        }

        private void 接続CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDBCtrl[] myEditor;

            frmConnect myCon = new frmConnect();
            myCon.txtUser.Text = Properties.Settings.Default.LoginName;
            myCon.txtPwd.Text = ReadPwd(Properties.Settings.Default.LoginPwd);
            myCon.txtSID.Text = Properties.Settings.Default.LoginSID;
            myCon.txtBufSize.Text = Properties.Settings.Default.ConsoleBuffer.ToString() ;
            myCon.ShowDialog();
            if (myCon.DialogResult == DialogResult.OK)
            {
                frmDBCtrl myEdit = new frmDBCtrl(myCon.tUser, myCon.tPwd, myCon.tSID, myCon.iBuf ,this.CntEditors) ;
                // An editor that disposed itself during construction is dropped here, before any
                // login data is saved or the editor is registered.
                if (myEdit == null) return;
                if (myEdit.IsDisposed) return;

                if (myCon.chkKeepData.Checked)
                {
                    Properties.Settings.Default.LoginName = myCon.tUser;
                    // パスワードはこのユーザー用に暗号化して保存する
                    Properties.Settings.Default.LoginPwd = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(myCon.tPwd), null, DataProtectionScope.CurrentUser));
                    Properties.Settings.Default.LoginSID = myCon.tSID;
                    Properties.Settings.Default.ConsoleBuffer =myCon.iBuf;
                }
                myEdit.orgFrm = this;
                myEdit.Show();
                myEdit.Focus();

                myEditor = this.myEditors ;
                // Grows the array by one, e.g. with 2 editors CntOrg is 2, the new array has
                // length 3, the old two are copied and the new editor goes to index 2.
                int CntOrg = this.CntEditors++;
                this.myEditors = new frmDBCtrl[CntEditors];
                if (myEditor != null) { myEditor.CopyTo(this.myEditors, 0); }
                this.myEditors[CntOrg] = myEdit;

                //最初のバインド枠の場合、アウトスコープモニタ用stopロールを作成する
                //-- バインド枠が１つでもあるうちは、常時自分呼出対応
                if (!blStopProcess)
                {
                    string saveFile = Application.StartupPath + "\\b.b";
                    string holdFile = Application.StartupPath + "\\s.s";
                    // Old files are removed first, so the wait loop below cannot be ended by a
                    // file from an earlier run.
                    File.Delete(saveFile);
                    File.Delete(holdFile);

                    //以下、別プロセスを作り、自分呼出する
                    StopProcess = new Process();
                    // Element 0 of the command line is this program's own path, so the helper is
                    // another copy of this executable.
                    StopProcess.StartInfo.FileName = Environment.GetCommandLineArgs()[0];
                    StopProcess.StartInfo.Arguments = "STOP"; //別プロセスには引数=STOPを渡して 「アウトスコープ発見用制御」 に使う旨伝える。
                    StopProcess.Start();

                    //別プロセスが起動した旨をファイルとして受け取ったら待ち状態を解除
                    while (!File.Exists(holdFile))
                    {
                        // Polls every 100 ms until s.s appears; if the helper ends first, the
                        // method returns and leaves the editor open with no helper.
                        if (StopProcess.HasExited) return;
                        Thread.Sleep(100);
                    }

                    //別プロセスが保存したフォームのハンドルを先に受け取っておく
                    StreamReader sr = new StreamReader(saveFile);
                    // The first line of b.b holds the helper's window handle as a decimal integer.
                    stopWhnd = (IntPtr)int.Parse(sr.ReadLine());
                    sr.Close();
                    // s.s must be deleted here, because OraOCIClass.Run cancels the running
                    // statement whenever a file of that name exists in the program folder.
                    File.Delete(holdFile);
                    File.Delete(saveFile);

                    blStopProcess = true;
                    // Command 0 hides the helper window instead of showing it.
                    ShowWindowAsync(this.stopWhnd, 0);
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            for (int iLoop = 0; iLoop < BindCount; iLoop++)
            {
                this.grdBind[2, iLoop].Value = this.ownBinds[iLoop].BindCount;
                // Column 3 is the plain binds: the total minus array and returning binds, e.g. 7 −
                // 2 − 1 = 4.
                this.grdBind[3, iLoop].Value = this.ownBinds[iLoop].BindCount - this.ownBinds[iLoop].ArrayCount - this.ownBinds[iLoop].RetBindCount;
                this.grdBind[4, iLoop].Value = this.ownBinds[iLoop].ArrayCount;
                this.grdBind[5, iLoop].Value = this.ownBinds[iLoop].RetBindCount;
            }
        }

        private void grdBind_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Header cells (row −1) and every column except the name column are ignored; the value
            // is only written to disk when Save runs on closing.
            if (e.ColumnIndex != 1) return; 
            Properties.Settings.Default["BindName" + e.RowIndex.ToString()] = this.grdBind[e.ColumnIndex, e.RowIndex].Value.ToString();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            int iLoop, jLoop;
            // Becomes true at the first unsaved text window found in any editor, which ends both
            // loops early.
            bool blNochack = false;

            //非保存がある場合、確認して、中止できるようにしておく。
            for (iLoop = 0; iLoop < CntEditors; iLoop++)
            {
                if (myEditors[iLoop] == null)  continue;
                for (jLoop = 0; jLoop < myEditors[iLoop].rchCount; jLoop++)
                {
                    if (!myEditors[iLoop].TextWinds[jLoop].Saved)
                    {
                        blNochack = true;
                        break;
                    }
                }
                if (blNochack) break;
            }
            if (blNochack)
            {
                if (MessageBox.Show("全てのウィンドウを廃棄し終了します\r\n宜しいですか？", SYSNAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Set before the editors are closed, so it is already true while their closing runs.
            this.CloseReason = true;
            for (iLoop = 0; iLoop < CntEditors; iLoop++)
            {
                if (myEditors[iLoop] == null) continue;
                myEditors[iLoop].Close();
            }
            // Writes the bind names from the table edits together with any login data kept on
            // connection.
            Properties.Settings.Default.Save();

            //ウィンドウメッセージ受取りプロセスを持っていたら、そのプロセスを落とす。
            if (blStopProcess)
            {
                if (StopProcess != null)
                {
                    if (!StopProcess.HasExited)
                    {
                        // The helper has no other way to end in this code, so it is killed here if
                        // it is still running.
                        StopProcess.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the registry key read-only; the message shown depends on whether the stored value
        /// equals the one written by mnuMainHelpRegister_Click.
        /// </summary>
        private void mnuMainHelpVer_Click(object sender, EventArgs e)
        {
            Microsoft.Win32.RegistryKey cKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SoftWare\\\\VECTOR\\\\q5l2h3xDh3D", false);

            if (cKey == null || cKey.GetValue("rp1okWJCnWU0d@", "Nothing").ToString() != "raNoiGg.bmUs")
            {
                MessageBox.Show("OraCollEditor Ver2.1\r\nこのソフトウェアはシェアウェアです。\r\n継続してご利用の場合、Vectrorよりキーをご購入ください", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                cKey.Close();
                MessageBox.Show("OraCollEditor Ver2.1\r\nバージョンアップ等は http://www.updates.example/editor で行っております", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void mnuMainHelpRegister_Click(object sender, EventArgs e)
        {
            frmGetData myFrm = new frmGetData("登録キーを入力してください", "");
            myFrm.Text = "登録キー入力";
            if (myFrm.ShowDialog() == DialogResult.OK)
            {
                // On a match, writes the registry value that mnuMainHelpVer_Click checks; any
                // other input only shows a warning.
                if (myFrm.sRes == "REGISTRATION_KEY_PLACEHOLDER")
                {
                    Microsoft.Win32.RegistryKey cKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SoftWare\\\\VECTOR\\\\q5l2h3xDh3D");
                    cKey.SetValue("rp1okWJCnWU0d@", "raNoiGg.bmUs");
                    cKey.Close();
                    MessageBox.Show("お買い上げありがとうございます\n登録は正常に完了しました", "OraCool登録", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("キーの値が違っています", "OraCool登録", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void mnuMainText_Click(object sender, EventArgs e)
        {
            frmDBCtrl[] myEditor;

            // A text editor needs no login and is added to myEditors in the same grow-by-one way,
            // but it does not start the helper process.
            frmDBCtrl myEdit = new frmDBCtrl(this.CntEditors);
            myEdit.orgFrm = this;
            myEditor = this.myEditors;
            int CntOrg = this.CntEditors++;
            this.myEditors = new frmDBCtrl[CntEditors];
            if (myEditor != null) { myEditor.CopyTo(this.myEditors, 0); }
            this.myEditors[CntOrg] = myEdit;

            myEdit.Show();
            myEdit.Focus();
        }

        private void mnuMainBinTA_Click(object sender, EventArgs e)
        {
            // This window is not added to myEditors, so closing the main form does not close it
            // explicitly.
            BinTA.FormBinTA gg = new BinTA.FormBinTA();
            gg.RegisterKey = "BINTA_REGISTER_KEY_PLACEHOLDER";
            gg.Show();
        }

        private void mHelpV_Click(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\OraCoolEditor.chm"))
            {
                // Opens the help file through its shell file association.
                Process.Start(Application.StartupPath + "\\OraCoolEditor.chm");
            }
            else
            {
                MessageBox.Show("ヘルプファイルが見つかりませんでした", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

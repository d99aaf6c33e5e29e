/*
 * Runs editor text against Oracle and drives a PL/SQL debug session for the frmDBCtrl form.
 * ExecSQL either shows a SELECT in the grid through myDyn, or splits other text into statements or
 * HOST command lines and runs each one, reporting failures through ExeSqlErr and server output
 * through DBMS_OUTPUT. dbgStart works out what to debug, recompiles it for debugging, builds a
 * call statement and copies the bind values, then starts dbgMain on a worker thread that acts as
 * the debug target on its own connection. The two threads pass work through shared fields such as
 * dbgSQL, dbgSesID, dbgBlRun, dbgBlNow and dbgBlEnable, each side polling with short sleeps.
 * CreateDebugSQL builds the block that synchronizes with or continues the target.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using ConvoyLib;
namespace OraCool
{
    public partial class frmDBCtrl : Form
    {
        /// <summary>
        /// blIgnoreErr lets later statements run after one fails. iDelMode picks the separator: 0
        /// infers it from the leading keyword, 1 splits at a semicolon before a line end, and 2
        /// splits at a line holding only a slash. Any other value returns before anything runs.
        /// </summary>
        private void ExecSQL(string sql, bool blIgnoreErr, int iDelMode)
        {
            // Input that is only whitespace does nothing at all, so there is no server-output
            // fetch and no bind clear.
            if (sql.Trim() == "") return;
            string errors = null;
            bool blUseHost = false;
            bool blHostCmd = false;

            // Keyword detection and the whole SELECT path use this comment-stripped text. The
            // statement path still splits the original sql, so the server receives the comments
            // there.
            var strngSQL = myRichCtrl.RemoveComments(sql, myRichForm);

            // Because of the Length > 6 test, a bare six-character "SELECT" takes the statement
            // path.
            if (strngSQL.Length > 6 && strngSQL.Substring(0, 6).ToUpper() == "SELECT")
            {
                // One trailing semicolon, with or without a following newline, is removed because
                // the query goes out as a single statement. For example, "SELECT 1 FROM DUAL;\n"
                // becomes "SELECT 1 FROM DUAL".
                if (strngSQL.EndsWith(";\n"))
                    sql = strngSQL.Substring(0, strngSQL.Length - 2);
                else if (strngSQL.EndsWith(";"))
                    sql = strngSQL.Substring(0, strngSQL.Length - 1);
                else
                    sql = strngSQL;

                // In this file, StopWindow(true) and StopWindow(false) bracket each long database
                // or process step. BreakSQL is checked once the call returns.
                StopWindow(true);
                var result = myDyn.CreateArrayset(sql, myBind);
                // Status 0, 1 and 100 count as non-failures here. Any other status is read from
                // the error text, and only an ORA-02287 prefix gets a retry.
                if (!BreakSQL() && myDyn.status != 0 && myDyn.status != 1 && myDyn.status != 100)
                {
                    // On ORA-02287 the query is run again as a dynaset. MakeDBGrid is then called
                    // with a zero count and blUseHost set.
                    result = 0;
                    myDyn.GetLastErr(ref errors);
                    switch (errors.Substring(0, 10))
                    {
                        case "ORA-02287:":
                            myDyn.CreateDynaset(sql, myBind);
                            blUseHost = true;
                            break;
                    }
                }
                StopWindow(false);
                // Status is tested again after the possible retry. A successful ORA-02287 retry
                // goes on to the grid, while any other failure is reported and sets result to -1,
                // which skips the grid.
                if (myDyn.status != 0 && myDyn.status != 1 && myDyn.status != 100)
                {
                    ExeSqlErr(myDyn);
                    result = -1;
                }
                if (result >= 0)
                {
                    // Status 1 is passed to ExeSqlErr, which treats it as an error, yet the grid
                    // is still built with blUseHost set.
                    if (myDyn.status == 1)
                    {
                        ExeSqlErr(myDyn);
                        blUseHost = true;
                    }
                    // The grid is reset to read-only, with no edit table, before it is filled from
                    // the query.
                    grdRecord.GridColor = SystemColors.ControlDark;
                    GridEditable = false;
                    GridEditTable = "";
                    txtGridTbl.Visible = false;
                    MakeDBGrid(result, blUseHost);
                }
            }
            else
            {
                // delstr is appended to each piece that does not already end with it. It stays
                // empty except for BEGIN/DECLARE blocks, so ordinary statements go out without
                // their semicolon.
                var delstr = "";
                string[] delarray;
                switch (iDelMode)
                {
                    // Mode 0 checks, in this order, for a PL/SQL block, then CREATE/REPLACE, then
                    // HOST, and otherwise falls back to semicolon splitting.
                    case 0: //""
                        if (strngSQL.Length > 8)
                            if (strngSQL.Substring(0, 5).ToUpper() == "BEGIN" || strngSQL.Substring(0, 7).ToUpper() == "DECLARE")
                            {
                                // Split drops the separator, so delstr puts "END;" back. For
                                // example, "BEGIN\n NULL;\nEND;\n" yields "BEGIN\n NULL;\n", which
                                // runs as "BEGIN\n NULL;\nEND;".
                                delarray = new string[] { "END;\n", "end;\n", "End;\n" };
                                delstr = "END;";
                                break;
                            }
                        if (strngSQL.Length > 6)
                            if (strngSQL.Substring(0, 6).ToUpper() == "CREATE" || strngSQL.Substring(0, 7).ToUpper() == "REPLACE")
                            {
                                // CREATE/REPLACE text is split only at slash lines, so semicolons
                                // inside a stored body stay intact. The bind checkbox is also
                                // cleared.
                                chkuseBind.Checked = false;
                                delarray = new string[] { "\n/\n" };
                                break;
                            }
                        // Text starting with "HOST " is run as operating-system commands, with
                        // several commands separated by slash lines.
                        if (strngSQL.Length > 5 && strngSQL.Substring(0, 5).ToUpper() == "HOST ")
                        {
                            delarray = new string[] { "\n/\n" };
                            blHostCmd = true;
                        }
                        else
                            delarray = new string[] { ";\r\n", ";\n" };
                        break;
                    case 1: //";"
                        delarray = new string[] { ";\r\n", ";\n" };
                        break;
                    case 2: //"/"
                        delarray = new string[] { "\n/\n", "\r\n/\r\n" };
                        break;
                    // An unknown mode returns here, skipping both DBMS_OUTPUT and ClearBind.
                    default:
                        return;
                }
                // RemoveEmptyEntries drops the blank pieces left between consecutive separators.
                // iEnd is the number of pieces that remain.
                var strmon = sql.Split(delarray, StringSplitOptions.RemoveEmptyEntries);
                var iEnd = strmon.GetUpperBound(0) + 1;

                bool blBreak;
                var Ret = 0;

                if (blHostCmd)
                {
                    StopWindow(true);
                    blBreak = false;
                    // One Process object serves every command, and its StartInfo is rewritten for
                    // each piece.
                    var proc = new Process();
                    proc.OutputDataReceived += HostProcess_OutputDataReceived;
                    for (int i = 0; i < iEnd; i++)
                    {
                        // The piece is split on spaces and newlines. arg[0] is the HOST word,
                        // arg[1] the program, and the rest are joined with single spaces. For
                        // example, "HOST ping -n 2 x\n" gives FileName "ping" and Arguments "-n 2
                        // x".
                        string[] arg = strmon[i].Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                        proc.StartInfo.FileName = arg[1];
                        proc.StartInfo.Arguments = string.Join(" ", arg, 2, arg.Length - 2);
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.RedirectStandardInput = false;
                        proc.StartInfo.RedirectStandardOutput = true;
                        // If the program cannot be started directly, the whole command line is
                        // retried through the ComSpec shell with /c. If that also fails, the first
                        // error goes to the console and the loop moves on to the next command.
                        try
                        {
                            proc.Start();
                        }
                        catch (System.ComponentModel.Win32Exception e1)
                        {
                            proc.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
                            proc.StartInfo.Arguments = "/c " + string.Join(" ", arg, 1, arg.Length - 1);
                            try
                            {
                                proc.Start();
                            }
                            catch
                            {
                                txtConsole.Text += e1.Message + "\r\n";
                                continue;
                            }
                        }
                        catch (Exception e2)
                        {
                            txtConsole.Text += e2.Message + "\r\n";
                            continue;
                        }
                        var outTask = proc.StandardOutput.ReadToEndAsync();
                        // The process is polled every 100 ms. A break request stops the
                        // monitoring, leaves the process running and skips all remaining commands.
                        while (!proc.HasExited)
                        {
                            System.Threading.Thread.Sleep(100);
                            if (BreakSQL())
                            {
                                blBreak = true;
                                break;
                            }
                        }
                        if (blBreak) break;
                        // Standard output is read while the process runs, so a command that
                        // fills the pipe buffer does not block before exiting.
                        var deribery = outTask.Result;
                        // ExitCode is written after the captured output, together with the quoted
                        // FileName. After the shell fallback, that name is the shell.
                        proc.WaitForExit();
                        if (deribery != "")
                            txtConsole.Text += deribery;
                        txtConsole.Text += "\"" + proc.StartInfo.FileName + "\" ExitCode = (" + proc.ExitCode.ToString() + ")\r\n";
                    }
                    // The status text tells apart an abandoned run from a finished one.
                    if (blBreak)
                        stsInfo.Text = "監視処理を打ち切り、プロセスを見捨てました";
                    else
                        stsInfo.Text = "終了しました";
                    StopWindow(false);
                }
                else
                {
                    StopWindow(true);
                    for (int i = 0; i < iEnd; i++)
                    {
                        // Pieces that are only a slash are skipped.
                        if (strmon[i].Trim() == "/" || strmon[i].Trim() == "/\n") continue;
                        // A piece that starts with @ is loaded as a file through LoadFile rather
                        // than executed.
                        if (strmon[i][0] == '@')
                        {
                            LoadFile(strmon[i].Substring(1));
                            continue;
                        }
                        // Ret adds up the return values of ExecuteSQL, and that total is shown as
                        // the processed count. When delstr is empty, EndsWith is true, so the
                        // piece is sent unchanged.
                        Ret += myDyn.ExecuteSQL((strmon[i].TrimEnd().EndsWith(delstr, StringComparison.OrdinalIgnoreCase) ? strmon[i] : strmon[i] + delstr), myBind);
                        // Unless errors are ignored, the first failure stops the loop and selects
                        // the failing text in txtSQL. One trailing newline is trimmed first.
                        // Because IndexOf finds the first occurrence, a repeated statement
                        // highlights its earlier copy, and text that cannot be found selects
                        // everything.
                        if (!blIgnoreErr && myDyn.status != 0)
                        {
                            if (strmon[i].EndsWith("\n"))
                                strmon[i] = strmon[i].Substring(0, strmon[i].Length - 1);
                            var pos = txtSQL.Text.IndexOf(strmon[i]);
                            if (pos < 0)
                            {
                                txtSQL.SelectAll();
                                break;
                            }
                            txtSQL.SelectionStart = pos;
                            txtSQL.SelectionLength = strmon[i].Length;
                            break;
                        }
                    }
                    StopWindow(false);
                    // The completion message appears only when ExeSqlErr finds no error. A Ret of
                    // 0 gives a generic completion message, and any other value is shown as a
                    // count.
                    if (!ExeSqlErr(myDyn))
                    {
                        if (Ret == 0)
                            stsInfo.Text = "完了しました";
                        else
                            stsInfo.Text = Ret.ToString() + " 件のデータを処理しました";
                        // When binds exist, the bind grid is rebuilt and tab index 2 is selected.
                        if (myBind != null)
                        {
                            MakeBindGrid();
                            tabInform.SelectedIndex = 2;
                        }
                    }
                }
            }
            // Server output is fetched after both SQL paths but not after HOST commands. Binds are
            // cleared whichever path reached this point.
            if (!blHostCmd) DBMS_OUTPUT();
            pBind.ClearBind();
        }

        /// <summary>
        /// Fetches server output one line at a time through conDyn and conBind, which must already
        /// hold bind 0 for :vLINE and bind 1 for :vSTAT. The loop stops when GetNumber on bind 1
        /// returns 1 or stat becomes -1. It returns true only when at least one line was read.
        /// </summary>
        private bool DBMS_OUTPUT()
        {
            var consle = "";
            short stat = 0;
            var ret = false;
            while (true)
            {
                conDyn.ExecuteSQL("BEGIN DBMS_OUTPUT.GET_LINE( :vLINE, :vSTAT);END;", conBind);
                if (conBind.GetNumber(1, 0, ref stat) == 1 || stat == -1) break;
                consle += conBind.GetString(0, 0) + "\r\n";
                ret = true;
            }
            if (ret)
            {
                txtConsole.Text += consle;
                tabInform.SelectedIndex = 1;
                // After switching to tab 1, the block just appended is located with LastIndexOf,
                // then selected and scrolled into view.
                txtConsole.SelectionStart = txtConsole.Text.LastIndexOf(consle);
                txtConsole.SelectionLength = consle.Length;
                txtConsole.ScrollToCaret();
            }
            return ret;
        }

        /// <summary>
        /// Each line of data is appended with no line break added.
        /// </summary>
        private void HostProcess_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            txtConsole.Text += e.Data;
        }

        /// <summary>
        /// Any status other than 0 and 100 is an error, including 1, and the method returns true in
        /// that case. Error text longer than 30 characters goes to the console with \n converted to
        /// \r\n. Shorter text puts its first line in the status bar.
        /// </summary>
        private bool ExeSqlErr(OraOCIDyn tDyn)
        {
            var ErrF = tDyn.status != 0 && tDyn.status != 100;
            string errors = null;
            var ret = ErrF;
            if (ErrF)
            {
                tDyn.GetLastErr(ref errors);
                if (errors.Length > 30)
                {
                    txtConsole.Text += errors.Replace("\n", "\r\n");
                    stsInfo.Text = "エラー詳細はコンソールに出力しました";
                }
                else
                    stsInfo.Text = errors.Split('\n')[0];

                // Status 99 or ORA-03127 marks the session as unusable. The tree, the grid and two
                // menus are disabled, and nothing in this file enables them again.
                if (tDyn.status == 99 || errors.IndexOf("ORA-03127:") != -1)
                {
                    stsInfo.Text = "データの要求に対する無視";
                    txtConsole.Text += "OraCoolEditor:このセッションでのDB操作をこれ以上行えません\r\n一度終了し新しくセッションを開いてください\r\nコミットしていない更新データはロールバックされます\r\n※必要のないアウトバインド設定が行われている可能性があります";
                    treeTable.Enabled = grdRecord.Enabled = mnuMainSetting.Enabled = mnuAdm.Enabled = false;
                    tabInform.SelectedIndex = 1;
                    txtConsole.SelectionLength = 0;
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs on the worker thread that dbgStart creates and acts as the debug target session. It
        /// opens its own connection, enables DBMS_OUTPUT with OutputBufSize and calls
        /// DBMS_DEBUG.INITIALIZE, then publishes the session id in dbgSesID for dbgStart, or "ERR"
        /// on failure. After that it loops: each pass runs the statement posted in dbgSQL with
        /// binds rebuilt from dbgMyBind and copies the results back, until dbgSQL is "END".
        /// </summary>
        private void dbgMain()
        {
            short outID = 0;
            uint outSIZE = 0;
            // These locals hide the conDyn and conBind members that DBMS_OUTPUT uses, so the
            // target works on a separate connection.
            OraOCI conDB;
            OraOCIDyn conDyn;
            BindCtrl conBind;
            String dbgString;
            int count = 0;
            conDB = new OraOCI();
            conDB.OpenDB(MySid, MySchema, pPasswd);
            conDyn = new OraOCIDyn();
            conDyn.SetDB(conDB);
            conBind = new BindCtrl();
            conBind.AddNumBind("vBUFSIZE", 0, OutputBufSize);
            conDyn.ExecuteSQL("BEGIN DBMS_OUTPUT.ENABLE(:vBUFSIZE);END;", conBind);
            dbgString = "SELECT DBMS_DEBUG.INITIALIZE ID FROM DUAL";
            conDyn.CreateDynaset(dbgString, null);
            // dbgBlEnable is set before dbgSesID is published. dbgStart waits for a non-empty
            // dbgSesID and then checks dbgBlEnable, so the reverse order could make it return
            // early.
            if (conDyn.status == 0)
            {
                dbgBlEnable = true;
                dbgSesID = conDyn.GetString(0);
            }
            else
            {
                dbgSesID = "ERR";
                conDyn.CloseRecordset();
                conDB.CloseDB();
                conDB = null;
                dbgBlEnable = false;
                return;
            }
            if (dbgStrNoNameName != "")
                dbgString = "ALTER SESSION SET PLSQL_DEBUG = TRUE";
            conDyn.ExecuteSQL(dbgString, null);
            dbgString = "BEGIN DBMS_DEBUG.DEBUG_ON();END;";
            conDyn.ExecuteSQL(dbgString, null);
            while (true)
            {
                if (!Registered)
                {
                    MessageBox.Show(
                        "このソフトウェアはシェアウェアです\n引き続きご利用の場合はライセンスキーをご購入ください\nライセンスキーはVECTORで販売しております",
                        SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                conBind.ClearBind();
                // "END" closes the connection, clears every debug flag and MyBreak, and ends the
                // thread. dbgStart posts it and then waits for dbgBlEnable to become false.
                if (dbgSQL == "END" && conDB != null)
                {
                    dbgSesID = "";
                    conDyn.CloseRecordset();
                    conDB.CloseDB();
                    conDB = null;
                    dbgBlRun = false;
                    dbgBlNow = false;
                    MyBreak = null;
                    dbgBlEnable = false;
                    return;
                }
                dbgString = dbgSQL;
                // A result bind of up to 4000 characters is added only when the statement assigns
                // :vrSTRRes, as the function call built by dbgStart does.
                if (dbgString.IndexOf(":vrSTRRes := ") != -1)
                    conBind.AddStrBind("vrSTRRes", 0, "", 4000);
                object dbgBufs;
                if (dbgMyBind != null)
                {
                    count = dbgMyBind.Length;
                    // Binds are rebuilt from the snapshot on each pass. A null NUMBER is passed
                    // with indicator -1, a string or CLOB takes its width from intVal, and a
                    // binary bind uses binVal.Length.
                    for (var n = 0; n < count; n++)
                        switch (dbgMyBind[n].Kind)
                        {
                            case FLDMD.NUMBER:
                                outID = (short)(dbgMyBind[n].NulVal ? -1 : 0);
                                conBind.AddNumBind(dbgMyBind[n].Name, 0, dbgMyBind[n].intVal, outID);
                                break;
                            case FLDMD.STRING:
                                conBind.AddStrBind(dbgMyBind[n].Name, 0, dbgMyBind[n].strVal, (uint)dbgMyBind[n].intVal);
                                break;
                            case FLDMD.CLOB:
                                conBind.AddStrBind(dbgMyBind[n].Name, 0, dbgMyBind[n].strVal, (uint)dbgMyBind[n].intVal);
                                break;
                            case FLDMD.BLOB:
                                conBind.AddBLobBind(dbgMyBind[n].Name, 0, dbgMyBind[n].binVal, (uint)dbgMyBind[n].binVal.Length);
                                break;
                            case FLDMD.VARBIN:
                                conBind.AddBinBind(dbgMyBind[n].Name, 0, dbgMyBind[n].binVal, (uint)dbgMyBind[n].binVal.Length);
                                break;
                        }
                }
                else
                    count = 0;
                // dbgSQL is cleared before the run, so the wait below only ends once a new request
                // is posted. dbgBlNow tells dbgStart that the request was taken. dbgBlRun stays
                // true while ExecuteSQL is blocked under debugger control.
                dbgSQL = "";
                dbgBlRun = true;
                dbgBlNow = true;
                conDyn.ExecuteSQL(dbgString, conBind);
                dbgBlRun = false;
                // On success, values are copied back into dbgMyBind and the function result into
                // dbgResult. On failure, the error appears in a message box raised from this
                // worker thread.
                if (conDyn.status == 0)
                {
                    // GetBindNo returns a negative number when :vrSTRRes was not bound, which
                    // leaves dbgResult unchanged.
                    outID = (short)conBind.GetBindNo("vrSTRRes");
                    if (outID >= 0)
                        dbgResult = conBind.GetString(outID, 0);
                    for (var n = 0; n < count; n++)
                        switch (dbgMyBind[n].Kind)
                        {
                            case FLDMD.NUMBER:
                                dbgMyBind[n].intVal = conBind.GetNumberByName(dbgMyBind[n].Name, 0, ref outID);
                                dbgMyBind[n].NulVal = (outID == -1);
                                break;
                            case FLDMD.STRING:
                            case FLDMD.CLOB:
                                dbgMyBind[n].strVal = conBind.GetStringByName(dbgMyBind[n].Name, 0);
                                break;
                            case FLDMD.BLOB:
                            case FLDMD.VARBIN:
                                dbgBufs = new byte[0];
                                conBind.GetBinaryByName(dbgMyBind[n].Name, 0, ref dbgBufs, ref outSIZE);
                                dbgMyBind[n].binVal = (byte[])dbgBufs;
                                break;
                        }
                }
                else
                {
                    conDyn.GetLastErr(ref dbgString);
                    MessageBox.Show(string.Format("{0}", dbgString), SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // The thread waits in 100 ms steps for the next request, then pauses a further 100
                // ms.
                while (dbgSQL == "")
                    System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Entry point for the Go button. When the target is already running, it only continues
        /// with BREAK_RETURN for as long as dbgContinue returns 1, and a 2 calls dbgGetErr.
        /// Otherwise it picks the program to debug, posts the call to dbgMain, attaches this
        /// session and steps to the first call.
        /// </summary>
        private void dbgStart()
        {
            short outID = 0;
            uint outSIZE = 0;
            string delstr = "";
            string pos;
            var n = 0;
            var Block = false;
            var sbBreakStr = new System.Text.StringBuilder();
            const string UFCN_ERR = "デバッグを行うプログラムを指定してください";
            var notFoundMsg = "デバッグ対象のプログラムが見つかりませんでした";
            string[] buf;
            object dbgBufs;
            if (dbgBlRun) //継続実行かを判断
            {
                do
                {
                    if (!dbgBlRun) break;
                    n = dbgContinue("DBMS_DEBUG.BREAK_RETURN", true);
                } while (n == 1);
                if (n == 2) dbgGetErr();
                return;
            }
            dbgBlNow = false;
            // An empty program box means the editor text is debugged as an anonymous block.
            pos = txtDbgPrg.Text.ToUpper();
            if (pos == "")
            {
                dbgBlPack = false;
                delstr = txtSQL.Text.Trim().ToUpper();
                if (delstr == "")
                {
                    MessageBox.Show(UFCN_ERR, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // pos doubles as the refusal text, so any non-empty value refuses. Queries,
                // CREATE/REPLACE text and a read-only tab whose name starts with DEBUG_ cannot be
                // debugged, and a later check overrides the text set by an earlier one.
                if (delstr.StartsWith("SELECT"))
                {
                    pos = "問い合わせ";
                }
                if (delstr.StartsWith("CREATE") || delstr.StartsWith("REPLACE"))
                {
                    pos = "オブジェクト作成";
                }
                if (TextWinds[CurrentTextNo].TextName.StartsWith("DEBUG_") && txtSQL.ReadOnly)
                {
                    pos = "デバッグソース";
                }
                if (pos != "")
                {
                    MessageBox.Show(pos + "はデバッグ実行できません", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // "NONAME" marks the anonymous case and pos holds the tab name. Block restarts a
                // running target when the previous run left dbgStrNoNameName empty, as named runs
                // do.
                delstr = "NONAME";
                pos = TextWinds[CurrentTextNo].TextName;
                if (dbgStrNoNameName == "")
                    Block = true;
            }
            else
            {
                // "PKG.MEMBER" sets dbgBlPack and cuts pos to "PKG". A name that ends in a dot is
                // rejected.
                n = pos.IndexOf('.');
                if (n != -1)
                {
                    if (n == pos.Length - 1)
                    {
                        MessageBox.Show(UFCN_ERR, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    dbgBlPack = true;
                    pos = pos.Substring(0, n);
                }
                else
                    dbgBlPack = false;
                pBind.AddStrBind("vNAME", 0, pos);
                // The object must exist in USER_PLSQL_OBJECT_SETTINGS, and its TYPE is kept in
                // delstr. Each row still showing PLSQL_DEBUG = FALSE triggers a COMPILE DEBUG.
                pDyn.CreateArrayset("SELECT TYPE,PLSQL_DEBUG FROM USER_PLSQL_OBJECT_SETTINGS WHERE NAME = :vNAME", pBind);
                if (pDyn.EOF != 0)//存在しないデバッグ実行はできないように
                {
                    pBind.ClearBind();
                    MessageBox.Show(notFoundMsg, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                delstr = pDyn.GetString(0);
                StopWindow(true);
                while (pDyn.EOF == 0)
                {
                    if (pDyn.GetString(1) == "FALSE")
                        pDyn.ExecuteSQL(string.Format("ALTER {0} {1} COMPILE DEBUG", delstr, pos), null);
                    pDyn.MoveNext();
                }
                pBind.AddStrBind("vOWNER", 0, MySchema);
                // Same-owner objects it references that are not yet compiled for debugging are
                // recompiled too. This goes through pDyn2 so that the cursor pDyn holds over this
                // result stays intact.
                pDyn.CreateArrayset("SELECT REFERENCED_NAME, REFERENCED_TYPE ,PLSQL_DEBUG FROM USER_DEPENDENCIES UD INNER JOIN USER_PLSQL_OBJECT_SETTINGS UPO ON UD.REFERENCED_NAME = UPO.NAME WHERE UD.NAME = :vNAME AND REFERENCED_OWNER = :vOWNER AND PLSQL_DEBUG = 'FALSE'", pBind);
                while (pDyn.EOF == 0)
                {
                    pDyn2.ExecuteSQL(
                        string.Format("ALTER {0} {1} COMPILE DEBUG",
                                      pDyn.GetString(1),
                                      pDyn.GetString(0)), null);
                    pDyn.MoveNext();
                }
                StopWindow(false);
                pBind.ClearBind();
                if (dbgBlPack)    // パッケージの場合、関数、手続きが存在するか確認
                {
                    dbgStrPackName = pos;
                    var sbSource = new System.Text.StringBuilder();
                    // The package source is joined line by line, upper-cased and stripped of
                    // comments before the member name is searched for.
                    var srcSQL = "SELECT TEXT FROM USER_SOURCE WHERE NAME = :vNAME AND TYPE = :vTYPE ORDER BY LINE";
                    pBind.AddStrBind("vNAME", 0, pos);
                    pBind.AddStrBind("vTYPE", 0, WDPACKAGE);
                    pos = txtDbgPrg.Text.ToUpper();
                    pos = txtDbgPrg.Text.Substring(txtDbgPrg.Text.IndexOf('.') + 1).ToUpper();
                    pDyn.CreateArrayset(srcSQL, pBind);
                    while (pDyn.EOF == 0)
                    {
                        sbSource.Append(pDyn.GetString(0).ToUpper());
                        pDyn.MoveNext();
                    }
                    var source = myRichCtrl.RemoveComments(sbSource.ToString(), myPLSQLForm);
                    pBind.ClearBind();
                    var startPos = 0;
                    var endIndex = pos.Length;
                    while (true)
                    {
                        // A hit counts only when SeparaterCheck accepts the characters on both
                        // sides. The scan then steps back over separators and the word before the
                        // name. That word must start with WDFUNCTION or WDPROCEDURE, otherwise the
                        // first whole-word hit ends the search as not found.
                        if ((n = source.IndexOf(pos, startPos)) == -1)
                        {
                            MessageBox.Show(notFoundMsg, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        if (n == 0) startPos += 1;
                        else if ((SeparaterCheck(source[n - 1]) && SeparaterCheck(source[n + endIndex])))
                        {
                            var nowLet = n - 1;
                            while (nowLet > 0 && SeparaterCheck(source[nowLet]))
                                nowLet -= 1;
                            while (nowLet > 0 && !SeparaterCheck(source[nowLet]))
                                nowLet -= 1;
                            if (source.Substring(nowLet + 1).StartsWith(WDFUNCTION))
                            {
                                delstr = WDFUNCTION;
                                break;
                            }
                            if (source.Substring(nowLet + 1).StartsWith(WDPROCEDURE))
                            {
                                delstr = WDPROCEDURE;
                                break;
                            }
                            MessageBox.Show(notFoundMsg, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        else startPos = n + 1;
                    }
                    // pos is restored to the full "PKG.MEMBER" text for the call statement.
                    pos = txtDbgPrg.Text.ToUpper();   // パッケージ名を確定するために戻す
                }
                else if (delstr.StartsWith(WDPACKAGE))
                {
                    // A package named without a member is rejected.
                    MessageBox.Show(notFoundMsg, SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                pBind.ClearBind();
                // The status of the last package query is checked before continuing.
                if (ExeSqlErr(pDyn))
                    return;
                if (dbgStrNoNameName != "")
                    Block = true;
            }
            // A running target is told to finish, and the code waits until dbgMain clears
            // dbgBlEnable.
            if (Block && dbgBlEnable)
            {
                dbgSQL = "END";
                while (dbgBlEnable)
                    System.Threading.Thread.Sleep(10);
            }
            // The editor binds are copied into dbgMyBind so the worker thread never reads myBind.
            // buf collects the placeholders, so binds A and B give the argument list ":A, :B".
            dbgUseBind = myBind;
            if (myBind == null)
            {
                dbgMyBind = null;
                buf = null;
            }
            else
            {
                n = myBind.BindCount;
                dbgMyBind = new BindDataInfo[n];
                buf = new string[n];
                for (var i = 0; i < n; i++)
                {
                    dbgMyBind[i].Kind = (FLDMD)myBind.GetBindValueType(i);
                    dbgMyBind[i].Name = myBind.GetBindName(i);
                    switch (dbgMyBind[i].Kind)
                    {

                        case FLDMD.NUMBER:
                            dbgMyBind[i].intVal = myBind.GetNumber(i, 0, ref outID);
                            dbgMyBind[i].NulVal = (outID == -1);
                            break;
                        case FLDMD.STRING:
                        case FLDMD.CLOB:
                            dbgMyBind[i].strVal = myBind.GetString(i, 0);
                            // For strings, intVal carries the bind width, which dbgMain later uses
                            // as the buffer size.
                            dbgMyBind[i].intVal = myBind.GetBindValueWidth(i);
                            break;
                        case FLDMD.BLOB:
                        case FLDMD.VARBIN:
                            dbgBufs = new byte[0];
                            myBind.GetBinary(i, 0, ref dbgBufs, ref outSIZE);
                            dbgMyBind[i].binVal = (byte[])dbgBufs;
                            break;
                    }
                    buf[i] = ":" + dbgMyBind[i].Name;
                }
                sbBreakStr.Append(string.Join(", ", buf));
            }
            // For a function "PKG.F" with bind X, the result is "BEGIN \n:vrSTRRes :=
            // TO_CHAR(PKG.F(:X))\n;END;". A procedure becomes "BEGIN PKG.P(:X);END;", and the
            // anonymous case sends the editor text as it is. Any other object type is refused.
            switch (delstr)
            {
                case WDFUNCTION:
                    dbgStrNoNameName = "";
                    dbgSQL = "BEGIN \n:vrSTRRes := TO_CHAR(" + pos + "(" + sbBreakStr + "))\n;END;";
                    dbgIntOffset = -2;
                    break;
                case WDPROCEDURE:
                    dbgStrNoNameName = "";
                    dbgSQL = string.Format("BEGIN {0}({1});END;", pos, sbBreakStr);
                    dbgIntOffset = -2;
                    break;
                case "NONAME":
                    dbgStrNoNameName = TextWinds[CurrentTextNo].TextName;
                    dbgSQL = txtSQL.Text;
                    dbgIntOffset = -1;
                    break;
                default:
                    MessageBox.Show("デバッグ実行対象外です", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;

            }
            dbgResult = "";
            // When no target is running, one is started and the code waits for its session id.
            // "ERR" or a cleared dbgBlEnable ends the run. Otherwise this session attaches to the
            // target with ATTACH_SESSION.
            if (!dbgBlEnable)
            {
                var ot = new System.Threading.Thread(dbgMain);
                ot.Start();
                while (dbgSesID == "")
                    System.Threading.Thread.Sleep(10);
                if (dbgSesID == "ERR")
                {
                    MessageBox.Show("ターゲットセッションの初期設定に失敗しました", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (!dbgBlEnable) return;
                pBind.AddStrBind("vSID", 0, dbgSesID);
                pDyn.ExecuteSQL("BEGIN DBMS_DEBUG.ATTACH_SESSION(:vSID);END;", pBind);
                pBind.ClearBind();
                if (ExeSqlErr(pDyn))
                    return;
            }
            // The code waits until the target has taken the request, or has gone away, then pauses
            // 100 ms. If dbgBlRun is already false, the statement has finished and there is
            // nothing left to step into.
            while (!dbgBlNow && dbgBlEnable)
                System.Threading.Thread.Sleep(10);
            System.Threading.Thread.Sleep(100);
            if (!dbgBlRun)
            {
                MessageBox.Show("ターゲットの起動に失敗しました", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            txtDbgRes.Text = txtDbgOut.Text = "";
            // dbgContinue is first called with an empty flag and false. The second call requests
            // BREAK_ANY_CALL, and a return of 2 is handled by dbgGetErr, as on the continuation
            // path.
            dbgContinue("", false);
            if (dbgContinue("DBMS_DEBUG.BREAK_ANY_CALL", true) == 2) dbgGetErr();
        }

        /// <summary>
        /// An empty BreakFlag builds a SYNCHRONIZE call with timeout 0, and any other flag builds a
        /// CONTINUE call with that flag and info mask 14. On a zero return the block fills :vTERM,
        /// :vREASON, :vPRG and :vDEPTH, otherwise only :vTERM = -1 and :vREASON. The caller must
        /// bind all four names.
        /// </summary>
        private string CreateDebugSQL(string BreakFlag)
        {
            string dbgStr = "DECLARE\nINFO DBMS_DEBUG.RUNTIME_INFO;\nBEGIN \n";
            if (BreakFlag == "")
                dbgStr += "IF DBMS_DEBUG.SYNCHRONIZE( INFO,0) = 0 THEN\n";
            else
                dbgStr += "IF DBMS_DEBUG.CONTINUE(INFO," + BreakFlag + ",14) = 0 THEN\n";
            dbgStr += ":vTERM := INFO.TERMINATED;\n:vREASON := INFO.REASON;\n:vPRG := INFO.PROGRAM.NAME;\n:vDEPTH := INFO.STACKDEPTH;\nELSE\n:vTERM := -1;\n:vREASON := INFO.REASON;\nEND IF;\nEND;";
            return dbgStr;
        }

        /// <summary>
        /// Every Go click goes through dbgStart, which decides between continuing and starting.
        /// </summary>
        private void dbgGo_Click(object sender, EventArgs e)
        {
            dbgStart();
        }
    }
}

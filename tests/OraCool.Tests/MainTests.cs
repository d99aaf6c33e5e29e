/*
 * Drives frmMain through its menus while a Ui answers the dialogs the program opens. It covers
 * login through frmConnect, the text editor and BinTA windows opened without a session, the bind
 * slot grid and its saved settings, the help menus, and the STOP helper process. Tests that
 * connect use Db's login. Settings are checked by creating the program's Settings class anew
 * through reflection after frmMain has closed, so the values read are the saved ones and not the
 * live form's. The STOP helper is checked through files it leaves in the startup folder.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BinTA;
using Xunit;

namespace OraCool.Tests
{
    public class MainTests
    {
        /// <summary>
        /// Returns a Ui that answers the next frmConnect by filling user, the given password and
        /// SID, setting the keep-login box and pressing btnOK; the caller owns and disposes it.
        /// </summary>
        private static Ui Login(string pwd, bool keep = false)
        {
            return new Ui().On<frmConnect>(c =>
            {
                c.txtUser.Text = Db.User;
                c.txtPwd.Text = pwd;
                c.txtSID.Text = Db.Sid;
                c.chkKeepData.Checked = keep;
                Ui.Click(c, "btnOK");
            });
        }

        [Fact]
        public void ConnectOpensConnectedEditor()
        {
            using (var ui = Login(Db.Pwd, true))
            using (var main = new frmMain())
            {
                main.Show();
                Ui.Set(main, "blStopProcess", true);   // the stop helper has its own test
                Ui.Click(main, "mnuMainDBCon");
                // One successful connect lists exactly one editor, titled user@SID, whose orgFrm
                // points back to this main window.
                Assert.Equal(1, Ui.Get<int>(main, "CntEditors"));
                Assert.Equal("SCOTT@ORCL", Ui.Get<frmDBCtrl[]>(main, "myEditors")[0].Text);
                Assert.Same(main, Ui.Get<frmDBCtrl[]>(main, "myEditors")[0].orgFrm);
                main.Close();
            }
            // The kept login is saved, the password not as plain text, and the next 接続 offers it again.
            var saved = (ApplicationSettingsBase)Activator.CreateInstance(typeof(frmMain).Assembly.GetType("OraCool.Properties.Settings"));
            // A fresh Settings instance loads from storage, so this reads what frmMain saved on
            // closing.
            Assert.Equal(Db.User, saved["LoginName"]);
            Assert.DoesNotContain(Db.Pwd, (string)saved["LoginPwd"]);
            string offered = null;
            // This Ui only records the password that frmConnect offers and cancels, so no second
            // session is opened.
            using (var ui = new Ui().On<frmConnect>(c => { offered = c.txtPwd.Text; Ui.Click(c, "btnCancel"); }))
            using (var main = new frmMain())
            {
                main.Show();
                Ui.Click(main, "mnuMainDBCon");
            }
            // The stored password, not plain in the settings, is turned back into the real one
            // when offered.
            Assert.Equal(Db.Pwd, offered);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (var ui = Login("wrong"))
            using (var main = new frmMain())
            {
                main.Show();
                Ui.Set(main, "blStopProcess", true);
                Ui.Click(main, "mnuMainDBCon");
                // With the stop helper suppressed, a refused login leaves the editor count at 0
                // and its error among the recorded messages.
                Assert.Equal(0, Ui.Get<int>(main, "CntEditors"));
                Assert.Contains(ui.Messages, m => m.Contains("接続に失敗しました"));
            }
        }

        [Fact]
        public void TextEditorAndBinTAOpenWithoutDatabase()
        {
            using (var ui = new Ui())
            using (var main = new frmMain())
            {
                main.Show();
                Ui.Click(main, "mnuMainText");
                // The text editor mode is a frmDBCtrl with no session, told apart here only by its
                // title.
                Assert.Equal("テキストエディターモード", Ui.Get<frmDBCtrl[]>(main, "myEditors")[0].Text);
                Ui.Click(main, "mnuMainBinTA");
                // Single() fails the test unless exactly one BinTA window is open.
                var bin = Application.OpenForms.OfType<FormBinTA>().Single();
                bin.Close();
                Ui.Get<frmDBCtrl[]>(main, "myEditors")[0].Close();
            }
        }

        [Fact]
        public void BindSlotNamesAreKeptAndCountsShown()
        {
            using (var ui = new Ui())
            {
                using (var main = new frmMain())
                {
                    main.Show();
                    var grid = Ui.Get<DataGridView>(main, "grdBind");
                    grid[1, 2].Value = "EMPSET";
                    // Setting Value in code raises no end-edit, so the handler is called directly
                    // to store the slot's name.
                    Ui.Call(main, "grdBind_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 2));
                    main.ownBinds[2].AddStrBind("vA", 0, "x", 10);
                    main.ownBinds[2].AddArrayBind("vB", 1, 3, 10);
                    Ui.Click(main, "btnUpdate");
                    // btnUpdate refreshes columns 2 to 5 of slot 2; with the string bind and the
                    // array bind just added they read 2, 1, 1, 0.
                    Assert.Equal(new object[] { 2, 1, 1, 0 }, Enumerable.Range(2, 4).Select(c => grid[c, 2].Value).ToArray());
                    main.Close();
                }
                // Closing saved the settings: read anew, the changed name and the defaults are there.
                var saved = (ApplicationSettingsBase)Activator.CreateInstance(typeof(frmMain).Assembly.GetType("OraCool.Properties.Settings"));
                // Only slot 2 was renamed: slot 3 and the date format still hold their defaults.
                Assert.Equal(new object[] { "EMPSET", "Bind3", "YYYY/MM/DD HH24:MI:SS" }, new[] { saved["BindName2"], saved["BindName3"], saved["DateFormat"] });
                using (var again = new frmMain())
                {
                    var grid = Ui.Get<DataGridView>(again, "grdBind");
                    Assert.Equal("EMPSET", grid[1, 2].Value);
                    // The slot's name is set back to its default, Bind2, through the same handler.
                    grid[1, 2].Value = "Bind2";
                    Ui.Call(again, "grdBind_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 2));
                }
            }
        }

        [Fact]
        public void HelpMenusAnswerUnregistered()
        {
            // frmGetData gets a key that is not valid and OK, which leads to the refusal message
            // checked below.
            using (var ui = new Ui().On<frmGetData>(g =>
            {
                g.Controls.OfType<TextBox>().First().Text = "NOT-A-KEY";
                g.DialogResult = DialogResult.OK;
            }))
            using (var main = new frmMain())
            {
                main.Show();
                Ui.Click(main, "mnuMainHelpVer");
                Ui.Click(main, "mnuMainHelpRegister");
                Ui.Click(main, "mHelpV");
                // Messages arrive in menu order: the version notice, the key refusal, then the
                // missing help file.
                Assert.Contains("シェアウェア", ui.Messages[0]);
                Assert.Equal("OraCool登録|キーの値が違っています", ui.Messages[1]);
                Assert.Equal("OraCoolEditor|ヘルプファイルが見つかりませんでした", ui.Messages[2]);
            }
        }

        [Fact]
        public void StopHelperHandsOverItsWindowAndStopsRunningSql()
        {
            var dir = Application.StartupPath;
            File.Delete(dir + "\\b.b");
            File.Delete(dir + "\\s.s");
            // OraCool.exe STOP, started as frmMain starts it after the first connect
            var stop = Process.Start(new ProcessStartInfo("mono", "OraCool.exe STOP") { WorkingDirectory = dir, UseShellExecute = false });
            try
            {
                // Waits up to 300 × 100 ms, 30 seconds, for the helper to write s.s.
                for (int i = 0; i < 300 && !File.Exists(dir + "\\s.s"); i++) System.Threading.Thread.Sleep(100);
                // The helper's first line of b.b must be a nonzero number.
                Assert.NotEqual(0, int.Parse(File.ReadAllLines(dir + "\\b.b")[0]));
                File.Delete(dir + "\\s.s");
            }
            finally
            {
                // Killed in finally so a failed wait leaves no helper process running.
                stop.Kill();
            }
            using (var ui = new Ui())
            using (var f = Db.Open(ui))
            using (var helper = new frmStop())
            {
                helper.Show();
                File.Delete(dir + "\\s.s");
                Ui.Click(helper, "btnStop");
                var dyn = Ui.Get<ConvoyLib.OraOCIDyn>(f, "pDyn");
                // The stop was requested by btnStop before the statement starts; the 20-second
                // sleep must then end with a nonzero status, and s.s must not be written again.
                Ui.Call(f, "ExecuteSQL", dyn, "SELECT pg_sleep(20)", null, null);
                Assert.NotEqual(0, dyn.status);
                Assert.False(File.Exists(dir + "\\s.s"));
            }
        }
    }
}

/*
 * Starts the app: a lone STOP argument runs frmStop; otherwise, unless frmMain.GetPreviousProcess
 * returns true, frmMain runs as the main form.
 */
using System;
using System.Windows.Forms;

namespace OraCool {
	static class Program    {
		// アプリケーションのメイン エントリ ポイントです。
		[STAThread]
		static void Main(string[] Argv) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (Argv.Length == 1)
				if (Argv[0] == "STOP") {
					Application.Run(new frmStop());
					return;
				}
			// 多重起動禁止
			if (frmMain.GetPreviousProcess())
				return;
			Application.Run(new frmMain());
		}   
	}
}

/*
 * Builds a CREATE MATERIALIZED VIEW LOG statement for one table. The constructor fills the checked
 * list with the table's column names, queried through pDyn. Checking the ROWID box enables that
 * list. OK assembles the statement into strRes, using lblTable.Text rather than TblName, then
 * closes with DialogResult OK.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace OraCool
{
    public partial class frmMateLog : Form
    {
		// 結果値保存用
		internal String strRes = "";

		// SQL保存用
		internal String strSQL = "";

		// ツールチップ用
		private System.Windows.Forms.ToolTip ttCon; 
		public frmMateLog(String TblName, ConvoyLib.OraOCIDyn pDyn)
        {
			InitializeComponent();

			ttCon = new System.Windows.Forms.ToolTip();
			ttCon.SetToolTip(chkInclude, "集計を含むマテビューがある場合必須");
			ttCon.SetToolTip(chkRowID, "高速リフレッシュを行う場合必須");
			ttCon.SetToolTip(chkSequence, "集計を含むマテビューがある場合必須");

			// テーブル名
			if (TblName != "")
			{
				// テーブルのIndexﾘｽﾄ
				strSQL = "SELECT COLUMN_NAME FROM USER_TAB_COLUMNS " +
						 "WHERE TABLE_NAME = '" + (TblName ?? "").Replace("'", "''") + "' ORDER BY COLUMN_ID";
				pDyn.CreateArrayset(strSQL, null, 0, null);
				// Reads rows until EOF is nonzero, adding each row's first column, in COLUMN_ID
				// order.
				while (pDyn.EOF == 0)
				{
					ckListFiled.Items.Add(pDyn.GetString(0));
					pDyn.MoveNext();
				}
			}
		}

		// ************************************************************
		// ViewID
		// ************************************************************
		private void chkRowID_CheckedChanged(object sender, EventArgs e)
		{
			// The column list and its hint label are switched on and off together.
			ckListFiled.Enabled = (lblInfo.Visible = chkRowID.Checked);
		}

		// ************************************************************
		// OK
		// ************************************************************
		private void btnOK_Click(object sender, EventArgs e)
		{
			// ViewIDを使用する場合は、一つ以上チェックがないとだめ
			if ((chkRowID.Checked) && (ckListFiled.CheckedItems.Count == 0))
			{
				MessageBox.Show("ROWIDに使うカラムを選択してください", "OraCool",
							   MessageBoxButtons.OK, MessageBoxIcon.Warning);
				chkRowID.Focus();
				// Returning without setting DialogResult keeps the dialog open.
				return;
			}
			// CREATE部
			strRes = "CREATE MATERIALIZED VIEW LOG ON " + lblTable.Text + " ";

			// Option部
			if (chkRowID.Checked || chkSequence.Checked)
			{
				strRes += "WITH ";
				// チェック中
				if (chkSequence.Checked)
				{
					// With both options checked this yields "WITH SEQUENCE ,ROWID(...".
					strRes += "SEQUENCE " + (chkRowID.Checked ? "," : "");
				}
				if (chkRowID.Checked)
				{
					strRes += "ROWID(";
					StringBuilder sbRet = new StringBuilder();
					foreach (Object sValue in ckListFiled.CheckedItems)
					{
						sbRet.Append(", " + sValue.ToString());
					}

					// The earlier check guarantees at least one item here. For columns A and B,
					// sbRet is ", A, B"; dropping the first character gives "ROWID( A, B ) ".
					strRes += sbRet.ToString(1, sbRet.Length - 1) + " ) ";
				}
				// Because this is inside the outer block, it is skipped when neither SEQUENCE nor
				// ROWID is checked.
				if (chkInclude.Checked)
				{
					strRes += "INCLUDING NEW VALUES";
				}
			}

			// Console
			Console.WriteLine(strRes);

			// ﾀﾞｲｱﾛｸﾞを閉じる
			this.DialogResult = DialogResult.OK;
		}
    }
}

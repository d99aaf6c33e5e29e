/*
 * Dialog for entering or editing one table column: its name, type, width, default and NOT NULL
 * flag, plus a chkMakeDDL check box the caller can read. The constructor fills the controls from
 * the values passed in. On OK, btnOK_Click validates the input and copies it into the internal
 * fields, which the caller reads once DialogResult is OK. A non-empty starting name makes the name
 * box read-only, so only a new column can be named.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OraCool {
    public partial class frmColInfo : Form {
        private const string MSGCAP = "カラム情報";

        internal string sColName;
        internal string sDefault;
        internal string sWidth;
        internal string sType;
        internal bool bNotNull;

        public frmColInfo(string dColName, string dType, string dWidth, string dDefault, bool dNotNull) {
            InitializeComponent();

            txtColName.Text = dColName;
            cboColType.Text = dType;
            txtWidth.Text = dWidth;
            // sDefault keeps the starting default until OK is pressed, so btnOK_Click can refuse
            // to clear a default that already existed.
            sDefault = txtDefault.Text = dDefault;
            chkNotNULL.Checked = dNotNull;
            if (dColName != "")
                txtColName.ReadOnly = true;
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // sColName and sType are assigned even when a later check fails, so their values can
            // be relied on only after DialogResult is OK.
            if ((sColName = txtColName.Text.Trim()) == "") {
                MessageBox.Show("カラム名は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((sType = cboColType.Text.Trim()) == "") {
                MessageBox.Show("型は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For example, if the dialog started with default 0 and the box is now blank, the
            // warning shows and the dialog stays open. If the dialog started with no default, the
            // box may stay blank.
            if ((sDefault != "") && (txtDefault.Text.Trim() == "")) {
                MessageBox.Show("デフォルト値を取り消すことは出来ません。",
                    MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            sWidth = txtWidth.Text.Trim();
            sDefault = txtDefault.Text.Trim();
            bNotNull = chkNotNULL.Checked;
            // Matching on the upper-cased text lets varchar2 pass. VARCHAR2, CHAR and NUMBER
            // require a width, the fixed-size types drop any width given, and a type typed in
            // outside the list keeps its width unchecked.
            switch (sType.ToUpper()) {
                case "VARCHAR2":
                    if (sWidth == "") {
                        MessageBox.Show("桁数は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    break;
                case "CHAR":
                    if (sWidth == "") {
                        MessageBox.Show("桁数は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    break;
                case "NUMBER":
                    if (sWidth == "") {
                        MessageBox.Show("桁数は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    break;
                case "INTEGER":
                    sWidth = "";
                    break;
                case "DATE":
                    sWidth = "";
                    break;
                case "BLOB":
                    sWidth = "";
                    break;
                case "CLOB":
                    sWidth = "";
                    break;
            }

            // Setting DialogResult on a modally shown form closes it. Every failed check returns
            // before this line, which leaves the dialog open for correction.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

    }
}

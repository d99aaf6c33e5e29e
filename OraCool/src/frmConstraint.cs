/*
 * Builds the SQL for an Oracle PRIMARY KEY, UNIQUE or FOREIGN KEY constraint on one table and
 * leaves it in strRes when the form closes with OK. The constructor fills the column list,
 * tablespace choices and, when editing, the existing constraint's columns, names and type. The
 * caller must set strTable, pDyn and pBind before the user acts, because the OK, Cancel and
 * referenced-table handlers use them. The user moves columns between lstColList and lstConst; for
 * a foreign key, the referenced columns come from a USER_TAB_COLUMNS query when a table is picked
 * in cboFRTbl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace OraCool {
    //
    // constraint対象
    //
    public partial class frmConstraint : Form {
        /// <summary>
        /// The constructor compares ConstMode with the literals 9, 10 and 11, which equal
        /// noTreeImgTblPrKey, noTreeImgTblUqKey and noTreeImgTblFrKey.
        /// </summary>
        private const int noTreeImgTblCol = 5;
        private const int noTreeImgTblColInfo = 6;
        private const int noTreeImgTblPrKey = 9;
        private const int noTreeImgTblUqKey = 10;
        private const int noTreeImgTblFrKey = 11;
        private const int noTreeImgTblUNKey = 12;
        private const int noTreeImgTblIndBtree = 13;
        private const int noTreeImgTblIndBitmap = 14;
        private const int noTreeImgTblIndUnique = 15;

        //==========================================================================
        // 起動元から呼ばれる=========================================================
        //==========================================================================
        internal string[] pUseCol;	// [Out]使用カラム
        /// <summary>
        /// When editing, this name goes into the DROP CONSTRAINT statement and the USER_CONSTRAINTS
        /// lookup in btnOK_Click.
        /// </summary>
        internal string pConstName; // [In]制約名
        /// <summary>
        /// When editing, this name goes into DROP INDEX if the old constraint's GENERATED value is
        /// "USER NAME".
        /// </summary>
        internal string pIndexName; // [In]インデックス名
        internal string strRes; 	    // [out]作成SQL分

        /// <summary>
        /// Table name placed after ALTER TABLE, ON and DROP CONSTRAINT; the caller assigns it.
        /// </summary>
        internal string strTable;
        /// <summary>
        /// Query object used for the USER_CONSTRAINTS lookup and the referenced-table column list.
        /// </summary>
        internal ConvoyLib.OraOCIDyn pDyn; // dyn
        /// <summary>
        /// Bind list shared by those queries; each query adds its bind and ClearBind empties it
        /// afterwards.
        /// </summary>
        internal ConvoyLib.BindCtrl pBind;




        public frmConstraint(int ConstMode, string[] AllCol, string[] UseCol, string ConstName, string IndexName, string[] sTblSp) {
            this.InitializeComponent();

            // ToolTip設定
            this.ttCon = new ToolTip();
            this.ttCon.SetToolTip(this.btnLeft, "制約に追加");
            this.ttCon.SetToolTip(this.btnRight, "制約から削除");


            this.pUseCol = UseCol;
            this.pConstName = ConstName;
            this.pIndexName = IndexName;
            int index;
            for (index = 0; index < AllCol.Length; index++) {
                this.lstColList.Items.Add(AllCol[index]);
            }

            // 表領域指定
            this.cboTblSp.Items.AddRange(sTblSp);


            // 制約
            this.txtConstName.Text = ConstName;
            this.txtIndexName.Text = IndexName;
            // A non-empty first UseCol entry means an existing constraint is being edited. Its
            // columns are preloaded, its type is selected and fraMode is locked. btnOK_Click then
            // sees fraMode disabled and prepends drop statements.
            if (UseCol[0] != "") {
                int num3 = UseCol.Length - 1;
                for (index = 0; index <= num3; index++) {
                    this.lstConst.Items.Add(UseCol[index]);
                }

                if (ConstMode == 9) {
                    this.optPrimay.Checked = true;
                } else if (ConstMode == 10) {
                    this.optUnique.Checked = true;
                } else if (ConstMode == 11) {
                    this.optForeign.Checked = true;
                }

                this.fraMode.Enabled = false;
            } else {
                this.fraMode.Enabled = true;
            }
        }

        /// <summary>
        /// Builds strRes from the chosen type, lstConst columns and optional names, or writes a
        /// message to stsInfo and returns with the dialog still open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e) {
            string text = this.txtConstName.Text.Trim();
            string text2 = "";
            if (this.optPrimay.Checked) {
                text2 = " PRIMARY KEY (";
            } else if (this.optUnique.Checked) {
                text2 = " UNIQUE (";
                // UNIQUE and FOREIGN KEY need a constraint name; PRIMARY KEY may omit it.
                if (this.txtConstName.Text.Trim() == "") {
                    this.stsInfo.Text = "制約名がありません";
                    this.txtConstName.Focus();
                    return;
                }
            } else {
                // With no option checked, strRes is emptied and the form stays open.
                if (!this.optForeign.Checked) {
                    this.strRes = "";
                    return;
                }
                text2 = " FOREIGN KEY (";
                if (this.txtConstName.Text.Trim() == "") {
                    this.stsInfo.Text = "制約名がありません";
                    this.txtConstName.Focus();
                    return;
                }
                // Columns pair by position (lstConst[i] references lstForeign[i]), so both lists
                // must hold the same count.
                if (this.lstConst.Items.Count > this.lstForeign.Items.Count) {
                    this.stsInfo.Text = "外部制約キーが不足しています";
                    this.cboFrCol.Focus();
                    return;
                }
                if (this.lstConst.Items.Count < this.lstForeign.Items.Count) {
                    this.stsInfo.Text = "外部制約キーが多すぎます";
                    this.lstConst.Focus();
                    return;
                }
            }
            // Example: table EMP, name PK_EMP, primary key on A and B yields "ALTER TABLE EMP ADD
            // (CONSTRAINT PK_EMP PRIMARY KEY (", and the code below completes it as "... PRIMARY
            // KEY (A,B ) )".
            this.strRes = string.Concat(new string[]{
				"ALTER TABLE ",
				this.strTable,
				" ADD (",
				(text == "") ? "" : ("CONSTRAINT " + text),
				text2
			});
            int items = this.lstConst.Items.Count;
            if (items == 0) {
                this.stsInfo.Text = "制約カラムがありません";
                this.lstColList.Focus();
                return;
            }
            text2 = "";
            int num3 = items - 1;
            for (int i = 0; i <= num3; i++) {
                text2 = text2 + this.lstConst.Items[i].ToString() + ",";
            }
            // Drops the trailing comma: "A,B," becomes "A,B )". This text2 is reused as the column
            // list of the USING INDEX clause.
            text2 = text2.Substring(0, text2.Length - 1) + " )";
            this.strRes += text2;
            if (this.optForeign.Checked) {
                this.strRes = this.strRes + " REFERENCES " + this.cboFRTbl.Text + " (";
                text2 = "";
                num3 = items - 1;
                for (int i = 0; i <= num3; i++) {
                    text2 = text2 + this.lstForeign.Items[i].ToString() + ", ";
                }
                // The separator here is ", ", so two characters are removed instead of one.
                text2 = text2.Substring(0, text2.Length - 2) + " )";
                this.strRes += text2;
                if (this.chkCascade.Checked) {
                    this.strRes += " ON DELETE CASCADE";
                }
            } else if (this.txtIndexName.Text.Trim() != "") {
                // Example: index IX and tablespace TS add " USING INDEX ( CREATE INDEX IX ON EMP(
                // A,B ) TABLESPACE TS )" before the final " )".
                this.strRes = this.strRes + " USING INDEX ( CREATE INDEX " + this.txtIndexName.Text + " ON " + this.strTable + "( " + text2;
                text2 = this.cboTblSp.Text.Trim();
                if (text2 != "") {
                    this.strRes = this.strRes + " TABLESPACE " + text2;
                }
                this.strRes += " )";
            }
            this.strRes += " )";
            // In edit mode the old constraint is dropped first, then its index if needed, and then
            // the new ALTER TABLE follows. Statements are separated by ";\n", and the last one has
            // no semicolon.
            if (!this.fraMode.Enabled) {
                text2 = "";
                string str2 = text2;
                text2 = str2 + "ALTER TABLE " + this.strTable + " DROP CONSTRAINT " + this.pConstName + ";\n";
                string strSql = "SELECT GENERATED FROM USER_CONSTRAINTS WHERE CONSTRAINT_NAME = :vCONST";
                this.pBind.AddStrBind("vCONST", 0, this.pConstName, 0);
                this.pDyn.CreateDynaset(strSql, this.pBind);
                if (this.pDyn.GetString(0) == "USER NAME") {
                    str2 = text2;
                    text2 = str2 + "DROP INDEX " + this.pIndexName + ";\n";
                }
                this.strRes = text2 + this.strRes;
            }
            this.pBind.ClearBind();
            // Setting DialogResult closes a form that was shown with ShowDialog.
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            this.pBind.ClearBind();
            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Shared by the lstColList double-click and btnRight. If btnRight is clicked with several
        /// rows selected, every selected column not already in lstConst is added. Otherwise only
        /// SelectedItem is added, and duplicates are skipped.
        /// </summary>
        private void lstColList_DoubleClick(object sender, System.EventArgs e) {
            if (sender.Equals(this.btnRight) && this.lstColList.SelectedItems.Count > 1) {
                foreach (Object o in this.lstColList.SelectedItems) {
                    if (!this.lstConst.Items.Contains(o)) {
                        this.lstConst.Items.Add(o.ToString());
                    }
                }
                return;
            }

            if (this.lstColList.SelectedItem == null) {
                return;
            }
            if (this.lstConst.Items.Contains(this.lstColList.SelectedItem)) {
                return;
            }
            this.lstConst.Items.Add(this.lstColList.SelectedItem);
        }

        /// <summary>
        /// Shared by the lstConst double-click and btnLeft; removes the selected constraint column.
        /// </summary>
        private void lstConst_DoubleClick(object sender, System.EventArgs e) {
            if (this.lstConst.SelectedItem == null) {
                return;
            }
            this.lstConst.Items.Remove(this.lstConst.SelectedItem);
        }

        /// <summary>
        /// All three radio buttons share this handler. CheckedChanged fires for both the button
        /// being cleared and the one being set, so the code reads the current states instead of the
        /// sender. The label text matches btnOK_Click's name rule, and only FOREIGN KEY enables the
        /// referenced-key group.
        /// </summary>
        private void optPrimay_CheckedChanged(object sender, System.EventArgs e) {
            if (this.optPrimay.Checked) {
                this.lblConstrain.Text = "制約名(省略可)";
                this.fraFR.Enabled = false;
                return;
            }
            if (this.optUnique.Checked) {
                this.lblConstrain.Text = "制約名";
                this.fraFR.Enabled = false;
                return;
            }
            if (this.optForeign.Checked) {
                this.lblConstrain.Text = "制約名";
                this.fraFR.Enabled = true;
                return;
            }
            this.lblConstrain.Text = "";
            this.fraFR.Enabled = false;
        }

        /// <summary>
        /// Changing the referenced table clears the chosen referenced columns and reloads cboFrCol.
        /// CreateArrayset returns the row count, and each pass reads column 0 and then moves to the
        /// next row.
        /// </summary>
        private void cboFRTbl_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.lstForeign.Items.Clear();
            if (this.cboFRTbl.SelectedItem == null) {
                return;
            }
            this.pBind.AddStrBind("vTABLE", 0, this.cboFRTbl.SelectedItem.ToString(), 0);
            int num = this.pDyn.CreateArrayset("SELECT COLUMN_NAME FROM USER_TAB_COLUMNS WHERE TABLE_NAME = :vTABLE ORDER BY COLUMN_NAME", this.pBind, 0, null);
            this.cboFrCol.Items.Clear();
            for (int i = 0; i < num; i++) {
                this.cboFrCol.Items.Add(this.pDyn.GetString(0));
                this.pDyn.MoveNext();
            }
            this.pBind.ClearBind();
        }
        /// <summary>
        /// Picking a column appends it to lstForeign unless it is already there, so the order of
        /// picks sets the pairing with lstConst.
        /// </summary>
        private void cboFrCol_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.cboFrCol.SelectedItem == null) {
                return;
            }
            if (this.lstForeign.Items.Contains(this.cboFrCol.SelectedItem)) {
                return;
            }
            this.lstForeign.Items.Add(this.cboFrCol.SelectedItem);
        }

        /// <summary>
        /// Removes a referenced column so the user can correct the pairing or the count checked in
        /// btnOK_Click.
        /// </summary>
        private void lstForeign_DoubleClick(object sender, System.EventArgs e) {
            if (this.lstForeign.SelectedItem == null) {
                return;
            }
            this.lstForeign.Items.Remove(this.lstForeign.SelectedItem);
        }

    }
}

/*
 * Builds a CREATE INDEX SQL statement from the chosen index kind, columns, name and optional
 * tablespace. When an existing index is passed in, the constructor fills the index column list and
 * kind from it. strTable, lstColList and cboTblSp are internal and are not filled here, so the
 * caller supplies the table name, the column choices and the tablespaces, then reads the statement
 * from strRes after OK. Columns move between the two lists by double-click or by the arrow
 * buttons, which are wired to the same double-click handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // インデックス作成・変更
    //
    public class frmIndex : Form
    {
        private const string MSGCAP = "インデックス";
        private const int noTreeImgTblIndBitmap = 14;
        private const int noTreeImgTblIndUnique = 15;

        internal string strTable;   // [In]テーブル名
        internal string strRes;     // [out]作成SQL文

        internal ListBox lstColList;
        internal ComboBox cboTblSp;
        internal TextBox txtIndexName;
        internal CheckBox chkMakeDDL;
        private ListBox lstIndex;
        private GroupBox fraMode;
        private RadioButton optNormal;
        private RadioButton optBitmap;
        private RadioButton optUnique;
        private Button btnRight;
        private Button btnLeft;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnOK;
        private Button btnCancel;

        public frmIndex(int IndexMode, string[] UseCol)
        {
            InitializeComponent();

            // UseCol[0]が""なら新規、それ以外は既存インデックスのカラムと種類
            if (UseCol[0] != "") {
                // Entries are trimmed before they are added, so " A " becomes "A" and later
                // duplicate checks compare against the trimmed text.
                foreach (string s in UseCol)
                    lstIndex.Items.Add(s.Trim());
                // IndexMode is matched against the two constants; any other value keeps optNormal,
                // which the designer checks by default.
                if (IndexMode == noTreeImgTblIndBitmap)
                    optBitmap.Checked = true;
                else if (IndexMode == noTreeImgTblIndUnique)
                    optUnique.Checked = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtIndexName.Text.Trim();
            // The name is checked first and the column list second; on a failure focus moves to
            // the control to fix and the dialog stays open, because DialogResult is not set.
            if (sName == "") {
                MessageBox.Show("インデックス名は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtIndexName.Focus();
                return;
            }
            if (lstIndex.Items.Count == 0) {
                MessageBox.Show("インデックスカラムがありません", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                lstColList.Focus();
                return;
            }
            // These are the lstIndex items in display order, which becomes the column order of the
            // index.
            string[] cols = new string[lstIndex.Items.Count];
            lstIndex.Items.CopyTo(cols, 0);
            // 例: CREATE UNIQUE INDEX IX1 ON T1 ( A,B DESC ) TABLESPACE USERS
            strRes = "CREATE " + (optUnique.Checked ? "UNIQUE " : optBitmap.Checked ? "BITMAP " : "")
                + "INDEX " + sName + " ON " + strTable + " ( " + string.Join(",", cols) + " )";
            // The tablespace is optional. With kind NORMAL, name IX2, table EMP, column ENAME and
            // an empty cboTblSp, the result is CREATE INDEX IX2 ON EMP ( ENAME ).
            if (cboTblSp.Text.Trim() != "")
                strRes += " TABLESPACE " + cboTblSp.Text.Trim();
            // This line is reached only after both checks pass, so strRes is set whenever the
            // result is OK; chkMakeDDL is not read in this form.
            DialogResult = DialogResult.OK;
        }

        private void lstColList_DoubleClick(object sender, EventArgs e)
        {
            // btnRightも同じ処理、既にあるカラムは追加しない
            foreach (object o in lstColList.SelectedItems) {
                // Contains uses Equals, so a string with the same text is skipped; every selected
                // item is handled because lstColList allows multiple selection.
                if (!lstIndex.Items.Contains(o))
                    lstIndex.Items.Add(o);
            }
        }

        /// <summary>
        /// Removes only the single selected item; if nothing is selected, e.g. after a double-click
        /// on empty space, nothing happens.
        /// </summary>
        private void lstIndex_DoubleClick(object sender, EventArgs e)
        {
            // btnLeftも同じ処理
            if (lstIndex.SelectedItem != null)
                lstIndex.Items.Remove(lstIndex.SelectedItem);
        }

        private void InitializeComponent()
        {
            this.fraMode = new GroupBox();
            this.optNormal = new RadioButton();
            this.optBitmap = new RadioButton();
            this.optUnique = new RadioButton();
            this.lstColList = new ListBox();
            this.lstIndex = new ListBox();
            this.btnRight = new Button();
            this.btnLeft = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.txtIndexName = new TextBox();
            this.cboTblSp = new ComboBox();
            this.chkMakeDDL = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.fraMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraMode
            // 
            this.fraMode.Controls.Add(this.optNormal);
            this.fraMode.Controls.Add(this.optBitmap);
            this.fraMode.Controls.Add(this.optUnique);
            this.fraMode.Location = new Point(12, 12);
            this.fraMode.Name = "fraMode";
            this.fraMode.Size = new Size(351, 48);
            this.fraMode.TabIndex = 0;
            this.fraMode.TabStop = false;
            this.fraMode.Text = "作成するインデックス";
            // 
            // optNormal
            // 
            this.optNormal.AutoSize = true;
            this.optNormal.Checked = true;
            this.optNormal.Location = new Point(7, 18);
            this.optNormal.Name = "optNormal";
            this.optNormal.Size = new Size(68, 16);
            this.optNormal.TabIndex = 1;
            this.optNormal.TabStop = true;
            this.optNormal.Text = "NORMAL";
            this.optNormal.UseVisualStyleBackColor = true;
            // 
            // optBitmap
            // 
            this.optBitmap.AutoSize = true;
            this.optBitmap.Location = new Point(128, 18);
            this.optBitmap.Name = "optBitmap";
            this.optBitmap.Size = new Size(66, 16);
            this.optBitmap.TabIndex = 2;
            this.optBitmap.Text = "BITMAP";
            this.optBitmap.UseVisualStyleBackColor = true;
            // 
            // optUnique
            // 
            this.optUnique.AutoSize = true;
            this.optUnique.Location = new Point(238, 18);
            this.optUnique.Name = "optUnique";
            this.optUnique.Size = new Size(67, 16);
            this.optUnique.TabIndex = 3;
            this.optUnique.Text = "UNIQUE";
            this.optUnique.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "カラムリスト";
            // 
            // lstColList
            // 
            this.lstColList.FormattingEnabled = true;
            this.lstColList.ItemHeight = 12;
            this.lstColList.Location = new Point(19, 77);
            this.lstColList.Name = "lstColList";
            this.lstColList.SelectionMode = SelectionMode.MultiExtended;
            this.lstColList.Size = new Size(159, 112);
            this.lstColList.TabIndex = 5;
            this.lstColList.DoubleClick += new EventHandler(this.lstColList_DoubleClick);
            // 
            // btnRight
            // 
            this.btnRight.Location = new Point(184, 105);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new Size(22, 23);
            this.btnRight.TabIndex = 6;
            this.btnRight.Text = "→";
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new EventHandler(this.lstColList_DoubleClick);
            // 
            // btnLeft
            // 
            this.btnLeft.Location = new Point(184, 134);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new Size(22, 23);
            this.btnLeft.TabIndex = 7;
            this.btnLeft.Text = "←";
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new EventHandler(this.lstIndex_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(210, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "インデックスカラム";
            // 
            // lstIndex
            // 
            this.lstIndex.FormattingEnabled = true;
            this.lstIndex.ItemHeight = 12;
            this.lstIndex.Location = new Point(212, 77);
            this.lstIndex.Name = "lstIndex";
            this.lstIndex.Size = new Size(150, 112);
            this.lstIndex.TabIndex = 9;
            this.lstIndex.DoubleClick += new EventHandler(this.lstIndex_DoubleClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(17, 209);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "インデックス名";
            // 
            // txtIndexName
            // 
            this.txtIndexName.Location = new Point(19, 224);
            this.txtIndexName.Name = "txtIndexName";
            this.txtIndexName.Size = new Size(159, 19);
            this.txtIndexName.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(210, 209);
            this.label4.Name = "label4";
            this.label4.Size = new Size(97, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "作成領域(省略可)";
            // 
            // cboTblSp
            // 
            this.cboTblSp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTblSp.FormattingEnabled = true;
            this.cboTblSp.Location = new Point(212, 224);
            this.cboTblSp.Name = "cboTblSp";
            this.cboTblSp.Size = new Size(150, 20);
            this.cboTblSp.TabIndex = 13;
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new Point(19, 258);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new Size(102, 16);
            this.chkMakeDDL.TabIndex = 14;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(228, 256);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(310, 256);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmIndex
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(378, 290);
            this.Controls.Add(this.fraMode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstColList);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lstIndex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtIndexName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboTblSp);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmIndex";
            this.fraMode.ResumeLayout(false);
            this.fraMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

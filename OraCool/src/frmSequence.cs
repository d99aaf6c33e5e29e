/*
 * Builds one Oracle CREATE SEQUENCE or ALTER SEQUENCE statement from the dialog's fields and
 * returns it in sRes without running it. The caller prepares the controls before showing the
 * dialog, Load records the cycle state, and btnOK_Click assembles the text and closes with OK. The
 * caller reads chkMakeDDL afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // シーケンス作成・変更(txtStartが無効なら既存の変更)
    //
    public class frmSequence : Form
    {
        private const string MSGCAP = "シーケンス";

        internal string sRes;       // [out]作成SQL文
        private bool blCycle;       // 表示した時の循環指定

        internal TextBox txtName;
        internal TextBox txtStart;
        internal TextBox txtInc;
        internal TextBox txtMin;
        internal TextBox txtMax;
        internal TextBox txtCashe;
        internal CheckBox chkCycle;
        internal CheckBox chkMakeDDL;
        internal Label lblInfo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button btnOK;
        private Button btnCancel;

        public frmSequence()
        {
            InitializeComponent();
        }

        private void frmSequence_Load(object sender, EventArgs e)
        {
            // Captured at Load so that a caller's preset of chkCycle counts as the starting state;
            // btnOK_Click adds CYCLE or NOCYCLE only when the box differs from it.
            blCycle = chkCycle.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtName.Text.Trim();
            if (sName == "") {
                MessageBox.Show("シーケンス名は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            // 空欄の項目は指定しない(作成時はOracleの既定値、変更時は現状のまま)
            // 例: CREATE SEQUENCE SEQ1 START WITH 1 INCREMENT BY 1 CACHE 20
            if (txtStart.Enabled) {
                sRes = "CREATE SEQUENCE " + sName;
                if (txtStart.Text.Trim() != "")
                    sRes += " START WITH " + txtStart.Text.Trim();
            } else
                sRes = "ALTER SEQUENCE " + sName;
            // For example, an existing sequence with increment 5, cache 0 and the other fields
            // blank gives ALTER SEQUENCE S1 INCREMENT BY 5 NOCACHE.
            if (txtInc.Text.Trim() != "")
                sRes += " INCREMENT BY " + txtInc.Text.Trim();
            if (txtMin.Text.Trim() != "")
                sRes += " MINVALUE " + txtMin.Text.Trim();
            if (txtMax.Text.Trim() != "")
                sRes += " MAXVALUE " + txtMax.Text.Trim();
            // 循環指定は表示した時(作成時は既定値のNOCYCLE)から変えた時だけ付ける
            if (chkCycle.Checked != blCycle)
                sRes += chkCycle.Checked ? " CYCLE" : " NOCYCLE";
            // CACHE_SIZEの0はNOCACHE
            if (txtCashe.Text.Trim() == "0")
                sRes += " NOCACHE";
            else if (txtCashe.Text.Trim() != "")
                sRes += " CACHE " + txtCashe.Text.Trim();
            // Setting DialogResult closes the modal dialog; the early return above leaves it open
            // with sRes untouched.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A new sequence starts with these defaults: start 1, increment 1, cache 20 and cycle
        /// unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.label2 = new Label();
            this.txtStart = new TextBox();
            this.label3 = new Label();
            this.txtInc = new TextBox();
            this.label4 = new Label();
            this.txtMin = new TextBox();
            this.label5 = new Label();
            this.txtMax = new TextBox();
            this.label6 = new Label();
            this.txtCashe = new TextBox();
            this.chkCycle = new CheckBox();
            this.lblInfo = new Label();
            this.chkMakeDDL = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "シーケンス名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 19);
            this.txtName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "開始値";
            // 
            // txtStart
            // 
            this.txtStart.Location = new Point(100, 37);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new Size(200, 19);
            this.txtStart.TabIndex = 3;
            this.txtStart.Text = "1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 65);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "増分値";
            // 
            // txtInc
            // 
            this.txtInc.Location = new Point(100, 62);
            this.txtInc.Name = "txtInc";
            this.txtInc.Size = new Size(200, 19);
            this.txtInc.TabIndex = 5;
            this.txtInc.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "最小値";
            // 
            // txtMin
            // 
            this.txtMin.Location = new Point(100, 87);
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new Size(200, 19);
            this.txtMin.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 115);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "最大値";
            // 
            // txtMax
            // 
            this.txtMax.Location = new Point(100, 112);
            this.txtMax.Name = "txtMax";
            this.txtMax.Size = new Size(200, 19);
            this.txtMax.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 140);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "キャッシュ数";
            // 
            // txtCashe
            // 
            this.txtCashe.Location = new Point(100, 137);
            this.txtCashe.Name = "txtCashe";
            this.txtCashe.Size = new Size(200, 19);
            this.txtCashe.TabIndex = 11;
            this.txtCashe.Text = "20";
            // 
            // chkCycle
            // 
            this.chkCycle.AutoSize = true;
            this.chkCycle.Location = new Point(100, 162);
            this.chkCycle.Name = "chkCycle";
            this.chkCycle.Size = new Size(130, 16);
            this.chkCycle.TabIndex = 12;
            this.chkCycle.Text = "最大値の後で循環する";
            this.chkCycle.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(12, 184);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(161, 12);
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "開始値は変更できません";
            this.lblInfo.Visible = false;
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new Point(14, 208);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new Size(102, 16);
            this.chkMakeDDL.TabIndex = 14;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(166, 206);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "実行";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(248, 206);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmSequence
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(314, 238);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtInc);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMax);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtCashe);
            this.Controls.Add(this.chkCycle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSequence";
            this.Text = "シーケンス作成";
            this.Load += new EventHandler(this.frmSequence_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

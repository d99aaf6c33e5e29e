/*
 * Edits a file mode made of a character set, a line-break string and a BOM flag. The constructor
 * preselects the controls from the values passed in, and OK copies the choices into sCharSet,
 * sRetCode and bBOM for the caller to read after the dialog closes with OK. Line breaks map to
 * combo positions through RetCodes, so that array and the cboRetCode items must stay in the same
 * order.
 */
using System;
using System.Windows.Forms;

namespace OraCool
{
    /// <summary>
    /// ファイルモード（文字セット・改行コード・BOM）設定フォーム
    /// </summary>
    public class frmFileMode : System.Windows.Forms.Form
    {
        // cboRetCode の並び（CR+LF, LFのみ, CRのみ）と同じ順
        private static readonly string[] RetCodes = { "\r\n", "\n", "\r" };

        // 結果値（DialogResult が OK の時のみ有効）
        internal string sCharSet;
        internal string sRetCode;
        internal bool bBOM;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCharSet;
        private System.Windows.Forms.ComboBox cboRetCode;
        private System.Windows.Forms.CheckBox chkBOM;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblMes;
        public System.Windows.Forms.Label lblCat;

        /// <summary>
        /// 文字セット名（Encoding.GetEncoding に渡す名前）、改行コード文字列、BOM有無で開く
        /// </summary>
        public frmFileMode(string CharSet, string RetCode, bool BOM)
        {
            InitializeComponent();

            cboCharSet.SelectedItem = CharSet;
            // Turns the line-break string into a combo position, e.g. "\n" gives 1 (LFのみ); a
            // string not in RetCodes gives -1, which leaves cboRetCode with no selection.
            cboRetCode.SelectedIndex = Array.IndexOf(RetCodes, RetCode);
            chkBOM.Checked = BOM;
        }

        /// <summary>
        /// OKボタン押下時
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Reverses the constructor's mapping, so the selected index picks the line-break
            // string, e.g. index 2 yields "\r"; the character-set name is the combo item text
            // itself.
            sCharSet = cboCharSet.SelectedItem.ToString();
            sRetCode = RetCodes[cboRetCode.SelectedIndex];
            bBOM = chkBOM.Checked;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel's own DialogResult property is also Cancel, so the form closes with Cancel
            // either way and the result fields are not assigned.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMes = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cboCharSet = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboRetCode = new System.Windows.Forms.ComboBox();
            this.chkBOM = new System.Windows.Forms.CheckBox();
            this.lblCat = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMes
            // 
            this.lblMes.AutoSize = true;
            this.lblMes.Location = new System.Drawing.Point(12, 12);
            this.lblMes.Name = "lblMes";
            this.lblMes.Size = new System.Drawing.Size(101, 12);
            this.lblMes.TabIndex = 0;
            this.lblMes.Text = "ファイルモード設定変更";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "文字セット";
            // 
            // cboCharSet
            // 
            this.cboCharSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCharSet.FormattingEnabled = true;
            this.cboCharSet.Items.AddRange(new object[] {
            "SHIFT-JIS",
            "EUC-JP",
            "ISO-2022-JP",
            "UTF-8",
            "UTF-16",
            "unicodeFFFE"});
            this.cboCharSet.Location = new System.Drawing.Point(96, 39);
            this.cboCharSet.Name = "cboCharSet";
            this.cboCharSet.Size = new System.Drawing.Size(121, 20);
            this.cboCharSet.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "改行コード";
            // 
            // cboRetCode
            // 
            this.cboRetCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRetCode.FormattingEnabled = true;
            this.cboRetCode.Items.AddRange(new object[] {
            "CR+LF",
            "LFのみ",
            "CRのみ"});
            this.cboRetCode.Location = new System.Drawing.Point(96, 65);
            this.cboRetCode.Name = "cboRetCode";
            this.cboRetCode.Size = new System.Drawing.Size(121, 20);
            this.cboRetCode.TabIndex = 4;
            // 
            // chkBOM
            // 
            this.chkBOM.AutoSize = true;
            this.chkBOM.Location = new System.Drawing.Point(96, 92);
            this.chkBOM.Name = "chkBOM";
            this.chkBOM.Size = new System.Drawing.Size(150, 16);
            this.chkBOM.TabIndex = 5;
            this.chkBOM.Text = "BOMを付ける(UTF-8/16)";
            this.chkBOM.UseVisualStyleBackColor = true;
            // 
            // lblCat
            // 
            this.lblCat.AutoSize = true;
            this.lblCat.Location = new System.Drawing.Point(12, 118);
            this.lblCat.Name = "lblCat";
            this.lblCat.Size = new System.Drawing.Size(250, 12);
            this.lblCat.TabIndex = 6;
            this.lblCat.Text = "※BOMの無いファイルの読込と新規作成に使われます";
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(112, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 22);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 22);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFileMode
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 178);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblCat);
            this.Controls.Add(this.chkBOM);
            this.Controls.Add(this.cboRetCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboCharSet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileMode";
            this.Text = "ファイルモード";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

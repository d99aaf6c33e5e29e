using System;
using System.Windows.Forms;

namespace OraCool
{
    /// <summary>
    /// DB接続フォーム
    /// </summary>
    public class frmConnect : System.Windows.Forms.Form
    {
        private const string MSGCAP = "DB接続";

        // 結果値（DialogResult が OK の時のみ有効）
        internal string tUser;
        internal string tPwd;
        internal string tSID;
        internal int iBuf;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.TextBox txtUser;
        public System.Windows.Forms.TextBox txtPwd;
        public System.Windows.Forms.TextBox txtSID;
        public System.Windows.Forms.TextBox txtBufSize;
        public System.Windows.Forms.CheckBox chkKeepData;

        public frmConnect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接続ボタン押下時
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // The user name and SID are stored trimmed. The password is taken as typed, so
            // surrounding spaces are kept.
            if ((tUser = txtUser.Text.Trim()) == "")
            {
                MessageBox.Show("ユーザー名は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUser.Focus();
                return;
            }
            if ((tSID = txtSID.Text.Trim()) == "")
            {
                MessageBox.Show("接続先(SID)は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtSID.Focus();
                return;
            }
            // The value is decimal, not hex. Zero and negative values pass, and leading or
            // trailing spaces are allowed.
            if (!Int32.TryParse(txtBufSize.Text, out iBuf))
            {
                MessageBox.Show("コンソールバッファは数値で入力してください", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBufSize.Focus();
                return;
            }
            // tPwd is assigned only here, after all checks. A failed check can leave tUser or tSID
            // already overwritten, which is why results count only on OK.
            tPwd = txtPwd.Text;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtSID = new System.Windows.Forms.TextBox();
            this.txtBufSize = new System.Windows.Forms.TextBox();
            this.chkKeepData = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ユーザー名";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(108, 16);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(150, 19);
            this.txtUser.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(45, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "パスワード";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(108, 43);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(150, 19);
            this.txtPwd.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "接続先";
            // 
            // txtSID
            // 
            this.txtSID.Location = new System.Drawing.Point(108, 70);
            this.txtSID.Name = "txtSID";
            this.txtSID.Size = new System.Drawing.Size(150, 19);
            this.txtSID.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "コンソールバッファ";
            // 
            // txtBufSize
            // 
            this.txtBufSize.Location = new System.Drawing.Point(108, 97);
            this.txtBufSize.Name = "txtBufSize";
            this.txtBufSize.Size = new System.Drawing.Size(70, 19);
            this.txtBufSize.TabIndex = 7;
            // 
            // chkKeepData
            // 
            this.chkKeepData.AutoSize = true;
            this.chkKeepData.Location = new System.Drawing.Point(108, 124);
            this.chkKeepData.Name = "chkKeepData";
            this.chkKeepData.Size = new System.Drawing.Size(120, 16);
            this.chkKeepData.TabIndex = 8;
            this.chkKeepData.Text = "接続情報を保存する";
            this.chkKeepData.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(108, 152);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 22);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "接続";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(188, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 22);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmConnect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 188);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkKeepData);
            this.Controls.Add(this.txtBufSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnect";
            this.Text = "DB接続";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

namespace OraCool {
    partial class frmColInfo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmColInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.cboColType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDefault = new System.Windows.Forms.TextBox();
            this.chkNotNULL = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkMakeDDL = new System.Windows.Forms.CheckBox();
            this.txtColName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "カラム名";
            // 
            // cboColType
            // 
            this.cboColType.FormattingEnabled = true;
            this.cboColType.Items.AddRange(new object[] {
            "VARCHAR2",
            "CHAR",
            "NUMBER",
            "INTEGER",
            "DATE",
            "CLOB",
            "BLOB"});
            this.cboColType.Location = new System.Drawing.Point(108, 42);
            this.cboColType.Name = "cboColType";
            this.cboColType.Size = new System.Drawing.Size(121, 20);
            this.cboColType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "デフォルト値";
            // 
            // txtDefault
            // 
            this.txtDefault.Location = new System.Drawing.Point(108, 68);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.Size = new System.Drawing.Size(191, 19);
            this.txtDefault.TabIndex = 3;
            // 
            // chkNotNULL
            // 
            this.chkNotNULL.AutoSize = true;
            this.chkNotNULL.Location = new System.Drawing.Point(108, 93);
            this.chkNotNULL.Name = "chkNotNULL";
            this.chkNotNULL.Size = new System.Drawing.Size(106, 16);
            this.chkNotNULL.TabIndex = 4;
            this.chkNotNULL.Text = "Nullを許可しない";
            this.chkNotNULL.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(271, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(188, 116);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(258, 43);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(41, 19);
            this.txtWidth.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(305, 46);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "桁";
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new System.Drawing.Point(35, 119);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new System.Drawing.Size(102, 16);
            this.chkMakeDDL.TabIndex = 5;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // txtColName
            // 
            this.txtColName.Location = new System.Drawing.Point(108, 16);
            this.txtColName.Name = "txtColName";
            this.txtColName.Size = new System.Drawing.Size(121, 19);
            this.txtColName.TabIndex = 0;
            // 
            // frmColInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(335, 151);
            this.Controls.Add(this.txtColName);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkNotNULL);
            this.Controls.Add(this.txtDefault);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboColType);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColInfo";
            this.Text = "frmColInfo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboColType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDefault;
        private System.Windows.Forms.CheckBox chkNotNULL;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chkMakeDDL;
        private System.Windows.Forms.TextBox txtColName;
    }
}

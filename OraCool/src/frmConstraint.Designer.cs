namespace OraCool {
    partial class frmConstraint {
        global::System.ComponentModel.IContainer components = null;
        //
        // dispose mothed
        //
        protected override void Dispose(bool disposing) {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        //==========================================================================
        // Enumerated controls=======================================================
        //==========================================================================
        private global::System.Windows.Forms.GroupBox fraMode;
        internal global::System.Windows.Forms.RadioButton optUnique;
        internal global::System.Windows.Forms.RadioButton optPrimay;
        internal global::System.Windows.Forms.RadioButton optForeign;
        private global::System.Windows.Forms.ListBox lstColList;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.ListBox lstConst;
        private global::System.Windows.Forms.TextBox txtIndexName;
        private global::System.Windows.Forms.Label lblConstrain;
        private global::System.Windows.Forms.Label label5;
        private global::System.Windows.Forms.Button btnCancel;
        private global::System.Windows.Forms.Button btnOK;
        private global::System.Windows.Forms.Label label6;
        public global::System.Windows.Forms.CheckBox chkMakeDDL;
        public global::System.Windows.Forms.ComboBox cboTblSp;
        private global::System.Windows.Forms.GroupBox fraFR;
        private global::System.Windows.Forms.CheckBox chkCascade;
        public global::System.Windows.Forms.ComboBox cboFRTbl;
        public global::System.Windows.Forms.ComboBox cboFrCol;
        public global::System.Windows.Forms.ListBox lstForeign;
        public global::System.Windows.Forms.TextBox txtConstName;
        private global::System.Windows.Forms.StatusStrip stsStrip;
        private global::System.Windows.Forms.ToolStripStatusLabel stsInfo;


        //
        // initialize components
        //
        private void InitializeComponent() {
            global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConstraint));
            this.fraMode = new System.Windows.Forms.GroupBox();
            this.optForeign = new System.Windows.Forms.RadioButton();
            this.optUnique = new System.Windows.Forms.RadioButton();
            this.optPrimay = new System.Windows.Forms.RadioButton();
            this.lstColList = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstConst = new System.Windows.Forms.ListBox();
            this.txtConstName = new System.Windows.Forms.TextBox();
            this.txtIndexName = new System.Windows.Forms.TextBox();
            this.lblConstrain = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cboTblSp = new System.Windows.Forms.ComboBox();
            this.chkMakeDDL = new System.Windows.Forms.CheckBox();
            this.fraFR = new System.Windows.Forms.GroupBox();
            this.cboFrCol = new System.Windows.Forms.ComboBox();
            this.lstForeign = new System.Windows.Forms.ListBox();
            this.chkCascade = new System.Windows.Forms.CheckBox();
            this.cboFRTbl = new System.Windows.Forms.ComboBox();
            this.stsStrip = new System.Windows.Forms.StatusStrip();
            this.stsInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.fraMode.SuspendLayout();
            this.fraFR.SuspendLayout();
            this.stsStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraMode
            // 
            this.fraMode.Controls.Add(this.optForeign);
            this.fraMode.Controls.Add(this.optUnique);
            this.fraMode.Controls.Add(this.optPrimay);
            this.fraMode.Location = new System.Drawing.Point(12, 12);
            this.fraMode.Name = "fraMode";
            this.fraMode.Size = new System.Drawing.Size(351, 48);
            this.fraMode.TabIndex = 3;
            this.fraMode.TabStop = false;
            this.fraMode.Text = "作成する制約";
            // 
            // optForeign
            // 
            this.optForeign.AutoSize = true;
            this.optForeign.Location = new System.Drawing.Point(238, 18);
            this.optForeign.Name = "optForeign";
            this.optForeign.Size = new System.Drawing.Size(97, 16);
            this.optForeign.TabIndex = 5;
            this.optForeign.Text = "FOREIGN KEY";
            this.optForeign.UseVisualStyleBackColor = true;
            this.optForeign.CheckedChanged += new System.EventHandler(this.optPrimay_CheckedChanged);
            // 
            // optUnique
            // 
            this.optUnique.AutoSize = true;
            this.optUnique.Location = new System.Drawing.Point(128, 18);
            this.optUnique.Name = "optUnique";
            this.optUnique.Size = new System.Drawing.Size(90, 16);
            this.optUnique.TabIndex = 4;
            this.optUnique.Text = "UNIQUE KEY";
            this.optUnique.UseVisualStyleBackColor = true;
            this.optUnique.CheckedChanged += new System.EventHandler(this.optPrimay_CheckedChanged);
            // 
            // optPrimay
            // 
            this.optPrimay.AutoSize = true;
            this.optPrimay.Checked = true;
            this.optPrimay.Location = new System.Drawing.Point(7, 18);
            this.optPrimay.Name = "optPrimay";
            this.optPrimay.Size = new System.Drawing.Size(98, 16);
            this.optPrimay.TabIndex = 3;
            this.optPrimay.TabStop = true;
            this.optPrimay.Text = "PRIMARY KEY";
            this.optPrimay.UseVisualStyleBackColor = true;
            this.optPrimay.CheckedChanged += new System.EventHandler(this.optPrimay_CheckedChanged);
            // 
            // lstColList
            // 
            this.lstColList.FormattingEnabled = true;
            this.lstColList.ItemHeight = 12;
            this.lstColList.Location = new System.Drawing.Point(19, 77);
            this.lstColList.Name = "lstColList";
            this.lstColList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstColList.Size = new System.Drawing.Size(159, 112);
            this.lstColList.TabIndex = 4;
            this.lstColList.DoubleClick += new System.EventHandler(this.lstColList_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "カラムリスト";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(210, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "制約をかけるカラム";
            // 
            // lstConst
            // 
            this.lstConst.FormattingEnabled = true;
            this.lstConst.ItemHeight = 12;
            this.lstConst.Location = new System.Drawing.Point(212, 78);
            this.lstConst.Name = "lstConst";
            this.lstConst.Size = new System.Drawing.Size(150, 112);
            this.lstConst.TabIndex = 8;
            this.lstConst.DoubleClick += new System.EventHandler(this.lstConst_DoubleClick);
            // 
            // txtConstName
            // 
            this.txtConstName.Location = new System.Drawing.Point(19, 224);
            this.txtConstName.Name = "txtConstName";
            this.txtConstName.Size = new System.Drawing.Size(159, 19);
            this.txtConstName.TabIndex = 12;
            // 
            // txtIndexName
            // 
            this.txtIndexName.Location = new System.Drawing.Point(212, 224);
            this.txtIndexName.Name = "txtIndexName";
            this.txtIndexName.Size = new System.Drawing.Size(150, 19);
            this.txtIndexName.TabIndex = 13;
            // 
            // lblConstrain
            // 
            this.lblConstrain.AutoSize = true;
            this.lblConstrain.Location = new System.Drawing.Point(17, 209);
            this.lblConstrain.Name = "lblConstrain";
            this.lblConstrain.Size = new System.Drawing.Size(85, 12);
            this.lblConstrain.TabIndex = 14;
            this.lblConstrain.Text = "制約名(省略可)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(210, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 12);
            this.label5.TabIndex = 15;
            this.label5.Text = "インデックス名(省略可)";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(503, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(420, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(403, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 12);
            this.label6.TabIndex = 21;
            this.label6.Text = "作成領域(省略可)";
            // 
            // cboTblSp
            // 
            this.cboTblSp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTblSp.FormattingEnabled = true;
            this.cboTblSp.Location = new System.Drawing.Point(405, 225);
            this.cboTblSp.Name = "cboTblSp";
            this.cboTblSp.Size = new System.Drawing.Size(150, 20);
            this.cboTblSp.TabIndex = 22;
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new System.Drawing.Point(283, 255);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new System.Drawing.Size(102, 16);
            this.chkMakeDDL.TabIndex = 23;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // fraFR
            // 
            this.fraFR.Controls.Add(this.cboFrCol);
            this.fraFR.Controls.Add(this.lstForeign);
            this.fraFR.Controls.Add(this.chkCascade);
            this.fraFR.Controls.Add(this.cboFRTbl);
            this.fraFR.Enabled = false;
            this.fraFR.Location = new System.Drawing.Point(378, 12);
            this.fraFR.Name = "fraFR";
            this.fraFR.Size = new System.Drawing.Size(163, 194);
            this.fraFR.TabIndex = 24;
            this.fraFR.TabStop = false;
            this.fraFR.Text = "外部キー";
            // 
            // cboFrCol
            // 
            this.cboFrCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrCol.FormattingEnabled = true;
            this.cboFrCol.Location = new System.Drawing.Point(6, 44);
            this.cboFrCol.Name = "cboFrCol";
            this.cboFrCol.Size = new System.Drawing.Size(150, 20);
            this.cboFrCol.TabIndex = 21;
            this.cboFrCol.SelectedIndexChanged += new System.EventHandler(this.cboFrCol_SelectedIndexChanged);
            // 
            // lstForeign
            // 
            this.lstForeign.FormattingEnabled = true;
            this.lstForeign.ItemHeight = 12;
            this.lstForeign.Location = new System.Drawing.Point(6, 78);
            this.lstForeign.Name = "lstForeign";
            this.lstForeign.Size = new System.Drawing.Size(150, 88);
            this.lstForeign.TabIndex = 20;
            this.lstForeign.DoubleClick += new System.EventHandler(this.lstForeign_DoubleClick);
            // 
            // chkCascade
            // 
            this.chkCascade.AutoSize = true;
            this.chkCascade.Checked = true;
            this.chkCascade.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCascade.Location = new System.Drawing.Point(6, 172);
            this.chkCascade.Name = "chkCascade";
            this.chkCascade.Size = new System.Drawing.Size(144, 16);
            this.chkCascade.TabIndex = 19;
            this.chkCascade.Text = "ON DELETE CASCADE";
            this.chkCascade.UseVisualStyleBackColor = true;
            // 
            // cboFRTbl
            // 
            this.cboFRTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFRTbl.FormattingEnabled = true;
            this.cboFRTbl.Location = new System.Drawing.Point(6, 18);
            this.cboFRTbl.Name = "cboFRTbl";
            this.cboFRTbl.Size = new System.Drawing.Size(150, 20);
            this.cboFRTbl.TabIndex = 18;
            this.cboFRTbl.SelectedIndexChanged += new System.EventHandler(this.cboFRTbl_SelectedIndexChanged);
            // 
            // stsStrip
            // 
            this.stsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stsInfo});
            this.stsStrip.Location = new System.Drawing.Point(0, 278);
            this.stsStrip.Name = "stsStrip";
            this.stsStrip.Size = new System.Drawing.Size(576, 22);
            this.stsStrip.TabIndex = 25;
            // 
            // stsInfo
            // 
            this.stsInfo.BackColor = System.Drawing.SystemColors.Control;
            this.stsInfo.Name = "stsInfo";
            this.stsInfo.Size = new System.Drawing.Size(0, 17);
            // 
            // btnLeft
            // 
            this.btnLeft.AutoSize = true;
            this.btnLeft.Image = global::OraCool.Properties.Resources.ArrowLeft;
            this.btnLeft.Location = new System.Drawing.Point(184, 134);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(22, 23);
            this.btnLeft.TabIndex = 27;
            this.btnLeft.UseVisualStyleBackColor = true;
            this.btnLeft.Click += new System.EventHandler(this.lstConst_DoubleClick);
            // 
            // btnRight
            // 
            this.btnRight.AutoSize = true;
            this.btnRight.Image = global::OraCool.Properties.Resources.ArrowRight;
            this.btnRight.Location = new System.Drawing.Point(184, 105);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(22, 23);
            this.btnRight.TabIndex = 26;
            this.btnRight.UseVisualStyleBackColor = true;
            this.btnRight.Click += new System.EventHandler(this.lstColList_DoubleClick);
            // 
            // frmConstraint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(576, 300);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.stsStrip);
            this.Controls.Add(this.fraFR);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.cboTblSp);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblConstrain);
            this.Controls.Add(this.txtIndexName);
            this.Controls.Add(this.txtConstName);
            this.Controls.Add(this.lstConst);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstColList);
            this.Controls.Add(this.fraMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmConstraint";
            this.fraMode.ResumeLayout(false);
            this.fraMode.PerformLayout();
            this.fraFR.ResumeLayout(false);
            this.fraFR.PerformLayout();
            this.stsStrip.ResumeLayout(false);
            this.stsStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.ToolTip ttCon;
    }
}

namespace OraCool
{
    partial class frmTablleMake
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTablleMake));
            this.grdColList = new System.Windows.Forms.DataGridView();
            this.mnuDataType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDataTypeNUM = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataTypeVARCHAR2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataTypeCHAR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataTypeDATE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataTypeCLOB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDataTypeBLOB = new System.Windows.Forms.ToolStripMenuItem();
            this.cboTblSp = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkMakeDDL = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtTableName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mnuDefault = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDefaultDam = new System.Windows.Forms.ToolStripMenuItem();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNotNull = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdColList)).BeginInit();
            this.mnuDataType.SuspendLayout();
            this.mnuDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdColList
            // 
            this.grdColList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdColList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colType,
            this.colWidth,
            this.colDefault,
            this.colNotNull});
            this.grdColList.Location = new System.Drawing.Point(12, 31);
            this.grdColList.Name = "grdColList";
            this.grdColList.RowTemplate.Height = 21;
            this.grdColList.Size = new System.Drawing.Size(499, 186);
            this.grdColList.TabIndex = 0;
            this.grdColList.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdColList_CellLeave);
            this.grdColList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdColList_CellEnter);
            // 
            // mnuDataType
            // 
            this.mnuDataType.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDataTypeNUM,
            this.mnuDataTypeVARCHAR2,
            this.mnuDataTypeCHAR,
            this.mnuDataTypeDATE,
            this.mnuDataTypeCLOB,
            this.mnuDataTypeBLOB});
            this.mnuDataType.Name = "mnuDataType";
            this.mnuDataType.Size = new System.Drawing.Size(133, 136);
            // 
            // mnuDataTypeNUM
            // 
            this.mnuDataTypeNUM.Name = "mnuDataTypeNUM";
            this.mnuDataTypeNUM.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeNUM.Text = "NUMBER";
            this.mnuDataTypeNUM.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // mnuDataTypeVARCHAR2
            // 
            this.mnuDataTypeVARCHAR2.Name = "mnuDataTypeVARCHAR2";
            this.mnuDataTypeVARCHAR2.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeVARCHAR2.Text = "VARCHAR2";
            this.mnuDataTypeVARCHAR2.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // mnuDataTypeCHAR
            // 
            this.mnuDataTypeCHAR.Name = "mnuDataTypeCHAR";
            this.mnuDataTypeCHAR.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeCHAR.Text = "CHAR";
            this.mnuDataTypeCHAR.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // mnuDataTypeDATE
            // 
            this.mnuDataTypeDATE.Name = "mnuDataTypeDATE";
            this.mnuDataTypeDATE.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeDATE.Text = "DATE";
            this.mnuDataTypeDATE.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // mnuDataTypeCLOB
            // 
            this.mnuDataTypeCLOB.Name = "mnuDataTypeCLOB";
            this.mnuDataTypeCLOB.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeCLOB.Text = "CLOB";
            this.mnuDataTypeCLOB.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // mnuDataTypeBLOB
            // 
            this.mnuDataTypeBLOB.Name = "mnuDataTypeBLOB";
            this.mnuDataTypeBLOB.Size = new System.Drawing.Size(132, 22);
            this.mnuDataTypeBLOB.Text = "BLOB";
            this.mnuDataTypeBLOB.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // cboTblSp
            // 
            this.cboTblSp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTblSp.FormattingEnabled = true;
            this.cboTblSp.Location = new System.Drawing.Point(361, 234);
            this.cboTblSp.Name = "cboTblSp";
            this.cboTblSp.Size = new System.Drawing.Size(150, 20);
            this.cboTblSp.TabIndex = 39;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(359, 220);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "作成領域(省略可)";
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new System.Drawing.Point(221, 263);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new System.Drawing.Size(102, 16);
            this.chkMakeDDL.TabIndex = 43;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(361, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtTableName
            // 
            this.txtTableName.Location = new System.Drawing.Point(12, 235);
            this.txtTableName.Name = "txtTableName";
            this.txtTableName.Size = new System.Drawing.Size(149, 19);
            this.txtTableName.TabIndex = 45;
            this.txtTableName.Text = "NEWTABLE";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 46;
            this.label1.Text = "テーブル名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 47;
            this.label2.Text = "カラム情報";
            // 
            // mnuDefault
            // 
            this.mnuDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDefaultDam});
            this.mnuDefault.Name = "mnuDefault";
            this.mnuDefault.Size = new System.Drawing.Size(83, 26);
            // 
            // mnuDefaultDam
            // 
            this.mnuDefaultDam.Name = "mnuDefaultDam";
            this.mnuDefaultDam.Size = new System.Drawing.Size(82, 22);
            this.mnuDefaultDam.Text = "10";
            this.mnuDefaultDam.Click += new System.EventHandler(this.mnuDataTypeNUM_Click);
            // 
            // colName
            // 
            this.colName.Frozen = true;
            this.colName.HeaderText = "カラム名";
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colType
            // 
            this.colType.HeaderText = "データ型";
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colType.ToolTipText = "右クリックでデータ型を表示します";
            // 
            // colWidth
            // 
            this.colWidth.HeaderText = "サイズ";
            this.colWidth.Name = "colWidth";
            this.colWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colWidth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDefault
            // 
            this.colDefault.HeaderText = "デフォルト値";
            this.colDefault.Name = "colDefault";
            this.colDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colNotNull
            // 
            this.colNotNull.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.colNotNull.HeaderText = "Null許可";
            this.colNotNull.Name = "colNotNull";
            this.colNotNull.Width = 55;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(154, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(216, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "※右クリックで基本的なデータ型を表示します";
            // 
            // frmTablleMake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(524, 289);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.txtTableName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboTblSp);
            this.Controls.Add(this.grdColList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmTablleMake";
            this.Text = "新規テーブル作成情報";
            ((System.ComponentModel.ISupportInitialize)(this.grdColList)).EndInit();
            this.mnuDataType.ResumeLayout(false);
            this.mnuDefault.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.DataGridView grdColList;
        public System.Windows.Forms.ComboBox cboTblSp;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.CheckBox chkMakeDDL;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ContextMenuStrip mnuDataType;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeNUM;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeVARCHAR2;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeCHAR;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeDATE;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeCLOB;
        private System.Windows.Forms.ToolStripMenuItem mnuDataTypeBLOB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip mnuDefault;
        private System.Windows.Forms.ToolStripMenuItem mnuDefaultDam;
        public System.Windows.Forms.TextBox txtTableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWidth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefault;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colNotNull;
        private System.Windows.Forms.Label label3;
       

    }
}

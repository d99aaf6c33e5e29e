namespace OraCool
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuBar = new System.Windows.Forms.MenuStrip();
            this.mnuMainFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainDBCon = new System.Windows.Forms.ToolStripMenuItem();
            this.mEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainText = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainBinTA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpVer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.grdBind = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.mHelpV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBind)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuBar
            // 
            this.mnuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainFile,
            this.mnuMainDB,
            this.mEditor,
            this.mnuMainHelp});
            this.mnuBar.Location = new System.Drawing.Point(0, 0);
            this.mnuBar.Name = "mnuBar";
            this.mnuBar.Size = new System.Drawing.Size(636, 24);
            this.mnuBar.TabIndex = 0;
            this.mnuBar.Text = "menuStrip1";
            // 
            // mnuMainFile
            // 
            this.mnuMainFile.Name = "mnuMainFile";
            this.mnuMainFile.Size = new System.Drawing.Size(66, 20);
            this.mnuMainFile.Text = "ファイル(&F)";
            // 
            // mnuMainDB
            // 
            this.mnuMainDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainDBCon});
            this.mnuMainDB.Name = "mnuMainDB";
            this.mnuMainDB.Size = new System.Drawing.Size(90, 20);
            this.mnuMainDB.Text = "データベース(&D)";
            // 
            // mnuMainDBCon
            // 
            this.mnuMainDBCon.Name = "mnuMainDBCon";
            this.mnuMainDBCon.Size = new System.Drawing.Size(110, 22);
            this.mnuMainDBCon.Text = "接続(&C)";
            this.mnuMainDBCon.Click += new System.EventHandler(this.接続CToolStripMenuItem_Click);
            // 
            // mEditor
            // 
            this.mEditor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainText,
            this.mnuMainBinTA});
            this.mEditor.Name = "mEditor";
            this.mEditor.Size = new System.Drawing.Size(76, 20);
            this.mEditor.Text = "エディター(&E)";
            // 
            // mnuMainText
            // 
            this.mnuMainText.Name = "mnuMainText";
            this.mnuMainText.Size = new System.Drawing.Size(166, 22);
            this.mnuMainText.Text = "テキストエディター(&T)";
            this.mnuMainText.Click += new System.EventHandler(this.mnuMainText_Click);
            // 
            // mnuMainBinTA
            // 
            this.mnuMainBinTA.Name = "mnuMainBinTA";
            this.mnuMainBinTA.Size = new System.Drawing.Size(166, 22);
            this.mnuMainBinTA.Text = "バイナリエディター(&B)";
            this.mnuMainBinTA.Click += new System.EventHandler(this.mnuMainBinTA_Click);
            // 
            // mnuMainHelp
            // 
            this.mnuMainHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mHelpV,
            this.mnuMainHelpVer,
            this.mnuMainHelpRegister});
            this.mnuMainHelp.Name = "mnuMainHelp";
            this.mnuMainHelp.Size = new System.Drawing.Size(62, 20);
            this.mnuMainHelp.Text = "ヘルプ(&H)";
            // 
            // mnuMainHelpVer
            // 
            this.mnuMainHelpVer.Name = "mnuMainHelpVer";
            this.mnuMainHelpVer.Size = new System.Drawing.Size(155, 22);
            this.mnuMainHelpVer.Text = "バージョン情報(&V)";
            this.mnuMainHelpVer.Click += new System.EventHandler(this.mnuMainHelpVer_Click);
            // 
            // mnuMainHelpRegister
            // 
            this.mnuMainHelpRegister.Name = "mnuMainHelpRegister";
            this.mnuMainHelpRegister.Size = new System.Drawing.Size(155, 22);
            this.mnuMainHelpRegister.Text = "登録キー入力(&R)";
            this.mnuMainHelpRegister.Click += new System.EventHandler(this.mnuMainHelpRegister_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(513, 345);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "Powered by Convoy";
            // 
            // grdBind
            // 
            this.grdBind.AllowUserToAddRows = false;
            this.grdBind.AllowUserToDeleteRows = false;
            this.grdBind.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBind.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.col3,
            this.col4,
            this.Col5,
            this.Col6});
            this.grdBind.Location = new System.Drawing.Point(12, 90);
            this.grdBind.MultiSelect = false;
            this.grdBind.Name = "grdBind";
            this.grdBind.RowHeadersVisible = false;
            this.grdBind.RowTemplate.Height = 21;
            this.grdBind.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.grdBind.Size = new System.Drawing.Size(607, 234);
            this.grdBind.TabIndex = 2;
            this.grdBind.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBind_CellEndEdit);
            // 
            // Col1
            // 
            this.Col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Col1.HeaderText = "No";
            this.Col1.Name = "Col1";
            this.Col1.ReadOnly = true;
            this.Col1.Width = 44;
            // 
            // Col2
            // 
            this.Col2.HeaderText = "バインドセット名";
            this.Col2.Name = "Col2";
            this.Col2.Width = 160;
            // 
            // col3
            // 
            this.col3.HeaderText = "バインド総数";
            this.col3.Name = "col3";
            this.col3.ReadOnly = true;
            // 
            // col4
            // 
            this.col4.HeaderText = "単一バインド";
            this.col4.Name = "col4";
            this.col4.ReadOnly = true;
            // 
            // Col5
            // 
            this.Col5.HeaderText = "配列バインド";
            this.Col5.Name = "Col5";
            this.Col5.ReadOnly = true;
            // 
            // Col6
            // 
            this.Col6.HeaderText = "アウトバインド";
            this.Col6.Name = "Col6";
            this.Col6.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "バインド情報";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(268, 334);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(110, 23);
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "最新の状態に更新";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // mHelpV
            // 
            this.mHelpV.Name = "mHelpV";
            this.mHelpV.Size = new System.Drawing.Size(155, 22);
            this.mHelpV.Text = "ヘルプを表示(&H)";
            this.mHelpV.Click += new System.EventHandler(this.mHelpV_Click);
            // 
            // frmMain
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.ClientSize = new System.Drawing.Size(636, 366);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grdBind);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mnuBar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuBar;
            this.Name = "frmMain";
            this.Text = "OraCool Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.mnuBar.ResumeLayout(false);
            this.mnuBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBind)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mnuBar;
        private System.Windows.Forms.ToolStripMenuItem mnuMainFile;
        private System.Windows.Forms.ToolStripMenuItem mnuMainDB;
        private System.Windows.Forms.ToolStripMenuItem mnuMainDBCon;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView grdBind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col6;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpRegister;
        private System.Windows.Forms.ToolStripMenuItem mEditor;
        private System.Windows.Forms.ToolStripMenuItem mnuMainText;
        private System.Windows.Forms.ToolStripMenuItem mnuMainBinTA;
        private System.Windows.Forms.ToolStripMenuItem mHelpV;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelp;
    }
}

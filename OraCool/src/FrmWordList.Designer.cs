namespace OraCool
{
    partial class FrmWordList
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWordList));
            this.grdWordList = new System.Windows.Forms.DataGridView();
            this.Col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Col4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Col9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grdMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdMenuInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.grdMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.grdMenuCut = new System.Windows.Forms.ToolStripMenuItem();
            this.grdMenuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSetName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDelim = new System.Windows.Forms.Button();
            this.cboColor = new System.Windows.Forms.ComboBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.btnAddColor = new System.Windows.Forms.Button();
            this.ColDia = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.grdWordList)).BeginInit();
            this.grdMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdWordList
            // 
            this.grdWordList.AllowUserToAddRows = false;
            this.grdWordList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdWordList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdWordList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col1,
            this.Col2,
            this.Col3,
            this.Col4,
            this.Col5,
            this.Col6,
            this.Col7,
            this.Col8,
            this.Col9});
            this.grdWordList.ContextMenuStrip = this.grdMenu;
            this.grdWordList.Location = new System.Drawing.Point(12, 37);
            this.grdWordList.Name = "grdWordList";
            this.grdWordList.RowHeadersWidth = 25;
            this.grdWordList.RowTemplate.Height = 21;
            this.grdWordList.Size = new System.Drawing.Size(602, 304);
            this.grdWordList.TabIndex = 0;
            this.grdWordList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdWordList_CellClick);
            // 
            // grdMenu
            // 
            this.grdMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grdMenuInsert,
            this.grdMenuCopy,
            this.grdMenuCut,
            this.grdMenuPaste});
            this.grdMenu.Name = "grdMenu";
            this.grdMenu.Size = new System.Drawing.Size(161, 92);
            // 
            // grdMenuInsert
            // 
            this.grdMenuInsert.Name = "grdMenuInsert";
            this.grdMenuInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Insert | System.Windows.Forms.Keys.Control)));
            this.grdMenuInsert.Size = new System.Drawing.Size(160, 22);
            this.grdMenuInsert.Text = "挿入(&I)";
            this.grdMenuInsert.Click += new System.EventHandler(this.grdMenuPaste_Click);
            // 
            // grdMenuCopy
            // 
            this.grdMenuCopy.Name = "grdMenuCopy";
            this.grdMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.grdMenuCopy.Size = new System.Drawing.Size(160, 22);
            this.grdMenuCopy.Text = "コピー(&C)";
            this.grdMenuCopy.Click += new System.EventHandler(this.grdMenuCopy_Click);
            // 
            // grdMenuCut
            // 
            this.grdMenuCut.Name = "grdMenuCut";
            this.grdMenuCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.grdMenuCut.Size = new System.Drawing.Size(160, 22);
            this.grdMenuCut.Text = "カット(&D)";
            this.grdMenuCut.Click += new System.EventHandler(this.grdMenuCopy_Click);
            // 
            // grdMenuPaste
            // 
            this.grdMenuPaste.Name = "grdMenuPaste";
            this.grdMenuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.grdMenuPaste.Size = new System.Drawing.Size(160, 22);
            this.grdMenuPaste.Text = "ペースト(&P)";
            this.grdMenuPaste.Click += new System.EventHandler(this.grdMenuPaste_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("HG創英角ﾎﾟｯﾌﾟ体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "リッチカラー単語帳";
            // 
            // txtSetName
            // 
            this.txtSetName.Location = new System.Drawing.Point(368, 12);
            this.txtSetName.Name = "txtSetName";
            this.txtSetName.Size = new System.Drawing.Size(101, 19);
            this.txtSetName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(308, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "セット名称";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(562, 351);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 44;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(504, 351);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(52, 20);
            this.btnOK.TabIndex = 43;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDown.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDown.Image = global::OraCool.Properties.Resources.ARW08DN;
            this.btnDown.Location = new System.Drawing.Point(106, 349);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(31, 23);
            this.btnDown.TabIndex = 46;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUp.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUp.Image = global::OraCool.Properties.Resources.ARW08UP;
            this.btnUp.Location = new System.Drawing.Point(69, 349);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(31, 23);
            this.btnUp.TabIndex = 45;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 354);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 47;
            this.label3.Text = "優先順位";
            // 
            // btnDelim
            // 
            this.btnDelim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelim.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelim.Location = new System.Drawing.Point(432, 350);
            this.btnDelim.Name = "btnDelim";
            this.btnDelim.Size = new System.Drawing.Size(51, 23);
            this.btnDelim.TabIndex = 48;
            this.btnDelim.Text = "デリミタ";
            this.btnDelim.UseVisualStyleBackColor = false;
            this.btnDelim.Click += new System.EventHandler(this.btnDelim_Click);
            // 
            // cboColor
            // 
            this.cboColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboColor.FormattingEnabled = true;
            this.cboColor.Location = new System.Drawing.Point(222, 352);
            this.cboColor.Name = "cboColor";
            this.cboColor.Size = new System.Drawing.Size(38, 20);
            this.cboColor.TabIndex = 49;
            this.cboColor.SelectedIndexChanged += new System.EventHandler(this.cboColor_SelectedIndexChanged);
            this.cboColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboColor_KeyPress);
            // 
            // lblColor
            // 
            this.lblColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblColor.Location = new System.Drawing.Point(266, 355);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(17, 14);
            this.lblColor.TabIndex = 50;
            // 
            // txtColor
            // 
            this.txtColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtColor.Location = new System.Drawing.Point(289, 352);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(137, 19);
            this.txtColor.TabIndex = 51;
            this.txtColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtColor_KeyPress);
            // 
            // btnAddColor
            // 
            this.btnAddColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAddColor.Location = new System.Drawing.Point(145, 350);
            this.btnAddColor.Name = "btnAddColor";
            this.btnAddColor.Size = new System.Drawing.Size(71, 23);
            this.btnAddColor.TabIndex = 52;
            this.btnAddColor.Text = "色追加";
            this.btnAddColor.UseVisualStyleBackColor = false;
            this.btnAddColor.Click += new System.EventHandler(this.btnAddColor_Click);
            // 
            // Col1
            // 
            this.Col1.Frozen = true;
            this.Col1.HeaderText = "単語";
            this.Col1.Name = "Col1";
            // 
            // Col2
            // 
            this.Col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Col2.HeaderText = "カラー番号";
            this.Col2.Name = "Col2";
            this.Col2.ToolTipText = "使用すするカラーパレットの色番号です";
            this.Col2.Width = 81;
            // 
            // Col3
            // 
            this.Col3.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.Col3.HeaderText = "単語種別";
            this.Col3.Items.AddRange(new object[] {
            "単語",
            "行コメント",
            "リテラル"});
            this.Col3.Name = "Col3";
            this.Col3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Col3.ToolTipText = "リテラルを選択すると終了文字までが同色で表示されます";
            // 
            // Col4
            // 
            this.Col4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Col4.HeaderText = "前改行";
            this.Col4.Name = "Col4";
            this.Col4.ToolTipText = "単語の手前で改行を行います\\r\\n1より大きい値を入れるとその値文字数以上の位置で表示され" +
                "るとき改行を行います";
            this.Col4.Width = 66;
            // 
            // Col5
            // 
            this.Col5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Col5.HeaderText = "後改行";
            this.Col5.Name = "Col5";
            this.Col5.ToolTipText = "単語の後ろで改行を行います\\r\\n1より大きい値を入れるとその値文字数以上の位置で表示されるとき改" +
                "行を行います";
            this.Col5.Width = 66;
            // 
            // Col6
            // 
            this.Col6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Col6.HeaderText = "前インデント";
            this.Col6.Name = "Col6";
            this.Col6.ToolTipText = "単語を表示する手前でインデントを増減します";
            this.Col6.Width = 87;
            // 
            // Col7
            // 
            this.Col7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Col7.HeaderText = "後ろインデント";
            this.Col7.Name = "Col7";
            this.Col7.ToolTipText = "単語の後ろ以降のインデントを増減します";
            this.Col7.Width = 96;
            // 
            // Col8
            // 
            this.Col8.HeaderText = "コメントで使用";
            this.Col8.Name = "Col8";
            this.Col8.ToolTipText = "最初に設定したものが有効";
            // 
            // Col9
            // 
            this.Col9.HeaderText = "終了文字";
            this.Col9.Name = "Col9";
            this.Col9.ToolTipText = "リテラルの終端文字です。省略すると開始と同じ文字が使われます";
            // 
            // FrmWordList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(626, 382);
            this.Controls.Add(this.btnAddColor);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.cboColor);
            this.Controls.Add(this.btnDelim);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtSetName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grdWordList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmWordList";
            this.Text = "単語帳編集";
            ((System.ComponentModel.ISupportInitialize)(this.grdWordList)).EndInit();
            this.grdMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView grdWordList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSetName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnDelim;
        private System.Windows.Forms.ComboBox cboColor;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.TextBox txtColor;
        private System.Windows.Forms.Button btnAddColor;
        private System.Windows.Forms.ColorDialog ColDia;
        private System.Windows.Forms.ContextMenuStrip grdMenu;
        private System.Windows.Forms.ToolStripMenuItem grdMenuInsert;
        private System.Windows.Forms.ToolStripMenuItem grdMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem grdMenuCut;
        private System.Windows.Forms.ToolStripMenuItem grdMenuPaste;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col2;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Col8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col9;


    }
}

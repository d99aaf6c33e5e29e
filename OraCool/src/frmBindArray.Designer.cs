namespace OraCool
{
    partial class frmBindArray
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OraCool.frmBindArray));
            this.grdBindArray = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.rbBind = new System.Windows.Forms.RadioButton();
            this.rbReturn = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdBindArray)).BeginInit();
            this.SuspendLayout();
            // 
            // grdBindArray
            // 
            this.grdBindArray.AllowUserToAddRows = false;
            this.grdBindArray.AllowUserToDeleteRows = false;
            this.grdBindArray.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdBindArray.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdBindArray.Location = new System.Drawing.Point(47, 73);
            this.grdBindArray.Name = "grdBindArray";
            this.grdBindArray.RowTemplate.Height = 21;
            this.grdBindArray.Size = new System.Drawing.Size(434, 224);
            this.grdBindArray.TabIndex = 0;
            this.grdBindArray.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindArray_CellEndEdit);
            this.grdBindArray.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdBindArray_CellContentClick);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Location = new System.Drawing.Point(395, 327);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 21);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(43, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "配列データの編集";
            // 
            // rbBind
            // 
            this.rbBind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbBind.AutoSize = true;
            this.rbBind.Checked = true;
            this.rbBind.Location = new System.Drawing.Point(92, 329);
            this.rbBind.Name = "rbBind";
            this.rbBind.Size = new System.Drawing.Size(88, 16);
            this.rbBind.TabIndex = 5;
            this.rbBind.TabStop = true;
            this.rbBind.Text = "バインドデータ";
            this.rbBind.UseVisualStyleBackColor = true;
            // 
            // rbReturn
            // 
            this.rbReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rbReturn.AutoSize = true;
            this.rbReturn.Location = new System.Drawing.Point(217, 329);
            this.rbReturn.Name = "rbReturn";
            this.rbReturn.Size = new System.Drawing.Size(113, 16);
            this.rbReturn.TabIndex = 6;
            this.rbReturn.TabStop = true;
            this.rbReturn.Text = "リターンデータデータ";
            this.rbReturn.UseVisualStyleBackColor = true;
            this.rbReturn.CheckedChanged += new System.EventHandler(this.rbReturn_CheckedChanged);
            // 
            // frmBindArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(517, 368);
            this.Controls.Add(this.rbReturn);
            this.Controls.Add(this.rbBind);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grdBindArray);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmBindArray";
            this.Text = "配列バインド値編集";
            ((System.ComponentModel.ISupportInitialize)(this.grdBindArray)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView grdBindArray;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbBind;
        private System.Windows.Forms.RadioButton rbReturn;
    }
}

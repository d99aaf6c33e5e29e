using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // データ表示・削除条件設定(グリッドは呼び出し元が埋めて読み取る)
    //
    public class frmCondition : Form
    {
        internal DataGridView grdCondition;
        internal Label lblTitle;
        internal CheckBox chkMakeDDL;
        private Button btnOK;
        private Button btnCancel;

        public frmCondition()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK has no preset DialogResult, so this handler must set it. Cancel closes through its
        /// designer-set DialogResult.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // 編集中のセルを確定してから閉じる
            grdCondition.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.grdCondition = new DataGridView();
            this.lblTitle = new Label();
            this.chkMakeDDL = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).BeginInit();
            this.SuspendLayout();
            // 
            // grdCondition
            // 列の並びは呼び出し元の添字(0～10)と同じ
            // 
            this.grdCondition.AllowUserToAddRows = false;
            this.grdCondition.AllowUserToDeleteRows = false;
            this.grdCondition.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdCondition.BackgroundColor = SystemColors.Window;
            this.grdCondition.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdCondition.Columns.AddRange(new DataGridViewColumn[] {
                new DataGridViewTextBoxColumn { Name = "colName", HeaderText = "カラム名", ReadOnly = true, Width = 120 },
                new DataGridViewCheckBoxColumn { Name = "colGet", HeaderText = "表示", Width = 40 },
                new DataGridViewTextBoxColumn { Name = "colType", HeaderText = "型", ReadOnly = true, Width = 100 },
                new DataGridViewCheckBoxColumn { Name = "colToChar", HeaderText = "TO_CHAR", Width = 60 },
                new DataGridViewCheckBoxColumn { Name = "colNull", HeaderText = "IS NULL", Width = 55 },
                new DataGridViewTextBoxColumn { Name = "colValue", HeaderText = "値(%でLIKE)", Width = 100 },
                new DataGridViewTextBoxColumn { Name = "colFrom", HeaderText = "範囲From", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "colTo", HeaderText = "範囲To", Width = 80 },
                new DataGridViewTextBoxColumn { Name = "colOrder", HeaderText = "ソート順", Width = 60 },
                new DataGridViewCheckBoxColumn { Name = "colDesc", HeaderText = "降順", Width = 40 },
                new DataGridViewTextBoxColumn { Name = "colCount", HeaderText = "項目数", ReadOnly = true, Width = 50 }});
            this.grdCondition.Location = new Point(12, 30);
            this.grdCondition.Name = "grdCondition";
            this.grdCondition.RowHeadersVisible = false;
            this.grdCondition.RowTemplate.Height = 21;
            this.grdCondition.Size = new Size(776, 330);
            this.grdCondition.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(12, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(89, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "データ表示条件";
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new Point(14, 373);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new Size(150, 16);
            this.chkMakeDDL.TabIndex = 2;
            this.chkMakeDDL.Text = "SQL文をテキストにも出力";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(653, 370);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "実行";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(736, 370);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmCondition
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(800, 400);
            this.Controls.Add(this.grdCondition);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmCondition";
            this.Text = "データ表示条件設定";
            ((System.ComponentModel.ISupportInitialize)(this.grdCondition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

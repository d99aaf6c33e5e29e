using System;
using System.Windows.Forms;
using System.Drawing;

namespace OraCool
{
    partial class frmMateLog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMateLog));
			this.ckListFiled = new System.Windows.Forms.CheckedListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.chkRowID = new System.Windows.Forms.CheckBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.chkInclude = new System.Windows.Forms.CheckBox();
			this.chkSequence = new System.Windows.Forms.CheckBox();
			this.lblTable = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ckListFiled
			// 
			this.ckListFiled.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ckListFiled.CheckOnClick = true;
			this.ckListFiled.Enabled = false;
			this.ckListFiled.FormattingEnabled = true;
			this.ckListFiled.Location = new System.Drawing.Point(23, 106);
			this.ckListFiled.Name = "ckListFiled";
			this.ckListFiled.Size = new System.Drawing.Size(257, 102);
			this.ckListFiled.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 235);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(52, 20);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Location = new System.Drawing.Point(145, 235);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "作成";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// chkRowID
			// 
			this.chkRowID.AutoSize = true;
			this.chkRowID.Location = new System.Drawing.Point(23, 81);
			this.chkRowID.Name = "chkRowID";
			this.chkRowID.Size = new System.Drawing.Size(112, 16);
			this.chkRowID.TabIndex = 2;
			this.chkRowID.Text = "ROWIDを指定する";
			this.chkRowID.UseVisualStyleBackColor = true;
			this.chkRowID.CheckedChanged += new System.EventHandler(this.chkRowID_CheckedChanged);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(60, 211);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(166, 12);
			this.lblInfo.TabIndex = 62;
			this.lblInfo.Text = "使用するカラムにチェックしてください";
			this.lblInfo.Visible = false;
			// 
			// chkInclude
			// 
			this.chkInclude.AutoSize = true;
			this.chkInclude.Location = new System.Drawing.Point(23, 59);
			this.chkInclude.Name = "chkInclude";
			this.chkInclude.Size = new System.Drawing.Size(134, 16);
			this.chkInclude.TabIndex = 1;
			this.chkInclude.Text = "Including New Values";
			this.chkInclude.UseVisualStyleBackColor = true;
			// 
			// chkSequence
			// 
			this.chkSequence.AutoSize = true;
			this.chkSequence.Location = new System.Drawing.Point(23, 37);
			this.chkSequence.Name = "chkSequence";
			this.chkSequence.Size = new System.Drawing.Size(99, 16);
			this.chkSequence.TabIndex = 0;
			this.chkSequence.Text = "With Sequence";
			this.chkSequence.UseVisualStyleBackColor = true;
			// 
			// lblTable
			// 
			this.lblTable.AutoSize = true;
			this.lblTable.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTable.Location = new System.Drawing.Point(20, 9);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(56, 16);
			this.lblTable.TabIndex = 65;
			this.lblTable.Text = "label1";
			// 
			// frmMateLog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 267);
			this.Controls.Add(this.lblTable);
			this.Controls.Add(this.chkSequence);
			this.Controls.Add(this.chkInclude);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.chkRowID);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ckListFiled);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMateLog";
			this.Text = "マテリアライズド・ビューログの設定";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		internal System.Windows.Forms.CheckedListBox ckListFiled;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.CheckBox chkRowID;
		private Label lblInfo;
		private CheckBox chkInclude;
		private CheckBox chkSequence;
		internal Label lblTable;
    }
}

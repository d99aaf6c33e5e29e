using System;
using System.Drawing;
using System.Windows.Forms;

namespace BinTA
{
	/// <summary>
	/// 範囲指定ダイアログ(コピー・移動・交換・削除)
	/// </summary>
	internal class frmMoveAddr : System.Windows.Forms.Form
	{
		internal int	puiTopAdd;			// 開始アドレス
		internal int	puiByte;			// バイト数
		internal int	puiDestAdd;			// 対象アドレス

		private FormBinTA binta;			// 親ウインドウ

		private System.Windows.Forms.GroupBox grpAddr;
		private System.Windows.Forms.TextBox txtAddr;
		private System.Windows.Forms.GroupBox grpByte;
		private System.Windows.Forms.RadioButton optEnd;
		private System.Windows.Forms.RadioButton optByte;
		private System.Windows.Forms.TextBox txtByte;
		private System.Windows.Forms.GroupBox grpDest;
		private System.Windows.Forms.TextBox txtDest;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <param name="sTitle">タイトル</param>
		/// <param name="defaultVal">開始アドレスの初期値(16進)</param>
		/// <param name="myBinTA">親ウインドウ</param>
		public frmMoveAddr(string sTitle, string defaultVal, FormBinTA myBinTA)
		{
			InitializeComponent();
			this.Text = sTitle;
			txtAddr.Text = txtDest.Text = defaultVal;
			binta = myBinTA;
			// 削除は対象アドレスを使わない
			grpDest.Enabled = sTitle != "データ削除";
		}

		/// <summary>
		/// 16進数値の読み取りと範囲確認。異常時＝true（frmFillDat も使う）
		/// </summary>
		internal static bool ValCheck(TextBox tb, out int iRes, int iMin, int iMax, string sMsg)
		{
			if(int.TryParse(tb.Text, System.Globalization.NumberStyles.HexNumber, null, out iRes) == false)
			{
				MessageBox.Show("16進数値が読み取れません", tb.FindForm().Text);
				tb.Focus();
				return true;
			}
			if(iRes < iMin || iRes > iMax)
			{
				MessageBox.Show(sMsg, tb.FindForm().Text);
				tb.Focus();
				return true;
			}
			return false;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int iEnd;
			int iMax = binta.byteCount;
			// 範囲はデータ内に収まること。削除は末尾を超えた分を呼び出し側で末尾までとする
			int iLast = grpDest.Enabled ? iMax - 1 : int.MaxValue - 1;

			if(ValCheck(txtAddr, out puiTopAdd, 0, iMax - 1, "不正なアドレスです"))
			{
				return;
			}
			if(optEnd.Checked)
			{
				if(ValCheck(txtByte, out iEnd, puiTopAdd, iLast, "不正な値です"))
				{
					return;
				}
				// The end address is inclusive: start 0x10 and end 0x1F give 0x10 bytes.
				puiByte = iEnd - puiTopAdd + 1;
			}
			else if(ValCheck(txtByte, out puiByte, 1, iLast - puiTopAdd + 1, "不正な値です"))
			{
				return;
			}
			// The destination must satisfy dest + puiByte <= byteCount, so the whole target range
			// lies inside the data.
			if(grpDest.Enabled && ValCheck(txtDest, out puiDestAdd, 0, iMax - puiByte, "不正なアドレスです"))
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.grpAddr = new System.Windows.Forms.GroupBox();
			this.txtAddr = new System.Windows.Forms.TextBox();
			this.grpByte = new System.Windows.Forms.GroupBox();
			this.optEnd = new System.Windows.Forms.RadioButton();
			this.optByte = new System.Windows.Forms.RadioButton();
			this.txtByte = new System.Windows.Forms.TextBox();
			this.grpDest = new System.Windows.Forms.GroupBox();
			this.txtDest = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpAddr.SuspendLayout();
			this.grpByte.SuspendLayout();
			this.grpDest.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAddr
			// 
			this.grpAddr.Controls.Add(this.txtAddr);
			this.grpAddr.Location = new System.Drawing.Point(0, 6);
			this.grpAddr.Name = "grpAddr";
			this.grpAddr.Size = new System.Drawing.Size(293, 46);
			this.grpAddr.TabIndex = 1;
			this.grpAddr.TabStop = false;
			this.grpAddr.Text = "開始アドレス(16進)";
			// 
			// txtAddr
			// 
			this.txtAddr.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtAddr.Location = new System.Drawing.Point(7, 18);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.Size = new System.Drawing.Size(268, 19);
			this.txtAddr.TabIndex = 2;
			// 
			// grpByte
			// 
			this.grpByte.Controls.Add(this.optEnd);
			this.grpByte.Controls.Add(this.optByte);
			this.grpByte.Controls.Add(this.txtByte);
			this.grpByte.Location = new System.Drawing.Point(0, 58);
			this.grpByte.Name = "grpByte";
			this.grpByte.Size = new System.Drawing.Size(293, 64);
			this.grpByte.TabIndex = 3;
			this.grpByte.TabStop = false;
			this.grpByte.Text = "範囲(16進)";
			// 
			// optEnd
			// 
			this.optEnd.AutoSize = true;
			this.optEnd.Location = new System.Drawing.Point(75, 14);
			this.optEnd.Name = "optEnd";
			this.optEnd.Size = new System.Drawing.Size(99, 16);
			this.optEnd.TabIndex = 4;
			this.optEnd.Text = "終了アドレス(&E)";
			this.optEnd.UseVisualStyleBackColor = true;
			// 
			// optByte
			// 
			this.optByte.AutoSize = true;
			this.optByte.Checked = true;
			this.optByte.Location = new System.Drawing.Point(180, 14);
			this.optByte.Name = "optByte";
			this.optByte.Size = new System.Drawing.Size(99, 16);
			this.optByte.TabIndex = 5;
			this.optByte.TabStop = true;
			this.optByte.Text = "バイト数(&B)";
			this.optByte.UseVisualStyleBackColor = true;
			// 
			// txtByte
			// 
			this.txtByte.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtByte.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtByte.Location = new System.Drawing.Point(7, 36);
			this.txtByte.Name = "txtByte";
			this.txtByte.Size = new System.Drawing.Size(268, 19);
			this.txtByte.TabIndex = 6;
			// 
			// grpDest
			// 
			this.grpDest.Controls.Add(this.txtDest);
			this.grpDest.Location = new System.Drawing.Point(0, 128);
			this.grpDest.Name = "grpDest";
			this.grpDest.Size = new System.Drawing.Size(293, 46);
			this.grpDest.TabIndex = 7;
			this.grpDest.TabStop = false;
			this.grpDest.Text = "対象アドレス(16進)";
			// 
			// txtDest
			// 
			this.txtDest.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtDest.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtDest.Location = new System.Drawing.Point(7, 18);
			this.txtDest.Name = "txtDest";
			this.txtDest.Size = new System.Drawing.Size(268, 19);
			this.txtDest.TabIndex = 8;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Location = new System.Drawing.Point(170, 182);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.TabIndex = 9;
			this.btnOK.Text = "確定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 182);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(52, 20);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseMnemonic = false;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// frmMoveAddr
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 214);
			this.Controls.Add(this.grpAddr);
			this.Controls.Add(this.grpByte);
			this.Controls.Add(this.grpDest);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMoveAddr";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.grpAddr.ResumeLayout(false);
			this.grpAddr.PerformLayout();
			this.grpByte.ResumeLayout(false);
			this.grpByte.PerformLayout();
			this.grpDest.ResumeLayout(false);
			this.grpDest.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

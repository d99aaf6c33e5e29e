using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BinTA
{
	/// <summary>
	/// データ指定ダイアログ(フィル・追加・挿入・検索)
	/// </summary>
	internal class frmFillDat : System.Windows.Forms.Form
	{
		internal int	puiAddr;			// 開始アドレス
		internal byte[]	pbData;				// データ
		internal int	piByte;				// バイト数(0:データ１回分)

		private FormBinTA binta;			// 親ウインドウ

		private System.Windows.Forms.GroupBox grpAddr;
		private System.Windows.Forms.TextBox txtAddr;
		private System.Windows.Forms.GroupBox grpData;
		private System.Windows.Forms.RadioButton optStr;
		private System.Windows.Forms.RadioButton optHex;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.Label lblByte;
		private System.Windows.Forms.TextBox txtByte;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <param name="sTitle">タイトル</param>
		/// <param name="defaultVal">開始アドレスの初期値(16進)、空なら開始アドレスは使わない</param>
		/// <param name="myBinTA">親ウインドウ</param>
		public frmFillDat(string sTitle, string defaultVal, FormBinTA myBinTA)
		{
			InitializeComponent();
			this.Text = sTitle;
			txtAddr.Text = defaultVal;
			// An empty default disables the address group, so btnOK_Click skips the address check
			// and puiAddr keeps its previous value (0 on a new form).
			grpAddr.Enabled = defaultVal != "";
			binta = myBinTA;
		}

		/// <summary>
		/// モードレス表示は検索ウインドウ
		/// </summary>
		private void frmFillDat_Load(object sender, System.EventArgs e)
		{
			// In modeless use, btnOK runs a search and the byte count has no use.
			if(!this.Modal)
			{
				btnOK.Text = "検索";
				txtByte.Enabled = false;
			}
		}

		/// <summary>
		/// 入力値からByte配列作成。異常時＝null
		/// </summary>
		private byte[] DataCheck()
		{
			byte[] res;
			if(optHex.Checked)
			{
				// １バイトごとに'-'でつなぐ
				string[] byWord = txtData.Text.Split(new char[] { '-', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				// Tokens split on '-' or space with empties dropped, so "12--AB 3" gives three
				// bytes. Each token must fit one byte; "123" fails.
				res = new byte[byWord.Length];
				for(int i = 0; i < byWord.Length; i++)
				{
					if(!byte.TryParse(byWord[i], System.Globalization.NumberStyles.HexNumber, null, out res[i]))
					{
						MessageBox.Show("16進数値が読み取れません", this.Text);
						txtData.Focus();
						return null;
					}
				}
			}
			else
			{
				//文字列はエンコードに従いByte配列化する
				res = Encoding.GetEncoding(binta.EncodeName).GetBytes(txtData.Text);
			}
			// Empty input is rejected in both modes, including hex text made only of separators.
			if(res.Length == 0)
			{
				MessageBox.Show("データを指定してください", this.Text);
				txtData.Focus();
				return null;
			}
			return res;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// ValCheck returns true on error, so a true result aborts. The valid range is 0 to
			// byteCount - 1.
			if(grpAddr.Enabled && frmMoveAddr.ValCheck(txtAddr, out puiAddr, 0, binta.byteCount - 1, "不正なアドレスです"))
			{
				return;
			}
			if((pbData = DataCheck()) == null)
			{
				return;
			}
			// The window stays open. txtAddr then shows muiStartAdr as left by DataSearch, so a
			// repeated click starts from there.
			if(!this.Modal)
			{
				// 検索は親ウインドウの検索処理で行い、次の開始アドレスを表示する
				binta.mbyData = pbData;
				binta.mblSearchReady = true;
				binta.muiFindAdr = binta.muiStartAdr = puiAddr;
				binta.DataSearch(false, 0);
				txtAddr.Text = string.Format("{0:X}", binta.muiStartAdr);
				return;
			}
			// Reset so an empty field means one copy of the data. Entered text is hex and must be
			// at least 0.
			piByte = 0;
			if(txtByte.Text != "" && frmMoveAddr.ValCheck(txtByte, out piByte, 0, int.MaxValue, "不正な値です"))
			{
				return;
			}
			// btnOK has no preset DialogResult, so invalid input keeps the modal dialog open.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.grpAddr = new System.Windows.Forms.GroupBox();
			this.txtAddr = new System.Windows.Forms.TextBox();
			this.grpData = new System.Windows.Forms.GroupBox();
			this.optStr = new System.Windows.Forms.RadioButton();
			this.optHex = new System.Windows.Forms.RadioButton();
			this.txtData = new System.Windows.Forms.TextBox();
			this.lblByte = new System.Windows.Forms.Label();
			this.txtByte = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grpAddr.SuspendLayout();
			this.grpData.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAddr
			// 
			this.grpAddr.Controls.Add(this.txtAddr);
			this.grpAddr.Location = new System.Drawing.Point(0, 6);
			this.grpAddr.Name = "grpAddr";
			this.grpAddr.Size = new System.Drawing.Size(293, 46);
			this.grpAddr.TabIndex = 0;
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
			this.txtAddr.TabIndex = 1;
			// 
			// grpData
			// 
			this.grpData.Controls.Add(this.optStr);
			this.grpData.Controls.Add(this.optHex);
			this.grpData.Controls.Add(this.txtData);
			this.grpData.Location = new System.Drawing.Point(0, 58);
			this.grpData.Name = "grpData";
			this.grpData.Size = new System.Drawing.Size(293, 64);
			this.grpData.TabIndex = 2;
			this.grpData.TabStop = false;
			this.grpData.Text = "データ";
			// 
			// optStr
			// 
			this.optStr.AutoSize = true;
			this.optStr.Location = new System.Drawing.Point(78, 14);
			this.optStr.Name = "optStr";
			this.optStr.Size = new System.Drawing.Size(99, 16);
			this.optStr.TabIndex = 3;
			this.optStr.Text = "文字列指定(&A)";
			this.optStr.UseVisualStyleBackColor = true;
			// 
			// optHex
			// 
			this.optHex.AutoSize = true;
			this.optHex.Checked = true;
			this.optHex.Location = new System.Drawing.Point(180, 14);
			this.optHex.Name = "optHex";
			this.optHex.Size = new System.Drawing.Size(99, 16);
			this.optHex.TabIndex = 4;
			this.optHex.TabStop = true;
			this.optHex.Text = "16進数指定(&V)";
			this.optHex.UseVisualStyleBackColor = true;
			// 
			// txtData
			// 
			this.txtData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtData.Location = new System.Drawing.Point(7, 36);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(268, 19);
			this.txtData.TabIndex = 5;
			// 
			// lblByte
			// 
			this.lblByte.AutoSize = true;
			this.lblByte.Location = new System.Drawing.Point(7, 133);
			this.lblByte.Name = "lblByte";
			this.lblByte.Size = new System.Drawing.Size(89, 12);
			this.lblByte.TabIndex = 6;
			this.lblByte.Text = "バイト数(16進)";
			// 
			// txtByte
			// 
			this.txtByte.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtByte.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtByte.Location = new System.Drawing.Point(102, 130);
			this.txtByte.Name = "txtByte";
			this.txtByte.Size = new System.Drawing.Size(80, 19);
			this.txtByte.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Location = new System.Drawing.Point(170, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "確定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(52, 20);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseMnemonic = false;
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmFillDat
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 192);
			this.Controls.Add(this.grpAddr);
			this.Controls.Add(this.grpData);
			this.Controls.Add(this.lblByte);
			this.Controls.Add(this.txtByte);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFillDat";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmFillDat_Load);
			this.grpAddr.ResumeLayout(false);
			this.grpAddr.PerformLayout();
			this.grpData.ResumeLayout(false);
			this.grpData.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

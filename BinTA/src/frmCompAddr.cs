/*
 * Shows a fixed dialog asking for two start addresses, one for each side of a comparison, each
 * limited to 0 through its own maximum and typed in hex or decimal. The constructor stores both
 * limits and writes the defaults in decimal. Because the hex button starts checked, the Shown
 * event runs the base-change handler, which rewrites both boxes and the max labels in hex.
 * Switching the radio buttons converts both boxes again, and OK checks each box in the current
 * base before replacing the two limit fields with the chosen addresses.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BinTA
{
	internal class frmCompAddr : System.Windows.Forms.Form
	{
		internal int    ipMax;				// 比較元最大アドレス
		internal int	ipMaxDiff;			// 比較先最大アドレス

		private  System.Windows.Forms.TextBox txtLeave;
		private  System.Windows.Forms.TextBox txtDiffAddr;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox grpData;
		private System.Windows.Forms.GroupBox grpAddr;
		private System.Windows.Forms.TextBox txtAddr;
		private System.Windows.Forms.RadioButton opt16;
		private System.Windows.Forms.RadioButton opt10;
		private System.Windows.Forms.Label lblDiffAddrMax;
		private System.Windows.Forms.Label lblAddrMax;

		public frmCompAddr(int iMax, int iMaxDiff, int iDefault, int iDefaultDiff)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			ipMax = iMax;
			ipMaxDiff = iMaxDiff;
			lblAddrMax.Text = string.Format("Max: {0} ", ipMax);
			lblDiffAddrMax.Text = string.Format("Max: {0} ", ipMaxDiff);
			// Written in decimal here; the Shown handler then converts them to hex, so a default
			// of 255 is displayed as "FF".
			txtAddr.Text = iDefault.ToString();
			txtDiffAddr.Text = iDefaultDiff.ToString();
			// Starts with the first box as the focus target, so the base-change handler has a box
			// to focus before any box has lost focus.
			txtLeave = txtAddr;
		}

		/// <summary>
		/// Converts both boxes to the newly selected base. Text that won't parse in the old base is
		/// left as it is, and ValCheck catches it later.
		/// </summary>
		private void ChangeCardinal()
		{
			int iAddr;
			
			if(opt10.Checked)
			{
				// With hex text "1F" and decimal selected, this step turns the box into "31".
				if(int.TryParse((txtAddr.Text), System.Globalization.NumberStyles.HexNumber, null, out iAddr))
				{
					txtAddr.Text = iAddr.ToString();
				}
				if(int.TryParse((txtDiffAddr.Text), System.Globalization.NumberStyles.HexNumber, null, out iAddr))
				{
					txtDiffAddr.Text = iAddr.ToString();
				}
				lblAddrMax.Text = string.Format("Max: {0} ", ipMax);
				lblDiffAddrMax.Text = string.Format("Max: {0} ", ipMaxDiff);
			}
			else
			{
				if(int.TryParse((txtAddr.Text), out iAddr))
				{
					txtAddr.Text = iAddr.ToString("X");
				}
				if(int.TryParse((txtDiffAddr.Text), out iAddr))
				{
					txtDiffAddr.Text = iAddr.ToString("X");
				}
				lblAddrMax.Text = string.Format("Max: {0} ", ipMax.ToString("X")+"h");
				lblDiffAddrMax.Text = string.Format("Max: {0} ", ipMaxDiff.ToString("X") + "h");
			}
		}

		/// <summary>
		/// Also runs from Shown, so the hex suffix on the max labels is applied when the dialog
		/// first opens.
		/// </summary>
		private void Cardinal_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only opt10 is wired to this handler, which is enough because its Checked value flips
			// whichever button the user picks.
			ChangeCardinal();
			txtLeave.Focus();
		}

		/// <summary>
		/// Remembers the last address box that lost focus, so focus goes back to it after the base
		/// changes.
		/// </summary>
		private void txtAddr_Leave(object sender, System.EventArgs e)
		{
			txtLeave = (TextBox)sender;
		}

		/// <summary>
		/// Returns true when the input is rejected; the box has then already been focused and a
		/// message shown, so callers just return.
		/// </summary>
		private bool ValCheck(TextBox tb, out int iRes, int iMax)
		{
			if(opt16.Checked)
			{
				// HexNumber accepts no sign, so only decimal input can fall below zero; with iMax
				// 255, hex "100" parses as 256 and then fails the range check.
				if(int.TryParse(tb.Text, System.Globalization.NumberStyles.HexNumber, null, out iRes) == false)
				{
					MessageBox.Show("16進数値が読み取れません", this.Text);
					tb.Focus();
					return true;
				}
			}
			else
			{
				if(int.TryParse(tb.Text, System.Globalization.NumberStyles.Integer, null, out iRes) == false)
				{
					MessageBox.Show("10進数値が読み取れません", this.Text);
					tb.Focus();
					return true;
				}
			}
			// Both ends of the range are allowed: 0 and iMax pass, and anything outside is
			// rejected.
			if(iRes < 0 || iRes > iMax)
			{
				MessageBox.Show("不正な値です", this.Text);
				tb.Focus();
				return true;
			}
			return false;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			int iA;
			int iD;

			// The first box is checked first, and if it fails the second box is not examined, so
			// at most one message appears per click.
			if(ValCheck(txtAddr, out iA, ipMax))
			{
				return;
			}
			if(ValCheck(txtDiffAddr, out iD, ipMaxDiff))
			{
				return;
			}
			// After OK, ipMax and ipMaxDiff hold the chosen start addresses rather than the
			// limits; callers read the result from these fields.
			ipMax = iA;
			ipMaxDiff = iD;
			// Setting DialogResult closes a form shown with ShowDialog and returns OK to the
			// caller.
			this.DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal; the base call runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コードの内容を
		/// 変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCompAddr));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.grpData = new System.Windows.Forms.GroupBox();
			this.lblDiffAddrMax = new System.Windows.Forms.Label();
			this.txtDiffAddr = new System.Windows.Forms.TextBox();
			this.grpAddr = new System.Windows.Forms.GroupBox();
			this.lblAddrMax = new System.Windows.Forms.Label();
			this.txtAddr = new System.Windows.Forms.TextBox();
			this.opt16 = new System.Windows.Forms.RadioButton();
			this.opt10 = new System.Windows.Forms.RadioButton();
			this.grpData.SuspendLayout();
			this.grpAddr.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 175);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(52, 20);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseMnemonic = false;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Location = new System.Drawing.Point(170, 175);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.TabIndex = 21;
			this.btnOK.Text = "確定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// grpData
			// 
			this.grpData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpData.Controls.Add(this.lblDiffAddrMax);
			this.grpData.Controls.Add(this.txtDiffAddr);
			this.grpData.Location = new System.Drawing.Point(0, 104);
			this.grpData.Name = "grpData";
			this.grpData.Size = new System.Drawing.Size(293, 62);
			this.grpData.TabIndex = 24;
			this.grpData.TabStop = false;
			this.grpData.Text = "比較先開始アドレス";
			// 
			// lblDiffAddrMax
			// 
			this.lblDiffAddrMax.AutoSize = true;
			this.lblDiffAddrMax.Location = new System.Drawing.Point(40, 47);
			this.lblDiffAddrMax.Name = "lblDiffAddrMax";
			this.lblDiffAddrMax.Size = new System.Drawing.Size(31, 12);
			this.lblDiffAddrMax.TabIndex = 7;
			this.lblDiffAddrMax.Text = "MAX:";
			// 
			// txtDiffAddr
			// 
			this.txtDiffAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDiffAddr.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtDiffAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtDiffAddr.Location = new System.Drawing.Point(7, 18);
			this.txtDiffAddr.Name = "txtDiffAddr";
			this.txtDiffAddr.Size = new System.Drawing.Size(268, 19);
			this.txtDiffAddr.TabIndex = 6;
			this.txtDiffAddr.Text = "0";
			this.txtDiffAddr.Leave += new System.EventHandler(this.txtAddr_Leave);
			// 
			// grpAddr
			// 
			this.grpAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpAddr.Controls.Add(this.lblAddrMax);
			this.grpAddr.Controls.Add(this.txtAddr);
			this.grpAddr.Location = new System.Drawing.Point(0, 36);
			this.grpAddr.Name = "grpAddr";
			this.grpAddr.Size = new System.Drawing.Size(293, 62);
			this.grpAddr.TabIndex = 23;
			this.grpAddr.TabStop = false;
			this.grpAddr.Text = "開始アドレス";
			// 
			// lblAddrMax
			// 
			this.lblAddrMax.AutoSize = true;
			this.lblAddrMax.Location = new System.Drawing.Point(40, 47);
			this.lblAddrMax.Name = "lblAddrMax";
			this.lblAddrMax.Size = new System.Drawing.Size(31, 12);
			this.lblAddrMax.TabIndex = 4;
			this.lblAddrMax.Text = "MAX:";
			// 
			// txtAddr
			// 
			this.txtAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAddr.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtAddr.Location = new System.Drawing.Point(7, 18);
			this.txtAddr.Name = "txtAddr";
			this.txtAddr.Size = new System.Drawing.Size(268, 19);
			this.txtAddr.TabIndex = 3;
			this.txtAddr.Text = "0";
			this.txtAddr.Leave += new System.EventHandler(this.txtAddr_Leave);
			// 
			// opt16
			// 
			this.opt16.AutoSize = true;
			this.opt16.Checked = true;
			this.opt16.Location = new System.Drawing.Point(180, 14);
			this.opt16.Name = "opt16";
			this.opt16.Size = new System.Drawing.Size(99, 16);
			this.opt16.TabIndex = 2;
			this.opt16.TabStop = true;
			this.opt16.Text = "16進数指定(&H)";
			this.opt16.UseVisualStyleBackColor = true;
			// 
			// opt10
			// 
			this.opt10.AutoSize = true;
			this.opt10.Location = new System.Drawing.Point(75, 14);
			this.opt10.Name = "opt10";
			this.opt10.Size = new System.Drawing.Size(99, 16);
			this.opt10.TabIndex = 1;
			this.opt10.Text = "10進数指定(&D)";
			this.opt10.UseVisualStyleBackColor = true;
			this.opt10.CheckedChanged += new System.EventHandler(this.Cardinal_CheckedChanged);
			// 
			// frmCompAddr
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))); 
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 207);
			this.Controls.Add(this.opt16);
			this.Controls.Add(this.opt10);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpData);
			this.Controls.Add(this.grpAddr);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCompAddr";
			this.Text = "比較開始アドレス指定";
			this.Shown += new System.EventHandler(this.Cardinal_CheckedChanged);
			this.grpData.ResumeLayout(false);
			this.grpData.PerformLayout();
			this.grpAddr.ResumeLayout(false);
			this.grpAddr.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

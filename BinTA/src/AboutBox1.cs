using System;
using System.Drawing;
using System.Windows.Forms;

namespace BinTA
{
	/// <summary>
	/// バージョン情報
	/// </summary>
	internal class AboutBox1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProduct;
		private System.Windows.Forms.Button btnOK;

		public AboutBox1()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// btnOK is both AcceptButton and CancelButton, so Enter and Esc each close the box with
		/// OK.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProduct = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProduct
			// 
			this.lblProduct.AutoSize = true;
			this.lblProduct.Location = new System.Drawing.Point(12, 14);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(180, 12);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "組込型バイナリエディターBinTA";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(208, 64);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 20);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "閉じる";
			this.btnOK.UseVisualStyleBackColor = false;
			// 
			// AboutBox1
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(292, 96);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

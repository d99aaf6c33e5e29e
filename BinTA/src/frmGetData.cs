using System;
using System.Drawing;
using System.Windows.Forms;

namespace BinTA
{
	/// <summary>
	/// 文字列入力ダイアログ
	/// </summary>
	public class frmGetData : System.Windows.Forms.Form
	{
		/// <summary>
		/// 入力結果
		/// </summary>
		public string sRes;

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtData;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <param name="sLabelName">入力欄ラベル名</param>
		/// <param name="defaultVal">入力欄の初期値</param>
		public frmGetData(string sLabelName, string defaultVal)
		{
			InitializeComponent();
			lblName.Text = sLabelName;
			txtData.Text = defaultVal;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// sRes is set only on OK. On cancel it keeps its prior value, which is null for a new
			// form.
			sRes = txtData.Text;
			this.DialogResult = DialogResult.OK;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtData = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(12, 12);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(0, 12);
			this.lblName.TabIndex = 0;
			// 
			// txtData
			// 
			this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtData.Location = new System.Drawing.Point(12, 32);
			this.txtData.Name = "txtData";
			this.txtData.Size = new System.Drawing.Size(268, 19);
			this.txtData.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.Location = new System.Drawing.Point(170, 64);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(52, 20);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "確定";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(228, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(52, 20);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseMnemonic = false;
			this.btnCancel.UseVisualStyleBackColor = false;
			// 
			// frmGetData
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(292, 96);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtData);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGetData";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "データ入力";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}

/*
 * Reads a start address (hex or decimal), a search pattern and a replacement pattern, then drives
 * the parent FormBinTA's search and replace through its public fields and methods. btnOK_Click
 * serves three buttons: it parses and range-checks the address, turns both text boxes into byte
 * arrays with the two-argument ValCheck, can resize the replacement to the search length with a
 * pad byte, and sets the parent's pattern and ready flag before calling DataSearch. Replace-all
 * restarts from address 0 and loops until DataSearch fails, pushing an undo record before each
 * overwrite. A single replace writes only when the match sits exactly at the entered address.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace BinTA
{
    /// <summary>
    /// 置換ウインドウ
    /// </summary>
    internal class frmReplace : Form
    {

        /// <summary>
        /// 親ウインドウ
        /// </summary>
        private FormBinTA binta = null;
        /// <summary>
        /// 検索データ
        /// </summary>
        public byte[] pbSearch = null;
        /// <summary>
        /// 置換データ
        /// </summary>
        public byte[] pbDest = null;
        /// <summary>
        /// 開始アドレス
        /// </summary>
        public int puiAddr;

        //***************************************************
        //アンドゥ情報
        //***************************************************
        /// <summary>
        /// Undo情報
        /// </summary>
        private MYDATASET stUndo;

        //---------------------------------------------------
        // LockWindowUpdate : キャレットの処理をWindowsてn
        //                    実施しているため対抗する
        //---------------------------------------------------
        [DllImport("USER32.dll")]
        private static extern uint LockWindowUpdate(IntPtr hWnd);

        /// <summary>
        /// 破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so this null check is what keeps
            // Dispose from failing here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReplace));
            this.btnCancel = new System.Windows.Forms.Button();
            this.opt16 = new System.Windows.Forms.RadioButton();
            this.optHex = new System.Windows.Forms.RadioButton();
            this.optStr = new System.Windows.Forms.RadioButton();
            this.txtData = new System.Windows.Forms.TextBox();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.txtAddr = new System.Windows.Forms.TextBox();
            this.grpAddr = new System.Windows.Forms.GroupBox();
            this.opt10 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpDest = new System.Windows.Forms.GroupBox();
            this.optDestHex = new System.Windows.Forms.RadioButton();
            this.optDstStr = new System.Windows.Forms.RadioButton();
            this.txtDest = new System.Windows.Forms.TextBox();
            this.chkStretch = new System.Windows.Forms.CheckBox();
            this.txtPad = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAllRep = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.grpData.SuspendLayout();
            this.grpAddr.SuspendLayout();
            this.grpDest.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(254, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseMnemonic = false;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // opt16
            // 
            this.opt16.AutoSize = true;
            this.opt16.Checked = true;
            this.opt16.Location = new System.Drawing.Point(180, 18);
            this.opt16.Name = "opt16";
            this.opt16.Size = new System.Drawing.Size(99, 16);
            this.opt16.TabIndex = 2;
            this.opt16.TabStop = true;
            this.opt16.Text = "16進数指定(&H)";
            this.opt16.UseVisualStyleBackColor = true;
            this.opt16.Click += new System.EventHandler(this.opt10_Click);
            this.opt16.CheckedChanged += new System.EventHandler(this.opt16_CheckedChanged);
            // 
            // optHex
            // 
            this.optHex.AutoSize = true;
            this.optHex.Location = new System.Drawing.Point(180, 18);
            this.optHex.Name = "optHex";
            this.optHex.Size = new System.Drawing.Size(99, 16);
            this.optHex.TabIndex = 5;
            this.optHex.Text = "16進数指定(&V)";
            this.optHex.UseVisualStyleBackColor = true;
            this.optHex.Click += new System.EventHandler(this.optStr_Click);
            // 
            // optStr
            // 
            this.optStr.AutoSize = true;
            this.optStr.Checked = true;
            this.optStr.Location = new System.Drawing.Point(78, 18);
            this.optStr.Name = "optStr";
            this.optStr.Size = new System.Drawing.Size(99, 16);
            this.optStr.TabIndex = 4;
            this.optStr.TabStop = true;
            this.optStr.Text = "文字列指定(&A)";
            this.optStr.UseVisualStyleBackColor = true;
            this.optStr.Click += new System.EventHandler(this.optStr_Click);
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtData.Location = new System.Drawing.Point(7, 36);
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(268, 19);
            this.txtData.TabIndex = 6;
            // 
            // grpData
            // 
            this.grpData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpData.Controls.Add(this.optHex);
            this.grpData.Controls.Add(this.optStr);
            this.grpData.Controls.Add(this.txtData);
            this.grpData.Location = new System.Drawing.Point(13, 86);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(293, 68);
            this.grpData.TabIndex = 24;
            this.grpData.TabStop = false;
            this.grpData.Text = "検索データ";
            // 
            // txtAddr
            // 
            this.txtAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddr.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtAddr.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtAddr.Location = new System.Drawing.Point(7, 36);
            this.txtAddr.Name = "txtAddr";
            this.txtAddr.Size = new System.Drawing.Size(268, 19);
            this.txtAddr.TabIndex = 3;
            // 
            // grpAddr
            // 
            this.grpAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAddr.Controls.Add(this.opt16);
            this.grpAddr.Controls.Add(this.opt10);
            this.grpAddr.Controls.Add(this.txtAddr);
            this.grpAddr.Location = new System.Drawing.Point(13, 12);
            this.grpAddr.Name = "grpAddr";
            this.grpAddr.Size = new System.Drawing.Size(293, 68);
            this.grpAddr.TabIndex = 23;
            this.grpAddr.TabStop = false;
            this.grpAddr.Text = "開始アドレス";
            // 
            // opt10
            // 
            this.opt10.AutoSize = true;
            this.opt10.Location = new System.Drawing.Point(78, 18);
            this.opt10.Name = "opt10";
            this.opt10.Size = new System.Drawing.Size(99, 16);
            this.opt10.TabIndex = 1;
            this.opt10.Text = "10進数指定(&D)";
            this.opt10.UseVisualStyleBackColor = true;
            this.opt10.Click += new System.EventHandler(this.opt10_Click);
            this.opt10.CheckedChanged += new System.EventHandler(this.opt10_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.Location = new System.Drawing.Point(185, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(63, 20);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "置換";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpDest
            // 
            this.grpDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpDest.Controls.Add(this.optDestHex);
            this.grpDest.Controls.Add(this.optDstStr);
            this.grpDest.Controls.Add(this.txtDest);
            this.grpDest.Location = new System.Drawing.Point(13, 160);
            this.grpDest.Name = "grpDest";
            this.grpDest.Size = new System.Drawing.Size(293, 68);
            this.grpDest.TabIndex = 25;
            this.grpDest.TabStop = false;
            this.grpDest.Text = "置換データ";
            // 
            // optDestHex
            // 
            this.optDestHex.AutoSize = true;
            this.optDestHex.Location = new System.Drawing.Point(180, 18);
            this.optDestHex.Name = "optDestHex";
            this.optDestHex.Size = new System.Drawing.Size(99, 16);
            this.optDestHex.TabIndex = 8;
            this.optDestHex.Text = "16進数指定(&N)";
            this.optDestHex.UseVisualStyleBackColor = true;
            // 
            // optDstStr
            // 
            this.optDstStr.AutoSize = true;
            this.optDstStr.Checked = true;
            this.optDstStr.Location = new System.Drawing.Point(78, 18);
            this.optDstStr.Name = "optDstStr";
            this.optDstStr.Size = new System.Drawing.Size(100, 16);
            this.optDstStr.TabIndex = 7;
            this.optDstStr.TabStop = true;
            this.optDstStr.Text = "文字列指定(&M)";
            this.optDstStr.UseVisualStyleBackColor = true;
            this.optDstStr.Click += new System.EventHandler(this.optDstStr_Click);
            // 
            // txtDest
            // 
            this.txtDest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDest.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtDest.Location = new System.Drawing.Point(7, 36);
            this.txtDest.Name = "txtDest";
            this.txtDest.Size = new System.Drawing.Size(268, 19);
            this.txtDest.TabIndex = 9;
            // 
            // chkStretch
            // 
            this.chkStretch.AutoSize = true;
            this.chkStretch.Checked = true;
            this.chkStretch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStretch.Location = new System.Drawing.Point(20, 234);
            this.chkStretch.Name = "chkStretch";
            this.chkStretch.Size = new System.Drawing.Size(242, 16);
            this.chkStretch.TabIndex = 10;
            this.chkStretch.Text = "置換データのサイズを検索データに合わせる(&R)";
            this.chkStretch.UseVisualStyleBackColor = true;
            // 
            // txtPad
            // 
            this.txtPad.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtPad.Location = new System.Drawing.Point(102, 263);
            this.txtPad.MaxLength = 2;
            this.txtPad.Name = "txtPad";
            this.txtPad.Size = new System.Drawing.Size(25, 19);
            this.txtPad.TabIndex = 11;
            this.txtPad.Text = "00";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 266);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 12);
            this.label1.TabIndex = 28;
            this.label1.Text = "パディングデータ";
            // 
            // btnAllRep
            // 
            this.btnAllRep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllRep.Location = new System.Drawing.Point(44, 289);
            this.btnAllRep.Name = "btnAllRep";
            this.btnAllRep.Size = new System.Drawing.Size(83, 20);
            this.btnAllRep.TabIndex = 13;
            this.btnAllRep.Text = "一括置換";
            this.btnAllRep.UseVisualStyleBackColor = true;
            this.btnAllRep.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Location = new System.Drawing.Point(185, 262);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(63, 20);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "次を検索";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(129, 269);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "h";
            // 
            // frmReplace
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(318, 321);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnAllRep);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPad);
            this.Controls.Add(this.chkStretch);
            this.Controls.Add(this.grpDest);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.grpAddr);
            this.Controls.Add(this.btnOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmReplace";
            this.Text = "置換";
            this.Activated += new System.EventHandler(this.optStr_Click);
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.grpAddr.ResumeLayout(false);
            this.grpAddr.PerformLayout();
            this.grpDest.ResumeLayout(false);
            this.grpDest.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton opt16;
        private System.Windows.Forms.RadioButton optHex;
        private System.Windows.Forms.RadioButton optStr;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.TextBox txtAddr;
        private System.Windows.Forms.GroupBox grpAddr;
        private System.Windows.Forms.RadioButton opt10;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grpDest;
        private System.Windows.Forms.RadioButton optDestHex;
        private System.Windows.Forms.RadioButton optDstStr;
        private System.Windows.Forms.TextBox txtDest;
        private System.Windows.Forms.CheckBox chkStretch;
        private System.Windows.Forms.TextBox txtPad;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAllRep;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label label2;

        #endregion

        /// <summary>
        /// 置換ウインドウ生成
        /// </summary>
        /// <param name="sLabelName">入力欄ラベル名</param>
        /// <param name="defaultVal">アドレスの初期値</param>
        /// <param name="myBinTA">親ウインドウ</param>
        public frmReplace(string sLabelName, string defaultVal,
                            FormBinTA myBinTA)
        {
            // Must run before the next lines, because they set properties on controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Text = sLabelName;
            this.txtAddr.Text = defaultVal;
            this.binta = myBinTA;
            this.txtAddr.Focus();
        }

        //---------------------------------------------------------------
        // フォーム要素
        //---------------------------------------------------------------

        /// <summary>
        /// 「取消」クリック
        /// </summary>
        /// <remarks>データの移動操作終了</remarks>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The dialog closes first, then focus goes back to the parent binary window.
            this.Close();
            this.binta.Focus();
        }

        /// <summary>
        /// 16進アドレスを確認
        /// </summary>
        /// <remarks>10進指定から戻ってきたタイミングで16に変換する</remarks>
        void opt16_CheckedChanged(object sender, EventArgs e)
        {
            // Both radix handlers fire on a switch, one for the button being unchecked. The
            // Checked test makes only the newly checked one convert. The text is still decimal at
            // this point, so "255" becomes "FF". Text that is not valid decimal is left unchanged.
            uint uiVal;
            if (this.opt16.Checked && uint.TryParse(txtAddr.Text, out uiVal))
            {
                txtAddr.Text = uiVal.ToString("X");
            }
        }

        /// <summary>
        /// 10進アドレスを確認
        /// </summary>
        /// <remarks>16進指定から戻ってきたタイミングで10に変換する</remarks>
        void opt10_CheckedChanged(object sender, EventArgs e)
        {
            // Reverse of opt16_CheckedChanged: text still in hex is parsed and rewritten in
            // decimal, so "FF" becomes "255". Unparsable text stays as typed.
            uint uiVal;
            if (this.opt10.Checked &&
                uint.TryParse(txtAddr.Text,
                               System.Globalization.NumberStyles.HexNumber,
                               null, out uiVal))
            {
                txtAddr.Text = uiVal.ToString();
            }
        }

        /// <summary>
        /// 入力値確認
        /// </summary>
        /// <param name="tb">対象テキストボックス</param>
        /// <param name="bOpt16">テキストボックスの値が16進</param>
        /// <param name="uiRes">アドレス変換結果格納領域</param>
        /// <returns>入力値異常時＝true</returns>
        private bool ValCheck(TextBox tb, bool bOpt16, out uint uiRes)
        {
            // Returns true on failure, the opposite of TryParse; uiRes is 0 in that case. A
            // message box is shown and focus goes back to the box.
            if (bOpt16)
            {
                if (!uint.TryParse(tb.Text,
                                   System.Globalization.NumberStyles.HexNumber,
                                   null, out uiRes))
                {
                    MessageBox.Show("16進数値が読み取れません", this.Text);
                    tb.Focus();
                    return true;
                }
            }
            else
            {
                if (!uint.TryParse(tb.Text,
                                   System.Globalization.NumberStyles.Integer,
                                   null, out uiRes))
                {
                    MessageBox.Show("10進数値が読み取れません", this.Text);
                    tb.Focus();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 10進指定
        /// </summary>
        /// <remarks>アドレスの入力欄にフォーカスを当てる</remarks>
        private void opt10_Click(object sender, EventArgs e)
        {
            // Also wired to opt16's Click, so either radix button puts the caret in the address
            // box.
            this.txtAddr.Focus();
        }
        /// <summary>
        /// 検索データ指定変更
        /// </summary>
        /// <remarks>検索データ入力欄にフォーカスを当てる</remarks>
        private void optStr_Click(object sender, EventArgs e)
        {
            // Wired to both search-data radio buttons and to the form's Activated event, so each
            // time the dialog is activated focus lands in the search box.
            this.txtData.Focus();
        }
        /// <summary>
        /// 置換データ指定変更
        /// </summary>
        /// <remarks>置換データ入力欄にフォーカスを当てる</remarks>
        private void optDstStr_Click(object sender, EventArgs e)
        {
            this.txtDest.Focus();
        }

        /// <summary>
        /// 「置換」「次を検索」「一括置換」クリック
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the parent is gone or hidden there is nothing to search, so the dialog just
            // closes.
            if (binta == null || !binta.Visible)
            {
                this.Close();
                return;
            }
            // The address is parsed straight into the public puiAddr as a signed int. In hex mode
            // "FFFFFFFF" parses as -1, which the range check below rejects.
            if (opt16.Checked)
            {
                //16進数指定
                if (!int.TryParse(txtAddr.Text,
                                System.Globalization.NumberStyles.HexNumber,
                                null, out puiAddr))
                {
                    MessageBox.Show("16進数値が読み取れません", this.Text);
                    txtAddr.Focus();
                    return;
                }
            }
            else
            {
                //10進数指定
                if (!int.TryParse(txtAddr.Text,
                                System.Globalization.NumberStyles.Integer,
                                null, out puiAddr))
                {
                    MessageBox.Show("10進数値が読み取れません", this.Text);
                    txtAddr.Focus();
                    return;
                }
            }

            // Valid addresses are 0 to byteCount-1. With byteCount 16, hex input "F" is accepted
            // and "10" is rejected.
            if ((puiAddr < 0) || (puiAddr >= binta.byteCount))
            {
                MessageBox.Show("不正なアドレスです", this.Text);
                txtAddr.Focus();
                return;
            }

            // A null result means ValCheck has already shown a message and set focus, so the
            // handler only needs to stop.
            pbSearch = ValCheck(txtData, optHex.Checked);
            if (pbSearch == null)
            {
                return;
            }
            pbDest = ValCheck(txtDest, optDestHex.Checked);
            if (pbDest == null)
            {
                return;
            }

            int i;
            // GetUpperBound(0)+1 is the array length. An all-dash hex input gives 0 here, not
            // null.
            int searchDataSize = pbSearch.GetUpperBound(0) + 1;
            int destDataSize = pbDest.GetUpperBound(0) + 1;

            //置換データアレイの設定
            if (chkStretch.Checked)
            {
                //検索データのサイズで
                //置換アレイを再確保する

                //置換アレイ確保
                byte[] tmp = new byte[searchDataSize];

                //置換アレイをコピー
                Array.Copy(pbDest, tmp,
                            ((searchDataSize < destDataSize) ?
                                                searchDataSize :
                                                destDataSize));

                //コピーしたデータの長さが不足している場合
                if (destDataSize < searchDataSize)
                {
                    // PadDataが読み取れなければゼロ
                    byte PadData;
                    // The pad byte is read as hex and falls back to 0 when unreadable. Example:
                    // search length 4, replacement "AB", pad "FF" gives AB FF FF FF. A replacement
                    // longer than the search is cut to the search length by the copy above.
                    if (!byte.TryParse(txtPad.Text,
                                   System.Globalization.NumberStyles.HexNumber,
                                   null, out PadData))
                    {
                        PadData = 0;
                    }

                    // Padding starts right after the bytes actually copied from the original
                    // replacement.
                    for (i = (pbDest.GetUpperBound(0) + 1);
                         i < searchDataSize; i++)
                    {
                        tmp[i] = PadData;
                    }
                }

                // From here pbDest has the search length, but destDataSize still holds the length
                // before stretching, and that value is later passed to DataUdated.
                pbDest = tmp;
            }

            //検索オブジェクトを検索文字列で置き換える
            binta.mbyData = pbSearch;
            // The parent receives the pattern and is marked ready before any DataSearch call
            // below.
            binta.mblSearchReady = true;

            // sender tells the three buttons apart. btnOK and btnNext both take the else branch.
            if (sender.Equals(btnAllRep))
            {
                //一括置換
                Cursor crWait = System.Windows.Forms.Cursor.Current;
                // The current cursor is saved so it can be restored once the loop ends, whether or
                // not anything was found.
                System.Windows.Forms.Cursor.Current =
                                    System.Windows.Forms.Cursors.WaitCursor;

                int count;

                // Replace-all ignores the entered address and scans from the start of the data.
                binta.muiFindAdr = 0;
                binta.muiStartAdr = 0;

                count = 0;

                // The mode is the same for every record, so it is set once outside the loop.
                stUndo.Mode = MODELIST.REPLACEDATA;

                while (binta.DataSearch(false, 2))
                {
                    count++;
                    stUndo.Addr = binta.muiFindAdr;
                    stUndo.newByteArry = pbDest;
                    stUndo.oldByteArry = new byte[searchDataSize];

                    // The old bytes must be captured from binRes before ReplaceData overwrites
                    // them; otherwise the undo record would hold the new data.
                    Array.Copy(binta.binRes, stUndo.Addr,
                           stUndo.oldByteArry, 0, searchDataSize);

                    binta.clUndo.push(stUndo);

                    // Each hit is replaced at muiFindAdr, the position DataSearch just reported.
                    binta.ReplaceData(binta.muiFindAdr,
                                            searchDataSize, pbDest, false);
                }

                System.Windows.Forms.Cursor.Current = crWait;

                // The jump, update and unlock happen only after at least one replacement.
                // Otherwise only the "not found" message is shown.
                if (count > 0)
                {
                    //最後に見つかった場所へ移動
                    binta.JumpData(binta.muiFindAdr, false);

                    //データ更新
                    binta.DataUdated(destDataSize, false);

                    // 描画ロック解除
                    LockWindowUpdate(IntPtr.Zero);

                    // Example: three hits produce "3件置換しました" in both the status bar and the
                    // message box.
                    string MSG = count.ToString() + "件置換しました";
                    binta.stsInfo.Text = MSG;
                    MessageBox.Show(MSG, this.Text);
                }
                else
                {
                    string MSG = "見つかりませんでした";
                    binta.stsInfo.Text = MSG;
                    MessageBox.Show(MSG, this.Text);
                }
            }
            else
            {
                // 次を検索 starts one byte past the entered address, so a match at that address is
                // skipped. 置換 starts at the address itself.
                if (sender.Equals(btnNext))
                {
                    //「次を検索」クリック
                    binta.muiStartAdr = puiAddr + 1;
                }
                else
                {
                    //「置換」クリック
                    binta.muiStartAdr = puiAddr;
                }

                // The find position and start position begin equal before the search.
                binta.muiFindAdr = binta.muiStartAdr;

                // Replacement happens only when the first match found is exactly at the entered
                // address. A match elsewhere is only reported, and its position is written back so
                // a second click replaces it.
                if (binta.DataSearch(false, 1))
                {
                    if (binta.muiFindAdr == puiAddr)
                    {
                        //置換対象箇所
                        stUndo.Mode = MODELIST.REPLACEDATA;
                        stUndo.Addr = puiAddr;
                        stUndo.oldByteArry = new byte[searchDataSize];
                        stUndo.newByteArry = pbDest;

                        // The original bytes at puiAddr are copied before ReplaceData changes
                        // them.
                        Array.Copy(binta.binRes, puiAddr,
                                stUndo.oldByteArry, 0, searchDataSize);

                        //アンドゥ情報登録
                        binta.clUndo.push(stUndo);

                        //置換実行
                        binta.ReplaceData(puiAddr, searchDataSize,
                                            pbDest, true);

                        //データ更新
                        binta.DataUdated(destDataSize, false);

                        //メッセージ表示
                        binta.stsInfo.Text = "置換えました";

                        //ドロップダウン消去
                        binta.pnlDoList.Visible = false;

                        //次を検索可能かチェック
                        if (binta.DataSearch(false, 1))
                        {
                            //検索可能
                            if (opt16.Checked)
                            {
                                // The address box is refilled from the parent's muiStartAdr minus
                                // one, in the selected base. For example, muiStartAdr 0x21 writes
                                // "20" in hex mode or "32" in decimal mode.
                                txtAddr.Text =
                                  (binta.muiStartAdr - 1).ToString("X");
                            }
                            else
                            {
                                txtAddr.Text =
                                  (binta.muiStartAdr - 1).ToString();
                            }
                        }
                        else
                        {
                            //検索不可能
                            txtAddr.Text = "0";
                            // With nothing further to find, the address resets to 0 so the next
                            // search begins at the start.
                            binta.stsInfo.Text = "置換対象が見つかりません";
                        }
                    }
                    else
                    {
                        //見つかったのは置換対象外の場所
                        binta.stsInfo.Text = "置換対象を発見しました";
                        // Same write-back as after a replacement, but no data has changed.
                        if (opt16.Checked)
                        {
                            txtAddr.Text =
                              (binta.muiStartAdr - 1).ToString("X");
                        }
                        else
                        {
                            txtAddr.Text = (binta.muiStartAdr - 1).ToString();
                        }
                    }
                }
                else
                {
                    //見つからなかった場合
                    txtAddr.Text = "0";
                    // Nothing matched from the start address, so the address box resets to 0.
                    binta.stsInfo.Text = "置換対象が見つかりません";
                }
            }
            // Only paths that reach the end hand focus to the main data box. The early returns
            // above leave focus in the dialog.
            binta.txtBinMain.Focus();
        }

        /// <summary>
        /// 入力値からByte配列作成
        /// </summary>
        /// <param name="tb">対象となるテキストボックス</param>
        /// <param name="d16">入力値が16進数か</param>
        /// <returns>入力値のByte配列表現</returns>
        private byte[] ValCheck(TextBox tb, bool d16)
        {
            // Empty input is rejected before any parsing, so callers never receive a zero-length
            // array from an empty box.
            if (tb.Text == "")
            {
                MessageBox.Show("データを指定してください", this.Text);
                tb.Focus();
                return null;
            }

            int i, dataCont;
            string[] byWord;
            byte[] byWordArry;
            byte[] res;

            // Hex input is a '-'-separated byte list. Any other input is encoded with the parent's
            // EncodeName encoding, so the same text can give different bytes under different
            // encodings.
            if (d16)
            {
                //十六進
                byWord = tb.Text.Split(new char[] { '-' },
                    StringSplitOptions.RemoveEmptyEntries);
                // RemoveEmptyEntries drops empty tokens, so "41-42--43" yields the three bytes 41
                // 42 43.
                dataCont = byWord.GetUpperBound(0) + 1;

                byWordArry = new byte[dataCont];

                for (i = 0; i < dataCont; i++)
                {
                    // Each token must fit in one byte. "A" becomes 0x0A, while "1FF" fails, and so
                    // does "41 42" without a dash, since the inner space stays in one token.
                    if (!byte.TryParse(byWord[i],
                                        System.Globalization.NumberStyles.HexNumber,
                                        null, out byWordArry[i]))
                    {
                        MessageBox.Show("16進数値が読み取れません", this.Text);
                        tb.Focus();
                        return null;
                    }
                }

                res = byWordArry;
            }
            else
            {
                //文字列はエンコードに従いByte配列化する
                res = Encoding.GetEncoding(binta.EncodeName).GetBytes(tb.Text);
            }

            return res;
        }

    }
}

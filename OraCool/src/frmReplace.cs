/*
 * Runs find-and-replace through the owning frmDBCtrl instead of searching itself. The search
 * buttons copy the search text into the parent's txtFind, call its mFindNext_Click and then read
 * the parent's state back. When pblGrdFnd is set, the targets are grid cells, found through
 * piGrdLastInd in the grid's selected cells and saved with DataUpdate. Otherwise they are text in
 * txtSQL at iLastFind, and each change is recorded in the parent's undo stack.
 */
using System;
using System.Windows.Forms;

namespace OraCool
{
    /// <summary>
    /// 置換フォーム（エディタの検索機能を使って置き換える）
    /// </summary>
    public class frmReplace : System.Windows.Forms.Form
    {
        // 呼出元のエディタ
        private frmDBCtrl myParent;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFind;
        private System.Windows.Forms.TextBox txtRep;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnCancel;

        public frmReplace(frmDBCtrl pParent)
        {
            InitializeComponent();

            myParent = pParent;
            // As the owner, the editor keeps this window in front of it and closes it when the
            // editor closes; the search box starts with the editor's current search text.
            this.Owner = pParent;
            txtFind.Text = myParent.txtFind.Text;
        }

        /// <summary>
        /// 次を検索ボタン押下時（大文字小文字・完全一致はエディタの設定に従う）
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
            myParent.txtFind.Text = txtFind.Text;
            myParent.mFindNext_Click(sender, e);
        }

        /// <summary>
        /// 置換ボタン押下時：検索中の箇所を置き換えて次を検索
        /// </summary>
        private void btnReplace_Click(object sender, System.EventArgs e)
        {
            myParent.txtFind.Text = txtFind.Text;
            // pblGrdFnd chooses between the grid path and the text path; both paths end with a new
            // search, so the next match is ready for the next click.
            if (myParent.pblGrdFnd)
            {
                // グリッドは検索で選択されたセルを順に置き換える
                if (myParent.piGrdLastInd < myParent.grdRecord.SelectedCells.Count)
                {
                    // piGrdLastInd is checked against the selection count before it is used as an
                    // index; a cell that doesn't match or can't be saved is left unchanged.
                    ReplaceCell(myParent.grdRecord.SelectedCells[myParent.piGrdLastInd]);
                }
            }
            else
            {
                ReplaceText();
            }
            myParent.mFindNext_Click(sender, e);
        }

        /// <summary>
        /// すべて置換ボタン押下時
        /// </summary>
        private void btnAll_Click(object sender, System.EventArgs e)
        {
            int iCnt = 0;

            myParent.txtFind.Text = txtFind.Text;
            if (myParent.pblGrdFnd)
            {
                // 選択中のセルのうち検索文字列と一致するものを全て置き換える
                DataGridViewCell[] myCells = new DataGridViewCell[myParent.grdRecord.SelectedCells.Count];
                // The loop runs over a copy of the selection, so it works on a fixed set of cells
                // even if the selection changes while cells are updated.
                myParent.grdRecord.SelectedCells.CopyTo(myCells, 0);
                foreach (DataGridViewCell myCell in myCells)
                {
                    if (ReplaceCell(myCell)) iCnt++;
                }
            }
            else
            {
                // 先頭から検索して見つかる限り置き換える
                myParent.iLastFind = -1;
                myParent.mFindNext_Click(sender, e);
                // The loop stops once a search leaves iLastFind at -1. A found spot that
                // ReplaceText rejects doesn't end the loop, because the next search moves past it.
                // Since iLastFind is moved past each inserted text, a replacement such as "a" to
                // "aa" is not found again.
                while (myParent.iLastFind != -1)
                {
                    if (ReplaceText()) iCnt++;
                    myParent.mFindNext_Click(sender, e);
                }
            }
            // iCnt counts only successful replacements, so rejected spots and failed cell saves
            // are left out of the status message.
            myParent.stsInfo.Text = string.Format("{0}件置換しました", iCnt);
        }

        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// エディタで最後に見つかった箇所（iLastFind）を置換文字列に置き換える（アンドゥに積む）
        /// </summary>
        private bool ReplaceText()
        {
            MyRichEdit txtSQL = myParent.txtSQL;
            // The guard rejects a missing find (-1), a position that would run past the end after
            // edits, and text that no longer matches. The third argument of string.Compare is
            // ignoreCase, so with chkCap checked "abc" matches "ABC".
            int iLen = txtFind.Text.Length;

            // 見つかった箇所がまだ検索文字列のままの時だけ置き換える
            if (myParent.iLastFind == -1 || myParent.iLastFind + iLen > txtSQL.TextLength ||
                string.Compare(txtSQL.Text.Substring(myParent.iLastFind, iLen), txtFind.Text, myParent.chkCap.Checked) != 0)
            {
                return false;
            }
            txtSQL.SelectionStart = myParent.iLastFind;
            txtSQL.SelectionLength = iLen;

            // The undo record holds the start position, the replaced text, and the new text with
            // its length.
            MYDATASET uData = new MYDATASET();
            uData.Addr = txtSQL.SelectionStart;
            uData.Mode = MODELIST.REPLACEDATA;
            uData.oldString = txtSQL.SelectedText;
            uData.newString = txtRep.Text;
            uData.Length = uData.newString.Length;

            // リプレース実施
            txtSQL.SelectedText = uData.newString;

            // ためる
            myParent.myUndo.push(uData, true);

            // 次の検索は置き換えた文字列の後から（mFindNext_Click は iLastFind + 検索文字数 から探す）
            myParent.iLastFind = uData.Addr + uData.Length - txtFind.Text.Length;
            // For example, if "abc" was found at 10 and replaced by "xy", iLastFind becomes 10 + 2
            // - 3 = 9, so the next search starts at 12, just after "xy".
            return true;
        }

        /// <summary>
        /// グリッドのセルが検索文字列と一致すれば置き換えてDBを更新する
        /// </summary>
        private bool ReplaceCell(DataGridViewCell myCell)
        {
            // Only a whole-cell, case-sensitive match is replaced, and read-only or null cells are
            // skipped, so a search for "ab" does not touch a cell holding "abc".
            if (myCell.ReadOnly || myCell.Value == null || myCell.Value.ToString() != txtFind.Text)
            {
                return false;
            }
            object wkVal = myCell.Value;
            myCell.Value = txtRep.Text;
            // 更新に失敗したら元に戻す
            if (myParent.DataUpdate(myCell.RowIndex))
            {
                // A true return from DataUpdate counts as a failed save, so the old value goes
                // back into the cell and the cell is not counted.
                myCell.Value = wkVal;
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtFind = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRep = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "検索文字";
            // 
            // txtFind
            // 
            this.txtFind.Location = new System.Drawing.Point(72, 16);
            this.txtFind.Name = "txtFind";
            this.txtFind.Size = new System.Drawing.Size(180, 19);
            this.txtFind.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "置換文字";
            // 
            // txtRep
            // 
            this.txtRep.Location = new System.Drawing.Point(72, 43);
            this.txtRep.Name = "txtRep";
            this.txtRep.Size = new System.Drawing.Size(180, 19);
            this.txtRep.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNext.Location = new System.Drawing.Point(264, 14);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(84, 22);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "次を検索";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReplace.Location = new System.Drawing.Point(264, 41);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(84, 22);
            this.btnReplace.TabIndex = 5;
            this.btnReplace.Text = "置換";
            this.btnReplace.UseVisualStyleBackColor = false;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAll
            // 
            this.btnAll.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAll.Location = new System.Drawing.Point(264, 68);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(84, 22);
            this.btnAll.TabIndex = 6;
            this.btnAll.Text = "すべて置換";
            this.btnAll.UseVisualStyleBackColor = false;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(264, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 22);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmReplace
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 130);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtRep);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFind);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReplace";
            this.Text = "置換";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

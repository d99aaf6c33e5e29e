/*
 * Builds the text of a CREATE OR REPLACE TRIGGER statement from a trigger name, the target table
 * or view and the chosen timing, events and options, and leaves it in strRes. The constructor
 * limits the choices by object kind and by whether DISABLE is allowed. btnOK_Click checks the
 * input, assembles the SQL and sets DialogResult to OK. A caller should read strRes only after an
 * OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // トリガー新規作成(作成したSQL文はエディタに出力される)
    //
    public class frmTriggerSetting : Form
    {
        private const string MSGCAP = "トリガー作成";

        /// <summary>
        /// Stays null until btnOK_Click succeeds; cancelling leaves it untouched.
        /// </summary>
        internal string strRes;     // [out]作成SQL文
        private string strTable;

        internal TextBox txtObjName;
        private Label label1;
        private Label lblTable;
        private GroupBox fraTiming;
        private RadioButton optBefore;
        private RadioButton optAfter;
        private RadioButton optInstead;
        private GroupBox fraEvent;
        private CheckBox chkInsert;
        private CheckBox chkUpdate;
        private CheckBox chkDelete;
        private CheckBox chkEachRow;
        private CheckBox chkDisable;
        private Button btnOK;
        private Button btnCancel;

        public frmTriggerSetting(string TrgName, string TblName, bool IsView, bool Ora11g)
        {
            InitializeComponent();

            txtObjName.Text = TrgName;
            strTable = TblName;
            lblTable.Text = (IsView ? "ビュー[" : "テーブル[") + TblName + "]";
            // ビューにはINSTEAD OF(行トリガー)のみ、テーブルにはBEFORE/AFTERのみ
            optInstead.Checked = optInstead.Enabled = IsView;
            // For a view, BEFORE and AFTER are both unchecked and disabled, so the timing
            // expression in btnOK_Click falls through to INSTEAD OF.
            optBefore.Checked = optBefore.Enabled = optAfter.Enabled = !IsView;
            if (IsView) {
                // A view's trigger is always built with FOR EACH ROW, because the user cannot
                // untick it.
                chkEachRow.Checked = true;
                chkEachRow.Enabled = false;
            }
            // 無効状態での作成(DISABLE句)は11g以降
            chkDisable.Enabled = Ora11g;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtObjName.Text.Trim();
            string sEvent = "";

            if (sName == "") {
                MessageBox.Show("トリガー名は必須です", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtObjName.Focus();
                return;
            }
            // Each event is prefixed with " OR ", and Substring(3) later drops the leading " OR".
            // For example, " OR INSERT OR DELETE" becomes " INSERT OR DELETE", keeping the space
            // after the timing word.
            if (chkInsert.Checked)
                sEvent += " OR INSERT";
            if (chkUpdate.Checked)
                sEvent += " OR UPDATE";
            if (chkDelete.Checked)
                sEvent += " OR DELETE";
            // This check also keeps Substring(3) from running on an empty string, which would
            // throw.
            if (sEvent == "") {
                MessageBox.Show("イベントを選択してください", MSGCAP, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 例: CREATE OR REPLACE TRIGGER T1_NEW_TRG\nBEFORE INSERT OR UPDATE ON T1\nFOR EACH ROW\n...
            strRes = "CREATE OR REPLACE TRIGGER " + sName + "\n"
                + (optBefore.Checked ? "BEFORE" : optAfter.Checked ? "AFTER" : "INSTEAD OF")
                + sEvent.Substring(3) + " ON " + strTable + "\n";
            if (chkEachRow.Checked)
                strRes += "FOR EACH ROW\n";
            if (chkDisable.Checked)
                strRes += "DISABLE\n";
            // Emits an empty body with a catch-all exception handler for the user to fill in.
            strRes += "BEGIN\n\nEXCEPTION\n    WHEN OTHERS THEN\n        NULL;\n\nEND;";
            // Setting DialogResult closes a form shown with ShowDialog, so no Close call is
            // needed.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtObjName = new TextBox();
            this.lblTable = new Label();
            this.fraTiming = new GroupBox();
            this.optBefore = new RadioButton();
            this.optAfter = new RadioButton();
            this.optInstead = new RadioButton();
            this.fraEvent = new GroupBox();
            this.chkInsert = new CheckBox();
            this.chkUpdate = new CheckBox();
            this.chkDelete = new CheckBox();
            this.chkEachRow = new CheckBox();
            this.chkDisable = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.fraTiming.SuspendLayout();
            this.fraEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "トリガー名";
            // 
            // txtObjName
            // 
            this.txtObjName.Location = new Point(90, 12);
            this.txtObjName.Name = "txtObjName";
            this.txtObjName.Size = new Size(220, 19);
            this.txtObjName.TabIndex = 1;
            // 
            // lblTable
            // 
            this.lblTable.AutoSize = true;
            this.lblTable.Location = new Point(12, 40);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new Size(0, 12);
            this.lblTable.TabIndex = 2;
            // 
            // fraTiming
            // 
            this.fraTiming.Controls.Add(this.optBefore);
            this.fraTiming.Controls.Add(this.optAfter);
            this.fraTiming.Controls.Add(this.optInstead);
            this.fraTiming.Location = new Point(12, 60);
            this.fraTiming.Name = "fraTiming";
            this.fraTiming.Size = new Size(298, 44);
            this.fraTiming.TabIndex = 3;
            this.fraTiming.TabStop = false;
            this.fraTiming.Text = "タイミング";
            // 
            // optBefore
            // 
            this.optBefore.AutoSize = true;
            this.optBefore.Location = new Point(10, 18);
            this.optBefore.Name = "optBefore";
            this.optBefore.Size = new Size(65, 16);
            this.optBefore.TabIndex = 0;
            this.optBefore.Text = "BEFORE";
            this.optBefore.UseVisualStyleBackColor = true;
            // 
            // optAfter
            // 
            this.optAfter.AutoSize = true;
            this.optAfter.Location = new Point(100, 18);
            this.optAfter.Name = "optAfter";
            this.optAfter.Size = new Size(57, 16);
            this.optAfter.TabIndex = 1;
            this.optAfter.Text = "AFTER";
            this.optAfter.UseVisualStyleBackColor = true;
            // 
            // optInstead
            // 
            this.optInstead.AutoSize = true;
            this.optInstead.Location = new Point(190, 18);
            this.optInstead.Name = "optInstead";
            this.optInstead.Size = new Size(85, 16);
            this.optInstead.TabIndex = 2;
            this.optInstead.Text = "INSTEAD OF";
            this.optInstead.UseVisualStyleBackColor = true;
            // 
            // fraEvent
            // 
            this.fraEvent.Controls.Add(this.chkInsert);
            this.fraEvent.Controls.Add(this.chkUpdate);
            this.fraEvent.Controls.Add(this.chkDelete);
            this.fraEvent.Location = new Point(12, 110);
            this.fraEvent.Name = "fraEvent";
            this.fraEvent.Size = new Size(298, 44);
            this.fraEvent.TabIndex = 4;
            this.fraEvent.TabStop = false;
            this.fraEvent.Text = "イベント";
            // 
            // chkInsert
            // 
            this.chkInsert.AutoSize = true;
            this.chkInsert.Checked = true;
            this.chkInsert.Location = new Point(10, 18);
            this.chkInsert.Name = "chkInsert";
            this.chkInsert.Size = new Size(63, 16);
            this.chkInsert.TabIndex = 0;
            this.chkInsert.Text = "INSERT";
            this.chkInsert.UseVisualStyleBackColor = true;
            // 
            // chkUpdate
            // 
            this.chkUpdate.AutoSize = true;
            this.chkUpdate.Location = new Point(100, 18);
            this.chkUpdate.Name = "chkUpdate";
            this.chkUpdate.Size = new Size(65, 16);
            this.chkUpdate.TabIndex = 1;
            this.chkUpdate.Text = "UPDATE";
            this.chkUpdate.UseVisualStyleBackColor = true;
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.Location = new Point(190, 18);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new Size(63, 16);
            this.chkDelete.TabIndex = 2;
            this.chkDelete.Text = "DELETE";
            this.chkDelete.UseVisualStyleBackColor = true;
            // 
            // chkEachRow
            // 
            this.chkEachRow.AutoSize = true;
            this.chkEachRow.Checked = true;
            this.chkEachRow.Location = new Point(22, 164);
            this.chkEachRow.Name = "chkEachRow";
            this.chkEachRow.Size = new Size(135, 16);
            this.chkEachRow.TabIndex = 5;
            this.chkEachRow.Text = "行トリガー(FOR EACH ROW)";
            this.chkEachRow.UseVisualStyleBackColor = true;
            // 
            // chkDisable
            // 
            this.chkDisable.AutoSize = true;
            this.chkDisable.Location = new Point(22, 186);
            this.chkDisable.Name = "chkDisable";
            this.chkDisable.Size = new Size(102, 16);
            this.chkDisable.TabIndex = 6;
            this.chkDisable.Text = "無効状態で作成";
            this.chkDisable.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(176, 212);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(258, 212);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmTriggerSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 244);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtObjName);
            this.Controls.Add(this.lblTable);
            this.Controls.Add(this.fraTiming);
            this.Controls.Add(this.fraEvent);
            this.Controls.Add(this.chkEachRow);
            this.Controls.Add(this.chkDisable);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmTriggerSetting";
            this.Text = "トリガー作成";
            this.fraTiming.ResumeLayout(false);
            this.fraTiming.PerformLayout();
            this.fraEvent.ResumeLayout(false);
            this.fraEvent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

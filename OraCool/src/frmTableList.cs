/*
 * Collects the choices for a view or a materialized view: an optional name, a table from
 * USER_TABLES, a checked subset of that table's columns, and options that apply to the given type.
 * btnOK only carries DialogResult.OK, so nothing is checked here. The caller reads the internal
 * controls after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // ビュー・マテビュー作成用のテーブル一覧(SQL文は呼び出し元が作る)
    //
    public class frmTableList : Form
    {
        /// <summary>
        /// The caller must assign this before a table is picked, because
        /// cboTable_SelectedIndexChanged binds vTABLE into it and clears it afterwards.
        /// </summary>
        internal ConvoyLib.BindCtrl myBind;     // [In]カラム取得用バインド
        private ConvoyLib.OraOCIDyn myDyn;

        internal TextBox txtObjName;
        internal ComboBox cboTable;
        internal CheckedListBox ckListFiled;
        // ビュー用
        internal RadioButton optCheck;
        internal RadioButton optReadOnly;
        private RadioButton optNone;
        private GroupBox fraView;
        // マテビュー用
        internal RadioButton optForce;
        internal RadioButton optFast;
        internal RadioButton optComp;
        internal RadioButton optComm;
        internal RadioButton optDema;
        internal RadioButton optSta;
        internal CheckBox chkRew;
        private GroupBox fraMethod;
        private GroupBox fraTiming;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnOK;
        private Button btnCancel;

        public frmTableList(ConvoyLib.OraOCIDyn pDyn, string TypeName)
        {
            InitializeComponent();
            myDyn = pDyn;

            // ビューとマテビューで設定項目を切り替え
            fraView.Visible = (TypeName == "VIEW");
            // Any TypeName other than VIEW is treated as a materialized view. fraView and
            // fraMethod sit at the same location, so only one of them is visible.
            fraMethod.Visible = fraTiming.Visible = chkRew.Visible = (TypeName != "VIEW");
            Text = TypeName + " 作成";

            myDyn.CreateArrayset("SELECT TABLE_NAME FROM USER_TABLES ORDER BY TABLE_NAME", null, 0, null);
            while (myDyn.EOF == 0) {
                cboTable.Items.Add(myDyn.GetString(0));
                myDyn.MoveNext();
            }
        }

        private void cboTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 選んだテーブルのカラムを一覧にする
            ckListFiled.Items.Clear();
            myBind.AddStrBind("vTABLE", 0, cboTable.Text, 0);
            myDyn.CreateArrayset("SELECT COLUMN_NAME FROM USER_TAB_COLUMNS WHERE TABLE_NAME = :vTABLE ORDER BY COLUMN_ID", myBind, 0, null);
            while (myDyn.EOF == 0) {
                // Every column starts checked, so by default all columns are selected.
                ckListFiled.Items.Add(myDyn.GetString(0), true);
                myDyn.MoveNext();
            }
            myBind.ClearBind();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtObjName = new TextBox();
            this.label2 = new Label();
            this.cboTable = new ComboBox();
            this.label3 = new Label();
            this.ckListFiled = new CheckedListBox();
            this.fraView = new GroupBox();
            this.optNone = new RadioButton();
            this.optCheck = new RadioButton();
            this.optReadOnly = new RadioButton();
            this.fraMethod = new GroupBox();
            this.optForce = new RadioButton();
            this.optFast = new RadioButton();
            this.optComp = new RadioButton();
            this.fraTiming = new GroupBox();
            this.optComm = new RadioButton();
            this.optDema = new RadioButton();
            this.optSta = new RadioButton();
            this.chkRew = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.fraView.SuspendLayout();
            this.fraMethod.SuspendLayout();
            this.fraTiming.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "作成名(省略可)";
            // 
            // txtObjName
            // 
            this.txtObjName.Location = new Point(110, 12);
            this.txtObjName.Name = "txtObjName";
            this.txtObjName.Size = new Size(180, 19);
            this.txtObjName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "テーブル";
            // 
            // cboTable
            // 
            this.cboTable.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTable.FormattingEnabled = true;
            this.cboTable.Location = new Point(110, 38);
            this.cboTable.Name = "cboTable";
            this.cboTable.Size = new Size(180, 20);
            this.cboTable.TabIndex = 3;
            this.cboTable.SelectedIndexChanged += new EventHandler(this.cboTable_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 66);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "カラムリスト";
            // 
            // ckListFiled
            // 
            this.ckListFiled.CheckOnClick = true;
            this.ckListFiled.FormattingEnabled = true;
            this.ckListFiled.Location = new Point(14, 82);
            this.ckListFiled.Name = "ckListFiled";
            this.ckListFiled.Size = new Size(276, 130);
            this.ckListFiled.TabIndex = 5;
            // 
            // fraView
            // 
            this.fraView.Controls.Add(this.optNone);
            this.fraView.Controls.Add(this.optCheck);
            this.fraView.Controls.Add(this.optReadOnly);
            this.fraView.Location = new Point(300, 12);
            this.fraView.Name = "fraView";
            this.fraView.Size = new Size(170, 88);
            this.fraView.TabIndex = 6;
            this.fraView.TabStop = false;
            this.fraView.Text = "オプション";
            // 
            // optNone
            // 
            this.optNone.AutoSize = true;
            this.optNone.Checked = true;
            this.optNone.Location = new Point(10, 18);
            this.optNone.Name = "optNone";
            this.optNone.Size = new Size(42, 16);
            this.optNone.TabIndex = 0;
            this.optNone.TabStop = true;
            this.optNone.Text = "なし";
            this.optNone.UseVisualStyleBackColor = true;
            // 
            // optCheck
            // 
            this.optCheck.AutoSize = true;
            this.optCheck.Location = new Point(10, 40);
            this.optCheck.Name = "optCheck";
            this.optCheck.Size = new Size(140, 16);
            this.optCheck.TabIndex = 1;
            this.optCheck.Text = "WITH CHECK OPTION";
            this.optCheck.UseVisualStyleBackColor = true;
            // 
            // optReadOnly
            // 
            this.optReadOnly.AutoSize = true;
            this.optReadOnly.Location = new Point(10, 62);
            this.optReadOnly.Name = "optReadOnly";
            this.optReadOnly.Size = new Size(120, 16);
            this.optReadOnly.TabIndex = 2;
            this.optReadOnly.Text = "WITH READ ONLY";
            this.optReadOnly.UseVisualStyleBackColor = true;
            // 
            // fraMethod
            // 
            this.fraMethod.Controls.Add(this.optForce);
            this.fraMethod.Controls.Add(this.optFast);
            this.fraMethod.Controls.Add(this.optComp);
            this.fraMethod.Location = new Point(300, 12);
            this.fraMethod.Name = "fraMethod";
            this.fraMethod.Size = new Size(170, 88);
            this.fraMethod.TabIndex = 7;
            this.fraMethod.TabStop = false;
            this.fraMethod.Text = "リフレッシュモード";
            // 
            // optForce
            // 
            this.optForce.AutoSize = true;
            this.optForce.Checked = true;
            this.optForce.Location = new Point(10, 18);
            this.optForce.Name = "optForce";
            this.optForce.Size = new Size(60, 16);
            this.optForce.TabIndex = 0;
            this.optForce.TabStop = true;
            this.optForce.Text = "FORCE";
            this.optForce.UseVisualStyleBackColor = true;
            // 
            // optFast
            // 
            this.optFast.AutoSize = true;
            this.optFast.Location = new Point(10, 40);
            this.optFast.Name = "optFast";
            this.optFast.Size = new Size(50, 16);
            this.optFast.TabIndex = 1;
            this.optFast.Text = "FAST";
            this.optFast.UseVisualStyleBackColor = true;
            // 
            // optComp
            // 
            this.optComp.AutoSize = true;
            this.optComp.Location = new Point(10, 62);
            this.optComp.Name = "optComp";
            this.optComp.Size = new Size(78, 16);
            this.optComp.TabIndex = 2;
            this.optComp.Text = "COMPLETE";
            this.optComp.UseVisualStyleBackColor = true;
            // 
            // fraTiming
            // 
            this.fraTiming.Controls.Add(this.optComm);
            this.fraTiming.Controls.Add(this.optDema);
            this.fraTiming.Controls.Add(this.optSta);
            this.fraTiming.Location = new Point(300, 104);
            this.fraTiming.Name = "fraTiming";
            this.fraTiming.Size = new Size(170, 88);
            this.fraTiming.TabIndex = 8;
            this.fraTiming.TabStop = false;
            this.fraTiming.Text = "リフレッシュタイミング";
            // 
            // optComm
            // 
            this.optComm.AutoSize = true;
            this.optComm.Location = new Point(10, 18);
            this.optComm.Name = "optComm";
            this.optComm.Size = new Size(80, 16);
            this.optComm.TabIndex = 0;
            this.optComm.Text = "ON COMMIT";
            this.optComm.UseVisualStyleBackColor = true;
            // 
            // optDema
            // 
            this.optDema.AutoSize = true;
            this.optDema.Checked = true;
            this.optDema.Location = new Point(10, 40);
            this.optDema.Name = "optDema";
            this.optDema.Size = new Size(82, 16);
            this.optDema.TabIndex = 1;
            this.optDema.TabStop = true;
            this.optDema.Text = "ON DEMAND";
            this.optDema.UseVisualStyleBackColor = true;
            // 
            // optSta
            // 
            this.optSta.AutoSize = true;
            this.optSta.Location = new Point(10, 62);
            this.optSta.Name = "optSta";
            this.optSta.Size = new Size(150, 16);
            this.optSta.TabIndex = 2;
            this.optSta.Text = "次の正時から1日ごと";
            this.optSta.UseVisualStyleBackColor = true;
            // 
            // chkRew
            // 
            this.chkRew.AutoSize = true;
            this.chkRew.Location = new Point(310, 198);
            this.chkRew.Name = "chkRew";
            this.chkRew.Size = new Size(130, 16);
            this.chkRew.TabIndex = 9;
            this.chkRew.Text = "リライトクエリー利用";
            this.chkRew.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(336, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(418, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmTableList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 258);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtObjName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboTable);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ckListFiled);
            this.Controls.Add(this.fraView);
            this.Controls.Add(this.fraMethod);
            this.Controls.Add(this.fraTiming);
            this.Controls.Add(this.chkRew);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmTableList";
            this.fraView.ResumeLayout(false);
            this.fraView.PerformLayout();
            this.fraMethod.ResumeLayout(false);
            this.fraMethod.PerformLayout();
            this.fraTiming.ResumeLayout(false);
            this.fraTiming.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a CREATE [PUBLIC] SYNONYM statement into sRes from a name plus an owner and object chosen
 * from lists that are filled by queries through the caller's OraOCIDyn. The constructor lists
 * owners except those in pubOwnList. Picking both an owner and a type refills the object list, and
 * OK checks the fields before closing. myBind is shared by the queries and cleared after each one,
 * so earlier bind names do not carry over.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OraCool
{
    //
    // シノニム作成
    //
    public class frmSynonym : Form
    {
        internal string sRes;       // [out]作成SQL文
        private ConvoyLib.OraOCIDyn myDyn;
        private ConvoyLib.BindCtrl myBind;

        internal TextBox txtName;
        internal ComboBox cboObjType;
        internal CheckBox chkMakeDDL;
        private CheckBox chkPublic;
        private ComboBox cboOwner;
        private ComboBox cboObject;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnOK;
        private Button btnCancel;

        public frmSynonym(ConvoyLib.OraOCIDyn pDyn, string[] pubOwnList, bool blPublic)
        {
            InitializeComponent();
            myDyn = pDyn;
            myBind = new ConvoyLib.BindCtrl();
            chkPublic.Checked = blPublic;

            // 所有者一覧(pubOwnListの所有者は除く)、所有者ごとにバインド名 vOWN0, vOWN1, ...
            int n = pubOwnList.GetUpperBound(0) + 1;
            // Example: for pubOwnList {"SYS", "SYSTEM"} the filter is USERNAME <> :vOWN0 AND
            // USERNAME <> :vOWN1, with vOWN0 bound to SYS and vOWN1 bound to SYSTEM.
            string[] aWhere = new string[n];
            for (int i = 0; i < n; i++) {
                aWhere[i] = "USERNAME <> :vOWN" + i;
                myBind.AddStrBind("vOWN" + i, 0, pubOwnList[i], 0);
            }
            myDyn.CreateArrayset("SELECT USERNAME FROM ALL_USERS WHERE " + string.Join(" AND ", aWhere)
                + " ORDER BY USERNAME", myBind, 0, null);
            // Reads rows until EOF becomes nonzero, taking column 0 of each row.
            while (myDyn.EOF == 0) {
                cboOwner.Items.Add(myDyn.GetString(0));
                myDyn.MoveNext();
            }
            myBind.ClearBind();
        }

        private void cboOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 所有者と種類がそろったらオブジェクト一覧を作り直す
            cboObject.Items.Clear();
            // Both combo boxes use this handler, so it runs when either one changes; the object
            // list stays empty until both have a selection.
            if (cboOwner.SelectedIndex == -1 || cboObjType.SelectedIndex == -1)
                return;
            myBind.AddStrBind("vOWNER", 0, cboOwner.Text, 0);
            myBind.AddStrBind("vTYPE", 0, cboObjType.Text, 0);
            myDyn.CreateArrayset("SELECT OBJECT_NAME FROM ALL_OBJECTS WHERE OWNER = :vOWNER AND OBJECT_TYPE = :vTYPE ORDER BY OBJECT_NAME", myBind, 0, null);
            while (myDyn.EOF == 0) {
                cboObject.Items.Add(myDyn.GetString(0));
                myDyn.MoveNext();
            }
            myBind.ClearBind();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The owner needs no separate check, because cboObject only gets items once an owner
            // and a type are chosen.
            if (txtName.Text.Trim() == "" || cboObject.SelectedIndex == -1) {
                MessageBox.Show("設定がされていない項目が有ります", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // 例: CREATE PUBLIC SYNONYM EMP FOR SCOTT.EMP
            sRes = "CREATE " + (chkPublic.Checked ? "PUBLIC " : "") + "SYNONYM " + txtName.Text.Trim()
                + " FOR " + cboOwner.Text + "." + cboObject.Text;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.chkPublic = new CheckBox();
            this.label2 = new Label();
            this.cboOwner = new ComboBox();
            this.label3 = new Label();
            this.cboObjType = new ComboBox();
            this.label4 = new Label();
            this.cboObject = new ComboBox();
            this.chkMakeDDL = new CheckBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "シノニム名";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(114, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(167, 19);
            this.txtName.TabIndex = 1;
            // 
            // chkPublic
            // 
            this.chkPublic.AutoSize = true;
            this.chkPublic.Location = new Point(114, 37);
            this.chkPublic.Name = "chkPublic";
            this.chkPublic.Size = new Size(100, 16);
            this.chkPublic.TabIndex = 2;
            this.chkPublic.Text = "公有(PUBLIC)";
            this.chkPublic.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 64);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "所有者";
            // 
            // cboOwner
            // 
            this.cboOwner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOwner.FormattingEnabled = true;
            this.cboOwner.Location = new Point(114, 61);
            this.cboOwner.Name = "cboOwner";
            this.cboOwner.Size = new Size(167, 20);
            this.cboOwner.TabIndex = 4;
            this.cboOwner.SelectedIndexChanged += new EventHandler(this.cboOwner_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "オブジェクトタイプ";
            // 
            // cboObjType
            // 
            this.cboObjType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboObjType.FormattingEnabled = true;
            this.cboObjType.Items.AddRange(new object[] { "TABLE", "VIEW", "MATERIALIZED VIEW", "PROCEDURE", "FUNCTION", "PACKAGE", "SEQUENCE", "SYNONYM" });
            this.cboObjType.Location = new Point(114, 87);
            this.cboObjType.Name = "cboObjType";
            this.cboObjType.Size = new Size(167, 20);
            this.cboObjType.TabIndex = 6;
            this.cboObjType.SelectedIndexChanged += new EventHandler(this.cboOwner_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 116);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "対象オブジェクト";
            // 
            // cboObject
            // 
            this.cboObject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboObject.FormattingEnabled = true;
            this.cboObject.Location = new Point(114, 113);
            this.cboObject.Name = "cboObject";
            this.cboObject.Size = new Size(167, 20);
            this.cboObject.TabIndex = 8;
            // 
            // chkMakeDDL
            // 
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new Point(14, 148);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new Size(102, 16);
            this.chkMakeDDL.TabIndex = 9;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(147, 146);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(52, 20);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "作成";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(229, 146);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(52, 20);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmSynonym
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 224, 192);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(296, 178);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.chkPublic);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboOwner);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboObjType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboObject);
            this.Controls.Add(this.chkMakeDDL);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSynonym";
            this.Text = "シノニム作成";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a dialog that composes an Oracle GRANT or REVOKE statement for one object in the current
 * schema. The constructor loads the candidate users and session roles and builds, for each object
 * type, the list of privileges that apply to it. Choosing a type runs TypeChanged, which reloads
 * the object names. Choosing a user or role, or switching between grant and revoke, runs
 * PrivsSetting, which narrows the privilege list using ALL_TAB_PRIVS. On OK the finished statement
 * is left in strRes and DialogResult becomes OK. Every query shares myDyn and myBind, and the
 * binds are cleared after each one.
 */
namespace OraCool
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class frmPermitt : Form
    {
        /// <summary>
        /// Set while TypeChanged refills cboName, so that a nested call returns at once.
        /// </summary>
        private bool BnowChange = false;
        private IContainer components = null;
        private CheckBox chkAll;
        internal CheckBox chkMakeDDL;
        private CheckBox chkWithGrant;
        /// <summary>
        /// Schema passed in by the caller; it is left out of the user list and used as TABLE_SCHEMA
        /// when looking up existing grants.
        /// </summary>
        private string mySchema;
        /// <summary>
        /// One entry per cboType item, indexed by cboType.SelectedIndex, holding the privileges
        /// that apply to that object type.
        /// </summary>
        private PERMISSIONS[] myPers;
        private RadioButton optGrant;
        private RadioButton optRevoke;
        /// <summary>
        /// GRANT or REVOKE statement built by btnOK_Click, complete once DialogResult is OK.
        /// </summary>
        internal string strRes;
        private string strSQL = "";
        private Button btnCancel;
        private Button btnCheck;
        private Button btnClear;
        private Button btnOK;
        private ComboBox cboName;
        private ComboBox cboRole;
        private ComboBox cboType;
        private ComboBox cboUser;
        private CheckedListBox chkLstPer;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        /// <summary>
        /// Bind list shared by every query on myDyn; each query adds its binds and clears them
        /// after reading.
        /// </summary>
        internal ConvoyLib.BindCtrl myBind;
        private ConvoyLib.OraOCIDyn myDyn;

        public frmPermitt(ConvoyLib.OraOCIDyn pDyn, string ObjType, string ObjName, string pSchema, string[] pubOwnList)
        {
            this.InitializeComponent();
            this.myDyn = pDyn;
            this.myBind = new ConvoyLib.BindCtrl();
            this.mySchema = pSchema;
            // pubOwnList holds names that are excluded from the grantee list, together with
            // pSchema.
            int upperBound = pubOwnList.GetUpperBound(0) + 1;
            string[] strArray = new string[upperBound];
            int j;
            this.myBind.AddStrBind("vSCHEMA", 0, pSchema, 0);
            for (j = 0; j < upperBound; j++)
            {
                // With two owners this yields "USERNAME <> :vOWN0 AND USERNAME <> :vOWN1", each
                // with its own bind.
                strArray[j] = "USERNAME <> :vOWN" + j;
                this.myBind.AddStrBind("vOWN" + j, 0, pubOwnList[j], 0);
            }
            this.strSQL = "SELECT USERNAME FROM ALL_USERS WHERE USERNAME <> :vSCHEMA AND " + string.Join(" AND ", strArray) + " ORDER BY USERNAME";
            // The return value sizes the array below, so it serves as the row count of the result
            // set.
            j = this.myDyn.CreateArrayset(this.strSQL, this.myBind, 0, null);
            strArray = new string[j];
            j = 0;
            while (this.myDyn.EOF == 0)
            {
                strArray[j++] = this.myDyn.GetString(0);
                this.myDyn.MoveNext();
            }
            this.myBind.ClearBind();
            this.cboUser.Items.AddRange(strArray);
            this.myDyn.CloseRecordset();
            this.myDyn.CreateArrayset("SELECT ROLE FROM SESSION_ROLES ORDER BY ROLE", null, 0, null);
            while (this.myDyn.EOF == 0)
            {
                this.cboRole.Items.Add(this.myDyn.GetString(0));
                this.myDyn.MoveNext();
            }
            // The sizes below must equal the number of chkLstPer items each type receives in the
            // loop that follows: TABLE 11, VIEW 8, MATERIALIZED VIEW 5, PROCEDURE, FUNCTION,
            // PACKAGE and SEQUENCE 2 each. Adding a privilege without enlarging the matching array
            // throws IndexOutOfRangeException. Indices follow the cboType item order.
            this.myPers = new PERMISSIONS[this.cboType.Items.Count];
            this.myPers[0x00].stCan = new string[11];
            this.myPers[1].stCan = new string[8];
            this.myPers[6].stCan = new string[2];
            this.myPers[3].stCan = new string[2];
            this.myPers[4].stCan = new string[2];
            this.myPers[5].stCan = new string[2];
            this.myPers[2].stCan = new string[5];
            int count = this.chkLstPer.Items.Count;
            for (j = 0; j <= 6; j++)
            {
                // idx counts the filled entries of stCan and is the insertion point for the next
                // one.
                this.myPers[j].idx = 0;
            }
            // Distributes each designer privilege to the object types it applies to, keeping
            // chkLstPer's order. For PROCEDURE, for example, EXECUTE lands before DEBUG because it
            // comes first in the list.
            for (j = 0; j < count; j++)
            {
                string privName = this.chkLstPer.Items[j].ToString();
                string key = privName;
                if (key != null)
                {
                    if (key == "ALTER")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[6].stCan[this.myPers[6].idx++] = privName;
                        continue;
                    }
                    if (key == "DELETE")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[2].stCan[this.myPers[2].idx++] = privName;
                        continue;
                    }
                    if (key == "DEBUG")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[4].stCan[this.myPers[4].idx++] = privName;
                        this.myPers[5].stCan[this.myPers[5].idx++] = privName;
                        this.myPers[3].stCan[this.myPers[3].idx++] = privName;
                        continue;
                    }
                    if (key == "EXECUTE")
                    {
                        this.myPers[4].stCan[this.myPers[4].idx++] = privName;
                        this.myPers[5].stCan[this.myPers[5].idx++] = privName;
                        this.myPers[3].stCan[this.myPers[3].idx++] = privName;
                        continue;
                    }
                    if (key == "FLASHBACK")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[2].stCan[this.myPers[2].idx++] = privName;
                        continue;
                    }
                    if (key == "INDEX")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        continue;
                    }
                    if (key == "INSERT")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[2].stCan[this.myPers[2].idx++] = privName;
                        continue;
                    }
                    if (key == "ON COMMIT REFRESH")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        continue;
                    }
                    if (key == "QUERY REWRITE")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        continue;
                    }
                    if (key == "REFERENCES")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        continue;
                    }
                    if (key == "SELECT")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[6].stCan[this.myPers[6].idx++] = privName;
                        this.myPers[2].stCan[this.myPers[2].idx++] = privName;
                        continue;
                    }
                    if (key == "UNDER")
                    {
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        continue;
                    }
                    if (key == "UPDATE")
                    {
                        this.myPers[0].stCan[this.myPers[0].idx++] = privName;
                        this.myPers[1].stCan[this.myPers[1].idx++] = privName;
                        this.myPers[2].stCan[this.myPers[2].idx++] = privName;
                        continue;
                    }
                }
                // Reached only by a list item that matches none of the names above; it is shown
                // and then skipped.
                MessageBox.Show(privName + " Who am I?");
            }
            if (ObjType != "")
            {
                // On a DropDownList, setting Text selects the matching item, which raises
                // SelectedIndexChanged and loads cboName. That has to happen before ObjName can be
                // matched below.
                this.cboType.Text = ObjType;
            }
            if (ObjName != "")
            {
                this.cboName.Text = ObjName;
            }
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Handles both btnCheck and btnClear: items are checked only for btnCheck and
            // unchecked for btnClear.
            bool value = sender.Equals(this.btnCheck);
            int count = this.chkLstPer.Items.Count;
            for (int i = 0; i < count; i++)
            {
                this.chkLstPer.SetItemChecked(i, value);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An object type, an object name and at least one of user or role must be chosen.
            if (((this.cboType.SelectedIndex == -1) || (this.cboName.SelectedIndex == -1)) || ((this.cboUser.SelectedIndex == -1) && (this.cboRole.SelectedIndex == -1)))
            {
                MessageBox.Show("設定がされていない項目が有ります", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (this.optGrant.Checked)
                {
                    this.strRes = "GRANT";
                }
                else
                {
                    this.strRes = "REVOKE";
                }
                if (this.chkAll.Checked)
                {
                    this.strRes = this.strRes + " ALL";
                }
                else
                {
                    // Each item adds ", X". ToString(1, Length - 1) drops only the first comma, so
                    // SELECT and INSERT become " SELECT, INSERT".
                    StringBuilder builder = new StringBuilder();
                    foreach (object checkedItem in this.chkLstPer.CheckedItems)
                    {
                        builder.Append(", " + checkedItem.ToString());
                    }
                    if (builder.Length > 2)
                    {
                        this.strRes = this.strRes + builder.ToString(1, builder.Length - 1);
                    }
                }
                this.strRes = this.strRes + " ON " + this.cboName.Text;
                if (this.optGrant.Checked)
                {
                    this.strRes = this.strRes + " TO ";
                }
                else
                {
                    this.strRes = this.strRes + " FROM ";
                }
                // The user and role handlers clear each other, so normally only one of these texts
                // is non-empty.
                this.strRes = this.strRes + this.cboUser.Text + this.cboRole.Text;
                // WITH GRANT OPTION is added only when granting to a user; the role handler also
                // disables chkWithGrant.
                if ((this.optGrant.Checked && this.chkWithGrant.Checked) && (this.cboUser.SelectedIndex != -1))
                {
                    this.strRes = this.strRes + " WITH GRANT OPTION";
                }
                base.DialogResult = DialogResult.OK;
            }
        }

        private void cboRole_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboRole.SelectedIndex != -1)
            {
                // The user handler raised by this line ignores index -1, so the two handlers do
                // not bounce back and forth.
                this.cboUser.SelectedIndex = -1;
                this.chkWithGrant.Enabled = false;
                this.PrivsSetting();
            }
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TypeChanged();
        }

        private void cboUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboUser.SelectedIndex != -1)
            {
                this.cboRole.SelectedIndex = -1;
                this.chkWithGrant.Enabled = true;
                this.PrivsSetting();
            }
        }

        /// <summary>
        /// Refills chkLstPer, all unchecked, with every privilege that applies to the selected
        /// type. It needs cboType.SelectedIndex to be a valid index.
        /// </summary>
        private void ClearPrivs()
        {
            this.chkLstPer.Items.Clear();
            int idx = this.myPers[this.cboType.SelectedIndex].idx;
            for (int i = 0; i < idx; i++)
            {
                this.chkLstPer.Items.Add(this.myPers[this.cboType.SelectedIndex].stCan[i], false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// chkLstPer's item list here is the source that the constructor sorts into myPers.
        /// btnCheck and btnClear share one click handler, and so do both radio buttons.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmPermitt));
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.optGrant = new RadioButton();
            this.optRevoke = new RadioButton();
            this.label2 = new Label();
            this.cboType = new ComboBox();
            this.label3 = new Label();
            this.cboName = new ComboBox();
            this.cboUser = new ComboBox();
            this.chkLstPer = new CheckedListBox();
            this.label4 = new Label();
            this.btnCheck = new Button();
            this.btnClear = new Button();
            this.chkMakeDDL = new CheckBox();
            this.chkAll = new CheckBox();
            this.cboRole = new ComboBox();
            this.label5 = new Label();
            this.chkWithGrant = new CheckBox();
            base.SuspendLayout();
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0xe9, 0x111);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x34, 20);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.BackColor = SystemColors.ButtonFace;
            this.btnOK.Location = new Point(0x9b, 0x111);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x34, 20);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "実行";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 0x3e);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "対象オブジェクト";
            this.optGrant.AutoSize = true;
            this.optGrant.Checked = true;
            this.optGrant.Location = new Point(30, 11);
            this.optGrant.Name = "optGrant";
            this.optGrant.Size = new Size(0x42, 0x10);
            this.optGrant.TabIndex = 8;
            this.optGrant.TabStop = true;
            this.optGrant.Text = "付与する";
            this.optGrant.UseVisualStyleBackColor = true;
            this.optGrant.Click += new EventHandler(this.optRevoke_Click);
            this.optRevoke.AutoSize = true;
            this.optRevoke.Location = new Point(0x9a, 11);
            this.optRevoke.Name = "optRevoke";
            this.optRevoke.Size = new Size(0x42, 0x10);
            this.optRevoke.TabIndex = 9;
            this.optRevoke.Text = "剥奪する";
            this.optRevoke.UseVisualStyleBackColor = true;
            this.optRevoke.Click += new EventHandler(this.optRevoke_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 0x58);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x45, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "対象ユーザー";
            this.cboType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] { "TABLE", "VIEW", "MATERIALIZED VIEW", "PROCEDURE", "FUNCTION", "PACKAGE", "SEQUENCE" });
            this.cboType.Location = new Point(0x72, 0x21);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(0xa7, 20);
            this.cboType.TabIndex = 12;
            this.cboType.SelectedIndexChanged += new EventHandler(this.cboType_SelectedIndexChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 0x24);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x52, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "オブジェクトタイプ";
            this.cboName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboName.FormattingEnabled = true;
            this.cboName.Location = new Point(0x72, 0x3b);
            this.cboName.Name = "cboName";
            this.cboName.Size = new Size(0xa7, 20);
            this.cboName.TabIndex = 14;
            this.cboUser.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUser.FormattingEnabled = true;
            this.cboUser.Location = new Point(0x72, 0x55);
            this.cboUser.Name = "cboUser";
            this.cboUser.Size = new Size(0xa7, 20);
            this.cboUser.TabIndex = 15;
            this.cboUser.SelectedIndexChanged += new EventHandler(this.cboUser_SelectedIndexChanged);
            this.chkLstPer.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.chkLstPer.CheckOnClick = true;
            this.chkLstPer.FormattingEnabled = true;
            this.chkLstPer.Items.AddRange(new object[] { "ALTER", "DELETE", "EXECUTE", "DEBUG", "FLASHBACK", "INDEX", "INSERT", "ON COMMIT REFRESH", "QUERY REWRITE", "REFERENCES", "SELECT", "UNDER", "UPDATE" });
            this.chkLstPer.Location = new Point(0x72, 156);
            this.chkLstPer.Name = "chkLstPer";
            this.chkLstPer.Size = new Size(0xa6, 0x66);
            this.chkLstPer.TabIndex = 0x10;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 0x8a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x35, 12);
            this.label4.TabIndex = 0x11;
            this.label4.Text = "対象権限";
            this.btnCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnCheck.Location = new Point(0x1a, 0xc1);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(0x42, 0x18);
            this.btnCheck.TabIndex = 0x12;
            this.btnCheck.Text = "全てチェック";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.btnClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClear.Location = new Point(0x1a, 0xdf);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x42, 0x18);
            this.btnClear.TabIndex = 0x13;
            this.btnClear.Text = "全てクリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnCheck_Click);
            this.chkMakeDDL.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.chkMakeDDL.AutoSize = true;
            this.chkMakeDDL.Location = new Point(14, 0x112);
            this.chkMakeDDL.Name = "chkMakeDDL";
            this.chkMakeDDL.Size = new Size(0x66, 0x10);
            this.chkMakeDDL.TabIndex = 0x30;
            this.chkMakeDDL.Text = "SQL文のみ作成";
            this.chkMakeDDL.UseVisualStyleBackColor = true;
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new Point(0x75, 0x89);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new Size(0x44, 0x10);
            this.chkAll.TabIndex = 0x31;
            this.chkAll.Text = "ALL指定";
            this.chkAll.UseVisualStyleBackColor = true;
            this.cboRole.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cboRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRole.FormattingEnabled = true;
            this.cboRole.Location = new Point(0x71, 0x6f);
            this.cboRole.Name = "cboRole";
            this.cboRole.Size = new Size(0xa7, 20);
            this.cboRole.TabIndex = 50;
            this.cboRole.SelectedIndexChanged += new EventHandler(this.cboRole_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 0x72);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x3a, 12);
            this.label5.TabIndex = 0x33;
            this.label5.Text = "対象ロール";
            this.chkWithGrant.AutoSize = true;
            this.chkWithGrant.Location = new Point(0xc4, 0x89);
            this.chkWithGrant.Name = "chkWithGrant";
            this.chkWithGrant.Size = new Size(0x54, 0x10);
            this.chkWithGrant.TabIndex = 0x34;
            this.chkWithGrant.Text = "再付与可能";
            this.chkWithGrant.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xff, 0xe0, 0xc0);
            this.CancelButton = this.btnCancel;
            base.ClientSize = new Size(0x129, 0x131);
            base.Controls.Add(this.chkWithGrant);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.cboRole);
            base.Controls.Add(this.chkAll);
            base.Controls.Add(this.chkMakeDDL);
            base.Controls.Add(this.btnClear);
            base.Controls.Add(this.btnCheck);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.chkLstPer);
            base.Controls.Add(this.cboUser);
            base.Controls.Add(this.cboName);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.cboType);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.optRevoke);
            base.Controls.Add(this.optGrant);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "frmPermitt";
            this.Text = "権限与奪";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Raised by both radio buttons. Refreshes the privilege list only when an object and a
        /// grantee are both chosen.
        /// </summary>
        private void optRevoke_Click(object sender, EventArgs e)
        {
            if ((this.cboName.SelectedIndex != -1) && (this.cboType.SelectedIndex != -1))
            {
                if ((this.cboRole.SelectedIndex >= 0) || (this.cboUser.SelectedIndex >= 0))
                {
                    this.PrivsSetting();
                }
            }
        }

        /// <summary>
        /// Lists the privileges the selected grantee already holds on mySchema.cboName. In grant
        /// mode the list starts from every applicable privilege and drops those already held. In
        /// revoke mode it shows only those held. For a TABLE where the user holds INSERT and
        /// SELECT, grant mode shows the other 9 and revoke mode shows INSERT and SELECT.
        /// </summary>
        private void PrivsSetting()
        {
            bool optGrant;
            string str = "";
            if (this.cboUser.SelectedIndex != -1)
            {
                str = this.cboUser.Text;
            }
            // The role wins if both are set, though the selection handlers keep only one set.
            if (this.cboRole.SelectedIndex != -1)
            {
                str = this.cboRole.Text;
            }
            if ((str != "") && (this.cboName.SelectedIndex != -1))
            {
                this.strSQL = "SELECT PRIVILEGE FROM ALL_TAB_PRIVS WHERE GRANTEE = :vGRANTEE AND TABLE_SCHEMA = :vSCHEMA AND TABLE_NAME = :vNAME ORDER BY PRIVILEGE";
                this.myBind.AddStrBind("vGRANTEE", 0, str, 0);
                this.myBind.AddStrBind("vSCHEMA", 0, this.mySchema, 0);
                this.myBind.AddStrBind("vNAME", 0, this.cboName.Text, 0);
                this.myDyn.CreateArrayset(this.strSQL, this.myBind, 0, null);
                optGrant = this.optGrant.Checked;
                if (optGrant)
                {
                    this.ClearPrivs();
                }
                else
                {
                    this.chkLstPer.Items.Clear();
                }
                while (this.myDyn.EOF == 0)
                {
                    object item = this.myDyn.GetString(0);
                    if (optGrant)
                    {
                        // Remove matches by string equality, so the privilege names from the view
                        // must match the list text exactly.
                        this.chkLstPer.Items.Remove(item);
                    }
                    else
                    {
                        this.chkLstPer.Items.Add(item);
                    }
                    this.myDyn.MoveNext();
                }
                this.myBind.ClearBind();
                this.myDyn.CloseRecordset();
            }
        }

        /// <summary>
        /// Reloads cboName with the valid objects of the chosen type in the user's schema, then
        /// resets the privilege list and the grantee selections.
        /// </summary>
        private void TypeChanged()
        {
            if (!this.BnowChange)
            {
                string text = this.cboType.Text;
                if (text != "")
                {
                    bool flag = text == "TABLE";
                    this.myBind.AddStrBind("vOBJ_TYPE", 0, text, 0);
                    this.strSQL = "SELECT OBJECT_NAME FROM USER_OBJECTS UO1 WHERE STATUS = 'VALID' AND OBJECT_TYPE = :vOBJ_TYPE ";
                    // For TABLE, tables that share a name with a materialized view are excluded,
                    // as are names containing "$_" (filtered below).
                    if (flag)
                    {
                        this.strSQL = this.strSQL + "AND NOT EXISTS ( SELECT * FROM USER_OBJECTS UO2 WHERE OBJECT_TYPE = 'MATERIALIZED VIEW' AND UO1.OBJECT_NAME = UO2.OBJECT_NAME) ";
                    }
                    this.strSQL = this.strSQL + "ORDER BY OBJECT_NAME";
                    this.myDyn.CreateArrayset(this.strSQL, this.myBind, 0, null);
                    // Guards the refill below against a nested TypeChanged call.
                    this.BnowChange = true;
                    this.cboName.Items.Clear();
                    while (this.myDyn.EOF == 0)
                    {
                        text = this.myDyn.GetString(0);
                        if (!flag || (text.IndexOf("$_") == -1))
                        {
                            this.cboName.Items.Add(text);
                        }
                        this.myDyn.MoveNext();
                    }
                    this.myBind.ClearBind();
                    this.BnowChange = false;
                    this.ClearPrivs();
                    // Clearing these selections runs their handlers, which do nothing at index -1.
                    this.cboUser.SelectedIndex = -1;
                    this.cboRole.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Members follow the same order as the cboType items and the myPers indices.
        /// </summary>
        private enum OBJTYPES
        {
            TABLE,
            VIEW,
            MATERIALIZEDVIEW,
            PROCEDURE,
            FUNCTION,
            PACKAGE,
            SEQUENCE
        }

        /// <summary>
        /// Privileges for one object type: stCan holds the names and idx how many of its entries
        /// are filled.
        /// </summary>
        private struct PERMISSIONS
        {
            public int idx;
            public string[] stCan;
        }
    }
}

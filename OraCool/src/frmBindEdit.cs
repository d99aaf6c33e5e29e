/*
 * Collects a bind variable's name, value type, width, direction, null flag and array setting, and
 * registers it on the ConvoyLib.BindCtrl the caller passes in. The add button runs btnClose_Click.
 * For a read-only name, it first captures the existing bind as a closure with KeepBind, deletes
 * it, then adds the new definition through the BindCtrl method for the chosen type. OnFormClosed
 * runs that closure whenever the dialog closes with a result other than OK, so a cancelled edit
 * puts the old bind back. The combo box index plus one is read as an FLDMD value, so the item
 * order in InitializeComponent must match the enum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace OraCool
{
    /// <summary>
    /// フォームクラス
    /// </summary>
    public class frmBindEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values start at 1 and follow the cboValueType item order. They are produced both from
        /// SelectedIndex + 1 and from GetBindValueType in KeepBind.
        /// </summary>
        enum FLDMD{
            NUMBER=1,
            STRING=2,
            CLOB=3,
            BLOB=4,
            VARBIN=5,
        }
        /// <summary>
        /// Passed to BindCtrl as an int: TO_DB when rbTO_DB is checked, TO_USER otherwise.
        /// </summary>
        enum DIR
        {
            TO_DB=0,
            TO_USER=1,

        };

        /// <summary>
        /// Every add and delete in this dialog is called on this object, so changes act on the
        /// caller's bind set during editing, not only on OK.
        /// </summary>
        private ConvoyLib.BindCtrl myBind;
        /// <summary>
        /// 編集で削除したバインドを元に戻す処理（登録せずに閉じた時に実行する）
        /// </summary>
        private MethodInvoker orgBindRestore;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVal;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cboValueType;
        public System.Windows.Forms.TextBox txtValue;
        public System.Windows.Forms.CheckBox chkNull;
        public System.Windows.Forms.TextBox txtWidth;
        public System.Windows.Forms.CheckBox chkArray;
        public System.Windows.Forms.RadioButton rbTO_DB;
        public System.Windows.Forms.RadioButton rbTO_USER;
        public System.Windows.Forms.TextBox txtBindName;

        /// <summary>
        /// 新規ウィンドウ表示時
        /// </summary>
        /// <param name="orgBind"></param>
        public frmBindEdit(ConvoyLib.BindCtrl orgBind)
        {
            //
            // Windows フォーム デザイナ サポートに必要です
            //
            InitializeComponent();

            this.myBind = orgBind;
            // Setting Checked from its default false raises chkArray_CheckedChanged, which
            // relabels the value field and may fill txtValue with ArrayRecs.
            if (myBind.ArrayCount != 0)
            {
                this.chkArray.Checked = true;
            }
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 登録ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // A read-only name means an existing bind is being edited, so it is removed first;
            // otherwise the re-add below would collide with the name already registered. It is
            // kept until the dialog closes, so a registration that fails does not lose it.
            if (txtBindName.ReadOnly) //読みとり専用の場合
            {
                int bindNo = myBind.GetBindNo(txtBindName.Text);
                // A negative bind number means no bind of that name, so nothing is captured and
                // OnFormClosed has nothing to restore.
                if (bindNo >= 0) orgBindRestore = KeepBind(bindNo);
                myBind.DeleteBindByName(txtBindName.Text);
            }
            short indLength;
            uint width;
            int ret;
            string msg;
            DIR dir;
            if (rbTO_DB.Checked)
            {
                dir = DIR.TO_DB;
            }
            else
            {
                dir = DIR.TO_USER;
            }
            // Maps the combo selection to FLDMD, e.g. index 1 ("STRING") gives 2 = FLDMD.STRING.
            // With no selection, index -1 gives 0, which matches no case below.
            FLDMD valType = (FLDMD)(cboValueType.SelectedIndex+1);
            // The message shows only when all three hold: width is not an integer, type is STRING,
            // and the name is empty. The parsed width lands in ret, which is overwritten further
            // down.
            if (!Int32.TryParse(txtWidth.Text, out ret)
                && valType == frmBindEdit.FLDMD.STRING
                && txtBindName.Text=="")
            {
                MessageBox.Show("文字列サイズは必須です");
                return;
            }
            if (chkArray.Checked)
            {
                // In array mode txtValue holds the element count rather than a value, so it must
                // parse as an unsigned integer before anything is added.
                if (!UInt32.TryParse(txtValue.Text, out width))
                {
                    MessageBox.Show("要素数は必須です");
                    txtValue.Focus();
                    return;
                }
                ret = 0;
                // An empty width becomes 0. Only the three codes in the switch produce a warning
                // and keep the dialog open; any other return value is treated as success.
                ret = myBind.AddArrayBind(txtBindName.Text,(int)valType, (txtValue.Text==""?(uint)0:UInt32.Parse(txtValue.Text)),(txtWidth.Text==""?(int)0:Int32.Parse(txtWidth.Text)));
                msg = "";
                switch(ret)
                {
                    case -30203:
                        msg = "登録済みの配列と要素数が異なります";
                        break;
                    case -30201:
                        msg = "そのバインド名は既に登録されています";
                        break;
                    case -30202:
                        msg = "バインドのデータタイプが異なります";
                        break;
                }
                if (msg != "")
                {
                    MessageBox.Show(msg,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // Without a usable width, the width falls back to the value's Shift-JIS byte
                // count. For example, "abc" gives 3 and "あい" gives 4, since each full-width
                // character takes two bytes.
                if (txtWidth.Text == "")
                {
                    width = (uint)Encoding.GetEncoding("SHIFT-JIS").GetByteCount(txtValue.Text);
                }else if (!UInt32.TryParse(txtWidth.Text, out width))
                {
                    width = (uint)Encoding.GetEncoding("SHIFT-JIS").GetByteCount(txtValue.Text);
                }

                switch ((FLDMD)(cboValueType.SelectedIndex+1))
                {
                    case FLDMD.NUMBER:
                        // An indicator of -1 marks NULL and 0 a present value. Empty text both
                        // sets NULL and passes 0 as the number, while non-numeric text makes
                        // Int32.Parse throw into the catch below.
                        indLength = (chkNull.Checked || txtValue.Text=="")?(short)-1:(short)0;
                        try
                        {
                            myBind.AddNumBind(txtBindName.Text, (int)dir, (txtValue.Text == "" ? 0 : Int32.Parse(txtValue.Text)), indLength);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    case FLDMD.STRING:
                        try
                        {
                            // A NULL string is registered as an empty value, but the width still
                            // comes from txtWidth or the byte-count fallback above.
                            if (chkNull.Checked)
                            {
                                myBind.AddStrBind(this.txtBindName.Text, (int)dir, "", (uint)width);
                            }
                            else
                            {
                                myBind.AddStrBind(this.txtBindName.Text, (int)dir, this.txtValue.Text, (uint)width);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    case FLDMD.CLOB:
                        try
                        {
                            if (chkNull.Checked)
                            {
                                myBind.AddCLobBind(this.txtBindName.Text, (int)dir, "", (uint)width);
                            }
                            else
                            {
                                myBind.AddCLobBind(this.txtBindName.Text, (int)dir, this.txtValue.Text, (uint)width);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    case FLDMD.BLOB:
                        try
                        {
                            if (chkNull.Checked)
                            {
                                // NULL is sent as an empty byte array; otherwise the text is
                                // encoded as Shift-JIS bytes.
                                myBind.AddBLobBind(this.txtBindName.Text, (int)dir, new byte[0] , (uint)width);
                            }
                            else
                            {
                                myBind.AddBLobBind(this.txtBindName.Text, (int)dir, Encoding.GetEncoding("SHIFT-JIS").GetBytes(this.txtValue.Text), (uint)width);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    case FLDMD.VARBIN:
                        try
                        {
                            if (chkNull.Checked)
                            {
                                // VARBIN takes its width directly from txtWidth (0 when empty)
                                // instead of the computed width. The parse sits inside the try, so
                                // bad text is reported as a bind error.
                                myBind.AddBinBind(this.txtBindName.Text, (int)dir, new byte[0], (this.txtWidth.Text == "" ? (uint)0 : uint.Parse(this.txtWidth.Text)));
                            }
                            else
                            {
                                myBind.AddBinBind(this.txtBindName.Text, (int)dir, Encoding.GetEncoding("SHIFT-JIS").GetBytes(this.txtValue.Text), (this.txtWidth.Text == "" ? (uint)0 : uint.Parse(this.txtWidth.Text)));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("登録データが正しくありません\n" + ex.Message.ToString(), "バインドエラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    default:
                        // Reached when the type value matches no case, as with no selection.
                        // Execution then continues to set OK.
                        MessageBox.Show("まだっす");
                        break;
                }
            }
            // An OK result stops OnFormClosed from restoring the deleted bind and closes the modal
            // dialog.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 削除する前のバインドを、同じ名前・方向・型・幅・値で登録し直す処理を返す
        /// </summary>
        /// <param name="no"></param>
        private MethodInvoker KeepBind(int no)
        {
            // Everything is read now, before the caller deletes the bind, because the returned
            // delegate runs later and only uses these captured locals, not index no.
            string name = myBind.GetBindName(no);
            int dir = myBind.GetBindDir(no);
            uint width = (uint)myBind.GetBindValueWidth(no);
            // Element 0 is read as a string for every type, but only the STRING and CLOB delegates
            // use it.
            string str = myBind.GetString(no, 0);
            short ind = 0;
            object bin = null;
            uint len = 0;
            switch ((FLDMD)myBind.GetBindValueType(no))
            {
                case FLDMD.NUMBER:
                    // GetNumber fills ind through ref, so the restored number keeps its null
                    // indicator as well as its value.
                    int num = myBind.GetNumber(no, 0, ref ind);
                    return delegate { myBind.AddNumBind(name, dir, num, ind); };
                case FLDMD.STRING:
                    return delegate { myBind.AddStrBind(name, dir, str, width); };
                case FLDMD.CLOB:
                    return delegate { myBind.AddCLobBind(name, dir, str, width); };
                case FLDMD.BLOB:
                    myBind.GetBinary(no, 0, ref bin, ref len);
                    return delegate { myBind.AddBLobBind(name, dir, bin, width); };
                // Any type other than the four named cases is re-added as a variable binary bind
                // with the same captured width.
                default:
                    myBind.GetBinary(no, 0, ref bin, ref len);
                    return delegate { myBind.AddBinBind(name, dir, bin, width); };
            }
        }

        /// <summary>
        /// 登録せずに閉じた時は、編集で削除したバインドを元に戻す
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Restores only when the dialog did not end with OK and an earlier registration
            // attempt actually removed a bind. With OK, the new definition stays in place of the
            // old one.
            if (this.DialogResult != DialogResult.OK && orgBindRestore != null)
            {
                orgBindRestore();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Null値チェック押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkNull_CheckedChanged(object sender, System.EventArgs e)
        {
            // For non-NUMBER types with no width, NULL presets the width to 10. Without it, an
            // empty value would get a byte-count width of 0 from the fallback in btnClose_Click.
            if (chkNull.Checked && txtWidth.Text == "" && Convert.ToString(cboValueType.SelectedItem) != "NUMBER")
            {
                txtWidth.Text = "10";
            }
        }

        /// <summary>
        /// 配列バインドボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkArray_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkArray.Checked)
            {
                lblVal.Text = "配列要素数";
                // An ArrayRecs of 0 leaves txtValue as it was. Unchecking only restores the label
                // and keeps whatever count was typed.
                if (myBind.ArrayRecs != 0)
                {
                    txtValue.Text = myBind.ArrayRecs.ToString();
                }
            }
            else
            {
                lblVal.Text = "値";
            }
        }

        /// <summary>
        /// サーバ値コンボボックス押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboValueType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Clearing the width on every type change lets the byte-count fallback and the NULL
            // preset of 10 apply afresh to the new type.
            this.txtWidth.Text = "";
        }

        /// <summary>
        /// DB変数取得ラジオボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbTO_USER_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbTO_USER.Checked)
            {
                // Selecting retrieval from the DB always checks chkNull. Switching back to rbTO_DB
                // leaves chkNull unchanged.
                this.chkNull.Checked = this.rbTO_USER.Checked;
            }
        }

        /// <summary>
        /// 画面終了時
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// btnAdd is wired to btnClose_Click and is the AcceptButton, so Enter also registers.
        /// cboValueType's five items must stay in FLDMD order for the index-plus-one mapping.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBindEdit));
            this.txtBindName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVal = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkNull = new System.Windows.Forms.CheckBox();
            this.cboValueType = new System.Windows.Forms.ComboBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkArray = new System.Windows.Forms.CheckBox();
            this.rbTO_DB = new System.Windows.Forms.RadioButton();
            this.rbTO_USER = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // txtBindName
            // 
            this.txtBindName.Location = new System.Drawing.Point(87, 43);
            this.txtBindName.Name = "txtBindName";
            this.txtBindName.Size = new System.Drawing.Size(152, 19);
            this.txtBindName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "バインド名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "値タイプ";
            // 
            // lblVal
            // 
            this.lblVal.Location = new System.Drawing.Point(14, 126);
            this.lblVal.Name = "lblVal";
            this.lblVal.Size = new System.Drawing.Size(67, 19);
            this.lblVal.TabIndex = 4;
            this.lblVal.Text = "値";
            this.lblVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(87, 123);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(152, 19);
            this.txtValue.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Location = new System.Drawing.Point(188, 214);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 25);
            this.btnAdd.TabIndex = 9;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(87, 214);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkNull
            // 
            this.chkNull.AutoSize = true;
            this.chkNull.Location = new System.Drawing.Point(90, 158);
            this.chkNull.Name = "chkNull";
            this.chkNull.Size = new System.Drawing.Size(72, 16);
            this.chkNull.TabIndex = 4;
            this.chkNull.Text = "Nullデータ";
            this.chkNull.UseVisualStyleBackColor = true;
            this.chkNull.CheckedChanged += new System.EventHandler(this.chkNull_CheckedChanged);
            // 
            // cboValueType
            // 
            this.cboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueType.FormattingEnabled = true;
            this.cboValueType.Items.AddRange(new object[] {
            "NUMBER",
            "STRING",
            "CLOB",
            "BLOB",
            "VARBIN"});
            this.cboValueType.Location = new System.Drawing.Point(87, 82);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new System.Drawing.Size(146, 20);
            this.cboValueType.TabIndex = 1;
            this.cboValueType.SelectedIndexChanged += new System.EventHandler(this.cboValueType_SelectedIndexChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(239, 82);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(29, 19);
            this.txtWidth.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(274, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "桁";
            // 
            // chkArray
            // 
            this.chkArray.AutoSize = true;
            this.chkArray.Location = new System.Drawing.Point(90, 180);
            this.chkArray.Name = "chkArray";
            this.chkArray.Size = new System.Drawing.Size(85, 16);
            this.chkArray.TabIndex = 5;
            this.chkArray.Text = "配列バインド";
            this.chkArray.UseVisualStyleBackColor = true;
            this.chkArray.CheckedChanged += new System.EventHandler(this.chkArray_CheckedChanged);
            // 
            // rbTO_DB
            // 
            this.rbTO_DB.AutoSize = true;
            this.rbTO_DB.Checked = true;
            this.rbTO_DB.Location = new System.Drawing.Point(192, 160);
            this.rbTO_DB.Name = "rbTO_DB";
            this.rbTO_DB.Size = new System.Drawing.Size(83, 16);
            this.rbTO_DB.TabIndex = 6;
            this.rbTO_DB.TabStop = true;
            this.rbTO_DB.Text = "DBへの変数";
            this.rbTO_DB.UseVisualStyleBackColor = true;
            // 
            // rbTO_USER
            // 
            this.rbTO_USER.AutoSize = true;
            this.rbTO_USER.Location = new System.Drawing.Point(192, 182);
            this.rbTO_USER.Name = "rbTO_USER";
            this.rbTO_USER.Size = new System.Drawing.Size(81, 16);
            this.rbTO_USER.TabIndex = 7;
            this.rbTO_USER.TabStop = true;
            this.rbTO_USER.Text = "DBから取得";
            this.rbTO_USER.UseVisualStyleBackColor = true;
            this.rbTO_USER.CheckedChanged += new System.EventHandler(this.rbTO_USER_CheckedChanged);
            // 
            // frmBindEdit
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 266);
            this.Controls.Add(this.rbTO_USER);
            this.Controls.Add(this.rbTO_DB);
            this.Controls.Add(this.chkArray);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.cboValueType);
            this.Controls.Add(this.chkNull);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblVal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtBindName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmBindEdit";
            this.Text = "バインド設定";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

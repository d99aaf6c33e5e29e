/*
 * A help window for BinTA: a menu of topics fills a read-only text box with a short explanation,
 * and a label above it shows which topic is open. Every clickable leaf item in the menu is wired
 * to one shared handler, which compares the sender with each item field, builds the matching text,
 * and copies the item's caption, minus its access-key suffix, into the label. A check box switches
 * word wrap on the text box. The close button is both the Accept and the Cancel button of the
 * form, so Enter and Esc also trigger its Click handler, which closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace BinTA
{
    /// --------------------ヘルプフォーム--------------------
    internal class frmHelp : Form
    {
        /// <summary>
        /// The Shown event fires only the first time the form is displayed, so this clears the
        /// selection around the initial prompt just once; later topic changes clear it in the menu
        /// handler instead.
        /// </summary>
        private void frmHelp_Shown(System.Object sender, System.EventArgs e)
        {
            ///キャレット行頭固定
            txtMain.SelectionLength = 0;
        }
        #region Windows フォーム デザイナによって生成されたコード 
        /// <summary>
        /// All controls, layout and event wiring come from InitializeComponent; the form does no
        /// other setup.
        /// </summary>
        public frmHelp() : base()
        {
            //// cs2vbのサポートコールで追加されたメソッドです。
            //// Windows フォーム デザイナでの操作に必要です。
            InitializeComponent();
        }

        //'Form は Dispose をオーバーライドして、コンポーネント一覧を消去します。
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose. components is never
            // assigned in InitializeComponent, so the null check keeps this path from throwing.
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Internal, so other classes in the assembly can reach it. It starts read-only,
        /// multi-line, with a horizontal scroll bar and no word wrap.
        /// </summary>
        internal System.Windows.Forms.TextBox txtMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox ckWordWrap;
        /// <summary>
        /// Five top-level entries (Data, Key, Sp, Propety, Method) only open drop-downs and have no
        /// Click handler; the items nested under them are the ones routed to mnuMainHelp_Click.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpData;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpSize;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpFill;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpCopy;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpMove;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpExchange;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpInsert;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpAdd;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpDel;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpKey;
        private System.Windows.Forms.ToolStripMenuItem mHelpByte;
        private System.Windows.Forms.ToolStripMenuItem mHelpWord;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpSp;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpSpShift;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpSpLE;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpPropety;
        private System.Windows.Forms.ToolStripMenuItem mHelpLen;
        private System.Windows.Forms.ToolStripMenuItem mHelpfname;
        private System.Windows.Forms.ToolStripMenuItem mHelpfiname;
        private System.Windows.Forms.ToolStripMenuItem mHelpReg;
        private System.Windows.Forms.ToolStripMenuItem mnuMainHelpMethod;
        private System.Windows.Forms.ToolStripMenuItem mHelpClose;
        private System.Windows.Forms.ToolStripMenuItem mHelpGet;
        private System.Windows.Forms.ToolStripMenuItem mHelpOpen;
        private System.Windows.Forms.ToolStripMenuItem mHelpSet;
        private System.Windows.Forms.ToolStripMenuItem mHelpShow;
        private System.Windows.Forms.ToolStripMenuItem mHelpShowD;
        /// <summary>
        /// Shows the caption of the last topic chosen, with the "(&amp;X)" access-key part removed.
        /// </summary>
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.ToolStripMenuItem mHelpClosed;
        private System.Windows.Forms.ToolStripMenuItem mHelpRd;
        //コンポーネント デザイナで必要です。
        private System.ComponentModel.IContainer components;

        //ノート: 以下のプロシージャは、Windows フォーム デザイナで必用です。
        //Windows フォーム デザイナを使用して変更できます。  
        //コード エディタは使用しないでください。
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.txtMain = new System.Windows.Forms.TextBox();
            this.ckWordWrap = new System.Windows.Forms.CheckBox();
            this.ckWordWrap.CheckedChanged += new System.EventHandler(this.ckWordWrap_CheckedChanged);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuMainHelpData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpSize = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpSize.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpFill = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpFill.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpCopy.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpMove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpMove.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpExchange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpExchange.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpInsert.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpAdd.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpDel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpDel.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpKey = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpByte = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpByte.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpWord = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpWord.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpSp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpSpShift = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpSpShift.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpSpLE = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMainHelpSpLE.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpPropety = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpClosed = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpClosed.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpLen = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpLen.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpfname = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpfname.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpfiname = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpfiname.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpReg = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpReg.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mnuMainHelpMethod = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpClose.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpGet = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpGet.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpOpen.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpSet = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpSet.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpShow = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpShow.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.mHelpShowD = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpShowD.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.lblCap = new System.Windows.Forms.Label();
            this.mHelpRd = new System.Windows.Forms.ToolStripMenuItem();
            this.mHelpRd.Click += new System.EventHandler(this.mnuMainHelp_Click);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //txtMain
            //
            this.txtMain.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMain.Location = new System.Drawing.Point(0, 57);
            this.txtMain.Multiline = true;
            this.txtMain.Name = "txtMain";
            this.txtMain.ReadOnly = true;
            this.txtMain.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.txtMain.Size = new System.Drawing.Size(420, 175);
            this.txtMain.TabIndex = 0;
            this.txtMain.Text = "メニューから見たい情報を選択してください";
            this.txtMain.WordWrap = false;
            //
            //btnCancel
            //
            this.btnCancel.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 238);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(52, 20);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = false;
            //
            //ckWordWrap
            //
            this.ckWordWrap.Anchor = (AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left));
            this.ckWordWrap.AutoSize = true;
            this.ckWordWrap.Location = new System.Drawing.Point(26, 238);
            this.ckWordWrap.Name = "ckWordWrap";
            this.ckWordWrap.Size = new System.Drawing.Size(76, 16);
            this.ckWordWrap.TabIndex = 6;
            this.ckWordWrap.Text = "ワードラップ";
            this.ckWordWrap.UseVisualStyleBackColor = true;
            //
            //menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMainHelpData, this.mnuMainHelpKey, this.mnuMainHelpSp, this.mnuMainHelpPropety, this.mnuMainHelpMethod });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(420, 24);
            this.menuStrip1.TabIndex = 7;
            this.menuStrip1.Text = "menuStrip1";
            //
            //mnuMainHelpData
            //
            this.mnuMainHelpData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMainHelpSize, this.mnuMainHelpFill, this.mnuMainHelpCopy, this.mnuMainHelpMove, this.mnuMainHelpExchange, this.mnuMainHelpInsert, this.mnuMainHelpAdd, this.mnuMainHelpDel });
            this.mnuMainHelpData.Name = "mnuMainHelpData";
            this.mnuMainHelpData.Size = new System.Drawing.Size(85, 20);
            this.mnuMainHelpData.Text = "データ処理(&D)";
            //
            //mnuMainHelpSize
            //
            this.mnuMainHelpSize.Name = "mnuMainHelpSize";
            this.mnuMainHelpSize.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpSize.Text = "サイズ変更(&S)";
            //
            //mnuMainHelpFill
            //
            this.mnuMainHelpFill.Name = "mnuMainHelpFill";
            this.mnuMainHelpFill.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpFill.Text = "フィル(&F)";
            //
            //mnuMainHelpCopy
            //
            this.mnuMainHelpCopy.Name = "mnuMainHelpCopy";
            this.mnuMainHelpCopy.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpCopy.Text = "コピー(&C)";
            //
            //mnuMainHelpMove
            //
            this.mnuMainHelpMove.Name = "mnuMainHelpMove";
            this.mnuMainHelpMove.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpMove.Text = "移動(&M)";
            //
            //mnuMainHelpExchange
            //
            this.mnuMainHelpExchange.Name = "mnuMainHelpExchange";
            this.mnuMainHelpExchange.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpExchange.Text = "交換(&X)";
            //
            //mnuMainHelpInsert
            //
            this.mnuMainHelpInsert.Name = "mnuMainHelpInsert";
            this.mnuMainHelpInsert.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpInsert.Text = "挿入(&I)";
            //
            //mnuMainHelpAdd
            //
            this.mnuMainHelpAdd.Name = "mnuMainHelpAdd";
            this.mnuMainHelpAdd.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpAdd.Text = "追加(&A)";
            //
            //mnuMainHelpDel
            //
            this.mnuMainHelpDel.Name = "mnuMainHelpDel";
            this.mnuMainHelpDel.Size = new System.Drawing.Size(138, 22);
            this.mnuMainHelpDel.Text = "削除(&D)";
            //
            //mnuMainHelpKey
            //
            this.mnuMainHelpKey.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mHelpByte, this.mHelpWord });
            this.mnuMainHelpKey.Name = "mnuMainHelpKey";
            this.mnuMainHelpKey.Size = new System.Drawing.Size(81, 20);
            this.mnuMainHelpKey.Text = "キーボード(&K)";
            //
            //mHelpByte
            //
            this.mHelpByte.Name = "mHelpByte";
            this.mHelpByte.Size = new System.Drawing.Size(139, 22);
            this.mHelpByte.Text = "バイト操作(&B)";
            //
            //mHelpWord
            //
            this.mHelpWord.Name = "mHelpWord";
            this.mHelpWord.Size = new System.Drawing.Size(139, 22);
            this.mHelpWord.Text = "ワード操作(&W)";
            //
            //mnuMainHelpSp
            //
            this.mnuMainHelpSp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuMainHelpSpShift, this.mnuMainHelpSpLE });
            this.mnuMainHelpSp.Name = "mnuMainHelpSp";
            this.mnuMainHelpSp.Size = new System.Drawing.Size(56, 20);
            this.mnuMainHelpSp.Text = "特殊(&S)";
            //
            //mnuMainHelpSpShift
            //
            this.mnuMainHelpSpShift.Name = "mnuMainHelpSpShift";
            this.mnuMainHelpSpShift.Size = new System.Drawing.Size(252, 22);
            this.mnuMainHelpSpShift.Text = "ユニコード表示をずらす(&S)";
            //
            //mnuMainHelpSpLE
            //
            this.mnuMainHelpSpLE.Name = "mnuMainHelpSpLE";
            this.mnuMainHelpSpLE.Size = new System.Drawing.Size(252, 22);
            this.mnuMainHelpSpLE.Text = "リトルエンディアンでワード処理を行う(&L)";
            //
            //mnuMainHelpPropety
            //
            this.mnuMainHelpPropety.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mHelpClosed, this.mHelpLen, this.mHelpfname, this.mHelpfiname, this.mHelpRd, this.mHelpReg });
            this.mnuMainHelpPropety.Name = "mnuMainHelpPropety";
            this.mnuMainHelpPropety.Size = new System.Drawing.Size(100, 20);
            this.mnuMainHelpPropety.Text = "公開プロパティ(&P)";
            //
            //mHelpClosed
            //
            this.mHelpClosed.Name = "mHelpClosed";
            this.mHelpClosed.Size = new System.Drawing.Size(152, 22);
            this.mHelpClosed.Text = "BinTAClosed";
            //
            //mHelpLen
            //
            this.mHelpLen.Name = "mHelpLen";
            this.mHelpLen.Size = new System.Drawing.Size(152, 22);
            this.mHelpLen.Text = "Datalength";
            //
            //mHelpfname
            //
            this.mHelpfname.Name = "mHelpfname";
            this.mHelpfname.Size = new System.Drawing.Size(152, 22);
            this.mHelpfname.Text = "FormName";
            //
            //mHelpfiname
            //
            this.mHelpfiname.Name = "mHelpfiname";
            this.mHelpfiname.Size = new System.Drawing.Size(152, 22);
            this.mHelpfiname.Text = "Filename";
            //
            //mHelpReg
            //
            this.mHelpReg.Name = "mHelpReg";
            this.mHelpReg.Size = new System.Drawing.Size(152, 22);
            this.mHelpReg.Text = "ResisterKey";
            //
            //mnuMainHelpMethod
            //
            this.mnuMainHelpMethod.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mHelpClose, this.mHelpGet, this.mHelpOpen, this.mHelpSet, this.mHelpShow, this.mHelpShowD });
            this.mnuMainHelpMethod.Name = "mnuMainHelpMethod";
            this.mnuMainHelpMethod.Size = new System.Drawing.Size(91, 20);
            this.mnuMainHelpMethod.Text = "公開メソッド(&M)";
            //
            //mHelpClose
            //
            this.mHelpClose.Name = "mHelpClose";
            this.mHelpClose.Size = new System.Drawing.Size(129, 22);
            this.mHelpClose.Text = "ForceClose";
            //
            //mHelpGet
            //
            this.mHelpGet.Name = "mHelpGet";
            this.mHelpGet.Size = new System.Drawing.Size(129, 22);
            this.mHelpGet.Text = "GetBinData";
            //
            //mHelpOpen
            //
            this.mHelpOpen.Name = "mHelpOpen";
            this.mHelpOpen.Size = new System.Drawing.Size(129, 22);
            this.mHelpOpen.Text = "OpenFile";
            //
            //mHelpSet
            //
            this.mHelpSet.Name = "mHelpSet";
            this.mHelpSet.Size = new System.Drawing.Size(129, 22);
            this.mHelpSet.Text = "SetBinData";
            //
            //mHelpShow
            //
            this.mHelpShow.Name = "mHelpShow";
            this.mHelpShow.Size = new System.Drawing.Size(129, 22);
            this.mHelpShow.Text = "Show";
            //
            //mHelpShowD
            //
            this.mHelpShowD.Name = "mHelpShowD";
            this.mHelpShowD.Size = new System.Drawing.Size(129, 22);
            this.mHelpShowD.Text = "ShowDialog";
            //
            //lblCap
            //
            this.lblCap.BackColor = System.Drawing.Color.White;
            this.lblCap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCap.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCap.Location = new System.Drawing.Point(0, 33);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(420, 16);
            this.lblCap.TabIndex = 8;
            //
            //mHelpRd
            //
            this.mHelpRd.Name = "mHelpRd";
            this.mHelpRd.Size = new System.Drawing.Size(152, 22);
            this.mHelpRd.Text = "ReadOnly";
            //
            //frmHelp
            //
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(192)), ((int)(255)), ((int)(192)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 266);
            this.Controls.Add(this.lblCap);
            this.Controls.Add(this.ckWordWrap);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtMain);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelp";
            this.Text = "BinTAヘルプ";
            this.Shown += new System.EventHandler(this.frmHelp_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion


        /// <summary>チェックが変更されたら変更</summary>
        private void ckWordWrap_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // Word wrap follows the check box exactly. The box starts unchecked, which matches the
            // WordWrap = false set in the designer code.
            txtMain.WordWrap = ckWordWrap.Checked;
        }

        /// <summary>
        /// Shared Click handler for every help topic item. The if/else chain is checked in order,
        /// and the first field equal to sender wins. Each item wired to this handler has its own
        /// branch, so the final else only gives empty text to a sender that is not one of them.
        /// </summary>
        private void mnuMainHelp_Click(object sender, System.EventArgs e)
        {
            ///データ処理
            string s = "";
            if (sender.Equals(mnuMainHelpSize))
            {
                // Lines are joined with "\r\n" because a multi-line Windows TextBox breaks lines
                // only on CR+LF.
                s = "データサイズを変更します" + "\r\n" + "・データサイズが大きい時は00データで補完します" + "\r\n" + "・データサイズが小さい時は切り捨てます";
            }
            else if (sender.Equals(mnuMainHelpFill))
            {
                s = "指定範囲を任意の値で埋めます" + "\r\n" + "・データサイズを指定する時には領域内で収まる大きさで指定してください" + "\r\n" + "・サイズが指定されていて埋めるデータが短い場合、そのデータを繰り返します" + "\r\n" + "・埋めるデータが文字列のみ(サイズ指定が無い)で指定されている時は、収まるように自動的に領域を拡張します" + "\r\n" + "・データ文字列を１６進数で指定する時は半角で１バイトごとに'-'でつないでください";
            }
            else if (sender.Equals(mnuMainHelpCopy))
            {

                // This text and a few others end with a trailing "\r\n", which only adds an empty
                // last line in the box.
                s = "指定範囲のデータをコピーします" + "\r\n" + "・開始アドレスから終了アドレスまで(または指定のバイト数)のデータを対象アドレスに上書きします" + "\r\n" + "・データサイズを指定する時には領域内で収まる大きさで指定してください" + "\r\n";

            }
            else if (sender.Equals(mnuMainHelpMove))
            {

                s = "指定範囲のデータを移動します" + "\r\n" + "・開始アドレスから終了アドレスまで(または指定のバイト数)のデータを対象アドレスに移動します" + "\r\n" + "・移動したデータ分の間が詰められ、対象データは移動先に挿入されます" + "\r\n" + "・移動データ以降のデータには影響は出ません" + "\r\n";

            }
            else if (sender.Equals(mnuMainHelpExchange))
            {

                s = "指定範囲のデータを交換します" + "\r\n" + "・開始アドレスから終了アドレスまで(または指定のバイト数)のデータを対象アドレスデータと交換します" + "\r\n" + "・交換対象データ以外のデータには影響は出ません" + "\r\n";

            }
            else if (sender.Equals(mnuMainHelpInsert))
            {

                s = "指定アドレスに任意のデータを挿入します" + "\r\n" + "・挿入データが指定のバイト数に満たない時は、挿入データを繰り返して挿入します" + "\r\n" + "・挿入データが指定のバイト数より多い時は、超過分を省略します" + "\r\n" + "・挿入データ分だけデータサイズが拡張されます" + "\r\n" + "・データ文字列を１６進数で指定する時は半角で１バイトごとに'-'でつないでください";

            }
            else if (sender.Equals(mnuMainHelpAdd))
            {

                s = "データの終わりに任意のデータを追加します" + "\r\n" + "・追加データが指定のバイト数に満たない時は、挿入データを繰り返して追加します" + "\r\n" + "・追加データが指定のバイト数より多い時は、超過分を省略します" + "\r\n" + "・追加データ分だけデータサイズが拡張されます" + "\r\n" + "・データ文字列を１６進数で指定する時は半角で１バイトごとに'-'でつないでください";

            }
            else if (sender.Equals(mnuMainHelpDel))
            {

                s = "指定範囲のデータを削除します" + "\r\n" + "・削除データをバイト数で指定してください" + "\r\n" + "・削除データ分だけデータサイズが縮小されます";

            }
            else if (sender.Equals(mnuMainHelpSpShift))
            {

                s = "ユニコードの開始コード展開位置をずらします" + "\r\n" + "・ユニコード文字の認識を奇数バイトを起点にします" + "\r\n" + "・ユニコード指定をしているときのみ有効です";

            }
            else if (sender.Equals(mHelpLen))
            {

                s = "編集中データの長さを取得します" + "\r\n" + "設定は出来ません" + "\r\n" + " int 型(32Bit)";
            }
            else if (sender.Equals(mHelpClosed))
            {
                s = "BinTAオブジェクトが廃棄状態にある場合Trueを返します" + "\r\n" + "BinTAのオブジェクトがNullで無い時でも、このプロパティがTrueである場合" + "\r\n" + "データ取得以外の処理を行うと例外が発生します" + "\r\n" + "※特にVB6でご利用のの場合、例外トラップが甘いため最悪開発環境が落ちます" + "\r\n" + "　必ず操作の前にこのプロパティをテストしてください";
            }
            else if (sender.Equals(mHelpRd))
            {
                s = "開かれたデータを読込専用にします" + "\r\n" + "必ずフォーム表示の前に設定してください" + "\r\n" + "bool 型";
            }
            else if (sender.Equals(mHelpfname))
            {
                s = "フォームのキャプションを取得または設定します" + "\r\n" + "読込専用の時には'(ReadOnly)'が付加されます" + "\r\n" + "string 型";

            }
            else if (sender.Equals(mHelpfiname))
            {
                s = "編集中データのフルパスでのファイル名を取得します" + "\r\n" + "設定は出来ません" + "\r\n" + "メモリー上のデータの場合、長さ０の文字列を返します" + "\r\n" + "string 型";

            }
            else if (sender.Equals(mHelpReg))
            {
                s = "任意のプログラムにBinTAを組み込んで使用するときに設定する必要があります" + "\r\n" + "ベクターからのキーコードを設定してください" + "\r\n" + "取得は出来ません" + "\r\n" + "string 型";
            }
            else if (sender.Equals(mHelpClose))
            {
                s = "BinTAのフォームを、変更確認のダイアログを出力せずに終了します" + "\r\n" + "オブジェクトが廃棄されない限り、終了後もGetBinDataでデータの取得が可能です" + "\r\n" + "パラメータ：無　戻り値：無";
            }
            else if (sender.Equals(mHelpGet))
            {
                s = "編集中のデータを返します" + "\r\n" + "パラメータ：(out) Byte型配列　戻り値：データの長さ int 型(32Bit)" + "\r\n" + "この機能はベクターからのキーを" + "\r\n" + "ResisterKeyプロパティに設定しないと使用できません";
            }
            else if (sender.Equals(mHelpOpen))
            {
                s = "指定したファイルを読み込みます" + "\r\n" + "パラメータ：ファイル名 String型" + "\r\n" + "戻り値：読込んだら0 読込に失敗したら-1 int 型(32Bit)";

            }
            else if (sender.Equals(mHelpSet))
            {
                s = "編集データを設定します" + "\r\n" + "パラメータ：Byte型配列　戻り値：無" + "\r\n" + "VBA・VB6等をご利用の場合SetBinDataVBを使用してください";

            }
            else if (sender.Equals(mHelpShow))
            {
                s = "BinTAフォームを表示します" + "\r\n" + "パラメータ：無　戻り値：無";

            }
            else if (sender.Equals(mHelpShowD))
            {

                s = "ダイアログモードでBinTAフォームを表示します" + "\r\n" + "パラメータ：無　戻り値：DialogResult型 (int)";

            }
            else if (sender.Equals(mHelpWord))
            {
                s = "4Byteまでのデータを選択した状態で行います" + "\r\n" + "選択データ順はエンディアン指定に寄ります(デフォルトはビッグエンディアン)" + "\r\n" + "シフト・ローテート以外は、テンキーで操作します" + "\r\n" + "',' :左にシフトを行います" + "\r\n" + "'<' :左にローテートを行います" + "\r\n" + "'.' :右にシフトを行います" + "\r\n" + "'>' :右にローテートを行います" + "\r\n" + "'*' :ビット反転を行います" + "\r\n" + "'/' :２の補数に変換を行います";
            }
            else if (sender.Equals(mHelpByte))
            {
                s = "バイトデータを変更します" + "\r\n" + "シフト・ローテート以外は、テンキーで操作します" + "\r\n" + "'+' :値に１を足します。Shiftを押していると１０hを足します" + "\r\n" + "'-' :値から１をひきます。Shiftを押していると１０hを引きます" + "\r\n" + "',' :左にシフトを行います" + "\r\n" + "'<' :左にローテートを行います" + "\r\n" + "'.' :右にシフトを行います" + "\r\n" + "'>' :右にローテートを行います" + "\r\n" + "'*' :ビット反転を行います" + "\r\n" + "'/' :２の補数に変換を行います";
            }
            else if (sender.Equals(mnuMainHelpSpLE))
            {
                s = "エンディアン(バイトオーダー)を変更します" + "\r\n" + "チェックされている時、選択された4Byte以内のデータの解釈を" + "\r\n" + "アドレスの低い方を下位バイトとして順に読み込みワード操作を行います";

            }
            else
            {

                // Empty text clears the box for an unmatched sender; the caption below is still
                // taken from that sender.
                s = "";
            }
            // The cast assumes sender is a ToolStripMenuItem; any other sender would throw
            // InvalidCastException here.
            string strName = ((ToolStripMenuItem)sender).Text;
            // Removes the access-key suffix from the caption. For example, "サイズ変更(&S)" has '(' at
            // index 5, so the label gets "サイズ変更". Captions without '(' such as "BinTAClosed" give
            // -1 and are kept whole.
            int iPos = strName.IndexOf('(');
            // Using > 0 rather than >= 0 means a caption that starts with '(' is also kept whole
            // instead of becoming empty.
            if (iPos > 0)
            {
                strName = strName.Substring(0, iPos);
            }
            lblCap.Text = strName;
            txtMain.Text = s;
            // Collapses the selection after the text is replaced, so no part of the new help text
            // shows as selected.
            txtMain.SelectionLength = 0;
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel, so a caller using ShowDialog receives Cancel
        /// when the form closes through this button.
        /// </summary>
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }
    }

}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OraCool;

namespace OraCool
{
    public partial class frmTablleMake : System.Windows.Forms.Form
    {
        private const string SYSNAME = "テーブル作成";
        public string sRes;

        public frmTablleMake()
        {
            InitializeComponent();
        }

        // 作成をクリック
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {

            string sw = "";
            string sType = "";
            string[] ss;
            string sErr;


            if (txtTableName.Text == "")
            {
                MessageBox.Show("テーブル名は必須です", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtTableName.Focus();
                return;
            }


            int iloop;
            int iRowCount;
            int iSttCnt;


            iRowCount = grdColList.RowCount;
            ss = new string[iRowCount];
            iSttCnt = 0;
            for (iloop = 0; iloop < iRowCount; iloop++)
            {
                if (grdColList[0, iloop].Value != null)
                {
                    // カラム名チェック
                    if ((sErr = grdColList[0, iloop].Value.ToString().Trim()) != "")
                    {
                        sw = sErr + " ";

                        //タイプチェック
                        if (grdColList[1, iloop].Value == null || (sErr = grdColList[1, iloop].Value.ToString().Trim()) == "")
                        {
                            MessageBox.Show("データ型は必須です", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            grdColList.Focus();
                            grdColList[1, iloop].Selected = true;
                            return;
                        }
                        sw += sErr;
                        sType = sErr.ToUpper();


                        //サイズチェック
                        if ((sErr = grdColList[2, iloop].Value == null ? "" : grdColList[2, iloop].Value.ToString().Trim()) == "")
                        {
                            if (sType == "NUMBER" || sType.IndexOf("CHAR") >= 0)
                            {
                                MessageBox.Show("データサイズは必須です", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                grdColList.Focus();
                                grdColList[2, iloop].Selected = true;
                                return;
                            }
                        }                        
                        sw +=  sErr == "" ? sErr : "(" + sErr + ")";

                        // デフォルト
                        if ((sErr = grdColList[3, iloop].Value == null ? "" : grdColList[3, iloop].Value.ToString().Trim()) != "")
                        {
                            sw += " DEFAULT " + sErr;
                        }

                        // NOT NULL
                        if ((sErr = grdColList[4, iloop].Value == null ? "False" : grdColList[4, iloop].Value.ToString().Trim()) != "True")
                        {
                            sw += " NOT NULL";
                        }


                        ss[iSttCnt] = sw;
                        iSttCnt += 1;

                    }

                }

                sRes = "CREATE TABLE " + txtTableName.Text.Trim() + " ( " + string.Join(",", ss, 0,  iSttCnt) + " )";

                if ((sErr = cboTblSp.Text.Trim()) != "")
                {
                    sRes += " TABLESPACE " + sErr;
                }


            }

            DialogResult = DialogResult.OK;
        }

        // キャンセルをクリック
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        // ツールメニュー　データ→　デフォルトを入力
        private void mnuDataTypeNUM_Click(System.Object sender, System.EventArgs e)
        {
            grdColList.CurrentCell.Value = sender.ToString();
            grdColList.BeginEdit(true);
        }

        // セル移動時のイベント
        private void grdColList_CellEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            ppSetMenu(e.ColumnIndex, e.RowIndex);
        }

        // セル移動時のイベント
        private void grdColList_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            grdColList.CurrentCell.ContextMenuStrip = null;

        }

        // コンテキストメニュー表示設定
        private void ppSetMenu(int ColNo, int RowNo)
        {

            grdColList.CurrentCell.ContextMenuStrip = null;

            int cnt, iloop, iRowCount;
            string[] SS;
            string sw;
            ToolStripItem[] Childmenu;
            bool fSet = true;
            int col = ColNo;
            cnt = 0;


            SS = new string[grdColList.RowCount];
            iRowCount = grdColList.RowCount;

            switch (ColNo)
            {
                case 0:
                case 2:
                case 3:


                    for (iloop = 0; iloop < iRowCount; iloop++)
                    {
                        fSet = true;
                        if (grdColList[col, iloop].Value != null)
                        {
                            sw = grdColList[col, iloop].Value.ToString();

                            if (sw != "")
                            {
                                for (int jloop = 0; jloop <= iloop; jloop++)
                                {
                                    if (SS[jloop] == sw)
                                    {
                                        fSet = false;
                                    }
                                }
                                if (fSet)
                                {
                                    SS[cnt] = sw;
                                    cnt += 1;
                                }
                            }
                        }

                    }

                    if (cnt > 0)
                    {
                        mnuDefault.Items.Clear();

                        Childmenu = new ToolStripItem[cnt];
                        for (iloop = 0; iloop < cnt; iloop++)
                        {

                            Childmenu[iloop] = new ToolStripMenuItem();
                            Childmenu[iloop].Click += mnuDataTypeNUM_Click;
                            Childmenu[iloop].Text = SS[iloop];
                        }

                        mnuDefault.Items.Clear();
                        mnuDefault.Items.AddRange(Childmenu);
                        grdColList.CurrentCell.ContextMenuStrip = mnuDefault;
                    }

                    break;
                case 1:


                    grdColList.CurrentCell.ContextMenuStrip = mnuDataType;
                    break;
            }
        }



    }

}

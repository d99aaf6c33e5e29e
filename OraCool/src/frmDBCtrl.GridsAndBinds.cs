/*
 * Runs the result grid, the bind-variable tab, the closing sequence and the caret and coloring
 * handling for the SQL text box of the editor form. MakeDBGrid reads rows from myDyn into
 * grdRecord and records each column's field type in ColMode. grdRecord_CellContentClick later uses
 * ColMode and the ROWID kept in each row header to edit LOB and binary cells and write them back
 * with UPDATE statements through pDyn and pBind. The bind tab shows the owner form's bind set
 * chosen in cboBind. MakeBindGrid redraws grdBindList, and each bind handler calls it after
 * changing myBind. When orgFrm is null the same form works as a standalone editor for one CLOB
 * value and returns the text through sRet and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BinTA;
using ConvoyLib;
using RichColorLib;
using OraCool.Properties;

namespace OraCool
{
    public partial class frmDBCtrl : Form
    {
        /// <summary>
        /// Two closing modes. With no owner form, it only turns the user's save choice into a
        /// DialogResult for the caller. As a full editor, it asks about each unsaved text window,
        /// shuts down the debugger, ends the transaction, closes every recordset and the database,
        /// and frees this form's slot in the owner's myEditors array.
        /// </summary>
        private void frmDBCtrl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A null orgFrm marks the standalone value editor opened from
            // grdRecord_CellContentClick.
            if (this.orgFrm == null)
            {
                // sRet is captured before any prompt, so the caller can read the edited text
                // whichever button is chosen.
                this.sRet = this.txtSQL.Text;
                // The prompt appears only when text window 0 has unsaved changes and the form was
                // not opened read-only; otherwise the result is Cancel.
                if (!this.TextWinds[0].Saved && !this.blReadOnly)
                {
                    DialogResult result;
                    // The message asks whether to apply the changed data, with Yes, No and Cancel.
                    if ((result = MessageBox.Show("データが変更されています\r\n更新しますか？", "データ編集", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) == DialogResult.Cancel)
                    {
                        // Cancel gives DialogResult.None. Callers write the value back only when
                        // they get OK.
                        base.DialogResult = DialogResult.None;
                        return;
                    }
                    if (result == DialogResult.Yes)
                    {
                        // Yes gives OK, which makes grdRecord_CellContentClick bind sRet and
                        // update the database row.
                        base.DialogResult = DialogResult.OK;
                        return;
                    }
                    base.DialogResult = DialogResult.Cancel;
                    return;
                }
                base.DialogResult = DialogResult.Cancel;
                return;
            }
            else
            {
                // The per-window save prompts are skipped when the close does not come from the
                // user, or when the owner's CloseReason flag is set.
                if (e.CloseReason == CloseReason.UserClosing && !this.orgFrm.CloseReason)
                {
                    // Each unsaved window is brought to the front before its prompt. Yes saves it,
                    // No moves on, and Cancel stops the whole close, leaving later windows
                    // unchecked.
                    for (int i = 0; i < this.rchCount; i++)
                    {
                        if (!this.TextWinds[i].Saved)
                        {
                            this.SelectTextBox(i, true);
                            DialogResult result2 = MessageBox.Show(this.TextWinds[i].TextName + "は変更されています\r\n上書きしますか？", SYSNAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (result2 == DialogResult.Yes)
                            {
                                this.SaveText(i);
                            }
                            else if (result2 == DialogResult.Cancel)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                // The shutdown below runs only when winStat is false. Settings are saved and the
                // owner slot is cleared in either case.
                if (!this.winStat)
                {
                    if (this.dbgBlEnable)
                    {
                        if (this.dbgBlRun)
                        {
                            // A running debug session is stopped first. An "END" command is then
                            // sent through dbgMain.
                            this.dbgEnd.PerformClick();
                        }
                        this.dbgSQL = "END";
                        this.dbgMain();
                        // Polls every 10 ms on the UI thread until dbgBlEnable turns false, so the
                        // debugger is finished before the transaction and connection are closed.
                        while (this.dbgBlEnable)
                        {
                            Thread.Sleep(10);
                        }
                    }
                    // The auto-end menu option decides whether pending work is committed or rolled
                    // back when the form closes.
                    if (this.mnuMainSettingAutoEnd.Checked)
                    {
                        this.myDB.CommitTrans();
                    }
                    else
                    {
                        this.myDB.RollbackTrans();
                    }
                    // All four recordsets are closed before CloseDB so none are left open on the
                    // connection.
                    this.myDyn.CloseRecordset();
                    this.pDyn.CloseRecordset();
                    this.conDyn.CloseRecordset();
                    this.pDyn2.CloseRecordset();
                    this.myDB.CloseDB();
                }
                Settings.Default.Save();
                // Clearing this slot lets the owner form see that this editor is gone.
                this.orgFrm.myEditors[this.myIndex] = null;
                return;
            }
        }

        /// <summary>
        /// On the first check the combo box is empty. It is filled with the owner's BindName list
        /// and the method returns with no bind chosen, so the user must pick one. Later checks use
        /// the current selection. The combo index is used directly as an index into
        /// orgFrm.ownBinds, so both lists must stay in the same order.
        /// </summary>
        private void chkuseBind_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkuseBind.Checked)
            {
                this.cboBind.Enabled = true;
                if (this.cboBind.Items.Count == 0)
                {
                    string[] bindName = this.orgFrm.BindName;
                    for (int i = 0; i < bindName.Length; i++)
                    {
                        string s = bindName[i];
                        this.cboBind.Items.Add(s);
                    }
                    return;
                }
                int selectedIndex = this.cboBind.SelectedIndex;
                if (selectedIndex >= 0)
                {
                    this.myBind = this.orgFrm.ownBinds[selectedIndex];
                    this.fraBind.Enabled = true;
                    this.MakeBindGrid();
                }
                return;
            }
            else
            {
                // Unchecking drops the bind set. MakeBindGrid then empties the grid because myBind
                // is null.
                this.cboBind.Enabled = false;
                this.myBind = null;
                this.fraBind.Enabled = false;
                this.MakeBindGrid();
                return;
            }
        }

        /// <summary>
        /// A negative index means nothing is selected. The grid is then cleared, but fraBind stays
        /// in its current enabled state.
        /// </summary>
        private void cboBind_SelectionChange(object sender, EventArgs e)
        {
            int selectedIndex = this.cboBind.SelectedIndex;
            if (selectedIndex >= 0)
            {
                this.myBind = this.orgFrm.ownBinds[selectedIndex];
                this.fraBind.Enabled = true;
                this.MakeBindGrid();
                return;
            }
            this.myBind = null;
            this.MakeBindGrid();
        }

        /// <summary>
        /// Rebuilds grdRecord from the current position of myDyn to its end. With blDyn false, rows
        /// is the known row count and the grid is sized up front with a progress bar. With blDyn
        /// true, rows are appended one at a time. Callers must position myDyn at the first row
        /// before the call.
        /// </summary>
        private void MakeDBGrid(int rows, bool blDyn)
        {
            // When the grid is editable, result column 0 holds the ROWID. It gets no grid column
            // and is stored in the row header instead. For example, 4 result columns become 3 grid
            // columns, and result column j maps to grid column j - 1.
            int num = this.GridEditable ? 1 : 0;
            this.grdRecord.Rows.Clear();
            this.grdRecord.Columns.Clear();
            this.stsProgBar.Maximum = rows;
            this.stsProgBar.Minimum = 0;
            this.grdRecord.AutoSize = false;
            this.grdRecord.AllowUserToAddRows = false;
            if (blDyn)
            {
                this.stsInfo.Text = "Dynaset mode";
            }
            else
            {
                // The table name in brackets is added only when a table is set for editing.
                this.stsInfo.Text = (this.GridEditTable == "" ? "" : ("[" + this.GridEditTable + "] ")) + rows + " 件のデータを取得しました";
            }
            // DoEvents lets the status text repaint before the row loop, which can take a long
            // time.
            Application.DoEvents();
            // ColMode is indexed by grid column, not by result column. grdRecord_CellContentClick
            // relies on this when it uses e.ColumnIndex.
            this.ColMode = new FLDMD[this.myDyn.ColumnCount - num];
            // One flag per column saying whether to size it to its content. A long value clears
            // the flag, and that column then gets a fixed width.
            bool[] array = new bool[this.myDyn.ColumnCount - num];
            DataGridViewTextBoxColumn[] array2 = new DataGridViewTextBoxColumn[this.myDyn.ColumnCount - num];
            for (int i = num; i < this.myDyn.ColumnCount; i++)
            {
                array[i - num] = true;
                array2[i - num] = new DataGridViewTextBoxColumn();
                // The column name keeps the result column index, so with a hidden ROWID column the
                // first grid column is "col1".
                array2[i - num].Name = "col" + i;
                array2[i - num].HeaderText = this.myDyn.GetColumnName(i);
                array2[i - num].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                this.ColMode[i - num] = (FLDMD)this.myDyn.GetColumnType(i);
                array2[i - num].ValueType = Type.GetType("System.String");
            }
            this.grdRecord.Columns.AddRange(array2);
            if (blDyn)
            {
                this.grdRecord.RowCount = 0;
            }
            else
            {
                this.grdRecord.RowCount = rows;
            }
            int num2 = 0;
            while (this.myDyn.EOF == 0)
            {
                if (blDyn)
                {
                    this.grdRecord.Rows.Add();
                }
                // In editable mode the row header stores the ROWID. grdRecord_CellContentClick
                // binds it as vROWID. Otherwise the header shows the zero-based row number.
                if (this.GridEditable)
                {
                    this.grdRecord.Rows[num2].HeaderCell.Value = this.myDyn.GetString(0);
                }
                else
                {
                    this.grdRecord.Rows[num2].HeaderCell.Value = num2.ToString();
                }
                for (int j = num; j < this.myDyn.ColumnCount; j++)
                {
                    int num3 = j - num;
                    if (!blDyn)
                    {
                        this.stsProgBar.Value = num2;
                    }
                    switch (this.ColMode[num3])
                    {
                    case FLDMD.CLOB:
                    case FLDMD.BLOB:
                        // LOB cells show only the type name, with the byte length in the tooltip.
                        // The content is loaded on click.
                        this.grdRecord[num3, num2].Value = this.ColMode[num3].ToString();
                        this.grdRecord[num3, num2].ToolTipText = this.myDyn.GetDataLength(j) + "Bytes";
                        this.grdRecord[num3, num2].ReadOnly = true;
                        break;
                    case FLDMD.VARBIN:
                    {
                        object obj = new byte[0];
                        uint num4 = 0u;
                        this.myDyn.GetBinary(j, ref obj, ref num4);
                        if (num4 > 0u)
                        {
                            // Shows at most the first 10 bytes in hex. For example, a 12-byte
                            // value shows 10 hex pairs followed by "...", its tooltip reads
                            // "12Bytes", and the column loses content sizing.
                            this.grdRecord[num3, num2].Value = BitConverter.ToString((byte[])obj, 0, (int)((num4 > 10u) ? 10u : num4)) + ((num4 > 10u) ? "..." : "");
                            if (num4 > 10u)
                            {
                                array[num3] = false;
                            }
                            this.grdRecord[num3, num2].ToolTipText = num4 + "Bytes";
                        }
                        else
                        {
                            this.grdRecord[num3, num2].Value = "(null)";
                        }
                        this.grdRecord[num3, num2].ReadOnly = true;
                        break;
                    }
                    case FLDMD.NUMBER:
                    {
                        short num5 = 0;
                        this.grdRecord[num3, num2].Value = this.myDyn.GetNumber(j, ref num5);
                        // A NUMBER indicator of -1 marks a database NULL, and the cell is left
                        // empty.
                        if (num5 == -1)
                        {
                            this.grdRecord[num3, num2].Value = null;
                        }
                        break;
                    }
                    case FLDMD.STRING:
                    {
                        string @string = this.myDyn.GetString(j);
                        this.grdRecord[num3, num2].Value = @string;
                        // Strings longer than 50 characters turn off content sizing for that
                        // column.
                        if (@string.Length > 50)
                        {
                            array[num3] = false;
                        }
                        break;
                    }
                    default:
                        this.grdRecord[num3, num2].Value = "Unknown data type";
                        break;
                    }
                }
                this.myDyn.MoveNext();
                num2++;
            }
            if (blDyn)
            {
                // In dynaset mode the row count is known only after the loop, so the status text
                // is written here with the real count.
                this.stsInfo.Text = (this.GridEditTable == "" ? "" : ("[" + this.GridEditTable + "] ")) + num2 + " 件のデータを取得しました(Dynaset mode)";
            }
            this.stsProgBar.Value = 0;
            int count = this.grdRecord.Columns.Count;
            string text = this.stsInfo.Text;
            this.stsInfo.Text = "グリッドの調整中";
            Application.DoEvents();
            this.stsProgBar.Maximum = count;
            // For each column, AllCells measures the width, and switching back to None keeps that
            // width fixed so later data does not resize it. Columns with long values get 200
            // pixels.
            for (int k = 0; k < count; k++)
            {
                if (array[k])
                {
                    this.grdRecord.Columns[k].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    int width = this.grdRecord.Columns[k].Width;
                    this.grdRecord.Columns[k].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    this.grdRecord.Columns[k].Width = width;
                }
                else
                {
                    this.grdRecord.Columns[k].Width = 200;
                }
                this.grdRecord.Columns[k].Resizable = DataGridViewTriState.True;
                this.stsProgBar.Value = k;
            }
            this.stsInfo.Text = text;
            this.tabInform.SelectedIndex = 0;
            // Editable grids allow row deletion. New rows are allowed only when the target is not
            // a view.
            if (this.GridEditable)
            {
                this.grdRecord.ReadOnly = false;
                this.grdRecord.AllowUserToDeleteRows = true;
                this.grdRecord.AllowUserToAddRows = !this.GridIsView;
            }
            else
            {
                this.grdRecord.ReadOnly = true;
                this.grdRecord.AllowUserToAddRows = false;
                this.grdRecord.AllowUserToDeleteRows = false;
            }
            this.stsProgBar.Value = 0;
        }

        /// <summary>
        /// Rebuilds grdBindList from myBind. The columns are 0 name, 1 type, 2 kind, 3 direction
        /// and 4 value. Each bind handler calls this after changing myBind, and a null myBind
        /// empties the grid. The element count decides the kind: 0 is a single value, and above 0
        /// is an array with that many records.
        /// </summary>
        private void MakeBindGrid()
        {
            FLDMD fLDMD;
            string text = "";
            if (this.myBind == null)
            {
                this.grdBindList.RowCount = 0;
                return;
            }

            this.grdBindList.RowCount = this.myBind.BindCount;
            for (int i = 0; i < this.myBind.BindCount; i++)
            {
                string bindName = this.myBind.GetBindName(i);
                this.grdBindList[0, i].Value = bindName;
                this.grdBindList[1, i].Value = this.myBind.GetBindValueTypeByName(bindName);
                // Direction 0 is shown as TO_DB. Any other value is shown as TO_USER and treated
                // as an out bind.
                int bindDirByName = this.myBind.GetBindDirByName(bindName);
                if (bindDirByName == 0)
                {
                    this.grdBindList[3, i].Value = "TO_DB";
                }
                else
                {
                    this.grdBindList[3, i].Value = "TO_USER";
                }
                int bindElementCountByName = this.myBind.GetBindElementCountByName(bindName);
                if (bindElementCountByName == 0)
                {
                    if (bindDirByName != 0)
                    {
                        this.grdBindList[2, i].Value = "アウトバインド";
                        this.grdBindList[2, i].ToolTipText = "受取データ無";
                    }
                    else
                    {
                        this.grdBindList[2, i].Value = "単一データ";
                    }
                }
                else if (bindDirByName != 0)
                {
                    this.grdBindList[2, i].Value = "アウトバインド";
                    this.grdBindList[2, i].ToolTipText = bindElementCountByName + "Records)";
                }
                else
                {
                    // Array in-binds cannot be edited in the grid. Their elements are changed
                    // through the array editor opened by btnEdit.
                    this.grdBindList[2, i].Value = "配列(" + bindElementCountByName + "Records)";
                    this.grdBindList[4, i].ReadOnly = true;
                }
                // text holds element 0 of each non-binary bind, with an empty string shown as
                // "(null)". It is not reloaded for BLOB and VARBIN rows, which display "BINARY"
                // instead.
                fLDMD = (FLDMD)this.myBind.GetBindValueType(i);
                if (fLDMD != FLDMD.BLOB && fLDMD != FLDMD.VARBIN)
                {
                    text = this.myBind.GetString(i, 0);
                    if (text == "")
                    {
                        text = "(null)";
                    }
                }
                // Column 1 is overwritten with the enum name. grdBindList_CellEndEdit compares
                // this exact text to "NUMBER" and "STRING" to decide how to store an edit.
                this.grdBindList[1, i].Value = fLDMD.ToString();
                FLDMD fLDMD2 = fLDMD;
                switch (fLDMD2)
                {
                case FLDMD.NUMBER:
                    this.grdBindList[4, i].Value = text;
                    continue;
                case FLDMD.STRING:
                    this.grdBindList[4, i].Value = text;
                    bindElementCountByName = this.myBind.GetBindValueWidthByName(bindName);
                    // A declared width of 0 is shown as unlimited; otherwise as a byte count. The
                    // value cell's tooltip shows the byte length of element 0.
                    this.grdBindList[1, i].ToolTipText = ((bindElementCountByName == 0) ? "無制限" : (bindElementCountByName + "Byte"));
                    bindElementCountByName = this.myBind.GetBindValueLenByName(bindName, 0);
                    this.grdBindList[4, i].ToolTipText = bindElementCountByName + "Byte";
                    continue;
                case FLDMD.CLOB:
                    bindElementCountByName = this.myBind.GetBindValueWidthByName(bindName);
                    // CLOB values are cut to 20 characters plus "..." and made read-only. For
                    // example, a 25-character value shows its first 20 characters.
                    if (text.Length > 20)
                    {
                        this.grdBindList[4, i].Value = text.Substring(0, 20) + "...";
                    }
                    else
                    {
                        this.grdBindList[4, i].Value = text;
                    }
                    this.grdBindList[1, i].ToolTipText = ((bindElementCountByName == 0) ? "無制限" : (bindElementCountByName + "Byte"));
                    bindElementCountByName = this.myBind.GetBindValueLenByName(bindName, 0);
                    this.grdBindList[4, i].ToolTipText = bindElementCountByName + "Byte";
                    this.grdBindList[4, i].ReadOnly = true;
                    continue;
                case FLDMD.BLOB:
                case FLDMD.VARBIN:
                    bindElementCountByName = this.myBind.GetBindValueWidthByName(bindName);
                    this.grdBindList[4, i].Value = "BINARY";
                    this.grdBindList[1, i].ToolTipText = ((bindElementCountByName == 0) ? "無制限" : (bindElementCountByName + "Byte"));
                    bindElementCountByName = this.myBind.GetBindValueLenByName(bindName, 0);
                    this.grdBindList[4, i].ToolTipText = bindElementCountByName + "Byte";
                    this.grdBindList[4, i].ReadOnly = true;
                    continue;
                }
                // Only field types with no case above reach these lines, because each case ends
                // with continue.
                this.grdBindList[4, i].ToolTipText = "Unkown";
                this.grdBindList[1, i].Value = "Unkown";
            }
            this.grdBindList.Visible = true;
            // The array editor button is enabled only when the set has an array bind or a return
            // bind.
            if (this.myBind.ArrayCount > 0 || this.myBind.RetBindCount > 0)
            {
                this.btnEdit.Enabled = true;
                return;
            }
            this.btnEdit.Enabled = false;
        }

        /// <summary>
        /// Tab 0 is the record grid. It shows the edited table name, allows grid search, and allows
        /// replace only when a table name is set. If the grid is empty, pblGrdFnd keeps its
        /// previous value. Any other tab turns grid search off and enables replace, and tab 2 also
        /// refreshes the bind grid.
        /// </summary>
        private void tabInform_Selected(object sender, TabControlEventArgs e)
        {
            int selectedIndex = this.tabInform.SelectedIndex;
            if (selectedIndex != 0)
            {
                if (selectedIndex == 2)
                {
                    this.txtGridTbl.Visible = false;
                    this.pblGrdFnd = false;
                    this.mReplace.Enabled = true;
                    this.MakeBindGrid();
                }
                else
                {
                    this.txtGridTbl.Visible = false;
                    this.pblGrdFnd = false;
                    this.mReplace.Enabled = true;
                }
                return;
            }
            this.txtGridTbl.Text = this.GridEditTable;
            this.txtGridTbl.Visible = (this.GridEditTable != "");
            if (this.grdRecord.ColumnCount > 0 && this.grdRecord.RowCount > 0)
            {
                this.pblGrdFnd = true;
                this.mReplace.Enabled = this.txtGridTbl.Visible;
            }
        }

        /// <summary>
        /// Only edits to the value column are stored, and only for binds whose direction is not 1.
        /// </summary>
        private void grdBindList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 4)
            {
                return;
            }
            if (myBind.GetBindDirByName(grdBindList[0, e.RowIndex].Value.ToString()) != 1)
            {
                string text;
                // An empty cell becomes "", which is stored as NULL for numbers and as an empty
                // string for strings.
                if (grdBindList[e.ColumnIndex, e.RowIndex].Value == null)
                {
                    text = "";
                }
                else
                {
                    text = grdBindList[e.ColumnIndex, e.RowIndex].Value.ToString();
                }

                if (grdBindList[1, e.RowIndex].Value.ToString() == "NUMBER")
                {
                    int val;
                    short code;
                    // Integers only. For example, "42" stores 42 with indicator 0, while "", "4.5"
                    // or "abc" store 0 with indicator -1, which means NULL.
                    if (text == "")
                    {
                        code = -1;
                        val = 0;
                    }
                    else if (int.TryParse(text, out val))
                    {
                        code = 0;
                    }
                    else
                    {
                        code = -1;
                        val = 0;
                    }
                    myBind.SetNumValueByName(grdBindList[0, e.RowIndex].Value.ToString(), val, code);
                }
                else if (grdBindList[1, e.RowIndex].Value.ToString() == "STRING")
                {
                    myBind.SetStrValueByName(grdBindList[0, e.RowIndex].Value.ToString(), text);
                }

                // The grid is redrawn from myBind, so the cell shows what was stored. Types other
                // than NUMBER and STRING are not written, and their cells revert.
                MakeBindGrid();
            }
        }

        /// <summary>
        /// Opens the bind dialog for the current row with the name locked and the other fields
        /// copied from myBind. Array binds are refused. The grid is redrawn only when the dialog
        /// returns OK.
        /// </summary>
        private void btnBindEdit_Click(object sender, EventArgs e)
        {
            if (grdBindList.CurrentCell == null)
            {
                return;
            }
            int rowIndex = grdBindList.CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }
            string text = grdBindList[0, rowIndex].Value.ToString();
            int bindNo = myBind.GetBindNo(text);
            if (myBind.GetBindElementCountByName(text) > 0)
            {
                MessageBox.Show("配列データの構造変更はできません\r\n削除してから追加してください", SYSNAME, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            frmBindEdit frmBindEdit = new frmBindEdit(this.myBind);
            frmBindEdit.txtBindName.Text = text;
            frmBindEdit.txtBindName.ReadOnly = true;
            // The combo index is the type code minus 1, so field type codes start at 1 in the
            // order of the combo's items.
            frmBindEdit.cboValueType.SelectedIndex = myBind.GetBindValueType(bindNo) - 1;
            // This line fills txtValue and checks the NULL box when element 0 reads as an empty
            // string.
            frmBindEdit.chkNull.Checked = (frmBindEdit.txtValue.Text = myBind.GetString(bindNo, 0)) == "";
            frmBindEdit.txtWidth.Text = myBind.GetBindValueWidth(bindNo).ToString();
            frmBindEdit.chkArray.Checked = (myBind.GetBindElementCount(bindNo) > 0);
            frmBindEdit.rbTO_DB.Checked = (myBind.GetBindDir(bindNo) == 0);
            frmBindEdit.rbTO_USER.Checked = (myBind.GetBindDir(bindNo) == 1);
            frmBindEdit.ShowDialog();
            if (frmBindEdit.DialogResult == DialogResult.OK)
            {
                MakeBindGrid();
            }
        }

        /// <summary>
        /// The dialog receives myBind and makes any change to it directly. This form only redraws
        /// the grid after OK.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmBindEdit frmBindEdit = new frmBindEdit(myBind);
            frmBindEdit.ShowDialog();
            if (frmBindEdit.DialogResult == DialogResult.OK)
            {
                MakeBindGrid();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdBindList.CurrentCell == null)
            {
                return;
            }
            int rowIndex = grdBindList.CurrentCell.RowIndex;
            if (rowIndex < 0)
            {
                return;
            }
            // The bind is removed by the name in column 0 of the current row. Nothing is removed
            // when there is no current cell.
            myBind.DeleteBindByName(grdBindList[0, rowIndex].Value.ToString());
            MakeBindGrid();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            myBind.ClearBind();
            MakeBindGrid();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            frmBindArray frmBindArray = new frmBindArray(this.myBind);
            frmBindArray.ShowDialog();
            // The grid is redrawn whatever the dialog returns, since array edits are made directly
            // on myBind.
            MakeBindGrid();
        }

        /// <summary>
        /// Writes the caret's line and column to the status bar, along with the overwrite or insert
        /// mode of the current text window. The column counts Shift-JIS bytes, and each tab counts
        /// as TabWidth spaces rather than moving to the next tab stop.
        /// </summary>
        private void display_position()
        {
            int num2;
            int lineFromCharIndex = this.txtSQL.GetLineFromCharIndex(this.txtSQL.SelectionStart) + 1;
            int firstCharIndexOfCurrentLine = this.txtSQL.GetFirstCharIndexFromLine(lineFromCharIndex - 1);
            string s = this.txtSQL.Text.Substring(firstCharIndexOfCurrentLine, this.txtSQL.SelectionStart - firstCharIndexOfCurrentLine).Replace("\t", new string(' ', this.TabWidth));
            // For example, with TabWidth 4 and the caret after a tab, one full-width kana and "a":
            // 4 spaces + 2 bytes + 1 byte = 7 bytes, so the column is 8.
            num2 = Encoding.GetEncoding("SHIFT-JIS").GetByteCount(s) + 1;
            this.stsPosInfo.Text = string.Format("行{0} : 桁{1} {2}", lineFromCharIndex, num2, (this.TextWinds[this.CurrentTextNo].bOverWrite) ? "上書" : "挿入");
        }

        private void txtSQL_TextChanged(object sender, EventArgs e)
        {
            // NowChanged keeps this handler from running again when AdjustTxtSQL replaces the Rtf,
            // since that raises TextChanged. NowOutChanged skips the same work for changes made
            // elsewhere.
            if (!this.NowChanged && !this.NowOutChanged)
            {
                this.display_position();
                this.mnuTreeAllSel.Enabled = (this.txtSQL.TextLength > 0);
                if (this.cboRichColor.Enabled)
                {
                    this.NowChanged = true;
                    this.AdjustTxtSQL(0);
                    this.NowChanged = false;
                }
            }
            // Menu states are refreshed on every change, including the skipped ones.
            this.MenuControl();
        }

        /// <summary>
        /// Rebuilds the text box's RTF through myRichCtrl while keeping the view in place. It saves
        /// the caret, horizontal scroll position and top visible line, locks redraw, assigns the
        /// new Rtf, and then restores all three. MakeStyle 1 forces the rebuild even when color
        /// editing is off. Nothing changes if MakeRtf returns non-zero.
        /// </summary>
        private void AdjustTxtSQL(int MakeStyle)
        {
            string rtf = null;
            if ((this.EnableColorEdit && this.cboRichColor.Enabled) || (MakeStyle == 1))
            {
                int selectionStart = this.txtSQL.SelectionStart;
                // The third argument is 1 when the capitalization checkbox is checked.
                if (this.myRichCtrl.MakeRtf(this.txtSQL.Text, this.myRichForm, this.chkCap.Checked ? 1 : 0, MakeStyle, ref rtf) == 0)
                {
                    if (MakeStyle == 1)
                    {
                        SendMessage(this.txtSQL.Handle, 276, 4, 0);
                    }
                    int handle = (int) this.txtSQL.Handle;
                    // These values are read before Rtf is replaced, because the assignment resets
                    // scrolling and the caret.
                    int pos = GetScrollPos((IntPtr) handle, 0);
                    int num3 = this.myRichCtrl.GetTopIndex(handle);
                    this.myRichCtrl.LockObjUpdate(handle);
                    this.txtSQL.Rtf = rtf;
                    this.myRichCtrl.ScrollText(handle, 0, num3);
                    if ((GetWindowLong(this.txtSQL.Handle, GWL_STYLE) & WS_HSCROLL) != 0)
                    {
                        // The saved position goes in the high 16 bits above the low value 4. For
                        // example, position 3 gives 3 << 16 | 4 = 196612. This is sent only while
                        // the control has a horizontal scrollbar.
                        uint wParam = (uint)pos << 16 | 4;
                        SendMessage(this.txtSQL.Handle, 276U, wParam, 0);
                    }
                    this.txtSQL.SelectionStart = selectionStart;
                    // Redraw is unlocked only after the scroll and caret are restored, so the
                    // intermediate states are not drawn.
                    this.myRichCtrl.LockObjUpdate(0);
                }
            }
        }

        private void txtSQL_MouseClick(object sender, MouseEventArgs e)
        {
            this.display_position();
        }

        /// <summary>
        /// blImeLastEn is set elsewhere. When it is set, Escape or Backspace puts back the
        /// selection saved in imeLastStPos and imeLastLen. The flag is always cleared here.
        /// </summary>
        private void txtSQL_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.blImeLastEn && ((e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Back)))
            {
                this.txtSQL.SelectionStart = this.imeLastStPos;
                this.txtSQL.SelectionLength = this.imeLastLen;
            }
            switch (e.KeyCode)
            {
                case Keys.End:
                case Keys.Home:
                case Keys.Left:
                case Keys.Up:
                case Keys.Right:
                case Keys.Down:
                    // Arrow, Home and End keys update the position display, except while IME
                    // composition is active.
                    if (!this.txtSQL.IMEActive)
                    {
                        this.display_position();
                    }
                    break;
            }
            this.blImeLastEn = false;
            // Releases any window-update lock so the text box repaints after the key.
            LockWindowUpdate(IntPtr.Zero);
        }

        /// <summary>
        /// Opens an editor for a CLOB, BLOB or VARBIN cell. In read-only mode nothing is written
        /// back. In editable mode an accepted edit is written to the row with an UPDATE keyed by
        /// ROWID. The grid column's header text is used as the column name in the SQL, and pBind is
        /// cleared at the end whatever the outcome.
        /// </summary>
        private void grdRecord_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                DataGridViewCell cell = this.grdRecord[e.ColumnIndex, e.RowIndex];
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    string columnName = this.grdRecord.Columns[e.ColumnIndex].HeaderText;
                    bool flag = false;
                    this.stsInfo.Text = "";
                    int num = 0;
                    // LOB cells are recognized by the type name MakeDBGrid stored as their text.
                    // VARBIN cells are recognized by ColMode, because they show hex.
                    if (cell.Value.ToString() == "CLOB" || cell.Value.ToString() == "BLOB" || this.ColMode[e.ColumnIndex] == FLDMD.VARBIN)
                    {
                        if (this.GridEditable)
                        {
                            // The row header holds the ROWID in editable mode. The single column
                            // is fetched again from the table so the full value is read.
                            this.pBind.AddStrBind("vROWID", 0, this.grdRecord.Rows[e.RowIndex].HeaderCell.Value.ToString().Trim(), 0u);
                            this.pDyn.CreateDynaset("SELECT " + columnName + " FROM " + this.GridEditTable + " WHERE ROWID = :vROWID", this.pBind);
                        }
                        else
                        {
                            // In read-only mode myDyn is moved to the grid row index. This needs
                            // myDyn to still hold the same result set in the same order.
                            this.myDyn.Move(e.RowIndex);
                        }
                        OraOCIDyn oraOCIDyn = this.GridEditable ? this.pDyn : this.myDyn;
                        if (this.ColMode[e.ColumnIndex] == FLDMD.VARBIN || this.ColMode[e.ColumnIndex] == FLDMD.BLOB)
                        {
                            object dat = new byte[0];
                            uint num2 = 0u;
                            oraOCIDyn.GetBinaryByName(columnName, ref dat, ref num2);
                            FormBinTA formBinTA = new FormBinTA();
                            formBinTA.RegisterKey = "YOUR_BINTA_REGISTER_KEY";
                            formBinTA.SetBinData((byte[])dat);
                            if (!this.GridEditable)
                            {
                                formBinTA.ReadOnly = true;
                            }
                            // The data is written back only when the hex editor returns OK and the
                            // grid is editable. A null result becomes an empty byte array, and the
                            // length is taken from the array.
                            if (formBinTA.ShowDialog() == DialogResult.OK && this.GridEditable)
                            {
                                byte[] array;
                                num2 = (uint)formBinTA.GetBinData(out array);
                                if (array == null)
                                {
                                    array = new byte[0];
                                }
                                dat = array;
                                num2 = (uint)array.Length;
                                this.pBind.AddBinBind("vDAT", 0, dat, num2);
                                // Only VARBIN cells show data, so only they get a fresh 10-byte
                                // hex preview. BLOB cells keep their type label.
                                if (this.ColMode[e.ColumnIndex] == FLDMD.VARBIN)
                                {
                                    this.grdRecord[e.ColumnIndex, e.RowIndex].Value = BitConverter.ToString(array, 0, (int)((num2 > 10u) ? 10u : num2)) + ((num2 > 10u) ? "..." : "");
                                }
                                flag = true;
                                num = array.Length;
                            }
                        }
                        else
                        {
                            string stringByName = oraOCIDyn.GetStringByName(columnName);
                            // A second copy of this form opens as a standalone text editor. The
                            // third argument is true when the grid is not editable. With orgFrm
                            // set to null, its closing handler returns OK only when the user
                            // chooses to apply changes.
                            frmDBCtrl frmDBCtrl = new frmDBCtrl(stringByName, "RecordData", !this.GridEditable);
                            frmDBCtrl.orgFrm = null;
                            frmDBCtrl.ShowDialog();
                            if (frmDBCtrl.DialogResult == DialogResult.OK)
                            {
                                // An empty result is bound with width 10; other text is bound with
                                // width 0.
                                if (frmDBCtrl.sRet.Length == 0)
                                {
                                    this.pBind.AddStrBind("vDAT", 0, frmDBCtrl.sRet, 10u);
                                }
                                else
                                {
                                    this.pBind.AddStrBind("vDAT", 0, frmDBCtrl.sRet, 0u);
                                }
                                flag = true;
                                num = this.pBind.GetBindValueLenByName("vDAT", 0);
                            }
                        }
                        // StopWindow is turned on around the UPDATE and off afterwards. If the
                        // statement succeeds, the cell is colored as edited, its tooltip shows the
                        // new byte length, and the status bar reports the update.
                        if (flag && this.GridEditable)
                        {
                            this.StopWindow(true);
                            this.pDyn.ExecuteSQL(string.Concat(new string[]
                            {
                                       "UPDATE ",
                                       this.GridEditTable,
                                       " SET ",
                                       columnName,
                                       " = :vDAT WHERE ROWID = :vROWID"
                            }), this.pBind);
                            this.StopWindow(false);
                            if (!this.ExeSqlErr(this.pDyn))
                            {
                                cell.Style.BackColor = this.EDITEDCOLOR;
                                cell.ToolTipText = num + "Bytes";
                                this.stsInfo.Text = "更新しました";
                            }
                        }
                        // Clearing here removes vROWID and vDAT, so the next click starts from an
                        // empty bind set.
                        this.pBind.ClearBind();
                    }
                }
            }
        }
    }
}

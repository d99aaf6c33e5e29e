/*
 * Shows the array values held by a BindCtrl in an editable grid and writes each edit straight back
 * to it. The constructor keeps the BindCtrl and calls MakeGrid. MakeGrid builds columns from
 * either the input binds or the return binds, depending on which radio button is checked, and
 * switching that button rebuilds the grid. Number and string cells are edited inline, and
 * CellEndEdit writes them back by column header and row index. CLOB, BLOB and VARBIN cells are
 * read-only placeholders; clicking one opens a separate editor dialog, and its result is written
 * back only on OK. Columns are matched to binds by header text, so each header must equal its bind
 * name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ConvoyLib;
using BinTA;

namespace OraCool
{
    public partial class frmBindArray : Form
    {
        /// <summary>
        /// The bind set this form reads and writes. It is the object passed in by the caller, set
        /// once in the constructor, and every grid edit is applied to it directly.
        /// </summary>
        BindCtrl myBind;
        /// <summary>
        /// Direction codes compared against GetBindDir; by enum order, TO_DB is 0 and TO_USER is 1.
        /// </summary>
        private enum DIR
        {
            TO_DB,
            TO_USER
        }

        /// <summary>
        /// Value type codes from GetBindValueTypeByName, starting at 1 (NUMBER=1 through VARBIN=5).
        /// Any other code falls to the default branches.
        /// </summary>
        private enum FLDMD
        {
            NUMBER = 1,
            STRING,
            CLOB,
            BLOB,
            VARBIN
        }

        /// <summary>
        /// Clears and rebuilds all columns and rows, keeping the grid hidden under a wait cursor
        /// while it fills.
        /// </summary>
        public void MakeGrid()
        {
            Application.UseWaitCursor = true;

            grdBindArray.Visible = false;

            grdBindArray.Rows.Clear();
            grdBindArray.Columns.Clear();
            grdBindArray.AutoSize = false;

            int i, j;
            short testpfn = 0;
            string sTemp;

            int nBindArrayCount;
            int nBindArrayRecord;
            FLDMD[] fldMode;
            DataGridViewTextBoxColumn[] dc;
            string[] sColName;

            if (rbBind.Checked)
            {
                nBindArrayCount = myBind.ArrayCount;
                nBindArrayRecord = myBind.ArrayRecs;
            }
            else
            {
                nBindArrayCount = myBind.RetBindCount;
                nBindArrayRecord = myBind.RetBindRecordCount;
                // With no return binds or no return records, the already cleared grid is left
                // empty, and the cursor and visibility are restored before returning.
                if (nBindArrayCount == 0 || nBindArrayRecord == 0)
                {
                    Application.UseWaitCursor = false;
                    grdBindArray.Visible = true;
                    return;
                }
            }

            fldMode = new FLDMD[nBindArrayCount];
            dc = new DataGridViewTextBoxColumn[nBindArrayCount];
            sColName = new string[nBindArrayCount];

            j = 0;

            // Keeps, in bind order, each bind that matches the selected mode; j is the next free
            // column slot. For example, binds A (input, 3 elements), B (return) and C (input, 0
            // elements) give a single column A in bind mode.
            for(i=0; i<myBind.BindCount; ++i)
            {
                if ((rbBind.Checked && myBind.GetBindDir(i) == (short)DIR.TO_DB 
                        && myBind.GetBindElementCount(i) > 0) ||
                    (rbReturn.Checked && myBind.GetBindDir(i) == (short)DIR.TO_USER))
                {
                    sColName[j] = myBind.GetBindName(i);

                    dc[j] = new DataGridViewTextBoxColumn();
                    dc[j].Name = "col" + j.ToString();
                    sTemp = myBind.GetBindName(i);
                    dc[j].HeaderText = sTemp;

                    dc[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                    // The type is recorded per column so the row loop can choose the cell handling
                    // without looking it up again.
                    fldMode[j] = (FLDMD)myBind.GetBindValueTypeByName(sTemp);

                    ++j;
                }
            }
            this.grdBindArray.Columns.AddRange(dc);

            // Setting RowCount creates every row at once; cell (j, i) then holds record i of the
            // bind in column j.
            this.grdBindArray.RowCount = nBindArrayRecord;

            for (i = 0; i < nBindArrayRecord; ++i)
            {
                for (j = 0; j < nBindArrayCount; ++j)
                {
                    switch (fldMode[j])
                    {
                        case FLDMD.CLOB:
                        case FLDMD.BLOB:
                        case FLDMD.VARBIN:
                            // The cell shows the type name instead of the data, and the tooltip
                            // shows the stored length, such as "120Bytes". CellContentClick
                            // switches on this text, and ReadOnly steers editing to its dialog.
                            this.grdBindArray[j, i].Value = fldMode[j].ToString() ;
                            this.grdBindArray[j, i].ToolTipText = myBind.GetBindValueLenByName(sColName[j], i).ToString() + "Bytes";
                            this.grdBindArray[j, i].ReadOnly =  true;
                            break;

                        case FLDMD.STRING:
                            this.grdBindArray[j, i].Value =  myBind.GetStringByName(sColName[j], i) ;
                            break;

                        case FLDMD.NUMBER:
                            this.grdBindArray[j, i].Value = myBind.GetNumberByName(sColName[j], i, ref testpfn);
                            // testpfn is the null flag filled in by GetNumberByName; -1 marks a
                            // null element.
                            if (testpfn == -1) this.grdBindArray[j, i].Value = "(Null)";
                            break;

                        default:
                            break;
                    }
                }
            }
            grdBindArray.Visible = true;

            Application.UseWaitCursor = false;
        }

        public frmBindArray(BindCtrl orgBind)
        {
            InitializeComponent();

            myBind = orgBind;
            MakeGrid();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void grdBindArray_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string sRet;
            int intVal;
            short pfn;

            // A cleared cell has a null Value. Treating it as an empty string lets the number
            // branch store a null.
            if (grdBindArray[e.ColumnIndex, e.RowIndex].Value == null)
            {
                sRet =  "";
            }
            else
            {
                sRet = grdBindArray[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
            string sTemp =  grdBindArray.Columns[e.ColumnIndex].HeaderText;

            switch ( (FLDMD)myBind.GetBindValueTypeByName(sTemp))
            {
                case FLDMD.NUMBER:

                    // Empty or non-integer text stores 0 with null flag -1. For example, "12"
                    // stores 12 with flag 0, while "abc", "1.5" or a value beyond the Int32 range
                    // stores null.
                    if (sRet == "")
                    {
                        pfn = -1; intVal = 0; 
                    }
                    else
                    {
                        if (Int32.TryParse(sRet, out intVal))
                        {
                            pfn = 0; 
                        }
                        else
                        {
                            pfn = -1; intVal = 0; 
                        }
                    }

                    if (myBind.SetNumArrayValueByName(
                            grdBindArray.Columns[e.ColumnIndex].HeaderText,
                            e.RowIndex,intVal,pfn) < 0)
                    {
                        MessageBox.Show("値設定に失敗しました", this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;

                case FLDMD.CLOB:
                case FLDMD.BLOB:
                case FLDMD.VARBIN:
                    // Do nothing
                    break ;

                // Strings and any unlisted type code are written back as text.
                default:
                    myBind.SetStrArrayValueByName(
                            grdBindArray.Columns[e.ColumnIndex].HeaderText,
                            e.RowIndex,sRet);
                    break;
            }
        }

        /// <summary>
        /// This event fires both when rbReturn is checked and when it is unchecked, so either radio
        /// choice rebuilds the grid.
        /// </summary>
        private void rbReturn_CheckedChanged(object sender, EventArgs e)
        {
            MakeGrid();
        }

        private void grdBindArray_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            string sValue;
            string sColName;
            uint retLen = 0;
            object newValue;
            byte[] packedData;

            sColName = grdBindArray.Columns[e.ColumnIndex].HeaderText;            
            // The displayed text selects the action: the placeholder text set by MakeGrid opens an
            // editor, and anything else starts inline editing.
            sValue = grdBindArray[e.ColumnIndex, e.RowIndex].Value.ToString();
            switch (sValue)
            {
                case "CLOB":

                    // The full CLOB text is read from the bind, since the cell only shows "CLOB".
                    sValue = myBind.GetStringByName(sColName, e.RowIndex);

                    frmDBCtrl frm = new frmDBCtrl(sValue, "BindData", false );
			        frm.orgFrm = null;
                    frm.ShowDialog();
                    // Only an OK result writes frm.sRet back; cancelling leaves the bind
                    // unchanged.
                    if (frm.DialogResult == DialogResult.OK)
                    {
				        myBind.SetStrArrayValueByName(sColName, e.RowIndex , frm.sRet);
                    }
                    break;

                case "BLOB":
                case "VARBIN":
                    BinTA.FormBinTA frmBin = new FormBinTA();

                    frmBin.RegisterKey = "YOUR_BINTA_REGISTER_KEY";
                    newValue = new byte[0];
                    // newValue starts as an empty byte array and is replaced by reference with the
                    // stored bytes; retLen receives their length.
                    myBind.GetBinaryByName(sColName, e.RowIndex, ref newValue, ref retLen);
                    frmBin.SetBinData((byte[])newValue);

                    if (frmBin.ShowDialog() == DialogResult.OK )
                    {
                        // The length returned by GetBinData is passed along with the buffer, so
                        // the bind stores exactly that many bytes.
                        retLen = (uint)frmBin.GetBinData(out packedData);
                        myBind.SetBinArrayValueByName(sColName, e.RowIndex, packedData, retLen);
                    }
                    newValue = new byte[0];
                    break;

                default:
                    // Passing true selects all of the cell's text when editing starts.
                    grdBindArray.BeginEdit(true);
                    break;
            }
        }

    }
}

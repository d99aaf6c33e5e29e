/*
 * Provides the menu, toolbar, drag-and-drop and window event handlers of the binary editor form.
 * Most editing commands (fill, copy, move, swap, add/insert, delete) read their parameters from a
 * modal dialog, record an entry through stUndo and clUndo.push, change binRes through ReplaceData,
 * MoveData or ExchangeData, then call DataUdated and highlight the affected range. Undo and redo
 * handlers drive clUndo and rebuild the shared do-list panel, which also lets the user jump to an
 * entry or view its bytes. A second read-only FormBinTA kept in DiffBinTA is the comparison
 * target; handlers re-check it for null or blClosed and refresh menus through DiffWinMenuControl.
 * Display settings such as encoding, font, colors and window size are stored in
 * Properties.Settings.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BinTA
{
    public partial class FormBinTA : Form, IBinTA
    {
        /// <summary>
        /// The scroll value counts rows of 16 bytes, so it is turned into a byte address; when
        /// window sync is checked, the comparison window is moved to the same address.
        /// </summary>
        private void vScrlBarMain_Scroll(Object sender, ScrollEventArgs e)
        {
            // blScroolNow is set while this form repositions the view itself (undo, redo, select
            // all), so scroll events raised during that are ignored.
            if (blScroolNow) return;
            if (e.OldValue == e.NewValue) return;
            // Example: scroll value 5 gives address 5 * 16 = 80 (0x50).
            JumpData(e.NewValue * 16, true);
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                // A closed comparison window is dropped here so later checks only have to test for
                // null.
                DiffBinTA = null;
                return;
            }
            if (mnuMainWinSync.Checked)
            {
                // LockWindowUpdate holds off repainting of the main text box while the other
                // window scrolls; passing IntPtr.Zero releases the lock.
                LockWindowUpdate(txtBinMain.Handle);
                DiffBinTA.JumpData(e.NewValue * 16, true);
                LockWindowUpdate(IntPtr.Zero);
            }
        }
        /// <summary>
        /// gintDataMode 3 asks whether to overwrite: Yes saves and closes, No closes without
        /// saving, Cancel keeps the form open. Value 2 defers to checkModify, and its No result
        /// keeps the form open.
        /// </summary>
        private void FormBinTA_FormClosing(Object sender, FormClosingEventArgs e)
        {
            if (gintDataMode == 3)
            {
                DialogResult autoChk = MessageBox.Show("変更されています\r\n上書きしますか？", SysName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (autoChk == DialogResult.Yes)
                {
                    SaveFile();
                }
                else 
                {
                    // Only Cancel stops the close; a No answer falls through and the form closes
                    // unsaved.
                    if(autoChk == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (gintDataMode == 2)
            {
                if (checkModify() == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }
        private void mnuMainFileSave_Click(Object sender, EventArgs e)
        {
            SaveFile();
        }
        private void mnuMainExit_Click(Object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Builds a block of piByte bytes by repeating the dialog pattern pbData, then writes it at
        /// puiAddr over existing bytes. Example: pattern AA BB CC with count 7 gives AA BB CC AA BB
        /// CC AA. A count of 0 writes the pattern once.
        /// </summary>
        private void mnuMainFill_Click(Object sender, EventArgs e)
        {
            int i;
            int j;
            int k;
            int addr;
            int fillbyte;
            int datlen;
            int retLen;
            byte[] destAry;
            frmFillDat foa = new frmFillDat("データフィル", GetCurAdder().ToString("X"), this);

            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            destAry = foa.pbData;
            addr = foa.puiAddr;
            fillbyte = foa.piByte;
            // GetUpperBound(0) + 1 is the array length, so datlen is the pattern length.
            datlen = destAry.GetUpperBound(0) + 1;
            if (fillbyte == 0)
            {
                fillbyte = datlen;
            }
            byte[] retFillAry = new byte[retLen = fillbyte];
            // i walks the pattern and wraps to 0 at its end while k fills the output; the loop
            // runs once per requested byte.
            for (i = j = k = 0; fillbyte-- > 0; j++)
            {
                retFillAry[k++] = destAry[i++];
                if (i >= datlen)
                {
                    i = 0;
                }
            }
            // The loop's post-decrement leaves fillbyte at -1, so the full requested length is
            // restored from retLen before clipping.
            fillbyte = retLen;
            // The replaced span is clipped to the bytes that exist after addr. Example: byteCount
            // 100, addr 95, length 7 leaves 5, so only 5 old bytes go into the undo entry while
            // the full 7-byte block is passed to ReplaceData.
            if (fillbyte > byteCount - addr)
            {
                fillbyte = byteCount - addr;
            }
            // The undo entry stores the overwritten bytes and the new block so the change can be
            // reversed or reapplied.
            stUndo.Mode = MODELIST.PASTEDATA;
            stUndo.oldByteArry = new byte[fillbyte];
            Array.Copy(binRes, addr, stUndo.oldByteArry, 0, fillbyte);
            stUndo.Addr = addr;
            stUndo.newByteArry = retFillAry;
            clUndo.push(stUndo);
            ReplaceData(addr, fillbyte, retFillAry, false);
            foa.Dispose();
            stsInfo.Text = "フィル完了";
            DataUdated(0, false);
            // The highlight uses retLen, the full requested fill length, not the clipped one.
            ShowChangeColor(addr, retLen);
        }
        /// <summary>
        /// Copies puiByte bytes from puiTopAdd to puiDestAdd, overwriting the destination. chkLen
        /// keeps the requested length for the highlight, while datlen is clipped to the end of the
        /// data.
        /// </summary>
        private void mnuMainCopy_Click(object sender, EventArgs e)
        {
            int datlen;
            int addr;
            int chkLen;
            byte[] ary;
            frmMoveAddr foa = new frmMoveAddr("データコピー", GetCurAdder().ToString("X"), this);
            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            datlen = foa.puiByte;
            addr = foa.puiDestAdd;
            ary = new byte[datlen];
            chkLen = datlen;
            // The source bytes are taken into a separate array before anything is written, so an
            // overlapping destination still receives the original bytes.
            Array.Copy(binRes, foa.puiTopAdd, ary, 0, datlen);
            // Example: byteCount 100, destination 90, length 20 gives 10 overwritten bytes, while
            // all 20 copied bytes are still passed to ReplaceData.
            if (datlen > byteCount - addr)
            {
                datlen = byteCount - addr;
            }
            stUndo.Mode = MODELIST.PASTEDATA;
            stUndo.oldByteArry = new byte[datlen];
            Array.Copy(binRes, addr, stUndo.oldByteArry, 0, datlen);
            stUndo.newByteArry = ary;
            stUndo.Addr = addr;
            clUndo.push(stUndo);
            ReplaceData(addr, datlen, ary, false);
            stsInfo.Text = "コピー完了";
            foa.Dispose();
            DataUdated(0, false);
            ShowChangeColor(addr, chkLen);
        }
        /// <summary>
        /// Moves a block with MoveData. The undo record holds no bytes, only the length and
        /// addresses, and it is pushed twice.
        /// </summary>
        private void mnuMainMove_Click(object sender, EventArgs e)
        {
            int datlen;
            int daddr;
            int saddr;
            frmMoveAddr foa = new frmMoveAddr("データ移動", GetCurAdder().ToString("X"), this);
            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            datlen = foa.puiByte;
            saddr = foa.puiTopAdd;
            daddr = foa.puiDestAdd;
            MoveData(saddr, daddr, datlen);
            stUndo.Mode = MODELIST.MOVEDATA;
            stUndo.Addr = daddr;
            // Both byte arrays refer to one empty array; MOVEDATA entries are described by Addr
            // and Length alone.
            stUndo.oldByteArry = new byte[0];
            stUndo.newByteArry = stUndo.oldByteArry;
            stUndo.Length = datlen;
            // The entry is pushed first with the destination address, then again with Addr changed
            // to the source address.
            clUndo.push(stUndo);
            stUndo.Addr = saddr;
            clUndo.push(stUndo);
            stsInfo.Text = "移動完了";
            foa.Dispose();
            DataUdated(0, false);
            ShowChangeColor(daddr, datlen);
        }
        /// <summary>
        /// Exchanges two equal-length blocks with ExchangeData and records undo the same way as a
        /// move: no bytes, Length set, pushed once with the destination address and once with the
        /// source address.
        /// </summary>
        private void mnuMainSwap_Click(object sender, EventArgs e)
        {
            int datlen;
            int daddr;
            int saddr;

            frmMoveAddr foa = new frmMoveAddr("データ交換", GetCurAdder().ToString("X"), this);
            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            datlen = foa.puiByte;
            saddr = foa.puiTopAdd;
            daddr = foa.puiDestAdd;
            ExchangeData(saddr, daddr, datlen);
            stUndo.Mode = MODELIST.EXCHANGEDATA;
            stUndo.Addr = daddr;
            stUndo.oldByteArry = new byte[0];
            stUndo.newByteArry = stUndo.oldByteArry;
            stUndo.Length = datlen;
            clUndo.push(stUndo);
            stUndo.Addr = saddr;
            clUndo.push(stUndo);
            stsInfo.Text = "交換完了";
            foa.Dispose();
            DataUdated(0, false);
            ShowChangeColor(daddr, datlen);
        }
        /// <summary>
        /// Handles both Add and Insert. mnuMainAdd appends at byteCount and gives the dialog no
        /// suggested address; any other sender inserts at the dialog address and suggests the
        /// cursor address. The block is built by repeating the pattern, in the same way as the fill
        /// command.
        /// </summary>
        private void mnuMainAdd_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            int k;
            int n;
            int addr;
            int datlen;
            int retLen;
            byte[] destAry;
            byte[] retFillAry;
            string title;
            string guideAddr;

            if (sender.Equals(mnuMainAdd))
            {
                title = "データ追加";
                guideAddr = "";
            }
            else
            {
                title = "データ挿入";
                guideAddr = GetCurAdder().ToString("X");
            }
            frmFillDat foa = new frmFillDat(title, guideAddr, this);

            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (sender.Equals(mnuMainAdd))
            {
                addr = byteCount;
            }
            else 
            {
                addr = foa.puiAddr;
            }

            destAry = foa.pbData;
            datlen = foa.piByte;
            // n is the pattern length; a requested count of 0 inserts the pattern once.
            n = destAry.GetUpperBound(0) + 1;
            if (datlen == 0)
            {
                datlen = n;
            }
            retFillAry = new byte[datlen];
            // k cycles through the pattern and i fills the output; j counts the bytes produced.
            // Example: count 5 with pattern 01 02 gives 01 02 01 02 01 and j = 5.
            for (j = i = k = 0; datlen-- > 0; j++)
            {
                retFillAry[i++] = destAry[k++];
                if (k >= n)
                {
                    k = 0;
                }
            }
            retLen = j;
            // ここまでデータをフィルしたものを作っている
            if (binRes == null || binRes.GetUpperBound(0) == -1)
            {
                // A null or empty buffer becomes a zero-length array, so inserting into a new or
                // cleared file has an array to extend.
                binRes = new byte[0];
            }
            // An INSERTDATA entry has no old bytes; its new bytes are the whole inserted block,
            // and ReplaceData with length 0 inserts without removing anything.
            stUndo.Mode = MODELIST.INSERTDATA;
            stUndo.Addr = addr;
            stUndo.oldByteArry = new byte[0];
            stUndo.newByteArry = retFillAry;
            clUndo.push(stUndo);
            // UNDO バッファにためておきます
            ReplaceData(addr, 0, retFillAry, false);

            foa.Dispose();
            stsInfo.Text = "追加完了";
            DataUdated(0, false);
            ShowChangeColor(addr, retLen);
        }
        /// <summary>
        /// Deletes puiByte bytes from puiTopAdd. A request that starts at 0 and covers the whole
        /// data needs confirmation and is recorded as CLEARALL. Any other request is clipped to the
        /// end of the data and recorded as CUTDATA with the removed bytes.
        /// </summary>
        private void mnuMainDelete_Click(object sender, EventArgs e)
        {
            int datlen;
            int taddr;
            DialogResult retChk;
            frmMoveAddr foa = new frmMoveAddr("データ削除", GetCurAdder().ToString("X"), this);

            if (foa.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            taddr = foa.puiTopAdd;
            datlen = foa.puiByte;
            // This branch applies only when the range starts at address 0 and its length reaches
            // byteCount.
            if (datlen >= byteCount && taddr == 0)
            {
                retChk = MessageBox.Show("全てのデータを削除しますか？", SysName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (retChk == DialogResult.OK)
                {
                    stUndo.Mode = MODELIST.CLEARALL;
                    stUndo.Addr = 0;
                    // The undo entry takes the current buffer array itself as its old bytes, and
                    // binRes is then set to null, so the cleared data survives only through the
                    // undo entry.
                    stUndo.oldByteArry = binRes;
                    stUndo.newByteArry = new byte[0];
                    clUndo.push(stUndo);
                    binRes = null;
                    byteCount = 0;
                    txtBinMain.Text = "";
                    stsDatSize.Text = "0h 0";
                    DataUdated(0, false);
                    MenuControl(false);
                }
                // Both OK and Cancel end here; a whole-file request never reaches the partial
                // delete below.
                return;
            }
            // Example: taddr 90, length 20, byteCount 100 gives 10 deleted bytes.
            if (taddr + datlen > byteCount)
            {
                datlen = byteCount - taddr;
            }
            stUndo.Mode = MODELIST.CUTDATA;
            stUndo.Addr = taddr;
            stUndo.oldByteArry = new byte[datlen];
            stUndo.newByteArry = new byte[0];
            Array.Copy(binRes, taddr, stUndo.oldByteArry, 0, datlen);
            clUndo.push(stUndo);
            ReplaceData(taddr, datlen, new byte[0], true);
            foa.Dispose();
            stsInfo.Text = "削除完了";
            DataUdated(0, false);
            ReDraw(true);
        }
        /// <summary>
        /// Asks for a jump address and clamps it to the range 0..byteCount, reporting the clamp in
        /// the status bar.
        /// </summary>
        private void mnuMainJump_Click(object sender, EventArgs e)
        {
            int taddr;
			frmGetData foa = new frmGetData("ジャンプ先アドレスを指定してください", "");
			if(foa.ShowDialog() != DialogResult.OK)
			{
                return;
            }
            // int.TryParse reads a decimal number, so "100" means byte 100, not 0x100. On failure
            // the dialog is left open for reuse and nothing moves.
            if (!int.TryParse(foa.sRes, out taddr))
            {
                MessageBox.Show("ジャンプ先アドレスが不正です", SysName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foa.Dispose();
            if (taddr > byteCount)
            {
                stsInfo.Text = "ジャンプ先オーバーフロー";
                taddr = byteCount;
            }
            else if (taddr < 0)
            {
                stsInfo.Text = "ジャンプ先マイナス値";
                taddr = 0;
            }
            JumpData(taddr, false);
        }
        /// <summary>
        /// The search dialog is shown modeless, so the editor remains usable while it is open.
        /// </summary>
        private void mnuMainDataSearch_Click(object sender, EventArgs e)
        {
            frmFillDat foa = new frmFillDat("検索", GetCurAdder().ToString("X"), this);
            foa.Show();
        }
        /// <summary>
        /// Shared by the Next and Previous commands. The previous-direction menu item and toolbar
        /// button search backward; other senders search forward. If search mode is off but a
        /// comparison file is set, the same commands step through differences instead. With
        /// neither, nothing happens.
        /// </summary>
        private void mnuMainDataSearchNext_Click(object sender, EventArgs e)
        {
            if (mblSearchReady)                                // 検索モードのとき
            {
                if (sender.Equals(mnuMainDataSearchPrev) || sender.Equals(tsBtnFindPrev))
                {
                    DataSearch(true, 0);
                }
                else
                {
                    DataSearch(false, 0);
                }
            }
            else if (gstrDiffName != "")
            {
                if (sender.Equals(mnuMainDataSearchPrev) || sender.Equals(tsBtnFindPrev))
                {
                    SeardhDiff(-1);
                }
                else
                {
                    SeardhDiff(1);
                }
            }
        }
        private void mnuMainDataReplace_Click(object sender, EventArgs e)
        {
            int i, j;

            GetKeyPos(out i, out j);
            // The replace dialog is modeless and starts with the cursor address in hex.
            frmReplace foa = new frmReplace("置換", GetCurAdder().ToString("X"), this);
            foa.Show();
        }
        /// <summary>
        /// Stores the encoding index and selects the encoding name used for the text column; the
        /// display is redrawn only when data is loaded.
        /// </summary>
        private void tStripCboCode_TextChanged(object sender, EventArgs e)
        {
            // The assignment inside the comparison stores the index in iEcnode, and mnuMainSpShift
            // is enabled only for index 1.
            mnuMainSpShift.Enabled = (iEcnode = tStripCboCode.SelectedIndex) == 1;
            if (iEcnode == 3)
            {
                // Index 3 maps to the IBM437 code page name instead of the combo text.
                EncodeName = "IBM437";
            }
            else 
            {
                EncodeName = tStripCboCode.Text;
            }
            if (binRes == null)
            {
                return;
            }
            txtBinMain.SelectionLength = 0;
            ReDraw(true);
            txtBinMain.Focus();
        }
        /// <summary>
        /// Copies the menu check into blShiftUNI and redraws so the text column is rebuilt with the
        /// new setting.
        /// </summary>
        private void mnuMainSpShift_CheckStateChanged(object sender, EventArgs e)
        {
            blShiftUNI = mnuMainSpShift.Checked;
            txtBinMain.SelectionLength = 0;
            ReDraw(true);
            txtBinMain.Focus();
        }
        /// <summary>
        /// Runs when the Edit menu opens on an editable window: the do-list panel is closed and
        /// Paste/Insert are enabled only when the clipboard holds text.
        /// </summary>
        private void mnuMainEdit_Opening(Object sender, EventArgs e)
        {
            if (DataReadOnly)
            {
                return;
            }
            pnlDoList.Visible = false;
            lstDolist.Items.Clear();
            mnuMainRedo.Enabled = clUndo.iRedoCount >= clUndo.iDatCount;
            mnuMainEditInsert.Enabled = mnuMainEditPaste.Enabled = Clipboard.ContainsText(TextDataFormat.Text);
        }
        /// <summary>
        /// The context-menu counterpart of the Edit menu handler; it updates the same Redo and
        /// Paste/Insert states without touching the do-list panel.
        /// </summary>
        private void cMenuEdit_Opening(Object sender, CancelEventArgs e)
        {
            if (DataReadOnly)
            {
                return;
            }
            cMenuEditRedo.Enabled = clUndo.iRedoCount >= clUndo.iDatCount;
            cMenuEditInsert.Enabled = cMenuEditPaste.Enabled = Clipboard.ContainsText(TextDataFormat.Text);
        }
        private void mnuMainEditPaste_Click(Object sender, EventArgs e)
        {
            PasteFromClip(true);
        }
        private void mnuMainEditCopy_Click(Object sender, EventArgs e)
        {
            CopyToClip(false, true, "");
        }
        private void mnuMainEditInsert_Click(Object sender, EventArgs e)
        {
            PasteFromClip(false);
        }
        /// <summary>
        /// Only the two Cut items pass true as the second CopyToClip argument; any other sender
        /// wired to this handler passes false.
        /// </summary>
        private void mnuMainEditCut_Click(Object sender, EventArgs e)
        {
            if (sender.Equals(cMenuEditCut) || sender.Equals(mnuMainEditCut))
            {
                CopyToClip(true, true, "");
            }
            else 
            {
                CopyToClip(true, false, "");
            }
        }
        /// <summary>
        /// The Top item jumps to address 0; any other sender jumps to byteCount - 1, the last byte.
        /// </summary>
        private void mnuMainJumpClick(object sender, EventArgs e)
        {
            if (sender.Equals(mnuMainJumpTop))
            {
                JumpData(0, false);
            }
            else 
            {
                JumpData(byteCount -1, false);
            }
        }
        /// <summary>
        /// Undoes one step. An empty stack only redraws and disables all three undo controls.
        /// Otherwise the range returned by clUndo.undo is shown and highlighted, Redo is enabled,
        /// and the do-list is rebuilt with its earlier visibility.
        /// </summary>
        private void mnuMainUndo_Click(object sender, EventArgs e)
        {
            bool chk = lstDolist.Visible;
            if (clUndo.iDatCount == 0)
            {
                ReDraw(true);
                mnuMainUndo.Enabled = cMenuEditUndo.Enabled = tsBtnUndo.Enabled = false;
                return;
            }
            int unad;
            int undlen;

            if (clUndo.undo(this, out unad, out undlen))
            {
                // A true result from undo keeps only bit 0 of gintDataMode (3 & 1 = 1, 2 & 1 = 0)
                // and resets the file name background to white.
                gintDataMode &= 1;
                tStripTxtFName.BackColor = System.Drawing.Color.White;
            }
            if (undlen > 0)
            {
                // blScroolNow blocks the scroll handler and LockWindowUpdate blocks repainting
                // while the view jumps and the highlight is applied.
                blScroolNow = true;
                LockWindowUpdate(txtBinMain.Handle);
                JumpData(unad, false);
                ChangeColor(undlen, false);
                LockWindowUpdate(IntPtr.Zero);
                blScroolNow = false; ;
            }
            else
            {
                ReDraw(true);
            }
            MoveAdjust();
            cMenuEditRedo.Enabled = mnuMainRedo.Enabled = tsBtnRedo.Enabled = true;
            MakeUndoList(chk);
        }
        /// <summary>
        /// Redoes one step. When iDatCount is greater than iRedoCount there is nothing to redo, so
        /// the redo controls are disabled. The range is refreshed and highlighted only when
        /// clUndo.redo returns false.
        /// </summary>
        private void cMenuEditRedo_Click(object sender, EventArgs e)
        {
            bool chk = lstDolist.Visible;
            if (clUndo.iDatCount > clUndo.iRedoCount)
            {
                ReDraw(true);
                tsBtnRedo.Enabled = cMenuEditRedo.Enabled = mnuMainRedo.Enabled = false;
                return;
            }

            int unad;
            int undlen;

            if (!clUndo.redo(this, out unad, out undlen))
            {
                DataUdated(0, true);
                if (undlen > 0)
                {
                    blScroolNow = true;
                    LockWindowUpdate(txtBinMain.Handle);
                    JumpData(unad, false);
                    ChangeColor(undlen, false);
                    LockWindowUpdate(IntPtr.Zero);
                    blScroolNow = false; ;
                }
                else 
                {
                    ReDraw(true);
                }
            }
            MoveAdjust();
            MakeRedoList(chk);
        }
        /// <summary>
        /// Marks the window closed through blClosed, which other windows test before using it.
        /// Read-only windows are disposed without saving settings. The editable window saves its
        /// settings, restoring the pre-tiling size first if one was buffered, and closes its
        /// comparison window.
        /// </summary>
        private void FormBinTA_FormClosed(Object sender, FormClosedEventArgs e)
        {
            clUndo.clear();
            blClosed = true;
            if (DataReadOnly)
            {
                base.Dispose();
            }
            else
            {
                if (blSizeBuffered)
                {
                    // oldFormSize is the size saved before the first tiling, so the tiled size is
                    // not kept as the stored window size.
                    Properties.Settings.Default["InfoSize"] = oldFormSize;
                }
                Properties.Settings.Default.Save();
            }
            if (DiffBinTA != null && !DiffBinTA.blClosed)  // 差分元ウインドウを閉じる
            {
                DiffBinTA.Close();
                DiffBinTA = null;
            }
        }
        /// <summary>
        /// Copy follows the selection in every window; Cut and Delete are updated only in editable
        /// windows.
        /// </summary>
        private void txtBinMain_SelectionChanged(object sender, EventArgs e)
        {
            ShowDatStatus();
            mnuMainEditCopy.Enabled = cMenuEditCopy.Enabled = txtBinMain.SelectionLength > 0;
            if (DataReadOnly)
            {
                return;
            }
            mnuMainEditCut.Enabled = mnuMainEditDel.Enabled = cMenuEditCut.Enabled = cMenuEditDel.Enabled = txtBinMain.SelectionLength > 0;
        }
        private void FormBinTA_ResizeEnd(Object sender, EventArgs e)
        {
            // Example: a text box 480 pixels high with fFontHeight 16 gives 30 visible rows.
            iViewRows = (int)(txtBinMain.Height / fFontHeight);
            Properties.Settings.Default["InfoSize"] = Size;
        }
        private void mnuMainHelpVer_Click(Object sender, EventArgs e)
        {
            AboutBox1 foa = new AboutBox1();
            foa.ShowDialog();
        }
        /// <summary>
        /// blScroolNow keeps the scroll handler from jumping while the whole text is selected.
        /// </summary>
        private void mnuMainEditSelAll_Click(Object sender, EventArgs e)
        {
            blScroolNow = true;
            txtBinMain.SelectionStart = 0;
            txtBinMain.SelectionLength = txtBinMain.TextLength;
            blScroolNow = false; ;
        }
        /// <summary>
        /// The undo and redo buttons share one list panel; the fixed label of the first item tells
        /// which list is shown. Clicking the button whose list is already open closes it; otherwise
        /// the matching list is built.
        /// </summary>
        private void tsBtnUndo_DropDownOpening(Object sender, EventArgs e)
        {
            if(pnlDoList.Visible)
            {
                bool tchk = lstDolist.Items[0].ToString() == "全て元に戻す";
                // && binds tighter than ||, so this reads: undo list shown and undo clicked, or
                // redo list shown and redo clicked.
                if(tchk && sender.Equals(tsBtnUndo) || !tchk && sender.Equals(tsBtnRedo))
                {
                    pnlDoList.Visible = false;
                    lstDolist.Items.Clear();
                    return;
                }
            }
            // The clear button is shown only when bit 0 of gintDataMode is 0.
            btnUndoClear.Visible = (gintDataMode & 1) == 0;
            if (sender.Equals(tsBtnUndo))
            {
                MakeUndoList(true);
            }
            else 
            {
                MakeRedoList(true);
            }
        }
        private void btnPClose_Click(Object sender, EventArgs e)
        {
            pnlDoList.Visible = false;
            lstDolist.Items.Clear();
        }
        /// <summary>
        /// Item 0 undoes or redoes everything. Any other item jumps to that entry and highlights
        /// its range while the panel stays open.
        /// </summary>
        private void lstDolist_Click(Object sender, EventArgs e)
        {
            int i = lstDolist.SelectedIndex;
            int iadd;				// Addr
            int ilen;				// Data Length

            if (i == -1)
            {
                return;
            }
            bool blReUndo = lstDolist.Items[0].ToString() == "全て元に戻す";
            if (i == 0)
            {
                if (blReUndo)
                {
                    // Undo repeats until clUndo.undo returns true, the same result the single-step
                    // handler treats as reaching the unmodified state.
                    while (!clUndo.undo(this, out iadd, out ilen))
                    {
                    }
                    cMenuEditRedo.Enabled = mnuMainRedo.Enabled = tsBtnRedo.Enabled = true;
                    gintDataMode &= 1;
                    tStripTxtFName.BackColor = System.Drawing.Color.White;
                    UndoControl(false);
                    stsInfo.Text = "全て戻しました";
                }
                else
                {
                    // Redo repeats until clUndo.redo returns true.
                    while (!clUndo.redo(this, out iadd, out ilen))
                    {
                    }
                    cMenuEditRedo.Enabled = mnuMainRedo.Enabled = tsBtnRedo.Enabled = false;
                    DataUdated(0, false);
                    stsInfo.Text = "全て再実行しました";
                }
                pnlDoList.Visible = false;
                ReDraw(true);
                lstDolist.Items.Clear();
                MoveAdjust();
                return;
            }
            // The first four characters of an item are its entry index, parsed as decimal; for
            // example "0012…" selects myDataSet[12].
            i = int.Parse(lstDolist.SelectedItem.ToString().Substring(0, 4));
            iadd = clUndo.myDataSet[i].Addr;
            // The highlight length depends on the entry kind. Move and exchange use the stored
            // Length. Insert and replace use the new bytes in the undo list and the old bytes in
            // the redo list. Cut uses the removed bytes, and every other kind uses the new bytes.
            switch(clUndo.myDataSet[i].Mode)
            {
                case MODELIST.EXCHANGEDATA :
                case MODELIST.MOVEDATA :
                    ilen = clUndo.myDataSet[i].Length;
                    break;
                case MODELIST.INSERTDATA :
                case MODELIST.REPLACEDATA :
                    ilen = blReUndo ? clUndo.myDataSet[i].newByteArry.GetUpperBound(0) + 1 : clUndo.myDataSet[i].oldByteArry.GetUpperBound(0) + 1;
                    break;
                case MODELIST.CUTDATA :
                    ilen = clUndo.myDataSet[i].oldByteArry.GetUpperBound(0) + 1;
                    break;
                default:
                    ilen = clUndo.myDataSet[i].newByteArry.GetUpperBound(0) + 1;
                    break;
            }
            // Here the whole form's repaint is locked, not just the text box.
            LockWindowUpdate(Handle);
            JumpData(iadd, false);
            ChangeColor(ilen, false);
            LockWindowUpdate(IntPtr.Zero);
            pnlDoList.BringToFront();
            pnlDoList.Visible = true;
        }
        /// <summary>
        /// Files and plain strings are accepted with a Link effect; anything else is refused.
        /// </summary>
        private void txtBinMain_DragEnter(Object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop) && !e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Link;
        }
        /// <summary>
        /// Only the first dropped path is used; folders are refused, and a No from checkModify
        /// keeps the current data. A dropped string is passed to CopyToClip as its third argument.
        /// </summary>
        private void txtBinMain_DragDrop(Object sender, DragEventArgs e)
        {
            string fileName;

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                fileName = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
                if (Directory.Exists(fileName))
                {
                    stsInfo.Text = "フォルダ " + fileName + "は開けません";
                    return;
                }
                if (checkModify() == DialogResult.No)
                {
                    return;
                }
                // OpenFile returns 0 on success; only then is the loaded message shown.
                if (OpenFile(fileName) == 0)
                {
                    stsInfo.Text = "ドロップされたファイルを読み込みました";
                }
            }
            else 
            {
                CopyToClip(false, true, (string)e.Data.GetData(typeof(string)));
            }
        }
        /// <summary>
        /// Discards the whole undo history and reinitializes the form data through initData with an
        /// empty argument.
        /// </summary>
        private void btnUndoClear_Click(Object sender, EventArgs e)
        {
            clUndo.clear();
            pnlDoList.Visible = false;
            initData("");
            txtBinMain.Focus();
        }
        /// <summary>
        /// Opening a main menu closes the do-list panel; the Window menu also re-checks the
        /// comparison window.
        /// </summary>
        private void mnuMain_DropDownOpening(Object sender, EventArgs e)
        {
            pnlDoList.Visible = false;
            lstDolist.Items.Clear();
            if (sender.Equals(mnuMainWin))
            {
                DiffMenuControl();
            }
        }
        /// <summary>
        /// Enables the window-tiling items only while a comparison window is open, dropping a
        /// closed one.
        /// </summary>
        private void DiffMenuControl()
        {
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                mnuMainWin.Enabled = mnuMainWinHor.Enabled = mnuMainWinVer.Enabled = mnuMainWinSync.Enabled = mnuMainWinRestore.Enabled = false;
            }
            else
            {
                mnuMainWin.Enabled = mnuMainWinHor.Enabled = mnuMainWinVer.Enabled = mnuMainWinSync.Enabled = mnuMainWinRestore.Enabled = true;
            }

        }
        /// <summary>
        /// A fixed-pitch, non-vertical font is required so that the columns stay aligned. The
        /// chosen font is applied to the main and both guide text boxes, saved, and used to
        /// recompute the visible row count.
        /// </summary>
        private void mnuMainSetFont_Click(object sender, System.EventArgs e)
        {
            FontDialog fdModel = new FontDialog();	// ここは FontDialog でないとフォント適用出来ない

            fdModel.FontMustExist	= true;			// 指定した環境に無いフォントは使用できません
            fdModel.ShowApply		= false;			// 【適用】ボタンなし
            fdModel.ShowColor		= false;			// ソフトに色変更機能なし
            fdModel.ShowEffects       = false;
            fdModel.FixedPitchOnly	= true;			// 固定フォントのみ
            fdModel.AllowVectorFonts	= false;		// ベクトルフォント対象外
            fdModel.AllowVerticalFonts= false;		// 縦書きフォントに対象外
            fdModel.ScriptsOnly	= true;			// ハングル他を防止
            fdModel.Font			= txtBinMain.Font;

            if( fdModel.ShowDialog() == DialogResult.Cancel )
            {
                return;
            }
            txtGuide.Font = txtGuide2.Font = txtBinMain.Font = fdModel.Font;
            Properties.Settings.Default["InfoFont"] = fdModel.Font;
            iViewRows = (int)(txtBinMain.Height / fFontHeight);
        }
        /// <summary>
        /// Three menu items share this dialog: mnuMainSetColor sets the highlight color actColor,
        /// mnuMainSetTxtColor sets the text color, and any other sender sets the background. Each
        /// choice is saved to settings.
        /// </summary>
        private void mnuMainSetColor_Click(object sender, System.EventArgs e)
        {
            ColorDialog cdModelObject = new ColorDialog();

            cdModelObject.AllowFullOpen	= true;	// Open Full Color Dialog
            cdModelObject.AnyColor		= true;	// Display available Colors
            cdModelObject.Color			= actColor;
            cdModelObject.ShowHelp		= false;

            if(cdModelObject.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            if (sender.Equals(mnuMainSetColor))
            {
                actColor = cdModelObject.Color;
                Properties.Settings.Default["InfoColor"] = cdModelObject.Color;
            }
            else if (sender.Equals(mnuMainSetTxtColor))
            {
                txtBinMain.ForeColor = txtGuide.ForeColor = txtGuide2.ForeColor = cdModelObject.Color;
                Properties.Settings.Default["InfoTxtColor"] = cdModelObject.Color;
            }
            else
            {
                txtBinMain.BackColor = txtGuide.BackColor = txtGuide2.BackColor = cdModelObject.Color;
                Properties.Settings.Default["InfoBkColor"] = cdModelObject.Color;
            }
        }
        /// <summary>
        /// Opens a file as the comparison target in a separate read-only FormBinTA, reports how its
        /// size compares with the current data, and resets both difference start offsets to 0.
        /// </summary>
        private void mnuMainDiffFile_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog ddfOpen = new System.Windows.Forms.OpenFileDialog();
            int iflen;
            ddfOpen.AddExtension = false;
            ddfOpen.CheckFileExists = true;
            ddfOpen.CheckPathExists = true;
            ddfOpen.ShowReadOnly = true;
            ddfOpen.ReadOnlyChecked = true;
            ddfOpen.DereferenceLinks = false;
            ddfOpen.Multiselect = false;
            ddfOpen.Title = "比較対象のファイルを開く";

            ddfOpen.Filter = "すべてのファイル (*.*)" + "|*.*";

            if (ddfOpen.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            gstrDiffName = ddfOpen.FileName;
            FileInfo fii = new FileInfo(gstrDiffName);
            // FileInfo.Length is a long, cast here to int for the comparison with byteCount.
            iflen = (int)fii.Length;
            if (iflen > byteCount)
                stsInfo.Text = String.Format("'{0}'は大きいファイルです({1}Byte)", fii.Name, iflen);
            else
                if (iflen < byteCount)
                    stsInfo.Text = String.Format("'{0}'比較対象は小さいファイルです({1}Byte)", fii.Name, iflen);
                else
                    stsInfo.Text = String.Format("'{0}'は同じ大きさです", fii.Name);

            if(DiffBinTA == null || DiffBinTA.BinTAClosed)
                DiffBinTA = new FormBinTA();

            // ReadOnly is set before OpenFile so that the comparison window opens without editing.
            DiffBinTA.ReadOnly = true;
            if (DiffBinTA.OpenFile(gstrDiffName) != 0)
            {
                // If loading fails, the comparison name and window are dropped, which disables the
                // compare menus below.
                gstrDiffName = "";
                DiffBinTA = null;
                stsInfo.Text = "";
            }
            else
            {
                DiffBinTA.Formname = "比較対象";
                DiffBinTA.Size = Size;
                DiffBinTA.Show();
                // Turning off search mode makes the Next/Previous commands step through
                // differences.
                mblSearchReady = false;
            }
            DiffWinMenuControl();
            mnuMainDiffNext.Enabled = mnuMainDiffPrev.Enabled = mnuMainDiffFree.Enabled = mnuMainDiffRefresh.Enabled = mnuMainDiffPos.Enabled = mnuMainDiffTop.Enabled = gstrDiffName != "";
            itDifSt = itBinSt = 0;
        }
        /// <summary>
        /// Enables or disables the compare and window menus together, depending on whether a live
        /// comparison window exists.
        /// </summary>
        private void DiffWinMenuControl()
        {
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                mnuMainDiffNext.Enabled = mnuMainDiffPrev.Enabled = mnuMainDiffFree.Enabled = mnuMainDiffRefresh.Enabled = mnuMainDiffPos.Enabled = mnuMainDiffTop.Enabled = false;
                mnuMainWin.Enabled = mnuMainWinHor.Enabled = mnuMainWinVer.Enabled = mnuMainWinSync.Enabled = mnuMainWinRestore.Enabled = false;
            } 
            else 
            {
                mnuMainDiffNext.Enabled = mnuMainDiffPrev.Enabled = mnuMainDiffFree.Enabled = mnuMainDiffRefresh.Enabled = mnuMainDiffPos.Enabled = mnuMainDiffTop.Enabled = true;
                mnuMainWin.Enabled = mnuMainWinHor.Enabled = mnuMainWinVer.Enabled = mnuMainWinSync.Enabled = mnuMainWinRestore.Enabled = true;
            }
        }
        private void mnuMainDiff_DropDownOpening(object sender, EventArgs e)
        {
            DiffWinMenuControl();
        }
        /// <summary>
        /// Restarts the difference search from address 0 in both files; a -2 result from SeardhDiff
        /// re-checks the comparison window and menus.
        /// </summary>
        private void mnuMainDiffTop_Click(object sender, System.EventArgs e)
        {
            itBinSt = itDifSt = 0;
            if (SeardhDiff(1) == -2)
            {
                DiffWinMenuControl();
            }
            mblSearchReady = false;
        }
        /// <summary>
        /// Closes the comparison window, empties its data and clears the comparison name so the
        /// compare menus are disabled.
        /// </summary>
        private void mnuMainDiffFree_Click(object sender, System.EventArgs e)
        {
            if (DiffBinTA == null)
            {
                DiffWinMenuControl();
                return;
            }
            DiffBinTA.Close();
            DiffBinTA.byteCount = 0;
            DiffBinTA.binRes = null;
            DiffBinTA = null;
            gstrDiffName = "";
            DiffWinMenuControl();
        }
        private void mnuMainDiffRefresh_Click(object sender, System.EventArgs e)
        {
            // The compare window may have been closed by the user, but gstrDiffName can still be
            // set. The refresh then stops and the compare menus are updated.
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                DiffWinMenuControl();
                return;
            }
            if (gstrDiffName == "")
            {
                return;
            }
            // The file is reloaded into the same window; if reading fails, the comparison is
            // dropped completely.
            if (DiffBinTA.OpenFile(gstrDiffName) != 0)
            {
                DiffBinTA.byteCount = 0;
                DiffBinTA.binRes = null;
                DiffBinTA = null;
                gstrDiffName = "";
                DiffWinMenuControl();
            }
        }
        /// <summary>
        /// Steps to the next (+1) or previous (-1) difference; a -2 result re-checks the comparison
        /// window and menus.
        /// </summary>
        private void mnuMainDiff_Click(object sender, System.EventArgs e)
        {
            if (sender.Equals(mnuMainDiffNext))
            {
                if (SeardhDiff(1) == -2)
                {
                    DiffWinMenuControl();
                }
            }
            else if (sender.Equals(mnuMainDiffPrev))
            {
                if (SeardhDiff(-1) == -2)
                {
                    DiffWinMenuControl();
                }
            }
            mblSearchReady = false;
        }
        /// <summary>
        /// Hiding the do-list panel returns keyboard focus to the main text box.
        /// </summary>
        private void pnlDoList_VisibleChanged(object sender, EventArgs e)
        {
            if (pnlDoList.Visible == false)
            {
                txtBinMain.Focus();
            }
        }
        /// <summary>
        /// Lets the user set separate start offsets in both files, bounded by each file's last
        /// index, then searches forward from them.
        /// </summary>
        private void mnuMainDiffPos_Click(object sender, System.EventArgs e)
        {
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                stsInfo.Text = "比較対象が存在しません";
                DiffWinMenuControl();
                return;
            }

            frmCompAddr fcp = new frmCompAddr(byteCount-1, DiffBinTA.byteCount-1, itBinSt, itDifSt);
            if (fcp.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            itBinSt = fcp.ipMax;
            itDifSt = fcp.ipMaxDiff;
            SeardhDiff(1);		// 差分検索へ
        }
        /// <summary>
        /// Restoring from minimized redraws once; other resizes do not redraw here.
        /// </summary>
        private void FormBinTA_Resize(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Minimized:
                    blMinimazed = true;
                    break;
                case FormWindowState.Normal:
                case FormWindowState.Maximized:
                    if (blMinimazed)
                    {
                        blMinimazed = false;
                        ReDraw(true);
                    }
                    break;
            }
        }
        /// <summary>
        /// Tiles this window and the comparison window. Horizontal tiling places them side by side,
        /// each half the primary screen width. Vertical tiling gives each half the working-area
        /// height, with the comparison window on top. The size before the first tiling is saved
        /// once for Restore.
        /// </summary>
        private void mnuMainWinChange_Click(System.Object sender, System.EventArgs e)
        {
            if (DiffBinTA == null || DiffBinTA.blClosed)
            {
                DiffBinTA = null;
                return;
            }
            Rectangle rcBounds = Screen.PrimaryScreen.Bounds;
            if (!blSizeBuffered)
            {
                oldFormSize = Size;
                blSizeBuffered = true;
            }
            if (sender.Equals(mnuMainWinHor))
            {
                SetDesktopLocation(0, this.Location.Y);
                // Example: a 1920-pixel-wide screen gives each window a width of 960, and the
                // comparison window is placed at x = 960.
                Width = rcBounds.Width / 2;
                DiffBinTA.SetDesktopLocation(rcBounds.Width / 2, Location.Y);
                DiffBinTA.Size = Size;
            }
            else
            {
                this.Height = Screen.GetWorkingArea(this).Height / 2;
                // The top edge is set to the new height, so this window sits directly below the
                // comparison window placed at y = 0.
                SetDesktopLocation(this.Location.X, this.Height);
                DiffBinTA.SetDesktopLocation(Location.X, 0);
                DiffBinTA.Size = Size;
            }
        }
        /// <summary>
        /// Only the saved size is restored; the window position is left as it is.
        /// </summary>
        private void mnuMainWinRestore_Click(object sender, EventArgs e)
        {
            if (blSizeBuffered)
            {
                Size = oldFormSize;
                blSizeBuffered = false;

            }
        }
        /// <summary>
        /// Opens the bytes of the selected entry in a modal read-only FormBinTA with the same
        /// encoding. The undo list shows the old bytes and the redo list the new bytes. Item 0 is
        /// skipped, and the panel is hidden during viewing and then restored.
        /// </summary>
        private void cDolistPlot_Click(object sender, EventArgs e)
        {
            if (lstDolist.SelectedIndex < 1)
            {
                return;
            }
            bool blReUndo = lstDolist.Items[0].ToString() == "全て元に戻す";
            bool chk = pnlDoList.Visible;
            int uiplt;
            FormBinTA nbb = new FormBinTA();
            nbb.Formname = (blReUndo ? "アン" : "リ") + "ドゥデータ内容(ReadOnly)";
            nbb.ReadOnly = true;
            nbb.Size = Size;
            nbb.tStripCboCode.SelectedIndex = tStripCboCode.SelectedIndex;
            // The entry index comes from the first four characters of the item text, the same as
            // in lstDolist_Click.
            uiplt = int.Parse(lstDolist.SelectedItem.ToString().Substring(0, 4));
            nbb.SetBinData(blReUndo ? clUndo.myDataSet[uiplt].oldByteArry : clUndo.myDataSet[uiplt].newByteArry);
            pnlDoList.Visible = false;
            nbb.ShowDialog();
            pnlDoList.Visible = chk;
        }
        private void mnuMainHelpPlot_Click(object sender, EventArgs e)
        {
            frmHelp fh = new frmHelp();
            fh.Show();
        }
        /// <summary>
        /// The explicit IBinTA.Show implementation forwards to Form.Show.
        /// </summary>
        void IBinTA.Show()
        {
            base.Show();
        }
    }
}

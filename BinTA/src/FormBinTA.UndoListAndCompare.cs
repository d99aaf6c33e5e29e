/*
 * Builds the rows of the undo/redo history list in lstDolist from the entries in clUndo.myDataSet,
 * and searches for the next byte difference between this editor's binRes buffer and the one in
 * DiffBinTA. MakeUndoList and MakeRedoList choose a start index, a count and a direction, and hand
 * them to MakeDoList, which walks the entries and formats one row per entry (one row for each pair
 * of entries in a move or exchange). SeardhDiff picks a Comp helper by direction and code
 * selection. Each helper compares at the shared cursors itBinSt and itDifSt, advances them and
 * stores the unit width in iCharCount. SeardhDiff then highlights the differing run in both
 * editors and reports it in stsInfo, while initData resets menus, scroll bar and undo state for
 * new data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BinTA {
    public partial class FormBinTA : Form, IBinTA {

        /// <summary>
        /// 変更履歴リストの作成
        /// </summary>
        /// <param name="iCount">アイテム数</param>
        /// <param name="iGetPos">開始位置</param>
        /// <param name="iDir">参照方向</param>
        private void MakeDoList(int iCount, int iGetPos, int iDir) {
            // Walks iCount entries starting at index iGetPos, stepping by iDir (-1 for undo, +1
            // for redo), and adds one row per entry prefixed with an entry index padded to four
            // digits.
            int iOldSize, iNewSize, iLastSize;
            byte[] bLastArry;
            string strItem, strModeIs;
            MODELIST mMode;
            MYDATASET myCur;

            while (iCount-- > 0) {
                myCur = clUndo.myDataSet[iGetPos];
                // Sizes come from GetUpperBound(0)+1, so an empty array gives 0, which selects
                // insert or delete below.
                iOldSize = (myCur.oldByteArry.GetUpperBound(0) + 1);
                iNewSize = (myCur.newByteArry.GetUpperBound(0) + 1);

                mMode = myCur.Mode;
                switch (mMode) {
                    case MODELIST.BYTECAHNGE:
                        // A single-byte change shows only the first old and new byte, e.g. address
                        // 0x1A changed from 0x41 to 0x42 gives "変更 ADDR(001A) DATA 41->42".
                        strItem = "変更 ADDR(" + myCur.Addr.ToString("X4")
                            + ") DATA " + myCur.oldByteArry[0].ToString("X2") + "->"
                            + myCur.newByteArry[0].ToString("X2");
                        break;
                    case MODELIST.INSERTDATA:
                    case MODELIST.CUTDATA:
                    case MODELIST.REPLACEDATA:
                    case MODELIST.PASTEDATA:
                    case MODELIST.CLEARALL:
                        // The label comes from the sizes, not from the mode: no old bytes means
                        // insert, no new bytes means delete, equal sizes means replace, and
                        // anything else is a rewrite.
                        if (iOldSize == 0) {
                            strModeIs = "挿入";
                            iLastSize = iNewSize;
                            bLastArry = myCur.newByteArry;
                        } else if (iNewSize == 0) {
                            strModeIs = "削除";
                            iLastSize = iOldSize;
                            bLastArry = myCur.oldByteArry;
                        } else if (iOldSize == iNewSize) {
                            strModeIs = "置換";
                            // With equal sizes, the bytes shown follow the walk direction: old
                            // bytes when listing undo steps, new bytes when listing redo steps.
                            if (iDir < 0) {
                                iLastSize = iOldSize;
                                bLastArry = myCur.oldByteArry;
                            } else {
                                iLastSize = iNewSize;
                                bLastArry = myCur.newByteArry;
                            }
                        } else {
                            strModeIs = "書換";
                            // A rewrite row shows both sizes and up to eight bytes, e.g. 3 bytes
                            // replaced by 10 with iDir > 0 shows the first 8 new bytes and "...}";
                            // the break skips the common format below.
                            strItem = strModeIs + " ADDR(" + myCur.Addr.ToString("X4") + ")  "
                                + iOldSize.ToString() + "Byte -> " + iNewSize.ToString() + "Byte {"
                                + (iDir > 0
                                ? BitConverter.ToString(myCur.newByteArry, 0, Math.Min(8, iNewSize))
                                + (iNewSize <= 8 ? "}" : "...}")
                                : BitConverter.ToString(myCur.oldByteArry, 0, Math.Min(8, iOldSize))
                                + (iOldSize <= 8 ? "}" : "...}"));
                            break;
                        }
                        // Common format: up to eight bytes in BitConverter's dash-separated hex,
                        // with "..." added when there are more than eight.
                        strItem = strModeIs + " ADDR(" + myCur.Addr.ToString("X4")
                            + ")  " + iLastSize.ToString() + "Byte {"
                            + BitConverter.ToString(bLastArry, 0, Math.Min(8, iLastSize))
                            + (iLastSize <= 8 ? "}" : "...}");
                        break;
                    case MODELIST.EXCHANGEDATA:
                    case MODELIST.MOVEDATA:
                        // A move or exchange spans two consecutive entries, so the partner entry
                        // one step further in iDir is read here and the row carries the partner's
                        // index.
                        int iTemp;
                        // Going forward, the current entry holds the destination address and the
                        // partner holds the source; going backward the roles swap, so iOldSize
                        // (reused as an address) ends up holding the source and iTemp the
                        // destination.
                        if (iDir > 0) {
                            iTemp = myCur.Addr;
                            iGetPos = iGetPos + iDir;
                            myCur = clUndo.myDataSet[iGetPos];
                            iOldSize = myCur.Addr;
                        } else {
                            iOldSize = myCur.Addr;
                            iGetPos = iGetPos + iDir;
                            myCur = clUndo.myDataSet[iGetPos];
                            iTemp = myCur.Addr;
                        }
                        // The extra decrement counts the partner entry consumed here, so the outer
                        // loop stops after iCount entries in total.
                        iCount--;
                        // Length and the move/exchange label are taken from the partner entry.
                        myCur = clUndo.myDataSet[iGetPos];
                        if (myCur.Mode == MODELIST.MOVEDATA) {
                            strItem = "移動 ADDR(" + iOldSize.ToString("X4") + ") "
                                + myCur.Length.ToString() + "Byte -> ADDR(" + iTemp.ToString("X4") + ")";
                        } else {
                            strItem = "交換 ADDR(" + iOldSize.ToString("X4") + ") "
                                + myCur.Length.ToString() + "Byte <> ADDR(" + iTemp.ToString("X4") + ")";
                        }
                        break;
                    default:
                        strItem = mMode.ToString();
                        break;
                }
                lstDolist.Items.Add(iGetPos.ToString("D4") + ":" + strItem);
                iGetPos = (iGetPos + iDir);
            }

        }

        /// <summary>
        /// Undo 操作リストの作成
        /// </summary>
        /// <param name="blShow"></param>
        private void MakeUndoList(bool blShow) {
            int iUndoPos;

            // Removes rows left from any earlier list.
            lstDolist.Items.Clear();     //リストの削除
            // iDatCount is the number of undoable entries; after an "undo everything" row they are
            // listed newest first, from index iDatCount-1 down to 0.
            if ((iUndoPos = clUndo.iDatCount) > 0) {
                lstDolist.Items.Add("全て元に戻す");
                MakeDoList(iUndoPos, iUndoPos - 1, -1);
            } else {
                // With nothing to undo, the panel is hidden and the method returns.
                pnlDoList.Visible = false;
                return;
            }

            // The panel is raised even when blShow is false; only showing it and moving focus
            // depend on blShow.
            pnlDoList.BringToFront();
            if (blShow ) {
                pnlDoList.Visible = true;
                lstDolist.Focus();   //フォーカスを移す
            }
        }

        /// <summary>
        /// Redo 操作リストの作成
        /// </summary>
        /// <param name="blShow"></param>
        private void MakeRedoList(bool blShow) {
            int iUndoPos;

            lstDolist.Items.Clear();     //リストの削除
            // Redoable entries run from index iDatCount to iRedoCount, giving iRedoCount -
            // iDatCount + 1 rows; e.g. iDatCount 3 and iRedoCount 5 lists entries 3, 4 and 5,
            // oldest first.
            if ((iUndoPos = clUndo.iRedoCount - clUndo.iDatCount + 1) > 0) {
                lstDolist.Items.Add("全てやり直し");
                MakeDoList(iUndoPos, clUndo.iDatCount, +1);
            } else {
                pnlDoList.Visible = false;
                return;
            }

            pnlDoList.BringToFront();
            if (blShow) {
                pnlDoList.Visible = true;
                lstDolist.Focus();   //フォーカスを移す
            }
        }
          
        /// <summary>
        /// 差分検索補助
        /// </summary>
        private bool CompNormal() {
            // Every helper compares one unit, moves both cursors past it and sets iCharCount to
            // the unit width, so SeardhDiff can step back to where the unit began.
            iCharCount = 1;
            return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
        }

        private bool CompReverse() {
            iCharCount = 1;
            // Backward comparison is always one byte at a time, moving both cursors down.
            return binRes[itBinSt--] == DiffBinTA.binRes[itDifSt--];
        }

        private bool CompSJis() {
            iCharCount = 1;
            // Bytes that sjisCheck marks with 1 are compared together with the following byte, so
            // a difference is reported at the start of the two-byte character.
            if (sjisCheck[binRes[itBinSt]] == 1) {
                iCharCount = 2;
                if (binRes[itBinSt] == DiffBinTA.binRes[itDifSt]) {
                    itBinSt++;
                    itDifSt++;
                    return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
                } else {
                    // A mismatch on the first byte still skips both cursors past the whole
                    // two-byte character.
                    itBinSt += iCharCount;
                    itDifSt += iCharCount;
                    return false;
                }
            } else {
                return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
            }
        }

        private bool CompUtf8() {
            iCharCount = 1;
            // Bytes below 0x80 compare singly. A three-byte sequence (1110xxxx followed by two
            // 10xxxxxx bytes) compares as one unit, and any other byte compares singly.
            if (binRes[itBinSt] < 0x80) {
                return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
            } else if (((binRes[itBinSt] & 0xF0) == 0xE0) && (byteCount - itBinSt) > 4 &&
                ((binRes[itBinSt + 1] & 0xC0) == 0x80) &&
                     ((binRes[itBinSt + 2] & 0xC0) == 0x80)) {
                iCharCount = 3;
                if (binRes[itBinSt] == DiffBinTA.binRes[itDifSt]) {
                    itBinSt++;
                    itDifSt++;
                    if (binRes[itBinSt] == DiffBinTA.binRes[itDifSt]) {
                        itBinSt++;
                        itDifSt++;
                        return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
                    } else {
                        // The first byte matched, so the cursors are already one past it, and
                        // adding 2 lands them just past the three-byte character.
                        itBinSt = (itBinSt + 2);
                        itDifSt = (itDifSt + 2);
                        return false;
                    }
                } else {
                    itBinSt += iCharCount;
                    itDifSt += iCharCount;
                    return false;
                }
            } else {
                return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
            }
        }

        private bool CompUNI() {
            // Units are always two bytes wide; if the first byte differs, both bytes are skipped.
            iCharCount = 2;
            if (binRes[itBinSt] == DiffBinTA.binRes[itDifSt]) {
                itBinSt++;
                itDifSt++;
                return binRes[itBinSt++] == DiffBinTA.binRes[itDifSt++];
            } else {
                itBinSt += iCharCount;
                itDifSt += iCharCount;
                return false;
            }
        }

        /// <summary>
        /// 差分検索
        /// </summary>
        private int SeardhDiff(int iDir) {
          // Returns 0 when no difference is found, 1 when a differing run ends in a match, 2 when
          // the difference reaches the end or the lengths differ, and -2 when there is no
          // comparison target.
          int iTopAddr, iDestAddr, iDiffLength, iReturnCode;
          int DifDisplayAddr;
          bool blMiscMatch;
          bool blFlag;
          string strDiffFileName;
          Cursor csrTemp;
          CompMethod Comp;
          //'カーソルの退避
          csrTemp = Cursor.Current;
          Cursor.Current = Cursors.WaitCursor;
          // Cursors that differ on entry mean the views are compared at an offset; if everything
          // compared matches, that case is reported as no difference even when the lengths differ.
          blMiscMatch = (itBinSt != itDifSt);
          // Encoding-aware comparison applies only when searching forward; a backward search is
          // always byte by byte.
          if (iDir > 0) {
            switch (tStripCboCode.SelectedIndex) {
              case 0:         // SJIS
                Comp = new CompMethod(CompSJis);
                break;
              case 1:         // UNICODE
                Comp = new CompMethod(CompUNI);
                break;
              case 2:        // UTF-8
                Comp = new CompMethod(CompUtf8);
                break;
              default:
                Comp = new CompMethod(CompNormal);
                break;
            }
          } else {
            Comp = new CompMethod(CompReverse);
          }

          // A missing or closed comparison target is cleared and reported with -2.
          if (DiffBinTA == null || DiffBinTA.BinTAClosed) {
            DiffBinTA = null;
            stsInfo.Text = "比較対象が存在しません";
            return -2;
          }
          // Messages show only the part of the name after the last backslash.
          strDiffFileName = gstrDiffName.Substring(gstrDiffName.LastIndexOf('\\') + 1);

          blFlag = false;
          iTopAddr = itBinSt;
          iDestAddr = itDifSt;
          // First phase: compare until a mismatch, whose start is the cursor minus one unit in the
          // search direction; e.g. a forward two-byte mismatch at 0x10 leaves itBinSt at 0x12 and
          // iTopAddr at 0x10.
          while (itBinSt >= 0 && itBinSt < byteCount && itDifSt >= 0 && itDifSt < DiffBinTA.byteCount) {
            if (!Comp()) {
              iTopAddr = itBinSt - (iCharCount * iDir);
              iDestAddr = itDifSt - (iCharCount * iDir);
              blFlag = true;
              break;
            }
          }
          if (blFlag) {
            //'差分検出
            int TopDisplayAddr = iTopAddr;
            DifDisplayAddr = iDestAddr;
            iDiffLength = iCharCount;
            // Second phase: keep comparing until the units match again, adding each differing
            // unit's width to iDiffLength.
            while ((itBinSt >= 0 && itBinSt < byteCount) && (itDifSt >= 0 && itDifSt < DiffBinTA.byteCount)) {
              if (Comp()) {
                blFlag = false;
                break;
              }
              iDiffLength += iCharCount;
            }
            if (!blFlag) {
              //'13 途中からまた一致した
              stsInfo.Text = string.Format("ADDR({0})から{1}Byteの違いを検出({2})",
            TopDisplayAddr.ToString("X4"), iDiffLength, strDiffFileName);
              // Going backward, the matching byte leaves the cursor one below it, so +2 gives the
              // run start; e.g. with differing bytes 5 to 7, the match at 4 leaves the cursor at 3
              // and the run is shown from 5 for 3 bytes.
              if (iDir < 0) {
                TopDisplayAddr = (itBinSt + 2);
                DifDisplayAddr = (itDifSt + 2);
              }
              iReturnCode = 1;
            } else {
              //'14 最後まで違った
              stsInfo.Text = string.Format("ADDR({0})から{1}まで違っています({2})",
              TopDisplayAddr.ToString("X4"), (iDir > 0 ? "最後" : "最初"), strDiffFileName);
              // A backward run that reaches the beginning is shown from address 0.
              if (iDir < 0) {
                TopDisplayAddr = 0;
                DifDisplayAddr = 0;
              }
              // Going forward, the run length extends to the end of the longer buffer and the
              // cursors wrap to 0; going backward, they wrap to the last index of the shorter
              // buffer.
              if (byteCount < DiffBinTA.byteCount) {
                if (iDir > 0) {
                  iDiffLength = (DiffBinTA.byteCount - TopDisplayAddr);
                  itBinSt = 0;
                  itDifSt = 0;
                } else {
                  itBinSt = (byteCount - 1);
                  itDifSt = (byteCount - 1);
                }
              } else {
                if (iDir > 0) {
                  iDiffLength = (byteCount - TopDisplayAddr);
                  itBinSt = 0;
                  itDifSt = 0;
                } else {
                  itBinSt = (DiffBinTA.byteCount - 1);
                  itDifSt = (DiffBinTA.byteCount - 1);
                }
              }
              iReturnCode = 2;
            }

            // Both editors highlight the same length, each from its own start address.
            ShowChangeColor(TopDisplayAddr, iDiffLength);
            DiffBinTA.ShowChangeColor(DifDisplayAddr, iDiffLength);

          } else if (byteCount == DiffBinTA.byteCount || blMiscMatch) {
            //'15 一致しているので、残りも長さが同じとき処理途中で見つからないときもある
            stsInfo.Text = "違いが見つかりません";
            // The cursors wrap to the first or last byte, ready for the next search.
            if (iDir > 0) {
              itBinSt = itDifSt = 0;
            } else {
              itBinSt = itDifSt = (byteCount - 1);
            }
            iReturnCode = 0;
            ReDraw(true);
            DiffBinTA.ReDraw(true);

          } else {
            iReturnCode = 2;
            // When the shared part has no difference, the extra tail is highlighted from the
            // shorter length; e.g. 0x120 bytes here against 0x100 there reports 0x20 extra bytes
            // at ADDR(0100).
            if (byteCount > DiffBinTA.byteCount) {
              DifDisplayAddr = iTopAddr = DiffBinTA.byteCount;
              iDiffLength = (byteCount - DiffBinTA.byteCount);
              stsInfo.Text = string.Format("ADDR({0})から{1}byte余分に有ります", iTopAddr.ToString("X4"), iDiffLength.ToString());
              if (iDir > 0) {
                itBinSt = 0;
                itDifSt = 0;
              } else {
                // A backward wrap uses the last index that both buffers share.
                itBinSt = (DiffBinTA.byteCount - 1);
                itDifSt = (DiffBinTA.byteCount - 1);
              }
            } else {
              //'比較対象が長いのでエラー
              DifDisplayAddr = iTopAddr = byteCount;
              iDiffLength = (DiffBinTA.byteCount - byteCount);
              stsInfo.Text = string.Format("ADDR({0})から{1}byte足りません", DifDisplayAddr.ToString("X4"), iDiffLength.ToString());
              if (iDir > 0) {
                itBinSt = 0;
                itDifSt = 0;
              } else {
                itBinSt = (byteCount - 1);
                itDifSt = (byteCount - 1);
              }
            }

            ShowChangeColor(iTopAddr, iDiffLength);
            DiffBinTA.ShowChangeColor(DifDisplayAddr, iDiffLength);
          }

          Cursor.Current = csrTemp;
          return iReturnCode;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void initData(string strFname) {
          // Insert and paste are enabled only for editable data, and only while the clipboard
          // holds text.
          if (!DataReadOnly) {
            cMenuEditInsert.Enabled = cMenuEditPaste.Enabled = 
              mnuMainEditInsert.Enabled = mnuMainEditPaste.Enabled =
              System.Windows.Forms.Clipboard.ContainsText(TextDataFormat.Text);
          }
            // Cut, copy and delete need a selection longer than one character.
            mnuMainEditCut.Enabled =  mnuMainEditCopy.Enabled = mnuMainEditDel.Enabled =
            cMenuEditCopy.Enabled = cMenuEditCut.Enabled = cMenuEditDel.Enabled =
            (txtBinMain.SelectionLength > 1);

            tStripTxtFName.BackColor = Color.White;

            vScrlBarMain.Visible = false;
            // The scroll bar gets one step per 16 bytes of data.
            vScrlBarMain.Maximum = (byteCount / 16);
            // An empty name marks in-memory data with gintDataMode 0 and a read-only name box; a
            // file name sets mode 1.
            if (strFname == "") {
            gintDataMode = 0;
                tStripTxtFName.Text = "MemoryData";
                tStripTxtFName.ReadOnly = true;
            } else {
            gintDataMode = 1;
                tStripTxtFName.ReadOnly = false;
                tStripTxtFName.Text = strFname;
            }
            
            // Undo history is cleared, so undo and redo start disabled.
            clUndo.clear();      //データの初期化
            tsBtnUndo.Enabled = mnuMainUndo.Enabled = cMenuEditUndo.Enabled = false;
            tsBtnRedo.Enabled = mnuMainRedo.Enabled = cMenuEditRedo.Enabled = false;

            // Menus that need loaded data are enabled only when there is at least one byte.
            MenuControl(byteCount > 0);
        }

        //'ファイルの内容が修正されていないか
        //'修正されていたら編集中止するかどうかの判断を仰ぐ
        private DialogResult checkModify() {
            // Bit 0x02 of gintDataMode marks changed data. No question is asked when the form's
            // DialogResult is already OK, and in that case, or when the bit is clear, None is
            // returned.
            if (DialogResult != DialogResult.OK && (gintDataMode & 0x02) == 0x02) {
                return MessageBox.Show("データは変更されています\r\n廃棄しますか？",
                SysName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return DialogResult.None;
        }

    }
}

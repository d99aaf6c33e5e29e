/*
 * Keeps an undo list of MYDATASET edit records for a frmDBCtrl editor in an array that grows as
 * needed. push appends a record, or folds a typed character into the previous record when both are
 * ONECHAR and adjacent; either way iRedoCount is set to the new count. clear resets both counters.
 * clear, and push when blMenu is true, then call the parent's MenuControl.
 */
using System;

namespace OraCool
{
	// Undo Redo 用 FILOクラス

	enum MODELIST
	{
		NOACTION,   // 無統制
		CUTDATA,    // 切取りか削除
		REFORMDATA, // 全テキスト
		PASTEDATA,  // 貼付け または 入力
		REPLACEDATA,// 置換
		ONECHAR,    // 入力
	};

	struct MYDATASET
	{
		public Int32 Addr;      // アドレス
		public Int32 Length;    // 長さ
		public String oldString;// 図前
		public MODELIST Mode;   // モード
		public String newString;// 図後
	}

	class clsFILO
	{
		private Int32 iSetCount;
		private Int32 iBufSize;
		internal Int32 iDatCount;
		internal Int32 iRedoCount;
		private frmDBCtrl myParent;
		internal MYDATASET[] myDataSet;

		public clsFILO(frmDBCtrl frmParent)
		{
			iDatCount = 0;
			iRedoCount = -1;
			iSetCount = 10;
			iBufSize = iSetCount;
			myDataSet = new MYDATASET[iSetCount];
			myParent = frmParent;
		}
		internal void clear()
		{
			MYDATASET stDat;

			stDat.Addr = 0;
			stDat.oldString = null;
			stDat.newString = null;
			stDat.Length = 0;
			stDat.Mode = MODELIST.NOACTION;
			while (iDatCount-- > 0)
				myDataSet[iDatCount] = stDat;
			iDatCount = 0;
			iRedoCount = -1;
			myParent.MenuControl();
		}
		internal bool push(MYDATASET stDat, bool blMenu)
		{
			Int32 i;
			Char wkC;
			MYDATASET[] stTmp;

			if (myParent.txtSQL.ReadOnly == true)
				return false;

			// バッファが足りなければ増やす
			if (iDatCount == iBufSize)
			{
				stTmp = myDataSet;
				i = iBufSize;
				iBufSize += iSetCount;
				myDataSet = new MYDATASET[iBufSize];
				Array.Copy(stTmp, myDataSet, i);
			}
			// 入力なら文字を繋げる
			if (iDatCount > 0)
				if ((stDat.Mode == MODELIST.ONECHAR) && (myDataSet[iDatCount - 1].Mode == MODELIST.ONECHAR) &&
				    (stDat.Addr == myDataSet[iDatCount-1].Addr + myDataSet[iDatCount-1].Length))
				{
					// 記号と英数以外は別々に扱う
					wkC = stDat.newString.ToCharArray(0, 1)[0];
					// Digits, the range A to z (which also takes [ \ ] ^ _ and the backtick) and
					// any code from 127 up are merged; other symbols and spaces start a new
					// record. For example, if the last record is Addr 5, Length 2, ab, typing c at
					// 7 makes it abc with Length 3.
					if ((wkC >= '0') && (wkC <= '9') ||
					   (wkC >= 'A') && (wkC <= 'z') ||
					   (wkC >= 127))
					{
						iDatCount--;
						myDataSet[iDatCount].newString += stDat.newString;
						myDataSet[iDatCount].oldString += stDat.oldString;
						myDataSet[iDatCount].Length += 1;
						iDatCount++;
						// A merged keystroke also ends what can be redone; the menu is left untouched.
						iRedoCount = iDatCount;
						return false;
					}
				}
			// スタックに登録
			myDataSet[iDatCount++] = stDat;
			iRedoCount = iDatCount;
			if (blMenu == true)
				myParent.MenuControl();
			// Returns false on every path.
			return false;
		}
	}
}

/*
 * Keeps the undo and redo history of a binary editor as an array of edit records that grows by ten
 * slots when full. iDatCount counts the records currently applied, and iRedoCount is the index of
 * the last record redo may reapply, so pushing a new record discards any redo beyond it. undo and
 * redo replay one record against a FormBinTA, by writing its binRes and byteCount or calling its
 * ReplaceData, ExchangeData and MoveData. Both return a cursor address and a selection length.
 * Exchanges and moves each span two consecutive records.
 */
using System;
using System.Windows.Forms;

namespace BinTA
{
	//画面の編集記録配列
	internal struct MYDATASET 
	{
		public	int		Addr;			//変更開始位置
		public	int		Length;			//交換長さ
		public	byte[]	oldByteArry;	//アンドゥバッファ
		public	MODELIST Mode;			//変更モード
		public	byte[]	newByteArry;	//リドゥーバッファ
	}

	internal enum MODELIST
	{
		NOACTION		= 0,
		BYTECAHNGE		= 1,	// 1 Byte変更
		CUTDATA			= 2,	// 切り取り
		PASTEDATA		= 3,	// 貼り付け(上書き)
		INSERTDATA		= 4,	// 貼り付け(挿入)
		CLEARALL		= 5,	// 全部削除
		EXCHANGEDATA	= 6,	// データ交換
		MOVEDATA		= 7,	// データ移動
		REPLACEDATA		= 8,	// n のデータ上書き
	}

	internal class clsFILO
	{
		internal int	iDatCount;		//配列数
		/// <summary>
		/// Index of the last redoable record, or -1 when there is none, so redo's check (0 &gt; -1)
		/// stops at once.
		/// </summary>
		internal int	iRedoCount;
		private int		iSetCount;		//増加のため配列拡張数
		private int		iBufSize;		//配列サイズ

		internal MYDATASET[] myDataSet;

		public clsFILO()
		{
			iDatCount = 0;
			iRedoCount = -1;
			iSetCount = 10;
			iBufSize = iSetCount;
			myDataSet = new MYDATASET[iSetCount];
			//MyDataSetクラスから新しく生成されたオブジェクトのメンバ変数が、
			//デフォルトコンストラクタで初期化されます。
		}

		internal bool push(MYDATASET stDat)
		{
			//データをFILOバッファにプッシュ
			int iTmp;

			// Grows by iSetCount slots: with 10 of 10 used, a 20-slot array is made and the 10
			// records are copied over.
			if(iDatCount == iBufSize){	//データが配列サイズになった場合の処理
				MYDATASET[] myOldSet = myDataSet;
				iTmp = iBufSize;
				iBufSize = iBufSize + iSetCount;
				myDataSet = new MYDATASET[iBufSize];
				System.Array.Copy(myOldSet, myDataSet, iTmp);
			}

			// iTmp points at the newest record, or at slot 0 when fewer than two exist.
			if(iDatCount > 1){
				iTmp = iDatCount - 1;
			} else {
				iTmp = 0;
			}
			// A record is appended unless it is a byte change at the same address as the newest
			// record, which is also a byte change; such a record merges into the newest one, so
			// repeated edits of one byte undo in a single step.
			if(stDat.Mode != MODELIST.BYTECAHNGE || 
				stDat.Addr != myDataSet[iTmp].Addr || iDatCount == 0 ||
				myDataSet[iTmp].Mode != MODELIST.BYTECAHNGE){
				//変更データ数＊(Undo->Redo)回数セット
				iRedoCount = iDatCount;
				//セットし増加
				myDataSet[iDatCount++] = stDat;
			} else {
				if(iDatCount > 0){
					//iDatCountは戻されるので１回のみプッシュ(空データがなくなる)
					if(myDataSet[iDatCount-1].Mode == MODELIST.BYTECAHNGE){
						iRedoCount = iDatCount - 1;
						// The merged record keeps its first original byte, so only the new value
						// is replaced.
						if(myDataSet[iDatCount-1].oldByteArry[0] !=  stDat.newByteArry[0] ){
							myDataSet[iDatCount-1].newByteArry = stDat.newByteArry;
						} else {
							// Dropping the entry leaves it as the last entry that can be redone.
							iDatCount = iDatCount - 1;
						}
					}
				}
			}
			return false;
		}

		internal bool redo(FormBinTA binta, out int addr, out int length)
		{
			int iAddr;
			MYDATASET stRD;

			addr = length = 0;
			// Once iDatCount has passed iRedoCount, nothing is left to redo, and true reports
			// that.
			if(iDatCount > iRedoCount){		//最終値なら処理しない
				return true;
			}

			stRD = myDataSet[iDatCount++];
			//カーソル位置
			addr = stRD.Addr;
			//データ長取得
			length = (stRD.newByteArry.GetUpperBound(0)+1);

			switch(stRD.Mode)
			{
				case MODELIST.BYTECAHNGE:
					binta.binRes[stRD.Addr] = stRD.newByteArry[0];
					break;

				case MODELIST.CUTDATA:	//カーソル位置にデータ新規追加(削除)
					binta.ReplaceData(addr, 
						(stRD.oldByteArry.GetUpperBound(0)+1),
						new byte[0],
						true);
						length = 0;				//元に戻した後なので
					break;

				case MODELIST.PASTEDATA:
				case MODELIST.INSERTDATA:	//カーソル位置にデータ新規追加(貼り付け)
				case MODELIST.REPLACEDATA:	//n個のデータ置き替え
					binta.ReplaceData(addr, 
						(stRD.oldByteArry.GetUpperBound(0)+1),
						stRD.newByteArry,
						false);
					break;

				case MODELIST.CLEARALL:		//データ全部削除
					binta.binRes = null;
					binta.byteCount = 0;
					break;

				case MODELIST.EXCHANGEDATA:
					// An exchange uses two records: the first gives one address, and the next
					// gives the other address and the length.
					stRD = myDataSet[iDatCount++];
					iAddr = stRD.Addr;
					length = stRD.Length;
					//データを逆転させる
					binta.ExchangeData(addr, iAddr, length);
					break;

				case MODELIST.MOVEDATA:
					stRD = myDataSet[iDatCount++];
					iAddr = stRD.Addr;
					length = stRD.Length;
					//データを逆転させる
					binta.MoveData(iAddr, addr, length);
					break;
			}
			return false;
		}

		internal bool undo(FormBinTA binta, out int addr, out int length)
		{	
			int iTmp;

			//アンドゥ
			addr = -1;	//-1なら移動しない
			length = 0;	//0は選択しない
			// True is returned when nothing can be undone, both here and after the last record has
			// been undone.
			if(iDatCount == 0){		//先頭なら処理しない
				return true;
			}

			//データ読み込みと減少
			MYDATASET stOrg = myDataSet[--iDatCount];

			//カーソル位置
			addr = stOrg.Addr;
			
			//データ長取得
			length = (stOrg.oldByteArry.GetUpperBound(0)+1);

			switch(stOrg.Mode)
			{
				case MODELIST.BYTECAHNGE:
					//1byte変更
					binta.binRes[stOrg.Addr] = stOrg.oldByteArry[0];
					break;

				case MODELIST.CUTDATA:	//カーソル位置にデータ新規追加(貼り付け)
				case MODELIST.PASTEDATA:
				case MODELIST.REPLACEDATA:
					//y個のデータ置き替え
					binta.ReplaceData(addr, 
						(stOrg.newByteArry.GetUpperBound(0)+1),
						stOrg.oldByteArry,
						false);
					break;

				case MODELIST.INSERTDATA:	//カーソル位置にデータ新規追加(デリート)
					binta.ReplaceData(addr, 
						(stOrg.newByteArry.GetUpperBound(0)+1),
						stOrg.oldByteArry,
						true);
					break;

				case MODELIST.CLEARALL:		//データ全部削除アンドゥ
					// byteCount comes from the saved array's length, which was read into length
					// above.
					binta.binRes = stOrg.oldByteArry;
					binta.byteCount = length;
					break;

				case MODELIST.EXCHANGEDATA:
					// Undo reads the pair from the top down, so the later record must also carry
					// this mode, and the two addresses arrive in the opposite order to redo.
					stOrg = myDataSet[--iDatCount];
					iTmp = stOrg.Addr;
					length = stOrg.Length;
					//データを逆転させる
					binta.ExchangeData(addr, iTmp, length);
					break;

				case MODELIST.MOVEDATA:
					stOrg = myDataSet[--iDatCount];
					iTmp = stOrg.Addr;
					length = stOrg.Length;
					//データを逆転させる
					binta.MoveData(iTmp, addr, length);
					break;
			}
			// Keeps the cursor inside the data when the undo has shortened it.
			if(addr >= binta.byteCount) addr = binta.byteCount - 1;
			return (iDatCount == 0)?true:false;
		}

		//ユーザーＵＩ上でunDo関係作業を破棄するときに呼び出し
		internal void clear()
		{
			MYDATASET stClear;

			stClear.Addr = 0;
			stClear.oldByteArry = null;
			stClear.newByteArry = null;
			stClear.Length = 0;
			stClear.Mode = MODELIST.NOACTION;

			// Blanks every used record so that its byte arrays are no longer held; the loop leaves
			// iDatCount at -1, which is why it is reset afterwards.
			while(iDatCount-- > 0 ){
				myDataSet[iDatCount] = stClear;
			}
			iDatCount = 0;
			iRedoCount = -1;
		}
	}
}

/*
 * Builds two dictionary database files, Yubin.ard and Jigyo.ard, from a UTF-8 comma-separated
 * sample file, taking the input path and output folder from the command line. Input lines are
 * grouped by their first field. For each file, the lower records are written first from cTownRec,
 * or from just after the city block for business names. Prefecture and city records are written
 * after them, because they store the record ranges of the rows below them. sub_Put may spread one
 * entry over several records, so each next record number comes from its return value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace F016
{
	//========================================================================================
	//  辞書ファイル Yubin.ard (郵便番号) と Jigyo.ard (事業所) を見本データから作る。
	//  Yubin02.sub_DbSet と同じ項目配列で、zClasSf の DbDataSet / DbInit / DbGetNewRecNo /
	//  DbDataPut / DbInfoPut を使う。　使い方 : YubinMake.exe 見本データ.txt 出力フォルダ
	//========================================================================================
	class YubinMake
	{
		static Com1.zClasSc sc = new Com1.zClasSc();
		static Com1.zClasSf sf = new Com1.zClasSf();
		const int cTownRec = 10001;		//町村(Yubin) と 事業所住所(Jigyo) の開始レコード (1,000,000 バイトを超える位置)

		static int Main(string[] args)
		{
			// Returns 1 and writes nothing unless the default code page is 932.
			if (Encoding.Default.CodePage != 932)
			{
				Console.Error.WriteLine("YubinMake: Encoding.Default must be Shift-JIS (LANG=ja_JP.SJIS).");
				return 1;
			}
			List<string[]> aK = new List<string[]>();
			List<string[]> aS = new List<string[]>();
			List<string[]> aT = new List<string[]>();
			List<string[]> aJ = new List<string[]>();
			string[] aI = null;
			foreach (string sLine in File.ReadAllLines(args[0], Encoding.UTF8))
			{
				string[] sz = sLine.Split(',');
				switch (sz[0])
				{
					case "I": aI = sz; break;
					case "K": aK.Add(sz); break;
					case "S": aS.Add(sz); break;
					case "T": aT.Add(sz); break;
					case "J": aJ.Add(sz); break;
				}
			}
			string sOut = sc.FileFolderEndYenAddDel(args[1], 1);
			sc.FileFolderMake(sOut);

			//*** Yubin.ard : 県 → 市郡 → 町村 ***
			sub_DbOpen(sOut + "Yubin.ard");
			List<string[]> aCity = new List<string[]>();
			int iRec = cTownRec;
			foreach (string[] s in aS)
			{
				// A town belongs to a city when the town's fields 3 and 4 equal the city's fields
				// 1 and 2; a city with no towns gets a range whose end is one below its start.
				List<string[]> aTown = aT.FindAll(t => t[3] == s[1] && t[4] == s[2]);
				int iS = iRec;
				foreach (string[] t in aTown)
				{
					iRec = sub_Put(iRec, t[1], t[2], t[3], t[4], t[5]);
				}
				aCity.Add(new string[] { s[1], s[2], s[3], sub_Range(iS, iRec - 1) });
			}
			sub_PutKenCity(aK, aCity);
			sub_Info(aI, "");

			//*** Jigyo.ard : 県 → 市郡 → 事業所名 ／ 事業所住所 (cTownRec から) ***
			sub_DbOpen(sOut + "Jigyo.ard");
			aCity.Clear();
			// Business-name records begin after record 47 plus one record for each city that has
			// businesses, the block sub_PutKenCity fills from 48.
			iRec = 48 + aS.FindAll(s => aJ.Exists(j => j[3] == s[1] && j[4] == s[2])).Count;
			int iAdd = cTownRec;
			foreach (string[] s in aS)
			{
				List<string[]> aJig = aJ.FindAll(j => j[3] == s[1] && j[4] == s[2]);
				if (aJig.Count == 0)
				{
					continue;
				}
				int iS = iRec;
				foreach (string[] j in aJig)
				{
					iRec = sub_Put(iRec, j[1], j[2], j[3], j[4], j[5]);
					// Each business also gets an address record in the block from cTownRec; iAdd
					// advances separately from iRec.
					iAdd = sub_Put(iAdd, j[1], "", j[3], j[4], j[6]);
				}
				aCity.Add(new string[] { s[1], s[2], s[3], sub_Range(iS, iRec - 1) });
			}
			sub_PutKenCity(aK, aCity);
			// Stores the start of the address block as six digits in the info area.
			sub_Info(aI, sc.aLeftZeroInt(cTownRec, 6));
			return 0;
		}

		//  DB を新しく作り、町村の位置までのブロックを順に作っておく。
		static void sub_DbOpen(string Fname)
		{
			int[] L = new int[10];
			L[0] = 96;
			L[1] = 1;
			L[2] = 10007;
			L[3] = 20;
			L[4] = 8;
			L[5] = 20;
			L[6] = 40;
			sc.FileDelete(Fname);
			sf.DbDataSet(L, Fname, 200000, 100, 5000, "YubinDic");
			sf.DbInit();
			for (int i = 5001; i <= cTownRec; i += 5000)
			{
				sf.DbGetNewRecNo(i);
			}
		}

		//  県 (1〜47) と 市郡 (48〜) のレコード。項目６は 名前(28バイト) + 下の段の開始・終了レコード
		static void sub_PutKenCity(List<string[]> aK, List<string[]> aCity)
		{
			int iRec = 48;
			for (int i = 0; i < aK.Count; i++)
			{
				int iS = iRec;
				foreach (string[] c in aCity.FindAll(c => c[0] == aK[i][1]))
				{
					iRec = sub_Put(iRec, "", c[2], c[0], c[1], sc.aRightSpaOverCut(c[1], 28) + c[3]);
				}
				// A prefecture is written at record i+1 after its cities, so its range covers
				// their records.
				sub_Put(i + 1, "", aK[i][2], aK[i][1], "", sc.aRightSpaOverCut(aK[i][1], 28) + sub_Range(iS, iRec - 1));
			}
		}

		static string sub_Range(int iS, int iE)
		{
			// Two six-digit numbers side by side; e.g. 48 and 52 give "000048000052".
			return sc.aLeftZeroInt(iS, 6) + sc.aLeftZeroInt(iE, 6);
		}

		static void sub_Info(string[] aI, string sJstart)
		{
			sf.DbInfoPut(1, 10, aI[1]);
			sf.DbInfoPut(11, 6, aI[2]);
			sf.DbInfoPut(17, 6, sJstart);
		}

		//  １件を書込み、次のレコード番号を返す。読み(20バイト)・名前(40バイト)に入らない分は次のレコードへ続ける。
		static int sub_Put(int iRec, string Yubin, string Yomi, string Ken, string City, string Name)
		{
			string[] FildD = new string[20];
			bool bFirst = true;
			do
			{
				FildD[2] = Yubin;
				FildD[3] = sub_Cut(ref Yomi, 20);
				FildD[4] = bFirst ? Ken : "";
				FildD[5] = City;
				FildD[6] = sub_Cut(ref Name, 40);
				// "+" marks that reading or name text is left for the next record, and the loop
				// ends only once both are empty.
				FildD[1] = (Yomi + Name != "") ? "+" : "";
				sf.DbDataPut(iRec, FildD);
				iRec++;
				bFirst = false;
			} while (FildD[1] != "");
			return iRec;
		}

		//  文字の途中で切らずに、先頭から n バイトまでを取り出す。
		static string sub_Cut(ref string s, int n)
		{
			int i = s.Length;
			// Drops characters from the end until the prefix fits in n bytes, so a double-byte
			// character is never split.
			while (sc.aLenB(s.Substring(0, i)) > n)
			{
				i--;
			}
			string sz = s.Substring(0, i);
			s = s.Substring(i);
			return sz;
		}
	}
}

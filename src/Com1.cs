/*
 * Stores fixed-width records in one text file laid out by byte offset, with search, sort and
 * locking built on top. DbDataSet must run first: from a field-width table it computes every area
 * offset into instance fields, and all later Db, Sub and licence calls read those fields. Records
 * sit in blocks of gBlockRecSu slots. Each block repeats the same areas (block header, a per-slot
 * '*' line, use flags, 4-character serials, one index area per indexed field, record lines), so a
 * record is located from its block number and slot alone. Every access opens the file, seeks to an
 * absolute byte position and closes it again through DbNewWrite and DbNewReadLine, while search
 * and sort results go to a separate sub file of fixed-length hit lines headed by a hit count. The
 * class also covers byte-range record locking, CSV conversion, base-80 number strings and a key =
 * value settings file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Com1
{
	public class zClasSf
	{
		
		// ----  aMdb  ----
        string sData1;

        // 警告音
        private static int MessageBeep(uint n)
        {
            // Ignores n and plays the system beep. For the catch blocks that call it, this is the
            // only visible sign of failure besides their "0" or false result.
            System.Media.SystemSounds.Beep.Play();
            return 1;
        }

		public string sf
		{
			get
			{
				return null;
			}
			set
			{
				sData1 = value;
			}
		}

        //========================================================================================
        // Db 
        //========================================================================================
		
		// MdbIndex
		zClasSc sc = new zClasSc();
		
		/// <summary>
		/// For each field i (1-based), the byte offset of that field's search-index area within
		/// block 1, or 0 when the field is not indexed. Entry 0 stays 0, so DbInit's loop from 0
		/// treats the record-width entry as plain data.
		/// </summary>
		int[] gIndexS;
		/// <summary>
		/// gFildB[0] is the caller's record data width (FildB[0]). gFildB[i] is field i's width
		/// with the 10000 index marker already removed.
		/// </summary>
		int[] gFildB;
		/// <summary>
		/// Upper bound on fields read from FildB. The count loop reads FildB[1..100] until it meets
		/// a zero, so a table with no zero terminator needs 101 entries.
		/// </summary>
		int gMaxFildSu = 100;
		/// <summary>
		/// Byte offset of the 300-character line used by the licence methods. It is 0 until
		/// DbDataSet runs, and DbDataLicenceCheck and DbDataLicencePut test for that.
		/// </summary>
		int gSysPcPassStr;
		/// <summary>
		/// Width of the free-form DbInfo header area, given as InfByte. DbInfoPut and DbInfoGet
		/// refuse ranges that end past it.
		/// </summary>
		int gHedByte;
		int gSysDbInfoStr;
		int gSysRecInfoStr;
		int gSysRenbanStr;
		int gSysBlockStr;
		int gSysLanStr;
		int gSys1IndStr;
		int gSys2IndStr;
		/// <summary>
		/// Offset of slot 1's record line in block 1. Record lines follow one another every
		/// gRecByte bytes.
		/// </summary>
		int gDataStr;
		/// <summary>
		/// Byte span of one whole block. Every per-block offset in block n is the block-1 offset
		/// plus (n - 1) times this value.
		/// </summary>
		int gBlockPlusByte;
		int gFildSU;
		/// <summary>
		/// Length of one record line: FildB[0] data bytes plus 1 use-flag character, 4 serial
		/// characters and CRLF.
		/// </summary>
		int gRecByte;
		/// <summary>
		/// Spaces appended after the last field so that each record line fills gRecByte. It equals
		/// FildB[0] minus the sum of the field widths.
		/// </summary>
		int gRecAkiByte;
		int gMaxRec;
		int gMaxBlock;
		int gBlockRecSu;
		string gFname;
		string gDataID;
		int gAddDataByte;
		string gSubFname;
		/// <summary>
		/// Set to 1 by DbKenSort_Stop. Search and sort clear it when they start and test it after
		/// Application.DoEvents, so a stop request is seen only at those points.
		/// </summary>
		int gKenSort_StopFL = 0;
		
		/// <summary>
		/// Computes the file layout from FildB. FildB[0] is the record data width and FildB[1..]
		/// are field widths ending at a zero; a width above 10000 marks an indexed field whose
		/// width is the value minus 10000. MaxRec caps record numbers, InfByte sizes the DbInfo
		/// area and BlockRec is the slot count per block. Nothing is read or written; all offsets
		/// land in instance fields, and "1" is returned on every path.
		/// </summary>
		public string DbDataSet(int[] FildB, string Fname, int MaxRec, int InfByte, int BlockRec, string DataID)
		{
			/*============================================================
			' 【機　能】　DataSetの決定
			' 【引　数】　FildB : WORK-AREA
			' ============================================================*/
			gBlockRecSu = BlockRec;
			// Only warns and then carries on with the given value. Up to 6000 slots, every slot
			// number stays below 6400 and fits the two-character base-80 code that index areas
			// use.
			if (gBlockRecSu >= 6001)
			{
				sc.aMessage("BlockRecを6001以上には､設定できません。", "");
			}

			gFname = Fname;
			gDataID = DataID;
			
			// One flag character and a 4-character serial come before the data, and CRLF ends the
			// line: FildB[0] = 100 gives 107.
			gRecByte = FildB[0] + 5 + 2;
			gMaxRec = MaxRec;
			// Rounds up: MaxRec 2500 with BlockRec 1000 gives 2, plus 1 for the remaining 500, so
			// 3 blocks.
			gMaxBlock = MaxRec / gBlockRecSu;
			if ((MaxRec % gBlockRecSu) > 0)
			{
				gMaxBlock++;
			}
			gHedByte = InfByte;

			// Offsets accumulate in si in the same order in which DbInit writes the header lines;
			// each area adds its content length plus 2 for CRLF. The first 102 bytes are the
			// 100-character ID line, followed by a 320-byte stretch.
			int si = 0;
            //========================================================
            //　暗号パスワードの構造情報の取得バイト数
            //========================================================
			si = si + 100 + 2;
			si = si + 200 + 120;
            //  パスワード領域
            gSysPcPassStr = si;
			// The password line is 300 characters plus CRLF. With the steps before it, this area
			// starts at 422, the record-info line at 724 and the serial line at 1026.
			si = si + 300 + 2;
			
			//  ＤＢ情報・インデックス情報
			gSysRecInfoStr = si;
			si = si + 300 + 2;
			
			//========================================================
			//  連番情報の取得ロケーション
			//========================================================
			gSysRenbanStr = si;
			// The serial line holds the next serial as two identical 9-digit copies (18
			// characters). sub_DbGetRenbanPut compares the copies before trusting the value.
			si = si + 18 + 2;
			
			//========================================================
			//  DB情報の取得バイト数
			//========================================================
			gSysDbInfoStr = si;
			// The DbInfo area and everything after it shift with InfByte: with InfByte 200 the
			// block header starts at 1046 + 202 = 1248.
			si = si + gHedByte + 2;
			
			//========================================================
			//  ＤＢブロック管理の取得バイト数
			//========================================================
			gSysBlockStr = si;
			// From here on, the areas belong to block 1 and repeat at the same relative position
			// in every later block. The block header "#Block0001" is 10 characters.
			si = si + 10 + 2;
			
			// Per slot, this area holds one '*' character, the next area one use-flag character
			// ('1' used, '0' free), and the serial index five characters (a 4-character serial
			// plus '>').
			gSysLanStr = si;
			si = si + gBlockRecSu + 2;
			
			gSys1IndStr = si;
			si = si + gBlockRecSu + 2;
			
			gSys2IndStr = si;
			si = si + gBlockRecSu * 5 + 2;
			
			//========================================================
			// Index サイズの取得
			//========================================================
			gFildSU = 0;
			// Counts fields from FildB[1] up to the first zero width. gFildSU then sizes gIndexS
			// and gFildB, with room left for entry 0.
			for (int i = 1; i <= gMaxFildSu; i++)
			{
				if (FildB[i] == 0)
				{
					break;
				}
				gFildSU++;
			}

			gIndexS = new int[gFildSU + 1];
			gFildB = new int[gFildSU + 1];
			gFildB[0] = FildB[0];
			
			int ix = 0;
			int iz = 0;
			// Index areas are appended in field order. Each holds, per slot, a 2-character slot
			// code, '>' and the field's width; a width of 10030 becomes 30 and reserves BlockRec *
			// 33 + 2 bytes. ix sums the plain widths of all fields, indexed or not.
			for (int i = 1; i <= gFildSU; i++)
			{
				iz = FildB[i];
				if (iz > 10000)
				{
					iz = iz - 10000;
					gIndexS[i] = si;
					si = si + gBlockRecSu * (iz + 3) + 2;
				}
				else
				{
					gIndexS[i] = 0;
				}
				gFildB[i] = iz;
				ix = ix + iz;
			}
			// Record lines start after the last index area. gRecAkiByte below is the unused tail
			// of each line: FildB[0] 100 with fields of 30 and 30 gives 107 - 65 - 2 = 40 spaces.
			gDataStr = si;
			
			//===========================================================
			// ＤＢの１レコード当りのバイト数を修正する。
			//===========================================================
			gRecAkiByte = gRecByte - (ix + 5) - 2;
			
			//===========================================================
			// ＤＢの１ブロックのバイト数を求める。
			//===========================================================
			int s1 = 0;
			// s1 first counts the bytes each slot takes across all block areas: '*' 1, flag 1,
			// serial entry 5, each index entry width + 3, and the record line. s2 counts the
			// indexed fields.
			int s2 = 0;
			
			s1++;
			s1++;
			s1 += 5;
			
			for (int i = 1; i <= gFildSU; i++)
			{
				if (gIndexS[i] > 0)
				{
					s1 = s1 + gFildB[i] + 3;
					s2++;
				}
			}
			s1 += gRecByte;
			s1 *= gBlockRecSu;
			s1 += (s2 + 3) * 2;
			s1 += 12;
			// Multiplied by the slot count, plus one CRLF per line-based area (3 fixed plus one
			// per index) and the 12-byte block header, this is the distance from one block header
			// to the next. Example: BlockRec 100, one index of width 30 and gRecByte 107 give (7 +
			// 33 + 107) * 100 + 8 + 12 = 14720. That matches the areas 12 + 102 + 102 + 502 + 3302
			// + 10700.
			gBlockPlusByte = s1;
			
			return "1";
		}
		
		public string DbDataSet_GetFullPath()
		{
			return gFname;
		}
		
		public int DbDataSet_GetMaxRec()
		{
			return gMaxRec;
		}

        /// <summary>
        /// Creates the file for the layout set by DbDataSet. It writes the whole header in one call
        /// at offset 0, then block 1's header, flag, serial and index areas; record lines are not
        /// written here. Returns false when the user declines to delete an existing file, when any
        /// write reports "0", or on an exception.
        /// </summary>
        public bool DbInit()
        {
            try
            {
                // An existing file is deleted only after the user answers Yes; No leaves the file
                // untouched and returns false.
                if (File.Exists(gFname) == true)
                {
                    if (MessageBox.Show(gFname + " は既に存在します。\r" + "削除してもよろしいですか？", "確認メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        File.Delete(gFname);
                    }
                    else
                    {
                        return false;
                    }
                }

                int ij = 0;
                int ix = 0;
                int iz = 0;

                string sz = "";
                string s9 = "";
                string ScrData = "";

                // DbCheckIdTandoku later reads this line and compares the text between <ID> and
                // </ID> with the expected ID.
                sz = "<ID>" + gDataID + "</ID>" + "  " + "<VER>DBsystem1.2</VER>" + "  " + "<NAME>" + "IxreTia" + "</NAME>";
                // Padded to 100 characters plus CRLF, this fills the 102 bytes that DbDataSet
                // reserves at the very start.
                ScrData = sz.PadRight(100, ' ') + "\r\n";
				
                sz = "";
                for (int i = 1; i <= 5; i++)
                {
                    sz = sz + "\r\n";
                }
                ScrData += sz;
                sz = "/*  このファイルは、システムにより精密に管理されています。*/";
                ScrData = ScrData + sz + "\r\n";
                ScrData += "\r\n";
                sz = "/*  直接、データを変更した場合、使用できなくなります。　  */";
                ScrData = ScrData + sz + "\r\n";
				//
                sz = "";
                for (int i = 1; i <= 92; i++)
                {
                    sz = sz + "\r\n";
                }
                ScrData += sz;
                sz = "";
                // In DbDataSet's order, this blank 300-character line is the area at
                // gSysPcPassStr, where DbDataLicencePut later stores 12-character key entries.
                ScrData = ScrData + sz.PadRight(300, ' ') + "\r\n";

                sz = "";
                // Record-info line: ID, MaxRec, InfByte, BlockRec and "FD", then every width from
                // gFildB[0] on with 10000 added back for indexed fields, then the sum of those
                // widths followed by "E". Widths {100, 10030, 30} with ID X, MaxRec 1000, InfByte
                // 200 and BlockRec 100 give "X,1000,200,100,FD,100,10030,30,160E".
                sz = sz + gDataID + ",";
                sz = sz + gMaxRec.ToString() + ",";
                sz = sz + gHedByte.ToString() + ",";
                sz = sz + gBlockRecSu.ToString() + ",";
                sz = sz + "FD";
                ix = 0;
                for (int i = 0; i <= gFildSU; i++)
                {
                    if (gIndexS[i] > 0)
                    {
                        // ｲﾝﾃﾞｯｸｽ配列
                        iz = gFildB[i] + 10000;
                    }
                    else
                    {
                        // ﾃﾞｰﾀ配列
                        iz = gFildB[i];
                    }
                    sz = sz + ("," + iz.ToString());
                    ix = ix + gFildB[i];
                }
                sz = sz + ("," + ix.ToString() + "E");
                ScrData = ScrData + sz.PadRight(300, ' ') + "\r\n";
                //
                sz = "000000001000000001";
                // Serial counter line: two identical 9-digit copies of the next serial, starting
                // at 1.
                ScrData = ScrData + sz + "\r\n";
                //
                sz = "";
                // DbInfo area of gHedByte spaces; DbInfoPut later overwrites parts of it in place.
                ScrData = ScrData + sz.PadRight(gHedByte, ' ') + "\r\n";

                ij = 0;
                // DbNewWrite signals failure only by returning "0". Each step stops setup there
                // and returns false without undoing the earlier writes.
                if (DbNewWrite(ScrData, ij, gFname) == "0")
                {
                    return false;
                }

				//========================================================
				//  ＤＢブロック管理
				//========================================================
                sz = "#Block0001\r\n";
                ij = gSysBlockStr;
                if (DbNewWrite(sz, ij, gFname) == "0")
                {
                    return false;
                }

                //========================================================
                //  使用分のクリア
                //========================================================
                sz = "";
                // One '*' per slot in the line at gSysLanStr; DbGetNewRecNo writes the same line
                // for new blocks.
                s9 = sz.PadRight(gBlockRecSu, '*') + "\r\n";
                ij = gSysLanStr;
                if (DbNewWrite(s9, ij, gFname) == "0")
                {
                    return false;
                }
				
                sz = "";
                // All use flags start as '0', so DbGetNewRecNo's search for the first '0' finds
                // slot 1 in a new file.
                s9 = sz.PadRight(gBlockRecSu, '0') + "\r\n";
                ij = gSys1IndStr;
                if (DbNewWrite(s9, ij, gFname) == "0")
                {
                    return false;
                }
				
                sz = "";
                // Serial index filled with '0'; DbDataPut later replaces an entry with a real
                // 4-character serial plus '>'.
                s9 = sz.PadRight(5 * gBlockRecSu, '0') + "\r\n";
                ij = gSys2IndStr;
                if (DbNewWrite(s9, ij, gFname) == "0")
                {
                    return false;
                }
				
                for (int i = 1; i <= gFildSU; i++)
                {
                    //========================================================
                    //  検索インデックス保管部、１ブロック全てをクリアする。
                    //========================================================
                    if (gIndexS[i] > 0)
                    {
                        string cd = "";
                        sz = "";
                        sz = sz.PadRight(gFildB[i], ' ');
                        s9 = "";

                        System.Text.StringBuilder sb = new System.Text.StringBuilder();

                        // Each slot entry is its 2-character base-80 slot number, '>' and then
                        // width spaces, so DbIndexGetRec can read the slot back from the two
                        // characters before a '>'. Slot 5 is "05" and slot 81 is "11".
                        for (int i9 = 1; i9 <= gBlockRecSu; i9++)
                        {
                            cd = Cnv10To80(i9, 2);
                            cd = cd.PadLeft(2, '0') + ">";
                            sb.Append(cd + sz);
                        }

                        s9 = sb.ToString();
                        s9 += "\r\n";
                        ij = gIndexS[i];
                        if (DbNewWrite(s9, ij, gFname) == "0")
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception )
            {
                // Any exception, including one from the dialog or from File.Delete, ends setup
                // with a beep and false.
                MessageBeep(0);
                return false;
            }
        }

        /// <summary>
        /// Writes record RecNo from FildD[1..gFildSU]; FildD[0] is not read. A slot already in use
        /// keeps its serial, otherwise a new serial is drawn from the counter. It then writes the
        /// index entries, the record line, the use flag and the serial index entry, in that order.
        /// Returns "1", "0" on a write failure or exception, or "Renban Err" when no serial could
        /// be obtained.
        /// </summary>
        public string DbDataPut(int RecNo, string[] FildD)
        {
			try
			{
				// Record numbers start at 1; 0 or less would point to a slot before block 1.
				if (RecNo <= 0)
				{
					sc.aBeep();
					return "0";
				}
				
				//===========================================================
				//   sz1 : 指定ﾚｺｰﾄﾞ管理ﾌﾞﾛｯｸ番号　
				//   sz2 : 指定ﾌﾞﾛｯｸの位置
				//   sz4 : １ブロックのレコード内の位置
				//===========================================================
				int sz1 = (RecNo - 1) / gBlockRecSu + 1;
				// Block number, block byte offset and slot within the block: BlockRec 100 and
				// RecNo 250 give block 3, offset 2 * gBlockPlusByte and slot 50.
				int sz2 = gBlockPlusByte * (sz1 - 1);
				int sz4 = RecNo - (sz1 - 1) * gBlockRecSu;
				int ix = 0;
				
				string sz = "";
				string sw = "";
				int ij = 0;
                int ik = 0;
                //===========================================================
                //  フラグ処理
                //===========================================================
                sw = "";
                sz = "";
                string s1 = "1";
                sw += s1;
                string se = "";
                // Yields the stored 4-character serial when the slot's flag is '1', else an empty
                // string. Rewriting a used record therefore keeps its serial, and only a free slot
                // advances the counter.
                string sy = sub_DbDataGetRenban80Nomi(RecNo);
                if (sy.Length == 4)
                {
                    se = sy;
                }
                else
                {
                    se = sub_DbGetRenbanPut();
                }
                // "0000" is sub_DbGetRenbanPut's failure value; it is reported before anything is
                // written.
                if (se == "0000")
                {
                    return "Renban Err";
                }
				
				//  ４桁連番の作成
                sw += se;
				//===========================================================
				//  ＤＢの１レコード分の作成
				//===========================================================
                for (int i = 1; i <= gFildSU; i++)
                {
                    ik = gFildB[i];
                    // Each field is cut with sc.aLeftB to width ik, stripped of CR, LF, tab, VT
                    // and FF, padded with spaces and cut again, so it keeps width ik. A line break
                    // inside a value would split the record, because DbNewReadLine stops at a line
                    // break.
                    sz = sc.aLeftB(FildD[i], ik);
                    sz = sc.aMojiDelSitei(sz, "\r");
                    sz = sc.aMojiDelSitei(sz, "\n");
                    sz = sc.aMojiDelSitei(sz, "\t");
                    sz = sc.aMojiDelSitei(sz, "\v");
                    sz = sc.aMojiDelSitei(sz, "\f");
                    sz = sz.PadRight(ik, ' ');
                    sz = sc.aLeftB(sz, ik);
					
                    sw = sw + sz;
                    ij += ik;
					
					//===========================================================
					//  検索用のインデックスを書込む。
					//============================================================
					if (gIndexS[i] > 0)
					{

                        // The index copy also loses '-' and '>'. '>' separates slot code and value
                        // in the index, and DbIndexGetRec searches for '>' followed by the value.
                        // The copy is then padded and cut back to width.
                        sz = sc.aMojiDelSitei(sz, "-");
                        sz = sc.aMojiDelSitei(sz, ">");
                        sz = sz.PadRight(ik, ' ');
                        sz = sc.aLeftB(sz, ik);

                        string sxx = "";
                        sxx = Cnv10To80(sz4, 2);
                        sxx = sxx.PadLeft(2, '0') + ">";
                        sz = sxx + sz;

                        // Index entries are ik + 3 characters each: width 30 and slot 50 put the
                        // entry 33 * 49 = 1617 bytes into the block's index area.
                        ix = gIndexS[i] + sz2 + (ik + 3) * (sz4 - 1);
                        if (DbNewWrite(sz, ix, gFname) == "0")
                        {
                            return "0";
                        }
					}
				}
				
				//===========================================================
				//  レコードの書込み
				//===========================================================
                sz = "";
                sz = sz.PadRight(gRecAkiByte, ' ');
                sw = sw + sz + "\r\n";
                // The record line replaces the slot's line in full: flag '1', serial, fields,
                // gRecAkiByte spaces and CRLF.
                ix = gDataStr + sz2 + gRecByte * (sz4 - 1);
                if (DbNewWrite(sw, ix, gFname) == "0")
                {
                    return "0";
                }
				
				//========================================================
				//  使用フラグ
				//========================================================
                sw = s1;
                // One flag character per slot, so slot 50 is character 49 of the block's flag line
                // counting from 0.
                ix = gSys1IndStr + sz2 + (sz4 - 1);
                if (DbNewWrite(sw, ix, gFname) == "0")
                {
                    return "0";
                }
				
				//========================================================
				//  連番インデックス
				//========================================================
                sw = se + ">";
                // Serial index entries are 5 characters each ("xxxx>"). DbIndexGetRenban relies on
                // this width when it turns a match position back into a slot.
                ix = gSys2IndStr + sz2 + 5 * (sz4 - 1);
                if (DbNewWrite(sw, ix, gFname) == "0")
                {
                    return "0";
                }
				
				return "1";
			}
            catch (Exception )
            {
                MessageBeep(0);
                return "0";
			}
		}
		
		/// <summary>
		/// Frees record RecNo. Index entries lose their value but keep the slot code, the record
		/// line becomes "0" followed by '-' characters, the use flag becomes '0' and the serial
		/// entry becomes four spaces and '&gt;'. The serial counter is not changed, so the counter
		/// never hands out the deleted serial again.
		/// </summary>
		public string DbDataDeleat(int RecNo)
		{
			//   フラグを不使用にする。
			
			try
			{
				if (RecNo <= 0)
				{
					sc.aBeep();
					return "0";
				}
				//
				int sz1 = (RecNo - 1) / gBlockRecSu + 1;
				int sz2 = gBlockPlusByte * (sz1 - 1);
				int sz4 = RecNo - (sz1 - 1) * gBlockRecSu;
				int ix = 0;
				
				string sz = "";
				string sw = "";
				int ij = 0;
				
                sw = "";
                sz = "";
                //===========================================================
                //  検索インデックスの削除
				//===========================================================
				for (int i = 1; i <= gFildSU; i++)
				{
					ij = gFildB[i];
					if (gIndexS[i] > 0)
					{
                        sz = "";
                        sz = sz.PadRight(ij, ' ');

                        string sxx = "";
                        sxx = Cnv10To80(sz4, 2);
                        sxx = sxx.PadLeft(2, '0') + ">";
                        sz = sxx + sz;
						// Same entry offset as in DbDataPut. The slot code is written back with
						// the spaces, so later searches still find the "xx>" boundaries.
						ix = gIndexS[i] + sz2 + (ij + 3) * (sz4 - 1);
						if (DbNewWrite(sz, ix, gFname) == "0")
						{
							return "0";
						}
					}
				}
				//
				//========================================================
				//  レコードのクリア
				//========================================================
				sw = "";
				// The leading "0" makes DbDataGet and the search treat the line as unused. At
				// gRecByte - 2 characters plus CRLF, it covers the old line exactly without
				// touching the next one.
				sz = "0";
				sz = sz.PadRight(gRecByte - 2, '-');
				sw = sw + sz + "\r\n";
				ix = gDataStr + sz2 + gRecByte * (sz4 - 1);
				if (DbNewWrite(sw, ix, gFname) == "0")
				{
					return "0";
				}
				//
				//========================================================
				//  フラグ処理
				//========================================================
				sw = "0";
				ix = gSys1IndStr + sz2 + (sz4 - 1);
				if (DbNewWrite(sw, ix, gFname) == "0")
				{
					return "0";
				}
				
				//========================================================
				//  連番インデックス
				//========================================================
				sz = "";
				// Four spaces plus '>' keep the entry 5 characters long, and a search for "xxxx>"
				// can no longer match this slot.
				sw = sz.PadRight(4, ' ') + ">";
				ix = gSys2IndStr + sz2 + 5 * (sz4 - 1);
				if (DbNewWrite(sw, ix, gFname) == "0")
				{
					return "0";
				}
				
				return "1";
			}
            catch (Exception )
            {
                MessageBeep(0);
                return "0";
            }
		}
		
		/// <summary>
		/// Returns the first record number at or after StartRec whose use flag is '0', scanning
		/// each block's flag line. A block whose flag line is absent or empty is created on the
		/// spot with its header, '*', flag, serial and index areas. Returns -1 after a message when
		/// the number found exceeds MaxRec or every block is full, and 0 on a write failure or
		/// exception. It only finds the number; DbDataPut sets the flag.
		/// </summary>
		public int DbGetNewRecNo(int StartRec)
		{
			
			try
			{
				int si = 0;
				
				string sz = "";
				string sw = "";
				string zz = "";
				int iz = 1;
				int s1 = 0;
				int s2 = 0;
				int s4 = 0;
				
				if (StartRec < 1)
				{
					StartRec = 1;
				}
				// StartRec 150 with BlockRec 100 starts in block 2 at slot 50.
				iz = (StartRec - 1) / gBlockRecSu + 1;
				s2 = StartRec - (iz - 1) * gBlockRecSu;
				
				//  Blockの検索
				int ih = 0;
				
				sz = "";
				for (int i = 1; i <= gMaxBlock; i++)
				{
					si = gBlockPlusByte * (iz - 1);

					s1 = gSys1IndStr + si;
					sz = "";
					// Past the end of the file this read returns null, and that is the cue to
					// create the block.
					sz = DbNewReadLine(s1, gFname);

                    sw = sz;
                    if (i == 1)
                    {
                        // In the starting block only, the slots before s2 are cut off so they are
                        // not offered. The adjustment further down shifts the found position back.
                        if (s2 >= 2 && sz != null && sz != "")
                        {
                            sw = sz.Substring(s2 - 1, sz.Length - s2 + 1);
                        }
                    }
					
					//========================================================
					//  ブロックが無い場合は新規に作成する。
					//========================================================
					if (sw == null || sw == "")
					{
						si = gBlockPlusByte * (iz - 1);
						sz = iz.ToString();
						sz = "#Block" + sz.PadLeft(4, '0') + "\r\n";
						s1 = gSysBlockStr + si;
						if (DbNewWrite(sz, s1, gFname) == "0")
						{
							return 0;
						}
						
						sz = "";
						sw = sz.PadRight(gBlockRecSu, '*');
						sz = sw + "\r\n";
						s1 = gSysLanStr + si;
						if (DbNewWrite(sz, s1, gFname) == "0")
						{
							return 0;
						}
						
						sz = "";
						sw = sz.PadRight(gBlockRecSu, '0');
						sz = sw + "\r\n";
						s1 = gSys1IndStr + si;
						if (DbNewWrite(sz, s1, gFname) == "0")
						{
							return 0;
						}
						
						sz = "";
						sz = sz.PadRight(5 * gBlockRecSu, '0') + "\r\n";
						s1 = gSys2IndStr + si;
						if (DbNewWrite(sz, s1, gFname) == "0")
						{
							return 0;
						}
						
                        for (int i91 = 1; i91 <= gFildSU; i91++)
                        {
                            if (gIndexS[i91] > 0)
                            {
                                string cd = "";
                                sz = "";
                                sz = sz.PadRight(gFildB[i91], ' ');
                                zz = "";
                                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                                for (int i9 = 1; i9 <= gBlockRecSu; i9++)
                                {
                                    cd = Cnv10To80(i9, 2);
                                    cd = cd.PadLeft(2, '0') + ">";
                                    sb.Append(cd + sz);
                                }

                                zz = sb.ToString();

                                zz += "\r\n";
                                s1 = gIndexS[i91] + si;
                                if (DbNewWrite(zz, s1, gFname) == "0")
                                {
                                    return 0;
                                }
                            }
                        }
						// sw still holds the all-'0' flag string written above, so the search
						// below finds slot 1 of the new block.
						sz = "";
						sz = sw;
					}
					
					// The result is treated as a 1-based position in the cut line, with 0 meaning
					// no '0' was found.
					s4 = sc.aInstr(sw, "0");
					if (s4 > 0)
					{
                        if (i == 1)
                        {
                            if (s2 >= 2)
                            {
                                // Restores the slots cut off in the first block. StartRec 150
                                // (block 2, slot 50) with the first '0' at position 3 of the cut
                                // line gives slot 52, which is record 152.
                                s4 = s4 + s2 - 1;
                            }
                        }
                        break;
					}

                    //=================================================================
                    //  全ブロックが使用中の時は、登録限度数のオーバーとする。
                    //=================================================================
                    iz++;
                    if (iz > gMaxBlock)
                    {
                        iz = iz + 5;
                        break;
                    }
				}
				
				ih = s4 + gBlockRecSu * (iz - 1);
				
				// This check also catches a free slot in the last block that lies beyond MaxRec:
				// MaxRec 2500 with BlockRec 1000 refuses slot 600 of block 3 (record 2600).
				if (ih > gMaxRec)
				{
					string er = "登録限度数をオーバーしました。";
					er = er + "(" + gMaxRec.ToString() + ")";
					MessageBox.Show(er, "メッセージ");
					ih = -1;
				}
				
				return ih;
			}
            catch (Exception )
            {
                MessageBeep(0);
                return 0;
			}
		}
		
		/// <summary>
		/// Reads record RecNo into FildD: FildD[0] gets the 4-character serial and
		/// FildD[1..gFildSU] get the fields with trailing spaces removed. Returns "1" for a used
		/// record and "0" for a free slot or a RecNo below 1, leaving FildD untouched. Returns
		/// "-1", with FildD[0..gFildSU] cleared, when no line exists at that position.
		/// </summary>
		public string DbDataGet(int RecNo, string[] FildD)
		{
			if (RecNo > 0)
			{
				int si = 0;
				
				string sz = "";
				string sm = "";
				
				//===========================================================
				//  ＤＢ管理情報の取得（レコード位置情報）
				int sz1 = (RecNo - 1) / gBlockRecSu + 1;
				int sz2 = gBlockPlusByte * (sz1 - 1);
				int sz4 = RecNo - (sz1 - 1) * gBlockRecSu;
				si = gDataStr + sz2 + gRecByte * (sz4 - 1);
				sm = DbNewReadLine(si, gFname);

                if (sm == null)
                {
                    for (int i = 0; i <= gFildSU; i++)
                    {
                        FildD[i] = "";
                    }
                    return "-1";
                }

				//========================================================
				//  使用フラグ
				int ef = 1;
				
				// The first character is the use flag; only '1' counts as a stored record.
				sz = sc.aMidB(sm, ef, 1);
				if (sz != "1")
				{
					return "0";
				}
				//========================================================
				//  連番をFildD(0)に格納する。(4)
				ef = 2;
				// Fields follow the flag and serial back to back, each exactly gFildB[i] wide.
				FildD[0] = sc.aMidB(sm, ef, 4);
				//========================================================
				//  各項目のデータを切り出す。
				ef = ef + 4;
				for (int i = 1; i <= gFildSU; i++)
				{
					FildD[i] = sc.aMidB(sm, ef, gFildB[i]);
                    FildD[i] = FildD[i].TrimEnd();
					ef = ef + gFildB[i];
				}
			}
			else
			{
				return "0";
			}

			return "1";
		}
		
		/// <summary>
		/// Returns the raw record line, flag and serial included, or null when the position lies
		/// past the end of the file. RecNo is not checked.
		/// </summary>
		public string DbDataGetAll(int RecNo)
		{
			int si = 0;
			
			string sm = "";
			
			int sz1 = (RecNo - 1) / gBlockRecSu + 1;
			int sz2 = gBlockPlusByte * (sz1 - 1);
			int sz4 = RecNo - (sz1 - 1) * gBlockRecSu;
			
			si = gDataStr + sz2 + gRecByte * (sz4 - 1);
			sm = DbNewReadLine(si, gFname);

			return sm;
		}
		
		/// <summary>
		/// Tests whether Kendat occurs anywhere in the raw record line. The use flag is not
		/// consulted, so a deleted line can match too.
		/// </summary>
		public bool DbDataGetAllKensaku(int RecNo, string Kendat)
		{
			int si = 0;
			
			string sm = "";
			
			int sz1 = (RecNo - 1) / gBlockRecSu + 1;
			int sz2 = gBlockPlusByte * (sz1 - 1);
			int sz4 = RecNo - (sz1 - 1) * gBlockRecSu;
			si = gDataStr + sz2 + gRecByte * (sz4 - 1);
			sm = DbNewReadLine(si, gFname);

			if (sc.aInstr(sm, Kendat) > 0)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Writes InfoData into the DbInfo header area at 1-based byte StartB, padded and cut with
		/// sc.aLeftB to DataB characters; StartB 11 and DataB 5 write at gSysDbInfoStr + 10. A
		/// range ending past gHedByte shows a message and returns "fales" without writing. "0"
		/// means the write failed.
		/// </summary>
		public string DbInfoPut(int StartB, int DataB, string InfoData)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;

			if (StartB < 1)
			{
				StartB = 1;
			}
			if (StartB + DataB - 1 > gHedByte)
			{
				MessageBox.Show("DbInfoは､書込み領域をオーバーしました。", "確認メッセージ");
				return "fales";
			}

			sz2 = InfoData;
			sz2 = sz2.PadRight(DataB, ' ');
			sz2 = sc.aLeftB(sz2, DataB);
			sz1 = sz2;
			ix = gSysDbInfoStr + StartB - 1;
			if (DbNewWrite(sz1, ix, gFname) == "0")
			{
				return "0";
			}
			
			return "1";
		}
		
		/// <summary>
		/// Reads the DbInfo line and returns DataB characters from StartB with trailing spaces
		/// removed. Unlike DbInfoPut, StartB is not raised to 1 here.
		/// </summary>
		public string DbInfoGet(int StartB, int DataB)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;

			if (StartB + DataB - 1 > gHedByte)
			{
				MessageBox.Show("DbInfoの､読込み指定領域が間違っています。", "確認メッセージ");
				return "fales";
			}

			ix = gSysDbInfoStr;
			sz1 = "";
			sz1 = DbNewReadLine(ix, gFname);
			sz2 = sc.aMidB(sz1, StartB, DataB);
			sz2 = sz2.TrimEnd();
			return sz2;
		}
		
		/// <summary>
		/// Finds the record that carries the decimal serial Renban10. The serial is converted to
		/// its 4-character base-80 form, and each block's serial index line is searched for that
		/// text followed by '&gt;'. Returns the record number, or 0 when none is found.
		/// </summary>
		public int DbIndexGetRenban(int Renban10)
		{
			string sz5 = Cnv10To80(Renban10, 4);
			// Serial 0 encodes as "0000", which is the fill of never-used entries and would match
			// an empty slot, so it is refused.
			if (sz5 == "0000")
			{
				return 0;
			}
			
			int ix = 0;
			int ib = 0;
            int ik = 1;
            int ij = 0;
            int iy = 0;
            int i = 1;
			string sz4 = "";

			for (i = 1; i <= gMaxBlock; i++)
			{
				ij = gBlockPlusByte * (i - 1);
				iy = gSys2IndStr + ij;
				sz4 = "";
				sz4 = DbNewReadLine(iy, gFname);
				if (sz4 == null)
				{
					break;
				}
				// The loop stops at the first block with a match or at the first block whose line
				// is absent; i then names the block used below.
				ib = sc.aInstr(sz4, sz5 + ">");
				if (ib > 0)
				{
					break;
				}
			}

			if (ib > 0)
			{
				// A real entry starts at position 1, 6, 11 and so on. A hit straddling two entries
				// is rejected and the result is 0. Position 46 in block 2 with BlockRec 100 is
				// slot 10, which is record 110.
				if (((ib - 1 + 5) % 5) == 0)
				{
					iy = gBlockRecSu * (i - 1);
					ik = (ib - 1) / 5 + 1;
					ix = ik + iy;
				}
			}
			return ix;
		}

        /// <summary>
        /// Counts the '1' flags in each block's flag line, stopping at the first block whose line
        /// is absent or empty. Only blocks before that one are counted.
        /// </summary>
        public int DbKensuCount()
        {

			// ===========================================================
			//  DB に登録されているレコードを全てチェックし、
			//  件数のカウントを行う。
			//===========================================================
			 
			string sd = "";
			string ss = "";
            int sQ = 0;
            int si = 0;
            int ij = 0;
            int iy = 0;
			
			for (int i = 1; i <= gMaxBlock; i++)
			{
				ij = gBlockPlusByte * (i - 1);
				iy = gSys1IndStr + ij;
				sd = "";
				sd = DbNewReadLine(iy, gFname);
				if (sd == null || sd == "")
				{
					break;
				}
				sQ = sd.Length;
				for (int j = 1; j <= sQ; j++)
				{
					ss = sd.Substring(j - 1, 1);
					if (ss == "1")
					{
						si++;
					}
				}
			}
			return si;
		}
		
        /// <summary>
        /// Looks up field DataDimNo in its index area and returns the first record number at or
        /// after StartRec whose value matches SerchData, or 0. The field must be indexed, since the
        /// area offset comes from gIndexS. AimaiFl 0 requires the value to equal SerchData after
        /// trailing spaces are trimmed. Any other AimaiFl accepts a value that merely starts with
        /// it.
        /// </summary>
        public int DbIndexGetRec(int DataDimNo, string SerchData, int StartRec, int AimaiFl)
        {
            //============================================================
            //  検索インデックスからレコード番号を求める。
            //===========================================================

            string sd = "";
            int si = 0;
            int ix = 0;
            int ij = 0;
            int ik = 0;

            // 基本インデックスを求める
            ik = gIndexS[DataDimNo];
            if (StartRec < 1)
            {
                StartRec = 1;
            }
            //　要求レコードからブロックを求める
            int sz1 = (StartRec - 1) / gBlockRecSu + 1;
            //　要求レコードのブロック内の位置を求める
            int sz4 = StartRec - (sz1 - 1) * gBlockRecSu;

            //  文字類データの長さ
            int is1 = gFildB[DataDimNo];
            
            //  後ろのスペースを消しておくこと
            SerchData = SerchData.TrimEnd();

            int s0 = 0;
            for (int i = sz1; i <= gMaxBlock; i++)
            {
                ij = gBlockPlusByte * (i - 1);
                ix = ik + ij;
                sd = "";
                sd = DbNewReadLine(ix, gFname);
                if (sd == null)
                {
                    break;
                }

                // In the starting block the line is cut at the starting slot's own "xx>" code, so
                // earlier slots are skipped and matches still carry their code. If that code is
                // not found, the search ends.
                sd = sd.TrimEnd();
                if (sz4 > 1)
                {
                    string sxx = "";
                    sxx = Cnv10To80(sz4, 2);
                    sxx = sxx.PadLeft(2, '0') + ">";
                    ij = sc.aInstr(sd, sxx);
                    if (ij == 0)
                    {
                        break;
                    }
                    sd = sd.Substring(ij - 1, sd.Length - (ij) + 1);
                }
                // A match of '>' plus SerchData can only begin at an entry boundary; ij is the
                // 1-based position of that '>'.
                ij = sc.aInstr(sd, ">" + SerchData);
                while (ij > 0)
                {
                    // The slot code is the two characters before '>', and the value is the field
                    // width of text after it.
                    string zz = sc.aMidM(sd, ij - 2, 2);
                    string sxx = sc.aLeftB(sd.Substring(ij), is1);
                    s0 = Cnv80To10(zz);
                    // Example: index line "01>ABC   02>ABD" searched for "AB" hits slot 1 ("ABC")
                    // and slot 2 ("ABD"). In exact mode neither equals "AB", so the result is 0,
                    // while AimaiFl 1 returns record 1 from block 1.
                    if (AimaiFl == 0)
                    {
                        sxx = sxx.TrimEnd();
                        if (sxx != SerchData)
                        {
                            s0 = 0;
                        }
                    }
                    if (s0 > 0)
                    {
                        si = gBlockRecSu * (i - 1);
                        ix = s0 + si;
                        return ix;
                    }
                    // Continues after the current '>': ij serves as a 0-based start one past the
                    // '>' just found, and adding 1 turns the result back into a 1-based position,
                    // or 0 when no further match exists.
                    ij = sd.IndexOf(">" + SerchData, ij, StringComparison.Ordinal) + 1;
                }
                // Blocks after the starting one are searched from slot 1.
                sz4 = 1;
            }
            return 0;
        }
        /// <summary>
        /// Returns the first record number at or after StartRec where SerchData occurs in the
        /// block's flag line, such as "0" for a free slot or "1" for a used one. Returns 0 when
        /// there is none. Trailing spaces of each flag line are trimmed first.
        /// </summary>
        public int DbUseIndexGetRec(string SerchData, int StartRec)
        {
            string sd = "";
            int si = 0;
            int ix = 0;
            int s0 = 0;
            int ij = 0;
            int ik = 0;

            ik = gSys1IndStr;
            if (StartRec < 1)
            {
                StartRec = 1;
            }
            int sz1 = (StartRec - 1) / gBlockRecSu + 1;
            int sz4 = StartRec - (sz1 - 1) * gBlockRecSu;

            for (int i = sz1; i <= gMaxBlock; i++)
            {
                ij = gBlockPlusByte * (i - 1);
                ix = ik + ij;
                sd = "";
                sd = DbNewReadLine(ix, gFname);
                if (sd == null)
                {
                    break;
                }

                sd = sd.TrimEnd();
                if (sz4 > 1)
                {
                    sd = sd.Substring(sz4 - 1, sd.Length - (sz4) + 1);
                }
                ij = sc.aInstr(sd, SerchData);

                if (ij > 0)
                {
                    // Adds back the slots cut off in the starting block: starting slot 50 with a
                    // hit at position 3 gives slot 52.
                    si = ij + sz4 - 1;

                    s0 = si;

                    if (s0 > 0)
                    {
                        si = gBlockRecSu * (i - 1);
                        ix = s0 + si;
                        return ix;
                    }
                }
                sz4 = 1;
            }
            return 0;
        }

        //  Lan-Check
        private FileStream DbLock_FileStream1;
        /// <summary>
        /// Two independent lock slots, chosen by UseNo 1 or 2. Each keeps its lock-file stream and
        /// writer open, because the byte-range lock belongs to the open stream and ends when the
        /// stream is closed.
        /// </summary>
        private StreamWriter DbLock_StreamWriter1;
        private FileStream DbLock_FileStream2;
        private StreamWriter DbLock_StreamWriter2;
        /// <summary>
        /// Byte position locked in slot 1 or 2, or -1 when the slot holds no lock.
        /// </summary>
        int gDbLock_Position1 = -1;
        int gDbLock_Position2 = -1;

        /// <summary>
        /// Checks the header of the file. The two 9-digit serial copies must match and lie between
        /// 1 and 40,000,000, and block 1's header must read "#Block0001". All problems found are
        /// collected into one message, and false is returned when any check failed.
        /// </summary>
        public bool DbCheck_Renban10_BlockIchi()
		{
			int sz1 = 0;
			int se = 0;
			string sd = "";
			string sm = "";
			string s3 = "";
			string sz = "";
			bool bRet = true;
			
			//========================================================
			//  Renban情報の取得
			//========================================================
			sz1 = gSysRenbanStr;
			sd = DbNewReadLine(sz1, gFname);
			sm = sc.aLeftM(sd, 9);
			s3 = sc.aMidM(sd, 10, 9);
			se = sc.aCnvToInt32(sm);
			if (sm != s3)
			{
				sz = sz + "DBファイルの連番管理データが異常です。\r\n";
				bRet = false;
			}
			if (se < 1)
			{
				sz = sz + "DBファイルの連番管理番号(0)が異常です。\r\n";
				bRet = false;
			}
			if (se > 40000000)
			{
				sz = sz + "DBファイルの連番管理番号(4)が異常です。\r\n";
				bRet = false;
			}
			
			//========================================================
			//  ブロック情報の取得
			//========================================================
			sz1 = gSysBlockStr;
			sd = DbNewReadLine(sz1, gFname);
			if (sd != "#Block0001")
			{
				sz = sz + "DBファイルのブロック番号が異常です。\r\n";
				bRet = false;
			}

			if (!bRet)
			{
				sz = sz + "\r\n";
				sz = sz + "このDBファイルは、破損しています。\r\n\r\n";
				sz = sz + "(　" + gFname + "　)";
				MessageBox.Show(sz, "エラーメッセージ");
			}
			
			return bRet;
		}

        /// <summary>
        /// Reads the first line of FolderFile and checks that the text between &lt;ID&gt; and
        /// &lt;/ID&gt; equals DataID. Shows a message and returns false when the tags are absent,
        /// when nothing lies between them, or when the text differs.
        /// </summary>
        public bool DbCheckIdTandoku(string DataID, string FolderFile)
        {
            string sD7 = "";
            int ih = 0;
            sD7 = DbNewReadLine(ih, FolderFile);

            int iC1 = sc.aInstr(sD7, "<ID>");
            int iC2 = sc.aInstr(sD7, "</ID>");
            //
            if (iC1 >= iC2 || iC2 == 0)
            {
                MessageBox.Show("データファイルのＩＤが見つかりません。",
                    "メッセージ");
                return false;
            }

            // Length between the tags: in "<ID>AB</ID>" the tags are at positions 1 and 7, so 7 -
            // 1 - 4 = 2 characters starting at position 5.
            int i9 = iC2 - iC1 - 4;
            if (i9 > 0)
            {
                string sf = "";
                sf = sc.aMidM(sD7, iC1 + 4, i9);
                if (sf != DataID)
                {
                    MessageBox.Show("データファイルのＩＤが異なります。" + "\r" + "( ID=" + sf + " )",
                        "確認メッセージ");
                    return false;
                }


            }
            else
            {
                MessageBox.Show("データＩＤが見つかりません。",
                "メッセージ");
                return false;
            }
            return true;
        }

        //========================================================================================
        //  Db Sub :  内部関数
        //========================================================================================
        private string sub_DbGetRenbanPut()
		{
			
			/*============================================================
			' 【機　能】　連番を読みﾌﾟﾗｽ１して戻す
			' ============================================================*/
			int sz1 = 0;
			// Returns the current serial in 4-character base-80 form and stores serial + 1 in both
			// 9-digit copies. Returns "0000" when the copies differ, when the serial exceeds
			// 40,000,000 or when the write fails. A counter of 81 returns "0011" and writes
			// "000000082000000082".
			int se = 0;
			int si = 0;
			string sd = "";
			string sm = "";
			string s3 = "";
			string sz = "";
			string zz = "";
			
			sz1 = gSysRenbanStr;
			sd = DbNewReadLine(sz1, gFname);
			sm = sc.aLeftM(sd, 9);
			s3 = sc.aMidM(sd, 10, 9);
			// Both copies must agree; a mismatch leaves the counter untouched.
			if (sm == s3)
			{
				se = sc.aCnvToInt32(sm);
				// 40,000,000 stays within four base-80 digits, so every serial handed out fits the
				// 4-character field.
				if (se > 40000000)
				{
					sz = "DBファイルの連番(4)がオーバーしました。\r\n\r\n";
					sz = sz + "(　DbGetRenban()　)";
					MessageBox.Show(sz, "エラーメッセージ");
					return "0000";
				}
				sm = Convert.ToString(se);
				sm = sm.PadLeft(9, '0');
				
				si = se + 1;
				sz = Convert.ToString(si);
				sz = sz.PadLeft(9, '0');
				sz = sc.aLeftM(sz, 9);
				
				if (DbNewWrite(sz + sz, sz1, gFname) == "0")
				{
					return "0000";
				}
				
				zz = Cnv10To80(se, 4);
				return zz;
			}
			
			return "0000";
		}
		
		private string sub_DbDataGetRenban80Nomi(int RecNo)
		{
			
			// Returns the 4 serial characters of record RecNo when its flag is '1', otherwise an
			// empty string. DbDataPut uses this to keep an existing serial.
			int si = 0;
			string sz = "";
			string sz2 = "";
			
			int s1 = (RecNo - 1) / gBlockRecSu + 1;
			int s2 = gBlockPlusByte * (s1 - 1);
			int s4 = RecNo - (s1 - 1) * gBlockRecSu;
			si = gDataStr + s2 + gRecByte * (s4 - 1);
			sz = DbNewReadLine(si, gFname);
			//========================================================
			//  使用フラグ + 連番
			int iPos = 1;
			
			string sFlag = sc.aMidB(sz, iPos, 1);
            if (sFlag != "1")
			{
				return "";
			}

			iPos = 2;
			sz2 = sc.aMidB(sz, iPos, 4);
			return sz2;
		}
		
		// ---- SubFile ----
		public void SubFileSimpSet(string SubFname)
		{
			// Simple mode has no extra data, so each hit line is 16 bytes: 9 + 4 + 1 + CRLF.
			SubFileSet(0, SubFname);
		}
		
		public int SubFileSimpGetData(int SubRec)
		{
			int SubData = 0;
			string AsterFL = "";
			// With a cap of 10,000,000, only an absent line ends the read, not the stored count.
			int Goukei = 10000000;
			string x1 = "";
			string x2 = "";
			
			bool b = SubFileGetData(SubRec, ref SubData, ref AsterFL, Goukei, ref x1, ref x2);
			if (!b)
			{
				SubData = 0;
			}
			
			return SubData;
		}
		
		public int SubFileSimpGetDataA(int SubRec, ref string RenBan80, int SubGoukei, ref string AsterFL)
		{
			int SubData = 0;
			string x1 = "";
			bool b = SubFileGetData(SubRec, ref SubData, ref RenBan80, SubGoukei, ref AsterFL, ref x1);
			if (!b)
			{
				SubData = 0;
			}
			return SubData;
		}
		
		public void SubFileSimpPutData(int SubRec, int DataRec)
		{
			string x1 = "";
			string x2 = "";
			string x3 = "";
			SubFilePutData(SubRec, DataRec, x1, x2, x3);
		}
		
		public void SubFileSimpPutDataA(int SubRec, int DataRec, string RenBan80, string AsterFL)
		{
			string x1 = "";
			SubFilePutData(SubRec, DataRec, RenBan80, AsterFL, x1);
		}
		
		public int SubFileSimpGetGoukei()
		{
			int SubGoukei = 0;
			SubFileGetGoukei(ref SubGoukei);
			return SubGoukei;
		}
		
		public void SubFileSimpPutGoukei(int SubGoukei)
		{
			SubFilePutGoukei(SubGoukei);
		}
		
		/// <summary>
		/// Sets the sub file and the width of the extra data appended to each hit line. Both values
		/// are read by every Sub, search and sort method.
		/// </summary>
		public void SubFileSet(int AddDataByte, string SubFname)
		{
			gAddDataByte = AddDataByte;
			gSubFname = SubFname;
		}
		
		public string SubFileInit(string SubDataID)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			if (System.IO.File.Exists(gSubFname))
			{
				System.IO.File.Delete(gSubFname);
			}
			
			sz1 = "000000000";
			sz2 = sz1 + "\r\n";
			
			sz1 = SubDataID;
			sz1 = sz1.PadRight(20, ' ');
			sz2 = sz2 + sz1 + "\r\n";
			
			sz1 = "";
			sz1 = sz1.PadRight(200, ' ');
			sz2 = sz2 + sz1 + "\r\n";
			
			ix = 0;
			if (DbNewWrite(sz2, ix, gSubFname) == "0")
			{
				return "0";
			}
			
			return "1";
		}
		
		/// <summary>
		/// Writes hit line SubRec (9-digit DataRec, RenBan80, AsterFL, then AddData padded to
		/// gAddDataByte, then CRLF) at 235 + (SubRec - 1) * (16 + gAddDataByte). RenBan80 must be
		/// at most 4 characters and AsterFL at most 1, as the pads below only lengthen. SubRec 3
		/// with no extra data lands at 235 + 32 = 267.
		/// </summary>
		public string SubFilePutData(int SubRec, int DataRec, string RenBan80, string AsterFL, string AddData)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			sz2 = "";
			sz2 = Convert.ToString(DataRec);
			sz2 = sz2.PadLeft(9, '0');
			sz1 = sz2;
			
			sz2 = RenBan80;
			sz2 = sz2.PadLeft(4, '0');
			sz1 = sz1 + sz2;
			
			// An empty AsterFL becomes "-".
			sz2 = AsterFL.PadLeft(1, '-');
			sz1 = sz1 + sz2;
			
			sz2 = "";
			if (gAddDataByte > 0)
			{
				sz2 = AddData;
				sz2 = sz2.PadRight(gAddDataByte, ' ');
				sz2 = sc.aLeftB(sz2, gAddDataByte);
			}
			sz1 = sz1 + sz2 + "\r\n";
			
			ix = 235 + (SubRec - 1) * (16 + gAddDataByte);
			if (DbNewWrite(sz1, ix, gSubFname) == "0")
			{
				return "0";
			}
			
			return "1";
		}
		
		/// <summary>
		/// Reads hit line SubRec into the ref values, which are reset first (DataRec -1, strings
		/// empty). Returns false when SubRec exceeds SubGoukei or no line exists there; the count
		/// stored on disk is not consulted.
		/// </summary>
		public bool SubFileGetData(int SubRec, ref int DataRec, ref string RenBan80, int SubGoukei, ref string AsterFL, ref string AddData)
		{
			DataRec = -1;
			RenBan80 = "";
			AsterFL = "";
			AddData = "";
			
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			if (SubRec > SubGoukei)
			{
				return false;
			}
			
			ix = 235 + (SubRec - 1) * (16 + gAddDataByte);
			sz2 = DbNewReadLine(ix, gSubFname);
			if (sz2 == null)
			{
				return false;
			}
			
			// Columns: 1-9 record number, 10-13 serial, 14 flag, 15 onward extra data.
			sz1 = sc.aLeftM(sz2, 9);
			DataRec = sc.aCnvToInt32(sz1);
			
			RenBan80 = sc.aMidM(sz2, 10, 4);
			
			AsterFL = sc.aMidM(sz2, 14, 1);
			AddData = "";
			if (gAddDataByte > 0)
			{
				AddData = sc.aMidB(sz2, 15, gAddDataByte);
			}
			return true;
		}
		
        public string SubFileGetDataID()
        {
            string sz1 = "";
            string sz2 = "";
            int ix = 0;

            // Byte 11 is the start of the ID line, right after "000000000" and CRLF.
            ix = 11;
            sz1 = "";
            sz1 = DbNewReadLine(ix, gSubFname);
            sz2 = sc.aMidB(sz1, 1, 20);
            sz2 = sz2.TrimEnd();
            return sz2;
        }
		
		public string SubFileDelete()
		{
			if (System.IO.File.Exists(gSubFname))
			{
				System.IO.File.Delete(gSubFname);
			}
			return "1";
		}

		public string SubFilePutGoukei(int SubGoukei)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			// The count is written over the first 9 characters without CRLF, so the header's
			// existing CRLF stays in place. The count must stay below 1,000,000,000 to fit.
			sz1 = Convert.ToString(SubGoukei);
			sz1 = sz1.PadLeft(9, '0');
			sz2 = sz1;
			
			ix = 0;
			if (DbNewWrite(sz2, ix, gSubFname) == "0")
			{
				return "0";
			}
			
			return "1";
		}
		
		public string SubFileGetGoukei(ref int SubGoukei)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			ix = 0;
			sz2 = DbNewReadLine(ix, gSubFname);
			if (sz2 == null)
			{
				return "0";
			}
			
			sz1 = sc.aLeftM(sz2, 9);
			SubGoukei = sc.aCnvToInt32(sz1);
			return "1";
		}
		
		public string SubFilePutInfo(int StartB, int DataB, string InfoData)
		{
			string sz1 = "";
			string sz2 = "";
			int ix = 0;
			
			if (StartB < 1)
			{
				StartB = 1;
			}
			// The info area is 200 characters starting at byte 33 (11 + 22), so StartB 1 writes at
			// 33.
			if (StartB + DataB - 1 > 200)
			{
				MessageBox.Show("SubInfoの､書込み指定領域が間違っています。", "確認メッセージ");
				return "fales";
			}
			
			sz2 = InfoData;
			sz2 = sz2.PadRight(DataB, ' ');
			sz2 = sc.aLeftB(sz2, DataB);
			sz1 = sz2;
			ix = 33 + StartB - 1;
			if (DbNewWrite(sz1, ix, gSubFname) == "0")
			{
				return "0";
			}
			
			return "1";
		}
		
		public string SubFileGetInfo(int StartB, int DataB)
		{
            string sz1 = "";
            string sz2 = "";
            int ix = 0;

			if (StartB + DataB - 1 > 200)
			{
				MessageBox.Show("SubInfoの､読込み指定領域が間違っています。", "確認メッセージ");
				return "fales";
			}

			ix = 33;
			sz1 = "";
			sz1 = DbNewReadLine(ix, gSubFname);
			sz2 = sc.aMidB(sz1, StartB, DataB);
			sz2 = sz2.TrimEnd();
			return sz2;
        }

        /// <summary>
        /// Builds a fixed-width string from AddDim[1..] using the widths listed in KanmaPatan, such
        /// as "3,2": "ab" and "x" give "ab x ". The width array holds at most 19 widths, at indices
        /// 1 to 19.
        /// </summary>
        public string SubAddDataSakusei(string KanmaPatan, string[] AddDim)
        {

            int[] iBstart = new int[20];
            int iP = KanmaPatan.Length;
            int iD = 0;
            string sd = "";
            string ss = "";

            // Reads one character at a time: digits collect in ss and each comma stores the width
            // collected so far. A final width with no comma after it is stored after the loop.
            for (int i = 1; i <= iP; i++)
            {
                sd = sc.aMidM(KanmaPatan, i, 1);
                if (sd == ",")
                {
                    iD++;
                    iBstart[iD] = sc.aCnvToInt32(ss);
                    ss = "";
                }
                else
                {
                    ss += sd;
                }
            }
            if (ss.Length > 0)
            {
                iD++;
                iBstart[iD] = sc.aCnvToInt32(ss);
            }

            sd = "";
            ss = "";
            for (int i = 1; i <= iD; i++)
            {
                sd = AddDim[i];
                sd = sd.PadRight(iBstart[i], ' ');
                sd = sc.aLeftB(sd, iBstart[i]);
                ss += sd;

            }
            return ss;
        }

        /// <summary>
        /// Reverse of SubAddDataSakusei: cuts AddData at the widths listed in KanmaPatan and stores
        /// each piece, with trailing spaces trimmed, in AddDim[1..].
        /// </summary>
        public void SubAddDataBunkai(string KanmaPatan, string AddData, string[] AddDim)
        {

            int[] iBstart = new int[20];
            int iP = KanmaPatan.Length;
            int iD = 0;
            string sd = "";
            string ss = "";

            for (int i = 1; i <= iP; i++)
            {
                sd = sc.aMidM(KanmaPatan, i, 1);
                if (sd == ",")
                {
                    iD++;
                    iBstart[iD] = sc.aCnvToInt32(ss);
                    ss = "";
                }
                else
                {
                    ss += sd;
                }
            }
            if (ss.Length > 0)
            {
                iD++;
                iBstart[iD] = sc.aCnvToInt32(ss);
            }

            int si = 1;
            sd = "";
            for (int i = 1; i <= iD; i++)
            {
                sd = sc.aMidB(AddData, si, iBstart[i]);
                AddDim[i] = sd.TrimEnd();
                si += iBstart[i];
            }
        }

        /// <summary>
        /// Only sets the flag. It takes effect when a running search or sort next checks it after
        /// Application.DoEvents, and that DoEvents call is also what lets a UI event reach this
        /// method while those loops run.
        /// </summary>
        public void DbKenSort_Stop()
        {
            gKenSort_StopFL = 1;
        }

        public int DbKensakuDb(string Jyouken, string FildDimNoM, int KensakuFL, int UnitRecSu, int StartRec, int EndRec)
        {
            //  Db検索
            //
            int ret = DbKensakuMain(Jyouken, FildDimNoM, KensakuFL, 0, UnitRecSu, StartRec, EndRec);
            return ret;
        }

        public int DbKensakuSub(string Jyouken, string FildDimNoM, int KensakuFL, int UnitRecSu)
        {
            //  Sub検索
            //  Sub更新
            int ret = DbKensakuMain(Jyouken, FildDimNoM, KensakuFL, 1, UnitRecSu, 0, 0);
            return ret;
        }

        public int DbKensakuMain(string Jyouken, string FildDimNoM, int KensakuFL, int Main0_Sub1_FL, int UnitRecSu, int StartRec, int EndRec)
        {
            //  Db検索とSub検索
            //
            Jyouken = Jyouken.Replace("　", " ");
            Jyouken = Jyouken.Trim();

            if (Jyouken == "")
            {
                return 0;
            }

            // ==============================
            //  集計初期化
            // ==============================
            int SubGoukei = 0;
            if (Main0_Sub1_FL == 1)
            {
                SubFileGetGoukei(ref SubGoukei);
                if (SubGoukei == 0)
                {
                    return 0;
                }
            }

            //  Control
            gKenSort_StopFL = 0;
            // The stored count is set to 0 first, so a run ended by a stop request leaves a count
            // of 0.
            SubFilePutGoukei(0);

            // ========================================================================
            //  検索項目の切り出し配列
            // ========================================================================
            string[] FildDimNoD = new string[20];
            int[] aFildDimNo = new int[20];
            int iD = 0;

            // FildDimNoM lists the fields to match, separated by ':', such as "2:5"; at most 20
            // are used.
            iD = sc.aMojiBunkatuDim(FildDimNoM, ":", FildDimNoD);
            if (iD > 20)
            {
                iD = 20;
            }
            //
            for (int i = 1; i <= iD; i++)
            {
                aFildDimNo[i - 1] = sc.aCnvToInt32(FildDimNoD[i - 1]);
            }

            string sd = "";
            string sz = "";
            int isJP = Jyouken.Length;

            int re = 0;
            int iD9 = 0;

            // ========================================================================
            //  検索条件の切り出し配列
            // ========================================================================
            string[] aKenJyouken = new string[10];
            int sP = 0;

            //  KensakuFl : 1 OR条件 / 2 AND条件

            if (KensakuFL == 1 || KensakuFL == 2)
            {
                // KensakuFL 1 (any term) or 2 (all terms): the condition is split on spaces into
                // up to 5 terms, stored from aKenJyouken[1].
                for (int i9 = 1; i9 <= isJP; i9++)
                {
                    sd = sc.aMidM(Jyouken, i9, 1);
                    if (sd != " ")
                    {
                        sz = sz + sd;
                    }

                    if (sd == " " && sz != "")
                    {
                        re++;
                        aKenJyouken[re] = sz;
                        sz = "";
                        if (re == 5)
                        {
                            break;
                        }
                    }
                }

                //  最後の条件の格納
                if (sz != "")
                {
                    re++;
                    aKenJyouken[re] = sz;
                    sz = "";
                }

                // ============================================
                //  取り出し終わりの配列数
                // ============================================
                sP = re;
            }
            else
            {
                //  完全一致・末部一致・頭部一致・部分一致
                KensakuFL = 10;

                // Any other KensakuFL means pattern mode on a single term. A leading '*' (half or
                // full width) means ends-with (11), a trailing one starts-with (12), both contains
                // (13), and none means exact (10).
                string sHead = sc.aLeftM(Jyouken, 1);
                string sTail = sc.aRightM(Jyouken, 1);
            
                if (sHead == "*" || sHead == "＊")
                {
                    KensakuFL = 11;
                    Jyouken = sc.aRightM(Jyouken, (Jyouken.Length - 1));
                    // iD9 is the term length, used by the ends-with test.
                    iD9 = Jyouken.Trim().Length;
                }
                if (sTail == "*" || sTail == "＊")
                {
                    Jyouken = sc.aLeftM(Jyouken, Jyouken.Length - 1);
                    if (KensakuFL == 11)
                    {
                        KensakuFL = 13;
                    }
                    else
                    {
                        KensakuFL = 12;
                    }
                }
                
                re = 1;
                aKenJyouken[re] = Jyouken.Trim();
                sP = re;
            }

            int we = 0;
            // In data mode, we holds the record before the next one to read: a StartRec below 1
            // starts at record 1, and an EndRec of 0 becomes 10,000,000.
            we = StartRec - 1;
            if (we < 0)
            {
                we = 0;
            }
            if (EndRec == 0)
            {
                EndRec = 10000000;
            }
            //
            string[] aDcheck = new string[gFildSU + 10];
            int sPP = 0;

            string sw = "0";
            string sc1 = "";
            string svv = "";
            string sv1 = "";
            
            string sz2 = "";
            string sv2 = "";
            string sc2 = "";
            string sKen = "";
            bool b1 = false;
            int iy = 0;
            int si = 0;
            int se = 0;

            int s1 = 0;
            int s4 = 0;
            int eM = 0;
            int s1M = 0;
            int s2M = 0;
            int s4M = 0;

            int ssss = 1;

            for (s1 = 1; s1 < 10000000; s1++)
            {
                if (Main0_Sub1_FL == 1)
                {
                    // Sub mode: we gets the record number, sz2 the serial, sv2 the flag and sv1
                    // the extra data of hit line s1.
                    b1 = SubFileGetData(s1, ref we, ref sz2, SubGoukei, ref sv2, ref sv1);
                    if (!b1)
                    {
                        break;
                    }
                }
                else
                {
                    // -------- Db検索 --------
                    we = we + 1;
                    sv2 = "-";
                    //
                    if (UnitRecSu >= 1)
                    {
                        // Unit pre-check: when we reaches a new unit, sub_UnitSearch reads
                        // UnitRecSu record lines at once, and if none contains any term, the whole
                        // unit is skipped. With UnitRecSu 100 from record 1, a miss sets we to
                        // 100, so the next pass tests record 101.
                        if (we >= ssss)
                        {
                            bool bUnit = sub_UnitSearch(we, UnitRecSu, sP, aKenJyouken);
                            ssss = we + UnitRecSu;
                            if (bUnit == false)
                            {
                                we = we + UnitRecSu - 1;
                            }
                        }
                    }
                    if (we > EndRec)
                    {
                        break;
                    }
                }
                
                iy = 0;
                sc1 = "";
                sw = "0";

                s1M = 0;
                
                //  レコードの位置を求める。
                eM = (we - 1) / gBlockRecSu + 1;
                s1M = gBlockPlusByte * (eM - 1);
                s2M = we - (eM - 1) * gBlockRecSu;
                s4M = gDataStr + s1M + gRecByte * (s2M - 1);
                
                // An absent line means the end of the file and ends the scan.
                sc1 = DbNewReadLine(s4M, gFname);
                if (sc1 == null)
                {
                    break;
                }

                //  使用フラグ
                iy = 1;
                sw = sc.aMidB(sc1, iy, 1);
                
                //  条件を含むレコードか
                sPP = 0;
                // Cheap pre-filter on the raw line: a record with no term anywhere in it is
                // skipped without parsing.
                for (se = 1; se <= sP; se++)
                {
                    if (sc.aInstr(sc1, aKenJyouken[se]) > 0)
                    {
                        sPP = 1;
                        break;
                    }
                }

                
                if (sPP == 1)
                {
                    // Lets UI events run, including a DbKenSort_Stop call. The stop flag is
                    // checked only here, on records that pass the pre-filter.
                    System.Windows.Forms.Application.DoEvents();

                    // ======================================
                    //  中断 コントロール
                    // ======================================
                    if (gKenSort_StopFL == 1)
                    {
                        sc.aMessage("検索処理が、強制中断されました。", "");
                        return 0;
                    }

                    iy++;
                    aDcheck[0] = sc.aMidB(sc1, iy, 4);
                    iy = iy + 4;
                    for (s1M = 1; s1M <= gFildSU; s1M++)
                    {
                        aDcheck[s1M] = sc.aMidB(sc1, iy, gFildB[s1M]);
                        aDcheck[s1M] = aDcheck[s1M].TrimEnd();
                        iy = iy + gFildB[s1M];
                    }

                    sz2 = aDcheck[0];

                    // Only used records are matched; free and deleted lines are ignored even when
                    // they pass the pre-filter.
                    if (sw == "1")
                    {
                        // A single field is matched as it stands. Several fields are trimmed and
                        // joined, each followed by "<<", and the terms are searched in that text.
                        if (iD == 1)
                        {
                            sc1 = aDcheck[aFildDimNo[0]];
                        }
                        else
                        {
                            sc1 = "";
                            for (s1M = 1; s1M <= iD; s1M++)
                            {
                                sc1 = sc1 + aDcheck[aFildDimNo[s1M - 1]].Trim() + "<<";
                            }
                        }
                        // With fields "Tokyo" and "Osaka", the OR terms "kyo zz" match, but the
                        // same terms under AND do not.
                        switch (KensakuFL)
                        {
                            case 1:
                                svv = "0";
                                for (s1M = 1; s1M <= sP; s1M++)
                                {
                                    s2M = sc.aInstr(sc1, aKenJyouken[s1M]);
                                    if (s2M > 0)
                                    {
                                        svv = "1";
                                        break;
                                    }
                                }
                                break;

                            case 2:
                                svv = "1";
                                for (s1M = 1; s1M <= sP; s1M++)
                                {
                                    s2M = sc.aInstr(sc1, aKenJyouken[s1M]);
                                    if (s2M == 0)
                                    {
                                        svv = "0";
                                        break;
                                    }
                                }
                                break;

                            default:
                                svv = "0";
                                s1M = 1;
                                sc2 = sc1.Trim();
                                sKen = aKenJyouken[s1M];
                                switch (KensakuFL)
                                {
                                    case 11:

                                        // Ends-with: the last occurrence must end exactly at the
                                        // end of the text. "*abc" against "xxabc" gives last index
                                        // 2 + 1 = 3, and 3 + 3 - 1 = 5 equals the length.
                                        s4 = sc2.LastIndexOf(sKen, StringComparison.Ordinal) + 1;
                                        if (s4 > 0)
                                        {
                                            if (sc2.Length == (s4 + iD9 - 1))
                                            {
                                                svv = "1";
                                            }
                                        }
                                        break;

                                    case 12:

                                        if (sc.aInstr(sc2, sKen) == 1)
                                        {
                                            svv = "1";
                                        }
                                        break;

                                    case 13:

                                        if (sc.aInstr(sc2, sKen) > 0)
                                        {
                                            svv = "1";
                                        }
                                        break;

                                    default:
                                        if (sc2 == sKen)
                                        {
                                            svv = "1";
                                        }
                                        break;
                                }
                                break;
                        }
                        //
                        if (svv == "1")
                        {
                            // On a hit, the record number, its serial, the flag carried over from
                            // the sub list ("-" in data mode) and its extra data are written as
                            // hit line si.
                            si++;
                            SubFilePutData(si, we, sz2 , sv2 , sv1);
                        }
                    }
                    
                }
            }
            //
            SubFilePutGoukei(si);

            //
            return si;
        }

        /// <summary>
        /// Returns false only when none of the terms occurs in the UnitRecSu record lines starting
        /// at StartRec. True means the records must be checked one by one.
        /// </summary>
        private bool sub_UnitSearch(int StartRec, int UnitRecSu, int DimJyoukenSu, string[] DimJyouken)
        {
            bool brnd = false;
            
            // Start Recordのブロックとブロック内レコード位置を求める
            int q1 = StartRec;
            int q2 = gRecByte * UnitRecSu;
            int z1 = (q1 - 1) / gBlockRecSu + 1;
            int s1Z = gBlockPlusByte * (z1 - 1);
            int s4Z = q1 - (z1 - 1) * gBlockRecSu;
            
            int sI1 = gDataStr + s1Z + gRecByte * (s4Z - 1);
            // A unit that crosses the end of a block is not contiguous on disk, since other block
            // areas follow the last slot, so it is always left to the per-record check.
            if (s4Z + UnitRecSu - 1 > gBlockRecSu)
            {
                return true;    // ブロックをまたぐ単位は、レコードごとに調べる
            }


            // Reads gRecByte * UnitRecSu - 1 bytes as Shift-JIS text, starting at the first record
            // line.
            string sc1 = FileByteRead(sI1, q2 - 1, gFname);



            for (int i = 1; i <= DimJyoukenSu; i++)
            {

                if (sc.aInstr(sc1, DimJyouken[i]) > 0)
                {
                    brnd = true;
                    break;
                }
            }

            return brnd;
        }
                
        /// <summary>
        /// Sorts either all used records (Main0_Sub1_FL 0) or the records listed in the sub file
        /// (1) by field FildDimNo, in ascending order or, with Sort0_Rev1_FL 1, descending order.
        /// The sorted list is written to the sub file. Returns the number of lines written, or 0
        /// for an empty sub list or a stop request.
        /// </summary>
        public int DbSortFile(int FildDimNo, int Sort0_Rev1_FL, int Main0_Sub1_FL, int Moji0_N1_FL)
        {
            string sD = "";
            string sz = "";
            int ib = 0;
            int ip = 0;
            string sm = "";
            int SubGoukei = 0;
            int isubgou = 0;

            if (Main0_Sub1_FL == 1)
            {
                SubFileGetGoukei(ref SubGoukei);
                if (SubGoukei == 0)
                {
                    return 0;
                }

                isubgou = SubGoukei;
                // Extra data of each hit is parked in a temporary file named after the sub file
                // with its last 4 characters replaced by ".999". Each source line gets one line of
                // gAddDataByte + 2 bytes, read back by source line number after sorting.
                sD = sc.aLeftM(gSubFname, sc.aLenM(gSubFname) - 4) + ".999";
            }
            else
            {
                // In data mode, the key array is sized from the number of used records.
                isubgou = DbKensuCount();
            }


            //  停止制御

            gKenSort_StopFL = 0;

            SubFilePutGoukei(0);

            //  転送用データ領域
            int ks = isubgou + 100;
            // Leaves 100 spare entries. Unused entries stay null; Array.Sort places them first and
            // the output loop skips them.
            string[] Allf = new string[ks];
            string[] FildD = new string[gFildSU + 10];
           
            string sc1 = "";
            string sxx = "0"; // ﾌﾗｸﾞ

            string sKey = "";
            string sRen = "";
            string sRec = "";
            string sG = "";
            string sP = "";

            bool b = false;
            int s0 = 0;
            int ix = 0;
            int iz = 0;
            int ie = 0;

            int s1 = 0;
            int s2 = 0;
            int s4 = 0;

            for (s1 = 1; s1 <= 1000000; s1++)
            {
                if (Main0_Sub1_FL == 1)
                {
                    b = SubFileGetData(s1, ref s0, ref sKey, SubGoukei, ref sG, ref sm);
                    if (!b)
                    {
                        break;
                    }
                    if (gAddDataByte > 0)
                    {
                        sz = sm + "\r\n";
                        s2 = (s1 - 1) * (gAddDataByte + 2);
                        DbNewWrite(sz, s2, sD);
                    }
                }
                else
                {
                    // Data mode walks record numbers 1, 2, 3 and on until a line is absent, and
                    // uses "-" as the output flag.
                    s0 = s0 + 1;
                    sG = "-";
                }

                s4 = 0;
                sc1 = "";
                sxx = "0";

                // Each record is parsed as in DbDataGet, but fields keep their trailing spaces, so
                // every key has the same width.
                if (s0 > 0)
                {
                    iz = (s0 - 1) / gBlockRecSu + 1;
                    ib = gBlockPlusByte * (iz - 1);
                    ip = s0 - (iz - 1) * gBlockRecSu;
                    s4 = gDataStr + ib + gRecByte * (ip - 1);
                    sc1 = DbNewReadLine(s4, gFname);
                    if (sc1 == null)
                    {
                        break;
                    }
                    //
                    ie = 1;
                    sxx = sc.aMidB(sc1, ie, 1);

                    //========================================================
                    //  各項目のデータを切り出す。
                    ie++;
                    FildD[0] = sc.aMidB(sc1, ie, 4);
                    ie = ie + 4;
                    for (s2 = 1; s2 <= gFildSU; s2++)
                    {
                        FildD[s2] = sc.aMidB(sc1, ie, gFildB[s2]);
                        ie = ie + gFildB[s2];
                    }
                    sKey = FildD[0];
                }

                if (sxx == "1")
                {
                    ix++;
                    sRen = Convert.ToString(s0);
                    sRen = sRen.PadLeft(9, '0');
                    sG = sG.PadLeft(1, '-');

                    if (ix > ks)
                    {
                        break;
                    }
                    // Numeric mode left-pads the trimmed value with '0' to the field width, so
                    // "42" in a width-5 field becomes "00042" and sorts before "00100".
                    if (Moji0_N1_FL == 1)
                    {
                        FildD[FildDimNo] = FildD[FildDimNo].Trim();
                        FildD[FildDimNo] = FildD[FildDimNo].PadLeft(gFildB[FildDimNo], '0');
                    }

                    if (Main0_Sub1_FL == 1)
                    {
                        // In sub mode the serial is prefixed with the entry's 9-digit order
                        // number, so records with equal field values keep their previous list
                        // order.
                        sKey = Convert.ToString(ix).PadLeft(9, '0') + sKey;
                    }
                    sRec = sc.aLeftZeroInt(s1, 9);
                    // Key layout: sort field, key part, 9-digit record number, 9-digit source line
                    // number and 1 flag character. The last 23 characters are read back from the
                    // end after sorting, whatever the field width.
                    Allf[ix - 1] = FildD[FildDimNo] + sKey + sRen + sRec + sG;
                }
            }
            // Lets UI events run before the sort; a stop request seen here or after the sort
            // returns 0 without writing the count.
            System.Windows.Forms.Application.DoEvents();
            
            // ====================================
            //  集計中断処理チェック
            // ====================================
            if (gKenSort_StopFL == 1)
            {
                sc.aMessage("ソート処理が、強制中断されました。", "");
                return 0;
            }
            // ===============================================
            //  集計ソート 
            // ===============================================

            Array.Sort<string>(Allf);
            
            System.Windows.Forms.Application.DoEvents();

            // ====================================
            //  集計中断処理チェック
            // ====================================
            if (gKenSort_StopFL == 1)
            {
                sc.aMessage("ソート処理が、強制中断されました。", "");
                return 0;
            }

            // ===============================================
            //  集計全レコードの書込み出力
            // ===============================================
            int p = 0;
            sz = "";

            int qp = 0;
            int iP = 0;

            // Ascending output reads the sorted array from the start and descending output from
            // the end; null entries are skipped either way.
            for (s1 = 1; s1 <= ks; s1++)
            {
                if (Sort0_Rev1_FL == 1)
                {
                    iP = ks + 1 - s1;
                }
                else
                {
                    iP = s1;
                }

                if (Allf[iP - 1] == null)
                {
                    sc1 = "";
                }
                else
                {
                    sc1 = Allf[iP - 1].TrimEnd();
                }

                if (sc1 != "")
                {
                    qp = sc1.Length;

                    sP = sc.aMidM(sc1, qp - 23 + 1, 4);
                    sRen = sc.aMidM(sc1, qp - 19 + 1, 9);
                    sRec = sc.aMidM(sc1, qp - 10 + 1, 9);
                    sG = sc.aRightM(sc1, 1);
                    s2 = sc.aCnvToInt32(sRen);

                    if (Main0_Sub1_FL == 1)
                    {
                        // Extra data comes back from the temporary file by source line number. In
                        // data mode sz is never set and stays empty.
                        if (gAddDataByte > 0)
                        {
                            ix = sc.aCnvToInt32(sRec);
                            s4 = (ix - 1) * (gAddDataByte + 2);
                            sz = DbNewReadLine(s4, sD);
                        }
                    }

                    p++;
                    SubFilePutData(p, s2, sP, sG, sz);
                }
            }
            
            SubFilePutGoukei(p);
            Allf = new string[0];

            // The temporary file exists only in sub mode; in data mode sD stays empty.
            if (sD != "")
            {
                sc.FileDelete(sD);
            }
            return p;
        }

        //===========================================================
        // ファイルI/Oの基本行為
        //===========================================================

        public string DbNewWrite(string Data1, int DbPosition, string Fname)
        {
            // Opens Fname for each call, creating it when absent, seeks to byte DbPosition and
            // overwrites only the bytes Data1 encodes to in Encoding.Default; the file is not
            // truncated. FileShare.ReadWrite lets other handles stay open. Returns "1", or "0"
            // with a beep on any exception.
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(Fname, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
                {
                    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
                    // Positions are byte offsets while callers size their text in characters, so
                    // the layout offsets hold only when each written character takes the bytes the
                    // layout counts for it.
                    fs.Position = DbPosition;
                    sw.Write(Data1);
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    return "1";
                }
            }
            catch (Exception )
            {
                sc.aBeep();
                return "0";
            }
        }
		
		/// <summary>
		/// Returns the text from byte DbPosition up to the next line end, or null when the file
		/// does not exist or the position is at or past its end. Exceptions from opening or reading
		/// are not caught here.
		/// </summary>
		public string DbNewReadLine(int DbPosition, string Fname)
		{
            if (!System.IO.File.Exists(Fname))
            {
                return null;
            }
            System.IO.FileStream fs = new System.IO.FileStream(Fname, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);
                string sz = "";
            
                fs.Position = DbPosition;
                sz = sr.ReadLine();
                sr.Close();
                fs.Close();
                return sz;
            
        }

        /// <summary>
        /// Writes raw bytes at a byte position; returns "0" on any exception.
        /// </summary>
        public string FileByteWrite(byte[] ByteData, int DbPosition, string Fname)
        {
            try
            {
                using (FileStream fs = new System.IO.FileStream(Fname, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    fs.Position = DbPosition;
                    fs.Write(ByteData, 0, ByteData.Length);
                    fs.Close();
                    return "1";
                }
            }
            catch (Exception )
            {
                return "0";
            }
            
        }

        /// <summary>
        /// Appends one line ending in CRLF, creating the file when needed; returns "1", or "0" on
        /// any exception.
        /// </summary>
        public string FileLineWriteAppend(string AppendData, string Fname)
        {
            try
            {
                StreamWriter sw = new StreamWriter(Fname, true, System.Text.Encoding.Default);
                sw.Write(AppendData + "\r\n");
                sw.Close();
                return "1";
            }
            catch (Exception )
            {
                return "0";
            }
        }

        /// <summary>
        /// Reads the line at Position and advances Position past it by its sc.aLenB length plus 2
        /// for CRLF, so repeated calls walk the file line by line. Returns null, leaving Position
        /// unchanged, when the file does not exist or the end is reached.
        /// </summary>
        public string FileLineRead(ref int Position, string Fname)
        {
            string str = "";
            if (!System.IO.File.Exists(Fname))
            {
                return null;
            }
            FileStream fs = new FileStream(Fname,
                                    System.IO.FileMode.OpenOrCreate,
                                    System.IO.FileAccess.Read,
                                    System.IO.FileShare.Read);

            System.IO.StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

            fs.Position = Position;
            str = sr.ReadLine();
            sr.Close();
            fs.Close();
            if (str == null)
            {
                return null;
            }
            else
            {
                Position = Position + sc.aLenB(str) + 2;
                return str;
            }
        }

        /// <summary>
        /// Same as FileLineRead, except that FileMode.Open requires the file to exist and any
        /// exception, including for an absent file, gives null.
        /// </summary>
        public string FileLineRead_Echeck(ref int Position, string Fname)
        {
            try
            {
                string str = "";

                FileStream fs = new FileStream(Fname,
                                        System.IO.FileMode.Open,
                                        System.IO.FileAccess.Read,
                                        System.IO.FileShare.Read);

                System.IO.StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

                fs.Position = Position;
                str = sr.ReadLine();
                sr.Close();
                fs.Close();
                if (str == null)
                {
                    return null;
                }
                Position = Position + sc.aLenB(str) + 2;
                return str;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the whole file as text in Encoding.Default; exceptions are not caught.
        /// </summary>
        public string FileAllLineRead(string Fname)
        {
            string str = "";
            FileStream fs = new FileStream(Fname,
                                    FileMode.OpenOrCreate,
                                    FileAccess.Read,
                                    FileShare.Read);

            StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

            fs.Position = 0;
            str = sr.ReadToEnd();
            sr.Close();
            fs.Close();
            return str;
        }

        /// <summary>
        /// Same as FileAllLineRead, but returns null on any exception.
        /// </summary>
        public string FileAllLineRead_Echeck(string Fname)
        {
            try
            {
                string str = "";
                FileStream fs = new FileStream(Fname,
                                        System.IO.FileMode.OpenOrCreate,
                                        FileAccess.Read,
                                        FileShare.Read);

                StreamReader sr = new StreamReader(fs, System.Text.Encoding.Default);

                fs.Position = 0;
                str = sr.ReadToEnd();
                sr.Close();
                fs.Close();
                return str;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Reads ByteSu bytes from DbPosition and decodes them as Shift-JIS. When the file is
        /// shorter, the rest of the buffer stays zero bytes.
        /// </summary>
        public string FileByteRead(int DbPosition, int ByteSu, string Fname)
        {
            byte[] AryByte = new byte[ByteSu];

            FileStream f = new FileStream(Fname, FileMode.Open, FileAccess.Read);
            f.Position = DbPosition;
            f.Read(AryByte, 0, ByteSu);
            f.Close();

            string sz = System.Text.Encoding.GetEncoding("shift-jis").GetString(AryByte);
            
            AryByte = new byte[0];

            // A first character of code 0, as after a read at or past the end of the file, yields
            // null.
            if (sz[0] == 0)
            {
                sz = null;
            }

            return sz;
        }

        /// <summary>
        /// Same as FileByteRead, but returns null on any exception, such as a file that does not
        /// exist.
        /// </summary>
        public string FileByteRead_Echeck(int DbPosition, int ByteSu, string Fname)
        {
            try
            {

                byte[] AryByte = new byte[ByteSu];

                FileStream f = new FileStream(Fname, FileMode.Open, FileAccess.Read);
                f.Position = DbPosition;
                f.Read(AryByte, 0, ByteSu);
                f.Close();

                string sz = System.Text.Encoding.GetEncoding("shift-jis").GetString(AryByte);

                AryByte = new byte[0];

                if (sz[0] == 0)
                {
                    sz = null;
                }

                return sz;
            }
            catch (Exception)
            {
                return null;
            }

        }

        
        //=======================================================================================================
        //  ネットワーク関係
        //=======================================================================================================
        public int DbLan_GetNewRecNo(int UseNo, int RecPlus, string LockFname)
        {
            //  排他処理付きゲット新規レコード番号
            int RecNo = 0;

            //  排他処理情報が無い場合
            if (LockFname == "")
            {
                // With no lock file name, no locking is done and the first free record from 1 is
                // returned.
                RecNo = DbGetNewRecNo(1);
                return RecNo;
            }

            // Tries free records in turn: each pass asks for the next free record after the last
            // one tried and locks its byte in the lock file. A record locked by another user may
            // still be flagged free on disk, which is why each pass starts after the previous
            // candidate.
            for (int i = 1; i <= 100; i++)
            {
                RecNo = DbGetNewRecNo(RecNo + 1);
                
                //  レコード番号ｾｯﾄ失敗
                if (RecNo <= 0)
                {
                    break;
                }
                //  レコードのロック成功時
                if (DbLan_Lock(UseNo, RecNo, RecPlus, LockFname))
                {
                    break;
                }
                //  レコードのロック失敗時
                if (i == 20)
                {
                    // After 20 failed locks the attempt ends with a message and -2. A 0 or -1 from
                    // DbGetNewRecNo is returned unchanged.
                    sc.aMessage("レコードをロックできません。", "エラーメッセージ");
                    RecNo = -2;
                    break;
                }
            }
            return RecNo;
        }

        /// <summary>
        /// Builds the lock file name for a data file: folder + "Temp\" + "~$" + the file name up to
        /// and including its last '.' + "tmp", creating the Temp folder when absent.
        /// "C:\Data\Abc.dat" gives "C:\Data\Temp\~$Abc.tmp". Returns "" when the name has no '\' or
        /// '.', when the last '.' does not come after the last '\', or when the folder cannot be
        /// made.
        /// </summary>
        public string DbLan_LockFnameMake(string DataFname, int TempIchiNo)
        {
            string DataFolder = "";
            string DataName = "";
            string TempFolderD = "";
            string TempFname = "";
            
            string ZA1 = DataFname;

            //  Fnameの検査
            int si = ZA1.Length;
            int si1 = 0;
            int sz = 0;
            string sd = "";
            string serr = "";

            if (sc.aInstr(ZA1, "\\") == 0)
            {
                return "";
            }
            if (sc.aInstr(ZA1, ".") == 0)
            {
                return "";
            }
            // si1 ends as the 1-based position of the last '\' and sz as that of the last '.'.
            for (int i = 1; i <= si; i++)
            {
                sd = sc.aMidM(ZA1, i, 1);
                if (sd == "\\")
                {
                    si1 = i;
                }
                if (sd == ".")
                {
                    sz = i;
                }
            }
            if (0 < si1 && si1 < sz)
            {
                DataFolder = sc.aLeftM(ZA1, si1);
                DataName = sc.aMidM(ZA1, si1 + 1, sz - si1);
                TempFolderD = DataFolder + "Temp\\";
                TempFname = TempFolderD + "~$" + DataName + "tmp";


                if (sc.FileFolderAriCheck(TempFolderD))
                {
                    return TempFname;
                }

                sc.FileFolderMake(TempFolderD);

                if (sc.FileFolderAriCheck(TempFolderD))
                {
                    return TempFname;
                }

                serr = "排他処理の設定ができません。\r\n\r\n";
                serr = serr + "( " + TempFname + " )";
                MessageBox.Show(serr, "エラーメッセージ");

                return "";
            }
            else
            {
                serr = "排他処理のファイル名が異常です。\r\n\r\n";
                serr = serr + "( " + ZA1 + " )";
                MessageBox.Show(serr, "エラーメッセージ");

                return "";
            }
        }

        /// ----  DbLAN-System  ----
        public bool DbLan_Lock(int UseNo, int RecNo, int RecPlus, string LockFname)
        {
            //  排他ロック
            if (LockFname == "")
            {
                return true;
            }

            // Locks one byte for RecNo in the lock file, using slot UseNo, after releasing any
            // lock the slot already holds. Returns true on success or when LockFname is empty, and
            // false when RecNo is below 1 or locking fails.
            if (RecNo <= 0)
            {
                return false;
            }
            switch (UseNo)
            {
                case 1:

                    if (gDbLock_Position1 >= 0)
                    {
                        DbLan_Unlock(UseNo, LockFname);
                    }
                    break;

                case 2:

                    if (gDbLock_Position2 >= 0)
                    {
                        DbLan_Unlock(UseNo, LockFname);
                    }
                    break;

                default:
                    sc.aBeep();
                    break;
            }

            //  排他処理の初期化
            int lPosition = RecNo - 1 + RecPlus;


            //  Recロックをして、排他制御（書込み)をする。
            try
            {
                // The byte locked is RecNo - 1 + RecPlus: RecNo 5 with RecPlus 1000 locks byte
                // 1004, so different RecPlus values use separate ranges of one lock file.
                switch (UseNo)
                {

                    case 1:
                        {
                            DbLock_FileStream1 = new FileStream(LockFname, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                            DbLock_StreamWriter1 = new StreamWriter(DbLock_FileStream1, System.Text.Encoding.Default);
                            // FileStream.Lock throws when another handle already holds an
                            // overlapping lock; that exception lands in the catch, which returns
                            // false. The '+' written marks the byte, and the stream stays open in
                            // the slot fields to keep the lock.
                            DbLock_FileStream1.Lock(lPosition, 1);
                            DbLock_FileStream1.Position = lPosition;
                            DbLock_StreamWriter1.Write("+");
                            DbLock_StreamWriter1.Flush();
                            gDbLock_Position1 = lPosition;

                            break;
                        }

                    case 2:
                        {
                            DbLock_FileStream2 = new FileStream(LockFname, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
                            DbLock_StreamWriter2 = new StreamWriter(DbLock_FileStream2, System.Text.Encoding.Default);
                            DbLock_FileStream2.Lock(lPosition, 1);
                            DbLock_FileStream2.Position = lPosition;
                            DbLock_StreamWriter2.Write("+");
                            DbLock_StreamWriter2.Flush();
                            gDbLock_Position2 = lPosition;

                            break;
                        }

                    default:
                        sc.aBeep();
                        break;
                }
                return true;
            }
            catch (Exception )
            {
                // Closes whatever was opened for the slot and marks it free, so a failed attempt
                // leaves no open handle.
                sub_DbLan_Close1(UseNo);
                sub_DbLan_Close2(UseNo);
                return false;
            }
        }

        /// <summary>
        /// Releases the lock held in slot UseNo: unlocks the byte, writes '*' over the '+', then
        /// closes writer and stream. Returns false when the slot holds no lock or an exception
        /// occurs. Returns true otherwise, and also when LockFname is empty.
        /// </summary>
        public bool DbLan_Unlock(int UseNo, string LockFname)
        {
            if (LockFname == "")
            {
                return true;
            }

            switch (UseNo)
            {
                case 1:
                    if (gDbLock_Position1 < 0)
                    {
                        return false;
                    }
                    break;

                case 2:
                    if (gDbLock_Position2 < 0)
                    {
                        return false;
                    }
                    break;

                default:
                    sc.aBeep();
                    break;
            }

            try
            {
                switch (UseNo)
                {
                    case 1:
                        DbLock_FileStream1.Unlock(gDbLock_Position1, 1);
                        DbLock_FileStream1.Position = gDbLock_Position1;
                        DbLock_StreamWriter1.Write("*");
                        DbLock_StreamWriter1.Flush();
                        break;

                    case 2:
                        DbLock_FileStream2.Unlock(gDbLock_Position2, 1);
                        DbLock_FileStream2.Position = gDbLock_Position2;
                        DbLock_StreamWriter2.Write("*");
                        DbLock_StreamWriter2.Flush();
                        break;

                    default:
                        sc.aBeep();
                        break;
                }
                sub_DbLan_Close1(UseNo);
                sub_DbLan_Close2(UseNo);
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the slot's writer, which flushes it. Exceptions, such as for a slot that was
        /// never opened, are ignored.
        /// </summary>
        private void sub_DbLan_Close1(int UseNo)
        {
            //  ファイルロックの解除
            try
            {
                switch (UseNo)
                {
                    case 1:
                        DbLock_StreamWriter1.Close();
                        break;

                    case 2:
                        DbLock_StreamWriter2.Close();
                        break;

                    default:
                        sc.aBeep();
                        break;
                }
            }
            catch (Exception )
            {
            }

        }

        /// <summary>
        /// Closes the slot's stream, which ends its byte lock, and marks the slot free with -1.
        /// Exceptions are ignored.
        /// </summary>
        private void sub_DbLan_Close2(int UseNo)
        {
            //  ファイルロックの解除
            try
            {
                switch (UseNo)
                {
                    case 1:
                        DbLock_FileStream1.Close();
                        gDbLock_Position1 = -1;
                        break;

                    case 2:
                        DbLock_FileStream2.Close();
                        gDbLock_Position2 = -1;
                        break;

                    default:
                        sc.aBeep();
                        break;
                }
            }
            catch (Exception )
            {
            }
        }
		
		//==========================================================
		//  CSVデータの作成
		//==========================================================
        public string FileDataToCsv(int FildSu, string[] FildD)
        {
            // Joins FildD[1..FildSu] into a CSV line. Double quotes are dropped from each value,
            // and a value containing a comma is wrapped in quotes: values a,b and c"d give
            // "a,b",cd.
            string cd = "";
            string sz = "";
            string sw = "";
            int ie = 0;
            int io = 0;
            int iz = 0;

            ie = 1;
            for (int i = ie; i <= FildSu; i++)
            {
                iz = FildD[i].Length;
                sw = "";
                io = 1;
                while (io <= iz)
                {
                    sz = FildD[i].Substring(io - 1, 1);
                    if (sz == "\"")
                    {
                    }
                    else
                    {
                        sw = sw + sz;
                    }
                    io++;
                }
                if (sc.aInstr(sw, ",") > 0)
                {
                    sw = "\"" + sw + "\"";
                }

                cd = cd + sw;

                if (i != FildSu)
                {
                    cd = cd + ",";
                }

            }

            return cd;
        }

        //==========================================================
        //  FileCsvToData
        //==========================================================
        public string FileCsvToData(string CsvData, ref int FildSu, string[] FildD)
        {

            //  ','で分割して配列へ入れる

            string cd = "";
            // Splits a CSV line into FildD[1..] and sets FildSu to the count. Each quote toggles
            // quoted mode and is dropped, so commas inside quotes stay in the value. An empty
            // value between two commas is stored as "", but a trailing comma adds no empty last
            // field: a,"b,c", gives a and b,c with FildSu 2.
            string sz = "";

            int io = 0;
            int zt = CsvData.Length;
            bool stt = false;

            //  初期化
            FildSu = 0;
            for (int i = 1; i <= zt; i++)
            {
                cd = CsvData.Substring(i - 1, 1);
                if (cd == "\"")
                {
                    if (stt == true)
                    {
                        stt = false;
                    }
                    else
                    {
                        stt = true;
                    }
                    cd = "";
                }
                if (cd == "," & stt == false)
                {
                    io = io + 1;
                    FildD[io] = sz;
                    FildSu = FildSu + 1;
                    sz = "";
                }
                else
                {
                    sz = sz + cd;
                }
            }
            if (sz != "")
            {
                io = io + 1;
                FildD[io] = sz;
                FildSu = FildSu + 1;
            }
            FildSu = io;
            //
            return "1";
        }

        //  ========== To 80進数変換(I/O) =============

        public string Cnv10To80(int Suji, int Ketasu)
        {
            // Converts Suji into exactly Ketasu base-80 digits from the 80-character table, most
            // significant first. A negative or too-large Suji gives the single character "0". With
            // 2 digits, 5 gives "05" and 81 gives "11".
            if (Suji >= sc.cBeki(80, Ketasu))
            {
                return "0";
            }
            if (Suji < 0)
            {
                return "0";
            }


            string sz80 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜ";
            string sz1 = "";
            int iY = 0;
            int iy = 0;

            // Each pass takes the quotient by the next lower place value as one digit and keeps
            // the remainder; the final digit is the remainder itself.
            for (int i = Ketasu; i >= 2; i--)
            {
                iy = sc.cBeki(80, i - 1);
                iY = Suji / iy;
                Suji = Suji - (iY * iy);
                sz1 = sz1 + sz80.Substring(iY, 1);
            }

            sz1 = sz1 + sz80.Substring(Suji, 1);
            return sz1;

        }
        
        //============================================================
        //  ８０進数の文字列を数値に変換する
        //============================================================
        public int Cnv80To10(string Data80)
        {
            // Converts a base-80 digit string back to a number using the same table: "11" gives
            // 81. Any digit before the last one that is not in the table makes the result 0.
            int ij = Data80.Length;
            string sz1 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜ";
            string sz = "";
            int se = 0;
            int se9 = 0;
            int si = 0;
            int sp = 0;
            bool b1 = true;

            for (int i = ij; i >= 2; i--)
            {
                se9 = sc.cBeki(80, i - 1);
                si++;
                sz = sc.aMidM(Data80, si, 1);
                sp = sc.aInstr(sz1, sz) - 1;
                if (sp < 0)
                {
                    b1 = false;
                }
                sp = sp * se9;
                se = se + sp;
            }

            if (b1 == false)
            {
                return 0;
            }

            sz = sc.aRightM(Data80, 1);
            sp = sc.aInstr(sz1, sz) - 1;
            se = se + sp;
            return se;

        }

        //========================================================================
        //  ライセンス処理
        //========================================================================
        public bool DbDataLicenceCheck(string Key2, string CompNumber, string Fname)
        {
            // The licence line at gSysPcPassStr holds 20 entries of 12 characters each: a
            // 6-character key followed by a 6-character number. A known Key2 passes only with the
            // same CompNumber; an unknown key is stored through DbDataLicencePut and passes.
            // Before DbDataSet has run, a message is shown and true is returned.
            if (gSysPcPassStr == 0)
            {
                sc.aMessage("DbDataSet()が一度もコールされていません。", "");
                return true;
            }

            int si = 0;
            string sd = "";
            
            si = gSysPcPassStr;
            sd = DbNewReadLine(si, Fname);

            string ss = "";
            string sz = "";
            string sw = "";
            int ix = 0;
            int iFL = 0;
            for (int i = 1; i <= 20; i++)
            {
                ix = (i - 1) * 12 + 1;
                ss = sc.aMidM(sd, ix, 12);
                sz = sc.aMidM(ss, 1, 6);
                sw = sc.aMidM(ss, 7, 6);
                if (sz == Key2)
                {
                    iFL = 1;
                    break;
                }
            }

            if (iFL == 1)
            {
                if (sw == CompNumber)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            DbDataLicencePut(Key2, CompNumber, Fname);
            return true;

        }

        public void DbDataLicencePut(string Key2, string CompNumber, string Fname)
        {
            if (gSysPcPassStr == 0)
            {
                sc.aMessage("DbDataSet()が一度もコールされていません。", "");
                return;
            }

            int si = 0;
            string sd = "";

            si = gSysPcPassStr;
            sd = DbNewReadLine(si, Fname);

            string ss = "";
            string sz = "";
            string sw = "";
            string sm = "";
            int sxw = 0;
            int sxz = 0;
            // Rebuilds the list: the old entry for Key2 is dropped, and the pair Key2 + CompNumber
            // goes into the first entry that is blank or was Key2's, so the key appears only once.
            for (int i = 1; i <= 20; i++)
            {
                sxz = (i - 1) * 12 + 1;
                ss = sc.aMidM(sd, sxz, 12);
                sz = sc.aMidM(ss, 1, 6);
                sw = sc.aMidM(ss, 7, 6);
                if (sz == Key2)
                {
                    ss = "";
                }
                if ((ss.Trim() == "") && (sxw == 0))
                {
                    ss = Key2 + CompNumber;
                    sxw = 1;
                }
                sm = sm + ss;
            }
            // When no entry was blank and none held Key2, the whole list is written as spaces.
            if (sxw == 0)
            {
                sm = "";
            }


            // The list is padded and cut to 240 characters and written over the start of the
            // 300-character line.
            sm = sm.PadRight(240, ' ');
            sm = sc.aLeftB(sm, 240);
            sd = sm;

            si = gSysPcPassStr;
            DbNewWrite(sd, si, Fname);
        }

        //===============================================================================
        //  Afi　設定ファイル
        //===============================================================================

        private int gAfiDbPosition = 0;
        /// <summary>
        /// Key column width for the settings file: each key is padded to this many characters
        /// before "= ".
        /// </summary>
        int gAfiKeyRightSpaceB = 0;
        string gAfiallVerWrite = "Information Management System Ver3.15 (C)IxreTia.";
        string gAfiFname = "";
        string gAfiFolder = "";
        string gAfiName = "";

        /// <summary>
        /// Sets the settings file path. ".Afi" is appended when FileName has no '.', an empty
        /// folder is taken from sc.GetArcFolder_Info, and a trailing '\' is added when absent.
        /// Returns false when FileName is empty or the folder does not exist; an existing read-only
        /// file is made writable.
        /// </summary>
        public bool aAfiall_Set(string FolderName, string FileName, int KeyRightSpaceB)
        {

            //=========================================
            //  ファイル名の設定
            //=========================================

            gAfiKeyRightSpaceB = KeyRightSpaceB;

            if (FileName == "")
            {
                sc.aBeep();
                gAfiFname = "";
                return false;
            }

            if (sc.aInstr(FileName, ".") <= 0)
            {
                FileName = FileName + ".Afi";
            }


            if (FolderName == "")
            {
                FolderName = sc.GetArcFolder_Info("F000");
            }
            if (sc.aRightM(FolderName, 1) != "\\")
            {
                FolderName = FolderName + "\\";
            }

            if (System.IO.Directory.Exists(FolderName))
            {
                gAfiFname = FolderName + FileName;
                gAfiFolder = FolderName;
                gAfiName = FileName;
                if (sc.FileAriCheck(gAfiFname))
                {
                    if (sc.FileReadOnlyCheck(gAfiFname))
                    {
                        sc.FileReadOnlySet(gAfiFname, 0);
                    }
                }
                return true;
            }
            else
            {
                MessageBeep(0);
                gAfiFname = "";
                return false;
            }
        }

        /// <summary>
        /// Restarts reading at the start of the file; each aAfiall_Read call continues from where
        /// the previous call stopped.
        /// </summary>
        public void aAfiall_ReadInit()
        {
            gAfiDbPosition = 0;
        }

        public bool aAfiall_Read(ref string KeyData, ref string MojiData)
        {

            //=========================================
            //  ファイルの読み込み
            //  「キー = 値」の行を１行取り出す。「/*」の行は読み飛ばす。
            //=========================================

            string sMoji = "";
            int ij = 0;
            int isu = 0;

            KeyData = "";
            MojiData = "";

            //  最大１００行まで読み進める
            for (int i = 1; i <= 100; i++)
            {
                sMoji = FileLineRead_Echeck(ref gAfiDbPosition, gAfiFname);
                if (sMoji == null)
                {
                    break;
                }

                ij = sc.aInstr(sMoji, "=");
                if (ij >= 2)
                {
                    KeyData = sc.aLeftM(sMoji, ij - 1).Trim();

                    if (KeyData != "" && KeyData != "/*")
                    {
                        isu = sMoji.Length;
                        MojiData = sc.aMidM(sMoji, ij + 1, isu - ij).Trim();

                        break;
                    }
                }
            }

            if (KeyData == "" || KeyData == "/*")
            {
                MojiData = "";
                return false;
            }

            return true;
        }
        
        public bool aAfiall_WriteInit_Fdel()
        {

            //=========================================
            //  初期書込設定（ファイルを削除して書き直す）
            //=========================================
            
            if (gAfiFname == "")
            {
                sc.aBeep();
                return false;
            }

            if (sc.FileAriCheck(gAfiFname))
            {
                sc.FileDelete(gAfiFname);
            }

            string sInfo1 = "/*";
            string sInfo2 = gAfiallVerWrite + "  */";
            string sBuff = sInfo1.PadRight(gAfiKeyRightSpaceB, ' ') + "= " + sInfo2;
            string ScrData = FileLineWriteAppend(sBuff, gAfiFname);
            if (ScrData == "0")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends "key = value" with the key padded to gAfiKeyRightSpaceB. With MojiArinomi_1 set
        /// to 1, an empty value writes nothing and still returns true.
        /// </summary>
        public bool aAfiall_Write_AddLine(string KeyData, string MojiData, int MojiArinomi_1)
        {

            //=========================================
            //  １行の追加書込み
            //=========================================

            string sz = "";
            MojiData = MojiData.Trim();
            string ScrData = "";
            if (MojiArinomi_1 == 1)
            {
                if (MojiData.Length > 0)
                {
                    sz = KeyData.PadRight(gAfiKeyRightSpaceB, ' ') + "= " + MojiData;
                    ScrData = FileLineWriteAppend(sz, gAfiFname);
                }
            }
            else
            {
                sz = KeyData.PadRight(gAfiKeyRightSpaceB, ' ') + "= " + MojiData;
                ScrData = FileLineWriteAppend(sz, gAfiFname);
            }

            if (ScrData == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Appends "End"; having no '=', this line is skipped by aAfiall_Read.
        /// </summary>
        public bool aAfiall_Write_EndMoji()
        {
            if (gAfiFname == "")
            {
                sc.aBeep();
                return false;
            }

            string ScrData = FileLineWriteAppend("End", gAfiFname);
            if (ScrData == "0")
            {
                return false;
            }

            return true;
        }


    }

}

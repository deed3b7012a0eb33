/*
 * Exercises zClasSf against real files under Ui.Home: fixed-length record databases with an index,
 * result lists, search and sort over those lists, byte and line file I/O, lock files, CSV and
 * base-80 conversion, a per-key stamp check, and settings files that zClasSc also reads. Every
 * database is built by NewDb with layout L, and the Towns sample feeds both the search and the
 * sort tests. Tests that expect messages run their body through Ui.Run and then compare the list
 * handed to Ui.Answer with the messages expected, in order. The "UI" collection makes xUnit run
 * this class serially with the other classes of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Com1;
using Xunit;

// Com1.zClasSf's public calls on databases and files made in a temporary folder.
[Collection("UI")]
public class ZClasSfTests
{
	// record 50 bytes: 1 mark, 6 code (indexed), 20 name, 23 number
	static readonly int[] L = { 50, 1, 10006, 20, 23, 0, 0, 0, 0, 0 };

	/// <summary>
	/// Returns the folder with a trailing separator so callers append a file name directly;
	/// CreateDirectory does nothing when the folder is already there.
	/// </summary>
	static string Folder(string name)
	{
		string sz = Path.Combine(Ui.Home, name) + Path.DirectorySeparatorChar;
		Directory.CreateDirectory(sz);
		return sz;
	}

	/// <summary>
	/// DbDataSet has to come before DbInit; the licence test shows a call made without it yields a
	/// message naming DbDataSet. Asserting DbInit here stops a test at setup rather than at a
	/// later, less clear step.
	/// </summary>
	static zClasSf NewDb(string file, int maxRec = 30, int blockRec = 10)
	{
		zClasSf sf = new zClasSf();
		sf.DbDataSet(L, Folder("db") + file, maxRec, 40, blockRec, "TestDb");
		Assert.True(sf.DbInit());
		return sf;
	}

	static string Put(zClasSf sf, int rec, string code, string name, string num = "")
	{
		// Slots 0 and 1 stay empty and the code and name go in 2 and 3, the same slots DbDataGet
		// fills; the returned status is "1" on success and "0" for record 0.
		return sf.DbDataPut(rec, new[] { "", "", code, name, num });
	}

	// The sample the search and sort tests share: records 1-5.
	static zClasSf Towns()
	{
		zClasSf sf = NewDb("towns.db");
		Put(sf, 1, "160023", "新宿区西新宿", "9");
		Put(sf, 2, "160022", "新宿区新宿", "100");
		Put(sf, 3, "100001", "千代田区千代田", "10");
		Put(sf, 4, "150002", "渋谷区渋谷", "7");
		Put(sf, 5, "530001", "大阪市北区梅田", "55");
		// The search and sort calls write their results into this simple list, which Results reads
		// back.
		sf.SubFileSimpSet(Ui.Home + "/db/towns.sub");
		return sf;
	}

	static int[] Results(zClasSf sf)
	{
		// Reads entries 1 up to the stored total; a total of 0 gives an empty array.
		return Enumerable.Range(1, sf.SubFileSimpGetGoukei()).Select(i => sf.SubFileSimpGetData(i)).ToArray();
	}

	[Fact]
	public void CreateAndAddRecords()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Ui.Run(() =>
		{
			zClasSf sf = NewDb("l1.db");
			Assert.Equal(Ui.Home + "/db/l1.db", sf.DbDataSet_GetFullPath());
			Assert.Equal(30, sf.DbDataSet_GetMaxRec());
			// In an empty database the first free record from 1 is 1; once it is written the
			// answer becomes 2, while asking from 11 gives 11.
			Assert.Equal(1, sf.DbGetNewRecNo(1));
			Assert.Equal("1", Put(sf, 1, "160-02", "a東京都新宿区西新宿二丁目八番"));
			Assert.Equal(2, sf.DbGetNewRecNo(1));
			Assert.Equal(11, sf.DbGetNewRecNo(11));
			Assert.Equal("1", Put(sf, 11, "100001", "千代田"));
			string[] d = new string[10];
			Assert.Equal("1", sf.DbDataGet(1, d));
			Assert.Equal("160-02", d[2]);
			// The name field is 20 bytes wide in L, so the longer name comes back cut short.
			Assert.Equal("a東京都新宿区西新宿", d[3]);
			Assert.Equal(1, sf.DbIndexGetRec(2, "16002", 1, 0));
			Assert.Equal(11, sf.DbIndexGetRec(2, "100001", 1, 0));
			// Record 0 is refused with "0".
			Assert.Equal("0", Put(sf, 0, "1", "x"));
			Assert.Equal("1", sf.DbInfoPut(1, 10, "2015-09-30"));
			Assert.Equal("2015-09-30", sf.DbInfoGet(1, 10));
			// Offset 35 with length 10 does not fit the info area, so the put returns the literal
			// "fales" and raises the first expected message.
			Assert.Equal("fales", sf.DbInfoPut(35, 10, "too long"));
			// DbInit on a file that exists raises the second expected message; with
			// DialogResult.No passed to Ui.Answer it returns false and the file stays.
			Assert.False(sf.DbInit());
			zClasSf full = NewDb("full.db", 3, 3);
			for (int i = 1; i <= 3; i++)
			{
				Put(full, full.DbGetNewRecNo(1), "00000" + i, "r");
			}
			// With 3 records per database and all three written, no record is free: -1 comes back
			// and the third message names the limit 3.
			Assert.Equal(-1, full.DbGetNewRecNo(1));
			// a data folder that is not there: nothing is written, and that is told
			zClasSf none = new zClasSf();
			none.DbDataSet(L, Ui.Home + "/none/l1.db", 30, 40, 10, "TestDb");
			// Without the folder DbInit fails and DbInfoPut returns "0" rather than creating
			// anything.
			Assert.False(none.DbInit());
			Assert.Equal("0", none.DbInfoPut(1, 10, "2015-09-30"));
		}, Ui.Answer(shown, DialogResult.No));
		Assert.Equal(new[] { "DbInfoは､書込み領域をオーバーしました。", Ui.Home + "/db/l1.db は既に存在します。\r削除してもよろしいですか？", "登録限度数をオーバーしました。(3)" }, shown);
	}

	[Fact]
	public void NewRecordLaterInABlockNotMadeYet_MakesTheBlock()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l1b.db");
		// Record 12 lies in the second block of 10, which a fresh database lacks; asking for it
		// makes that block, and record 11 in it then shows as the first unused one.
		Assert.Equal(12, sf.DbGetNewRecNo(12));
		Assert.Equal(11, sf.DbUseIndexGetRec("0", 11));
	}

	[Fact]
	public void ReadRecords_UsedUnusedDeletedAndBeyondTheFile()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l2.db");
		Put(sf, 1, "160023", "新宿区西新宿");
		Put(sf, 3, "100001", "千代田");
		string[] d = new string[10];
		// "0" marks an unused record inside the file; record 25 lies past the one block written so
		// far, giving "-1" and an emptied d[3].
		Assert.Equal("0", sf.DbDataGet(2, d));
		Assert.Equal("-1", sf.DbDataGet(25, d));
		Assert.Equal("", d[3]);
		Assert.StartsWith("1", sf.DbDataGetAll(1));
		Assert.Contains("新宿区西新宿", sf.DbDataGetAll(1));
		// DbDataGetAllKensaku matches a substring anywhere in the whole record text, so only
		// record 1 holds it.
		Assert.True(sf.DbDataGetAllKensaku(1, "西新宿"));
		Assert.False(sf.DbDataGetAllKensaku(3, "西新宿"));
		Assert.Equal(2, sf.DbKensuCount());
		sf.DbDataDeleat(3);
		Assert.Equal("0", sf.DbDataGet(3, d));
		Assert.Equal(1, sf.DbKensuCount());
	}

	[Fact]
	public void IndexLookUps_ExactLooseFromAStartRecordRenbanAndUseFlags()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l3.db");
		Put(sf, 1, "160023", "a");
		Put(sf, 2, "160022", "b");
		Put(sf, 4, "160023", "c");
		// Makes the block for 11 to 20 before record 12 is written, as CreateAndAddRecords does
		// before writing 11.
		sf.DbGetNewRecNo(11);
		Put(sf, 12, "160023", "d");
		// The third argument is the record the scan starts from: from 2 the next "160023" is 4,
		// from 5 it is 12.
		Assert.Equal(1, sf.DbIndexGetRec(2, "160023", 1, 0));
		Assert.Equal(4, sf.DbIndexGetRec(2, "160023", 2, 0));
		Assert.Equal(12, sf.DbIndexGetRec(2, "160023", 5, 0));
		// A last argument of 0 asks for the whole key, so the prefix "1600" finds nothing; 1 lets
		// it match record 1 by its start.
		Assert.Equal(0, sf.DbIndexGetRec(2, "1600", 1, 0));
		Assert.Equal(1, sf.DbIndexGetRec(2, "1600", 1, 1));
		Assert.Equal(0, sf.DbIndexGetRec(2, "999999", 1, 0));
		string[] d = new string[10];
		sf.DbDataGet(4, d);
		// d[0] is in base 80; converted back it leads DbIndexGetRenban to record 4, and 0 gives 0.
		Assert.Equal(4, sf.DbIndexGetRenban(sf.Cnv80To10(d[0])));
		Assert.Equal(0, sf.DbIndexGetRenban(0));
		// "0" looks for the first unused record from the start given, "1" for the first used: from
		// 1 the gap is 3, from 3 the next used is 4, from 5 it is 12.
		Assert.Equal(3, sf.DbUseIndexGetRec("0", 1));
		Assert.Equal(4, sf.DbUseIndexGetRec("1", 3));
		Assert.Equal(12, sf.DbUseIndexGetRec("1", 5));
	}

	[Fact]
	public void ExactLookUp_AfterFullWidthTextAndPastAnEntryThatOnlyStartsWithIt()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l3b.db");
		Put(sf, 1, "東京", "a");
		Put(sf, 2, "160023", "b");
		Put(sf, 3, "1600", "c");
		// A full-width key earlier in the index does not disturb the exact scan, and exact "1600"
		// passes over "160023", which only starts with it, to reach record 3.
		Assert.Equal(2, sf.DbIndexGetRec(2, "160023", 1, 0));
		Assert.Equal(3, sf.DbIndexGetRec(2, "1600", 1, 0));
	}

	[Fact]
	public void Delete_ClearsTheRecordAndItsIndex()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l4.db");
		Put(sf, 1, "160023", "a");
		Put(sf, 2, "160022", "b");
		Assert.Equal("1", sf.DbDataDeleat(1));
		// Deleting drops the index entry too, so the old code no longer finds record 1 and the
		// record is free again.
		Assert.Equal(0, sf.DbIndexGetRec(2, "160023", 1, 0));
		Assert.Equal("0", sf.DbDataGet(1, new string[10]));
		Assert.Equal(1, sf.DbGetNewRecNo(1));
		Assert.Equal("0", sf.DbDataDeleat(0));
		Assert.Equal(1, sf.DbKensuCount());
	}

	[Fact]
	public void Checks_RenbanBlockAndDataId()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Ui.Run(() =>
		{
			zClasSf sf = NewDb("l5.db");
			string file = sf.DbDataSet_GetFullPath();
			Assert.True(sf.DbCheck_Renban10_BlockIchi());
			Assert.True(sf.DbCheckIdTandoku("TestDb", file));
			Assert.False(sf.DbCheckIdTandoku("Other", file));
			// Overwriting these bytes at offset 1026 makes the block check fail and raises the
			// second expected message.
			sf.DbNewWrite("000000005000000006", 1026, file);
			Assert.False(sf.DbCheck_Renban10_BlockIchi());
			File.WriteAllText(Ui.Home + "/db/noid.db", "no id\r\n");
			Assert.False(sf.DbCheckIdTandoku("TestDb", Ui.Home + "/db/noid.db"));
			Assert.False(sf.DbCheckIdTandoku("TestDb", Ui.Home + "/db/none.db"));
			// Checking a file that does not exist leaves it uncreated; that call gives the fourth
			// message, whose text is not compared.
			Assert.False(File.Exists(Ui.Home + "/db/none.db"));
		}, Ui.Answer(shown));
		Assert.Equal(4, shown.Count);
		Assert.StartsWith("データファイルのＩＤが異なります。", shown[0]);
		Assert.StartsWith("DBファイルの連番管理データが異常です。", shown[1]);
		Assert.Equal("データファイルのＩＤが見つかりません。", shown[2]);
	}

	[Fact]
	public void Search_OrAndExactHeadTailBoth_OnTheDbAndOnTheResultList()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			zClasSf sf = Towns();
			// Mode 1 matches any word (records 3 and 4), mode 2 needs all of them, and a
			// full-width space also splits words.
			Assert.Equal(2, sf.DbKensakuDb("千代田 渋谷", "3", 1, 0, 1, 0));
			Assert.Equal(new[] { 3, 4 }, Results(sf));
			Assert.Equal(1, sf.DbKensakuDb("新宿　西", "3", 2, 0, 1, 0));
			Assert.Equal(new[] { 1 }, Results(sf));
			// Mode 3 compares the whole field; a leading * matches the end, a trailing * the
			// start, both any position, and a space after * is ignored.
			Assert.Equal(new[] { 2 }, Results(sf, sf.DbKensakuDb("新宿区新宿", "3", 3, 0, 1, 0)));
			Assert.Equal(new[] { 1, 2 }, Results(sf, sf.DbKensakuDb("*新宿", "3", 3, 0, 1, 0)));
			Assert.Equal(new[] { 1, 2 }, Results(sf, sf.DbKensakuDb("* 新宿", "3", 3, 0, 1, 0)));
			Assert.Equal(new[] { 3 }, Results(sf, sf.DbKensakuDb("千代田*", "3", 3, 0, 1, 0)));
			Assert.Equal(new[] { 5 }, Results(sf, sf.DbKensakuDb("*北区*", "3", 3, 0, 1, 0)));
			// With 2, 2, 3 as the last arguments only records 2 and 3 come back, though record 1
			// also holds 新宿.
			Assert.Equal(new[] { 2, 3 }, Results(sf, sf.DbKensakuDb("新宿 千代田", "3", 1, 2, 2, 3)));
			// "2:3" searches the code and name fields together; "160" is in the codes of records 1
			// and 2.
			Assert.Equal(new[] { 1, 2 }, Results(sf, sf.DbKensakuDb("160", "2:3", 1, 0, 1, 0)));
			Assert.Equal(0, sf.DbKensakuDb(" ", "3", 1, 0, 1, 0));
			sf.DbKensakuDb("新宿", "3", 1, 0, 1, 0);
			// DbKensakuSub narrows the current list: {1, 2} becomes {1}. After 渋谷 finds nothing,
			// the following 新宿 also gives 0 though record 1 holds it.
			Assert.Equal(new[] { 1 }, Results(sf, sf.DbKensakuSub("西", "3", 1, 0)));
			Assert.Equal(0, sf.DbKensakuSub("渋谷", "3", 1, 0));
			Assert.Equal(0, sf.DbKensakuSub("新宿", "3", 1, 0));
		});
	}

	/// <summary>
	/// Also checks that the count a search or sort returned matches the stored total.
	/// </summary>
	static int[] Results(zClasSf sf, int count)
	{
		int[] r = Results(sf);
		Assert.Equal(count, r.Length);
		return r;
	}

	[Fact]
	public void StopInterruptsASearchAndASort()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Ui.Run(() =>
		{
			zClasSf sf = Towns();
			Form f = new Form();
			// Reading Handle creates the window handle BeginInvoke needs. The stop is only queued,
			// so it runs while the search or sort is under way, as the 0 result and the messages
			// show.
			IntPtr h = f.Handle;
			f.BeginInvoke((Action)sf.DbKenSort_Stop);
			Assert.Equal(0, sf.DbKensakuDb("新宿", "3", 1, 0, 1, 0));
			f.BeginInvoke((Action)sf.DbKenSort_Stop);
			Assert.Equal(0, sf.DbSortFile(3, 0, 0, 0));
			f.Dispose();
		}, Ui.Answer(shown));
		Assert.Equal(new[] { "検索処理が、強制中断されました。", "ソート処理が、強制中断されました。" }, shown);
	}

	[Fact]
	public void Sort_MainOrSubList_AscendingOrReverse_TextOrNumeric()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			zClasSf sf = Towns();
			// The arguments are field, reverse, sub list and numeric: field 2 ascending orders
			// codes 100001, 150002, 160022, 160023, 530001, which is records 3, 4, 2, 1, 5.
			Assert.Equal(5, sf.DbSortFile(2, 0, 0, 0));
			Assert.Equal(new[] { 3, 4, 2, 1, 5 }, Results(sf));
			sf.DbSortFile(2, 1, 0, 0);
			Assert.Equal(new[] { 5, 1, 2, 4, 3 }, Results(sf));
			// As text "10" < "100" < "55" < "7" < "9" gives 3, 2, 5, 4, 1; numeric 7, 9, 10, 55,
			// 100 gives 4, 1, 3, 5, 2.
			sf.DbSortFile(4, 0, 0, 0);
			Assert.Equal(new[] { 3, 2, 5, 4, 1 }, Results(sf));
			sf.DbSortFile(4, 0, 0, 1);
			Assert.Equal(new[] { 4, 1, 3, 5, 2 }, Results(sf));
			sf.DbKensakuDb("新宿 千代田", "3", 1, 0, 1, 0);
			// Sorts only the list {1, 2, 3} from the search, numeric and reversed: 100, 10, 9
			// gives 2, 3, 1.
			Assert.Equal(3, sf.DbSortFile(4, 1, 1, 1));
			Assert.Equal(new[] { 2, 3, 1 }, Results(sf));
			sf.DbKensakuDb("渋谷", "3", 1, 0, 1, 0);
			sf.DbSortFile(3, 0, 1, 0);
			string ren = "", aster = "";
			string[] d = new string[10];
			sf.DbDataGet(4, d);
			sf.SubFileSimpGetDataA(1, ref ren, 1, ref aster);
			// An entry of the sorted list carries the same d[0] value the record holds.
			Assert.Equal(d[0], ren);
		});
	}

	[Fact]
	public void ResultLists_DataTotalInfoIdAndAddData()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Ui.Run(() =>
		{
			zClasSf sf = new zClasSf();
			string file = Folder("sub") + "list.sub";
			sf.SubFileSet(10, file);
			sf.SubFileInit("MyList");
			Assert.Equal("MyList", sf.SubFileGetDataID());
			sf.SubFilePutData(1, 25, "00AB", "*", "東京都");
			sf.SubFilePutData(2, 7, "", "", "");
			sf.SubFilePutGoukei(2);
			int total = 0;
			sf.SubFileGetGoukei(ref total);
			Assert.Equal(2, total);
			int rec = 0;
			string ren = "", aster = "", add = "";
			Assert.True(sf.SubFileGetData(1, ref rec, ref ren, total, ref aster, ref add));
			// The extra data comes back padded with trailing spaces.
			Assert.Equal(new object[] { 25, "00AB", "*", "東京都    " }, new object[] { rec, ren, aster, add });
			Assert.True(sf.SubFileGetData(2, ref rec, ref ren, total, ref aster, ref add));
			// Entry 2 was written with empty strings yet reads "0000" and "-".
			Assert.Equal(new object[] { 7, "0000", "-" }, new object[] { rec, ren, aster });
			// An entry past the total returns false.
			Assert.False(sf.SubFileGetData(3, ref rec, ref ren, total, ref aster, ref add));
			Assert.Equal("1", sf.SubFilePutInfo(1, 10, "info"));
			Assert.Equal("info", sf.SubFileGetInfo(1, 10));
			// Offset 195 is outside the info area: "fales" and the only expected message.
			Assert.Equal("fales", sf.SubFilePutInfo(195, 10, "x"));
			sf.SubFileDelete();
			Assert.False(File.Exists(file));

			sf.SubFileSimpSet(file);
			sf.SubFileInit("Simple");
			sf.SubFileSimpPutData(1, 12);
			sf.SubFileSimpPutDataA(2, 34, "0012", "+");
			sf.SubFileSimpPutGoukei(2);
			Assert.Equal(2, sf.SubFileSimpGetGoukei());
			Assert.Equal(12, sf.SubFileSimpGetData(1));
			Assert.Equal(34, sf.SubFileSimpGetDataA(2, ref ren, 2, ref aster));
			Assert.Equal("0012+", ren + aster);
			Assert.Equal(0, sf.SubFileSimpGetDataA(3, ref ren, 2, ref aster));

			string[] dim = { "", "東京", "12345", "abc" };
			// Widths 6, 3 and 4 apply to dim[1] to dim[3]: "12345" is cut to "123" and "abc"
			// padded to "abc "; slot 0 is skipped.
			string joined = sf.SubAddDataSakusei("6,3,4", dim);
			Assert.Equal("東京  123abc ", joined);
			string[] back = new string[4];
			sf.SubAddDataBunkai("6,3,4", joined, back);
			// Bunkai splits by the same widths and drops the padding, leaving back[0] untouched,
			// so null.
			Assert.Equal(new[] { null, "東京", "123", "abc" }, back);
		}, Ui.Answer(shown));
		Assert.Equal(new[] { "SubInfoの､書込み指定領域が間違っています。" }, shown);
	}

	[Fact]
	public void FileIO_WriteReadLinesBytesAndErrors()
	{
		Ui.Fresh();
		string dir = Folder("io");
		string f = dir + "a.txt";
		zClasSf sf = new zClasSf();
		Assert.Equal("1", sf.FileLineWriteAppend("東京都", f));
		sf.FileLineWriteAppend("新宿区", f);
		int pos = 0;
		Assert.Equal("東京都", sf.FileLineRead(ref pos, f));
		// pos stops at 8, the byte after the first line: three two-byte characters plus CR LF;
		// FileByteRead(8, 4) giving 新宿 agrees.
		Assert.Equal(8, pos);
		Assert.Equal("新宿区", sf.FileLineRead_Echeck(ref pos, f));
		// Reading past the last line returns null, as does a byte read past the end.
		Assert.Null(sf.FileLineRead(ref pos, f));
		Assert.Equal("東京都\r\n新宿区\r\n", sf.FileAllLineRead(f));
		Assert.Equal("東京都\r\n新宿区\r\n", sf.FileAllLineRead_Echeck(f));
		Assert.Equal("新宿", sf.FileByteRead(8, 4, f));
		Assert.Equal("京都", sf.FileByteRead_Echeck(2, 4, f));
		Assert.Null(sf.FileByteRead(100, 4, f));
		sf.DbNewWrite("ABCDE\r\n", 0, f);
		Assert.Equal("ABCDE", sf.DbNewReadLine(0, f));
		// DbNewReadLine reads from the byte offset given to the line end, so 2 gives "CDE".
		Assert.Equal("CDE", sf.DbNewReadLine(2, f));
		// A negative offset is refused with "0".
		Assert.Equal("0", sf.DbNewWrite("x", -1, f));
		// Opening with FileShare.None succeeds only if no earlier call still holds the file open.
		new FileStream(f, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Close();
		Assert.Equal("1", sf.FileByteWrite(Encoding.GetEncoding(932).GetBytes("バイト"), 0, dir + "b.bin"));
		Assert.Equal("バイト", File.ReadAllText(dir + "b.bin", Encoding.GetEncoding(932)));
		string missing = dir + "no/such/x.txt";
		int p0 = 0;
		// A missing folder gives null from every read and "0" from the append.
		Assert.Null(sf.FileLineRead_Echeck(ref p0, missing));
		Assert.Null(sf.FileAllLineRead_Echeck(missing));
		Assert.Null(sf.FileByteRead_Echeck(0, 4, missing));
		Assert.Equal("0", sf.FileLineWriteAppend("x", missing));
	}

	[Fact]
	public void FileByteWrite_PutsTheBytesAtTheFilePosition()
	{
		Ui.Fresh();
		string f = Folder("io") + "c.bin";
		zClasSf sf = new zClasSf();
		// A new file is written from offset 3, and six bytes read there return the three
		// characters.
		Assert.Equal("1", sf.FileByteWrite(Encoding.GetEncoding(932).GetBytes("バイト"), 3, f));
		Assert.Equal("バイト", sf.FileByteRead(3, 6, f));
		// into a file that holds more: the bytes around stay
		File.WriteAllText(f, "0123456789");
		sf.FileByteWrite(new byte[] { 65, 66 }, 3, f);
		// Only the bytes at offsets 3 and 4 change; the file keeps its length.
		Assert.Equal("012AB56789", File.ReadAllText(f));
	}

	[Fact]
	public void SharedFileLocking_LockUnlockAndNewRecord()
	{
		Ui.Fresh();
		zClasSf sf = NewDb("l10.db");
		string data = Ui.Home + "\\db\\l10.db";
		string lockName = sf.DbLan_LockFnameMake(data, 0);
		// The lock file goes in a Temp folder beside the data, named from the data file's base
		// name, and that folder is created.
		Assert.Equal(Ui.Home + "\\db\\Temp\\~$l10.tmp", lockName);
		Assert.True(Directory.Exists(Ui.Home + "/db/Temp"));
		// A path with no folder gives "".
		Assert.Equal("", sf.DbLan_LockFnameMake("no-folder.db", 0));
		// Locking record 1 puts '+' at byte 4 and unlocking puts '*' there; a second unlock and a
		// lock with 0 both fail.
		Assert.True(sf.DbLan_Lock(1, 5, 0, lockName));
		Assert.Equal('+', LockMark(lockName, 4));
		Assert.True(sf.DbLan_Unlock(1, lockName));
		Assert.Equal('*', LockMark(lockName, 4));
		Assert.False(sf.DbLan_Unlock(1, lockName));
		Assert.False(sf.DbLan_Lock(1, 0, 0, lockName));
		Put(sf, 1, "000001", "a");
		// Record 1 is in use, so the next from 2 is 2, and it is left locked with its mark at byte
		// 101.
		Assert.Equal(2, sf.DbLan_GetNewRecNo(2, 100, lockName));
		Assert.Equal('+', LockMark(lockName, 101));
		Assert.True(sf.DbLan_Unlock(2, lockName));
		// With an empty lock name both calls still succeed.
		Assert.Equal(2, sf.DbLan_GetNewRecNo(1, 0, ""));
		Assert.True(sf.DbLan_Lock(1, 5, 0, ""));
	}

	static char LockMark(string lockName, int at)
	{
		// ReadWrite sharing lets the mark be read even if another handle has the file open.
		using (FileStream fs = new FileStream(lockName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
		{
			fs.Position = at;
			return (char)fs.ReadByte();
		}
	}

	[Fact]
	public void CsvAndBase80_BothWays()
	{
		zClasSf sf = new zClasSf();
		string csv = sf.FileDataToCsv(3, new[] { "", "東京都", "新宿区,西新宿", "\"引用\"" });
		// Only the field with a comma is quoted, and the quotes inside 引用 are dropped.
		Assert.Equal("東京都,\"新宿区,西新宿\",引用", csv);
		string[] d = new string[5];
		int n = 0;
		sf.FileCsvToData(csv, ref n, d);
		Assert.Equal(3, n);
		Assert.Equal(new[] { "東京都", "新宿区,西新宿", "引用" }, d.Skip(1).Take(3));
		// Two digits hold 0 to 6399 (80 × 80 − 1); 6400 and -1 give "0", and "#0" reads back as 0.
		Assert.Equal("00", sf.Cnv10To80(0, 2));
		Assert.Equal("0ﾜ", sf.Cnv10To80(79, 2));
		Assert.Equal("10", sf.Cnv10To80(80, 2));
		Assert.Equal("ﾜﾜ", sf.Cnv10To80(6399, 2));
		Assert.Equal("0", sf.Cnv10To80(6400, 2));
		Assert.Equal("0", sf.Cnv10To80(-1, 2));
		Assert.Equal(6399, sf.Cnv80To10("ﾜﾜ"));
		Assert.Equal(123456, sf.Cnv80To10(sf.Cnv10To80(123456, 4)));
		Assert.Equal(0, sf.Cnv80To10("#0"));
	}

	[Fact]
	public void PerComputerStamp_OneComputerPerKey()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Ui.Run(() =>
		{
			// Without DbDataSet the check returns true and raises the only expected message.
			Assert.True(new zClasSf().DbDataLicenceCheck("F01607", "111111", "none.db"));
			zClasSf sf = NewDb("l13.db");
			string file = sf.DbDataSet_GetFullPath();
			// The same key and value pass twice, another value for the same key fails and another
			// key passes; after DbDataLicencePut the new value passes and the old one fails.
			Assert.True(sf.DbDataLicenceCheck("F01607", "111111", file));
			Assert.True(sf.DbDataLicenceCheck("F01607", "111111", file));
			Assert.False(sf.DbDataLicenceCheck("F01607", "222222", file));
			Assert.True(sf.DbDataLicenceCheck("F00107", "222222", file));
			sf.DbDataLicencePut("F01607", "222222", file);
			Assert.True(sf.DbDataLicenceCheck("F01607", "222222", file));
			Assert.False(sf.DbDataLicenceCheck("F01607", "111111", file));
		}, Ui.Answer(shown));
		Assert.Equal(new[] { "DbDataSet()が一度もコールされていません。" }, shown);
	}

	[Fact]
	public void SettingsFile_WrittenByEitherSideReadByTheOther()
	{
		Ui.Fresh();
		string dir = Folder("afi");
		zClasSf sf = new zClasSf();
		// "Test" is read back later as "Test.Afi".
		Assert.True(sf.aAfiall_Set(dir, "Test", 10));
		Assert.True(sf.aAfiall_WriteInit_Fdel());
		sf.aAfiall_Write_AddLine("Name", "東京都", 1);
		// With flag 1 an empty value is left out; with 0 it is written as "Empty=".
		sf.aAfiall_Write_AddLine("Skip", "", 1);
		sf.aAfiall_Write_AddLine("Empty", "", 0);
		sf.aAfiall_Write_EndMoji();
		zClasSc sc = new zClasSc();
		sc.aAfiSet(dir, "Test.Afi", 10);
		Assert.Equal("東京都", sc.aAfiReadM("Name", "", 0));
		Assert.Equal("none", sc.aAfiReadM("Skip", "none", 0));
		// "Flag" is missing, so the "wOn" default returns "On" and the key is then in the file, as
		// the read list shows.
		Assert.Equal("On", sc.aAfiReadM("Flag", "wOn", 0));
		sc.aAfiWriteN("Count", 3);

		Assert.True(sf.aAfiall_Set(dir, "Test.Afi", 10));
		sf.aAfiall_ReadInit();
		List<string> read = new List<string>();
		string key = "", value = "";
		while (sf.aAfiall_Read(ref key, ref value))
		{
			read.Add(key + "=" + value);
		}
		Assert.Equal(new[] { "Name=東京都", "Empty=", "Flag=On", "Count=3" }, read);
		// The end line stays last after zClasSc has added keys.
		Assert.Equal("End", File.ReadAllLines(dir + "Test.Afi").Last());
		// Clearing the file leaves no lines to read.
		Assert.True(sf.aAfiall_WriteInit_Fdel());
		sf.aAfiall_ReadInit();
		Assert.False(sf.aAfiall_Read(ref key, ref value));

		// A missing folder or an empty name makes the set fail, and writes after a failed set
		// return false.
		Assert.False(sf.aAfiall_Set(dir + "missing", "Test", 10));
		Assert.False(sf.aAfiall_WriteInit_Fdel());
		Assert.False(sf.aAfiall_Set(dir, "", 10));
		Assert.False(sf.aAfiall_Write_EndMoji());
	}
}

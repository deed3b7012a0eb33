/*
 * Provides VB-style string helpers with 1-based positions, counted either in characters (M) or in
 * Shift-JIS bytes (B). It also holds a "key = value" settings file, file and folder helpers, a
 * marker file that stops a form from opening twice, and thin wrappers for the screen, message
 * boxes, sleep and process start. Every byte-unit method goes through aMidB, which encodes with
 * the shared code page 932 encoder. The settings methods share gAfiFname and gAfiKeyB, so aAfiSet
 * must run before any aAfiRead or aAfiWrite call. Each settings read reloads the whole file, and
 * each write rewrites it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Com1
{
	public partial class zClasSc
	{
		//========================================================================================
		//  文字列 (位置は VB と同じく 1 から)
		//  M : 文字単位   B : Shift-JIS のバイト単位 (全角 2 バイト、半角 1 バイト)
		//========================================================================================
		Encoding gSjis = Encoding.GetEncoding(932);

		public int aInstr(string s, string find)
		{
			if (s == null || find == null)
			{
				return 0;
			}
			// IndexOf gives -1 when find is absent, so adding 1 gives VB's 1-based position with 0
			// for not found; an empty find gives 1.
			return s.IndexOf(find, StringComparison.Ordinal) + 1;
		}

		public int aLenM(string s)
		{
			return (s == null) ? 0 : s.Length;
		}

		public string aLeftM(string s, int n)
		{
			return aMidM(s, 1, n);
		}

		public string aRightM(string s, int n)
		{
			// When n is longer than the string, the start falls below 1 and aMidM shortens n to
			// match; e.g. "abc" with n 5 gives start -1, which becomes start 1, n 3, returning
			// "abc".
			return aMidM(s, aLenM(s) - n + 1, n);
		}

		public string aMidM(string s, int start, int n)
		{
			// A start before 1 uses up part of the length, so start 0, n 3 becomes start 1, n 2.
			if (start < 1)
			{
				n = n + start - 1;
				start = 1;
			}
			if (s == null || n <= 0 || start > s.Length)
			{
				return "";
			}
			// Clips n so the substring never runs past the end of s.
			if (start - 1 + n > s.Length)
			{
				n = s.Length - start + 1;
			}
			return s.Substring(start - 1, n);
		}

		public int aLenB(string s)
		{
			return (s == null) ? 0 : gSjis.GetByteCount(s);
		}

		public string aLeftB(string s, int n)
		{
			return aMidB(s, 1, n);
		}

		public string aRightB(string s, int n)
		{
			// Counted in bytes like aRightM, so the result is n bytes wide even when it starts
			// inside a double-byte character.
			return aMidB(s, aLenB(s) - n + 1, n);
		}

		public string aMidB(string s, int start, int n)
		{
			//  途中で切れた全角文字は、その位置を空白にしてバイト数を保つ。
			if (start < 1)
			{
				n = n + start - 1;
				start = 1;
			}
			if (s == null || n <= 0)
			{
				return "";
			}
			// Each character takes at least one byte, so the wanted byte range lies within the
			// first start-1+n characters; only those characters are encoded.
			byte[] b = gSjis.GetBytes(aLeftM(s, start - 1 + n));		//１文字は１バイト以上
			int s1 = start - 1;
			int e1 = Math.Min(b.Length, s1 + n);
			StringBuilder sb = new StringBuilder();
			int si = 0;
			while (si < e1)
			{
				// A lead byte followed by another byte counts as a two-byte character; a lead byte
				// at the very end counts as one byte.
				int ik = (sub_SjisLead(b[si]) && si + 1 < b.Length) ? 2 : 1;
				// A character wholly inside the byte range [s1, e1) is copied, and a character
				// straddling an edge adds one space per byte inside the range. Example: "あab"
				// (2+1+1 bytes) with start 2, n 2 gives s1 1, e1 3; "あ" straddles and adds 1
				// space, then "a" is copied, so the result is " a".
				if (si >= s1 && si + ik <= e1)
				{
					sb.Append(gSjis.GetString(b, si, ik));
				}
				else if (si + ik > s1)
				{
					sb.Append(' ', Math.Min(si + ik, e1) - Math.Max(si, s1));
				}
				si += ik;
			}
			return sb.ToString();
		}

		private bool sub_SjisLead(byte c)
		{
			// Shift-JIS lead-byte ranges; a byte in them starts a double-byte character.
			return (c >= 0x81 && c <= 0x9F) || (c >= 0xE0 && c <= 0xFC);
		}

		public string aRightSpaOverCut(string s, int n)
		{
			// Padding with n spaces first makes the byte cut always return exactly n bytes: short
			// text is space-filled, long text is cut, and a double-byte character split at the end
			// becomes a space.
			return aLeftB(s + new string(' ', n), n);
		}

		public string aRightSpa(string s, int n)
		{
			// Only pads; a string already n bytes or longer comes back unchanged, not cut.
			return s + new string(' ', Math.Max(0, n - aLenB(s)));
		}

		public string aLeftSpa(string s, int n)
		{
			return new string(' ', Math.Max(0, n - aLenB(s))) + s;
		}

		/// <summary>
		/// Left-pads to (n + length) / 2 bytes, then right-pads to n, so an odd leftover space goes
		/// on the right; e.g. a 4-byte string in width 9 gets 2 spaces before it and 3 after.
		/// </summary>
		public string aMidSpaRyori(string s, int n)
		{
			//  中央寄せ
			return aRightSpa(aLeftSpa(s, (n + aLenB(s)) / 2), n);
		}

		public string aLeftZeroInt(int v, int n)
		{
			// PadLeft never cuts, so a value wider than n keeps all its digits.
			return v.ToString().PadLeft(n, '0');
		}

		public int aCnvToInt32(string s)
		{
			int v = 0;
			// Surrounding spaces are ignored, and null, empty, non-numeric or out-of-range text
			// gives 0.
			if (s == null || !int.TryParse(s.Trim(), out v))
			{
				return 0;
			}
			return v;
		}

		public string aMojiDelSitei(string s, string del)
		{
			return aMojiRetuOkikae(s, del, "");
		}

		public string aMojiRetuOkikae(string s, string from, string to)
		{
			// Replace throws on an empty search string, so an empty from, like a null s, returns s
			// unchanged.
			if (s == null || string.IsNullOrEmpty(from))
			{
				return s;
			}
			return s.Replace(from, to);
		}

		public string aMojiTaihiOkikae(string s, string fromChars, string toChars)
		{
			StringBuilder sb = new StringBuilder(s);
			for (int i = 0; i < sb.Length; i++)
			{
				// A character found in fromChars is replaced by the character at the same index in
				// toChars; one whose index is past the end of toChars has no partner and is kept.
				int ix = fromChars.IndexOf(sb[i]);
				if (ix >= 0 && ix < toChars.Length)
				{
					sb[i] = toChars[ix];
				}
			}
			return sb.ToString();
		}

		public int aMojiBunkatuDim(string s, string sep, string[] dim)
		{
			// Copies at most dim.Length pieces into the caller's array and returns how many were
			// copied; extra pieces are dropped, and unused slots keep their old values.
			string[] sz = s.Split(new string[] { sep }, StringSplitOptions.None);
			int iD = Math.Min(sz.Length, dim.Length);
			Array.Copy(sz, dim, iD);
			return iD;
		}

		public string aMojiToridasi_ZanReturn(string head, string tail, ref string text)
		{
			//  tail の前までを返し、残りを text に戻す。tail が無ければ全部を返して text を空にする。
			int ih = aInstr(text, head);
			// When head is found, text is first cut to what follows it. Example: head "[", tail
			// "]" and text "a[b]c" return "b" and leave text as "c".
			if (head != "" && ih > 0)
			{
				text = text.Substring(ih - 1 + head.Length);
			}
			int it = aInstr(text, tail);
			string sz = text;
			if (it > 0)
			{
				sz = text.Substring(0, it - 1);
				text = text.Substring(it - 1 + tail.Length);
			}
			else
			{
				text = "";
			}
			return sz;
		}

		public string Tag_Toridasi(string tag, string text, int mode)
		{
			//  <tag> と </tag> の間　mode 1 : １行(改行を取り、前後の空白を取る)  0 : そのまま
			int i1 = aInstr(text, "<" + tag + ">");
			int i2 = aInstr(text, "</" + tag + ">");
			if (i1 == 0 || i2 == 0)
			{
				return "";
			}
			// Moves i1 from the '<' of the opening tag to the first character after its '>', so
			// the slice ends just before the closing tag; a closing tag that comes before the
			// content gives "".
			i1 = i1 + tag.Length + 2;
			string sz = (i2 > i1) ? text.Substring(i1 - 1, i2 - i1) : "";
			if (mode == 1)
			{
				sz = aMojiDelSitei(aMojiDelSitei(sz, "\r"), "\n").Trim();
			}
			return sz;
		}

		public string Tag_Toridasi_HEAD(string text)
		{
			return Tag_Toridasi("HEAD", text, 0);
		}

		public string Tag_Toridasi_BODY(string text)
		{
			return Tag_Toridasi("BODY", text, 0);
		}

		public bool TextHiNyuryokuCheck(ref string s, string chars)
		{
			//  入力できない文字を取り除く
			string sz = s;
			foreach (char c in chars)
			{
				sz = sz.Replace(c.ToString(), "");
			}
			// Reports whether anything was removed and writes the filtered text back through s.
			bool b = (sz != s);
			s = sz;
			return b;
		}

		public bool TextSujiHaniCheck(ref string s, int min, int max)
		{
			//  min 〜 max の整数にする
			int v = 0;
			// Text that is not an integer becomes min, and every value is clamped into [min, max].
			// True means s was rewritten, so " 5" with range 1 to 9 becomes "5" and counts as
			// changed.
			if (s == null || !int.TryParse(s.Trim(), out v))
			{
				v = min;
			}
			v = Math.Min(Math.Max(v, min), max);
			if (v.ToString() == s)
			{
				return false;
			}
			s = v.ToString();
			return true;
		}

		public int cBeki(int a, int b)
		{
			int v = 1;
			// Repeated multiplication, so b of 0 or less gives 1; e.g. cBeki(10, 3) gives 1000.
			for (int i = 1; i <= b; i++)
			{
				v = v * a;
			}
			return v;
		}

		//========================================================================================
		//  Afi 設定ファイル　「キー(桁揃え) = 値」の行  (zClasSf.aAfiall_* と同じ形式)
		//========================================================================================
		string gAfiFname = "";
		/// <summary>
		/// Width that keys are padded to when a line is written; reading trims keys, so it does not
		/// rely on this width.
		/// </summary>
		int gAfiKeyB = 15;

		public void aAfiSet(string folder, string fileName, int keyWidth)
		{
			FileFolderMake(folder);
			gAfiFname = FileFolderEndYenAddDel(folder, 1) + fileName;
			gAfiKeyB = keyWidth;
		}

		public string aAfiReadM(string key, string def, int maxLen)
		{
			List<string> aLine = sub_AfiLines();
			int ix = sub_AfiKeyIndex(aLine, key);
			// Takes the text after the first '=', trimmed; a missing key and an empty value both
			// fall back to def.
			string sz = (ix >= 0) ? aLine[ix].Substring(aInstr(aLine[ix], "=")).Trim() : "";
			if (sz == "")
			{
				sz = def;
				// A default beginning with "w" loses that letter and is also written to the file,
				// so later reads find it; e.g. def "w10" returns "10" and adds the line.
				if (aLeftM(def, 1) == "w")
				{
					sz = def.Substring(1);
					aAfiWriteM(key, sz);
				}
			}
			// maxLen counts characters, not bytes; 0 or less keeps the whole value.
			if (maxLen > 0)
			{
				sz = aLeftM(sz, maxLen);
			}
			return sz;
		}

		public int aAfiReadN(string key, string def, int maxLen)
		{
			return aCnvToInt32(aAfiReadM(key, def, maxLen));
		}

		public void aAfiWriteN(string key, int value)
		{
			aAfiWriteM(key, value.ToString());
		}

		public void aAfiWriteM_Chk(string key, string value)
		{
			// A missing key reads as "", so writing "" for a missing key adds nothing.
			if (aAfiReadM(key, "", 0) != value)
			{
				aAfiWriteM(key, value);
			}
		}

		public void aAfiWriteM(string key, string value)
		{
			//  キーの行を置き換える。無ければ End の前(End が無ければ最後)に加える。
			List<string> aLine = sub_AfiLines();
			// Key "Top" with width 15 gives "Top", 12 spaces, then "= 100"; a key longer than the
			// width is not cut.
			string sNew = key.PadRight(gAfiKeyB, ' ') + "= " + value;
			int ix = sub_AfiKeyIndex(aLine, key);
			if (ix >= 0)
			{
				aLine[ix] = sNew;
			}
			else
			{
				ix = aLine.IndexOf("End");
				// A line that is exactly "End" closes the settings; a new key goes just before it,
				// or at the bottom when there is none.
				aLine.Insert((ix >= 0) ? ix : aLine.Count, sNew);
			}
			// Rewrites the whole file with CRLF line ends in Encoding.Default, the encoding
			// sub_AfiLines reads with.
			File.WriteAllText(gAfiFname, string.Join("\r\n", aLine.ToArray()) + "\r\n", Encoding.Default);
		}

		//  「キー = 値」の行の位置 (無ければ -1)
		private int sub_AfiKeyIndex(List<string> aLine, string key)
		{
			// A line matches when at least one character comes before its first '=' and that text,
			// trimmed, equals key exactly; only the first matching line is used.
			return aLine.FindIndex(s => aInstr(s, "=") >= 2 && s.Substring(0, aInstr(s, "=") - 1).Trim() == key);
		}

		private List<string> sub_AfiLines()
		{
			List<string> aLine = new List<string>();
			// A missing file gives an empty list, so reads return defaults and the first write
			// creates the file.
			if (FileAriCheck(gAfiFname))
			{
				aLine.AddRange(File.ReadAllLines(gAfiFname, Encoding.Default));
			}
			return aLine;
		}

		//========================================================================================
		//  ファイル・フォルダ　(フォルダ名の末尾は区切り文字)
		//========================================================================================
		public string GetApliExeFolderFname()
		{
			return Application.ExecutablePath;
		}

		public string GetApliExeFolderPath()
		{
			return FileFolderEndYenAddDel(Path.GetDirectoryName(Application.ExecutablePath), 1);
		}

		public string GetArcFolder_Info(string code)
		{
			return sub_ArcFolder(code, "Info");
		}

		public string GetArcFolder_Temp(string code)
		{
			return sub_ArcFolder(code, "Temp");
		}

		public string GetArcFolder_Key(string code)
		{
			return sub_ArcFolder(code, "Key");
		}

		private string sub_ArcFolder(string code, string name)
		{
			// Builds a folder for code under the application data folder, creates it on every
			// call, and returns it with a trailing separator.
			string sz = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxreTia", code, name);
			FileFolderMake(sz);
			return FileFolderEndYenAddDel(sz, 1);
		}

		public string GetDiskTopFolder()
		{
			string sz = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			FileFolderMake(sz);
			return FileFolderEndYenAddDel(sz, 1);
		}

		public string GetLnkFnameInExeFolder()
		{
			// Returns only the name of the first .lnk file in the program folder, or "" when there
			// is none.
			string[] sz = Directory.GetFiles(GetApliExeFolderPath(), "*.lnk");
			return (sz.Length > 0) ? Path.GetFileName(sz[0]) : "";
		}

		public bool FileAriCheck(string path)
		{
			return File.Exists(path);
		}

		public bool FileFolderAriCheck(string folder)
		{
			return Directory.Exists(folder);
		}

		public void FileFolderMake(string folder)
		{
			Directory.CreateDirectory(folder);
		}

		public bool FileFolderWriteCheck(string folder)
		{
			try
			{
				FileFolderMake(folder);
				// Tests that the folder can be written by creating and deleting a probe file; any
				// failure, including one while creating the folder, returns false.
				string sz = FileFolderEndYenAddDel(folder, 1) + "~$write.chk";
				File.WriteAllText(sz, "");
				File.Delete(sz);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public long FileSize(string path)
		{
			return FileAriCheck(path) ? new FileInfo(path).Length : 0;
		}

		public void FileDelete(string path)
		{
			if (FileAriCheck(path))
			{
				File.Delete(path);
			}
		}

		public void FileCopy(string src, string dst)
		{
			File.Copy(src, dst, true);
		}

		public void FileCopy_Check(string srcFolder, string dstFolder, string name)
		{
			// Copies only when the source exists and the destination does not, so an existing file
			// is never overwritten; both folder strings must already end in a separator.
			if (FileAriCheck(srcFolder + name) && !FileAriCheck(dstFolder + name))
			{
				FileCopy(srcFolder + name, dstFolder + name);
			}
		}

		public bool FileReadOnlyCheck(string path)
		{
			return (File.GetAttributes(path) & FileAttributes.ReadOnly) != 0;
		}

		public void FileReadOnlySet(string path, int on1)
		{
			// Clears the read-only flag first, so on1 of 1 sets it and any other value leaves it
			// off; other attributes are kept.
			FileAttributes fa = File.GetAttributes(path) & ~FileAttributes.ReadOnly;
			File.SetAttributes(path, (on1 == 1) ? (fa | FileAttributes.ReadOnly) : fa);
		}

		public string FileFolderEndYenAddDel(string folder, int add1)
		{
			// Strips all trailing separators and then adds exactly one when add1 is 1, so a path
			// ending in two separators and one ending in none both end in one.
			string sz = folder.TrimEnd(Path.DirectorySeparatorChar, '\\');
			return (add1 == 1) ? sz + Path.DirectorySeparatorChar : sz;
		}

		//  フォームの二重起動チェック (Temp フォルダの目印ファイル)
		public bool FormOpenZumiCheck_Open(string code, string title, int n)
		{
			// The marker file's existence is the open flag: false means a form with this title
			// already holds it; otherwise the marker is created and true is returned.
			string sz = GetArcFolder_Temp(code) + "FormOpen_" + title + ".tmp";
			if (FileAriCheck(sz))
			{
				return false;
			}
			File.WriteAllText(sz, title);
			return true;
		}

		public void FormOpenZumiCheck_Close(string code, string title, int n)
		{
			// Deleting the marker lets the same title open again.
			FileDelete(GetArcFolder_Temp(code) + "FormOpen_" + title + ".tmp");
		}

		public void FormOpenZumiCheck_Fdel(string code)
		{
			// Clears every form marker for code at once.
			foreach (string sz in Directory.GetFiles(GetArcFolder_Temp(code), "FormOpen_*.tmp"))
			{
				File.Delete(sz);
			}
		}

		//========================================================================================
		//  画面・メッセージ・プロセス
		//========================================================================================
		public int GetDisplaySize(int wh)
		{
			System.Drawing.Rectangle r = Screen.PrimaryScreen.Bounds;
			// wh 1 gives the primary screen's width; any other value gives its height.
			return (wh == 1) ? r.Width : r.Height;
		}

		public int GetFormCaptionHeight()
		{
			return SystemInformation.CaptionHeight;
		}

		public int aForm_TopCheck(int screenH, int formH, int savedTop, int minTop)
		{
			// Keeps the form's bottom on screen but never places the top above minTop, and minTop
			// wins when the form is taller than the screen; e.g. screen 768, form 300 and saved
			// top 600 give 468.
			return Math.Max(Math.Min(savedTop, screenH - formH), minTop);
		}

		public int aForm_LeftCheck(int screenW, int formW, int savedLeft, int minLeft)
		{
			// Same clamp as aForm_TopCheck, applied across the width.
			return Math.Max(Math.Min(savedLeft, screenW - formW), minLeft);
		}

		public void aMessage(string text, string title)
		{
			MessageBox.Show(text, title);
		}

		public bool aMessageYesNo(string text, string title)
		{
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo) == DialogResult.Yes;
		}

		public void aBeep()
		{
			System.Media.SystemSounds.Beep.Play();
		}

		public void aSleep(int ms)
		{
			System.Threading.Thread.Sleep(ms);
		}

		public void aStartExeName(string pathOrUrl)
		{
			try
			{
				// Launch failures are caught and ignored, so callers get no error.
				System.Diagnostics.Process.Start(pathOrUrl);
			}
			catch (Exception)
			{
			}
		}
	}
}

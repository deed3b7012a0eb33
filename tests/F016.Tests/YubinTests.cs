/*
 * Checks the main window Yubin02 against the sample dictionary beside the executable. Each fact
 * opens the window with Ui.OpenMain, sometimes on another dictionary folder, and drives its
 * private handlers by name. Search and CitySearch type into a box and press its button. Mess
 * returns the message label's text only while the label sits at Top 165, where messages are shown.
 * Dir makes a folder under the test home with a trailing separator, so file names can be appended.
 * The facts cover loading, browsing, searching, copying, dragging, the window's own behaviour and
 * what closing saves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using F016;
using Xunit;

// The main window's jobs, begun behind the licence check on the built sample dictionary.
[Collection("UI")]
public class YubinTests
{
	static string Text(Form f, string name)
	{
		return Ui.Get<Control>(f, name).Text;
	}

	static void Search(Form f, string yubin)
	{
		Ui.Get<TextBox>(f, "textBoxYu").Text = yubin;
		Ui.Event(f, "buttonYuKensaku_Click");
	}

	static void CitySearch(Form f, string text)
	{
		Ui.Get<TextBox>(f, "textBoxCity").Text = text;
		Ui.Event(f, "buttonCityKensaku_Click");
	}

	static string Mess(Form f)
	{
		Label l = Ui.Get<Label>(f, "labelLicenceMess");
		return (l.Top == 165) ? l.Text : "";
	}

	static string Dir(string name)
	{
		string sz = Path.Combine(Ui.Home, name) + Path.DirectorySeparatorChar;
		Directory.CreateDirectory(sz);
		return sz;
	}

	[Fact]
	public void DictionaryLoad_FillsPrefecturesAndRestoresTheSavedState()
	{
		Ui.Fresh();
		// The seeded values come back as radioType2, ticked checkHanZen and checkJigyou, and
		// prefecture index 12, 東京都, whose three sample cities fill listBox2; FormTop 5000 puts the
		// window far below the screen.
		Ui.Settings("YuOption1", "2", "YuCheck1", "On", "YuKenIndex", "12", "FormLeft", "120", "FormTop", "5000");
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			// The off-screen top is pulled back inside the screen: on a 1080-pixel screen the
			// expected Top is 1080 - (382 - 10 - 120) = 828.
			Ui.Call(f, "sub_StartFormPosition", 470, 382, -10, -36);
			ListBox lb1 = Ui.Get<ListBox>(f, "listBox1");
			Assert.Equal(47, lb1.Items.Count);
			Assert.StartsWith("北海道", lb1.Items[0].ToString());
			Assert.StartsWith("沖縄県", lb1.Items[46].ToString());
			Assert.Equal(12, lb1.SelectedIndex);
			Assert.Equal(3, Ui.Get<ListBox>(f, "listBox2").Items.Count);
			Assert.True(Ui.Get<RadioButton>(f, "radioType2").Checked);
			Assert.True(Ui.Get<CheckBox>(f, "checkHanZen").Checked);
			Assert.True(Ui.Get<CheckBox>(f, "checkJigyou").Checked);
			Assert.Equal(120, f.Left);
			Assert.Equal(Screen.PrimaryScreen.Bounds.Height - (382 - 10 - 120), f.Top);
			Assert.True(Ui.Get<Panel>(f, "panelMain").Enabled);
			f.Close();
		});
		Assert.Equal("全国郵便番号・読みがな辞典 - F016", Ui.Setting("AplName"));
		Assert.Equal("F01607", Ui.Setting("AplVer06"));
		Assert.Equal("F016.07.1019", Ui.Setting("AplVer12"));
		Assert.StartsWith("Copyright(C)", Ui.Setting("Copyright"));
		Assert.Equal("2015-09-30", Ui.Setting("JDate"));
	}

	[Fact]
	public void MissingShortOrOtherVersionDictionary_DisablesTheWindowWithItsMessage()
	{
		Ui.Fresh();
		// Three dictionary folders fail in different ways. none is empty, and short has a real
		// Yubin.ard but a Jigyo.ard too short to use. old has both files, with the stored version
		// rewritten to F01606 while the program expects F01607.
		string none = Dir("none");
		string shortJ = Dir("short");
		File.Copy(Ui.ExeDir + "Yubin.ard", shortJ + "Yubin.ard");
		File.WriteAllText(shortJ + "Jigyo.ard", "short");
		string oldVer = Dir("old");
		File.Copy(Ui.ExeDir + "Yubin.ard", oldVer + "Yubin.ard");
		File.Copy(Ui.ExeDir + "Jigyo.ard", oldVer + "Jigyo.ard");
		Com1.zClasSf sf = new Com1.zClasSf();
		sf.DbDataSet(new int[] { 96, 1, 10007, 20, 8, 20, 40, 0, 0, 0 }, oldVer + "Yubin.ard", 200000, 100, 5000, "YubinDic");
		sf.DbInfoPut(11, 6, "F01606");
		string[,] cases = { { none, "郵便ファイルが見つかりません。" }, { shortJ, "事業所ファイルが見つかりません。" }, { oldVer, "辞書ファイルのバージョンが一致しません。" } };
		for (int i = 0; i < 3; i++)
		{
			Ui.Run(() =>
			{
				Yubin02 f = Ui.OpenMain(cases[i, 0]);
				Assert.Equal(cases[i, 1], Mess(f));
				Assert.False(Ui.Get<Panel>(f, "panelMain").Enabled);
				Assert.Empty(Ui.Get<ListBox>(f, "listBox1").Items);
				f.Close();
			});
		}
	}

	[Fact]
	public void Browse_PrefectureCityTown_FillsYubinAndAddresses()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Ui.Select(Ui.Get<ListBox>(f, "listBox1"), "東京都");
			ListBox lb2 = Ui.Get<ListBox>(f, "listBox2");
			Assert.Equal(3, lb2.Items.Count);
			Assert.Contains("千代田区", lb2.Items[0].ToString());
			Ui.Select(lb2, "新宿区");
			ListBox lb3 = Ui.Get<ListBox>(f, "listBox3");
			// The first town entry stands for the whole city: choosing it gives the code 160-0000
			// and an address with no town.
			Assert.Contains("以下に掲載がない場合", lb3.Items[0].ToString());
			Ui.Select(lb3, "西新宿");
			Assert.Equal("160-0023", Text(f, "textBoxYu"));
			Assert.Equal("東京都新宿区西新宿", Text(f, "textBoxJu1"));
			Assert.Equal("ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Text(f, "textBoxJu2"));
			Ui.Select(lb3, "以下に掲載がない場合");
			Assert.Equal("160-0000", Text(f, "textBoxYu"));
			Assert.Equal("東京都新宿区", Text(f, "textBoxJu1"));
			// radioType2 drops the prefecture from both the address and its reading.
			Ui.Get<RadioButton>(f, "radioType2").Checked = true;
			Ui.Select(lb3, "西新宿");
			Assert.Equal("新宿区西新宿", Text(f, "textBoxJu1"));
			Assert.Equal("ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Text(f, "textBoxJu2"));
			f.Close();
		});
	}

	[Fact]
	public void Offices_ListedWithTheirNameReadingAndAddress()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			ListBox lb3 = Ui.Get<ListBox>(f, "listBox3");
			Ui.Select(Ui.Get<ListBox>(f, "listBox1"), "大阪府");
			Ui.Select(Ui.Get<ListBox>(f, "listBox2"), "大阪市北区");
			Assert.Equal(3, lb3.Items.Count);		// a prefecture with one office city lists no offices
			Ui.Select(Ui.Get<ListBox>(f, "listBox1"), "東京都");
			Ui.Select(Ui.Get<ListBox>(f, "listBox2"), "新宿区");
			// Shinjuku lists 7 town entries, then one office header at index 7, then 2 offices: 10
			// items in all.
			Assert.Equal(7 + 1 + 2, lb3.Items.Count);
			Assert.Contains("Jigyosho", lb3.Items[7].ToString());
			Ui.Select(lb3, "東京都庁");
			Assert.Equal("163-8001", Text(f, "textBoxYu"));
			Assert.Equal("東京都庁", Text(f, "textBoxJu1"));
			Assert.Equal("ﾄｳｷｮｳﾄﾁｮｳ", Text(f, "textBoxJu2"));
			// With checkJyusyo and checkHanZen ticked, the reading box shows the office's
			// full-width address; moving the selection to 1 and back to 8 makes the new options
			// apply.
			Ui.Get<CheckBox>(f, "checkJyusyo").Checked = true;
			Ui.Get<CheckBox>(f, "checkHanZen").Checked = true;
			lb3.SelectedIndex = 1;
			lb3.SelectedIndex = 8;
			Assert.Equal("東京都新宿区西新宿２丁目８番１号", Text(f, "textBoxJu2"));
			// Unticking checkJigyou also unticks checkJyusyo and leaves Chiyoda with its 7 town
			// entries only.
			Ui.Get<CheckBox>(f, "checkJigyou").Checked = false;
			Assert.False(Ui.Get<CheckBox>(f, "checkJyusyo").Checked);
			Ui.Select(Ui.Get<ListBox>(f, "listBox2"), "千代田区");
			Assert.Equal(7, lb3.Items.Count);
			f.Close();
		});
	}

	[Fact]
	public void SortedCitiesAndContinuedEntries()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Ui.Select(Ui.Get<ListBox>(f, "listBox1"), "東京都");
			// Sorting reorders the three cities so that 渋谷区 comes first and 千代田区 last.
			Ui.Get<CheckBox>(f, "checkList2Sort").Checked = true;
			ListBox lb2 = Ui.Get<ListBox>(f, "listBox2");
			Assert.Contains("渋谷区", lb2.Items[0].ToString());
			Assert.Contains("千代田区", lb2.Items[2].ToString());
			Ui.Select(lb2, "千代田区");
			// This tower's entry runs on into a second record, and the reading must join both
			// parts, ending with the bracketed part.
			Ui.Select(Ui.Get<ListBox>(f, "listBox3"), "丸の内ＪＰタワー");
			Assert.Equal("100-7090", Text(f, "textBoxYu"));
			Assert.Equal("ﾄｳｷｮｳﾄ　ﾁﾖﾀﾞｸ　ﾏﾙﾉｳﾁJPﾀﾜｰ(ﾁｶｲ･ｶｲｿｳﾌﾒｲ)", Text(f, "textBoxJu2"));
			f.Close();
		});
	}

	[Fact]
	public void YubinSearch_FindsTheTownAndTheListsFollow()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "160-0023");
			Assert.StartsWith("東京都", Ui.Get<ListBox>(f, "listBox1").SelectedItem.ToString());
			Assert.Contains("新宿区", Ui.Get<ListBox>(f, "listBox2").SelectedItem.ToString());
			Assert.Contains("西新宿", Ui.Get<ListBox>(f, "listBox3").SelectedItem.ToString());
			Assert.Equal("東京都新宿区西新宿", Text(f, "textBoxJu1"));
			Assert.Equal("ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Text(f, "textBoxJu2"));
			TextBox yu = Ui.Get<TextBox>(f, "textBoxYu");
			// Seven digits followed by Enter are reformatted as 100-0001 and searched without
			// pressing the button.
			yu.Text = "1000001";
			Ui.Call(f, "textBoxYu_KeyDown", yu, new KeyEventArgs(Keys.Enter));
			Assert.Equal("100-0001", yu.Text);
			Assert.Equal("東京都千代田区千代田", Text(f, "textBoxJu1"));
			// Six digits with a hyphen are rejected as a wrong code rather than searched.
			Search(f, "160-002");
			Assert.Equal("郵便番号の指定が間違っています。", Mess(f));
			f.Close();
		});
	}

	[Fact]
	public void YubinSearch_WithoutListLink_OfficesAndNotFound()
	{
		Ui.Fresh();
		// With these two settings off, a hit leaves the city list unselected and the reading box
		// holds only the town reading.
		Ui.Settings("ListRen", "Off", "YuCheck4", "Off");
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "1600023");
			Assert.Equal(-1, Ui.Get<ListBox>(f, "listBox2").SelectedIndex);
			Assert.Equal("東京都新宿区西新宿", Text(f, "textBoxJu1"));
			Assert.Equal("ﾆｼｼﾝｼﾞｭｸ", Text(f, "textBoxJu2"));
			Search(f, "163-8001");
			// The office code is not found while offices are excluded, and the message suggests
			// including them; once checkJigyou is ticked, the same code finds the office.
			Assert.StartsWith("該当するデータがありません。\r\n\r\n事業所も検索するには", Mess(f));
			Ui.Get<CheckBox>(f, "checkJigyou").Checked = true;
			Search(f, "163-8001");
			Assert.Equal("東京都庁", Text(f, "textBoxJu1"));
			Assert.Equal("ﾄｳｷｮｳﾄﾁｮｳ", Text(f, "textBoxJu2"));
			Ui.Get<CheckBox>(f, "checkJyusyo").Checked = true;
			Ui.Get<CheckBox>(f, "checkHanZen").Checked = true;
			Search(f, "163-8001");
			Assert.Equal("東京都新宿区西新宿２丁目８番１号", Text(f, "textBoxJu2"));
			// An unknown code searched with offices included gives the plain not-found message,
			// ending in a line break.
			Search(f, "999-9999");
			Assert.Equal("該当するデータがありません。\r\n", Mess(f));
			f.Close();
		});
	}

	[Fact]
	public void NameSearch_CitiesAndTowns_DoubleClickOpensTheHit()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			ListBox lb3 = Ui.Get<ListBox>(f, "listBox3");
			// City search for 新宿 gives one hit, and the list turns LightCyan while it holds search
			// results.
			CitySearch(f, "新宿");
			Assert.Single(lb3.Items);
			Assert.StartsWith("東京都   新宿区", lb3.Items[0].ToString());
			Assert.Equal(Color.LightCyan, lb3.BackColor);
			lb3.SelectedIndex = 0;
			// Double-clicking a hit selects its prefecture and city in the browse lists.
			Ui.Event(f, "listBox3_DoubleClick");
			Assert.StartsWith("東京都", Ui.Get<ListBox>(f, "listBox1").SelectedItem.ToString());
			Assert.Contains("新宿区", Ui.Get<ListBox>(f, "listBox2").SelectedItem.ToString());
			// Town search relabels the button and lists town entries, then an office header at
			// index 3 with the office after it: 5 items.
			Ui.Get<CheckBox>(f, "checkChyousonKensaku").Checked = true;
			Assert.Equal("町村検索", Text(f, "buttonCityKensaku"));
			CitySearch(f, "新宿");
			Assert.Equal(5, lb3.Items.Count);
			Assert.Contains("西新宿新宿アイランドタワー", lb3.Items[2].ToString());
			Assert.Contains("Jigyosho", lb3.Items[3].ToString());
			Assert.StartsWith("東京都   新宿区役所", lb3.Items[4].ToString());
			lb3.SelectedIndex = 1;
			Ui.Event(f, "listBox3_DoubleClick");
			Assert.Equal("160-0023", Text(f, "textBoxYu"));
			Assert.Equal("東京都新宿区西新宿", Text(f, "textBoxJu1"));
			f.Close();
		});
	}

	[Fact]
	public void NameSearch_ContinuationHitsEmptyAndNoneAndTypedDigits()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			ListBox lb3 = Ui.Get<ListBox>(f, "listBox3");
			Ui.Get<CheckBox>(f, "checkChyousonKensaku").Checked = true;
			CitySearch(f, "）");		// the tower's name ends in its second record
			Assert.Equal(3, lb3.Items.Count);
			Assert.Contains("西新宿新宿アイランドタワー", lb3.Items[2].ToString());
			CitySearch(f, " ");
			Assert.Equal("検索するデータが指定されていません。", Mess(f));
			CitySearch(f, "存在しない町");
			Assert.Equal("該当するデータがありません。", Mess(f));
			TextBox city = Ui.Get<TextBox>(f, "textBoxCity");
			// Digits and the full stop are stripped from the typed text, so 新宿1.5 becomes 新宿;
			// Modified is set as typing would set it.
			city.Text = "新宿1.5";
			city.Modified = true;
			Ui.Event(f, "textBoxCity_TextChanged");
			Assert.Equal("新宿", city.Text);
			f.Close();
		});
	}

	[Fact]
	public void NameSearch_OverFiveHundredHits_StopsWithItsMessage()
	{
		Ui.Fresh();
		string dir = Dir("many");
		File.Copy(Ui.ExeDir + "Yubin.ard", dir + "Yubin.ard");
		File.Copy(Ui.ExeDir + "Jigyo.ard", dir + "Jigyo.ard");
		Com1.zClasSf sf = new Com1.zClasSf();
		sf.DbDataSet(new int[] { 96, 1, 10007, 20, 8, 20, 40, 0, 0, 0 }, dir + "Yubin.ard", 200000, 100, 5000, "YubinDic");
		// Adding 501 towns named 多数町 forces more hits than the list takes, so the list stops at
		// 500 and shows the overflow message.
		for (int i = 0; i < 501; i++)
		{
			sf.DbDataPut(sf.DbGetNewRecNo(10001), new[] { "", "", "1600099", "ﾀｽｳ", "東京都", "新宿区", "多数町" + i });
		}
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain(dir);
			Ui.Get<CheckBox>(f, "checkChyousonKensaku").Checked = true;
			CitySearch(f, "多数町");
			Assert.Equal(500, Ui.Get<ListBox>(f, "listBox3").Items.Count);
			Assert.Equal("該当件数が５００件をオーバーしました。", Ui.Get<Label>(f, "labelLicenceMess").Text);
			f.Close();
		});
	}

	[Fact]
	public void CopyButtons_ClipboardAndLinkFile()
	{
		Ui.Fresh();
		// JplusOp 4 joins code, address and reading with tabs. With AplRen On, each copy also
		// writes the Jyushyo entry of YubinSend.Afi, where n stands for a part not sent.
		Ui.Settings("JplusChk1", "On", "JplusChk2", "On", "JplusOp", "4", "AplRen", "On", "DragCopy", "Off");
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "160-0023");
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
			Ui.Call(f, "buttonYu_MouseDown", f, e);
			Assert.Equal("160-0023\t東京都新宿区西新宿\tﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Clipboard.GetText());
			Assert.Equal("<1600023><東京都新宿区西新宿><ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ>", Ui.Setting("Jyushyo", "Temp", "YubinSend.Afi"));
			Ui.Call(f, "buttonJu1_MouseDown", f, e);
			Assert.Equal("東京都新宿区西新宿", Clipboard.GetText());
			Assert.Equal("<n><東京都新宿区西新宿><n>", Ui.Setting("Jyushyo", "Temp", "YubinSend.Afi"));
			Ui.Call(f, "buttonJu2_MouseDown", f, e);
			Assert.Equal("ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Clipboard.GetText());
			Assert.Equal("<n><n><ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ>", Ui.Setting("Jyushyo", "Temp", "YubinSend.Afi"));
			f.Close();
		});
	}

	[Fact]
	public void YubinButton_JoinsAndSeparators()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "160-0023");
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
			// Join styles: 1 with the reading off copies only the code, while 2 adds a space, 3 an
			// ideographic space and 5 a line break before the reading.
			string[,] cases = { { "1", "Off", "160-0023" }, { "2", "On", "160-0023 ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ" },
				{ "3", "On", "160-0023\u3000ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ" }, { "5", "On", "160-0023\r\nﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ" } };
			for (int i = 0; i < 4; i++)
			{
				Ui.Settings("JplusOp", cases[i, 0], "JplusChk2", cases[i, 1], "DragCopy", "Off", "AplRen", "On");
				// The settings change while the window is open, so they are reread before each
				// copy.
				Ui.Call(f, "sub_AfiRead_Set");
				Ui.Call(f, "buttonYu_MouseDown", f, e);
				Assert.Equal(cases[i, 2], Clipboard.GetText());
			}
			// After the last case the send file holds the code and the reading, with n for the
			// address that was not joined.
			Assert.Equal("<1600023><n><ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ>", Ui.Setting("Jyushyo", "Temp", "YubinSend.Afi"));
			f.Close();
		});
	}

	[Fact]
	public void YubinButton_DragsTheCodeToADropTarget()
	{
		Ui.Fresh();
		// Clipboard copy is off, so only the drag carries the code.
		Ui.Settings("ClipCopy", "Off");
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "100-0001");
			Form target = new Form();
			target.StartPosition = FormStartPosition.Manual;
			target.Location = new Point(f.Right + 20, f.Top);
			TextBox drop = new TextBox();
			drop.AllowDrop = true;
			string got = null;
			drop.DragEnter += (s, ev) => { ev.Effect = DragDropEffects.Copy; };
			drop.DragDrop += (s, ev) => { got = (string)ev.Data.GetData(typeof(string)); };
			target.Controls.Add(drop);
			target.Show();
			Application.DoEvents();
			Button yu = Ui.Get<Button>(f, "buttonYu");
			Point from = yu.PointToScreen(new Point(5, 5));
			Point to = drop.PointToScreen(new Point(5, 5));
			// The drag needs a real mouse press over the button; xdotool supplies it, so the tool
			// and a display must be available.
			Xdotool("mousemove " + from.X + " " + from.Y + " mousedown 1");
			bool done = false;
			System.Threading.Thread t = new System.Threading.Thread(() =>
			{
				// drop on the target; should the drag start late, press and release again
				for (int i = 0; i < 5 && !System.Threading.Volatile.Read(ref done); i++)
				{
					// The button's handler blocks inside the drag until the mouse is released. A
					// second thread therefore moves to the target and releases there, up to 5
					// tries 800 ms apart, pressing again on each retry, until done is set.
					System.Threading.Thread.Sleep(800);
					Xdotool((i > 0 ? "mousedown 1 " : "") + "mousemove " + to.X + " " + to.Y + " sleep 0.3 mousemove " + (to.X + 2) + " " + (to.Y + 2) + " sleep 0.3 mouseup 1");
				}
			});
			t.Start();
			Ui.Call(f, "buttonYu_MouseDown", yu, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			// done is set only after the drag returns, and Volatile lets the other thread see it
			// so that it stops retrying.
			System.Threading.Volatile.Write(ref done, true);
			t.Join();
			Application.DoEvents();
			Assert.Equal("100-0001", got);
			target.Close();
			f.Close();
		});
	}

	/// <summary>
	/// Runs xdotool with the given arguments and waits for it to finish, so each mouse step
	/// completes before the next one starts.
	/// </summary>
	static void Xdotool(string args)
	{
		System.Diagnostics.Process.Start("xdotool", args).WaitForExit();
	}

	[Fact]
	public void SwapAndEnlarge()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Search(f, "160-0023");
			TextBox big = Ui.Get<TextBox>(f, "textKakudai");
			// Enlarging brings the big box to Top 28 with 〒 and the code, the address, a blank
			// line and the reading.
			Ui.Event(f, "buttonKakudai_Click");
			Assert.Equal(28, big.Top);
			Assert.Equal("〒160-0023\r\n東京都新宿区西新宿\r\n\r\nﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", big.Text);
			// Swapping exchanges the address and reading boxes, and the big box is rebuilt in the
			// new order with a trailing line break.
			Ui.Event(f, "buttonGyakuten_Click");
			Assert.Equal("ﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ", Text(f, "textBoxJu1"));
			Assert.Equal("東京都新宿区西新宿", Text(f, "textBoxJu2"));
			Assert.Equal("〒160-0023\r\nﾄｳｷｮｳﾄ　ｼﾝｼﾞｭｸｸ　ﾆｼｼﾝｼﾞｭｸ\r\n\r\n東京都新宿区西新宿\r\n", big.Text);
			// A second click hides the big box at Top 500 and empties it.
			Ui.Event(f, "buttonKakudai_Click");
			Assert.Equal(500, big.Top);
			Assert.Equal("", big.Text);
			f.Close();
		});
	}

	[Fact]
	public void Window_CompactDragOpacityColourClearAndClose()
	{
		Ui.Fresh();
		Ui.Settings("FormColor", "4", "Opacity", "60", "AutoMini", "On", "AplRen", "On", "DragCopy", "Off");
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			Assert.Same(Ui.Get<PictureBox>(f, "pictureBox4").Image, f.BackgroundImage);
			// Compact mode shrinks listBox1 from 100 to 40 and the window by 120, from 384 to 264;
			// a second click restores both.
			Ui.Event(f, "labelMini1_Click");
			Assert.Equal(40, Ui.Get<ListBox>(f, "listBox1").Height);
			Assert.Equal(384 - 120, f.Height);
			Ui.Event(f, "labelMini1_Click");
			Assert.Equal(100, Ui.Get<ListBox>(f, "listBox1").Height);
			Assert.Equal(384, f.Height);
			Point at = f.Location;
			// Dragging the title from (10, 10) to (30, 25) moves the window by the same (20, 15).
			Ui.Call(f, "labelTitle_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
			Ui.Call(f, "labelTitle_MouseMove", f, new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
			Assert.Equal(new Point(at.X + 20, at.Y + 15), f.Location);
			// After 30 timer ticks the window has reached the saved 60 percent opacity, shrunk to
			// 70 pixels high and hidden panelMain; switching it off restores full opacity and the
			// panel.
			Ui.Call(f, "sub_OpacityOn");
			for (int i = 0; i < 30; i++)
			{
				Ui.Event(f, "timer2_Tick");
			}
			Assert.Equal(0.6, f.Opacity, 2);
			Assert.Equal(70, f.Height);
			Assert.False(Ui.Get<Panel>(f, "panelMain").Visible);
			Ui.Call(f, "sub_OpacityOff");
			Assert.Equal(1.0, f.Opacity, 2);
			Assert.True(Ui.Get<Panel>(f, "panelMain").Visible);
			Search(f, "160-0023");
			Ui.Event(f, "textBoxJu1_DoubleClick");
			Assert.Equal("", Text(f, "textBoxJu1"));
			// With AplRen on, the code button writes YubinSend.Afi, which closing must delete
			// again.
			Ui.Call(f, "buttonYu_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Assert.True(File.Exists(Path.Combine(Ui.Home, "IxreTia", "F016", "Temp", "YubinSend.Afi")));
			Ui.Get<RadioButton>(f, "radioType2").Checked = true;
			Ui.Select(Ui.Get<ListBox>(f, "listBox1"), "大阪府");
			Ui.Event(f, "labelMini1_Click");
			// Closing through the title label saves address style 2, prefecture index 26 (大阪府),
			// compact mode and the window position.
			Ui.Event(f, "labelTojiru_Click");
		});
		Assert.False(File.Exists(Path.Combine(Ui.Home, "IxreTia", "F016", "Temp", "YubinSend.Afi")));
		Assert.Equal("2", Ui.Setting("YuOption1"));
		Assert.Equal("26", Ui.Setting("YuKenIndex"));
		Assert.Equal("On", Ui.Setting("Compact"));
		Assert.NotEqual("", Ui.Setting("FormLeft"));
	}

	[Fact]
	public void SettingsButton_OpensSet01AndAppliesWhatItSaved()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		Form set01 = null;
		Ui.Run(() =>
		{
			Yubin02 f = Ui.OpenMain();
			// A fresh start keeps the window on top.
			Assert.True(f.TopMost);
			Ui.Event(f, "buttonSetumei_Click");
			Assert.True(set01.IsDisposed);
			// Once the settings dialog has updated and closed, the main window at once applies
			// colour 3, drops TopMost and takes the first copy option.
			Assert.Same(Ui.Get<PictureBox>(f, "pictureBox3").Image, f.BackgroundImage);
			Assert.False(f.TopMost);
			Assert.Equal(1, Ui.Get<int>(f, "gJyushyoPlas1"));
			f.Close();
		}, s =>
		{
			if (!(s is Set01))
			{
				return false;
			}
			set01 = s;
			shown.Add(s.Text);
			Ui.Get<RadioButton>(s, "radioFcolor3").Checked = true;
			Ui.Get<CheckBox>(s, "checkTopMost").Checked = false;
			Ui.Get<CheckBox>(s, "checkCopyMoji1").Checked = true;
			Ui.Event(s, "buttonKousin_Click");
			return true;
		});
		Assert.Equal(new[] { "設定・操作説明" }, shown);
	}
}

/*
 * Checks the help viewer X_Help2 as Set01 starts it. Open leaves the request in HelpForm.tmp,
 * creates and shows the viewer, and pumps messages once so the viewer has read the request and
 * drawn its text. HasColour tells which kinds of text were painted by scanning the drawn picture
 * for a colour. The facts cover a good help file, three files the viewer cannot use, and
 * scrolling, reloading and the open-window mark.
 */
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using F016;
using Xunit;

// The help viewer X_Help2: it reads the request Set01 leaves in HelpForm.tmp, then draws the .art file.
[Collection("UI")]
public class HelpTests
{
	// Leaves the request as Set01.sub_HelpFormOpen does, with the folder of the file to show, and opens the help.
	static X_Help2 Open(string folder, string file = "HelpM2.art")
	{
		Com1.zClasSc sc = new Com1.zClasSc();
		// The request has to be in place before X_Help2 is created, and the viewer deletes the
		// file once it has read it, as the first fact checks.
		sc.aAfiSet(sc.GetArcFolder_Temp("F000"), "HelpForm.tmp", 15);
		sc.aAfiWriteM("FormTitle", "ヘルプ");
		sc.aAfiWriteM("FormLeft", "50");
		sc.aAfiWriteM("FormTop", "50");
		sc.aAfiWriteM("TopMost", "1");
		sc.aAfiWriteM("ShowInTask", "1");
		sc.aAfiWriteM("FolderName", folder);
		sc.aAfiWriteM("FileName", file);
		sc.aAfiWriteM("ApliCodeName", "F016");
		X_Help2 h = new X_Help2();
		h.Show();
		Application.DoEvents();
		return h;
	}

	static bool HasColour(Form h, Color c)
	{
		Bitmap b = (Bitmap)Ui.Get<PictureBox>(h, "picTextDisp").Image;
		for (int y = 0; y < b.Height; y++)
		{
			for (int x = 0; x < b.Width; x++)
			{
				Color p = b.GetPixel(x, y);
				// Compares only the RGB channels and skips fully transparent pixels, because Color
				// equality also compares the known-colour name, so a pixel read back would never
				// equal Color.DarkBlue.
				if (p.A > 0 && p.R == c.R && p.G == c.G && p.B == c.B)
				{
					return true;
				}
			}
		}
		return false;
	}

	[Fact]
	public void ShowsHelpM2_TaggedLinesAndLinkLabels()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			X_Help2 h = Open(Ui.ExeDir);
			Assert.Equal("ヘルプ", h.Text);
			Assert.True(h.TopMost);
			Assert.Equal(new Point(50, 50), h.Location);
			Assert.Equal(" 詳細情報    http://www.helpdesk.example/Page009.htm", Ui.Get<Label>(h, "laURL1").Text);
			Assert.Equal(" お問合せ    http://www.helpdesk.example/Toiawa01.htm", Ui.Get<Label>(h, "laURL2").Text);
			Assert.True(Ui.Get<Label>(h, "laURL2").Visible);
			Assert.Equal(335, h.Height);
			string text = (string)Ui.Call(h, "sub_HelpFileReadDisp", Ui.ExeDir + "HelpM2.art");
			Assert.StartsWith("\r\n<F2><FB><MC><Cb>全国郵便番号・読みがな辞典\r\n", text);
			int lines = text.Split('\n').Length;
			// Each text line takes 12 pixels plus a 10-pixel margin, so with 31 line segments the
			// picture must be taller than 370.
			Assert.True(Ui.Get<PictureBox>(h, "picTextDisp").Height > 10 + 12 * (lines - 1));
			Assert.True(HasColour(h, Color.DarkBlue));
			Assert.True(HasColour(h, Color.Red));
			Assert.True(HasColour(h, Color.DarkMagenta));
			Assert.False(File.Exists(Path.Combine(Ui.Home, "IxreTia", "F000", "Temp", "HelpForm.tmp")));
			h.Close();
			// a folder given without its last separator
			h = Open(Ui.ExeDir.TrimEnd(Path.DirectorySeparatorChar));
			Assert.Equal(" 詳細情報    http://www.helpdesk.example/Page009.htm", Ui.Get<Label>(h, "laURL1").Text);
			h.Close();
		});
	}

	[Fact]
	public void MissingOrForeignHelpFile_ShowsTheErrorText()
	{
		Ui.Fresh();
		string dir = Path.Combine(Ui.Home, "art") + Path.DirectorySeparatorChar;
		Directory.CreateDirectory(dir);
		Encoding sjis = Encoding.GetEncoding(932);
		File.WriteAllText(dir + "foreign.art", "<HEAD><User>Copyright(C)Other.</User><UrT1>詳細</UrT1></HEAD>\r\n<BODY><TABLE>\r\n<CB>本文\r\n</TABLE></BODY>\r\n", sjis);
		File.WriteAllText(dir + "nobody.art", "<HEAD><User>Copyright(C)IxreTia.</User></HEAD>\r\n<CB>本文\r\n", sjis);
		foreach (string file in new[] { "none.art", "foreign.art", "nobody.art" })
		{
			Ui.Run(() =>
			{
				X_Help2 h = Open(dir, file);
				string text = (string)Ui.Call(h, "sub_HelpFileReadDisp", dir + file);
				Assert.Contains("エラー発生<CR>", text);
				Assert.True(HasColour(h, Color.Red));
				Assert.False(HasColour(h, Color.Blue));
				// On an error the picture is sized to the panel minus one pixel rather than to the
				// text.
				Assert.Equal(Ui.Get<Panel>(h, "panelTextDisp").Height - 1, Ui.Get<PictureBox>(h, "picTextDisp").Height);
				h.Close();
			});
		}
	}

	[Fact]
	public void DragWheelAndRightClickReload_ClosingFreesTheMark()
	{
		Ui.Fresh();
		Com1.zClasSc sc = new Com1.zClasSc();
		// The check succeeds before the viewer opens and after it closes, but fails while it is
		// open, so closing the viewer must release its mark.
		Assert.True(sc.FormOpenZumiCheck_Open("F016", "ヘルプ", 10));
		Ui.Run(() =>
		{
			X_Help2 h = Open(Ui.ExeDir);
			Panel p = Ui.Get<Panel>(h, "panelTextDisp");
			PictureBox pic = Ui.Get<PictureBox>(h, "picTextDisp");
			// Dragging from y 100 up to y 40 scrolls the panel 60 pixels down, which
			// AutoScrollPosition reports as -60; one wheel notch of -120 then adds 30 more, giving
			// -90.
			Ui.Call(h, "picTextDisp_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 10, 100, 0));
			Ui.Call(h, "picTextDisp_MouseMove", pic, new MouseEventArgs(MouseButtons.Left, 0, 10, 40, 0));
			Assert.Equal(-60, p.AutoScrollPosition.Y);
			Ui.Call(h, "X_Help2_MouseWheel", h, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
			Assert.Equal(-90, p.AutoScrollPosition.Y);
			Image before = pic.Image;
			// A right click redraws into a new image and returns the panel to the top.
			Ui.Call(h, "picTextDisp_MouseDown", pic, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
			Assert.NotSame(before, pic.Image);
			Assert.Equal(0, p.AutoScrollPosition.Y);
			Assert.False(sc.FormOpenZumiCheck_Open("F016", "ヘルプ", 10));
			h.Close();
		});
		Assert.True(sc.FormOpenZumiCheck_Open("F016", "ヘルプ", 10));
	}
}

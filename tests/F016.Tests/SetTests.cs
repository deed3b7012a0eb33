/*
 * Checks the settings dialog Set01 and the licence information it opens, driving each form through
 * its own private handlers by name. Each fact starts from Ui.Fresh and seeds settings with
 * Ui.Settings. It then reads what was saved back with Ui.Setting, or by opening the main window,
 * which loads the saved values.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using F016;
using Xunit;

// The settings dialog and the licence information, through the forms' own handlers.
[Collection("UI")]
public class SetTests
{
	static Set01 Open()
	{
		// Showing the dialog and pumping messages once lets Load fill the controls before any
		// assertion reads them.
		Set01 s = new Set01();
		s.Show();
		Application.DoEvents();
		return s;
	}

	[Fact]
	public void ShowsTheSettings_UpdateSavesThemForYubin02_CloseSavesNothing()
	{
		Ui.Fresh();
		// Each seeded value maps to one control: FormColor 5 to radioFcolor5, JplusOp 3 to
		// radioCopyMoji3, Opacity 70 to the textTouka box and JDate to the date label.
		Ui.Settings("FormColor", "5", "TopMost", "On", "JplusChk1", "On", "JplusOp", "3", "ListRen", "Off", "AplRen", "On",
			"ClipCopy", "Off", "AutoMini", "On", "Opacity", "70", "JDate", "2015-09-30");
		Ui.Run(() =>
		{
			Set01 s = Open();
			Assert.True(Ui.Get<RadioButton>(s, "radioFcolor5").Checked);
			Assert.True(Ui.Get<CheckBox>(s, "checkTopMost").Checked);
			Assert.True(Ui.Get<CheckBox>(s, "checkCopyMoji1").Checked);
			Assert.False(Ui.Get<CheckBox>(s, "checkCopyMoji2").Checked);
			Assert.True(Ui.Get<RadioButton>(s, "radioCopyMoji3").Checked);
			Assert.False(Ui.Get<CheckBox>(s, "checkListRendou").Checked);
			Assert.True(Ui.Get<CheckBox>(s, "checkAplRendou").Checked);
			Assert.False(Ui.Get<CheckBox>(s, "checkClipCopy").Checked);
			Assert.True(Ui.Get<CheckBox>(s, "checkDragCopy").Checked);
			Assert.True(Ui.Get<CheckBox>(s, "checkAutoMini").Checked);
			Assert.Equal("70", Ui.Get<TextBox>(s, "textTouka").Text);
			Assert.Equal("郵便ﾌｧｲﾙ ( 2015-09-30日版) ", Ui.Get<Label>(s, "labelJDate").Text);
			Ui.Get<RadioButton>(s, "radioFcolor2").Checked = true;
			// Closing without updating must leave FormColor at 5 even though radioFcolor2 was
			// picked.
			Ui.Event(s, "buttonTojiru_Click");
			Assert.Equal("5", Ui.Setting("FormColor"));

			s = Open();
			Ui.Get<RadioButton>(s, "radioFcolor2").Checked = true;
			Ui.Get<CheckBox>(s, "checkTopMost").Checked = false;
			Ui.Get<CheckBox>(s, "checkCopyMoji2").Checked = true;
			Ui.Get<RadioButton>(s, "radioCopyMoji5").Checked = true;
			Ui.Get<TextBox>(s, "textTouka").Text = "40";
			// Update saves the settings and closes the dialog; the main window opened next shows
			// colour 2 as pictureBox2's image, copy option 5 and opacity 40.
			Ui.Event(s, "buttonKousin_Click");
			Assert.True(s.IsDisposed);

			Yubin02 f = Ui.OpenMain();
			Assert.Same(Ui.Get<PictureBox>(f, "pictureBox2").Image, f.BackgroundImage);
			Assert.False(f.TopMost);
			Assert.Equal(1, Ui.Get<int>(f, "gJyushyoPlas1"));
			Assert.Equal(1, Ui.Get<int>(f, "gJyushyoPlas2"));
			Assert.Equal(5, Ui.Get<int>(f, "gJyushyoPlasOp"));
			Assert.Equal(40, Ui.Get<int>(f, "gOpacitySet"));
			Assert.Equal(0, Ui.Get<int>(f, "gListRendou"));
			Assert.Equal(1, Ui.Get<int>(f, "gAutoMini"));
			f.Close();
		});
	}

	[Fact]
	public void OpacityBox_SwallowsEnterAndKeepsTwentyToHundred()
	{
		Ui.Fresh();
		Ui.Run(() =>
		{
			Set01 s = Open();
			TextBox t = Ui.Get<TextBox>(s, "textTouka");
			KeyPressEventArgs k = new KeyPressEventArgs('\r');
			Ui.Call(s, "textTouka_KeyPress", t, k);
			Assert.True(k.Handled);
			// Leave clamps the box to 20 through 100: 150 becomes 100, 5 becomes 20, an empty or
			// non-numeric entry becomes 20, and 55 is kept.
			string[,] cases = { { "150", "100" }, { "5", "20" }, { "", "20" }, { "abc", "20" }, { "55", "55" } };
			for (int i = 0; i < cases.GetLength(0); i++)
			{
				t.Text = cases[i, 0];
				Ui.Event(s, "textTouka_Leave");
				Assert.Equal(cases[i, 1], t.Text);
			}
			// A value of 150 left in the box when updating, with no Leave, is saved as 50 rather
			// than the 100 that Leave gives.
			t.Text = "150";
			Ui.Event(s, "buttonKousin_Click");
		});
		Assert.Equal("50", Ui.Setting("Opacity"));
	}

	[Fact]
	public void WithoutARegisteredLicence_CopyOptionsOffAndTheLicenceButtonResetsTheKey()
	{
		Ui.Fresh();
		List<string> asked = new List<string>();
		Ui.Run(() =>
		{
			Set01 s = Open();
			// While the free-licence check reports no registered licence, every copy option is
			// disabled and the licence button is offered instead.
			Assert.False(Ui.Get<CheckBox>(s, "checkCopyMoji1").Enabled);
			Assert.False(Ui.Get<Panel>(s, "panelCopyMoji").Enabled);
			Assert.False(Ui.Get<CheckBox>(s, "checkClipCopy").Enabled);
			Assert.False(Ui.Get<CheckBox>(s, "checkAplRendou").Enabled);
			Assert.False(Ui.Get<CheckBox>(s, "checkDragCopy").Enabled);
			Assert.True(Ui.Get<Button>(s, "buttonLicenceFormOpen").Visible);
			// Answering No keeps the dialog open and leaves the KeyF entry of Licence.Key empty.
			// Answering Yes in the second run resets it to freeD and closes the dialog, and asked
			// then holds both questions.
			Ui.Event(s, "buttonLicenceFormOpen_Click");
			Assert.False(s.IsDisposed);
			Assert.Equal("", Ui.Setting("KeyF", "Key", "Licence.Key"));
			s.Close();
		}, Ui.Answer(asked, DialogResult.No));
		Ui.Run(() =>
		{
			Set01 s = Open();
			Ui.Event(s, "buttonLicenceFormOpen_Click");
			Application.DoEvents();
			Assert.True(s.IsDisposed);
		}, Ui.Answer(asked, DialogResult.Yes));
		Assert.Equal("freeD", Ui.Setting("KeyF", "Key", "Licence.Key"));
		Assert.Equal(2, asked.Count);
		Assert.StartsWith("ライセンスを初期化してアプリを終了します。", asked[1]);
	}

	[Fact]
	public void StartIconCopiedToTheDesktop_ExeNameToTheClipboard()
	{
		Ui.Fresh();
		// The start icon is looked for beside the executable. The copy button shows only when
		// F016.lnk exists there, and the finally block removes the file so no other fact finds it.
		string lnk = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + "F016.lnk";
		string desk = Path.Combine(Ui.Home, "Desktop", "F016.lnk");
		try
		{
			Ui.Run(() =>
			{
				Set01 s = Open();
				Assert.False(Ui.Get<Button>(s, "buttonCopyLnk").Visible);
				// Clicking the folder label puts the full executable path on the clipboard.
				Ui.Event(s, "labelExeFolder_Click");
				Assert.Equal(Application.ExecutablePath, Clipboard.GetText());
				s.Close();
				File.WriteAllText(lnk, "link");
				s = Open();
				Assert.True(Ui.Get<Button>(s, "buttonCopyLnk").Visible);
				Ui.Event(s, "buttonCopyLnk_Click");
				s.Close();
			});
			Assert.Equal("link", File.ReadAllText(desk));
		}
		finally
		{
			File.Delete(lnk);
		}
	}

	[Fact]
	public void LicenceInformationShowsMainInfo_HelpOpensOnlyOnce()
	{
		Ui.Fresh();
		Ui.Settings("AplName", "全国郵便番号・読みがな辞典 - F016", "AplVer12", "F016.07.1019", "Copyright", "Copyright(C)サンプル工房 1995-2015．");
		List<string> labels = new List<string>();
		Form copyR = null;
		Ui.Run(() =>
		{
			Set01 s = Open();
			Ui.Event(s, "buttonLicence_Click");
			Assert.True(copyR.IsDisposed);
			// Two clicks in a row must still leave one X_Help2 open, and once it is closed a
			// further click opens a new one.
			Ui.Event(s, "buttonHelp_Click");
			Ui.Event(s, "buttonHelp_Click");
			Application.DoEvents();
			Assert.Single(Application.OpenForms.OfType<X_Help2>());
			Application.OpenForms.OfType<X_Help2>().First().Close();
			Ui.Event(s, "buttonHelp_Click");
			Application.DoEvents();
			Assert.Single(Application.OpenForms.OfType<X_Help2>());
			Application.OpenForms.OfType<X_Help2>().First().Close();
			s.Close();
		}, f =>
		{
			if (!(f is X_CopyR))
			{
				return false;
			}
			copyR = f;
			labels.AddRange(f.Controls.OfType<Label>().Select(l => l.Text));
			Ui.Event(f, "buttonTojiru_Click");
			return true;
		});
		Assert.Equal(new[] { "全国郵便番号・読みがな辞典 - F016", "F016.07.1019", "Copyright(C)サンプル工房 1995-2015．" }, labels);
	}
}

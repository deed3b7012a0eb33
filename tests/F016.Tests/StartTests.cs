/*
 * Runs Main while the licence key is not confirmed. X_Pass must appear and be closed first. The
 * main window that follows keeps panelMain disabled and shows the failure message in
 * labelLicenceMess, moved to Top 165.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using F016;
using Xunit;

[Collection("UI")]
public class StartTests
{
	[Fact]
	public void Main_ShowsLicenceDialogThenTheDisabledMainWindow()
	{
		Ui.Fresh();
		List<string> shown = new List<string>();
		bool panelEnabled = true;
		Label mess = null;
		Ui.Run(() => Ui.Call(typeof(Yubin02), "Main"), f =>
		{
			if (f is X_Pass)
			{
				shown.Add("X_Pass");
				f.Close();
				return true;
			}
			if (f is Yubin02 && !shown.Contains("X_Pass"))
			{
				return false;
			}
			shown.Add(f.GetType().Name);
			panelEnabled = Ui.Get<Panel>(f, "panelMain").Enabled;
			mess = Ui.Get<Label>(f, "labelLicenceMess");
			f.Close();
			return true;
		});
		Assert.Equal(new[] { "X_Pass", "Yubin02" }, shown);
		Assert.False(panelEnabled);
		Assert.Equal("ライセンスを認証できませんでした。", mess.Text);
		Assert.Equal(165, mess.Top);
	}
}

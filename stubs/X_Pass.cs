// Stand-in for the maker's licence-key dialog (part of its licensing system, not of F016). It shows the
// program name and version that Yubin02 wrote into the Key folder's Licence.Key, takes a key, and
// answers that the licence could not be confirmed: it never accepts a key and writes none.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace F016
{
	public class X_Pass : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textKey;
		private System.Windows.Forms.Button buttonNinsyou;
		private System.Windows.Forms.Button buttonTojiru;
		private Com1.zClasSc sc = new Com1.zClasSc();

		public X_Pass()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.textKey = new System.Windows.Forms.TextBox();
			this.buttonNinsyou = new System.Windows.Forms.Button();
			this.buttonTojiru = new System.Windows.Forms.Button();
			this.labelName.Location = new System.Drawing.Point(12, 12);
			this.labelName.Size = new System.Drawing.Size(360, 36);
			this.textKey.Location = new System.Drawing.Point(12, 56);
			this.textKey.Size = new System.Drawing.Size(360, 20);
			this.buttonNinsyou.Location = new System.Drawing.Point(216, 88);
			this.buttonNinsyou.Size = new System.Drawing.Size(75, 23);
			this.buttonNinsyou.Text = "認証";
			this.buttonNinsyou.Click += new System.EventHandler(this.buttonNinsyou_Click);
			this.buttonTojiru.Location = new System.Drawing.Point(297, 88);
			this.buttonTojiru.Size = new System.Drawing.Size(75, 23);
			this.buttonTojiru.Text = "閉じる";
			this.buttonTojiru.Click += new System.EventHandler(this.buttonTojiru_Click);
			this.ClientSize = new System.Drawing.Size(384, 122);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textKey);
			this.Controls.Add(this.buttonNinsyou);
			this.Controls.Add(this.buttonTojiru);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ライセンスキーの入力";
			this.Load += new System.EventHandler(this.X_Pass_Load);
		}

		private void X_Pass_Load(object sender, System.EventArgs e)
		{
			sc.aAfiSet(sc.GetArcFolder_Key("F000"), "Licence.Key", 15);
			string hArcKeyFolder = sc.GetArcFolder_Key(sc.aAfiReadM("ApliCodeName", "", 0));
			sc.aAfiSet(hArcKeyFolder, "Licence.Key", 5);
			labelName.Text = sc.aAfiReadM("Name", "", 0) + "\r\n" + sc.aAfiReadM("Ver", "", 0);
		}

		private void buttonNinsyou_Click(object sender, System.EventArgs e)
		{
			sc.aMessage("ライセンスを認証できませんでした。", "");
		}

		private void buttonTojiru_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}

using System;
using System.Windows.Forms;
using System.Drawing;
using Com1;

namespace F016 {
	/// <summary>
	/// X_CopyR ライセンス情報 (MainInfo.Afi のアプリ名、バージョン、著作権表示)
	/// </summary>
	public class X_CopyR : System.Windows.Forms.Form {
		private System.Windows.Forms.Label labelAplName;
		private System.Windows.Forms.Label labelAplVer;
		private System.Windows.Forms.Label labelCopyright;
		private System.Windows.Forms.Button buttonTojiru;
		/// <summary>
		/// One reader serves every read; the reads name no file, so they use whatever file the last
		/// aAfiSet selected.
		/// </summary>
		zClasSc sc=new zClasSc();

		public X_CopyR()
		{
			this.labelAplName=new System.Windows.Forms.Label();
			this.labelAplVer=new System.Windows.Forms.Label();
			this.labelCopyright=new System.Windows.Forms.Label();
			this.buttonTojiru=new System.Windows.Forms.Button();
			this.labelAplName.Location=new System.Drawing.Point(12,12);
			this.labelAplName.Size=new System.Drawing.Size(320,20);
			this.labelAplVer.Location=new System.Drawing.Point(12,36);
			this.labelAplVer.Size=new System.Drawing.Size(320,20);
			this.labelCopyright.Location=new System.Drawing.Point(12,60);
			this.labelCopyright.Size=new System.Drawing.Size(320,20);
			this.buttonTojiru.Location=new System.Drawing.Point(257,88);
			this.buttonTojiru.Size=new System.Drawing.Size(75,23);
			this.buttonTojiru.Text="閉じる";
			this.buttonTojiru.Click+=new System.EventHandler(this.buttonTojiru_Click);
			this.ClientSize=new System.Drawing.Size(344,122);
			this.Controls.Add(this.labelAplName);
			this.Controls.Add(this.labelAplVer);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.buttonTojiru);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.ShowInTaskbar=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text="ライセンス情報";
			this.Load+=new System.EventHandler(this.X_CopyR_Load);
		}

		private void X_CopyR_Load(object sender, System.EventArgs e)
		{
			// Selects MainInfo.Afi; this must come before the three reads below.
			sc.aAfiSet(sc.GetArcFolder_Info("F016"),"MainInfo.Afi",15);
			labelAplName.Text=sc.aAfiReadM("AplName","",0);
			labelAplVer.Text=sc.aAfiReadM("AplVer12","",0);
			labelCopyright.Text=sc.aAfiReadM("Copyright","",0);
		}

		private void buttonTojiru_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}

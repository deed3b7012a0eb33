/*
 * A settings dialog: on Load it fills its check boxes, radio groups and opacity box from the keys
 * of MainInfo.Afi, and the 更新 button writes the same keys back before closing. Set01_Load must run
 * first, because it sets gApliCodeName and gArcInfoFolder, which the save, help and licence
 * handlers use later. Load also hides the shortcut-copy button when no shortcut name comes back.
 * When the licence check returns 3 or more, it locks the copy-related options and shows the
 * licence-reset button. The two copy check boxes share one rule: the separator radio panel is
 * enabled while either of them is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Com1;

namespace F016 {
	/// <summary>
	/// Set01 の概要の説明です。
	/// </summary>
	public class Set01 : System.Windows.Forms.Form {
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox checkTopMost;
		private System.Windows.Forms.Button buttonTojiru;
		private System.Windows.Forms.Button buttonKousin;
		private System.Windows.Forms.Button buttonLinc;
		private System.Windows.Forms.Button buttonCopyLnk;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.RadioButton radioFcolor7;
		private System.Windows.Forms.RadioButton radioFcolor6;
		private System.Windows.Forms.RadioButton radioFcolor5;
		private System.Windows.Forms.RadioButton radioFcolor4;
		private System.Windows.Forms.RadioButton radioFcolor3;
		private System.Windows.Forms.RadioButton radioFcolor2;
		private System.Windows.Forms.RadioButton radioFcolor1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox checkListRendou;
		private System.Windows.Forms.Panel panelCopyMoji;
		private System.Windows.Forms.RadioButton radioCopyMoji1;
		private System.Windows.Forms.RadioButton radioCopyMoji2;
		private System.Windows.Forms.RadioButton radioCopyMoji4;
		private System.Windows.Forms.RadioButton radioCopyMoji5;
		private System.Windows.Forms.RadioButton radioCopyMoji3;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.CheckBox checkAplRendou;
		private System.Windows.Forms.Label labelJDate;
		private System.Windows.Forms.CheckBox checkClipCopy;
		private System.Windows.Forms.CheckBox checkDragCopy;
		private System.Windows.Forms.Label labelExeFolder;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonLicence;
		private System.Windows.Forms.CheckBox checkCopyMoji2;
		private System.Windows.Forms.CheckBox checkCopyMoji1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.TextBox textTouka;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox checkAutoMini;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonLicenceFormOpen;
		private System.ComponentModel.IContainer components;
		zClasSc sc=new zClasSc();
		zClasSf sf=new zClasSf();

		/// <summary>
		/// Empty until Set01_Load assigns them; handlers that run later depend on these values.
		/// </summary>
		string gApliCodeName="";
		string gArcInfoFolder="";

		public Set01()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set01));
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonLicenceFormOpen = new System.Windows.Forms.Button();
			this.checkAutoMini = new System.Windows.Forms.CheckBox();
			this.textTouka = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.checkCopyMoji2 = new System.Windows.Forms.CheckBox();
			this.checkDragCopy = new System.Windows.Forms.CheckBox();
			this.checkCopyMoji1 = new System.Windows.Forms.CheckBox();
			this.checkClipCopy = new System.Windows.Forms.CheckBox();
			this.checkAplRendou = new System.Windows.Forms.CheckBox();
			this.panelCopyMoji = new System.Windows.Forms.Panel();
			this.radioCopyMoji3 = new System.Windows.Forms.RadioButton();
			this.radioCopyMoji5 = new System.Windows.Forms.RadioButton();
			this.radioCopyMoji4 = new System.Windows.Forms.RadioButton();
			this.radioCopyMoji2 = new System.Windows.Forms.RadioButton();
			this.radioCopyMoji1 = new System.Windows.Forms.RadioButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.label11 = new System.Windows.Forms.Label();
			this.radioFcolor7 = new System.Windows.Forms.RadioButton();
			this.radioFcolor6 = new System.Windows.Forms.RadioButton();
			this.radioFcolor5 = new System.Windows.Forms.RadioButton();
			this.radioFcolor4 = new System.Windows.Forms.RadioButton();
			this.radioFcolor3 = new System.Windows.Forms.RadioButton();
			this.radioFcolor2 = new System.Windows.Forms.RadioButton();
			this.radioFcolor1 = new System.Windows.Forms.RadioButton();
			this.checkListRendou = new System.Windows.Forms.CheckBox();
			this.checkTopMost = new System.Windows.Forms.CheckBox();
			this.labelJDate = new System.Windows.Forms.Label();
			this.buttonCopyLnk = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonLicence = new System.Windows.Forms.Button();
			this.labelExeFolder = new System.Windows.Forms.Label();
			this.buttonLinc = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonTojiru = new System.Windows.Forms.Button();
			this.buttonKousin = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonHelp = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panelCopyMoji.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.buttonLicenceFormOpen);
			this.panel2.Controls.Add(this.checkAutoMini);
			this.panel2.Controls.Add(this.textTouka);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.checkCopyMoji2);
			this.panel2.Controls.Add(this.checkDragCopy);
			this.panel2.Controls.Add(this.checkCopyMoji1);
			this.panel2.Controls.Add(this.checkClipCopy);
			this.panel2.Controls.Add(this.checkAplRendou);
			this.panel2.Controls.Add(this.panelCopyMoji);
			this.panel2.Controls.Add(this.panel9);
			this.panel2.Controls.Add(this.checkListRendou);
			this.panel2.Controls.Add(this.checkTopMost);
			this.panel2.Controls.Add(this.labelJDate);
			this.panel2.Controls.Add(this.buttonCopyLnk);
			this.panel2.Location = new System.Drawing.Point(7, 7);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(451, 197);
			this.panel2.TabIndex = 1;
			// 
			// buttonLicenceFormOpen
			// 
			this.buttonLicenceFormOpen.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.buttonLicenceFormOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLicenceFormOpen.BackgroundImage")));
			this.buttonLicenceFormOpen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonLicenceFormOpen.ForeColor = System.Drawing.Color.Red;
			this.buttonLicenceFormOpen.Location = new System.Drawing.Point(26, 7);
			this.buttonLicenceFormOpen.Name = "buttonLicenceFormOpen";
			this.buttonLicenceFormOpen.Size = new System.Drawing.Size(158, 20);
			this.buttonLicenceFormOpen.TabIndex = 12;
			this.buttonLicenceFormOpen.TabStop = false;
			this.buttonLicenceFormOpen.Text = "正式ライセンスの入力";
			this.buttonLicenceFormOpen.UseVisualStyleBackColor = false;
			this.buttonLicenceFormOpen.Visible = false;
			this.buttonLicenceFormOpen.Click += new System.EventHandler(this.buttonLicenceFormOpen_Click);
			// 
			// checkAutoMini
			// 
			this.checkAutoMini.Location = new System.Drawing.Point(180, 100);
			this.checkAutoMini.Name = "checkAutoMini";
			this.checkAutoMini.Size = new System.Drawing.Size(117, 17);
			this.checkAutoMini.TabIndex = 43;
			this.checkAutoMini.TabStop = false;
			this.checkAutoMini.Text = "自動縮小";
			// 
			// textTouka
			// 
			this.textTouka.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textTouka.Location = new System.Drawing.Point(402, 100);
			this.textTouka.MaxLength = 3;
			this.textTouka.Name = "textTouka";
			this.textTouka.Size = new System.Drawing.Size(30, 19);
			this.textTouka.TabIndex = 42;
			this.textTouka.TabStop = false;
			this.textTouka.Text = "50";
			this.textTouka.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textTouka.Leave += new System.EventHandler(this.textTouka_Leave);
			this.textTouka.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textTouka_KeyPress);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(303, 103);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(124, 14);
			this.label8.TabIndex = 41;
			this.label8.Text = "透過率(20～100%)";
			// 
			// checkCopyMoji2
			// 
			this.checkCopyMoji2.Location = new System.Drawing.Point(245, 39);
			this.checkCopyMoji2.Name = "checkCopyMoji2";
			this.checkCopyMoji2.Size = new System.Drawing.Size(113, 17);
			this.checkCopyMoji2.TabIndex = 32;
			this.checkCopyMoji2.TabStop = false;
			this.checkCopyMoji2.Text = "住所２を含める。";
			this.checkCopyMoji2.CheckedChanged += new System.EventHandler(this.checkCopyMoji2_CheckedChanged);
			// 
			// checkDragCopy
			// 
			this.checkDragCopy.Location = new System.Drawing.Point(26, 140);
			this.checkDragCopy.Name = "checkDragCopy";
			this.checkDragCopy.Size = new System.Drawing.Size(123, 17);
			this.checkDragCopy.TabIndex = 31;
			this.checkDragCopy.TabStop = false;
			this.checkDragCopy.Text = "ドラッグ＆ドロップ";
			// 
			// checkCopyMoji1
			// 
			this.checkCopyMoji1.Location = new System.Drawing.Point(26, 39);
			this.checkCopyMoji1.Name = "checkCopyMoji1";
			this.checkCopyMoji1.Size = new System.Drawing.Size(209, 17);
			this.checkCopyMoji1.TabIndex = 26;
			this.checkCopyMoji1.TabStop = false;
			this.checkCopyMoji1.Text = "郵便番号コピー時に住所１を含める。";
			this.checkCopyMoji1.CheckedChanged += new System.EventHandler(this.checkCopyMoji1_CheckedChanged);
			// 
			// checkClipCopy
			// 
			this.checkClipCopy.Location = new System.Drawing.Point(26, 120);
			this.checkClipCopy.Name = "checkClipCopy";
			this.checkClipCopy.Size = new System.Drawing.Size(141, 17);
			this.checkClipCopy.TabIndex = 29;
			this.checkClipCopy.TabStop = false;
			this.checkClipCopy.Text = "クリップボードへコピー";
			// 
			// checkAplRendou
			// 
			this.checkAplRendou.Location = new System.Drawing.Point(180, 140);
			this.checkAplRendou.Name = "checkAplRendou";
			this.checkAplRendou.Size = new System.Drawing.Size(117, 17);
			this.checkAplRendou.TabIndex = 28;
			this.checkAplRendou.TabStop = false;
			this.checkAplRendou.Text = "他のソフトと連動";
			// 
			// panelCopyMoji
			// 
			this.panelCopyMoji.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelCopyMoji.Controls.Add(this.radioCopyMoji3);
			this.panelCopyMoji.Controls.Add(this.radioCopyMoji5);
			this.panelCopyMoji.Controls.Add(this.radioCopyMoji4);
			this.panelCopyMoji.Controls.Add(this.radioCopyMoji2);
			this.panelCopyMoji.Controls.Add(this.radioCopyMoji1);
			this.panelCopyMoji.Enabled = false;
			this.panelCopyMoji.Location = new System.Drawing.Point(40, 58);
			this.panelCopyMoji.Name = "panelCopyMoji";
			this.panelCopyMoji.Size = new System.Drawing.Size(394, 23);
			this.panelCopyMoji.TabIndex = 27;
			// 
			// radioCopyMoji3
			// 
			this.radioCopyMoji3.Location = new System.Drawing.Point(204, 2);
			this.radioCopyMoji3.Name = "radioCopyMoji3";
			this.radioCopyMoji3.Size = new System.Drawing.Size(75, 19);
			this.radioCopyMoji3.TabIndex = 4;
			this.radioCopyMoji3.Text = "全スペース";
			// 
			// radioCopyMoji5
			// 
			this.radioCopyMoji5.Location = new System.Drawing.Point(340, 2);
			this.radioCopyMoji5.Name = "radioCopyMoji5";
			this.radioCopyMoji5.Size = new System.Drawing.Size(47, 19);
			this.radioCopyMoji5.TabIndex = 3;
			this.radioCopyMoji5.Text = "改行";
			// 
			// radioCopyMoji4
			// 
			this.radioCopyMoji4.Location = new System.Drawing.Point(288, 2);
			this.radioCopyMoji4.Name = "radioCopyMoji4";
			this.radioCopyMoji4.Size = new System.Drawing.Size(47, 19);
			this.radioCopyMoji4.TabIndex = 2;
			this.radioCopyMoji4.Text = "タブ";
			// 
			// radioCopyMoji2
			// 
			this.radioCopyMoji2.Location = new System.Drawing.Point(120, 2);
			this.radioCopyMoji2.Name = "radioCopyMoji2";
			this.radioCopyMoji2.Size = new System.Drawing.Size(77, 19);
			this.radioCopyMoji2.TabIndex = 1;
			this.radioCopyMoji2.Text = "半スペース";
			// 
			// radioCopyMoji1
			// 
			this.radioCopyMoji1.Location = new System.Drawing.Point(11, 2);
			this.radioCopyMoji1.Name = "radioCopyMoji1";
			this.radioCopyMoji1.Size = new System.Drawing.Size(106, 19);
			this.radioCopyMoji1.TabIndex = 0;
			this.radioCopyMoji1.Text = "区切り文字なし";
			// 
			// panel9
			// 
			this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel9.Controls.Add(this.label11);
			this.panel9.Controls.Add(this.radioFcolor7);
			this.panel9.Controls.Add(this.radioFcolor6);
			this.panel9.Controls.Add(this.radioFcolor5);
			this.panel9.Controls.Add(this.radioFcolor4);
			this.panel9.Controls.Add(this.radioFcolor3);
			this.panel9.Controls.Add(this.radioFcolor2);
			this.panel9.Controls.Add(this.radioFcolor1);
			this.panel9.Location = new System.Drawing.Point(23, 162);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(411, 23);
			this.panel9.TabIndex = 24;
			// 
			// label11
			// 
			this.label11.ForeColor = System.Drawing.Color.Navy;
			this.label11.Location = new System.Drawing.Point(6, 5);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(50, 16);
			this.label11.TabIndex = 7;
			this.label11.Text = "背景色";
			// 
			// radioFcolor7
			// 
			this.radioFcolor7.Location = new System.Drawing.Point(358, 3);
			this.radioFcolor7.Name = "radioFcolor7";
			this.radioFcolor7.Size = new System.Drawing.Size(48, 17);
			this.radioFcolor7.TabIndex = 6;
			this.radioFcolor7.Text = "黒";
			// 
			// radioFcolor6
			// 
			this.radioFcolor6.Location = new System.Drawing.Point(313, 3);
			this.radioFcolor6.Name = "radioFcolor6";
			this.radioFcolor6.Size = new System.Drawing.Size(33, 17);
			this.radioFcolor6.TabIndex = 5;
			this.radioFcolor6.Text = "黄";
			// 
			// radioFcolor5
			// 
			this.radioFcolor5.Location = new System.Drawing.Point(255, 3);
			this.radioFcolor5.Name = "radioFcolor5";
			this.radioFcolor5.Size = new System.Drawing.Size(52, 17);
			this.radioFcolor5.TabIndex = 4;
			this.radioFcolor5.Text = "ピンク";
			// 
			// radioFcolor4
			// 
			this.radioFcolor4.Location = new System.Drawing.Point(210, 3);
			this.radioFcolor4.Name = "radioFcolor4";
			this.radioFcolor4.Size = new System.Drawing.Size(33, 17);
			this.radioFcolor4.TabIndex = 3;
			this.radioFcolor4.Text = "赤";
			// 
			// radioFcolor3
			// 
			this.radioFcolor3.Location = new System.Drawing.Point(149, 3);
			this.radioFcolor3.Name = "radioFcolor3";
			this.radioFcolor3.Size = new System.Drawing.Size(56, 17);
			this.radioFcolor3.TabIndex = 2;
			this.radioFcolor3.Text = "シアン";
			// 
			// radioFcolor2
			// 
			this.radioFcolor2.Location = new System.Drawing.Point(104, 3);
			this.radioFcolor2.Name = "radioFcolor2";
			this.radioFcolor2.Size = new System.Drawing.Size(33, 17);
			this.radioFcolor2.TabIndex = 1;
			this.radioFcolor2.Text = "緑";
			// 
			// radioFcolor1
			// 
			this.radioFcolor1.Location = new System.Drawing.Point(59, 3);
			this.radioFcolor1.Name = "radioFcolor1";
			this.radioFcolor1.Size = new System.Drawing.Size(33, 17);
			this.radioFcolor1.TabIndex = 0;
			this.radioFcolor1.Text = "青";
			// 
			// checkListRendou
			// 
			this.checkListRendou.Location = new System.Drawing.Point(26, 100);
			this.checkListRendou.Name = "checkListRendou";
			this.checkListRendou.Size = new System.Drawing.Size(150, 17);
			this.checkListRendou.TabIndex = 9;
			this.checkListRendou.TabStop = false;
			this.checkListRendou.Text = "検索結果のリスト連動";
			// 
			// checkTopMost
			// 
			this.checkTopMost.Location = new System.Drawing.Point(180, 120);
			this.checkTopMost.Name = "checkTopMost";
			this.checkTopMost.Size = new System.Drawing.Size(87, 17);
			this.checkTopMost.TabIndex = 8;
			this.checkTopMost.TabStop = false;
			this.checkTopMost.Text = "常に前面へ";
			// 
			// labelJDate
			// 
			this.labelJDate.ForeColor = System.Drawing.Color.Blue;
			this.labelJDate.Location = new System.Drawing.Point(244, 8);
			this.labelJDate.Name = "labelJDate";
			this.labelJDate.Size = new System.Drawing.Size(192, 14);
			this.labelJDate.TabIndex = 30;
			this.labelJDate.Text = "郵便ﾌｧｲﾙ ( 0000-00-00日版)";
			this.labelJDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonCopyLnk
			// 
			this.buttonCopyLnk.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.buttonCopyLnk.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCopyLnk.BackgroundImage")));
			this.buttonCopyLnk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCopyLnk.Location = new System.Drawing.Point(308, 134);
			this.buttonCopyLnk.Name = "buttonCopyLnk";
			this.buttonCopyLnk.Size = new System.Drawing.Size(125, 19);
			this.buttonCopyLnk.TabIndex = 10;
			this.buttonCopyLnk.TabStop = false;
			this.buttonCopyLnk.Text = "起動アイコンのコピー";
			this.toolTip1.SetToolTip(this.buttonCopyLnk, "起動アイコンをディスクトップへコピー");
			this.buttonCopyLnk.UseVisualStyleBackColor = false;
			this.buttonCopyLnk.Click += new System.EventHandler(this.buttonCopyLnk_Click);
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.label2);
			this.panel3.Controls.Add(this.buttonLicence);
			this.panel3.Controls.Add(this.labelExeFolder);
			this.panel3.Controls.Add(this.buttonLinc);
			this.panel3.Controls.Add(this.label5);
			this.panel3.Location = new System.Drawing.Point(7, 208);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(451, 94);
			this.panel3.TabIndex = 2;
			this.panel3.TabStop = true;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Blue;
			this.label1.Location = new System.Drawing.Point(6, 77);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(434, 17);
			this.label1.TabIndex = 13;
			this.label1.Text = "※ フリー版の解除は、ライセンス情報の [ライセンスを初期化する] をクリックして下さい。";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.label2.Location = new System.Drawing.Point(173, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(248, 17);
			this.label2.TabIndex = 12;
			this.label2.Text = "※ コンピュータ１台に１ライセンスが必要です.";
			// 
			// buttonLicence
			// 
			this.buttonLicence.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.buttonLicence.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLicence.BackgroundImage")));
			this.buttonLicence.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonLicence.Location = new System.Drawing.Point(59, 51);
			this.buttonLicence.Name = "buttonLicence";
			this.buttonLicence.Size = new System.Drawing.Size(105, 20);
			this.buttonLicence.TabIndex = 11;
			this.buttonLicence.TabStop = false;
			this.buttonLicence.Text = "ライセンス情報";
			this.buttonLicence.UseVisualStyleBackColor = false;
			this.buttonLicence.Click += new System.EventHandler(this.buttonLicence_Click);
			// 
			// labelExeFolder
			// 
			this.labelExeFolder.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.labelExeFolder.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelExeFolder.ForeColor = System.Drawing.Color.Blue;
			this.labelExeFolder.Image = ((System.Drawing.Image)(resources.GetObject("labelExeFolder.Image")));
			this.labelExeFolder.Location = new System.Drawing.Point(406, 5);
			this.labelExeFolder.Name = "labelExeFolder";
			this.labelExeFolder.Size = new System.Drawing.Size(36, 16);
			this.labelExeFolder.TabIndex = 7;
			this.labelExeFolder.Text = "EXE";
			this.labelExeFolder.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelExeFolder.Click += new System.EventHandler(this.labelExeFolder_Click);
			// 
			// buttonLinc
			// 
			this.buttonLinc.BackColor = System.Drawing.Color.Silver;
			this.buttonLinc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLinc.BackgroundImage")));
			this.buttonLinc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.buttonLinc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonLinc.Location = new System.Drawing.Point(59, 22);
			this.buttonLinc.Name = "buttonLinc";
			this.buttonLinc.Size = new System.Drawing.Size(322, 22);
			this.buttonLinc.TabIndex = 1;
			this.buttonLinc.TabStop = false;
			this.buttonLinc.Text = "http://sample-soft.example　＆　http://www.sample-soft.example";
			this.buttonLinc.UseVisualStyleBackColor = false;
			this.buttonLinc.Click += new System.EventHandler(this.buttonLinc_Click);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(16, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(365, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "詳細情報・使用ライセンスに関しては、";
			// 
			// buttonTojiru
			// 
			this.buttonTojiru.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonTojiru.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTojiru.BackgroundImage")));
			this.buttonTojiru.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonTojiru.ForeColor = System.Drawing.Color.Blue;
			this.buttonTojiru.Location = new System.Drawing.Point(287, 316);
			this.buttonTojiru.Name = "buttonTojiru";
			this.buttonTojiru.Size = new System.Drawing.Size(65, 20);
			this.buttonTojiru.TabIndex = 4;
			this.buttonTojiru.Text = "閉じる";
			this.buttonTojiru.UseVisualStyleBackColor = false;
			this.buttonTojiru.Click += new System.EventHandler(this.buttonTojiru_Click);
			// 
			// buttonKousin
			// 
			this.buttonKousin.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonKousin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonKousin.BackgroundImage")));
			this.buttonKousin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonKousin.ForeColor = System.Drawing.Color.Blue;
			this.buttonKousin.Location = new System.Drawing.Point(198, 316);
			this.buttonKousin.Name = "buttonKousin";
			this.buttonKousin.Size = new System.Drawing.Size(65, 20);
			this.buttonKousin.TabIndex = 3;
			this.buttonKousin.TabStop = false;
			this.buttonKousin.Text = "更新";
			this.buttonKousin.UseVisualStyleBackColor = false;
			this.buttonKousin.Click += new System.EventHandler(this.buttonKousin_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.BackgroundImage")));
			this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonHelp.Location = new System.Drawing.Point(109, 317);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(65, 20);
			this.buttonHelp.TabIndex = 5;
			this.buttonHelp.TabStop = false;
			this.buttonHelp.Text = "ヘルプ";
			this.buttonHelp.UseVisualStyleBackColor = false;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// Set01
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(464, 350);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.buttonTojiru);
			this.Controls.Add(this.buttonKousin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Set01";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定・操作説明";
			this.Load += new System.EventHandler(this.Set01_Load);
			this.Closed += new System.EventHandler(this.Set01_Closed);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panelCopyMoji.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Set01_Load(object sender, System.EventArgs e)
		{
			gApliCodeName="F016";
			gArcInfoFolder=sc.GetArcFolder_Info(gApliCodeName);

			//AFIファイル読込（設定情報）
			sub_AfiRead();

			//起動アイコンファイルの存在チェック
			string tmpLnkFname=sc.GetLnkFnameInExeFolder();
			// An empty name means there is no shortcut to copy, so the button is hidden instead of
			// left able to do nothing.
			if(tmpLnkFname==""){
				buttonCopyLnk.Visible=false;
			}

			//ライセンスキーのチェック
			int vRtn2 = sc.cLicenseKeyFreeCheck(gApliCodeName);
			// This runs after sub_AfiRead, so it overrides any panel enabling done while loading.
			// For example, with JplusChk1 On and a result of 3, the copy options stay disabled.
			if(vRtn2>=3){
				checkCopyMoji1.Enabled=false;
				checkCopyMoji2.Enabled=false;
				panelCopyMoji.Enabled=false;
				checkClipCopy.Enabled=false;
				checkAplRendou.Enabled=false;
				checkDragCopy.Enabled=false;
			}
			if(vRtn2>=3){
				buttonLicenceFormOpen.Visible=true;
			}

		}

		private void Set01_Closed(object sender, System.EventArgs e)
		{
		}

		private void buttonKousin_Click(object sender, System.EventArgs e)
		{
			// Saving happens only here. The 閉じる button closes without writing, so its edits are
			// dropped.
			sub_AfiWrite();
			this.Close();
		}

		private void buttonTojiru_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void buttonCopyLnk_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;

			string tmpLnkFname=sc.GetLnkFnameInExeFolder();
			string tmpApliFolder=sc.GetApliExeFolderPath();
			string tmpDeskTopFolder=sc.GetDiskTopFolder();
			// With no shortcut name the copy is skipped, but the wait cursor and pause still run.
			if(tmpLnkFname!=""){
				sc.FileCopy(tmpApliFolder + tmpLnkFname, tmpDeskTopFolder + tmpLnkFname);	//LNKファイルをコピー
			}

			// Sleeping on the UI thread freezes the dialog for half a second, which keeps the wait
			// cursor visible.
			System.Threading.Thread.Sleep(500);
			this.Cursor=Cursors.Default;

		}

		private void buttonLinc_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			this.Refresh();
			sc.aStartExeName("http://www.sample-soft.example");
			this.Cursor=Cursors.Default;
		}

		private void checkCopyMoji1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The same either-checked rule is repeated in checkCopyMoji2_CheckedChanged and must
			// stay identical there. Unchecking one box keeps the panel enabled while the other is
			// still checked.
			if(checkCopyMoji1.Checked | checkCopyMoji2.Checked){
				panelCopyMoji.Enabled=true;
			}else{
				panelCopyMoji.Enabled=false;
			}
		}

		private void checkCopyMoji2_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkCopyMoji1.Checked | checkCopyMoji2.Checked){
				panelCopyMoji.Enabled=true;
			}else{
				panelCopyMoji.Enabled=false;
			}
		}

		private void labelExeFolder_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			Clipboard.SetDataObject(sc.GetApliExeFolderFname());//EXEファイル名をクリップボードへコピー
			sc.aSleep(500);
			this.Cursor=Cursors.Default;
		}

		private void buttonLicence_Click(object sender, System.EventArgs e)
		{
			F016.X_CopyR f=new F016.X_CopyR();
			f.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// explicitly.
			f.Dispose();
		}

		private void buttonHelp_Click(object sender, System.EventArgs e)
		{
			sub_HelpFormOpen(gApliCodeName);
		}

		private void textTouka_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marking Enter as handled stops the key from being processed by the text box.
			if (e.KeyChar == '\r'){		//[Enter]キー
				e.Handled=true;
			}
		}

		private void textTouka_Leave(object sender, System.EventArgs e)
		{
			string tmpStr;

			tmpStr=textTouka.Text;
			// The text is replaced only when the check returns true, using the string passed back
			// by ref. Otherwise the typed text stays, and sub_AfiWrite later falls back to 50 for
			// any out-of-range number.
			if(sc.TextSujiHaniCheck(ref tmpStr,20,100)){
				textTouka.Text=tmpStr;
			}
		}




		private void sub_AfiRead()
		{
			string vStr;
			Int32 intVal;

			// Must be called before the reads below, which all use the file it sets.
			sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi",15);
			intVal=sc.aAfiReadN("FormColor","w1",2);
			// The values 2 to 7 pick the matching colour button. Any other value, including 1 or
			// an unexpected 9, selects radioFcolor1.
			switch(intVal){
				case 2:
					radioFcolor2.Checked=true;
					break;
				case 3:
					radioFcolor3.Checked=true;
					break;
				case 4:
					radioFcolor4.Checked=true;
					break;
				case 5:
					radioFcolor5.Checked=true;
					break;
				case 6:
					radioFcolor6.Checked=true;
					break;
				case 7:
					radioFcolor7.Checked=true;
					break;
				default:
					radioFcolor1.Checked=true;
					break;
			}

			vStr=sc.aAfiReadM("TopMost","Off",0);
			if(vStr=="On"){
				checkTopMost.Checked=true;
			}else{
				checkTopMost.Checked=false;
			}

			// Setting Checked also fires checkCopyMoji1_CheckedChanged, which recomputes the
			// panel. The explicit Enabled writes here lead to the same result.
			vStr=sc.aAfiReadM("JplusChk1","Off",0);
			if(vStr=="On"){
				checkCopyMoji1.Checked=true;
				panelCopyMoji.Enabled=true;
			}else{
				checkCopyMoji1.Checked=false;
				panelCopyMoji.Enabled=false;
			}

			// This is read after JplusChk1 and only ever enables the panel, never disables it.
			// Example: Chk1 On and Chk2 Off leaves the panel enabled; Off and On also enables it.
			vStr=sc.aAfiReadM("JplusChk2","Off",0);
			if(vStr=="On"){
				checkCopyMoji2.Checked=true;
				panelCopyMoji.Enabled=true;
			}else{
				checkCopyMoji2.Checked=false;
			}

			// As with FormColor, values 2 to 5 select their button, and anything else falls back
			// to radioCopyMoji1.
			intVal=sc.aAfiReadN("JplusOp","1",2);
			switch(intVal){
				case 2:
					radioCopyMoji2.Checked=true;
					break;
				case 3:
					radioCopyMoji3.Checked=true;
					break;
				case 4:
					radioCopyMoji4.Checked=true;
					break;
				case 5:
					radioCopyMoji5.Checked=true;
					break;
				default:
					radioCopyMoji1.Checked=true;
					break;
			}

			// ListRen, ClipCopy and DragCopy default to On. TopMost, AplRen and AutoMini default
			// to Off.
			vStr=sc.aAfiReadM("ListRen","On",0);
			if(vStr=="On"){
				checkListRendou.Checked=true;
			}else{
				checkListRendou.Checked=false;
			}

			vStr=sc.aAfiReadM("AplRen","Off",0);
			if(vStr=="On"){
				checkAplRendou.Checked=true;
			}else{
				checkAplRendou.Checked=false;
			}
			vStr=sc.aAfiReadM("ClipCopy","On",0);
			if(vStr=="On"){
				checkClipCopy.Checked=true;
			}else{
				checkClipCopy.Checked=false;
			}
			vStr=sc.aAfiReadM("DragCopy","On",0);
			if(vStr=="On"){
				checkDragCopy.Checked=true;
			}else{
				checkDragCopy.Checked=false;
			}

			vStr=sc.aAfiReadM("AutoMini","Off",0);
			if(vStr=="On"){
				checkAutoMini.Checked=true;
			}else{
				checkAutoMini.Checked=false;
			}
			// The stored value is clamped on read. Example: 5 is shown as 20, and 250 is shown as
			// 100.
			intVal=sc.aAfiReadN("Opacity","50",0);
			if(intVal<20) intVal=20;
			if(intVal>100) intVal=100;
			textTouka.Text=intVal.ToString();

			vStr=sc.aAfiReadM("JDate","0000-00-00",10);
			// The JDate value is only displayed and is never written back by this form.
			labelJDate.Text="郵便ﾌｧｲﾙ ( "+ vStr +"日版) ";
		}

		private void sub_AfiWrite()
		{
			string vStr;
			Int32 intVal;

			sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi",15);
			// The first checked button in the chain wins. If none is checked, "1" is written,
			// which matches the read fallback.
			vStr="1";
			if(radioFcolor2.Checked){vStr="2";}
			else if(radioFcolor3.Checked){vStr="3";}
			else if(radioFcolor4.Checked){vStr="4";}
			else if(radioFcolor5.Checked){vStr="5";}
			else if(radioFcolor6.Checked){vStr="6";}
			else if(radioFcolor7.Checked){vStr="7";}
			sc.aAfiWriteM("FormColor",vStr);
			vStr="Off";
			if(checkTopMost.Checked){vStr="On";}
			sc.aAfiWriteM("TopMost",vStr);

			vStr="Off";
			if(checkCopyMoji1.Checked){vStr="On";}
			sc.aAfiWriteM("JplusChk1",vStr);
			vStr="Off";
			if(checkCopyMoji2.Checked){vStr="On";}
			sc.aAfiWriteM("JplusChk2",vStr);
			vStr="1";
			if(radioCopyMoji2.Checked){vStr="2";}
			else if(radioCopyMoji3.Checked){vStr="3";}
			else if(radioCopyMoji4.Checked){vStr="4";}
			else if(radioCopyMoji5.Checked){vStr="5";}
			sc.aAfiWriteM("JplusOp",vStr);

			vStr="Off";
			if(checkListRendou.Checked){vStr="On";}
			sc.aAfiWriteM("ListRen",vStr);
			vStr="Off";
			if(checkAplRendou.Checked){vStr="On";}
			sc.aAfiWriteM("AplRen",vStr);
			vStr="Off";
			if(checkClipCopy.Checked){vStr="On";}
			sc.aAfiWriteM("ClipCopy",vStr);
			vStr="Off";
			if(checkDragCopy.Checked){vStr="On";}
			sc.aAfiWriteM("DragCopy",vStr);
			vStr="Off";
			if(checkAutoMini.Checked){vStr="On";}
			sc.aAfiWriteM("AutoMini",vStr);
			intVal=sc.aCnvToInt32(textTouka.Text);
			// Unlike the clamp applied on read, an out-of-range entry is replaced by 50. Example:
			// "15" is saved as 50, not 20.
			if(intVal <20 | 100 <intVal){
				intVal=50;
			}
			sc.aAfiWriteN("Opacity",intVal);
		}

		private void sub_HelpFormOpen(string ApliCodeName)
		{
			string tmpTitle1="ヘルプ";	// タイトル名に使われます。
			string tmpOpenFileFolder;

			//二重起動のチェック
			if(sc.FormOpenZumiCheck_Open(ApliCodeName,tmpTitle1,10)==false){
				return;
			}

			// All help parameters are written to HelpForm.tmp before the help form is created. The
			// file name and the code name passed in decide what is shown.
			tmpOpenFileFolder=sc.GetArcFolder_Temp("F000");
			sc.aAfiSet(tmpOpenFileFolder,"HelpForm.tmp",15);
			sc.aAfiWriteM("FormTitle",tmpTitle1);
			sc.aAfiWriteM("FormLeft","50");
			sc.aAfiWriteM("FormTop","50");
			sc.aAfiWriteM("TopMost","1");
			sc.aAfiWriteM("ShowInTask","1");
			sc.aAfiWriteM("FolderName","");
			sc.aAfiWriteM("FileName","HelpM2.art");
			sc.aAfiWriteM("ApliCodeName",ApliCodeName);

			F016.X_Help2 f=new F016.X_Help2();
			// Show is non-modal, so this method returns at once and the settings dialog stays
			// usable.
			f.Show();

		}

		private void buttonLicenceFormOpen_Click(object sender, System.EventArgs e)
		{
			string UserMsg;
			string tmpFile;
			string tmpFolder;
			string ApliCodeName=gApliCodeName;

			UserMsg ="ライセンスを初期化してアプリを終了します。\r";
			UserMsg+="次回のアプリ起動時にライセンス入力画面が表示されます。";
			// Nothing is changed unless the user answers yes to the confirmation.
			if(sc.aMessageYesNo(UserMsg,"")==false){
				return;
			}
			tmpFolder=sc.GetArcFolder_Key(ApliCodeName);
			tmpFile="Licence.Key";
			sc.aAfiSet(tmpFolder,tmpFile,5);
			// This overwrites the KeyF entry in Licence.Key for this application code. The message
			// above says the licence entry screen appears on the next start.
			sc.aAfiWriteM("KeyF","freeD");

		    // Ends the whole application, not only this dialog, so unsaved settings on this form
		    // are not written.
		    System.Windows.Forms.Application.Exit();
		}
	}
}

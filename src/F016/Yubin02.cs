/*
 * Looks up postal codes, addresses and readings in two data files, Yubin.ard for areas and
 * Jigyo.ard for businesses, inside an always-on-top Windows Forms window, and fills two address
 * boxes the user can copy, drag or pass on through a temp file. Load checks a license level first,
 * then opens the data files, reads the saved options and fills a prefecture list. Selecting a
 * prefecture fills the city list, selecting a city fills the town list, and selecting a town fills
 * the code and address boxes; a code search or a name search can also drive those lists. Record
 * reads use whichever file sub_DbSet last handed to sf.DbDataSet, and every business lookup calls
 * sub_DbSet(1) before it returns because the rest of the form expects the Yubin.ard setting. List
 * rows carry their record numbers as fixed-width text, so the row layouts built in one handler
 * must match the slices taken in another.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;

namespace F016
{
	/// <summary>
	/// Holds the controls and the run-time option state in one class; most g-prefixed int fields
	/// are 0/1 switches set from MainInfo.Afi by sub_AfiRead or sub_AfiRead_Set, and handlers test
	/// those fields rather than the settings dialog.
	/// </summary>
	public class Yubin02 : System.Windows.Forms.Form
	{
		//*** ボタン、ラベル、ほか *********************************************************************
		private System.Windows.Forms.ListBox listBox1;		//県名リスト
		/// <summary>
		/// Rows are built in sub_listBox1 and later sliced at fixed offsets by
		/// listBox2_SelectedIndexChanged, listBox3_SelectedIndexChanged, listBox3_DoubleClick and
		/// sub_YuKensaku, so a layout change must be matched in all of them.
		/// </summary>
		private System.Windows.Forms.ListBox listBox2;		//市郡リスト (市郡を検索したときの市郡厄リスト、区切りリスト)
		/// <summary>
		/// Holds three row shapes: town rows that end in "Y" or "J" plus a 6-digit record number,
		/// search-result rows that end in the record tag plus "ken", and separator rows that
		/// contain a run of dashes; each handler tells them apart by those endings.
		/// </summary>
		private System.Windows.Forms.ListBox listBox3;		//町村リスト (区切りの中の詳細リスト、郵便番号をＤＢから取得したときの町村リスト)
		private System.Windows.Forms.Panel panel1;			//フォームオプション
		private System.Windows.Forms.RadioButton radioType1;		//オプション：県＋市郡
		private System.Windows.Forms.RadioButton radioType2;		//オプション：市郡
		private System.Windows.Forms.CheckBox checkHanZen;			//オプション：半角を全角
		private System.Windows.Forms.Button buttonYuKensaku;		//〒検索 ボタン
		private System.Windows.Forms.Button buttonYu;				//〒 ドラッグボタン
		private System.Windows.Forms.TextBox textBoxYu;				//〒入力欄
		private System.Windows.Forms.TextBox textBoxCity;			//市郡入力欄
		private System.Windows.Forms.Button buttonCityKensaku;		//市郡検索 ボタン
		private System.Windows.Forms.Label labelTitle;				//タイトル
		private System.Windows.Forms.Label labelTojiru;				//閉じる
		private System.Windows.Forms.Label label2;					//著作権表示
		private System.Windows.Forms.Label labelMini2;				//最小化
		private System.Windows.Forms.Label labelMini1;				//コンパクトサイズ
		private System.Windows.Forms.Button buttonSetumei;			//説明 ボタン
		/// <summary>
		/// Seven image holders placed below the visible client area; sub_AfiRead_Set copies one of
		/// their images into the form background according to the FormColor option.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Its delays are very short; whenever code clears an address box it also resets that box's
		/// tip to an empty string.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;

		//*** フォーム、メッセージ *********************************************************************
		private System.Windows.Forms.Label labelLicenceMess;		//メッセージ Label

		//*** パネル ***********************************************************************************
		private System.Windows.Forms.Panel panelMain;		//メインオプション
		/// <summary>
		/// Changing it sets listBox2.Sorted and rebuilds the city list from the selected
		/// prefecture.
		/// </summary>
		private System.Windows.Forms.CheckBox checkList2Sort;		//市郡ソート CheckBox
		/// <summary>
		/// One-shot timer that hides the message label; sub_ErrMessAutoDel sets its interval for
		/// each message.
		/// </summary>
		private System.Windows.Forms.Timer timer1;		//メッセージ表示用
		/// <summary>
		/// When on, town lists gain business rows, a postal code that is not in Yubin.ard is looked
		/// up in Jigyo.ard, and a town search also searches Jigyo.ard; turning it off also turns
		/// off checkJyusyo.
		/// </summary>
		private System.Windows.Forms.CheckBox checkJigyou;
		/// <summary>
		/// Second address box: shows the reading, or a business address when checkJyusyo is on and
		/// the entry came from Jigyo.ard.
		/// </summary>
		private System.Windows.Forms.TextBox textBoxJu2;
		/// <summary>
		/// Switches the search button between city search and town/business search, which changes
		/// both the record range searched and what a double-click on a result does.
		/// </summary>
		private System.Windows.Forms.CheckBox checkChyousonKensaku;
		/// <summary>
		/// When on, address box 2 receives the business address found by sub_JigyouJyusiyo; turning
		/// it on also turns on checkJigyou.
		/// </summary>
		private System.Windows.Forms.CheckBox checkJyusyo;
		/// <summary>
		/// Copy and drag source for address box 2, with the same clipboard, drag and link rules as
		/// the other two copy buttons.
		/// </summary>
		private System.Windows.Forms.Button buttonJu2;
		/// <summary>
		/// Toggles the enlarged view in textKakudai.
		/// </summary>
		private System.Windows.Forms.Button buttonKakudai;
		/// <summary>
		/// Shown by moving it to Top 28 and hidden by moving it to Top 500; code tests Top &lt; 50
		/// to decide whether it is currently showing.
		/// </summary>
		private System.Windows.Forms.TextBox textKakudai;
		private System.Windows.Forms.TextBox textBoxJu1;
		private System.Windows.Forms.Button buttonJu1;
		/// <summary>
		/// Swaps the two address boxes.
		/// </summary>
		private System.Windows.Forms.Button buttonGyakuten;
		/// <summary>
		/// These three labels only hold icon images; sub_AfiRead_Set copies one of them to both
		/// size labels according to FormColor.
		/// </summary>
		private System.Windows.Forms.Label label_IconImage4;
		private System.Windows.Forms.Label label_IconImage1;
		private System.Windows.Forms.Label label_IconImage5;
		/// <summary>
		/// Ticks once a second while a time-limited license is running and closes the form when the
		/// time is used up.
		/// </summary>
		private System.Windows.Forms.Timer timerClose;
		/// <summary>
		/// Drives the opacity fade that starts when the form loses focus.
		/// </summary>
		private System.Windows.Forms.Timer timer2;
		/// <summary>
		/// Owns the tooltip and the three timers, and is disposed with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//*** ドラッグ *********************************************************************************
		private System.Drawing.Point mousePoint;

		//*** アプリケーション固有クラス ***************************************************************
		private Com1.zClasSc sc = new Com1.zClasSc();		//支援クラス
		private Com1.zClasSf sf = new Com1.zClasSf();		//べんり関数

		//*** アプリケーション固有変数 *****************************************************************
		private string gApliCodeName = "";		//プログラム コード名
		/// <summary>
		/// Folder of MainInfo.Afi, where options, window position and the free-start counter are
		/// kept.
		/// </summary>
		private string gArcInfoFolder = "";		//InfoFolder
		/// <summary>
		/// Folder of YubinSend.Afi and Search1.sub; the Closed handler deletes both.
		/// </summary>
		private string gArcTempFolder = "";		//TempFolder
		/// <summary>
		/// The data file paths are formed by plain concatenation with this value.
		/// </summary>
		private string gApliExeFolder = "";		//exeフォルダ
		/// <summary>
		/// Title text; license level 4 appends ".f" and a time-limited license prefixes the minute
		/// count.
		/// </summary>
		private string gAplName = "全国郵便番号・読みがな辞典 - F016";		//アプリケーション名
		/// <summary>
		/// Must equal the version text stored in the Yubin.ard header, or the form disables its
		/// main panel.
		/// </summary>
		private string gAplVer06 = "F01607";		//ライセンス用ソフトコード
		private string gAplVer12 = "F016.07.1019";		//ライセンス用ソフトバージョン
		private string gCopyright = "Copyright(C)サンプル工房 1995-2015．";		//著作権表示
		/// <summary>
		/// After sub_LisenseSeigenSet this is 0 (not licensed), 1 (full) or 4 (free); 2 is turned
		/// into 1 and 3 into 0. Focus handlers skip their work at 0 or below, and sub_CopyKinsi
		/// clears the clipboard at any value other than 1.
		/// </summary>
		private int gLicenseFL = 0;				//ライセンスチェック結果
		/// <summary>
		/// Passed to every DbDataGet call and read right after it, so each read replaces what the
		/// previous one left; values are copied into locals before the next read.
		/// </summary>
		private string[] gFildD = new string[20];				//fld zero origin
		private string gYdataFolderFile = "";		//Yubin.ard
		private string gJdataFolderFile = "";		//Jigyo.ard
		/// <summary>
		/// "Y" or "J", set by sub_DbSet; sub_AddList3 uses it both to choose a row layout and as
		/// the row's record tag, so it must name the file last set.
		/// </summary>
		private string gFiletype = "";			//ファイルタイプ
		/// <summary>
		/// Range of city records in Yubin.ard, taken from prefecture records 1 and 47; a city
		/// search covers this range and a town search starts just after its end.
		/// </summary>
		private int gCityRecS = 0;					//市郡の検索範囲開始レコード
		private int gCityRecE = 0;					//市郡の検索範囲終了レコード
		/// <summary>
		/// Saved prefecture index from YuKenIndex, clamped to the list bounds before it is used.
		/// </summary>
		private int gStartKenIndex = 0;				//県リスト初期値 index
		/// <summary>
		/// With gJyushyoPlas2 and gJyushyoPlasOp, this decides what the postal code button copies:
		/// the code alone, or the code joined to one or both address boxes.
		/// </summary>
		private int gJyushyoPlas1 = 0;				//〒ボタン ドラッグ＆ドロップ(住所１)
		private int gJyushyoPlas2 = 0;				//〒ボタン ドラッグ＆ドロップ(住所２)
		/// <summary>
		/// Held in 1..5 by sub_AfiRead_Set; 2 to 5 pick the separator placed between joined parts,
		/// and 1 joins them with nothing.
		/// </summary>
		private int gJyushyoPlasOp = 0;				//〒ボタン ドラッグ＆ドロップ オプション
		/// <summary>
		/// When 1, a postal code search fills box 1 with prefecture, city and town and then moves
		/// the three lists to the matching rows.
		/// </summary>
		private int gListRendou = 0;				//リストを他ソフトとリンクする
		/// <summary>
		/// When 1, each copy button also writes a three-slot "&lt;...&gt;&lt;...&gt;&lt;...&gt;"
		/// string to YubinSend.Afi, with &lt;n&gt; in the slots that were not sent.
		/// </summary>
		private int gAplRendou = 0;					//他ソフトと連動する
		private int gClipCopy = 0;					//クリップボードへコピーする
		private int gDragCopy = 0;					//ドロップ先へコピーする
		/// <summary>
		/// When 1, the form shrinks to a title strip once the fade after deactivation has finished.
		/// </summary>
		private int gAutoMini = 0;					//起動後に Mini Size にする
		/// <summary>
		/// Read from the Jigyo.ard header; sub_JigyouJyusiyo searches from this record onward, and
		/// sub_JigyouNamae_Iserch accepts only records before it.
		/// </summary>
		private int gJigyoJstartRec = 0;			//事業所JISレコード開始
		/// <summary>
		/// One past the end record stored in record 47 of Jigyo.ard; a town search in Jigyo.ard
		/// covers this record up to gJigyoJstartRec - 1.
		/// </summary>
		private int gJigyoNstartRec = 0;			//事業所名称レコード開始
		/// <summary>
		/// When 1, the form and its controls are drawn 120 pixels shorter.
		/// </summary>
		private int gCompactsizeFL = 0;				//コンパクトサイズ

		//*** Form 四隅 RgenPath 作成用 ****************************************************************
		private System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
		/// <summary>
		/// Scratch rectangle reused by sub_FormCut for each piece it adds to path; path is reset on
		/// every sub_YubinFormCut call and becomes the form's Region.
		/// </summary>
		private System.Drawing.Rectangle pathRect = new Rectangle(0, 0, 0, 0);		// アークボタン カット用

		//*** Compactsize 変更時降下用 ******************************************************************
		private int gCompactsizeFLback = 0;		//コンパクトサイズの前回値

		//*** タイマー系用 ****************************************************************************
		private int gCloseTimeCnt = 0;		//制限時間終了用
		/// <summary>
		/// Time limit in seconds; gCloseTimeCnt counts the seconds elapsed so far.
		/// </summary>
		private int gCloseTimeSec = 0;		//制限時間終了用

		//*** 透明度制御用 **************************************************************************
		private int gOpacitySet = 50;		//透明度 設定値 
		/// <summary>
		/// Counts timer2 ticks; it starts at -10, and the fade runs while it goes from 1 to 20.
		/// </summary>
		private int gOpacityCnt = 0;		//透明度 タイマー用カウンタ 

		// **********************************************************************************************
		public Yubin02()
		{
			//
			// Windows フォーム デザイナーに必要です。
			//
			InitializeComponent();
		}

		//************************************************************************************************
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on the disposing path; base.Dispose runs in both cases.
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
		/// Designer layout: creates the controls, wires their handlers, and places the image
		/// holders, the message label and the enlarged text box below the 471x349 client area, so
		/// they stay out of view until code moves them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Yubin02));
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.listBox2 = new System.Windows.Forms.ListBox();
			this.listBox3 = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioType2 = new System.Windows.Forms.RadioButton();
			this.radioType1 = new System.Windows.Forms.RadioButton();
			this.checkHanZen = new System.Windows.Forms.CheckBox();
			this.textBoxYu = new System.Windows.Forms.TextBox();
			this.textBoxJu1 = new System.Windows.Forms.TextBox();
			this.buttonYu = new System.Windows.Forms.Button();
			this.buttonJu1 = new System.Windows.Forms.Button();
			this.buttonYuKensaku = new System.Windows.Forms.Button();
			this.textBoxCity = new System.Windows.Forms.TextBox();
			this.buttonCityKensaku = new System.Windows.Forms.Button();
			this.panelMain = new System.Windows.Forms.Panel();
			this.buttonJu2 = new System.Windows.Forms.Button();
			this.buttonGyakuten = new System.Windows.Forms.Button();
			this.buttonKakudai = new System.Windows.Forms.Button();
			this.textBoxJu2 = new System.Windows.Forms.TextBox();
			this.checkList2Sort = new System.Windows.Forms.CheckBox();
			this.checkJigyou = new System.Windows.Forms.CheckBox();
			this.checkJyusyo = new System.Windows.Forms.CheckBox();
			this.buttonSetumei = new System.Windows.Forms.Button();
			this.checkChyousonKensaku = new System.Windows.Forms.CheckBox();
			this.labelTitle = new System.Windows.Forms.Label();
			this.labelTojiru = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelMini2 = new System.Windows.Forms.Label();
			this.labelMini1 = new System.Windows.Forms.Label();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.labelLicenceMess = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.textKakudai = new System.Windows.Forms.TextBox();
			this.label_IconImage4 = new System.Windows.Forms.Label();
			this.label_IconImage1 = new System.Windows.Forms.Label();
			this.label_IconImage5 = new System.Windows.Forms.Label();
			this.timerClose = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// listBox1
			// 
			this.listBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox1.ItemHeight = 12;
			this.listBox1.Location = new System.Drawing.Point(4, 0);
			this.listBox1.Name = "listBox1";
			this.listBox1.Size = new System.Drawing.Size(81, 100);
			this.listBox1.TabIndex = 0;
			this.listBox1.TabStop = false;
			this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
			// 
			// listBox2
			// 
			this.listBox2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox2.ItemHeight = 12;
			this.listBox2.Location = new System.Drawing.Point(90, 0);
			this.listBox2.Name = "listBox2";
			this.listBox2.Size = new System.Drawing.Size(197, 100);
			this.listBox2.TabIndex = 1;
			this.listBox2.TabStop = false;
			this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
			// 
			// listBox3
			// 
			this.listBox3.BackColor = System.Drawing.SystemColors.Window;
			this.listBox3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.listBox3.ItemHeight = 12;
			this.listBox3.Location = new System.Drawing.Point(4, 101);
			this.listBox3.Name = "listBox3";
			this.listBox3.Size = new System.Drawing.Size(400, 124);
			this.listBox3.TabIndex = 1;
			this.listBox3.TabStop = false;
			this.listBox3.SelectedIndexChanged += new System.EventHandler(this.listBox3_SelectedIndexChanged);
			this.listBox3.DoubleClick += new System.EventHandler(this.listBox3_DoubleClick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.radioType2);
			this.panel1.Controls.Add(this.radioType1);
			this.panel1.Location = new System.Drawing.Point(293, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(111, 39);
			this.panel1.TabIndex = 3;
			// 
			// radioType2
			// 
			this.radioType2.BackColor = System.Drawing.Color.Transparent;
			this.radioType2.Location = new System.Drawing.Point(11, 19);
			this.radioType2.Name = "radioType2";
			this.radioType2.Size = new System.Drawing.Size(72, 16);
			this.radioType2.TabIndex = 1;
			this.radioType2.Text = "市町村";
			this.radioType2.UseVisualStyleBackColor = false;
			// 
			// radioType1
			// 
			this.radioType1.BackColor = System.Drawing.Color.Transparent;
			this.radioType1.Location = new System.Drawing.Point(11, 3);
			this.radioType1.Name = "radioType1";
			this.radioType1.Size = new System.Drawing.Size(87, 16);
			this.radioType1.TabIndex = 1;
			this.radioType1.Text = "県+市町村";
			this.radioType1.UseVisualStyleBackColor = false;
			// 
			// checkHanZen
			// 
			this.checkHanZen.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkHanZen.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkHanZen.Location = new System.Drawing.Point(306, 43);
			this.checkHanZen.Name = "checkHanZen";
			this.checkHanZen.Size = new System.Drawing.Size(94, 16);
			this.checkHanZen.TabIndex = 4;
			this.checkHanZen.TabStop = false;
			this.checkHanZen.Text = "半角->全角";
			this.toolTip1.SetToolTip(this.checkHanZen, "住所に半角数字が含まれる場合に全角数字に変換");
			// 
			// textBoxYu
			// 
			this.textBoxYu.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.textBoxYu.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxYu.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.textBoxYu.Location = new System.Drawing.Point(33, 226);
			this.textBoxYu.MaxLength = 10;
			this.textBoxYu.Name = "textBoxYu";
			this.textBoxYu.Size = new System.Drawing.Size(71, 20);
			this.textBoxYu.TabIndex = 5;
			this.textBoxYu.TabStop = false;
			this.textBoxYu.DoubleClick += new System.EventHandler(this.textBoxYu_DoubleClick);
			this.textBoxYu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxYu_KeyDown);
			this.textBoxYu.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxYu_KeyUp);
			this.textBoxYu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxYu_KeyPress);
			// 
			// textBoxJu1
			// 
			this.textBoxJu1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.textBoxJu1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxJu1.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxJu1.Location = new System.Drawing.Point(33, 247);
			this.textBoxJu1.MaxLength = 50;
			this.textBoxJu1.Name = "textBoxJu1";
			this.textBoxJu1.Size = new System.Drawing.Size(343, 20);
			this.textBoxJu1.TabIndex = 6;
			this.textBoxJu1.TabStop = false;
			this.textBoxJu1.DoubleClick += new System.EventHandler(this.textBoxJu1_DoubleClick);
			this.textBoxJu1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxJu1_KeyUp);
			this.textBoxJu1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxJu1_KeyPress);
			// 
			// buttonYu
			// 
			this.buttonYu.AllowDrop = true;
			this.buttonYu.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonYu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonYu.BackgroundImage")));
			this.buttonYu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonYu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonYu.ForeColor = System.Drawing.Color.Blue;
			this.buttonYu.Location = new System.Drawing.Point(3, 227);
			this.buttonYu.Name = "buttonYu";
			this.buttonYu.Size = new System.Drawing.Size(29, 21);
			this.buttonYu.TabIndex = 7;
			this.buttonYu.TabStop = false;
			this.buttonYu.Text = "〒";
			this.buttonYu.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonYu, "郵便番号のコピー");
			this.buttonYu.UseVisualStyleBackColor = false;
			this.buttonYu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonYu_MouseDown);
			this.buttonYu.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonYu_DragEnter);
			// 
			// buttonJu1
			// 
			this.buttonJu1.AllowDrop = true;
			this.buttonJu1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonJu1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonJu1.BackgroundImage")));
			this.buttonJu1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonJu1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonJu1.ForeColor = System.Drawing.Color.Blue;
			this.buttonJu1.Location = new System.Drawing.Point(3, 247);
			this.buttonJu1.Name = "buttonJu1";
			this.buttonJu1.Size = new System.Drawing.Size(29, 22);
			this.buttonJu1.TabIndex = 8;
			this.buttonJu1.TabStop = false;
			this.buttonJu1.Text = "J1";
			this.buttonJu1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonJu1, "住所１のコピー");
			this.buttonJu1.UseVisualStyleBackColor = false;
            this.buttonJu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonJu1_MouseDown);
			this.buttonJu1.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonJu1_DragEnter);
			// 
			// buttonYuKensaku
			// 
			this.buttonYuKensaku.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.buttonYuKensaku.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonYuKensaku.BackgroundImage")));
			this.buttonYuKensaku.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonYuKensaku.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.buttonYuKensaku.Location = new System.Drawing.Point(106, 226);
			this.buttonYuKensaku.Name = "buttonYuKensaku";
			this.buttonYuKensaku.Size = new System.Drawing.Size(42, 22);
			this.buttonYuKensaku.TabIndex = 10;
			this.buttonYuKensaku.TabStop = false;
			this.buttonYuKensaku.Text = "検索";
			this.buttonYuKensaku.UseVisualStyleBackColor = false;
			this.buttonYuKensaku.Click += new System.EventHandler(this.buttonYuKensaku_Click);
			// 
			// textBoxCity
			// 
			this.textBoxCity.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.textBoxCity.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxCity.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxCity.Location = new System.Drawing.Point(203, 226);
			this.textBoxCity.MaxLength = 20;
			this.textBoxCity.Name = "textBoxCity";
			this.textBoxCity.Size = new System.Drawing.Size(105, 20);
			this.textBoxCity.TabIndex = 11;
			this.textBoxCity.TabStop = false;
			this.textBoxCity.DoubleClick += new System.EventHandler(this.textBoxCity_DoubleClick);
			this.textBoxCity.TextChanged += new System.EventHandler(this.textBoxCity_TextChanged);
			this.textBoxCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxCity_KeyDown);
			this.textBoxCity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxCity_KeyUp);
			this.textBoxCity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCity_KeyPress);
			// 
			// buttonCityKensaku
			// 
			this.buttonCityKensaku.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.buttonCityKensaku.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCityKensaku.BackgroundImage")));
			this.buttonCityKensaku.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonCityKensaku.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.buttonCityKensaku.Location = new System.Drawing.Point(310, 226);
			this.buttonCityKensaku.Name = "buttonCityKensaku";
			this.buttonCityKensaku.Size = new System.Drawing.Size(67, 22);
			this.buttonCityKensaku.TabIndex = 12;
			this.buttonCityKensaku.TabStop = false;
			this.buttonCityKensaku.Text = "市郡検索";
			this.buttonCityKensaku.UseVisualStyleBackColor = false;
			this.buttonCityKensaku.Click += new System.EventHandler(this.buttonCityKensaku_Click);
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.Gray;
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMain.Controls.Add(this.listBox3);
			this.panelMain.Controls.Add(this.buttonJu2);
			this.panelMain.Controls.Add(this.buttonJu1);
			this.panelMain.Controls.Add(this.buttonGyakuten);
			this.panelMain.Controls.Add(this.buttonKakudai);
			this.panelMain.Controls.Add(this.textBoxJu2);
			this.panelMain.Controls.Add(this.checkList2Sort);
			this.panelMain.Controls.Add(this.checkJigyou);
			this.panelMain.Controls.Add(this.checkJyusyo);
			this.panelMain.Controls.Add(this.checkHanZen);
			this.panelMain.Controls.Add(this.buttonSetumei);
			this.panelMain.Controls.Add(this.listBox1);
			this.panelMain.Controls.Add(this.buttonCityKensaku);
			this.panelMain.Controls.Add(this.buttonYu);
			this.panelMain.Controls.Add(this.listBox2);
			this.panelMain.Controls.Add(this.panel1);
			this.panelMain.Controls.Add(this.buttonYuKensaku);
			this.panelMain.Controls.Add(this.textBoxCity);
			this.panelMain.Controls.Add(this.textBoxJu1);
			this.panelMain.Controls.Add(this.textBoxYu);
			this.panelMain.Controls.Add(this.checkChyousonKensaku);
			this.panelMain.Location = new System.Drawing.Point(26, 26);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(412, 295);
			this.panelMain.TabIndex = 0;
			// 
			// buttonJu2
			// 
			this.buttonJu2.AllowDrop = true;
			this.buttonJu2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.buttonJu2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonJu2.BackgroundImage")));
			this.buttonJu2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonJu2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonJu2.ForeColor = System.Drawing.Color.Blue;
			this.buttonJu2.Location = new System.Drawing.Point(3, 268);
			this.buttonJu2.Name = "buttonJu2";
			this.buttonJu2.Size = new System.Drawing.Size(29, 21);
			this.buttonJu2.TabIndex = 18;
			this.buttonJu2.TabStop = false;
			this.buttonJu2.Text = "J2";
			this.buttonJu2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonJu2, "住所２のコピー");
			this.buttonJu2.UseVisualStyleBackColor = false;
            this.buttonJu2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonJu2_MouseDown);
			this.buttonJu2.DragEnter += new System.Windows.Forms.DragEventHandler(this.buttonJu2_DragEnter);
			// 
			// buttonGyakuten
			// 
			this.buttonGyakuten.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonGyakuten.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonGyakuten.BackgroundImage")));
			this.buttonGyakuten.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonGyakuten.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonGyakuten.ForeColor = System.Drawing.Color.Blue;
			this.buttonGyakuten.Location = new System.Drawing.Point(378, 248);
			this.buttonGyakuten.Name = "buttonGyakuten";
			this.buttonGyakuten.Size = new System.Drawing.Size(27, 21);
			this.buttonGyakuten.TabIndex = 21;
			this.buttonGyakuten.TabStop = false;
			this.buttonGyakuten.Text = "←";
			this.buttonGyakuten.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonGyakuten, "住所欄１と住所欄２の入替え");
			this.buttonGyakuten.UseVisualStyleBackColor = false;
			this.buttonGyakuten.Click += new System.EventHandler(this.buttonGyakuten_Click);
			// 
			// buttonKakudai
			// 
			this.buttonKakudai.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonKakudai.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonKakudai.BackgroundImage")));
			this.buttonKakudai.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonKakudai.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonKakudai.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
			this.buttonKakudai.Location = new System.Drawing.Point(378, 227);
			this.buttonKakudai.Name = "buttonKakudai";
			this.buttonKakudai.Size = new System.Drawing.Size(27, 22);
			this.buttonKakudai.TabIndex = 20;
			this.buttonKakudai.TabStop = false;
			this.buttonKakudai.Text = "＊";
			this.buttonKakudai.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonKakudai, "文字の拡大");
			this.buttonKakudai.UseVisualStyleBackColor = false;
			this.buttonKakudai.Click += new System.EventHandler(this.buttonKakudai_Click);
			// 
			// textBoxJu2
			// 
			this.textBoxJu2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.textBoxJu2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textBoxJu2.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.textBoxJu2.Location = new System.Drawing.Point(33, 268);
			this.textBoxJu2.MaxLength = 50;
			this.textBoxJu2.Name = "textBoxJu2";
			this.textBoxJu2.Size = new System.Drawing.Size(343, 20);
			this.textBoxJu2.TabIndex = 17;
			this.textBoxJu2.TabStop = false;
			this.textBoxJu2.DoubleClick += new System.EventHandler(this.textBoxJu2_DoubleClick);
			this.textBoxJu2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxJu2_KeyUp);
			this.textBoxJu2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxJu2_KeyPress);
			// 
			// checkList2Sort
			// 
			this.checkList2Sort.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkList2Sort.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkList2Sort.Location = new System.Drawing.Point(306, 57);
			this.checkList2Sort.Name = "checkList2Sort";
			this.checkList2Sort.Size = new System.Drawing.Size(94, 16);
			this.checkList2Sort.TabIndex = 14;
			this.checkList2Sort.TabStop = false;
			this.checkList2Sort.Text = "市郡の並替";
			this.toolTip1.SetToolTip(this.checkList2Sort, "市郡リストをアイウエオ順に表示");
			this.checkList2Sort.CheckedChanged += new System.EventHandler(this.checkList2Sort_CheckedChanged);
			// 
			// checkJigyou
			// 
			this.checkJigyou.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkJigyou.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkJigyou.Location = new System.Drawing.Point(306, 71);
			this.checkJigyou.Name = "checkJigyou";
			this.checkJigyou.Size = new System.Drawing.Size(94, 16);
			this.checkJigyou.TabIndex = 16;
			this.checkJigyou.TabStop = false;
			this.checkJigyou.Text = "事業所表示";
			this.toolTip1.SetToolTip(this.checkJigyou, "事業所名を町村リストへ追加");
			this.checkJigyou.CheckedChanged += new System.EventHandler(this.checkJigyou_CheckedChanged);
			// 
			// checkJyusyo
			// 
			this.checkJyusyo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkJyusyo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkJyusyo.Location = new System.Drawing.Point(306, 85);
			this.checkJyusyo.Name = "checkJyusyo";
			this.checkJyusyo.Size = new System.Drawing.Size(94, 16);
			this.checkJyusyo.TabIndex = 15;
			this.checkJyusyo.TabStop = false;
			this.checkJyusyo.Text = "事業所住所";
			this.toolTip1.SetToolTip(this.checkJyusyo, "住所２へ事業所の住所を表示");
			this.checkJyusyo.CheckedChanged += new System.EventHandler(this.checkJyusyo_CheckedChanged);
			// 
			// buttonSetumei
			// 
			this.buttonSetumei.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.buttonSetumei.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSetumei.BackgroundImage")));
			this.buttonSetumei.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonSetumei.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.buttonSetumei.Location = new System.Drawing.Point(378, 268);
			this.buttonSetumei.Name = "buttonSetumei";
			this.buttonSetumei.Size = new System.Drawing.Size(27, 22);
			this.buttonSetumei.TabIndex = 13;
			this.buttonSetumei.TabStop = false;
			this.buttonSetumei.Text = "？";
			this.buttonSetumei.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolTip1.SetToolTip(this.buttonSetumei, "設定/説明");
			this.buttonSetumei.UseVisualStyleBackColor = false;
			this.buttonSetumei.Click += new System.EventHandler(this.buttonSetumei_Click);
			// 
			// checkChyousonKensaku
			// 
			this.checkChyousonKensaku.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.checkChyousonKensaku.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.checkChyousonKensaku.Location = new System.Drawing.Point(159, 229);
			this.checkChyousonKensaku.Name = "checkChyousonKensaku";
			this.checkChyousonKensaku.Size = new System.Drawing.Size(79, 16);
			this.checkChyousonKensaku.TabIndex = 19;
			this.checkChyousonKensaku.TabStop = false;
			this.checkChyousonKensaku.Text = "町村";
			this.toolTip1.SetToolTip(this.checkChyousonKensaku, "町村および事業所の検索");
			this.checkChyousonKensaku.CheckedChanged += new System.EventHandler(this.checkChyousonKensaku_CheckedChanged);
			// 
			// labelTitle
			// 
			this.labelTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.labelTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.labelTitle.Location = new System.Drawing.Point(4, -5);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(458, 31);
			this.labelTitle.TabIndex = 15;
			this.labelTitle.Text = "全国郵便番号・読みがな辞典(2006) - F016";
			this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseMove);
			this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelTitle_MouseDown);
			// 
			// labelTojiru
			// 
			this.labelTojiru.BackColor = System.Drawing.Color.Transparent;
			this.labelTojiru.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelTojiru.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelTojiru.Image = ((System.Drawing.Image)(resources.GetObject("labelTojiru.Image")));
			this.labelTojiru.Location = new System.Drawing.Point(414, 8);
			this.labelTojiru.Name = "labelTojiru";
			this.labelTojiru.Size = new System.Drawing.Size(18, 16);
			this.labelTojiru.TabIndex = 16;
			this.labelTojiru.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.toolTip1.SetToolTip(this.labelTojiru, "閉じる");
			this.labelTojiru.Click += new System.EventHandler(this.labelTojiru_Click);
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.label2.Location = new System.Drawing.Point(15, 326);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(437, 26);
			this.label2.TabIndex = 17;
			this.label2.Text = "Copyright(C)IxreTia.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelMini2
			// 
			this.labelMini2.BackColor = System.Drawing.Color.Transparent;
			this.labelMini2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelMini2.Image = ((System.Drawing.Image)(resources.GetObject("labelMini2.Image")));
			this.labelMini2.Location = new System.Drawing.Point(412, 324);
			this.labelMini2.Name = "labelMini2";
			this.labelMini2.Size = new System.Drawing.Size(16, 16);
			this.labelMini2.TabIndex = 18;
			this.labelMini2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.labelMini2, "最小化");
			this.labelMini2.Click += new System.EventHandler(this.labelMini2_Click);
			// 
			// labelMini1
			// 
			this.labelMini1.BackColor = System.Drawing.Color.Transparent;
			this.labelMini1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelMini1.Image = ((System.Drawing.Image)(resources.GetObject("labelMini1.Image")));
			this.labelMini1.Location = new System.Drawing.Point(38, 324);
			this.labelMini1.Name = "labelMini1";
			this.labelMini1.Size = new System.Drawing.Size(16, 16);
			this.labelMini1.TabIndex = 19;
			this.labelMini1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.labelMini1, "コンパクトサイズ");
			this.labelMini1.Click += new System.EventHandler(this.labelMini1_Click);
			// 
			// pictureBox7
			// 
			this.pictureBox7.BackColor = System.Drawing.Color.Silver;
			this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
			this.pictureBox7.Location = new System.Drawing.Point(272, 378);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(17, 39);
			this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox7.TabIndex = 59;
			this.pictureBox7.TabStop = false;
			// 
			// pictureBox6
			// 
			this.pictureBox6.BackColor = System.Drawing.Color.Silver;
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(252, 378);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(17, 39);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 58;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.BackColor = System.Drawing.Color.Silver;
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(232, 378);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(17, 39);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox5.TabIndex = 57;
			this.pictureBox5.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Silver;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(212, 378);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(17, 39);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox4.TabIndex = 56;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Silver;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(192, 378);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(17, 39);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox3.TabIndex = 55;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Silver;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(172, 378);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(17, 39);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 54;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Silver;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(152, 378);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(17, 39);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 53;
			this.pictureBox1.TabStop = false;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 100;
			this.toolTip1.AutoPopDelay = 2000;
			this.toolTip1.InitialDelay = 10;
			this.toolTip1.ReshowDelay = 10;
			this.toolTip1.ShowAlways = true;
			// 
			// labelLicenceMess
			// 
			this.labelLicenceMess.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.labelLicenceMess.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelLicenceMess.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.labelLicenceMess.Location = new System.Drawing.Point(41, 441);
			this.labelLicenceMess.Name = "labelLicenceMess";
			this.labelLicenceMess.Size = new System.Drawing.Size(374, 59);
			this.labelLicenceMess.TabIndex = 60;
			this.labelLicenceMess.Text = "ライセンスを認証できませんでした。";
			this.labelLicenceMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// textKakudai
			// 
			this.textKakudai.BackColor = System.Drawing.Color.DarkGreen;
			this.textKakudai.Font = new System.Drawing.Font("ＭＳ ゴシック", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.textKakudai.ForeColor = System.Drawing.Color.White;
			this.textKakudai.Location = new System.Drawing.Point(45, 513);
			this.textKakudai.MaxLength = 500;
			this.textKakudai.Multiline = true;
			this.textKakudai.Name = "textKakudai";
			this.textKakudai.Size = new System.Drawing.Size(372, 144);
			this.textKakudai.TabIndex = 61;
			this.textKakudai.TabStop = false;
			this.textKakudai.Text = "textBox1";
			this.textKakudai.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textKakudai_KeyUp);
			this.textKakudai.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textKakudai_KeyPress);
			// 
			// label_IconImage4
			// 
			this.label_IconImage4.BackColor = System.Drawing.Color.Transparent;
			this.label_IconImage4.Image = ((System.Drawing.Image)(resources.GetObject("label_IconImage4.Image")));
			this.label_IconImage4.Location = new System.Drawing.Point(95, 390);
			this.label_IconImage4.Name = "label_IconImage4";
			this.label_IconImage4.Size = new System.Drawing.Size(16, 16);
			this.label_IconImage4.TabIndex = 63;
			// 
			// label_IconImage1
			// 
			this.label_IconImage1.BackColor = System.Drawing.Color.Transparent;
			this.label_IconImage1.Image = ((System.Drawing.Image)(resources.GetObject("label_IconImage1.Image")));
			this.label_IconImage1.Location = new System.Drawing.Point(68, 390);
			this.label_IconImage1.Name = "label_IconImage1";
			this.label_IconImage1.Size = new System.Drawing.Size(16, 16);
			this.label_IconImage1.TabIndex = 62;
			// 
			// label_IconImage5
			// 
			this.label_IconImage5.BackColor = System.Drawing.Color.Transparent;
			this.label_IconImage5.Image = ((System.Drawing.Image)(resources.GetObject("label_IconImage5.Image")));
			this.label_IconImage5.Location = new System.Drawing.Point(123, 390);
			this.label_IconImage5.Name = "label_IconImage5";
			this.label_IconImage5.Size = new System.Drawing.Size(16, 16);
			this.label_IconImage5.TabIndex = 64;
			// 
			// timerClose
			// 
			this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
			// 
			// timer2
			// 
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// Yubin02
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(471, 349);
			this.Controls.Add(this.label_IconImage5);
			this.Controls.Add(this.label_IconImage4);
			this.Controls.Add(this.label_IconImage1);
			this.Controls.Add(this.textKakudai);
			this.Controls.Add(this.labelLicenceMess);
			this.Controls.Add(this.pictureBox7);
			this.Controls.Add(this.pictureBox6);
			this.Controls.Add(this.pictureBox5);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelMini1);
			this.Controls.Add(this.labelMini2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelTojiru);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.labelTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Yubin02";
			this.Text = "郵便番号辞典-F016";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.Yubin02_Deactivate);
			this.Load += new System.EventHandler(this.Yubin02_Load);
			this.Closed += new System.EventHandler(this.Yubin02_Closed);
			this.Activated += new System.EventHandler(this.Yubin02_Activated);
			this.panel1.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		// **********************************************************************************************
		[STAThread]
		static void Main() 
		{
			//多重起動チェック
			Com1.zClasSc sc = new Com1.zClasSc();
			// The executable's folder path, shaped below, names a mutex, so a second start from
			// the same folder is refused while copies in other folders can still run.
			string ApliExeFolder = sc.GetApliExeFolderPath();	//exe フォルダはフォルダのみ取得 文末は \ 取っています。
			// A backslash argument is passed to aMojiDelSitei before the text becomes a mutex
			// name; Windows reads a backslash in a kernel object name as a namespace separator.
			ApliExeFolder = sc.aMojiDelSitei(ApliExeFolder, @"\");
			// Paths whose aLenM exceeds 60 are passed through aLeftM with 60, so two long folder
			// paths that agree up to that cut share one mutex name.
			if(sc.aLenM(ApliExeFolder) > 60){
				ApliExeFolder = sc.aLeftM(ApliExeFolder, 60);
			}
			// Created without initial ownership; only the zero-wait WaitOne below can take it.
			var mutex = new System.Threading.Mutex(false, ApliExeFolder);	//exeフォルダまでを排他名称とする。
			// A zero timeout returns at once: true when this process now owns the mutex, false
			// when another instance holds it.
			if(mutex.WaitOne(0, false)){
				// Run blocks until the form closes, and the mutex is released only after that.
				Application.Run(new Yubin02());
				mutex.ReleaseMutex();
			}else{
				string str = "このアプリケーションは、既に起動されています。";
				MessageBox.Show(str, "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			// Closes the handle on both branches, whether or not this process ran the form.
			mutex.Close();	//終了したら、オブジェクトを閉じる
		}

		// ***************************************************************************
		private void Yubin02_Load(object sender, System.EventArgs e)
		{
			//variable
			gApliCodeName = "F016";		//プログラム コード名

			//folder name gApliCodeName をセットする前に必要
			gArcInfoFolder = sc.GetArcFolder_Info(gApliCodeName);		//InfoFolder
			gArcTempFolder = sc.GetArcFolder_Temp(gApliCodeName);		//TempFolder
			gApliExeFolder = sc.GetApliExeFolderPath();					//exeフォルダ

			//start
			sub_StartFormPosition(470, 382, -10, -36);
			// Runs before any options are read, so it uses the default full size; sub_DataFileOpen
			// repeats it once the saved compact setting has been loaded.
			sub_YubinFormCut(1);

			//archive system
			sc.FileCopy_Check(gApliExeFolder, sc.GetArcFolder_Key(gApliCodeName), "Licence.Key");
			sc.cCompNumberNewDirCheck();

			//license & Menu
			gLicenseFL = sub_LisenseMainCheck(gAplVer06, gAplVer12, gAplName, 1);
			gLicenseFL = sub_LisenseSeigenSet(gLicenseFL);
			// The free level shows ".f" after the name in the title.
			if(gLicenseFL == 4){
				gAplName = gAplName + ".f";
				labelTitle.Text = gAplName;
			}else{
				labelTitle.Text = gAplName;
			}
			// At level 0 the data files are never opened, so the lists stay empty, and the panel
			// and both size labels are disabled; the message label stays in view because no timer
			// is started.
			if(gLicenseFL == 0){
				sub_ErrMessDisp("ライセンスを認証できませんでした。");
				panelMain.Enabled = false;
				labelMini1.Enabled = false;
				labelMini2.Enabled = false;
				sc.aBeep();
				return;
			}else{
				sub_DataFileOpen();
			}
		}

		// ***************************************************************************
		private void sub_DataFileOpen()
		{
			//Afiライセンス等設定
			gYdataFolderFile = gApliExeFolder+"Yubin.ard";
			// Both data files are expected next to the executable.
			gJdataFolderFile = gApliExeFolder+"Jigyo.ard";
			// The aAfi read and write calls that follow take no file argument, so every block
			// first calls aAfiSet for the file it means; this is why the same call is repeated
			// further down.
			sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);
			sc.aAfiWriteM_Chk("AplName",gAplName);
			sc.aAfiWriteM_Chk("AplVer06",gAplVer06);
			sc.aAfiWriteM_Chk("AplVer12",gAplVer12);
			sc.aAfiWriteM_Chk("Copyright",gCopyright);

			//データファイル確認
			if(sc.FileSize(gYdataFolderFile) < 1000000){
				sub_ErrMessDisp("郵便ファイルが見つかりません。");
				panelMain.Enabled = false;
				labelMini1.Enabled = false;
				labelMini2.Enabled = false;
				sc.aBeep();
				return;
			}else if(sc.FileSize(gJdataFolderFile) < 1000000){
				sub_ErrMessDisp("事業所ファイルが見つかりません。");
				panelMain.Enabled = false;
				labelMini1.Enabled = false;
				labelMini2.Enabled = false;
				sc.aBeep();
				return;
			}else{

				//使用するファイルの設定
				sub_DbSet(2);					//事業所
				// The Jigyo.ard header gives the first record of the business-address part; it
				// sets the search bounds used by the business lookups.
				string wRecord = sf.DbInfoGet(17,6);
				gJigyoJstartRec = sc.aCnvToInt32(wRecord);
				sf.DbDataGet(47,gFildD);
				// Record 47 of Jigyo.ard ends in an end record number; one past it starts the
				// business-name range. Example: if gFildD[6] ends in "012345", gJigyoNstartRec
				// becomes 12346.
				gJigyoNstartRec = sc.aCnvToInt32(sc.aRightM(gFildD[6], 6))+1;
				// Switches back to Yubin.ard before the options are read, and before the header
				// checks and the prefecture list below, which all come from that file.
				sub_DbSet(1);					//郵便番号
				sub_AfiRead();					//オプション読込
				sub_AfiRead_Set();				//オプション内容によるフォームの変更

				// Selects MainInfo.Afi again so that the JDate write below lands in the options
				// file.
				sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);

				//郵便番号日付 & AplVer06
				string wDate = sf.DbInfoGet(1,10).Trim();
				sc.aAfiWriteM("JDate",wDate);
				string DataAplVer06 = sf.DbInfoGet(11,6).Trim();
				// A data file from another version blocks the form in the same way a failed
				// license does.
				if(DataAplVer06 != gAplVer06) {
					sub_ErrMessDisp("辞書ファイルのバージョンが一致しません。");
					panelMain.Enabled = false;
					labelMini1.Enabled = false;
					labelMini2.Enabled = false;
					sc.aBeep();
					return;				
				}

				// 県名リスト listBox1 
				listBox1.Items.Clear();
				// Records 1 to 47 are the prefecture rows; each list row is gFildD[6] followed by
				// gFildD[3] through aRightSpaOverCut with width 20, and later handlers read those
				// two parts back from the row's right end.
				for( int i=1; i<=47 ;i++) { 
					sf.DbDataGet(i,gFildD);
					listBox1.Items.Add(gFildD[6] + sc.aRightSpaOverCut(gFildD[3],20));
					if(i == 1){
						// Of the last 12 characters of record 1's gFildD[6], the first 6 give
						// gCityRecS; record 47's last 6 give gCityRecE. Example: if record 1 ends
						// in "000048000095", gCityRecS is 48.
						gCityRecS = sc.aCnvToInt32(sc.aLeftM(sc.aRightM(gFildD[6], 12), 6));		//前半6文字)(後半6文字)
					}else if(i == 47){
						gCityRecE = sc.aCnvToInt32(sc.aRightM(gFildD[6], 6));
					}
				}
				// The saved index is clamped to 0..Count-1; selecting it raises
				// listBox1_SelectedIndexChanged, which fills the city list.
				if(listBox1.Items.Count > 0) {
					int hIndex = gStartKenIndex;
					if(hIndex < 0){
						hIndex = 0;
					}
					if(hIndex > listBox1.Items.Count-1){
						hIndex = listBox1.Items.Count-1;
					}
					listBox1.SetSelected(hIndex,true);
				}

				//資源制限チェック
				sub_YubinFormCut(1);
			}
		}

		// ***************************************************************************
		private void Yubin02_Closed(object sender, System.EventArgs e)
		{
			//確実終了 状態を保存
			sub_AfiWrite();
			// Position is written after MainInfo.Afi is selected again; sub_StartFormPosition
			// reads FormLeft and FormTop at the next start.
			sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);
			sc.aAfiWriteN("FormLeft",this.Left);
			sc.aAfiWriteN("FormTop",this.Top);

			//ＴＥＭＰ フォルダのファイルを削除
			sc.FileDelete(gArcTempFolder+"YubinSend.Afi");
			// Temp files from the link option and from name searches are removed when the form
			// closes.
			sc.FileDelete(gArcTempFolder+"Search1.sub");

			//起動中ファイルを削除
			sc.FormOpenZumiCheck_Fdel(gApliCodeName);
		}

		// ***************************************************************************
		private void Yubin02_Activated(object sender, System.EventArgs e)
		{
			// Unlicensed runs skip opacity handling entirely, so the form stays fully opaque.
			if(gLicenseFL <= 0){
				return;
			}
			// Restores full opacity, stops any fade, and rebuilds the form shape, which also
			// undoes the title-strip size left by the auto-mini option.
			sub_OpacityOff();
		}

		// ***************************************************************************
		private void Yubin02_Deactivate(object sender, System.EventArgs e)
		{
			// Losing focus starts the fade in timer2_Tick.
			if(gLicenseFL <= 0){
				return;
			}
			sub_OpacityOn();
		}

		// ***************************************************************************
		private void labelTojiru_Click(object sender, System.EventArgs e)
		{
			// Closing raises Closed, which saves the options and the window position.
			Close();
		}

		// ***************************************************************************
		private void labelMini1_Click(object sender, System.EventArgs e)
		{
			// Toggles between 0 and 1; sub_Compactsize compares the new value with
			// gCompactsizeFLback to detect that it changed.
			if(gCompactsizeFL == 1) {
				gCompactsizeFL = 0;
			}else{
				gCompactsizeFL = 1;
			}
			sub_YubinFormCut(1);
		}

		// ***************************************************************************
		private void labelMini2_Click(object sender, System.EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		// ***************************************************************************
		private void buttonSetumei_Click(object sender, System.EventArgs e)
		{
			panelMain.Focus();
			// TopMost is dropped so the settings dialog is not covered; sub_AfiRead_Set below sets
			// it again from the saved TopMost option.
			if(TopMost){
				TopMost=false;
			}
			Set01 frmSet01 = new Set01();
			frmSet01.ShowDialog();
			frmSet01.Dispose();
			// Options changed in the dialog take effect at once, because they are read again from
			// MainInfo.Afi.
			sub_AfiRead_Set();
			this.Refresh();
		}

		// ***************************************************************************
		private void labelTitle_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if((e.Button & MouseButtons.Left)==MouseButtons.Left){
				mousePoint = new Point(e.X, e.Y);
			}
		}

		// ***************************************************************************
		private void labelTitle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
				// mousePoint holds where the press landed inside the title label; adding how far
				// the mouse has moved from it shifts the form. Example: pressed at X 30 and now at
				// X 45 moves the form 15 pixels right.
				int x = this.Left - mousePoint.X + e.X;
				int y = this.Top - mousePoint.Y + e.Y;
				this.Location = new Point(x, y);
			}
		}

		// ***************************************************************************
		private void sub_StartFormPosition(int FormWidth,int FormHeight,int LeftMinus, int TopMinus){
			sc.aAfiSet(gArcInfoFolder,"MainInfo.Afi",15);

			//フォーム位置再調整
			int MainWidth = sc.GetDisplaySize(1);
			int MainHeight = sc.GetDisplaySize(2);
			// Saved FormLeft and FormTop default to "100" and are passed with the display size to
			// aForm_LeftCheck and aForm_TopCheck.
			int wFormLeft = sc.aAfiReadN("FormLeft","100",5);
			int wFormTop = sc.aAfiReadN("FormTop","100",5);
			// With the call from Load (470, 382, -10, -36), the height passed is 382 - 10 - 120 =
			// 252 and the width passed is 470 - 11 = 459.
			this.Top = sc.aForm_TopCheck(MainHeight,(FormHeight - 10 - 120),wFormTop,TopMinus);
			this.Left = sc.aForm_LeftCheck(MainWidth,(FormWidth - 11),wFormLeft,LeftMinus);
			this.Height = FormHeight;
			this.Width = FormWidth;
		}

		// ***************************************************************************
		private void sub_DbSet(int SetNo)
		{
			//*** DB 設定 *******************************
			int[] L = new int[10];		//DB設定用の配列
			L[0] = 96;		//バイト数
			L[1] = 1;		//データ部項目数
			L[2] = 10007;	//site  < recsu < lenDB(今回はyubin.ard のファイルサイズ長より大きい数を書いても良い)
			L[3] = 20;		//EFLD[], GFLD[] に渡す項目数
			L[4] = 8;		//EFLD[] に転送する開始項目 zero origin
			L[5] = 20;		//EFLD[] 転送後の空白文字数
			L[6] = 40;		//GFLD[] に転送する開始項目 zero origin
			L[7] = 0;		//文字を連結した時 0:１スペース以上の時スペースをとる 1:１スペース以上の時スペースを詰める
			//*******************************************
			
			//使用するファイル名を渡す。
			if(SetNo == 1){
				// Both files get the same layout array and buffer arguments; only the path and
				// gFiletype differ, so the two always move together.
				gFiletype="Y";
				sf.DbDataSet(L,gYdataFolderFile,200000,100,5000,"YubinDic");
			}else{
				gFiletype="J";
				sf.DbDataSet(L,gJdataFolderFile,200000,100,5000,"YubinDic");
			}
		}

		// ***************************************************************************
		private void buttonKakudai_Click(object sender, System.EventArgs e)
		{
			panelMain.Focus();
			// Top < 50 means the enlarged view is showing, so this click hides and clears it;
			// otherwise the code and both addresses are copied in on separate lines and the view
			// is moved into sight.
			if(textKakudai.Top < 50){
				textKakudai.Text = "";
				textKakudai.Top = 500;
			}else{
				// Layout: "〒" plus the code, then address 1, then a blank line, then address 2.
				string wAdd = "";
				wAdd = wAdd + "〒";
				wAdd = wAdd + textBoxYu.Text + "\r\n";
				wAdd = wAdd + textBoxJu1.Text + "\r\n";
				wAdd +=  "\r\n";
				wAdd = wAdd + textBoxJu2.Text;
		        textKakudai.Text = wAdd;
				textKakudai.Top = 28;
			}
		}

		// ***************************************************************************
		private void buttonCityKensaku_Click(object sender, System.EventArgs e)
		{
			panelMain.Focus();
			sub_Jyusyokensaku();
		}

		// ***************************************************************************
		private void buttonYuKensaku_Click(object sender, System.EventArgs e)
		{
			panelMain.Focus();
			sub_YuKensaku();
		}

		// ***************************************************************************
		private void buttonGyakuten_Click(object sender, System.EventArgs e)
		{
			panelMain.Focus();
			string w = textBoxJu1.Text;		//swap 用
			textBoxJu1.Text = textBoxJu2.Text;
			textBoxJu2.Text = w;
			// The enlarged view is rebuilt only when it is showing, so it keeps matching the
			// swapped boxes.
			if(textKakudai.Top < 50){
				string wAdd = "";
				wAdd = wAdd + "〒";
				wAdd = wAdd + textBoxYu.Text + "\r\n";
				wAdd = wAdd + textBoxJu1.Text + "\r\n";
				wAdd +=  "\r\n";
				wAdd = wAdd + textBoxJu2.Text + "\r\n";
				textKakudai.Text = wAdd;  //表示用
			}
		}

		// ***************************************************************************
		private void textBoxCity_TextChanged(object sender, System.EventArgs e)
		{
			// Modified is true after a user edit, and assigning Text from code clears it, so the
			// rewrite below does not run the check a second time.
			if(textBoxCity.Modified){
				string strWork = textBoxCity.Text;
				bool WorkFL = false;
				// When TextHiNyuryokuCheck returns true, the string it passed back through ref
				// replaces the box text.
				if(sc.TextHiNyuryokuCheck(ref strWork,"0123456789.")) { WorkFL = true; }
				if(WorkFL == true){
					textBoxCity.Text = strWork;
					// 100 is past MaxLength 20, so the caret lands at the end of the text.
					textBoxCity.SelectionStart = 100;
				}
			}
		}

		// ***************************************************************************
		private void textBoxYu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys.Enter and Keys.Return share one value, and ToString picks one of the two names,
			// so both names are checked.
			if(e.KeyCode.ToString() == "Enter") { buttonYuKensaku.PerformClick(); return; }
			if(e.KeyCode.ToString() == "Return") { buttonYuKensaku.PerformClick(); return; }
		}

		// ***************************************************************************
		private void textBoxCity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode.ToString() == "Enter") { buttonCityKensaku.PerformClick(); return; }
			if(e.KeyCode.ToString() == "Return") { buttonCityKensaku.PerformClick(); return; }
		}

		// ***************************************************************************
		private void textBoxYu_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') { e.Handled=true; return; }		//Enterのビープ音防止
		}

		// ***************************************************************************
		private void textBoxCity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') { e.Handled=true; return; }		//Enterのビープ音防止
		}

		// ***************************************************************************
		private void textBoxJu1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') { e.Handled=true; return; }		//Enterのビープ音防止
		}

		// ***************************************************************************
		private void textBoxJu2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') { e.Handled=true; return; }		//Enterのビープ音防止
		}

		// ***************************************************************************
		private void textKakudai_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') { e.Handled=true; return; }		//Enterのビープ音防止
		}

		// ***************************************************************************
		private void textBoxYu_DoubleClick(object sender, System.EventArgs e)
		{
			textBoxYu.Text = "";
		}

		// ***************************************************************************
		private void textBoxCity_DoubleClick(object sender, System.EventArgs e)
		{
			textBoxCity.Text = "";
		}

		// ***************************************************************************
		private void textBoxJu1_DoubleClick(object sender, System.EventArgs e)
		{
			// The tooltip is cleared with the text, so an old address does not stay in the tip.
			textBoxJu1.Text = "";
			toolTip1.SetToolTip(textBoxJu1,"");
		}

		// ***************************************************************************
		private void textBoxJu2_DoubleClick(object sender, System.EventArgs e)
		{
			textBoxJu2.Text = "";
			toolTip1.SetToolTip(textBoxJu2,"");
		}

		// ***************************************************************************
		private void textBoxYu_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			sub_CopyKinsi(e.KeyCode.ToString());
		}

		// ***************************************************************************
		private void textBoxCity_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			sub_CopyKinsi(e.KeyCode.ToString());
		}

		// ***************************************************************************
		private void textBoxJu1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			sub_CopyKinsi(e.KeyCode.ToString());
		}

		// ***************************************************************************
		private void textBoxJu2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			sub_CopyKinsi(e.KeyCode.ToString());
		}

		// ***************************************************************************
		private void textKakudai_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			sub_CopyKinsi(e.KeyCode.ToString());
		}

		// ***************************************************************************
		private void sub_CopyKinsi(string Data1)
		{
			// Runs on the release of Insert or C, with or without a modifier key; at any license
			// level other than 1 the clipboard is overwritten with an empty string.
			if((Data1 == "Insert") || (Data1 == "C")){
				if(gLicenseFL != 1){
					Clipboard.SetDataObject("",true);	//Clear
				}
			}
		}

		// ***************************************************************************
		private void checkList2Sort_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning Sorted off does not restore the record order, so the list is rebuilt from
			// the prefecture in either case.
			if(checkList2Sort.Checked) {
				listBox2.Sorted = true;
			}else{
				listBox2.Sorted = false;
			}
			// A non-empty city list means a prefecture is selected, which sub_listBox1 needs.
			if(listBox2.Items.Count > 0) {
				sub_listBox1();
			}
		}

		// ***************************************************************************
		private void checkJyusyo_CheckedChanged(object sender, System.EventArgs e)
		{
			// These two handlers keep "business address" from being on while "show businesses" is
			// off; each change raises the other's event, but the checks stop the chain after one
			// step.
			if(checkJyusyo.Checked) {
				checkJigyou.Checked = true;
			}
		}

		// ***************************************************************************
		private void checkJigyou_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!checkJigyou.Checked) {
				checkJyusyo.Checked = false;
			}
		}

		// ***************************************************************************
		private void checkChyousonKensaku_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the button text and a notice change here; the search mode itself is read from
			// Checked when the search runs. Notices hide after 2 or 5 seconds, with no beep.
			if(checkChyousonKensaku.Checked) {
				buttonCityKensaku.Text = "町村検索";
				string wMess = "";
				if(checkJigyou.Checked){
					wMess = wMess + "[ 町村リストおよび、事業所検索に ]\r\n";
					wMess = wMess + "[ 変更されました。　　　　　　　 ]";
					sub_ErrMessAutoDel(wMess,2000,0);
				}else{
					wMess = wMess + "[ 町村リスト検索に変更されました。 ]\r\n";
					wMess = wMess + "\r\n";
					wMess = wMess + "事業所も検索するには、事業所表示\r\n";
					wMess = wMess + "チェックを<オン>にしてください。";
					sub_ErrMessAutoDel(wMess,5000,0);
				}
			}else{
				buttonCityKensaku.Text = "市郡検索";
				sub_ErrMessAutoDel("[ 市郡リスト検索に変更されました。]",2000,0);
			}
		}

		// ***************************************************************************
		private void buttonYu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//***** 〒ボタン ******

			panelMain.Focus();

			//**************第３者アプリケーションへの引渡し条件を生成する準備
			textBoxYu.Text = textBoxYu.Text.Trim();
			// The boxes are trimmed in place, so the trimmed text is also what the user sees
			// afterwards.
			textBoxJu1.Text = textBoxJu1.Text.Trim();
			textBoxJu2.Text = textBoxJu2.Text.Trim();
			string P1 = "";
			// Separator by option: 2 space, 3 ideographic space, 4 tab, 5 CRLF; 1 or any other
			// value joins with nothing.
			switch( gJyushyoPlasOp ) {
				case 2 : P1 = " "; break;
				case 3 : P1 = "\u3000"; break;
				case 4 : P1 = "\t"; break;
				case 5 : P1 = "\r\n"; break;
				default : P1 = ""; break;
			}
			string TextCopyData1 = textBoxYu.Text;
			// Example with option 4 and only gJyushyoPlas1 set: code "123-4567" and box 1 "X" give
			// "123-4567\tX".
			if(gJyushyoPlas1 == 1) { TextCopyData1 = TextCopyData1+P1+textBoxJu1.Text; }
			if(gJyushyoPlas2 == 1) { TextCopyData1 = TextCopyData1+P1+textBoxJu2.Text; }

			//クリップボードへのコピーと、準備
			if(gClipCopy == 1){
				// Passing true keeps the data on the clipboard after the program exits.
				Clipboard.SetDataObject(TextCopyData1,true);
				sub_WaitCursor(100);
			}
			//ドラッグ＆ドロップの処理
			if(gDragCopy == 1){
				// DoDragDrop blocks until the drop finishes or is cancelled; this runs after the
				// clipboard copy when both options are on.
				DragDropEffects dde = buttonYu.DoDragDrop(TextCopyData1, DragDropEffects.All);
			}

			//*****************************************
			//第３者（二太郎君）アプリケーションへの引渡し条件を生成
			if(gAplRendou == 1){
				// Written only when a postal code is present; with an empty code the temp file is
				// left as it was.
				if(textBoxYu.Text.Trim() != "") {
					// Slot 1 is the code after aMojiDelSitei with "-"; slots 2 and 3 hold the
					// addresses or <n>. Example: code "1234567" with only box 1 sent gives
					// "<1234567><X><n>".
					string w = "<"+sc.aMojiDelSitei(textBoxYu.Text,"-")+">";
					if(gJyushyoPlas1 == 1) { 
						w = w + "<"+textBoxJu1.Text+">";
					}else{
						w = w + "<n>";
					}
					if(gJyushyoPlas2 == 1) { 
						w = w + "<"+textBoxJu2.Text+">";
					}else{
						w = w + "<n>";
					}
					sc.aAfiSet(gArcTempFolder,"YubinSend.Afi",10);
					sc.aAfiWriteM("Jyushyo",w);
				}
			}
		}

		// ***************************************************************************
		private void buttonJu1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//***** J1ボタン ******

			//フォーカスを帰す
			panelMain.Focus();
			string w = "";

			//**************第３者アプリケーションへの引渡し条件を生成する準備
			textBoxJu1.Text = textBoxJu1.Text.Trim();

			//クリップボードへのコピーと、準備
			if(gClipCopy == 1){
				Clipboard.SetDataObject(textBoxJu1.Text,true);
				sub_WaitCursor(100);
			}
			//ドラッグ＆ドロップの処理
			if(gDragCopy == 1){
				DragDropEffects dde = buttonJu1.DoDragDrop(textBoxJu1.Text, DragDropEffects.All);
			}

			//*****************************************
			//第３者（二太郎君）アプリケーションへの引渡し条件を生成
			if(gAplRendou == 1){
				// Keeps the three-slot shape, with the text in slot 2, so the reader can tell
				// which box was sent.
				w = "<n><"+textBoxJu1.Text+"><n>";
				sc.aAfiSet(gArcTempFolder,"YubinSend.Afi",10);
				sc.aAfiWriteM("Jyushyo",w);
			}
		}

		// ***************************************************************************
		private void buttonJu2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//***** J2ボタン ******

			//フォーカスを帰す
			panelMain.Focus();
			string w = "";

			//**************第３者アプリケーションへの引渡し条件を生成する準備
			textBoxJu2.Text = textBoxJu2.Text.Trim();

			//クリップボードへのコピーと、準備
			if(gClipCopy == 1){
				Clipboard.SetDataObject(textBoxJu2.Text,true);
				sub_WaitCursor(100);
			}
			//ドラッグ＆ドロップの処理
			if(gDragCopy == 1){
				DragDropEffects dde = buttonJu2.DoDragDrop(textBoxJu2.Text, DragDropEffects.All);
			}

			//*****************************************
			//第３者（二太郎君）アプリケーションへの引渡し条件を生成
			if(gAplRendou == 1){
				// Same three-slot shape, with the text in slot 3.
				w = "<n><n><"+textBoxJu2.Text+">";
				sc.aAfiSet(gArcTempFolder,"YubinSend.Afi",10);
				sc.aAfiWriteM("Jyushyo",w);
			}
		}

		// ***************************************************************************
		private void buttonYu_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// A drag onto the copy buttons is accepted only while drag copy is on.
			if(gDragCopy == 1){
				e.Effect = DragDropEffects.All;
			}
		}

		// ***************************************************************************
		private void buttonJu1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(gDragCopy == 1){
				e.Effect = DragDropEffects.All;
			}
		}

		// ***************************************************************************
		private void buttonJu2_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(gDragCopy == 1){
				e.Effect = DragDropEffects.All;
			}
		}

		// ***************************************************************************
		private void sub_WaitCursor(int Miribyou){
			this.Cursor = Cursors.WaitCursor;
			// DoEvents lets the wait cursor paint before the blocking sleep.
			Application.DoEvents();
			sc.aSleep(Miribyou);
			this.Cursor = Cursors.Default;
		}
	
		// ***************************************************************************
		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			sub_listBox1();
		}

		// ***************************************************************************
		private void sub_listBox1()
		{
			// Expects a selected prefecture; SelectedItem is used without a null check.
			string swork = listBox1.SelectedItem.ToString();
			string swork25 = sc.aLeftB(swork,10).Trim();
			// The 12 characters just before the 20-character name hold the start and end city
			// records. Example: a row ending in "000048000095" and then the name gives records 48
			// to 95.
			string strWork = sc.aLeftM( sc.aRightM(swork, 32) ,12);
			string StrWrk01 = sc.aLeftM(strWork, 6);
			string StrWrk6 = sc.aRightM(strWork, 6);
			int Work1 = sc.aCnvToInt32(StrWrk01);				//市郡開始レコード
			int Work2 = sc.aCnvToInt32(StrWrk6);				//市郡終了レコード

			//***** 市郡青リストの作成（Files ファイルレコード）******
			listBox2.Items.Clear();
			// Each city row ends the same way, a 12-character record range followed by a
			// 20-character name, so listBox2_SelectedIndexChanged can slice it with the same
			// offsets.
			for(int i = Work1 ; i <= Work2 ;i++) { 
				sf.DbDataGet(i,gFildD);
				listBox2.Items.Add(sc.aRightSpaOverCut(gFildD[3],6) + "  " + gFildD[6] + sc.aRightSpaOverCut(gFildD[3],20));
			}
			// The town list and both address boxes are reset whenever the city list is rebuilt,
			// and the search-result colour is removed.
			listBox3.BackColor = SystemColors.Window;
			listBox3.Items.Clear();
			textBoxJu1.Text = "";
			textBoxJu2.Text = "";
			toolTip1.SetToolTip(textBoxJu1,"");
			toolTip1.SetToolTip(textBoxJu2,"");
		}

		// ***************************************************************************
		private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//***** リスト青の処理（県 → 市 → 町 の三次リスト）
			//リストの準備
			string swork = listBox2.SelectedItem.ToString();
			string swork25 = sc.aLeftB(swork,6).Trim();
			// Same slicing as for a prefecture row, giving the range of town records for this
			// city.
			string strWork = sc.aLeftM( sc.aRightM(swork, 32) ,12);
			string StrWrk01 = sc.aLeftM(strWork, 6);
			string StrWrk6 = sc.aRightM(strWork, 6);
			int Work1 = sc.aCnvToInt32(StrWrk01);				//市郡開始レコード
			int Work2 = sc.aCnvToInt32(StrWrk6);				//市郡終了レコード

			string StrWrk = "";
			int Wwork1 = 0;				//レコード番号の保存用
			string Yubin = "";			//データを分割したときの保存備
			string Yomi = "";			//データを分割したときの保存備
			string Ken = "";			//データを分割したときの保存備
			string City = "";			//データを分割したときの保存備
			string Chyou = "";			//データを分割したときの保存備

			//***** 町村リストの作成（Ydata ファイルレコード）******
			listBox3.BackColor = SystemColors.Window;
			listBox3.Items.Clear();
			// RecNo, not J, controls the walk: sub_RecKensaku10 moves RecNo over an entry's
			// continuation records, and the check above stops the loop once RecNo passes Work2.
			int RecNo = Work1;			//変数リサイクル
			for(int J=Work1 ;J <= Work2 ;J++) {
				if(RecNo > Work2){
					break;
				}
				Wwork1 = RecNo;
				StrWrk = "";
				// Leaves RecNo on the entry's last record; RecNo++ below moves it to the next
				// entry. Example: an entry spanning 500 to 502 leaves RecNo at 502, and the next
				// pass starts at 503.
				sub_RecKensaku10(ref RecNo, ref Yubin, ref Yomi, ref Ken, ref City, ref Chyou);
				if(sc.aInstr("0123456789(),｢｣",sc.aLeftM(Yomi,1)) > 0){
					Yomi = "";		//全国共通ｺｰﾄﾞが入力された場合には、該当無しリストの先頭に添えられた(00000000)を示さないようにする。
				}
				// Fields are fitted to fixed widths so the record tag always sits at the row's
				// right end, where listBox3_SelectedIndexChanged reads it.
				Yubin = sc.aRightSpaOverCut(Yubin,7);
				Yomi = sc.aRightSpaOverCut(Yomi,6);
				Chyou = sc.aRightSpaOverCut(Chyou,80);
				
				//リストボックス3 への作成
				StrWrk = "Y" + sc.aLeftZeroInt(Wwork1,6);
				listBox3.Items.Add(Yomi + "  " + Chyou +  Yubin + StrWrk);
				RecNo++;
			}

			//***** 事業所検索データの作成（Jdata ファイルレコード）******
			if(checkJigyou.Checked){
				// Jigyo.ard is set from here until the sub_DbSet(1) at the end of this block.
				sub_DbSet(2);					//事業所

				//事業所の県・市郡リスト内での、開始・終了レコードを求める。
				Work1 = 0;
				Work2 = 0;
				swork = listBox1.SelectedItem.ToString();		//作業用変数
				swork25 = sc.aLeftB(swork,10).Trim();			//swork25 作業用変数
				for(int i = 1 ; i <= 47 ;i++) {
					sf.DbDataGet(i,gFildD);
					// A prefecture matches when its gFildD[6] starts with the prefecture key cut
					// from the left of the selected row; with no match Work1 and Work2 stay 0, and
					// the city step below is skipped.
					if(sc.aInstr(gFildD[6],swork25) == 1) {
						strWork = sc.aRightM(gFildD[6], 12);				//種別バッファーより市郡情報を取得
						StrWrk01 = sc.aLeftM(strWork, 6);
						StrWrk6 = sc.aRightM(strWork, 6);
						Work1 = sc.aCnvToInt32(StrWrk01);				//市郡開始レコード
						Work2 = sc.aCnvToInt32(StrWrk6);				//市郡終了レコード
					}
				}

				//事業所の市郡の、開始・終了レコードを求める。(市郡名 + 部分検索)
				int Work3 = 0;
				int Work4 = 0;
				if(Work2 > Work1){
					swork25 = listBox2.SelectedItem.ToString();		//作業用変数
					// The city name is cut from the selected city row at a fixed position and
					// matched at the start of gFildD[6]; the loop does not stop at a match, so the
					// last matching record sets the range.
					string wx25 = sc.aLeftB(swork25,32);
					wx25 = sc.aRightB(wx25,24).Trim();
					for(int i = Work1 ; i <= Work2 ;i++) {
						sf.DbDataGet(i,gFildD);			//Jのデータを取得
						if(sc.aInstr(gFildD[6],wx25) == 1) {
							strWork = sc.aRightM(gFildD[6], 12);				//種別バッファーより市郡情報を取得
							StrWrk01 = sc.aLeftM(strWork, 6);
							StrWrk6 = sc.aRightM(strWork, 6);
							Work3 = sc.aCnvToInt32(StrWrk01);				//市郡開始レコード
							Work4 = sc.aCnvToInt32(StrWrk6);				//市郡終了レコード
						}
					}
				}

				//*** リストボックス3に事業所のみリストを追加 ****
				if(Work4 > Work3){
					// The dashes mark the separator; the select and double-click handlers treat
					// any row containing them as inert.
					listBox3.Items.Add("        ----------------------------------- Jigyosho ---------");
					RecNo = Work3;			//変数リサイクル
					for(int J=Work3 ;J <= Work4 ;J++) {
						if(RecNo > Work4){
							break;
						}
						Wwork1 = RecNo;
						StrWrk = "";
						sub_RecKensaku10(ref RecNo, ref Yubin, ref Yomi, ref Ken, ref City, ref Chyou);
						Yubin = sc.aRightSpaOverCut(Yubin,7);
						Yomi = sc.aRightSpaOverCut(Yomi,6);
						Chyou = sc.aRightSpaOverCut(Chyou,80);
				
						//リストボックス3 への作成
						StrWrk = "J" + sc.aLeftZeroInt(Wwork1,6);
						listBox3.Items.Add(Yomi + "  " + Chyou +  Yubin + StrWrk);
						RecNo++;
					}
				}
				// Restores Yubin.ard, which the later handlers expect.
				sub_DbSet(1);					//郵便番号
			}

			// Boxes are cleared after the town list is rebuilt, so no stale address stays next to
			// the new list.
			textBoxJu1.Text = "";
			textBoxJu2.Text = "";
			toolTip1.SetToolTip(textBoxJu1,"");
			toolTip1.SetToolTip(textBoxJu2,"");
		}

		// ***************************************************************************
		private void listBox3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//*** 町村リストの処理（町村リストの変更があったとき) ****
			//リストの取得（リストのコードより検索）
			string swork = listBox3.SelectedItem.ToString();
			// Rows ending in "ken" are name-search results; a single selection ignores them, and
			// listBox3_DoubleClick handles them.
			if(sc.aRightM(swork, 3) == "ken"){		//整備用逃げ（swork 更新処理）
				return;
			}else{
				// Selecting the separator only clears the boxes.
				if(sc.aInstr(swork,"----------") > 0){		//以下は事業所のみリストです（１）
					textBoxJu1.Text = "";
					textBoxJu2.Text = "";
					toolTip1.SetToolTip(textBoxJu1,"");
					toolTip1.SetToolTip(textBoxJu2,"");
					return;
				}
				int Work1 = 0;
				string List4 = "";
				string RecNoX = "";
				string S1 = "";
				// The last 7 characters are the tag letter and the 6-digit first record. Example:
				// a row ending in "Y000512" gives List4 "Y" and record 512.
				RecNoX = sc.aRightM(swork, 7);			//文字列 7桁
				S1 = sc.aRightM(swork, 6);				//文字列 6桁
				List4 = sc.aLeftM(RecNoX, 1);			//最初の文字を取得
				Work1 = sc.aCnvToInt32(S1);				//検索レコード

				//事業所のときは事業所ファイル
				if(List4 == "J"){
					// Business rows are read from Jigyo.ard; the sub_DbSet(1) at the end of this
					// method switches back.
					sub_DbSet(2);					//事業所
				}
				string Yubin = "";
				string Yomi = "";
				string Ken = "";
				string City = "";
				string Chyou = "";
				sub_RecKensaku10(ref Work1, ref Yubin, ref Yomi, ref Ken, ref City, ref Chyou);

				//村用 yubin を作成する。読みがななし。
				textBoxYu.Text = sc.aLeftM(Yubin, 3) + "-" + sc.aRightM(Yubin,4);
				// Prefecture and city names are cut from the selected list rows at fixed
				// positions, so they depend on the row layouts built by sub_DataFileOpen and
				// sub_listBox1.
				Ken = sc.aMidB(listBox1.SelectedItem.ToString(),1,10).Trim();
				City = sc.aMidB(listBox2.SelectedItem.ToString(),9,20).Trim();
				// The "not listed below" placeholder is dropped, so the address ends at the city.
				if(Chyou == "以下に掲載がない場合"){
					Chyou = "";
				}
				// radioType1 puts the prefecture in front; radioType2 starts at the city.
				if(radioType1.Checked) {
					textBoxJu1.Text = Ken + City + Chyou;
				}
				if(radioType2.Checked) {
					textBoxJu1.Text = City + Chyou;
				}
				//Jの場合には市郡を消す。
				if(List4 == "J"){
					// A business row shows only the business name, whatever the radio setting.
					textBoxJu1.Text = Chyou;
				}

				//村用 yubin2 の作成
				swork = listBox1.SelectedItem.ToString(); 
				// The trailing 20 characters of each list row are its name part; box 2 is built as
				// names plus the reading, joined with ideographic spaces.
				swork = sc.aRightM(swork, 20).Trim();
				string Yubin2 = swork;	//県
				swork = listBox2.SelectedItem.ToString();
				swork = sc.aRightM(swork, 20).Trim();
				if(radioType1.Checked) {
					Yubin2 = Yubin2 + "　" + swork + "　" + Yomi;	//県＋市区町村＋読み
				}else{
					Yubin2 = swork + "　" + Yomi;
				}
				// For a business, box 2 holds the looked-up address when checkJyusyo is on, and
				// the reading otherwise.
				if(List4 == "J"){
					if(checkJyusyo.Checked){
						textBoxJu2.Text = sub_JigyouJyusiyo(textBoxYu.Text);
					}else{
						textBoxJu2.Text = Yomi;
					}
				}else{
					textBoxJu2.Text = Yubin2;
				}
                // Digits are widened in box 1 for area rows, and in box 2 for business rows only
                // when box 2 holds an address.
                if (checkHanZen.Checked)
                {
                    if (List4 == "J")
                    {
                        if (checkJyusyo.Checked)
                        {
                            textBoxJu2.Text = sc.aMojiTaihiOkikae(textBoxJu2.Text, "0123456789", "０１２３４５６７８９");
                        }
                    }
                    else
                    {
                        textBoxJu1.Text = sc.aMojiTaihiOkikae(textBoxJu1.Text, "0123456789", "０１２３４５６７８９");
                    }
                }
				// Restores Yubin.ard after a possible business lookup.
				sub_DbSet(1);					//郵便番号

			}
		}

		// ***************************************************************************
		private void listBox3_DoubleClick(object sender, System.EventArgs e)
		{
			//リストボックスが空の時は無視
			if(listBox3.Items.Count == 0){ return; }

			//市郡リストの処理（市郡リストのダブルクリックがあったとき)
			string swork = listBox3.SelectedItem.ToString();
			// Only "ken" result rows go on; ">>" rows and separators are ignored.
			if(sc.aLeftM(swork, 2) == ">>"){			//ダブルクリックされたとき...
				return;
			}
			if(sc.aRightM(swork, 3) != "ken"){			//ダブルクリックされたとき...
				return;
			}
			if(sc.aInstr(swork,"----------") > 0){		//ダブルクリックされたとき...
				return;
			}
			// In town/business search mode the row's code is read and a postal code search is run
			// on it.
			if(checkChyousonKensaku.Checked){		//チェックボックスが有効の時
				string List2 = "";
				// The first 100 characters are the padded result text, so positions 101 to 107
				// hold the 7-character code added by sub_AddList3; a code of any other length is
				// ignored.
				List2 = sc.aMidB(listBox3.SelectedItem.ToString(),101,7);	//文字列 7桁
				List2 = List2.Trim();
				if(sc.aLenM(List2) == 7){
					textBoxYu.Text = List2;
					buttonYuKensaku.PerformClick();
				}
			}else{									//チェックボックスが無効の時（市郡検索）
				// In city search mode the row starts with the 8-character prefecture field and,
				// from position 10, the city name; the prefecture must be selected first, because
				// that selection rebuilds the city list searched below.
				string swork25 =  sc.aMidB(listBox3.SelectedItem.ToString(),1,8).Trim();
				string strWork = sc.aMidB(listBox3.SelectedItem.ToString(),10,20).Trim();
				string wwork = "";
				int wInt = listBox1.Items.Count;
				int wIndex = 0;
				int w = 1;
				// w counts from 1, so wIndex 0 means no match, and a match selects index wIndex -
				// 1.
				for( w=1; w<= wInt; w++) {		//県を調べて該当した場合には、インデックス番号 wIndex を記録して exit for
					wwork = listBox1.Items[w-1].ToString();
					wwork = sc.aLeftB(wwork,10).Trim();
					if(swork25 == wwork) {
						wIndex = w;
						break;
					}
				}
				if(wIndex > 0) {
					listBox1.SetSelected(wIndex-1,true);
				}
				wwork = "";
				// This scan runs on the city list just rebuilt by the prefecture selection;
				// selecting a match raises listBox2_SelectedIndexChanged, which fills the town
				// list.
				wInt = listBox2.Items.Count;
				wIndex = 0;
				w = 1;
				for( w=1; w<= wInt; w++) {		//市郡を調べて該当した場合には、インデックス番号 wIndex を記録して exit for
					wwork = listBox2.Items[w-1].ToString();				//7桁
					wwork = sc.aMidB(wwork,7,20).Trim();
					if(strWork == wwork) {
						wIndex = w;
						break;
					}
				}
				if(wIndex > 0) {
					listBox2.SetSelected(wIndex-1,true);
				}
			}
		}

		// ***************************************************************************
		private void sub_Jyusyokensaku()
		{
			//検索文字が空の場合は、メッセージを表示
			string swork = textBoxCity.Text.Trim();
			if(swork == "") {
				sub_ErrMessAutoDel("検索するデータが指定されていません。",2000,1);
				return;
			}

			//***** 前準備（市町リスト列挙、見出しを白色にしてクリア）*****
			textBoxJu1.Text = "";
			textBoxJu2.Text = "";
			toolTip1.SetToolTip(textBoxJu1,"");
			toolTip1.SetToolTip(textBoxJu2,"");

			//***** 検索処理 *****
			this.Cursor = Cursors.WaitCursor;
			int GaitouSu = 0;
			listBox3.Items.Clear();
			// Search results pass through Search1.sub: DbKensakuDb returns a hit count, and
			// sub_AddList3 fetches each hit's record number with SubFileSimpGetData from 1 to that
			// count.
			sf.SubFileSimpSet(gArcTempFolder+"Search1.sub");
			int SubGoukei = 0;
			if(checkChyousonKensaku.Checked){
				GaitouSu = 0;
				// Town search in Yubin.ard starts just after the last city record and runs to
				// record 200000.
				SubGoukei = sf.DbKensakuDb(swork, "6", 1, 100, gCityRecE+1, 200000);	//市区町村
				sub_AddList3(SubGoukei, ref GaitouSu);		//Ydataの住所をリストボックス3へ追加
				if(checkJigyou.Checked){		//事業所表示チクが入っていたら、Jの検索を追加する。
					sub_DbSet(2);					//事業所
					// The business search covers only the business-name range, gJigyoNstartRec to
					// gJigyoJstartRec - 1.
					SubGoukei = sf.DbKensakuDb(swork, "6", 1, 100, gJigyoNstartRec, gJigyoJstartRec-1);	//市区町村
					if(SubGoukei > 0){
						listBox3.Items.Add("         ---------------------------------- Jigyosho ---------");
					}
					sub_AddList3(SubGoukei, ref GaitouSu);		//Jdataの住所をリストボックス3へ追加
					sub_DbSet(1);					//郵便番号
				}
			}else{		//市郡検索
				GaitouSu = 0;
				// City search covers only the city records found at load.
				SubGoukei = sf.DbKensakuDb(swork, "6", 1, 100, gCityRecS, gCityRecE);	//市区町村
				sub_AddList3(SubGoukei, ref GaitouSu);		//Ydataの住所をリストボックス3へ追加
			}

			// GaitouSu counts rows added from both files; LightCyan marks a result list, and the
			// list handlers set the colour back to Window.
			if(GaitouSu >= 1) {		//該当が、存在した場合
				listBox3.BackColor = Color.LightCyan;
				Application.DoEvents();
			}else{					//該当が、存在しない場合
				sub_ErrMessAutoDel("該当するデータがありません。",2000,1);
			}

			//カーソル戻す
			this.Cursor = Cursors.Default;
		}

		// ***************************************************************************
		private void sub_AddList3(int SubGoukei, ref int GaitouSu)
		{
			int wRecNo = 0;
			string L3 = "";
			for(int i = 1 ; i <= SubGoukei; i++) {
				// If the hit's gFildD[4] is empty it lies in a continuation record, so up to 5
				// earlier records are read back to the entry's first record. Example: a hit at
				// 1003 whose entry starts at 1001 is listed as 1001; if no start is found within
				// 5, the hit is dropped.
				wRecNo = sf.SubFileSimpGetData(i);
				sf.DbDataGet(wRecNo,gFildD);
				if(gFildD[4] == ""){			//字丁目の場合には、直前の該当字丁目まで遡る。
					for(int k = 1 ; k <= 5; k++) { 
						wRecNo--;		//DB レコード番号
						string t = sf.DbDataGet(wRecNo,gFildD);	//EOF の判定
						if(t != "1"){
							break;	//中止して次の人を見る
						}else{
							if(gFildD[4] != ""){
								break;	//直前の該当字丁を見つけました。
							}
						}
					}
				}
				// Only entries with a non-empty gFildD[4] are counted and listed.
				if(gFildD[4] != ""){	
					GaitouSu = GaitouSu + 1;
					// At the 501st row a notice shows and the method returns; the caller still
					// sees GaitouSu of 1 or more and colours the list.
					if(GaitouSu > 500) {
						sub_ErrMessAutoDel("該当件数が５００件をオーバーしました。",2000,1);
						return;
					}
					// Town mode shows gFildD[5] and gFildD[6] for Yubin.ard and gFildD[6] for
					// Jigyo.ard; city mode shows a cut of gFildD[6].
					if(checkChyousonKensaku.Checked){		//町村＆事業所検索
						if(gFiletype == "Y"){
							L3 = sc.aRightSpaOverCut(gFildD[4],8) + " " + gFildD[5] + gFildD[6];		//Ydata
						}else{
							L3 = sc.aRightSpaOverCut(gFildD[4],8) + " " + gFildD[6];		//Jdata
						}
					}else{									//市郡検索
						L3 = sc.aRightSpaOverCut(gFildD[4],8) + " " + sc.aLeftB(gFildD[6], 24).TrimEnd();		//Ydata
					}
					// The tag letter comes from gFiletype, so it names the file this record was
					// read from.
					string w = gFiletype + sc.aLeftZeroInt(wRecNo,6);
					// Row = result text fitted to 100, code fitted to 7, tag, then "ken";
					// listBox3_DoubleClick reads the code at position 101 and relies on the "ken"
					// ending.
					listBox3.Items.Add(sc.aRightSpaOverCut(L3,100) + sc.aRightSpaOverCut(gFildD[2],7) + w + "ken");
				}
			}			
		}

		// ***************************************************************************
		private bool sub_RecKensaku10(ref int RecNo, ref string Yubin, ref string Yomi, ref string Ken, ref string City, ref string Chyou)
		{
			Yubin = "";
			Yomi = "";
			Ken = "";
			City = "";
			Chyou = "";
			bool EOFcheck = false;
			// Reads up to 10 records: the first supplies every field, later ones append reading
			// and town text, and the entry ends at a record whose gFildD[1] is empty, with RecNo
			// left on that record. A read that does not return "1" leaves RecNo where it is, so
			// later passes read the same record again.
			for(int i = 1 ;i <= 10 ; i++ ) {
				string hen = sf.DbDataGet(RecNo,gFildD);		//漢字読込み
				if(hen == "1") {
					if(i == 1) {
						Yubin = gFildD[2];
						Yomi = gFildD[3];
						Ken = gFildD[4];
						City = gFildD[5];
						Chyou = gFildD[6];
					}else{
						Yomi = Yomi + gFildD[3];
						Chyou = Chyou + gFildD[6];
					}
					if(gFildD[1] == "") {
						EOFcheck = true;
						break;
					}
					RecNo++;
				}
			}
			// True only when the entry's end was found within 10 records.
			return EOFcheck;
		}

		// ***************************************************************************
		private void sub_YuKensaku()
		{
			string swork = textBoxYu.Text;
			swork = sc.aMojiDelSitei(swork,"-");
			// After the "-" removal the code must be exactly 7 characters long.
			if(sc.aLenM(swork) != 7){
				sub_ErrMessAutoDel("郵便番号の指定が間違っています。",2000,1);
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			textBoxJu1.Text = "";
			textBoxJu2.Text = "";
			toolTip1.SetToolTip(textBoxJu1,"");
			toolTip1.SetToolTip(textBoxJu2,"");
			// Lets the cleared boxes and the wait cursor paint before the index search.
			Application.DoEvents();
			string st = "";
			string Yubin = "";
			string Yomi = "";
			string Ken = "";
			string City = "";
			string Chyou = "";
			// A return above 0 is the first record of a matching entry in Yubin.ard.
			int RecNo = sf.DbIndexGetRec(2,swork,1,0);		//検索開始位置、end位置（四角取り明細がなくなるまで対応）
			if(RecNo > 0) {
				st = "Y";
				sub_RecKensaku10(ref RecNo, ref Yubin, ref Yomi, ref Ken, ref City, ref Chyou);
			}else{
				// Jigyo.ard is tried only when Yubin.ard has no match and businesses are shown.
				if(checkJigyou.Checked){	//事業所表示が有効
					string Jname = "";
					string Jyomi = "";
					string Jken = "";
					string Jcity = "";
					st = "J";
					RecNo = sub_JigyouNamae_Iserch(swork, ref Jname, ref Jyomi, ref Jken, ref Jcity);
					Yubin = swork;
					Ken = Jken;
					Chyou = Jname;
					Yomi = Jyomi;
					City = Jcity;
				}
			}
			this.Cursor = Cursors.Default;
			if(RecNo > 0) {
				
				//基本情報作成 文字列が足りない場合には補完する。
				Yubin = sc.aRightSpaOverCut(Yubin,7);
				textBoxYu.Text = sc.aLeftM(Yubin, 3) + "-" + sc.aMidM(Yubin,4,4);
				if(st == "Y"){
					// List tracking needs the full prefecture-city-town text, so it forces the
					// radioType1 form.
					if(radioType1.Checked || (gListRendou == 1)) {
						textBoxJu1.Text = Ken + City + Chyou;		//県＋＋市区町村
					}else{
						textBoxJu1.Text = City + Chyou;				//市区町村
					}
					// Digits are not widened while list tracking is on, because tracking compares
					// box text with list text.
					if(checkHanZen.Checked && (gListRendou == 0)) {
                        textBoxJu1.Text = sc.aMojiTaihiOkikae(textBoxJu1.Text, "0123456789", "０１２３４５６７８９");
					}
					textBoxJu2.Text = Yomi;
				}else{
					if(gListRendou == 1){
						textBoxJu1.Text = Ken + City + Chyou;
					}else{
						textBoxJu1.Text = Chyou;
					}
					if(checkJyusyo.Checked){
						textBoxJu2.Text = sub_JigyouJyusiyo(textBoxYu.Text);
						if(checkHanZen.Checked) {
                            textBoxJu2.Text = sc.aMojiTaihiOkikae(textBoxJu2.Text, "0123456789", "０１２３４５６７８９");
						}
					}else{
						textBoxJu2.Text = Yomi;
					}
				}
			}else{
				string wMess = "該当するデータがありません。\r\n";
				if(!checkJigyou.Checked){
					wMess = wMess + "\r\n";
					wMess = wMess + "事業所も検索するには、事業所表示\r\n";
					wMess = wMess + "チェックを<オン>にしてください。";
				}
				sub_ErrMessAutoDel(wMess,3000,1);
				return;
			}
			// Without the link option the search ends here; the rest moves the three lists to
			// match the address.
			if(gListRendou == 0) { return; }


			//*** リストの追いかけ（県市町）　リスト検索モードは終了。*********************************************
			//相手候補が無い場合、見つからなくなった時点でチェックが出来ない。

			//作業用変数
			string swork1 = textBoxJu1.Text;
			string swork2 = textBoxJu2.Text;
			string swork3 = textBoxJu1.Text;
			string wwork = "";
			int wInt = listBox1.Items.Count;
			int wIndex = 0;
			int w = 1;

			//県名リストのインデックスを捜す。
			for(w=1; w<= wInt; w++) {						//県を調べて該当した場合には、インデックス番号 wIndex を記録して exit for
				wwork = listBox1.Items[w-1].ToString();			//県名リスト
				wwork = sc.aLeftB(wwork,10).Trim();
				// A prefecture matches when box 1 starts with it, and the matched part is removed.
				// Example: a 3-character name with 10 characters of text leaves 7.
				if(sc.aLeftM(swork3, sc.aLenM(wwork)) == wwork){
					swork3 = sc.aRightM(swork3, sc.aLenM(swork3)-sc.aLenM(wwork));	//県名リストまでの文字列を削除
					wIndex = w;
					break;
				}
			}
			if(wIndex > 0) {								//該当した場合には、県リスト listBox1 のアイテムを wIndex にして終了
				// Selecting the prefecture rebuilds the city list searched next.
				listBox1.SetSelected(wIndex-1,true);
			}else{
				textBoxJu1.Text = swork1;
				textBoxJu2.Text = swork2;
				return;
			}

			//市名リストのインデックスを捜す。
			wwork = "";
			wInt = listBox2.Items.Count;
			wIndex = 0;
			w = 1;
			for(w=1; w<= wInt; w++) {							//市を調べて該当した場合には、インデックス番号 wIndex を記録して exit for
				wwork = listBox2.Items[w-1].ToString();				//7桁
				// The city name sits at a fixed position in each city row; a match is removed from
				// the front of the remaining text as well.
				wwork = sc.aMidB(wwork,7,20).Trim();
				if(sc.aLeftM(swork3, sc.aLenM(wwork)) == wwork){
					swork3 = sc.aRightM(swork3, sc.aLenM(swork3)-sc.aLenM(wwork));	//県市リストまでの文字列を削除
					wIndex = w;
					break;
				}
			}
			if(wIndex > 0) {								//該当した場合には、県リスト listBox2 のアイテムを wIndex にして終了
				listBox2.SetSelected(wIndex-1,true);
			}else{
				textBoxJu1.Text = swork1;
				textBoxJu2.Text = swork2;
				return;
			}

			//町村名のインデックスを捜す。
			wwork = "";
			wInt = listBox3.Items.Count;
			wIndex = 0;
			// Only the first 10 characters of the rest are compared, so a chome suffix does not
			// stop the town match.
			swork3 = sc.aLeftM(swork3,10).TrimEnd();		//丁目を除く
			w = 1;
			for(w=1; w<= wInt; w++) {						//市を調べて該当した場合には、インデックス番号 wIndex を記録して exit for
				wwork = listBox3.Items[w-1].ToString();			//7桁
				wwork = sc.aMidB(wwork,7,80).Trim();
				if(swork3 == sc.aLeftM(wwork,10).TrimEnd()){		//丁目判定
					wIndex = w;
					break;
				}
			}
			if(wIndex > 0) {								//該当した場合には、県リスト listBox3 のアイテムを wIndex にして終了
				// Selecting the town row makes listBox3_SelectedIndexChanged fill the boxes again
				// from that row.
				listBox3.SetSelected(wIndex-1,true);
			}else{
				textBoxJu1.Text = swork1;
				textBoxJu2.Text = swork2;
			}
		}

		// ***************************************************************************
		private int sub_JigyouNamae_Iserch(string YubinBangou, ref string Jname, ref string Jyomi, ref string Jken, ref string Jcity)
		{
			Jname = "";
			Jyomi = "";
			Jken = "";
			Jcity = "";
			int StNo = 0;

			// Jigyo.ard is set for this lookup; sub_DbSet(1) at the end switches back on every
			// path.
			sub_DbSet(2);			//DB "Jigyo.ard"
			string swork = YubinBangou;			//yubin02 専用
			swork = sc.aMojiDelSitei(swork,"-");
			swork = swork.Trim();
			if(swork != "") {
				// Only hits before the business-address part are read; a hit at or beyond
				// gJigyoJstartRec is returned as it is, with the outputs left empty.
				StNo = sf.DbIndexGetRec(2,swork,1,0);
				if(StNo > 0 && StNo < gJigyoJstartRec){
					// Up to 10 records are joined into name and reading; prefecture and city come
					// from the first.
					for(int i= 1 ; i <= 10 ; i++ ) { 
						sf.DbDataGet(StNo,gFildD);
						if(i == 1){
							Jken = gFildD[4];
							Jcity = gFildD[5];
						}
						Jname = Jname + gFildD[6];
						Jyomi = Jyomi + gFildD[3];
						if(gFildD[1] == "") { break; }
						StNo++;				//For next reccord
					}
				}
			}
			sub_DbSet(1);			//DB "Yubin.ard"
			// 0 for an empty code or no hit; otherwise a record number that the caller tests only
			// for being above 0.
			return StNo;
		}

		// ***************************************************************************
		private string sub_JigyouJyusiyo(string YubinBangou)
		{
			//事業所用ファイルを検索する。
			sub_DbSet(2);			//事業所

			//事業所の郵便番号より、事業所の住所を検索する。
			string swork = YubinBangou;			//yubin02 専用
			swork = sc.aMojiDelSitei(swork,"-");
			swork = swork.Trim();
			string Jyusyo = "";
			string Ken = "";
			if(swork != "") {
				// The index search starts at gJigyoJstartRec, and only results at or beyond it are
				// accepted.
				int StNo = sf.DbIndexGetRec(2,swork,gJigyoJstartRec,0);
				if(gJigyoJstartRec <= StNo){
					for(int i= 1 ; i <= 10 ; i++ ) { 
						sf.DbDataGet(StNo,gFildD);
						if(i == 1){
							Ken = gFildD[4];
						}
						Jyusyo = Jyusyo + gFildD[6];
						if(gFildD[1] == "") { break; }
						StNo++;				//For next reccord
					}
				}
			}

			// With no hit both parts are empty, so an empty string comes back whatever the radio
			// setting.
			if(radioType1.Checked) {
				Jyusyo = Ken + Jyusyo;		//県＋＋市区町村
			}
			sub_DbSet(1);			//郵便番号
			return Jyusyo;
		}

		// ***************************************************************************
		private void sub_AfiRead()
		{
			sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);

			//オプション
			if(sc.aAfiReadN("YuOption1","w1",2) == 2) {
				// 2 picks radioType2, and any other value radioType1.
				radioType2.Checked = true;
			}else{
				radioType1.Checked = true;
			}

			//チェック
			if(sc.aAfiReadM("YuCheck1","wOff",10) == "On") {
				// Only the exact text "On" turns a box on here.
				checkHanZen.Checked = true;
			}else{
				checkHanZen.Checked = false;
			}
			if(sc.aAfiReadM("YuCheck2","wOff",10) == "On") {
				checkList2Sort.Checked = true;
			}else{
				checkList2Sort.Checked = false;
			}
			// checkJigyou is set before checkJyusyo, so a saved "On" for the address option also
			// forces businesses on through its handler.
			if(sc.aAfiReadM("YuCheck4","wOn",10) == "On") {
				checkJigyou.Checked = true;
			}else{
				checkJigyou.Checked = false;
			}
			if(sc.aAfiReadM("YuCheck3","wOff",10) == "On") {
				checkJyusyo.Checked = true;
			}else{
				checkJyusyo.Checked = false;
			}

			//開いていた県リストの位置
			gStartKenIndex = sc.aAfiReadN("YuKenIndex","0",2);

			//コンパクトサイズ
			if(sc.aAfiReadM("Compact","wOff",10) == "On") {
				gCompactsizeFL = 1;
			}else{
				gCompactsizeFL = 0;
			}
		}

		// ***************************************************************************
		private void sub_AfiWrite()
		{
			//valiable
			sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);
			string wStr = "";

			//オプション
			wStr = "1";
			if(radioType2.Checked) {
				wStr = "2";
			}
			sc.aAfiWriteM("YuOption1",wStr);
			
			//チェック
			wStr = "Off";
			if(checkHanZen.Checked) {
				wStr = "On";	
			}
			sc.aAfiWriteM("YuCheck1",wStr);
			wStr = "Off";
			if(checkList2Sort.Checked) {
				wStr = "On";	
			}
			sc.aAfiWriteM("YuCheck2",wStr);
			wStr = "Off";
			if(checkJyusyo.Checked) {
				wStr = "On";	
			}
			sc.aAfiWriteM("YuCheck3",wStr);
			wStr = "Off";
			if(checkJigyou.Checked) {
				wStr = "On";	
			}
			sc.aAfiWriteM("YuCheck4",wStr);

			//開いていた県リストの位置
			sc.aAfiWriteN("YuKenIndex",listBox1.SelectedIndex);

			//コンパクトサイズ
			wStr = "Off";
			// Writes the value read back by sub_AfiRead; the saved prefecture index above may be
			// -1 when nothing is selected, which sub_DataFileOpen clamps to 0.
			if(gCompactsizeFL == 1) {
				wStr = "On";	
			}
			sc.aAfiWriteM("Compact",wStr);
		}

		// ***************************************************************************
		private void sub_AfiRead_Set()
		{
			//オプション内容取得
			sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);
			string strMess = "";
			string strMess1 = "";
			int wNum = 0;
			// FormColor 2 to 7 picks the matching image holder; any other value uses pictureBox1.
			wNum = sc.aAfiReadN("FormColor","w3",2);
			switch( wNum ) {
				case 2 :	this.BackgroundImage = pictureBox2.Image; break;
				case 3 :	this.BackgroundImage = pictureBox3.Image; break;
				case 4 :	this.BackgroundImage = pictureBox4.Image; break;
				case 5 :	this.BackgroundImage = pictureBox5.Image; break;
				case 6 :	this.BackgroundImage = pictureBox6.Image; break;
				case 7 :	this.BackgroundImage = pictureBox7.Image; break;
				default :	this.BackgroundImage = pictureBox1.Image; break;
			}
			// Colours 4 and 5 have their own size-label icons; all others use the first.
			switch( wNum ) {
				case 4 :	labelMini1.Image = label_IconImage4.Image; break;
				case 5 :	labelMini1.Image = label_IconImage5.Image; break;
				default : labelMini1.Image = label_IconImage1.Image; break;
			}
			// Both size labels show the same icon.
			labelMini2.Image = labelMini1.Image;

			//OP-00 常に手前
			strMess = sc.aAfiReadM("TopMost","wOn",0);
			// Re-read here so that the TopMost dropped before the settings dialog comes back as
			// saved.
			if(strMess == "On") {
				TopMost = true;
			}else{
				TopMost = false;
			}

			//OP-02 〒ボタンドラッグ＆ドロップ
			strMess = sc.aAfiReadM("JplusChk1","wOff",0);
			strMess1 = "郵便番号";
			// The postal button's tooltip lists what it will copy, such as the code plus address
			// 1.
			if(strMess == "On") { strMess1 = strMess1+"+住所１"; gJyushyoPlas1 = 1; }else{ gJyushyoPlas1 = 0; }
			strMess = sc.aAfiReadM("JplusChk2","wOff",0);
			if(strMess == "On") { strMess1 = strMess1+"+住所２"; gJyushyoPlas2 = 1; }else{ gJyushyoPlas2 = 0; }
			toolTip1.SetToolTip(buttonYu,strMess1+"のコピー");  //コピー貼り付けバルーンヘルプ

			//〒ボタン 区切り文字
			wNum = sc.aAfiReadN("JplusOp","w1",2);
			// Clamped to 1..5 so the separator switch in buttonYu_MouseDown sees a known range.
			if (wNum < 1) { wNum = 1; }
			if (wNum > 5) { wNum = 5; }
			gJyushyoPlasOp = wNum;

			//OP-04-01 リストを他ソフトとリンクする
			strMess = sc.aAfiReadM("ListRen","wOn",0);
			// Each flag is reset to 0 first, so only an exact "On" sets it.
			gListRendou = 0;
			if(strMess == "On") { gListRendou = 1; }

			//OP-04-02 他ソフトと連動する
			strMess = sc.aAfiReadM("AplRen","wOff",0);
			gAplRendou = 0;
			if(strMess == "On") { gAplRendou = 1; }

			//OP-04-03 クリップボードへコピーする
			strMess = sc.aAfiReadM("ClipCopy","wOn",0);
			gClipCopy = 0;
			if(strMess == "On") { gClipCopy = 1; }

			//OP-04-04 ドロップ先へコピーする
			strMess = sc.aAfiReadM("DragCopy","wOn",0);
			gDragCopy = 0;
			if(strMess == "On") { gDragCopy = 1; }

			//OP-05 起動時のフォームサイズ
			strMess = sc.aAfiReadM("AutoMini","wOff",0);
			gAutoMini = 0;
			if(strMess == "On") { gAutoMini = 1; }
			// Opacity is clamped to 20..100, so a faded form never goes below 20 percent.
			wNum = sc.aAfiReadN("Opacity","w100",0);
			if (wNum < 20) { wNum = 20; }
			if (wNum > 100) { wNum = 100; }
			gOpacitySet = wNum;
		}

		// ***************************************************************************
		private void sub_YubinFormCut(int SizeFL)		//１：通常   '２：起動時最小化
		{
			//コンパクトサイズを反映させる。
			path.Reset();
			// Mode 1 draws the full or compact form: height 384 or 384 - 120 = 264, with a shape
			// 340 or 220 tall. Mode 2 leaves a 70-pixel strip with the panel hidden.
			if(SizeFL == 1) {
				int hCompactSize = 0;
				if(gCompactsizeFL == 1) {
					hCompactSize = 120;
				}else{
					hCompactSize = 0;
				}
				this.Height = 384 - hCompactSize;
				panelMain.Visible = true;
				sub_FormCut(10,9,454,340 - hCompactSize,25);
				sub_Compactsize();
			}
			// Mode 2 is used by the auto-mini option; sub_OpacityOff restores mode 1 when the form
			// is activated again.
			if(SizeFL == 2) {
				this.Height = 70;
				panelMain.Visible = false;
				sub_FormCut(10,9,454,23,10);
			}
			//実行
			this.Region = new System.Drawing.Region(path);
		}

		// ***************************************************************************
		private void sub_FormCut(int Left, int Top , int Width, int Height, int Hankei)
		{
			//自分のキャプション分を足しておく。
			Top += sc.GetFormCaptionHeight();

			//四隅を円形にカットする。
			path.AddPie(Left						, Top, Hankei*2, Hankei*2, 180, 90);
			// Builds a rounded rectangle from four quarter pies and three rectangles, shifted down
			// by the caption height because a form's Region uses window coordinates. Example: Left
			// 10, Width 454, radius 25 puts the top-right pie at x 414.
			path.AddPie(Left + Width - Hankei*2	, Top, Hankei*2, Hankei*2, 270, 90);
			pathRect = new Rectangle(Left + Hankei, Top, Width - Hankei*2,Hankei);
			path.AddRectangle(pathRect);
			// The middle band is one pixel wider than Width, and the bottom band one pixel taller
			// than the radius.
			pathRect = new Rectangle(Left, Top + Hankei, Width+1, Height - Hankei*2);
			path.AddRectangle(pathRect);
			path.AddPie(Left						, Top+Height-Hankei*2, Hankei*2, Hankei*2,  90, 90);
			path.AddPie(Left + Width - Hankei*2	, Top+Height-Hankei*2, Hankei*2, Hankei*2,   0, 90);
			pathRect = new Rectangle(Left + Hankei,Top+Height-Hankei,Width - Hankei*2,Hankei+1);
			path.AddRectangle(pathRect);
		}

		// ***************************************************************************
		private void sub_Compactsize()
		{
			int hCompactSize = 0;
			// Compact mode shortens the lists, and every control below the lists moves up by 120
			// pixels.
			if(gCompactsizeFL == 1) {
				hCompactSize = 120;
				listBox1.Height = 40;
				listBox2.Height = 40;
				listBox3.Height = 64;
				listBox3.Top = 41;
			}else{
				hCompactSize = 0;
				listBox1.Height = 100;
				listBox2.Height = 100;
				listBox3.Height = 124;
				listBox3.Top = 101;
			}
			// Tops are set from fixed designer values minus the offset, so repeated calls never
			// drift.
			buttonYu.Top = 227 - hCompactSize;
			textBoxYu.Top = 226 - hCompactSize;
			buttonYuKensaku.Top = 226 - hCompactSize;
			checkChyousonKensaku.Top = 229 - hCompactSize;
			textBoxCity.Top = 226 - hCompactSize;
			buttonCityKensaku.Top = 226 - hCompactSize;
			buttonKakudai.Top = 227 - hCompactSize;
			buttonJu1.Top = 247 - hCompactSize;
			textBoxJu1.Top = 247 - hCompactSize;
			buttonGyakuten.Top = 248 - hCompactSize;
			buttonJu2.Top = 268 - hCompactSize;
			textBoxJu2.Top = 268 - hCompactSize;
			buttonSetumei.Top = 268 - hCompactSize;
			panelMain.Height = 295 - hCompactSize;
			labelMini1.Top = 324 - hCompactSize;
			labelMini2.Top = 324 - hCompactSize;
			label2.Top = 326 - hCompactSize;
			textKakudai.Height = 225 - hCompactSize;
			textKakudai.Width = 405;
			textKakudai.Left = 30;
			// Only on a real change are the enlarged view and the message moved out of sight, the
			// prefecture reselected, and the new value recorded.
			if((gCompactsizeFLback != gCompactsizeFL)){
				textKakudai.Top = 500;
				textKakudai.Text = "";
				labelLicenceMess.Top = 500;
				if(listBox1.Items.Count > 0) {
					// A -1 index skips reselection.
					int hIndex = listBox1.SelectedIndex;
					if(hIndex >= 0){
						if(hIndex > listBox1.Items.Count-1){
							hIndex = listBox1.Items.Count-1;
						}
						listBox1.SetSelected(hIndex,true);
					}
				}
				gCompactsizeFLback = gCompactsizeFL;
			}
		}

		// ***************************************************************************
		private void sub_ErrMessDisp(string Mess)
		{
			// メッセージを表示する
			labelLicenceMess.Text = Mess;
			// The message is shown by moving its label into the list area; at 72 or 165 it covers
			// the lists in compact or full size.
			labelLicenceMess.Left = 45;
			if(gCompactsizeFL == 1) {
				labelLicenceMess.Top = 72;		//コンパクトサイズ
			}else{
				labelLicenceMess.Top = 165;
			}
			// The enlarged view is moved away while a message shows.
			if(textKakudai.Top < 50){	//確大文字表示中の場合には、戻す。
				textKakudai.Top = 500;
			}
		}

		// ***************************************************************************
		private void sub_ErrMessAutoDel(string Mess, int MiriByou, int BeepFL)
		{
			// メッセージを表示する
			sub_ErrMessDisp(Mess);

			//ビープ音
			if(BeepFL == 1) {
				sc.aBeep();
			}

			//削除タイマー
			timer1.Interval = MiriByou;
			// Only auto-hiding messages start the timer; sub_ErrMessDisp alone leaves its message
			// showing.
			timer1.Enabled = true;
		}

		// ***************************************************************************
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			//メッセージ表示ラベルを下げて、タイマーを止める
			labelLicenceMess.Top = 450;
			// Top 450 is below the client area; the timer stops after one tick.
			timer1.Enabled = false;
		}

		// ***************************************************************************
		private int sub_LisenseMainCheck(string AplVer06, string AplVer12, string AplName, int NinsyouUseFL)
		{
			string hEngAplVer06 = sc.aLeftM(AplVer06,4);	//TEMPの分類上の管理ソフトコード
			int LicenseFL = 0;
			sc.cLicenseKeySampleMojiDel(AplVer06);			//ライセンスキーの AplVar06 にサンプルだった場合には空白に変更
			LicenseFL = sc.cLicenseKeyFileCheck(AplVer06, NinsyouUseFL, 1);		//ライセンスチェック

			//チェックの結果、＜無料＞（LicenseFL = 4）だった場合には規定回数まで＜無料＞ライセンスを取得出来る。
			if(LicenseFL == 4){
				sc.aAfiSet(gArcInfoFolder, "MainInfo.Afi",15);
				int n = sc.aAfiReadN("Kcheck","0",1) + 1;
				if(n < 5){ sc.aAfiWriteN("Kcheck",n); }else{ LicenseFL = 0; sc.aAfiWriteN("Kcheck",0);};
			}
			// Levels 1 and 4 are accepted as they are; any other level shows the license dialog,
			// checks again, and shows the first-time message when the new level is 1 or more.
			switch( LicenseFL ) {
				case 1 : break;
				case 4 : break;
				default : 
					//チェックの結果、ライセンスＯＫじゃない場合、くりっくすフォームを表示させる。
					sub_LicenseFormDisp(AplVer06, AplVer12, AplName);
					LicenseFL = sc.cLicenseKeyFileCheck(AplVer06, NinsyouUseFL, 1);		//ライセンスチェック
					if(LicenseFL >= 1){
						sub_LisenseFirstSet(LicenseFL,AplVer06);
					}
					break;
			}
			return LicenseFL;
		}

		// ***************************************************************************
		private int sub_LisenseSeigenSet(int LicenseFL)
		{
			//ライセンスによる制限を指定
			switch( LicenseFL ) {
				case 1 :
					break;
				case 2 :		//制限時間利用ライセンス
					// A level-2 license runs for 5 minutes and then counts as full.
					sub_CloseTimer(5);
					LicenseFL = 1;
					break;
				case 3 : 
					LicenseFL = 0;
					break;
				case 4 :		//＜無料＞ライセンス
					//コピー貼り付け禁止
					buttonYu.FlatStyle = FlatStyle.System;
					buttonJu1.FlatStyle = FlatStyle.System;
					buttonJu2.FlatStyle = FlatStyle.System;
					buttonYu.Enabled = false;
					buttonJu1.Enabled = false;
					buttonJu2.Enabled = false;
					buttonJu2.Height = 22;
					textBoxYu.ContextMenu = new ContextMenu();
					textBoxJu1.ContextMenu = new ContextMenu();
					textBoxJu2.ContextMenu = new ContextMenu();
					textBoxCity.ContextMenu = new ContextMenu();
					textKakudai.ContextMenu = new ContextMenu();
					//住所欄の編集禁止
					textBoxJu1.ReadOnly = true;
					textBoxJu2.ReadOnly = true;
					textBoxJu1.Enabled = false;
					textBoxJu2.Enabled = false;
					break;
				default :
					LicenseFL = 0;
					break;
			}
			return LicenseFL;
		}

		// ***************************************************************************
		private void sub_LisenseFirstSet(int LicenseFL, string AplVer06)
		{
			string hEngAplVer06 = sc.aLeftM(AplVer06,4);	//TEMPの分類上の管理ソフトコード
			string hArcKeyFolder = sc.GetArcFolder_Key(hEngAplVer06);
			// Level 1 shows a confirmation; when the key file's KeyT entry equals one fixed value,
			// a registration notice follows.
			if(LicenseFL == 1) {
				sc.aMessage("ライセンスキーが認証されました。","");
				sc.aAfiSet(hArcKeyFolder,"Licence.Key",5);
				string s = sc.aAfiReadM("KeyT","",0);
				if(s == "ベクター") {
					string strMessage = "弊社製品をご購入のお客様へは、ユーザー登録をお願いしております。\r\r";
					strMessage = strMessage + "バージョンアップ等の重要なお知らせをメールにて送信いたします。\r\r";
					strMessage = strMessage + "登録方法は、弊社サイトの［お問い合わせ］－［ユーザ登録・変更］ボタン\r";
					strMessage = strMessage + "より、ご登録ください。\r\rhttp://www.sample-soft.example \r";
					sc.aMessage(strMessage,"●ユーザー登録のお願い"); 
				}
			}
			if(LicenseFL == 4) {
				sc.aMessage("フリー版でご使用できます。","");
			}
		}

		// ***************************************************************************
		private void sub_LicenseFormDisp(string AplVer06, string AplVer12, string AplName)
		{
			string hEngAplVer06 = sc.aLeftM(AplVer06,4);	//TEMPの分類上の管理ソフトコード
			string hArcKeyFolder = sc.GetArcFolder_Key(hEngAplVer06);
			// The license dialog takes its settings from two Licence.Key files, a shared one under
			// the F000 key folder and this program's own.
			string hFolder_FKEY = sc.GetArcFolder_Key("F000");
			// The dialog is skipped when the shared key folder cannot be written.
			if(!sub_ArcKeyFolder_Check(hFolder_FKEY)){
				return;
			}
			sc.aAfiSet(hFolder_FKEY,"Licence.Key",15);
			sc.aAfiWriteM("ApliCodeName",hEngAplVer06);
			sc.aAfiSet(hArcKeyFolder,"Licence.Key",5);
			sc.aAfiWriteM("Key1",AplVer06);		//ライセンスキーのAplVer06は、前の４文字が一致していればOK
			sc.aAfiWriteM("Ver",AplVer12);
			sc.aAfiWriteM("Name",AplName);
			string crlstr = "";
			// Mode is six one-character flags, one per license kind, joined in the order of their
			// comments.
			crlstr = crlstr + "1";	//1回限り無期限
			crlstr = crlstr + "2";	//1日限り
			crlstr = crlstr + "1";	//1ヶ月無料
			crlstr = crlstr + "1";	//1年無料
			crlstr = crlstr + "1";	//無期限
			crlstr = crlstr + "1";	//制限時間限り
			sc.aAfiWriteM("Mode",crlstr);
			// The dialog is modal; sub_LisenseMainCheck checks the key file again after it closes.
			X_Pass frmX_Pass = new X_Pass();
			frmX_Pass.ShowDialog();
		}
	
		// ***************************************************************************
		private void sub_FreeLicenseFormDisp(string AplVer06, string AplVer12, string AplName)
		{
			string hEngAplVer06 = sc.aLeftM(AplVer06,4);	//TEMPの分類上の管理ソフトコード
			string hArcKeyFolder = sc.GetArcFolder_Key(hEngAplVer06);
			string hFolder_FKEY = sc.GetArcFolder_Key("F000");
			if(!sub_ArcKeyFolder_Check(hFolder_FKEY)){
				return;
			}
			sc.aAfiSet(hFolder_FKEY,"Licence.Key",15);
			sc.aAfiWriteM("ApliCodeName",hEngAplVer06);
			sc.aAfiSet(hArcKeyFolder,"Licence.Key",5);
			sc.aAfiWriteM("Key1",AplVer06);		//ライセンスキーのAplVer06は、前の４文字が一致していればOK
			sc.aAfiWriteM("Ver",AplVer12);
			sc.aAfiWriteM("Name",AplName);
			string crlstr = "";
			// Seven flags with only the last set.
			crlstr = "0"+"0"+"0"+"0"+"0"+"0"+"1";
			sc.aAfiWriteM("Mode",crlstr);
			X_Pass frmX_Pass = new X_Pass();
			frmX_Pass.ShowDialog();
		}

		// ***************************************************************************
		private bool sub_ArcKeyFolder_Check(string FolderName)
		{
			// A folder that cannot be written shows a notice and makes the caller skip the license
			// dialog.
			if(!sc.FileFolderWriteCheck(FolderName)){
				string strMes = "ライセンスキーの書込みができません。\r\n";
				strMes = strMes + "\r\n";
				strMes = strMes + "制限ユーザーでログオンしている場合には、\r\n";
				strMes = strMes + "管理者権限を持つユーザーでログオンして下さい。\r\n";
				sc.aMessage(strMes,"");
				return false;
			}
			return true;
		}

		// ***************************************************************************
		private void sub_CloseTimer(int TimeFun)
		{
			// Minutes to seconds: 5 gives 300.
			gCloseTimeSec = TimeFun * 60;
			string strMessage = "アプリケーションをスタートします。\r";
			strMessage = strMessage + "\r";
			strMessage = strMessage + "制限時間 " + TimeFun.ToString() + " 分でアプリケーションを終了します。\r";
			sc.aMessage(strMessage,"");
			gAplName = "(制限"+TimeFun.ToString()+ "分)" + gAplName;
			this.Text = gAplName;
			// A one-second tick, so gCloseTimeCnt counts seconds.
			timerClose.Interval = 1000;
			timerClose.Enabled = true;
		}

		// **********************************************************************************************
		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			gCloseTimeCnt++;
			// One beep when 60 seconds remain, e.g. at tick 240 of 300.
			if(gCloseTimeCnt == gCloseTimeSec-60){
				sc.aBeep();
			}
			// From then on the title shows the seconds left each tick, and the form closes once
			// the count reaches the limit.
			if(gCloseTimeCnt >= gCloseTimeSec-60){
				int Sabun = gCloseTimeSec - gCloseTimeCnt;
				string strwork = "●終了します●　残り時間は、" + Sabun.ToString() + " 秒です...";
				labelTitle.Text = strwork;
				if(gCloseTimeCnt >= gCloseTimeSec){
					timerClose.Enabled = false;
					Close();
				}
			}
		}

		//**********************************************************************************************
		private void sub_OpacityOn()
		{
			// Starting at -10 gives 10 idle ticks, one second at 100 ms, before the fade begins.
			gOpacityCnt = -10;		// -10 は、切り替え時間を一定にするための待機時間、０に近づくまでmaxと同じ
			timer2.Interval = 100;
			timer2.Enabled = true;
		}

		//**********************************************************************************************
		private void sub_OpacityOff()
		{
			//フォーカス取得時、掴んで動かす事ができないので、リフレッシュ
			this.Refresh();
			// Refresh before resetting opacity lets the form be dragged by its title again.
			this.Opacity = 1.0;
			timer2.Enabled = false;
			sub_YubinFormCut(1);
		}

		//**********************************************************************************************
		private void timer2_Tick(object sender, System.EventArgs e)
		{
			gOpacityCnt++;
			// Ticks up to 0 do nothing, which makes the delay.
			if(gOpacityCnt >= 1){
				if(gOpacitySet < 100){
					// Each tick lowers opacity by (100 - set) / 20 percent. Example: with set 50
					// the step is 2.5, so tick 1 gives 0.975 and tick 20 gives 0.5.
					this.Opacity = (100.0 - ((100.0-gOpacitySet)/20.0)*gOpacityCnt)/100.0;
				}
				// At tick 20 the exact set value is applied, the timer stops, and the auto-mini
				// option shrinks the form to its strip.
				if(gOpacityCnt >= 20){
					if(gOpacitySet < 100){
						this.Opacity = gOpacitySet/100.0;		//指定した不透明度
					}
					timer2.Enabled = false;		//終了
					if(gAutoMini == 1){		//最小化
						sub_YubinFormCut(2);
					}
				}
			}
		}
	}
}

/*
 * Shows a help document as a scrollable picture. On load, the form reads its title, position,
 * TopMost and taskbar flags, help folder, file name and app code through `sc` from `HelpForm.tmp`
 * in a temp folder, then deletes that file and applies the settings. `sub_Load` then reads the
 * help file. `sub_HelpFileReadDisp` pulls two link titles and addresses from its HEAD part and the
 * TABLE text from its BODY part. `sub_ColorTextDisp` draws that text line by line onto a bitmap,
 * with tags in each line choosing font size, weight, color and alignment, and the bitmap becomes
 * `picTextDisp`'s image inside the auto-scrolling `panelTextDisp`. Left-drag and the mouse wheel
 * scroll the panel, right-click reloads and redraws, and the link labels pass their stored
 * addresses to `sc.aStartExeName`.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace F016
{
    /// <summary>
    /// Help2 の概要の説明です。
    /// </summary>
    public class X_Help2 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label laURL1;
        private System.Windows.Forms.Label laURL2;
        private System.Windows.Forms.Panel panelTextDisp;
        private System.Windows.Forms.PictureBox picTextDisp;
        /// <summary>
        /// Holds the bitmap only while `sub_ColorTextDisp` draws it; once the picture box takes it
        /// as its image this field is set back to null, so the image is released through
        /// `picTextDisp.Image` rather than through this field.
        /// </summary>
        private Bitmap myBitmap;
        /// <summary>
        /// Drag start point in picture-box coordinates, set on left mouse down and read by every
        /// `MouseMove` while the left button is held.
        /// </summary>
        private Point mousePoint1;
        /// <summary>
        /// Scratch copy of the panel's current `AutoScrollPosition`, refreshed at the start of each
        /// drag move or wheel step.
        /// </summary>
        private Point mousePoint2;
        private System.ComponentModel.Container components = null;
        // 同一プロジェクト内での共通クラスオブジェクトの生成（フォーム間の情報交換に用いる）
        private Com1.zClasSc sc = new Com1.zClasSc();
        private Com1.zClasSf sf = new Com1.zClasSf();
        // 自フォーム内での共通変数定義（頻繁に参照する外部て－ブルの読み込み値）
        private string gCopyRightArt = "";
        private string gURL_Title1 = "";
        private string gURL_Title2 = "";
        private string gURL_Addr1 = "";
        private string gURL_Addr2 = "";
        private string gFormTitle = "";
        private int gFormLeft = 0;
        private int gFormTop = 0;
        private int gTopMost = 0;
        private int gShowInTask = 0;
        private string gArtFolder = "";
        private string gArtFile = "";
        private string gApliCode = "";
        /// <summary>
        /// Bounds the draw loop to at most 301 lines (0 to 300 inclusive) and sets the bitmap
        /// height: (300 + 10) * 15 = 4650 pixels.
        /// </summary>
        private int gMaxGyouSu = 300;  // DispTextの最大行数
        #region "▽▽▽  Windows フォーム デザイナで生成されたコード  ▽▽▽"
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// コード エディタで変更しないでください。
        /// </summary>
        public X_Help2()
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(X_Help2));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.laURL1 = new System.Windows.Forms.Label();
			this.laURL2 = new System.Windows.Forms.Label();
			this.panelTextDisp = new System.Windows.Forms.Panel();
			this.picTextDisp = new System.Windows.Forms.PictureBox();
			this.panelTextDisp.SuspendLayout();
			this.SuspendLayout();
			// textBox1
			this.textBox1.Location = new System.Drawing.Point(100, 322);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(106, 19);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "Start Forcus";
			// laURL1
			this.laURL1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.laURL1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.laURL1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.laURL1.ForeColor = System.Drawing.Color.Blue;
			this.laURL1.Location = new System.Drawing.Point(10, 268);
			this.laURL1.Name = "laURL1";
			this.laURL1.Size = new System.Drawing.Size(399, 14);
			this.laURL1.TabIndex = 1;
			this.laURL1.Text = " 詳細情報　http://www.helpdesk.example/Page009.htm";
			this.laURL1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.laURL1.Click += new System.EventHandler(this.laURL1_Click);
			// laURL2
			this.laURL2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.laURL2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.laURL2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.laURL2.ForeColor = System.Drawing.Color.Blue;
			this.laURL2.Location = new System.Drawing.Point(10, 284);
			this.laURL2.Name = "laURL2";
			this.laURL2.Size = new System.Drawing.Size(399, 14);
			this.laURL2.TabIndex = 2;
			this.laURL2.Text = " お問合せ　http://www.helpdesk.example/Toiawa01.htm";
			this.laURL2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.laURL2.Click += new System.EventHandler(this.laURL2_Click);
			// panelTextDisp
			this.panelTextDisp.AutoScroll = true;
			this.panelTextDisp.BackColor = System.Drawing.SystemColors.Control;
			this.panelTextDisp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTextDisp.Controls.AddRange(new System.Windows.Forms.Control[] {this.picTextDisp});
			this.panelTextDisp.Cursor = System.Windows.Forms.Cursors.Default;
			this.panelTextDisp.Location = new System.Drawing.Point(8, 9);
			this.panelTextDisp.Name = "panelTextDisp";
			this.panelTextDisp.Size = new System.Drawing.Size(402, 252);
			this.panelTextDisp.TabIndex = 76;
			// picTextDisp
			this.picTextDisp.BackColor = System.Drawing.Color.White;
			this.picTextDisp.Cursor = System.Windows.Forms.Cursors.SizeAll;
			this.picTextDisp.Location = new System.Drawing.Point(6, 7);
			this.picTextDisp.Name = "picTextDisp";
			this.picTextDisp.Size = new System.Drawing.Size(169, 128);
			this.picTextDisp.TabIndex = 9;
			this.picTextDisp.TabStop = false;
			this.picTextDisp.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picTextDisp_MouseMove);
			this.picTextDisp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTextDisp_MouseDown);
			// X_Help2
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(418, 303);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.panelTextDisp,
																		  this.laURL2,
																		  this.laURL1,
																		  this.textBox1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(1000, 1000);
			this.MaximizeBox = false;
			this.Name = "X_Help2";
			this.Text = "ヘルプ２";
			this.Load += new System.EventHandler(this.X_Help2_Load);
			this.Closed += new System.EventHandler(this.X_Help2_Closed);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.X_Help2_MouseWheel);
			this.panelTextDisp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
        //▼▼▼ 固有イベントの記入entry
        //▼▼▼  Form のロード ▼▼▼
        private void X_Help2_Load(object sender, System.EventArgs e)
        {
            // 外部汎用テーブルファイル（Tmpフォルダー）から、呼び出し時に渡された情報を読み込む
            string Temp = sc.GetArcFolder_Temp("F000");
            // All reads below come after this call and before the `FileDelete` further down, so
            // the settings must be read in this block or they are lost.
            sc.aAfiSet(Temp, "HelpForm.tmp", 15);
            // 外部汎用テーブルファイルの内容（表題、フォームのLeft、上など）を読み込む
            gFormTitle = sc.aAfiReadM("FormTitle", "ヘルプ", 0);
            gFormLeft = sc.aAfiReadN("FormLeft", "5", 0);
            gFormTop = sc.aAfiReadN("FormTop", "30", 0);
            gTopMost = sc.aAfiReadN("TopMost", "0", 0);
            gShowInTask = sc.aAfiReadN("ShowInTask", "0", 0);
            // The folder read falls back to the application's exe folder path as its second
            // argument.
            gArtFolder = sc.aAfiReadM("FolderName", sc.GetApliExeFolderPath(), 0);
            gArtFile = sc.aAfiReadM("FileName", "HelpM2.art", 0);
            gApliCode = sc.aAfiReadM("ApliCodeName", "F000", 0);
            // 外部汎用テーブルファイル（Tmpフォルダー）の削除（後始末）
            sc.FileDelete(Temp + "HelpForm.tmp");
            // フォームの表題、Left、上を設定する
            this.Text = gFormTitle;
            // These overwrite the designer's Location of (1000, 1000), which only holds until Load
            // runs.
            this.Left = gFormLeft;
            this.Top = gFormTop;
            // Only the value 1 turns TopMost on; 0 or any other number leaves it off.
            if (gTopMost == 1)
            {
                this.TopMost = true;
            }
            else
            {
                this.TopMost = false;
            }
            // Same rule as TopMost: only 1 shows the form in the taskbar.
            if (gShowInTask == 1)
            {
                this.ShowInTaskbar = true;
            }
            else
            {
                this.ShowInTaskbar = false;
            }
            // Form_Load 処理は、本体部sub_Loadに任せて、コードを簡潔化している
            sub_Load();
        }
        //▼▼▼  Form のクローズ ▼▼▼
        private void X_Help2_Closed(object sender, System.EventArgs e)
        {
            // The image is released before the open-state call so the bitmap's memory does not
            // outlive the form.
            sub_ColorTextDispClear();
            // 自フォームが作動中状態を解除する
            sc.FormOpenZumiCheck_Close(gApliCode, gFormTitle, 10);
        }
        // サブルーチン
        //▼▼▼ Form固有サブルーチンの記入... Form lord ▼▼▼
        //▼▼▼ Form固有サブルーチン ▼▼▼
        private void sub_Load()
        {
            // The folder is adjusted by `sc` and reassigned, and the file name is then appended by
            // plain concatenation; a right-click reload runs this step again on the already
            // adjusted value.
            gArtFolder = sc.FileFolderEndYenAddDel(gArtFolder, 1);
            string Disp_Text = sub_HelpFileReadDisp(gArtFolder + gArtFile);
            sub_ColorTextDisp(Disp_Text, gMaxGyouSu);
        }
        //▼▼▼ Form固有ファンクション... Form lord ▼▼▼
        //▼▼▼ Form固有ファンクション ▼▼▼
        // 受け取ったパスにヘルプファイルが存在すれば、そのファイルを読み込んで、
        // 記載されている情報を DispText で指定された最大行数まで返す
        private string sub_HelpFileReadDisp(string HelpFname)
        {
            // If the file check fails, `Head` and `Body` stay empty, which later forces the error
            // text branch.
            string ReadLine = "";
            string Head = "";
            string Body = "";
            if (sc.FileAriCheck(HelpFname))
            {
                ReadLine = sf.FileAllLineRead(HelpFname);
                Head = sc.Tag_Toridasi_HEAD(ReadLine);
                Body = sc.Tag_Toridasi_BODY(ReadLine);
                ReadLine = "";
            }
            // 節から、タグの情報を取り出す
            gCopyRightArt = sc.Tag_Toridasi("User", Head, 1);
            gURL_Title1 = sc.Tag_Toridasi("UrT1", Head, 1);
            gURL_Title2 = sc.Tag_Toridasi("UrT2", Head, 1);
            gURL_Addr1 = sc.Tag_Toridasi("UrA1", Head, 1);
            gURL_Addr2 = sc.Tag_Toridasi("UrA2", Head, 1);
            // Chaption操作
            laURL1.Text = " " + sc.aRightSpa(gURL_Title1, 12) + gURL_Addr1;
            laURL2.Text = " " + sc.aRightSpa(gURL_Title2, 12) + gURL_Addr2;
            // Height depends on which titles exist: 335 with both, 320 when the second is empty,
            // 303 when both are empty. If only the first title is empty, the height stays 335 and
            // both labels stay visible.
            this.Height = 335;
            if (gURL_Title2 == "")
            {
                laURL2.Visible = false;
                this.Height = 320;
            }
            if (gURL_Title1 == "" & gURL_Title2 == "")
            {
                laURL1.Visible = false;
                laURL2.Visible = false;
                this.Height = 303;
            }
            // Body部にタグが無い、不正な文章であれば、表示用テキスト DispText にエラーメッセージを格納する
            if (Body == "" | sc.aInstr(gCopyRightArt, "(C)IxreTia") == 0)
            {
                ReadLine = "\r\n\r\n\r\n\r\n\r\n\r\n\r\n";
                ReadLine += "　　　　　　　エラー発生<CR>\r\n";
                ReadLine += "\r\n";
                ReadLine += "　　　　　　　ファイルが見つかりません。<CR>\r\n";
                ReadLine += "　　　　　　　または、ファイルが異常です。<CR>\r\n";
                sc.aBeep();
            }
            else
            {
                // Table内部のテキストに存在する改行をタグとしてそのまま残して、
                // 表示用テキストDispText を作成する
                ReadLine = sc.Tag_Toridasi("TABLE", Body, 0);
                ReadLine = ReadLine.TrimEnd() + "\r\n";
            }
            Head = "";
            Body = "";
            return ReadLine;
        }
        /// <summary>
        /// Resets the picture box to the panel width minus 23 and the panel height minus 1 (379 x
        /// 251 with the designer's 402 x 252 panel), then disposes and detaches the current image.
        /// </summary>
        private void sub_ColorTextDispClear()
        {
            // 実質の Image(写真) 出力を初期化する
            // (画像を頻繁に表示すると、メモリーの占有量が
            //  増えていくので、メモリを初期化する必要がある）
            this.picTextDisp.Width = this.panelTextDisp.Width - 20 - 3;
            this.picTextDisp.Height = this.panelTextDisp.Height - 1;
            if (picTextDisp.Image != null)
            {
                picTextDisp.Image.Dispose();
                picTextDisp.Image = null;
            }
            myBitmap = null;
        }
        // テキスト表示ルーチン
        // このフォーム名は この表示ルーチン で処理される
        // ファイルから読み込んだ情報を、
        // 色の異なる文字列へ変換して、Pictureを生成して、
        // 表示用PICTURE BOXへ格納する
        // あらかじめ、このルーチンを組み込んだフォームで、
        //	FileRead(変換対象のファイルから、情報を取得）
        // を行い、関数の戻り値を用いて、引数としてこのルーチンを呼び出し、応用する
        private void sub_ColorTextDisp(string DispText, int MaxGyouSu)
        {
            // Scrolling back to the top first keeps the picture's Left and Top at 0 relative to
            // the visible area before it is resized.
            this.panelTextDisp.AutoScrollPosition = new Point(0, 0);
            picTextDisp.Left = 0;
            picTextDisp.Top = 0;
            // サイズを決めたとき、Widhtが、panelTextDisp.Widthを超えないように、
            // あらかじめ設定でAutoScrollMindをTrueにして、とりあえず、現状のWidthで生成する。
            this.picTextDisp.Width = this.panelTextDisp.Width - 20 - 3;
            // 実質の Image(絵、写真) 出力装置を用意
            int ImgH = (MaxGyouSu + 10) * 15;  // MaxGyouSu + Margin10
            int ImgW = this.panelTextDisp.Width + 50;
            myBitmap = new Bitmap(ImgW, ImgH);
            Graphics g = Graphics.FromImage(myBitmap);
            // フォントデザインを用意
            string MojiName = "ＭＳ ゴシック";
            Font Font8 = new Font(MojiName, 8, FontStyle.Regular);
            Font Font9 = new Font(MojiName, 9, FontStyle.Regular);
            Font Font12 = new Font(MojiName, 12, FontStyle.Regular);
            Font Font8b = new Font(MojiName, 8, FontStyle.Bold);
            Font Font9b = new Font(MojiName, 9, FontStyle.Bold);
            Font Font12b = new Font(MojiName, 12, FontStyle.Bold);
            Font Font8i = new Font(MojiName, 8, FontStyle.Italic);
            Font Font9i = new Font(MojiName, 9, FontStyle.Italic);
            Font Font12i = new Font(MojiName, 12, FontStyle.Italic);
            // Line heights are measured once per size from a single full-width character and
            // truncated to int. Bold and italic variants reuse the height of their regular size.
            int TH = (int)g.MeasureString("あ", Font8).Height;  // タイトル文字の高さ
            int CH = (int)g.MeasureString("あ", Font9).Height;  // 標準文字の高さ
            int FH = (int)g.MeasureString("あ", Font12).Height; // フォーム指定文字の高さ

            // 変数宣言
            string TL = "";   // 前回の１行
            string T;    // １行zone
            string T_CODE;
            string FCODE;
            string IMGJUST;
            Font SelectFont = null;
            int Xadd = 15;  //余白（幅）
            int Yadd = 10;  //余白（高さ）
            int YTWin = 0;
            int gg = 0;
            int i;
            for (i = 0; i <= MaxGyouSu; i++)
            {
                // テキストファイル末尾の \r\n を無視する
                T = sc.aMojiToridasi_ZanReturn("", "\r\n", ref DispText);
                T = T.TrimEnd();
                T_CODE = "";
                FCODE = "";
                IMGJUST = "";
                // Lines without a size tag use the 9-point font and its measured height.
                SelectFont = Font9;
                YTWin = CH;
                // 標準色
                // ヘルプ専用タグ変換の準備
                // フォーム指定
                if (sc.aInstr(T, "<F0>") > 0)
                {
                    FCODE = "<F0>";
                    T = sc.aMojiRetuOkikae(T, FCODE, "");
                    SelectFont = Font8;
                    YTWin = TH;
                }
                if (sc.aInstr(T, "<F1>") > 0)
                {
                    FCODE = "<F1>";
                    T = sc.aMojiRetuOkikae(T, FCODE, "");
                    SelectFont = Font9;
                    YTWin = CH;
                }
                if (sc.aInstr(T, "<F2>") > 0)
                {
                    FCODE = "<F2>";
                    T = sc.aMojiRetuOkikae(T, FCODE, "");
                    SelectFont = Font12;
                    YTWin = FH;
                }
                // フォーム指定と重なる指定。それらタグの指定は先に行う（変更）
                // FB 太字
                if (sc.aInstr(T, "<FB>") > 0)
                {
                    IMGJUST = "<FB>";
                    T = sc.aMojiRetuOkikae(T, IMGJUST, "");
                    switch (FCODE)
                    {
                        case "<F0>":
                            SelectFont = Font8b;
                            break;

                        case "<F2>":
                            SelectFont = Font12b;
                            break;

                        default:
                            SelectFont = Font9b;
                            break;
                    }
                }
                // FI 斜体
                if (sc.aInstr(T, "<FI>") > 0)
                {
                    IMGJUST = "<FI>";
                    T = sc.aMojiRetuOkikae(T, IMGJUST, "");
                    switch (FCODE)
                    {
                        case "<F0>":
                            SelectFont = Font8i;
                            break;

                        case "<F2>":
                            SelectFont = Font12i;
                            break;

                        default:
                            SelectFont = Font9i;
                            break;
                    }
                }
                // 色指定
                if (sc.aInstr(T, "<CB>") > 0)
                {
                    T_CODE = "<CB>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 青
                }
                if (sc.aInstr(T, "<Cb>") > 0)
                {
                    T_CODE = "<Cb>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 暗い青
                }
                if (sc.aInstr(T, "<CR>") > 0)
                {
                    T_CODE = "<CR>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 赤
                }
                if (sc.aInstr(T, "<Cr>") > 0)
                {
                    T_CODE = "<Cr>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 暗い赤
                }
                if (sc.aInstr(T, "<CG>") > 0)
                {
                    T_CODE = "<CG>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 緑
                }
                if (sc.aInstr(T, "<CY>") > 0)
                {
                    T_CODE = "<CY>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 暗い黄色
                }
                if (sc.aInstr(T, "<CC>") > 0)
                {
                    T_CODE = "<CC>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 暗い青緑
                }
                if (sc.aInstr(T, "<CM>") > 0)
                {
                    T_CODE = "<CM>";
                    T = sc.aMojiRetuOkikae(T, T_CODE, "");
                    // 暗い紫
                }
                // 位置調整
                if (sc.aInstr(T, "<MC>") > 0)
                {
                    IMGJUST = "<MC>";
                    T = sc.aMojiRetuOkikae(T, IMGJUST, "");
                }
                if (sc.aInstr(T, "<MR>") > 0)
                {
                    IMGJUST = "<MR>";
                    T = sc.aMojiRetuOkikae(T, IMGJUST, "");
                }
                // 位置調整
                if (IMGJUST == "<MC>")
                {
                    switch (FCODE)
                    {
                        case "<F0>":
                            T = sc.aMidSpaRyori(T.Trim(), 61);
                            break;

                        case "<F2>":
                            T = sc.aMidSpaRyori(T.Trim(), 40);
                            break;

                        default:
                            T = sc.aMidSpaRyori(T.Trim(), 54);
                            break;
                    }
                }
                if (IMGJUST == "<MR>")
                {
                    switch (FCODE)
                    {
                        case "<F0>":
                            T = sc.aLeftSpa(T.Trim(), 61);
                            break;

                        case "<F2>":
                            T = sc.aLeftSpa(T.Trim(), 40);
                            break;

                        default:
                            T = sc.aLeftSpa(T.Trim(), 54);
                            break;
                    }
                }
                // 出力
                switch (T_CODE)
                {
                    // 青
                    case "<CB>":
                        g.DrawString(T, SelectFont, Brushes.Blue, Xadd, Yadd);
                        break;
                    // 暗い青
                    case "<Cb>":
                        g.DrawString(T, SelectFont, Brushes.DarkBlue, Xadd, Yadd);
                        break;
                    // 赤
                    case "<CR>":
                        g.DrawString(T, SelectFont, Brushes.Red, Xadd, Yadd);
                        break;

                    // 暗い赤
                    case "<Cr>":
                        g.DrawString(T, SelectFont, Brushes.Brown, Xadd, Yadd);
                        break;

                    // 緑
                    case "<CG>":
                        g.DrawString(T, SelectFont, Brushes.DarkGreen, Xadd, Yadd);
                        break;

                    case "<CY>":
                        g.DrawString(T, SelectFont, Brushes.Olive, Xadd, Yadd);
                        break;

                    case "<CC>":
                        g.DrawString(T, SelectFont, Brushes.DarkCyan, Xadd, Yadd);
                        break;

                    case "<CM>":
                        g.DrawString(T, SelectFont, Brushes.DarkMagenta, Xadd, Yadd);
                        break;

                    // 標準色
                    default:
                        g.DrawString(T, SelectFont, Brushes.Black, Xadd, Yadd);
                        break;
                }
                // The next line starts one measured height lower. For example, if CH measures 12,
                // three untagged lines are drawn at y = 10, 22 and 34, leaving `Yadd` at 46.
                Yadd = Yadd + YTWin;
                // `TL` starts empty, so if the first line empties `DispText` the loop stops after
                // drawing it. Otherwise the loop stops when the remaining text equals the value
                // left by the previous iteration, or after `MaxGyouSu` + 1 lines.
                if (TL == DispText)
                {
                    break;
                }
                else
                {
                    TL = DispText;
                }
            }
            // The picture height is the text bottom plus 20, but never less than the panel height
            // minus 1. For example, `Yadd` 610 gives 630, while `Yadd` 100 gives 251 for a 252
            // panel; this height sets the panel's scroll range.
            gg = Yadd + 20;
            if (gg < this.panelTextDisp.Height - 1)
            {
                gg = this.panelTextDisp.Height - 1;
            }
            picTextDisp.Height = gg;
            // The previous image is disposed before being replaced, so repeated right-click
            // reloads do not accumulate bitmaps.
            if (picTextDisp.Image != null)
            {
                picTextDisp.Image.Dispose();
                picTextDisp.Image = null;
            }
            picTextDisp.Image = myBitmap;
            myBitmap = null;
            // Fonts and the Graphics object are created on every call, so they are all disposed
            // here once the bitmap is handed over.
            Font8.Dispose();
            Font9.Dispose();
            Font12.Dispose();
            Font8b.Dispose();
            Font9b.Dispose();
            Font12b.Dispose();
            Font8i.Dispose();
            Font9i.Dispose();
            Font12i.Dispose();
            g.Dispose();
        }
        //▼▼▼ ハンドルされないイベントの記入部 ▼▼▼
        //▼▼▼  picColorTextDisp_MouseDown ▼▼▼
        private void picTextDisp_MouseDown(object sender, MouseEventArgs e)
        {
            // ドラッグ開始の位置取得
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The start point is only recorded here and is not updated during the drag, so
                // each move is measured from where the button went down.
                mousePoint1 = new Point(e.X, e.Y);
            }
            // 右クリック
            if (e.Button == MouseButtons.Right)
            {
                // Right-click rereads the help file and redraws from the top, so edits to the file
                // show without reopening the form.
                sub_Load();
            }
        }
        //▼▼▼  picColorTextDisp_MouseMove ▼▼▼
        private void picTextDisp_MouseMove(object sender, MouseEventArgs e)
        {
            // ドラッグ中
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // The getter returns negated offsets while the setter takes positive ones, hence
                // the `* -1`. Example: the getter returns -100, the start is at 50 and the mouse
                // is at 40. Then Y = 10, Y2 = -110, and the panel is set to 110, scrolling down by
                // 10 as the mouse moves up.
                mousePoint2 = this.panelTextDisp.AutoScrollPosition;
                //変化量を計算する
                int Y = mousePoint1.Y - e.Y;
                //いままでのスクロール位置Yから変位量を元にして、新しいスクロール位置Yを計算する
                int Y2 = mousePoint2.Y - Y;
                //マイナスの値を指定すると、向きが逆になる
                this.panelTextDisp.AutoScrollPosition = new Point(0, Y2 * -1);
            }
        }
        //▼▼▼  X_Help2_MouseWheel ▼▼▼
        private void X_Help2_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel notch moves by 30 pixels whatever the Delta size. Example: the getter
            // returns -100; wheel up gives -70 and sets 70, scrolling toward the top, while wheel
            // down gives -130 and sets 130.
            mousePoint2 = this.panelTextDisp.AutoScrollPosition;
            //変化量を計算する
            int Y2 = mousePoint2.Y;
            if (e.Delta > 0)
            {
                Y2 += 30;
            }
            else
            {
                Y2 -= 30;
            }
            //マイナスの値を指定すると、向きが逆になる
            this.panelTextDisp.AutoScrollPosition = new Point(0, Y2 * -1);
        }
        private void laURL1_Click(object sender, System.EventArgs e)
        {
            // `Refresh` makes the wait cursor appear before `sc.aStartExeName` runs. The address
            // comes from the help file's `UrA1` tag, not from the label's designer text.
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            sc.aStartExeName(gURL_Addr1);
            this.Cursor = Cursors.Default;
        }
        private void laURL2_Click(object sender, System.EventArgs e)
        {
            // Same as the first link, but using the address from the `UrA2` tag.
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            sc.aStartExeName(gURL_Addr2);
            this.Cursor = Cursors.Default;
        }
    }
}

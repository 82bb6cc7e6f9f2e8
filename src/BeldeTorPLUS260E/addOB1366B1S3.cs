/*
 * Drives the operator window of a number-calling board. The operator toggles numbered buttons and
 * presses the decision button. The chosen numbers are then pushed to one of two display forms,
 * with a chime, a blink of the changed numbers and a JPEG screenshot of the display screen when
 * something changed. On load the form reads a settings file into main_subline by line index,
 * parses fixed positions of it into the mot_Comb fields, places and shows the display form, and
 * starts timer3 for a first capture. The bTN array is the shared state: Buttons_Click,
 * decision_btn_Flag and Batch_finished write it, and d_set_max then d_set_wait read it to build
 * the strings in d_Display_c that subDSP_suji and operat_moji show. The resolution value picks
 * formDSP or formDSP1280 for most display writes, so it must be read before ControlNameSet or any
 * display update runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Imaging;

namespace BeldeTorPLUS260E
{
    /// <summary>
    ///
    /// </summary>
    public partial class addOB1366B1S3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Selection state per numbered button, indexed by the number parsed from the button's
        /// text: 0 is unselected, 2 is chosen but not yet confirmed, and 1 is confirmed. Slots 1 to
        /// 1000 are the numbers. set_initial puts 1 in slot 0 and clears slot 1001, which is where
        /// the downward scan in d_set_max starts, so Break_num stays at most 1000.
        /// </summary>
        private int[] bTN = new int[1002];
        /// <summary>
        /// Strings shown in the display slots: index 0 is the current number and 1 to 3 are the
        /// next waiting numbers; an empty string leaves a slot blank. Only indexes 0 to 3 are
        /// written.
        /// </summary>
        private string[] d_Display_c = new string[5];
        /// <summary>
        /// Raw lines of the settings file and, in main_subline, each line with its first 11
        /// characters cut off. Both are indexed from 1 so that index n is line n, and the rest of
        /// the form reads settings by those fixed line numbers.
        /// </summary>
        private string[] main_line = new string[28];
        private string[] main_subline = new string[28];
        private string[] ST_number = new string[3];
        /// <summary>
        /// Copy of d_Display_c taken just before d_set_max and d_set_wait overwrite it, so
        /// FlashPlace can tell which slots got a new value.
        /// </summary>
        private string[] BF_Display_c = new string[5];
        /// <summary>
        /// The four number text boxes of whichever display form resolution selects; FlashPlace
        /// recolours them through this array instead of branching on resolution.
        /// </summary>
        private Control[] ControlName = new Control[5];
        /// <summary>
        /// Number of attached screens, read once when the form is created; a value of 1 skips
        /// screen placement and the screenshot path.
        /// </summary>
        private int iCount = System.Windows.Forms.Screen.AllScreens.Length;
        /// <summary>
        /// Both display forms are created up front; only the one chosen by resolution is shown,
        /// though the colour text is written to both.
        /// </summary>
        private DSPboardM1 formDSP = new DSPboardM1();
        private DSPboardM2 formDSP1280 = new DSPboardM2();
        /// <summary>
        /// Replaced by a new SoundPlayer on every PlaySound call.
        /// </summary>
        private System.Media.SoundPlayer player = null;
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// KenKen起動時起動フォーム
        /// </summary>
        public addOB1366B1S3()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters. The settings must be read before ControlNameSet and the display
        /// calls, because those branch on resolution. Batch_finished applies the mot_Comb3 batch
        /// selection to bTN before any decision press. timer3 is started last so the first
        /// screenshot is taken only after the display form is shown.
        /// </summary>
        private void addOB1366B1S3_Load(Object sender, EventArgs e)
        {
            // 処理開始
            // 初期設定 main
            set_initial();

            // config.ini の初期読み取り
            main_textRead();

            // 設定読み取り
            main_readdataSet();

            // クライアント機能
            if (iCount == 1)
            {
            }
            else
            {
                // With a second screen, mot_Comb9 0 puts both display forms at the top-left of
                // screen 1 and any other value puts them at screen 0; CaptureSelect makes the same
                // choice when picking which screen to capture.
                if (mot_Comb9 == 0)
                {
                    // Form2を表示する画面を二番目の画面に変更する
                    System.Windows.Forms.Screen scr = System.Windows.Forms.Screen.AllScreens[1];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = scr.Bounds.Location;
                    // Form2を表示する画面を二番目の画面に変更する
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = scr.Bounds.Location;
                }
                else
                {
                    // Form2を表示する画面を変更する(1台目で表示)
                    System.Windows.Forms.Screen scr = System.Windows.Forms.Screen.AllScreens[0];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = scr.Bounds.Location;
                    // Form2を表示する画面を変更する
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = scr.Bounds.Location;
                }
            }

            // コントロールの定義
            ControlNameSet();

            // サブ表示設定
            subDSP_suji();

            // 初期状態設定
            Batch_finished();

            // サブ表示設定
            subDSP_moji();

            // 背景と画像を初期設定に
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            // 一時的なTextBox14非表示
            textBox14.Visible = false;

            // エラー回避
            if (iCount != 1)
            {// 2台目がある場合（機能0）
                pictureBox2.SendToBack();
            }

            // 解像度を判定表示
            if (resolution == 0)
            {
                // Shows the display form chosen by resolution; subDSP_suji and subDSP_moji have
                // already called Show on it.
                formDSP.Show();
            }
            else
            {
                formDSP1280.Show();
            }

            // スマホ用アップロードフォルダの存在確認
            if (Directory.Exists(up_path))
            {
                // 問題なし
            }
            else
            {
                // A missing upload folder is only reported when phone notification (mot_Comb10 1)
                // is on. The program folder is then used instead, so the later JPEG saves to
                // up_path target an existing folder.
                if (mot_Comb10 == 1)
                {
                    // フォーカス移動
                    Button1001.Focus();
                    // 保存フォルダが存在しない場合にメッセージ
                    MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
                    // 暫定的に本ソフトのフォルダを指定してエラー回避
                    up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                }
            }

            // ソフト再起動時の設定を作成
            reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+Keep";

            // ここまで起動プロセス
            timer3.Start();
        }

        /// <summary>
        /// 初期状態設定 main
        /// </summary>
	    private void set_initial()
        {
            // フォルダ有無確認 wavFileCheck を使用
            wavFileCheck();

            // 案内ボタン選択状態解除ボタン　enter_blink_off を使用
            enter_blink_off();

            // 次番号にマーク
            bTN[0] = 1;

            // waitマークを解除
            bTN[1001] = 0;

            // diff
            diff = 2;

            // 更新時間
            update_time = "更新時間";

            // 操作画面に文字列設定
            operat_moji();

            // 表示用配列初期化
            for (int i = 0; i <= 3; i++)
            {
                d_Display_c[i] = "";
            }
        }

        /// <summary>
        /// ControlName セット
        /// </summary>
        private void ControlNameSet()
        {
            // Must run after main_readdataSet, which sets resolution. The boxes are looked up by
            // name in the chosen form's top-level Controls collection, so a name not found there
            // gives null and FlashPlace would fail on it.
            if (resolution == 0)
            {
                ControlName[0] = formDSP.Controls["textBox0"];
                ControlName[1] = formDSP.Controls["textBox1"];
                ControlName[2] = formDSP.Controls["textBox2"];
                ControlName[3] = formDSP.Controls["textBox3"];
            }
            else
            {
                ControlName[0] = formDSP1280.Controls["textBox0"];
                ControlName[1] = formDSP1280.Controls["textBox1"];
                ControlName[2] = formDSP1280.Controls["textBox2"];
                ControlName[3] = formDSP1280.Controls["textBox3"];
            }
        }

        /// <summary>
        /// config.ini 読み込みとセット
        /// </summary>
        private void main_textRead()
        {
            // Reads configPLUS260.ini from the program folder; StreamReader throws
            // FileNotFoundException if it is missing.
            string txtfile;

            // カレントフォルダの取得
            string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // カレントフォルダとファイル名結合
            txtfile = System.IO.Path.Combine(textDir, @"configPLUS260.ini");

            // Starts at 1 so that line n of the file lands in main_line[n].
            int ii = 1;

            // text ファイル読み込み と 設定値切り出し
            using (var sr = new StreamReader(txtfile))
            {
                // The end-of-file null is also stored into main_line[ii], so with 28 slots the
                // file may have at most 26 lines; a 27th line would make that final store index
                // past the array.
                while ((main_line[ii] = sr.ReadLine()) != null)
                {
                    // Every line must be at least 11 characters long, or Substring throws
                    // ArgumentOutOfRangeException; each setting's value starts at character 11.
                    main_subline[ii] = main_line[ii].Substring(11);
                    ii++;
                }
            }
        }

        /// <summary>
        /// config.ini 設定読み取りmain
        /// </summary>
        private void main_readdataSet()
        {
            string[] sub_line = new string[5];
            // カレントフォルダの取得
            string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // フォント名
            sub_line[1] = main_subline[1];
            sub_line[2] = main_subline[2];
            sub_line[3] = main_subline[3];
            sub_line[4] = main_subline[4];

            // 起動番号
            ST_number[1] = main_subline[15].Substring(2);
            ST_number[2] = main_subline[15].Substring(0, 1);

            // 文章
            textBox11.Text = main_subline[8];
            textBox12.Text = main_subline[9];

            // 一時停止中表示
            textBox13.Text = ST_number[1];
            if (ST_number[2] == "9")
            {
                // 案内ボタンを見えないように操作
                button1000.Visible = false;
            }

            // 色指定
            Form_Color = main_subline[7].Substring(0, 1);

            // 一括表示
            mot_Comb3 = Convert.ToInt32(main_subline[17].Substring(0, 1));

            // 全グレー
            mot_Comb4 = Convert.ToInt32(main_subline[18].Substring(0, 1));

            // 表示選択
            mot_Comb9 = Convert.ToInt32(main_subline[21].Substring(0, 1));

            // ショートカット
            mot_Comb7 = Convert.ToInt32(main_subline[23].Substring(0, 2));

            // 聞こえる機能
            mot_Comb8 = Convert.ToInt32(main_subline[22].Substring(0, 1));

            // NumBlink
            NumBlink = Convert.ToInt32(main_subline[14].Substring(0, 1));

            // SortFlg ソートするかしないか
            SortFlg = Convert.ToInt32(main_subline[20].Substring(0, 1));

            // 解像度
            resolution = Convert.ToInt32(main_subline[19].Substring(0, 1));

            // 色指定の数値
            mot_Comb12 = Convert.ToInt32(main_subline[7].Substring(0, 1));

            // スマホ通知するかしないか
            mot_Comb10 = Convert.ToInt32(main_subline[24].Substring(0, 1));

            // アップロードPath
            up_path = main_subline[25].Substring(0);
            // Only the exact strings c:\ and C:\ are treated as unset and replaced by the program
            // folder; any other value is kept as given.
            if (up_path == "c:\\" || up_path == "C:\\")
            {
                // config内容が初期状態ならカレントフォルダで置き換え
                up_path = textDir;
            }
        }

        /// <summary>
        /// フォルダ有無確認
        /// </summary>
        private void wavFileCheck()
        {
            // カレントフォルダの取得
            string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // If chime00.wav is missing, it is created as a copy of sample.wav so PlaySound finds
            // it; File.Copy throws if sample.wav is also missing.
            string defaultWav = System.IO.Path.Combine(textDir, @"sample.wav");
            string chime00Wav = System.IO.Path.Combine(textDir, @"chime00.wav");

            // 存在チェック
            if (File.Exists(chime00Wav))
            {
                // 存在する
            }
            else
            {
                // ファイルを作成　ファイルが存在しても強制上書き
                File.Copy(defaultWav, chime00Wav, true);
            }
        }

        /// <summary>
        /// ボタンクリック時の処理
        /// </summary>
        private void Buttons_Click(object sender, System.EventArgs e)
        {
            // The button text must be a plain integer from 0 to 1001, because it is both parsed
            // and used as the bTN index; non-numeric text throws FormatException.
            string senderTexts = ((Button)sender).Text;
            // Button数値
            int senderInt = int.Parse(senderTexts);
            // 色参照ステータス
            switch (bTN[senderInt])
            {
                // An unselected number becomes a pending choice (2) shown in Salmon;
                // decision_btn_Flag confirms it to 1 only when the decision button is pressed.
                case 0:
                    // 色 "Salmon";
                    ((Control)sender).BackColor = System.Drawing.Color.Salmon;
                    // 色指定 0 > 2
                    bTN[senderInt] = 2;
                    break;
                // Clicking a confirmed (1) or pending (2) number clears it back to 0 and
                // AliceBlue, so a second click undoes a selection. In every case diff becomes 1,
                // so the next decision press plays the chime and blinks.
                case 1:
                    // 色 "AliceBlue";
                    ((Control)sender).BackColor = System.Drawing.Color.AliceBlue;
                    bTN[senderInt] = 0;
                    break;
                case 2:
                    // 色 "AliceBlue";
                    ((Control)sender).BackColor = System.Drawing.Color.AliceBlue;
                    bTN[senderInt] = 0;
                    break;
            }
            // 案内ボタン点灯
            enter_blink_on();

            // diff をセット
            diff = 1;
        }

        /// <summary>
        /// 決定ボタンの Salmon 判定
        /// </summary>
        private void decision_btn_Flag()
        {
            // 全TabPageをループ処理する
            foreach (TabPage tp in TabControl1.TabPages)
            {
                // TabPageの全コントロールをループ処理する
                foreach (Control ctrl in tp.Controls)
                {
                    // Colour is compared by name. Color.Salmon reports the name "Salmon", so every
                    // Salmon button directly on a tab page turns SpringGreen, whether it was
                    // clicked or pre-coloured by Batch_finished.
                    Color ColGet = ctrl.BackColor;
                    string sColor = ColGet.Name;
                    if (ctrl is Button && sColor == "Salmon")
                    {
                        // Salmon:選択色をSpringGreen:確定色に切り替える
                        ctrl.BackColor = System.Drawing.Color.SpringGreen;
                    }
                }
            }
            // 値確定のため bTN2向け
            for (int i = 1; i <= 1000; i++)
            {
                // 値2を1に戻す
                if (bTN[i] == 2)
                {
                    // 色指定 2 > 1
                    bTN[i] = 1;
                }
            }
        }

        /// <summary>
        /// d_sub_max auto で作成
        /// </summary>
        private void d_set_max()
        {
            // 表示バッファ移動
            BF_Display_c[0] = d_Display_c[0];

            // 初期値をセット
            Break_num = 1001;

            // 次の案内番号を表示textBox0に表示　番号があるかの確認
            for (int i = 1001; i >= 1; i--)
            {
                // auto値が1の案を探して左ボタンにセットする
                if (bTN[i] == 0)
                {
                    // 計算 ブレーク番号を作成
                    Break_num = i - 1;
                }
            }

            // 100件単位
            comb01 = int.Parse(ST_number[2]);

            // ブレーク番号用ワーク1
            int numwithFlag;
            // Break_num is one less than the lowest index whose state is 0: the loop above runs
            // downward and the last match wins, so it marks the end of the unbroken run of
            // selected numbers from 1. For example, states 1,1,1,0 at 1 to 4 give 3, and with
            // comb01 2 the shown number is "2003".
            numwithFlag = Break_num;
            numwithFlag += comb01 * 1000;

            // 次の表示番号を作成
            d_Display_c[0] = numwithFlag.ToString().Trim();

            // エラー回避
            int ketaMod1000;
            int kuriagaru;
            // Break_num can only be 0 to 1000 here, so this test is true only when it is 0,
            // meaning number 1 is not selected. The current-number slot is then left blank instead
            // of showing comb01*1000. 1000 is still shown, because 1000/1000 is 1.
            ketaMod1000 = Break_num % 1000;
            kuriagaru = Break_num / 1000;
            if (ketaMod1000 == 0 && kuriagaru < 1)
            {
                d_Display_c[0] = "";
            }
        }


        /// <summary>
        /// d_sub_wait auto で作成
        /// </summary>
        private void d_set_wait()
        {
            // 待ち番号操作用の定義
            int d_set, intCount;
            // brkn[1] to brkn[4] receive up to four confirmed numbers after Break_num; 10001 marks
            // an empty slot because it is above any index and sorts last. brkn[0] is fixed at 0
            // for the current-number slot.
            int[] brkn = new int[5];

            // ワークスペースを初期化
            for (int i = 1; i <= 3; i++)
            {
                // 最大値を入力しておく
                brkn[i] = 10001;
                // 表示バッファ移動
                BF_Display_c[i] = d_Display_c[i];
            }

            // TextBox0 待ち番号は無し
            brkn[0] = 0;

            // 配列brkn２番目から
            d_set = Break_num + 1;
            intCount = 1;


            // おそらく、配列パターンは4の固定で進む
            while (d_set <= 1000 && intCount < 5)
            {
                // Only state 1 counts, so pending (2) numbers are ignored; this is why
                // decision_btn_Flag must run first. The loop stops at number 1000 or after four
                // matches. For example, Break_num 3 with 5, 7, 8 and 9 confirmed fills brkn[1..4]
                // with 5, 7, 8, 9.
                if (bTN[d_set] == 1)
                {
                    // 数値格納
                    brkn[intCount] = d_set;
                }

                if (bTN[d_set] == 1)
                {
                    // 値格納後に +1
                    intCount += 1;
                }

                // 比較要素を進める
                d_set += 1;

            }

            // 4つ目の待ち状態の次ある数値を演算する
            overNum = brkn[4] + comb01 * 1000;
            // 変数文字化
            str_overNum = overNum.ToString();

            // 最後の配列に値が入っているのが判定
            if (brkn[4] == 0)
            {
                // brkn[4] still 0 means fewer than four numbers were found. It is set to 10001 so
                // the sort keeps it last and the hidden-number notice below stays off.
                brkn[4] = 10001;
            }

            // 以下多値ソート処理
            Array.Sort(brkn);
            // ここまで簡易ソート

            // TextBox14 速報の見えない番号用
            if (brkn[4] != 10001)
            {
                // 一時的な設定
                textBox14.Text = str_overNum + "以上の番号は表示されません";
                // A fourth waiting number exists but only three slots are shown, so textBox14 says
                // that numbers from that one on are not shown. In the example above it reads 9
                // plus comb01*1000.
                textBox14.Visible = true;
            }
            else
            {
                textBox14.Visible = false;
            }

            // 活性ボタンに数値を設定
            for (int i = 1; i < 4; i++)
            {
                // 次の案内番号を表示Buttonに表示する
                d_set = brkn[i];
                // Slots 1 to 3 take the three lowest waiting numbers plus comb01*1000, so 5, 7, 8
                // with comb01 2 become "2005", "2007", "2008"; a 10001 placeholder becomes an
                // empty string instead.
                d_set += comb01 * 1000;
                d_Display_c[i] = d_set.ToString().Trim();
                if (brkn[i] == 10001)
                {
                    // エラー回避
                    d_Display_c[i] = "";
                }
            }

            // サブ表示を更新
            subDSP_suji();
        }

        /// <summary>
        /// config.ini 値をサブ画面に設定
        /// </summary>
        private void subDSP_moji()
        {
            // 解像度を判定
            if (resolution == 0)
            {
                // サブ画面に文字列を設定
                formDSP.textBox11.Text = main_subline[8];
                formDSP.textBox12.Text = main_subline[9];
                formDSP.Show();
            }
            else
            {
                // サブ画面に文字列を設定
                formDSP1280.textBox11.Text = main_subline[8];
                formDSP1280.textBox12.Text = main_subline[9];
                formDSP1280.Show();
            }
        }

        /// <summary>
        /// サブ画面に数値セットm
        /// </summary>
        private void subDSP_suji()
        {
            // 解像度を判定
            if (resolution == 0)
            {
                // サブ画面表示を制御 数値セット
                formDSP.textBox0.Text = d_Display_c[0];
                // Writes the four number strings and the update-time text to the chosen display
                // form; this runs at startup and after every recomputation in d_set_wait.
                formDSP.textBox1.Text = d_Display_c[1];
                formDSP.textBox2.Text = d_Display_c[2];
                formDSP.textBox3.Text = d_Display_c[3];
                formDSP.textBox77.Text = update_time;
                formDSP.textBox14.Focus();
                formDSP.Show();
            }
            else
            {
                // サブ画面表示を制御 数値セット
                formDSP1280.textBox0.Text = d_Display_c[0];
                formDSP1280.textBox1.Text = d_Display_c[1];
                formDSP1280.textBox2.Text = d_Display_c[2];
                formDSP1280.textBox3.Text = d_Display_c[3];
                formDSP1280.textBox77.Text = update_time;
                formDSP1280.textBox14.Focus();
                formDSP1280.Show();
            }
        }

        /// <summary>
        /// 小画面の数値表示
        /// </summary>
        private void operat_moji()
        {
            // 操作画面のボタンにセットする
            button2000.Text = d_Display_c[0];
            // Mirrors the four display strings on the operator's own buttons 2000 to 2003.
            button2001.Text = d_Display_c[1];
            button2002.Text = d_Display_c[2];
            button2003.Text = d_Display_c[3];
        }

        /// <summary>
        /// 一括表示か通常に まとめて戻す処理
        /// </summary>
        private void Batch_finished()
        {
            // Resets every number to 0, then pre-selects the first mot_Comb3*100 numbers as
            // confirmed (1); for example, mot_Comb3 3 marks 1 to 300. Values above 10 would make
            // the later loop index past bTN's 1002 slots.
            int back_num = mot_Comb3 * 100;

            // bTNを初期化
            for (int i = 1; i <= 1000; i++)
            {
                bTN[i] = 0;
            }

            // 色フラグをクリア
            foreach (TabPage tp in TabControl1.TabPages)
            {
                // TabPageの全コントロールをループ処理する
                foreach (Control ctrl in tp.Controls)
                {
                    if (ctrl is Button)
                    {
                        // All buttons on the tab pages, including any with the text 決定, return to
                        // AliceBlue before the batch colouring.
                        ctrl.BackColor = System.Drawing.Color.AliceBlue;
                    }
                }
            }

            // tabPage を指定
            string tabpage = "tabPage" + mot_Comb3.ToString();

            // 全TabPageをループ処理する
            foreach (TabPage tp in TabControl1.TabPages)
            {
                // 一括を解除する場合
                if (mot_Comb3 == 0)
                {
                    // With mot_Comb3 0 no tab is coloured, and bTN stays all 0 because back_num is
                    // 0.
                    break;
                }

                // TabPageの全コントロールをループ処理する
                foreach (Control ctrl in tp.Controls)
                {
                    // ボタンに対して行われます
                    if (ctrl is Button && ctrl.Text != "決定")
                    {
                        // Batchが0以外なら色変更
                        ctrl.BackColor = System.Drawing.Color.Salmon;
                    }
                }

                // TabPage名 と 指定数値 が一致を確認
                // Tabs are coloured in tab order up to and including the one named "tabPage" plus
                // mot_Comb3. If no tab has that name, all tabs are coloured.
                if (tp.Name == tabpage)
                {
                    // 同値確認時 抜ける
                    break;
                }
            }

            // bTN値を1へ
            for (int i = 1; i <= back_num; i++)
            {
                // comb3項目 実装で1にしている
                bTN[i] = 1;
            }

            // dText 表示ワーク配列の初期化
            for (int i = 0; i <= 3; i++)
            {
                // 表示用ボタンセット
                d_Display_c[i] = "";
            }

            // 案内ボタン点滅解除ボタン　enter_blink_off を使用
            if (mot_Comb3 == 0 && diff == 2)
            {
                // set_initial leaves diff at 2, so at startup with no batch the blink stays off
                // and diff becomes 0. Otherwise blinking is turned on and diff set to 1, so the
                // next decision press plays the chime and refreshes the capture.
                enter_blink_off();
                diff = 0;
            }
            else
            {
                enter_blink_on();
                diff = 1;
            }
        }

        /// <summary>
        /// サウンド 再生
        /// </summary>
        private void PlaySound()
        {
            // カレントフォルダの取得
            string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // カレントフォルダとファイル名結合
            string sWave = System.IO.Path.Combine(textDir, @"chime00.wav");

            // サウンドファイルを読み込む
            player = new SoundPlayer(sWave);

            // サウンドを再生する
            player.Play();
        }

        /// <summary>
        /// 案内ボタン点滅解除ボタン
        /// </summary>
        private void enter_blink_off()
        {
            // Stops the blink timer, hides textBox0 and puts the ten guide buttons back to
            // AliceBlue, so no pending-change cue is left on the form.
            blin = 0;
            timer1.Enabled = false;
            textBox0.Visible = false;

            // ボタンの色を戻す
            Button1001.BackColor = System.Drawing.Color.AliceBlue;
            button1002.BackColor = System.Drawing.Color.AliceBlue;
            button1007.BackColor = System.Drawing.Color.AliceBlue;
            button1008.BackColor = System.Drawing.Color.AliceBlue;
            button1009.BackColor = System.Drawing.Color.AliceBlue;
            button1010.BackColor = System.Drawing.Color.AliceBlue;
            button1011.BackColor = System.Drawing.Color.AliceBlue;
            button1012.BackColor = System.Drawing.Color.AliceBlue;
            button1013.BackColor = System.Drawing.Color.AliceBlue;
            button1014.BackColor = System.Drawing.Color.AliceBlue;
        }

        /// <summary>
        /// 案内ボタンチラチラ エンターボタンを押した時
        /// </summary>
        private void enter_blink_on()
        {
            // blin 1 makes the first timer1 tick paint the buttons HotPink and show textBox0; from
            // then on each tick alternates.
            blin = 1;
            timer1.Enabled = true;
        }

        /// <summary>
        /// ボタンブリンク処理
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // 変数で分岐
            switch (blin)
            {
                // Each tick flips blin, so the guide buttons alternate between AliceBlue and
                // HotPink and textBox0 toggles with them at timer1's interval.
                case 0:
                    textBox0.Visible = false;
                    // ボタンブリンク
                    Button1001.BackColor = System.Drawing.Color.AliceBlue;
                    button1002.BackColor = System.Drawing.Color.AliceBlue;
                    button1007.BackColor = System.Drawing.Color.AliceBlue;
                    button1008.BackColor = System.Drawing.Color.AliceBlue;
                    button1009.BackColor = System.Drawing.Color.AliceBlue;
                    button1010.BackColor = System.Drawing.Color.AliceBlue;
                    button1011.BackColor = System.Drawing.Color.AliceBlue;
                    button1012.BackColor = System.Drawing.Color.AliceBlue;
                    button1013.BackColor = System.Drawing.Color.AliceBlue;
                    button1014.BackColor = System.Drawing.Color.AliceBlue;

                    // 次判定値
                    blin = 1;
                    break;
                case 1:
                    textBox0.Visible = true;
                    // ボタンブリンク
                    Button1001.BackColor = System.Drawing.Color.HotPink;
                    button1002.BackColor = System.Drawing.Color.HotPink;
                    button1007.BackColor = System.Drawing.Color.HotPink;
                    button1008.BackColor = System.Drawing.Color.HotPink;
                    button1009.BackColor = System.Drawing.Color.HotPink;
                    button1010.BackColor = System.Drawing.Color.HotPink;
                    button1011.BackColor = System.Drawing.Color.HotPink;
                    button1012.BackColor = System.Drawing.Color.HotPink;
                    button1013.BackColor = System.Drawing.Color.HotPink;
                    button1014.BackColor = System.Drawing.Color.HotPink;

                    // 次判定値
                    blin = 0;
                    break;
            }
        }

        /// <summary>
        /// 表示番号変更によるグレー点滅処理
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // BLKcounter starts at NumBlink*2 from the decision press and counts down by one per
            // tick. Odd values run FlashPlace, and even values restore the normal yellow and
            // white. With NumBlink 2 the ticks see 4, 3, 2, 1, 0: two flashes, ending on the
            // normal colours.
            if (BLKcounter % 2 != 0)
            {
                // 1の場合は奇数回目なのでFlashPlaceを走らせる
                FlashPlace();
            }
            else
            {
                if (resolution == 0)
                {
                    // 0 の場合は偶数回目なので元の黄色位置に戻す
                    formDSP.textBox0.ForeColor = System.Drawing.Color.Yellow;
                    formDSP.textBox1.ForeColor = System.Drawing.Color.White;
                    formDSP.textBox2.ForeColor = System.Drawing.Color.White;
                    formDSP.textBox3.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    // 0 の場合は偶数回目なので元の黄色位置に戻す
                    formDSP1280.textBox0.ForeColor = System.Drawing.Color.Yellow;
                    formDSP1280.textBox1.ForeColor = System.Drawing.Color.White;
                    formDSP1280.textBox2.ForeColor = System.Drawing.Color.White;
                    formDSP1280.textBox3.ForeColor = System.Drawing.Color.White;
                }
            }
            // The tick that sees 0 has already restored the colours above and only then stops the
            // timer.
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter -= 1;
            }
        }

        /// <summary>
        /// 念のため遅延させるタイマー処理
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // timer3 is a one-shot delay: it stops itself before capturing, so each Start yields
            // one screenshot after the display has had time to redraw.
            timer3.Stop();

            CaptureSelect();
        }

        /// <summary>
        /// 1秒後に数値が変わる処理変更時 サブルーチン
        /// </summary>
        private void FlashPlace()
        {

            // The current-number box turns black only when its text changed since the previous
            // decision.
            if (d_Display_c[0] != BF_Display_c[0])
            {
                ControlName[0].ForeColor = System.Drawing.Color.Black;
            }

            // 新規案内券に備えた
            for (int i = 1; i <= 3; i++)
            {
                // Waiting slots start black and are set back to white if their value was in any
                // previous waiting slot, so only newly added numbers flash. For example, previous
                // 5, 7, 8 and new 7, 8, 10 leave slots 1 and 2 white and flash slot 3. An empty
                // slot matches an earlier empty slot and stays white.
                ControlName[i].ForeColor = System.Drawing.Color.Black;
            }

            // TextBox1 と textBox0 が重複する場合はグレー表示になる
            for (int i = 1; i <= 3; i++)
            {
                for (int j = 1; j <= 3; j++)
                {
                    if (d_Display_c[i] == BF_Display_c[j])
                    {
                        // ControlName[1] オブジェクト指示
                        ControlName[i].ForeColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        /// <summary>
        /// update_time is written to the display by subDSP_suji, so this must run before
        /// d_set_wait; the timestamp is used only when phone notification is on.
        /// </summary>
        private void koushinTIME()
        {
            // 通知する場合
            if (mot_Comb10 == 1)
            {
                // 定義
                DateTime getTime = DateTime.Now;

                // 更新時間作成
                update_time = getTime.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }
        }

        /// <summary>
        /// Does nothing on a single screen; otherwise it captures the same screen the display form
        /// was placed on in the Load handler.
        /// </summary>
        private void CaptureSelect()
        {
            if (iCount != 1)
            {
                if (mot_Comb9 == 0)
                {
                    Secondary_Num_Capture();
                }
                else
                {
                    Primary_Num_Capture();
                }
            }
        }

        /// <summary>
        /// Copies the full bounds of screen 1 into a bitmap and saves it as imgPS.jpg in the
        /// program folder for pictureBox1. With notification on, it also saves the same bitmap to
        /// up_path, where a failure only shows a message.
        /// </summary>
        private void Secondary_Num_Capture()
        {
            //表示されているスクリーン
            System.Windows.Forms.Screen s = System.Windows.Forms.Screen.AllScreens[1];
            int mini_X = s.Bounds.X;
            int mini_Y = s.Bounds.Y;
            int mini_width = s.Bounds.Width;
            int mini_Height = s.Bounds.Height;

            //Bitmapオブジェクトの作成
            using (Bitmap bmp = new Bitmap(mini_width, mini_Height))
            {
                //BitmapからGraphicsオブジェクトを作成
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    //画面全体をコピーする
                    g.CopyFromScreen(new System.Drawing.Point(mini_X, mini_Y),
                        new System.Drawing.Point(0, 0), bmp.Size);
                    //リソースを解放する
                    g.Dispose();

                    string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string huSAVE = System.IO.Path.Combine(textDir, @"imgPS.jpg");
                    string huSAVE2 = System.IO.Path.Combine(up_path, @"番号案内.jpg");

                    // 画像 jpeg の場合
                    bmp.Save(huSAVE, ImageFormat.Jpeg);

                    // 画像をピクチャー box に貼り付ける
                    pictureBox1.ImageLocation = huSAVE;

                    // 通知画像を外部に送る
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            // Any exception from the upload save is caught so an unwritable folder
                            // does not end the capture; the local copy has already been written by
                            // then.
                            bmp.Save(huSAVE2, ImageFormat.Jpeg);
                        }
                        catch (Exception) //IOException e 指定もできる
                        {
                            // フォーカス移動
                            Button1001.Focus();
                            // 画像を保存できない場合にメッセージ
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same as Secondary_Num_Capture but for screen 0, used when mot_Comb9 is not 0.
        /// </summary>
        private void Primary_Num_Capture()
        {
            //表示されているスクリーン
            System.Windows.Forms.Screen s = System.Windows.Forms.Screen.AllScreens[0];
            int mini_X = s.Bounds.X;
            int mini_Y = s.Bounds.Y;
            int mini_width = s.Bounds.Width;
            int mini_Height = s.Bounds.Height;

            //Bitmapオブジェクトの作成
            using (Bitmap bmp = new Bitmap(mini_width, mini_Height))
            {
                //BitmapからGraphicsオブジェクトを作成
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    //画面全体をコピーする
                    g.CopyFromScreen(new System.Drawing.Point(mini_X, mini_Y),
                        new System.Drawing.Point(0, 0), bmp.Size);
                    //リソースを解放する
                    g.Dispose();

                    string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string huSAVE = System.IO.Path.Combine(textDir, @"imgPS.jpg");
                    string huSAVE2 = System.IO.Path.Combine(up_path, @"番号案内.jpg");

                    // 画像 jpeg の場合
                    bmp.Save(huSAVE, ImageFormat.Jpeg);

                    // 画像をピクチャー box に貼り付ける
                    pictureBox1.ImageLocation = huSAVE;

                    // 通知画像を外部に送る
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(huSAVE2, ImageFormat.Jpeg);
                        }
                        catch (Exception) //IOException e 指定もできる
                        {
                            // フォーカス移動
                            Button1001.Focus();
                            // 画像を保存できない場合にメッセージ
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }
                }
            }
        }
        // 変更処理
        private void Button1001_Click(object sender, System.EventArgs e)
        {
            // 色フラグの操作 選択色2を確定色1へ
            decision_btn_Flag();

            // 案内ボタン点滅解除ボタン　enter_blink_off を使用
            enter_blink_off();

            // 更新時間
            koushinTIME();

            // 表示ワーク配列の更新 numMax
            d_set_max();

            // 表示ワーク配列の更新 numWait
            d_set_wait();

            // 操作画面に文字列設定
            operat_moji();

            // まとめて戻す処理
            if (diff == 1)
            {
                // diff is set to 1 by Buttons_Click and Batch_finished, so a decision press with
                // no change skips the capture, chime and blink. The steps above keep this order:
                // pending numbers are confirmed before d_set_wait counts state 1, update_time is
                // set before subDSP_suji writes it, and d_set_max runs before d_set_wait uses
                // Break_num and comb01.
                timer3.Start();
                // サウンド 再生
                PlaySound();
                // 数値変更表示タイマー
                timer2.Enabled = true;
                // Two ticks per flash: NumBlink 3 gives 6, and timer2_Tick then flashes three
                // times.
                BLKcounter = NumBlink * 2;
            }
            // diff 変更の初期化処理
            diff = 0;
        }

        /// <summary>
        /// 待ち時間案内表示の切り替え
        /// </summary>
        private void button1003_Click(object sender, EventArgs e)
        {
            // 子フォームをモーダルで表示
            BeldeTor100.WaitingTimeBoard frm = new BeldeTor100.WaitingTimeBoard();
            // The dialog edits the text through strParam. The result is copied to button1003 and
            // to textBox19 on the chosen display form before the dialog is disposed.
            frm.strParam = button1003.Text;
            frm.ShowDialog(this);
            button1003.Text = frm.strParam;
            if (resolution == 0)
            {
                formDSP.textBox19.Text = frm.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = frm.strParam;
            }
            frm.Dispose();

            // button1003 and button1023 share space: when the text equals 待ち時間 button1003 goes
            // behind, otherwise button1023 does. timer3 then refreshes the screenshot.
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            timer3.Start();
        }

        /// <summary>
        /// Same flow as button1003_Click, also reading its starting text from button1003; the extra
        /// SendToBack first does not change which of the two buttons ends in front.
        /// </summary>
        private void button1023_Click(object sender, EventArgs e)
        {
            // 子フォームをモーダルで表示
            BeldeTor100.WaitingTimeBoard frm = new BeldeTor100.WaitingTimeBoard();
            frm.strParam = button1003.Text;
            frm.ShowDialog(this);
            button1003.Text = frm.strParam;
            button1023.SendToBack();
            if (resolution == 0)
            {
                formDSP.textBox19.Text = frm.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = frm.strParam;
            }
            frm.Dispose();

            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            timer3.Start();
        }

        /// <summary>
        /// Plays the chime without touching bTN or the display.
        /// </summary>
        private void button1004_Click(object sender, EventArgs e)
        {
            // サウンド 再生
            PlaySound();
        }

        /// <summary>
        /// 設定モーダル表示
        /// </summary>
        private void button1005_Click(object sender, EventArgs e)
        {
            //子フォームをモーダルで表示
            BeldeTor100.ConfigBoard frm = new BeldeTor100.ConfigBoard();
            // Current settings are handed to the modal ConfigBoard and read back after it closes.
            // The dialog result is not checked, so the values are copied back however the dialog
            // is closed.
            frm.intComb3 = mot_Comb3;
            frm.intComb4 = mot_Comb4;
            frm.intComb7 = mot_Comb7;
            frm.intComb8 = mot_Comb8;
            frm.intComb10 = mot_Comb10;
            frm.intComb12 = mot_Comb12;
            frm.intNumBlink = NumBlink;
            frm.intSortFlg = SortFlg;
            frm.strPath = up_path;
            frm.strRestart = reStart_value;

            // Form2を表示する
            frm.ShowDialog(this);

            textBox11.Text = frm.strCome1;
            textBox12.Text = frm.strCome2;
            // Only a changed mot_Comb3 calls Batch_finished, since that clears every selection and
            // re-applies the batch; an unchanged value keeps the current selections.
            if (mot_Comb3 == frm.intComb3)
            {
                // 案内状Batch判定
                mot_Comb3 = frm.intComb3;
            }
            else
            {
                // 案内状Batch判定
                mot_Comb3 = frm.intComb3;
                // 状態リフレッシュ
                Batch_finished();
            }
            mot_Comb4 = frm.intComb4;
            NumBlink = frm.intNumBlink;
            SortFlg = frm.intSortFlg;
            mot_Comb7 = frm.intComb7;
            mot_Comb8 = frm.intComb8;
            mot_Comb10 = frm.intComb10;
            up_path = frm.strPath;
            mot_Comb12 = frm.intComb12;
            Form_Color = mot_Comb12.ToString().Trim();

            // 色変更
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            // 画面表示用文字列
            main_subline[8] = frm.strCome1;
            main_subline[9] = frm.strCome2;
            main_subline[10] = frm.strCome3;
            main_subline[11] = frm.strCome4;
            main_subline[12] = frm.strCome5;
            main_subline[13] = frm.strCome6;
            // reStart_value is two characters, then four one-character values each preceded by a
            // plus, then +Keep, e.g. "ab+1+2+0+1+Keep". Characters 11 to 14 are that final word,
            // and the returned strRestart must be at least 15 characters long.
            resultExit = frm.strRestart.Substring(11, 4);

            frm.Dispose();

            // サブ画面に文字列セット
            subDSP_moji();

            operat_moji();

            timer3.Start();

            // The Exit check runs after all settings are applied and timer3 is started;
            // Exit_process then closes the form.
            if (resultExit == "Exit")
            {
                // 終了処理
                Exit_process();
            }

            // ここまで、フォーカスが飛ぶと再動作しないため最後に置く
            Button1001.Focus();
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        private void button1006_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; only Yes reaches Exit_process.
            DialogResult result = MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // 終了処理
                Exit_process();
            }
        }
        /// <summary>
        /// With notification on and a second screen, overwrites the uploaded 番号案内.jpg with
        /// direction_board.jpg from the program folder before closing, so the upload folder no
        /// longer holds the last screen capture. A failed copy shows a message, and the form still
        /// closes.
        /// </summary>
        private void Exit_process()
        {
            if ((mot_Comb10 == 1) && (iCount != 1))
            {
                string textDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                string huSAVE = System.IO.Path.Combine(textDir, @"direction_board.jpg");
                string huSAVE2 = System.IO.Path.Combine(up_path, @"番号案内.jpg");

                try
                {
                    File.Copy(huSAVE, huSAVE2, true);
                }
                catch (Exception) //IOException e 指定もできる
                {
                    // フォーカス移動
                    Button1001.Focus();
                    // 画像を保存できない場合にメッセージ
                    MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                }
            }
            // 終了
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called with disposing true, then lets
            // the base Form release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Runs an operator console for a number display. On load it reads configPLUS260.ini into
 * main_subline, parses the settings from fixed lines, and places and shows one of two display
 * forms, chosen by resolution. Number buttons move bTN entries between 0 (clear), 2 (pressed,
 * pending) and 1 (committed). Button1001 commits the pending numbers, takes the highest committed
 * number as the main slot and up to eight clear numbers below it as waiting slots, then mirrors
 * d_Display_c to the display form and the operator buttons. A committed change also chimes,
 * flashes the changed slots through timer2 and, through timer4, captures the display screen to
 * JPEG. Meanwhile the mp4 files under mp4Video loop muted in the panel player.
 */
using BeldeTor100;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.IO;
using System.Windows.Forms;
using WMPLib;  //C Sharp 用のWindow Media Playerのレファレンスです
using AxWMPLib;

namespace BeldeTorLight150A
{
    public partial class OB1366Video : Form
    {

        /// <summary>
        /// Indexed by button number; the loops use 1 to 1000. A value of 0 is clear, 2 is pressed
        /// since the last decision, and 1 is committed. Index 0 is set in set_initial but never
        /// read by the loops.
        /// </summary>
        private int[] bTN = new int[1002];                              //押ボタンメモリー
        /// <summary>
        /// Slot 0 holds the main number and slots 1 to 8 hold the waiting numbers in ascending
        /// order; an empty string means blank. Index 9 is not used by these methods.
        /// </summary>
        private string[] d_Display_c = new string[10];                  //０～９まで設定する
        /// <summary>
        /// Raw config lines, filled from index 1 by main_textRead. Index 0 stays unused, so the
        /// file may hold at most 27 lines.
        /// </summary>
        private string[] main_line = new string[28];                    //１～２７
        /// <summary>
        /// The same lines with their first 11 characters removed. Settings are read from fixed
        /// indexes, so the line order in the file matters.
        /// </summary>
        private string[] main_subline = new string[28];                 //１～２７
        private string[] ST_number = new string[3];                     //２スロット分
        /// <summary>
        /// Previous display values, saved before each recalculation so FlashPlace can tell which
        /// slots changed.
        /// </summary>
        private string[] BF_Display_c = new string[10];                 //９面パネルの一時退避用
        /// <summary>
        /// Display-form controls in the same slot order as d_Display_c, so index i of both arrays
        /// refers to the same position.
        /// </summary>
        private Control[] ControlName = new Control[10];                //番号の格納
        /// <summary>
        /// Read once when the form is created, so screens attached later are not counted. A value
        /// of 1 skips positioning, screen capture and the image copy on exit.
        /// </summary>
        private int iCount = System.Windows.Forms.Screen.AllScreens.Length;  //モニター数を取得する
        /// <summary>
        /// Both display forms are always built, but only the one matching resolution is shown. The
        /// pause and mute buttons still write to both.
        /// </summary>
        DSPboardG6 formDSP = new DSPboardG6();      //別フォームの定義//850規定
        DSPboardG7 formDSP1280 = new DSPboardG7();  //別フォームの定義//1280規定
        private System.Media.SoundPlayer player = null; //音を再生
        private System.ComponentModel.IContainer components = null;
        public OB1366Video()
        {
            InitializeComponent();
        }

        private void OB1366Video_Load(object sender, EventArgs e)
        {
            // These three calls must run first and in this order. main_readdataSet parses the
            // lines main_textRead loaded, and the resolution, mot_Comb9 and up_path it sets drive
            // everything below.
            set_initial();      //初期値
            main_textRead();    //ビート連携ファイルの読み込み
            main_readdataSet();  //受信値の設定

            // With one screen, the display forms keep their default start position.
            if (iCount == 1)
            {
            }
            else
            {
                if (mot_Comb9 == 0) //セカンダリーモニター利用
                {
                    System.Windows.Forms.Screen secScreen = System.Windows.Forms.Screen.AllScreens[1];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = secScreen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = secScreen.Bounds.Location;
                }
                else                //プライマリーモニター利用
                {
                    System.Windows.Forms.Screen priScreen = System.Windows.Forms.Screen.AllScreens[0];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = priScreen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = priScreen.Bounds.Location;
                }
            }

            // ControlNameSet must follow main_readdataSet because it picks controls from the form
            // chosen by resolution.
            ControlNameSet();   //別フォームの利用貼っ
            subDSP_suji();      //別フォームへの表示

            operat_moji();      //操作パネルに表示
            // Batch_finished resets every number state for the configured batch and sets diff and
            // the lamp. subDSP_moji then pushes the fixed text lines.
            Batch_finished();   //当番終了処理
            subDSP_moji();      //別フォームへの表示

            formDSP.textBox81.Text = Form_Color;    //850規定
            formDSP1280.textBox81.Text = Form_Color;//1280規定

            textBox14.Visible = false;        //９超過連絡用

            // pictureBox3 receives the capture preview, and captures never run with one screen. In
            // either case the player is raised in front.
            if (iCount == 1) //モニターが一台の場合
            {
                pictureBox3.SendToBack();
                axWindowsMediaPlayer1.BringToFront();
            }
            else
            {
                pictureBox4.SendToBack();
                axWindowsMediaPlayer1.BringToFront();
            }


            if (resolution == 0)    //850規定
            {
                formDSP.Show();
            }
            else                    //1280規定
            {
                formDSP1280.Show();
            }

            // If the notification folder is missing and notification is on, the operator is warned
            // and up_path falls back to the program folder. The fallback lives only in the field
            // for this session.
            if (Directory.Exists(up_path))
            {
                //何もしない
            }
            else
            {
                if (mot_Comb10 == 1)
                {
                    Button1001.Focus();
                    MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
                    up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                }
            }


            // timer4 is one-shot: its tick stops it and captures, so the first capture happens one
            // interval after the display form has been shown.
            timer4.Start();
            reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+Keep";
            VideoSet();
        }


        //--------------------------------------------動画制御
        private void VideoSet()
        {
            //BeldeTor.exeの格納パスを作成する。
            string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            //BeldeTor.exeの格納パスにmp4Videoと動画を入れておくフォルダ名を入れたら、ドラッグとドロップで代表的なファイルを落としておく
            string mp4Folder = System.IO.Path.Combine(Path, "mp4Video"); //動画ファイルの入ったフォルダ
            // Collects every .mp4 under mp4Video, including subfolders. The folder must exist or
            // GetFiles throws. MP4_NUM becomes the wrap bound for playNumIncrement1.
            playList = System.IO.Directory.GetFiles(mp4Folder, "*.mp4", System.IO.SearchOption.AllDirectories); //オプションで下位フォルダまで見る
            MP4_NUM = playList.Length; //MP4の数を調べる

            // The panel player is set up as a bare, non-interactive surface and is muted in both
            // resolution branches. The display form's player gets the same setup but is not given
            // a URL here.
            axWindowsMediaPlayer1.stretchToFit = true;
            axWindowsMediaPlayer1.uiMode = "None";
            axWindowsMediaPlayer1.settings.autoStart = false;
            axWindowsMediaPlayer1.Ctlenabled = false;               //スライドバーなどボタン類はすべて隠す
            axWindowsMediaPlayer1.enableContextMenu = false;        //右クックメニューを使用不可にする
            if (resolution == 0)    //850規定
            {
                formDSP.axWindowsMediaPlayer2.stretchToFit = true;
                formDSP.axWindowsMediaPlayer2.uiMode = "None";
                formDSP.axWindowsMediaPlayer2.settings.autoStart = false;
                formDSP.axWindowsMediaPlayer2.Ctlenabled = false;               //スライドバーなどボタン類はすべて隠す
                formDSP.axWindowsMediaPlayer2.enableContextMenu = false;        //右クックメニューを使用不可にする
                axWindowsMediaPlayer1.settings.mute = true;                     //850モードの場合はミュートにする
            }
            else                    //1280規定
            {
                formDSP1280.axWindowsMediaPlayer3.stretchToFit = true;
                formDSP1280.axWindowsMediaPlayer3.uiMode = "None";
                formDSP1280.axWindowsMediaPlayer3.settings.autoStart = false;
                formDSP1280.axWindowsMediaPlayer3.Ctlenabled = false;               //スライドバーなどボタン類はすべて隠す
                formDSP1280.axWindowsMediaPlayer3.enableContextMenu = false;        //右クックメニューを使用不可にする
                axWindowsMediaPlayer1.settings.mute = true;                         //1280モードの場合もミュートにする
            }

            // textBox1011 is the pause flag: "1" means paused, and anything else plays.
            if (textBox1011.Text == "1")
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
            }
            else
            {
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }

            // Starts with playList[nowPlayNum], which is 0 after set_initial, and advances the
            // index. With no files the player gets no URL, and textBox9 is raised to cover it.
            if (MP4_NUM > 0)     //MP4ファイルがある場合表示
            {
                axWindowsMediaPlayer1.settings.mute = true;
                axWindowsMediaPlayer1.URL = playList[(nowPlayNum)];
                playNumIncrement1();
            }
            else                //MP4ファイルがない場合は再生しない（エラーでマルチ画面が出る）
            {
                textBox9.BringToFront();
            }
        }

        /// <summary>
        /// The state codes are Windows Media Player play states: 8 is MediaEnded and 10 is Ready.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch(e.newState)
            {
                // At the end of a clip, the next file by nowPlayNum is loaded and the index
                // advances. With autoStart off, the new clip reaches Ready and is started through
                // timer5.
                case 8://終端まで行くとEndOfStreamが返るので、次の動画を設定して再生しなおす
                axWindowsMediaPlayer1.settings.mute = true;

                    if (textBox1011.Text == "1")
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.pause();
                    }
                    else
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                    axWindowsMediaPlayer1.URL = playList[(nowPlayNum)];
                    playNumIncrement1();
                    break;

                // On Ready, playback starts one timer5 interval later from timer5_Tick. A paused
                // player is paused again first.
                case 10://動画の初期化
                    axWindowsMediaPlayer1.settings.mute = true;
                    if (textBox1011.Text == "1")
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.pause();
                    }
                    timer5.Start();
                    break;

                // Every other state re-applies mute and the pause flag, so the paused state holds
                // through buffering and other transitions.
                default:
                    axWindowsMediaPlayer1.settings.mute = true;
                    if (textBox1011.Text == "1")
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.pause();
                    }
                    else
                    {
                        axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                    break;
            }
        }

        /// <summary>
        /// Advances the playlist index and wraps to 0 at MP4_NUM. With 3 files the sequence is 0,
        /// 1, 2, 0.
        /// </summary>
        private void playNumIncrement1()
        {
            nowPlayNum++;
            if (nowPlayNum >= MP4_NUM)  //終端を超えたら0番目に戻す
            {
                nowPlayNum = 0;
            }
        }
        //--------------------------------------------動画制御終了


        private void set_initial()  //初期値
        {

            // Makes sure chime00.wav exists before any sound can play.
            wavFileCheck();     //初回起動時にwavファイルを確認するルーチン

            // Starts with the decision lamp off and timer1 stopped.
            enter_blink_off();  //完了ランプ初期化
            bTN[0] = 1;         //０番目を１にする
            // diff 2 marks startup, the only state in which Batch_finished leaves the lamp off
            // (and only when mot_Comb3 is 0). diff 1 means unsaved button changes, so the next
            // decision chimes and flashes. diff 0 means nothing is pending.
            diff = 2;           //決定全押し後に「終了」が押されたことがあるか（０）、ボタンの状態に変更があったか（１、２）を表す初期値
            update_time = "更新時間";  //更新時間を表す変数
            nowPlayNum = 0; //動画再生番号初期化
            textBox9.SendToBack();//おまじない
            // Only slots 0 to 8 are cleared, matching the display slots.
            for (int i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";   //画面表示の初期化
            }
        }

        private void ControlNameSet()
        {
            // The string indexer searches only the form's direct children, so these controls must
            // sit directly on the form. A name that is not found leaves a null entry.
            if (resolution == 0)    //850規定
            {
                ControlName[0] = formDSP.Controls["button11"];   //名前でコントロール設定
                ControlName[1] = formDSP.Controls["textBox1"];   //名前でコントロール設定
                ControlName[2] = formDSP.Controls["textBox2"];   //名前でコントロール設定
                ControlName[3] = formDSP.Controls["textBox3"];   //名前でコントロール設定
                ControlName[4] = formDSP.Controls["textBox4"];   //名前でコントロール設定
                ControlName[5] = formDSP.Controls["textBox5"];   //名前でコントロール設定
                ControlName[6] = formDSP.Controls["textBox6"];   //名前でコントロール設定
                ControlName[7] = formDSP.Controls["textBox7"];   //名前でコントロール設定
                ControlName[8] = formDSP.Controls["textBox8"];   //名前でコントロール設定
            }
            else                    //1280規定
            {
                ControlName[0] = formDSP1280.Controls["button11"];   //名前でコントロール設定前
                ControlName[1] = formDSP1280.Controls["textBox1"];   //名前でコントロール設定
                ControlName[2] = formDSP1280.Controls["textBox2"];   //名前でコントロール設定
                ControlName[3] = formDSP1280.Controls["textBox3"];   //名前でコントロール設定
                ControlName[4] = formDSP1280.Controls["textBox4"];   //名前でコントロール設定
                ControlName[5] = formDSP1280.Controls["textBox5"];   //名前でコントロール設定
                ControlName[6] = formDSP1280.Controls["textBox6"];   //名前でコントロール設定
                ControlName[7] = formDSP1280.Controls["textBox7"];   //名前でコントロール設定
                ControlName[8] = formDSP1280.Controls["textBox8"];   //名前でコントロール設定
            }
        }

        private void main_textRead()
        {
            //textファイル読み込み
            string FileName;
            string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            FileName = System.IO.Path.Combine(Path, "configPLUS260.ini");

            int setcount4 = 1;
 
            // Reads the whole file from the program folder; a missing file throws from within the
            // Load handler.
            using (StreamReader reader = new StreamReader(FileName))
            {
                while ((main_line[setcount4] = reader.ReadLine()) != null)
                {
                    // Each line must have at least 11 characters or Substring throws. For example,
                    // 11 label characters followed by "3" store "3".
                    main_subline[setcount4] = main_line[setcount4].Substring(11); //１１字削って配列に格納していく
                    setcount4++;
                }
            }
        }


        private void main_readdataSet()     //受信値の設定
        {

            string[] local_subline = new string[5];     //既に()内に文字が入っているリードテキスト文
            string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // Only local_subline[3] is read below, to choose the message shown in textBox10.
            local_subline[1] = main_subline[1];
            local_subline[2] = main_subline[2];
            local_subline[3] = main_subline[3];//ＯＦＦ
            local_subline[4] = main_subline[4];

            Form_Color = main_subline[7].Substring(0, 1);

            //３桁の場合

            ST_number[1] = main_subline[15].Substring(2);
            ST_number[2] = main_subline[15].Substring(0, 1); //画面からの読み込みはこちらで対応（今回はＯＦＦ固定）


            textBox11.Text = main_subline[8] + "　" + main_subline[9];
            textBox12.Text = main_subline[11] + "　" + main_subline[12];
            textBox13.Text = ST_number[1];


            // A leading 9 hides button1000. Through comb1, every displayed number then carries a
            // 9000 offset.
            if (ST_number[2] == "9") //２桁の場合
            {
                button1000.Visible = false;
            }



            switch (local_subline[3])
            {
                case "文章１":
                    textBox10.Text = main_subline[5];
                    break;

                case "文章２":
                    textBox10.Text = main_subline[6];
                    break;

                case "文章３":
                    textBox10.Text = main_subline[7].Substring(2);
                    break;

                case "なし":
                    textBox10.Text = "";
                    break;
            }


            // Each setting is the leading character of a fixed line parsed as a digit, so a
            // non-digit throws FormatException. Only mot_Comb7 takes two characters.
            NumBlink = int.Parse(main_subline[14].Substring(0, 1));   //ブリンクの回数を取出し

            SortFlg = int.Parse(main_subline[20].Substring(0, 1)); //番号シャッフル機能を使うかどうか

            // A resolution of 0 selects the DSPboardG6 form; any other digit selects DSPboardG7.
            resolution = int.Parse(main_subline[19].Substring(0, 1)); //SD

            // mot_Comb3 times 100 is how many numbers Batch_finished pre-marks as committed; a
            // value of 3 marks 1 to 300.
            mot_Comb3 = int.Parse(main_subline[17].Substring(0, 1));//番号終了お知らせもデリゲートコンボの初期値を設定

            mot_Comb4 = int.Parse(main_subline[18].Substring(0, 1));//番号終了お知らせもデリゲートコンボの初期値を設定

            mot_Comb8 = int.Parse(main_subline[22].Substring(0, 1));//スペースで次番号動画制御

            mot_Comb9 = int.Parse(main_subline[21].Substring(0, 1)); //モニター保管

            mot_Comb7 = int.Parse(main_subline[23].Substring(0, 2));//提出回数合計の初期値

            mot_Comb12 = int.Parse(main_subline[7].Substring(0, 1));//色

            // A value of 1 turns on saving captures to up_path and timestamping update_time.
            mot_Comb10 = int.Parse(main_subline[24].Substring(0, 1));//スマホ通知

            up_path = main_subline[25].Substring(0);        //スマホ通知用のファイルの置かれる場所(C:だけのパスが入っていた場合第一層は本ソフトのフォルダの場所にする


            // A bare C drive root, in either case, is replaced by the program folder. Other values
            // pass through and are checked for existence in Load.
            if (up_path == @"c:\" || up_path == @"C:\")
            {
                up_path = Path;
            }
            else
            {
                //何もしない
            }


        }

        private void wavFileCheck()
        {
            //初回起動時にwavファイルを確認するルーチン
            string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string FileNameSamepl;
            string FileNameCheck;

            FileNameSamepl = System.IO.Path.Combine(Path, "sample.wav");
            FileNameCheck = System.IO.Path.Combine(Path, "chime00.wav");

            // If chime00.wav is absent it is created from sample.wav; if sample.wav is also
            // absent, File.Copy throws during load.
            if (File.Exists(FileNameCheck))
            {
                //何もしない
            }
            else
            {
                File.Copy(FileNameSamepl, FileNameCheck, true);//上書きあり
            }
        }
        //-----------------------------------------------------------ボタンのクリック
        private void Buttons_Click(object sender, EventArgs e)
        {
            // The button's text is its number and its index into bTN, so only numerically labelled
            // buttons can use this handler without int.Parse throwing.
            string s = ((Button)sender).Text;
            int n = int.Parse(s);

            // State 0 becomes 2 (Salmon, pending); states 1 and 2 become 0 (AliceBlue). Pressing 5
            // twice from clear returns bTN[5] to 0, and a committed number pressed once is
            // cleared.
            switch (bTN[n])
            {
                case 0:
                    ((Control)sender).BackColor = Color.Salmon;
                    bTN[n] = 2;
                    break;
                case 1:
                    ((Control)sender).BackColor = Color.AliceBlue;  //注記 黄色は別タブで使っています。
                    bTN[n] = 0;
                    break;
                case 2:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[n] = 0;
                    break;
            }
            // Any press starts the lamp and sets diff to 1. The next decision will chime, flash
            // and capture even if the press was undone.
            enter_blink_on();
            diff = 1;
        }


        private void decision_btn_Flag()       //ボタンの完了処理２→１
        {
            foreach (TabPage stTab in TabControl1.TabPages)
            {
                foreach (Control c2 in stTab.Controls)
                {
                    // Matching on the colour name works because Buttons_Click and Batch_finished
                    // assign the named Color.Salmon. Only direct children of each tab page are
                    // checked.
                    Color colorCheck = c2.BackColor;
                    String ColorCheck_ps = colorCheck.Name;
                    if ((c2 is Button) && ColorCheck_ps == "Salmon")
                    {
                        // Gold is the committed colour on the panel.
                        c2.BackColor = Color.Gold;
                    }
                }
            }
            // The state change mirrors the colour change: every pending 2 becomes a committed 1.
            for (int i = 1; i <= 1000; i++)
            {
                if (bTN[i] == 2)
                {
                    bTN[i] = 1;
                }
            }
        }

        private void d_set_max()            //番号決定処理（最大番号　中央玄関の番号。当該ボタンを押した番号のうち一番大きい番号
        {
            // The old main value is saved before it is overwritten, so FlashPlace can compare
            // against it.
            BF_Display_c[0] = d_Display_c[0];   //退避処理

            // The loop runs upward and overwrites, so the highest index with state 1 wins. A
            // result of 0 means nothing is committed.
            d_MAX_num = 0;
            for (int i = 1; i <= 1000; i++)
            {
                if (bTN[i] == 1)
                {
                    d_MAX_num = i;    //現在状態が1のボタンの最高番号を決定番号とする
                }
            }
            // comb1 is kept in a field and reused by d_set_wait and wait_No9, so this method must
            // run before them.
            comb1 = int.Parse(ST_number[2]); //乗算の数値。
            int numwithFlag = d_MAX_num;
            // The prefix is added as thousands: comb1 2 with maximum 37 gives 2037.
            numwithFlag = numwithFlag + (comb1 * 1000);
            d_Display_c[0] = numwithFlag.ToString().Trim();
            // Since d_MAX_num lies between 0 and 1000, this blanks the slot only when nothing is
            // committed. A maximum of 1000 has quotient 1 and is still shown.
            int ketaMod1000 = d_MAX_num % 1000; //９超過判定
            int kuriagaru = d_MAX_num / 1000;
            if (ketaMod1000 == 0 && kuriagaru < 1)
            {
                d_Display_c[0] = "";
            }
        }

        private void d_set_wait()           //待ち受け画面制作
        {
            int BF_comb1, BF_comb2; //スワップ用のダミー
            int[] d_pass = new int[9];      //9個の配列

            // Slots 1 to 8 start at the sentinel 10000, larger than any number, so unused entries
            // sort to the end and are blanked.
            for (int i = 1; i <= 8; i++)
            {
                d_pass[i] = 10000;                       //あとで配列の最大値の場合に表示しないよう、配列の目印として１００００を代入しておく
                BF_Display_c[i] = d_Display_c[i];        //一時的な退避処理
            }
            // d_pass[0] is 0, below every collected number, so it stays at index 0 after sorting
            // and slot 0 is left alone.
            d_pass[0] = 0;                               //画面中継用


            BF_comb1 = d_MAX_num;                        //最大番号の代入処理

            BF_comb2 = 1;                                //カウンター
            // Walks down from the main number and takes clear (state 0) numbers until eight are
            // collected, which gives the nearest ones below the maximum. Pending and committed
            // numbers are skipped.
            while (BF_comb1 > 0)
            {
                if (BF_comb2 < 9)
                {
                    if (bTN[BF_comb1] == 0)
                    {
                        d_pass[BF_comb2] = BF_comb1;
                    }
                    else
                    {
                        //何もしない
                    }
                    if (bTN[BF_comb1] == 0)
                    {
                        BF_comb2++;
                    }
                }
                else
                {
                    //何もしない
                }
                BF_comb1--;
            }//ここまで値が出る

            // Sorts ascending. Collected 19, 17, 15 become [0, 15, 17, 19, 10000, ...], so slots 1
            // to 3 show 15, 17, 19 and slots 4 to 8 are blank.
            Array.Sort(d_pass);

            for (int i = 8; i >= 1; i--)
            {
                BF_comb1 = d_pass[i];
                // Adds the same comb1 prefix as the main number. The sentinel check reads d_pass,
                // so the prefix cannot hide it.
                BF_comb1 = BF_comb1 + (comb1 * 1000);
                d_Display_c[i] = BF_comb1.ToString().Trim();
                if (d_pass[i] == 10000)                 //１００００は見せない
                {
                    d_Display_c[i] = "";
                }
            }
            subDSP_suji();  //別フォームに表示する
        }

        private void wait_No9()             //９超過通知
        {
            // Repeats d_set_wait's downward walk but records the ninth clear number found, the
            // largest one no waiting slot shows.
            int BF_comb1 = d_MAX_num;
            int BF_comb2 = 1;                               //カウンター
            overNUM = 0;
            // For example, with maximum 30 and 29 down to 21 clear, 29 to 22 fill the eight slots
            // and overNUM becomes 21. With eight or fewer clear numbers it stays 0.
            while (BF_comb1 > 0)
            {
                if (BF_comb2 < 10)
                {
                    if (bTN[BF_comb1] == 0 && BF_comb2 == 9)
                    {
                        overNUM = BF_comb1;
                    }
                    else
                    {
                        //何もしない
                    }
                    if (bTN[BF_comb1] == 0)
                    {
                        BF_comb2++;
                    }
                    else
                    {
                        //何もしない
                    }
                }
                else
                {
                    //何もしない
                }
                BF_comb1--;
            }

            // The prefix is added only when a number was found, so 0 still tells operat_moji there
            // is no overflow.
            if (overNUM != 0)
            {
                overNUM = overNUM + comb1 * 1000;
            }


        }

        private void subDSP_moji()      //別フォームへの表示①
        {
            if (resolution == 0)    //850接続
            {
                formDSP.label1.Text = main_subline[8];         //中の真ん中らへん
                formDSP.label2.Text = main_subline[9];         //中の右
                formDSP.label3.Text = main_subline[10];        //だいたい左
                formDSP.label4.Text = main_subline[11];        //大の真ん中らへん
                formDSP.label5.Text = main_subline[12];        //大の右
                formDSP.label6.Text = main_subline[13];        //お知らせ

                formDSP.Show();
            }
            else                    //1280接続
            {
                formDSP1280.label1.Text = main_subline[8];         //中の真ん中らへん
                formDSP1280.label2.Text = main_subline[9];         //中の右
                formDSP1280.label3.Text = main_subline[10];        //だいたい左
                formDSP1280.label4.Text = main_subline[11];        //大の真ん中らへん
                formDSP1280.label5.Text = main_subline[12];        //大の右
                formDSP1280.label6.Text = main_subline[13];        //お知らせ

                formDSP1280.Show();
            }
        }

        private void subDSP_suji()      //別フォームへの表示②
        {
            // Copies all nine slots and the update time to the shown display form. The operator
            // panel is refreshed separately by operat_moji.
            if (resolution == 0)    //850接続
            {
                formDSP.button11.Text = d_Display_c[0];
                formDSP.textBox1.Text = d_Display_c[1];
                formDSP.textBox2.Text = d_Display_c[2];
                formDSP.textBox3.Text = d_Display_c[3];
                formDSP.textBox4.Text = d_Display_c[4];
                formDSP.textBox5.Text = d_Display_c[5];
                formDSP.textBox6.Text = d_Display_c[6];
                formDSP.textBox7.Text = d_Display_c[7];
                formDSP.textBox8.Text = d_Display_c[8];
                formDSP.textBox77.Text = update_time;//更新時間
                formDSP.label7.Focus();     //何かのコントロールにフォーカスを以前させないとパネルの色が変わらない。
                formDSP.Show();
            }
            else                    //1280接続
            {
                formDSP1280.button11.Text = d_Display_c[0];
                formDSP1280.textBox1.Text = d_Display_c[1];
                formDSP1280.textBox2.Text = d_Display_c[2];
                formDSP1280.textBox3.Text = d_Display_c[3];
                formDSP1280.textBox4.Text = d_Display_c[4];
                formDSP1280.textBox5.Text = d_Display_c[5];
                formDSP1280.textBox6.Text = d_Display_c[6];
                formDSP1280.textBox7.Text = d_Display_c[7];
                formDSP1280.textBox8.Text = d_Display_c[8];
                formDSP1280.textBox77.Text = update_time;//更新時間
                formDSP1280.label7.Focus();     //何かのコントロールにフォーカスを以前させないとパネルの色が変わらない。
                formDSP1280.Show();
            }
        }

        private void operat_moji()      //操作パネルに表示
        {
            // Buttons 2000 to 2008 mirror slots 0 to 8 one to one.
            button2000.Text = d_Display_c[0];  //中の真ん中らへん
            button2001.Text = d_Display_c[1];  //中の右
            button2002.Text = d_Display_c[2];  //だいたい左
            button2003.Text = d_Display_c[3];  //大の真ん中らへん
            button2004.Text = d_Display_c[4];  //大の右
            button2005.Text = d_Display_c[5];  //お知らせ
            button2006.Text = d_Display_c[6];  //中の真ん中らへん
            button2007.Text = d_Display_c[7];  //中の右
            button2008.Text = d_Display_c[8];  //だいたい左

            // textBox14 appears only when wait_No9 found a clear number beyond the eighth waiting
            // slot.
            if (overNUM == 0)
            {
                textBox14.Visible = false;
            }
            else
            {
                textBox14.Text = overNUM.ToString() + "以下の待ち番号は表示されません";
                textBox14.Visible = true;
            }


        }

        private void Batch_finished()       //次の当番設定
        {
            int tabMaxNUM = mot_Comb3 * 100;            //一タブの最大値、デフォルトは300

            // All numbers reset to clear and all tab buttons to AliceBlue before the new batch is
            // applied.
            for (int i = 1; i <= 1000; i++)
            {
                bTN[i] = 0;
            }

            foreach (TabPage tb in TabControl1.TabPages)
            {
                foreach (Control ct1 in tb.Controls)
                {
                    if (ct1 is Button)
                    {
                        ct1.BackColor = Color.AliceBlue;
                    }
                }
            }

            // Tabs are walked in order and painted Salmon up to and including the one named
            // tabPage plus mot_Comb3. If no tab has that name, every tab is painted.
            string nextotabStr = "tabPage" + mot_Comb3.ToString();

            foreach (TabPage tb in TabControl1.TabPages)
            {
                // A mot_Comb3 of 0 paints no tab, and the loop below marks no number.
                if (mot_Comb3 == 0)
                {
                    break;
                }
                foreach (Control ct1 in tb.Controls)
                {

                    // The button whose text equals the compared literal is not painted.
                    if ((ct1 is Button) && ct1.Text != "決定")
                    {
                        ct1.BackColor = Color.Salmon;
                    }
                }

                if (tb.Name == nextotabStr)
                {
                    break;
                }
            }

            // Numbers 1 to mot_Comb3 times 100 become committed. With 3 and no presses, the next
            // decision shows 300 plus the comb1 prefix as the main number and no waiting numbers.
            for (int i = 1; i <= tabMaxNUM; i++)
            {
                bTN[i] = 1;
            }

            // The slots are only cleared here; the callers refresh the panels.
            for (int i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";   //当番切り替え処理用
            }
            // The lamp stays off only at startup (diff 2) with mot_Comb3 0. Otherwise it blinks,
            // and diff 1 makes the next decision chime, flash and capture.
            if (mot_Comb3 == 0 && diff == 2)   //番号終了お知らせもの完了ランプ消し
            {
                enter_blink_off();
                diff = 0;
            }
            else
            {
                enter_blink_on();
                diff = 1;
            }
        }

        private void PlaySound()    //音を鳴らす
        {
            string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string FileName = System.IO.Path.Combine(Path, "chime00.wav");
            // Each call creates a new SoundPlayer in the field. Play returns without waiting for
            // the chime to finish.
            player = new System.Media.SoundPlayer(FileName);
            player.Play();
        }

        private void enter_blink_off()  //決定ボタンの効果音（消灯）
        {
            blin = 0;
            // timer1 is stopped before the off colours are forced, so no later tick can turn the
            // lamp back on.
            timer1.Enabled = false;
            label0.Visible = false;
            Button1001.BackColor = Color.AliceBlue;
            button1002.BackColor = Color.AliceBlue;
            button1007.BackColor = Color.AliceBlue;
            button1008.BackColor = Color.AliceBlue;
            button1009.BackColor = Color.AliceBlue;
            button1010.BackColor = Color.AliceBlue;
            button1011.BackColor = Color.AliceBlue;
            button1012.BackColor = Color.AliceBlue;
            button1013.BackColor = Color.AliceBlue;
            button1014.BackColor = Color.AliceBlue;
        }


        private void enter_blink_on()  //決定ボタンの効果音（点灯）
        {
            blin = 1;
            // This only arms the timer; the first tick sees blin 1 and turns the lamp on.
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Alternates on each tick. blin 1 shows label0 and paints the ten control buttons
            // HotPink; blin 0 hides label0 and restores AliceBlue. Each branch flips blin for the
            // next tick.
            switch (blin)
            {
                case 0:
                    label0.Visible = false;
                    Button1001.BackColor = Color.AliceBlue;
                    button1002.BackColor = Color.AliceBlue;
                    button1007.BackColor = Color.AliceBlue;
                    button1008.BackColor = Color.AliceBlue;
                    button1009.BackColor = Color.AliceBlue;
                    button1010.BackColor = Color.AliceBlue;
                    button1011.BackColor = Color.AliceBlue;
                    button1012.BackColor = Color.AliceBlue;
                    button1013.BackColor = Color.AliceBlue;
                    button1014.BackColor = Color.AliceBlue;
                    blin = 1;
                    break;

                case 1:
                    label0.Visible = true;
                    Button1001.BackColor = Color.HotPink;
                    button1002.BackColor = Color.HotPink;
                    button1007.BackColor = Color.HotPink;
                    button1008.BackColor = Color.HotPink;
                    button1009.BackColor = Color.HotPink;
                    button1010.BackColor = Color.HotPink;
                    button1011.BackColor = Color.HotPink;
                    button1012.BackColor = Color.HotPink;
                    button1013.BackColor = Color.HotPink;
                    button1014.BackColor = Color.HotPink;
                    blin = 0;
                    break;
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {

            // BLKcounter starts at NumBlink times 2, set by Button1001_Click. Odd ticks darken the
            // changed slots; even ticks restore yellow main text and white waiting text.
            if (BLKcounter % 2 != 0)
            {
                FlashPlace();
            }
            else
            {
                if (resolution == 0)    //850接続
                {
                    formDSP.button11.ForeColor = Color.Yellow;
                    formDSP.textBox1.ForeColor = Color.White;
                    formDSP.textBox2.ForeColor = Color.White;
                    formDSP.textBox3.ForeColor = Color.White;
                    formDSP.textBox4.ForeColor = Color.White;
                    formDSP.textBox5.ForeColor = Color.White;
                    formDSP.textBox6.ForeColor = Color.White;
                    formDSP.textBox7.ForeColor = Color.White;
                    formDSP.textBox8.ForeColor = Color.White;
                }
                else
                {
                    //1280接続
                    formDSP1280.button11.ForeColor = Color.Yellow;
                    formDSP1280.textBox1.ForeColor = Color.White;
                    formDSP1280.textBox2.ForeColor = Color.White;
                    formDSP1280.textBox3.ForeColor = Color.White;
                    formDSP1280.textBox4.ForeColor = Color.White;
                    formDSP1280.textBox5.ForeColor = Color.White;
                    formDSP1280.textBox6.ForeColor = Color.White;
                    formDSP1280.textBox7.ForeColor = Color.White;
                    formDSP1280.textBox8.ForeColor = Color.White;
                }
            }

            // With NumBlink 2 the ticks see 4, 3, 2, 1, 0: two flashes, and the tick at 0 restores
            // the colours, then stops the timer.
            if (BLKcounter == 0)
            {
                timer2.Enabled = false; //タイマー停止
            }
            else
            {
                BLKcounter--;
            }


        }



        private void timer4_Tick(object sender, EventArgs e) //初期動作の起動
        {
            // Stopped first so each Start yields one capture, taken one interval later after
            // pending repaints have had a chance to run.
            timer4.Stop();
            CaptureSelect(); //撮像最小化したモニターから選択して撮像するメソッドを呼び出す。
        }

        private void timer5_Tick(object sender, EventArgs e) //動画の再生開始
        {
            // Also one-shot; it is started from the Ready state in
            // axWindowsMediaPlayer1_PlayStateChange.
            timer5.Stop();
            axWindowsMediaPlayer1.Ctlcontrols.play();
        }

        private void FlashPlace()
        {
            //点滅処理

            if (d_Display_c[0] != BF_Display_c[0])
            {
                // The main slot turns black only if its value differs from the saved one.
                ControlName[0].ForeColor = Color.Black;
            }
            // Every waiting slot is darkened, then turned back white if its value occurs anywhere
            // among the previous eight. Previous 15, 17, 19 and now 17, 19, 22 leaves only 22
            // black. Empty strings match each other, so blank slots stay white when blanks existed
            // before.
            for (int i = 1; i <= 8; i++)
            {
                ControlName[i].ForeColor = Color.Black;
            }

            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 8; j++)
                {
                    if (d_Display_c[i] == BF_Display_c[j])
                    {
                        ControlName[i].ForeColor = Color.White;
                    }
                }
            }
        }

        private void koushinTIME()  //更新時間を入れる
        {
            if (mot_Comb10 == 1)
            {
                // With notification on, the decision time is stored as month/day hour:minute plus
                // a suffix. Otherwise the placeholder text is restored.
                DateTime dt = DateTime.Now;
                update_time = dt.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }
        }

        private void CaptureSelect()      //提出時の撮像処理
        {
            // Nothing is captured with a single screen. Otherwise the screen chosen by mot_Comb9
            // is used, the same one Load placed the display form on.
            if (iCount == 1) //モニターが一台の場合
            {

            }
            else
            {
                if (mot_Comb9 == 0) //セカンダリーモニター利用
                {
                    Secondary_Num_Capture();
                }
                else
                {
                    Primary_Num_Capture();
                }
            }
        }

        private void Secondary_Num_Capture() //撮像処理（セカンダ）
        {
            // The whole second screen, in desktop coordinates, is copied into a bitmap of the same
            // size.
            System.Windows.Forms.Screen secScreen = System.Windows.Forms.Screen.AllScreens[1];
            int sw = secScreen.Bounds.X;
            int sh = secScreen.Bounds.Y;
            int width = secScreen.Bounds.Width;
            int height = secScreen.Bounds.Height;

            using (Bitmap bmpBackground = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmpBackground))
                {
                    g.CopyFromScreen(new Point(sw, sh), new Point(0, 0), bmpBackground.Size);
                    g.Dispose();
                    string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string FileName1 = System.IO.Path.Combine(Path, "imgPS.jpg");
                    string FileName2 = System.IO.Path.Combine(up_path, "番号案内.jpg");
                    // The local imgPS.jpg is written first and loaded into pictureBox3 as a
                    // preview. Only the later save to up_path sits in a try block.
                    bmpBackground.Save(FileName1, System.Drawing.Imaging.ImageFormat.Jpeg);
                    pictureBox3.ImageLocation = FileName1;
                    // Only with notification on is the image also saved to up_path, under the name
                    // Exit_process later overwrites. A failure there shows a message and the
                    // method ends normally.
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmpBackground.Save(FileName2, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }
                    else
                    {
                        //何もしない
                    }

                }
            }
        }

        private void Primary_Num_Capture() //撮像処理（プライマリー）
        {
            // Same steps as Secondary_Num_Capture but for screen 0, used when mot_Comb9 is not 0.
            System.Windows.Forms.Screen priScreen = System.Windows.Forms.Screen.AllScreens[0];
            int sw = priScreen.Bounds.X;
            int sh = priScreen.Bounds.Y;
            int width = priScreen.Bounds.Width;
            int height = priScreen.Bounds.Height;

            using (Bitmap bmpBackground = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmpBackground))
                {
                    g.CopyFromScreen(new Point(sw, sh), new Point(0, 0), bmpBackground.Size);
                    g.Dispose();
                    string Path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string FileName1 = System.IO.Path.Combine(Path, "imgPS.jpg");
                    string FileName2 = System.IO.Path.Combine(up_path, "番号案内.jpg");
                    bmpBackground.Save(FileName1, System.Drawing.Imaging.ImageFormat.Jpeg);
                    pictureBox3.ImageLocation = FileName1;

                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmpBackground.Save(FileName2, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }
                    else
                    {
                        //何もしない
                    }
                }
            }
        }

        private void textBox1011_TextChanged(object sender, EventArgs e)    //動画の一時停止と再開
        {
            // Applies the pause flag to the panel player whenever the flag's text changes,
            // including writes from button1030 and button1031.
            if (textBox1011.Text == "1")
            {
                axWindowsMediaPlayer1.Ctlcontrols.pause();
            }
            else
            {
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }
        }

        private void button1030_Click(object sender, EventArgs e)
        {
            // Pause: sets the flag on the panel and on textBox11 of both display forms, whichever
            // one is shown.
            textBox1011.Text = "1";
            formDSP.textBox11.Text = "1";
            formDSP1280.textBox11.Text = "1";
            button1030.BackColor = Color.LightPink;
        }

        private void button1031_Click(object sender, EventArgs e)
        {
            // Resume: clears the same three flags and resets the pause button's colour.
            textBox1011.Text = "0";
            formDSP.textBox11.Text = "0";
            formDSP1280.textBox11.Text = "0";
            button1030.BackColor = Color.WhiteSmoke;
        }

        private void button1032_Click(object sender, EventArgs e)
        {
            // Sets textBox12 on both display forms to "1"; the panel player is muted in both this
            // handler and button1033_Click.
            axWindowsMediaPlayer1.settings.mute = true;
            formDSP.textBox12.Text = "1";
            formDSP1280.textBox12.Text = "1";
            button1032.BackColor = Color.LightGreen;
        }

        private void button1033_Click(object sender, EventArgs e)
        {
            // Sets textBox12 on both display forms to "0" and resets button1032's colour.
            axWindowsMediaPlayer1.settings.mute = true;
            formDSP.textBox12.Text = "0";
            formDSP1280.textBox12.Text = "0";
            button1032.BackColor = Color.WhiteSmoke;
        }
        /// <summary>
        /// The call order matters. Pending numbers are committed first so d_set_max sees them.
        /// d_set_max sets comb1 and saves the old main value. d_set_wait saves and replaces the
        /// waiting slots. wait_No9 must run before operat_moji reads overNUM.
        /// </summary>
        private void Button1001_Click(object sender, EventArgs e)
        {

            //決定ボタン押下に伴う動作
            decision_btn_Flag();    //ボタンの完了処理２→１　新規実装
            enter_blink_off();      //完了ランプ消灯
            koushinTIME();          //提出時点の時間を更新時間に設定する
            d_set_max();            //番号決定処理（最大番号　中央玄関の番号。当該ボタンを押した番号のうち一番大きい番号
            d_set_wait();           //別フォームへ次の番号を表示（過去番号表示）
            wait_No9();             //現在待ちで最大の番号が９を超えた時に通知
            operat_moji();          //操作パネルに判定値をボタンに入力
            // diff 1 means a number was pressed, or a batch was reset, since the last decision;
            // only then do the capture, chime and flash run.
            if (diff == 1)          //提出時に音と点滅
            {
                timer4.Start();     //ここで初期の動作を起動する。
                PlaySound();        //音
                timer2.Enabled = true;//ブリンク
                // Two ticks per flash: one dark, one restore.
                BLKcounter = NumBlink * 2;        //ブリンクの回数
            }
            // Cleared so a repeated decision without new presses stays silent.
            diff = 0;


        }
        private void button1003_Click(object sender, EventArgs e)
        {
            // Opens the waiting-time dialog modally with the current text, copies the returned
            // text to the panel and to textBox9 of the shown display form, and disposes the dialog
            // only after reading it.
            WaitingTimeBoard wtb = new WaitingTimeBoard();
            wtb.strParam = button1003.Text;
            wtb.ShowDialog(this);        //新規Windowを開く
            button1003.Text = wtb.strParam;
            if (resolution == 0)    //850接続
            {
                formDSP.textBox9.Text = wtb.strParam;//０１左弾き待ち時間
            }
            else                    //1280接続
            {
                formDSP1280.textBox9.Text = wtb.strParam;//０１左弾き待ち時間
            }
            wtb.Dispose();
            // When the text equals the compared literal, button1003 goes behind; otherwise
            // button1023 does.
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();          //１の場合
            }

            // The display text changed, so a capture is scheduled one timer4 interval later.
            timer4.Start(); //撮像処理を起動する。

        }

        private void button1023_Click(object sender, EventArgs e)
        {
            // Same flow as button1003_Click, with an extra SendToBack of button1023 before the
            // display update.
            WaitingTimeBoard wtb = new WaitingTimeBoard();
            wtb.strParam = button1003.Text;
            wtb.ShowDialog(this);        //新規Windowを開く
            button1003.Text = wtb.strParam;
            button1023.SendToBack();//タイトル削除用のおまじない
            if (resolution == 0)    //850接続
            {
                formDSP.textBox9.Text = wtb.strParam;//０１左弾き待ち時間
            }
            else                    //1280接続
            {
                formDSP1280.textBox9.Text = wtb.strParam;//０１左弾き待ち時間
            }

            wtb.Dispose();
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();          //１の場合
            }
            timer4.Start() ;  //撮像処理を起動する。
        }



        private void button1004_Click(object sender, EventArgs e)
        {
            // Plays the chime on demand.
            PlaySound();
        }

        private void button1005_Click(object sender, EventArgs e)
        {
            // Every setting is copied into the dialog, shown modally, and read back without
            // checking the dialog result.
            ConfigBoard cb = new ConfigBoard();
            cb.intComb3 = mot_Comb3;
            cb.intComb4 = mot_Comb4;
            cb.intNumBlink = NumBlink;
            cb.intSortFlg = SortFlg;
            cb.intComb7 = mot_Comb7;
            cb.intComb8 = mot_Comb8;
            cb.intComb10 = mot_Comb10;
            cb.strPath = up_path;
            cb.strRestart = reStart_value;
            cb.intComb12 = mot_Comb12;

            cb.ShowDialog(this);
            string str;
            string str1;
            str = cb.strCome1 + "　" + cb.strCome2;
            str1 = cb.strCome4 + "　" + cb.strCome5;
            textBox10.Text = cb.strCome0;
            textBox11.Text = str;
            textBox12.Text = str1;

            // Only a changed mot_Comb3 calls Batch_finished, which resets every number state and
            // button colour.
            if (mot_Comb3 == cb.intComb3)
            {
                mot_Comb3 = cb.intComb3;

            }
            else
            {
                mot_Comb3 = cb.intComb3;
                Batch_finished();
            }

            mot_Comb4 = cb.intComb4;
            NumBlink = cb.intNumBlink;
            SortFlg = cb.intSortFlg;
            mot_Comb7 = cb.intComb7;
            mot_Comb8 = cb.intComb8;
            mot_Comb10 = cb.intComb10;
            up_path = cb.strPath;
            mot_Comb12 = cb.intComb12;
            // The colour code comes back as a number and is turned into the one-character string
            // the display forms receive.
            Form_Color = mot_Comb12.ToString().Trim();
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            main_subline[8] = cb.strCome1;      //中の真ん中らへん
            main_subline[9] = cb.strCome2;      //中の右
            main_subline[10] = cb.strCome3;     //だいたい左
            main_subline[11] = cb.strCome4;     //大の真ん中らへん
            main_subline[12] = cb.strCome5;     //大の右
            main_subline[13] = cb.strCome6;     //お知らせ

            // Takes characters 11 to 14 of the returned restart token: "Keep" as built in Load, or
            // "Exit" to end the program. The token must be at least 15 characters long.
            resultExit = cb.strRestart.Substring(11, 4);

            cb.Dispose();

            subDSP_moji();      //別フォームに表示する
            operat_moji();      //操作パネルに表示

            // Schedules a capture one timer4 interval later, after the panels were refreshed.
            timer4.Start();     

            if (resultExit == "Exit")
            {
                // Exit_process may overwrite the notification image, then closes the form.
                Exit_process();
            }
            else
            {
                //何もしない
            }
        }

        private void button1006_Click(object sender, EventArgs e)
        {
            // Only a Yes answer runs Exit_process.
            DialogResult result = MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Exit_process();
            }
        }
    }
}

/*
 * Runs an operator panel for a ticket-number calling board. Numbered buttons mark numbers, and a
 * second form shows the highest called number plus up to eight waiting numbers; the second form
 * uses one of two layouts, chosen by the resolution setting. At load, settings are read from
 * configPLUS260.ini into main_subline and parsed into mode fields. Those fields decide where the
 * display form goes, whether a fixed picture or a slideshow is shown, and whether screen captures
 * are copied to an upload folder. Pressing a number only marks it pending in bTN; the decide
 * button commits pending marks, recomputes the displayed numbers, refreshes both forms, chimes and
 * starts the flash. Four timers drive the decide-button blink, the number flash, the slideshow and
 * a delayed capture that runs once per Start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Windows.Forms;
using WMPLib;

namespace QuavoDexK
{
    public partial class OB1366Pic : Form
    {
        /// <summary>
        /// State of each ticket number, indexed by the number itself: 0 waiting, 1 called, 2
        /// pressed but not yet committed by the decide button. Button text is parsed straight into
        /// an index, so it must be an integer from 0 to 1001; every scan below uses only 1 to 1000.
        /// </summary>
        int[] bTN = new int[1002];

        /// <summary>
        /// Image paths for the slideshow, filled by multiPicSet and indexed by Conti in
        /// timer3_Tick.
        /// </summary>
        string[] files = { };
        /// <summary>
        /// Display strings. Slot 0 is the highest called number and slots 1 to 8 are the waiting
        /// numbers in ascending order. Each carries the comb1 thousands prefix, or is empty when
        /// unused.
        /// </summary>
        string[] d_Display_c = new string[10];

        /// <summary>
        /// Raw ini lines stored from index 1 upward; index 0 stays unused.
        /// </summary>
        string[] main_line = new string[28];
        /// <summary>
        /// Each ini line with its first 11 characters removed; all readers below take fixed indices
        /// and character positions from these.
        /// </summary>
        string[] main_subline = new string[28];

        string[] ST_number = new string[3];

        /// <summary>
        /// Copy of d_Display_c taken just before each recompute, so FlashPlace can tell which
        /// numbers are new on the display.
        /// </summary>
        string[] BF_Display_c = new string[10];

        /// <summary>
        /// The nine number text boxes of whichever display form is active, filled by ControlNameSet
        /// so FlashPlace can address them by index.
        /// </summary>
        Control[] ControlName = new Control[10];

        //1366x768以外の画面確認用
        int iCount = Screen.AllScreens.Length;

        /// <summary>
        /// Both display layouts are created with the panel; only the one matching resolution is
        /// shown, though textBox81 is set on both.
        /// </summary>
        DSPboardA2 formDSP = new DSPboardA2();
        QuavoDexM102B.DSPboardA3 formDSP1280 = new QuavoDexM102B.DSPboardA3();

        /// <summary>
        /// Holds the most recent chime player so it stays referenced while it plays.
        /// </summary>
        SoundPlayer player = null;

        private System.ComponentModel.IContainer components = null;

        public OB1366Pic()
        {
            InitializeComponent();
        }

        //**********************//
        //  イベント メソッド   //
        //**********************//
        // ⇒ Form_Loadイベントプロシージャ Form_Load()
        // ⇒ Buttons_Clickイベントプロシージャ Buttons_Click(Button引数)
        // ⇒ button1001_Click button1003_Click
        //   button1004_Click button1005_Click
        //   button1006_Click
        // ⇒ 共通プロシージャ Button1_Click_decision_btn_Flag() d_set_max
        //   d_set_wait() wait_No9()
        // ⇒ timer1_Tick
        // ⇒ ユーザー定義
        // ⇒ 文字サイズ調整 重ならないようにおく
        // ⇒ Public Function メソッド  timer2_Tick

        //****************************************************
        // Form_Load()
        //****************************************************       
        private void OB1366Pic_Load(object sender, EventArgs e)
        {
            // Must run first. It makes sure chime00.wav exists and sets diff to 2, which
            // Batch_finished reads later in this method to decide whether the decide button starts
            // blinking.
            set_initial();

            // The ini file must be read before main_readdataSet, which indexes main_subline, and
            // every step below depends on the fields that parse fills.
            main_textRead();
            main_readdataSet();

            // With a single screen the display forms keep their default start position.
            if (iCount == 1)
            {

            }
            else //iCountが２以上＝2面以上ある場合の処理（最大3つを想定）
            {
                // mot_Comb9 0 places both display forms at the origin of the second screen, any
                // other value at the first; CaptureSelect later captures that same screen. Only
                // screens 0 and 1 are ever used, even when three are attached.
                if (mot_Comb9 == 0)//拡張用ディスプレイに番号案内を表示する場合は以下の通り
                {
                    Screen screen = Screen.AllScreens[1];

                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = screen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = screen.Bounds.Location;

                }
                else
                {
                    Screen screen = Screen.AllScreens[0];

                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = screen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = screen.Bounds.Location;
                }
   
            }

            // Must follow main_readdataSet, because the text boxes are taken from the form that
            // resolution selects.
            ControlNameSet();  //Controlの配列化

            // Pushes the current (still empty) number strings to the display so it starts blank.
            subDSP_suji(); //サブ表示の枠を引数から配列化、サブ表示の番号をひとつ下げる

            operat_moji(); //操作ボードの枠を引数から配列化、操作ボードの番号をひとつ下げる

            // Resets every number to waiting, then marks 1 to mot_Comb3 × 100 as called. Because
            // diff is still 2 here, the decide button stays dark only when mot_Comb3 is 0.
            Batch_finished(); //番号札をすべて初期化

            // Shows the fixed picture or starts the slideshow according to mot_Comb8.
            PicSet();

            subDSP_moji();

            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;
            textBox14.Visible = false;

            // pictureBox3 carries the shown picture on this panel and is always brought forward;
            // which other box is sent back depends on the screen count.
            if (iCount == 1)//ディスプレイの数が１つだったら・・・
            {
                //以下の２文はディスプレイの枚数が１つのときは無視される。一応付けておく。
                pictureBox3.BringToFront();
                pictureBox1.SendToBack();
            }
            else //ディスプレイの数が２以上（最大３つ）の場合にキャプチャー用画像を最前面にする
            {
                pictureBox3.BringToFront();
                pictureBox2.SendToBack();
            }


            // resolution 0 selects the formDSP layout and any other value formDSP1280; the same
            // test recurs in every method that touches the display.
            if (resolution == 0)
            {
                formDSP.Show();   //A2専用の番号案内表示
            }
            else
            {
                formDSP1280.Show();   //A3専用の番号案内表示
            }

            // When the upload folder is missing and uploading is on (mot_Comb10 1), the user is
            // warned and the application folder is used for this session; the stored setting is
            // not changed.
            if (Directory.Exists(up_path))
            {
            }
            else
            {
                if (mot_Comb10 == 1)
                {
                    Button1001.Focus();
                    MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
                    up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//変更されない間の措置
                }
               
            }

            reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1)
                + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+Keep";

            // Schedules the first capture so the upload image reflects the starting board.
            timer4.Start();//ブランクページ用のタイマー
        }

        //**********************************************************
        // 画像表示に関係するメソッド
        //**********************************************************
        private void PicSet()
        {
            // basePath here is the field, which multiPicSet reuses for imgFolder.
            basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // mot_Comb8 0 to 3 show one fixed picture, 4 runs the folder slideshow, and any other
            // value leaves both pictures as they are.
            switch (mot_Comb8)
            {
                case 0: //保存した画像の表示
                case 1:
                case 2:
                case 3:
                    // Stopping the slideshow keeps timer3 from replacing the fixed picture on its
                    // next tick.
                    timer3.Stop();//連続して切り替わる画像用のタイマーを止めておく。

                    // Appends the extension to picName itself, so picName must arrive without
                    // .jpg; button1005_Click strips it before calling again, otherwise the name
                    // would end in .jpg.jpg.
                    picName = picName + ".jpg";

                    picPath = Path.Combine(basePath, picName);

                    // LoadAsync returns at once; each picture appears when its own load completes.
                    pictureBox3.LoadAsync(picPath);

                    if (resolution == 0)
                    {
                        formDSP.pictureBox1.LoadAsync(picPath);
                    }
                    else
                    {
                        formDSP1280.pictureBox1.LoadAsync(picPath);
                    }

                    // Returns so the slideshow setup below runs only for mode 4.
                    return;
            
                case 4: //imgFolder内に画像を置いて切り替え
                    
                    break;

                default:
                    return;
          
            }

            multiPicSet();
        }

        private void multiPicSet()
        {

            string folder_path = Path.Combine(basePath, "imgFolder");
            // imgFolder must exist beside the program, because Directory.GetFiles throws when it
            // is missing. The slides run in whatever order GetFiles returns.
            files = Directory.GetFiles(folder_path, "*.jpg");//その中の拡張子が.jpgのファイルすべて取得

            // MaxFiles is the last valid index, so -1 means no images and 0 means exactly one.
            MaxFiles = files.Length - 1;
            Conti = 0;

            timer3.Stop();//連続して切り替わる画像用のタイマーを止めておく。

            if (files.Length > 0)
            {
                // The panel picture gets the first image whenever at least one exists, whatever
                // the count.
                pictureBox3.LoadAsync(files[0]);
            }

            switch (MaxFiles)
            {
                // No images: both pictures keep what they showed before and timer3 stays stopped.
                case -1://何も入ってなかった時や間違っていたとき
                    break;

                // A single image is loaded once, with no timer, since cycling would only repeat
                // it.
                case 0:
                    if (resolution == 0)
                    {
                        formDSP.pictureBox1.LoadAsync(files[0]);
                    }
                    else
                    {
                        formDSP1280.pictureBox1.LoadAsync(files[0]);
                    }
                    break;

                default:
                    if (resolution == 0)
                    {
                        formDSP.pictureBox1.LoadAsync(files[Conti]);
                    }
                    else
                    {
                        formDSP1280.pictureBox1.LoadAsync(files[Conti]);
                    }
                    // The interval is playSEC in milliseconds; e.g. mot_Comb7 2 gives 12000, so
                    // each image stays up 12 seconds before timer3_Tick advances.
                    timer3.Interval = playSEC;
                    timer3.Start();

                    break;
            }
        }



        //**********************************//
        //         以下関数                 //
        //**********************************//
        private void set_initial()
        {
            // Ensures chime00.wav exists before any PlaySound call.
            wavFileCheck();

            enter_blink_off();

            // Index 0 is not a ticket; the downward scans stop before reaching it and the 1 to
            // 1000 loops skip it.
            bTN[0] = 1;

            // diff 2 marks startup for Batch_finished; 1 means a change waits for the decide
            // button, and 0 means nothing is pending.
            diff = 2;

            update_time = "更新時間";

            // Empties slots 0 to 8 so the first push to the display writes blanks rather than
            // null.
            for (int i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";
            }


        }

        private void ControlNameSet()
        {
            // Controls[name] finds direct children by name; the nine boxes must sit on the chosen
            // form for FlashPlace to colour them.
            if (resolution == 0)
            {
                ControlName[0] = formDSP.Controls["textBox0"];
                ControlName[1] = formDSP.Controls["textBox1"];
                ControlName[2] = formDSP.Controls["textBox2"];
                ControlName[3] = formDSP.Controls["textBox3"];
                ControlName[4] = formDSP.Controls["textBox4"];
                ControlName[5] = formDSP.Controls["textBox5"];
                ControlName[6] = formDSP.Controls["textBox6"];
                ControlName[7] = formDSP.Controls["textBox7"];
                ControlName[8] = formDSP.Controls["textBox8"];
            }
            else
            {
                ControlName[0] = formDSP1280.Controls["textBox0"];
                ControlName[1] = formDSP1280.Controls["textBox1"];
                ControlName[2] = formDSP1280.Controls["textBox2"];
                ControlName[3] = formDSP1280.Controls["textBox3"];
                ControlName[4] = formDSP1280.Controls["textBox4"];
                ControlName[5] = formDSP1280.Controls["textBox5"];
                ControlName[6] = formDSP1280.Controls["textBox6"];
                ControlName[7] = formDSP1280.Controls["textBox7"];
                ControlName[8] = formDSP1280.Controls["textBox8"];
            }
        }


        //**********************************//
        //ここからテキストファイル読取
        //**********************************//
        private void main_textRead()
        {
            string fileName;  //ファイル名

            string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // The file is read from the application folder, not the current working directory.
            fileName = Path.Combine(basePath, "configPLUS260.ini");
                       
            string main_lin;//テキストファイルの内容1行を入れる
            // Starts at 1 so ini line n lands at index n, matching the fixed indices used later;
            // with 28 slots, at most 27 lines fit.
            int mln = 1;//リストボックスの行数

            using (StreamReader sr = new StreamReader(fileName))
            {
                //ファイルを1行ずつ読み込み
                while ((main_lin = sr.ReadLine()) != null)
                {
                    main_line[mln] = main_lin;
                    //忠実に読み取り、文字の数揃え、リストボックス追加
                    main_subline[mln] = main_line[mln].Substring(11);
                    mln += 1;
                }
            }
        }

        private void main_readdataSet()
        {
            string[] ReadData = new string[5];

            string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            // Of these four, only ReadData[3] is used below, to choose the message text.
            ReadData[1] = main_subline[1];//comb1 開始番号
            ReadData[2] = main_subline[2];//comb2 開始番号
            ReadData[3] = main_subline[3];//comb3
            ReadData[4] = main_subline[4];//comb4 ブザー音


            Form_Color = main_subline[7].Substring(0, 1);

            ST_number[1] = main_subline[15].Substring(2);
            ST_number[2] = main_subline[15].Substring(0, 1);

            textBox11.Text = main_subline[8] + "　" + main_subline[9];//サブ画面操作確認用
            textBox12.Text = main_subline[11] + "　" + main_subline[12];        //サブ画面操作確認用
            textBox13.Text = ST_number[1];         //サブ画面操作確認用

            // A prefix of 9 hides button1000.
            if (ST_number[2] == "9")
            {
                button1000.Visible = false;
            }

            // Chooses which configured sentence goes into textBox10; a value matching none of the
            // four cases leaves the box as designed.
            switch (ReadData[3])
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

            // Single-digit settings come from the first character of their line; int.Parse throws
            // if it is not a digit.
            NumBlink = int.Parse(main_subline[14].Substring(0, 1));//番号ブリンク回数
            SortFlg = int.Parse(main_subline[20].Substring(0, 1));
            resolution = int.Parse(main_subline[19].Substring(0, 1));//表示設定
            mot_Comb3 = int.Parse(main_subline[17].Substring(0, 1));//0:なし　1:100番　2:200番　3:300番
            mot_Comb4 = int.Parse(main_subline[18].Substring(0, 1));//0:なし　1;あり

            picName = main_subline[22].Substring(2);//c:\\画像.JPGの画像名取得
            mot_Comb8 = int.Parse(main_subline[22].Substring(0, 1));
            mot_Comb9 = int.Parse(main_subline[21].Substring(0, 1));

            picSEC = main_subline[23].Substring(3);
            mot_Comb7 = int.Parse(main_subline[23].Substring(0, 2));

            // Slide interval in milliseconds, 4 seconds per step plus 4: mot_Comb7 0 gives 4000,
            // and 3 gives 16000.
            playSEC = ((mot_Comb7 * 4) + 4) * 1000;

            // DSPpicName is only the label text on this panel; the placeholder picture names map
            // to fixed captions.
            DSPpicName = picName + ".jpg";
            if (DSPpicName == "infopic00.jpg" || DSPpicName == "なし.jpg")
            {
                DSPpicName = "なし";
            }else
            {
                if(DSPpicName == "imgFolder.jpg" || DSPpicName == "フォルダ内画像.jpg")
                {
                    DSPpicName = "imgFolder内画像";
                }
            }
            DSPpicSEC = picSEC;

            mot_Comb12 = int.Parse(main_subline[7].Substring(0, 1));
            mot_Comb10 = int.Parse(main_subline[24].Substring(0, 1));

            // A bare drive root given as the upload path is replaced by the application folder.
            up_path = main_subline[25].Substring(0);
            if(up_path =="c:\\"|| up_path == "C:\\")
            {
                up_path = basePath;
            }

        }

        private void wavFileCheck()
        {
            string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            string soundPath_before = Path.Combine(basePath, "sample.wav");
            string soundPath_after = Path.Combine(basePath, "chime00.wav");

            // chime00.wav is copied from sample.wav only when it is absent, so a replaced chime is
            // kept across restarts; the copy throws if sample.wav is missing too.
            if (File.Exists(soundPath_after))
            {

            }
            else
            {
                File.Copy(soundPath_before, soundPath_after, true);
            }
        }

        //**********************************//
        //       デリゲート　番号押し
        //**********************************//
        private void Buttons_Click(object sender, EventArgs e)
        {
            // Shared handler for the numbered buttons; the button's text is the ticket number used
            // as the bTN index.
            var b = ((Button)sender);
            string strValue = b.Text;
            int intValue = int.Parse(strValue);

            // Waiting (0) becomes pending (2) in Salmon; called (1) or pending (2) goes back to
            // waiting in AliceBlue. bTN changes at once, but the display changes only on decide.
            switch (bTN[intValue])
            {
                case 0:
                    ((Control)sender).BackColor = Color.Salmon;
                    bTN[intValue] = 2;
                    break;
                case 1:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[intValue] = 0;
                    break;
                case 2:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[intValue] = 0;
                    break;
            }

            // Starts the decide-button blink and sets diff to 1, so the next decide also chimes,
            // captures and flashes.
            enter_blink_on();
            diff = 1;
        }


       

        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1001_Click(object sender, EventArgs e)//決定
        {
            //(１)フラグの状態を確認し修正する
            decision_btn_Flag();

            //(２)決定ボタンを消灯する
            enter_blink_off();

            //(３)「更新時間」を作る
            koushinTIME();

            //(３)「１，２，４，８，１０桁の最大数を呼ぶ」
            d_set_max();

            //(４)「d_Display，１，２，４，８，１０桁の配列を作る」
            d_set_wait();

            //(５)「d_Display１０桁目を確認する」
            wait_No9();

            //(６)「操作盤に番号を表示する」
            operat_moji();

            //「actionのときだけ以下の処理」
            if (diff == 1)
            {
                //(８)「再度呼出し音を鳴らす」
                //(９)「スマホアップ用の画像を作る」
                timer4.Start();
                // The capture and chime run only when a number was pressed since the last decide,
                // or when the board was reset by Batch_finished.
                PlaySound();

                //(１０)「案内表示の枠を光らせる」
                timer2.Enabled = true;
                // Two ticks per flash. NumBlink 3 gives 6, so timer2 runs seven ticks, flashing at
                // counts 5, 3 and 1 and ending on the normal colours at 0.
                BLKcounter = NumBlink * 2;

            }

            // Cleared so that pressing decide again with nothing new neither chimes nor flashes.
            diff = 0;
        }

        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1003_Click(object sender, EventArgs e)//メッセージ
        {
            // Opens the message dialog seeded with the current text, then copies its result to
            // this button and to the display's textBox9.
            BeldeTor100.WaitingTimeBoard ConfigB = new BeldeTor100.WaitingTimeBoard();
            ConfigB.strParam = button1003.Text;
            ConfigB.ShowDialog(this);
            button1003.Text = ConfigB.strParam;
            if (resolution == 0)
            {
                formDSP.textBox9.Text = ConfigB.strParam;
            }
            else
            {
                formDSP1280.textBox9.Text = ConfigB.strParam;

            }

            ConfigB.Dispose();    //引数用フォーム廃棄

            // The z-order between button1003 and button1023 follows the message: the default 待ち時間
            // sends button1003 back, and any other text sends button1023 back.
            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            // Schedules a new capture because the display text changed.
            timer4.Start();

        }

        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1023_Click(object sender, EventArgs e)//メッセージ
        {
            // Works like button1003_Click and also reads and writes button1003.Text, so both
            // buttons edit one message.
            BeldeTor100.WaitingTimeBoard ConfigB = new BeldeTor100.WaitingTimeBoard();
            ConfigB.strParam = button1003.Text;
            ConfigB.ShowDialog(this);
            button1003.Text = ConfigB.strParam;
            // The check below then sets the final order between the two buttons.
            button1023.SendToBack();
            if (resolution == 0)
            {
                formDSP.textBox9.Text = ConfigB.strParam;
            }
            else
            {
                formDSP1280.textBox9.Text = ConfigB.strParam;
            }

            ConfigB.Dispose();    //引数用フォーム廃棄

            if (button1003.Text == "待ち時間")
            {
                button1003.SendToBack();
            }
            else
            {
                button1023.SendToBack();
            }

            timer4.Start();

        }

        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1004_Click(object sender, EventArgs e)//ブザー
        {
            // Replays the chime without touching any numbers.
            PlaySound();
        }

        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1005_Click(object sender, EventArgs e)//設定
        {
            // Settings dialog. Current values go in, each value is read back after it closes, and
            // a change to some of them triggers extra work.
            BeldeTor100.ConfigBoard configB = new BeldeTor100.ConfigBoard();

            configB.intComb3 = mot_Comb3;
            configB.intComb4 = mot_Comb4;
            configB.intNumBlink = NumBlink;
            configB.intSortFlg = SortFlg;
            configB.intComb7 = mot_Comb7;
            configB.intComb8 = mot_Comb8;
            configB.intComb10 = mot_Comb10;
            configB.strPath = up_path;
            configB.intComb12 = mot_Comb12;
            configB.strRestart = reStart_value;
            configB.ShowDialog(this);

            string strCome1Come2 = configB.strCome1 + "　" + configB.strCome2;
            string strCome4Come5 = configB.strCome4 + "　" + configB.strCome5;

            textBox10.Text = configB.strCome0;//サブ表示場の操作確認用
            textBox11.Text = strCome1Come2;//サブ表示場の操作確認用
            textBox12.Text = strCome4Come5;//サブ表示場の操作確認用

            // A new preset range resets every number. Since diff is no longer 2 after load,
            // Batch_finished also starts the decide blink.
            if(mot_Comb3 != configB.intComb3)
            {
                mot_Comb3 = configB.intComb3;

                Batch_finished();
            }
            else
            {
                mot_Comb3 = configB.intComb3;
            }
            mot_Comb4 = configB.intComb4;
            NumBlink = configB.intNumBlink;
            SortFlg = configB.intSortFlg;
            // A new interval only takes effect when timer3 is restarted, so PicSet runs again,
            // with .jpg stripped because PicSet appends it. E.g. mot_Comb7 1 gives 8000 ms and the
            // label "8 秒/枚".
            if (mot_Comb7 != configB.intComb7)
            {
                mot_Comb7 = configB.intComb7;
                playSEC = ((mot_Comb7 * 4) + 4) * 1000;
                picSEC = (playSEC / 1000) + " 秒/枚";
                temp_picName = picName.Replace(".jpg", "");
                picName = temp_picName;
                PicSet();
            }
            else
            {
                mot_Comb7 = configB.intComb7;
            }
            // A new mode picks the matching picture name and reloads; mode 4 names imgFolder,
            // which PicSet sends to the slideshow. If both the interval and the mode changed,
            // PicSet runs twice.
            if(mot_Comb8 != configB.intComb8)
            {
                mot_Comb8 = configB.intComb8;

                switch (mot_Comb8)
                {
                    case 0:
                        picName = "infopic00";
                        break;
                    case 1:
                        picName = "infopic10";
                        break;
                    case 2:
                        picName = "infopic20";
                        break;
                    case 3:
                        picName = "infopic30";
                        break;
                    case 4:
                        picName = "imgFolder";
                        break;
                }

                //複数画像連続切り替え用
                PicSet();
            }
            else
            {
                mot_Comb8 = configB.intComb8;
            }
            mot_Comb10 = configB.intComb10;
            up_path = configB.strPath;
            mot_Comb12 = configB.intComb12;
            // Form_Color becomes the decimal text of mot_Comb12; e.g. 3 gives "3".
            Form_Color = mot_Comb12.ToString().Trim();


            // Both layouts receive the colour, as at load.
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;



            // Writes the new captions back into the ini-line slots so subDSP_moji below can push
            // them to the display.
            main_subline[8] = configB.strCome1;
            main_subline[9] = configB.strCome2;
            main_subline[10] = configB.strCome3;
            main_subline[11] = configB.strCome4;
            main_subline[12] = configB.strCome5;
            main_subline[13] = configB.strCome6;

            // Reads the word after the fifth plus in the returned token. With the layout built at
            // load, positions 11 to 14 hold Keep unless the dialog returned Exit; the token must
            // be at least 15 characters.
            resultExit = configB.strRestart.Substring(11, 4); ;

            configB.Dispose();    //引数用フォーム廃棄

            subDSP_moji();

            // picName carries .jpg when PicSet appended it for modes 0 to 3, but not for
            // imgFolder, which is why the two pairs of tests differ.
            DSPpicName = picName;
            if (DSPpicName == "infopic00.jpg" || DSPpicName == "なし.jpg")
            {
                DSPpicName = "なし";
            }else
            {
                if (DSPpicName == "imgFolder" || DSPpicName == "フォルダ内画像")
                {
                    DSPpicName = "imgFolder内画像";
                }
            }
            DSPpicSEC = picSEC;

            // Refreshes this panel's numbers and picture labels, then schedules a new capture.
            operat_moji();
            timer4.Start();

            // Exit in the token runs the upload step and closes the form.
            if (resultExit == "Exit")//プラス用の再起動要求
            {
                Exit_process();
            }
            

        }


        //******************************************
        //         サブの操作盤のボタン
        //******************************************
        private void button1006_Click(object sender, EventArgs e)//終了
        {
            // Only a Yes answer leads to Exit_process.
            DialogResult result =
                    MessageBox.Show("終了しますか？", "確認",
                    MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                Exit_process();
            }
        }

        private void Exit_process()
        {
            // When uploading is on and more than one screen exists, direction_board.jpg replaces
            // the upload image before closing. A copy failure is reported, and closing still goes
            // ahead.
            if (mot_Comb10 == 1)//プラスの場合により変更
            {
                if (iCount == 1)
                {

                }
                else
                {
                    string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string sourcePath = Path.Combine(basePath, "direction_board.jpg");
                    string receivePath = Path.Combine(up_path, "番号案内.jpg");

                    try
                    {
                        File.Copy(sourcePath, receivePath, true);
                    }
                    catch (System.Exception)
                    {
                        Button1001.Focus();
                        MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                    }
                }
            }

            Close();
        }



        //**********************************//
        //        共通プロシージャ
        //**********************************//
        private void decision_btn_Flag()
        {
            // Only buttons placed directly on each tab page are checked.
            foreach (TabPage tab in TabControl1.TabPages)
            {
                foreach (Control control in tab.Controls)
                {
                    var c = control.BackColor;
                    // Color.Name is "Salmon" for colours set from Color.Salmon, so this matches
                    // pending buttons and those pre-marked by Batch_finished, turning them Gold.
                    string d = c.Name;

                    if (control is Button)
                    {
                        if (d == "Salmon")
                        {
                            control.BackColor = Color.Gold;
                        }
                    }
                }
            }

            //ボタンがONのものチェック(変更した=2 だから2を Trueの 1 に戻す)
            for (int i = 1; i <= 1000; i++)
            {
                // Commits every pending press: 2 becomes 1.
                if (bTN[i] == 2)
                {
                    bTN[i] = 1;
                }
            }
        }

        private void d_set_max()
        {
            //BF＿Display_cを作っておく。
            BF_Display_c[0] = d_Display_c[0];    //一つ前の表示数列を作る
            // Stays 0 when no number is called.
            d_MAX_num = 0;//表示場への案内数的理由最大値0

            int numwithFlag;
            int iMAX_h;   //番号割れ対応「下三桁」
            int iMAX_q;  //番号割れ対応「上三桁」

            // Ends with the highest called number, since later matches overwrite earlier ones;
            // e.g. called 3 and 7 leave 7.
            for (int i = 1; i <= 1000; i++)
            {
                //以下は配列の記録領域に書かれた状態を探して、
                          //　呼出（1）だったらd_Display_Max に入れ直し配列化している。
                if (bTN[i] == 1)
                {
                    d_MAX_num = i;
                }

            }

            //**************************************
            //　案内用番号の復旧
            //**************************************
            comb1 = int.Parse(ST_number[2]);
            numwithFlag = d_MAX_num;
            // The prefix becomes the thousands digit; e.g. prefix 2 and number 57 give "2057".
            numwithFlag = numwithFlag + (comb1 * 1000);
            d_Display_c[0] = numwithFlag.ToString().Trim();
           
            iMAX_h = d_MAX_num % 1000;  //下三桁
            iMAX_q = d_MAX_num / 1000;  //上三桁

            // Slot 0 is blanked only when nothing is called. Number 1000 gives iMAX_h 0 but iMAX_q
            // 1, so it stays shown.
            switch (iMAX_h)
            {
                case 0:
                    if (iMAX_q < 1) { d_Display_c[0] = ""; }
                    break;
            }
        }

        private void d_set_wait()
        {
            int di;//複数回使用するのでデフォルト整数型変数
            int d_cnt;//複数回使用するのでデフォルト整数型変数
            int[] d_Display_Num = new int[9];//9桁用ワーク変数


            //本来は表示場はMax-1からだが、この下に＋１しているため、d_Display_max=Max
            for (int i = 1; i <= 8; i++)
            {
                // 10000 marks an empty slot and sorts after any real number, which is at most
                // 1000.
                d_Display_Num[i] = 10000;
                // Keeps the previous waiting numbers for FlashPlace.
                BF_Display_c[i] = d_Display_c[i];
            }
            // 0 sorts first, so after sorting the real numbers and the sentinels fill slots 1 to
            // 8.
            d_Display_Num[0] = 0;//今まで使わない数値にしてある

            di = d_MAX_num;
            d_cnt = 1;

            // Walks down from the highest called number collecting up to 8 waiting numbers;
            // waiting numbers above it are never shown.
            while (di > 0 & d_cnt < 9)
            {
                if (bTN[di] == 0)
                {
                    d_Display_Num[d_cnt] = di;
                }
                if (bTN[di] == 0)
                {
                    d_cnt = d_cnt + 1;
                }
                di = di - 1;
            }

            // E.g. 3 called and 1, 2 waiting: the scan collects 2 then 1, and [0,2,1,10000,…]
            // sorts to [0,1,2,10000,…], shown as "1" and "2" plus six blanks with prefix 0.
            Array.Sort(d_Display_Num);

            for (int i = 8; i >= 1; i += -1)
            {

                di = d_Display_Num[i];
                di = di + (comb1 * 1000);
                d_Display_c[i] = di.ToString().Trim();
                if (d_Display_Num[i] == 10000)
                {
                    d_Display_c[i] = "";
                }
            }

            // Pushes the new strings to the active display.
            subDSP_suji();
        }

        private void wait_No9()
        {
            int di;
            int d_cnt;

            // Repeats the downward scan but keeps the 9th waiting number, the first that
            // d_set_wait had no slot for.
            di = d_MAX_num;
            d_cnt = 1;
            //d_overNUMは上で値を入れないと初期化されない
            overNUM = 0;//d_max_10は10桁め

            // E.g. highest called 20 and 1 to 19 waiting: slots show 12 to 19, the 9th found is
            // 11, and the panel reports 11 and below as hidden.
            while (di > 0 & d_cnt < 10)
            {
                if (bTN[di] == 0 && d_cnt == 9)
                {
                    overNUM = di;
                }
                if (bTN[di] == 0)
                {
                    d_cnt = d_cnt + 1;
                }
                di = di - 1;
            }

            // The prefix is added only to a real value, so 0 keeps meaning that nothing is hidden.
            if(overNUM != 0)
            {
                overNUM = overNUM + (comb1 * 1000);
            }

        }


        //**********************************//
        //        配布プロシージャ
        //**********************************//
        private void subDSP_moji()//案内表示文言
        {
            // Pushes the six captions held in ini slots 8 to 13 to the active layout and shows it.
            if (resolution == 0)
            {
                formDSP.label1.Text = main_subline[8];
                formDSP.label2.Text = main_subline[9];
                formDSP.label3.Text = main_subline[10];
                formDSP.label4.Text = main_subline[11];
                formDSP.label5.Text = main_subline[12];
                formDSP.label6.Text = main_subline[13];
                formDSP.Show();   //A2専用の案内表示
            }
            else
            {
                formDSP1280.label1.Text = main_subline[8];
                formDSP1280.label2.Text = main_subline[9];
                formDSP1280.label3.Text = main_subline[10];
                formDSP1280.label4.Text = main_subline[11];
                formDSP1280.label5.Text = main_subline[12];
                formDSP1280.label6.Text = main_subline[13];
                formDSP1280.Show();   //A3専用の案内表示
            }
        }

        private void subDSP_suji()//案内表示用 数字番号
        {
            // Copies all nine number strings and the update time to the active layout, then shows
            // it.
            if (resolution == 0)
            {
                formDSP.textBox0.Text = d_Display_c[0];
                formDSP.textBox1.Text = d_Display_c[1];
                formDSP.textBox2.Text = d_Display_c[2];
                formDSP.textBox3.Text = d_Display_c[3];
                formDSP.textBox4.Text = d_Display_c[4];
                formDSP.textBox5.Text = d_Display_c[5];
                formDSP.textBox6.Text = d_Display_c[6];
                formDSP.textBox7.Text = d_Display_c[7];
                formDSP.textBox8.Text = d_Display_c[8];

                formDSP.textBox77.Text = update_time;

                formDSP.textBox11.Focus();
                formDSP.Show();//A2 Dosplay board
            }
            else
            {
                formDSP1280.textBox0.Text = d_Display_c[0];
                formDSP1280.textBox1.Text = d_Display_c[1];
                formDSP1280.textBox2.Text = d_Display_c[2];
                formDSP1280.textBox3.Text = d_Display_c[3];
                formDSP1280.textBox4.Text = d_Display_c[4];
                formDSP1280.textBox5.Text = d_Display_c[5];
                formDSP1280.textBox6.Text = d_Display_c[6];
                formDSP1280.textBox7.Text = d_Display_c[7];
                formDSP1280.textBox8.Text = d_Display_c[8];

                formDSP1280.textBox77.Text = update_time;

                formDSP1280.textBox11.Focus();
                formDSP1280.Show();//A3 Dosplay board
            }

        }

        private void operat_moji()//操作表示用 数字番号
        {
            // Mirrors the display numbers on this panel's buttons 2000 to 2008.
            button2000.Text = d_Display_c[0];
            button2001.Text = d_Display_c[1];
            button2002.Text = d_Display_c[2];
            button2003.Text = d_Display_c[3];
            button2004.Text = d_Display_c[4];
            button2005.Text = d_Display_c[5];
            button2006.Text = d_Display_c[6];
            button2007.Text = d_Display_c[7];
            button2008.Text = d_Display_c[8];

            // The notice appears only when wait_No9 found waiting numbers without a display slot.
            if (overNUM == 0)
            {
                textBox14.Visible = false;

            }
            else 
            {
                textBox14.Visible = true;
                textBox14.Text = overNUM + "以下の待ち番号は表示されません";
            }

            // Picture name and seconds labels are refreshed here, so callers that change
            // DSPpicName or DSPpicSEC call this afterwards.
            label3.Text = DSPpicName;
            label5.Text = DSPpicSEC;

        }

        private void Batch_finished()
        {
            int comb3_mot0;
            int i;
            string str_comb3;

            // Count of preset called numbers: mot_Comb3 1 gives 100, and 3 gives 300.
            comb3_mot0 = mot_Comb3 * 100;//一括域歪化領域の数

            for (i = 1; i <= 1000; i++)
            {
                bTN[i] = 0;
            }

            //配列化したタブコントロール内のボタンを一旦リセットし、
            //非受付状態＋文字だして非表示（漏れを防ぐ）
            foreach (TabPage tab in TabControl1.TabPages)
            {
                foreach (Control control in tab.Controls)
                {
                    if (control is Button)
                    {
                        control.BackColor = Color.AliceBlue;
                    }
                }
            }

            str_comb3 = "tabPage" + mot_Comb3;

            // Tabs are visited in order and their buttons turned Salmon, stopping after the tab
            // named tabPage plus mot_Comb3; with mot_Comb3 0 none are marked.
            foreach (TabPage tab in TabControl1.TabPages)
            {
                if (mot_Comb3 == 0) { break; }
                
                foreach (Control control in tab.Controls)
                {
                    if (control is Button)
                    {
                        // The decide button on a tab keeps its colour.
                        if (control.Text != "決定")
                        {
                            control.BackColor = Color.Salmon;
                        }
                    }
                }

                if ((tab.Name == str_comb3))
                {
                    break;
                }

            }

            // Pre-marked numbers become called (1), not pending, so d_set_max counts them at the
            // next decide.
            for (i = 1; i <= comb3_mot0; i++)
            {
                bTN[i] = 1;
            }

            //初期化しておく
            for (i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";
            }


            //配列化された領域にデフォルト値を復元しておく

            if (mot_Comb3 == 0 && diff == 2)
            {
                //100ボタンが赤くなってのちに100ボタンに切り替えた時と100から切り替えて初回はenter_blink_offでOKだがどちらも切り替え
                enter_blink_off();//決定ボタンをoffにしている
                // Only the startup call with no preset range leaves the decide button dark.
                diff = 0;
            }
            else
            {
                // Every other reset blinks the decide button and sets diff 1, so the cleared board
                // is published with a chime when decide is pressed.
                enter_blink_on();//決定ボタンをonにしている
                diff = 1;
            }
        }

        //**********************************//
        //           タイマー
        //**********************************//
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Toggles the decide-button group and label0 on each tick. enter_blink_on sets blin to
            // 1, so the first tick lights them HotPink.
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

        private void timer2_Tick_1(object sender, EventArgs e)
        {

            // Odd counts flash the new numbers; even counts restore the standard colours, with
            // slot 0 in yellow.
            if (BLKcounter % 2 != 0)
            {
                FlashPlace();
            }
            else
            {
                if (resolution == 0)
                {
                    formDSP.textBox0.ForeColor = Color.Yellow;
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
                    formDSP1280.textBox0.ForeColor = Color.Yellow;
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

            // The timer stops at 0, which is an even tick, so the numbers always end in the
            // standard colours.
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter = BLKcounter - 1;
            }

        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            
            // Advances and wraps; e.g. with 3 files MaxFiles is 2, so Conti cycles 0, 1, 2, 0. The
            // timer is started only when at least two files exist.
            Conti = Conti + 1;
            if (Conti > MaxFiles)
            {
                Conti = 0;
            }

            pictureBox3.LoadAsync(files[Conti]);

            if (resolution == 0)
            {
                formDSP.pictureBox1.LoadAsync(files[Conti]);
            }
            else
            {
                formDSP1280.pictureBox1.LoadAsync(files[Conti]);
            }

        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Stops itself, so each Start yields exactly one capture after the timer's interval.
            timer4.Stop();
            CaptureSelect();
        }

        //**********************************//
        //         文字　点滅サブルーチン
        //**********************************//

        private void FlashPlace()
        {
            //一つ目のIfは表示のリセットがほしいので。
            if (d_Display_c[0] != BF_Display_c[0])
            {
                // Slot 0 turns black only when the top called number changed.
                ControlName[0].ForeColor = Color.Black;
            }

            // Every waiting slot turns black first; the loop below sets any value already present
            // in a previous slot back to white, so only newly shown numbers stay black.
            for (int i = 1; i <= 8; i++)
            {
                ControlName[i].ForeColor = Color.Black;
            }

            //20201228番号ダブリ修正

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

        //**********************************//
        //         時間サブルーチン
        //**********************************//
        private void koushinTIME()
        {
            // The caption shows month/day and 24-hour time only when uploading is on; otherwise it
            // is the fixed text.
            if(mot_Comb10 == 1)
            {
                DateTime dt = DateTime.Now;
                update_time = dt.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }

        }


        //************************
        //            ボタン点滅
        //************************
        private void enter_blink_off()
        {
            // Stops the blink and forces the unlit state, so the group never stays HotPink.
            blin = 0;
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

        //************************
        //            ボタン点滅
        //************************
        private void enter_blink_on()
        {
            // blin 1 makes the first tick of timer1 light the group.
            blin = 1;
            timer1.Enabled = true;
        }

        private void CaptureSelect()
        {
            // Nothing is captured with one screen. Otherwise the capture is taken from the screen
            // where Load placed the display form.
            if (iCount == 1)//ディスプレイの数が１つだったら・・・
            {
                
            }
            else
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

        private void Secondary_Num_Capture()
        {

            //キャプチャーしたものをPictureBox1に移してスマホ表示に使う。
            //マルチディスプレイの2つめ
            Screen scrn = Screen.AllScreens[1];


            // Bounds are in virtual-screen coordinates, so a screen left of or above the primary
            // has a negative X or Y.
            int wt = scrn.Bounds.X;//マルチディスプレイの起点のX座標
            int ht = scrn.Bounds.Y;//マルチディスプレイの起点のY座標

            int wd = scrn.Bounds.Width;
            int hg = scrn.Bounds.Height;

            //bmp 領域のサイズ、フォームの画面サイズが対象
            using (Bitmap bmp = new Bitmap(wd, hg))
            {
                //bmpにコピーする
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Copies an area of the bitmap's size, starting at the screen's origin, into
                    // the bitmap.
                    g.CopyFromScreen(new Point(wt, ht), new Point(0, 0), bmp.Size);

                    g.Dispose();

                    string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string fileName = Path.Combine(basePath, "imgPS.jpg");
                    string receivePath = Path.Combine(up_path, "番号案内.jpg");


                    // The local imgPS.jpg is always written and shown in pictureBox1; the upload
                    // copy is written only when mot_Comb10 is 1.
                    bmp.Save(fileName, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = fileName;

                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            // Overwrites 番号案内.jpg in the upload folder. A failure shows a message
                            // and leaves the local copy in place.
                            bmp.Save(receivePath, ImageFormat.Jpeg);
                        }catch(System.Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。" +
                                                "また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                       
                    }
                }
            }
        }

        private void Primary_Num_Capture()
        {

            //キャプチャーしたものをPictureBox1に移してスマホ表示に使う。
            //マルチディスプレイの1つめ
            Screen scrn = Screen.AllScreens[0];


            // Same steps as Secondary_Num_Capture, but for screen 0.
            int wt = scrn.Bounds.X;//マルチディスプレイの起点のX座標
            int ht = scrn.Bounds.Y;//マルチディスプレイの起点のY座標

            int wd = scrn.Bounds.Width;
            int hg = scrn.Bounds.Height;

            //bmp 領域のサイズ、フォームの画面サイズが対象
            using (Bitmap bmp = new Bitmap(wd, hg))
            {
                //bmpにコピーする
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(wt, ht), new Point(0, 0), bmp.Size);

                    g.Dispose();

                    string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string fileName = Path.Combine(basePath, "imgPS.jpg");
                    string receivePath = Path.Combine(up_path, "番号案内.jpg");


                    bmp.Save(fileName, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = fileName;

                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(receivePath, ImageFormat.Jpeg);
                        }
                        catch (System.Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。" +
                                                "また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }
                }
            }

        }

        private void PlaySound()
        {
            string basePath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string soundPath = Path.Combine(basePath, "chime00.wav");

            // A new player is created for each call. Play returns at once while the sound plays
            // on.
            player = new SoundPlayer(soundPath);    // インスタンスを用意して
            player.Play();      // 演奏開始
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components, then the base form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

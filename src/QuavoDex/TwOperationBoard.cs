/*
 * Runs the operator side of a two-group number board and mirrors it onto a separate display form.
 * Load reads an ini file and applies its settings. It places and shows the display form, presets
 * both groups and schedules a first screenshot. Clicking a numbered button marks it pending in the
 * shared state array bTN. Button3001 then commits the pending numbers and works out, per group,
 * the highest committed number and up to eight lower waiting ones. It sends these to the display
 * and the operator buttons, then chimes, flashes the changed slots and saves a JPEG of the display
 * screen. The display arrays, their before-snapshots and the u_diff/d_diff change flags are shared
 * by all of these steps.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Media;
using System.IO;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace QuavoDex
{
    public partial class TwOperationBoard : Form
    {
        /// <summary>
        /// Per-number state for both groups: indices 1..1000 belong to group A and 1001..2000 to
        /// group B, and no loop here touches 0 or 2001. A click turns 0 into 2 and turns 1 or 2
        /// back into 0. Button3001 promotes every 2 to 1. set_max takes the highest 1, and set_wait
        /// lists the 0 entries below it.
        /// </summary>
        int[] bTN = new int[2002];//ボタンの状態：0非表示、1待ち中33黄、２呼び出し点滅中、表示後は1に戻る
        /// <summary>
        /// Nine display strings for group A. Slot 0 holds the top committed number, slots 1..8 hold
        /// waiting numbers in ascending order, and "" marks an empty slot. Slot 9 is never used.
        /// </summary>
        string[] u_Display_c = new string[10];//表示番号
        string[] d_Display_c = new string[10];//dと併記
        string[] ST_number = new string[5];//始まり番号
        /// <summary>
        /// Raw config lines indexed from 1, so slot 0 stays empty. main_subline keeps each line
        /// from character index 11 on, and every setting is read from there.
        /// </summary>
        string[] main_line = new string[28];//読込1行目
        string[] main_subline = new string[28];//読込2行目以降
        /// <summary>
        /// Copy of the A display taken just before each recompute. u_FlashPlace compares the new
        /// values against it to decide which slots flash.
        /// </summary>
        string[] u_BF_Display_c = new string[10];//表示番号BF（点滅用）
        string[] d_BF_Display_c = new string[10];//dと併記
        /// <summary>
        /// Slot-indexed references to the display form's A boxes. u_FlashPlace colors them by slot
        /// number, whichever form resolution selected.
        /// </summary>
        Control[] u_ControlName = new Control[10];//Uのコントロール各要素
        Control[] d_ControlName = new Control[10];//Dのコントロール各要素

        /// <summary>
        /// The screen count is read once, when the form is constructed. Later checks use this
        /// value, so a monitor attached afterwards is not counted.
        /// </summary>
        int iCount = Screen.AllScreens.Length;//モニタ数
        /// <summary>
        /// Both display forms are created up front. Only the one chosen by resolution receives
        /// numbers and is shown.
        /// </summary>
        DSPboardC formDSP = new DSPboardC();//表示画面
        QuavoDexM102B.DSPboardC3 formDSP1280 = new QuavoDexM102B.DSPboardC3();//表示画面1280

        /// <summary>
        /// Replaced by a new player on every PlaySound call.
        /// </summary>
        System.Media.SoundPlayer player = null;//音声再生に必要

        private System.ComponentModel.IContainer components = null;

        public TwOperationBoard()
        {
            InitializeComponent();
        }

        private void TwOperationBoard_Load(object sender, EventArgs e)
        {
            // set_initial runs before the config is read, so it cannot depend on any setting. It
            // sets the change flags to 2, which the batch presets below rely on.
            set_initial(); //初期化

            // main_readdataSet must follow this, because every setting it parses comes from
            // main_subline.
            main_textRead(); //configファイルの読み込み
            main_readdataSet();

            //2モニタ目の位置に置く
            if (iCount == 1)
            {
            }
            else
            {
                // This runs only with two or more screens. A mot_Comb9 of 0 puts both display
                // forms at the top-left of the second screen, and any other value puts them on the
                // first. With one screen the forms keep their default start position.
                if (mot_Comb9 == 0)//セカンダリで表示
                {
                    Screen secondaryScreen = Screen.AllScreens[1];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = secondaryScreen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = secondaryScreen.Bounds.Location;

                }else //プライマリで表示
                {
                    Screen secondaryScreen = Screen.AllScreens[0];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = secondaryScreen.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = secondaryScreen.Bounds.Location;
                }
            }

            // The control lists are built after resolution is parsed, since they take their boxes
            // from formDSP or formDSP1280 accordingly.
            u_ControlNameSet();//Uのコントロールリスト
            d_ControlNameSet();//Dのコントロールリスト

            // The display arrays are all "" at this point, so this sends blank numbers and the
            // default update text to the display form.
            subDSP_suji();//スレーブへ送る

            //始まりボタンをクリックしたことにする＋スレーブへ送る
            Batch_finished_A();
            Batch_finished_B();
            webBrows_set();
            subDSP_moji();
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;
            textBox15.Visible = false;
            textBox16.Visible = false;

            // With more than one screen, pictureBox2 is sent behind the other controls.
            if (iCount != 1)
            {
                pictureBox2.SendToBack();
            }

            //2モニタ状態チェック─＞スレーブ表示
            if (resolution == 0)
            {
                // resolution 0 selects formDSP and any other value selects formDSP1280; the same
                // test chooses the form throughout the file.
                formDSP.Show();//表示

            }else
            {
                formDSP1280.Show();//表示
            }

            //画像用のOneDrive等のフォルダがあるか
            if (Directory.Exists(up_path))
            {
                //画像用のOneDrive等のフォルダがあった
            }
            else
            {
                // If phone notification is on (mot_Comb10 == 1) and the folder is missing, a
                // warning is shown and up_path falls back to the application folder. This fallback
                // lasts for this run only. With notification off, a missing folder is left as it
                // is.
                if (mot_Comb10 == 1)
                {
                    Button3001.Focus();
                    MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
                    up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase; //フルパス
                }
            }

            //次の起動用の値を取っておく
            reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+" + main_subline[16].Substring(0, 1) + "+" + main_subline[19].Substring(0, 1) + "+" + main_subline[21].Substring(0, 1) + "+" + "Keep";

            // Starts the one-shot capture timer, whose first tick takes the initial screenshot.
            timer4.Start();

        }
        //フォルダ内のウェーブ名

        private void set_initial() //初期化
        {
            // koushinTIME later replaces this text with a timestamp, but only when notification is
            // on.
            update_time = "更新時間";//スレーブへ送る文字も初期化

            // Makes sure chime00.wav exists before anything can play it.
            wavFileCheck();//AppData確認
            // Both change flags start at 2. Batch_finished_A and Batch_finished_B read 2 as "no
            // change recorded yet" when deciding whether to leave the blink off.
            u_diff = 2;
            d_diff = 2;
            u_blink_off();
            // This runs before the loop below blanks the display arrays, so the operator buttons
            // receive whatever the arrays hold at construction.
            operat_moji();

            // Only slots 0..8 are initialised and used.
            for (int j=0; j <= 8; j++)
            {
                u_Display_c[j] = "";//表示番号（転送用）
                d_Display_c[j] = "";//(転送用）
            }
        }
        /// <summary>
        /// Maps slot 0 to the top-number box and slots 1..8 to the eight waiting boxes of the
        /// selected form. Controls[name] returns null for a name it cannot find, so these names
        /// must match the display form's boxes for u_FlashPlace to work.
        /// </summary>
        private void u_ControlNameSet()//Uのコントロールリストの初期化
        {
            if (resolution == 0)
            {
                u_ControlName[0] = formDSP.Controls["textBox0"];//[0]はコントロールリスト用
                u_ControlName[1] = formDSP.Controls["textBox11"];
                u_ControlName[2] = formDSP.Controls["textBox12"];
                u_ControlName[3] = formDSP.Controls["textBox13"];
                u_ControlName[4] = formDSP.Controls["textBox14"];
                u_ControlName[5] = formDSP.Controls["textBox15"];
                u_ControlName[6] = formDSP.Controls["textBox16"];
                u_ControlName[7] = formDSP.Controls["textBox17"];
                u_ControlName[8] = formDSP.Controls["textBox18"];
                
            }else
            {
                //1280×720
                u_ControlName[0] = formDSP1280.Controls["textBox0"];//[0]はコントロールリスト用
                u_ControlName[1] = formDSP1280.Controls["textBox11"];
                u_ControlName[2] = formDSP1280.Controls["textBox12"];
                u_ControlName[3] = formDSP1280.Controls["textBox13"];
                u_ControlName[4] = formDSP1280.Controls["textBox14"];
                u_ControlName[5] = formDSP1280.Controls["textBox15"];
                u_ControlName[6] = formDSP1280.Controls["textBox16"];
                u_ControlName[7] = formDSP1280.Controls["textBox17"];
                u_ControlName[8] = formDSP1280.Controls["textBox18"];
                
            }

        }
        /// <summary>
        /// Same mapping for group B, using textBox1 and textBox31..38.
        /// </summary>
        private void d_ControlNameSet()//Dのコントロールリストの初期化
        {
            if (resolution == 0)
            {

                d_ControlName[0] = formDSP.Controls["textBox1"];//[0]はコントロールリスト用
                d_ControlName[1] = formDSP.Controls["textBox31"];
                d_ControlName[2] = formDSP.Controls["textBox32"];
                d_ControlName[3] = formDSP.Controls["textBox33"];
                d_ControlName[4] = formDSP.Controls["textBox34"];
                d_ControlName[5] = formDSP.Controls["textBox35"];
                d_ControlName[6] = formDSP.Controls["textBox36"];
                d_ControlName[7] = formDSP.Controls["textBox37"];
                d_ControlName[8] = formDSP.Controls["textBox38"];
        
            }else
            {
                //1280x720
                d_ControlName[0] = formDSP1280.Controls["textBox1"];//[0]はコントロールリスト用
                d_ControlName[1] = formDSP1280.Controls["textBox31"];
                d_ControlName[2] = formDSP1280.Controls["textBox32"];
                d_ControlName[3] = formDSP1280.Controls["textBox33"];
                d_ControlName[4] = formDSP1280.Controls["textBox34"];
                d_ControlName[5] = formDSP1280.Controls["textBox35"];
                d_ControlName[6] = formDSP1280.Controls["textBox36"];
                d_ControlName[7] = formDSP1280.Controls["textBox37"];
                d_ControlName[8] = formDSP1280.Controls["textBox38"];
                         
            }

        }


        /// <summary>
        /// Reads configPLUS260.ini from the application folder line by line. Every line must be at
        /// least 11 characters long, or Substring(11) throws.
        /// </summary>
        private void main_textRead() //configファイル読み込み
        {
            string textReadpath;
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス

            textReadpath = Path.Combine(startupPath, "configPLUS260.ini");
            
            //宣言部分
            int line_num = 1;//行数
            using (System.IO.StreamReader sr = new System.IO.StreamReader(textReadpath))
            {
                // Each ReadLine result, including the closing null, is stored before the test.
                // With 28 slots the file may therefore hold at most 26 lines; a 27th line would
                // make the closing null write past the end.
                while ((main_line[line_num] = sr.ReadLine()) != null)
                {
                    // Keeps the text from index 11 on, so a line of exactly 11 characters gives
                    // "".
                    main_subline[line_num] = main_line[line_num].Substring(11);
                    line_num++;
                }
            }
        }

        /// <summary>
        /// Reads each setting from a fixed line number. Each Int32.Parse takes the first one or two
        /// characters of its line, so a non-digit there throws FormatException and stops the load.
        /// </summary>
        private void main_readdataSet() ////残りのコンフィグ項目セット
        {
            string[] sub_line = new string[5];
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス

            sub_line[1] = main_subline[1];
            sub_line[2] = main_subline[2];
            sub_line[3] = main_subline[3];
            sub_line[4] = main_subline[4];
            Form_Color = main_subline[7].Substring(0, 1);//フォーム色

            ST_number[1] = main_subline[15].Substring(2);//始まり番号
            ST_number[2] = main_subline[16].Substring(2);//始まり番号
            textBox9.Text = ST_number[1];//始まり番号A
            textBox39.Text = ST_number[2];//始まり番号B

            ST_number[3] = main_subline[15].Substring(0, 1);//1の位はflagA
            ST_number[4] = main_subline[16].Substring(0, 1);//1の位はflagB

            // A flag of "9" hides that group's jump button.
            if (ST_number[3] == "9")
            {
                button1000.Visible = false; //飛び番A
            }
            if (ST_number[4] == "9")
            {
                button2000.Visible = false; //飛び番B
            }

            // Button3001_Click turns this into a countdown of NumBlink*2 timer3 ticks, which gives
            // NumBlink dark phases.
            NumBlink = Int32.Parse(main_subline[14].Substring(0, 1));//表示のBlink
            SortFlg = Int32.Parse(main_subline[20].Substring(0, 1));//リアルタイムソート_flag
            mot_Comb3 = Int32.Parse(main_subline[17].Substring(0, 1));//A モード設定
            mot_Comb4 = Int32.Parse(main_subline[18].Substring(0, 1));//B モード設定
            resolution = Int32.Parse(main_subline[19].Substring(0, 1));//解像度
            mot_Comb9 = Int32.Parse(main_subline[21].Substring(0, 1));//設定画面表示位置
            mot_Comb8 = Int32.Parse(main_subline[22].Substring(0, 1));//セカンダリ画面表示位置
            // Two characters are parsed here, so this field needs two digits, such as "05".
            mot_Comb7 = Int32.Parse(main_subline[23].Substring(0, 2));//スクロールスピード
            mot_Comb12 = Int32.Parse((main_subline[7].Substring(0, 1)));//配色

            mot_Comb10 = Int32.Parse(main_subline[24].Substring(0, 1));//スマホ通知
            up_path = main_subline[25].Substring(0);//スマホ通知用PATH

            // A bare C drive root, in either letter case, is replaced by the application folder.
            if ((up_path == @"c:\") | (up_path == @"C:\"))
            {
                up_path = startupPath;
            }

        }
        /// <summary>
        /// Points the selected form's browser at Scroll_Text200.html in the application folder. new
        /// Uri on an absolute local path gives a file URI.
        /// </summary>
        private void webBrows_set()//スクロールテキストを再描画
        {
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス
            string htmlPath;
            htmlPath = Path.Combine(startupPath, "Scroll_Text200.html");

            Uri pageURI;
            pageURI = new Uri(htmlPath);

            if (resolution == 0)
            {
                formDSP.webBrowser1.Url = pageURI;
            }else//1280×720
            {
                formDSP1280.webBrowser1.Url = pageURI;
            }
        }

        /// <summary>
        /// Copies sample.wav to chime00.wav only when chime00.wav is missing, so an existing chime
        /// is kept. If sample.wav is missing as well, File.Copy throws.
        /// </summary>
        private void wavFileCheck()
        {
            //AppDataフォルダ確認
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス
            string file1_src, file1_dest;
            file1_src = Path.Combine(startupPath, "sample.wav");
            file1_dest = Path.Combine(startupPath, "chime00.wav");

            //Wavファイルがあるか
            if (System.IO.File.Exists(file1_dest))
            {
            }
            else
            {
                System.IO.File.Copy(file1_src, file1_dest, true);
            }

        }

        //ボタンA
        private void u_Buttons_Click(object sender, EventArgs e)
        {
            //クリックされたボタンを5桁の数字のみにする

            string buttonName;
            string buttonName2;
            // The bTN index is taken from the button name after its sixth character. For example,
            // a button named "button0042" toggles bTN[42].
            buttonName = ((Button)sender).Name;
            buttonName2 = buttonName.Substring(6);

            //状態によって処理分ける
            int num;
            num = Int32.Parse(buttonName2);

            // A committed number (1) clicked again is released to 0, not made pending again.
            switch (bTN[num])
            {

                case 0:
                    ((Control)sender).BackColor = Color.Gold;//黄色
                    bTN[num] = 2;
                    break;
                case 1:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[num] = 0;
                    break;
                case 2:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[num] = 0;
                    break;
            }
            // Any click counts as a change. The wait button starts blinking, and u_diff = 1 makes
            // the next Button3001 click chime, flash the display and recapture.
            u_blink_on();//待ちリスト点滅
            u_diff = 1;
        }
        //ボタンB
        private void d_Buttons_Click(object sender, EventArgs e)
        {
            //クリックされたボタンを5桁の数字のみにする

            string buttonName;
            string buttonName2;
            buttonName = ((Button)sender).Name;
            buttonName2 = buttonName.Substring(6);

            //状態によって処理分ける
            int num;
            num = Int32.Parse(buttonName2);
            switch (bTN[num])
            {
                case 0:
                    ((Control)sender).BackColor = Color.Gold;
                    bTN[num] = 2;
                    break;
                case 1:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[num] = 0;
                    break;
                case 2:
                    ((Control)sender).BackColor = Color.AliceBlue;
                    bTN[num] = 0;
                    break;
            }
            // Group B starts the same shared blink through u_blink_on; only the flag it sets
            // differs from the A handler.
            u_blink_on();//待ちリスト点滅
            d_diff = 1;
        }

        //仮決定ボタンFlag
        private void u_decision_btn_Flag()
        {
            //黄、アクア

            //仮決定の番号を0初期化の後、チェックして1にする
            foreach (TabPage tabpg in TabControl1.TabPages)
            {
                // Only buttons placed directly on a tab page are scanned. Each gold one turns cyan
                // to show it is committed.
                foreach (Control cntrl in tabpg.Controls)
                {
                    Color color = cntrl.BackColor;//色の文字列を知る
                    string colName = color.Name;
                    if (cntrl is Button && colName == "Gold")//ボタン＋黄色
                    {
                        cntrl.BackColor = Color.Cyan;
                    }
                }
            }

            // bTN is promoted separately from the colors, and later steps read only the array.
            for (int j = 1; j <= 1000; j++)
            {
                if (bTN[j] == 2)
                {
                    bTN[j] = 1;
                }
            }

        }
        //仮決定ボタンFlag
        private void d_decision_btn_Flag()
        {
            //色ないの黄、ピンク

            //仮決定の番号を0初期化の後、チェックして1にする
            foreach (TabPage tabpg in TabControl2.TabPages)
            {
                foreach (Control cntrl in tabpg.Controls)
                {
                    Color color = cntrl.BackColor;//色の文字列を知る
                    string colName = color.Name;
                    if (cntrl is Button && colName == "Gold")//ボタン＋黄色
                    {
                        // Group B marks its committed buttons coral instead of cyan.
                        cntrl.BackColor = Color.Coral;
                    }
                }
            }

            // Same promotion from 2 to 1 for group B's range.
            for (int j = 1001; j <= 2000; j++)
            {
                if (bTN[j] == 2)
                {
                    bTN[j] = 1;
                }
            }

        }

        //最大値MAXの取得A
        private void u_set_max()
        {
            int num, numwithFlag, ketaMod1000, kuriagaru;
            // The old top value is saved before it is overwritten, so u_FlashPlace can tell
            // whether slot 0 changed.
            u_BF_Display_c[0] = u_Display_c[0];//点滅の為の現在値
            u_MAX_num = 0;
            // The scan keeps its last match, so u_MAX_num ends as the highest committed index in
            // 1..1000, or 0 if none is committed.
            for (int i = 1; i <= 1000; i++)
            {
                if (bTN[i] == 1)
                {
                    u_MAX_num = i;
                }
            }

            comb1 = int.Parse(ST_number[3]);//一桁目のflag0or5or9
            num = u_MAX_num;
            // The flag becomes the thousands digit. With flag 5 and top index 37 the text is
            // "5037"; with flag 0 it is "37".
            numwithFlag = num + (comb1 * 1000);
            u_Display_c[0] = numwithFlag.ToString().Trim();
            //index0はコントロールリスト用

            //yymmdd+0+0+KN+file999の場合を考え、空白にする
            ketaMod1000 = u_MAX_num % 1000;
            kuriagaru = u_MAX_num / 1000;
                
            // u_MAX_num is at most 1000, so this holds only for 0: the top slot is blank exactly
            // when nothing is committed. An index of 1000 gives kuriagaru 1 and is shown.
            if (ketaMod1000 == 0 && kuriagaru < 1)
            {
                u_Display_c[0] = "";
            }


        }
        //最大値MAXの取得B
        private void d_set_max()
        {
            int numD, numDwithFlag, ketaMod1000, kuriagaru;
            d_BF_Display_c[0] = d_Display_c[0];//点滅の為の現在値
            // Starts at 1000, one below group B's range, so "nothing committed" shows up as 1000.
            d_MAX_num = 1000;
            for (int i = 1001; i <= 2000; i++)
            {
                if (bTN[i] == 1)
                {
                    d_MAX_num = i;
                }
            }

            comb2 = int.Parse(ST_number[4]);//一桁目のflag

            //3桁が001で始まるようにする

            numD = d_MAX_num;

            // B indices already carry 1000, so only the flag minus one is added. Flag 5 with index
            // 1037 gives 1037 + 4000 = "5037", the same form as group A.
            numDwithFlag = numD + ((comb2 - 1) * 1000);
            d_Display_c[0] = numDwithFlag.ToString().Trim();

            //yymmdd+0+0+KN+file999の場合を考え、空白にする
            ketaMod1000 = d_MAX_num % 1000;
            kuriagaru = d_MAX_num / 1000;
                
            // True only for 1000, the no-commit value. An index of 2000 gives kuriagaru 2 and
            // stays visible.
            if (ketaMod1000 == 0 && kuriagaru < 2)
            {
                d_Display_c[0] = "";
            }

        }

        //表示の組み換えA
        private void u_set_wait()
        {
            int num, Num; //待ちの個数をカウント
            // Slot 0 is fixed at 0, and unused slots hold 10000, which is larger than any index.
            // After sorting, the found numbers fill slots 1 upward in ascending order and the
            // 10000 markers fill the rest.
            int[] csvary = new int[9];//昇順に並び替える
            for (int i = 1; i <= 8; i++)
            {
                //表示番号
                csvary[i] = 10000;
                u_BF_Display_c[i] = u_Display_c[i]; //点滅の為の現在値
            }
            csvary[0] = 0;//最初はいつも０
            num = u_MAX_num;
            Num = 1;
            // Walks down from the top committed number and collects up to eight indices still in
            // state 0, skipping states 1 and 2. With a top of 0, nothing is collected.
            while (num > 0 && Num < 9) //8枠+0
            {
                if (bTN[num] == 0)
                {
                    csvary[Num] = num;//昇順で並んでいる
                }
                if (bTN[num] == 0)
                {
                    Num++;
                }
                num--;
            }
            // Example: the top is 40 and only 38 and 35 below it are in state 0. csvary becomes
            // 0,38,35,10000,... and sorts to 0,35,38,10000,.... With flag 5, slots 1 and 2 show
            // "5035" and "5038" and slots 3..8 show "".
            Array.Sort(csvary);//昇順に並び替える  
            for (int i = 8; i > 0; i--)
            {
                num = csvary[i];
                num += (comb1 * 1000);
                u_Display_c[i] = num.ToString().Trim();
                if (csvary[i] == 10000)
                {
                    u_Display_c[i] = "";
                }
            }
            // Sent at once, so until d_set_wait sends again the display shows new A values next to
            // old B values.
            subDSP_suji();//スレーブへ送る表示番号
        }

        /// <summary>
        /// Counts waiting numbers down from the top like u_set_wait, but one further. The ninth
        /// waiting index, the first that does not fit in the eight slots, is stored with the flag
        /// offset, so flag 5 and index 12 give 5012. With eight or fewer waiting numbers, u_overNUM
        /// stays 0.
        /// </summary>
        private void u_wait_No9()
        {
            int num, Num;
            num = u_MAX_num;
            Num = 1;
            u_overNUM = 0;
            while (num > 0 && Num < 10)
            {
                //最後の番号を探す
                if (bTN[num] == 0 && Num == 9)
                {
                    u_overNUM = num;
                }
                if (bTN[num] == 0)
                {
                    Num++;
                }
                num--;
            }
            if (u_overNUM != 0)
            {
                u_overNUM = u_overNUM + (comb1 * 1000);
            }
        }

        //表示の組み換えB
        private void d_set_wait()
        {
            int numD, NumD;//待ちの個数をカウント
            int[] csvary = new int[9];//昇順に並び替える
            for (int i = 1; i <= 8; i++)
            {
                //表示番号
                csvary[i] = 10000;
                d_BF_Display_c[i] = d_Display_c[i]; //点滅の為の現在値
            }
            csvary[0] = 0;//最初はいつも０
            numD = d_MAX_num;
            NumD = 1;
            // Stops above 1000 so the scan stays inside group B. With no commit, d_MAX_num is 1000
            // and nothing is collected.
            while (numD > 1000 && NumD < 9) //8枠+0
            {
                if (bTN[numD] == 0)
                {
                    csvary[NumD] = numD;//昇順で並んでいる
                }
                if (bTN[numD] == 0)
                {
                    NumD++;
                }
                numD--;
            }
            Array.Sort(csvary);//昇順に並び替える  
            for (int i = 8; i > 0; i--)
            {
                numD = csvary[i];
                // Uses the same offset as d_set_max, so waiting index 1035 with flag 5 shows
                // "5035".
                numD += ((comb2 - 1) * 1000);
                d_Display_c[i] = numD.ToString().Trim();
                if (csvary[i] == 10000)
                {
                    d_Display_c[i] = "";
                }
            }
            subDSP_suji();//スレーブへ送る表示番号
        }

        private void d_wait_No9()
        {
            int num, Num;
            num = d_MAX_num;
            Num = 1;
            d_overNUM = 0;
            while (num > 1000 && Num < 10)
            {
                //最後の番号を探す
                if (bTN[num] == 0 && Num == 9)
                {
                    // Subtracting 1000 here and adding flag*1000 below comes to index +
                    // (flag-1)*1000, matching the B display. Index 1012 with flag 5 gives 5012.
                    d_overNUM = num - 1000;//上３桁は残す
                }
                if (bTN[num] == 0)
                {
                    Num++;
                }
                num--;
            }
            if (d_overNUM != 0)
            {
                d_overNUM = d_overNUM + (comb2 * 1000);
            }
        }




        //表示文字を送る
        private void subDSP_moji()
        {

            if (resolution == 0)
            {
                formDSP.textBox2.Text = main_subline[8];
                formDSP.textBox3.Text = main_subline[9];
                formDSP.textBox4.Text = main_subline[11];
                formDSP.textBox5.Text = main_subline[12];
                formDSP.Show();
            }else
            {
                formDSP1280.textBox2.Text = main_subline[8];
                formDSP1280.textBox3.Text = main_subline[9];
                formDSP1280.textBox4.Text = main_subline[11];
                formDSP1280.textBox5.Text = main_subline[12];
                formDSP1280.Show();
            }
        }

        //スレーブ画面への送出
        private void subDSP_suji()
        {
            // Copies all nine slots of both groups, plus update_time, to the selected form. This
            // is the only place the numbers reach the display.
            if (resolution == 0)
            {
                //表示番号A
                formDSP.textBox0.Text = u_Display_c[0];
                formDSP.textBox11.Text = u_Display_c[1];
                formDSP.textBox12.Text = u_Display_c[2];
                formDSP.textBox13.Text = u_Display_c[3];
                formDSP.textBox14.Text = u_Display_c[4];
                formDSP.textBox15.Text = u_Display_c[5];
                formDSP.textBox16.Text = u_Display_c[6];
                formDSP.textBox17.Text = u_Display_c[7];
                formDSP.textBox18.Text = u_Display_c[8];
                //表示番号B
                formDSP.textBox1.Text = d_Display_c[0];
                formDSP.textBox31.Text = d_Display_c[1];
                formDSP.textBox32.Text = d_Display_c[2];
                formDSP.textBox33.Text = d_Display_c[3];
                formDSP.textBox34.Text = d_Display_c[4];
                formDSP.textBox35.Text = d_Display_c[5];
                formDSP.textBox36.Text = d_Display_c[6];
                formDSP.textBox37.Text = d_Display_c[7];
                formDSP.textBox38.Text = d_Display_c[8];
                //めっせーじ
                formDSP.textBox77.Text = update_time;
                formDSP.textBox6.Focus();

                formDSP.Show();

            }else
            {
                //表示番号A
                formDSP1280.textBox0.Text = u_Display_c[0];
                formDSP1280.textBox11.Text = u_Display_c[1];
                formDSP1280.textBox12.Text = u_Display_c[2];
                formDSP1280.textBox13.Text = u_Display_c[3];
                formDSP1280.textBox14.Text = u_Display_c[4];
                formDSP1280.textBox15.Text = u_Display_c[5];
                formDSP1280.textBox16.Text = u_Display_c[6];
                formDSP1280.textBox17.Text = u_Display_c[7];
                formDSP1280.textBox18.Text = u_Display_c[8];
                //表示番号B
                formDSP1280.textBox1.Text = d_Display_c[0];
                formDSP1280.textBox31.Text = d_Display_c[1];
                formDSP1280.textBox32.Text = d_Display_c[2];
                formDSP1280.textBox33.Text = d_Display_c[3];
                formDSP1280.textBox34.Text = d_Display_c[4];
                formDSP1280.textBox35.Text = d_Display_c[5];
                formDSP1280.textBox36.Text = d_Display_c[6];
                formDSP1280.textBox37.Text = d_Display_c[7];
                formDSP1280.textBox38.Text = d_Display_c[8];
                //めっせーじ
                formDSP1280.textBox77.Text = update_time;
                formDSP1280.textBox6.Focus();
                formDSP1280.Show();
            }



        }

        //操作画面の表示（スレーブ画面も同様）
        private void operat_moji()
        {
            // Mirrors the same slots onto operator buttons 2100..2108 and 2200..2208, so the
            // operator sees what the display shows.
            button2100.Text = u_Display_c[0];
            button2101.Text = u_Display_c[1];
            button2102.Text = u_Display_c[2];
            button2103.Text = u_Display_c[3];
            button2104.Text = u_Display_c[4];
            button2105.Text = u_Display_c[5];
            button2106.Text = u_Display_c[6];
            button2107.Text = u_Display_c[7];
            button2108.Text = u_Display_c[8];

            button2200.Text = d_Display_c[0];
            button2201.Text = d_Display_c[1];
            button2202.Text = d_Display_c[2];
            button2203.Text = d_Display_c[3];
            button2204.Text = d_Display_c[4];
            button2205.Text = d_Display_c[5];
            button2206.Text = d_Display_c[6];
            button2207.Text = d_Display_c[7];
            button2208.Text = d_Display_c[8];
                
            //通常操作の数字を動かしたときのメッセージ表示
            if (u_overNUM == 0)
            {
                textBox15.Visible = false;
            }
            else
            {
                textBox15.Text = u_overNUM.ToString() + "以下の待ち番号は表示されません";
                textBox15.Visible = true;
            }
            if (d_overNUM == 0)
            {
                textBox16.Visible = false;
            }
            else
            {
                textBox16.Text = d_overNUM.ToString() + "以下の待ち番号は表示されません";
                textBox16.Visible = true;
            }
        }

        //一括表示ボタン A
        private void Batch_finished_A()
        {
            int full_MAX;

            // Group A's preset commits indices 1..mot_Comb3*100, so mode 3 commits 1..300. Every
            // other index in 1..1000 is reset to 0 first.
            full_MAX = (mot_Comb3) * 100;

            for (int j = 1; j <= 1000; j++)
            {
                bTN[j] = 0;
                //すべて表示しない
            }

            //タブを指定して一旦すべてのボタンを塗る
            foreach (System.Windows.Forms.TabPage tabpg in TabControl1.TabPages)
            {
                foreach (System.Windows.Forms.Control cntrl in tabpg.Controls)
                {
                    if (cntrl is System.Windows.Forms.Button)
                    {
                        // Every A button is painted pale before the preset range is colored.
                        cntrl.BackColor = Color.AliceBlue;
                    }
                }
            }
            // 始まり番号に応じてボタンを青くする

            string StrTN;
            // Pages are painted aqua in collection order up to and including the page named
            // "tabPage" plus the mode, such as "tabPage3". If no page has that name, every page is
            // painted.
            StrTN = "tabPage" + mot_Comb3.ToString();
            foreach (System.Windows.Forms.TabPage tabpg in TabControl1.TabPages)
            {
                // Mode 0 leaves every page pale.
                if (mot_Comb3 ==0)//該当無し
                {
                    break;
                }
                foreach (System.Windows.Forms.Control cntrl in tabpg.Controls)
                {
                    if (cntrl is System.Windows.Forms.Button)
                    {
                        cntrl.BackColor = Color.Aqua;
                    }
                }
                if (tabpg.Name == StrTN)
                {
                    break;
                }
            }

            for (int j = 1; j <= full_MAX; j++)
            {
                bTN[j] = 1;//全て表示
            }
            for (int j = 0; j <= 8; j++)
            {
                // The slots are blanked here without being sent, so the display keeps its text
                // until the next subDSP_suji.
                u_Display_c[j] = "";//全て空白
            }
            //ひとつも点灯中ではないときは消灯状態で起動
            if (mot_Comb3 == 0 && mot_Comb4 == 0 && u_diff == 2)
            {
                // The blink stays off only when neither group has a preset and u_diff is still 2.
                // Otherwise u_diff = 1 leaves a pending change, so the next Button3001 click
                // chimes, flashes and recaptures.
                u_blink_off();//グループ切り替え
                u_diff = 2;
            }else
            {
                u_blink_on();//グループ切り替え
                u_diff = 1;
            }
        }
        //一括表示ボタン B
        private void Batch_finished_B()
        {
            int full_MAX;

            // B indices start at 1001, so mode 2 commits 1001..1200.
            full_MAX = (mot_Comb4) * 100 + 1000;

            for (int j = 1001; j <= 2000; j++)
            {
                bTN[j] = 0;
                //すべて表示しない
            }

            //タブを指定して一旦すべてのボタンを塗る
            foreach (System.Windows.Forms.TabPage tabpg in TabControl2.TabPages)
            {
                foreach (System.Windows.Forms.Control cntrl in tabpg.Controls)
                {
                    if (cntrl is System.Windows.Forms.Button)
                    {
                        cntrl.BackColor = Color.AliceBlue;
                    }
                }
            }
            // 仮決定番号＋000009に応じてボタンを青くする

            string StrTN;
            // B pages are matched by "tabPage1" plus the mode, such as "tabPage12" for mode 2, and
            // painted hot pink.
            StrTN = "tabPage1" + mot_Comb4.ToString();
            foreach (System.Windows.Forms.TabPage tabpg in TabControl2.TabPages)
            {
                if (mot_Comb4 == 0)//該当無し
                {
                    break;
                }
                foreach (System.Windows.Forms.Control cntrl in tabpg.Controls)
                {
                    if (cntrl is System.Windows.Forms.Button)
                    {
                        cntrl.BackColor = Color.HotPink;
                    }
                }
                if (tabpg.Name == StrTN)
                {
                    break;
                }
            }

            for (int j = 1001; j <= full_MAX; j++)
            {
                bTN[j] = 1;//全て表示
            }

            for (int j = 0; j <= 8; j++)
            {
                d_Display_c[j] = "";//全て空白
            }
            //ひとつも点灯中ではないときは消灯状態で起動
            if (mot_Comb3 == 0 && mot_Comb4 == 0 && d_diff == 2)
            {
                // In this case both flags become 0, so after such a startup the next Button3001
                // click stays silent unless a number was clicked first.
                u_blink_off();//グループ切り替え
                u_diff = 0;
                d_diff = 0;
            }else
            {
                u_blink_on();//グループ切り替え
                d_diff = 1;
            }

        }

        //音声再生（一時停止もあり）
        private void PlaySound()
        {
            string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス
            string WavPath;
            WavPath = Path.Combine(startupPath, "chime00.wav");
            // A new player is built from chime00.wav on each call. Play starts playback without
            // waiting for it to end.
            player = new System.Media.SoundPlayer(WavPath);
            player.Play();
            
        }
        //待ち点滅
        private void u_blink_off()
        {
            // Stops timer1 and restores the wait button and textBox10 to their resting look, so
            // the pink phase is never left showing.
            u_blin = 0;
            timer1.Enabled = false;
            Button3001.BackColor = Color.AliceBlue;
            textBox10.Visible = false;
        }
        private void u_blink_on()
        {
            // With u_blin = 1, the first tick shows the resting look and the next one shows pink.
            u_blin = 1;
            timer1.Enabled = true;
        }

        //待ち点滅タイマー
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            // Each tick flips between pink with textBox10 shown and pale with it hidden.
            switch (u_blin)
            {
                case 0:
                    Button3001.BackColor = Color.HotPink;
                    textBox10.Visible = true;
                    u_blin = 1;
                    break;
                case 1:
                    Button3001.BackColor = Color.AliceBlue;
                    textBox10.Visible = false;
                    u_blin = 0;
                    break;
            }
        }
        //表示点滅用
        private void timer3_Tick_1(object sender, EventArgs e)
        {

            // Counts down from NumBlink*2. Odd counts darken the changed slots through
            // u_FlashPlace, and even counts restore the normal colors: slot 0 yellow, slots 1..8
            // white. With NumBlink 3 the ticks run 6,5,...,0, giving three dark phases.
            if (u_BLKcounter % 2 != 0)
            {
                u_FlashPlace();//変更するとこ探して
            }else
            {
                if (resolution == 0)
                {
                    formDSP.textBox0.ForeColor = Color.Yellow;
                    formDSP.textBox11.ForeColor = Color.White;
                    formDSP.textBox12.ForeColor = Color.White;
                    formDSP.textBox13.ForeColor = Color.White;
                    formDSP.textBox14.ForeColor = Color.White;
                    formDSP.textBox15.ForeColor = Color.White;
                    formDSP.textBox16.ForeColor = Color.White;
                    formDSP.textBox17.ForeColor = Color.White;
                    formDSP.textBox18.ForeColor = Color.White;


                    formDSP.textBox1.ForeColor = Color.Yellow;
                    formDSP.textBox31.ForeColor = Color.White;
                    formDSP.textBox32.ForeColor = Color.White;
                    formDSP.textBox33.ForeColor = Color.White;
                    formDSP.textBox34.ForeColor = Color.White;
                    formDSP.textBox35.ForeColor = Color.White;
                    formDSP.textBox36.ForeColor = Color.White;
                    formDSP.textBox37.ForeColor = Color.White;
                    formDSP.textBox38.ForeColor = Color.White;
                }else//1280
                {
                    formDSP1280.textBox0.ForeColor = Color.Yellow;
                    formDSP1280.textBox11.ForeColor = Color.White;
                    formDSP1280.textBox12.ForeColor = Color.White;
                    formDSP1280.textBox13.ForeColor = Color.White;
                    formDSP1280.textBox14.ForeColor = Color.White;
                    formDSP1280.textBox15.ForeColor = Color.White;
                    formDSP1280.textBox16.ForeColor = Color.White;
                    formDSP1280.textBox17.ForeColor = Color.White;
                    formDSP1280.textBox18.ForeColor = Color.White;


                    formDSP1280.textBox1.ForeColor = Color.Yellow;
                    formDSP1280.textBox31.ForeColor = Color.White;
                    formDSP1280.textBox32.ForeColor = Color.White;
                    formDSP1280.textBox33.ForeColor = Color.White;
                    formDSP1280.textBox34.ForeColor = Color.White;
                    formDSP1280.textBox35.ForeColor = Color.White;
                    formDSP1280.textBox36.ForeColor = Color.White;
                    formDSP1280.textBox37.ForeColor = Color.White;
                    formDSP1280.textBox38.ForeColor = Color.White;
                }
            }
            // The tick at 0 has already taken the restore branch, so the timer always stops on
            // normal colors.
            if (u_BLKcounter == 0)
            {
                timer3.Enabled = false;
            }else
            {
                u_BLKcounter = u_BLKcounter - 1;
            }


        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // Stopped first so that each Start yields exactly one capture, taken after the handler
            // that started it has returned.
            timer4.Stop();
            CaptureSelect();
        }

        //変更のあった番号を点滅
        private void u_FlashPlace() 
        {
            //一時的に表示を消す


            //０番の点滅状態をチェックする
            if (u_Display_c[0] != u_BF_Display_c[0])
            {
                // Slot 0 darkens only if its text differs from the snapshot made in set_max.
                u_ControlName[0].ForeColor = Color.Black;
                
            }
            if (d_Display_c[0] != d_BF_Display_c[0])
            {
                d_ControlName[0].ForeColor = Color.Black;
                
            }

            
            //全部ブラックにする
            for (int i2 = 1; i2 <= 8; i2++)
            {
                // All slots 1..8 darken first. Any slot whose text appears anywhere in the
                // snapshot's slots 1..8 then turns white again, because a number that only moved
                // is not new. For example, if "5035","5038" became "5038","5041", slot 1 turns
                // white and slot 2 stays dark.
                u_ControlName[i2].ForeColor = Color.Black;
                d_ControlName[i2].ForeColor = Color.Black;
            }
            //ホワイトに戻すとこ
            for (int i = 1; i <= 8; i++)
            {
                for (int j = 1; j <= 8; j++)
                {
                    if (u_Display_c[i] == u_BF_Display_c[j])
                    {
                        u_ControlName[i].ForeColor = Color.White;//白色
                    }
                }
            }

            for (int k = 1; k <= 8; k++)
            {
                for (int l = 1; l <= 8; l++)
                {
                    // A blank slot matches any blank in the snapshot, so emptied slots usually
                    // stay white.
                    if (d_Display_c[k] == d_BF_Display_c[l])
                    {
                        d_ControlName[k].ForeColor = Color.White;//白色

                    }
                }
            }

        }

        //更新時間を格納
        private void koushinTIME()
        {

            // The timestamp, formatted as month/day hour:minute, is built only when notification
            // is on; otherwise the default text is kept.
            if (mot_Comb10 == 1)
            {
                //更新時間をとって置く
                System.DateTime dt = System.DateTime.Now;
                update_time = " " + dt.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }

        }


        private void CaptureSelect()
        {
            // No capture is taken with one screen. Otherwise the same mot_Comb9 rule used in Load
            // picks the screen that holds the display form.
            if (iCount != 1)
            {
                if (mot_Comb9 == 0)//セカンダリで表示
                {
                    Secondary_Num_Capture();
                }
                else
                {
                    Primary_Num_Capture();
                }
            }
        }

        //Bitmapを取る処理
        private void Secondary_Num_Capture()
        {
            //2画面以上あったら動く処理

            //モニター構成
            Screen secondaryScreen = Screen.AllScreens[1];//2枚目のスクリーン情報
            // The bitmap covers the whole second screen and is copied from its top-left corner in
            // virtual-screen coordinates, which may be negative for a screen left of or above the
            // primary.
            int SCPosX = secondaryScreen.Bounds.X;
            int SCPosY = secondaryScreen.Bounds.Y;
            int SCWidth = secondaryScreen.Bounds.Width;
            int SCHeight = secondaryScreen.Bounds.Height;
            using (Bitmap bmp = new Bitmap(SCWidth, SCHeight))
            {
                //スクリーンの画像をとる
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(SCPosX, SCPosY), new Point(0, 0), bmp.Size);
                    g.Dispose(); //GDI+ リソースを解放する

                    //スクリーンショットで画像を変える
                    string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス
                    string jpgPath;
                    jpgPath = Path.Combine(startupPath, "imgPS.jpg");
                    string jpgPath_2;
                    jpgPath_2 = Path.Combine(up_path, "番号案内.jpg");
                    // imgPS.jpg in the application folder is always rewritten and shown in
                    // pictureBox1 as the operator's preview. An exception from this save is not
                    // caught.
                    bmp.Save(jpgPath, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = jpgPath;
                    // With notification on, the same image is also saved under up_path. Failures
                    // there are caught and reported, and the preview stays in place.
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(jpgPath_2, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            //例外 System.ArgumentException
                            Button3001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");

                        }
                    }
                }
            }
        }
        //Bitmapを取る処理
        private void Primary_Num_Capture()
        {
            //2画面以上あったら動く処理

            //モニター構成
            Screen secondaryScreen = Screen.AllScreens[0];//1枚目のスクリーン情報
            // Same steps as Secondary_Num_Capture, but for the first screen.
            int SCPosX = secondaryScreen.Bounds.X;
            int SCPosY = secondaryScreen.Bounds.Y;
            int SCWidth = secondaryScreen.Bounds.Width;
            int SCHeight = secondaryScreen.Bounds.Height;
            using (Bitmap bmp = new Bitmap(SCWidth, SCHeight))
            {
                //スクリーンの画像をとる
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.CopyFromScreen(new Point(SCPosX, SCPosY), new Point(0, 0), bmp.Size);
                    g.Dispose(); //GDI+ リソースを解放する

                    //スクリーンショットで画像を変える
                    string startupPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//フルパス
                    string jpgPath;
                    jpgPath = Path.Combine(startupPath, "imgPS.jpg");
                    string jpgPath_2;
                    jpgPath_2 = Path.Combine(up_path, "番号案内.jpg");
                    bmp.Save(jpgPath, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = jpgPath;
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(jpgPath_2, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            //例外 System.ArgumentException
                            Button3001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。設定でOneDrive内のフォルダーを指定してください。また、保存先への書き込み権限の可能性もあります。あわせて確認ください。");

                        }
                    }
                }
            }
        }

        private void Button3001_Click(object sender, EventArgs e)
        {
            // Pending selections in both groups are committed before anything below reads bTN.
            u_decision_btn_Flag();//仮決定をフラグに変数移し

            d_decision_btn_Flag();//仮決定をフラグに変数移し

            // Taken before the numbers are sent, so the new update_time goes out with them.
            koushinTIME();//更新時間をとって置く

            u_blink_off();
            // set_max must come before set_wait and wait_No9, since both start from u_MAX_num and
            // use the comb1 set there. Each step also snapshots the old display for flashing.
            u_set_max();//最大値をとっておく
            u_set_wait();//待ちなど

            d_set_max();
            d_set_wait();

            u_wait_No9();
            d_wait_No9();

            // Runs after wait_No9 because it reads u_overNUM and d_overNUM.
            operat_moji();//表示

            //仮決定があれば
            if (u_diff == 1 | d_diff == 1)
            {
                // Only when a change is pending: schedule a recapture, chime and start the flash
                // countdown.
                timer4.Start();
                PlaySound();
                timer3.Enabled = true;
                // The counter is set after timer3 is enabled. Ticks run on the UI thread only
                // after this handler returns, so the first tick already sees the new count.
                u_BLKcounter = NumBlink * 2;
            }
            // Clearing both flags means a repeat click with no new selections updates the display
            // silently.
            u_diff = 0;
            d_diff = 0;
        }

        private void Button3002_Click(object sender, EventArgs e)
        {
            // Plays the chime only; no state changes.
            PlaySound();//音鳴らせるだけ
        }
    }
}

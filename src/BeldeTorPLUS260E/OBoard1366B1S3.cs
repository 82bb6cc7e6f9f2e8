/*
 * Runs an operator board for a number-calling display. The operator toggles numbered buttons on
 * tab pages and confirms with a decision button. The form then derives the highest confirmed
 * number and up to three lower numbers still waiting, and pushes them to one of two display forms
 * chosen by the resolution setting. Per-number state lives in bTN, and diff records whether
 * unconfirmed changes exist. The config file is read into main_subline on load, before the display
 * form is placed, its text boxes are mapped and the starting batch is set. Three timers drive the
 * decision-button blink, the flash of changed numbers after a call, and a one-shot capture of the
 * display monitor saved as JPEG and optionally into up_path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;

namespace BeldeTorPLUS260E
{
    public partial class OBoard1366B1S3 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Per-number call state indexed by button number: 0 means waiting, 2 means toggled on but
        /// not yet confirmed (Salmon), and 1 means confirmed (Gold). The calculations scan slots 1
        /// to 1000; index 0 is set to 1 in set_initial and is not among the scanned slots.
        /// </summary>
        private int[] bTN = new int[1002];

        // 出力表示用の配列（ControArrayがTiverによって動作しないため、配列で対応）
        private string[] d_Display_c = new string[5];
        // 番地編集用の配列
        private string[] main_line = new string[28];
        /// <summary>
        /// Entry i holds line i of configPLUS260.ini from character 11 onward. Index 0 stays empty
        /// because reading starts at 1.
        /// </summary>
        private string[] main_subline = new string[28];
        private string[] ST_number = new string[3];
        // 点滅シンクロの為の無理矢理配列
        private string[] BF_Display_c = new string[5];
        // コントロールを配列に
        private Control[] ControlName = new Control[5];

        // 画面数取得
        int iCount = Screen.AllScreens.Length;

        /// <summary>
        /// Both display forms are created up front. Only the one matching resolution (0 selects
        /// formDSP, any other value formDSP1280) is filled and shown, though the colour code is
        /// written to both.
        /// </summary>
        DSPboardM1 formDSP = new DSPboardM1();
        DSPboardM2 formDSP1280 = new DSPboardM2();

        /// <summary>
        /// Replaced by a new SoundPlayer on every PlaySound call.
        /// </summary>
        SoundPlayer player = null;

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // ===============================================================
        public OBoard1366B1S3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// main_readdataSet must run before the screen placement, ControlNameSet and
        /// Batch_finished, because they depend on mot_Comb9, resolution and mot_Comb3, which it
        /// sets.
        /// </summary>
        private void OBoard1366B1S3_Load(object sender, EventArgs e)
        {
            set_initial();
            main_textRead();
            main_readdataSet();
            // With a single monitor the display forms keep their default start position. Otherwise
            // mot_Comb9 picks the monitor: 0 puts them at the top-left of the second screen, and
            // any other value puts them on the first.
            if (iCount == 1)
            {
            }
            else
            {
                if (mot_Comb9 == 0)
                {
                    // 2画面目の表示（メインの番号案内機が2画面目にある場合）
                    Screen scr1 = Screen.AllScreens[1];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = scr1.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = scr1.Bounds.Location;
                }
                else
                {
                    // 1画面目の表示（メインの番号案内機が1画面目にある場合）
                    Screen scr0 = Screen.AllScreens[0];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = scr0.Bounds.Location;
                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = scr0.Bounds.Location;
                }
            }
            // ControlName must be mapped after resolution is known, so that FlashPlace recolours
            // the text boxes of the form that is actually shown.
            ControlNameSet();

            // set_initial has already emptied the four slot strings, so this first push shows
            // blank slots together with the default update_time label.
            subDSP_suji();
            Batch_finished();
            subDSP_moji();

            // 表示画面の色設定
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            textBox14.Visible = false;

            if (iCount != 1)
            {
                pictureBox2.SendToBack();
            }
            if (resolution == 0)
            {
                formDSP.Show();
            }
            else
            {
                formDSP1280.Show();
            }
            // 登録されているフォルダが存在しない場合はそのエラー回避（一応の対策です）
            if (System.IO.Directory.Exists(up_path) != true)
            {
                // The warning appears only when mot_Comb10 is 1. up_path is then pointed at the
                // application folder, so later saves into it target a folder that exists.
                if (mot_Comb10 == 1)
                {
                    Button1001.Focus();
                    MessageBox.Show("登録されているスマホ通知用の画像保存フォルダが存在しません。設定で正しいフォルダを登録するか「スマホ通知しない」を選択してください。今回は内部的に本ソフトのあるフォルダを指定してエラーを回避しますが、設定で変更するまで不具合は改善されません。");
                    up_path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                }
            }

            reStart_value = main_subline[1].Substring(0, 2) + "+" + main_subline[15].Substring(0, 1) + "+"
                + main_subline[16].Substring(0, 1) + "+" + main_subline[19].Substring(0, 1) + "+"
                + main_subline[21].Substring(0, 1) + "+" + "Keep";

            // timer3 stops itself on its first tick, so each Start produces exactly one capture
            // after its interval.
            timer3.Start();

        }

        /// <summary>
        /// Turns blinking off and empties the four slot strings before the config is read. It also
        /// sets diff to 2, the first-initialisation marker that Batch_finished checks.
        /// </summary>
        private void set_initial()
        {
            // サウンドファイル（chime00.wav）チェック
            wavFileCheck();
            enter_blink_off();
            // 無理矢理ですが、bTN(0)に1を代入するのを初期化の最初として画面切替時の点滅に利用します。
            bTN[0] = 1;
            // diff stays 2 only until the first Batch_finished. Afterwards 1 means button changes
            // are pending and 0 means they have been confirmed.
            diff = 2;
            update_time = "更新時間";

            operat_moji();
            //--------------------------------

            // 無理矢理ですが、さらに回転アニメで使う配列を空にしています。
            for (int i = 0; i <= 3; i++)
            {
                d_Display_c[i] = "";
            }

        }

        /// <summary>
        /// ControlName[0..3] alias textBox0..textBox3 of the active display form, looked up by name
        /// among its direct child controls. A slot stays null if no direct child has that name.
        /// </summary>
        private void ControlNameSet()
        {

            if (resolution == 0)
            {
                ControlName[0] = this.formDSP.Controls["textBox0"];
                ControlName[1] = this.formDSP.Controls["textBox1"];
                ControlName[2] = this.formDSP.Controls["textBox2"];
                ControlName[3] = this.formDSP.Controls["textBox3"];
            }
            else
            {
                ControlName[0] = this.formDSP1280.Controls["textBox0"];
                ControlName[1] = this.formDSP1280.Controls["textBox1"];
                ControlName[2] = this.formDSP1280.Controls["textBox2"];
                ControlName[3] = this.formDSP1280.Controls["textBox3"];
            }

        }

        /// <summary>
        /// Reads the file from the application folder starting at index 1 and stops when ReadLine
        /// returns null, which is also stored in the next main_line slot. Every line must have at
        /// least 11 characters or Substring throws. The file may hold at most 27 lines, because a
        /// 28th read would store into main_line[28], past the end of the array.
        /// </summary>
        private void main_textRead()
        {
            string strFile;
            string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            strFile = System.IO.Path.Combine(strComputerPath, "configPLUS260.ini");

            int i = 1;
            using (System.IO.StreamReader sr = new System.IO.StreamReader(strFile))
            {
                while ((main_line[i] = sr.ReadLine()) != null)
                {
                    main_subline[i] = main_line[i].Substring(11);
                    i++;
                }
            }
        }

        //main画面の文字読み込みメゾットを条件付き読み込みに変更
        private void main_readdataSet()
        {
            // Settings below come from fixed config line numbers, mostly as a single leading digit
            // parsed with int.Parse. A line that starts with a non-digit therefore throws during
            // load.
            string[] current_line = new string[5];
            // 汎用ファイルの基本パス
            string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            current_line[1] = main_subline[1];
            current_line[2] = main_subline[2];
            current_line[3] = main_subline[3];
            current_line[4] = main_subline[4];

            // ST_numberの分離
            ST_number[1] = main_subline[15].Substring(2);
            ST_number[2] = main_subline[15].Substring(0, 1);

            // 呼出テロップの設定
            textBox11.Text = main_subline[8];
            textBox12.Text = main_subline[9];
            textBox13.Text = ST_number[1];

            // 表示モードが9の時は、ボタンに選択肢を無くします。
            if (ST_number[2] == "9")
            {
                button1000.Visible = false;
            }

            // 最後番号
            mot_Comb3 = int.Parse(main_subline[17].Substring(0, 1));
            // 再表示番号
            mot_Comb4 = int.Parse(main_subline[18].Substring(0, 1));
            // 自動再表示経過時間
            mot_Comb7 = int.Parse(main_subline[23].Substring(0, 2));
            // 音声案内グループ選択
            mot_Comb8 = int.Parse(main_subline[22].Substring(0, 1));
            // 音声出力機選択
            mot_Comb9 = int.Parse(main_subline[21].Substring(0, 1));
            // 待ち数OVER画像案内
            mot_Comb10 = int.Parse(main_subline[24].Substring(0, 1));

            // 色の設定
            mot_Comb12 = int.Parse(main_subline[7].Substring(0, 1));

            // 点滅回数
            NumBlink = int.Parse(main_subline[14].Substring(0, 1));
            // 番号を昇順、降順、負順で並べる場合は０またはなし 負順の場合、５０００番台や３１００番台が先に来る事になるのでご注意
            SortFlg = int.Parse(main_subline[20].Substring(0, 1));
            // 画面解像度＝０：１３６６ｘ７６８ ／１：１２８０ｘ１０２４
            resolution = int.Parse(main_subline[19].Substring(0, 1));
            // カラーコード
            Form_Color = main_subline[7].Substring(0, 1);

            // スマホ通知のパス
            up_path = main_subline[25].Substring(0);

            // 「c:ユーザー（2文字）なら保存パス用の記述として対応、さらにc:userユーザー名のみなら
            // スマホ画像切り出し機能がすべてエラーになるので、c:ユーザー（2文字）対応
            if (up_path == "c:\\" || up_path == "C:\\")
            {
                // Only an exact drive root "c:\" or "C:\" is swapped for the application folder;
                // any other path is used as read.
                up_path = strComputerPath;
            }

        }

        /// <summary>
        /// Ensures chime00.wav exists by copying sample.wav in the application folder when it is
        /// missing. An existing chime00.wav is left untouched.
        /// </summary>
        private void wavFileCheck()
        {
            string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string str_pname = System.IO.Path.Combine(strComputerPath, "sample.wav");
            string str_fname = System.IO.Path.Combine(strComputerPath, "chime00.wav");
            if (System.IO.File.Exists(str_fname))
            {

            }
            else
            {
                System.IO.File.Copy(str_pname, str_fname, true);
            }
        }

        /// <summary>
        /// Shared click handler for numbered buttons. The button text, parsed as an integer, is the
        /// bTN index, so it must be a number from 0 to 1001. State goes 0 → 2 (Salmon, pending) and
        /// 1 or 2 → 0 (AliceBlue), so clicking a confirmed number un-calls it and clicking a
        /// pending one cancels it. Every click starts the decision-button blink and sets diff to 1,
        /// so the next confirmation chimes and flashes.
        /// </summary>
        private void Buttons_Click(object sender, EventArgs e)
        {
            string btnTxt = ((sender) as System.Windows.Forms.Button).Text;
            int wideN = int.Parse(btnTxt);

            switch (bTN[wideN])
            {
                case 0:
                    (sender as System.Windows.Forms.Control).BackColor = Color.Salmon;
                    bTN[wideN] = 2;
                    break;
                case 1:
                    (sender as System.Windows.Forms.Control).BackColor = Color.AliceBlue;
                    bTN[wideN] = 0;
                    break;
                case 2:
                    (sender as System.Windows.Forms.Control).BackColor = Color.AliceBlue;
                    bTN[wideN] = 0;
                    break;
            }

            enter_blink_on();   // ブリンク開始
            diff = 1;

        }

        // 決定ボタンを押した事により、bTN配列の値を変更する作業
        private void decision_btn_Flag()
        {
            // Commits pending selections, with colour as the link to state. Only Salmon buttons
            // sitting directly on a tab page turn Gold, and bTN entries 1–1000 holding 2 become 1.
            foreach (TabPage i in TabControl1.TabPages)
            {
                foreach (Control ctrl in i.Controls)
                {
                    Color mycolor = ctrl.BackColor;
                    string mycolor2 = mycolor.Name;
                    if (ctrl is Button && mycolor2 == "Salmon")
                    {
                        ctrl.BackColor = Color.Gold;
                    }
                }
            }
            for (int k = 1; k <= 1000; k++)
            {
                if (bTN[k] == 2)
                {
                    bTN[k] = 1;
                }
            }
        }


        /// <summary>
        /// Finds the highest confirmed number (the last j with bTN[j] == 1) and adds Comb01 × 1000
        /// for display. For example, prefix "3" and highest confirmed 57 give "3057". The old text
        /// is first saved in BF_Display_c[0] so FlashPlace can tell whether it changed.
        /// </summary>
        private void d_set_max()
        {
            BF_Display_c[0] = d_Display_c[0];
            d_MAX_num = 0;
            for (int j = 1; j <= 1000; j++)
            {
                if (bTN[j] == 1)
                {
                    d_MAX_num = j;
                }
            }
            Comb01 = int.Parse(ST_number[2]);
            int numwithFlag = d_MAX_num;
            numwithFlag += Comb01 * 1000;
            d_Display_c[0] = numwithFlag.ToString().Trim();
            // Within 0–1000, the blanking test below holds only for d_MAX_num 0, that is, nothing
            // confirmed. A value of 1000 gives kuriagaru 1 and is still shown.
            int ketaMod1000 = d_MAX_num % 1000;
            int kuriagaru = d_MAX_num / 1000;
            // 最大値が１０００以下で０の場合（最大値のリセット時）最大値欄を空にする
            if (ketaMod1000 == 0 && kuriagaru < 1)
            {
                d_Display_c[0] = "";

            }

        }

        /// <summary>
        /// Picks up to three waiting numbers below the highest confirmed one. d_run[1..3] start at
        /// 10000 as an empty marker and d_run[0] at 0. Scanning down from d_MAX_num, each number
        /// with bTN 0 fills the next slot until three are found or 1 is passed. Sorting puts the
        /// found numbers in ascending order ahead of the 10000 markers, and 0 stays at index 0.
        /// Example: d_MAX_num 10, bTN[9] 1 and bTN[8..6] 0 give slots 6, 7, 8. With only 8 waiting,
        /// slot 1 shows 8 and slots 2–3 are blank.
        /// </summary>
        private void d_set_wait()
        {
            int[] d_run = new int[4];
            int num, count;
            for (int j = 1; j <= 3; j++)
            {
                d_run[j] = 10000;
                // The previous slot texts are kept so FlashPlace can leave already-shown numbers
                // white.
                BF_Display_c[j] = d_Display_c[j];
            }
            d_run[0] = 0;
            num = d_MAX_num;
            count = 1;
            while (num > 0 & count < 4)
            {
                // Pending numbers (bTN 2) count as neither waiting nor confirmed, so they are
                // skipped.
                if (bTN[num] == 0)
                {
                    d_run[count] = num;
                }
                if (bTN[num] == 0)
                {
                    count++;
                }
                num--;
            }

            Array.Sort(d_run);

            for (int i = 3; i >= 1; i--)
            {
                num = d_run[i];
                // The offset is added first, but the blank test checks the raw d_run value, so the
                // 10000 marker never appears.
                num += Comb01 * 1000;
                d_Display_c[i] = num.ToString().Trim();
                if (d_run[i] == 10000)
                {
                    d_Display_c[i] = "";
                }
            }

            subDSP_suji();

        }

        /// <summary>
        /// Finds the fourth waiting number below d_MAX_num, the first one the three slots leave
        /// out. overNUM stays 0 when fewer than four exist. Extending the example above with bTN[5]
        /// 0 gives overNUM 5, or 3005 with prefix 3.
        /// </summary>
        private void wait_No9()
        {
            int num, count;
            num = d_MAX_num;
            count = 1;
            overNUM = 0;
            while (num > 0 & count < 5)
            {
                if (bTN[num] == 0 && count == 4)
                {
                    overNUM = num;
                }
                if (bTN[num] == 0)
                {
                    count++;
                }
                num--;
            }
            if (overNUM != 0)
            {
                overNUM += Comb01 * 1000;
            }
        }

        private void subDSP_moji()
        {
            if (resolution == 0)
            {
                formDSP.textBox11.Text = main_subline[8];
                formDSP.textBox12.Text = main_subline[9];
                formDSP.Show();
            }
            else
            {
                formDSP1280.textBox11.Text = main_subline[8];
                formDSP1280.textBox12.Text = main_subline[9];
                formDSP1280.Show();
            }
        }

        /// <summary>
        /// Writes the four slot strings and update_time to whichever display form resolution
        /// selects.
        /// </summary>
        private void subDSP_suji()
        {
            if (resolution == 0)
            {
                formDSP.textBox0.Text = d_Display_c[0];
                formDSP.textBox1.Text = d_Display_c[1];
                formDSP.textBox2.Text = d_Display_c[2];
                formDSP.textBox3.Text = d_Display_c[3];
                formDSP.textBox77.Text = update_time;
                formDSP.textBox14.Focus();
                formDSP.Show();
            }
            else
            {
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
        /// Mirrors the slots onto the operator's buttons 2000–2003. The overflow notice is shown
        /// only when wait_No9 found a fourth waiting number.
        /// </summary>
        private void operat_moji()
        {
            button2000.Text = d_Display_c[0];
            button2001.Text = d_Display_c[1];
            button2002.Text = d_Display_c[2];
            button2003.Text = d_Display_c[3];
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
        /// <summary>
        /// Resets the call state to a starting batch. Every bTN entry 1–1000 becomes 0 and every
        /// tab button turns AliceBlue, then numbers 1 to mot_Comb3 × 100 are marked confirmed. For
        /// example, mot_Comb3 2 sets bTN[1..200] to 1.
        /// </summary>
        private void Batch_finished()
        {
            int back_num;
            int cnt1;
            string tabNumStr;

            back_num = (mot_Comb3) * 100;

            for (int j = 1; j <= 1000; j++)
            {
                bTN[j] = 0;
            }

            foreach (var item in TabControl1.TabPages)
            {
                var panel = (TabPage)item;
                foreach (Control cc in panel.Controls)
                {
                    if (cc is Button)
                    {
                        cc.BackColor = Color.AliceBlue;
                    }
                }
            }

            tabNumStr = "tabPage" + mot_Comb3;
            foreach (var item in TabControl1.TabPages)
            {
                var panel = (TabPage)item;
                // mot_Comb3 0 means no preset batch, so no page is painted.
                if (mot_Comb3 == 0)
                {
                    break;
                }
                foreach (Control cc in panel.Controls)
                {
                    // Pages are painted Salmon in collection order, up to and including the page
                    // named "tabPage" + mot_Comb3, and the decision button keeps its colour. If no
                    // page has that name, every page is painted.
                    if ((cc is Button) && cc.Text != "決定")
                    {
                        cc.BackColor = Color.Salmon;
                    }
                }
                if (panel.Name == tabNumStr)
                {
                    break;
                }
            }
            // These numbers go straight to 1 although their buttons show Salmon; decision_btn_Flag
            // turns them Gold on the next confirmation.
            for (cnt1 = 1; cnt1 <= back_num; cnt1++)
            {
                bTN[cnt1] = 1;
            }
            for (int i = 0; i <= 3; i++)
            {
                d_Display_c[i] = "";
            }
            // Only the load-time call with no batch (diff still 2) skips blinking and marks the
            // state confirmed. Every other case, including a batch change from settings, blinks
            // and sets diff 1 so the next confirmation chimes.
            if (mot_Comb3 == 0 && diff == 2)
            {
                enter_blink_off();
                diff = 0;
            }
            else
            {
                enter_blink_on();   // ブリンク開始
                diff = 1;
            }
        }

        /// <summary>
        /// Plays chime00.wav from the application folder. SoundPlayer.Play plays on another thread,
        /// so this returns without waiting for the sound.
        /// </summary>
        private void PlaySound()
        {
            string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string wav_str = System.IO.Path.Combine(strComputerPath, "chime00.wav");
            player = new SoundPlayer(wav_str);
            player.Play();
        }
        /// <summary>
        /// Stops timer1 and returns blin and every blinking control to its resting look, so
        /// blinking always ends in the plain phase whichever phase was showing.
        /// </summary>
        private void enter_blink_off()
        {
            blin = 0;
            timer1.Enabled = false;
            textBox0.Visible = false;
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
        /// <summary>
        /// blin 1 makes the next timer1 tick draw the highlighted phase.
        /// </summary>
        private void enter_blink_on()
        {
            blin = 1;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Alternates two phases per tick. blin 1 shows textBox0 and paints the ten listed buttons
        /// HotPink; blin 0 hides textBox0 and restores AliceBlue. Each phase sets blin to the
        /// other.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            switch (blin)
            {
                case 0:
                    textBox0.Visible = false;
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
                    textBox0.Visible = true;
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs the flash after a confirmation, with BLKcounter set to NumBlink × 2. Odd counts
        /// call FlashPlace; even counts restore yellow for the top slot and white for the others.
        /// The timer stops on the tick that sees 0. With NumBlink 3, ticks see 6, 5, 4, 3, 2, 1, 0,
        /// giving three flashes that end on the restored colours.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            int imod;

            imod = BLKcounter % 2;
            if (imod != 0)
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
                }
                else
                {
                    formDSP1280.textBox0.ForeColor = Color.Yellow;
                    formDSP1280.textBox1.ForeColor = Color.White;
                    formDSP1280.textBox2.ForeColor = Color.White;
                    formDSP1280.textBox3.ForeColor = Color.White;
                }
            }
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter--;
            }
        }

        /// <summary>
        /// Stopping first keeps this to one capture per timer3.Start.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Stop();
            //キャプチャー処理を行うかどうか
            CaptureSelect();
        }

        /// <summary>
        /// Blackens what changed since the last confirmation. The top slot turns black only if its
        /// text differs from the saved one. Each lower slot turns black, then back to white if its
        /// text matches any previous lower slot, so a number that merely moved does not flash. A
        /// blank slot also stays white when some previous slot was blank.
        /// </summary>
        private void FlashPlace()
        {
            if (d_Display_c[0] != BF_Display_c[0])
            {
                ControlName[0].ForeColor = Color.Black;
            }
            for (int p = 1; p <= 3; p++)
            {
                ControlName[p].ForeColor = Color.Black;
            }
            for (int p = 1; p <= 3; p++)
            {
                for (int o = 1; o <= 3; o++)
                {
                    if (d_Display_c[p] == BF_Display_c[o])
                    {
                        ControlName[p].ForeColor = Color.White;
                    }

                }
            }
        }
        /// <summary>
        /// update_time becomes a timestamp only when mot_Comb10 is 1; otherwise it reverts to the
        /// plain label.
        /// </summary>
        private void koushinTIME()
        {
            if (mot_Comb10 == 1)
            {
                DateTime dt2 = DateTime.Now;
                update_time = dt2.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }

        }

        // パソコン画面キャプチャー機能（2画面環境のみ）
        private void CaptureSelect()
        {
            // どちらの画面を撮影するのか
            if (iCount != 1)
            {
                // Captures the monitor that holds the display form, matching the placement in the
                // load handler, where mot_Comb9 0 means the second screen.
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
        /// Copies the second monitor's full bounds into a bitmap, saves it as imgPS.jpg in the
        /// application folder and previews it in pictureBox1. With mot_Comb10 1 it also saves
        /// 番号案内.jpg into up_path, and a failure there is shown in a message box instead of being
        /// thrown.
        /// </summary>
        private void Secondary_Num_Capture()
        {
            Screen scr1 = Screen.AllScreens[1];
            int x = scr1.Bounds.X;      //X座標
            int y = scr1.Bounds.Y;      //Y座標
            int w = scr1.Bounds.Width;  //幅
            int h = scr1.Bounds.Height; //高さ

            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    //スクリーンイメージを描画する
                    g.CopyFromScreen(
                        new Point(x, y),
                        new Point(0, 0),
                        bmp.Size);


                    g.Dispose();

                    //フォルダパス、名前
                    string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string bp0 = System.IO.Path.Combine(strComputerPath, "imgPS.jpg");
                    string bp1 = System.IO.Path.Combine(up_path, "番号案内.jpg");

                    // This save is outside the try, so an error writing to the application folder
                    // propagates to the caller.
                    bmp.Save(bp0, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = bp0;

                    //Bitmapの保存先フォルダが見つからない場合はメッセージを出してエラーを回避
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(bp1, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。" +
                                "設定でOneDrive内のフォルダーを指定してください。また、" +
                                "保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Same steps as Secondary_Num_Capture, applied to the first monitor.
        /// </summary>
        private void Primary_Num_Capture()
        {
            Screen scr0 = Screen.AllScreens[0];
            int x = scr0.Bounds.X;      //X座標
            int y = scr0.Bounds.Y;      //Y座標
            int w = scr0.Bounds.Width;  //幅
            int h = scr0.Bounds.Height; //高さ

            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    //スクリーンイメージを描画する
                    g.CopyFromScreen(
                        new Point(x, y),
                        new Point(0, 0),
                        bmp.Size);


                    g.Dispose();

                    //フォルダパス、名前
                    string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    string bp0 = System.IO.Path.Combine(strComputerPath, "imgPS.jpg");
                    string bp1 = System.IO.Path.Combine(up_path, "番号案内.jpg");

                    bmp.Save(bp0, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = bp0;

                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(bp1, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            MessageBox.Show("キャプチャーした画像を保存できません。" +
                                "設定でOneDrive内のフォルダーを指定してください。また、" +
                                "保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Order matters: pending numbers are committed before d_set_max reads bTN. d_set_max sets
        /// d_MAX_num and Comb01, which d_set_wait and wait_No9 use, and operat_moji needs the
        /// overNUM from wait_No9. The chime, flash and capture run only when changes were pending
        /// (diff 1). diff is then 0, so pressing again only recomputes.
        /// </summary>
        private void Button1001_Click(object sender, EventArgs e)
        {
            decision_btn_Flag();
            enter_blink_off(); // 点滅中止
            koushinTIME();
            d_set_max();
            d_set_wait();
            wait_No9();
            operat_moji();
            if (diff == 1)
            {


                timer3.Start();

                PlaySound();
                //呼出番号を点滅表示＆効果音を鳴らしてタイマースタート（指定回数点滅後に停止）
                timer2.Enabled = true;
                // Setting this after enabling timer2 is fine, because no tick runs until this
                // handler returns on the UI thread.
                BLKcounter = NumBlink * 2;
            }
            diff = 0;
        }


        /// <summary>
        /// Edits the waiting-time text in a modal dialog seeded with the current text, and copies
        /// the result to the active display form's textBox19. It then sends one of the two buttons
        /// back depending on whether the text equals the default "待ち時間", and recaptures the screen.
        /// </summary>
        private void button1003_Click(object sender, EventArgs e)
        {
            BeldeTor100.WaitingTimeBoard f2 = new BeldeTor100.WaitingTimeBoard();

            f2.strParam = button1003.Text;
            f2.ShowDialog(this);
            button1003.Text = f2.strParam;

            if (resolution == 0)
            {
                this.formDSP.textBox19.Text = f2.strParam;
            }
            else
            {
                this.formDSP1280.textBox19.Text = f2.strParam;
            }
            f2.Dispose();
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
        /// Same flow as button1003_Click, seeded from button1003's text. The extra SendToBack is
        /// followed by the same choice below.
        /// </summary>
        private void button1023_Click(object sender, EventArgs e)
        {

            BeldeTor100.WaitingTimeBoard f2 = new BeldeTor100.WaitingTimeBoard();

            f2.strParam = button1003.Text;
            f2.ShowDialog(this);
            button1003.Text = f2.strParam;
            button1023.SendToBack();
            if (resolution == 0)
            {
                this.formDSP.textBox19.Text = f2.strParam;
            }
            else
            {
                this.formDSP1280.textBox19.Text = f2.strParam;
            }
            f2.Dispose();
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
        /// Plays the chime on demand, using the same file as a confirmation.
        /// </summary>
        private void button1004_Click(object sender, EventArgs e)
        {
            PlaySound();
        }

        /// <summary>
        /// Opens the settings dialog seeded with current values and reads every value back after it
        /// closes. A changed mot_Comb3 rebuilds the batch through Batch_finished and discards
        /// current calls; an unchanged one leaves them. Captions 1–6 go into main_subline 8–13, but
        /// only 8 and 9 reach the display through subDSP_moji.
        /// </summary>
        private void button1005_Click(object sender, EventArgs e)
        {
            BeldeTor100.ConfigBoard f3 = new BeldeTor100.ConfigBoard();

            f3.intComb3 = mot_Comb3;
            f3.intComb4 = mot_Comb4;
            f3.intComb7 = mot_Comb7;
            f3.intComb8 = mot_Comb8;
            f3.intComb10 = mot_Comb10;
            f3.intComb12 = mot_Comb12;
            f3.intNumBlink = NumBlink;
            f3.intSortFlg = SortFlg;
            f3.strPath = up_path;
            f3.strRestart = reStart_value;
            f3.ShowDialog(this);

            textBox11.Text = f3.strCome1;
            textBox12.Text = f3.strCome2;

            if (mot_Comb3 != f3.intComb3)
            {
                mot_Comb3 = f3.intComb3;
                Batch_finished();

            }
            else
            {
                mot_Comb3 = f3.intComb3;
            }

            mot_Comb4 = f3.intComb4;
            NumBlink = f3.intNumBlink;
            SortFlg = f3.intSortFlg;

            mot_Comb7 = f3.intComb7;
            mot_Comb8 = f3.intComb8;
            mot_Comb10 = f3.intComb10;
            up_path = f3.strPath;
            mot_Comb12 = f3.intComb12;
            Form_Color = mot_Comb12.ToString().Trim();

            //色の設定
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            main_subline[8] = f3.strCome1;
            main_subline[9] = f3.strCome2;
            main_subline[10] = f3.strCome3;
            main_subline[11] = f3.strCome4;
            main_subline[12] = f3.strCome5;
            main_subline[13] = f3.strCome6;

            // In the token built at load, characters 11–14 are "Keep". "Exit" here ends the
            // program after the display is refreshed.
            resultExit = f3.strRestart.Substring(11, 4);

            f3.Dispose();
            subDSP_moji();
            operat_moji();
            timer3.Start();
            if (resultExit == "Exit")
            {
                Exit_process();
            }

            Button1001.Focus();
        }

        /// <summary>
        /// Exits only after the Yes answer.
        /// </summary>
        private void button1006_Click(object sender, EventArgs e)
        {
            DialogResult ret = System.Windows.Forms.MessageBox.Show("終了しますか？", "確認", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                Exit_process();
            }
        }

        /// <summary>
        /// With mot_Comb10 1 and more than one monitor, overwrites 番号案内.jpg in up_path with
        /// direction_board.jpg from the application folder. A copy failure is reported and the form
        /// still closes.
        /// </summary>
        private void Exit_process()
        {
            if (mot_Comb10 == 1 && iCount != 1)
            {
                // スマホ通知用デフォルト画像のコピー
                // スマホ通知用デフォルト画像は exe と同じ場所に置いています。
                string strComputerPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                string bn0 = System.IO.Path.Combine(strComputerPath, "direction_board.jpg");
                string bn1 = System.IO.Path.Combine(up_path, "番号案内.jpg");

                try
                {
                    System.IO.File.Copy(bn0, bn1, true);
                }

                catch (Exception)
                {
                    Button1001.Focus();
                    MessageBox.Show("スマホで確認用の画像（番号案内.jpg）を保存できません。" +
                        "設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgが" +
                        "BeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。また" +
                        "保存先への書き込み権限の可能性もあります。あわせて確認ください。");
                }
            }

            Close();
        }
    }
}

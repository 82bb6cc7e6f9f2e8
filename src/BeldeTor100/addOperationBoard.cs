/*
 * Runs the operator console of a number-calling board. The operator toggles numbered buttons on
 * tab pages and confirms them. The served number and up to eight waiting numbers are then pushed
 * to one of two display forms, a chime is played, new numbers are flashed, and the display screen
 * is saved as a JPEG. At load, settings come from configPLUS260.ini into main_subline. bTN holds
 * each number's state, and d_Display_c and BF_Display_c hold the current and previous shown
 * numbers, which the calculation, the display push and the flash timer all share. timer1 blinks
 * the confirm buttons while changes are unconfirmed, timer2 flashes new numbers, and timer3 fires
 * once to take a screen capture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Media;

namespace BeldeTor100
{
    public partial class addOperationBoard : Form
    {
        /// <summary>
        /// State of each called number, indexed by the button's number (1..1000): 0 is not
        /// selected, 2 is clicked but not yet confirmed (Salmon), and 1 is confirmed. Index 1001
        /// stays 0, so the gap search in d_set_max always finds a 0 above 1000.
        /// </summary>
        private int[] bTN = new int[1002];
        /// <summary>
        /// Text shown on the display: slot 0 is the served number and slots 1..8 are waiting
        /// numbers. An empty string means the slot is blank.
        /// </summary>
        private string[] d_Display_c = new string[10];
        /// <summary>
        /// Raw lines of configPLUS260.ini, stored from index 1, so main_line[n] is the n-th line of
        /// the file.
        /// </summary>
        private string[] main_line = new string[28];
        /// <summary>
        /// Each config line with its first 11 characters removed, using the same indexes as
        /// main_line. Every setting is read from here.
        /// </summary>
        private string[] main_subline = new string[28];
        /// <summary>
        /// Taken from main_subline[15]: slot 2 is its first character (the digit that becomes
        /// comb01), and slot 1 is the text from its third character on.
        /// </summary>
        private string[] ST_number = new string[3];
        /// <summary>
        /// Copy of d_Display_c from before the last confirm. FlashPlace compares the two arrays to
        /// find the numbers that changed.
        /// </summary>
        private string[] BF_Display_c = new string[10];
        /// <summary>
        /// Display-form text boxes 0..8 in slot order, so FlashPlace can recolour them by index on
        /// whichever display form is active.
        /// </summary>
        private Control[] ControlName = new Control[10];
        /// <summary>
        /// Number of screens, read once when the form is constructed. A value of 1 skips display
        /// positioning, the screen captures and the exit image copy.
        /// </summary>
        private int iCount = Screen.AllScreens.Length;
        /// <summary>
        /// Two display forms exist, but only one is used: formDSP when resolution is 0, formDSP1280
        /// otherwise. Every method that writes to the display branches on resolution the same way.
        /// </summary>
        private DSPboardA formDSP = new DSPboardA();
        private QuavoDexM222.DSPboardA4 formDSP1280 = new QuavoDexM222.DSPboardA4();
        System.Media.SoundPlayer player = null;
        private System.ComponentModel.IContainer components = null;


        public addOperationBoard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start-up order matters: the config file must be read before anything uses resolution,
        /// mot_Comb9, mot_Comb3 or up_path, and ControlNameSet must run before FlashPlace can be
        /// used.
        /// </summary>
        private void addOperationBoard_Load(object sender, EventArgs e)
        {
            set_initial();
            main_textRead();
            main_readdataSet();
            if(iCount == 1)
            {
            }
            else
            {
                // With more than one screen, mot_Comb9 of 0 puts both display forms on the second
                // screen and any other value puts them on the first. CaptureSelect later captures
                // that same screen.
                if (mot_Comb9 == 0)
                {
                    Screen sc = Screen.AllScreens[1];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = sc.Bounds.Location;

                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = sc.Bounds.Location;
                }
                else
                {
                    Screen sc = Screen.AllScreens[0];
                    formDSP.StartPosition = FormStartPosition.Manual;
                    formDSP.Location = sc.Bounds.Location;

                    formDSP1280.StartPosition = FormStartPosition.Manual;
                    formDSP1280.Location = sc.Bounds.Location;
                }
            }

            // subDSP_suji pushes the display arrays before Batch_finished clears them. After that,
            // Batch_finished rebuilds bTN and the tab-button colours from mot_Comb3.
            ControlNameSet();
            subDSP_suji();
            Batch_finished();

            webBrows_set();
            subDSP_moji();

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
            // The missing-folder warning is shown only when mot_Comb10 is 1. In that case up_path
            // falls back to the application folder for this session only.
            if (Directory.Exists(up_path))
            {
            }
            else
            {
                if (mot_Comb10 == 1)
                {
                    Button1001.Focus();
                    System.Windows.Forms.MessageBox.Show(
                        "登録されているスマホ通知用の画像保存フォルダが存在しません" +
                        "。設定で正しいフォルダを登録するか「スマホ通知しない」を" +
                        "選択してください。今回は内部的に本ソフトのあるフォルダを" +
                        "指定してエラーを回避しますが、設定で変更するまで不具合は" +
                        "改善されません。");
                    up_path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                }
            }
            // Builds a key from five setting characters plus "+Keep" that is handed to
            // ConfigBoard. For example, first characters "01", "2", "0", "1" and "0" give
            // "01+2+0+1+0+Keep". Positions 11..14 then hold "Keep", which button1005_Click reads
            // back to decide whether to exit. Each entry used here must be non-empty, and entry 1
            // must have at least two characters.
            reStart_value = main_subline[1].Substring(0, 2) + "+" +
                main_subline[15].Substring(0, 1) + "+" +
                main_subline[16].Substring(0, 1) + "+" +
                main_subline[19].Substring(0, 1) + "+" +
                main_subline[21].Substring(0, 1) + "+Keep";

            // One-shot timer: its tick stops it and takes a capture, so the first screenshot is
            // taken after the load handler has returned.
            timer3.Start();

        }

        /// <summary>
        /// Creates chime00.wav if it is missing, and leaves the confirm buttons not blinking. diff
        /// of 2 marks the start-up state that Batch_finished checks. The button texts are set
        /// before d_Display_c is filled.
        /// </summary>
        private void set_initial()
        {
            wavFileCheck();
            enter_blink_off();
            
            bTN[0] = 1;
            bTN[1001] = 0;
            diff = 2;
            update_time = "更新時間";
            operat_moji();           
            for (int i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";
            }
        }

        /// <summary>
        /// Must run after resolution is read, so that FlashPlace recolours the text boxes of the
        /// display form that is actually shown.
        /// </summary>
        private void ControlNameSet()
        {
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

        /// <summary>
        /// Lines are stored from index 1 and cut after their first 11 characters. A line shorter
        /// than 11 characters throws ArgumentOutOfRangeException, and a file with more than 27
        /// lines overruns the 28-slot arrays.
        /// </summary>
        private void main_textRead()
        {
            string str;
            string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            str = System.IO.Path.Combine(path, "configPLUS260.ini");
            int i = 1;
            using (StreamReader sr = new StreamReader(str))
            {
                while ((main_line[i] = sr.ReadLine()) != null)
                {
                    main_subline[i] = main_line[i].Substring(11);
                    i++;
                }
            }
        }

        /// <summary>
        /// The banner texts in textBox11 and textBox12 join entries 8..10 and 11..13 with a
        /// full-width space. A first digit of 9 in entry 15 hides button1000.
        /// </summary>
        private void main_readdataSet()
        {
            string[] sub_line = new string[5];
            string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            sub_line[1] = main_subline[1];
            sub_line[2] = main_subline[2];
            sub_line[3] = main_subline[3];
            sub_line[4] = main_subline[4];

            ST_number[1] = main_subline[15].Substring(2);
            ST_number[2] = main_subline[15].Substring(0, 1);

            textBox11.Text = main_subline[8] + "　" +
                main_subline[9] + "　" + main_subline[10];
            textBox12.Text = main_subline[11] + "　" +
                main_subline[12] + "　" + main_subline[13];

            textBox13.Text = ST_number[1];
            if (ST_number[2] == "9")
            {
                button1000.Visible = false;
            }

            // Entry 3 chooses which message goes into textBox15 and button1024. The third message
            // skips the colour digit and comma at the start of entry 7. A value that matches no
            // case leaves the text unchanged.
            switch (sub_line[3])
            {
                case "文章１":
                    textBox15.Text = main_subline[5];
                    break;
                case "文章２":
                    textBox15.Text = main_subline[6];
                    break;
                case "文章３":
                    textBox15.Text = main_subline[7].Substring(2);
                    break;
                case "なし":
                    textBox15.Text = "";
                    break;
            }
            button1024.Text = textBox15.Text;

            // Line 7's first character is the colour code; the third message follows its comma.
            Form_Color = main_subline[7].Substring(0, 1);
            // Each setting is the first character of its entry parsed as an integer, and mot_Comb7
            // uses the first two characters. A non-digit throws FormatException and stops the
            // load.
            mot_Comb3 = Int32.Parse(main_subline[17].Substring(0, 1));
            mot_Comb4 = Int32.Parse(main_subline[18].Substring(0, 1));
            mot_Comb9 = Int32.Parse(main_subline[21].Substring(0, 1));
            mot_Comb7 = Int32.Parse(main_subline[23].Substring(0, 2));
            mot_Comb8 = Int32.Parse(main_subline[22].Substring(0, 1));
            NumBlink = Int32.Parse(main_subline[14].Substring(0, 1));
            SortFlg = Int32.Parse(main_subline[20].Substring(0, 1));
            resolution = Int32.Parse(main_subline[19].Substring(0, 1));
            mot_Comb12 = Int32.Parse(main_subline[7].Substring(0, 1));

            mot_Comb10 = Int32.Parse(main_subline[24].Substring(0, 1));
            up_path = main_subline[25].Substring(0);

            // A bare C: drive root given as the upload folder is replaced with the application
            // folder.
            if (up_path == @"c:\" || up_path == @"C:\")
            {
                up_path = path;
            }
        }

        /// <summary>
        /// Loads Scroll_Text200.html from the application folder into the browser control of the
        /// active display form.
        /// </summary>
        private void webBrows_set()
        {

            string str;
            string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            str = System.IO.Path.Combine(path, "Scroll_Text200.html");
            Uri url = new Uri(str);
            if (resolution == 0)
            {
                formDSP.webBrowser1.Url = url;
            }
            else
            {
                formDSP1280.webBrowser1.Url = url;
            }
        }

        /// <summary>
        /// Makes sure chime00.wav exists by copying sample.wav when it is missing, so PlaySound
        /// always has a file to play. An existing chime00.wav is never overwritten.
        /// </summary>
        private void wavFileCheck()
        {
            string path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            string sfile = System.IO.Path.Combine(path, "sample.wav");
            string dfile = System.IO.Path.Combine(path, "chime00.wav");
            
            if(File.Exists(dfile))
            {}
            else
            {
                File.Copy(sfile, dfile, true);
            }
        
        }

        /// <summary>
        /// Shared click handler for the numbered buttons. The button's text is the index into bTN,
        /// so a non-numeric text throws. Clicking an unselected number marks it pending (2), and
        /// clicking a pending or confirmed number clears it (0). Any click sets diff to 1 and
        /// starts the blink, so the next confirm announces.
        /// </summary>
        private void Buttons_Click(object sender, EventArgs e)
        {

            string str;
            int num;

            str = ((Button)sender).Text;
            num = int.Parse(str);
            switch (bTN[num])
            {
                case 0:
                    ((Control)sender).BackColor = Color.Salmon;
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
            enter_blink_on();
            diff = 1;
        }

        /// <summary>
        /// Confirms the pending selections: every Salmon button on the tab pages turns SpringGreen,
        /// and every bTN value of 2 becomes 1. Matching on Color.Name works because the buttons are
        /// given the named colour Color.Salmon.
        /// </summary>
        private void decision_btn_Flag()
        {
            foreach (TabPage tp in TabControl1.TabPages)
            {
                foreach (Control cl in tp.Controls)
                {
                    Color cr = cl.BackColor;
                    string str = cr.Name;
                    if (cl is Button && str == "Salmon")
                    {
                        cl.BackColor = Color.SpringGreen;
                    }
                }
            }
            for (int j = 1; j <= 1000; j++)
            {
                if (bTN[j] == 2)
                    bTN[j] = 1;
            }
        }

        /// <summary>
        /// Finds the served number: the last value of an unbroken run of confirmed numbers starting
        /// at 1. Because the loop counts down, Break_num ends at one below the smallest unselected
        /// number. For example, with 1..3 confirmed and 4 unselected, Break_num is 3, and with
        /// comb01 of 2 the display shows "2003".
        /// </summary>
        private void d_set_max()
        {
            BF_Display_c[0] = d_Display_c[0];
            Break_num = 1001;
            int numwithFlag, ketaMod1000, kuriagaru;

            for (int i = 1001; i >= 1; i--)
            {
                if (bTN[i] == 0)
                    Break_num = i - 1;
            }
            // comb01 is the prefix digit: every shown number gets comb01 * 1000 added.
            comb01 = Int32.Parse(ST_number[2]);

            numwithFlag = Break_num;
            numwithFlag = numwithFlag + comb01 * 1000;
            d_Display_c[0] = numwithFlag.ToString().Trim();
            ketaMod1000 = Break_num % 1000;
            kuriagaru = Break_num / 1000;
            // This is true only when Break_num is 0, so a board with nothing served shows a blank.
            // When Break_num is 1000 the number is still shown.
            if (ketaMod1000 == 0 && kuriagaru < 1)
            {
                d_Display_c[0] = "";
            }
        }

        /// <summary>
        /// Collects the first nine confirmed numbers above Break_num. The first eight are shown,
        /// and the ninth only triggers the warning. Empty slots keep the value 10001, which sorts
        /// to the end and becomes a blank. For example, with Break_num 3 and 5 and 7 confirmed, the
        /// display shows 5 and 7 (each plus comb01 * 1000) and six blanks. Depends on d_set_max
        /// having set Break_num and comb01.
        /// </summary>
        private void d_set_wait()
        {
            int d_set, ran;
            int[] number_c = new int[10];

            for (int i = 1; i <= 8; i++)
            {
                number_c[i] = 10001;
                BF_Display_c[i] = d_Display_c[i];
            }
            number_c[0] = 0;

            d_set = Break_num + 1;
            ran = 1;
            // Numbers are visited in ascending order, so number_c is already sorted. Slot 0 holds
            // 0, so it stays first after Array.Sort and is never shown.
            while (d_set <= 1000 && ran < 10)
            {
                if (bTN[d_set] == 1)
                    number_c[ran] = d_set;

                if (bTN[d_set] == 1)
                    ran = ran + 1;

                d_set = d_set + 1;
            }
            overNum = number_c[9] + comb01 * 1000;
            str_overNum = overNum.ToString();
            if (number_c[9] == 0)
                number_c[9] = 10001;

            Array.Sort(number_c);

            // A ninth waiting number exists, so textBox14 shows it, with the prefix added, as the
            // point from which numbers are not displayed.
            if (number_c[9] != 10001)
            {
                textBox14.Text = str_overNum + "以上の番号は表示されません";
                textBox14.Visible = true;
            }
            else
            {
                textBox14.Visible = false;
            }

            for (int i = 1; i < 9; i++)
            {
                d_set = number_c[i];
                d_set = d_set + comb01 * 1000;
                d_Display_c[i] = d_set.ToString().Trim();
                if (number_c[i] == 10001)
                {
                    d_Display_c[i] = "";
                }
            }

            subDSP_suji();
        }


        /// <summary>
        /// Copies the six banner texts (entries 8..13) to the labels of the active display form.
        /// button1005_Click calls this again after updating those entries.
        /// </summary>
        private void subDSP_moji()
        {
            if (resolution == 0)
            {
                formDSP.label1.Text = main_subline[8];
                formDSP.label2.Text = main_subline[9];
                formDSP.label3.Text = main_subline[10];

                formDSP.label4.Text = main_subline[11];
                formDSP.label5.Text = main_subline[12];
                formDSP.label6.Text = main_subline[13];

                formDSP.Show();
            }
            else
            {
                formDSP1280.label1.Text = main_subline[8];
                formDSP1280.label2.Text = main_subline[9];
                formDSP1280.label3.Text = main_subline[10];

                formDSP1280.label4.Text = main_subline[11];
                formDSP1280.label5.Text = main_subline[12];
                formDSP1280.label6.Text = main_subline[13];

                formDSP1280.Show();
            }
        }

        /// <summary>
        /// Pushes slots 0..8 and the update-time text to the active display form.
        /// </summary>
        private void subDSP_suji()
        {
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
                formDSP.textBox81.Focus();
                //'focusで表示するとなぜか再表示させてくれるおまじない
                formDSP.Show();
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
                formDSP1280.textBox81.Focus();
                //'focusで表示するとなぜか再表示させてくれるおまじない
                formDSP1280.Show();

            }


        }

        /// <summary>
        /// Mirrors the nine display slots onto this form's buttons 2000..2008, so the operator sees
        /// what the display shows.
        /// </summary>
        private void operat_moji()
        {
            button2000.Text = d_Display_c[0];
            button2001.Text = d_Display_c[1];
            button2002.Text = d_Display_c[2];
            button2003.Text = d_Display_c[3];
            button2004.Text = d_Display_c[4];
            button2005.Text = d_Display_c[5];
            button2006.Text = d_Display_c[6];
            button2007.Text = d_Display_c[7];
            button2008.Text = d_Display_c[8];

        }
        /// <summary>
        /// Resets the board. Every number goes to 0 and every tab button turns AliceBlue. Then
        /// numbers 1..mot_Comb3*100 are marked confirmed, and the tab pages up to the one named
        /// "tabPage" + mot_Comb3 are painted Salmon, skipping the "決定" button. For example,
        /// mot_Comb3 of 2 confirms 1..200. With mot_Comb3 of 0 nothing is pre-marked, and if no
        /// page has that name, every page is painted.
        /// </summary>
        private void Batch_finished()
        {
            int back_num;
            string counfiel_name;
            back_num = mot_Comb3 * 100;

            for (int i = 1; i <= 1000; i++)
            {
                bTN[i] = 0;
            }
            foreach (TabPage tp in TabControl1.TabPages)
            {
                foreach (Control cl in tp.Controls)
                {
                    if (cl is Button)
                    {
                        cl.BackColor = Color.AliceBlue;
                    }
                }
            }

            counfiel_name = "tabPage" + mot_Comb3.ToString();
            foreach (TabPage tp in TabControl1.TabPages)
            {
                if (mot_Comb3 == 0)
                { break; }
                foreach (Control cl in tp.Controls)
                {
                    if (cl is Button && cl.Text != "決定")
                    {
                        cl.BackColor = Color.Salmon;
                    }
                }
                if (tp.Name == counfiel_name)
                { break; }
            }
            for (int i = back_num; i >= 1; i--)
            {
                bTN[i] = 1;
            }

            for (int i = 0; i <= 8; i++)
            {
                d_Display_c[i] = "";
            }

            // The blink stays off only at start-up (diff 2) with nothing pre-marked. Otherwise the
            // blink starts and diff is set to 1, so the next confirm announces the new state.
            if (mot_Comb3 == 0 && diff == 2)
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

        /// <summary>
        /// SoundPlayer.Play returns at once and plays in the background. Keeping the player in a
        /// field keeps it referenced while the sound plays.
        /// </summary>
        private void PlaySound()
        {
            String str;
            String path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            str = System.IO.Path.Combine(path, "chime00.wav");
            player = new System.Media.SoundPlayer(str);
            player.Play();
        }

        /// <summary>
        /// Stops the blink and leaves label0 hidden and the confirm buttons in their resting
        /// colour. Stopping timer1 alone could leave them stuck in HotPink.
        /// </summary>
        private void enter_blink_off()
        {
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

        private void enter_blink_on()
        {
            blin = 1;
            timer1.Enabled = true;
        }
        /// <summary>
        /// Each tick flips between resting and HotPink, and blin holds the state to draw on the
        /// next tick.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {

            switch (blin)
            {
                case 0:
                    {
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
                    }
                case 1:
                    {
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

        }


        /// <summary>
        /// Flashes the changed numbers. BLKcounter starts at NumBlink * 2 and counts down: odd
        /// values blacken the new numbers, and even values restore yellow for the served number and
        /// white for the rest. For example, NumBlink of 3 gives 6, which makes three flashes, and
        /// the run ends on the restore at 0, where the timer stops.
        /// </summary>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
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
            if (BLKcounter == 0)
            {
                timer2.Enabled = false;
            }
            else
            {
                BLKcounter = BLKcounter - 1;
            }
        }

        /// <summary>
        /// Stops itself first so the capture runs once per Start call.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Stop();
            CaptureSelect();
        }

        /// <summary>
        /// The served number is blackened only if it changed. A waiting number is blackened unless
        /// its text appeared anywhere among the previous eight, so moved numbers stay white. Blank
        /// slots match earlier blanks and stay white.
        /// </summary>
        private void FlashPlace()
        {
            if (d_Display_c[0] != BF_Display_c[0])
                ControlName[0].ForeColor = Color.Black;
            for (int c = 1; c <= 8; c++)
            {
                ControlName[c].ForeColor = Color.Black;
            }

            for (int c = 1; c <= 8; c++)
            {
                for (int h = 1; h <= 8; h++)
                {
                    if (d_Display_c[c] == BF_Display_c[h])
                    {
                        ControlName[c].ForeColor = Color.White;
                    }

                }
            }
        }


        /// <summary>
        /// When mot_Comb10 is 1, the update text gets the current month, day and time. Otherwise it
        /// is reset to the default label.
        /// </summary>
        private void koushinTIME()
        {
            if (mot_Comb10 == 1)
            {
                DateTime dt = DateTime.Now;
                update_time = dt.ToString("MM/dd HH:mm") + " に更新";
            }
            else
            {
                update_time = "更新時間";
            }
        }

        /// <summary>
        /// Only runs with more than one screen, and captures the same screen the display forms were
        /// placed on at load.
        /// </summary>
        private void CaptureSelect()
        {
            if(iCount != 1)
            {
                if(mot_Comb9 == 0)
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
        /// Captures the full bounds of the second screen into a bitmap. The image is always saved
        /// as imgPS.jpg in the application folder and shown in pictureBox1. When mot_Comb10 is 1 it
        /// is also saved as 番号案内.jpg in up_path, and if that save fails a message box is shown and
        /// the method continues.
        /// </summary>
        private void Secondary_Num_Capture()
        {
            Screen sc = Screen.AllScreens[1];
            int scX = sc.Bounds.X;
            int scY = sc.Bounds.Y;
            int scW = sc.Bounds.Width;
            int scH = sc.Bounds.Height;

            using (Bitmap bmp = new Bitmap(scW, scH))
            {
                using (Graphics bg = Graphics.FromImage(bmp))
                {
                    bg.CopyFromScreen(new Point(scX, scY), new Point(0, 0), bmp.Size);
                    bg.Dispose();

                    String str0;
                    String str;
                    String outpath = up_path;
                    String path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                    str0 = System.IO.Path.Combine(path, "imgPS.jpg");
                    str = System.IO.Path.Combine(outpath, "番号案内.jpg");

                    bmp.Save(str0, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = str0;
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(str, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            System.Windows.Forms.MessageBox.Show(
                            "キャプチャーした画像を保存できません。" +
                            "設定でOneDrive内のフォルダーを指定してください。" +
                            "また、保存先への書き込み権限の可能性もあります。" +
                            "あわせて確認ください。");
                        }

                    }
                }

            }
        }

        /// <summary>
        /// Same capture as Secondary_Num_Capture, but for the first screen (index 0).
        /// </summary>
        private void Primary_Num_Capture()
        {
            Screen sc = Screen.AllScreens[0];
            int scX = sc.Bounds.X;
            int scY = sc.Bounds.Y;
            int scW = sc.Bounds.Width;
            int scH = sc.Bounds.Height;

            using (Bitmap bmp = new Bitmap(scW, scH))
            {
                using (Graphics bg = Graphics.FromImage(bmp))
                {
                    bg.CopyFromScreen(new Point(scX, scY), new Point(0, 0), bmp.Size);
                    bg.Dispose();

                    String str0;
                    String str;
                    String outpath = up_path;
                    String path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                    str0 = System.IO.Path.Combine(path, "imgPS.jpg");
                    str = System.IO.Path.Combine(outpath, "番号案内.jpg");

                    bmp.Save(str0, ImageFormat.Jpeg);
                    pictureBox1.ImageLocation = str0;
                    if (mot_Comb10 == 1)
                    {
                        try
                        {
                            bmp.Save(str, ImageFormat.Jpeg);
                        }
                        catch (Exception)
                        {
                            Button1001.Focus();
                            System.Windows.Forms.MessageBox.Show(
                            "キャプチャーした画像を保存できません。" +
                            "設定でOneDrive内のフォルダーを指定してください。" +
                            "また、保存先への書き込み権限の可能性もあります。" +
                            "あわせて確認ください。");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The order matters. Pending selections become confirmed before d_set_max searches for
        /// zeros. d_set_max sets Break_num and comb01, which d_set_wait needs. koushinTIME runs
        /// before d_set_wait because d_set_wait pushes update_time to the display.
        /// </summary>
        private void Button1001_Click(object sender, EventArgs e)
        {
            decision_btn_Flag();
            enter_blink_off();
            koushinTIME();
            d_set_max();
            d_set_wait();
            operat_moji();
            // Capture, chime and flash happen only if a click or a reset has happened since the
            // last confirm. Clearing diff afterwards keeps repeated presses silent.
            if (diff == 1)
            {
                timer3.Start();
                PlaySound();     //次の番号案内
                timer2.Enabled = true;
                BLKcounter = NumBlink * 2;
            }
            diff = 0;
        }

        /// <summary>
        /// Edits the waiting-time text through a modal WaitingTimeBoard, seeded with the current
        /// text. The result goes to button1003 and to the display's textBox19. The z-order of
        /// button1003 and button1023 depends on whether the text is still "待ち時間". A capture is then
        /// queued so the saved image shows the change.
        /// </summary>
        private void button1003_Click(object sender, EventArgs e)
        {
            WaitingTimeBoard frmOrder = new WaitingTimeBoard();

            frmOrder.strParam = button1003.Text;
            frmOrder.ShowDialog(this);

            button1003.Text = frmOrder.strParam;

            if (resolution == 0)
            {
                formDSP.textBox19.Text = frmOrder.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = frmOrder.strParam;
            }

            frmOrder.Dispose();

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
        /// Same flow as button1003_Click and also seeded from button1003's text. This handler also
        /// sends itself to the back before the final z-order check.
        /// </summary>
        private void button1023_Click(object sender, EventArgs e)
        {
            WaitingTimeBoard frmOrder = new WaitingTimeBoard();

            frmOrder.strParam = button1003.Text;
            frmOrder.ShowDialog(this);

            button1003.Text = frmOrder.strParam;

            button1023.SendToBack();

            if (resolution == 0)
            {
                formDSP.textBox19.Text = frmOrder.strParam;
            }
            else
            {
                formDSP1280.textBox19.Text = frmOrder.strParam;
            }

            frmOrder.Dispose();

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

        private void button1004_Click(object sender, EventArgs e)
        {
            PlaySound();    //もう一度番号案内
        }

        /// <summary>
        /// Opens ConfigBoard with the current settings and applies what it returns. The banner
        /// texts are stored back into main_subline entries 8..13, so subDSP_moji shows them.
        /// </summary>
        private void button1005_Click(object sender, EventArgs e)
        {
            ConfigBoard frmConfig = new ConfigBoard();

            frmConfig.intComb3 = mot_Comb3;
            frmConfig.intComb4 = mot_Comb4;
            frmConfig.intNumBlink = NumBlink;
            frmConfig.intSortFlg = SortFlg;
            frmConfig.intComb7 = mot_Comb7;
            frmConfig.intComb8 = mot_Comb8;
            frmConfig.intComb10 = mot_Comb10;
            frmConfig.intComb12 = mot_Comb12;
            frmConfig.strPath = up_path;
            frmConfig.strRestart = reStart_value;
            frmConfig.ShowDialog(this);

            string str;
            string str1;

            str = frmConfig.strCome1 + "　" +
                frmConfig.strCome2 + "　" + frmConfig.strCome3;

            textBox11.Text = str;

            str1 = frmConfig.strCome4 + "　" +
                frmConfig.strCome5 + "　" + frmConfig.strCome6;

            textBox12.Text = str1;

            textBox15.Text = frmConfig.strCome0;
            button1024.Text = frmConfig.strCome0;

            // A changed mot_Comb3 resets the whole board through Batch_finished. An unchanged
            // value keeps the operator's current selections.
            if (mot_Comb3 != frmConfig.intComb3)
            {
                mot_Comb3 = frmConfig.intComb3;
                Batch_finished();
            }
            else
            {
                mot_Comb3 = frmConfig.intComb3;
            }

            mot_Comb4 = frmConfig.intComb4;
            NumBlink = frmConfig.intNumBlink;
            SortFlg = frmConfig.intSortFlg;
            mot_Comb7 = frmConfig.intComb7;
            mot_Comb8 = frmConfig.intComb8;
            mot_Comb10 = frmConfig.intComb10;
            up_path = frmConfig.strPath;

            mot_Comb12 = frmConfig.intComb12;
            Form_Color = mot_Comb12.ToString().Trim();
            formDSP.textBox81.Text = Form_Color;
            formDSP1280.textBox81.Text = Form_Color;

            //書き込み処理
            main_subline[8] = frmConfig.strCome1;
            main_subline[9] = frmConfig.strCome2;
            main_subline[10] = frmConfig.strCome3;

            main_subline[11] = frmConfig.strCome4;
            main_subline[12] = frmConfig.strCome5;
            main_subline[13] = frmConfig.strCome6;

            // Reads positions 11..14 of the returned key, which is "Keep" in the format built at
            // load. strRestart must be at least 15 characters long, or Substring throws.
            resultExit = frmConfig.strRestart.Substring(11,4);
            frmConfig.Dispose();

            subDSP_moji();
            if (resolution == 0)
            {
                formDSP.webBrowser1.Refresh();
            }
            else
            {
                formDSP1280.webBrowser1.Refresh();
            }
            operat_moji();
            timer3.Start();
            // The exit runs only after the new settings, display text and capture request have
            // been applied.
            if(resultExit == "Exit")
            {
                Exit_process();
            }
            Button1001.Focus();
        }

        /// <summary>
        /// Asks for confirmation before running the exit steps.
        /// </summary>
        private void button1006_Click_1(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("終了しますか？",
            "確認", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                Exit_process();
            }
        }
        /// <summary>
        /// With upload on (mot_Comb10 of 1) and more than one screen, copies direction_board.jpg
        /// from the application folder over 番号案内.jpg in up_path before closing. If the copy fails,
        /// a message box is shown and the form still closes.
        /// </summary>
        private void Exit_process()
        {

            if (mot_Comb10 == 1 && iCount != 1)
            {
                String str0;
                String inpath;
                String outpath;
                String path = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                str0 = System.IO.Path.Combine(path, "direction_board.jpg");
                inpath = str0;
                str0 = System.IO.Path.Combine(up_path, "番号案内.jpg");

                outpath = str0;
                try
                {
                    File.Copy(inpath, outpath, true);
                }
                catch (Exception)
                {
                    Button1001.Focus();
                    System.Windows.Forms.MessageBox.Show(
                    "スマホで確認用の画像（番号案内.jpg）を保存できません。" +
                    "設定でOneDrive内のフォルダーを指定しているか、direction_board.jpgがBeldeTorPLUS260E2.exeと同じ場所にあるかを確認してください。" +
                    "また保存先への書き込み権限の可能性もあります。" +
                    "あわせて確認ください。");
                }
            }
            Close();
        }

        /// <summary>
        /// Disposes the designer component container, which holds components such as the timers,
        /// then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

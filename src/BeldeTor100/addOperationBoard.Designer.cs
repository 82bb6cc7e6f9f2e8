namespace BeldeTor100
{
    partial class addOperationBoard
    {
        private int blin;
        private int BLKcounter;
        private int Break_num;
        private int comb01;
        private int diff;
        private int mot_Comb3;
        private int mot_Comb4;
        private int mot_Comb7;
        private int mot_Comb8;
        private int mot_Comb9;
        private int mot_Comb10;
        private int mot_Comb12;
        private int NumBlink;
        private int overNum;
        private int resolution;
        private int SortFlg;
        private string Form_Color;
        private string reStart_value;
        private string resultExit;
        private string str_overNum;
        private string up_path;
        private string update_time;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.Button1001 = new System.Windows.Forms.Button();
            this.button1002 = new System.Windows.Forms.Button();
            this.button1007 = new System.Windows.Forms.Button();
            this.button1008 = new System.Windows.Forms.Button();
            this.button1009 = new System.Windows.Forms.Button();
            this.button1010 = new System.Windows.Forms.Button();
            this.button1011 = new System.Windows.Forms.Button();
            this.button1012 = new System.Windows.Forms.Button();
            this.button1013 = new System.Windows.Forms.Button();
            this.button1014 = new System.Windows.Forms.Button();
            this.button1003 = new System.Windows.Forms.Button();
            this.button1023 = new System.Windows.Forms.Button();
            this.button1004 = new System.Windows.Forms.Button();
            this.button1005 = new System.Windows.Forms.Button();
            this.button1006 = new System.Windows.Forms.Button();
            this.button1024 = new System.Windows.Forms.Button();
            this.button2000 = new System.Windows.Forms.Button();
            this.button2001 = new System.Windows.Forms.Button();
            this.button2002 = new System.Windows.Forms.Button();
            this.button2003 = new System.Windows.Forms.Button();
            this.button2004 = new System.Windows.Forms.Button();
            this.button2005 = new System.Windows.Forms.Button();
            this.button2006 = new System.Windows.Forms.Button();
            this.button2007 = new System.Windows.Forms.Button();
            this.button2008 = new System.Windows.Forms.Button();
            this.label0 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TabControl1: ten pages of 100 number buttons, a confirm button on each
            // 
            this.TabControl1.Location = new System.Drawing.Point(8, 8);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.Size = new System.Drawing.Size(760, 470);
            this.button1000 = NumberTabs.Fill(this.TabControl1, "tabPage", number => "button" + number.ToString("D4"),
                new System.EventHandler(this.Buttons_Click))[1000];
            this.Button1001.Name = "Button1001";
            this.button1002.Name = "button1002";
            this.button1007.Name = "button1007";
            this.button1008.Name = "button1008";
            this.button1009.Name = "button1009";
            this.button1010.Name = "button1010";
            this.button1011.Name = "button1011";
            this.button1012.Name = "button1012";
            this.button1013.Name = "button1013";
            this.button1014.Name = "button1014";
            NumberTabs.AddConfirm(this.TabControl1, new System.EventHandler(this.Button1001_Click), this.Button1001,
                this.button1002, this.button1007, this.button1008, this.button1009, this.button1010, this.button1011,
                this.button1012, this.button1013, this.button1014);
            // 
            // label0: blinks with the confirm buttons while marks wait
            // 
            this.label0.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Bold);
            this.label0.ForeColor = System.Drawing.Color.Red;
            this.label0.Location = new System.Drawing.Point(8, 484);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(760, 30);
            this.label0.Text = "決定ボタンを押して表示を更新してください";
            this.label0.Visible = false;
            // 
            // button2000-2008: the current and the waiting numbers as the display shows them
            // 
            this.button2000.Font = new System.Drawing.Font("Meiryo UI", 26F, System.Drawing.FontStyle.Bold);
            this.button2000.Location = new System.Drawing.Point(780, 8);
            this.button2000.Name = "button2000";
            this.button2000.Size = new System.Drawing.Size(180, 92);
            System.Windows.Forms.Button[] waiting = { this.button2001, this.button2002, this.button2003,
                this.button2004, this.button2005, this.button2006, this.button2007, this.button2008 };
            for (int i = 0; i < waiting.Length; i++)
            {
                waiting[i].Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Bold);
                waiting[i].Location = new System.Drawing.Point(970 + i % 4 * 96, 8 + i / 4 * 46);
                waiting[i].Name = "button" + (2001 + i);
                waiting[i].Size = new System.Drawing.Size(92, 44);
            }
            // 
            // button1003 / button1023: the two overlapping waiting-time buttons
            // 
            this.button1003.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.button1003.Location = new System.Drawing.Point(780, 110);
            this.button1003.Name = "button1003";
            this.button1003.Size = new System.Drawing.Size(280, 50);
            this.button1003.Text = "待ち時間";
            this.button1003.Click += new System.EventHandler(this.button1003_Click);
            this.button1023.Font = new System.Drawing.Font("Meiryo UI", 14F);
            this.button1023.Location = new System.Drawing.Point(780, 110);
            this.button1023.Name = "button1023";
            this.button1023.Size = new System.Drawing.Size(280, 50);
            this.button1023.Text = "待ち時間";
            this.button1023.Click += new System.EventHandler(this.button1023_Click);
            // 
            // button1004 chime again, button1005 settings, button1006 exit
            // 
            this.button1004.Location = new System.Drawing.Point(1070, 110);
            this.button1004.Name = "button1004";
            this.button1004.Size = new System.Drawing.Size(90, 50);
            this.button1004.Text = "もう一度";
            this.button1004.Click += new System.EventHandler(this.button1004_Click);
            this.button1005.Location = new System.Drawing.Point(1166, 110);
            this.button1005.Name = "button1005";
            this.button1005.Size = new System.Drawing.Size(90, 50);
            this.button1005.Text = "設定";
            this.button1005.Click += new System.EventHandler(this.button1005_Click);
            this.button1006.Location = new System.Drawing.Point(1262, 110);
            this.button1006.Name = "button1006";
            this.button1006.Size = new System.Drawing.Size(90, 50);
            this.button1006.Text = "終了";
            this.button1006.Click += new System.EventHandler(this.button1006_Click_1);
            // 
            // textBox11-15 and button1024: comments, start number, overflow notice, message
            // 
            System.Windows.Forms.TextBox[] texts = { this.textBox11, this.textBox12, this.textBox13, this.textBox14, this.textBox15 };
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i].Location = new System.Drawing.Point(780, 170 + i * 30);
                texts[i].Name = "textBox" + (11 + i);
                texts[i].ReadOnly = true;
                texts[i].Size = new System.Drawing.Size(572, 24);
            }
            this.textBox14.ForeColor = System.Drawing.Color.Red;
            this.button1024.Location = new System.Drawing.Point(780, 320);
            this.button1024.Name = "button1024";
            this.button1024.Size = new System.Drawing.Size(572, 30);
            // 
            // pictureBox1: the last capture of the display; pictureBox2 covers it with one screen
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(780, 360);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(320, 180);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.WaitOnLoad = true;
            this.pictureBox2.BackColor = System.Drawing.Color.Gray;
            this.pictureBox2.Location = new System.Drawing.Point(780, 360);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(320, 180);
            // 
            // timer1 blinks the confirm buttons, timer2 flashes the new numbers, timer3 captures once
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            this.timer2.Interval = 300;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // addOperationBoard
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 560);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button1024);
            this.Controls.AddRange(texts);
            this.Controls.Add(this.button1006);
            this.Controls.Add(this.button1005);
            this.Controls.Add(this.button1004);
            this.Controls.Add(this.button1023);
            this.Controls.Add(this.button1003);
            this.Controls.AddRange(waiting);
            this.Controls.Add(this.button2000);
            this.Controls.Add(this.label0);
            this.Controls.Add(this.TabControl1);
            this.Name = "addOperationBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "番号案内 操作画面";
            this.Load += new System.EventHandler(this.addOperationBoard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.Button button1000;
        private System.Windows.Forms.Button Button1001;
        private System.Windows.Forms.Button button1002;
        private System.Windows.Forms.Button button1007;
        private System.Windows.Forms.Button button1008;
        private System.Windows.Forms.Button button1009;
        private System.Windows.Forms.Button button1010;
        private System.Windows.Forms.Button button1011;
        private System.Windows.Forms.Button button1012;
        private System.Windows.Forms.Button button1013;
        private System.Windows.Forms.Button button1014;
        private System.Windows.Forms.Button button1003;
        private System.Windows.Forms.Button button1023;
        private System.Windows.Forms.Button button1004;
        private System.Windows.Forms.Button button1005;
        private System.Windows.Forms.Button button1006;
        private System.Windows.Forms.Button button1024;
        private System.Windows.Forms.Button button2000;
        private System.Windows.Forms.Button button2001;
        private System.Windows.Forms.Button button2002;
        private System.Windows.Forms.Button button2003;
        private System.Windows.Forms.Button button2004;
        private System.Windows.Forms.Button button2005;
        private System.Windows.Forms.Button button2006;
        private System.Windows.Forms.Button button2007;
        private System.Windows.Forms.Button button2008;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
    }
}

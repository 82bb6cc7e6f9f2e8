using System.Windows.Forms;

namespace BeldeTorLight150A
{
    partial class addOB1366Video
    {
        private VideoBoardLayout ui;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Name = "addOB1366Video";
            this.Text = "BeldeTorLight150A addOB1366Video";
            this.ui = new VideoBoardLayout(this, this.components, this.addOB1366Video_Load, this.Buttons_Click,
                this.Button1001_Click, this.axWindowsMediaPlayer1_PlayStateChange, this.textBox1011_TextChanged,
                this.button1023_Click, this.button1003_Click, this.button1004_Click, this.button1005_Click,
                this.button1006_Click, this.button1030_Click, this.button1031_Click, this.button1032_Click,
                this.button1033_Click, this.timer1_Tick, this.timer2_Tick, this.timer4_Tick, this.timer5_Tick);
        }

        // The board's state.
        private int blin, BLKcounter, diff, comb1, Break_num, overNum, NumBlink, SortFlg, resolution;
        private int mot_Comb3, mot_Comb4, mot_Comb7, mot_Comb8, mot_Comb9, mot_Comb10, mot_Comb12;
        private string Form_Color, update_time, up_path, reStart_value, resultExit, str_overNum;
        private string[] playList;
        private int MP4_NUM, nowPlayNum;

        // the controls, laid out by VideoBoardLayout
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1 => ui.axWindowsMediaPlayer1;
        private TabControl TabControl1 => ui.TabControl1;
        private Button button1000 => ui.button1000;
        private Button Button1001 => ui.Button1001;
        private Button button1002 => ui.button1002;
        private Button button1003 => ui.button1003;
        private Button button1007 => ui.button1007;
        private Button button1008 => ui.button1008;
        private Button button1009 => ui.button1009;
        private Button button1010 => ui.button1010;
        private Button button1011 => ui.button1011;
        private Button button1012 => ui.button1012;
        private Button button1013 => ui.button1013;
        private Button button1014 => ui.button1014;
        private Button button1023 => ui.button1023;
        private Button button1030 => ui.button1030;
        private Button button1032 => ui.button1032;
        private Button button2000 => ui.button2000;
        private Button button2001 => ui.button2001;
        private Button button2002 => ui.button2002;
        private Button button2003 => ui.button2003;
        private Button button2004 => ui.button2004;
        private Button button2005 => ui.button2005;
        private Button button2006 => ui.button2006;
        private Button button2007 => ui.button2007;
        private Button button2008 => ui.button2008;
        private TextBox textBox9 => ui.textBox9;
        private TextBox textBox10 => ui.textBox10;
        private TextBox textBox11 => ui.textBox11;
        private TextBox textBox12 => ui.textBox12;
        private TextBox textBox13 => ui.textBox13;
        private TextBox textBox14 => ui.textBox14;
        private TextBox textBox1011 => ui.textBox1011;
        private PictureBox pictureBox3 => ui.pictureBox3;
        private PictureBox pictureBox4 => ui.pictureBox4;
        private Label label0 => ui.label0;
        private Timer timer1 => ui.timer1;
        private Timer timer2 => ui.timer2;
        private Timer timer4 => ui.timer4;
        private Timer timer5 => ui.timer5;
    }
}

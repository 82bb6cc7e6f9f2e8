using System.Windows.Forms;

namespace BeldeTorPLUS260E
{
    partial class OBoard1366B1S3
    {
        private ThreeSlotControls ui;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ui = new ThreeSlotControls(this, this.components, this.Buttons_Click, this.Button1001_Click,
                this.button1003_Click, this.button1023_Click, this.button1004_Click, this.button1005_Click,
                this.button1006_Click, this.timer1_Tick, this.timer2_Tick, this.timer3_Tick);
            this.Name = "OBoard1366B1S3";
            this.Text = "BeldeTor PLUS260E  OBoard1366B1S3";
            this.Load += new System.EventHandler(this.OBoard1366B1S3_Load);
        }

        // the state of the calling and the settings read from configPLUS260.ini
        private int blin, BLKcounter, diff, Comb01, d_MAX_num, overNUM;
        private int mot_Comb3, mot_Comb4, mot_Comb7, mot_Comb8, mot_Comb9, mot_Comb10, mot_Comb12;
        private int NumBlink, SortFlg, resolution;
        private string Form_Color, reStart_value, resultExit, up_path, update_time;

        // the controls, laid out by ThreeSlotControls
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
        private Button button2000 => ui.button2000;
        private Button button2001 => ui.button2001;
        private Button button2002 => ui.button2002;
        private Button button2003 => ui.button2003;
        private TextBox textBox0 => ui.textBox0;
        private TextBox textBox11 => ui.textBox11;
        private TextBox textBox12 => ui.textBox12;
        private TextBox textBox13 => ui.textBox13;
        private TextBox textBox14 => ui.textBox14;
        private PictureBox pictureBox1 => ui.pictureBox1;
        private PictureBox pictureBox2 => ui.pictureBox2;
        private Timer timer1 => ui.timer1;
        private Timer timer2 => ui.timer2;
        private Timer timer3 => ui.timer3;
    }
}

namespace BeldeTorLight150A
{
    partial class OB1366Video
    {
        // The controls, shared with addOB1366Video: VideoBoardLayout.Build sets these fields by name.
#pragma warning disable 0649
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.Button button1000, Button1001, button1002, button1007, button1008, button1009,
            button1010, button1011, button1012, button1013, button1014, button1003, button1023, button1030, button1032,
            button2000, button2001, button2002, button2003, button2004, button2005, button2006, button2007, button2008;
        private System.Windows.Forms.TextBox textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox1011;
        private System.Windows.Forms.PictureBox pictureBox3, pictureBox4;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Timer timer1, timer2, timer4, timer5;
#pragma warning restore 0649

        // The board's state.
        private int blin, BLKcounter, diff, comb1, d_MAX_num, overNUM, NumBlink, SortFlg, resolution;
        private int mot_Comb3, mot_Comb4, mot_Comb7, mot_Comb8, mot_Comb9, mot_Comb10, mot_Comb12;
        private string Form_Color, update_time, up_path, reStart_value, resultExit;
        private string[] playList;
        private int MP4_NUM, nowPlayNum;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VideoBoardLayout.Build(this, this.components);
        }
    }
}

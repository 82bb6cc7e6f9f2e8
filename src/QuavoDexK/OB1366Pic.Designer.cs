using System.Drawing;
using System.Windows.Forms;
using BeldeTor100;

namespace QuavoDexK
{
    partial class OB1366Pic
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TabControl1 = new TabControl();
            this.Button1001 = new Button();
            this.button1002 = new Button();
            this.button1007 = new Button();
            this.button1008 = new Button();
            this.button1009 = new Button();
            this.button1010 = new Button();
            this.button1011 = new Button();
            this.button1012 = new Button();
            this.button1013 = new Button();
            this.button1014 = new Button();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timer3 = new Timer(this.components);
            this.timer4 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // TabControl1: the 1000 number buttons on tabPage1..tabPage10, a 決定 button on each
            // 
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.Font = new Font("Meiryo UI", 10F);
            this.TabControl1.Location = new Point(8, 8);
            this.TabControl1.Size = new Size(760, 460);
            this.button1000 = NumberTabs.Fill(this.TabControl1, "tabPage", n => "button" + n, this.Buttons_Click)[1000];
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
            NumberTabs.AddConfirm(this.TabControl1, this.button1001_Click, this.Button1001, this.button1002,
                this.button1007, this.button1008, this.button1009, this.button1010, this.button1011,
                this.button1012, this.button1013, this.button1014);
            this.Controls.Add(this.TabControl1);
            // 
            // label0 blinks with the 決定 buttons
            // 
            this.label0 = this.AddLabel("label0", "決定ボタンを押してください", 780, 8, 560);
            this.label0.ForeColor = Color.Red;
            this.label0.Visible = false;
            // 
            // button2000..button2008: the display's current and waiting numbers
            // 
            this.button2000 = this.AddButton("button2000", "", 780, 50, 150, 100, 32F, null);
            this.button2001 = this.AddButton("button2001", "", 940, 50, 96, 48, 16F, null);
            this.button2002 = this.AddButton("button2002", "", 1040, 50, 96, 48, 16F, null);
            this.button2003 = this.AddButton("button2003", "", 1140, 50, 96, 48, 16F, null);
            this.button2004 = this.AddButton("button2004", "", 1240, 50, 96, 48, 16F, null);
            this.button2005 = this.AddButton("button2005", "", 940, 102, 96, 48, 16F, null);
            this.button2006 = this.AddButton("button2006", "", 1040, 102, 96, 48, 16F, null);
            this.button2007 = this.AddButton("button2007", "", 1140, 102, 96, 48, 16F, null);
            this.button2008 = this.AddButton("button2008", "", 1240, 102, 96, 48, 16F, null);
            // 
            // textBox14 the overflow notice; textBox10..13 the message, comments and start number
            // 
            this.textBox14 = this.AddBox("textBox14", 780, 158, 560);
            this.textBox14.ForeColor = Color.Red;
            this.textBox10 = this.AddBox("textBox10", 780, 192, 560);
            this.textBox11 = this.AddBox("textBox11", 780, 226, 560);
            this.textBox12 = this.AddBox("textBox12", 780, 260, 560);
            this.textBox13 = this.AddBox("textBox13", 780, 294, 100);
            // 
            // button1003/button1023: the two waiting-time buttons, one over the other
            // 
            this.button1003 = this.AddButton("button1003", "待ち時間", 780, 330, 270, 60, 18F, this.button1003_Click);
            this.button1023 = this.AddButton("button1023", "待ち時間", 780, 330, 270, 60, 18F, this.button1023_Click);
            this.button1023.BackColor = Color.LightYellow;
            this.button1004 = this.AddButton("button1004", "呼出音", 1060, 330, 280, 60, 18F, this.button1004_Click);
            this.button1005 = this.AddButton("button1005", "設定", 780, 400, 270, 60, 18F, this.button1005_Click);
            this.button1006 = this.AddButton("button1006", "終了", 1060, 400, 280, 60, 18F, this.button1006_Click);
            // 
            // pictureBox3 the information picture, label3/label5 its name and interval;
            // pictureBox1 the phone capture (imgPS.jpg) with pictureBox2 behind or over it
            // 
            this.pictureBox3 = this.AddPicture("pictureBox3", 8, 476);
            this.label3 = this.AddLabel("label3", "", 400, 476, 360);
            this.label5 = this.AddLabel("label5", "", 400, 512, 360);
            this.pictureBox1 = this.AddPicture("pictureBox1", 780, 476);
            this.pictureBox2 = this.AddPicture("pictureBox2", 780, 476);
            this.pictureBox2.BackColor = Color.DimGray;
            // 
            // timer1 blinks 決定, timer2 flashes the display, timer3 turns the pictures,
            // timer4 captures once
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            this.timer2.Interval = 300;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick_1);
            this.timer3.Interval = 4000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // OB1366Pic
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(1350, 700);
            this.Name = "OB1366Pic";
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Text = "番号案内 操作ボード";
            this.Load += new System.EventHandler(this.OB1366Pic_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label AddLabel(string name, string text, int x, int y, int width)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Font = new Font("Meiryo UI", 16F, FontStyle.Bold);
            label.Location = new Point(x, y);
            label.Size = new Size(width, 34);
            this.Controls.Add(label);
            return label;
        }

        private Button AddButton(string name, string text, int x, int y, int width, int height, float fontSize,
            System.EventHandler click)
        {
            Button button = new Button();
            button.Name = name;
            button.Text = text;
            button.Font = new Font("Meiryo UI", fontSize, FontStyle.Bold);
            button.BackColor = Color.AliceBlue;
            button.Location = new Point(x, y);
            button.Size = new Size(width, height);
            if (click != null)
            {
                button.Click += click;
            }
            this.Controls.Add(button);
            return button;
        }

        private TextBox AddBox(string name, int x, int y, int width)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Font = new Font("Meiryo UI", 12F);
            box.ReadOnly = true;
            box.TabStop = false;
            box.Location = new Point(x, y);
            box.Width = width;
            this.Controls.Add(box);
            return box;
        }

        private PictureBox AddPicture(string name, int x, int y)
        {
            PictureBox picture = new PictureBox();
            picture.Name = name;
            picture.Location = new Point(x, y);
            picture.Size = new Size(384, 216);
            picture.SizeMode = PictureBoxSizeMode.Zoom;
            picture.BorderStyle = BorderStyle.FixedSingle;
            picture.WaitOnLoad = true;
            this.Controls.Add(picture);
            return picture;
        }

        private TabControl TabControl1;
        private Button button1000, Button1001, button1002, button1003, button1004, button1005, button1006;
        private Button button1007, button1008, button1009, button1010, button1011, button1012, button1013, button1014;
        private Button button1023;
        private Button button2000, button2001, button2002, button2003, button2004, button2005, button2006, button2007, button2008;
        private Label label0, label3, label5;
        private PictureBox pictureBox1, pictureBox2, pictureBox3;
        private TextBox textBox10, textBox11, textBox12, textBox13, textBox14;
        private Timer timer1, timer2, timer3, timer4;

        // Settings read from configPLUS260.ini (see main_readdataSet) and the state of the calls
        // and the pictures.
        private int NumBlink, SortFlg, resolution, mot_Comb3, mot_Comb4, mot_Comb7, mot_Comb8, mot_Comb9, mot_Comb10, mot_Comb12;
        private int blin, BLKcounter, diff, comb1, d_MAX_num, overNUM, Conti, MaxFiles, playSEC;
        private string Form_Color, up_path, reStart_value, resultExit, update_time;
        private string basePath, picName, picPath, picSEC, temp_picName, DSPpicName, DSPpicSEC;
    }
}

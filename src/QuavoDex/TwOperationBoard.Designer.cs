using System.Drawing;
using System.Windows.Forms;

namespace QuavoDex
{
    partial class TwOperationBoard
    {
        // Config values (main_readdataSet, settings) and the state of the two groups.
        int mot_Comb3, mot_Comb4, mot_Comb7, mot_Comb8, mot_Comb9, mot_Comb10, mot_Comb12;
        int NumBlink, SortFlg, resolution, comb1, comb2;
        int u_diff, d_diff, u_blin, u_BLKcounter, u_MAX_num, d_MAX_num, u_overNUM, d_overNUM;
        string Form_Color, up_path, update_time, reStart_value, resultExit;

        // Places control on the form with its name, caption, bounds and font size.
        private T Put<T>(T control, string name, string text, int x, int y, int width, int height, float size)
            where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            control.Font = new Font("Meiryo UI", size, FontStyle.Bold);
            this.Controls.Add(control);
            return control;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // TabControl1 (group A, button0001..button1000) and TabControl2 (group B,
            // button1001..button2000 on pages tabPage11..tabPage110)
            // 
            this.TabControl1 = Put(new TabControl(), "TabControl1", "", 4, 4, 644, 458, 9F);
            this.TabControl2 = Put(new TabControl(), "TabControl2", "", 652, 4, 644, 458, 9F);
            Button[] groupA = BeldeTor100.NumberTabs.Fill(this.TabControl1, "tabPage",
                n => "button" + n.ToString("0000"), this.u_Buttons_Click);
            Button[] groupB = BeldeTor100.NumberTabs.Fill(this.TabControl2, "tabPage1",
                n => "button" + (1000 + n), this.d_Buttons_Click);
            this.button1000 = groupA[1000];
            this.button2000 = groupB[1000];
            // 
            // Each group's current and waiting numbers as the display shows them
            // 
            this.button2100 = Put(new Button(), "button2100", "", 4, 466, 124, 84, 26F);
            this.button2101 = Put(new Button(), "button2101", "", 134, 466, 64, 41, 12F);
            this.button2102 = Put(new Button(), "button2102", "", 200, 466, 64, 41, 12F);
            this.button2103 = Put(new Button(), "button2103", "", 266, 466, 64, 41, 12F);
            this.button2104 = Put(new Button(), "button2104", "", 332, 466, 64, 41, 12F);
            this.button2105 = Put(new Button(), "button2105", "", 134, 509, 64, 41, 12F);
            this.button2106 = Put(new Button(), "button2106", "", 200, 509, 64, 41, 12F);
            this.button2107 = Put(new Button(), "button2107", "", 266, 509, 64, 41, 12F);
            this.button2108 = Put(new Button(), "button2108", "", 332, 509, 64, 41, 12F);
            this.button2200 = Put(new Button(), "button2200", "", 652, 466, 124, 84, 26F);
            this.button2201 = Put(new Button(), "button2201", "", 782, 466, 64, 41, 12F);
            this.button2202 = Put(new Button(), "button2202", "", 848, 466, 64, 41, 12F);
            this.button2203 = Put(new Button(), "button2203", "", 914, 466, 64, 41, 12F);
            this.button2204 = Put(new Button(), "button2204", "", 980, 466, 64, 41, 12F);
            this.button2205 = Put(new Button(), "button2205", "", 782, 509, 64, 41, 12F);
            this.button2206 = Put(new Button(), "button2206", "", 848, 509, 64, 41, 12F);
            this.button2207 = Put(new Button(), "button2207", "", 914, 509, 64, 41, 12F);
            this.button2208 = Put(new Button(), "button2208", "", 980, 509, 64, 41, 12F);
            // 
            // The two waiting-time pairs: the second of each pair lies over the first while its
            // caption is 待ち時間
            // 
            this.button4003 = Put(new Button(), "button4003", "待ち時間\r\nWaiting time", 402, 466, 120, 84, 11F);
            this.button4003.Click += new System.EventHandler(this.button4003_Click);
            this.Button3003 = Put(new Button(), "Button3003", "待ち時間", 402, 466, 120, 84, 14F);
            this.Button3003.Click += new System.EventHandler(this.Button3003_Click);
            this.button4004 = Put(new Button(), "button4004", "待ち時間\r\nWaiting time", 1050, 466, 120, 84, 11F);
            this.button4004.Click += new System.EventHandler(this.button4004_Click);
            this.button3203 = Put(new Button(), "button3203", "待ち時間", 1050, 466, 120, 84, 14F);
            this.button3203.Click += new System.EventHandler(this.button3203_Click_1);
            // 
            // Start numbers (config lines 15, 16) and the overflow notices
            // 
            this.textBox9 = Put(new TextBox(), "textBox9", "", 528, 490, 116, 32, 14F);
            this.textBox9.ReadOnly = true;
            this.textBox39 = Put(new TextBox(), "textBox39", "", 1176, 490, 116, 32, 14F);
            this.textBox39.ReadOnly = true;
            this.textBox15 = Put(new TextBox(), "textBox15", "", 4, 556, 640, 28, 12F);
            this.textBox15.ForeColor = Color.Red;
            this.textBox15.ReadOnly = true;
            this.textBox16 = Put(new TextBox(), "textBox16", "", 652, 556, 640, 28, 12F);
            this.textBox16.ForeColor = Color.Red;
            this.textBox16.ReadOnly = true;
            // 
            // Confirm, its hint, chime, settings and exit
            // 
            this.Button3001 = Put(new Button(), "Button3001", "決定", 4, 592, 300, 126, 28F);
            this.Button3001.BackColor = Color.AliceBlue;
            this.Button3001.Click += new System.EventHandler(this.Button3001_Click);
            this.textBox10 = Put(new TextBox(), "textBox10", "決定を押すと表示されます", 310, 592, 330, 28, 12F);
            this.textBox10.ForeColor = Color.Red;
            this.textBox10.ReadOnly = true;
            this.Button3002 = Put(new Button(), "Button3002", "チャイム", 310, 628, 106, 90, 12F);
            this.Button3002.Click += new System.EventHandler(this.Button3002_Click);
            this.Button3004 = Put(new Button(), "Button3004", "設定", 422, 628, 106, 90, 12F);
            this.Button3004.Click += new System.EventHandler(this.Button3004_Click);
            this.Button3005 = Put(new Button(), "Button3005", "終了", 534, 628, 106, 90, 12F);
            this.Button3005.Click += new System.EventHandler(this.Button3005_Click);
            // 
            // pictureBox1: the capture of the display; pictureBox2 covers it with one screen
            // 
            this.pictureBox2 = Put(new PictureBox(), "pictureBox2", "", 652, 592, 224, 126, 9F);
            this.pictureBox2.BackColor = Color.DimGray;
            this.pictureBox1 = Put(new PictureBox(), "pictureBox1", "", 652, 592, 224, 126, 9F);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.WaitOnLoad = true;
            // 
            // timer1: confirm blink, timer3: display flash, timer4: one-shot capture
            // 
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick_1);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer3.Interval = 300;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick_1);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // TwOperationBoard
            // 
            this.ClientSize = new Size(1300, 722);
            this.Name = "TwOperationBoard";
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            this.Text = "番号呼び出し 操作画面（A・B 2グループ）";
            this.Load += new System.EventHandler(this.TwOperationBoard_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TabControl TabControl1, TabControl2;
        private Button button1000, button2000;
        private Button button2100, button2101, button2102, button2103, button2104, button2105, button2106, button2107, button2108;
        private Button button2200, button2201, button2202, button2203, button2204, button2205, button2206, button2207, button2208;
        private Button Button3001, Button3002, Button3003, Button3004, Button3005, button3203, button4003, button4004;
        private TextBox textBox9, textBox10, textBox15, textBox16, textBox39;
        private PictureBox pictureBox1, pictureBox2;
        private System.Windows.Forms.Timer timer1, timer3, timer4;
    }
}

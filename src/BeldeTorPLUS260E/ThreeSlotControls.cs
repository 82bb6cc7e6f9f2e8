using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BeldeTorPLUS260E
{
    /// <summary>
    /// The controls of the two three-slot operation boards, OBoard1366B1S3 and addOB1366B1S3,
    /// which hold the same ones: each board's designer part lays them out on itself with this and
    /// names them through it.
    /// </summary>
    internal class ThreeSlotControls
    {
        public readonly TabControl TabControl1 = new TabControl();
        public readonly Button button1000;
        public readonly Button Button1001 = new Button(), button1002 = new Button(), button1007 = new Button(),
            button1008 = new Button(), button1009 = new Button(), button1010 = new Button(),
            button1011 = new Button(), button1012 = new Button(), button1013 = new Button(),
            button1014 = new Button();
        public readonly Button button1003, button1023, button2000, button2001, button2002, button2003;
        public readonly TextBox textBox0, textBox11, textBox12, textBox13, textBox14;
        public readonly PictureBox pictureBox1 = new PictureBox(), pictureBox2 = new PictureBox();
        public readonly Timer timer1, timer2, timer3;

        private readonly Form board;

        /// <summary>
        /// Lays the controls out on board and wires them: number to the 1000 number buttons,
        /// confirm to the ten 決定 buttons, waitTime and waitDefault to button1003 and button1023,
        /// chime, settings and exit to theirs, blink, flash and capture to timer1, 2 and 3.
        /// </summary>
        public ThreeSlotControls(Form board, IContainer components, EventHandler number, EventHandler confirm,
            EventHandler waitTime, EventHandler waitDefault, EventHandler chime, EventHandler settings,
            EventHandler exit, EventHandler blink, EventHandler flash, EventHandler capture)
        {
            this.board = board;
            board.SuspendLayout();
            // 
            // the number buttons on tabPage1..tabPage10, a 決定 button on each page
            // 
            this.TabControl1.Location = new Point(12, 12);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.Size = new Size(760, 456);
            this.button1000 = BeldeTor100.NumberTabs.Fill(this.TabControl1, "tabPage", n => "button" + n, number)[1000];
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
            BeldeTor100.NumberTabs.AddConfirm(this.TabControl1, confirm, this.Button1001, this.button1002,
                this.button1007, this.button1008, this.button1009, this.button1010, this.button1011,
                this.button1012, this.button1013, this.button1014);
            board.Controls.Add(this.TabControl1);
            // 
            // textBox0 blinks with the 決定 buttons while a change waits for confirming
            // 
            this.textBox0 = AddBox(board, "textBox0", 12, 474, 760, 14F, Color.Crimson);
            this.textBox0.Text = "番号を選んだら「決定」を押してください";
            this.textBox0.Visible = false;
            // 
            // the capture of the display (pictureBox1), covered by pictureBox2 on one screen
            // 
            this.pictureBox2.BackColor = Color.Gainsboro;
            this.pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox2.Location = new Point(12, 514);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(320, 180);
            board.Controls.Add(this.pictureBox2);
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(12, 514);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(320, 180);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.WaitOnLoad = true;
            board.Controls.Add(this.pictureBox1);
            // 
            // the two waiting-time buttons at one place (button1023 on top while none is set),
            // chime, settings, exit
            // 
            this.button1023 = this.AddButton("button1023", "待ち時間", 350, 514, 150, 80, 16F, waitDefault);
            this.button1003 = this.AddButton("button1003", "待ち時間", 350, 514, 150, 80, 16F, waitTime);
            this.button1003.BackColor = Color.Khaki;
            this.AddButton("button1004", "チャイム", 510, 514, 120, 80, 16F, chime);
            this.AddButton("button1005", "設定", 640, 514, 130, 80, 16F, settings);
            this.AddButton("button1006", "終了", 1208, 614, 120, 80, 16F, exit);
            // 
            // the mirror of the display: comments, current number, three waiting numbers, the
            // overflow notice, the start number
            // 
            this.textBox11 = AddBox(board, "textBox11", 790, 12, 540, 14F, Color.Black);
            this.button2000 = this.AddButton("button2000", "", 790, 48, 540, 160, 60F, null);
            this.textBox12 = AddBox(board, "textBox12", 790, 214, 540, 14F, Color.Black);
            this.button2001 = this.AddButton("button2001", "", 790, 250, 178, 100, 32F, null);
            this.button2002 = this.AddButton("button2002", "", 970, 250, 178, 100, 32F, null);
            this.button2003 = this.AddButton("button2003", "", 1150, 250, 178, 100, 32F, null);
            this.textBox14 = AddBox(board, "textBox14", 790, 358, 540, 14F, Color.Red);
            this.textBox13 = AddBox(board, "textBox13", 790, 396, 540, 14F, Color.Black);
            // 
            // timer1 blinks the 決定 buttons, timer2 flashes the display, timer3 captures it once
            // 
            this.timer1 = new Timer(components) { Interval = 500 };
            this.timer1.Tick += blink;
            this.timer2 = new Timer(components) { Interval = 300 };
            this.timer2.Tick += flash;
            this.timer3 = new Timer(components) { Interval = 1000 };
            this.timer3.Tick += capture;
            // 
            // the board
            // 
            board.ClientSize = new Size(1340, 706);
            board.ResumeLayout(false);
            board.PerformLayout();
        }

        private Button AddButton(string name, string text, int x, int y, int width, int height, float fontSize,
            EventHandler click)
        {
            Button button = new Button();
            button.BackColor = Color.AliceBlue;
            button.Font = new Font("Meiryo UI", fontSize, FontStyle.Bold);
            button.Location = new Point(x, y);
            button.Name = name;
            button.Size = new Size(width, height);
            button.Text = text;
            if (click != null)
            {
                button.Click += click;
            }
            this.board.Controls.Add(button);
            return button;
        }

        /// <summary>A read-only, centred text box on parent; the display boards use it too.</summary>
        internal static TextBox AddBox(Control parent, string name, int x, int y, int width, float fontSize,
            Color foreColor)
        {
            TextBox box = new TextBox();
            box.Font = new Font("Meiryo UI", fontSize, FontStyle.Bold);
            box.ForeColor = foreColor;
            box.Location = new Point(x, y);
            box.Name = name;
            box.ReadOnly = true;
            box.Size = new Size(width, 30);
            box.TextAlign = HorizontalAlignment.Center;
            parent.Controls.Add(box);
            return box;
        }
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using BeldeTor100;

namespace BeldeTorLight150A
{
    /// <summary>
    /// The controls of the two video boards, OB1366Video and addOB1366Video, which hold the same
    /// ones: each board's designer part lays them out on itself with this and names them through it.
    /// </summary>
    internal class VideoBoardLayout
    {
        public readonly AxWindowsMediaPlayer axWindowsMediaPlayer1;
        public readonly TabControl TabControl1;
        public readonly Button button1000;
        public readonly Button Button1001 = new Button { Name = "Button1001" },
            button1002 = new Button { Name = "button1002" }, button1007 = new Button { Name = "button1007" },
            button1008 = new Button { Name = "button1008" }, button1009 = new Button { Name = "button1009" },
            button1010 = new Button { Name = "button1010" }, button1011 = new Button { Name = "button1011" },
            button1012 = new Button { Name = "button1012" }, button1013 = new Button { Name = "button1013" },
            button1014 = new Button { Name = "button1014" };
        public readonly Button button1003, button1023, button1030, button1032;
        public readonly Button button2000, button2001, button2002, button2003, button2004, button2005, button2006,
            button2007, button2008;
        public readonly TextBox textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox1011;
        public readonly PictureBox pictureBox3, pictureBox4;
        public readonly Label label0;
        public readonly Timer timer1, timer2, timer4, timer5;

        private readonly Form board;

        /// <summary>
        /// Lays the controls out on board and wires them: load to the board, number to the 1000
        /// number buttons, confirm to the ten 決定 buttons, playStateChange to the preview player,
        /// pauseFlag to textBox1011, the next nine to button1023, button1003, button1004, button1005,
        /// button1006, button1030, button1031, button1032 and button1033, the last four to timer1,
        /// timer2, timer4 and timer5.
        /// </summary>
        public VideoBoardLayout(Form board, IContainer components, EventHandler load, EventHandler number,
            EventHandler confirm, _WMPOCXEvents_PlayStateChangeEventHandler playStateChange, EventHandler pauseFlag,
            EventHandler waitDefault, EventHandler waitTime, EventHandler chime, EventHandler settings,
            EventHandler exit, EventHandler pause, EventHandler play, EventHandler mute, EventHandler sound,
            EventHandler blink, EventHandler flash, EventHandler start, EventHandler startVideo)
        {
            this.board = board;
            board.SuspendLayout();
            board.ClientSize = new Size(1360, 730);
            board.BackColor = Color.WhiteSmoke;
            board.Load += load;
            // 
            // front to back: the preview player, the no-video panel textBox9, pictureBox4; below
            // them the capture of the display, pictureBox3
            // 
            this.axWindowsMediaPlayer1 = this.Put(new AxWindowsMediaPlayer(), "axWindowsMediaPlayer1", "", 790, 10, 560, 315, 12F);
            this.axWindowsMediaPlayer1.PlayStateChange += playStateChange;
            this.textBox9 = this.Put(new TextBox(), "textBox9", "mp4Video に動画がありません", 790, 10, 560, 315, 16F);
            this.textBox9.Multiline = true;
            this.textBox9.ReadOnly = true;
            this.textBox9.TextAlign = HorizontalAlignment.Center;
            this.pictureBox4 = this.Put(new PictureBox(), "pictureBox4", "", 790, 10, 560, 315, 9F);
            this.pictureBox3 = this.Put(new PictureBox(), "pictureBox3", "", 790, 335, 560, 270, 9F);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox3.WaitOnLoad = true;
            // 
            // the number buttons on tabPage1..tabPage10, a 決定 button on each page
            // 
            this.TabControl1 = this.Put(new TabControl(), "TabControl1", "", 10, 10, 760, 460, 10F);
            this.button1000 = NumberTabs.Fill(this.TabControl1, "tabPage", n => "button" + n, number)[1000];
            NumberTabs.AddConfirm(this.TabControl1, confirm, this.Button1001, this.button1002, this.button1007,
                this.button1008, this.button1009, this.button1010, this.button1011, this.button1012,
                this.button1013, this.button1014);
            // 
            // label0 blinks while a change waits for confirming
            // 
            this.label0 = this.Put(new Label(), "label0", "番号が変わりました。決定を押してください", 10, 475, 760, 30, 14F);
            this.label0.ForeColor = Color.Red;
            this.label0.Visible = false;
            // 
            // the operator's mirror of the display: the current number, then the eight waiting
            // 
            this.button2000 = this.Put(new Button(), "button2000", "", 10, 510, 130, 60, 20F);
            this.button2001 = this.Put(new Button(), "button2001", "", 150, 510, 75, 60, 14F);
            this.button2002 = this.Put(new Button(), "button2002", "", 228, 510, 75, 60, 14F);
            this.button2003 = this.Put(new Button(), "button2003", "", 306, 510, 75, 60, 14F);
            this.button2004 = this.Put(new Button(), "button2004", "", 384, 510, 75, 60, 14F);
            this.button2005 = this.Put(new Button(), "button2005", "", 462, 510, 75, 60, 14F);
            this.button2006 = this.Put(new Button(), "button2006", "", 540, 510, 75, 60, 14F);
            this.button2007 = this.Put(new Button(), "button2007", "", 618, 510, 75, 60, 14F);
            this.button2008 = this.Put(new Button(), "button2008", "", 696, 510, 75, 60, 14F);
            // 
            // the read-only lines below it; textBox1011, hidden, holds the pause flag
            // 
            this.textBox14 = this.AddLine("textBox14", 578, 760);
            this.textBox10 = this.AddLine("textBox10", 610, 760);
            this.textBox11 = this.AddLine("textBox11", 642, 760);
            this.textBox12 = this.AddLine("textBox12", 674, 760);
            this.textBox13 = this.AddLine("textBox13", 706, 120);
            this.textBox1011 = this.Put(new TextBox(), "textBox1011", "0", 140, 706, 40, 28, 12F);
            this.textBox1011.Visible = false;
            this.textBox1011.TextChanged += pauseFlag;
            // 
            // two rows of commands; the waiting-time pair overlaps, button1023 in front
            // 
            this.button1023 = this.AddCommand("button1023", "待ち時間", 790, 615, waitDefault);
            this.button1003 = this.AddCommand("button1003", "待ち時間", 790, 615, waitTime);
            this.AddCommand("button1004", "チャイム", 930, 615, chime);
            this.AddCommand("button1005", "設定", 1070, 615, settings);
            this.AddCommand("button1006", "終了", 1210, 615, exit);
            this.button1030 = this.AddCommand("button1030", "一時停止", 790, 670, pause);
            this.AddCommand("button1031", "再生", 930, 670, play);
            this.button1032 = this.AddCommand("button1032", "消音", 1070, 670, mute);
            this.AddCommand("button1033", "音声", 1210, 670, sound);
            // 
            // timer1 blinks the 決定 buttons, timer2 flashes the display, timer4 starts the board,
            // timer5 starts the video
            // 
            this.timer1 = new Timer(components) { Interval = 500 };
            this.timer1.Tick += blink;
            this.timer2 = new Timer(components) { Interval = 300 };
            this.timer2.Tick += flash;
            this.timer4 = new Timer(components) { Interval = 1000 };
            this.timer4.Tick += start;
            this.timer5 = new Timer(components) { Interval = 300 };
            this.timer5.Tick += startVideo;
            board.ResumeLayout(false);
        }

        // Names, places and adds one control (the display board's designer part uses it too).
        public static T Add<T>(Control parent, T control, string name, string text,
            int x, int y, int width, int height, float fontSize) where T : Control
        {
            control.Name = name;
            control.Text = text;
            control.Bounds = new Rectangle(x, y, width, height);
            control.Font = new Font("Meiryo UI", fontSize, FontStyle.Bold);
            parent.Controls.Add(control);
            return control;
        }

        private T Put<T>(T control, string name, string text, int x, int y, int width, int height, float fontSize)
            where T : Control
        {
            return Add(this.board, control, name, text, x, y, width, height, fontSize);
        }

        private TextBox AddLine(string name, int y, int width)
        {
            TextBox line = this.Put(new TextBox(), name, "", 10, y, width, 28, 12F);
            line.ReadOnly = true;
            return line;
        }

        private Button AddCommand(string name, string text, int x, int y, EventHandler click)
        {
            Button button = this.Put(new Button(), name, text, x, y, 130, 50, 14F);
            button.BackColor = Color.WhiteSmoke;
            button.Click += click;
            return button;
        }
    }
}

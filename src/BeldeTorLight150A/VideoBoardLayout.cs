using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxWMPLib;
using BeldeTor100;

namespace BeldeTorLight150A
{
    /// <summary>
    /// The designer layout that the two video boards (OB1366Video, addOB1366Video) share: they hold
    /// the same controls and handlers. Build creates the controls, stores each one in the board's
    /// field of the same name and wires the board's handlers by their designer names
    /// (control_Event).
    /// </summary>
    internal static class VideoBoardLayout
    {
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

        public static void Build(Form board, IContainer components)
        {
            Type type = board.GetType();
            // Stores the control in the board's field of the same name, where it has one.
            T Keep<T>(T control, string name)
            {
                type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(board, control);
                return control;
            }
            T Put<T>(T control, string name, string text, int x, int y, int width, int height, float fontSize) where T : Control
            {
                return Keep(Add(board, control, name, text, x, y, width, height, fontSize), name);
            }
            EventHandler Handler(string name)
            {
                return (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), board, name);
            }

            board.SuspendLayout();
            board.Name = type.Name;
            board.Text = "BeldeTorLight150A " + type.Name;
            board.ClientSize = new Size(1360, 730);
            board.BackColor = Color.WhiteSmoke;
            board.Load += Handler(type.Name + "_Load");

            // Front to back: the preview player, the no-video panel textBox9, pictureBox4.
            AxWindowsMediaPlayer player = Put(new AxWindowsMediaPlayer(), "axWindowsMediaPlayer1", "", 790, 10, 560, 315, 12F);
            player.PlayStateChange += (_WMPOCXEvents_PlayStateChangeEventHandler)Delegate.CreateDelegate(
                typeof(_WMPOCXEvents_PlayStateChangeEventHandler), board, "axWindowsMediaPlayer1_PlayStateChange");
            TextBox noVideo = Put(new TextBox(), "textBox9", "mp4Video に動画がありません", 790, 10, 560, 315, 16F);
            noVideo.Multiline = true;
            noVideo.ReadOnly = true;
            noVideo.TextAlign = HorizontalAlignment.Center;
            Put(new PictureBox(), "pictureBox4", "", 790, 10, 560, 315, 9F);
            PictureBox capture = Put(new PictureBox(), "pictureBox3", "", 790, 335, 560, 270, 9F);
            capture.SizeMode = PictureBoxSizeMode.Zoom;
            capture.BorderStyle = BorderStyle.FixedSingle;
            capture.WaitOnLoad = true;

            TabControl tabs = Put(new TabControl(), "TabControl1", "", 10, 10, 760, 460, 10F);
            Keep(NumberTabs.Fill(tabs, "tabPage", n => "button" + n, Handler("Buttons_Click"))[1000], "button1000");
            string[] confirmNames = { "Button1001", "button1002", "button1007", "button1008", "button1009",
                "button1010", "button1011", "button1012", "button1013", "button1014" };
            NumberTabs.AddConfirm(tabs, Handler("Button1001_Click"),
                Array.ConvertAll(confirmNames, name => Keep(new Button { Name = name }, name)));

            Label blinkLabel = Put(new Label(), "label0", "番号が変わりました。決定を押してください", 10, 475, 760, 30, 14F);
            blinkLabel.ForeColor = Color.Red;
            blinkLabel.Visible = false;

            // The operator's mirror of the display: the current number, then the eight waiting.
            Put(new Button(), "button2000", "", 10, 510, 130, 60, 20F);
            for (int i = 1; i <= 8; i++)
            {
                Put(new Button(), "button200" + i, "", 72 + i * 78, 510, 75, 60, 14F);
            }

            string[] boxes = { "textBox14", "textBox10", "textBox11", "textBox12", "textBox13" };
            for (int i = 0; i < boxes.Length; i++)
            {
                Put(new TextBox(), boxes[i], "", 10, 578 + i * 32, i < 4 ? 760 : 120, 28, 12F).ReadOnly = true;
            }
            TextBox pauseFlag = Put(new TextBox(), "textBox1011", "0", 140, 706, 40, 28, 12F);
            pauseFlag.Visible = false;
            pauseFlag.TextChanged += Handler("textBox1011_TextChanged");

            // Two rows of commands; the waiting-time pair overlaps, button1023 in front.
            string[,] commands =
            {
                { "button1023", "待ち時間" }, { "button1003", "待ち時間" }, { "button1004", "チャイム" },
                { "button1005", "設定" }, { "button1006", "終了" }, { "button1030", "一時停止" },
                { "button1031", "再生" }, { "button1032", "消音" }, { "button1033", "音声" }
            };
            for (int i = 0; i < commands.GetLength(0); i++)
            {
                int place = Math.Max(i - 1, 0);
                Button button = Put(new Button(), commands[i, 0], commands[i, 1],
                    790 + place % 4 * 140, 615 + place / 4 * 55, 130, 50, 14F);
                button.BackColor = Color.WhiteSmoke;
                button.Click += Handler(commands[i, 0] + "_Click");
            }

            string[] timers = { "timer1", "timer2", "timer4", "timer5" };
            int[] intervals = { 500, 300, 1000, 300 };
            for (int i = 0; i < timers.Length; i++)
            {
                Keep(new Timer(components) { Interval = intervals[i] }, timers[i]).Tick += Handler(timers[i] + "_Tick");
            }
            board.ResumeLayout(false);
        }
    }
}

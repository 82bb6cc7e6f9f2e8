using System.Drawing;
using System.Windows.Forms;

namespace BeldeTorLight150A
{
    partial class DSPboardG6
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label7 = VideoBoardLayout.Add(this, new Label(), "label7", "お呼びしている番号", 20, 15, 430, 40, 20F);
            this.button11 = VideoBoardLayout.Add(this, new Button(), "button11", "", 20, 60, 430, 230, 100F);
            this.button11.FlatStyle = FlatStyle.Flat;
            this.button11.FlatAppearance.BorderSize = 0;
            this.button11.TabStop = false;
            this.label1 = VideoBoardLayout.Add(this, new Label(), "label1", "", 20, 300, 430, 34, 18F);
            this.label2 = VideoBoardLayout.Add(this, new Label(), "label2", "", 20, 336, 430, 34, 18F);
            this.label3 = VideoBoardLayout.Add(this, new Label(), "label3", "", 20, 372, 430, 34, 18F);
            this.textBox9 = VideoBoardLayout.Add(this, new TextBox(), "textBox9", "", 20, 420, 430, 50, 24F);
            this.label4 = VideoBoardLayout.Add(this, new Label(), "label4", "", 20, 560, 440, 36, 18F);
            this.label5 = VideoBoardLayout.Add(this, new Label(), "label5", "", 460, 560, 440, 36, 18F);
            this.label6 = VideoBoardLayout.Add(this, new Label(), "label6", "", 900, 560, 446, 36, 18F);
            TextBox[] waiting = new TextBox[8];
            for (int i = 0; i < 8; i++)
            {
                waiting[i] = VideoBoardLayout.Add(this, new TextBox(), "textBox" + (i + 1), "", 20 + i * 166, 605, 156, 80, 40F);
            }
            this.textBox1 = waiting[0];
            this.textBox2 = waiting[1];
            this.textBox3 = waiting[2];
            this.textBox4 = waiting[3];
            this.textBox5 = waiting[4];
            this.textBox6 = waiting[5];
            this.textBox7 = waiting[6];
            this.textBox8 = waiting[7];
            this.textBox77 = VideoBoardLayout.Add(this, new TextBox(), "textBox77", "", 20, 710, 400, 40, 16F);
            foreach (Control control in this.Controls)
            {
                control.ForeColor = control == this.button11 ? Color.Yellow : Color.White;
                control.BackColor = BeldeTor100.DisplayColors.Table[0];
                if (control is TextBox)
                {
                    ((TextBox)control).ReadOnly = true;
                    ((TextBox)control).BorderStyle = BorderStyle.None;
                    ((TextBox)control).TextAlign = HorizontalAlignment.Center;
                }
            }
            this.axWindowsMediaPlayer2 = VideoBoardLayout.Add(this, new AxWMPLib.AxWindowsMediaPlayer(), "axWindowsMediaPlayer2", "", 470, 60, 876, 490, 16F);
            this.axWindowsMediaPlayer2.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer2_PlayStateChange);
            // The flags and the colour code: hidden, read only through their TextChanged.
            this.textBox11 = VideoBoardLayout.Add(this, new TextBox(), "textBox11", "0", 0, 0, 10, 10, 9F);
            this.textBox11.Visible = false;
            this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
            this.textBox12 = VideoBoardLayout.Add(this, new TextBox(), "textBox12", "0", 0, 0, 10, 10, 9F);
            this.textBox12.Visible = false;
            this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            this.textBox81 = VideoBoardLayout.Add(this, new TextBox(), "textBox81", "", 0, 0, 10, 10, 9F);
            this.textBox81.Visible = false;
            this.textBox81.TextChanged += new System.EventHandler(this.textBox81_TextChanged);
            // 
            // DSPboardG6
            // 
            this.BackColor = BeldeTor100.DisplayColors.Table[0];
            this.ClientSize = new Size(1366, 768);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DSPboardG6";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "DSPboardG6";
            this.Load += new System.EventHandler(this.DSPboardG6_Load);
            this.ResumeLayout(false);
        }

        public Label label1, label2, label3, label4, label5, label6, label7;
        public Button button11;
        public TextBox textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8;
        public TextBox textBox9, textBox11, textBox12, textBox77, textBox81;
        public AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer2;
    }
}

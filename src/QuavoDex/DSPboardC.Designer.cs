using System.Drawing;
using System.Windows.Forms;

namespace QuavoDex
{
    partial class DSPboardC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // A read-only, borderless, centred text box placed directly on the form.
        private TextBox Box(string name, int x, int y, int width, float size, Color fore)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Location = new Point(x, y);
            box.Size = new Size(width, 40);
            box.Font = new Font("Meiryo UI", size, FontStyle.Bold);
            box.ForeColor = fore;
            box.BackColor = Color.MidnightBlue;
            box.BorderStyle = BorderStyle.None;
            box.ReadOnly = true;
            box.TextAlign = HorizontalAlignment.Center;
            this.Controls.Add(box);
            return box;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // Group A (left) and group B (right): the current number, then the waiting numbers.
            this.textBox0 = Box("textBox0", 13, 20, 670, 80F, Color.Yellow);
            this.textBox1 = Box("textBox1", 683, 20, 670, 80F, Color.Yellow);
            this.textBox11 = Box("textBox11", 23, 170, 150, 36F, Color.White);
            this.textBox12 = Box("textBox12", 183, 170, 150, 36F, Color.White);
            this.textBox13 = Box("textBox13", 343, 170, 150, 36F, Color.White);
            this.textBox14 = Box("textBox14", 503, 170, 150, 36F, Color.White);
            this.textBox15 = Box("textBox15", 23, 232, 150, 36F, Color.White);
            this.textBox16 = Box("textBox16", 183, 232, 150, 36F, Color.White);
            this.textBox17 = Box("textBox17", 343, 232, 150, 36F, Color.White);
            this.textBox18 = Box("textBox18", 503, 232, 150, 36F, Color.White);
            this.textBox31 = Box("textBox31", 713, 170, 150, 36F, Color.White);
            this.textBox32 = Box("textBox32", 873, 170, 150, 36F, Color.White);
            this.textBox33 = Box("textBox33", 1033, 170, 150, 36F, Color.White);
            this.textBox34 = Box("textBox34", 1193, 170, 150, 36F, Color.White);
            this.textBox35 = Box("textBox35", 713, 232, 150, 36F, Color.White);
            this.textBox36 = Box("textBox36", 873, 232, 150, 36F, Color.White);
            this.textBox37 = Box("textBox37", 1033, 232, 150, 36F, Color.White);
            this.textBox38 = Box("textBox38", 1193, 232, 150, 36F, Color.White);
            // The two waiting times, the comments (config lines 8, 9, 11, 12) and the update time.
            this.textBox9 = Box("textBox9", 13, 302, 670, 22F, Color.Khaki);
            this.textBox29 = Box("textBox29", 683, 302, 670, 22F, Color.Khaki);
            this.textBox2 = Box("textBox2", 13, 352, 670, 22F, Color.White);
            this.textBox3 = Box("textBox3", 683, 352, 670, 22F, Color.White);
            this.textBox4 = Box("textBox4", 13, 394, 670, 22F, Color.White);
            this.textBox5 = Box("textBox5", 683, 394, 670, 22F, Color.White);
            this.textBox77 = Box("textBox77", 966, 440, 390, 14F, Color.White);
            // Off the screen: textBox6 takes the focus away from the numbers, textBox81 carries the
            // colour code.
            this.textBox6 = Box("textBox6", -100, -100, 20, 8F, Color.White);
            this.textBox81 = Box("textBox81", -100, -100, 20, 8F, Color.White);
            this.textBox81.TabStop = false;
            this.textBox81.TextChanged += new System.EventHandler(this.textBox81_TextChanged);
            // 
            // webBrowser1
            // 
            this.webBrowser1 = new WebBrowser();
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Location = new Point(0, 480);
            this.webBrowser1.Size = new Size(1366, 288);
            this.webBrowser1.ScrollBarsEnabled = false;
            this.Controls.Add(this.webBrowser1);
            // 
            // DSPboardC
            // 
            this.BackColor = Color.MidnightBlue;
            this.ClientSize = new Size(1366, 768);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DSPboardC";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "DSPboardC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public TextBox textBox0, textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox9;
        public TextBox textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17, textBox18;
        public TextBox textBox29, textBox31, textBox32, textBox33, textBox34, textBox35, textBox36, textBox37, textBox38;
        public TextBox textBox77, textBox81;
        public WebBrowser webBrowser1;
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace QuavoDexK
{
    partial class DSPboardA2
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // comments (config lines 8-13)
            // 
            this.label1 = this.AddLabel("label1", 20, 10, 660, 48);
            this.label2 = this.AddLabel("label2", 20, 58, 660, 48);
            this.label3 = this.AddLabel("label3", 20, 330, 660, 48);
            this.label4 = this.AddLabel("label4", 20, 560, 660, 48);
            this.label5 = this.AddLabel("label5", 20, 608, 660, 48);
            this.label6 = this.AddLabel("label6", 20, 656, 660, 48);
            // 
            // the current number, then the waiting numbers in one row
            // 
            this.textBox0 = this.AddBox("textBox0", 20, 110, 660, 110F, Color.Yellow);
            this.textBox1 = this.AddBox("textBox1", 20, 400, 160, 36F, Color.White);
            this.textBox2 = this.AddBox("textBox2", 185, 400, 160, 36F, Color.White);
            this.textBox3 = this.AddBox("textBox3", 350, 400, 160, 36F, Color.White);
            this.textBox4 = this.AddBox("textBox4", 515, 400, 160, 36F, Color.White);
            this.textBox5 = this.AddBox("textBox5", 680, 400, 160, 36F, Color.White);
            this.textBox6 = this.AddBox("textBox6", 845, 400, 160, 36F, Color.White);
            this.textBox7 = this.AddBox("textBox7", 1010, 400, 160, 36F, Color.White);
            this.textBox8 = this.AddBox("textBox8", 1175, 400, 160, 36F, Color.White);
            // 
            // waiting time, update time; textBox11 takes the focus, textBox81 the colour code
            // 
            this.textBox9 = this.AddBox("textBox9", 700, 560, 640, 40F, Color.White);
            this.textBox77 = this.AddBox("textBox77", 900, 700, 440, 20F, Color.White);
            this.textBox11 = this.AddBox("textBox11", -200, -200, 20, 8F, Color.White);
            this.textBox81 = this.AddBox("textBox81", -200, -100, 20, 8F, Color.White);
            this.textBox81.TextChanged += new System.EventHandler(this.textBox81_TextChanged);
            // 
            // pictureBox1: the information picture
            // 
            this.pictureBox1 = new PictureBox();
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Location = new Point(700, 10);
            this.pictureBox1.Size = new Size(646, 370);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.WaitOnLoad = true;
            this.Controls.Add(this.pictureBox1);
            // 
            // DSPboardA2
            // 
            this.BackColor = Color.MidnightBlue;
            this.ClientSize = new Size(1366, 768);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DSPboardA2";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "番号案内";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label AddLabel(string name, int x, int y, int width, int height)
        {
            Label label = new Label();
            label.Name = name;
            label.Font = new Font("Meiryo UI", 24F, FontStyle.Bold);
            label.ForeColor = Color.White;
            label.Location = new Point(x, y);
            label.Size = new Size(width, height);
            this.Controls.Add(label);
            return label;
        }

        private TextBox AddBox(string name, int x, int y, int width, float fontSize, Color color)
        {
            TextBox box = new TextBox();
            box.Name = name;
            box.Font = new Font("Meiryo UI", fontSize, FontStyle.Bold);
            box.ForeColor = color;
            box.BackColor = Color.MidnightBlue;
            box.BorderStyle = BorderStyle.None;
            box.ReadOnly = true;
            box.TabStop = false;
            box.TextAlign = HorizontalAlignment.Center;
            box.Location = new Point(x, y);
            box.Width = width;
            this.Controls.Add(box);
            return box;
        }

        public Label label1, label2, label3, label4, label5, label6;
        public TextBox textBox0, textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8;
        public TextBox textBox9, textBox11, textBox77, textBox81;
        public PictureBox pictureBox1;
    }
}

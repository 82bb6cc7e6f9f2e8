using System.Drawing;
using System.Windows.Forms;

namespace BeldeTorPLUS260E
{
    partial class DSPboardM1
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // the numbers: the current one in yellow, the three waiting ones in white
            // 
            this.textBox0 = this.AddBox("textBox0", 20, 110, 720, 150F, Color.Yellow);
            this.textBox1 = this.AddBox("textBox1", 770, 100, 576, 72F, Color.White);
            this.textBox2 = this.AddBox("textBox2", 770, 240, 576, 72F, Color.White);
            this.textBox3 = this.AddBox("textBox3", 770, 380, 576, 72F, Color.White);
            // 
            // comments (config lines 8 and 9), waiting time, update time
            // 
            this.textBox11 = this.AddBox("textBox11", 0, 20, 1366, 30F, Color.White);
            this.textBox12 = this.AddBox("textBox12", 0, 530, 1366, 30F, Color.White);
            this.textBox19 = this.AddBox("textBox19", 0, 610, 1366, 36F, Color.White);
            this.textBox77 = this.AddBox("textBox77", 946, 716, 400, 16F, Color.White);
            this.textBox77.TextAlign = HorizontalAlignment.Right;
            // 
            // textBox14 takes the focus away from the numbers; textBox81 carries the colour code.
            // Both stand off the screen.
            // 
            this.textBox14 = this.AddBox("textBox14", -400, -200, 100, 9F, Color.White);
            this.textBox81 = this.AddBox("textBox81", -400, -100, 100, 9F, Color.White);
            this.textBox81.TextChanged += new System.EventHandler(this.textBox81_TextChanged);
            // 
            // DSPboardM1
            // 
            this.BackColor = BeldeTor100.DisplayColors.Table[0];
            this.ClientSize = new Size(1366, 768);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DSPboardM1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "番号案内";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // A read-only, centred text box, borderless on the board's background.
        private TextBox AddBox(string name, int x, int y, int width, float fontSize, Color foreColor)
        {
            TextBox box = ThreeSlotControls.AddBox(this, name, x, y, width, fontSize, foreColor);
            box.BackColor = BeldeTor100.DisplayColors.Table[0];
            box.BorderStyle = BorderStyle.None;
            box.TabStop = false;
            return box;
        }

        public TextBox textBox0;
        public TextBox textBox1;
        public TextBox textBox2;
        public TextBox textBox3;
        public TextBox textBox11;
        public TextBox textBox12;
        public TextBox textBox14;
        public TextBox textBox19;
        public TextBox textBox77;
        public TextBox textBox81;
    }
}

using System;
using System.Windows.Forms;

namespace BeldeTorPLUS260E
{
    /// <summary>
    /// The 1366x768 display board of the three-slot boards: the current number (textBox0), three
    /// waiting numbers (textBox1-3), two comments (textBox11-12), the waiting time (textBox19)
    /// and the update time (textBox77). The operation board writes them directly.
    /// </summary>
    public partial class DSPboardM1 : Form
    {
        public DSPboardM1()
        {
            InitializeComponent();
        }

        // textBox81 carries the colour code (the first character of config line 7).
        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            BeldeTor100.DisplayColors.Apply(this, textBox81.Text);
        }
    }
}

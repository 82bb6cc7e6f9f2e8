using System;
using System.Windows.Forms;

namespace QuavoDexK
{
    /// <summary>
    /// The picture board's display, 1366x768: the current number, eight waiting numbers, the
    /// comments, the waiting time, the update time and the information picture. OB1366Pic sets
    /// every member; textBox81 carries the colour code.
    /// </summary>
    public partial class DSPboardA2 : Form
    {
        public DSPboardA2()
        {
            InitializeComponent();
        }

        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            BeldeTor100.DisplayColors.Apply(this, textBox81.Text);
        }
    }
}

using System;
using System.Windows.Forms;

namespace QuavoDex
{
    /// <summary>
    /// TwOperationBoard's display board (1366x768): group A's current number and eight waiting
    /// numbers on the left, group B's on the right, each group's waiting time, the comments, the
    /// update time and the scrolling text below.
    /// </summary>
    public partial class DSPboardC : Form
    {
        public DSPboardC()
        {
            InitializeComponent();
        }

        // textBox81 carries the colour code (config line 7's first character).
        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            BeldeTor100.DisplayColors.Apply(this, textBox81.Text);
        }
    }
}

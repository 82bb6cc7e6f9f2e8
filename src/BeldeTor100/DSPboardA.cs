using System;
using System.Windows.Forms;

namespace BeldeTor100
{
    /// <summary>
    /// The display board of addOperationBoard at resolution 0 (1366x768): the current number
    /// (textBox0), eight waiting numbers (textBox1-8), the comments (label1-6), the waiting time
    /// (textBox19), the update time (textBox77) and the scrolling text (webBrowser1). textBox81
    /// carries the colour code.
    /// </summary>
    public partial class DSPboardA : Form
    {
        public DSPboardA()
        {
            InitializeComponent();
        }

        private void textBox81_TextChanged(object sender, EventArgs e)
        {
            DisplayColors.Apply(this, textBox81.Text);
        }
    }
}

using System;
using System.Windows.Forms;

namespace BeldeTor100
{
    /// <summary>
    /// Edits the waiting-time text. strParam comes in as the caption of the board's waiting-time
    /// button; OK returns the edited text in it, and cancel or close leaves it as it came in.
    /// </summary>
    public partial class WaitingTimeBoard : Form
    {
        public string strParam;

        public WaitingTimeBoard()
        {
            InitializeComponent();
        }

        private void WaitingTimeBoard_Load(object sender, EventArgs e)
        {
            textBox1.Text = strParam;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            strParam = textBox1.Text;
            Close();
        }
    }
}

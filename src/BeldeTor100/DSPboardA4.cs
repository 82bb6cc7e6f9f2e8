using System.Drawing;
using System.Windows.Forms;

namespace QuavoDexM222
{
    /// <summary>
    /// The display board of addOperationBoard at any resolution but 0: DSPboardA laid out on
    /// 1280x1024, with a smaller font in the narrower waiting-number boxes.
    /// </summary>
    public class DSPboardA4 : BeldeTor100.DSPboardA
    {
        public DSPboardA4()
        {
            Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            foreach (TextBox box in new[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6, textBox7, textBox8 })
            {
                box.Font = new Font("Meiryo UI", 42F, FontStyle.Bold);
            }
            Name = "DSPboardA4";
        }
    }
}

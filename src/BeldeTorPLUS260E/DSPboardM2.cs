using System.Drawing;

namespace BeldeTorPLUS260E
{
    /// <summary>
    /// The 1280x1024 display board: DSPboardM1 re-placed for the taller screen, the current number
    /// above and the three waiting numbers in a row below it.
    /// </summary>
    public class DSPboardM2 : DSPboardM1
    {
        public DSPboardM2()
        {
            ClientSize = new Size(1280, 1024);
            Name = "DSPboardM2";
            textBox11.SetBounds(0, 40, 1280, 0);
            textBox0.SetBounds(140, 130, 1000, 0);
            textBox1.SetBounds(20, 520, 400, 0);
            textBox2.SetBounds(440, 520, 400, 0);
            textBox3.SetBounds(860, 520, 400, 0);
            textBox12.SetBounds(0, 720, 1280, 0);
            textBox19.SetBounds(0, 820, 1280, 0);
            textBox77.SetBounds(860, 970, 400, 0);
        }
    }
}

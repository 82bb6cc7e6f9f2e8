using System.Drawing;
using System.Windows.Forms;

namespace BeldeTor100
{
    /// <summary>
    /// The one colour table of every display board. The colour code is line 7's first character
    /// (ConfigBoard's intComb12); each display board passes its textBox81 text here when it changes.
    /// </summary>
    public static class DisplayColors
    {
        public static readonly Color[] Table =
        {
            Color.MidnightBlue, Color.DarkGreen, Color.Maroon, Color.Indigo, Color.DarkSlateGray,
            Color.SaddleBrown, Color.Teal, Color.DarkOliveGreen, Color.DimGray, Color.Black
        };

        /// <summary>
        /// Paints the form and its direct text boxes and labels in the colour of the code; a code
        /// outside the table gives the first colour.
        /// </summary>
        public static void Apply(Form display, string code)
        {
            int index;
            if (!int.TryParse(code, out index) || index < 0 || index >= Table.Length)
            {
                index = 0;
            }
            display.BackColor = Table[index];
            foreach (Control control in display.Controls)
            {
                if (control is TextBox || control is Label)
                {
                    control.BackColor = Table[index];
                }
            }
        }
    }
}

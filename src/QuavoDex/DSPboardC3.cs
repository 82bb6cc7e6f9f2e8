using System.Drawing;

namespace QuavoDexM102B
{
    /// <summary>
    /// The same display board for a 1280x1024 screen: DSPboardC's layout, re-placed to fit.
    /// </summary>
    public class DSPboardC3 : QuavoDex.DSPboardC
    {
        public DSPboardC3()
        {
            Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            ClientSize = new Size(1280, 1024);
        }
    }
}

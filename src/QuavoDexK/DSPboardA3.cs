using System.Drawing;

namespace QuavoDexM102B
{
    /// <summary>
    /// The picture board's display for a 1280x1024 screen: DSPboardA2's controls re-placed.
    /// </summary>
    public class DSPboardA3 : QuavoDexK.DSPboardA2
    {
        public DSPboardA3()
        {
            this.Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            this.ClientSize = new Size(1280, 1024);
            this.Name = "DSPboardA3";
        }
    }
}

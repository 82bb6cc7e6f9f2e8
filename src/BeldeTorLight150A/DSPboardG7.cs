using System.Drawing;
using AxWMPLib;

namespace BeldeTorLight150A
{
    /// <summary>The 1280x1024 display board: DSPboardG6 re-placed for the taller screen.</summary>
    public class DSPboardG7 : DSPboardG6
    {
        public DSPboardG7()
        {
            Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            ClientSize = new Size(1280, 1024);
        }

        public AxWindowsMediaPlayer axWindowsMediaPlayer3
        {
            get { return axWindowsMediaPlayer2; }
        }
    }
}

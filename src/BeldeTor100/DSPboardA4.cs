using System.Drawing;

namespace QuavoDexM222
{
    /// <summary>
    /// The display board of addOperationBoard at any resolution but 0: DSPboardA laid out on
    /// 1280x1024.
    /// </summary>
    public class DSPboardA4 : BeldeTor100.DSPboardA
    {
        public DSPboardA4()
        {
            Scale(new SizeF(1280F / 1366F, 1024F / 768F));
            Name = "DSPboardA4";
        }
    }
}

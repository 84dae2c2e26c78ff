using System.Windows.Forms;

namespace Sandwichanker
{
    /// <summary>
    /// Drawing surface of the main form: a panel that paints double-buffered, so the outline
    /// does not flicker while it is redrawn on every mouse move.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }
    }
}

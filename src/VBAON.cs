using System.Drawing;

namespace Sandwichanker
{
    /// <summary>
    /// Position of an additional needle: one from the calculation ("Zust. Anker", anchor code 8) or
    /// one the user places on the drawing. It carries no design of its own; needle type, text and
    /// price come from the panel's first VBA.
    /// </summary>
    public class VBAON
    {
        private string[][] str;
        private int spr = 1;

        public double x, y;
        public Point coord;
        /// <summary>
        /// Needle length in mm; 0 until a VBA is designed, so it never raises the common length.
        /// </summary>
        public double length;
        public double preis;
        public double gewicht;

        /// <summary>
        /// anker layout as for AP: [0] type, [1] x, [2] y.
        /// </summary>
        public VBAON(string[][] str, int spr, double[] anker)
        {
            this.str = str;
            this.spr = spr;
            x = anker[1];
            y = anker[2];
        }

        public VBAON(string[][] str, int spr, double x, double y)
        {
            this.str = str;
            this.spr = spr;
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// Rebuilds a needle saved in a project file with its price and weight.
        /// </summary>
        public VBAON(string[][] str, int spr, double x, double y, double preis, double gewicht)
            : this(str, spr, x, y)
        {
            this.preis = preis;
            this.gewicht = gewicht;
        }
    }
}

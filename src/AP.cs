/*
 * Holds one anchor point's position, type code, derived number, a count called nadel and three
 * section forces. The array constructor decodes a packed record, while the other two copy the same
 * fields from an FLA or SPA object and leave aptype and number at zero.
 */
using Sandwichanker;
using System.Drawing;

namespace Sandwichanker
{
    public class AP
    {
        private string[][] str;
        public int nadel;
        public int aptype;
        public Point coord;
        public int number;
        public double x, y;
        //Внутренние силы и моменты в сечении. Используются для образования ККС
        public double F_HZEd; //Горизонтальная сила вдоль оси анкера
        public double F_HDEd; //Горизонтальная сила перпендикулярно оси анкера
        public double F_VEd; //Вертикальная сила
        private int spr = 1; // Sprache


        public AP(string[][] str, int spr, double[] anker)
        {
            this.str = str;
            this.spr = spr;
            // With a null array only str and spr are set, so every numeric field stays zero.
            if (anker != null)
            {
                // Array layout is type code, x, y, nadel, vertical force, then the horizontal
                // forces along and across the anchor axis.
                this.aptype = (int)anker[0];
                // Codes 11, 12 and 9 map to numbers 1, 2 and 3; any other code leaves number at 0.
                if (this.aptype == 11)
                    this.number = 1;
                if (this.aptype == 12)
                    this.number = 2;
                if (this.aptype == 9)
                    this.number = 3;
                this.x = anker[1];
                this.y = anker[2];
                this.nadel = (int)anker[3];
                this.F_VEd = anker[4];
                this.F_HZEd = anker[5];
                this.F_HDEd = anker[6];
            }
        }

        /// <summary>
        /// Coord is not set here or in the array constructor.
        /// </summary>
        public AP(string[][] str, int spr, FLA sFLA)
        {
            this.str = str;
            this.spr = spr;
            this.x = sFLA.x;
            this.y = sFLA.y;
            this.nadel = sFLA.nadel;
            this.F_VEd = sFLA.F_VEd;
            this.F_HZEd = sFLA.F_HZEd;
            this.F_HDEd = sFLA.F_HDEd;
        }
        public AP(string[][] str, int spr, SPA sSPA)
        {
            this.str = str;
            this.spr = spr;
            this.x = sSPA.x;
            this.y = sSPA.y;
            this.nadel = sSPA.nadel;
            this.F_VEd = sSPA.F_VEd;
            this.F_HZEd = sSPA.F_HZEd;
            this.F_HDEd = sSPA.F_HDEd;
        }
    }
}

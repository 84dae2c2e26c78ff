/*
 * Draws a square grid of vertical and horizontal lines over a width-by-height area, spaced 20
 * units apart after scaling.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    class Grid : Kontur
    {
        /// <summary>
        /// Массив строк тестовых данных
        /// </summary>
        string[][] str;
        double width, height;
        int spr = 1;

        public Grid(string[][] str, int spr) : base(str, spr)
        {
            this.str = str;
            this.spr = spr;
        }

        public void Draw(ref Graphics g, ref Pen p, double width, double height, double scaleFactor)
        {
            this.width = width;
            this.height = height;
            this.scaleFactor = scaleFactor;
            // At scale 1.5 the spacing is 30 pixels; the loops need it above zero, and a scale
            // under 0.025 rounds it to 0.
            int spacing = Conv2PointX(20);
            // With width 100 and spacing 20, i runs 0 to 4, so lines fall at 0 through 80 and none
            // at the edge 100.
            for (int i = 0; i < width / spacing; i++)
            {
                g.DrawLine(p, spacing * i, 0, spacing * i, (int)height);
            }
            for (int i = 0; i < height / spacing; i++)
            {
                g.DrawLine(p, 0, spacing * i, (int)width, spacing * i);
            }
        }
        /// <summary>
        /// Reads the inherited scaleFactor, which Draw assigns just before calling this.
        /// </summary>
        int Conv2PointX(double x)
        {
            return (int)Math.Round(x * scaleFactor);
        }
    }
}

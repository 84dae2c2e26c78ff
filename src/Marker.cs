/*
 * Draws small marker shapes on a Graphics surface: circles at given points, and lines from the
 * second and third entries of a point array.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Sandwichanker
{
    class Marker:Kontur
    {
        string[][] str;
        int spr=1;
        public Marker(string[][] str, int spr):base(str, spr)
        {
            this.str = str;
            this.spr = spr;
        }
        /// <summary>
        /// (x, y) is the top-left corner of the 6-pixel box, truncated to whole pixels.
        /// </summary>
        public void DrawCircle(ref Graphics g, ref Pen p, double x, double y)
        {
            g.DrawEllipse(p, (int)x, (int)y, 6, 6);
        }
        public void DrawCircle(ref Graphics g,ref Pen p, Point point)
        {
            
            Size size=new Size(6,6);
            Rectangle rectangle = new Rectangle(point, size);
            g.FillEllipse(Brushes.Green, rectangle);
            g.DrawEllipse(Pens.Black, rectangle);
            
        }
        
        public void DrawCircles(ref Graphics g,ref Pen p, ref SolidBrush b, Point[] coordArray)
        {
            Size size = new Size(8, 8);
            for (int i = 0; i < coordArray.Length; i++)
            {
                // Subtracting half the 8-pixel size centres the circle on the point, e.g. (10,10)
                // gives a box at (6,6); the shift stays in the caller's array.
                coordArray[i].X -= 4;
                coordArray[i].Y -= 4;
                Rectangle rectangle = new Rectangle(coordArray[i], size);
                
                g.FillEllipse(Brushes.White, rectangle);
                g.DrawEllipse(Pens.Black, rectangle);
            }
        }
        /// <summary>
        /// The array needs at least three points; index 0 is not drawn.
        /// </summary>
        public void DrawLineMarker(ref Graphics g, ref Pen p, ref Point[] points)
        {
            g.DrawLine(p, points[1], points[2]);
        }
        public void DrawLineMarker(ref Graphics g, ref Pen p,ref Point[] points, Point point)
        {
            g.DrawLine(p, points[1], point);
            g.DrawLine(p, points[2], point);
        }
    }
}

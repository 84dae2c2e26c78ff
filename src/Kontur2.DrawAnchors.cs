/*
 * Draws anchor symbols, needles, marker circles, error marks, remarks and a result text block onto
 * a GDI+ Graphics surface for the Kontur2 drawing. DrawAnchors is the main entry point. It reads
 * the instance's anchor collections and flags (ankerCoordPts, anchors, FLAs, MSAs, SPAs, VBAONs,
 * VBAONKs, APs, result) and sends each item to a per-shape helper. Each helper builds its geometry
 * around one centre point with integer arithmetic. The support-anchor outlines are made from
 * DrawSemicircle curves joined by straight lines, and the rotated flag swaps the vertical layout
 * for a horizontal one. RefreshProperties replaces the coordinate arrays and size fields, and
 * recomputes anchor coordinates only when anchor data already exists.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        public partial class Draw : Kontur2
        {
            #region support anchor        

            /// <summary>
            /// Draws SPA type 1, short title is SA I
            /// </summary>
            public void DrawSPA1(ref Graphics g, Pen p1, Pen p2, Point drawPoint, bool rotated, int b, int l, int bew_vors, int bew_trags, int bew_vors_laenge, int bew_trags_laenge)
            {
                // Builds an upright (or, when rotated, horizontal) slot b wide whose end caps are
                // centred l/2 - b/2 from drawPoint. It draws only the right straight side and both
                // caps, a circle of diameter b at the centre, and two centre lines on the slot's
                // axis. For example, b = 20 and l = 100 put the cap chords at Y-40 and Y+40,
                // spanning X-10 to X+10. Odd values truncate: b = 15 gives b/2 = 7.
                Point p, q;

                if (rotated == false)
                {
                    // The cap is drawn ending at p and starting b to its left, so p is placed at
                    // the right edge, X + b/2.
                    p = new Point(drawPoint.X + (b / 2), drawPoint.Y - ((l / 2) - (b / 2)));
                    q = new Point(drawPoint.X + (b / 2), drawPoint.Y + ((l / 2) - (b / 2)));
                    // Orientation 0 bulges upward over the chord from X-b/2 to X+b/2, and
                    // orientation 2 bulges downward at the lower end.
                    DrawSemicircle(ref g, p2, p, b, 0);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, b, 2);

                    p = new Point(drawPoint.X - (b / 2), drawPoint.Y - (b / 2));
                    // DrawEllipse takes a bounding box, so shifting the top-left corner by b/2
                    // centres the circle on drawPoint.
                    g.DrawEllipse(p2, p.X, p.Y, b, b);

                    // Both centre lines lie on the same vertical axis through drawPoint. Where
                    // their lengths differ, the longer line covers the shorter one.
                    p = new Point(drawPoint.X, drawPoint.Y - (bew_vors_laenge / 2));
                    q = new Point(drawPoint.X, drawPoint.Y + (bew_vors_laenge / 2));
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X, drawPoint.Y - (bew_trags_laenge / 2));
                    q = new Point(drawPoint.X, drawPoint.Y + (bew_trags_laenge / 2));
                    g.DrawLine(p1, p, q);
                }
                else
                {
                    // In the rotated layout the caps sit left and right of centre, and the
                    // straight side drawn is the lower one at Y + b/2.
                    p = new Point(drawPoint.X - ((l / 2) - (b / 2)), drawPoint.Y + (b / 2));
                    q = new Point(drawPoint.X + ((l / 2) - (b / 2)), drawPoint.Y + (b / 2));
                    // Orientation 3 starts b above p, so the left cap spans Y-b/2 to Y+b/2 and
                    // bulges left. Orientation 1 does the same on the right and bulges right.
                    DrawSemicircle(ref g, p2, p, b, 3);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, b, 1);

                    p = new Point(drawPoint.X - (b / 2), drawPoint.Y - (b / 2));
                    g.DrawEllipse(p2, p.X, p.Y, b, b);

                    // The same two centre lines, laid horizontally through drawPoint.
                    p = new Point(drawPoint.X - (bew_vors_laenge / 2), drawPoint.Y);
                    q = new Point(drawPoint.X + (bew_vors_laenge / 2), drawPoint.Y);
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X - (bew_trags_laenge / 2), drawPoint.Y);
                    q = new Point(drawPoint.X + (bew_trags_laenge / 2), drawPoint.Y);
                    g.DrawLine(p1, p, q);
                }
            }
            /// <summary>
            /// Wrapper, Anpassung auf Kontur2.Draw.DrawSPA1(ref g, p1, p2, c, sa_verschoben, breite, laenge, bew_vors, bew_trags, bew_vors_laenge, bew_trags_laenge);
            /// </summary>
            public void DrawSPA1(ref Graphics g, Pen p1, Pen p2, Point drawPoint, int[] anchor, bool rotated)
            {
                // Takes its sizes from fixed slots in the anchor array, so the array needs at
                // least 13 entries or the reads throw IndexOutOfRangeException. Slot 10 gives the
                // width, slot 12 the overall length, and slots 5 and 6 the two centre-line
                // lengths. These values are used as given, with no division by 10.
                int length = anchor[ 9];
                int diameter = anchor[10];
                int height = anchor[12];

                int bew_vs = anchor[3];
                int bew_ts = anchor[4];
                int bew_vsle = anchor[5];
                int bew_tsle = anchor[6];

                Point p, q;

                // Draws the same geometry as the eleven-argument DrawSPA1, with diameter in place
                // of b and height in place of l.
                if (rotated == false)
                {
                    p = new Point(drawPoint.X + (diameter / 2), drawPoint.Y - ((height / 2) - (diameter / 2)));
                    q = new Point(drawPoint.X + (diameter / 2), drawPoint.Y + ((height / 2) - (diameter / 2)));
                    DrawSemicircle(ref g, p2, p, diameter, 0);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, diameter, 2);

                    p = new Point(drawPoint.X - (diameter / 2), drawPoint.Y - (diameter / 2));
                    g.DrawEllipse(p2, p.X, p.Y, diameter, diameter);

                    p = new Point(drawPoint.X, drawPoint.Y - (bew_vsle / 2));
                    q = new Point(drawPoint.X, drawPoint.Y + (bew_vsle / 2));
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X, drawPoint.Y - (bew_tsle / 2));
                    q = new Point(drawPoint.X, drawPoint.Y + (bew_tsle / 2));
                    g.DrawLine(p1, p, q);
                }
                else
                {
                    p = new Point(drawPoint.X - ((height / 2) - (diameter / 2)), drawPoint.Y + (diameter / 2));
                    q = new Point(drawPoint.X + ((height / 2) - (diameter / 2)), drawPoint.Y + (diameter / 2));
                    DrawSemicircle(ref g, p2, p, diameter, 3);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, diameter, 1);

                    p = new Point(drawPoint.X - (diameter / 2), drawPoint.Y - (diameter / 2));
                    g.DrawEllipse(p2, p.X, p.Y, diameter, diameter);

                    p = new Point(drawPoint.X - (bew_vsle / 2), drawPoint.Y);
                    q = new Point(drawPoint.X + (bew_vsle / 2), drawPoint.Y);
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X - (bew_tsle / 2), drawPoint.Y);
                    q = new Point(drawPoint.X + (bew_tsle / 2), drawPoint.Y);
                    g.DrawLine(p1, p, q);
                }
            }
            /// <summary>
            /// Draws SPA type 2, short title is SA II
            /// </summary>
            public void DrawSPA2(ref Graphics g, Pen p1, Pen p2, Point drawPoint, bool rotated, int b, int l, int bew_vors, int bew_trags, int bew_vors_laenge, int bew_trags_laenge)
            {
                // Draws the full slot outline of width b and length l: both straight sides, both
                // end caps, two arcs bulging outward at mid-height, two parallel lines outside the
                // outline and a double centre line. Example with b = 20: the outer lines sit at
                // X-15 and X+15 (b/2 + b/4 = 10 + 5), and the centre pair at X-1 and X+1.
                Point p, q;

                if (rotated == false)
                {
                    p = new Point(drawPoint.X + (b / 2), drawPoint.Y - ((l / 2) - (b / 2)));
                    q = new Point(drawPoint.X + (b / 2), drawPoint.Y + ((l / 2) - (b / 2)));
                    DrawSemicircle(ref g, p2, p, b, 0);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, b, 2);

                    // This is the left straight side, which the SPA1 outline leaves out. It runs
                    // bottom to top, from q's height to p's height.
                    p = new Point(drawPoint.X - (b / 2), drawPoint.Y + ((l / 2) - (b / 2)));
                    q = new Point(drawPoint.X - (b / 2), drawPoint.Y - ((l / 2) - (b / 2)));
                    g.DrawLine(p2, p, q);

                    // Orientation 1 at (X+b/2, Y+b/2) starts at (X+b/2, Y-b/2), giving an arc that
                    // bulges right of the right side. Orientation 3 mirrors it on the left.
                    p = new Point(drawPoint.X + (b / 2), drawPoint.Y + (b / 2));
                    q = new Point(drawPoint.X - (b / 2), drawPoint.Y + (b / 2));
                    DrawSemicircle(ref g, p2, p, b, 1);
                    DrawSemicircle(ref g, p2, q, b, 3);

                    // The lines of length bew_vors_laenge are offset by b/2 + b/4 with integer
                    // division. For b = 10 that gives 5 + 2 = 7.
                    p = new Point(drawPoint.X - (b / 2) - (b / 4), drawPoint.Y - (bew_vors_laenge / 2));
                    q = new Point(drawPoint.X - (b / 2) - (b / 4), drawPoint.Y + (bew_vors_laenge / 2));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X + (b / 2) + (b / 4), drawPoint.Y - (bew_vors_laenge / 2));
                    q = new Point(drawPoint.X + (b / 2) + (b / 4), drawPoint.Y + (bew_vors_laenge / 2));
                    g.DrawLine(p1, p, q);

                    // These two lines are spaced 2 pixels apart, so the bew_trags_laenge line
                    // shows as a doubled line that is distinguishable from SPA1's single centre
                    // line.
                    p = new Point(drawPoint.X - 1, drawPoint.Y - (bew_trags_laenge / 2));
                    q = new Point(drawPoint.X - 1, drawPoint.Y + (bew_trags_laenge / 2));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X + 1, drawPoint.Y - (bew_trags_laenge / 2));
                    q = new Point(drawPoint.X + 1, drawPoint.Y + (bew_trags_laenge / 2));
                    g.DrawLine(p1, p, q);
                }
                else
                {
                    p = new Point(drawPoint.X - ((l / 2) - (b / 2)), drawPoint.Y + (b / 2));
                    q = new Point(drawPoint.X + ((l / 2) - (b / 2)), drawPoint.Y + (b / 2));
                    DrawSemicircle(ref g, p2, p, b, 3);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, b, 1);

                    // Rotated layout: this is the upper straight side at Y - b/2, drawn right to
                    // left.
                    p = new Point(drawPoint.X + ((l / 2) - (b / 2)), drawPoint.Y - (b / 2));
                    q = new Point(drawPoint.X - ((l / 2) - (b / 2)), drawPoint.Y - (b / 2));
                    g.DrawLine(p2, p, q);

                    // Orientation 2 at (X+b/2, Y+b/2) spans X-b/2 to X+b/2 and bulges down.
                    // Orientation 0 at (X+b/2, Y-b/2) bulges up. These are the mid-length arcs of
                    // the horizontal slot.
                    p = new Point(drawPoint.X + (b / 2), drawPoint.Y + (b / 2));
                    q = new Point(drawPoint.X + (b / 2), drawPoint.Y - (b / 2));
                    DrawSemicircle(ref g, p2, p, b, 2);
                    DrawSemicircle(ref g, p2, q, b, 0);

                    // The outer parallel lines move to Y ∓ (b/2 + b/4), and the doubled centre
                    // line moves to Y ∓ 1.
                    p = new Point(drawPoint.X - (bew_vors_laenge / 2), drawPoint.Y - (b / 2) - (b / 4));
                    q = new Point(drawPoint.X + (bew_vors_laenge / 2), drawPoint.Y - (b / 2) - (b / 4));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X - (bew_vors_laenge / 2), drawPoint.Y + (b / 2) + (b / 4));
                    q = new Point(drawPoint.X + (bew_vors_laenge / 2), drawPoint.Y + (b / 2) + (b / 4));
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X - (bew_trags_laenge / 2), drawPoint.Y - 1);
                    q = new Point(drawPoint.X + (bew_trags_laenge / 2), drawPoint.Y - 1);
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X - (bew_trags_laenge / 2), drawPoint.Y + 1);
                    q = new Point(drawPoint.X + (bew_trags_laenge / 2), drawPoint.Y + 1);
                    g.DrawLine(p1, p, q);

                }
            }
            /// <summary>
            /// Wrapper, Anpassung auf Kontur2.Draw.DrawSPA2(ref g, p1, p2, c, sa_verschoben, breite, laenge, bew_vors, bew_trags, bew_vors_laenge, bew_trags_laenge);
            /// </summary>
            public void DrawSPA2(ref Graphics g, Pen p1, Pen p2, Point drawPoint, int[] anchor, bool rotated)
            {
                // Reads the same array slots as the array-based DrawSPA1 (9, 10, 12, 3 to 6), so
                // it also needs at least 13 entries.
                int length = anchor[9 ];
                int diameter = anchor[10];
                int height = anchor[12];

                int bew_vs = anchor[3];
                int bew_ts = anchor[4];
                int bew_vsle = anchor[5];
                int bew_tsle = anchor[6];

                Point p, q;

                // Draws the same geometry as the eleven-argument DrawSPA2, with diameter for b and
                // height for l.
                if (rotated == false)
                {
                    p = new Point(drawPoint.X + (diameter / 2), drawPoint.Y - ((height / 2) - (diameter / 2)));
                    q = new Point(drawPoint.X + (diameter / 2), drawPoint.Y + ((height / 2) - (diameter / 2)));
                    DrawSemicircle(ref g, p2, p, diameter, 0);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, diameter, 2);

                    p = new Point(drawPoint.X - (diameter / 2), drawPoint.Y + ((height / 2) - (diameter / 2)));
                    q = new Point(drawPoint.X - (diameter / 2), drawPoint.Y - ((height / 2) - (diameter / 2)));
                    g.DrawLine(p2, p, q);

                    p = new Point(drawPoint.X + (diameter / 2), drawPoint.Y + (diameter / 2));
                    q = new Point(drawPoint.X - (diameter / 2), drawPoint.Y + (diameter / 2));
                    DrawSemicircle(ref g, p2, p, diameter, 1);
                    DrawSemicircle(ref g, p2, q, diameter, 3);

                    p = new Point(drawPoint.X - (diameter / 2) - (diameter / 4), drawPoint.Y - (bew_vsle / 2));
                    q = new Point(drawPoint.X - (diameter / 2) - (diameter / 4), drawPoint.Y + (bew_vsle / 2));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X + (diameter / 2) + (diameter / 4), drawPoint.Y - (bew_vsle / 2));
                    q = new Point(drawPoint.X + (diameter / 2) + (diameter / 4), drawPoint.Y + (bew_vsle / 2));
                    g.DrawLine(p1, p, q);
                    
                    p = new Point(drawPoint.X - 1, drawPoint.Y - (bew_tsle / 2));
                    q = new Point(drawPoint.X - 1, drawPoint.Y + (bew_tsle / 2));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X + 1, drawPoint.Y - (bew_tsle / 2));
                    q = new Point(drawPoint.X + 1, drawPoint.Y + (bew_tsle / 2));
                    g.DrawLine(p1, p, q);
                }
                else
                {
                    p = new Point(drawPoint.X - ((height / 2) - (diameter / 2)), drawPoint.Y + (diameter / 2));
                    q = new Point(drawPoint.X + ((height / 2) - (diameter / 2)), drawPoint.Y + (diameter / 2));
                    DrawSemicircle(ref g, p2, p, diameter, 3);
                    g.DrawLine(p2, p, q);
                    DrawSemicircle(ref g, p2, q, diameter, 1);

                    p = new Point(drawPoint.X + ((height / 2) - (diameter / 2)), drawPoint.Y - (diameter / 2));
                    q = new Point(drawPoint.X - ((height / 2) - (diameter / 2)), drawPoint.Y - (diameter / 2));
                    g.DrawLine(p2, p, q);

                    p = new Point(drawPoint.X + (diameter / 2), drawPoint.Y + (diameter / 2));
                    q = new Point(drawPoint.X + (diameter / 2), drawPoint.Y - (diameter / 2));
                    DrawSemicircle(ref g, p2, p, diameter, 2);
                    DrawSemicircle(ref g, p2, q, diameter, 0);

                    p = new Point(drawPoint.X - (bew_vsle / 2), drawPoint.Y - (diameter / 2) - (diameter / 4));
                    q = new Point(drawPoint.X + (bew_vsle / 2), drawPoint.Y - (diameter / 2) - (diameter / 4));
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X - (bew_vsle / 2), drawPoint.Y + (diameter / 2) + (diameter / 4));
                    q = new Point(drawPoint.X + (bew_vsle / 2), drawPoint.Y + (diameter / 2) + (diameter / 4));
                    g.DrawLine(p1, p, q);

                    p = new Point(drawPoint.X - (bew_tsle / 2), drawPoint.Y - 1);
                    q = new Point(drawPoint.X + (bew_tsle / 2), drawPoint.Y - 1);
                    g.DrawLine(p1, p, q);
                    p = new Point(drawPoint.X - (bew_tsle / 2), drawPoint.Y + 1);
                    q = new Point(drawPoint.X + (bew_tsle / 2), drawPoint.Y + 1);
                    g.DrawLine(p1, p, q);

                }
            }

            #endregion

            #region anchor nails

            /// <summary>
            /// Draws an anchor point as a needle cross. The caller's choice of pen is what
            /// distinguishes states.
            /// </summary>
            public void DrawAP(ref Graphics g, Point drawPoint, Pen p1)
            {
                DrawNeedle(ref g, p1, drawPoint);
            }

            /// <summary>
            /// Draws the same cross as DrawAP. DrawAnchors uses it with a separate pen to mark the
            /// next anchor.
            /// </summary>
            public void DrawAPNext(ref Graphics g, Point drawPoint, Pen p1)
            {
                DrawNeedle(ref g, p1, drawPoint);
            }

            public void DrawVBAON(ref Graphics g, Point drawPoint, Pen p1)
            {
                // Draws a circle 10 pixels across centred on drawPoint. The bounding box starts 5
                // pixels up and left.
                g.DrawEllipse(p1, drawPoint.X - 5, drawPoint.Y - 5, 10, 10);
            }

            public void DrawVBAONK(ref Graphics g, Point drawPoint, Pen p1)
            {
                g.DrawEllipse(p1, drawPoint.X - 5, drawPoint.Y - 5, 10, 10);
            }

            #endregion

            #region anchors

            /// <summary>
            /// Index 0 of anchorDraw selects the type, and indices 1 and 2 give the position. Type
            /// 0 draws a 1×1 ellipse whose box starts at the position. Type 2 hands the pens p1 and
            /// p2 and the whole array to DrawManschettenanker. Any other type draws nothing.
            /// </summary>
            public void DrawAnchor(ref Graphics g, Pen p1, Pen p2, Pen p3, Pen p4, Pen p5, Pen arrowPen, Pen errorPen, int[] anchorDraw)
            {
                Point coord = new Point(anchorDraw[1], anchorDraw[2]);
                int anchorType = anchorDraw[0];

                switch (anchorType)
                {
                    case 0: g.DrawEllipse(p1, coord.X, coord.Y, 1, 1);
                        break;
                    case 2: DrawManschettenanker(ref g, p1, p2, coord, anchorDraw);
                        break;

                }
            }

            /// <summary>
            /// Draws one cap as a cardinal spline with tension 1 through four points. The curve
            /// always ends at drawPoint and starts a full diameter away: to the left for
            /// orientations 0, 2 and default, or above for 1 and 3. The two middle points are
            /// pushed diameter/3 outward: up for 0, down for 2, right for 1, left for 3. Any other
            /// value draws like 0.
            /// </summary>
            public void DrawSemicircle(ref Graphics g, Pen p, Point drawPoint, int diameter, int orientation)
            {
                Point p1;
                Point p2;
                Point p3;
                Point p4;

                switch (orientation)
                {
                    case 0:
                        p1 = new Point(drawPoint.X - diameter, drawPoint.Y);
                        // Example for orientation 0 with diameter 20 at (100, 50): the points are
                        // (80, 50), (88, 44), (94, 44), (100, 50). Integer division makes (20/3)*2
                        // equal 12, not 13.
                        p2 = new Point(drawPoint.X - ((diameter / 3) * 2), drawPoint.Y - (diameter / 3));
                        p3 = new Point(drawPoint.X - (diameter / 3), drawPoint.Y - (diameter / 3));
                        break;
                    case 1:
                        p1 = new Point(drawPoint.X, drawPoint.Y - diameter);
                        p2 = new Point(drawPoint.X + (diameter / 3), drawPoint.Y - ((diameter / 3) * 2));
                        p3 = new Point(drawPoint.X + (diameter / 3), drawPoint.Y - (diameter / 3));
                        break;
                    case 2:
                        p1 = new Point(drawPoint.X - diameter, drawPoint.Y);
                        p2 = new Point(drawPoint.X - ((diameter / 3) * 2), drawPoint.Y + (diameter / 3));
                        p3 = new Point(drawPoint.X - (diameter / 3), drawPoint.Y + (diameter / 3));
                        break;
                    case 3:
                        p1 = new Point(drawPoint.X, drawPoint.Y - diameter);
                        p2 = new Point(drawPoint.X - (diameter / 3), drawPoint.Y - ((diameter / 3) * 2));
                        p3 = new Point(drawPoint.X - (diameter / 3), drawPoint.Y - (diameter / 3));
                        break;
                    default:
                        p1 = new Point(drawPoint.X - diameter, drawPoint.Y);
                        p2 = new Point(drawPoint.X - ((diameter / 3) * 2), drawPoint.Y - (diameter / 3));
                        p3 = new Point(drawPoint.X - (diameter / 3), drawPoint.Y - (diameter / 3));
                        break;
                }

                p4 = drawPoint;

                Point[] curvePts = { p1, p2, p3, p4 };
                g.DrawCurve(p, curvePts, 1);
            }

            #endregion

            #region support anchors - helper drawings

            /// <summary>
            /// Draws a plus-shaped cross of two 16-pixel lines centred on drawPoint, reaching 8
            /// pixels in each direction.
            /// </summary>
            public void DrawNeedle(ref Graphics g, Pen p, Point drawPoint)
            {
                int nLength = 16;

                Point p1;
                Point p2;

                p1 = new Point(drawPoint.X - (nLength / 2), drawPoint.Y);
                p2 = new Point(drawPoint.X + (nLength / 2), drawPoint.Y);
                g.DrawLine(p, p1, p2);

                p1 = new Point(drawPoint.X, drawPoint.Y - (nLength / 2));
                p2 = new Point(drawPoint.X, drawPoint.Y + (nLength / 2));
                g.DrawLine(p, p1, p2);
            }

            /// <summary>
            /// Produces the same 16-pixel cross as DrawNeedle.
            /// </summary>
            public void DrawAdditionalNeedle(ref Graphics g, Pen p, Point drawPoint)
            {
                int nLength = 16;

                Point p1;
                Point p2;

                p1 = new Point(drawPoint.X - (nLength / 2), drawPoint.Y);
                p2 = new Point(drawPoint.X + (nLength / 2), drawPoint.Y);
                g.DrawLine(p, p1, p2);

                p1 = new Point(drawPoint.X, drawPoint.Y - (nLength / 2));
                p2 = new Point(drawPoint.X, drawPoint.Y + (nLength / 2));
                g.DrawLine(p, p1, p2);
            }

            #endregion

            #region DrawRemarks

            /// <summary>
            /// Zeichnet die Bemerkungen
            /// </summary>
            public void DrawRemarks(ref Graphics g, Pen p1, Pen p2, SolidBrush b, string[] bemerkungen)
            {
                // The font is Courier New at 9 points, a fixed-width face. It is created on every
                // call and disposed at its end.
                Font remarksFont = new Font("Courier New", 9);
                // Remarks start 20 pixels from the top-left corner, and each drawn line moves down
                // 20 pixels.
                int x = 20;
                int y = 20;
                                
                for (int j = 0; j < bemerkungen.Length; j++)
                {
                    // Empty remarks are skipped without advancing y, so no blank row appears. A
                    // null entry would throw on .Length.
                    if (bemerkungen[j].Length > 0)
                    {
                        g.DrawString(bemerkungen[j], remarksFont, b, x, y);
                        y += 20;
                    }
                }
                remarksFont.Dispose();
            }
            #endregion

            #region DrawAnchors

            public void DrawAnchors(ref Graphics g, Pen p1, Pen p2, Pen p3, Pen p4, Pen p5, Pen arrowPen, SolidBrush b, Pen errorPen, SolidBrush errorBrush, string[] bemerkungen, bool drawresult)
            {
                // Without needle coordinates nothing is drawn in this block, and the anchor types
                // below are still handled.
                if (ankerCoordPts != null)
                {
                    // dNeedle uses double.MaxValue as a marker value. With any other value, every
                    // needle is drawn with the normal pen and e_max_ueber is not consulted.
                    if (dNeedle != double.MaxValue)
                    {
                        for (int i = 0; i < ankerCoordPts.Length; i++)
                        {
                            DrawNeedle(ref g, p1, ankerCoordPts[i]);
                        }
                    }
                    else
                    {
                        // In the per-needle check, e_max_ueber is indexed in step with
                        // ankerCoordPts, so it needs at least as many entries. Only the value 1
                        // gives a normal needle.
                        for (int ii = 0; ii < ankerCoordPts.Length; ii++)
                        {
                            if (e_max_ueber[ii] == 1)
                            {
                                DrawNeedle(ref g, p1, ankerCoordPts[ii]);
                            }
                            else
                            {
                                DrawNeedle(ref g, errorPen, ankerCoordPts[ii]);

                                // The failing needle gets an extra red slash 2 pixels wide,
                                // running from 10 pixels up-left to 10 pixels down-right of the
                                // point. The pen is created and disposed for each such needle.
                                int len = 20;
                                var penRed = new Pen(Color.Red, 2);
                                g.DrawLine(penRed, new Point(ankerCoordPts[ii].X - len / 2, ankerCoordPts[ii].Y - len / 2), new Point(ankerCoordPts[ii].X + len / 2, ankerCoordPts[ii].Y + len / 2));
                                penRed.Dispose();
                            }
                        }

                    }

                }

                if (anchors != null)
                {
                    for (int i = 0; i < anchors.Length; i++)
                    {
                        // int.MaxValue in slot 3 marks an anchor row that cannot be drawn
                        // normally. Such a row gets the circled X at its slot 1 and slot 2
                        // position instead.
                        if (anchors[i][3] != int.MaxValue)
                        {
                            DrawAnchor(ref g, p1, p2, p3, p4, p5, arrowPen, errorPen, anchors[i]);
                        }
                        else
                        {
                            DrawErrorAnchor(ref g, errorPen, anchors[i][1], anchors[i][2]);
                        }

                    }
                }

                // A single bold Arial 12 font is shared by all the number labels below and
                // disposed once after the result block.
                Font fontA = new Font("Arial", 12, FontStyle.Bold);
                if (FLAs != null)
                {
                    for (int i = 0; i < FLAs.Length; i++)
                    {
                        // Each label starts 6 pixels left of and 30 pixels above the anchor
                        // position.
                        g.DrawString(FLAs[i].number.ToString(), fontA, b, new Point(FLAs[i].coords.X - 6, FLAs[i].coords.Y - 30));

                        // Only an FLA with error 0 gets its symbol. Any other error value leaves
                        // only the number. Anchor width is passed divided by 10.
                        if (FLAs[i].error == 0)
                        {
                            DrawFlachanker(ref g, p1, p2, FLAs[i].coords, FLAs[i].rotated, FLAs[i].rod_count, FLAs[i].rod_count_zul, FLAs[i].rod_length_zul, FLAs[i].ankerbreite / 10);
                        }
                    }
                }
                // MSAs get only their number label here.
                if (MSAs != null)
                {
                    for (int i = 0; i < MSAs.Length; i++)
                    {
                        g.DrawString(MSAs[i].number.ToString(), fontA, b, new Point(MSAs[i].coords.X - 6, MSAs[i].coords.Y - 30));
                    }
                }
                if (SPAs != null)
                {
                    for (int i = 0; i < SPAs.Length; i++)
                    {
                        // With factor 2 the label is centred vertically on the anchor (half the
                        // font height above). When spa is 2, two SPA2 symbols are drawn 18 pixels
                        // either side: above and below if rotated, left and right otherwise. With
                        // factor 2 and any other spa value, only the label appears.
                        if (SPAs[i].factor == 2)
                        {
                            g.DrawString(SPAs[i].number.ToString(), fontA, b, new Point(SPAs[i].coords.X - 6, SPAs[i].coords.Y - fontA.Height / 2));
                            if (SPAs[i].spa == 2)
                            {
                                if (SPAs[i].rotated == true)
                                {
                                    // The cast binds before the division, so a laenge of 1234.7
                                    // becomes 1234 and then 123. breite is truncated the same way.
                                    DrawSPA2(ref g, p1, p2, new Point(SPAs[i].coords.X, SPAs[i].coords.Y - 18), SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                                    DrawSPA2(ref g, p1, p2, new Point(SPAs[i].coords.X, SPAs[i].coords.Y + 18), SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                                }
                                else
                                {
                                    DrawSPA2(ref g, p1, p2, new Point(SPAs[i].coords.X - 18, SPAs[i].coords.Y), SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                                    DrawSPA2(ref g, p1, p2, new Point(SPAs[i].coords.X + 18, SPAs[i].coords.Y), SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                                }
                            }
                        }
                        else
                        {
                            g.DrawString(SPAs[i].number.ToString(), fontA, b, new Point(SPAs[i].coords.X - 6, SPAs[i].coords.Y - 30));
                            if (SPAs[i].spa == 1 )
                            {
                                DrawSPA1(ref g, p1, p2, SPAs[i].coords, SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                            }
                            else
                            {
                                DrawSPA2(ref g, p1, p2, SPAs[i].coords, SPAs[i].rotated, (int)SPAs[i].breite, (int)SPAs[i].laenge / 10, SPAs[i].bew_vors, SPAs[i].bew_trags, SPAs[i].bew_vors_laenge, SPAs[i].bew_trags_laenge);
                            }
                        }
                    }
                }

                if (VBAONs != null)
                {
                    for (int i = 0; i < VBAONs.Length; i++)
                    {
                        // The VBAON whose index equals nearPointVBAONK is drawn with p2, and all
                        // others with p1.
                        if (i == nearPointVBAONK)
                        {
                            DrawVBAON(ref g, VBAONs[i].coord, p2);
                        }
                        else
                        {
                            DrawVBAON(ref g, VBAONs[i].coord, p1);                            
                        }
                    }
                }
                if (VBAONKs != null)
                {
                    for (int i = 0; i < VBAONKs.Length; i++)
                    {
                        DrawVBAONK(ref g, VBAONKs[i].coord, p1);
                    }
                }
                if (APs != null)
                {
                    // APs are drawn only while an anchor is being moved. Even then, only entries
                    // whose number matches anchorToMove are drawn: with p5 when nadel is 9,
                    // otherwise p3.
                    if (moveAnchor)
                    {
                        for (int i = 0; i < APs.Length; i++)
                        {
                            if (APs[i].number == anchorToMove)
                            {
                                if (APs[i].nadel == 9)
                                {
                                    DrawAP(ref g, APs[i].coord, p5);
                                }
                                else
                                {
                                    DrawAP(ref g, APs[i].coord, p3);
                                }
                            }
                        }

                        // nextAnchor uses int.MaxValue for "none". Otherwise it is an index into
                        // APs, not an anchor number.
                        if (nextAnchor != int.MaxValue)
                        {
                            DrawAPNext(ref g, APs[nextAnchor].coord, p4);

                            if (FLAs != null)
                            {
                                for (int i = 0; i < FLAs.Length; i++)
                                {
                                    // Each FLA, and below each SPA, whose number equals the next
                                    // AP's number gets a connecting line to it in arrowPen.
                                    if (FLAs[i].number == APs[nextAnchor].number)
                                    {
                                        g.DrawLine(arrowPen, FLAs[i].coords, APs[nextAnchor].coord);
                                    }
                                }
                            }

                            if (SPAs != null)
                            {
                                for (int i = 0; i < SPAs.Length; i++)
                                {
                                    if (SPAs[i].number == APs[nextAnchor].number)
                                    {
                                        g.DrawLine(arrowPen, SPAs[i].coords, APs[nextAnchor].coord);
                                    }
                                }
                            }
                        }

                    }

                }


                
                // The result text is drawn only when it exists and the caller asks for it through
                // drawresult.
                if (result != null)
                {
                    if (drawresult)
                    {
                        DrawResult(ref g, b);
                    }
                }
                fontA.Dispose();



            }

            public void DrawResult (ref Graphics g, SolidBrush b)
            {
                Font resultFont = new Font("Courier New", 9);              
                // The text block is lifted by one font height per newline so that its last line
                // begins 10 pixels above the bottom. Example: 3 newlines with a font height of 15
                // give y = height - 55.
                int results_count = CountStringOccurrences(result, "\n"); // number of result rows
                g.DrawString(result, resultFont, b, new Point(10, height - 10 - results_count * resultFont.Height));

            }

            /// <summary>
            /// Counts non-overlapping matches. After each hit the search resumes past the match, so
            /// "aaaa" with pattern "aa" gives 2, not 3.
            /// </summary>
            public static int CountStringOccurrences(string text, string pattern)
            {
                // Loop through all instances of the string 'pattern'.
                int count = 0;
                int i = 0;
                while ((i = text.IndexOf(pattern, i)) != -1)
                {
                    i += pattern.Length;
                    count++;
                }
                return count;
            }

            public void DrawErrorAnchor(ref Graphics g, Pen p1, int x, int y)
            {
                // Draws a circle of radius 10 centred on (x, y) and an X whose arms reach 15
                // pixels, so the arms stick out past the circle.
                g.DrawEllipse(p1, x - 10, y - 10, 20, 20);
                g.DrawLine(p1, new Point(x - 15, y - 15), new Point(x + 15, y + 15));
                g.DrawLine(p1, new Point(x - 15, y + 15), new Point(x + 15, y - 15));
            }

            #endregion

            #region highlights

            /// <summary>
            /// Stores the index to highlight. HighlightLengthEnd resets it to int.MaxValue, which
            /// serves as the value for no highlight.
            /// </summary>
            public void HighlightLengthStart(int index)
            {
                lengthHighlightIndex = index;
            }
            public void HighlightLengthEnd()
            {
                lengthHighlightIndex = int.MaxValue;
            }
            #endregion

            #region refresh display
            /// <summary>
            /// Refreshes the properties of all Kontur2 classes which are normally only filled by WriteProperties
            /// </summary>
            public void RefreshProperties(double sXGes, double sYGes, double[] xCoordinates, double[] yCoordinates, ref Cut[] cuts, ref Reinforcement[] reinforcements, int width, int height)
            {
                // All arrays are replaced with new ones sized from the inputs. coordinates and
                // xCoordsSorted take their length from xCoordinates, and yCoordsSorted from
                // yCoordinates.
                this.coordinates = new Point[xCoordinates.Length];
                this.xCoordinates = new double[xCoordinates.Length];
                this.yCoordinates = new double[yCoordinates.Length];
                this.xCoordsSorted = new double[xCoordinates.Length];
                this.yCoordsSorted = new double[yCoordinates.Length];

                this.sXGes = sXGes;
                this.sYGes = sYGes;
                // Arrays are reference types, so these fields share the caller's cut and
                // reinforcement arrays instead of copying them.
                this.cuts = cuts;
                this.reinforcements = reinforcements;

                // The size fields are set before the sort and conversion calls run. DrawResult
                // positions its text from height.
                this.width = width;
                this.height = height;


                // The raw coordinates are copied so that later changes to the caller's arrays do
                // not reach these fields.
                Array.Copy(xCoordinates, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(yCoordinates, this.yCoordinates, this.yCoordinates.Length);

                // The sorted and point arrays are rebuilt from the incoming coordinate arrays.
                SortCoordinates(xCoordinates, ref this.xCoordsSorted);
                SortCoordinates(yCoordinates, ref this.yCoordsSorted);
                Conv2PointAll(xCoordinates, yCoordinates, ref this.coordinates);

                //if anchors are already filled
                //refresh/recalculate their coordinates too
                if (this.ankerCoord != null && this.ankerProps != null)
                {
                    // Anchor coordinates are recalculated only when both ankerCoord and ankerProps
                    // are present.
                    this.RefreshAnchorCoord();
                }

            }
            #endregion
        }
    }
}

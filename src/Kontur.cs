/*
 * Keeps one polygon outline in y-up world units plus up to 20 rectangular cuts, edits it from
 * mouse positions and draws it with GDI+. Mouse input arrives in screen pixels through methods
 * such as NewCoordinateLine, AddCoordinate, MoveCoordinate and NewCutStart/NewCutEnd, which
 * convert it with the Conv2* helpers and snap it to nearby vertices within catchStep. The y
 * helpers read the shared height field, which DrawPoly, MoveCoordinateTest, MoveCoordinate and
 * AddCoordinate store, so one of these must run first. Filling uses even-odd scanlines, so cuts
 * show as holes. GetCentroidsAll balances the outline against the cuts and stores the pivot in
 * sxges/syges for later drawing.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    class Kontur
    {
        /// <summary>
        /// Column index into each row of str when looking up caption text; it is set only by the
        /// constructor.
        /// </summary>
        private int spr = 1;
     
        /// <summary>
        /// Snap tolerance in world units. A converted point within ±catchStep of a reference vertex
        /// on one axis takes that vertex's value on that axis only, so edges can be made exactly
        /// horizontal or vertical. Delete sets it to 10.
        /// </summary>
        public double catchStep=5;
        /// <summary>
        /// Screen pixels per world unit. Conv2PointX/Y multiply by it and Conv2CoordX/Y divide by
        /// it, so a zero value turns every converted coordinate into infinity or NaN.
        /// </summary>
        public double scaleFactor = 1;
        /// <summary>
        /// Number of used rows in coordinateArray. The geometry and drawing loops stop at this
        /// count, and rows beyond it keep stale values.
        /// </summary>
        public int coordinateIndex = 0;
        /// <summary>
        /// Number of cut rows in rectArray. It includes a cut whose start was set by NewCutStart
        /// but whose far corner may still be zero. Drawing and filling drop that last row when its
        /// [2] and [3] are both 0.
        /// </summary>
        public int rectIndex = 0;
        public int rectCenterCoordsIndex = 0;
        /// <summary>
        /// Added to rectIndex in GetCentroidsAll to size its per-item arrays; the extra slots stay
        /// zero there.
        /// </summary>
        public int verstIndex = 0;

        /// <summary>
        /// Index of the cut that DrawCuts outlines with its second pen. int.MaxValue matches no
        /// index, so no cut is highlighted.
        /// </summary>
        public int rectHighlight = int.MaxValue;

        public string[] properties = new string[4];

        /// <summary>
        /// Text table read as str[row][spr] for captions and comparison strings.
        /// </summary>
        private string[][] str;
        /// <summary>
        /// Polygon vertices in world units, one [x, y] row per vertex in drawing order. Capacity is
        /// 100, which AddCoordinate checks before appending.
        /// </summary>
        public double [,] coordinateArray = new double [100,2];
        /// <summary>
        /// Cuts stored as [left x, top y, right x, bottom y]. NewCutEnd orders the corners so that
        /// [0] &lt; [2] and [1] &gt; [3] in the y-up world.
        /// </summary>
        public double [,] rectArray = new double [20,4];
        public bool [,] pixelArray = new bool [2000,2000];
        /// <summary>
        /// Scanline crossings written by GetZBufferLine: the row is the scanline index and the
        /// columns hold the screen x of each edge crossing, up to 20 per row.
        /// </summary>
        public double [,] intersectionArray = new double [2000,20];

        public double [,] rectCenterCoords = new double[20, 2];
        /// <summary>
        /// xs/ys hold the centroid last computed by GetCentroid or by GetCentroidRect; the latter
        /// overwrites the polygon's centroid. sxges/syges hold the combined balance point from
        /// GetCentroidsAll. dichte and dicke scale areas into forces. surfacearea is the signed
        /// shoelace area from GetCentroid and is negative for clockwise vertex order.
        /// </summary>
        public double xs, ys, syges, sxges, dichte, dicke, surfacearea;

        /// <summary>
        /// Sorted copies rebuilt on each call to the matching Sort* method. Readers must call that
        /// method first, because the arrays are null until then and stale afterwards.
        /// </summary>
        public double[] xCoordsSorted, yCoordsSorted, xCoordsSortedRect, yCoordsSortedRect;

        /// <summary>
        /// anchorCoords and needleCoords are built in screen pixels by CalculateAnchors and are
        /// null until it runs. coordinateArrayPoints is filled by Conv2PointAll.
        /// </summary>
        public Point[] anchorCoords, needleCoords, coordinateArrayPoints;


        /// <summary>
        /// Viewport size last passed in. height is the mirror line used to convert between y-up
        /// world units and y-down screen pixels.
        /// </summary>
        private double height,width;

        /// <summary>
        /// Vertex index found by MoveCoordinateTest and then used by MoveCoordinate and
        /// DelCoordinate.
        /// </summary>
        private int moveCoord;

        /// <summary>
        /// Cursor position in screen pixels, possibly snapped, stored by NewCoordinateLine.
        /// DrawLine and DrawDist draw to it, and AddCoordinate uses it for the first vertex.
        /// </summary>
        private double x;
        private double y;

        /// <summary>
        /// World position where the current cut drag began. NewCutStart sets it and NewCutEnd reads
        /// it.
        /// </summary>
        private double rectBaseX;
        private double rectBaseY;

        /// <summary>
        /// Takes the text table and the column used for captions; the outline and cut counts start
        /// at zero.
        /// </summary>
        public Kontur(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
        }

        /// <summary>
        /// Stores the viewport size for later conversions. With two or more vertices it converts
        /// them to screen points, fills the interior row by row with p2 through GetZBuffer (which
        /// itself needs three or more vertices), then outlines with p. Filling first keeps the
        /// outline on top.
        /// </summary>
        public void DrawPoly(ref Graphics g, ref Pen p, ref Pen p2,double Width, double Height)
        {
            height = Height;
            width = Width;
            if (coordinateIndex > 1)
            {
                Point[] points = new Point[coordinateIndex];
                for (int i = 0; i < coordinateIndex; i++)
                {
                    points[i].X = Conv2PointX(coordinateArray[i, 0]);
                    points[i].Y = Conv2PointY(coordinateArray[i, 1]);
                }
                GetZBuffer(ref g, ref p2, height);
                g.DrawPolygon(p, points);
            }
        }

        /// <summary>
        /// Outlines each finished cut and writes its rounded width along the top edge and its
        /// rounded height near the right edge.
        /// </summary>
        public void DrawCuts(ref Graphics g, ref Pen p, ref Pen p2,ref SolidBrush b)
        {
            int i = rectIndex;
            Point p1 = new Point();
            Font nFont = new Font("Courier",9);

            if (i > 0)
            {
                // A last cut whose far corner is still zero is still being dragged, so the loop
                // leaves it out.
                if (rectArray[rectIndex - 1, 2] == 0 && rectArray[rectIndex - 1, 3] == 0)
                {
                    i--;
                }

                for (int x = 0; x < i; x++)
                {
                    if (x == rectHighlight)
                    {
                        // Width is the scaled x span. Height is the difference of the converted y
                        // values, made absolute because the top edge maps to the smaller screen y.
                        g.DrawRectangle(p2, Conv2PointX(rectArray[x, 0]), Conv2PointY(rectArray[x, 1]), Math.Abs(Conv2PointX(rectArray[x, 2] - rectArray[x, 0])), Math.Abs(Conv2PointY(rectArray[x, 3]) - Conv2PointY(rectArray[x, 1])));
                    }
                    else
                    {
                        g.DrawRectangle(p, Conv2PointX(rectArray[x, 0]), Conv2PointY(rectArray[x, 1]), Math.Abs(Conv2PointX(rectArray[x, 2] - rectArray[x, 0])), Math.Abs(Conv2PointY(rectArray[x, 3]) - Conv2PointY(rectArray[x, 1])));
                    }

                    double lenX = rectArray[x, 2] - rectArray[x, 0];//Ebene x
                    double lenY = rectArray[x, 1] - rectArray[x, 3];// Ebene y

                    // Example: a cut from x 10 to 50 and from y 30 down to 10 gives lenX 40 and
                    // lenY 20. The "40" is placed 13 px left of world x 30 on the top edge, and
                    // the "20" sits 26 px left of the right edge, 8 units above mid-height.
                    p1.X = Conv2PointX(rectArray[x, 0] + lenX / 2)- 13;
                    p1.Y = Conv2PointY(rectArray[x, 3] + lenY);
                    g.DrawString(Math.Round(lenX).ToString(), nFont, b, p1);
                    p1.X = Conv2PointX(rectArray[x, 0] + lenX) - 26;
                    p1.Y = Conv2PointY(rectArray[x, 3] + lenY / 2 + 8);
                    g.DrawString(Math.Round(lenY).ToString(), nFont, b, p1);
                }
            }
        }

        /// <summary>
        /// Draws the rubber band from the stored cursor. With one or more vertices it goes to the
        /// last vertex. With three or more it also goes to the first vertex and shows the angle at
        /// the cursor between those two directions.
        /// </summary>
        public void DrawLine(ref Graphics g, ref Pen p,ref SolidBrush b)
        {
            // World position of the stored cursor, used for the distance and angle maths.
            double xa = Conv2CoordX(x);
            double ya = Conv2CoordY(y);
            double xb, yb, xc, yc;
            if (coordinateIndex > 0)
            {
                xb = coordinateArray[coordinateIndex - 1, 0];
                yb = coordinateArray[coordinateIndex - 1, 1];
                DrawDist(ref g, ref p, ref b, xa, ya, xb, yb);
            }
            if (coordinateIndex > 2)
            {
                xb = coordinateArray[coordinateIndex - 1, 0];
                yb = coordinateArray[coordinateIndex - 1, 1];
                xc = coordinateArray[0, 0];
                yc = coordinateArray[0, 1];
                DrawDist(ref g, ref p, ref b, xa, ya, xc, yc);
                DrawAngle(ref g,ref b, xa, ya, xb, yb, xc, yc);
            } 
        }

        /// <summary>
        /// Writes at (xa, ya) the unsigned angle in degrees between the vectors to (xb, yb) and
        /// (xc, yc); Math.Abs discards GetAngle's sign flip. Example: vectors (10, 0) and (0, 10)
        /// give 90.
        /// </summary>
        public void DrawAngle(ref Graphics g, ref SolidBrush b, double xa, double ya, double xb, double yb, double xc, double yc)
        {
            Point p = new Point();
            Font nFont = new Font("Courier", 9);
           
            p.X = Conv2PointX(xa);
            p.Y = Conv2PointY(ya);
            float angle = GetAngle(xb - xa, yb - ya, xc - xa, yc - ya);
            angle = Math.Abs(angle);
            g.DrawString(Math.Round(angle).ToString(), nFont, b, p);

        }

        /// <summary>
        /// Draws a segment from (xb, yb) to the stored screen cursor, not to the xa/ya arguments.
        /// It then writes the segment's rounded length at the midpoint of (xa, ya)-(xb, yb),
        /// rotated to follow the segment.
        /// </summary>
        public void DrawDist(ref Graphics g, ref Pen p, ref SolidBrush b,double xa, double ya, double xb, double yb)
        {
            Point c = new Point();
            Font nFont = new Font("Courier", 9);

            c.X =Conv2PointX(xa + ((xb - xa) / 2));
            c.Y =Conv2PointY(ya + ((yb - ya) / 2));
            double dist = CalculateDistance(xa, ya, xb, yb);
            // Angle between the segment and its horizontal projection. GetAngle negates it when dx
            // and dy share a sign, which turns the label counter-clockwise on the y-down screen
            // for segments rising to the right. Example: dx 3 and dy 4 give acos(9/15) = 53.13,
            // used as -53.13.
            float winkel = GetAngle(xa - xb, ya - yb, xa - xb, 0);
            g.DrawLine(p,Conv2PointX(xb),Conv2PointY(yb),(int)x,(int)y);
            // Moves the origin to the midpoint and rotates so the text at (0, 0) lies along the
            // line. ResetTransform then returns g to the identity, dropping any transform the
            // caller had set.
            g.TranslateTransform(c.X, c.Y);
            g.RotateTransform(winkel);
            g.DrawString(Math.Round(dist).ToString(), nFont, b, 0, 0);
            g.ResetTransform();
        }

        /// <summary>
        /// Marks the combined balance point (sxges, syges) with a cross of ±5 world units and an
        /// ellipse, and writes two caption rows above-left of it. It draws nothing with fewer than
        /// three vertices, or when either coordinate is exactly 0, which is the fields' initial
        /// value.
        /// </summary>
        public void DrawCentroid(ref Graphics g, ref Pen p, ref SolidBrush b)
        {
            if (coordinateIndex > 2 && (sxges != 0 && syges != 0))
            {
                Font nFont = new Font("Courier", 9);
                Point A = new Point(Conv2PointX(sxges), Conv2PointY(syges - 5));
                Point B = new Point(Conv2PointX(sxges - 5), Conv2PointY(syges));
                Point C = new Point(Conv2PointX(sxges), Conv2PointY(syges + 5));
                Point D = new Point(Conv2PointX(sxges + 5), Conv2PointY(syges));
                Point E = new Point(Conv2PointX(sxges - 5), Conv2PointY(syges - 5));
                g.DrawLine(p, A, C);
                g.DrawLine(p, B, D);
                g.DrawEllipse(p, E.X, E.Y, D.X - B.X, C.Y - A.Y);
                // Caption origin is 40 px left of and 37 px above the cross's end point A; the
                // second row goes 12 px lower.
                A.X = A.X - 40; A.Y = A.Y - 37;
                g.DrawString(" " + str[366][spr], nFont, b, A);
                A.Y += 12;
                g.DrawString(str[367][spr], nFont, b, A);
            }
        }

        /// <summary>
        /// Same marker at a given point, with a single caption row. The vertex-count guard still
        /// tests the polygon held by this object.
        /// </summary>
        public void DrawCentroid(ref Graphics g, ref Pen p, ref SolidBrush b, double sxges,double syges)
        {
            if (coordinateIndex > 2 && (sxges != 0 && syges != 0))
            {
                Font nFont = new Font("Courier", 9);
                Point A = new Point();
                Point B = new Point();
                Point C = new Point();
                Point D = new Point();
                Point E = new Point();
                A.X = Conv2PointX(sxges);
                A.Y = Conv2PointY(syges - 5);
                C.X = Conv2PointX(sxges);
                C.Y = Conv2PointY(syges + 5);
                B.X = Conv2PointX(sxges - 5);
                B.Y = Conv2PointY(syges);
                D.X = Conv2PointX(sxges + 5);
                D.Y =Conv2PointY(syges);
                E.X = Conv2PointX(sxges - 5);
                E.Y = Conv2PointY(syges - 5);
                g.DrawLine(p, A, C);
                g.DrawLine(p, B, D);
                g.DrawEllipse(p, E.X, E.Y, D.X - B.X, C.Y - A.Y);
                A.X = A.X - 40; A.Y = A.Y - 37;
                g.DrawString(" " + str[368][spr], nFont, b, A);
            }
        }

        /// <summary>
        /// Dimensions the balance point. A horizontal line runs from the leftmost vertex x to sxges
        /// at height syges, and a vertical line runs from syges down to the lowest vertex y. Each
        /// line has ±5 px end ticks and a rounded length label.
        /// </summary>
        public void DrawMetricsCentroid(ref Graphics g, ref Pen p, ref Pen p2, ref SolidBrush b)
        {
            Point[] points = new Point[6];

            if (coordinateIndex > 2)
            {
                SortXCoords();

                // Compares the text form of sxges and syges with two table entries; drawing
                // proceeds only when both differ.
                if (sxges.ToString() != str[369][spr] && syges.ToString() != str[370][spr])
                {
                    // Points 0/1 form the tick at the leftmost x, 2/3 the dimension line drawn
                    // with p2, and 4/5 the tick at the centroid.
                    points[0].X = Conv2PointX(xCoordsSorted[0]);
                    points[0].Y = Conv2PointY(syges) + 5;
                    points[1].X = Conv2PointX(xCoordsSorted[0]);
                    points[1].Y = Conv2PointY(syges) - 5;
                    points[2].X = Conv2PointX(xCoordsSorted[0]);
                    points[2].Y = Conv2PointY(syges);
                    points[3].X = Conv2PointX(sxges);
                    points[3].Y = Conv2PointY(syges);
                    points[4].X = Conv2PointX(sxges);
                    points[4].Y = Conv2PointY(syges) + 5;
                    points[5].X = Conv2PointX(sxges);
                    points[5].Y = Conv2PointY(syges) - 5;
                    g.DrawLine(p, points[0], points[1]);
                    g.DrawLine(p2, points[2], points[3]);
                    g.DrawLine(p, points[4], points[5]);

                    Point p1 = new Point();
                    Font nFont = new Font("Courier", 9);
                    // The label is centred over the horizontal dimension, 15 px above it. Example:
                    // leftmost x 20 and sxges 65 give "45" at world x 42.5.
                    p1.X = Conv2PointX(xCoordsSorted[0] + (sxges - xCoordsSorted[0]) / 2);
                    p1.Y = Conv2PointY(syges) - 15;
                    g.DrawString((Math.Round(sxges - xCoordsSorted[0])).ToString(), nFont, b, p1);
                    

                    // After sorting, yCoordsSorted[0] is the smallest world y, which is the bottom
                    // of the outline on screen.
                    SortYCoords();

                    points[0].X = Conv2PointX(sxges) + 5;
                    points[0].Y = Conv2PointY(syges);
                    points[1].X = Conv2PointX(sxges) - 5;
                    points[1].Y = Conv2PointY(syges);
                    points[2].X = Conv2PointX(sxges);
                    points[2].Y = Conv2PointY(syges);
                    points[3].X = Conv2PointX(sxges);
                    points[3].Y = Conv2PointY(yCoordsSorted[0]);
                    points[4].X = Conv2PointX(sxges) + 5;
                    points[4].Y = Conv2PointY(yCoordsSorted[0]);
                    points[5].X = Conv2PointX(sxges) - 5;
                    points[5].Y = Conv2PointY(yCoordsSorted[0]);
                    g.DrawLine(p, points[0], points[1]);
                    g.DrawLine(p2, points[2], points[3]);
                    g.DrawLine(p, points[4], points[5]);
                    p1.X = Conv2PointX(sxges) + 5;
                    p1.Y = Conv2PointY(yCoordsSorted[0] + (syges - yCoordsSorted[0]) / 2);
                    // The vertical label is rotated 90° and placed 15 px right of the dimension
                    // line, halfway between the bottom and syges.
                    DrawStringAngle(ref g,ref b, (Math.Round(syges - yCoordsSorted[0])).ToString(), Conv2PointX(sxges) + 15, Conv2PointY(yCoordsSorted[0] + (syges - yCoordsSorted[0]) / 2),90);
                }
            }
        }

        /// <summary>
        /// Draws two chained dimensions. The bottom chain runs from the leftmost vertex x through
        /// every sorted cut x-edge, and the left chain runs from the lowest vertex y through every
        /// sorted cut y-edge. Each non-zero gap gets a rounded label.
        /// </summary>
        public void DrawMetricsRect(ref Graphics g, ref Pen p,ref SolidBrush b)
        {
            // One tick for the outline's extreme plus two per cut. The same count serves both
            // chains because the x and y edge arrays have equal length.
            int numberOfPoints = rectIndex * 2 + 1;
            Point[,] points = new Point[numberOfPoints, 2];
            Point A = new Point();
            Point B = new Point();
            Point C = new Point();
            Font nFont = new Font("Courier", 9);
            int abstand = 20;
            int abstandY = 20;

            // Runs only when the last cut is finished with width and height of at least 1 unit.
            // SortXCoordsRect and SortYCoordsRect read every cut row, so an unfinished cut would
            // put its zero corner into the chain.
            if (rectIndex > 0 && coordinateIndex > 0 && rectArray[rectIndex-1,2] - rectArray[rectIndex-1,0] >= 1 && rectArray[rectIndex-1,1] - rectArray[rectIndex-1,3] >= 1)
            {
                SortXCoords();
                SortXCoordsRect();
                SortYCoords();
                SortYCoordsRect();
                // The horizontal chain lies abstand (20 world units) below the lowest vertex and
                // spans from the leftmost vertex to the rightmost cut edge.
                int height_ = Conv2PointY(yCoordsSorted[0] - abstand);
                A.X = Conv2PointX(xCoordsSorted[0]);
                A.Y = height_;
                B.X = Conv2PointX(xCoordsSortedRect[xCoordsSortedRect.Length-1]);
                B.Y = height_;
                g.DrawLine(p, A, B);
                points[0, 0].X = Conv2PointX(xCoordsSorted[0]);
                points[0, 0].Y = height_ + 5;
                points[0, 1].X = Conv2PointX(xCoordsSorted[0]);
                points[0, 1].Y = height_ - 5;

                for (int i = 0; i < xCoordsSortedRect.Length; i++)
                {
                    points[1 + i, 0].X = points[1 + i, 1].X = Conv2PointX(xCoordsSortedRect[i]);
                    points[1 + i, 0].Y = height_ + 5;
                    points[1 + i, 1].Y = height_ - 5;
                }

                for (int i = 0; i < numberOfPoints; i++)
                {
                    g.DrawLine(p, points[i, 0], points[i, 1]);
                }

                // The first gap runs from the outline's left edge to the first cut edge; later
                // gaps lie between consecutive edges. Example: left edge 0 and cuts spanning 10–30
                // and 25–50 sort to 10, 25, 30, 50 and give labels 10, 15, 5, 20. Coinciding edges
                // give 0 and are skipped.
                double length = xCoordsSortedRect[0] - xCoordsSorted[0];
                C.X = Conv2PointX(xCoordsSorted[0] + (length/2)) - 12;
                C.Y = Conv2PointY(yCoordsSorted[0] - abstand) - 15;
               
                if (length != 0)
                {
                    g.DrawString(Math.Round(length).ToString(), nFont, b, C);
                }

                for (int i = 0; i < xCoordsSortedRect.Length - 1; i++)
                {
                    length = xCoordsSortedRect[i + 1] - xCoordsSortedRect[i];
                    if (length != 0)
                    {
                        C.X = Conv2PointX(xCoordsSortedRect[i] + (length / 2)) - 12;
                        C.Y = Conv2PointY(yCoordsSorted[0] - abstand) - 15;
                        g.DrawString(Math.Round(length).ToString(), nFont, b, C);
                    }
                }

                //----------------------------------------------------------------------------------

                int width_ = Conv2PointX(xCoordsSorted[0] - abstandY);

                // The vertical chain lies abstandY (20 world units) left of the leftmost vertex
                // and spans from the lowest vertex y to the highest cut edge.
                A.X = width_;
                A.Y = Conv2PointY(yCoordsSorted[0]);
                B.X = width_;
                B.Y = Conv2PointY(yCoordsSortedRect[yCoordsSortedRect.Length-1]);
                g.DrawLine(p, A, B);
                points[0, 0].X = width_+5;
                points[0, 0].Y = Conv2PointY(yCoordsSorted[0]);
                points[0, 1].X = width_-5;
                points[0, 1].Y = Conv2PointY(yCoordsSorted[0]);

                // The loop bound uses the x edge array, which has the same length, rectIndex * 2,
                // as the y edge array.
                for (int i = 0; i < xCoordsSortedRect.Length; i++)
                {
                    points[1 + i, 0].Y = points[1 + i, 1].Y = Conv2PointY(yCoordsSortedRect[i]);
                    points[1 + i, 0].X = width_ + 5;
                    points[1 + i, 1].X = width_ - 5;
                }

                for (int i = 0; i < numberOfPoints; i++)
                {
                    g.DrawLine(p, points[i, 0], points[i, 1]);
                }

                // The first vertical gap runs from the lowest vertex to the lowest cut edge; the
                // rest lie between consecutive sorted cut y-edges. Each label is drawn rotated
                // 90°.
                length = yCoordsSortedRect[0] - yCoordsSorted[0];
                if (length != 0)
                {
                    DrawStringAngle(ref g, ref b, Math.Round(length).ToString(), width_ + 15, Conv2PointY(yCoordsSorted[0]+(length/2)), 90);
                }

                for (int i = 0; i < xCoordsSortedRect.Length - 1; i++)
                {
                    length = yCoordsSortedRect[i + 1] - yCoordsSortedRect[i];
                    if (length != 0)
                    {
                        DrawStringAngle(ref g, ref b, Math.Round(length).ToString(), width_+15, Conv2PointY(yCoordsSortedRect[i]+length/2), 90);
                    }
                }
            }
        }

        /// <summary>
        /// While the mouse lies inside width × height (the parameters, not the fields), draws a
        /// full crosshair. With three or more vertices it also marks where the crosshair meets the
        /// outline's bounding box and labels the distances to the box edges.
        /// </summary>
        public void DrawMetricsRectDraft(ref Graphics g, ref Pen p, ref SolidBrush b,Point mPos,int width,int height)
        {
            Font nFont = new Font("Courier", 9);
            // Sorting happens before the bounds check. With few vertices the arrays are short, but
            // they are indexed only inside the coordinateIndex > 2 branch.
            SortXCoords();
            SortYCoords();
            double lenX,lenY;

            if (mPos.X > 0 && mPos.X < width && mPos.Y > 0 && mPos.Y < height)
            {
                g.DrawLine(p, 0, mPos.Y, width, mPos.Y);
                g.DrawLine(p, mPos.X, 0, mPos.X, height);
                //kleine linien
                if (coordinateIndex > 2)
                {
                    // Short ticks and 8 px circles mark the box's left and right x on the
                    // horizontal line, and its bottom and top y on the vertical line.
                    g.DrawLine(p, Conv2PointX(xCoordsSorted[0]), mPos.Y - 6, Conv2PointX(xCoordsSorted[0]), mPos.Y + 6);
                    g.DrawLine(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y - 6, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y + 6);
                    g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[0]), mPos.X + 6, Conv2PointY(yCoordsSorted[0]));
                    g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]), mPos.X + 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]));
                    g.DrawEllipse(p, Conv2PointX(xCoordsSorted[0]) - 4, mPos.Y - 4, 8, 8);
                    g.DrawEllipse(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) - 4, mPos.Y - 4, 8, 8);
                    g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[0]) - 4, 8, 8);
                    g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 4, 8, 8);

                    //Maße
                    double X = Conv2CoordX(mPos.X);
                    double Y = Conv2CoordY(mPos.Y);

                    // Distances are printed unrounded and only while the cursor lies strictly
                    // between the box edges. Example: a box from x 0 to 100 with the cursor at x
                    // 30 gives 30 on the left and 70 on the right, each centred over its span 15
                    // px above the line.
                    if (X > xCoordsSorted[0] && X < xCoordsSorted[xCoordsSorted.Length - 1])
                    {
                        lenX = X - xCoordsSorted[0];
                        g.DrawString(lenX.ToString(), nFont, b, Conv2PointX((xCoordsSorted[0] + lenX / 2)), mPos.Y - 15);
                        lenX = xCoordsSorted[xCoordsSorted.Length - 1] - X;
                        g.DrawString(lenX.ToString(), nFont, b, Conv2PointX((xCoordsSorted[xCoordsSorted.Length - 1] - lenX / 2)), mPos.Y - 15);
                    }
                    if (Y > yCoordsSorted[0] && Y < yCoordsSorted[yCoordsSorted.Length - 1])
                    {
                        lenY = Y - yCoordsSorted[0];
                        DrawStringAngle(ref g,ref b,lenY.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + lenY / 2), 90);
                        lenY = yCoordsSorted[yCoordsSorted.Length - 1] - Y;
                        DrawStringAngle(ref g, ref b, lenY.ToString(), mPos.X + 15, Conv2PointY((yCoordsSorted[yCoordsSorted.Length - 1] - lenY / 2)), 90);
                    }
                }
            }
        }

        /// <summary>
        /// Writes text with its origin at screen (x, y), rotated by angle degrees; on the y-down
        /// screen 90 reads downward. Afterwards it resets g's transform to the identity.
        /// </summary>
        public void DrawStringAngle(ref Graphics g, ref SolidBrush b, string str, double x, double y, double angle)
        {
            Font nFont = new Font("Courier", 9);
            g.TranslateTransform((float)x, (float)y);
            g.RotateTransform((float)angle);
            g.DrawString(str, nFont, b, 0, 0);
            g.ResetTransform();
        }

        /// <summary>
        /// Marks the centre of each finished cut with a diagonal cross of ±5 world units.
        /// GetCentroidRect writes xs and ys, so afterwards they hold the last cut's centre rather
        /// than the polygon's.
        /// </summary>
        public void DrawCentroidRect(ref Graphics g,ref Pen p)
        {
            int i = rectIndex;
            if(i > 0)
            {
                // Leaves out an unfinished last cut, as DrawCuts does.
                if (rectArray[rectIndex - 1, 2] == 0 && rectArray[rectIndex - 1, 3] == 0)
                {
                    i--;
                }

                for (int x = 0; x < i; x++)
                {
                    GetCentroidRect(x);
                    Point A = new Point();
                    Point B = new Point();
                    Point C = new Point();
                    Point D = new Point();
                    A.X = Conv2PointX(xs - 5);
                    A.Y = Conv2PointY(ys - 5);
                    C.X = Conv2PointX(xs + 5);
                    C.Y = Conv2PointY(ys + 5);
                    B.X = Conv2PointX(xs - 5);
                    B.Y = Conv2PointY(ys + 5);
                    D.X = Conv2PointX(xs + 5);
                    D.Y = Conv2PointY(ys - 5);
                    g.DrawLine(p, A, C);
                    g.DrawLine(p, B, D);
                    
                }
            }
        }

        /// <summary>
        /// Draws the rubber band only when the stored cursor is nonzero on both axes. A cursor at
        /// column 0 or row 0, as after Delete, draws nothing.
        /// </summary>
        public void DrawPolyNewVect(ref Graphics g, ref Pen p, ref SolidBrush b)
        {
            if (x != 0 && y != 0)
            {
                DrawLine(ref g, ref p, ref b);
            }
        }

        /// <summary>
        /// Draws a circle of radius 15 px centred on drawPoint and a 40 px line through its centre,
        /// vertical when rotated is true and horizontal otherwise. drawPoint is a struct copy, so
        /// moving it to the circle's top-left corner does not affect the caller.
        /// </summary>
        public void DrawAnchor(ref Graphics g, ref Pen p1, ref Pen p2, Point drawPoint, bool rotated)
        {
            Point Point1 = new Point();
            Point Point2 = new Point();
            int r = 15;
            int abstand = r + 5;

            Point1 = Point2 = drawPoint;
            drawPoint.X = drawPoint.X - r;
            drawPoint.Y = drawPoint.Y - r;
            if (rotated)
            {
                Point1.Y = Point1.Y + abstand;
                Point2.Y = Point2.Y - abstand;
            }
            else
            {
                Point1.X = Point1.X + abstand;
                Point2.X = Point2.X - abstand;
            }
            g.DrawLine(p1, Point1, Point2);
            
            g.DrawEllipse(p2, drawPoint.X, drawPoint.Y, r * 2, r * 2);
            
        }

        /// <summary>
        /// Draws an L-shaped mark from drawPoint: 10 px up and 10 px to the right.
        /// </summary>
        public void DrawNeedle(ref Graphics g, ref Pen p, Point drawPoint)
        {
            int laenge = 10;
            Point A = new Point();
            Point B = new Point();
            A = B = drawPoint;
            B.Y -= laenge;
            g.DrawLine(p, A, B);
            B.Y = drawPoint.Y;
            B.X += laenge;
            g.DrawLine(p, A, B);
        }

        /// <summary>
        /// Draws each needle with p2, then each anchor in rotated form. Both arrays must first be
        /// built by CalculateAnchors, since they are null before it runs.
        /// </summary>
        public void DrawAnchors(ref Graphics g, ref Pen p1, ref Pen p2)
        {
            for (int i = 0; i < needleCoords.Length; i++)
            {
                DrawNeedle(ref g, ref p2, needleCoords[i]);
            }

            for (int i = 0; i < anchorCoords.Length; i++)
            {
                DrawAnchor(ref g, ref p1, ref p2, anchorCoords[i], true);
            }
        }

        /// <summary>
        /// Replaces xCoordsSorted with the vertices' x values in ascending order; an empty polygon
        /// gives an empty array.
        /// </summary>
        public void SortXCoords()
        {
            xCoordsSorted = new double[coordinateIndex];
            for (int i = 0; i < coordinateIndex; i++)
            {
                xCoordsSorted[i] = coordinateArray[i, 0];
            }

            Array.Sort(xCoordsSorted);
        }

        /// <summary>
        /// Same as SortXCoords, for the vertices' y values.
        /// </summary>
        public void SortYCoords()
        {
            yCoordsSorted = new double[coordinateIndex];
            for (int i = 0; i < coordinateIndex; i++)
            {
                yCoordsSorted[i] = coordinateArray[i, 1];
            }

            Array.Sort(yCoordsSorted);
        }
        /// <summary>
        /// Gathers the left and right x of every cut row below rectIndex, including an unfinished
        /// last one, into a new ascending array of length rectIndex * 2.
        /// </summary>
        public void SortXCoordsRect()
        {
            xCoordsSortedRect = new double[rectIndex * 2];
            int count = 0;
            int index = 0;

            while (count < rectIndex * 2)
            {
                xCoordsSortedRect[count] = rectArray[index, 0];
                xCoordsSortedRect[count + 1] = rectArray[index, 2];
                count += 2;
                index++;
            }

            Array.Sort(xCoordsSortedRect);
        }

        /// <summary>
        /// Same as SortXCoordsRect, for the top and bottom y of every cut row.
        /// </summary>
        public void SortYCoordsRect()
        {
            yCoordsSortedRect = new double[rectIndex * 2];
            int count = 0;
            int index = 0;

            while (count < rectIndex * 2)
            {
                yCoordsSortedRect[count] = rectArray[index, 1];
                yCoordsSortedRect[count + 1] = rectArray[index, 3];
                count += 2;
                index++;
            }

            Array.Sort(yCoordsSortedRect);
        }

        /// <summary>
        /// Returns the angle in degrees, 0 to 180, between (xa, ya) and (xb, yb), from the
        /// arccosine of their normalised dot product. The result is negated when the first vector's
        /// components are both positive or both negative.
        /// </summary>
        public float GetAngle(double xa, double ya, double xb, double yb)
        {
            double dotP = DotProduct(xa, ya, xb, yb);
            double parts = Math.Sqrt(Math.Pow(xa, 2) + Math.Pow(ya, 2)) * Math.Sqrt(Math.Pow(xb, 2) + Math.Pow(yb, 2));

            // A zero-length vector would divide by zero. Its dot product is then 0 as well, so the
            // result becomes acos(0) = 90.
            if (parts == 0)
            {
                parts = 0.00001;
            }

            float winkel = (float)(180 / Math.PI * Math.Acos(dotP / parts));

            if (xa > 0 && ya > 0)
            {
                winkel = -winkel;
            }
            else if (xa < 0 && ya < 0)
            {
                winkel = -winkel;
            }
   
            return winkel;
        }

        private double DotProduct(double xa, double ya, double xb, double yb)
        {
            return (xa * xb + ya * yb);
        }

        /// <summary>
        /// Euclidean distance; swapping the endpoints does not change it. Example: (0, 0) to (3, 4)
        /// gives 5.
        /// </summary>
        public double CalculateDistance(double xa, double ya, double xb, double yb)
        {
            if(yb<ya || xb<xa)
            {
                Swap(ref xa, ref xb);
                Swap(ref ya, ref yb);
            }
            return Math.Sqrt(Math.Pow(xb - xa, 2) + Math.Pow(yb - ya, 2));
        }

        /// <summary>
        /// Applies the shoelace formula to the closed polygon. Each edge's cross term xa*yb - xb*ya
        /// adds to twice the area and, weighted by the edge's coordinate sums, to the centroid.
        /// Results go to xs, ys and the signed surfacearea; the centroid does not depend on the
        /// sign. Zero area (fewer than three or collinear vertices) divides by zero and gives NaN
        /// or infinity.
        /// </summary>
        public void GetCentroid()
        {
            double xa, ya, xb, yb;
            
            double sumx = 0;
            double sumy = 0; surfacearea = 0;

            for (int i = 0; i < coordinateIndex; i++)
            {
                // The last vertex pairs with vertex 0 to close the outline.
                if (i == coordinateIndex - 1)
                {
                    xa = coordinateArray[i, 0]; ya = coordinateArray[i, 1];
                    xb = coordinateArray[0, 0]; yb = coordinateArray[0, 1];
                }
                else
                {
                    xa = coordinateArray[i, 0]; ya = coordinateArray[i, 1];
                    xb = coordinateArray[i + 1, 0]; yb = coordinateArray[i + 1, 1];
                }

                surfacearea += xa * yb - xb * ya;  // Get Surface Area

                sumx += (xa * yb - xb * ya) * (xa + xb); // Calculate Centroid x
                sumy += (xa * yb - xb * ya) * (ya + yb); // Calculate Centroid y
            }
            // Example: the square (0,0),(2,0),(2,2),(0,2) gives cross terms 0, 4, 4, 0, so the
            // area is 4. sumx = 4*4 + 4*2 = 24, and 24 / (6*4) = 1; y works the same way, so the
            // centroid is (1, 1).
            surfacearea = surfacearea / 2;
            sumx = sumx / (6 * surfacearea);
            sumy = sumy / (6 * surfacearea);
            xs = sumx;
            ys = sumy;
        }

        /// <summary>
        /// Runs the same shoelace on the four corners of cut rectIndex; the parameter hides the
        /// field. The result is the rectangle's midpoint and overwrites xs and ys. The local
        /// surfacearea leaves the field unchanged. The corner order is clockwise in y-up, so the
        /// area is negative, which cancels in the division.
        /// </summary>
        public void GetCentroidRect(int rectIndex)
        {
            double xa, ya, xb, yb;
            double surfacearea = 0;
            double sumx = 0;
            double sumy = 0;

            double[] xArray = { rectArray[rectIndex,0], rectArray[rectIndex, 2], rectArray[rectIndex, 2], rectArray[rectIndex, 0] };
            double[] yArray = { rectArray[rectIndex, 1], rectArray[rectIndex, 1], rectArray[rectIndex, 3], rectArray[rectIndex, 3] };

            for (int i = 0; i < xArray.Length; i++)
            {
                if (i == xArray.Length - 1)
                {
                    xa = xArray[i]; ya = yArray[i];
                    xb = xArray[0]; yb = yArray[0];
                }
                else
                {
                    xa = xArray[i]; ya = yArray[i];
                    xb = xArray[i + 1]; yb = yArray[i + 1];
                }

                surfacearea += xa * yb - xb * ya;  // Get Surface Area

                sumx += (xa * yb - xb * ya) * (xa + xb); // Calculate Centroid x
                sumy += (xa * yb - xb * ya) * (ya + yb); // Calculate Centroid y
            }
            surfacearea = surfacearea / 2;
            sumx = sumx / (6 * surfacearea);
            sumy = sumy / (6 * surfacearea);
            xs = sumx;
            ys = sumy;
        }

        /// <summary>
        /// Gives the outline a force from its area and each finished cut a negative force at its
        /// centre, then searches for the pivot x and y where the summed moments cross zero, storing
        /// them in sxges and syges. Returns the net force divided by 1000, rounded to 2 places.
        /// Without a finished cut it copies the outline centroid and returns the outline force
        /// alone.
        /// </summary>
        public double  GetCentroidsAll()
        {
            double pivot = 0;
          
            double stepSize = 10;
            
            double m_vlinks = 0;
            double m_vrechts = 0;
            double m_links = 0;
            double m_rechts = 0;
            double ksxw,ksyw;
            double ksyForce = 0;

            int gesIndex = rectIndex + verstIndex;

            double[] sx = new double[gesIndex];
            double[] sy = new double[gesIndex];
            double[] force = new double[gesIndex];

            // Must run first, because it sets xs, ys and the surfacearea that GetForceKontur uses.
            GetCentroid();
            if (coordinateIndex > 2)
            {
                ksyForce = GetForceKontur();
            }

            // The search needs a finished last cut with both sides at least 1 unit long.
            if (gesIndex > 0 && rectArray[rectIndex - 1, 2] - rectArray[rectIndex - 1, 0] >= 1 && rectArray[rectIndex - 1, 1] - rectArray[rectIndex - 1, 3] >= 1)
            {
                // The outline centroid is saved here because GetCentroidRect below overwrites xs
                // and ys.
                ksxw = xs;
                ksyw = ys;

                for (int i = 0; i < rectIndex; i++)
                {
                    GetCentroidRect(i);
                    sx[i] = xs;
                    sy[i] = ys;
                }
            
                for (int i = 0; i < rectIndex; i++)
                {
                    double pfad;
                    // The product of two negative spans is the cut's positive area, scaled by
                    // 1/10000. Example: a 100 × 50 cut gives pfad 0.5; with dicke 10 and dichte 2
                    // the force is -(0.5 * 0.1 * 2000) = -100.
                    pfad = (rectArray[i, 0] - rectArray[i, 2]) * (rectArray[i, 3] - rectArray[i, 1])/10000;
                    force[i] = -(pfad*(dicke /100)*(dichte*1000));
                }

                //sxges
                double mostleft = GetMostLeft(0);
                double mostright = GetMostRight(0);

                // The search starts at the smallest vertex x with a step of 10 units. m_links and
                // m_rechts hold the moments at the previous pivot.
                pivot = mostleft;

                GetMoments(ref m_links, ref m_rechts, sx, force, pivot, ksxw, ksyForce, gesIndex);

                pivot = pivot + stepSize;

                // When the total moment changes sign between the previous and current pivot, the
                // step reverses and shrinks tenfold until it is at most 0.0001. Past ±100000 the
                // loop stops. Example: with a crossing at 23.4 and a start at 0, the pivot visits
                // 10, 20, 30, steps back by 1 to 23, then forward by 0.1 toward 23.4.
                while (Math.Abs(stepSize) > 0.0001)
                {
                    GetMoments(ref m_vlinks, ref m_vrechts, sx, force, pivot, ksxw, ksyForce, gesIndex);

                    double previousTotal = m_links + m_rechts;
                    double total = m_vlinks + m_vrechts;

                    if ((previousTotal >= 0 && total <= 0) || (previousTotal <= 0 && total >= 0))
                    {
                        stepSize = -stepSize;
                        stepSize = stepSize / 10;
                    }

                    //einschachteln
                    else if (pivot > 100000 || pivot < -100000)
                    {
                        //keine lösung
                        break;
                    }

                    pivot = pivot + stepSize;

                    m_links = m_vlinks;
                    m_rechts = m_vrechts;

                    // Reset here because GetMoments adds into its accumulators rather than
                    // assigning them.
                    m_vlinks = 0;
                    m_vrechts = 0;

                }

                // sxges changes only when the step shrank to the tolerance. After a stop at
                // ±100000 it keeps its previous value.
                if (Math.Abs(stepSize) <= 0.0001)
                {
                    sxges = pivot;
                }

                //symges
                double middle = 0;

                // Averages the cut centres (the zero slots beyond rectIndex included) with the
                // outline's y. If the average equals the outline's y, syges takes that y directly
                // without a search.
                for (int i = 0; i < gesIndex; i++)
                {
                    middle += sy[i];
                }
                middle += ksyw;
                middle = middle / (gesIndex + 1);

                if (middle != ksyw)
                {
                    stepSize = 10;

                    // The y search mirrors the x search from the lowest vertex y. Its sign tests
                    // are strict, so a total of exactly 0 does not reverse the step.
                    mostleft = GetMostLeft(1);
                    mostright = GetMostRight(1);

                    pivot = mostleft;

                    GetMoments(ref m_links, ref m_rechts, sy, force, pivot, ksyw, ksyForce, gesIndex);

                    pivot = pivot + stepSize;

                    while (Math.Abs(stepSize) > 0.0001)
                    {
                        GetMoments(ref m_vlinks, ref m_vrechts, sy, force, pivot, ksyw, ksyForce, gesIndex);

                        double previousTotal = m_links + m_rechts;
                        double total = m_vlinks + m_vrechts;

                        if ((previousTotal > 0 && total < 0) || (previousTotal < 0 && total > 0))
                        {
                            stepSize = -stepSize;
                            stepSize = stepSize / 10;
                        }
                        else if (pivot > 100000 || pivot < -100000)
                        {
                            if (previousTotal < total)
                            {
                                break;
                            }
                            else
                            {
                                break;
                            }
                        }

                        pivot = pivot + stepSize;

                        m_links = m_vlinks;
                        m_rechts = m_vrechts;

                        m_vlinks = 0;
                        m_vrechts = 0;

                    }
                    // syges changes only when the step shrank to the tolerance.
                    if (Math.Abs(stepSize) <= 0.0001)
                    {
                        syges = pivot;
                    }
                }
                else
                {
                    syges = ksyw;
                }

                // After both searches, each cut's negative force is added to the outline force,
                // giving the net force returned below.
                for (int i = 0; i < gesIndex; i++)
                {
                    ksyForce += force[i];
                }
            }
            else
            {
                sxges = xs;
                syges = ys;
            }
            return Math.Round(ksyForce / 1000, 2);
        }

        /// <summary>
        /// For each item and for the outline (ksx, kforce), adds force × (position − v) / 100 to
        /// m_vlinks when the position is left of v, or to m_vrechts when it is right. An item
        /// exactly at v adds nothing. Both accumulators must be zero on entry. Example: force -100
        /// at 150 with v 100 adds -50 to m_vrechts.
        /// </summary>
        public void GetMoments(ref double m_vlinks, ref double m_vrechts,double[] sx, double[] force, double v, double ksx, double kforce, int gesIndex)
        {
            double entfernung;
            for (int i = 0; i < gesIndex; i++)
            {
                if (sx[i] < v)
                {
                    entfernung = (sx[i] - v) / 100;
                    m_vlinks = m_vlinks + force[i] * entfernung;
                }
                else if (sx[i] > v)
                {
                    entfernung = (sx[i] - v) / 100;
                    m_vrechts = m_vrechts + force[i] * entfernung;
                }
            }

            if (ksx < v)
            {
                entfernung = (ksx - v) / 100;
                m_vlinks = m_vlinks + kforce * entfernung;
            }
            else if (ksx > v)
            {
                entfernung = (ksx - v) / 100;
                m_vrechts = m_vrechts + kforce * entfernung;
            }
        }

        /// <summary>
        /// Multiplies the signed surfacearea from the last GetCentroid by dicke / 1000000 and by
        /// dichte * 1000. Example: area 20000, dicke 10 and dichte 2 give volume 0.2 and mass
        /// factor 2000, so 400.
        /// </summary>
        public double GetForceKontur()
        {
            double volumen = surfacearea * (dicke) / 1000000;
            double masse = dichte * 1000;
            return masse * volumen;
        }

        /// <summary>
        /// Smallest value in vertex column index (0 for x, 1 for y), or 0 when there are no
        /// vertices.
        /// </summary>
        public double GetMostLeft(int index)
        {
            double[] tmpArray = new double[coordinateIndex];
            if (coordinateIndex > 0)
            {
                for (int i = 0; i < coordinateIndex; i++)
                {
                    tmpArray[i] = coordinateArray[i, index];
                }

                Array.Sort(tmpArray);
                return tmpArray[0];
            }
            return 0;
        }

        /// <summary>
        /// Largest value in vertex column index (0 for x, 1 for y), or 0 when there are no
        /// vertices.
        /// </summary>
        public double GetMostRight(int index)
        {
            double[] tmpArray = new double[coordinateIndex];
            if (coordinateIndex > 0)
            {
                for (int i = 0; i < coordinateIndex; i++)
                {
                    tmpArray[i] = coordinateArray[i, index];
                }

                Array.Sort(tmpArray);
                return tmpArray[tmpArray.Length - 1];
            }
            return 0;
        }

        /// <summary>
        /// Splits the outline's bounding box into xCount × yCount cells and places a needle, in
        /// screen pixels, at each cell centre, row by row from the lowest y. Needles within half a
        /// cell of (sxges, syges) are set to (0, 0) along with their array neighbours. All three
        /// anchors stay at (0, 0). Needs at least one vertex and returns true.
        /// </summary>
        public bool CalculateAnchors(int xCount, int yCount)
        {
            double length, height;
            double disX, disY;
            double start = 10;

            double[] pointX = new double[xCount + 1];
            double[] pointY = new double[yCount + 1];

            anchorCoords = new Point[3];
            for (int i = 0; i < 3; i++)
            {
                anchorCoords[i] = new Point();
            }

            needleCoords = new Point[xCount * yCount];
            for (int i = 0; i < xCount * yCount; i++)
            {
                needleCoords[i] = new Point();
            }

            SortXCoords();
            SortYCoords();


            length = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];
            height = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];

            disX = length / xCount;
            disY = height / yCount;

            // The half-cell offset centres each needle. Example: x from 0 to 100 with xCount 4
            // gives disX 25 and columns at 12.5, 37.5, 62.5, 87.5.
            start = disX / 2;

            //calc grid points for needles               
            for (int i = 0; i <= xCount; i++)
            {
                pointX[i] = start + xCoordsSorted[0] + (i * disX);
            }

            start = disY / 2;
            for (int i = 0; i <= yCount; i++)
            {
                pointY[i] = start + yCoordsSorted[0] + (i * disY);
            }

            //as counter for wich y-point
            int counter = 0;
            int yPoint = 0;

            // Needle i sits in column i % xCount and in row yPoint, which advances every xCount
            // needles.
            for (int i = 0; i < needleCoords.Length; i++)
            {
                if (i > 0 && i % xCount == 0)
                {
                    yPoint++;
                }

                if (pointY[yPoint] >= syges - (disY / 2) && pointY[yPoint] <= syges + (disY / 2) && pointX[i % xCount] >= sxges - (disX / 2) && pointX[i % xCount] <= sxges + (disX / 2))
                {
                    // The matching needle and the entries just before and after it (clamped to the
                    // array) are zeroed, and i++ skips the next entry so it is not refilled. These
                    // neighbours are adjacent in the array and may lie at the end of the previous
                    // row or the start of the next.
                    needleCoords[i].X = needleCoords[Math.Max(i - 1, 0)].X = needleCoords[Math.Min(i + 1, needleCoords.Length - 1)].X = 0;
                    needleCoords[i].Y = needleCoords[Math.Max(i - 1, 0)].Y = needleCoords[Math.Min(i + 1, needleCoords.Length - 1)].Y = 0;
                    i++;
                }
                else
                {
                    needleCoords[i].X = Conv2PointX(pointX[i % xCount]);
                    needleCoords[i].Y = Conv2PointY(pointY[yPoint]);
                }
            }
            return true;
        }
       
        /// <summary>
        /// Appends a vertex lengthL2 units from the last vertex, in the direction of the mouse. The
        /// mouse's world position is first snapped to the first and last vertex axes within
        /// catchStep; snapping to the last vertex's x or y makes the new edge exactly vertical or
        /// horizontal. Does nothing when there are no vertices.
        /// </summary>
        public void LengthToCoordinate(double lengthL2,Point mPos)
        {
            double distance;
            double X = Conv2CoordX(mPos.X);
            double Y = Conv2CoordY(mPos.Y);

            if (coordinateIndex >= 1)
            {
                if (X >= coordinateArray[0, 0] - catchStep && X <= coordinateArray[0, 0] + catchStep)
                {
                    X = coordinateArray[0, 0];
                }
                if (Y >= coordinateArray[0, 1] - catchStep && Y <= coordinateArray[0, 1] + catchStep)
                {
                    Y = coordinateArray[0, 1];
                }
                // The last-vertex checks run after the first-vertex ones, so the last vertex wins
                // when both match.
                if (coordinateIndex > 1)
                {
                    if (X >= coordinateArray[coordinateIndex - 1, 0] - catchStep && X <= coordinateArray[coordinateIndex - 1, 0] + catchStep)
                    {
                        X = coordinateArray[coordinateIndex - 1, 0];
                    }
                    if (Y >= coordinateArray[coordinateIndex - 1, 1] - catchStep && Y <= coordinateArray[coordinateIndex - 1, 1] + catchStep)
                    {
                        Y = coordinateArray[coordinateIndex - 1, 1];
                    }
                }
                // A mouse exactly on the last vertex gives a distance of 0, and the ratio below
                // becomes infinite or NaN.
                distance = Math.Sqrt(Math.Pow(X - coordinateArray[coordinateIndex - 1, 0], 2) + Math.Pow(Y - coordinateArray[coordinateIndex - 1, 1], 2));//Distance Between Two Points
                // Scales the mouse offset to the requested length. Example: last vertex (0, 0) and
                // mouse (30, 40) give distance 50; with lengthL2 100 the ratio is 2 and the new
                // vertex is (60, 80).
                double verh = lengthL2 / distance;
                double lenX = X - coordinateArray[coordinateIndex - 1, 0];
                double lenY = Y - coordinateArray[coordinateIndex - 1, 1];
                coordinateArray[coordinateIndex, 0] = coordinateArray[coordinateIndex - 1, 0] + lenX * verh; //neuer x-Koordinate
                coordinateArray[coordinateIndex, 1] = coordinateArray[coordinateIndex - 1, 1] + lenY * verh; //neuer y-Koordinate
                coordinateIndex++;
            }
        }

        /// <summary>
        /// Stores the cursor in screen pixels for the rubber band. Each axis is snapped, first to
        /// the first vertex and then to the last, when its world value is within catchStep; the
        /// snapped world value is converted back to pixels. It uses the height stored by an earlier
        /// call.
        /// </summary>
        public void NewCoordinateLine(double x,double y)
        {
            this.x = x;
            this.y = y;
            if (coordinateIndex >= 1)
            {
                double X = Conv2CoordX(x);
                double Y = Conv2CoordY(y);
                if (X >= coordinateArray[0, 0] - catchStep && X <= coordinateArray[0, 0] + catchStep)
                {
                    this.x = Conv2PointX(coordinateArray[0, 0]);
                }    
                if (Y >= coordinateArray[0, 1] - catchStep && Y <= coordinateArray[0, 1] + catchStep)
                {
                    this.y = Conv2PointY(coordinateArray[0, 1]);
                }
                if (coordinateIndex > 1)
                {
                    if (X >= coordinateArray[coordinateIndex - 1, 0] - catchStep && X <= coordinateArray[coordinateIndex - 1, 0] + catchStep)
                    {
                        this.x = Conv2PointX(coordinateArray[coordinateIndex - 1, 0]);
                    }
                    if (Y >= coordinateArray[coordinateIndex - 1, 1] - catchStep && Y <= coordinateArray[coordinateIndex - 1, 1] + catchStep)
                    {
                        this.y = Conv2PointY(coordinateArray[coordinateIndex - 1, 1]);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the viewport size, then looks for the first vertex whose screen position is
        /// within ±5 px of (x, y) on both axes. On a hit it records that index in moveCoord and
        /// returns true; otherwise it returns false and leaves moveCoord unchanged.
        /// </summary>
        public bool MoveCoordinateTest(double x,double y,double Width,double Height)
        {
            width = Width;
            height = Height;
            for (int i = 0; i < coordinateIndex; i++)
            {
                if (x >= Conv2PointX(coordinateArray[i, 0]) - 5 && x <= Conv2PointX(coordinateArray[i, 0]) + 5 && y >= Conv2PointY(coordinateArray[i, 1]) - 5 && y <= Conv2PointY(coordinateArray[i, 1]) + 5)
                {
                    moveCoord = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hit-tests the same ±5 px box without storing moveCoord. On a hit, MarkerArray[0] gets
        /// the vertex position minus 3 px; on a miss, only its X is set to 0.
        /// </summary>
        public bool MoveCoordinateTest(double x, double y, ref Point[] MarkerArray)
        {
            for (int i = 0; i < coordinateIndex; i++) 
            {
                if (x >= Conv2PointX(coordinateArray[i, 0]) - 5 && x <= Conv2PointX(coordinateArray[i, 0]) + 5 && y >= Conv2PointY(coordinateArray[i, 1]) - 5 && y <= Conv2PointY(coordinateArray[i, 1]) + 5)
                {
                    MarkerArray[0].X = Conv2PointX(coordinateArray[i, 0]) - 3;
                    MarkerArray[0].Y = Conv2PointY(coordinateArray[i, 1]) - 3;
                    return true;
                }
            }
            MarkerArray[0].X = 0;
            return false;
        }
        
        /// <summary>
        /// Moves vertex moveCoord to the cursor's world position, then snaps it axis by axis to its
        /// previous and next neighbours within catchStep. The neighbours wrap: vertex 0's previous
        /// is the last vertex, and the last vertex's next is vertex 0. The next-neighbour checks
        /// run later and win when both match; every test uses the unsnapped position.
        /// </summary>
        public void MoveCoordinate(double x, double y, double Width, double Height)
        {
            width = Width;
            height = Height;

            if (coordinateIndex >= 1)
            {
                double X = Conv2CoordX(x);
                double Y = Conv2CoordY(y);

                coordinateArray[moveCoord, 0] = X;
                coordinateArray[moveCoord, 1] = Y;

                if (moveCoord > 0)
                {
                    if (X >= coordinateArray[moveCoord - 1, 0] - catchStep && X <= coordinateArray[moveCoord - 1, 0] + catchStep)
                    {
                        coordinateArray[moveCoord, 0] = coordinateArray[moveCoord - 1, 0];
                    }
                    if (Y >= coordinateArray[moveCoord - 1, 1] - catchStep && Y <= coordinateArray[moveCoord - 1, 1] + catchStep)
                    {
                        coordinateArray[moveCoord, 1] = coordinateArray[moveCoord - 1, 1];
                    }
                }
                else
                {
                    if (X >= coordinateArray[coordinateIndex - 1, 0] - catchStep && X <= coordinateArray[coordinateIndex - 1, 0] + catchStep)
                    {
                        coordinateArray[moveCoord, 0] = coordinateArray[coordinateIndex - 1, 0];
                    }
                    if (Y >= coordinateArray[coordinateIndex - 1, 1] - catchStep && Y <= coordinateArray[coordinateIndex - 1, 1] + catchStep)
                    {
                        coordinateArray[moveCoord, 1] = coordinateArray[coordinateIndex - 1, 1];
                    }
                }
                if (moveCoord < coordinateIndex - 1)
                {
                    if (X >= coordinateArray[moveCoord + 1, 0] - catchStep && X <= coordinateArray[moveCoord + 1, 0] + catchStep)
                    {
                        coordinateArray[moveCoord, 0] = coordinateArray[moveCoord + 1, 0];
                    }
                    if (Y >= coordinateArray[moveCoord + 1, 1] - catchStep && Y <= coordinateArray[moveCoord + 1, 1] + catchStep)
                    {
                        coordinateArray[moveCoord, 1] = coordinateArray[moveCoord + 1, 1];
                    }
                }
                else
                {
                    if (X >= coordinateArray[0, 0] - catchStep && X <= coordinateArray[0, 0] + catchStep)
                    {
                        coordinateArray[moveCoord, 0] = coordinateArray[0, 0];
                    }
                    if (Y >= coordinateArray[0, 1] - catchStep && Y <= coordinateArray[0, 1] + catchStep)
                    {
                        coordinateArray[moveCoord, 1] = coordinateArray[0, 1];
                    }
                }
            }
        }

        /// <summary>
        /// Stores the viewport size and appends a vertex while fewer than 100 exist; calls at
        /// capacity are ignored. Later vertices come from (x, y), snapped to the first and then the
        /// last vertex.
        /// </summary>
        public void AddCoordinate(double x,double y, double Width, double Height)
        {
            width = Width;
            height = Height;
            if (coordinateIndex < 100)
            {
                if (coordinateIndex >= 1)
                {
                    double X = Conv2CoordX(x);
                    double Y = Conv2CoordY(y);

                    coordinateArray[coordinateIndex, 0] = X;
                    coordinateArray[coordinateIndex, 1] = Y;
                    if (X >= coordinateArray[0, 0] - catchStep && X <= coordinateArray[0, 0] + catchStep)
                    {
                        coordinateArray[coordinateIndex, 0] = coordinateArray[0, 0];
                    }
                    if (Y >= coordinateArray[0, 1] - catchStep && Y <= coordinateArray[0, 1] + catchStep)
                    {
                        coordinateArray[coordinateIndex, 1] = coordinateArray[0, 1];
                    }
                    if (coordinateIndex > 1)
                    {
                        if (X >= coordinateArray[coordinateIndex - 1, 0] - catchStep && X <= coordinateArray[coordinateIndex - 1, 0] + catchStep)
                        {
                            coordinateArray[coordinateIndex, 0] = coordinateArray[coordinateIndex - 1, 0];
                        }
                        if (Y >= coordinateArray[coordinateIndex - 1, 1] - catchStep && Y <= coordinateArray[coordinateIndex - 1, 1] + catchStep)
                        {
                            coordinateArray[coordinateIndex, 1] = coordinateArray[coordinateIndex - 1, 1];
                        }
                    }
                }
                else
                {
                    // The first vertex comes from the cursor stored by NewCoordinateLine, not from
                    // the x and y arguments.
                    coordinateArray[coordinateIndex, 0] = Conv2CoordX(this.x);
                    coordinateArray[coordinateIndex, 1] = Conv2CoordY(this.y);
                }
                coordinateIndex++;
            }
        }

        /// <summary>
        /// With three or more vertices, finds an edge whose screen midpoint lies within ±50 px of
        /// (x, y); later edges override earlier ones and the closing edge is tested last. With here
        /// true it inserts a vertex after that edge. Otherwise it returns the midpoint minus 3 px
        /// and writes the edge's screen endpoints to points[1] and points[2]. Returns (0, 0) when
        /// inserting or when no edge matches.
        /// </summary>
        public Point NewCoordinate(double x,double y,bool here, ref Point[] points)
        {
            Point tmp = new Point(0,0);
            int n;
            // Int32.MaxValue marks that no edge was found; it fails every comparison with
            // coordinateIndex below.
            int edge = Int32.MaxValue;

            if (coordinateIndex > 2)
            {
                for (n = 0; n < coordinateIndex - 1; n++)
                {
                    double dis_x = Math.Abs(Conv2PointX(coordinateArray[n, 0] + ((coordinateArray[n + 1, 0] - coordinateArray[n, 0]) / 2)));
                    double dis_y = Math.Abs(Conv2PointY(coordinateArray[n, 1] + ((coordinateArray[n + 1, 1] - coordinateArray[n, 1]) / 2)));
                    if (x >= (dis_x - 50) && x <= (dis_x + 50) && y >= (dis_y - 50) && y <= (dis_y + 50))
                    {
                        edge = n;
                    }                    
                }
                double disX = Math.Abs(Conv2PointX(coordinateArray[coordinateIndex - 1, 0] + ((coordinateArray[0, 0] - coordinateArray[coordinateIndex - 1, 0]) / 2)));
                double disY = Math.Abs(Conv2PointY(coordinateArray[coordinateIndex - 1, 1] + ((coordinateArray[0, 1] - coordinateArray[coordinateIndex - 1, 1]) / 2)));
                if (x >= (disX - 50) && x <= (disX + 50) && y >= (disY - 50) && y <= (disY + 50))
                {
                    edge = coordinateIndex - 1;
                }

                if (here && edge < coordinateIndex)
                {
                    // Shifts every vertex after edge up one slot to make room at edge + 1.
                    for (n = coordinateIndex; n > edge; n--)
                    {
                        coordinateArray[n, 0] = coordinateArray[n - 1, 0];
                        coordinateArray[n, 1] = coordinateArray[n - 1, 1];
                    }
                    coordinateIndex++;
                    // The inserted vertex is snapped against vertex 0 and against the entry at
                    // coordinateIndex - 2, read after the count was raised.
                    double X = Conv2CoordX(x);
                    double Y = Conv2CoordY(y);

                    coordinateArray[edge + 1, 0] = X;
                    coordinateArray[edge + 1, 1] = Y;
                    if (X >= coordinateArray[0, 0] - catchStep && X <= coordinateArray[0, 0] + catchStep)
                    {
                        coordinateArray[edge + 1, 0] = coordinateArray[0, 0];
                    }
                    if (Y >= coordinateArray[0, 1] - catchStep && Y <= coordinateArray[0, 1] + catchStep)
                    {
                        coordinateArray[edge + 1, 1] = coordinateArray[0, 1];
                    }
                    if (coordinateIndex > 1)
                    {
                        if (X >= coordinateArray[coordinateIndex - 2, 0] - catchStep && X <= coordinateArray[coordinateIndex - 2, 0] + catchStep)
                        {
                            coordinateArray[edge + 1, 0] = coordinateArray[coordinateIndex - 2, 0];
                        }
                        if (Y >= coordinateArray[coordinateIndex - 2, 1] - catchStep && Y <= coordinateArray[coordinateIndex - 2, 1] + catchStep)
                        {
                            coordinateArray[edge + 1, 1] = coordinateArray[coordinateIndex - 2, 1];
                        }
                    }
                }
                else if (edge < coordinateIndex - 1)
                {
                    tmp.X = Math.Abs(Conv2PointX(coordinateArray[edge, 0] + ((coordinateArray[edge + 1, 0] - coordinateArray[edge, 0]) / 2)))-3;
                    tmp.Y = Math.Abs(Conv2PointY(coordinateArray[edge, 1] + ((coordinateArray[edge + 1, 1] - coordinateArray[edge, 1]) / 2)))-3;
                    points[1].X = Conv2PointX(coordinateArray[edge, 0]);
                    points[1].Y = Conv2PointY(coordinateArray[edge, 1]);
                    points[2].X = Conv2PointX(coordinateArray[edge + 1, 0]);
                    points[2].Y = Conv2PointY(coordinateArray[edge + 1, 1]);
                }
                else if (edge == coordinateIndex - 1)
                {
                    // The closing edge uses vertex 0 as its second endpoint.
                    tmp.X = Math.Abs(Conv2PointX(coordinateArray[edge, 0] + ((coordinateArray[0, 0] - coordinateArray[edge, 0]) / 2)))-3;
                    tmp.Y = Math.Abs(Conv2PointY(coordinateArray[edge, 1] + ((coordinateArray[0, 1] - coordinateArray[edge, 1]) / 2)))-3;
                    points[1].X = Conv2PointX(coordinateArray[edge, 0]);
                    points[1].Y = Conv2PointY(coordinateArray[edge, 1]);
                    points[2].X = Conv2PointX(coordinateArray[0, 0]);
                    points[2].Y = Conv2PointY(coordinateArray[0, 1]);
                }
            }
            return tmp;
        }

        /// <summary>
        /// Removes vertex moveCoord by copying every other vertex down in order, then lowers the
        /// count. moveCoord should come from a recent MoveCoordinateTest. Example: A, B, C, D with
        /// moveCoord 1 become A, C, D.
        /// </summary>
        public void DelCoordinate()
        {
            int i = 0;
            int target = 0;
            while(i < coordinateIndex)
            {
                if(i != moveCoord)
                {
                    coordinateArray[target, 0] = coordinateArray[i, 0];
                    coordinateArray[target, 1] = coordinateArray[i, 1];
                    target++;
                }
                i++;
            }
            coordinateIndex--;
        }

        /// <summary>
        /// Replaces the outline with a rectangle given in world units. For positive sizes the
        /// corners run counter-clockwise in y-up from the bottom-left, so GetCentroid gives a
        /// positive area. Rows beyond index 3 are ignored because the count becomes 4.
        /// </summary>
        public void NewRectangle(double x, double y,double rWidth,double rHeight)
        {
            coordinateArray[0, 0] = x;
            coordinateArray[0, 1] = y;
            coordinateArray[1, 0] = x + rWidth;
            coordinateArray[1, 1] = y;
            coordinateArray[2, 0] = x + rWidth;
            coordinateArray[2, 1] = y + rHeight;
            coordinateArray[3, 0] = x;
            coordinateArray[3, 1] = y + rHeight;
            coordinateIndex = 4;
        }

        /// <summary>
        /// Starts a cut at the cursor's world position. The far corner keeps whatever [2] and [3]
        /// the row held; after Delete these are 0, which marks the cut as unfinished.
        /// </summary>
        public void NewCutStart(double x,double y)
        {
            rectBaseX = Conv2CoordX(x);
            rectBaseY = Conv2CoordY(y);
            if (rectIndex < 20)
            {
                rectArray[rectIndex, 0] = rectBaseX;
                rectArray[rectIndex, 1] = rectBaseY;
                rectIndex++;
            }
            else
            {
                // Once 20 cuts exist, the next start reuses row 0 and the count drops to 1.
                rectArray[0, 0] = rectBaseX;
                rectArray[0, 1] = rectBaseY;
                rectIndex = 1;
            }
        }

        /// <summary>
        /// Finishes the current cut between the drag start and (x, y), ordering the corners so that
        /// [0]/[2] are left/right and [1]/[3] are top/bottom whatever the drag direction. A drag
        /// with zero width or zero height writes nothing. Needs NewCutStart first, because it
        /// writes row rectIndex - 1.
        /// </summary>
        public void NewCutEnd(double x,double y)
        {
            double lenX, lenY;
            double lX = Conv2CoordX(x);
            double lY = Conv2CoordY(y);

            lenX = lX - rectBaseX;
            lenY = lY - rectBaseY;

            //UpRight
            if (lenX > 0 && lenY > 0)
            {
                rectArray[rectIndex - 1, 0] = rectBaseX;
                rectArray[rectIndex - 1, 1] = lY;
                rectArray[rectIndex - 1, 2] = lX;
                rectArray[rectIndex - 1, 3] = rectBaseY;
            }

            //UpLeft
            else if (lenX < 0 && lenY > 0)
            {

                rectArray[rectIndex - 1, 0] = lX;
                rectArray[rectIndex - 1, 1] = lY;
                rectArray[rectIndex - 1, 2] = rectBaseX;
                rectArray[rectIndex - 1, 3] = rectBaseY;
            }

            //DownLeft
            else if (lenX < 0 && lenY < 0)
            {
                rectArray[rectIndex - 1, 0] = lX;
                rectArray[rectIndex - 1, 1] = rectBaseY;
                rectArray[rectIndex - 1, 2] = rectBaseX;
                rectArray[rectIndex - 1, 3] = lY;

            }

            //DownRight
            else if (lenX > 0 && lenY < 0)
            {
                rectArray[rectIndex - 1, 0] = rectBaseX;
                rectArray[rectIndex - 1, 1] = rectBaseY;
                rectArray[rectIndex - 1, 2] = lX;
                rectArray[rectIndex - 1, 3] = lY;
            }
        }

        /// <summary>
        /// Fills the outline with p using even-odd scanlines. For each row i below height, it
        /// intersects the world line y = i with every edge of the outline and the finished cuts,
        /// sorts the crossings, and draws a span between each pair at screen y = height - i. Cuts
        /// inside the outline add crossings, so they stay unfilled.
        /// </summary>
        public void GetZBuffer(ref Graphics g, ref Pen p, double height)
        {
            double stepSize = 1;   
            double z = 0;

            int xzIndex;

            // One extra closing point for the outline, plus five points (a closed ring) per cut.
            int totalLines = coordinateIndex + 1 + (rectIndex * 5);
           
            double[] nPolyArrayX = new double[totalLines];
            double[] nPolyArrayY = new double[totalLines];
            // Each entry holds the index just past one ring's last point, so edges never bridge
            // two rings.
            int[] nPolyArraySepa = new int[25];

            if (coordinateIndex > 2)
            {
                PopulatePolyArray(ref nPolyArrayX, ref nPolyArrayY, ref nPolyArraySepa);

                for (int i = 0; i < height; i++)
                {
                    xzIndex = GetZBufferLine(z, i, ref nPolyArrayX, ref nPolyArrayY, ref nPolyArraySepa);
                    if (xzIndex != 0)
                    {
                        double[] tmp = new double[xzIndex];
                        for (int j = 0; j < xzIndex; j++)
                        {
                            tmp[j] = intersectionArray[i, j];
                        }
                        Array.Sort(tmp);
                        // Spans use crossing pairs (0,1), (2,3) and so on; an odd trailing
                        // crossing gets no span.
                        for (int j = 0; j < xzIndex - 1; j += 2)
                        {
                            g.DrawLine(p, (float)tmp[j], (float)(height - i), (float)tmp[j + 1], (float)(height - i));
                        }
                    }
                    z += stepSize;
                }
            }
        }

        /// <summary>
        /// Writes into row zIndex of intersectionArray the screen x of each edge crossing at world
        /// height z, and returns how many it found. Edges are consecutive point pairs. The pair
        /// joining one ring's last point to the next ring's first point is skipped through the
        /// separator list. Horizontal edges add nothing.
        /// </summary>
        public int GetZBufferLine(double z, int zIndex, ref double[] nPolyArrayX, ref double[] nPolyArrayY, ref int[] nPolyArraySeparator)
        {
            double x1, y1, x2, y2, m, c;
            int index = 0, i, j = 0;

            for (i = 0; i < nPolyArrayX.Length - 1; i++)
            {
                // At the last point of the current ring, skips the bridge pair and moves on to the
                // next separator.
                if (i == nPolyArraySeparator[j] - 1 && nPolyArraySeparator[j] != 0)
                {
                    j++;
                    continue;
                }
                x1 = nPolyArrayX[i]; y1 = nPolyArrayY[i];
                x2 = nPolyArrayX[i + 1]; y2 = nPolyArrayY[i + 1];
                // Orders the endpoints so y1 is the higher one, which makes z >= y2 && z <= y1 the
                // range test.
                if (y1 < y2)
                {
                    Swap(ref x1, ref x2); Swap(ref y1, ref y2);
                }
                // A scanline through a vertex would be counted by both edges meeting there.
                // Nudging z by 0.001 avoids this, and the nudged z stays in effect for the rest of
                // this row.
                if (z == y1 || z == y2)
                {
                    z = (z + 0.001);
                }

                if (y1 != y2 && z >= y2 && z <= y1)
                {
                    if (x1 == x2)
                    {
                        intersectionArray[zIndex, index] = (Conv2PointX(x1));
                        index++;
                    }
                    else
                    {
                        // Solves y = m·x + c for x. Example: edge (0,0)-(10,20) at z 5 gives m = 2
                        // and c = 0 after the swap, so x = 2.5 before scaling.
                        m = (y1 - y2) / (x1 - x2);
                        c = y1 - m * x1;
                        intersectionArray[zIndex, index] = (Conv2PointX((z - c) / m));
                        index++;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Writes the outline as a closed ring, repeating vertex 0 at the end. If the last counted
        /// cut is at least 1 unit on both sides, it then writes each counted cut as a five-point
        /// closed ring. The separator list records the index just past each ring.
        /// </summary>
        private void PopulatePolyArray(ref double[] nPolyArrayX, ref double[] nPolyArrayY, ref int[] nPolyArraySeparator)
        {
            int i;
            int cutCount = rectIndex;

            // first do the main polygon
            for (i = 0; i <= coordinateIndex; i++)
            {
                if(i == coordinateIndex)
                {
                    nPolyArrayX[i] = coordinateArray[0, 0];
                    nPolyArrayY[i] = coordinateArray[0, 1];
                }
                else
                {
                    nPolyArrayX[i] = coordinateArray[i, 0];
                    nPolyArrayY[i] = coordinateArray[i, 1];
                }
            }
            // store the seperator
            nPolyArraySeparator[0] = i;

            if (rectIndex > 0)
            {
                // An unfinished last cut is left out of the rings.
                if (rectArray[rectIndex - 1, 2] == 0 && rectArray[rectIndex - 1, 3] == 0)
                {
                    cutCount--;
                }

                if (cutCount > 0 && rectArray[cutCount - 1, 2] - rectArray[cutCount - 1, 0] >= 1 && rectArray[cutCount  - 1, 1] - rectArray[cutCount - 1,3] >= 1)
                {
                    // next populate the rectangle(s)
                    int j = 0;
                    // Each pass writes one five-point ring; the loop stops after cutCount rings.
                    while (i < coordinateIndex + (cutCount * 5))
                    {
                        nPolyArraySeparator[j] = i;
                        nPolyArrayX[i] = rectArray[j, 0]; nPolyArrayY[i] = rectArray[j, 1];
                        nPolyArrayX[i + 1] = rectArray[j, 2]; nPolyArrayY[i + 1] = rectArray[j, 1];
                        nPolyArrayX[i + 2] = rectArray[j, 2]; nPolyArrayY[i + 2] = rectArray[j, 3];
                        nPolyArrayX[i + 3] = rectArray[j, 0]; nPolyArrayY[i + 3] = rectArray[j, 3];
                        nPolyArrayX[i + 4] = rectArray[j, 0]; nPolyArrayY[i + 4] = rectArray[j, 1];
                        i += 5;
                        j++;
                    }
                    nPolyArraySeparator[j] = i;
                }
            }
        }
        
        private void Swap(ref double x, ref double y)
        {
            double tempP;
            tempP = x;
            x = y;
            y = tempP;
        }

        /// <summary>
        /// World x to screen pixel: multiplies by scaleFactor and rounds, with halves going to the
        /// even integer. Example: 10.3 at scale 2 gives 21.
        /// </summary>
        public int Conv2PointX(double x)
        {
            return (int)Math.Round(x * scaleFactor);
        }

        /// <summary>
        /// Mirrors y around height, then scales. Example: height 500, scale 1 and y 100 give 400.
        /// </summary>
        public int Conv2PointY(double y)
        {
            return (int)Math.Round(((height -y) * scaleFactor));
        }

        /// <summary>
        /// Inverse of Conv2PointX, without rounding.
        /// </summary>
        public double Conv2CoordX(double x)
        {
            return (x / scaleFactor);
        }

        /// <summary>
        /// Inverse of Conv2PointY. Example: 400 with height 500 and scale 1 gives back 100.
        /// </summary>
        public double Conv2CoordY(double y)
        {
            return (height - y / scaleFactor);
        }

        /// <summary>
        /// Rebuilds coordinateArrayPoints as the screen positions of the current vertices.
        /// </summary>
        public void Conv2PointAll()
        {
            coordinateArrayPoints = new Point[coordinateIndex];
            for (int i = 0; i < coordinateIndex; i++)
            {
                coordinateArrayPoints[i] = new Point();
            }
            for (int i = 0; i < coordinateIndex; i++)
            {
                coordinateArrayPoints[i].X = Conv2PointX(coordinateArray[i,0]);
                coordinateArrayPoints[i].Y = Conv2PointY(coordinateArray[i,1]);
            }
        }

        /// <summary>
        /// Empties the outline and the cuts and resets the view state, cursor and drag start.
        /// catchStep becomes 10 and scaleFactor becomes 1. sxges, syges, dichte, dicke, verstIndex,
        /// rectHighlight and the anchor arrays keep their values.
        /// </summary>
        public void Delete()
        {
            coordinateIndex = 0;
            rectIndex = 0;
            rectCenterCoordsIndex = 0;
            width = 0;
            height = 0;
            xs = 0;
            ys = 0;
            catchStep = 10;
            scaleFactor = 1;
            moveCoord = 0;
            x = 0;
            y = 0;
            rectBaseX = 0;
            rectBaseY = 0;

            Array.Clear(coordinateArray, 0, coordinateArray.Length);
            Array.Clear(rectArray, 0, rectArray.Length);
            Array.Clear(pixelArray, 0, pixelArray.Length);
            Array.Clear(intersectionArray, 0, intersectionArray.Length);
            Array.Clear(rectCenterCoords, 0, rectCenterCoords.Length);
        }

        /// <summary>
        /// Shifts every vertex by (dx, dy) world units. Cuts shift too only when the last cut's far
        /// corner is nonzero on both axes; otherwise every cut stays in place.
        /// </summary>
        public void MoveKont(double dx, double dy)
        {
            for (int i = 0; i < coordinateIndex; i++)
            {
                coordinateArray[i, 0] += dx;
                coordinateArray[i, 1] += dy;
            }
            if (rectIndex > 0 && (rectArray[rectIndex - 1, 2] != 0 && rectArray[rectIndex - 1, 3] != 0))
            {
                for (int i = 0; i < rectIndex; i++)
                {
                    rectArray[i, 0] += dx;
                    rectArray[i, 1] += dy;

                    rectArray[i, 2] += dx;
                    rectArray[i, 3] += dy;
                }
            }
        }
    }
}

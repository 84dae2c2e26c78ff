/*
 * Draws a contour editor's view with GDI+: the outline polygon filled with its cut polygons left
 * as holes, cut and reinforcement outlines, hover highlights, point markers, drafting lines
 * labelled with distance and angle, a crosshair measuring the cursor against the contour's
 * extremes, the centroid with its offsets, and two anchor symbols. The points in coordinates are
 * drawn as given, while model values in xCoordinates, yCoordinates, their sorted copies and
 * sXGes/sYGes go through Conv2PointX/Y. Selection indices use Int32.MaxValue for none. Rotated
 * text translates and rotates the Graphics, then resets it and reapplies xTrans/yTrans, so callers
 * must pass their current translation.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sandwichanker
{
    // Sektion um Konturen aufzunehmen
    //
    public partial class Kontur2
    {

        public partial class Draw : Kontur2
        {
            // Kontur Malroutine
            //
            public void DrawKontur(ref Graphics g, Pen p, Pen arrowPen, SolidBrush b)
            {
                // Auslesen der Koordinaten der Kontur und zeichnen dieser als GraphicsPath
                //
                if (coordinates != null)
                {
                    // More than three points are drawn as a filled polygon; otherwise only the
                    // segment between the first two points is drawn, so that branch needs at least
                    // two points.
                    if (coordinates.Length > 3)
                    {
                        // The path count is one for the outline plus one per cut and
                        // reinforcement; this method fills paths[0] with the outline and paths[1]
                        // to paths[cuts.Length] with the cuts.
                        int leng = 1;
                        if (cuts != null) leng += cuts.Length;
                        if (reinforcements != null) leng += reinforcements.Length;
                        GraphicsPath[] paths = new GraphicsPath[leng];

                        paths[0] = new GraphicsPath();

                        //XOR PATH erstellen

                        paths[0].AddPolygon(coordinates);
                        // The fill region starts as the outline's whole area; each cut is removed
                        // from it below, so cut areas stay unfilled and whatever was drawn beneath
                        // shows through.
                        Region fillRegion = new Region(paths[0]);
                        if (cuts != null)
                        {
                            for (int k = 1; k <= cuts.Length; k++)
                            {
                                paths[k] = new GraphicsPath();

                                // Cut k is stored at cuts[k - 1] because slot 0 holds the outline:
                                // with two cuts, paths[1] and paths[2] get cuts[0] and cuts[1].
                                paths[k].AddPolygon(cuts[k - 1].coordinates);
                                fillRegion.Exclude(paths[k]);
                            }
                        }
                        // Filling happens before any outline is stroked, so the outlines of the
                        // contour, cuts and reinforcements stay visible on top of the fill.
                        g.FillRegion(b, fillRegion);

                        // The same pen p strokes the contour, the cuts and the reinforcements;
                        // arrowPen is used only for the highlighted segment.
                        g.DrawPolygon(p, coordinates);
                        if (cuts != null)
                        {
                            foreach (var cut in cuts)
                            {
                                g.DrawPolygon(p, cut.coordinates);
                            }
                        }
                        // Reinforcements are only outlined; unlike cuts they are not excluded from
                        // the fill.
                        if (reinforcements != null)
                        {
                            foreach (var reinf in reinforcements)
                            {
                                g.DrawPolygon(p, reinf.coordinates);
                            }
                        }

                        //highlight length
                        if (lengthHighlightIndex < coordinates.Length - 1 && lengthHighlightIndex >= 0)
                        {
                            // The bounds allow indices 0 to Length - 2 so that index + 1 exists:
                            // with 5 points, index 3 marks the segment from point 3 to point 4,
                            // while index 4 or any negative value draws nothing.
                            g.DrawLine(arrowPen, coordinates[lengthHighlightIndex], coordinates[lengthHighlightIndex + 1]);
                        }
                    }
                    else
                    {
                        g.DrawLine(p, coordinates[0], coordinates[1]);
                    }
                }
            }

            
            //DrawHighlight highlight the cust and reinforcements closest to cursor 
            public void DrawHighlight(ref Graphics g, Pen p)
            {
                // Int32.MaxValue means no cut is under the cursor; any other value is used
                // directly as an index into cuts.
                if (cuts != null && cutHighlight != Int32.MaxValue)
                {
                    g.DrawPolygon(p, cuts[cutHighlight].coordinates);
                }
                // Reinforcements follow the same rule, with reinfHighlight as the index and
                // Int32.MaxValue for none.
                if (reinforcements != null && reinfHighlight != Int32.MaxValue)
                {
                    g.DrawPolygon(p, reinforcements[reinfHighlight].coordinates);
                }

            }


            //DrawMetricsDraftPointer draws red lines to the user guid you about his position relative to global coords system
            public void DrawMetricsDraftPointer(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b, Point mPos, Size drawPanel)
            {
                Font nb = new Font("Courier", 9);

                int width = drawPanel.Width;
                int height = drawPanel.Height;

                // The whole guide is skipped unless the cursor lies strictly inside the panel; a
                // position at 0 or exactly at the width or height counts as outside.
                if (mPos.X > 0 && mPos.X < width && mPos.Y > 0 && mPos.Y < height)
                {
                    // A full-width and a full-height line through the cursor form the crosshair.
                    g.DrawLine(p, 0, mPos.Y, width, mPos.Y);
                    g.DrawLine(p, mPos.X, 0, mPos.X, height);

                    // Extreme markers and distance labels need more than two x values; the first
                    // and last entries of the sorted arrays give the contour's smallest and
                    // largest x and y.
                    if (xCoordinates.Length > 2)
                    {
                        // 12-pixel ticks cross the horizontal guide at the contour's smallest and
                        // largest x, and the next pair crosses the vertical guide at the smallest
                        // and largest y.
                        g.DrawLine(p, Conv2PointX(xCoordsSorted[0]), mPos.Y - 6, Conv2PointX(xCoordsSorted[0]), mPos.Y + 6);
                        g.DrawLine(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y - 6, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]), mPos.Y + 6);

                        g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[0]), mPos.X + 6, Conv2PointY(yCoordsSorted[0]));
                        g.DrawLine(p, mPos.X - 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]), mPos.X + 6, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]));

                        // 8-pixel circles are centred on the points where the guides meet those
                        // extremes.
                        g.DrawEllipse(p, Conv2PointX(xCoordsSorted[0]) - 4, mPos.Y - 4, 8, 8);
                        g.DrawEllipse(p, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) - 4, mPos.Y - 4, 8, 8);

                        g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[0]) - 4, 8, 8);
                        g.DrawEllipse(p, mPos.X - 4, Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 4, 8, 8);

                        // The cursor is converted back to model units so it can be compared with
                        // the sorted contour values.
                        double mX = Conv2CoordX(mPos.X);
                        double mY = Conv2CoordY(mPos.Y);

                        // Three cases choose the two labels: cursor between the extremes, before
                        // the smallest x, or past the largest. Between extremes 100 and 500 with
                        // the cursor at 250, x1 = 150 is drawn around model x 175 and x2 = 250
                        // around 375, each 15 pixels above the guide. A cursor exactly on an
                        // extreme draws no label.
                        if (mX > xCoordsSorted[0] && mX < xCoordsSorted[xCoordsSorted.Length - 1])
                        {
                            double x1 = Math.Round(mX - xCoordsSorted[0], 0);
                            double x2 = Math.Round(xCoordsSorted[xCoordsSorted.Length - 1] - mX, 0);
                            g.DrawString(x1.ToString(), nb, b, Conv2PointX(xCoordsSorted[0] + x1 / 2), mPos.Y - 15);
                            g.DrawString(x2.ToString(), nb, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] - x2 / 2), mPos.Y - 15);
                        }
                        else
                        {
                            if (mX < xCoordsSorted[0] && mX > 0)
                            {
                                // Before the contour x1 is negative: cursor 40 with extremes 100
                                // and 500 gives x1 = -60, placed at 100 + (-30) = 70, midway
                                // between cursor and contour, while x2 = 400 shows the full width,
                                // placed at 300.
                                double x1 = Math.Round(mX - xCoordsSorted[0], 0);
                                double x2 = Math.Round(xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0], 0);
                                g.DrawString(x1.ToString(), nb, b, Conv2PointX(xCoordsSorted[0] + x1 / 2), mPos.Y - 15);
                                g.DrawString(x2.ToString(), nb, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] - x2 / 2), mPos.Y - 15);
                            }
                            else
                            {
                                if (mX > xCoordsSorted[xCoordsSorted.Length - 1] && mX < width)
                                {
                                    // Past the contour x1 is the full width and x2 the overshoot:
                                    // extremes 100 and 500 with the cursor at 560 give x1 = 400 at
                                    // 300 and x2 = 60 at 530.
                                    double x1 = Math.Round(xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0], 0);
                                    double x2 = Math.Round(mX - xCoordsSorted[xCoordsSorted.Length - 1], 0);

                                    g.DrawString(x1.ToString(), nb, b, Conv2PointX(xCoordsSorted[0] + x1 / 2), mPos.Y - 15);
                                    g.DrawString(x2.ToString(), nb, b, Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] + x2 / 2), mPos.Y - 15);
                                }
                            }
                        }

                        // The vertical measurements follow the same three cases with y values,
                        // drawn rotated by 90 through DrawStringAngle 15 pixels right of the
                        // vertical guide.
                        if (mY > yCoordsSorted[0] && mY < yCoordsSorted[yCoordsSorted.Length - 1])
                        {
                            double y1 = Math.Round(mY - yCoordsSorted[0], 0);
                            double y2 = Math.Round(yCoordsSorted[yCoordsSorted.Length - 1] - mY, 0);
                            DrawStringAngle(ref g, xTrans, yTrans, b, y1.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + y1 / 2), 90);
                            DrawStringAngle(ref g, xTrans, yTrans, b, y2.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] - y2/2), 90);
                        }
                        else
                        {
                            if (mY < yCoordsSorted[0] && mY > 0)
                            {
                                // Below the smallest y the first label is negative, just as x1 is
                                // in the matching x case.
                                double y1 = Math.Round(mY - yCoordsSorted[0], 0);
                                double y2 = Math.Round(yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0], 0);
                                DrawStringAngle(ref g, xTrans, yTrans, b, y1.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + y1 / 2), 90);
                                DrawStringAngle(ref g, xTrans, yTrans, b, y2.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] - y2/2), 90);
                            }
                            else
                            {
                                if (mY > yCoordsSorted[yCoordsSorted.Length - 1] && mY < height)
                                {
                                    double y1 = Math.Round(yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0], 0);
                                    double y2 = Math.Round(mY - yCoordsSorted[yCoordsSorted.Length - 1], 0);
                                    DrawStringAngle(ref g, xTrans, yTrans, b, y1.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[0] + y1 / 2), 90);
                                    DrawStringAngle(ref g, xTrans, yTrans, b, y2.ToString(), mPos.X + 15, Conv2PointY(yCoordsSorted[xCoordsSorted.Length - 1] + y2 / 2), 90);
                                }
                            }
                        }
                    }
                }
            }


            //DrawMarkrerInactive draws ellipses of small diemter onto each point
            public void DrawMarkerInactive(ref Graphics g, Pen p, SolidBrush b)
            {
                if (coordinates != null)
                {
                    // Each point gets a 6-pixel circle centred on it, filled first and then
                    // outlined, so the fill does not cover the rim.
                    for (int i = 0; i < coordinates.Length; i++)
                    {
                        g.FillEllipse(b, coordinates[i].X - 3, coordinates[i].Y - 3, 6, 6);
                        g.DrawEllipse(p, coordinates[i].X - 3, coordinates[i].Y - 3, 6, 6);
                    }
                }
            }

            //DrawMarkerActive draws a filled ellipses onto the nearest point to cursor
            public void DrawMarkerActive(ref Graphics g, Pen p, SolidBrush b)
            {
                // A nearPoint of Int32.MaxValue means no point is near the cursor; otherwise the
                // same 6-pixel marker is drawn over that point with the brush and pen passed in.
                if (coordinates != null && nearPoint != Int32.MaxValue)
                {
                    g.FillEllipse(b, coordinates[nearPoint].X - 3, coordinates[nearPoint].Y - 3, 6, 6);
                    g.DrawEllipse(p, coordinates[nearPoint].X - 3, coordinates[nearPoint].Y - 3, 6, 6);
                }
            }

            //DrawMarkerNewPoint draws a filled ellipse onto the midpoint where the next new point would be added to the contour
            public void DrawMarkerNewPoint(ref Graphics g, Pen p, SolidBrush b)
            {
                // nearPoint may still hold the last index from another tool (or Int32.MaxValue);
                // only an index with a next point has a segment midpoint.
                if (coordinates != null && nearPoint < xCoordinates.Length - 1)
                {
                    // Midpoint of the segment from nearPoint to the next point. Integer division
                    // rounds toward zero: screen x 10 and 15 give 10 + 5/2 = 12.
                    int x = Conv2PointX(xCoordinates[nearPoint]) + (Conv2PointX(xCoordinates[nearPoint + 1]) - Conv2PointX(xCoordinates[nearPoint])) / 2;
                    // The y midpoint is found the same way as x, in screen pixels after
                    // conversion.
                    int y = Conv2PointY(yCoordinates[nearPoint]) + (Conv2PointY(yCoordinates[nearPoint + 1]) - Conv2PointY(yCoordinates[nearPoint])) / 2;

                    // The marker uses the same 6-pixel size as the point markers.
                    g.FillEllipse(b, x - 3, y - 3, 6, 6);
                    g.DrawEllipse(p, x - 3, y - 3, 6, 6);
                }
            }

            //DrawDraft - draw lines between the last point of contour and the cursor
            public void DrawDraft(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b, Point mPos)
            {
                if (coordinates != null)
                {
                    // lastIndex - 1 is the second-to-last point.
                    int lastIndex = xCoordinates.Length - 1;
                    // The snapped values start as the cursor position in model units and are
                    // replaced below when the cursor is within catchStep of a reference
                    // coordinate; the raw mouse values stay for the comparisons.
                    double xSnapped, xMouse = 0, ySnapped, yMouse = 0, xPrev, yPrev;
                    xSnapped = xMouse = Conv2CoordX(mPos.X);
                    ySnapped = yMouse = Conv2CoordY(mPos.Y);
                    // xPrev and yPrev are the second-to-last point, at lastIndex - 1.
                    xPrev = xCoordinates[(xCoordinates.Length - 2)];
                    yPrev = yCoordinates[(yCoordinates.Length - 2)];

                    // With catchStep 5 and a first point at x 100, a cursor at x 103 gives
                    // xSnapped 100. X and y snap independently, so the cursor may be aligned on
                    // one axis only.
                    if ((xMouse >= xCoordinates[0] - catchStep) && (xMouse <= xCoordinates[0] + catchStep))
                    { //Fangrad, falls auf der eben gezeichneten Linie
                        xSnapped = xCoordinates[0];
                    }

                    if ((yMouse >= yCoordinates[0] - catchStep) && (yMouse <= yCoordinates[0] + catchStep))
                    { //Fangrad
                        ySnapped = yCoordinates[0];
                    }

                    if (xCoordinates.Length > 2 && yCoordinates.Length > 2)
                    {
                        // These checks run after the first-point checks, so when the cursor is
                        // near both, the second-to-last point's value wins.
                        if ((xMouse >= xCoordinates[lastIndex - 1] - catchStep) && (xMouse <= xCoordinates[lastIndex - 1] + catchStep))
                        { //Fangrad, falls auf der eben gezeichneten Linie
                            xSnapped = xCoordinates[lastIndex - 1];
                        }

                        if ((yMouse >= yCoordinates[lastIndex - 1] - catchStep) && (yMouse <= yCoordinates[lastIndex - 1] + catchStep))
                        { //Fangrad
                            ySnapped = yCoordinates[lastIndex - 1];
                        }
                    }

                    if (xCoordinates.Length > 0)
                    {
                        // A line and distance label go from the snapped cursor to the
                        // second-to-last point.
                        DrawDist(ref g, xTrans, yTrans, p, b, xSnapped, ySnapped, xPrev, yPrev);
                    }

                    // With more than two points the last point is measured too, and the angle at
                    // the cursor between the directions to the second-to-last and the last point
                    // is shown.
                    if (xCoordinates.Length > 2)
                    {
                        double xBefore = xCoordinates[(xCoordinates.Length - 1)];
                        double yBefore = yCoordinates[(yCoordinates.Length - 1)];

                        DrawDist(ref g, xTrans, yTrans, p, b, xSnapped, ySnapped, xBefore, yBefore);
                        DrawAngle(ref g, b, xSnapped, ySnapped, xPrev, yPrev, xBefore, yBefore);
                    }
                }
            }

            //DrawAngle draws the angle scale by the angle between the vector current_position-last_point and last_point-last_point-1
            public void DrawAngle(ref Graphics g, SolidBrush b, double xa, double ya, double xb, double yb, double xc, double yc)
            {
                Point cP = new Point();

                Font nb = new Font("Courier", 9);

                // The label sits at the screen position of (xa, ya), the vertex of the angle.
                cP.X = Conv2PointX(xa);
                cP.Y = Conv2PointY(ya);

                // GetAngle gets the vectors from the vertex a to b and to c; Math.Abs makes the
                // value non-negative before it is rounded for the label.
                float angle = GetAngle(xb - xa, yb - ya, xc - xa, yc - ya);
                angle = Math.Abs(angle);


                g.DrawString(Math.Round(angle).ToString(), nb, b, cP);
            }

            //DrawDist, draws distance between two points in chart
            public void DrawDist(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b, double xa, double ya, double xb, double yb)
            {
                // The label anchor is the screen midpoint of the segment: from (0, 0) to (200,
                // 100) in model units it is the converted point of (100, 50).
                Point cP = new Point(Conv2PointX(xa + (xb - xa) / 2), Conv2PointY(ya + (yb - ya) / 2));

                Font nb = new Font("Courier", 9);

                double distance = CalculateDistance(xa, ya, xb, yb);


                // The angle GetAngle returns for the segment vector and its horizontal component
                // (same x, y of 0) becomes the label's rotation.
                float angle = GetAngle(xa - xb, ya - yb, xa - xb, 0d);

                // The line is drawn before the transform changes, so it is placed by the caller's
                // translation alone.
                g.DrawLine(p, Conv2PointX(xb), Conv2PointY(yb), Conv2PointX(xa), Conv2PointY(ya));
                // The origin moves to the midpoint and rotates there, so the text drawn at (0, 0)
                // starts at the midpoint and runs along the rotated direction.
                g.TranslateTransform(cP.X, cP.Y);
                g.RotateTransform(angle);
                g.DrawString(Math.Round(distance).ToString(), nb, b, 0, 0);
                // ResetTransform clears the caller's translation too, so xTrans and yTrans are
                // reapplied; any other transform set on g is lost.
                g.ResetTransform();
                g.TranslateTransform(xTrans, yTrans);
            }

            
            // Malroutine zum hinzufuegen des Schwerpunktes
            //
            public void DrawCentroid(ref Graphics g, Pen p, SolidBrush b)
            {
                if (coordinates != null)
                {
                    if (coordinates.Length > 3)
                    {
                        // The marker needs a centroid with both values nonzero; a value of exactly
                        // 0 on either axis skips drawing.
                        if (sXGes != 0 && sYGes != 0)
                        {
                            Font nb = new Font("Courier", 9);

                            // Four points at 5 model units around the centroid, after conversion,
                            // set the circle's size; p5 is its corner at (sXGes - 5, sYGes - 5).
                            Point p1 = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes - 5));
                            Point p2 = new Point(Conv2PointX(sXGes - 5), Conv2PointY(sYGes));
                            Point p3 = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes + 5));
                            Point p4 = new Point(Conv2PointX(sXGes + 5), Conv2PointY(sYGes));
                            Point p5 = new Point(Conv2PointX(sXGes - 5), Conv2PointY(sYGes - 5));

                            // Width and height are the converted spans of 10 model units, so the
                            // circle scales with the view.
                            g.DrawEllipse(p, p5.X, p5.Y, p4.X - p2.X, p3.Y - p1.Y);

                            // The label moves 40 pixels left and 37 up from the circle's point p1,
                            // and the second line goes 12 pixels lower; both texts come from the
                            // str table indexed by spr.
                            p1.X -= 40;
                            p1.Y -= 37;

                            g.DrawString(" " + str[288][spr], nb, b, p1);

                            p1.Y += 12;

                            g.DrawString(str[289][spr], nb, b, p1);
                        }
                    }
                }
            }

            //DrawMetricsCentroid draws red plumb/lines to the cetroid
            public void DrawMetricsCentroid(ref Graphics g, int xTrans, int yTrans, Pen p, Pen p2, SolidBrush b)
            {
                // The six points are used twice, first for the horizontal and then for the
                // vertical measurement: a tick, a dimension line and a second tick.
                Point[] points = new Point[6];

                if (coordinates != null)
                {
                    if (coordinates.Length > 3)
                    {
                        // Drawing is skipped when the string form of sXGes or of sYGes equals its
                        // entry in the str table.
                        if (sXGes.ToString() != str[290][spr] && sYGes.ToString() != str[291][spr])
                        {
                            // Horizontal: a 10-pixel tick at the contour's smallest x at the
                            // centroid's height, a line drawn with p2 from there to the centroid,
                            // and a tick at the centroid.
                            points[0] = new Point(Conv2PointX(xCoordsSorted[0]), Conv2PointY(sYGes) + 5);
                            points[1] = new Point(Conv2PointX(xCoordsSorted[0]), Conv2PointY(sYGes) - 5);
                            points[2] = new Point(Conv2PointX(xCoordsSorted[0]), Conv2PointY(sYGes));
                            points[3] = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes));
                            points[4] = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes) + 5);
                            points[5] = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes) - 5);

                            g.DrawLine(p, points[0], points[1]);
                            g.DrawLine(p2, points[2], points[3]);
                            g.DrawLine(p, points[4], points[5]);

                            Point cP = new Point();

                            Font nb = new Font("Courier", 9);

                            // The label is the rounded horizontal distance from smallest x to the
                            // centroid, placed at its midpoint 15 pixels above the line: smallest
                            // x 100 and centroid x 260 give 160 at model x 180.
                            cP.X = Conv2PointX(xCoordsSorted[0] + (sXGes - xCoordsSorted[0]) / 2);
                            cP.Y = Conv2PointY(sYGes) - 15;


                            g.DrawString(Math.Round(sXGes - xCoordsSorted[0]).ToString(), nb, b, cP);

                            //Y
                            points[0] = new Point(Conv2PointX(sXGes) + 5, Conv2PointY(sYGes));
                            // Vertical: the same pattern from the centroid to the smallest y, with
                            // the ticks lying horizontally.
                            points[1] = new Point(Conv2PointX(sXGes) - 5, Conv2PointY(sYGes));
                            points[2] = new Point(Conv2PointX(sXGes), Conv2PointY(sYGes));
                            points[3] = new Point(Conv2PointX(sXGes), Conv2PointY(yCoordsSorted[0]));
                            points[4] = new Point(Conv2PointX(sXGes) + 5, Conv2PointY(yCoordsSorted[0]));
                            points[5] = new Point(Conv2PointX(sXGes) - 5, Conv2PointY(yCoordsSorted[0]));

                            g.DrawLine(p, points[0], points[1]);
                            g.DrawLine(p2, points[2], points[3]);
                            g.DrawLine(p, points[4], points[5]);

                            cP = new Point(Conv2PointX(sXGes) + 5, Conv2PointY(yCoordsSorted[0] + (sYGes - yCoordsSorted[0]) / 2));

                            // The vertical distance is drawn rotated by 90, 15 pixels right of the
                            // line, at the midpoint between smallest y and the centroid.
                            DrawStringAngle(ref g, xTrans, yTrans, b, Math.Round(sYGes - yCoordsSorted[0]).ToString(), Conv2PointX(sXGes) + 15, Conv2PointY(yCoordsSorted[0] + (sYGes - yCoordsSorted[0]) / 2), 90);
                        }

                    }
                }
            }

            // Malroutine zum zeichnen von Strings
            //
            public void DrawStringAngle(ref Graphics g, int xTrans, int yTrans, SolidBrush b, string str, double x, double y, double angle)
            {
                Font nb = new Font("Courier", 9);

                // Translating to (x, y) and then rotating turns the text around its own start
                // point; RotateTransform takes degrees and positive values turn clockwise on
                // screen, so 90 runs the text downward.
                g.TranslateTransform((float)x, (float)y);
                g.RotateTransform((float)(angle));

                g.DrawString(str, nb, b, 0, 0);

                // Resetting and translating again leaves the caller's xTrans/yTrans offset in
                // place for later drawing, as in DrawDist.
                g.ResetTransform();
                g.TranslateTransform(xTrans, yTrans);
            }



            //Darstellung des Rahmenankers

            public void DrawFlachanker(ref Graphics g, Pen p1, Pen p2, Point drawPoint, bool rotated, int rod_count, int rod_count_ver, int rod_length_ver, int b)
            {
                // a is the pixel width of the cross bars; the lengthwise rods sit at fractions of
                // it.
                int a = 40;
                

                // Unrotated, the anchor's main axis is vertical; the rotated branch below swaps x
                // and y. Testing rotated both ways makes exactly one branch run.
                if (!rotated)
                {                    
                    Point p;
                    Point p3;   
                    
                    // The axis line drawn with p2 is b pixels long, centred on drawPoint.
                    p = new Point(drawPoint.X , drawPoint.Y - b / 2);
                    p3 = new Point(drawPoint.X , drawPoint.Y + b / 2);
                    g.DrawLine(p2, p, p3);
                    //x
                    int schrittX = b / rod_count;
                    // Bar spacing is b / rod_count in whole pixels (rod_count 0 throws
                    // DivideByZeroException), and the first bar lies rod_count / 2 steps above the
                    // centre: b 90 with 3 rods gives step 30 and bars at Y - 30, Y and Y + 30; b
                    // 100 with 4 rods gives bars at Y - 50, Y - 25, Y and Y + 25.
                    int j = drawPoint.Y - (rod_count / 2) * schrittX;

                    // Two diagonals from 20 pixels either side, one step beyond the first bar,
                    // meet on the axis at the first bar.
                    p = new Point(drawPoint.X - a / 2, j - schrittX);
                    p3 = new Point(drawPoint.X, j);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X + a / 2, j - schrittX);
                    p3 = new Point(drawPoint.X, j);
                    g.DrawLine(p1, p, p3);
                    for (int i = 0; i < rod_count; i++)
                    {
                        p = new Point(drawPoint.X - a / 2, j);
                        p3 = new Point(drawPoint.X + a / 2, j);
                        g.DrawLine(p1, p, p3);

                        j += schrittX;


                    }
                    // After the loop j is one step past the last bar, so it steps back; the
                    // closing diagonals then start one step beyond the last bar and meet at it.
                    j -= schrittX;
                    p = new Point(drawPoint.X - a / 2, j + schrittX);
                    p3 = new Point(drawPoint.X, j);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X + a / 2, j + schrittX);
                    p3 = new Point(drawPoint.X, j);
                    g.DrawLine(p1, p, p3);                    

                    //y
                    // Verlagerung nach Außen   
                    if (rod_count_ver > 2)
                    {
                        // More than two rods give four lines at 5 and 10 pixels either side of the
                        // axis (40 / 8 = 5, times 2); otherwise two lines at 6 pixels (40 / 6 in
                        // integer division). Each rod is rod_length_ver long, centred on
                        // drawPoint.
                        p = new Point(drawPoint.X - a / 8, drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X - a / 8, drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + a / 8, drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X + a / 8, drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X - a / 8 * 2 , drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X - a / 8 * 2, drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + a / 8 * 2, drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X + a / 8 * 2 , drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3); 
                    }
                    else
                    {
                        p = new Point(drawPoint.X - a / 6, drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X - a / 6, drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + a / 6, drawPoint.Y + rod_length_ver/2);
                        p3 = new Point(drawPoint.X + a / 6, drawPoint.Y - rod_length_ver/2);
                        g.DrawLine(p1, p, p3);
                    }
                }
                if (rotated)
                {
                    Point p;
                    Point p3;

                    // Rotated: the same figure with the axis horizontal, bars vertical and rods
                    // horizontal, using the same spacing and offsets.
                    p = new Point(drawPoint.X - b / 2, drawPoint.Y);
                    p3 = new Point(drawPoint.X + b / 2, drawPoint.Y);
                    g.DrawLine(p2, p, p3);
                    //x
                    int schrittX = b / rod_count;
                    int j = drawPoint.X - (rod_count / 2) * schrittX;
                    p = new Point(j - schrittX, drawPoint.Y - a / 2);
                    p3 = new Point(j, drawPoint.Y);
                    g.DrawLine(p1, p, p3);
                    p = new Point(j - schrittX , drawPoint.Y + a / 2);
                    p3 = new Point(j, drawPoint.Y);
                    g.DrawLine(p1, p, p3);
                    for (int i = 0; i < rod_count; i++)
                    {
                        p = new Point(j, drawPoint.Y - a / 2);
                        p3 = new Point(j , drawPoint.Y + a / 2);
                        g.DrawLine(p1, p, p3);

                        j += schrittX;
                    }
                    j -= schrittX;
                    p = new Point(j + schrittX, drawPoint.Y - a / 2);
                    p3 = new Point(j , drawPoint.Y);
                    g.DrawLine(p1, p, p3);
                    p = new Point(j + schrittX, drawPoint.Y + a / 2);
                    p3 = new Point(j , drawPoint.Y);
                    g.DrawLine(p1, p, p3);


                    //y
                    // Verlagerung nach Außen
                    if (rod_count_ver > 2)
                    {
                        p = new Point(drawPoint.X + rod_length_ver/2 , drawPoint.Y - a / 8);
                        p3 = new Point(drawPoint.X - rod_length_ver/2, drawPoint.Y - a / 8);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + rod_length_ver/2, drawPoint.Y + a / 8);
                        p3 = new Point(drawPoint.X - rod_length_ver/2, drawPoint.Y + a / 8);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + rod_length_ver/2, drawPoint.Y - a / 8 * 2 );
                        p3 = new Point(drawPoint.X - rod_length_ver/2, drawPoint.Y - a / 8 * 2);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + rod_length_ver/2, drawPoint.Y + a / 8 * 2);
                        p3 = new Point(drawPoint.X - rod_length_ver/2 , drawPoint.Y + a / 8 * 2);
                        g.DrawLine(p1, p, p3);

                        //Der Anker ist symetrisch. Es ist also im Falle der 4 Elemente wurst wie lang sie sind.
                    }
                    else
                    {
                        p = new Point(drawPoint.X + rod_length_ver /2, drawPoint.Y - a / 6);
                        p3 = new Point(drawPoint.X - rod_length_ver /2, drawPoint.Y - a / 6);
                        g.DrawLine(p1, p, p3);
                        p = new Point(drawPoint.X + rod_length_ver/2 , drawPoint.Y + a / 6);
                        p3 = new Point(drawPoint.X - rod_length_ver /2, drawPoint.Y + a / 6);
                        g.DrawLine(p1, p, p3);
                    }
                }

                
             }

            /// <summary>
            /// Draws the second anchor symbol from the values at indices 3 to 11 of anchor, so the
            /// array needs at least 12 entries.
            /// </summary>
            public void DrawManschettenanker(ref Graphics g, Pen p1, Pen p2, Point drawPoint, int[] anchor)
            {

                int dic_a = anchor[3];
                int dic_c = anchor[4];
                int dim_b = anchor[5];
                int dim_a_1 = anchor[6];
                int dim_a_2 = anchor[7];
                int dim_b_1 = anchor[8];
                int dim_b_2 = anchor[9];
                int dim_l_ver_1 = anchor[10];
                int d = anchor[11];

                // A circle of diameter d centred on drawPoint, drawn with p2.
                Point p = new Point(drawPoint.X - (d / 2), drawPoint.Y - d / 2);
                g.DrawEllipse(p2, p.X, p.Y, d, d);


                // With both dim_a_1 and dim_a_2 nonzero, this diagonal becomes two parallel
                // 45-degree lines shifted dim_a_2 to either side: dim_a_1 10 and dim_a_2 5 give
                // (X-10, Y-15) to (X+15, Y+10) and (X-15, Y-10) to (X+10, Y+15). If either is 0, a
                // single diagonal spanning dic_a pixels on each axis is drawn instead.
                if (dim_a_1 != 0 && dim_a_2 != 0)
                {
                    p = new Point(drawPoint.X - dim_a_1, drawPoint.Y - (dim_a_1 + dim_a_2));
                    Point p3 = new Point(drawPoint.X + (dim_a_1 + dim_a_2), drawPoint.Y + dim_a_1 );
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X - (dim_a_1 + dim_a_2), drawPoint.Y - dim_a_1);
                    p3 = new Point(drawPoint.X + dim_a_1, drawPoint.Y + (dim_a_1 + dim_a_2));
                    g.DrawLine(p1, p, p3);
                }
                else
                {
                    p = new Point(drawPoint.X - dic_a / 2, drawPoint.Y - dic_a / 2);
                    Point p3 = new Point(drawPoint.X + dic_a / 2, drawPoint.Y + dic_a / 2);
                    g.DrawLine(p1, p, p3);
                }

                // The same choice for the other diagonal, mirrored in x.
                if (dim_a_1 != 0 && dim_a_2 != 0)
                {
                    p = new Point(drawPoint.X + dim_a_1, drawPoint.Y - (dim_a_1 + dim_a_2));
                    Point p3 = new Point(drawPoint.X - (dim_a_1 + dim_a_2), drawPoint.Y + dim_a_1);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X + (dim_a_1 + dim_a_2), drawPoint.Y - dim_a_1);
                    p3 = new Point(drawPoint.X - dim_a_1, drawPoint.Y + (dim_a_1 + dim_a_2));
                    g.DrawLine(p1, p, p3);
                }
                else
                {
                    p = new Point(drawPoint.X + dic_a / 2, drawPoint.Y - dic_a / 2);
                    Point p3 = new Point(drawPoint.X - dic_a / 2, drawPoint.Y + dic_a / 2);
                    g.DrawLine(p1, p, p3);
                }

                // With both dim_b_1 and dim_b_2 nonzero, bars run at plus and minus dim_b_1 and
                // dim_b_2 on both axes, eight lines each 2 * dim_l_ver_1 long; if either is 0,
                // only the four at plus and minus dim_b_2 are drawn.
                if (dim_b_1 != 0 && dim_b_2 != 0)
                {
                    p = new Point(drawPoint.X - dim_b_1, drawPoint.Y - dim_l_ver_1);
                    Point p3 = new Point(drawPoint.X - dim_b_1, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X - dim_b_2, drawPoint.Y - dim_l_ver_1);
                    p3 = new Point(drawPoint.X - dim_b_2, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);

                    p = new Point(drawPoint.X + dim_b_1, drawPoint.Y - dim_l_ver_1);
                    p3 = new Point(drawPoint.X + dim_b_1, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X + dim_b_2, drawPoint.Y - dim_l_ver_1);
                    p3 = new Point(drawPoint.X + dim_b_2, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);

                    // The horizontal bars mirror the vertical ones by swapping x and y.
                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y - dim_b_1);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y - dim_b_1);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y - dim_b_2);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y - dim_b_2);
                    g.DrawLine(p1, p, p3);

                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y + dim_b_1);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y + dim_b_1);
                    g.DrawLine(p1, p, p3);
                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y + dim_b_2);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y + dim_b_2);
                    g.DrawLine(p1, p, p3);
                }
                else
                {
                    p = new Point(drawPoint.X - dim_b_2, drawPoint.Y - dim_l_ver_1);
                    Point p3 = new Point(drawPoint.X - dim_b_2, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);

                    p = new Point(drawPoint.X + dim_b_2, drawPoint.Y - dim_l_ver_1);
                    p3 = new Point(drawPoint.X + dim_b_2, drawPoint.Y + dim_l_ver_1);
                    g.DrawLine(p1, p, p3);

                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y - dim_b_2);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y - dim_b_2);
                    g.DrawLine(p1, p, p3);

                    p = new Point(drawPoint.X - dim_l_ver_1, drawPoint.Y + dim_b_2);
                    p3 = new Point(drawPoint.X + dim_l_ver_1, drawPoint.Y + dim_b_2);
                    g.DrawLine(p1, p, p3);
                } 
            }
        }
    }
}

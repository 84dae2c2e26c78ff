/*
 * Converts model coordinates into screen points and draws dimensioning around a contour. The
 * nested Draw class rebuilds the screen data for the anchors. The nested Dimensions class measures
 * the contour and draws dimension lines with their numbers. Dimensions is updated through
 * ChangeDimensions or ChangeDimensionsMove, which store the sorted coordinates and any extra
 * extents and then run GetMinMax and GetMetrics in that order. Draw and DrawAdditional then paint
 * the main dimensions, and the cut and reinforcement dimensions, onto a Graphics. Every screen
 * position comes from the inherited Conv2PointX and Conv2PointY, and rotated labels are delegated
 * to a Draw instance's DrawStringAngle.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        public partial class Draw : Kontur2
        {
            /// <summary>
            /// Recomputes every screen position derived from the anchor data: the coords of each
            /// FLAs, MSAs and SPAs item, the ankerCoordPts array from xVerbAnker and yVerbAnker,
            /// and the anchors table of integers that holds per-row drawing sizes. A null group
            /// array is skipped, so only the groups that exist are refreshed.
            /// </summary>
            private void RefreshAnchorCoord()
            {
                if (FLAs != null)
                {
                    for (int i = 0; i < FLAs.Length; i++)
                    {
                        // The model x and y are converted separately; each item keeps its model
                        // values and only coords is replaced.
                        FLAs[i].coords = new Point(Conv2PointX(FLAs[i].x), Conv2PointY(FLAs[i].y));
                    }
                }
                if (MSAs != null)
                {
                    for (int i = 0; i < MSAs.Length; i++)
                    {
                        MSAs[i].coords = new Point(Conv2PointX(MSAs[i].x), Conv2PointY(MSAs[i].y));
                    }
                }
                if (SPAs != null)
                {
                    for (int i = 0; i < SPAs.Length; i++)
                    {
                        SPAs[i].coords = new Point(Conv2PointX(SPAs[i].x), Conv2PointY(SPAs[i].y));
                    }
                }
                if (VBAs != null)
                {
                    // Only the first VBAs item supplies e_max_ueber and the xVerbAnker and
                    // yVerbAnker arrays; when VBAs is null these fields keep the values they
                    // already held.
                    e_max_ueber = VBAs[0].diste_max;
                    xVerbAnker = VBAs[0].xVerbAnker;
                    yVerbAnker = VBAs[0].yVerbAnker;
                }

                // ankerCoordPts is sized from xVerbAnker, so it holds one screen point per entry,
                // and Conv2PointAll fills it in place.
                ankerCoordPts = new Point[xVerbAnker.Length];
                Conv2PointAll(xVerbAnker, yVerbAnker, ref ankerCoordPts);
                
                // The last seven rows of ankerCoord get no anchors entry. Each kept row gets 13
                // ints, which is enough for the widest layout below: types 4 and 5 fill indices 0
                // through 12. A row whose type code is not 0 to 5 stays all zero.
                anchors = new int[ankerCoord.Length - 7][];
                for (int i = 0; i < anchors.Length; i++)
                {
                    anchors[i] = new int[13];
                }

                // Column 0 of each ankerCoord row is the type code, and columns 1 and 2 are the
                // model x and y. Every branch stores the code and the converted screen x and y in
                // anchors[i][0..2], then adds type-specific sizes from ankerProps.
                for (int i = 0; i < ankerCoord.Length - 7; i++)
                {
                    // Type 0 rows take no properties, so only the code and the position are
                    // stored.
                    if ((int)ankerCoord[i][0] == 0)//FLA
                    {
                        anchors[i][0] = (int)ankerCoord[i][0];
                        anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                        anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                    }
                    else if ((int)ankerCoord[i][0] == 1)//MS+
                    {
                        // An ankerProps row whose first value is double.MaxValue carries no
                        // properties. Such rows get int.MaxValue in anchors[i][3] instead of
                        // sizes, so comparing that slot with int.MaxValue tells the two cases
                        // apart.
                        if (ankerProps[i][0] != double.MaxValue)
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = (int)ankerProps[i][7];
                            // Property column 2 is divided by ten and then truncated by the int
                            // cast, so 125 becomes 12.
                            anchors[i][4] = (int)(ankerProps[i][2] / 10.0);
                            anchors[i][5] = (int)ankerProps[i][8];
                            anchors[i][6] = (int)ankerProps[i][9];
                        }
                        else
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = int.MaxValue;
                        }
                    }
                    else if ((int)ankerCoord[i][0] == 2)//HBA
                    {
                        if (ankerProps[i][0] != double.MaxValue)
                        {
                            // Column 1 is divided by ten, and the result picks one of three size
                            // bands. A diameter between or outside the bands, such as 11.0,
                            // anything below 5.1 or anything above 28.0, matches none and leaves
                            // widths, height and offsets at zero.
                            double diam = ankerProps[i][1];
                            double width1 = 0, width2 = 0;
                            double height = 0;
                            int absWidth1 = 0, absHeight1 = 0;
                            int offsetHelicalCoil = 0, offsetDiam = 0, offsetStringDiam = 0;

                            diam /= 10.0;

                            // The lowest band sets no width2, absWidth1, absHeight1 or string
                            // offset; those stay zero.
                            if (diam >= 5.1 && diam <= 10.2)
                            {
                                width1 = 50.0;
                                height = 70.0;

                                offsetHelicalCoil = Convert.ToInt32(Math.Round(height / 2.0));
                                offsetDiam = Convert.ToInt32(Math.Round(diam / 2.0 + 3.0));
                            }
                            else if (diam >= 12.7 && diam <= 17.8)
                            {
                                width1 = 70.0;
                                height = 70.0;
                                width2 = 4.0;

                                // Example for diam 12.7: absWidth1 = Round(70 / 1.4142 / 2) =
                                // Round(24.75) = 25, absHeight1 = Round(4 / 1.4142 / 2) =
                                // Round(1.414) = 1, offsetHelicalCoil = 35, and offsetDiam =
                                // Round(6.35 + 3) = 9.
                                absWidth1 = Convert.ToInt32(Math.Round(width1 / Math.Sqrt(2) / 2.0));
                                absHeight1 = Convert.ToInt32(Math.Round(width2 / Math.Sqrt(2) / 2.0));

                                offsetHelicalCoil = Convert.ToInt32(Math.Round(height / 2.0));
                                offsetDiam = Convert.ToInt32(Math.Round(diam / 2.0 + 3.0));
                            }
                            else if (diam >= 20.4 && diam <= 28.0)
                            {
                                width1 = 70.0;
                                height = 80.0;
                                width2 = 8.0;

                                absWidth1 = Convert.ToInt32(Math.Round(width1 / Math.Sqrt(2) / 2.0));
                                absHeight1 = Convert.ToInt32(Math.Round(width2 / Math.Sqrt(2) / 2.0));

                                offsetDiam = Convert.ToInt32(Math.Round(diam / 2.0 + 3.0));
                                // Only this band sets offsetStringDiam, which is six more than
                                // offsetDiam before rounding; diam 24.0 gives offsetDiam 15 and
                                // offsetStringDiam 21.
                                offsetStringDiam = Convert.ToInt32(Math.Round(diam / 2.0 + 3.0 + 6.0));
                                offsetHelicalCoil = Convert.ToInt32(Math.Round(height / 2.0));
                            }

                            // Math.Round without a mode rounds halves to the even neighbour, so
                            // 12.7 gives 13 but 20.5 gives 20.
                            diam = Math.Round(diam, 0);
                            int absDiam = Convert.ToInt32(diam);

                            // Layout for this type: index 3 is width1, 4 width2, 5 height, 6
                            // absWidth1, 7 absHeight1, 8 offsetStringDiam, 9 offsetDiam, 10
                            // offsetHelicalCoil and 11 the rounded diameter; index 12 is left at
                            // zero.
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = (int)width1;
                            anchors[i][4] = (int)width2;
                            anchors[i][5] = (int)height;
                            anchors[i][6] = absWidth1;
                            anchors[i][7] = absHeight1;
                            anchors[i][8] = offsetStringDiam;
                            anchors[i][9] = offsetDiam;
                            anchors[i][10] = offsetHelicalCoil;

                            anchors[i][11] = absDiam;
                        }
                        else
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = int.MaxValue;
                        }
                    }
                    else if ((int)ankerCoord[i][0] == 3)//HSA
                    {
                        if (ankerProps[i][0] != double.MaxValue)
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            // Same layout as type 1: property columns 7, 8 and 9, plus column 2
                            // divided by ten.
                            anchors[i][3] = (int)ankerProps[i][7];
                            anchors[i][4] = (int)(ankerProps[i][2] / 10.0);
                            anchors[i][5] = (int)ankerProps[i][8];
                            anchors[i][6] = (int)ankerProps[i][9];
                        }
                        else
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = int.MaxValue;
                        }
                    }
                    else if ((int)ankerCoord[i][0] == 4)//VBA
                    {
                        if (ankerProps[i][0] != double.MaxValue)
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            // Types 4 and 5 copy property columns 2, 3 and 10 through 17, changed
                            // only by truncation, into all thirteen slots. Their ankerProps rows
                            // therefore need at least eighteen values.
                            anchors[i][3] = (int)ankerProps[i][2];
                            anchors[i][4] = (int)ankerProps[i][3];
                            anchors[i][5] = (int)ankerProps[i][10];
                            anchors[i][6] = (int)ankerProps[i][11];
                            anchors[i][7] = (int)ankerProps[i][12];
                            anchors[i][8] = (int)ankerProps[i][13];
                            anchors[i][9] = (int)ankerProps[i][14];
                            anchors[i][10] = (int)ankerProps[i][15];
                            anchors[i][11] = (int)ankerProps[i][16];
                            anchors[i][12] = (int)ankerProps[i][17];
                        }
                        else
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = int.MaxValue;
                        }
                    }
                    else if ((int)ankerCoord[i][0] == 5)//SPA
                    {
                        if (ankerProps[i][0] != double.MaxValue)
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = (int)ankerProps[i][2];
                            anchors[i][4] = (int)ankerProps[i][3];
                            anchors[i][5] = (int)ankerProps[i][10];
                            anchors[i][6] = (int)ankerProps[i][11];
                            anchors[i][7] = (int)ankerProps[i][12];
                            anchors[i][8] = (int)ankerProps[i][13];
                            anchors[i][9] = (int)ankerProps[i][14];
                            anchors[i][10] = (int)ankerProps[i][15];
                            anchors[i][11] = (int)ankerProps[i][16];
                            anchors[i][12] = (int)ankerProps[i][17];
                        }
                        else
                        {
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            anchors[i][3] = int.MaxValue;
                        }
                    }
                }

                // nearPoint is left at int.MaxValue after every rebuild, so a value held before
                // does not carry over to the new anchors table.
                nearPoint = int.MaxValue;
            }
        }

        public partial class Dimensions : Kontur2
        {
            private bool mode;

            /// <summary>
            /// Outer extremes used for the second dimension row. They are the sorted coordinate
            /// range widened by any extra extents, and GetMinMax sets them.
            /// </summary>
            public double xMax, xMin, yMax, yMin;
            /// <summary>
            /// Extra extents from the latest ChangeDimensions call. double.MaxValue means none, and
            /// GetMinMax ignores that value.
            /// </summary>
            private double xDifMax, xDifMin, yDifMax, yDifMin;

            /// <summary>
            /// Treated as ascending: index 0 is read as the smallest coordinate and the last index
            /// as the largest.
            /// </summary>
            private double[] xCoordsSorted, yCoordsSorted;
            /// <summary>
            /// Tick end points for each coordinate. Column 0 is the end 15 pixels from the figure
            /// and column 1 the end 25 pixels away.
            /// </summary>
            private Point[,] xMarkerPoints, yMarkerPoints;
            /// <summary>
            /// Gaps between neighbouring sorted coordinates, filled by GetMetrics; the last entry
            /// stays 0.
            /// </summary>
            public double[] xMetricsArray, yMetricsArray;

            /// <summary>
            /// Cut dimensioning data: the two line end points, the measured values, their label
            /// text, the tick ends and the label positions. The methods here only read these
            /// fields, and they skip drawing while the end-point or coordinate arrays are null.
            /// </summary>
            private Point[] xMetricsCutsLine = new Point[2];
            private double[] xMetricsCuts;
            private string[] xMetricsCutsStrings;

            private Point[] yMetricsCutsLine = new Point[2];
            private double[] yMetricsCuts;
            private string[] yMetricsCutsStrings;

            private Point[] xMarkerCutsStart, xMarkerCutsEnd;
            private Point[] yMarkerCutsStart, yMarkerCutsEnd;

            private Point[] xMetricsCutsStringsCoords, yMetricsCutsStringsCoords;

            /// <summary>
            /// Reinforcement dimensioning data, laid out and read the same way as the cut fields
            /// above.
            /// </summary>
            private Point[] xMetricsReinfLine = new Point[2];
            private double[] xMetricsReinf;
            private string[] xMetricsReinfStrings;

            private Point[] yMetricsReinfLine = new Point[2];
            private double[] yMetricsReinf;
            private string[] yMetricsReinfStrings;

            private Point[] xMarkerReinfStart, xMarkerReinfEnd;
            private Point[] yMarkerReinfStart, yMarkerReinfEnd;

            private Point[] xMetricsReinfStringsCoords, yMetricsReinfStringsCoords;

            /// <summary>
            /// Stores the base data, the drawing size taken from the parent, and the cut and
            /// reinforcement arrays. Because arrays are reference types, this instance sees later
            /// changes to their elements, but not a caller later reassigning its own variables.
            /// </summary>
            public Dimensions(string[][] str, int spr, ref Cut[] cuts, ref Reinforcement[] reinforcements, 
                Size parentSize, bool mode)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.mode = mode;
                width = parentSize.Width;
                height = parentSize.Height;

                this.cuts = cuts;
                this.reinforcements = reinforcements;

                // All four extra extents start as the double.MaxValue sentinel, so GetMinMax falls
                // back to the sorted coordinates until a ChangeDimensions call supplies them.
                xDifMax = double.MaxValue;
                xDifMin = double.MaxValue;
                yDifMax = double.MaxValue;
                yDifMin = double.MaxValue;

                // This helper is used only for DrawStringAngle, to write rotated labels.
                draw = new Draw(str, spr);
            }

            /// <summary>
            /// Draws two dimension rows. The inner row sits 20 pixels from the figure with a tick
            /// at every sorted coordinate. The outer row sits 40 pixels away, spans xMin to xMax
            /// and yMin to yMax, and has ticks at its ends. Both sorted arrays must be non-empty.
            /// The method fills xMarkerPoints and yMarkerPoints, which DrawNumbers reads, so it has
            /// to run before DrawNumbers.
            /// </summary>
            public void DrawLines(ref Graphics g, Pen p)
            {
                Point yLine1, yLine2, xLine1, xLine2;

                yLine1 = new Point();
                yLine2 = new Point();
                xLine1 = new Point();
                xLine2 = new Point();

                Point[] xUpperDif, xLowerDif, yLeftDif, yRightDif;
                xUpperDif = new Point[2];
                xLowerDif = new Point[2];
                yLeftDif = new Point[2];
                yRightDif = new Point[2];

                xMarkerPoints = new Point[xCoordsSorted.Length, 2];
                yMarkerPoints = new Point[yCoordsSorted.Length, 2];

                /*
                **************************
                **  Обозначение размеров ***
                ** по оси X и по оси Y ***** 
                ***************************
                */

                yLine1.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 20;
                // The vertical line sits 20 pixels right of the largest x and runs from the
                // smallest to the largest y. The horizontal line sits 20 pixels less in Y than the
                // largest y and runs across the whole x range.
                yLine1.Y = Conv2PointY(yCoordsSorted[0]);

                yLine2.X = yLine1.X;
                yLine2.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]);

                xLine1.X = Conv2PointX(xCoordsSorted[0]);
                xLine1.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 20;

                xLine2.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]);
                xLine2.Y = xLine1.Y;

                g.DrawLine(p, xLine1, xLine2);
                g.DrawLine(p, yLine1, yLine2);

                int i;
                for (i = 0; i < xCoordsSorted.Length; i++)
                {
                    // Each x tick sits at its coordinate's screen X; the next loop sets the Y
                    // values.
                    xMarkerPoints[i, 0].X = xMarkerPoints[i, 1].X = Conv2PointX(xCoordsSorted[i]);
                }

                int j;
                for (j = 0; j < yCoordsSorted.Length; j++)
                {
                    // Ticks run from 15 to 25 pixels off the largest y, so each is centred on the
                    // line at 20 and reaches 5 pixels to either side.
                    xMarkerPoints[j, 0].Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 15;
                    xMarkerPoints[j, 1].Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1]) - 25;
                }

                int u;
                for (u = 0; u < yCoordsSorted.Length; u++)
                {
                    yMarkerPoints[u, 0].Y = yMarkerPoints[u, 1].Y = Conv2PointY(yCoordsSorted[u]);
                }

                int o;
                for (o = 0; o < yCoordsSorted.Length; o++)
                {
                    // The y ticks are built the same way, 15 to 25 pixels right of the largest x.
                    yMarkerPoints[o, 0].X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 15;
                    yMarkerPoints[o, 1].X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1]) + 25;
                }

                int ui;
                for (ui = 0; ui < xCoordsSorted.Length; ui++)
                {
                    g.DrawLine(p, xMarkerPoints[ui, 0], xMarkerPoints[ui, 1]);
                }

                int oi;
                for (oi = 0; oi < yCoordsSorted.Length; oi++)
                {
                    g.DrawLine(p, yMarkerPoints[oi, 0], yMarkerPoints[oi, 1]);
                }

                /*
                ***************************************
                ** Если имеются максимум / минимум ****
                ***************** по лоям и слоям *****
                ***************************************
                */

                yLine1.X = Conv2PointX(xMax) + 40;
                // Outer row: 40 pixels out and spanning the widened extremes, so it also covers
                // any extra extent beyond the sorted coordinates.
                yLine1.Y = Conv2PointY(yMin);

                yLine2.X= yLine1.X;
                yLine2.Y = Conv2PointY(yMax);

                xLine1.X = Conv2PointX(xMin);
                xLine1.Y = Conv2PointY(yMax) - 40;

                xLine2.X = Conv2PointX(xMax);
                xLine2.Y = xLine1.Y;

                // Each end tick starts as a copy of its line's end point. Point is a struct, so
                // changing the copies leaves the lines untouched.
                xUpperDif[0] = xUpperDif[1] = xLine1;
                xLowerDif[0] = xLowerDif[1] = xLine2;
                yLeftDif[0] = yLeftDif[1] = yLine1;
                yRightDif[0] = yRightDif[1] = yLine2;

                // A chained assignment evaluates the right side once, so both ticks get the line's
                // Y plus 5, and then minus 5 in the next step. A line at Y 60 gives ticks from 65
                // to 55 at both ends.
                xUpperDif[0].Y = xLowerDif[0].Y = xLowerDif[0].Y + 5;
                xUpperDif[1].Y = xLowerDif[1].Y = xLowerDif[1].Y - 5;

                // The vertical line's end ticks are made the same way, 5 pixels to either side of
                // its X.
                yLeftDif[0].X = yRightDif[0].X = yRightDif[0].X + 5;
                yLeftDif[1].X = yRightDif[1].X = yRightDif[1].X - 5;

                g.DrawLine(p, xLine1, xLine2);
                g.DrawLine(p, yLine1, yLine2);

                g.DrawLine(p, xUpperDif[0], xUpperDif[1]);
                g.DrawLine(p, xLowerDif[0], xLowerDif[1]);
                g.DrawLine(p, yLeftDif[0], yLeftDif[1]);
                g.DrawLine(p, yRightDif[0], yRightDif[1]);

                // When an extra extent reaches below the first sorted x, the outer row also gets a
                // tick at that coordinate's screen X, splitting the row into the extra part and
                // the main span. The next three checks do the same for the other ends. For
                // example, xMin -30 with a first coordinate of 0 adds a tick at the screen X of 0.
                if (xMin != xCoordsSorted[0])
                {
                    xUpperDif[0].X = xUpperDif[1].X = xMarkerPoints[0, 0].X;
                    g.DrawLine(p, xUpperDif[0], xUpperDif[1]);
                }

                if (xMax != xCoordsSorted[xCoordsSorted.Length - 1])
                {
                    xLowerDif[0].X = xLowerDif[1].X = xMarkerPoints[xCoordsSorted.Length - 1, 0].X;
                    g.DrawLine(p, xLowerDif[0], xLowerDif[1]);
                }

                if (yMin != yCoordsSorted[0])
                {
                    yLeftDif[0].Y = yLeftDif[1].Y = yMarkerPoints[0, 0].Y;
                    g.DrawLine(p, yLeftDif[0], yLeftDif[1]);
                }

                if (yMax != yCoordsSorted[yCoordsSorted.Length - 1])
                {
                    yRightDif[0].Y = yRightDif[1].Y = yMarkerPoints[yCoordsSorted.Length - 1, 0].Y;
                    g.DrawLine(p, yRightDif[0], yRightDif[1]);
                }
            }

            /// <summary>
            /// Writes the segment lengths from xMetricsArray and yMetricsArray between the inner
            /// ticks, then the overall spans and any extra-extent lengths beside the outer row. It
            /// relies on the marker points that DrawLines fills. Vertical texts go through
            /// DrawStringAngle at 90 degrees, with xTrans and yTrans passed through.
            /// </summary>
            public void DrawNumbers(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                Font f = new Font("Courier", 9);

                StringFormat sFormat = new StringFormat();
                sFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                sFormat.FormatFlags = StringFormatFlags.NoClip;

                StringFormat sFormat2 = new StringFormat();
                sFormat2.FormatFlags = StringFormatFlags.NoClip;

                // One label slot per gap, so each array has one fewer slot than there are
                // coordinates.
                var xNumberPos = new Point[xCoordsSorted.Length - 1];
                var yNumberPos = new Point[yCoordsSorted.Length - 1];

                int i, numLenght2, tempForLenght2;
                for (i = 0; i < xCoordsSorted.Length - 1; i++)
                {
                    tempForLenght2 = (int)xMetricsArray[i];
                    numLenght2 = 0;
                    // Counts the decimal digits of the integer part: 1250 gives 4, and any value
                    // below 1 gives 0.
                    while (tempForLenght2 > 0) { tempForLenght2 /= 10; numLenght2++; }

                    xNumberPos[i].Y = xMarkerPoints[i, 1].Y - 14;
                    // Centres the label on its gap, assuming about 9 pixels per digit. Ticks at X
                    // 100 and 300 with the value 1250 give 100 + (200 / 2 - 4 * 9 / 2) = 182. The
                    // Y is 14 pixels beyond the tick's outer end.
                    xNumberPos[i].X = xMarkerPoints[i, 1].X + ((xMarkerPoints[i + 1, 1].X - xMarkerPoints[i, 1].X) / 2 - numLenght2 * 9 / 2);
                }

                int j, numLenght1, tempForLenght1;
                for (j = 0; j < yCoordsSorted.Length - 1; j++)
                {
                    tempForLenght1 = (int)xMetricsArray[j];
                    numLenght1 = 0;
                    while (tempForLenght1 > 0) { tempForLenght1 /= 10; numLenght1++; }

                    // Vertical labels sit 13 pixels right of the outer tick end, at the middle of
                    // the gap less 7 pixels.
                    yNumberPos[j].X = yMarkerPoints[j, 1].X + 13;
                    yNumberPos[j].Y = yMarkerPoints[j, 1].Y + ((yMarkerPoints[j + 1, 1].Y - yMarkerPoints[j, 1].Y) / 2 - 7);
                }

                int a;
                for (a = 0; a < xNumberPos.Length; a++)
                {
                    // Gaps of 1 or less get no label. Values are rounded to one decimal, and
                    // ToString follows the current culture's decimal separator.
                    if (xMetricsArray[a] > 1)
                    {
                        g.DrawString(Math.Round(xMetricsArray[a], 1).ToString(), f, b, xNumberPos[a], sFormat);
                    }
                }

                int h;
                for (h = 0; h < yNumberPos.Length; h++)
                {
                    if (yMetricsArray[h] > 1)
                    {
                        draw.DrawStringAngle(ref g, xTrans, yTrans, b,
                            Math.Round(yMetricsArray[h], 1).ToString(), yNumberPos[h].X, yNumberPos[h].Y, 90);
                    }
                }
                /*
                ********************************************
                **** Надписи для максимумов и минимумов ****
                ********************************************
                */

                Point heightPos, widthPos;
                heightPos = new Point();
                widthPos = new Point();

                // yLast + (y0 - yLast) / 2 is the middle of the sorted y range, less 7 pixels. The
                // X is 58 pixels right of xMax, beyond the outer line at 40.
                heightPos.Y = Conv2PointY(yCoordsSorted[yCoordsSorted.Length - 1] + 
                    (yCoordsSorted[0] - yCoordsSorted[yCoordsSorted.Length - 1]) / 2.0) - 7;
                heightPos.X = Conv2PointX(xMax) + 45 + 13;

                // The total width label sits 60 pixels less in Y than yMax, further out than the
                // outer row at 40.
                widthPos.Y = Conv2PointY(yMax) - 60;
                widthPos.X = Conv2PointX(xCoordsSorted[0] + ((xCoordsSorted[xCoordsSorted.Length - 1] -
                    xCoordsSorted[0]) / 2.0 - 13));

                // These totals are the spans of the sorted coordinates, not of the widened
                // extremes; the extra parts are labelled separately below.
                double heightTractNow = yCoordsSorted[yCoordsSorted.Length - 1] - yCoordsSorted[0];
                double widthTractNow = xCoordsSorted[xCoordsSorted.Length - 1] - xCoordsSorted[0];

                draw.DrawStringAngle(ref g, xTrans, yTrans, b, Math.Round(heightTractNow, 1).ToString(),
                    heightPos.X, heightPos.Y, 90);
                g.DrawString(Math.Round(widthTractNow, 1).ToString(), f, b, widthPos, sFormat2);

                // Labels the extra part below the first sorted x near its middle. xMin -30 with a
                // first coordinate of 0 gives the text 30.
                if (xMin != xCoordsSorted[0])
                {
                    double widthTractOnUpperLayer = xCoordsSorted[0] - xMin;
                    widthPos.X = Conv2PointX(xMin + ((xCoordsSorted[0] - xMin) / 2 - 13));
                    g.DrawString(Math.Round(widthTractOnUpperLayer, 1).ToString(), f, b, 
                        widthPos, sFormat2);
                }

                // Labels the extra part beyond the last sorted x; a last coordinate of 250 with
                // xMax 300 gives the text 50.
                if (xMax != xCoordsSorted[xCoordsSorted.Length - 1])
                {
                    double widthTractOnLowerLayer =
                        xMax - xCoordsSorted[xCoordsSorted.Length - 1];
                    widthPos.X = Conv2PointX(xCoordsSorted[xCoordsSorted.Length - 1] +
                        (xMax - xCoordsSorted[xCoordsSorted.Length - 1]) / 2 - 13);
                    g.DrawString(Math.Round(widthTractOnLowerLayer, 1).ToString(), f, b,
                        widthPos, sFormat2);
                }

                // Labels the extra y part below the first sorted y.
                if (yMin != yCoordsSorted[0])
                {
                    double heightTractOnLeftLayer = yCoordsSorted[0] - yMin;
                    // heightPos.X is kept from the total-height label, so all vertical outer
                    // labels share one column.
                    heightPos.Y = Conv2PointY(yMin + ((yCoordsSorted[0] - yMin) / 2)) - 7;
                    draw.DrawStringAngle(ref g, xTrans, yTrans, b,
                        Math.Round(heightTractOnLeftLayer, 1).ToString(), heightPos.X, heightPos.Y, 90);
                }

                // Labels the extra y part beyond the last sorted y, centred between yMax and the
                // last coordinate.
                if (yMax != yCoordsSorted[yCoordsSorted.Length - 1])
                {
                    double heightTractOnRightLayer =
                        yMax - yCoordsSorted[yCoordsSorted.Length - 1];
                    heightPos.Y = Conv2PointY(yMax - ((yMax - yCoordsSorted[yCoordsSorted.Length - 1]) / 2)) - 7;
                    draw.DrawStringAngle(ref g, xTrans, yTrans, b,
                        Math.Round(heightTractOnRightLayer, 1).ToString(), heightPos.X, heightPos.Y, 90);
                }
            }

            /// <summary>
            /// Draws the cut ticks and the two cut dimension lines, and draws nothing while cuts or
            /// xMarkerCutsEnd is null. Once xMarkerCutsEnd is set, xMarkerCutsStart needs at least
            /// as many items, and the y marker arrays and both line end points must be set too.
            /// </summary>
            public void DrawLinesCuts(ref Graphics g, Pen p)
            {
                /*
                *********************************
                **** Обозначения размеров вырезов
                *********************************
                */

                if (cuts != null)
                {
                    if (xMarkerCutsEnd != null)
                    {
                        int i;
                        for (i = 0; i < xMarkerCutsEnd.Length; i++)
                        {
                            g.DrawLine(p, xMarkerCutsStart[i], xMarkerCutsEnd[i]);
                        }

                        int j;
                        for (j = 0; j < yMarkerCutsEnd.Length; j++)
                        {
                            g.DrawLine(p, yMarkerCutsStart[j], yMarkerCutsEnd[j]);
                        }

                        g.DrawLine(p, xMetricsCutsLine[0], xMetricsCutsLine[1]);
                        g.DrawLine(p, yMetricsCutsLine[0], yMetricsCutsLine[1]);
                    }
                }
            }

            /// <summary>
            /// Draws the reinforcement ticks and dimension lines under the same conditions as the
            /// cut version, keyed on reinforcements and xMarkerReinfEnd.
            /// </summary>
            public void DrawLinesReinf(ref Graphics g, Pen p)
            {
                /*
                *********************************
                **** Обозначения размеров усилений
                *********************************
                */

                if (reinforcements != null)
                {
                    if (xMarkerReinfEnd != null)
                    {
                        int i;
                        for (i = 0; i < xMarkerReinfEnd.Length; i++)
                        {
                            g.DrawLine(p, xMarkerReinfStart[i], xMarkerReinfEnd[i]);
                        }

                        int j;
                        for (j = 0; j < yMarkerReinfEnd.Length; j++)
                        {
                            g.DrawLine(p, yMarkerReinfStart[j], yMarkerReinfEnd[j]);
                        }

                        g.DrawLine(p, xMetricsReinfLine[0], xMetricsReinfLine[1]);
                        g.DrawLine(p, yMetricsReinfLine[0], yMetricsReinfLine[1]);
                    }
                }
            }

            /// <summary>
            /// Writes the prepared cut label strings: x labels horizontally at their points, and y
            /// labels rotated 90 degrees through DrawStringAngle. Each strings array needs at least
            /// as many entries as its coordinates array.
            /// </summary>
            public void DrawNumbersCuts(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                Font f = new Font("Courier", 9);

                StringFormat sFormat = new StringFormat();
                sFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                sFormat.FormatFlags = StringFormatFlags.NoClip;

                StringFormat sFormat2 = new StringFormat();
                sFormat2.FormatFlags = StringFormatFlags.NoClip;

                if (cuts != null)
                {
                    if (xMetricsCutsStringsCoords != null)
                    {
                        int i;
                        for (i = 0; i < xMetricsCutsStringsCoords.Length; i++)
                        {
                            g.DrawString(xMetricsCutsStrings[i], f, b, xMetricsCutsStringsCoords[i]);
                        }
                    }

                    if (yMetricsCutsStringsCoords != null)
                    {
                        int j;
                        for (j = 0; j < yMetricsCutsStringsCoords.Length; j++)
                        {
                            draw.DrawStringAngle(ref g, xTrans, yTrans, b, yMetricsCutsStrings[j],
                            yMetricsCutsStringsCoords[j].X, yMetricsCutsStringsCoords[j].Y, 90);
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the reinforcement label strings the same way as the cut labels, with the same
            /// requirement on array lengths.
            /// </summary>
            public void DrawNumbersReinf(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                Font f = new Font("Courier", 9);

                StringFormat sFormat = new StringFormat();
                sFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                sFormat.FormatFlags = StringFormatFlags.NoClip;

                StringFormat sFormat2 = new StringFormat();
                sFormat2.FormatFlags = StringFormatFlags.NoClip;

                if (reinforcements != null)
                {
                    if (xMetricsReinfStringsCoords != null)
                    {
                        int i;
                        for (i = 0; i < xMetricsReinfStringsCoords.Length; i++)
                        {
                            g.DrawString(xMetricsReinfStrings[i], f, b, xMetricsReinfStringsCoords[i]);
                        }
                    }

                    if (yMetricsReinfStringsCoords != null)
                    {
                        int j;
                        for (j = 0; j < yMetricsReinfStringsCoords.Length; j++)
                        {
                            draw.DrawStringAngle(ref g, xTrans, yTrans, b, yMetricsReinfStrings[j],
                            yMetricsReinfStringsCoords[j].X, yMetricsReinfStringsCoords[j].Y, 90);
                        }
                    }
                }
            }

            /// <summary>
            /// Paints the main dimensions only when there are more than two sorted x coordinates;
            /// with two or fewer, nothing is drawn. DrawLines runs first because DrawNumbers places
            /// its numbers from the marker points that DrawLines fills.
            /// </summary>
            public void Draw(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                if (xCoordsSorted != null && xCoordsSorted.Length > 2)
                {
                    DrawLines(ref g, p);
                    DrawNumbers(ref g, xTrans, yTrans, p, b);
                }
            }

            /// <summary>
            /// Uses the same guard as Draw, then draws cuts and then reinforcements, each as lines
            /// before numbers. These four methods read only fields that were prepared earlier.
            /// </summary>
            public void DrawAdditional(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                if (xCoordsSorted != null && xCoordsSorted.Length > 2)
                {
                    DrawLinesCuts(ref g, p);
                    DrawNumbersCuts(ref g, xTrans, yTrans, p, b);

                    DrawLinesReinf(ref g, p);
                    DrawNumbersReinf(ref g, xTrans, yTrans, p, b);
                }
            }


            /// <summary>
            /// Replaces the sorted coordinates and the drawing size, and takes the extra extents
            /// from the first and last items of the Dif arrays. A non-null xCoordsSortedDif
            /// requires a non-null yCoordsSortedDif. A null x array resets all four extents to the
            /// double.MaxValue sentinel, whatever the y array holds.
            /// </summary>
            public void ChangeDimensions(double[] xCoordsSorted, double[] yCoordsSorted,
                double[] xCoordsSortedDif, double[] yCoordsSortedDif, Size parentSize)
            {
                this.xCoordsSorted = xCoordsSorted;
                this.yCoordsSorted = yCoordsSorted;
                width = parentSize.Width;
                height = parentSize.Height;

                if (xCoordsSortedDif != null)
                {
                    xDifMax = xCoordsSortedDif[xCoordsSortedDif.Length - 1];
                    xDifMin = xCoordsSortedDif[0];
                    yDifMax = yCoordsSortedDif[yCoordsSortedDif.Length - 1];
                    yDifMin = yCoordsSortedDif[0];
                }
                else
                {
                    xDifMax = double.MaxValue;
                    xDifMin = double.MaxValue;
                    yDifMax = double.MaxValue;
                    yDifMin = double.MaxValue;
                }

                // GetMinMax runs before GetMetrics, so the extremes are already current when the
                // gap lengths and the cut and reinforcement metrics are rebuilt.
                GetMinMax();
                GetMetrics();
            }

            /// <summary>
            /// Keeps the current sorted coordinates and size and updates only the extra extents
            /// before recomputing. If xCoordsSorted was never set, GetMinMax does nothing and
            /// GetMetrics skips the gap lengths.
            /// </summary>
            public void ChangeDimensions(double[] xCoordsSortedDif, double[] yCoordsSortedDif)
            {
                if (xCoordsSortedDif != null)
                {
                    xDifMax = xCoordsSortedDif[xCoordsSortedDif.Length - 1];
                    xDifMin = xCoordsSortedDif[0];
                    yDifMax = yCoordsSortedDif[yCoordsSortedDif.Length - 1];
                    yDifMin = yCoordsSortedDif[0];
                }
                else
                {
                    xDifMax = double.MaxValue;
                    xDifMin = double.MaxValue;
                    yDifMax = double.MaxValue;
                    yDifMin = double.MaxValue;
                }

                GetMinMax();
                GetMetrics();
            }

            /// <summary>
            /// Runs the same steps as the two-array ChangeDimensions: extents from the Dif arrays,
            /// then GetMinMax and GetMetrics.
            /// </summary>
            public void ChangeDimensionsMove(double deltaX, double deltaY, double[] xCoordsSortedDif, double[] yCoordsSortedDif)
            {
                if (xCoordsSortedDif != null)
                {
                    xDifMax = xCoordsSortedDif[xCoordsSortedDif.Length - 1];
                    xDifMin = xCoordsSortedDif[0];
                    yDifMax = yCoordsSortedDif[yCoordsSortedDif.Length - 1];
                    yDifMin = yCoordsSortedDif[0];
                }
                else
                {
                    xDifMax = double.MaxValue;
                    xDifMin = double.MaxValue;
                    yDifMax = double.MaxValue;
                    yDifMin = double.MaxValue;
                }

                GetMinMax();
                GetMetrics();
            }

            /// <summary>
            /// Sets each extreme to the extra extent when that reaches beyond the sorted range, and
            /// otherwise to the first or last sorted coordinate. Sorted x of 0, 100 and 250 with
            /// xDifMin -30 and xDifMax 200 gives xMin -30 and xMax 250. Nothing happens while
            /// xCoordsSorted is null; yCoordsSorted is read without its own null check.
            /// </summary>
            public void GetMinMax()
            {
                if (xCoordsSorted != null)
                {
                    /*
                    ******************************
                    **** Получение минимумов и ****
                    ******************** максимумов
                    ******************************
                    */

                    if (xDifMin < xCoordsSorted[0] && xDifMin != double.MaxValue) xMin = xDifMin;
                    else xMin = xCoordsSorted[0];
                    // The MaxValue test matters for the maxima: the sentinel is larger than any
                    // coordinate and would otherwise become xMax or yMax.
                    if (xDifMax > xCoordsSorted[xCoordsSorted.Length - 1] && xDifMax != double.MaxValue) xMax = xDifMax;
                    else xMax = xCoordsSorted[xCoordsSorted.Length - 1];

                    if (yDifMin < yCoordsSorted[0] && yDifMin != double.MaxValue) yMin = yDifMin;
                    else yMin = yCoordsSorted[0];
                    if (yDifMax > yCoordsSorted[yCoordsSorted.Length - 1] && yDifMax != double.MaxValue) yMax = yDifMax;
                    else yMax = yCoordsSorted[yCoordsSorted.Length - 1];
                }
            }

            /// <summary>
            /// Fills the gap arrays, then calls GetMetricsCuts and GetMetricsReinf on every call,
            /// even when xCoordsSorted is null.
            /// </summary>
            private void GetMetrics()
            {
                if (xCoordsSorted != null)
                {
                    /*
                    ***************************
                    *** Получение габаритов ***
                    ***************************
                    */

                    xMetricsArray = new double[xCoordsSorted.Length];
                    yMetricsArray = new double[yCoordsSorted.Length];

                    int i;
                    // The loop count comes from the x array but also indexes yCoordsSorted, so the
                    // y array needs at least as many items as the x array. Sorted x of 0, 100 and
                    // 250 gives gaps of 100, 150 and a trailing 0.
                    for (i = 0; i < xCoordsSorted.Length - 1; i++)
                    {
                        xMetricsArray[i] = xCoordsSorted[i + 1] - xCoordsSorted[i];
                        yMetricsArray[i] = yCoordsSorted[i + 1] - yCoordsSorted[i];
                    }
                }

                GetMetricsCuts();
                GetMetricsReinf();
            }
        }
    }
}

/*
 * Computes the screen geometry for dimension annotations, without drawing anything itself.
 * RefreshProperties copies the anchor x and y rows out of the anker array, records the parent
 * size, sorts the coordinates, calls GetMinMax and then GetMetrics. GetMetrics runs the same steps
 * twice: once for the anchor coordinates and once for the x and y positions of all FLA, MSA and
 * SPA points. Each time it reduces every axis to its distinct sorted values and measures the gaps
 * from the lower bound through each value to the upper bound. It stores label texts, label
 * positions, tick endpoints and dimension-line endpoints in fields for other code to read, and
 * GetDigits estimates how wide each label is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        //Class for the dimensions marker
        public partial class DimensionsAnchors : Kontur2
        {            
            /// <summary>
            /// Fills two independent sets of fields: the first set comes from the anchor
            /// coordinates at offset 40, and the "Ank" set comes from all FLA, MSA and SPA points
            /// at offset 60. Each per-axis array has n + 2 slots for n distinct values. Slot 0
            /// holds the bound xMin (or yMin), slots 1..n hold the values and slot n+1 holds the
            /// bound xMax (or yMax). Example: distinct x {0, 10, 25} gives 5 slots with ticks at
            /// xMin, 0, 10, 25 and xMax.
            /// </summary>
            private void GetMetrics()
            {
                //anchor plane
                #region array initialize 
                int digitspace = 9;

                // Total number of FLA, MSA and SPA points, used to size the point arrays further
                // down; a null group adds nothing.
                int anknumpoints = 0;
                if (FLAs != null) anknumpoints += FLAs.Length;
                if (MSAs != null) anknumpoints += MSAs.Length;
                if (SPAs != null) anknumpoints += SPAs.Length;

                // Array assignment copies only the reference, so tempxverbanker is the xVerbAnker
                // array itself. The MaxValue fill and the distinct-value writes below therefore
                // change that field's contents. tempxsorted likewise refers to xCoordsSorted.
                double[] tempxverbanker = xVerbAnker;
                double[] tempyverbanker = yVerbAnker;
                double[] tempxsorted = xCoordsSorted;
                double[] tempysorted = yCoordsSorted;

                // Double.MaxValue marks unused slots, so IndexOf in the compaction loop only
                // matches values that have already been written.
                for (int i = 0; i < tempxverbanker.Length; i++)
                    tempxverbanker[i] = Double.MaxValue;                

                for (int i = 0; i < tempyverbanker.Length; i++)
                    tempyverbanker[i] = Double.MaxValue;

                int count = 0;
                // Compacts the distinct values of the sorted array to the front and counts them in
                // count. Example: sorted {0, 10, 10, 25} leaves {0, 10, 25, MaxValue} with count
                // 3. The loop reads tempxsorted[i] for every index of tempxverbanker, so
                // xCoordsSorted must be at least as long as xVerbAnker.
                for (int i = 0; i < tempxverbanker.Length; i++)
                {
                    if (Array.IndexOf(tempxverbanker, tempxsorted[i]) == -1)
                    {
                        tempxverbanker[count] = tempxsorted[i];
                        count += 1;
                    }
                }
                // Keeps the filled buffer and allocates an exact-size array; the Array.Copy calls
                // below move the first count entries into it.
                double[] tempxverbanker2 = tempxverbanker;
                tempxverbanker = new double[count];

                count = 0;
                for (int i = 0; i < tempyverbanker.Length; i++)
                {
                    if (Array.IndexOf(tempyverbanker, tempysorted[i]) == -1)
                    {
                        tempyverbanker[count] = tempysorted[i];
                        count += 1;
                    }
                }
                double[] tempyverbanker2 = tempyverbanker;
                tempyverbanker = new double[count];

                Array.Copy(tempxverbanker2, tempxverbanker, tempxverbanker.Length);
                Array.Copy(tempyverbanker2, tempyverbanker, tempyverbanker.Length);

                tempxsorted = new double[tempxverbanker.Length];
                tempysorted = new double[tempyverbanker.Length];

                // The distinct values are sorted again into fresh arrays of matching length, which
                // become the input for all geometry below.
                SortCoordinates(tempxverbanker, ref tempxsorted);
                SortCoordinates(tempyverbanker, ref tempysorted);

                // The two extra slots hold the gaps to the outer bounds: slot 0 for the minimum
                // bound and the last slot for the maximum bound.
                int xMetricsLength = tempxsorted.Length + 2;
                int yMetricsLength = tempysorted.Length + 2;

                xMetrics = new double[xMetricsLength];
                yMetrics = new double[yMetricsLength];
                xMetricsStrings = new string[xMetricsLength];
                yMetricsStrings = new string[yMetricsLength];
                xMarkerStart = new Point[xMetricsLength];
                yMarkerStart = new Point[yMetricsLength];
                xMarkerEnd = new Point[xMetricsLength];
                yMarkerEnd = new Point[yMetricsLength];
                xMetricsStringsCoords = new Point[xMetricsLength];
                yMetricsStringsCoords = new Point[yMetricsLength];
                #endregion

                if (tempxsorted != null && tempysorted != null)
                {
                    // offset2 is the screen x of the vertical y-dimension line: 40 less than the
                    // converted smaller of xMin and the first anchor x. offset3 is the screen y of
                    // the horizontal x-dimension line: 40 more than the converted smaller of yMin
                    // and the first anchor y.
                    int offset = 40;
                    int offset2;
                    if (xMin < tempxsorted[0])
                        offset2 = Conv2PointX(xMin) - offset;
                    else
                        offset2 = Conv2PointX(tempxsorted[0]) - offset;

                    int offset3;
                    if (yMin < tempysorted[0])
                        offset3 = Conv2PointY(yMin) + offset;
                    else
                        offset3 = Conv2PointY(tempysorted[0]) + offset;

                    // Gap from the lower bound to the first distinct value. Example: xMin -5 and
                    // first value 0 give 5.
                    double xMetTemp = tempxsorted[0] - xMin;
                    double yMetTemp = tempysorted[0] - yMin;

                    // Rounded to one decimal and formatted with the current culture, so 12.34
                    // becomes "12.3", using that culture's decimal separator.
                    xMetricsStrings[0] = Math.Round(xMetTemp,1).ToString();
                    yMetricsStrings[0] = Math.Round(yMetTemp,1).ToString();

                    // Each tick is 10 units long and centred on its dimension line. x ticks span
                    // offset3 - 5 to offset3 + 5, and y ticks span offset2 - 5 to offset2 + 5.
                    xMarkerStart[0] = new Point(Conv2PointX(xMin), offset3 - 5);
                    xMarkerEnd[0] = new Point(Conv2PointX(xMin), offset3 + 5);

                    yMarkerStart[0] = new Point(offset2 - 5, Conv2PointY(yMin));
                    yMarkerEnd[0] = new Point(offset2 + 5, Conv2PointY(yMin));

                    xMetricsLine[0] = new Point(Conv2PointX(xMin), offset3);
                    xMetricsLine[1] = new Point(Conv2PointX(tempxsorted[tempxsorted.Length - 1]), offset3);

                    yMetricsLine[0] = new Point(offset2, Conv2PointY(yMin));
                    yMetricsLine[1] = new Point(offset2, Conv2PointY(tempysorted[tempysorted.Length - 1]));

                    // The label sits at the converted midpoint of the gap, moved back by GetDigits
                    // * digitspace / 2 in integer arithmetic. Example: a gap of 125.3 gives 3
                    // digits, and 3 * 9 / 2 = 13 units. y labels sit 16 units past the vertical
                    // line, with their y reduced by the same amount.
                    xMetricsStringsCoords[0] = new Point(Conv2PointX(xMin + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    yMetricsStringsCoords[0] = new Point(offset2 + 16, Conv2PointY(yMin + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);

                    // Gap from the last distinct value to the upper bound; it goes into the last
                    // slot of each array.
                    xMetTemp = xMax - tempxsorted[tempxsorted.Length - 1];
                    yMetTemp = yMax - tempysorted[tempysorted.Length - 1];

                    xMetricsStrings[xMetricsStrings.Length - 1] = Math.Round(xMetTemp,1).ToString();
                    yMetricsStrings[yMetricsStrings.Length - 1] = Math.Round(yMetTemp,1).ToString();

                    xMarkerStart[xMarkerStart.Length - 1] = new Point(Conv2PointX(xMax), offset3 - 5);
                    xMarkerEnd[xMarkerEnd.Length - 1] = new Point(Conv2PointX(xMax), offset3 + 5);

                    yMarkerStart[yMarkerStart.Length - 1] = new Point(offset2 - 5, Conv2PointY(yMax));
                    yMarkerEnd[yMarkerEnd.Length - 1] = new Point(offset2 + 5, Conv2PointY(yMax));

                    // These are the endpoints the line keeps: it runs from the converted xMin to
                    // the converted xMax at height offset3, and the y line runs from yMin to yMax
                    // at offset2.
                    xMetricsLine[0] = new Point(Conv2PointX(xMin), offset3);
                    xMetricsLine[1] = new Point(Conv2PointX(xMax), offset3);

                    yMetricsLine[0] = new Point(offset2, Conv2PointY(yMin));
                    yMetricsLine[1] = new Point(offset2, Conv2PointY(yMax));

                    xMetricsStringsCoords[xMetricsStringsCoords.Length - 1] = new Point(Conv2PointX(tempxsorted[tempxsorted.Length - 1] + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    yMetricsStringsCoords[yMetricsStringsCoords.Length - 1] = new Point(offset2 + 16, Conv2PointY(tempysorted[tempysorted.Length - 1] + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);

                    // Gaps between neighbouring distinct values go into slots 1..n-1. A gap of 4
                    // or less gets an empty label, so closely spaced values show no crowded text,
                    // although the label position is still computed. Example: 10 to 25 gives "15",
                    // while 10 to 13 gives "".
                    for (int i = 0; i < tempxsorted.Length - 1; i++)
                    {
                        if (tempxsorted.Length > 1)
                            xMetTemp = tempxsorted[i + 1] - tempxsorted[i];
                        else
                            xMetTemp = 0;

                        if (xMetTemp > 4)
                            xMetricsStrings[i + 1] = Math.Round(xMetTemp,1).ToString();
                        else
                            xMetricsStrings[i + 1] = "";
                        xMetricsStringsCoords[i + 1] = new Point(Conv2PointX(tempxsorted[i] + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    }

                    // Same neighbour-gap labelling for the y axis, with positions placed beside
                    // the vertical line at offset2 + 16.
                    for (int i = 0; i < tempysorted.Length - 1; i++)
                    {
                        if (tempysorted.Length > 1)
                            yMetTemp = tempysorted[i + 1] - tempysorted[i];
                        else
                            yMetTemp = 0;
                        if (yMetTemp > 4)
                            yMetricsStrings[i + 1] = Math.Round(yMetTemp,1).ToString();
                        else
                            yMetricsStrings[i + 1] = "";
                        yMetricsStringsCoords[i + 1] = new Point(offset2 + 16, Conv2PointY(tempysorted[i] + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);
                    }

                    // Ticks for each distinct value fill slots 1..n, between the bound ticks
                    // already placed in slot 0 and slot n+1.
                    for (int i = 0; i < xMetricsLength - 2; i++)
                    {
                        xMarkerStart[i + 1] = new Point(Conv2PointX(tempxsorted[i]), offset3 - 5);
                        xMarkerEnd[i + 1] = new Point(Conv2PointX(tempxsorted[i]), offset3 + 5);
                    }

                    // Same for the y axis: horizontal ticks centred on offset2 at each distinct y
                    // value.
                    for (int i = 0; i < yMetricsLength - 2; i++)
                    {
                        yMarkerStart[i + 1] = new Point(offset2 - 5, Conv2PointY(tempysorted[i]));
                        yMarkerEnd[i + 1] = new Point(offset2 + 5, Conv2PointY(tempysorted[i]));
                    }
                }
                
                //point plane
                #region array initialize
                double[] xTotalPoints = new double[anknumpoints];
                double[] yTotalPoints = new double[anknumpoints];

                // Points are gathered in the order FLAs, MSAs, SPAs, so counter ends equal to
                // anknumpoints and every slot is filled.
                int counter = 0;
                if (FLAs != null)
                {
                    for (int i = 0; i < FLAs.Length; i++)
                    {
                        xTotalPoints[counter]= FLAs[i].x;
                        yTotalPoints[counter] = FLAs[i].y;
                        counter += 1;
                    }
                }
                if (MSAs != null)
                {
                    for (int i = 0; i < MSAs.Length; i++)
                    {
                        xTotalPoints[counter] = MSAs[i].x;
                        yTotalPoints[counter] = MSAs[i].y;
                        counter += 1;
                    }
                }
                if (SPAs != null)
                {
                    for (int i = 0; i < SPAs.Length; i++)
                    {
                        xTotalPoints[counter] = SPAs[i].x;                        
                        yTotalPoints[counter] = SPAs[i].y;
                        counter += 1;
                    }
                }

                            
                double[] xTotalPointsSorted = new double[xTotalPoints.Length];
                double[] yTotalPointsSorted = new double[yTotalPoints.Length];

                // Here the values are sorted with Array.Sort on a copy before compaction. The
                // original arrays are then reused as the MaxValue-filled work buffers.
                Array.Copy(xTotalPoints, xTotalPointsSorted, xTotalPoints.Length);
                Array.Sort(xTotalPointsSorted);
                Array.Copy(yTotalPoints, yTotalPointsSorted, yTotalPoints.Length);
                Array.Sort(yTotalPointsSorted);

                for (int i=0;i< xTotalPoints.Length;i++)
                    xTotalPoints[i] = Double.MaxValue;

                for (int i = 0; i < yTotalPoints.Length; i++)
                    yTotalPoints[i] = Double.MaxValue;

                count = 0;
                // Because the input is sorted ascending, equal values are adjacent, and each one
                // is kept once. Example: {3, 3, 7} compacts to {3, 7} with count 2.
                for (int i = 0; i < xTotalPoints.Length; i++)
                {
                    if (Array.IndexOf(xTotalPoints, xTotalPointsSorted[i]) == -1)
                    {
                        xTotalPoints[count] = xTotalPointsSorted[i];
                        count += 1;
                    }
                }
                double[] xTotalPoints2 = xTotalPoints;
                xTotalPoints = new double[count];

                count = 0;
                for (int i = 0; i < yTotalPoints.Length; i++)
                {
                    if (Array.IndexOf(yTotalPoints, yTotalPointsSorted[i]) == -1)
                    {
                        yTotalPoints[count] = yTotalPointsSorted[i];
                        count += 1;
                    }
                }
                double[] yTotalPoints2 = yTotalPoints;
                yTotalPoints = new double[count];

                Array.Copy(xTotalPoints2, xTotalPoints, xTotalPoints.Length);
                Array.Copy(yTotalPoints2, yTotalPoints, yTotalPoints.Length);

                xTotalPointsSorted = new double[xTotalPoints.Length];
                yTotalPointsSorted = new double[yTotalPoints.Length];

                // Sorted again into fresh arrays of exact size, as in the anchor part, before the
                // geometry is built.
                SortCoordinates(xTotalPoints, ref xTotalPointsSorted);
                SortCoordinates(yTotalPoints, ref yTotalPointsSorted);

                // The length variables are reused for the point set, sized as distinct count + 2
                // per axis.
                xMetricsLength = xTotalPointsSorted.Length + 2;
                yMetricsLength = yTotalPointsSorted.Length + 2;

                xMetricsAnk = new double[xMetricsLength];
                yMetricsAnk = new double[yMetricsLength];
                xMetricsStringsAnk = new string[xMetricsLength];
                yMetricsStringsAnk = new string[yMetricsLength];
                xMarkerStartAnk = new Point[xMetricsLength];
                yMarkerStartAnk = new Point[yMetricsLength];
                xMarkerEndAnk = new Point[xMetricsLength];
                yMarkerEndAnk = new Point[yMetricsLength];
                xMetricsStringsCoordsAnk = new Point[xMetricsLength];
                yMetricsStringsCoordsAnk = new Point[yMetricsLength];
                #endregion

                if (xTotalPointsSorted != null && yTotalPointsSorted != null)
                {
                    int offset = 60;
                    int offset2;
                    if (xMin < xTotalPointsSorted[0])
                        offset2 = Conv2PointX(xMin) - offset;
                    else
                        offset2 = Conv2PointX(xTotalPointsSorted[0]) - offset;

                    int offset3;
                    if (yMin < yTotalPointsSorted[0])
                        offset3 = Conv2PointY(yMin) + offset;
                    else
                        offset3 = Conv2PointY(yTotalPointsSorted[0]) + offset;

                    // The bound gaps are computed exactly as in the anchor part, but from the
                    // distinct point coordinates.
                    double xMetTemp = xTotalPointsSorted[0] - xMin;
                    double yMetTemp = yTotalPointsSorted[0] - yMin;

                    xMetricsStringsAnk[0] = Math.Round(xMetTemp, 1).ToString();
                    yMetricsStringsAnk[0] = Math.Round(yMetTemp, 1).ToString();

                    xMarkerStartAnk[0] = new Point(Conv2PointX(xMin), offset3 - 5);
                    xMarkerEndAnk[0] = new Point(Conv2PointX(xMin), offset3 + 5);

                    yMarkerStartAnk[0] = new Point(offset2 - 5, Conv2PointY(yMin));
                    yMarkerEndAnk[0] = new Point(offset2 + 5, Conv2PointY(yMin));

                    xMetricsLineAnk[0] = new Point(Conv2PointX(xMin), offset3);
                    xMetricsLineAnk[1] = new Point(Conv2PointX(xTotalPointsSorted[xTotalPointsSorted.Length - 1]), offset3);

                    yMetricsLineAnk[0] = new Point(offset2, Conv2PointY(yMin));
                    yMetricsLineAnk[1] = new Point(offset2, Conv2PointY(yTotalPointsSorted[yTotalPointsSorted.Length - 1]));

                    xMetricsStringsCoordsAnk[0] = new Point(Conv2PointX(xMin + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    yMetricsStringsCoordsAnk[0] = new Point(offset2 + 16, Conv2PointY(yMin + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);

                    xMetTemp = xMax - xTotalPointsSorted[xTotalPointsSorted.Length - 1];
                    yMetTemp = yMax - yTotalPointsSorted[yTotalPointsSorted.Length - 1];

                    xMetricsStringsAnk[xMetricsStringsAnk.Length - 1] = Math.Round(xMetTemp, 1).ToString();
                    yMetricsStringsAnk[yMetricsStringsAnk.Length - 1] = Math.Round(yMetTemp, 1).ToString();

                    xMarkerStartAnk[xMarkerStartAnk.Length - 1] = new Point(Conv2PointX(xMax), offset3 - 5);
                    xMarkerEndAnk[xMarkerEndAnk.Length - 1] = new Point(Conv2PointX(xMax), offset3 + 5);

                    yMarkerStartAnk[yMarkerStartAnk.Length - 1] = new Point(offset2 - 5, Conv2PointY(yMax));
                    yMarkerEndAnk[yMarkerEndAnk.Length - 1] = new Point(offset2 + 5, Conv2PointY(yMax));

                    xMetricsLineAnk[0] = new Point(Conv2PointX(xMin), offset3);
                    xMetricsLineAnk[1] = new Point(Conv2PointX(xMax), offset3);

                    yMetricsLineAnk[0] = new Point(offset2, Conv2PointY(yMin));
                    yMetricsLineAnk[1] = new Point(offset2, Conv2PointY(yMax));

                    xMetricsStringsCoordsAnk[xMetricsStringsCoordsAnk.Length - 1] = new Point(Conv2PointX(xTotalPointsSorted[xTotalPointsSorted.Length - 1] + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    yMetricsStringsCoordsAnk[yMetricsStringsCoordsAnk.Length - 1] = new Point(offset2 + 16, Conv2PointY(yTotalPointsSorted[yTotalPointsSorted.Length - 1] + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);

                    for (int i = 0; i < xTotalPointsSorted.Length - 1; i++)
                    {
                        if (xTotalPointsSorted.Length > 1)
                            xMetTemp = xTotalPointsSorted[i + 1] - xTotalPointsSorted[i];
                        else
                            xMetTemp = 0;

                        // Neighbour-gap labels here are rounded to whole numbers, unlike the
                        // one-decimal bound labels. Math.Round without digits rounds midpoints to
                        // even, so a gap of 12.5 shows "12".
                        if (xMetTemp > 4)
                            xMetricsStringsAnk[i + 1] = Math.Round(xMetTemp).ToString();
                        else
                            xMetricsStringsAnk[i + 1] = "";
                        xMetricsStringsCoordsAnk[i + 1] = new Point(Conv2PointX(xTotalPointsSorted[i] + xMetTemp / 2) - GetDigits(xMetTemp) * digitspace / 2, offset3);
                    }

                    for (int i = 0; i < yTotalPointsSorted.Length - 1; i++)
                    {
                        if (yTotalPointsSorted.Length > 1)
                            yMetTemp = yTotalPointsSorted[i + 1] - yTotalPointsSorted[i];
                        else
                            yMetTemp = 0;
                        // Same whole-number labelling for the y gaps; gaps of 4 or less stay
                        // empty.
                        if (yMetTemp > 4)
                            yMetricsStringsAnk[i + 1] = Math.Round(yMetTemp).ToString();
                        else
                            yMetricsStringsAnk[i + 1] = "";
                        yMetricsStringsCoordsAnk[i + 1] = new Point(offset2 + 16, Conv2PointY(yTotalPointsSorted[i] + yMetTemp / 2) - GetDigits(yMetTemp) * digitspace / 2);
                    }

                    // Ticks for each distinct point coordinate fill slots 1..n of the "Ank" marker
                    // arrays.
                    for (int i = 0; i < xMetricsLength - 2; i++)
                    {
                        xMarkerStartAnk[i + 1] = new Point(Conv2PointX(xTotalPointsSorted[i]), offset3 - 5);
                        xMarkerEndAnk[i + 1] = new Point(Conv2PointX(xTotalPointsSorted[i]), offset3 + 5);
                    }

                    for (int i = 0; i < yMetricsLength - 2; i++)
                    {
                        yMarkerStartAnk[i + 1] = new Point(offset2 - 5, Conv2PointY(yTotalPointsSorted[i]));
                        yMarkerEndAnk[i + 1] = new Point(offset2 + 5, Conv2PointY(yTotalPointsSorted[i]));
                    }
                }
            }

            /// <summary>
            /// Counts how many divisions by 10 it takes to bring the value to 0.9 or below, which
            /// roughly gives the integer digit count used to estimate label width. Examples: 125.3
            /// gives 3, 5 gives 1 and 0.95 gives 1. A value of 0.5, zero or a negative value gives
            /// 0, so that label gets no shift. Decimal places and the separator are not counted.
            /// </summary>
            private int GetDigits(double number)
            {
                int result = 0;
                while (number > 0.9)
                {
                    number = number / 10;
                    result++;
                }
                return result;
            }
            
            /// <summary>
            /// anker must have at least six rows. The sixth-last row becomes the anchor x values
            /// and the fifth-last row the anchor y values. Both are copied into new arrays, so
            /// GetMetrics overwriting xVerbAnker and yVerbAnker leaves the caller's rows unchanged.
            /// </summary>
            public void RefreshProperties(double[] xCoordSorted, double[] yCoordSorted, double[][] anker, Size parentSize)
            {
                xVerbAnker = new double[anker[anker.Length-6].Length];
                yVerbAnker = new double[anker[anker.Length - 5].Length];
                // The parent's sorted arrays are stored by reference, without copying.
                xSortedParent = xCoordSorted;
                ySortedParent = yCoordSorted;
                this.width = parentSize.Width;
                this.height = parentSize.Height;

                Array.Copy(anker[anker.Length - 6], xVerbAnker, xVerbAnker.Length);
                Array.Copy(anker[anker.Length - 5], yVerbAnker, yVerbAnker.Length);

                draw = new Draw(str, spr);

                // The four difference fields are set to Double.MaxValue on every refresh.
                xDifMax = Double.MaxValue;
                xDifMin = Double.MaxValue;
                yDifMax = Double.MaxValue;
                yDifMin = Double.MaxValue;
                
                //Sorting x and y coordinates of the anchors
                SortCoordinates(xVerbAnker, ref xCoordsSorted);
                // The sorted anchor coordinates go into xCoordsSorted and yCoordsSorted by ref;
                // GetMetrics reads these as its input.
                SortCoordinates(yVerbAnker, ref yCoordsSorted);

                //Getting minimum and maximum coordinates for the whole nail
                GetMinMax();

                // Runs last because it reads the sorted arrays and the xMin to yMax bounds. It
                // also overwrites xVerbAnker and yVerbAnker through the shared array references,
                // so anything that needs the raw anchor copies must read them before this call.
                GetMetrics();
            }
        }
    }
}

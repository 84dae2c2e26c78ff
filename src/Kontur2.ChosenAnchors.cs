/*
 * Draws the chosen anchor and needle results as stacked text lines on a caller-supplied Graphics
 * surface, and works out the drawing bounds from sorted coordinate arrays and optional extra
 * extents. Each drawing method puts every line at x = 20 and moves a local y cursor down. The two
 * text blocks start at fixed heights, 110 and 400, no matter how many lines the other one drew.
 * Captions come from the str table indexed by spr, with the numbers joined in between. GetMinMax
 * reads and writes only inherited fields, setting xMin, xMax, yMin and yMax.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        public partial class DimensionsAnchors : Kontur2
        {
            /// <summary>
            /// Reads two parallel arrays with the same index i: ankerProps[i][0] picks the status
            /// and ankerCoord[i][0] picks the anchor type. ankerProps therefore needs at least
            /// ankerCoord.Length - 7 entries. The loop stops seven rows before the end of
            /// ankerCoord, so those last rows are never drawn. A null ankerProps entry is skipped
            /// and leaves the cursor where it is.
            /// </summary>
            public void DrawChosenAnchors(ref Graphics g, SolidBrush b, double[][] ankerCoord, double[][] ankerProps)
            {
                #region Draw Ankerdaten                         
                Font F = new System.Drawing.Font("Courier", 9);
                Font fBig = new System.Drawing.Font("Courier", 20);
                double dAnchorForFH;
                // The y cursor starts at 110. Each detail line moves it 14 px, and the last line
                // of an anchor block moves it 20 px, which leaves a gap. A big-font status message
                // moves it 80 px.
                int iy = 110;
                if (ankerCoord != null && ankerProps != null)
                {
                    for (int i = 0; i < ankerCoord.Length - 7; i++)
                    {
                        if (ankerProps[i] != null)
                        {
                            // Status 0 draws the detailed lines for the anchor type. Statuses 1, 2
                            // and 3 each draw their own big-font caption. Any other value draws
                            // the shared str[347] caption.
                            switch ((int)ankerProps[i][0])
                            {
                                case 0:
                                    // The cast truncates, so a stored 2.7 selects case 2. Type 0
                                    // and unknown types draw nothing and leave iy unchanged.
                                    switch ((int)ankerCoord[i][0])
                                    {
                                        case 0:
                                            break;
                                        case 1:
                                            g.DrawString(str[292][spr] + " ", F, b, new Point(20, iy)); iy = iy + 14;

                                            // Uses [5] when it is not exactly zero and falls back
                                            // to [3] otherwise. For example, [5] = 0 and [3] =
                                            // 12.34 prints 12.3 after rounding to one decimal.
                                            if (ankerProps[i][5] != 0)
                                            { dAnchorForFH = ankerProps[i][5]; }
                                            else
                                            { dAnchorForFH = ankerProps[i][3]; }

                                            g.DrawString(str[293][spr] + " " + Math.Round(ankerProps[i][6], 1).ToString() + " " + str[294][spr] + " " + str[295][spr] + " " + Math.Round(dAnchorForFH, 1) + " " + str[296][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[297][spr] + " " + Math.Round(ankerProps[i][1], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[298][spr] + " " + Math.Round(ankerProps[i][2], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 20;
                                            break;
                                        case 2:
                                            // This type draws only three lines, using [2], [3] and
                                            // [1], with no fallback between fields.
                                            g.DrawString(str[299][spr] + " ", F, b, new Point(20, iy)); iy = iy + 14;

                                            g.DrawString(str[300][spr] + " " + Math.Round(ankerProps[i][2], 1).ToString() + " " + str[301][spr] + " " + str[302][spr] + " " + Math.Round(ankerProps[i][3], 1) + " " + str[303][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[304][spr] + " " + Math.Round(ankerProps[i][1], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 20;
                                            break;
                                        // Uses the same layout and the same [5]/[3] fallback as
                                        // type 1, but with captions str[305] to str[311].
                                        case 3:
                                            g.DrawString(str[305][spr] + " ", F, b, new Point(20, iy)); iy = iy + 14;

                                            if (ankerProps[i][5] != 0)
                                            { dAnchorForFH = ankerProps[i][5]; }
                                            else
                                            { dAnchorForFH = ankerProps[i][3]; }

                                            g.DrawString(str[306][spr] + " " + Math.Round(ankerProps[i][6], 1).ToString() + " " + str[307][spr] + " " + str[308][spr] + " " + Math.Round(dAnchorForFH, 1) + " " + str[309][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[310][spr] + " " + Math.Round(ankerProps[i][1], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[311][spr] + " " + Math.Round(ankerProps[i][2], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 20;
                                            break;
                                        case 4:
                                            // The header caption depends on whether [2] is exactly
                                            // 1. Three value pairs follow, from [4]/[5], [6]/[7]
                                            // and [8]/[9]. The first value of each pair is rounded
                                            // to one decimal and the second to three, so 0.12345
                                            // prints as 0.123.
                                            if (ankerProps[i][2] == 1) { g.DrawString(str[312][spr] + " ", F, b, new Point(20, iy)); }
                                            else { g.DrawString(str[313][spr] + " ", F, b, new Point(20, iy)); } iy = iy + 14;

                                            g.DrawString(str[314][spr] + " " + Math.Round(ankerProps[i][4], 1).ToString() + " " + str[315][spr] + " " + str[316][spr] + " " + Math.Round(ankerProps[i][5], 3) + " " + str[317][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[318][spr] + " " + Math.Round(ankerProps[i][6], 1).ToString() + " " + str[319][spr] + " " + str[320][spr] + " " + Math.Round(ankerProps[i][7], 3) + " " + str[321][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[322][spr] + Math.Round(ankerProps[i][8], 1).ToString() + " " + str[323][spr] + " " + str[324][spr] + " " + Math.Round(ankerProps[i][9], 3) + " " + str[325][spr], F, b, new Point(20, iy)); iy = iy + 14;

                                            g.DrawString(str[326][spr] + " " + Math.Round(ankerProps[i][1], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[327][spr] + " " + Math.Round(ankerProps[i][3], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 20;
                                            break;
                                        case 5:
                                            // Mirrors type 4 field by field, with captions
                                            // str[328] to str[343].
                                            if (ankerProps[i][2] == 1) { g.DrawString(str[328][spr] + " ", F, b, new Point(20, iy)); }
                                            else { g.DrawString(str[329][spr] + " ", F, b, new Point(20, iy)); } iy = iy + 14;

                                            g.DrawString(str[330][spr] + " " + Math.Round(ankerProps[i][4], 1).ToString() + " " + str[331][spr] + " " + str[332][spr] + " " + Math.Round(ankerProps[i][5], 3) + " " + str[333][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[334][spr] + " " + Math.Round(ankerProps[i][6], 1).ToString() + " " + str[335][spr] + " " + str[336][spr] + " " + Math.Round(ankerProps[i][7], 3) + " " + str[337][spr], F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[338][spr] + " " + Math.Round(ankerProps[i][8], 1).ToString() + " " + str[339][spr] + " " + str[340][spr] + " " + Math.Round(ankerProps[i][9], 3) + " " + str[341][spr], F, b, new Point(20, iy)); iy = iy + 14;

                                            g.DrawString(str[342][spr] + " " + Math.Round(ankerProps[i][1], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                                            g.DrawString(str[343][spr] + " " + Math.Round(ankerProps[i][3], 1).ToString(), F, b, new Point(20, iy)); iy = iy + 20;
                                            break;

                                        default:
                                            break;
                                    }
                                    break;

                                case 1:
                                    g.DrawString(str[344][spr], fBig, b, new Point(20, iy));
                                    iy = iy + 80;
                                    break;
                                case 2:
                                    g.DrawString(str[345][spr], fBig, b, new Point(20, iy));
                                    iy = iy + 80;
                                    break;
                                case 3:
                                    g.DrawString(str[346][spr], fBig, b, new Point(20, iy));
                                    iy = iy + 80;
                                    break;

                                default:
                                    g.DrawString(str[347][spr], fBig, b, new Point(20, iy));
                                    iy = iy + 80;
                                    break;
                            }
                        }
                    }
                }
                // Both fonts are created on every call and disposed here, after all the lines are
                // drawn. The Graphics object and the brush belong to the caller and are left open.
                F.Dispose();
                fBig.Dispose();
                #endregion
            }

            /// <summary>
            /// Draws the needle summary block at a fixed start height of 400. All values are
            /// printed with the default ToString, unrounded and formatted for the current culture.
            /// </summary>
            public void DrawChosenNeedles(ref Graphics g, SolidBrush b, double FH_RD_Gewaehlt, double a_Gewaehlt, double e_max, double dGewaehlt)
            {
                #region Create outputs Length, Needle location & inclination, min. distance
                Font F = new System.Drawing.Font("Courier", 9);
                int iy = 400;

                // A dGewaehlt that is zero, negative, NaN or double.MaxValue fails this test. In
                // that case only the single str[365] line is drawn.
                if (dGewaehlt > 0 && dGewaehlt != double.MaxValue)
                {
                    g.DrawString(str[359][spr].ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                    g.DrawString(str[360][spr] + dGewaehlt.ToString(), F, b, new Point(20, iy)); iy = iy + 14;

                    g.DrawString(str[361][spr] + " " + a_Gewaehlt.ToString(), F, b, new Point(20, iy)); iy = iy + 14;
                    // e_max is scaled by 100 before printing, so 0.25 prints as 25.
                    g.DrawString(str[362][spr] + " " + (e_max * 100).ToString() + " " + str[363][spr], F, b, new Point(20, iy)); iy = iy + 14;

                    // This last line does not advance iy, because nothing else is drawn after it
                    // in this method.
                    g.DrawString(str[364][spr] + " " + FH_RD_Gewaehlt.ToString(), F, b, new Point(20, iy));
                }
                else { g.DrawString(str[365][spr].ToString(), F, b, new Point(20, iy)); }
                F.Dispose();
                #endregion
            }

            /// <summary>
            /// Sets the bounds from the first and last elements of xSortedParent and ySortedParent,
            /// which assumes both are sorted ascending and not empty. The extra extents widen the
            /// bounds, and double.MaxValue in them means no value. Only xSortedParent is checked
            /// for null. If it is null, all four bounds keep their previous values.
            /// </summary>
            public void GetMinMax()
            {
                if (xSortedParent != null)
                {
                    // An extra extent is used only if it lies strictly outside the array bound and
                    // is not MaxValue. For example, with xSortedParent = [2, 5, 9], xDifMin = 1
                    // and xDifMax = MaxValue, the result is xMin = 1 and xMax = 9.
                    if (xDifMin < xSortedParent[0] && xDifMin != double.MaxValue) { xMin = xDifMin; }
                    else { xMin = xSortedParent[0]; }

                    if (xDifMax > xSortedParent[xSortedParent.Length - 1] && xDifMax != double.MaxValue) { xMax = xDifMax; }
                    else { xMax = xSortedParent[xSortedParent.Length - 1]; }

                    // The y bounds follow the same rule, using ySortedParent and yDifMin/yDifMax.
                    if (yDifMin < ySortedParent[0] && yDifMin != double.MaxValue) { yMin = yDifMin; }
                    else { yMin = ySortedParent[0]; }

                    if (yDifMax > ySortedParent[ySortedParent.Length - 1] && yDifMax != double.MaxValue) { yMax = yDifMax; }
                    else { yMax = ySortedParent[ySortedParent.Length - 1]; }
                }
            }
        }
    }
}

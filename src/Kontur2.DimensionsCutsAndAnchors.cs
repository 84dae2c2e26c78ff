/*
 * Builds and draws dimension chains for a Kontur2 drawing. The nested Dimensions class is
 * refreshed through RefreshProperties, which copies and sorts the contour coordinates. Then,
 * separately for cuts and for reinforcements, it merges the sorted coordinates of every finished
 * element and removes duplicates. It fills parallel arrays of label strings, label positions, tick
 * end points and a two-point chain line per axis, with first and last slots for the margins to the
 * contour's xMin/xMax and yMin/yMax. DimensionsAnchors takes parent and anchor coordinates in its
 * constructor and computes its metrics once. Its Draw renders two sets of ticks, chain lines and
 * labels, each only when that set's arrays exist.
 */
using System;
using System.Globalization;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        public partial class Dimensions : Kontur2 //Maße für die Kontur 
        {
            //
            //Methode um die Maße für die Schnitte zu generieren
            //
            private void GetMetricsCuts()
            {
                // Assumed pixel width of one character of the 9-point Courier font. Labels are
                // centred by subtracting half of digits × 9 from their midpoint.
                int charQuad = 9;  //Breite des Char im jeweils genutztem Font
                // The font is used only for its Height, which lifts the X labels above the chain
                // when mode is set.
                Font stringFont = new Font("Courier", 9);

                // Nothing is recomputed when there are no cuts or the first cut is unfinished, and
                // in that case the chain arrays from an earlier call stay as they were. Unfinished
                // cuts after the first are simply left out.
                if (this.cuts != null)
                {
                    if (!this.cuts[0].finished)
                    {
                        return;
                    }
                    //
                    //Schritt 1: Haupt-x-Koordinaten und -y-Koordinaten
                    //Es werden die sortierten Koordinaten aus jedem Schnitt in ein entsprechendes Array überführt
                    //

                    //Dimensionen der primären Arrays ermitteln
                    int count = 0;
                    // Each finished cut contributes its coordinate count minus one. The copy loop
                    // below takes that many entries from the cut's sorted arrays, so each cut's
                    // xCoordinates and xCoordsSorted must have the same length.
                    for (int i = 0; i < this.cuts.Length; i++)
                    {
                        if (this.cuts[i].finished)
                        {
                            count += this.cuts[i].xCoordinates.Length - 1;
                        }
                    }
                    //primäre Arrays erzeugen
                    double[] xCoordsPART = new double[count];
                    double[] yCoordsPART = new double[count];
                    double[] xCoordsPartSorted = new double[count];
                    double[] yCoordsPartSorted = new double[count];

                    //Koordinaten in die primären Arrays kopieren
                    for (int i = 0, i2 = 0; i < this.cuts.Length; i++)
                    {
                        if (this.cuts[i].finished)
                        {
                            for (int i3 = 0; i3 < this.cuts[i].xCoordsSorted.Length - 1; i3++)
                            {
                                xCoordsPART[i2] = this.cuts[i].xCoordsSorted[i3];
                                yCoordsPART[i2] = this.cuts[i].yCoordsSorted[i3];
                                i2++;
                            }
                        }
                    }
                    //Arrays auf primäre Kordinaten aufteilen
                    SortCoordinates(xCoordsPART, ref xCoordsPartSorted); //xCoordPartSorted : sortierte Koordinaten (Doppelwerte)
                    SortCoordinates(yCoordsPART, ref yCoordsPartSorted); //yCoordPartSorted

                    //
                    //Schritt 2: Sekundärekoordinaten
                    //Es werden die Doppelwerte aus den primären Werten entfernt
                    //

                    //Doppelwerte herausfiltern
                    for (int i = 0; i < xCoordsPART.Length; i++)//zu allererst den Array zurücksetzten
                    {
                        xCoordsPART[i] = Double.MaxValue;
                    }
                    for (int i = 0; i < yCoordsPART.Length; i++)
                    {
                        yCoordsPART[i] = Double.MaxValue;
                    }
                    int j2 = 0; //für den x-Zähler
                    for (int j = 0; j < xCoordsPART.Length; j++)
                    {
                        if (Array.IndexOf(xCoordsPART, xCoordsPartSorted[j]) == (-1))
                        {
                            xCoordsPART[j2] = xCoordsPartSorted[j];
                            j2++;
                        }
                    }
                    // xTemp keeps the filled buffer while xCoordsPART is replaced by an array of
                    // exactly j2 entries. The copy into it happens after the Y pass, when j2 has
                    // been reused as the Y counter.
                    double[] xTemp = xCoordsPART;//temporärer x-Array für Arraygrößenänderung

                    xCoordsPART = new double[j2];
                    j2 = 0;//für den y-Zähler
                    // The Y values are de-duplicated in the same way, independently of X, so the
                    // two axes can end up with different counts.
                    for (int j = 0; j < yCoordsPART.Length; j++)
                    {
                        if (Array.IndexOf(yCoordsPART, yCoordsPartSorted[j]) == (-1))
                        {
                            yCoordsPART[j2] = yCoordsPartSorted[j];
                            j2++;
                        }
                    }
                    double[] yTemp = yCoordsPART;//temporärer y-Array für Arraygrößenänderung

                    yCoordsPART = new double[j2];

                    // Only the first j2 entries are copied, which drops the MaxValue padding.
                    Array.Copy(xTemp, xCoordsPART, xCoordsPART.Length);
                    Array.Copy(yTemp, yCoordsPART, yCoordsPART.Length);

                    // The sorted arrays are reallocated at the unique lengths and then filled
                    // again by SortCoordinates.
                    xCoordsPartSorted = new double[xCoordsPART.Length];
                    yCoordsPartSorted = new double[yCoordsPART.Length];

                    SortCoordinates(xCoordsPART, ref xCoordsPartSorted);//Sortieren der Doppelwertfrei Arrays
                    SortCoordinates(yCoordsPART, ref yCoordsPartSorted);

                    //
                    //Schritt 3: Arrays mit xMin etc.
                    //sortierte Koordinaten vergrößert um zwei Plätze für die Maße der Randanschlüsse
                    //und Berechnungen zu den Strings, den Markern und den Strecken

                    int xCount = xCoordsPartSorted.Length + 2;
                    int yCount = yCoordsPartSorted.Length + 2;


                    // All chain arrays are allocated anew on every call that gets this far, so
                    // earlier results are replaced.
                    xMetricsCuts = new double[xCount];  //xMetrics vergrößertes Array
                    yMetricsCuts = new double[yCount];
                    xMetricsCutsStrings = new string[xCount];  //xMetrics im String
                    yMetricsCutsStrings = new string[yCount];
                    xMarkerCutsStart = new Point[xCount];    //die Start/Endpunkte für die Marker
                    yMarkerCutsStart = new Point[yCount];    //in den Arrays
                    xMarkerCutsEnd = new Point[xCount];
                    yMarkerCutsEnd = new Point[yCount];
                    xMetricsCutsStringsCoords = new Point[xCount];//die Startpunkte für die Maßstrings
                    yMetricsCutsStringsCoords = new Point[yCount];

                    if ((xCoordsPartSorted != null) && (yCoordsPartSorted != null))
                    {
                        //Button bei der Drehung des Bildes in spiegelverkehrte Richtung verschieben 
                        int xTransform = 20; //Verschieben in x - Richtung  (für y-Maße)
                        int yTransform = 20;//Verschieben in y - Richtung  (für x-Maße) 
                        if (mode == true)
                        {
                            xTransform = -(int)(xMax - xMin + 65);//weiteres Verschieben bei Drehung
                            yTransform = -(int)(yMax - yMin + 65);

                        }
                        //
                        //Berechnung der Startpunkte und des absoluten Maßes und des Strings für den Anschlussrand
                        //
                        int xSta;  //x-Wert aus xCoodsSta 
                        // The chain is anchored on whichever is smaller, the contour minimum or
                        // the first unique cut coordinate.
                        if (xMin < xCoordsPartSorted[0])
                        {
                            xSta = Conv2PointX(xMin) - xTransform;

                        }
                        else
                        {
                            xSta = Conv2PointX(xCoordsPartSorted[0]) - xTransform;
                        }
                        int ySta;  //y-Wert aus yCoodsSta 
                        if (yMin < yCoordsPartSorted[0])
                        {
                            ySta = Conv2PointY(yMin) + yTransform;
                        }
                        else
                        {
                            ySta = Conv2PointY(yCoordsPartSorted[0]) + yTransform;

                        }
                        //
                        //Berechnung der Metriken für den Anschlussrand
                        //
                        double metricStaX = (xCoordsPartSorted[0] - xMin);//x-Koord = absolutes Maß für x-Achse
                        double metricStaY = (yCoordsPartSorted[0] - yMin);

                        // Labels use one decimal and the current culture's decimal separator, so
                        // 12.34 becomes 12.3 or 12,3.
                        xMetricsCutsStrings[0] = Math.Round(metricStaX, 1).ToString(CultureInfo.CurrentCulture);
                        yMetricsCutsStrings[0] = Math.Round(metricStaY, 1).ToString(CultureInfo.CurrentCulture);
                        // Ticks are 10 px long and centred on the chain line: ySta ± 5 for X ticks
                        // and xSta ± 5 for Y ticks. Slot 0 holds the tick at the contour minimum.
                        this.xMarkerCutsStart[0] = new Point(Conv2PointX(xMin), ySta - 5);
                        this.xMarkerCutsEnd[0] = new Point(Conv2PointX(xMin), ySta + 5);
                        this.yMarkerCutsStart[0] = new Point(xSta - 5, Conv2PointY(yMin));
                        this.yMarkerCutsEnd[0] = new Point(xSta + 5, Conv2PointY(yMin));
                        //Maßstrings im Anschlussrand
                        if (this.mode)
                        {
                            this.xMetricsCutsStringsCoords[0] = new Point(Conv2PointX(xMin + (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta - stringFont.Height - 5);
                        }
                        else
                        {
                            this.xMetricsCutsStringsCoords[0] = new Point(Conv2PointX(xMin + (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta);
                        }
                        // Y labels sit 16 px right of the chain line, and the same digit estimate
                        // is used to centre them along the Y axis.
                        this.yMetricsCutsStringsCoords[0] = new Point(xSta + 16, Conv2PointY(yMin + (metricStaY / 2)) - (GetDigits(metricStaY) * charQuad / 2));
                        //
                        //Berechnung der Werte für den vorderen Anschlussrand
                        //
                        metricStaX = xMax - xCoordsPartSorted[xCoordsPartSorted.Length - 1];//x-Koord = absolutes Maß für x-Achse
                        metricStaY = yMax - yCoordsPartSorted[yCoordsPartSorted.Length - 1];


                        xMetricsCutsStrings[xMetricsCutsStrings.Length - 1] = Math.Round(metricStaX, 1).ToString(CultureInfo.CurrentCulture);
                        yMetricsCutsStrings[yMetricsCutsStrings.Length - 1] = Math.Round(metricStaY, 1).ToString(CultureInfo.CurrentCulture);
                        this.xMarkerCutsStart[this.xMarkerCutsStart.Length - 1] = new Point(Conv2PointX(xMax), ySta - 5);
                        this.xMarkerCutsEnd[this.xMarkerCutsEnd.Length - 1] = new Point(Conv2PointX(xMax), ySta + 5);
                        this.yMarkerCutsStart[this.yMarkerCutsStart.Length - 1] = new Point(xSta - 5, Conv2PointY(yMax));
                        this.yMarkerCutsEnd[this.yMarkerCutsEnd.Length - 1] = new Point(xSta + 5, Conv2PointY(yMax));
                        //Rahmen
                        this.xMetricsCutsLine[0] = new Point(Conv2PointX(xMin), ySta);
                        this.xMetricsCutsLine[1] = new Point(Conv2PointX(xMax), ySta);
                        this.yMetricsCutsLine[0] = new Point(xSta, Conv2PointY(yMin));
                        this.yMetricsCutsLine[1] = new Point(xSta, Conv2PointY(yMax));

                        //Maßstrings im hinteren Anschlussrand
                        if (this.mode)
                        {
                            this.xMetricsCutsStringsCoords[this.xMetricsCutsStringsCoords.Length - 1] = new Point(Conv2PointX(xMax - (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta - stringFont.Height - 5);
                        }
                        else
                        {
                            this.xMetricsCutsStringsCoords[this.xMetricsCutsStringsCoords.Length - 1] = new Point(Conv2PointX(xMax - (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta);
                        }
                        this.yMetricsCutsStringsCoords[this.yMetricsCutsStringsCoords.Length - 1] = new Point(xSta + 16, Conv2PointY(yMax - (metricStaY / 2)) - (GetDigits(metricStaY) * charQuad / 2));

                        //
                        //Berechnungen für die internen Maße
                        //
                        for (int i = 0; i < xCoordsPartSorted.Length - 1; i++)
                        {
                            double metricSecX = 0; //interne x-Maße
                            if (xCoordsPartSorted.Length > 1)
                            {
                                metricSecX = xCoordsPartSorted[i + 1] - xCoordsPartSorted[i];
                            }
                            if (this.mode)
                            {
                                this.xMetricsCutsStringsCoords[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i] + metricSecX / 2) - (GetDigits(metricSecX) * charQuad / 2), ySta - stringFont.Height - 5);
                            }
                            else
                            {
                                this.xMetricsCutsStringsCoords[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i] + metricSecX / 2) - (GetDigits(metricSecX) * charQuad / 2), ySta);
                            }
                            xMetricsCutsStrings[i + 1] = Math.Round(metricSecX, 1).ToString(CultureInfo.CurrentCulture);
                        }
                        // The Y gaps are computed the same way and placed 16 px right of the chain
                        // line, centred on each gap.
                        for (int i = 0; i < yCoordsPartSorted.Length - 1; i++)
                        {
                            double metricSecY = 0; //interne y-Maße
                            if (yCoordsPartSorted.Length > 1)//interne y-Maße
                            {
                                metricSecY = yCoordsPartSorted[i + 1] - yCoordsPartSorted[i];
                            }
                            yMetricsCutsStrings[i + 1] = Math.Round(metricSecY, 1).ToString(CultureInfo.CurrentCulture);
                            this.yMetricsCutsStringsCoords[i + 1] = new Point(xSta + 16, Conv2PointY(yCoordsPartSorted[i] + metricSecY / 2) - (GetDigits(metricSecY) * charQuad / 2));
                        }
                        //
                        //Punkteberechnung für die inneren Marker
                        //
                        for (int i = 0; i < xCount - 2; i++)
                        {
                            this.xMarkerCutsStart[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i]), ySta - 5);
                            this.xMarkerCutsEnd[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i]), ySta + 5);
                        }
                        for (int i = 0; i < yCount - 2; i++)
                        {
                            this.yMarkerCutsStart[i + 1] = new Point(xSta - 5, Conv2PointY(yCoordsPartSorted[i]));
                            this.yMarkerCutsEnd[i + 1] = new Point(xSta + 5, Conv2PointY(yCoordsPartSorted[i]));
                        }
                    }

                }
            }
            //
            //Methode um die Maße für die Verstärkungen zu generieren
            //
            private void GetMetricsReinf()
            {
                
                // Same pipeline as for cuts, applied to the reinforcements and written to the
                // Reinf arrays. Only the offsets differ: 40 px, or the extent plus 85 when mode is
                // set, both larger than the cut chain's 20 and 65, so this chain lies further from
                // the outline.
                Font stringFont = new Font("Courier", 9);
                 int charQuad = 9;  //Breite des Char im jeweils genutztem Font
                // Nothing is recomputed when there are no reinforcements or the first one is
                // unfinished, and the earlier Reinf arrays stay in place.
                if (this.reinforcements != null)
                {
                    //
                    //Schritt 1: Haupt-x-Koordinaten und -y-Koordinaten
                    //Es werden die sortierten Koordinaten aus jedem Schnitt in ein entsprechendes Array überführt
                    //
                    if (!this.reinforcements[0].finished)
                    {
                        return;
                    }
                    //Dimensionen der primären Arrays ermitteln
                    int count = 0;
                    // The count and the copy must agree: each finished reinforcement gives Length
                    // − 1 entries of its sorted arrays, and unfinished ones add nothing.
                    for (int i = 0; i < this.reinforcements.Length; i++)
                    {
                        if (this.reinforcements[i].finished)
                        {
                            count = count + this.reinforcements[i].xCoordinates.Length - 1;
                        }
                    }
                    //primäre Arrays erzeugen
                    double[] xCoordsPART = new double[count];
                    double[] yCoordsPART = new double[count];
                    double[] xCoordsPartSorted = new double[count];
                    double[] yCoordsPartSorted = new double[count];

                    //Koordinaten in die primären Arrays kopieren
                    for (int i = 0, i2 = 0; i < this.reinforcements.Length; i++)
                    {
                        if (this.reinforcements[i].finished)
                        {
                            for (int i3 = 0; i3 < this.reinforcements[i].xCoordsSorted.Length - 1; i3++)
                            {
                                xCoordsPART[i2] = this.reinforcements[i].xCoordsSorted[i3];
                                yCoordsPART[i2] = this.reinforcements[i].yCoordsSorted[i3];
                                i2++;
                            }
                        }
                    }
                    //Arrays auf primäre Kordinaten aufteilen
                    SortCoordinates(xCoordsPART, ref xCoordsPartSorted); //xCoordPartSorted : sortierte Koordinaten (Doppelwerte)
                    SortCoordinates(yCoordsPART, ref yCoordsPartSorted); //yCoordPartSorted

                    //
                    //Schritt 2: Sekundärekoordinaten
                    //Es werden die Doppelwerte aus den primären Werten entfernt
                    //

                    //Doppelwerte herausfiltern
                    for (int i = 0; i < xCoordsPART.Length; i++)//zu allererst den Array zurücksetzten
                    {
                        xCoordsPART[i] = Double.MaxValue;
                    }
                    for (int i = 0; i < yCoordsPART.Length; i++)
                    {
                        yCoordsPART[i] = Double.MaxValue;
                    }
                    int j2 = 0; //für den x-Zähler
                    for (int j = 0; j < xCoordsPART.Length; j++)
                    {
                        if (Array.IndexOf(xCoordsPART, xCoordsPartSorted[j]) == (-1))
                        {
                            xCoordsPART[j2] = xCoordsPartSorted[j];
                            j2++;
                        }
                    }
                    // The buffer is kept while the exact-size array is created, and the copy runs
                    // after both axes are counted.
                    double[] xTemp = xCoordsPART;//temporärer x-Array für Arraygrößenänderung

                    xCoordsPART = new double[j2];
                    j2 = 0;//für den y-Zähler
                    for (int j = 0; j < yCoordsPART.Length; j++)
                    {
                        if (Array.IndexOf(yCoordsPART, yCoordsPartSorted[j]) == (-1))
                        {
                            yCoordsPART[j2] = yCoordsPartSorted[j];
                            j2++;
                        }
                    }
                    double[] yTemp = yCoordsPART;//temporärer y-Array für Arraygrößenänderung

                    yCoordsPART = new double[j2];

                    Array.Copy(xTemp, xCoordsPART, xCoordsPART.Length);
                    Array.Copy(yTemp, yCoordsPART, yCoordsPART.Length);

                    xCoordsPartSorted = new double[xCoordsPART.Length];
                    yCoordsPartSorted = new double[yCoordsPART.Length];

                    SortCoordinates(xCoordsPART, ref xCoordsPartSorted);//Sortieren der Doppelwertfrei Arrays
                    SortCoordinates(yCoordsPART, ref yCoordsPartSorted);

                    //
                    //Schritt 3: Arrays mit xMin etc.
                    //sortierte Koordinaten vergrößert um zwei Plätze für die Maße der Randanschlüsse
                    //und Berechnungen zu den Strings, den Markern und den Strecken

                    int xCount = xCoordsPartSorted.Length + 2;
                    int yCount = yCoordsPartSorted.Length + 2;


                    // Fresh arrays on every call that gets this far replace the previous
                    // reinforcement results.
                    xMetricsReinf = new double[xCount];  //xMetrics vergrößertes Array
                    yMetricsReinf = new double[yCount];
                    xMetricsReinfStrings = new string[xCount];  //xMetrics im String
                    yMetricsReinfStrings = new string[yCount];
                    xMarkerReinfStart = new Point[xCount];    //die Start/Endpunkte für die Marker
                    yMarkerReinfStart = new Point[yCount];    //in den Arrays
                    xMarkerReinfEnd = new Point[xCount];
                    yMarkerReinfEnd = new Point[yCount];
                    xMetricsReinfStringsCoords = new Point[xCount];//die Startpunkte für die Maßstrings
                    yMetricsReinfStringsCoords = new Point[yCount];

                    if ((xCoordsPartSorted != null) && (yCoordsPartSorted != null))
                    {
                        //Button bei der Drehung des Bildes in spiegelverkehrte Richtung verschieben 
                        int xTransform = 40; //Verschieben in x - Richtung  (für y-Maße)
                        int yTransform = 40;//Verschieben in y - Richtung  (für x-Maße) 
                        if (mode == true)
                        {

                            xTransform = -(int)(xMax - xMin + 85);//weiteres Verschieben bei Drehung
                            yTransform = -(int)(yMax - yMin + 85);

                        }
                        //
                        //Berechnung der Startpunkte und des absoluten Maßes und des Strings für den Anschlussrand
                        //
                        int xSta;  //x-Wert aus xCoodsSta 
                        // The reinforcement chain is anchored on the smaller of the contour
                        // minimum and the first unique reinforcement coordinate.
                        if (xMin < xCoordsPartSorted[0])
                        {
                            xSta = Conv2PointX(xMin) - xTransform;

                        }
                        else
                        {
                            xSta = Conv2PointX(xCoordsPartSorted[0]) - xTransform;
                        }
                        int ySta;  //y-Wert aus yCoodsSta 
                        if (yMin < yCoordsPartSorted[0])
                        {
                            ySta = Conv2PointY(yMin) + yTransform;
                        }
                        else
                        {
                            ySta = Conv2PointY(yCoordsPartSorted[0]) + yTransform;

                        }
                        //
                        //Berechnung der Metriken für den Anschlussrand
                        //
                        double metricStaX = (xCoordsPartSorted[0] - xMin);//x-Koord = absolutes Maß für x-Achse
                        double metricStaY = (yCoordsPartSorted[0] - yMin);

                        xMetricsReinfStrings[0] = Math.Round(metricStaX, 1).ToString(CultureInfo.CurrentCulture);
                        yMetricsReinfStrings[0] = Math.Round(metricStaY, 1).ToString(CultureInfo.CurrentCulture);
                        this.xMarkerReinfStart[0] = new Point(Conv2PointX(xMin), ySta - 5);
                        this.xMarkerReinfEnd[0] = new Point(Conv2PointX(xMin), ySta + 5);
                        this.yMarkerReinfStart[0] = new Point(xSta - 5, Conv2PointY(yMin));
                        this.yMarkerReinfEnd[0] = new Point(xSta + 5, Conv2PointY(yMin));
                        //Maßstrings im Anschlussrand
                        if (this.mode)
                        {
                            this.xMetricsReinfStringsCoords[0] = new Point(Conv2PointX(xMin + (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta - stringFont.Height - 5);
                        }
                        else
                        {
                            this.xMetricsReinfStringsCoords[0] = new Point(Conv2PointX(xMin + (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta);
                        }
                        this.yMetricsReinfStringsCoords[0] = new Point(xSta + 16, Conv2PointY(yMin + (metricStaY / 2)) - (GetDigits(metricStaY) * charQuad / 2));
                        //
                        //Berechnung der Werte für den vorderen Anschlussrand
                        //
                        metricStaX = xMax - xCoordsPartSorted[xCoordsPartSorted.Length - 1];//x-Koord = absolutes Maß für x-Achse
                        metricStaY = yMax - yCoordsPartSorted[yCoordsPartSorted.Length - 1];


                        xMetricsReinfStrings[xMetricsReinfStrings.Length - 1] = Math.Round(metricStaX, 1).ToString(CultureInfo.CurrentCulture);
                        yMetricsReinfStrings[yMetricsReinfStrings.Length - 1] = Math.Round(metricStaY, 1).ToString(CultureInfo.CurrentCulture);
                        this.xMarkerReinfStart[this.xMarkerReinfStart.Length - 1] = new Point(Conv2PointX(xMax), ySta - 5);
                        this.xMarkerReinfEnd[this.xMarkerReinfEnd.Length - 1] = new Point(Conv2PointX(xMax), ySta + 5);
                        this.yMarkerReinfStart[this.yMarkerReinfStart.Length - 1] = new Point(xSta - 5, Conv2PointY(yMax));
                        this.yMarkerReinfEnd[this.yMarkerReinfEnd.Length - 1] = new Point(xSta + 5, Conv2PointY(yMax));
                        //Rahmen
                        this.xMetricsReinfLine[0] = new Point(Conv2PointX(xMin), ySta);
                        this.xMetricsReinfLine[1] = new Point(Conv2PointX(xMax), ySta);
                        this.yMetricsReinfLine[0] = new Point(xSta, Conv2PointY(yMin));
                        this.yMetricsReinfLine[1] = new Point(xSta, Conv2PointY(yMax));

                        //Maßstrings im hinteren Anschlussrand
                        if (this.mode)
                        {
                            this.xMetricsReinfStringsCoords[this.xMetricsReinfStringsCoords.Length - 1] = new Point(Conv2PointX(xMax - (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta - stringFont.Height - 5);
                        }
                        else
                        {
                            this.xMetricsReinfStringsCoords[this.xMetricsReinfStringsCoords.Length - 1] = new Point(Conv2PointX(xMax - (metricStaX / 2)) - (GetDigits(metricStaX) * charQuad / 2), ySta);
                        }
                        this.yMetricsReinfStringsCoords[this.yMetricsReinfStringsCoords.Length - 1] = new Point(xSta + 16, Conv2PointY(yMax - (metricStaY / 2)) - (GetDigits(metricStaY) * charQuad / 2));

                        //
                        //Berechnungen für die internen Maße
                        //
                        for (int i = 0; i < xCoordsPartSorted.Length - 1; i++)
                        {
                            double metricSecX = 0; //interne x-Maße
                            if (xCoordsPartSorted.Length > 1)
                            {
                                metricSecX = xCoordsPartSorted[i + 1] - xCoordsPartSorted[i];
                            }
                            if (this.mode)
                            {
                                this.xMetricsReinfStringsCoords[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i] + metricSecX / 2) - (GetDigits(metricSecX) * charQuad / 2), ySta - stringFont.Height - 5);
                            }
                            else
                            {
                                this.xMetricsReinfStringsCoords[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i] + metricSecX / 2) - (GetDigits(metricSecX) * charQuad / 2), ySta);
                            }
                            xMetricsReinfStrings[i + 1] = Math.Round(metricSecX, 1).ToString(CultureInfo.CurrentCulture);
                        }
                        for (int i = 0; i < yCoordsPartSorted.Length - 1; i++)
                        {
                            double metricSecY = 0; //interne y-Maße
                            if (yCoordsPartSorted.Length > 1)//interne y-Maße
                            {
                                metricSecY = yCoordsPartSorted[i + 1] - yCoordsPartSorted[i];
                            }
                            yMetricsReinfStrings[i + 1] = Math.Round(metricSecY, 1).ToString(CultureInfo.CurrentCulture);
                            this.yMetricsReinfStringsCoords[i + 1] = new Point(xSta + 16, Conv2PointY(yCoordsPartSorted[i] + metricSecY / 2) - (GetDigits(metricSecY) * charQuad / 2));
                        }
                        //
                        //Punkteberechnung für die inneren Marker
                        //
                        for (int i = 0; i < xCount - 2; i++)
                        {
                            this.xMarkerReinfStart[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i]), ySta - 5);
                            this.xMarkerReinfEnd[i + 1] = new Point(Conv2PointX(xCoordsPartSorted[i]), ySta + 5);
                        }
                        for (int i = 0; i < yCount - 2; i++)
                        {
                            this.yMarkerReinfStart[i + 1] = new Point(xSta - 5, Conv2PointY(yCoordsPartSorted[i]));
                            this.yMarkerReinfEnd[i + 1] = new Point(xSta + 5, Conv2PointY(yCoordsPartSorted[i]));
                        }
                    }

                }
            }
            //
            //Methode zur Ermittlung der Anzahl der Stellen einer Zahl
            //
            private int GetDigits(double number)
            {
                // Counts divisions by 10 until the value is at most 0.9, as an estimate of how
                // many characters a label needs. 120 → 12 → 1.2 → 0.12 gives 3, and 5 gives 1.
                // Values of 0.9 and below, including zero and negative ones, give 0. A value such
                // as 9.5 gives 2, because 0.95 still exceeds 0.9.
                int count = 0;
                while (number > 0.9)
                {
                    number = number / 10;
                    count++;
                }
                return count;
            }
            //
            //Methode zur Neubestimmung der Maße
            //
            public void RefreshProperties(double[] xCoordinates, double[] yCoordinates, ref Cut[] cuts, ref Reinforcement[] reinforcements, int width, int height)
            {
                // The class's own coordinate arrays are allocated at the caller's lengths and
                // filled with copies. cuts and reinforcements are kept as references to the
                // caller's arrays, so their current contents are read on each refresh.
                this.xCoordinates = new double[xCoordinates.Length];//eigene Koordinaten noch nicht belegt
                this.yCoordinates = new double[yCoordinates.Length];
                this.xCoordsSorted = new double[xCoordinates.Length];//eigene Koordinaten noch nicht belegt
                this.yCoordsSorted = new double[yCoordinates.Length];
                this.cuts = cuts;
                this.reinforcements = reinforcements;
                this.width = width;
                this.height = height;

                Array.Copy(xCoordinates, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(yCoordinates, this.yCoordinates, this.yCoordinates.Length);

                // Sorts from the parameters, which hold the same values as the copies just made.
                SortCoordinates(xCoordinates, ref xCoordsSorted);
                SortCoordinates(yCoordinates, ref yCoordsSorted);

                // The cut and reinforcement chains read xMin, xMax, yMin, yMax and the sorted
                // arrays, so they run after GetMinMax and GetMetrics. Each runs only if its array
                // was passed.
                GetMinMax();
                GetMetrics();
                if (cuts != null)
                {
                    GetMetricsCuts();
                }
                if (reinforcements != null)
                {
                    GetMetricsReinf();
                }
            }

        }
        
        public partial class DimensionsAnchors : Kontur2 //Maße für die Anker
        {
            private double[] xSortedParent;       //übergebene sortierte x-Koordinaten
            private double[] ySortedParent;       //übergebene  sortierte y-Koordinaten
            
            private double[] xMetrics;           //xMetrics Arrays für die x-Koordinaten Maße
            private double[] yMetrics;            //yMetrics Arrays für die y-Koordinaten Maße
            private string[] xMetricsStrings;      //xMetricsString String Array der xMetrics
            private string[] yMetricsStrings;      //yMetricsString -- """" --
            private Point[] xMarkerStart;          //xMarkerStart Endpunkt des Markers der xMetrics
            private Point[] xMarkerEnd;            //xMarkerEnd -- """" --
            private Point[] yMarkerStart;          //yMarkerStart-- """" yMetrics
            private Point[] yMarkerEnd;            //yMarkerEnd-- """" --
            private Point[] xMetricsStringsCoords; //xMetricsStringsCoords int Koordinaten der Maß-Strings in x-Achse
            private Point[] yMetricsStringsCoords; //yMetricsStringsCoords int Koordinaten der Maß-Strings in y-Achse 

            //
            //Werte für die Verbindungsanker
            //
            private double[] xMetricsAnk;           //xMetrics Arrays für die x-Koordinaten Maße
            private double[] yMetricsAnk;            //yMetrics Arrays für die y-Koordinaten Maße
            private string[] xMetricsStringsAnk;      //xMetricsString String Array der xMetrics
            private string[] yMetricsStringsAnk;      //yMetricsString -- """" --
            private Point[] xMarkerStartAnk;          //xMarkerStart Endpunkt des Markers der xMetrics
            private Point[] xMarkerEndAnk;            //xMarkerEnd -- """" --
            private Point[] yMarkerStartAnk;          //yMarkerStart-- """" yMetrics
            private Point[] yMarkerEndAnk;            //yMarkerEnd-- """" --
            private Point[] xMetricsStringsCoordsAnk; //xMetricsStringsCoords int Koordinaten der Maß-Strings in x-Achse
            private Point[] yMetricsStringsCoordsAnk; //yMetricsStringsCoords int Koordinaten der Maß-Strings in y-Achse 
            private double xDifMax;
            private double xDifMin;
            private double yDifMax;
            private double yDifMin;
        
        

            /// <summary>
            /// Two points per chain line, allocated up front so DrawLines can index them; a Point
            /// not yet set is (0,0).
            /// </summary>
            private Point[] xMetricsLine = new Point[2]; //Rahmen aus vier Linien je zwei x und zwei y-Punkte
            private Point[] yMetricsLine = new Point[2];

            /// <summary>
            /// The same two-point lines for the Ank set, which DrawLinesAnk reads.
            /// </summary>
            private Point[] xMetricsLineAnk = new Point[2]; //Rahmen aus vier Linien je zwei x und zwei y-Punkte
            private Point[] yMetricsLineAnk = new Point[2];
            public double xMax;
            public double xMin;
            public double yMax;
            public double yMin;
            //
            //Methode zum Zeichnen der Linien
            //
            public void DrawLines(ref Graphics g, Pen p)
            {
                // Only xMarkerEnd is tested, but xMarkerStart and both Y marker arrays are indexed
                // too. They must therefore be allocated whenever it is, with start and end arrays
                // of matching length.
                if (this.xMarkerEnd != null)
                {
                    for (int i = 0; i < this.xMarkerEnd.Length; i++)
                    {
                        g.DrawLine(p, this.xMarkerStart[i], this.xMarkerEnd[i]);
                    }
                    for (int i = 0; i < this.yMarkerEnd.Length; i++)
                    {
                        g.DrawLine(p, this.yMarkerStart[i], this.yMarkerEnd[i]);
                    }
                    g.DrawLine(p, xMetricsLine[0], xMetricsLine[1]);
                    g.DrawLine(p, yMetricsLine[0], yMetricsLine[1]);

                }
            }
            //
            //Methode zum Zeichnen der Metrik Strings Ernzeugung von yMetric Coords in der Paint-Methode,
            //-> xMetric in der Konstruktor-Methode
            //
            public void DrawNumbers(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                // X labels are drawn horizontally with their top-left corner at the stored points.
                // Y labels go through the Draw helper's DrawStringAngle at 90 degrees, with xTrans
                // and yTrans passed along.
                Font font = new Font("Courier", 9);
                StringFormat sFormat = new StringFormat();// erzeugt den Stringformat
                sFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                sFormat.FormatFlags = StringFormatFlags.NoClip;
                StringFormat sFormatPair = new StringFormat();
                sFormatPair.FormatFlags = StringFormatFlags.NoClip;

                //
                //xMetricStrings
                //
                if (this.xMetricsStringsCoords != null)
                {
                    for (int i = 0; i < this.xMetricsStringsCoords.Length; i++)
                    {
                        g.DrawString(this.xMetricsStrings[i], font, b, this.xMetricsStringsCoords[i]);
                    }
                }
                //
                //yMetricStrings
                //
                if (this.yMetricsStringsCoords != null)
                {
                    for (int i = 0; i < this.yMetricsStringsCoords.Length; i++)
                    {
                        draw.DrawStringAngle(ref g, xTrans, yTrans, b, this.yMetricsStrings[i], this.yMetricsStringsCoords[i].X, this.yMetricsStringsCoords[i].Y, 90);
                    }
                }
                // The font and formats are created on each call and released here.
                font.Dispose();
                sFormat.Dispose();
                sFormatPair.Dispose();
            }
            //
            //Methode zum Zeichnen der Metrik Strings Ernzeugung von yMetric Coords in der Paint-Methode,
            //-> xMetric in der Konstruktor-Methode
            //
            public void DrawNumbersAnk(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)
            {
                // Same drawing as DrawNumbers, applied to the Ank label strings and positions.
                Font font = new Font("Courier", 9);
                StringFormat sFormat = new StringFormat();// erzeugt den Stringformat
                sFormat.FormatFlags = StringFormatFlags.DirectionVertical;
                sFormat.FormatFlags = StringFormatFlags.NoClip;
                StringFormat sFormatPair = new StringFormat();
                sFormatPair.FormatFlags = StringFormatFlags.NoClip;

                //
                //xMetricStrings
                //
                if (this.xMetricsStringsCoordsAnk != null)
                {
                    for (int i = 0; i < this.xMetricsStringsCoordsAnk.Length; i++)
                    {
                        g.DrawString(this.xMetricsStringsAnk[i], font, b, this.xMetricsStringsCoordsAnk[i]);
                    }
                }
                //
                //yMetricStrings
                //
                if (this.yMetricsStringsCoordsAnk != null)
                {
                    for (int i = 0; i < this.yMetricsStringsCoordsAnk.Length; i++)
                    {
                        draw.DrawStringAngle(ref g, xTrans, yTrans, b, this.yMetricsStringsAnk[i], this.yMetricsStringsCoordsAnk[i].X, this.yMetricsStringsCoordsAnk[i].Y, 90);
                    }
                }
            }
            //
            //Konstruktor
            //
            public DimensionsAnchors(string[][] str, int spr, double[] xCoordSorted, double[] yCoordSorted, double[] xVerbAnker, double[] yVerbAnker, Size parentSize, FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs) : base(str, spr)
            {
                // Stores the caller's arrays as references, takes width and height from
                // parentSize, and creates a Kontur2.Draw helper. DrawNumbers and DrawNumbersAnk
                // use that helper for rotated text.
                this.str = str;
                this.spr = spr;
                this.FLAs = FLAs;
                this.MSAs = MSAs;
                this.SPAs = SPAs;
                this.VBAs = VBAs;
                this.xSortedParent = xCoordSorted;
                this.ySortedParent = yCoordSorted;
                this.xVerbAnker = xVerbAnker;
                this.yVerbAnker = yVerbAnker;
                this.width = parentSize.Width;
                this.height = parentSize.Height;
                this.draw = new Kontur2.Draw(str, spr);

                // Double.MaxValue is placed in the second-set extremes before GetMinMax and
                // GetMetrics are called.
                this.xDifMax = Double.MaxValue;
                this.xDifMin = Double.MaxValue;
                this.yDifMax = Double.MaxValue;
                this.yDifMin = Double.MaxValue;


                // The sorted arrays are built from the anchor coordinates xVerbAnker and
                // yVerbAnker. The xCoordSorted and yCoordSorted arguments are only kept in
                // xSortedParent and ySortedParent.
                base.SortCoordinates(xVerbAnker, ref xCoordsSorted);
                base.SortCoordinates(yVerbAnker, ref yCoordsSorted);

                // Metrics are computed once at construction, after sorting.
                GetMinMax();
                GetMetrics();

            }
            //
            //Paint Methode
            //
            public void Draw(ref Graphics g, int xTrans, int yTrans, Pen p, SolidBrush b)//übergibt den Graphics, das Panel, die Farbe für die Anschlüsse
            {
                // Each set is drawn only if its numeric metrics array exists. Lines are drawn
                // before labels, so the text is painted over the ticks.
                if (this.xMetrics != null)
                {
                    this.DrawLines(ref g, p);
                    this.DrawNumbers(ref g, xTrans, yTrans, p, b);
                }
                if (this.xMetricsAnk != null)
                {
                    this.DrawLinesAnk(ref g, p);
                    this.DrawNumbersAnk(ref g, xTrans, yTrans, p, b);
                }
            }

            //
            //Methode zum Zeichnen für die Anschlüsse
            //
            public void DrawLinesAnk(ref Graphics g, Pen p)
            {
                // Same null test and length assumptions as DrawLines, applied to the Ank marker
                // arrays and chain lines.
                if (this.xMarkerEndAnk != null)
                {
                    for (int i = 0; i < this.xMarkerEndAnk.Length; i++)
                    {
                        g.DrawLine(p, this.xMarkerStartAnk[i], this.xMarkerEndAnk[i]);
                    }
                    for (int i = 0; i < this.yMarkerEndAnk.Length; i++)
                    {
                        g.DrawLine(p, this.yMarkerStartAnk[i], this.yMarkerEndAnk[i]);
                    }
                    g.DrawLine(p, xMetricsLineAnk[0], xMetricsLineAnk[1]);
                    g.DrawLine(p, yMetricsLineAnk[0], yMetricsLineAnk[1]);

                }
            }

        }

     }
}

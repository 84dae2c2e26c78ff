/*
 * Edits a closed outline on a panel, together with the cuts and reinforcements added to it, and
 * moves anchors onto entries of APs. Mouse points are turned into model coordinates with
 * Conv2CoordX/Conv2CoordY, and back into pixels with Conv2PointX/Conv2PointY. The Sense methods
 * pick the nearest item and store its index in nearPoint, nextAnchor or nearPointVBAONK, mirrored
 * on draw, and the next Define, Move or MoveAnchorEnd call uses that index. Most outline, cut and
 * reinforcement edits finish with SaveUnmod, and the SwitchView methods trade that _unmod state
 * with the _mod state. The centroid methods combine the area, force and moments of all bodies into
 * one balance point and a total load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Resources;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        #region Verfahren
        // Verfahren Anker
        public void MoveAnchorStart(int anchorToMove)
        {
            // Starts an anchor move. The draw object is told the anchor number being moved, and
            // the number is also kept here, because SenseAnchor filters APs by it and
            // MoveAnchorEnd looks it up in the anchor arrays.
            if (draw != null)
            {
                draw.moveAnchor = true;
                draw.anchorToMove = anchorToMove;
            }

            this.anchorToMove = anchorToMove;
        }
        public void MoveAnchorEnd(FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, AP[] APs, VBAON[] VBAONs, VBAON[] VBAONKs)
        {
            // Set when APs already holds an entry with the anchor's number at its current x and y.
            // When no such entry exists, that position is appended to APs before the anchor leaves
            // it, so the anchor can later be moved back there.
            bool existingAP = false;

            // int.MaxValue is the no-target marker left by SenseAnchor or MoveAnchorCancel. With
            // that marker only the reset and write-back below run, and anchorMoved is still set.
            if (nextAnchor != int.MaxValue)
            {
                // Only the FLA and SPA arrays are handled, and only while MSAs is null. Each
                // region below also needs the other of FLAs and SPAs to be null, so when both are
                // set no anchor moves.
                if (FLAs != null || SPAs != null)
                {
                    if (MSAs == null)
                    {
                        int j = 0;
                        int index = int.MaxValue;

                        #region FLA                        
                        if (FLAs != null && SPAs == null)
                        {
                            j = 0;
                            // Looks for the entry whose number equals anchorToMove and scans APs
                            // for a record with the same number, x and y. The outer loop breaks
                            // only on such a record; otherwise it keeps going, so if several
                            // entries share the number, index ends on the last of them.
                            for (; j < FLAs.Length; j++)
                            {
                                if (FLAs[j].number == anchorToMove)
                                {
                                    index = j;
                                    for (int z = 0; z < APs.Length; z++)
                                    {
                                        if ((APs[z].number == FLAs[j].number) &&
                                        (APs[z].x == FLAs[j].x) && (APs[z].y == FLAs[j].y))
                                        {
                                            existingAP = true;
                                            break;
                                        }
                                    }
                                    if (existingAP)
                                        break;
                                }
                            }
                            if (!existingAP)
                            {
                                // Grows APs by one by copying into a new array, and builds the new
                                // last element from the anchor's current entry. The new array is
                                // local to this method until the field write-back at the end.
                                AP[] tmp = APs;
                                APs = new AP[tmp.Length + 1];
                                for (int z = 0; z < tmp.Length; z++)
                                {
                                    APs[z] = tmp[z];
                                }
                                APs[APs.Length - 1] = new AP(str, spr, FLAs[index]);
                            }

                            // The old entry is kept because the constructor builds the moved
                            // anchor from both the chosen AP and the old entry, and the needle
                            // checks below need its old position.
                            FLA tmpFLA = FLAs[index];
                            FLAs[index] = new FLA(str, spr, APs[nextAnchor], tmpFLA);

                            // When the old entry's nadel is 9, VBAs[0] gets a needle at the
                            // position being left. When the target AP's nadel is 9, the needle at
                            // the target position is removed. VBAs must hold at least one element
                            // for either call.
                            if (tmpFLA.nadel == 9)
                            {
                                VBAs[0].NewNeedle(tmpFLA.x, tmpFLA.y);
                            }
                            if (APs[nextAnchor].nadel == 9)
                            {
                                VBAs[0].DelNeedle(APs[nextAnchor].x, APs[nextAnchor].y);
                            }

                            // Every other entry recomputes itself through CalcNewE against the
                            // moved anchor's new x and y; the moved entry itself is skipped.
                            for (int j_ = 0; j_ < FLAs.Length; j_++)
                            {
                                if (j_ != index)
                                {
                                    FLAs[j_].CalcNewE(FLAs[index].x, FLAs[index].y);
                                }
                            }
                        }
                        #endregion FLA
                        #region SPA
                        // Same steps as the FLA region, applied to SPAs: find the entry, add its
                        // current spot to APs if it is missing, rebuild it from APs[nextAnchor],
                        // adjust needles in VBAs[0] and update the other entries with CalcNewE.
                        if (SPAs != null && FLAs == null)
                        {
                            j = 0;
                            for (; j < SPAs.Length; j++)
                            {
                                if (SPAs[j].number == anchorToMove)
                                {
                                    index = j;
                                    for (int z = 0; z < APs.Length; z++)
                                    {
                                        if ((APs[z].number == SPAs[j].number) &&
                                        (APs[z].x == SPAs[j].x) && (APs[z].y == SPAs[j].y))
                                        {
                                            existingAP = true;
                                            break;
                                        }
                                    }
                                    if (existingAP)
                                        break;
                                }
                            }
                            if (!existingAP)
                            {
                                AP[] tmp = APs;
                                APs = new AP[tmp.Length + 1];
                                for (int z = 0; z < tmp.Length; z++)
                                {
                                    APs[z] = tmp[z];
                                }
                                APs[APs.Length - 1] = new AP(str, spr, SPAs[index]);
                            }

                            SPA tmpSPA = SPAs[index];
                            SPAs[index] = new SPA(str, spr, APs[nextAnchor], tmpSPA);

                            if (tmpSPA.nadel == 9)
                            {
                                VBAs[0].NewNeedle(tmpSPA.x, tmpSPA.y);
                            }
                            if (APs[nextAnchor].nadel == 9)
                            {
                                VBAs[0].DelNeedle(APs[nextAnchor].x, APs[nextAnchor].y);
                            }

                            for (int j_ = 0; j_ < SPAs.Length; j_++)
                            {
                                if (j_ != index)
                                {
                                    SPAs[j_].CalcNewE(SPAs[index].x, SPAs[index].y);
                                }
                            }
                        }
                        #endregion SPA
                    }
                }
            }
            // anchorMoved becomes true and the target selection is cleared whether or not a move
            // took place, and draw leaves move mode.
            anchorMoved = true;
            nextAnchor = int.MaxValue;

            if (draw != null)
            {
                draw.nextAnchor = int.MaxValue;
                draw.moveAnchor = false;
            }

            // The arrays are written back into the fields because APs may have been replaced by a
            // longer array here. The entries of the other arrays were replaced in place through
            // their references.
            this.FLAs = FLAs;
            this.MSAs = MSAs;
            this.SPAs = SPAs;
            this.VBAs = VBAs;
            this.VBAONs = VBAONs;
            this.VBAONKs = VBAONKs;
            this.APs = APs;

            RefreshProperties();
        }
        public void MoveAnchorCancel()
        {
            // Drops the target chosen by SenseAnchor and ends draw's move mode without touching
            // any anchor array. anchorToMove and anchorMoved keep their values.
            nextAnchor = int.MaxValue;
            if (draw != null)
            {
                draw.nextAnchor = int.MaxValue;
                draw.moveAnchor = false;
            }
        }
        public bool SenseAnchor(Point mPos)
        {
            // The mouse point is converted to model coordinates, so the distances below are in
            // model units.
            double x = Conv2CoordX(mPos.X);
            double y = Conv2CoordY(mPos.Y);

            bool catched = false;

            if (APs != null)
            {
                // Only APs entries whose number matches the anchor being moved get a real
                // distance. The rest get double.MaxValue, so they cannot be the minimum. There is
                // no distance limit, so the nearest matching entry is chosen however far away it
                // is.
                double[] dists = new double[APs.Length];
                for (int i = 0; i < dists.Length; i++)
                {
                    if (APs[i].number == anchorToMove)
                        dists[i] = Math.Sqrt(Math.Pow((APs[i].x - x), 2) + Math.Pow((APs[i].y - y), 2));
                    else
                        dists[i] = double.MaxValue;
                }
                // Sorting a copy puts the minimum in distsSorted[0], and the loop then looks for
                // indices with that value. The loop does not break, so on a tie the highest index
                // is kept.
                double[] distsSorted = new double[dists.Length];
                Array.Copy(dists, distsSorted, dists.Length);
                Array.Sort(distsSorted);
                for (int i = 0; i < dists.Length; i++)
                {
                    if (dists[i] == distsSorted[0])
                    {
                        nextAnchor = draw.nextAnchor = i;
                        catched = true;
                    }
                }
            }
            // Without a match, nextAnchor and draw.nextAnchor go back to int.MaxValue, which makes
            // MoveAnchorEnd skip the move.
            if (!catched)
            {
                nextAnchor = int.MaxValue;
                if (draw != null)
                {
                    draw.nextAnchor = int.MaxValue;
                }
                return false;
            }
            return true;
        }
        // Schaltet zwischen geometrischen Istkodtur und Verfahrlage
        public void SwitchView(bool anchorView)
        {
            #region Switch
            // Leaving the anchor view while berechnet is false. If the anchor view was showing,
            // its coordinates are copied into the _mod fields and the _unmod state is restored. If
            // it was not showing, the _unmod state is restored only when one exists. Coordinate
            // arrays are copied element by element, while cuts, reinforcements, draw and
            // dimensions are shared by reference.
            if ((anchorView == false) && (berechnet == false))
            {
                if (prevAnchorView)
                {
                    xCoordinates_mod = new double[xCoordinates.Length];
                    yCoordinates_mod = new double[yCoordinates.Length];
                    Array.Copy(xCoordinates, xCoordinates_mod, xCoordinates.Length);
                    Array.Copy(yCoordinates, yCoordinates_mod, yCoordinates.Length);
                    cuts_mod = cuts;
                    reinforcements_mod = reinforcements;
                    draw_mod = draw;
                    dimensions_mod = dimensions;

                    xCoordinates = new double[xCoordinates_unmod.Length];
                    yCoordinates = new double[yCoordinates_unmod.Length];
                    Array.Copy(xCoordinates_unmod, xCoordinates, xCoordinates.Length);
                    Array.Copy(yCoordinates_unmod, yCoordinates, yCoordinates.Length);
                    cuts = cuts_unmod;
                    reinforcements = reinforcements_unmod;
                    draw = draw_unmod;
                    dimensions = dimensions_unmod;
                }
                else if ((prevAnchorView == false) && (xCoordinates_unmod != null))
                {
                    xCoordinates = new double[xCoordinates_unmod.Length];
                    yCoordinates = new double[yCoordinates_unmod.Length];
                    Array.Copy(xCoordinates_unmod, xCoordinates, xCoordinates.Length);
                    Array.Copy(yCoordinates_unmod, yCoordinates, yCoordinates.Length);
                    cuts = cuts_unmod;
                    reinforcements = reinforcements_unmod;
                    draw = draw_unmod;
                    dimensions = dimensions_unmod;
                }
            }
            else if (prevAnchorView == false)
            {
                xCoordinates_unmod = new double[xCoordinates.Length];
                yCoordinates_unmod = new double[yCoordinates.Length];
                Array.Copy(xCoordinates, xCoordinates_unmod, xCoordinates.Length);
                Array.Copy(yCoordinates, yCoordinates_unmod, yCoordinates.Length);
                cuts_unmod = cuts;
                reinforcements_unmod = reinforcements;
                draw_unmod = draw;
                dimensions_unmod = dimensions;
                if (xCoordinates_mod != null)
                    xCoordinates = new double[xCoordinates_mod.Length];
                if (yCoordinates_mod != null)
                    yCoordinates = new double[yCoordinates_mod.Length];
                if (xCoordinates_mod != null)
                    Array.Copy(xCoordinates_mod, xCoordinates, xCoordinates.Length);
                if (yCoordinates_mod != null)
                    Array.Copy(yCoordinates_mod, yCoordinates, yCoordinates.Length);
                cuts = cuts_mod;
                reinforcements = reinforcements_mod;
                draw = draw_mod;
                dimensions = dimensions_mod;
            }
            else if (xCoordinates_mod != null)
            {
                xCoordinates = new double[xCoordinates_mod.Length];
                yCoordinates = new double[yCoordinates_mod.Length];
                Array.Copy(xCoordinates_mod, xCoordinates, xCoordinates.Length);
                Array.Copy(yCoordinates_mod, yCoordinates, yCoordinates.Length);
                cuts = cuts_mod;
                reinforcements = reinforcements_mod;
                draw = draw_mod;
                dimensions = dimensions_mod;
            }
            #endregion Switch
            // prevAnchorView records the view shown now, and it decides the branch of the next
            // call. For example, true followed by false saves to _mod and restores _unmod, while
            // false followed by false only restores _unmod.
            prevAnchorView = anchorView;
            RefreshProperties();
        }
        public void SwitchViewUnmod()
        {
            // Unlike SwitchView, this does not consult prevAnchorView. The current state is stored
            // as _mod by reference and the _unmod state is loaded. Each _unmod part replaces the
            // current one only when it is not null. The coordinate arrays are copied, so in-place
            // edits of the restored arrays leave the _unmod arrays unchanged.
            xCoordinates_mod = xCoordinates;
            yCoordinates_mod = yCoordinates;
            cuts_mod = cuts;
            reinforcements_mod = reinforcements;
            draw_mod = draw;
            dimensions_mod = dimensions;
            if (xCoordinates_unmod != null && yCoordinates_unmod != null)
            {
                xCoordinates = new double[xCoordinates_unmod.Length];
                yCoordinates = new double[yCoordinates_unmod.Length];
                Array.Copy(xCoordinates_unmod, xCoordinates, xCoordinates.Length);
                Array.Copy(yCoordinates_unmod, yCoordinates, yCoordinates.Length);
            }
            if (cuts_unmod != null)
                cuts = cuts_unmod;
            if (reinforcements_unmod != null)
                reinforcements = reinforcements_unmod;
            if (draw_unmod != null)
                draw = draw_unmod;
            if (dimensions_unmod != null)
                dimensions = dimensions_unmod;
            RefreshProperties();
        }
        public void SwitchViewMod()
        {
            // Mirror of SwitchViewUnmod: the current state becomes _unmod by reference and the
            // _mod state is loaded, with null parts leaving the current ones in place.
            xCoordinates_unmod = xCoordinates;
            yCoordinates_unmod = yCoordinates;
            cuts_unmod = cuts;
            reinforcements_unmod = reinforcements;
            draw_unmod = draw;
            dimensions_unmod = dimensions;
            if (xCoordinates_mod != null && yCoordinates_mod != null)
            {
                xCoordinates = new double[xCoordinates_mod.Length];
                yCoordinates = new double[yCoordinates_mod.Length];
                Array.Copy(xCoordinates_mod, xCoordinates, xCoordinates.Length);
                Array.Copy(yCoordinates_mod, yCoordinates, yCoordinates.Length);
            }
            if (cuts_mod != null)
                cuts = cuts_mod;
            if (reinforcements_mod != null)
                reinforcements = reinforcements_mod;
            if (draw_mod != null)
                draw = draw_mod;
            if (dimensions_mod != null)
                dimensions = dimensions_mod;
            RefreshProperties();
        }
        // Aendert Eigenschaften des Panel
        public void ChangePanelProperties(Size size)
        {
            // Only stores the panel size in width and height; nothing is refreshed here.
            width = size.Width;
            height = size.Height;
        }
        // Winkel zwischen zwei Vektoren berechnen
        public float GetAngle(double xa, double ya, double xb, double yb)
        {
            // The angle is the acos of the dot product over the product of the lengths, in degrees
            // from 0 to 180. A zero-length vector makes denom 1E-5 instead of 0, and since the dot
            // product is then 0 the result is 90. Example: (1,0) and (0,1) give acos(0) = 90.
            double prod = DotProduct(xa, ya, xb, yb);
            double denom = (Math.Sqrt(Math.Pow(xa, 2) + Math.Pow(ya, 2)) * Math.Sqrt(Math.Pow(xb, 2) + Math.Pow(yb, 2)));
            if (denom == 0)
                denom = 1E-5;
            float alpha = (float)(180 / Math.PI * Math.Acos(prod / denom));
            // The sign depends on the first vector alone: the angle is negated when xa and ya are
            // both positive or both negative. Example: (1,1) against (1,0) gives acos(1/√2) = 45,
            // returned as -45, while (1,-1) against (1,0) returns +45.
            if (((xa > 0) && (ya > 0)) || ((xa < 0) && (ya < 0)))
            {
                alpha = -alpha;
            }
            return alpha;
        }
        // Skalarprodukt
        private double DotProduct(double xa, double ya, double xb, double yb)
        {
            return ((xa * xb) + (ya * yb));
        }
        // Berechnet Abstand zwischen zwei Zeigern
        public double CalculateDistance(double xa, double ya, double xb, double yb)
        {
            if (yb < ya || xb < xa)
            {
                Swap(ref xa, ref xb);
                Swap(ref ya, ref yb);
            }

            // Euclidean distance between the two points; for example, (0,0) and (3,4) give 5.
            return Math.Sqrt(Math.Pow((xb - xa), 2) + Math.Pow((yb - ya), 2));
        }
        private void Swap(ref double x, ref double y)
        {
            double d = x;
            x = y;
            y = d;
        }
        // Sortiert die Array von Kontur Koordinaten
        public void SortCoordinates(double[] coordinates, ref double[] coordsSorted)
        {
            // Fills coordsSorted with a new ascending copy and leaves the input array in its
            // order, so index 0 of the result is the minimum.
            coordsSorted = new double[coordinates.Length];
            Array.Copy(coordinates, coordsSorted, coordsSorted.Length);
            Array.Sort(coordsSorted);
        }
        // Berechnet die Schwerpunkte von Kontur, Ausschnitten und Einlagen
        public double GetCentroidsAll()
        {
            // Collects one entry per body into parallel arrays. Index 0 holds the outline's sX, sY
            // and force, followed by every cut and then every reinforcement. Example: two cuts and
            // one reinforcement give ar_len 4.
            double xstart = 0;
            double ystart = 0;
            double gesAufla = 0;
            int ar_len = 1;
            if (cuts != null)
                ar_len += cuts.Length;
            if (reinforcements != null)
                ar_len += reinforcements.Length;

            double[] sX1 = new double[ar_len];
            double[] sY1 = new double[ar_len];
            double[] fg = new double[ar_len];

            sX1[0] = sX;
            sY1[0] = sY;
            fg[0] = force;
            // The search start for each axis is the lowest first entry among the sorted coordinate
            // arrays of the outline, cuts and reinforcements. Cuts or reinforcements without
            // sorted arrays do not change it. xCoordsSorted and yCoordsSorted must be set and
            // non-empty.
            xstart = xCoordsSorted[0];
            ystart = yCoordsSorted[0];

            int gesIndex = 1;//Arraylänge - kontur

            if (cuts != null)
            {
                for (int i = 0; i < cuts.Length; i++)
                {
                    sX1[gesIndex] = cuts[i].sX;
                    sY1[gesIndex] = cuts[i].sY;
                    fg[gesIndex] = cuts[i].force;
                    
                    if(cuts[i].xCoordsSorted != null)
                        if (cuts[i].xCoordsSorted[0] < xstart)
                            xstart = cuts[i].xCoordsSorted[0];
                    
                    if(cuts[i].yCoordsSorted != null)
                        if (cuts[i].yCoordsSorted[0] < ystart)
                            ystart = cuts[i].yCoordsSorted[0];
                    gesIndex++;
                }
            }
            if (reinforcements != null)
            {
                for (int i = 0; i < reinforcements.Length; i++)
                {
                    sX1[gesIndex] = reinforcements[i].sX;
                    sY1[gesIndex] = reinforcements[i].sY;
                    fg[gesIndex] = reinforcements[i].force;
                    if (reinforcements[i].xCoordsSorted != null)
                        if (reinforcements[i].xCoordsSorted[0] < xstart)
                            xstart = reinforcements[i].xCoordsSorted[0];
                    if (reinforcements[i].yCoordsSorted != null)
                        if (reinforcements[i].yCoordsSorted[0] < ystart)
                            ystart = reinforcements[i].yCoordsSorted[0];
                    gesIndex++;
                }
            }

            // GetCentroidCoords searches each axis from that start for the point where the
            // weighted moments balance. The results are the combined centroid in sXGes and sYGes.
            this.sXGes = GetCentroidCoords(sX1, fg, xstart, ar_len);
            this.sYGes = GetCentroidCoords(sY1, fg, ystart, ar_len);

            // The return value is the sum of all force entries divided by 1000 and rounded to two
            // decimals; for example, forces 1500, 500 and 250 give 2.25. The entries are added as
            // stored, so any sign they carry is kept.
            for (int i = 0; i < ar_len; i++)
            {
                gesAufla += fg[i];
            }

            return Math.Round(gesAufla / 1000, 2);
        }
        // Berechnet Schwerpunkt einer Achse
        public double GetCentroidCoords(double[] sArray, double[] force, double v, int gesIndex)
        {
            // Finds, by stepping, the value v at which the moments of all entries around v sum to
            // zero, which is the force-weighted mean Σforce·s / Σforce. Example: force 1 at 0 and
            // force 3 at 40 give a total of (120 − 4v)/100, which is zero at v = 30.
            double m_vlinks_pos = 0;
            double m_vrechts_pos = 0;
            double m_vlinks = 0;
            double m_vrechts = 0;
            double step = 10;
            // The moments at the start value seed the first comparison. GetMoments adds into its
            // ref arguments, so they have to start at zero.
            GetMoments(ref m_vlinks, ref m_vrechts, v, sArray, force);

            // The walk starts 10 units past the start value. With the example above and start 0, v
            // reaches 30 after three steps of 10.
            v += step;
            while (Math.Abs(step) > 0.0001)
            {
                GetMoments(ref m_vlinks_pos, ref m_vrechts_pos, v, sArray, force);

                double previousTotal = m_vlinks + m_vrechts;
                double total = m_vlinks_pos + m_vrechts_pos;

                // When the total moment changes sign between the previous and the current
                // position, with a zero counting as either sign, the step is reversed and cut to a
                // tenth: 10, then -1, then 0.1 and so on, until the loop ends at a step of about
                // 0.0001. If v moves beyond ±100000 without a sign change, the search stops and
                // returns that v.
                if ((previousTotal >= 0 && total <= 0) || (previousTotal <= 0 && total >= 0))
                {
                    step = -step;
                    step /= 10;
                }
                else if (v > 100000 || v < -100000)
                    break;
                v += step;
                // The current position's moments become the previous ones, and the _pos
                // accumulators are zeroed because GetMoments only adds to them.
                m_vlinks = m_vlinks_pos;
                m_vrechts = m_vrechts_pos;
                m_vlinks_pos = 0;
                m_vrechts_pos = 0;
            }
            return v;
        }
        public void GetMoments(ref double m_vlinks, ref double m_vrechts, double v, double[] sArray, double[] force)
        {
            // Adds force·(s − v)/100 for every entry. Entries below v accumulate into m_vlinks as
            // negative values, entries above v into m_vrechts as positive values, and an entry
            // exactly at v adds nothing. The division by 100 scales both sides equally and does
            // not move the zero.
            double dist;
            for (int i = 0; i < sArray.Length; i++)
            {
                if (sArray[i] < v)
                {
                    dist = (sArray[i] - v) / 100;
                    m_vlinks += force[i] * dist;
                }
                else if (sArray[i] > v)
                {
                    dist = (sArray[i] - v) / 100;
                    m_vrechts += force[i] * dist;
                }
            }
        }
        // Berechnet Schwerpunkt, Flaeche und Eigenlast von Kontur und Ausschnitten
        public void GetCentroid(ref double[] xCoordinates, ref double[] yCoordinates, ref double sX, ref double sY, ref double surfacearea)
        {
            // Uses the shoelace formula over consecutive vertex pairs. Each cross term xn·y − x·yn
            // adds to twice the signed area and, weighted by the summed x or y, to the centroid
            // sums. The loop starts at 1 and has no wrap-around pair, so the last point must equal
            // the first, as AppendFirstCoord keeps it. Example: the square
            // (0,0),(10,0),(10,10),(0,10),(0,0) gives cross terms 0, 100, 100 and 0, area 100, and
            // sX = sY = 3000/600 = 5.
            double xn;
            double yn;
            double x;
            double y;
            double sum_x = 0;
            double sum_y = 0;
            surfacearea = 0;

            for (int i = 1; i < xCoordinates.Length; i++)
            {
                xn = xCoordinates[i - 1];
                yn = yCoordinates[i - 1];
                x = xCoordinates[i];
                y = yCoordinates[i];

                surfacearea = surfacearea + (xn * y - x * yn); // Flaeche als Hilfsgroesse zur Berechnung von Schwerpunkt aus einzelnen Ecken

                sum_x += (xn * y - x * yn) * (xn + x); // Schwerpunkt in X
                sum_y += (xn * y - x * yn) * (yn + y); // Schwerpunkt in Y
            }
            // The shoelace sum is positive for counter-clockwise vertices and negative for
            // clockwise ones. The centroid is the same either way, because sum_x and sum_y are
            // divided by the same signed area. The caller gets the area without that sign, so the
            // weight does not depend on the direction the outline was drawn in.
            surfacearea = surfacearea / 2;
            sum_x = sum_x / (6 * surfacearea); // Schwerpunkt skaliert
            sum_y = sum_y / (6 * surfacearea); // Schwerpunkt skaliert

            sX = sum_x; // Schwerpunkt X-Achse
            sY = sum_y; // Schwerpunkt Y-Achse
            surfacearea = Math.Abs(surfacearea);
        }

        public double GetForce(ref double surfacearea, ref double dicke, ref double dichte)
        {
            // Computes the weight from area, thickness and density: h = area·dicke/1E6, gamma =
            // dichte·1000 and g = gamma·h. Example: area 2,000,000, dicke 100 and dichte 2.5 give
            // h 200, gamma 2500 and g 500,000. The ref parameters are only read.
            double h = surfacearea * dicke / 1E+6;
            double gamma = dichte * 1000;
            double g = gamma * h;

            return g;
        }

        public void AddNewCut(double[] xCut, double[] yCut)
        {
            // Appends a cut built from the given outline by copying into an array one longer, or
            // starts a one-element array when there are no cuts. SaveUnmod then points cuts_unmod
            // at the new array, so the plain view keeps the cut.
            if (cuts != null)
            {
                Cut[] tmpCuts;
                tmpCuts = cuts;
                cuts = new Cut[tmpCuts.Length + 1];
                for (int i = 0; i < tmpCuts.Length; i++)
                {
                    cuts[i] = tmpCuts[i];
                }
                cuts[cuts.Length - 1] = new Cut(str, spr, xCut, yCut, dichte, dicke);
            }
            else
            {
                cuts = new Cut[1];
                cuts[0] = new Cut(str, spr, xCut, yCut, dichte, dicke);
            }
            SaveUnmod();
            RefreshProperties();
        }
        public void DelCut()
        {
            // Removes the last cut only while newcut is set; otherwise nothing is removed, but the
            // snapshot and refresh still run. The last element is dropped by copying the others,
            // and cutIndex moves to the new last cut. When the cut was the only one, cuts becomes
            // null and cutIndex becomes 0.
            if (newcut)
            {
                if (cuts != null)
                {
                    if (cuts.Length > 1)
                    {
                        Cut[] tmp = cuts;
                        cuts = new Cut[tmp.Length - 1];
                        for (int i = 0; i < cuts.Length; i++)
                        {
                            cuts[i] = tmp[i];
                        }
                        cutIndex = cuts.Length - 1;
                    }
                    else
                    {
                        cuts = null;
                        cutIndex = 0;
                    }
                }
                newcut = false;
            }
            SaveUnmod();
            RefreshProperties();
        }
        public void DelReinf()
        {
            // Same removal as DelCut, applied to the reinforcement array. It is guarded by
            // newreinf and leaves reinfIndex on the last remaining entry.
            if (newreinf)
            {
                if (reinforcements != null)
                {
                    if (reinforcements.Length > 1)
                    {
                        Reinforcement[] tmp = reinforcements;
                        reinforcements = new Reinforcement[tmp.Length - 1];
                        for (int i = 0; i < reinforcements.Length; i++)
                        {
                            reinforcements[i] = tmp[i];
                        }
                        reinfIndex = reinforcements.Length - 1;
                    }
                    else
                    {
                        reinforcements = null;
                        reinfIndex = 0;
                    }
                }
                newreinf = false;
            }
            SaveUnmod();
            RefreshProperties();
        }
        public void DefineCut(Point mPos)
        {
            // Defines a cut in two clicks. While newcut is false, a click appends an empty Cut
            // with the current dichte and dicke and starts it at the mouse point. While newcut is
            // true, the click ends cuts[cutIndex] at the mouse point.
            if (!newcut)
            {
                if (cuts != null)
                {
                    Cut[] tmpCuts;
                    tmpCuts = cuts;
                    cuts = new Cut[tmpCuts.Length + 1];
                    for (int i = 0; i < tmpCuts.Length; i++)
                    {
                        cuts[i] = tmpCuts[i];
                    }
                    cutIndex = cuts.Length - 1;
                    cuts[cutIndex] = new Cut(str, spr, dichte, dicke);
                }
                else
                {
                    cuts = new Cut[1];
                    cuts[0] = new Cut(str, spr, dichte, dicke);
                    cutIndex = 0;
                }
                RefreshProperties();
                cuts[cutIndex].NewCutStart(mPos);
            }
            else
            {
                cuts[cutIndex].NewCutEnd(mPos);
            }
            SaveUnmod();
            RefreshProperties();
        }// Ausschnitt definieren
        // Verstärkung definieren
        public void DefineReinf(Point mPos)
        {
            // Works like DefineCut for reinforcements, whose thickness is daemmung plus
            // trags_schichtdicke. When SensePoint has marked an outline vertex in nearPoint, the
            // start snaps to that vertex converted back to pixels, and nearPoint is cleared after
            // use.
            if (!newreinf)
            {
                if (reinforcements != null)
                {
                    Reinforcement[] tmpReinforcements;
                    tmpReinforcements = reinforcements;
                    reinforcements = new Reinforcement[tmpReinforcements.Length + 1];
                    for (int i = 0; i < tmpReinforcements.Length; i++)
                    {
                        reinforcements[i] = tmpReinforcements[i];
                    }
                    reinfIndex = reinforcements.Length - 1;
                    reinforcements[reinfIndex] = new Reinforcement(str, spr, dichte, daemmung + trags_schichtdicke);
                }
                else
                {
                    reinforcements = new Reinforcement[1];
                    reinforcements[0] = new Reinforcement(str, spr, dichte, daemmung + trags_schichtdicke);
                    reinfIndex = 0;
                }
                RefreshProperties();
                if (nearPoint != int.MaxValue)
                {
                    reinforcements[reinfIndex].NewReinfStart(new Point(Conv2PointX(xCoordinates[nearPoint]), Conv2PointY(yCoordinates[nearPoint])));
                    nearPoint = int.MaxValue;
                }
                else
                    reinforcements[reinfIndex].NewReinfStart(mPos);
            }
            else if (nearPoint != int.MaxValue)
            {
                // When the click ends near a vertex, the end is aligned with that vertex along the
                // larger mouse offset. A mainly horizontal offset keeps the mouse X and takes the
                // vertex's Y; otherwise the end takes the vertex's X and the mouse Y. Example: a
                // vertex at pixel (100,100) and a mouse at (200,105) give the end (200,100).
                Point tmp = new Point(Conv2PointX(xCoordinates[nearPoint]), Conv2PointY(yCoordinates[nearPoint]));
                if ((Math.Abs(mPos.X - tmp.X) > Math.Abs(mPos.Y - tmp.Y)))
                {
                    reinforcements[reinfIndex].NewReinfEnd(new Point(mPos.X, Conv2PointY(yCoordinates[nearPoint])));
                }
                else
                { reinforcements[reinfIndex].NewReinfEnd(new Point(Conv2PointX(xCoordinates[nearPoint]), mPos.Y)); }
                nearPoint = int.MaxValue;
            }
            else
                reinforcements[reinfIndex].NewReinfEnd(mPos);

            SaveUnmod();
            RefreshProperties();
        }
        // Alle Erstellten Objekte werden gespeichert, falls Vorhang wieder erstellt werden soll
        public void SaveUnmod()
        {
            // Stores references, not copies. In-place changes to the current arrays, such as
            // AddCoordinate writing the last point, therefore also show in the _unmod fields until
            // the arrays are replaced.
            xCoordinates_unmod = this.xCoordinates;
            yCoordinates_unmod = this.yCoordinates;
            cuts_unmod = this.cuts;
            reinforcements_unmod = this.reinforcements;
            dimensions_unmod = this.dimensions;
            draw_unmod = this.draw;
        }
        // Neustart CAD
        public void DelAnchors()
        {
            // Clears the anchor arrays, the _mod snapshot, dimensionsAnchors and the result,
            // konturen_daten, art_nr_daten and bmp_thumb fields. The outline, cuts, reinforcements
            // and _unmod snapshot stay, so drawing can go on from the plain contour.
            FLAs = null;
            MSAs = null;
            SPAs = null;
            VBAs = null;
            APs = null;
            VBAONs = null;
            VBAONKs = null;

            xCoordinates_mod = null;
            yCoordinates_mod = null;
            cuts_mod = null;
            reinforcements_mod = null;
            draw_mod = null;
            dimensions_mod = null;
            dimensionsAnchors = null;

            result = null;
            konturen_daten = null;
            art_nr_daten = null;
            bmp_thumb = null;
        }
        // Fügt neue Koordinate mit der Ausrichtung Rechteck ein
        public void AddCoordinateAlign(double x, double y)
        {
            // When an outline already exists, the closing point in the last entry is overwritten
            // with the new point, and AppendFirstCoord appends a fresh closing copy of the first
            // point. Example: [A, B, A] with C becomes [A, B, C, A]. The first call creates two
            // equal entries, so the outline is closed from the start.
            if (xCoordinates != null && yCoordinates != null)
            {
                xCoordinates[xCoordinates.Length - 1] = x;
                yCoordinates[yCoordinates.Length - 1] = y;
                AppendFirstCoord();
                RefreshProperties();
                xCoordinates_unmod = xCoordinates;
                yCoordinates_unmod = yCoordinates;
            }
            else
            {
                xCoordinates = new double[2];
                yCoordinates = new double[2];
                xCoordinates[0] = xCoordinates[1] = x;
                yCoordinates[0] = yCoordinates[1] = y;
                xCoordinates_unmod = xCoordinates;
                yCoordinates_unmod = yCoordinates;
            }
            SaveUnmod();
        }
        // Überschreibt Koordinaten und vergroessert Kontur-Array um 1
        public void AddCoordinate(int x, int y)
        {
            // Grows the outline the same way as AddCoordinateAlign, but from a pixel position and
            // with snapping. A coordinate within catchStep of the first point's value takes that
            // value. Once more than two entries exist, a coordinate within catchStep of the
            // previous point's value takes that value instead, overriding the first-point snap.
            // Example: catchStep 5, first x 0 and new x 3 give x 0.
            if (xCoordinates != null && yCoordinates != null)
            {
                int lastIndex = xCoordinates.Length - 1;

                double tmpx = Conv2CoordX(x);
                double tmpy = Conv2CoordY(y);
                xCoordinates[lastIndex] = tmpx;
                yCoordinates[lastIndex] = tmpy;
                if (tmpx >= xCoordinates[0] - catchStep && tmpx <= xCoordinates[0] + catchStep)
                    xCoordinates[lastIndex] = xCoordinates[0];
                if (tmpy >= yCoordinates[0] - catchStep && tmpy <= yCoordinates[0] + catchStep)
                    yCoordinates[lastIndex] = yCoordinates[0];
                if (xCoordinates.Length > 2 && yCoordinates.Length > 2)
                {
                    if (tmpx >= xCoordinates[lastIndex - 1] - catchStep && tmpx <= xCoordinates[lastIndex - 1] + catchStep)
                        xCoordinates[lastIndex] = xCoordinates[lastIndex - 1];
                    if (tmpy >= yCoordinates[lastIndex - 1] - catchStep && tmpy <= yCoordinates[lastIndex - 1] + catchStep)
                        yCoordinates[lastIndex] = yCoordinates[lastIndex - 1];
                }
                AppendFirstCoord();
                RefreshProperties();
            }
            else
            {
                xCoordinates = new double[2];
                yCoordinates = new double[2];
                xCoordinates[0] = xCoordinates[1] = Conv2CoordX(x);
                yCoordinates[0] = yCoordinates[1] = Conv2CoordY(y);
            }
            SaveUnmod();
        }
        // Platziert letzte X/Y-Koordinate an die erste
        public void AppendFirstCoord()
        {
            // Copies both arrays into arrays one longer and sets the new last entry to the first,
            // keeping the outline closed for GetCentroid and MoveCoordinate. Both arrays must be
            // non-null, and SaveUnmod then points the snapshot at the new arrays.
            double[] xTmp = new double[xCoordinates.Length];
            double[] yTmp = new double[yCoordinates.Length];
            Array.Copy(xCoordinates, xTmp, xCoordinates.Length);
            Array.Copy(yCoordinates, yTmp, yCoordinates.Length);
            xCoordinates = new double[xTmp.Length + 1];
            yCoordinates = new double[yTmp.Length + 1];
            Array.Copy(xTmp, xCoordinates, xTmp.Length);
            Array.Copy(yTmp, yCoordinates, yTmp.Length);
            xCoordinates[xCoordinates.Length - 1] = xCoordinates[0];
            yCoordinates[yCoordinates.Length - 1] = yCoordinates[0];
            SaveUnmod();
        }
        public bool SensePoint(Point mPos)
        {
            double x = Conv2CoordX(mPos.X);
            double y = Conv2CoordY(mPos.Y);
            // Picks the outline vertex nearest to the mouse, within 25 model units, and stores its
            // index in nearPoint and draw.nearPoint. The loop returns at the first minimum, so for
            // the first vertex, which the closing entry duplicates, index 0 is chosen rather than
            // the last index. xCoordinates and draw must be set.
            double[] dists = new double[xCoordinates.Length];
            for (int i = 0; i < dists.Length; i++)
            {
                dists[i] = Math.Sqrt(Math.Pow((xCoordinates[i] - x), 2) + Math.Pow((yCoordinates[i] - y), 2));
            }
            double[] distsSorted = new double[dists.Length];
            Array.Copy(dists, distsSorted, dists.Length);
            Array.Sort(distsSorted);
            double trip = 25;
            if (trip > distsSorted[0])
            {
                for (int i = 0; i < dists.Length; i++)
                {
                    if (dists[i] == distsSorted[0])
                    {
                        nearPoint = draw.nearPoint = i;
                        return true;
                    }
                }
            }
            nearPoint = int.MaxValue;
            if (draw != null)
                draw.nearPoint = int.MaxValue;
            return false;
        }
        public bool SenseVBAONK(Point mPos)
        {
            // Same nearest search as SensePoint, run over VBAONKs, with the index stored in
            // nearPointVBAONK. When VBAONKs is null, it returns false without clearing the stored
            // index.
            if (VBAONKs != null)
            {
                double x = Conv2CoordX(mPos.X);
                double y = Conv2CoordY(mPos.Y);
                double[] dists = new double[VBAONKs.Length];
                for (int i = 0; i < dists.Length; i++)
                {
                    dists[i] = Math.Sqrt(Math.Pow((VBAONKs[i].x - x), 2) + Math.Pow((VBAONKs[i].y - y), 2));
                }
                double[] distsSorted = new double[dists.Length];
                Array.Copy(dists, distsSorted, dists.Length);
                Array.Sort(distsSorted);
                double trip = 25;
                if (trip > distsSorted[0])
                {
                    for (int i = 0; i < dists.Length; i++)
                    {
                        if (dists[i] == distsSorted[0])
                        {
                            nearPointVBAONK = draw.nearPointVBAONK = i;
                            return true;
                        }
                    }
                }
                nearPointVBAONK = int.MaxValue;
                if (draw != null)
                    draw.nearPointVBAONK = int.MaxValue;
            }
            return false;
        }
        public bool NewCoordinateSensePoint(Point mPos)
        {
            // Measures the distance from the mouse to the midpoint of each segment from i to i+1,
            // and stores the nearest segment's start index in nearPoint. Unlike SensePoint, there
            // is no 25-unit limit. Example: the segment (0,0) to (10,0) has midpoint (5,0). With
            // fewer than two coordinates there are no segments, and the method returns false.
            double x = Conv2CoordX(mPos.X);
            double y = Conv2CoordY(mPos.Y);
            double[] dists = new double[xCoordinates.Length - 1];
            for (int i = 0; i < dists.Length; i++)
            {
                dists[i] = Math.Sqrt(Math.Pow(xCoordinates[i] + (xCoordinates[i + 1] - xCoordinates[i]) / 2 - x, 2) + Math.Pow(yCoordinates[i] + (yCoordinates[i + 1] - yCoordinates[i]) / 2 - y, 2));
            }
            double[] distsSorted = new double[dists.Length];
            Array.Copy(dists, distsSorted, dists.Length);
            Array.Sort(distsSorted);
            for (int i = 0; i < dists.Length; i++)
            {
                if (dists[i] == distsSorted[0])
                {
                    nearPoint = draw.nearPoint = i;
                    return true;
                }
            }
            nearPoint = int.MaxValue;
            if (draw != null)
                draw.nearPoint = int.MaxValue;
            return false;
        }
        public void MoveCoordinate(Point mPos)
        {
            // Moves the vertex in nearPoint to the mouse position, but only while the array holds
            // more than two entries. nearPoint must be a valid index set by SensePoint.
            if (xCoordinates.Length > 2)
            {
                double x = Conv2CoordX(mPos.X);
                double y = Conv2CoordY(mPos.Y);
                xCoordinates[nearPoint] = x;
                yCoordinates[nearPoint] = y;
                // Snaps x and y separately to the previous neighbour when within catchStep. For
                // vertex 0, the previous neighbour is at Length − 2, because the last entry is the
                // closing copy of vertex 0. Example: catchStep 5, previous x 50 and mouse x 53
                // give x 50.
                if (nearPoint > 0)
                {
                    if (x >= xCoordinates[nearPoint - 1] - catchStep && x <= xCoordinates[nearPoint - 1] + catchStep)
                    {
                        xCoordinates[nearPoint] = xCoordinates[nearPoint - 1];
                    }
                    if (y >= yCoordinates[nearPoint - 1] - catchStep && y <= yCoordinates[nearPoint - 1] + catchStep)
                    {
                        yCoordinates[nearPoint] = yCoordinates[nearPoint - 1];
                    }
                }
                else
                {
                    if (x >= xCoordinates[xCoordinates.Length - 2] - catchStep && x <= xCoordinates[xCoordinates.Length - 2] + catchStep)
                    {
                        xCoordinates[nearPoint] = xCoordinates[xCoordinates.Length - 2];
                    }
                    if (y >= yCoordinates[yCoordinates.Length - 2] - catchStep && y <= yCoordinates[yCoordinates.Length - 2] + catchStep)
                    {
                        yCoordinates[nearPoint] = yCoordinates[yCoordinates.Length - 2];
                    }
                }

                // The check against the next neighbour runs after the previous one and wins when
                // both are in range. For the last index, the next neighbour is vertex 0.
                if (nearPoint < xCoordinates.Length - 1)
                {
                    if (x >= xCoordinates[nearPoint + 1] - catchStep && x <= xCoordinates[nearPoint + 1] + catchStep)
                    {
                        xCoordinates[nearPoint] = xCoordinates[nearPoint + 1];
                    }
                    if (y >= yCoordinates[nearPoint + 1] - catchStep && y <= yCoordinates[nearPoint + 1] + catchStep)
                    {
                        yCoordinates[nearPoint] = yCoordinates[nearPoint + 1];
                    }
                }
                else
                {
                    if (x >= xCoordinates[0] - catchStep && x <= xCoordinates[0] + catchStep)
                    {
                        xCoordinates[nearPoint] = xCoordinates[0];
                    }
                    if (y >= yCoordinates[0] - catchStep && y <= yCoordinates[0] + catchStep)
                    {
                        yCoordinates[nearPoint] = yCoordinates[0];
                    }
                }
                // Moving vertex 0 also moves the closing entry, so the outline stays closed.
                if (nearPoint == 0)
                {
                    xCoordinates[xCoordinates.Length - 1] = xCoordinates[0];
                    yCoordinates[yCoordinates.Length - 1] = yCoordinates[0];
                }
                SaveUnmod();
                RefreshProperties();
            }
        }
        #endregion Verfahren
    }
}

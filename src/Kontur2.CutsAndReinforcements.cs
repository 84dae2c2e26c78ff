/*
 * Edits a closed polygon outline held as parallel xCoordinates and yCoordinates arrays in a y-up
 * coordinate system, and keeps derived values such as sorted coordinates, centroid, area and force
 * in step with it. Points are inserted after or removed at the selected index nearPoint, snapped
 * to nearby points within catchStep, moved together, or replaced by a centered rectangle; the
 * editing methods end by calling SaveUnmod, RefreshProperties or both. RefreshProperties is the
 * hub: it recomputes the outline, then each Cut and Reinforcement (rectangles dragged out with the
 * mouse and derived from the same class), then the totals, the draw and dimensions objects and the
 * results. Conversions between panel pixels and coordinates flip Y against height, so width and
 * height must be set before any conversion. Draw also packs the anchor table into pixel rows for
 * painting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        /// <summary>
        /// Inserts a point from a mouse position directly after the selected point nearPoint, so it
        /// lands on the edge leaving that point. Nothing is inserted unless both arrays exist and a
        /// point is selected, but SaveUnmod runs either way; derived values are not refreshed here.
        /// </summary>
        public void NewCoordinate(Point mPos)
        {
            //Neue Koordinate erstellen
            if (xCoordinates != null && yCoordinates != null && nearPoint != Int32.MaxValue)
            {
                // With x = {0, 10, 10, 0, 0} and nearPoint 1, nP is 2 and the result is {0, 10,
                // new, 10, 0, 0}. If nearPoint is the last index, nP equals the old length and the
                // point is appended at the end.
                int nP = nearPoint + 1;

                // Mouse X is taken as is, while mouse Y is flipped against height by Conv2CoordY:
                // height 300 and mouse row 100 give 200.
                double newCoordX = Conv2CoordX(mPos.X);
                double newCoordY = Conv2CoordY(mPos.Y);

                // The old arrays are kept only as the copy source while the fields are replaced by
                // arrays one entry longer.
                double[] xTemp = xCoordinates;
                double[] yTemp = yCoordinates;

                xCoordinates = new double[xTemp.Length + 1];
                yCoordinates = new double[yTemp.Length + 1];

                // k walks the old array and i the new one; skipping i == nP leaves exactly one
                // gap, which is filled right after the loop.
                int k = 0;
                for (int i = 0; i < xCoordinates.Length; i++)
                {
                    if (i != nP)
                    {
                        xCoordinates[i] = xTemp[k];
                        yCoordinates[i] = yTemp[k];
                        k++;
                    }
                }
                xCoordinates[nP] = newCoordX;
                yCoordinates[nP] = newCoordY;

                //AutoKorrektur
                if (newCoordX >= xCoordinates[0] - catchStep && newCoordX <= xCoordinates[0] + catchStep) { xCoordinates[nP] = xCoordinates[0]; }
                // Together with the X test above, each axis of the new point is snapped on its own
                // to the first point when it lies within catchStep, e.g. catchStep 5, first x 100
                // and new x 103 give 100.
                if (newCoordY >= yCoordinates[0] - catchStep && newCoordY <= yCoordinates[0] + catchStep) { yCoordinates[nP] = yCoordinates[0]; }
                // Then each axis is snapped to the point before it (index nP - 1, the old
                // nearPoint). These tests run later and compare the unsnapped value, so when both
                // snaps apply the previous point wins.
                if (xCoordinates.Length > 2 && yCoordinates.Length > 2)
                {
                    if (newCoordX >= xCoordinates[nP - 1] - catchStep && newCoordX <= xCoordinates[nP - 1] + catchStep) { xCoordinates[nP] = xCoordinates[nP - 1]; }
                    if (newCoordY >= yCoordinates[nP - 1] - catchStep && newCoordY <= yCoordinates[nP - 1] + catchStep) { yCoordinates[nP] = yCoordinates[nP - 1]; }
                }
            }

            // Stores the current state through SaveUnmod even when no point was inserted.
            SaveUnmod();
        }

        /// <summary>
        /// Removes the point at nearPoint. With two points or fewer the whole outline is cleared
        /// instead, because a shorter outline cannot be drawn. Nothing is removed while nearPoint
        /// is Int32.MaxValue, which marks that no point is selected.
        /// </summary>
        public void DelCoordinate()
        {
            if (nearPoint == Int32.MaxValue) return;
            //Koordinaten löschen
            if (xCoordinates.Length > 2)
            {
                // The copy keeps the old values readable while the fields are replaced by arrays
                // one entry shorter.
                double[] xTemp = new double[xCoordinates.Length];
                double[] yTemp = new double[yCoordinates.Length];

                Array.Copy(xCoordinates, xTemp, xTemp.Length);
                Array.Copy(yCoordinates, yTemp, yTemp.Length);

                xCoordinates = new double[xTemp.Length - 1];
                yCoordinates = new double[yTemp.Length - 1];

                int k = 0;
                // i runs over the old length and k over the new one; skipping nearPoint drops
                // exactly one entry, e.g. {0, 10, 10, 0, 0} with nearPoint 2 gives {0, 10, 0, 0}.
                for (int i = 0; i < xTemp.Length; i++)
                {
                    if (i != nearPoint)
                    {
                        xCoordinates[k] = xTemp[i];
                        yCoordinates[k] = yTemp[i];
                        k++;
                    }
                }

                // As in NewRect, the last entry repeats the first to close the outline. Removing
                // index 0 makes the old second point the new first, so the closing entry is
                // overwritten with it: {0, 10, 10, 0, 0} without index 0 becomes {10, 10, 0, 0}
                // and then {10, 10, 0, 10}.
                if (nearPoint == 0)
                {
                    xCoordinates[xCoordinates.Length - 1] = xCoordinates[0];
                    yCoordinates[yCoordinates.Length - 1] = yCoordinates[0];
                }
            }
            else
            {
                // Too few points remain, so the outline and its pixel points are dropped;
                // RefreshProperties below then takes its null branch and also clears cuts and
                // reinforcements.
                xCoordinates = null;
                yCoordinates = null;
                coordinates = null;
            }

            SaveUnmod();
            RefreshProperties();
        }

        /// <summary>
        /// Sets the snapping distance, in coordinate units, used by the point edits here and passes
        /// the same value to draw, which must already exist.
        /// </summary>
        public void UpdateCatchStep(int step)
        {
            catchStep = step;
            draw.catchStep = step;

            SaveUnmod();
        }

        /// <summary>
        /// Rewrites the last entry of the outline so that it lies at distance lengthL2 from the
        /// second-last point, in the direction of the mouse. Nothing happens while the outline is
        /// null.
        /// </summary>
        public void LengthToCoordinate(double lengthL2, Point mPos)
        {
            //Abstand mit Koordinaten verbinden (Constraint)
            double lengthL1;
            // X passes through Conv2PointX, which rounds to an int; for the int mouse value this
            // is the same number Conv2CoordX would give.
            double newCoordX = Conv2PointX(mPos.X);
            double newCoordY = Conv2CoordY(mPos.Y);

            if (xCoordinates != null)
            {

                // The mouse position snaps per axis to the first point and then to the second-last
                // point when within catchStep; the second-last test runs later and wins when both
                // apply.
                if (newCoordX >= xCoordinates[0] - catchStep && newCoordX <= xCoordinates[0] + catchStep) { newCoordX = xCoordinates[0]; }
                if (newCoordY >= yCoordinates[0] - catchStep && newCoordY <= yCoordinates[0] + catchStep) { newCoordY = yCoordinates[0]; }
                if (xCoordinates.Length > 2)
                {
                    if (newCoordX >= xCoordinates[xCoordinates.Length - 2] - catchStep && newCoordX <= xCoordinates[xCoordinates.Length - 2] + catchStep) { newCoordX = xCoordinates[xCoordinates.Length - 2]; }
                    if (newCoordY >= yCoordinates[yCoordinates.Length - 2] - catchStep && newCoordY <= yCoordinates[yCoordinates.Length - 2] + catchStep) { newCoordY = yCoordinates[yCoordinates.Length - 2]; }
                }

                // L1 is the distance of the (snapped) mouse from the second-last point, which
                // anchors the edge being set.
                lengthL1 = Math.Sqrt(Math.Pow(newCoordX - xCoordinates[xCoordinates.Length - 2], 2) + Math.Pow(newCoordY - yCoordinates[yCoordinates.Length - 2], 2));
                // The mouse on the second-last point gives no direction, so the outline stays.
                if (lengthL1 == 0) return;

                // Scaling the direction vector by lengthL2 / L1 gives it length lengthL2:
                // second-last (0, 0), mouse (3, 4), L1 = 5, lengthL2 = 10, factor 2, new last
                // point (6, 8).
                double vecFact = lengthL2 / lengthL1;

                double directVecXL1 = newCoordX - xCoordinates[xCoordinates.Length - 2];
                double directVecYL1 = newCoordY - yCoordinates[yCoordinates.Length - 2];

                xCoordinates[xCoordinates.Length - 1] = xCoordinates[xCoordinates.Length - 2] + directVecXL1 * vecFact;
                yCoordinates[yCoordinates.Length - 1] = yCoordinates[yCoordinates.Length - 2] + directVecYL1 * vecFact;

                // AppendFirstCoord runs after the last entry is rewritten, then the derived values
                // are recomputed; SaveUnmod is not called in this method.
                AppendFirstCoord();
                RefreshProperties();
            }
        }

        /// <summary>
        /// Shifts the outline, its cuts and reinforcements and the dimensions by a mouse drag given
        /// in pixels.
        /// </summary>
        public void MoveAll(Point mPosDelta, double[] xSorted, double[] ySorted)
        {
            // The pixel delta is scaled into coordinate units, e.g. a delta of (10, 4) with
            // scaleFactor 0.5 gives (5, 2).
            double deltaX = mPosDelta.X * scaleFactor;
            double deltaY = mPosDelta.Y * scaleFactor;

            //Alle Punkte der Kontur verschieben
            if (xCoordinates != null)
            {
                for (int i = 0; i < xCoordinates.Length; i++)
                {
                    xCoordinates[i] += deltaX;
                }
            }

            if (yCoordinates != null)
            {
                for (int i = 0; i < yCoordinates.Length; i++)
                {
                    // Y is subtracted because pixel rows grow downward while coordinates grow
                    // upward, matching the flip in Conv2PointY.
                    yCoordinates[i] -= deltaY;
                }
            }

            //Ausschnitte verschieben
            if (cuts != null)
            {
                for (int i = 0; i < cuts.Length; i++)
                {
                    // Each cut receives the raw pixel delta, not deltaX and deltaY, and scales it
                    // with its own scaleFactor inside this same method; reinforcements below are
                    // handled the same way.
                    cuts[i].MoveAll(mPosDelta, xSorted, ySorted);
                }
            }

            //Verstärkungen verschieben
            if (reinforcements != null)
            {
                for (int i = 0; i < reinforcements.Length; i++)
                {
                    reinforcements[i].MoveAll(mPosDelta, xSorted, ySorted);
                }
            }

            //Für die Bemaßung
            if (dimensions != null) { dimensions.ChangeDimensionsMove(deltaX, deltaY, xSorted, ySorted); }

            // State is saved and refreshed once, after every part has moved.
            SaveUnmod();
            RefreshProperties();
        }

        /// <summary>
        /// Forwards new sorted extents to dimensions, which must not be null here.
        /// </summary>
        public void UpdateMinMax(double[] xSorted, double[] ySorted)
        {
            dimensions.ChangeDimensions(xSorted, ySorted);
        }

        /// <summary>
        /// Recomputes everything that depends on the outline. Order matters: cuts and
        /// reinforcements are refreshed before GetCentroidsAll, whose totals sXGes and sYGes are
        /// then handed to draw, and results are computed only when dimensionsAnchors exists.
        /// </summary>
        public void RefreshProperties()
        {

            if (xCoordinates != null && yCoordinates != null)
            {
                //Sortiert
                SortCoordinates(xCoordinates, ref xCoordsSorted);
                // The sorted copies in xCoordsSorted and yCoordsSorted are passed to
                // dimensionsAnchors further down.
                SortCoordinates(yCoordinates, ref yCoordsSorted);

                //Schwerpunkt, Fläche, Kraft des Bauteils
                GetCentroid(ref xCoordinates, ref yCoordinates, ref sX, ref sY, ref surfacearea);
                // Force uses the area that GetCentroid just wrote into surfacearea together with
                // dicke and dichte, so it must follow that call.
                force = GetForce(ref surfacearea, ref dicke, ref dichte);

                //Schwerpunkte etc. für Ausschnitte berechnen
                if (cuts != null)
                {
                    foreach (Cut cut in cuts)
                    {
                        // Each cut gets this outline's panel width and height, which its
                        // Conv2PointY needs to flip its points.
                        cut.RefreshProperties(width, height);
                    }
                }

                //Schwerpunkte etc. für Verstärkungen berechnen
                if (reinforcements != null)
                {
                    foreach (Reinforcement reinf in reinforcements)
                    {
                        reinf.RefreshProperties(width, height);
                    }
                }

                //Gesamtschwerpunkt berechnen
                GetCentroidsAll();

                //Konturen, Ausschnitte etc. zeichnen
                if (draw != null) { draw.RefreshProperties(sXGes, sYGes, xCoordinates, yCoordinates, ref cuts, ref reinforcements, width, height); }

                //Bemaßung der Kontur
                if (dimensions != null) { dimensions.RefreshProperties(xCoordinates, yCoordinates, ref cuts, ref reinforcements, width, height); }

                //Ergebnisse berechnen
                if (dimensionsAnchors != null)
                {
                    // result and resultop are built from the same anchor arrays; result is also
                    // copied into draw so it can be shown.
                    result = Result(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
                    resultop = ResultOhnePreis(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
                    if (draw != null) { draw.result = result; }
                    konturen_daten = KontDaten();

                    //Bemaßung Anker und Kantenabstände
                    dimensionsAnchors.RefreshProperties(xCoordsSorted, yCoordsSorted, ankerCoord, new Size(width, height));
                }
            }
            else
            {
                // With either array missing, the outline and everything attached to it are
                // cleared, so no cut or reinforcement remains without an outline.
                xCoordinates = null;
                yCoordinates = null;
                coordinates = null;
                cuts = null;
                reinforcements = null;
            }
        }

        /// <summary>
        /// Replaces the outline with a width by height rectangle centered in the panel, as five
        /// points: top-left, bottom-left, bottom-right, top-right and the first point again to
        /// close it.
        /// </summary>
        public void NewRect(double width, double height, Size panelSize)
        {
            //Neue Kontur in der Mitte des Zeichenfensters erstellen
            xCoordinates = new double[5];
            yCoordinates = new double[5];

            // panelSize.Width / 2 is integer division. A 400 x 300 panel with a 100 x 50 rectangle
            // gives rectLeft 150 and rectBottom 125, so the points are (150, 175), (150, 125),
            // (250, 125), (250, 175), (150, 175).
            double rectLeft = panelSize.Width / 2 - width / 2;
            double rectBottom = panelSize.Height / 2 - height / 2;

            xCoordinates[0] = rectLeft;
            yCoordinates[0] = rectBottom + height;
            xCoordinates[1] = rectLeft;
            yCoordinates[1] = rectBottom;
            xCoordinates[2] = rectLeft + width;
            yCoordinates[2] = rectBottom;
            xCoordinates[3] = rectLeft + width;
            yCoordinates[3] = rectBottom + height;
            xCoordinates[4] = xCoordinates[0];
            yCoordinates[4] = yCoordinates[0];

            SaveUnmod();
            RefreshProperties();
        }

        /// <summary>
        /// Builds a fresh pixel array for any pair of coordinate arrays; the parameters hide the
        /// fields of the same name. Its length follows the x array, so the y array must be at least
        /// as long.
        /// </summary>
        public void Conv2PointAll(double[] xCoordinates, double[] yCoordinates, ref Point[] points)
        {
            //Alle koordinaten für die Zeichenfläche umrechnen
            points = new Point[xCoordinates.Length];

            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Point
                    (
                        Conv2PointX(xCoordinates[i]),
                        Conv2PointY(yCoordinates[i])
                    );
            }
        }

        public int Conv2PointX(double x)
        {
            // Convert.ToInt32 rounds to the nearest int, with halves going to the even neighbour
            // (2.5 gives 2, 3.5 gives 4); values outside the int range throw.
            return Convert.ToInt32(x);
        }

        public int Conv2PointY(double y)
        {
            // Flips Y against the panel height: height 300 and y 125 give pixel row 175.
            return Convert.ToInt32(height - y);
        }

        public double Conv2CoordX(int x)
        {
            return Convert.ToDouble(x);
        }

        public double Conv2CoordY(int y)
        {
            // Applies the same flip to an int mouse row, so the result is a whole number returned
            // as double; height 300 and row 100 give 200, and Conv2PointY of 200 returns row 100
            // again.
            return Convert.ToInt32(height - y);
        }


        /// <summary>
        /// Resets to an empty state: the outline, cuts, reinforcements and their _mod and _unmod
        /// versions are dropped, draw and dimensions are rebuilt for the current panel size, and
        /// dimensionsAnchors is cleared, so the closing RefreshProperties takes its null branch and
        /// skips results.
        /// </summary>
        public void Delete()
        {
            xCoordinates = null;
            xCoordinates_mod = null;
            xCoordinates_unmod = null;
            yCoordinates = null;
            yCoordinates_mod = null;
            yCoordinates_unmod = null;
            coordinates = null;

            cuts = null;
            cuts_mod = null;
            cuts_unmod = null;

            reinforcements = null;
            reinforcements_mod = null;
            reinforcements_unmod = null;

            draw_mod = null;
            draw_unmod = null;

            dimensions_mod = null;
            dimensions_unmod = null;

            // cuts and reinforcements were just set to null, so the new draw and dimensions start
            // without any.
            draw = new Draw(str, spr, ref cuts, ref reinforcements, new Size(width, height));
            dimensions = new Dimensions(str, spr, ref cuts, ref reinforcements, new Size(width, height), false);
            dimensionsAnchors = null;

            RefreshProperties();
        }



        /// <summary>
        /// A rectangular cut-out with its own outline, dragged open with NewCutStart and NewCutEnd;
        /// its force is negated in RefreshProperties(int, int).
        /// </summary>
        public class Cut:Kontur2
        {
            /// <summary>
            /// rectBaseX and rectBaseY hold the fixed corner of the rectangle during a drag; 0 in
            /// either one means no corner is fixed yet.
            /// </summary>
            private double rectBaseX;
            private double rectBaseY;
            /// <summary>
            /// Becomes true once the dragged rectangle has non-zero width and height; the
            /// constructors that receive points also set it.
            /// </summary>
            public bool finished;

            /// <summary>
            /// Creates a cut with no points; finished stays false until a rectangle is dragged out.
            /// </summary>
            public Cut(string[][] str, int spr, double dichte, double dicke):base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.dichte = dichte;
                this.dicke = dicke;
            }

            /// <summary>
            /// Copies the given point arrays into new ones, so later changes to xCut or yCut don't
            /// reach the cut, then computes its values with the inherited parameterless
            /// RefreshProperties, which does not negate force as RefreshProperties(int, int) does.
            /// </summary>
            public Cut(string[][] str, int spr, double[] xCut, double[] yCut, double dichte, double dicke)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.xCoordinates = new double[xCut.Length];
                this.yCoordinates = new double[yCut.Length];
                this.dichte = dichte;
                this.dicke = dicke;
                Array.Copy(xCut, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(yCut, this.yCoordinates, this.yCoordinates.Length);
                this.RefreshProperties();
                finished = true;
            }

            /// <summary>
            /// Copies the coordinates, thickness and density of existingCut, so the new cut does
            /// not share arrays with the old one.
            /// </summary>
            public Cut(string[][] str, int spr, Cut existingCut)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                xCoordinates = new double[existingCut.xCoordinates.Length];
                yCoordinates = new double[existingCut.yCoordinates.Length];
                Array.Copy(existingCut.xCoordinates, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(existingCut.yCoordinates, this.yCoordinates, this.yCoordinates.Length);
                this.dicke = existingCut.dicke;
                this.dichte = existingCut.dichte;
                // Derived values such as the sorted arrays, centroid and force are not recomputed
                // in this constructor.
                finished = true;
            }

            /// <summary>
            /// Starts a drag: all five points collapse onto the mouse position and the fixed corner
            /// is cleared, so the next NewCutEnd decides the base.
            /// </summary>
            public void NewCutStart(Point mPos)
            {
                xCoordinates = new double[5];
                yCoordinates = new double[xCoordinates.Length];
                double mPosCoordX = Conv2CoordX(mPos.X);
                double mPosCoordY = Conv2CoordY(mPos.Y);

                for (int i = 0; i < xCoordinates.Length; i++)
                {
                    xCoordinates[i] = mPosCoordX;
                    yCoordinates[i] = mPosCoordY;
                }

                rectBaseX = 0;
                rectBaseY = 0;
            }

            /// <summary>
            /// Updates the rectangle for the current mouse position while keeping the point order
            /// top-left, bottom-left, bottom-right, top-right, closing point. The signs of the
            /// offset from the fixed corner pick which case runs, and in every case the fixed
            /// corner stays where it was while the mouse sets the opposite corner.
            /// </summary>
            public void NewCutEnd(Point mPos)
            {
                double mPosCoordX = Conv2CoordX(mPos.X);
                double mPosCoordY = Conv2CoordY(mPos.Y);

                // On the first call after NewCutStart the base is 0, so the offsets equal the
                // mouse coordinates; for non-negative ones the first case runs, which leaves the
                // start position in point 1 and makes it the base for later calls.
                double diffX = mPosCoordX - rectBaseX;
                double diffY = mPosCoordY - rectBaseY;

                // Mouse right of and above the base: the base is the bottom-left corner (point 1).
                // E.g. base (100, 100) and mouse (150, 130) give left x 100, bottom y 100, right x
                // 150, top y 130. Zero offsets fall into the first case whose test they meet.
                if (diffX >= 0 && diffY >= 0)
                {
                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = rectBaseX;
                        yCoordinates[1] = yCoordinates[2] = rectBaseY;
                    }

                    yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = mPosCoordY;
                    xCoordinates[2] = xCoordinates[3] = mPosCoordX;

                    rectBaseX = xCoordinates[1];
                    rectBaseY = yCoordinates[1];
                }
                else if (diffX <= 0 && diffY >= 0)
                {
                    xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = mPosCoordX;
                    yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = mPosCoordY;

                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[2] = xCoordinates[3] = rectBaseX;
                        yCoordinates[1] = yCoordinates[2] = rectBaseY;
                    }

                    rectBaseX = xCoordinates[2];
                    rectBaseY = yCoordinates[2];
                }
                else if (diffX <= 0 && diffY <= 0)
                {
                    xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = mPosCoordX;

                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = rectBaseY;
                        xCoordinates[2] = xCoordinates[3] = rectBaseX;
                    }

                    yCoordinates[1] = yCoordinates[2] = mPosCoordY;

                    rectBaseX = xCoordinates[3];
                    rectBaseY = yCoordinates[3];
                }
                else if (diffX >= 0 && diffY <= 0)
                {
                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = rectBaseX;
                        yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = rectBaseY;
                    }

                    xCoordinates[2] = xCoordinates[3] = mPosCoordX;
                    yCoordinates[1] = yCoordinates[2] = mPosCoordY;

                    rectBaseX = xCoordinates[0];
                    rectBaseY = yCoordinates[0];
                }

                // Width is checked as x0 against x3 and height as y0 against y1; once both differ,
                // finished stays true even if the mouse later returns onto the base.
                if (xCoordinates[0] != xCoordinates[3] && yCoordinates[0] != yCoordinates[1]) { finished = true; }
            }

            /// <summary>
            /// Refreshes the cut for a panel of the given size, which the flip in Conv2PointY
            /// needs; nothing is computed for a cut without points.
            /// </summary>
            public void RefreshProperties(int width, int height)
            {
                this.width = width;
                this.height = height;
                if (xCoordinates != null)
                {
                    //Sortiert
                    SortCoordinates(xCoordinates, ref xCoordsSorted);
                    SortCoordinates(yCoordinates, ref yCoordsSorted);

                    //Schwerpunkt, Fläche, Kraft des Objekts
                    GetCentroid(ref xCoordinates, ref yCoordinates, ref sX, ref sY, ref surfacearea);
                    force = GetForce(ref surfacearea, ref dicke, ref dichte);
                    // The cut stores GetForce's result with reversed sign, unlike the outline and
                    // reinforcements, which keep it as returned.
                    force = -(force);

                    //Zeichenkoordinaten
                    Conv2PointAll(xCoordinates, yCoordinates, ref coordinates);
                }
            }
        }

        /// <summary>
        /// A rectangular reinforcement, created and dragged like Cut, whose force keeps the sign
        /// GetForce gives.
        /// </summary>
        public class Reinforcement:Kontur2
        {
            private double rectBaseX;
            private double rectBaseY;
            public bool finished;

            /// <summary>
            /// The inherited parameterless RefreshProperties runs while no points exist, so it
            /// takes that method's null branch.
            /// </summary>
            public Reinforcement(string[][] str, int spr, double dichte, double dicke)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.dichte = dichte;
                this.dicke = dicke;
                this.RefreshProperties();
            }

            /// <summary>
            /// Copies the given point arrays into new ones, so later changes to xEnf or yEnf don't
            /// reach the reinforcement, then computes its values.
            /// </summary>
            public Reinforcement(string[][] str, int spr, double[] xEnf, double[] yEnf, double dichte, double dicke)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.xCoordinates = new double[xEnf.Length];
                this.yCoordinates = new double[yEnf.Length];
                this.dichte = dichte;
                this.dicke = dicke;
                Array.Copy(xEnf, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(yEnf, this.yCoordinates, this.yCoordinates.Length);
                this.RefreshProperties();
            }

            /// <summary>
            /// Copies the points and dicke of existingReinforcement into new arrays, so the two
            /// objects share no coordinate arrays, then recomputes the values.
            /// </summary>
            public Reinforcement(string[][] str, int spr, Reinforcement existingReinforcement)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                xCoordinates = new double[existingReinforcement.xCoordinates.Length];
                yCoordinates = new double[existingReinforcement.yCoordinates.Length];
                Array.Copy(existingReinforcement.xCoordinates, this.xCoordinates, this.xCoordinates.Length);
                Array.Copy(existingReinforcement.yCoordinates, this.yCoordinates, this.yCoordinates.Length);
                this.dicke = existingReinforcement.dicke;
                this.RefreshProperties();
            }

            /// <summary>
            /// Same drag start as NewCutStart: all five points on the mouse position and the fixed
            /// corner cleared.
            /// </summary>
            public void NewReinfStart(Point mPos)
            {
                xCoordinates = new double[5];
                yCoordinates = new double[xCoordinates.Length];
                double mPosCoordX = Conv2CoordX(mPos.X);
                double mPosCoordY = Conv2CoordY(mPos.Y);

                for (int i = 0; i < xCoordinates.Length; i++)
                {
                    xCoordinates[i] = mPosCoordX;
                    yCoordinates[i] = mPosCoordY;
                }

                rectBaseX = 0;
                rectBaseY = 0;
            }

            /// <summary>
            /// Same corner logic as NewCutEnd: the fixed corner stays put and the mouse sets the
            /// opposite corner, keeping the top-left, bottom-left, bottom-right, top-right, closing
            /// order.
            /// </summary>
            public void NewReinfEnd(Point mPos)
            {
                double mPosCoordX = Conv2CoordX(mPos.X);
                double mPosCoordY = Conv2CoordY(mPos.Y);

                // E.g. base (100, 100) and mouse (60, 70) give two negative offsets, so the third
                // case sets left x 60, bottom y 70, right x 100, top y 100 and keeps the base at
                // point 3.
                double diffX = mPosCoordX - rectBaseX;
                double diffY = mPosCoordY - rectBaseY;

                if (diffX >= 0 && diffY >= 0)
                {
                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = rectBaseX;
                        yCoordinates[1] = yCoordinates[2] = rectBaseY;
                    }

                    yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = mPosCoordY;
                    xCoordinates[2] = xCoordinates[3] = mPosCoordX;

                    rectBaseX = xCoordinates[1];
                    rectBaseY = yCoordinates[1];
                }
                else if (diffX <= 0 && diffY >= 0)
                {
                    xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = mPosCoordX;
                    yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = mPosCoordY;

                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[2] = xCoordinates[3] = rectBaseX;
                        yCoordinates[1] = yCoordinates[2] = rectBaseY;
                    }

                    rectBaseX = xCoordinates[2];
                    rectBaseY = yCoordinates[2];
                }
                else if (diffX <= 0 && diffY <= 0)
                {
                    xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = mPosCoordX;

                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = rectBaseY;
                        xCoordinates[2] = xCoordinates[3] = rectBaseX;
                    }

                    yCoordinates[1] = yCoordinates[2] = mPosCoordY;

                    rectBaseX = xCoordinates[3];
                    rectBaseY = yCoordinates[3];
                }
                else if (diffX >= 0 && diffY <= 0)
                {
                    if (rectBaseX != 0 && rectBaseY != 0)
                    {
                        xCoordinates[0] = xCoordinates[1] = xCoordinates[4] = rectBaseX;
                        yCoordinates[0] = yCoordinates[3] = yCoordinates[4] = rectBaseY;
                    }

                    xCoordinates[2] = xCoordinates[3] = mPosCoordX;
                    yCoordinates[1] = yCoordinates[2] = mPosCoordY;

                    rectBaseX = xCoordinates[0];
                    rectBaseY = yCoordinates[0];
                }

                if (xCoordinates[0] != xCoordinates[3] && yCoordinates[0] != yCoordinates[1])
                {
                    finished = true;
                }
            }

            /// <summary>
            /// Same refresh as for a cut, except that the force keeps the sign GetForce returns.
            /// </summary>
            public void RefreshProperties(int width, int height)
            {
                this.width = width;
                this.height = height;
                if (xCoordinates != null)
                {
                    //Sortiert
                    SortCoordinates(xCoordinates, ref xCoordsSorted);
                    SortCoordinates(yCoordinates, ref yCoordsSorted);

                    //Schwerpunkt, Fläche, Kraft des Objekts
                    GetCentroid(ref xCoordinates, ref yCoordinates, ref sX, ref sY, ref surfacearea);
                    force = GetForce(ref surfacearea, ref dicke, ref dichte);

                    //Zeichenkoordinaten
                    Conv2PointAll(xCoordinates, yCoordinates, ref coordinates);
                }
            }
        }

        public partial class Draw:Kontur2
        {
            /// <summary>
            /// Taken from the first VBA's diste_max when VBAs are given.
            /// </summary>
            private double[] e_max_ueber;
            /// <summary>
            /// Starts at double.MaxValue and takes dGewaehlt in the anchor constructor.
            /// </summary>
            private double dNeedle = double.MaxValue;
            /// <summary>
            /// Index of the highlighted cut; starts at int.MaxValue, the same no-selection marker
            /// used for nearPoint.
            /// </summary>
            public int cutHighlight = int.MaxValue;
            public int reinfHighlight = int.MaxValue;
            public int lengthHighlightIndex = int.MaxValue;
            public bool moveAnchor;
            /// <summary>
            /// Pixel positions of the xVerbAnker and yVerbAnker points.
            /// </summary>
            private Point[] ankerCoordPts;
            /// <summary>
            /// One row of 13 ints per anchor: type code, pixel x, pixel y, then values that depend
            /// on the type; for types 1 to 5 slot 3 holds Int32.MaxValue when the anchor has no
            /// properties.
            /// </summary>
            private int[][] anchors;

            /// <summary>
            /// Creates a drawing with no point selected and nothing else set.
            /// </summary>
            public Draw(string[][] str, int spr)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.nearPoint = Int32.MaxValue;
            }

            /// <summary>
            /// Builds the drawing for a design with anchors: it keeps the given arrays by
            /// reference, converts anchor positions to pixels and packs each anchor into a row of
            /// anchors.
            /// </summary>
            public Draw(string[][] str, int spr, ref Cut[] cuts, ref Reinforcement[] reinforcements, double[][] ankerCoord, double[][] ankerProps, double dGewaehlt, Size parentSize, string result, FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, VBAON[] VBAONs, VBAON[] VBAONKs, AP[] APs)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                // The field shares the caller's array; if the caller later assigns a new array to
                // its variable, this field keeps the old one.
                this.cuts = cuts;                          //Konturenreferenz
                this.reinforcements = reinforcements;      //Verstärkungsreferenz
                // width and height are set before every conversion below, because Conv2PointY
                // flips against height.
                this.width = parentSize.Width;
                this.height = parentSize.Height;
                dNeedle = dGewaehlt;
                this.result = result;                      //Ergebnis der Auslegung
                this.ankerCoord = ankerCoord;              //Ankerkoordinaten
                this.ankerProps = ankerProps;              //Ankereigenschaften
                this.FLAs = FLAs;
                this.MSAs = MSAs;
                this.SPAs = SPAs;
                this.VBAs = VBAs;
                this.VBAONs = VBAONs;
                this.VBAONKs = VBAONKs;
                this.APs = APs;

                // These loops write pixel positions into the elements of the arrays passed in, so
                // the caller's arrays see the new coordinates.
                if (this.FLAs != null) { for (int i = 0; i < FLAs.Length; i++) { this.FLAs[i].coords = new Point(Conv2PointX(FLAs[i].x), Conv2PointY(FLAs[i].y)); } }
                if (this.MSAs != null) { for (int i = 0; i < MSAs.Length; i++) { this.MSAs[i].coords = new Point(Conv2PointX(MSAs[i].x), Conv2PointY(MSAs[i].y)); } }
                if (this.SPAs != null) { for (int i = 0; i < SPAs.Length; i++) { this.SPAs[i].coords = new Point(Conv2PointX(SPAs[i].x), Conv2PointY(SPAs[i].y)); } }
                if (this.APs != null) { for (int i = 0; i < APs.Length; i++) { this.APs[i].coord = new Point(Conv2PointX(APs[i].x), Conv2PointY(APs[i].y)); } }
                if (this.VBAONs != null) { for (int i = 0; i < VBAONs.Length; i++) { this.VBAONs[i].coord = new Point(Conv2PointX(VBAONs[i].x), Conv2PointY(VBAONs[i].y)); } }
                if (this.VBAONKs != null) { for (int i = 0; i < VBAONKs.Length; i++) { this.VBAONKs[i].coord = new Point(Conv2PointX(VBAONKs[i].x), Conv2PointY(VBAONKs[i].y)); } }
                // Only the first VBA is read, so a non-null VBAs must hold at least one element.
                if (this.VBAs != null) { e_max_ueber = VBAs[0].diste_max; }

                // The last seven rows of ankerCoord are not anchors; rows Length - 6 and Length -
                // 5 hold the xVerbAnker and yVerbAnker arrays, so ankerCoord needs at least seven
                // rows.
                xVerbAnker = ankerCoord[ankerCoord.Length - 6];
                yVerbAnker = ankerCoord[ankerCoord.Length - 5];
                // Conv2PointAll allocates its own array and replaces this one through the ref
                // parameter.
                ankerCoordPts = new Point[xVerbAnker.Length];
                Conv2PointAll(xVerbAnker, yVerbAnker, ref ankerCoordPts);
                anchors = new int[ankerCoord.Length - 7][];
                for (int i = 0; i < anchors.Length; i++) { anchors[i] = new int[13]; }

                // Row i of ankerCoord holds type code, x and y, and ankerProps[i][0] equal to
                // double.MaxValue means the anchor has no properties. A type code outside 0 to 5
                // leaves the row all zeros.
                for (int i = 0; i < ankerCoord.Length - 7; i++)
                {
                    switch ((int)ankerCoord[i][0])
                    {
                        // Type 0 stores only its position and never reads ankerProps.
                        case 0://FLA
                            anchors[i][0] = (int)ankerCoord[i][0];
                            anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                            anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                            break;
                        case 1://MSA
                            if (ankerProps[i][0] != double.MaxValue)
                            {
                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                anchors[i][3] = (int)ankerProps[i][7];
                                // The cast truncates toward zero, so a value of 127 gives 12.
                                anchors[i][4] = (int)(ankerProps[i][2] / 10);
                                anchors[i][5] = (int)ankerProps[i][8];
                                anchors[i][6] = (int)ankerProps[i][9];
                            }
                            else
                            {
                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                anchors[i][3] = Int32.MaxValue;
                            }
                            break;
                        case 2://SPA
                            if (ankerProps[i][0] != double.MaxValue)
                            {
                                // dh is ankerProps[i][1] divided by 10 and picks one of three
                                // bands that set the lengths l1, l2, l3 and offsets a1 to a5; a
                                // value between or outside the bands leaves them all 0.
                                double dh = ankerProps[i][1];
                                double l1 = 0, l2 = 0, l3 = 0;
                                int a1 = 0, a2 = 0, a3 = 0, a4 = 0, a5 = 0;

                                dh = dh / 10;

                                // The lowest band sets only l1, l2, a3 and a4; l3, a1, a2 and a5
                                // stay 0.
                                if (dh >= 5.1 && dh <= 10.2)
                                {
                                    l1 = 50;
                                    l2 = 70;
                                    a4 = Convert.ToInt32(Math.Round(l2 / 2));
                                    a3 = Convert.ToInt32(Math.Round(dh / 2 + 3));
                                }
                                else if (dh >= 12.7 && dh <= 17.8)
                                {
                                    // E.g. ankerProps[i][1] = 160 gives dh 16: l1 70, l2 70, l3 4,
                                    // a1 = round(70 / √2 / 2) = round(24.75) = 25, a2 =
                                    // round(1.41) = 1, a4 35, a3 = round(11) = 11, and later
                                    // ADbolt 16.
                                    l1 = 70;
                                    l2 = 70;
                                    l3 = 4;
                                    a1 = Convert.ToInt32(Math.Round(l1 / Math.Sqrt(2) / 2));
                                    a2 = Convert.ToInt32(Math.Round(l3 / Math.Sqrt(2) / 2));
                                    a4 = Convert.ToInt32(Math.Round(l2 / 2));
                                    a3 = Convert.ToInt32(Math.Round(dh / 2 + 3));
                                }
                                else if (dh >= 20.4 && dh <= 28.0)
                                {
                                    l1 = 70;
                                    l2 = 80;
                                    l3 = 8;
                                    a1 = Convert.ToInt32(Math.Round(l1 / Math.Sqrt(2) / 2));
                                    a2 = Convert.ToInt32(Math.Round(l3 / Math.Sqrt(2) / 2));
                                    a3 = Convert.ToInt32(Math.Round(dh / 2 + 3));
                                    // Only the top band sets a5, six more than a3; dh 24 gives a3
                                    // 15 and a5 21.
                                    a5 = Convert.ToInt32(Math.Round(dh / 2 + 3 + 6));
                                    a4 = Convert.ToInt32(Math.Round(l2 / 2));
                                }

                                // Math.Round rounds halves to the even neighbour, so dh 16.5 gives
                                // 16.
                                dh = Math.Round(dh, 0);
                                int ADbolt = Convert.ToInt32(dh);

                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                // Slots are filled in the order l1, l3, l2, a1, a2, a5, a3, a4,
                                // ADbolt, not in the order the values were computed; anything
                                // reading these rows depends on this layout.
                                anchors[i][3] = (int)l1;
                                anchors[i][4] = (int)l3;
                                anchors[i][5] = (int)l2;
                                anchors[i][6] = a1;
                                anchors[i][7] = a2;
                                anchors[i][8] = a5;
                                anchors[i][9] = a3;
                                anchors[i][10] = a4;
                                anchors[i][11] = ADbolt;
                            }
                            else
                            {
                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                anchors[i][3] = Int32.MaxValue;
                            }
                            break;
                        // Type 3 fills the same slots from the same ankerProps entries as type 1.
                        case 3://VBA
                            if (ankerProps[i][0] != double.MaxValue)
                            {
                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                anchors[i][3] = (int)ankerProps[i][7];
                                anchors[i][4] = (int)(ankerProps[i][2] / 10);
                                anchors[i][5] = (int)ankerProps[i][8];
                                anchors[i][6] = (int)ankerProps[i][9];
                            }
                            else
                            {
                                anchors[i][0] = (int)ankerCoord[i][0];
                                anchors[i][1] = Conv2PointX(ankerCoord[i][1]);
                                anchors[i][2] = Conv2PointY(ankerCoord[i][2]);
                                anchors[i][3] = Int32.MaxValue;
                            }
                            break;
                        // Types 4 and 5 copy ankerProps entries 2, 3 and 10 to 17, truncated to
                        // int, into slots 3 to 12.
                        case 4://VBAON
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
                                anchors[i][3] = Int32.MaxValue;
                            }
                            break;
                        case 5://VB1ON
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
                                anchors[i][3] = Int32.MaxValue;
                            }
                            break;
                    }
                }

                // No point is selected after construction.
                this.nearPoint = Int32.MaxValue;
            }

            /// <summary>
            /// Creates a drawing of the outline and its parts only; no anchor data is set.
            /// </summary>
            public Draw(string[][] str, int spr, ref Cut[] cuts, ref Reinforcement[] reinforcements, Size parentSize)
                : base(str, spr)
            {
                this.str = str;
                this.spr = spr;
                this.cuts = cuts;                          //Konturenreferenz
                this.reinforcements = reinforcements;      //Verstärkungsreferenz
                this.width = parentSize.Width;
                this.height = parentSize.Height;

                this.nearPoint = Int32.MaxValue;
            }

            /// <summary>
            /// Replaces VBAONKs and recomputes their pixel positions with the current height,
            /// writing them into the elements of the array passed in.
            /// </summary>
            public void DrawVBAONKsUpdate(VBAON[] VBAONKs)
            {
                this.VBAONKs = VBAONKs;

                if (this.VBAONKs != null) { for (int i = 0; i < VBAONKs.Length; i++) { this.VBAONKs[i].coord = new Point(Conv2PointX(VBAONKs[i].x), Conv2PointY(VBAONKs[i].y)); } }
            }
        }
    }
}

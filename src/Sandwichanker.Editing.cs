/*
 * Picks an anchor type for a facing shell from load tables, and turns mouse input into edits of
 * the drawn shell outlines. CalcStabtragAnker tries up to eight table sets through FindSPA and
 * writes the first one that fits into the ankerProps result array. FindNeedle picks an area anchor
 * by insulation thickness and spacing and stores the choice in form fields. Control is the editing
 * state machine: it routes the current action to a handler that reads the shared left, right and
 * middle button states, mPos, mPosOld and nearPoint, then edits a Kontur2 shape. Control then
 * records oldaction and refreshes both shells.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;


namespace Sandwichanker
{
	public partial class Sandwichanker : System.Windows.Forms.Form
    {
        //Funktionen

        //Vorsatzschale

        private void CalcStabtragAnker(double[] anker, ref double[] ankerProps, double fp_X, double fp_Y)
        // anker = {ks, ds, A, e, FVd, FHzd, FHdd}     [0-6]
        // ankerProps = {status, type, stufe, ankerart, FVEd, FVRd, FHZEd, FHZRd, FHDEd, FHDRd, d, f, ks, A,
        //              th, fpE, fpN, th2}  [0-17]
        {   
            // Picks the first tabled anchor whose resistances cover the demands in anker[4..6] at
            // spacing e. On a hit it writes status 0 and all geometry into ankerProps. If e is 400
            // or more the search is skipped and status is 2. If nothing fits, only the status
            // entry is set, to double.MaxValue, and every other ankerProps entry keeps its old
            // value.
            double FVd_temp;
            double zVaBa;
            double zVaBaK;
            // Spacings at or above this limit never reach the table search and end with status 2.
            double max_Abstand = 400;
            // MaxValue marks 'no resistance found'. FindSPA writes these ref values only when it
            // returns true.
            double FVRd = double.MaxValue;
            double FHZRd = double.MaxValue;
            double FHDRd = double.MaxValue;
            bool found = false;
            double e;
            // Ankerart is both the loop counter and the factor that FindSPA multiplies every table
            // value by. Pass 2 therefore doubles the tabled resistances.
            int Ankerart = 1;
            int type = 0;
            // ks and A are never changed below, so ankerProps[12] and [13] are always written as
            // 0.
            double ks = 0;
            double A = 0;
            double fpE = 0;
            double fpN = 0;
            double th = 0;
            double th2 = 0;
            double stufe = 0;
            int d = 0;
            int f = 0;

            // Only entries 3 to 6 of anker are read here; ks, ds and A in slots 0 to 2 are not
            // used by this method.
            e = anker[3];
            FVd_temp = anker[4];
            zVaBa =  anker[5];
            zVaBaK = anker[6];


            //Stabtragwerkanker
            if (e < max_Abstand)
            {
                // Search order is Ankerart 1 with n = 0..7, then Ankerart 2 with n = 4..7. For
                // Ankerart 2, cases 0 to 3 skip the call and found stays false. The && !found
                // tests stop both loops at the first fitting table, so earlier tables win over
                // later ones.
                for (Ankerart = 1; Ankerart <= 2 && !found; Ankerart++)
                {
                    for (int n = 0; n < 8 && !found; n++)
                    {
                        // Resets the resistances before each candidate so a rejected table leaves
                        // MaxValue behind, not numbers from an earlier try.
                        FVRd = double.MaxValue;
                        FHZRd = double.MaxValue;
                        FHDRd = double.MaxValue;

                        // Cases 0 to 3 use the spa1 table sets and cases 4 to 7 use the spa2 sets,
                        // each in the order 5, 6, 8, 10.
                        switch (n)
                        {
                            case 0:
                                if (Ankerart == 1)
                                {
                                    found = FindSPA(spa1_5, spa1_a_5, spa1_emax_5, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                }
                                break;
                            case 1:
                                if (Ankerart == 1)
                                {
                                    found = FindSPA(spa1_6, spa1_a_6, spa1_emax_6, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                }
                                break;
                            case 2:
                                if (Ankerart == 1)
                                {
                                    found = FindSPA(spa1_8, spa1_a_8, spa1_emax_8, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                }
                                break;
                            case 3:
                                if (Ankerart == 1)
                                {
                                    found = FindSPA(spa1_10, spa1_a_10, spa1_emax_10, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                }
                                break;
                            case 4:
                                found = FindSPA(spa2_5, spa2_a_5, spa2_emax_5, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                break;
                            case 5:
                                found = FindSPA(spa2_6, spa2_a_6, spa2_emax_6, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                break;
                            case 6:
                                found = FindSPA(spa2_8, spa2_a_8, spa2_emax_8, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                break;
                            case 7:
                                found = FindSPA(spa2_10, spa2_a_10, spa2_emax_10, FVd_temp, zVaBa, zVaBaK, e, ref FVRd, ref FHZRd, ref FHDRd, Ankerart);
                                break;
                        }
                        // On a hit, the same n selects the fixed geometry that belongs to the
                        // table set just accepted.
                        if (found)
                        {
                            switch (n)
                            {
                                case 0:  //500x400x45
                                    d = 45;
                                    f = 70;
                                    fpE = 4.0;
                                    fpN = fpE;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.0 + (2.5 + 3.0));
                                    th2 = 2 * (th - 3);
                                    type = 5;
                                    stufe = 1;
                                    break;
                                case 1: //600x500x45
                                    d = 45;
                                    f = 70;
                                    fpE = 4.0;
                                    fpN = fpE;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.0 + (2.5 + 3.0));
                                    th2 = 2 * (th - 3.0);
                                    type = 6;
                                    stufe = 1;
                                    break;
                                case 2: //800x500x70
                                    d = 70;
                                    f = 80;
                                    fpE = 4.8;
                                    fpN = fpE;
                                    // Types 8 use a 5.2 offset instead of 5.0. With 10 in the box:
                                    // th = 20.7 and th2 = 2 * 17.7 = 35.4.
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.2 + (2.5 + 3.0));
                                    th2 = 2*(th - 3);
                                    type = 8;
                                    stufe = 1;
                                    break;
                                case 3: //1000x600x70
                                    d = 70;
                                    f = 90;
                                    fpE = 6.0;
                                    fpN = fpE;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.4 + (2.5 + 3));
                                    // Type 10 subtracts 4, not 3, before doubling. With 10 in the
                                    // box: th = 10 + 5.4 + 5.5 = 20.9 and th2 = 2 * 16.9 = 33.8.
                                    th2 = 2 * (th - 4);
                                    type = 10;
                                    stufe = 1;
                                    break;
                                // Cases 4 to 7 repeat the d, f and th values of cases 0 to 3. They
                                // differ in stufe 2 and in fpN, which is larger than fpE here.
                                case 4: //500x400x45
                                    d = 45;
                                    f = 70;
                                    fpE = 8.0;
                                    fpN = 16.0;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.0 + (2.5 + 3.0));
                                    th2 = 2 * (th - 3);
                                    type = 5;
                                    stufe = 2;
                                    break;
                                case 5: //600x500x45
                                    d = 45;
                                    f = 70;
                                    fpE = 8.0;
                                    fpN = 17.0;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.0 + (2.5 + 3.0));
                                    th2 = 2 * (th - 3.0);
                                    type = 6;
                                    stufe = 2;
                                    break;
                                case 6: //800x500x70
                                    d = 70;
                                    f = 80;
                                    fpE = 8.0;
                                    fpN = 18.0;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.2 + (2.5 + 3.0));
                                    th2 = 2 * (th - 3);
                                    type = 8;
                                    stufe = 2;
                                    break;
                                case 7: //1000x600x70
                                    d = 70;
                                    f = 90;
                                    fpE = 10.0;
                                    fpN = 20.0;
                                    th = (System.Convert.ToDouble(cmbDaemmschichtDicke.Text) + 5.4 + (2.5 + 3));
                                    th2 = 2 * (th - 4);
                                    type = 10;
                                    stufe = 2;
                                    break;
                            }
                        }
                    }
                }
            }

            if (found)
            {
                // Status 0 means a table fitted. The demands go to the even slots 4, 6 and 8, each
                // followed by its resistance.
                ankerProps[0] = 0;
                ankerProps[1] = type;
                ankerProps[2] = stufe;
                //Loop counter was incremented once more after the hit
                ankerProps[3] = Ankerart = Ankerart - 1;
                ankerProps[4] = FVd_temp;
                ankerProps[5] = FVRd;
                ankerProps[6] = zVaBa;
                ankerProps[7] = FHZRd;
                ankerProps[8] = zVaBaK;
                ankerProps[9] = FHDRd;
                ankerProps[10] = d;
                ankerProps[11] = f;
                ankerProps[12] = ks;
                ankerProps[13] = A;
                ankerProps[14] = th;
                ankerProps[15] = fpE;
                ankerProps[16] = fpN;
                ankerProps[17] = th2;
                return;
            }

            // Reached only when nothing was found. A spacing at or above the limit is reported as
            // status 2, apart from the general failure value.
            if (e >= max_Abstand)
            {
                ankerProps[0] = 2;
                return;
            }
            //No suitable anker could be found
            ankerProps[0] = double.MaxValue;
        }

        /// <summary>
        /// Looks up one resistance triple: the row is the first spa_a entry equal to ten times the
        /// current insulation thickness, and the column group comes from the concrete class. Every
        /// value is scaled by factor. If the spacing is within the row's e limit, the triple is
        /// checked against the demands. When it falls short, capacity is shifted between the
        /// vertical and the horizontal values and checked again. The ref outputs are written only
        /// when the method returns true.
        /// </summary>
        private bool FindSPA(double[,] spa, double[] spa_a, double[] spa_emax, double FVd, double FHZd, double FHDd, double e, ref double FVRd, ref double FHZRd, ref double FHDRd, int factor)
        {
            // Int32.MaxValue is the 'no match' sentinel. If either index keeps it, the method
            // returns false without reading the table.
            int dickCol = Int32.MaxValue;    //Columnindex to find corresponding DickenColumn[spa1, spa2]
            int betonCol = Int32.MaxValue;   //Columnindex to find corresponding BetonColumn[spa1, spa2]
            // Demands are rounded to two decimals, matching the rounding applied to the shifted
            // resistances further down.
            FVd = Math.Round(FVd,2);
            FHZd = Math.Round(FHZd,2);
            FHDd = Math.Round(FHDd,2);
            double FVRd_temp;
            double FHZRd_temp;
            double FHDRd_temp;
            bool gefunden = false;


            //Betonstärke
            if (String.Compare(tsCmbBeton.Text, "C20/25") == 0)
            {
                // Each concrete class owns three adjacent columns. C20/25 uses 0 to 2 and C30/37
                // uses 3 to 5. Any other combo text leaves the sentinel in place, and the method
                // returns false.
                betonCol = 0;
            }
            else if (String.Compare(tsCmbBeton.Text, "C30/37") == 0)
            {
                betonCol = 3;
            }

            //Dämmstärke
            for (int d = 0; d < spa_a.Length; d++)
            {//3cm - 32cm durchlaufen
                // Exact double equality on the first matching entry. Insulation 12 matches an
                // entry of 120; 12.5 matches only an entry of exactly 125.
                if (spa_a[d] == ((Vorsatzschale2[kontIndex].daemmung)) * 10)
                {
                    dickCol = d;
                    break;
                }
            }

            // Tolerance added to the tabled spacing limit so values just above it still pass.
            double e_Differenz = 1;
            if (dickCol != Int32.MaxValue && betonCol != Int32.MaxValue)
            {
                // The limit is emax times 100, rounded, plus 1. For emax 0.75 the bound is 75 + 1,
                // so e = 76 passes and e = 76.5 fails.
                if (e <= Math.Round((spa_emax[dickCol] * 100),0) + e_Differenz)
                {
                    // Within a group, offset 0 is compared with FVd, offset 1 with FHZd and offset
                    // 2 with FHDd. The caller passes zVaBa and zVaBaK as the two horizontal
                    // demands.
                    FVRd_temp = spa[dickCol, betonCol] * factor;
                    FHZRd_temp = spa[dickCol, (betonCol + 1)] * factor;
                    FHDRd_temp = spa[dickCol, (betonCol+2)] * factor;

                        // Direct fit: all three scaled table values cover their demands, so they
                        // are accepted unchanged.
                        if (FVd <= FVRd_temp && FHZd <= FHZRd_temp && FHDd <= FHDRd_temp)
                        {
                            FVRd = FVRd_temp;
                            FHZRd = FHZRd_temp;
                            FHDRd = FHDRd_temp;
                            gefunden = true;
                        }
                        //Wenn gewählter SPA nicht-passt, prüfe ob andere SPA's angrenzend für Schnittkraft sind
                        else
                        {
                            // Margins of each resistance over its demand, rounded to two decimals.
                            // Positive means spare capacity and negative means a shortfall. Both
                            // shift branches test these signs; a vertical margin of exactly 0 runs
                            // neither and the result stays false.
                            double FVTest = FVRd_temp - FVd;
                            double FHZTest = FHZRd_temp - FHZd;
                            double FHDTest = FHDRd_temp - FHDd;

                            FVTest = Math.Round(FVTest, 2);
                            FHZTest = Math.Round(FHZTest, 2);
                            FHDTest = Math.Round(FHDTest, 2);

                            double changeValue = 0;

                            // Vertical has spare while a horizontal value is short. The whole
                            // vertical spare is moved onto both horizontals at once. Example: FVRd
                            // 10, FVd 8 gives 2; FHZRd 5, FHZd 6 gives -1. After the shift FVRd is
                            // 8 and FHZRd is 7. The vertical check 8 <= 8 then holds, and FHZd 6
                            // <= 7 holds too.
                            if (FVTest > 0)
                            {
                                if (FHZTest < 0 || FHDTest < 0)
                                {
                                    changeValue = FVTest;

                                    if (changeValue != 0)
                                    {
                                        //Keep alignment
                                        FVRd_temp = FVRd_temp - changeValue;
                                        FHZRd_temp = FHZRd_temp + changeValue;
                                        FHDRd_temp = FHDRd_temp + changeValue;

                                        // Re-rounds after the shift so the comparison below works
                                        // on the same two-decimal grid as the rounded demands.
                                        FVRd_temp = Math.Round(FVRd_temp, 2);
                                        FHZRd_temp = Math.Round(FHZRd_temp, 2);
                                        FHDRd_temp = Math.Round(FHDRd_temp, 2);

                                        if (FVd <= FVRd_temp && FHZd <= FHZRd_temp && FHDd <= FHDRd_temp)
                                        {
                                            FVRd = FVRd_temp;
                                            FHZRd = FHZRd_temp;
                                            FHDRd = FHDRd_temp;
                                            gefunden=true;
                                        }
                                    }
                                }
                            }

                            // Vertical is short while at least one horizontal has spare. The
                            // smaller horizontal margin is moved to the vertical value and taken
                            // from both horizontals. Example: margins -1, 3 and 2 give changeValue
                            // 2. The new margins are +1, 1 and 0, so all three checks pass.
                            if (FVTest < 0)
                            {
                                if (FHZTest > 0 || FHDTest > 0)
                                {
                                    //Select minimal value
                                    if (FHZTest > FHDTest)
                                    {
                                        changeValue = FHDTest;
                                    }
                                    else if(FHZTest <= FHDTest)
                                    {
                                        changeValue = FHZTest;
                                    }
                                    
                                    // A changeValue of 0 leaves the candidate untouched, so it
                                    // stays rejected.
                                    if (changeValue != 0)
                                    {
                                        //Keep alignment
                                        FVRd_temp = FVRd_temp + changeValue;
                                        FHZRd_temp = FHZRd_temp - changeValue;
                                        FHDRd_temp = FHDRd_temp - changeValue;

                                        FVRd_temp = Math.Round(FVRd_temp, 2);
                                        FHZRd_temp = Math.Round(FHZRd_temp, 2);
                                        FHDRd_temp = Math.Round(FHDRd_temp, 2);

                                        if (FVd <= FVRd_temp && FHZd <= FHZRd_temp && FHDd <= FHDRd_temp)
                                        {
                                            FVRd = FVRd_temp;
                                            FHZRd = FHZRd_temp;
                                            FHDRd = FHDRd_temp;
                                            gefunden = true;
                                        }
                                    }
                                    
                                }
                            }
                        }
                }
            }

            // false also covers unknown concrete class, unmatched thickness, and a spacing beyond
            // the row limit.
            return gefunden;
        }
              

        /// <summary>
        /// Walks FH_RD in index order and uses the first entry larger than max_FHZEd whose
        /// insulation row also fits the spacing max_Abstand_VA. On a hit it sets FH_RD_Gewaehlt,
        /// a_Gewaehlt and e_max and returns true. Each row that matches the thickness but is too
        /// short in spacing has its tabled e limit appended to emax_unfound, so the caller gets
        /// every limit that was rejected.
        /// </summary>
        private bool FindNeedle(double[] FH_RD, double[] a, double[,] e_maxT, double[] a_max, int maxlength_e, ref double[] emax_unfound)
        {
            double e_Differenz = 1;
            bool gefunden = false;

            // Entries not exceeding max_FHZEd are skipped. A rejected entry does not stop the
            // loop, so larger indices are still tried.
            for (int i = 0; i < FH_RD.Length; i++)
            {
                //max_Zugkraft = FH_Ed von allen Dämmdicken
                if (max_FHZEd < FH_RD[i])
                {
                    //Legt gewählte Flächenanker und Dämmstärke fest
                    for (int n = 0; n <= a.Length; n++)
                    {
                        // The inner loop runs to n == a.Length on purpose. Indices below that
                        // match a tabled thickness exactly; the extra last pass handles
                        // thicknesses beyond the table.
                        if (n < a.Length)
                        {
                            // Thickness must equal a[n] / 10 exactly. Insulation 12 matches a[n] =
                            // 120 and nothing else.
                            if (Vorsatzschale2[kontIndex].daemmung == (a[n] / 10))//Suche von der kleinsten Dämmstärke(a[0])
                            {
                                // Same tolerance rule as in FindSPA: a limit of 0.8 accepts
                                // max_Abstand_VA up to 80 + 1 = 81.
                                if (max_Abstand_VA <= (e_maxT[n, i] * 100) + e_Differenz)
                                {
                                    //Nutzen der Dämmdicke, falls Abstand kleiner als Abstand Vorsatzschale
                                    FH_RD_Gewaehlt = FH_RD[i];
                                    a_Gewaehlt = a[n];
                                    e_max = e_maxT[n, i];
                                    gefunden = true;
                                    break;
                                }
                                else
                                {
                                    // Grows the list by one per rejection. null becomes length 1;
                                    // otherwise the contents are copied into an array one longer.
                                    // The new last slot receives the rejected limit.
                                    if (emax_unfound == null)
                                    {
                                        emax_unfound = new double[1];
                                    }
                                    else
                                    {
                                        double[] savebuffer = new double[emax_unfound.Length];
                                        System.Array.Copy(emax_unfound, savebuffer, savebuffer.Length);
                                        emax_unfound = new double[savebuffer.Length + 1];
                                        System.Array.Copy(savebuffer, emax_unfound, savebuffer.Length);
                                    }
                                    emax_unfound[emax_unfound.Length - 1] = e_maxT[n, i];
                                }
                            }
                        }
                        //Letztes Element des Arrays => Suche mit Dämmdicken größer 20cm
                        else if (Vorsatzschale2[kontIndex].daemmung < (a_max[i] / 10) && (Vorsatzschale2[kontIndex].daemmung > (a[maxlength_e] / 10)))
                        {
                            if (max_Abstand_VA <= (e_maxT[maxlength_e, i] * 100) + e_Differenz)
                            {
                                //Nutzen der Dämmdicke, falls Abstand kleiner als Abstand Vorsatzschale
                                FH_RD_Gewaehlt = FH_RD[i];
                                // Records a_max[i] as the chosen thickness, not the actual
                                // insulation value.
                                a_Gewaehlt = a_max[i];
                                e_max = e_maxT[maxlength_e, i];
                                gefunden = true;
                                break;
                            }
                            else
                            {
                                if (emax_unfound == null)
                                {
                                    emax_unfound = new double[1];
                                }
                                else
                                {
                                    double[] savebuffer = new double[emax_unfound.Length];
                                    System.Array.Copy(emax_unfound, savebuffer, savebuffer.Length);
                                    emax_unfound = new double[savebuffer.Length + 1];
                                    System.Array.Copy(savebuffer, emax_unfound, savebuffer.Length);
                                }
                                emax_unfound[emax_unfound.Length - 1] = e_maxT[maxlength_e, i];
                            }
                        }
                    }
                }

                // The inner break only leaves the thickness scan; this stops the walk over FH_RD
                // at the first hit.
                if (gefunden)
                    break;
            }

            return gefunden;
        }

        //User Interface Funktionen:

        //Reset Berechnung
        private void btnResetBer_Click(object sender, EventArgs e)
        {
            //Deleting Calculated Anchors
            action = actions.idle;
            // Clears results and sets the state machine to idle before repainting, so the next
            // mouse event is not routed into a calculated-state handler.
            ResetBerechnung();
            panel1_TriggerPaintEvent();
        }
        /// <summary>
        /// Invalidate marks the panel dirty and Refresh forces the repaint right away, so the
        /// drawing follows the new form size without waiting.
        /// </summary>
        private void SandwichProto_SizeChanged(object sender, EventArgs e)
        {
            panel1.Invalidate();
            panel1.Refresh();
        }
        /// <summary>
        /// Routes the current action to its handler with both shells. Editing actions work on
        /// schale. Cuts and whole-shape moves may touch both shells. Afterwards oldaction takes the
        /// action as it stands now, and each non-null shell recomputes its derived properties.
        /// Handlers that read oldaction therefore see the value from the previous pass.
        /// </summary>
        private void Control(ref Kontur2 schale, ref Kontur2 schale2)
        {
            switch (action)
            {
                //New Schale Polygon
                case (actions.n_kont_poly):
                    NeueKonturPoly(ref schale, ref schale2);
                    break;
                //Move Point
                case (actions.pkt_versch):
                    // Point editing needs an existing outline. Without one, the state drops back
                    // to drawing a new polygon.
                    if (schale.xCoordinates != null)
                    {
                        PunktVerschieben(ref schale);
                    }
                    else
                    {
                        action = actions.n_kont_poly;
                    }
                    break;
                //New Point
                case (actions.pkt_neu):
                    if (schale.xCoordinates != null)
                    {
                        PunktNeu(ref schale);      //No alignment to existing shape yet
                    }
                    else
                    {
                        action = actions.n_kont_poly;
                    }
                    break;
                //Delete Point
                case (actions.pkt_del):
                    if (schale.xCoordinates != null)
                    {
                        PunktDelete(ref schale);
                    }
                    else
                    {
                        action = actions.n_kont_poly;
                    }
                    break;
                //New Opening
                case (actions.n_cut):
                    // Openings go into both shells with the same mouse state, so the facing and
                    // the load-bearing layer get the same cut; a layer with no outline gets none.
                    if (th == null)
                    {
                        if (schale.xCoordinates != null)
                        {
                            NeueOeffnung(ref schale);
                        }
                        if (schale2.xCoordinates != null)
                        {
                            NeueOeffnung(ref schale2);
                        }
                    }
                    break;
                //New Reinforcement
                case (actions.n_reinforcement):
                    // Runs only while th2 is null. If both flags are set, each shell runs its own
                    // handler on the same mouse state.
                    if (th2 == null)
                    {
                        if (vorsatzschale)
                        {
                            NeueVerstaerkung(ref schale);
                        }
                        if (tragschale && schale2 != null)
                        {
                            NeueVerstaerkung(ref schale2);
                        }
                    }
                    break;
                //Move Surface
                case (actions.fl_verschieben):
                    // FlaecheVerschieben overwrites mPosOld with mPos. Restoring the saved value
                    // before the second call makes schale2 move by the same delta as schale.
                    // Without it, the second shell would get a zero offset.
                    Point buffer = mPosOld;
                    if (schale.xCoordinates != null)
                    {
                        FlaecheVerschieben(ref schale, ref schale2);
                    }
                    if (schale2.xCoordinates != null)
                    {
                        mPosOld = buffer;
                        FlaecheVerschieben(ref schale2, ref schale);
                    }
                    break;
                // Unlike fl_verschieben, these two variants move only the shell passed as schale;
                // schale2 serves as the reference outline.
                case (actions.fl_verschieben_vs):
                    if (schale.xCoordinates != null)
                    {
                        FlaecheVerschieben(ref schale, ref schale2);
                    }
                    break;
                case (actions.fl_verschieben_ts):
                    if (schale.xCoordinates != null)
                    {
                        FlaecheVerschieben(ref schale, ref schale2);
                    }
                    break;
                //Move Needle on Bauteilanschluss
                case (actions.festanker_verschieben):
                    AnkerVerschieben(ref schale);
                    break;
                //Calculated
                case (actions.berechnet):
                    // In the calculated state, additional needles are added or removed on schale.
                    // Then Berechnet runs for both shells, which only resets unknown button
                    // states.
                    switch (actionber)
                    {
                        case (actionsber.zusatznadeldel):
                            ZusatznadelDel(ref schale);
                            break;
                        case (actionsber.zusatznadel):
                            Zusatznadel(ref schale);
                            break;
                    }

                    Berechnet(ref schale);
                    Berechnet(ref schale2);

                    break;
                //Idle
                case (actions.idle):
                    break;
            }

            // Set after the handlers have run. FlaecheVerschieben, on release, restores action
            // from this value as left by the previous pass.
            oldaction = action;

            if (oldaction == actions.fl_verschieben && action != actions.fl_verschieben)
            {
                panel1.Cursor = Cursors.Cross;
            }

            // Refreshes derived shape data after every event, whichever handler ran.
            if (schale != null)
            {
                schale.RefreshProperties();
            }
            if (schale2 != null)
            {
                schale2.RefreshProperties();
            }

        }

        /// <summary>
        /// Builds an outline point by point. On hover it senses a vertex of the other shell. On
        /// left release it adds either that vertex, via the aligning add, or the raw mouse
        /// position, then refreshes the coordinate grid. A right release ends drawing and returns
        /// to idle.
        /// </summary>
        private void NeueKonturPoly(ref Kontur2 schale, ref Kontur2 schale2)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    if (schale2.xCoordinates != null)
                    {
                        // Snapping targets only the other shell. nearPoint tells the release
                        // branch whether schale2.nearPoint points at a valid vertex.
                        nearPoint = schale2.SensePoint(mPos);
                    }
                    break;
                //Button released
                case (btnStates.btn_up):
                    //Add new coordinate to shape-array
                    if (schale2.xCoordinates != null && nearPoint)
                    {
                        // Takes the snapped vertex's stored coordinates instead of mPos, so both
                        // shells share that corner exactly.
                        schale.AddCoordinateAlign(schale2.xCoordinates[schale2.nearPoint], schale2.yCoordinates[schale2.nearPoint]);
                        nearPoint = false;
                    }
                    else
                    {
                        schale.AddCoordinate(mPos.X, mPos.Y);
                    }
                    PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                    break;
                case (btnStates.btn_down):
                    break;
                case (btnStates.btn_down_move):
                    break;
                default:
                    // Unknown states fall back to hovering so the next event starts from a defined
                    // state.
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Button released
                case (btnStates.btn_up):
                    // A right click ends drawing and hides the mouse hint label. The outline keeps
                    // the points added so far.
                    action = actions.idle;
                    tsLblMouseEnd.Visible = false;
                    break;
                case (btnStates.btn_up_move):
                    break;
                case (btnStates.btn_down):
                    break;
                case (btnStates.btn_down_move):
                    break;
                default:
                    mBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                case (btnStates.btn_down):
                    break;
                case (btnStates.btn_down_move):
                    break;
                case (btnStates.btn_up):
                    break;
                default:
                    mBtnState = btnStates.btn_up_move;
                    break;
            }
        }
        
        /// <summary>
        /// Drags an existing vertex. Hover senses the nearest point, a drag moves it live, and
        /// release moves it to the final position and refreshes the grid.
        /// </summary>
        private void PunktVerschieben(ref Kontur2 schale)
        {

            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    nearPoint = schale.SensePoint(mPos);
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    // nearPoint is not re-sensed while dragging, so a grabbed vertex stays grabbed
                    // even when the cursor runs ahead of it.
                    if (nearPoint)
                    {
                        schale.MoveCoordinate(mPos);
                    }
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    if (nearPoint)
                    {
                        schale.MoveCoordinate(mPos);
                    }
                    // Cleared on every release, so the next drag must sense a point again on
                    // hover.
                    nearPoint = false;
                    PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    rBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    mBtnState = btnStates.btn_up_move;
                    break;
            }
        }

        /// <summary>
        /// Inserts a vertex. Hover and drag both ask the shape whether mPos is near a spot for a
        /// new point. Release inserts it there and refreshes the grid only if one was found.
        /// </summary>
        private void PunktNeu(ref Kontur2 schale)
        {

            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    // NewCoordinateSensePoint is a separate query from SensePoint: it looks for a
                    // place to add a point, not an existing vertex.
                    nearPoint = schale.NewCoordinateSensePoint(mPos);
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    nearPoint = schale.NewCoordinateSensePoint(mPos);
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    if (nearPoint)
                    {
                        schale.NewCoordinate(mPos);
                        nearPoint = false;
                        PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                    }
                    break;
                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    rBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    rBtnState = btnStates.btn_up_move;
                    break;
            }
        }

        /// <summary>
        /// Deletes a vertex on left release, provided the press stayed on it.
        /// </summary>
        private void PunktDelete(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    nearPoint = schale.SensePoint(mPos);
                    break;
                    //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    // While the button is held, sensing repeats only while still near. Moving off
                    // the vertex sets nearPoint false for good, which cancels the delete.
                    if (nearPoint)
                    {
                        nearPoint = schale.SensePoint(mPos);
                    }
                    break;
                    //Left-Mouse-Button released
                case (btnStates.btn_up):
                    if (nearPoint)
                    {
                        schale.DelCoordinate();
                    }
                    nearPoint = false;
                    // The grid is refreshed on every release, even when nothing was deleted.
                    PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                    break;
                    //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }
    
        /// <summary>
        /// Draws an opening with two left clicks. The first release starts it and sets newcut.
        /// Hovering then keeps updating it to the cursor, and the second release fixes it and
        /// clears newcut. A right release deletes a cut still in progress. Each release clears the
        /// calculation because the geometry has changed.
        /// </summary>
        private void NeueOeffnung(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    // Updates the pending cut only between the two clicks; plain hovering does
                    // nothing.
                    if (schale.newcut)
                    {
                        schale.DefineCut(mPos);
                    }
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    // Results are cleared before the change so nothing calculated for the old
                    // geometry is left.
                    ResetBerechnung();                    
                    if (!schale.newcut)
                    {
                        schale.DefineCut(mPos);
                        schale.newcut = true;
                    }
                    else
                    {//Cut finished
                        schale.DefineCut(mPos);
                        schale.newcut = false;
                    }
                    break;
                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Button released
                case (btnStates.btn_up):
                    // The calculation is cleared even when there is no pending cut to delete.
                    ResetBerechnung();
                    if (schale.newcut)
                    {
                        schale.DelCut();
                    }
                    break;
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }

        /// <summary>
        /// Draws a reinforcement with two left clicks, like an opening. After the second click a
        /// modal dialog edits the depth of the newest reinforcement. Cancelling deletes it;
        /// confirming finishes it. A right release deletes an unfinished one.
        /// </summary>
        private void NeueVerstaerkung(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    nearPoint = schale.SensePoint(mPos);
                    if (schale.newreinf)
                    {
                        // Rubber-band update of the pending reinforcement; runs only between the
                        // first and second click.
                        schale.DefineReinf(mPos);
                    }
                    break;

                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    nearPoint = schale.SensePoint(mPos);

                    break;

                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    ResetBerechnung();
                    nearPoint = schale.SensePoint(mPos);
                    if (!schale.newreinf)
                    {
                        schale.DefineReinf(mPos);
                        schale.newreinf = true;
                    }
                    else
                    {//Reinf finished
                        schale.DefineReinf(mPos);
                        // The dialog receives the last array element by ref, so any change it
                        // makes is applied to the reinforcement just defined.
                        reinfDepth = new frmReinfDepth(str, spr, ref schale.reinforcements[schale.reinforcements.Length - 1]);

                        reinfDepth.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                        // Places the dialog relative to the panel. For a panel at (10, 20) of size
                        // 800 by 600 the location is (410, 320).
                        reinfDepth.Location = new Point(panel1.Location.X + (panel1.Width / 2), panel1.Location.Y + (panel1.Height / 2));

                        // ShowDialog blocks until the dialog closes. Every result other than OK,
                        // including closing the window, removes the reinforcement.
                        if (reinfDepth.ShowDialog() != DialogResult.OK)
                        {// if cancel is clicked, delete reinf
                            schale.DelReinf();
                        }
                        else
                        {
                            schale.newreinf = false;
                        }
                        // A form shown with ShowDialog is not disposed on close, so its resources
                        // are released here.
                        reinfDepth.Dispose();
                    }
                    // Cleared on every left release so a stale hit does not carry into the next
                    // reinforcement.
                    nearPoint = false;
                    break;

                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Button released
                case (btnStates.btn_up):
                    ResetBerechnung();
                    if (schale.newreinf)
                    {
                        schale.DelReinf();
                    }
                    break;
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
            
        }

        /// <summary>
        /// Moves a whole shape with the mouse. On press it shows a grab cursor and stores the start
        /// position. Each drag step passes the offset since the last step to MoveAll, together with
        /// the other shell's sorted coordinates. On release it restores the cross cursor and the
        /// previous action.
        /// </summary>
        private void FlaecheVerschieben(ref Kontur2 schale, ref Kontur2 schale2)
        {
            Point movePoint = new Point();
            Bitmap handgrabBmp;
            IntPtr handgrabIco;

            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    //Change cursor
                    // The cursor is built from a bitmap icon handle on the first press only and
                    // kept for the later ones.
                    if (handgrabCursor == null)
                    {
                        // GetHicon creates a separate icon handle, so the bitmap can be disposed
                        // once the cursor is built from it.
                        handgrabBmp = new Bitmap(global::Sandwichanker.Properties.Resources.handgrab);
                        handgrabIco = handgrabBmp.GetHicon();
                        handgrabCursor = new Cursor(handgrabIco);
                        handgrabBmp.Dispose();
                    }
                    panel1.Cursor = handgrabCursor;
                    //Save actual mouse position
                    mPosOld = mPos;
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    // Offset since the last event. From (100, 50) to (112, 47) the shape moves by
                    // (12, -3).
                    movePoint.X = mPos.X - mPosOld.X;
                    movePoint.Y = mPos.Y - mPosOld.Y;
                    //Check if needles are outside shapes
                    schale.MoveAll(movePoint, schale2.xCoordsSorted, schale2.yCoordsSorted);
                    //actual mouse position is old mouse position
                    mPosOld = mPos;
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    //Change cursor
                    panel1.Cursor = Cursors.Cross;
                    // After a move that started from a calculated state, editing goes to idle
                    // rather than back to the calculated state.
                    if (oldaction != actions.berechnet)
                    {
                        action = oldaction;
                    }
                    else
                    {
                        action = actions.idle;
                    } 
                    tsLblMouseEnd.Visible = false;                    
                    break;
                case (btnStates.btn_up_move):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }
        
        /// <summary>
        /// Moves an anchor end. Hover and drag sense an anchor near the cursor. A left release over
        /// one finishes the move against the anchor lists, recalculates, and repaints. A right
        /// release cancels the move and returns to the calculated state without recalculating.
        /// </summary>
        private void AnkerVerschieben(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    nearPoint = schale.SenseAnchor(mPos);
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    nearPoint = schale.SenseAnchor(mPos);
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    if (nearPoint)
                    {
                        // The anchor arrays are passed along so the moved end can be checked
                        // against all anchor kinds.
                        schale.MoveAnchorEnd(FLAs, MSAs, SPAs, VBAs, APs, VBAONs, VBAONKs);
                        nearPoint = false;
                        action = actions.berechnet;
                        actionber = actionsber.idle;
                        // Sets the calculated state before running Berechnung, so the repaint
                        // shows the new results.
                        Berechnung();
                        panel1_TriggerPaintEvent();
                    }
                    break;
                case (btnStates.btn_down):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Button released
                case (btnStates.btn_up):
                    // Runs on any right release, whether or not an anchor is being moved.
                    schale.MoveAnchorCancel();
                    action = actions.berechnet;
                    actionber = actionsber.idle;
                    nearPoint = false;
                    break;
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }

        /// <summary>
        /// Every case is empty. The only effect is that an unknown state in one of the three
        /// buttons resets lBtnState to hovering.
        /// </summary>
        private void Berechnet(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }

        //Template
        private void ActionTemplate(ref Kontur2 schale)
        {
            //Defining Left-Mouse-Button actions

            switch (lBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    // All cases are empty, as in Berechnet. The only effect is that the default
                    // branches reset lBtnState to btn_up_move.
                    break;
                //Left-Mouse-Button pressed
                case (btnStates.btn_down):
                    break;
                //Left-Mouse-Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Left-Mouse-Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Right-Mouse-Button actions
            switch (rBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }

            //Defining Middle-Mouse-Button actions
            switch (mBtnState)
            {
                //Moving
                case (btnStates.btn_up_move):
                    break;
                //Button pressed
                case (btnStates.btn_down):
                    break;
                //Button pressed and moving
                case (btnStates.btn_down_move):
                    break;
                //Button released
                case (btnStates.btn_up):
                    break;
                default:
                    lBtnState = btnStates.btn_up_move;
                    break;
            }
        }
    }

}

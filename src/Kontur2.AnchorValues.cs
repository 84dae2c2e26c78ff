using System;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        /// <summary>
        /// Takes over a panel's stored anchor, cut-out and reinforcement data, rebuilds the cut and
        /// reinforcement objects, drawing and dimensions from it, and refreshes the article list.
        /// </summary>
        public void AddAnchorValues(double[][] anker, double[] xCoords, double[] yCoords, double[][] cuts_ber, double[][] reinf_ber, double[][] ankerCoord, double[][] ankerProps, double dNeedle, FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, VBAON[] VBAONs, VBAON[] VBAONKs, AP[] APs)
        {           
            this.ankerCoord = ankerCoord;
            this.ankerProps = ankerProps;
            this.anker = anker;
            this.FLAs = FLAs;
            this.MSAs = MSAs;
            this.SPAs = SPAs;
            this.VBAs = VBAs;
            this.VBAONs = VBAONs;
            this.VBAONKs = VBAONKs;
            this.APs = APs;

            anchorMoved = false;

            xCoordinates_mod = new double[xCoords.Length];
            yCoordinates_mod = new double[yCoords.Length];
            // The connector anchor coordinates are kept in the sixth- and fifth-last rows of
            // ankerCoord, so ankerCoord must have at least six rows.
            xVerbAnker = new double[ankerCoord[ankerCoord.Length - 6].Length];
            yVerbAnker = new double[ankerCoord[ankerCoord.Length - 5].Length];

            // The arrays are copied, so later edits to the copies leave the caller's arrays
            // unchanged.
            Array.Copy(xCoords, xCoordinates_mod, xCoords.Length);
            Array.Copy(yCoords, yCoordinates_mod, yCoords.Length);
            Array.Copy(ankerCoord[ankerCoord.Length - 6], xVerbAnker, xVerbAnker.Length);
            Array.Copy(ankerCoord[ankerCoord.Length - 5], yVerbAnker, yVerbAnker.Length);

            double max = 0;

            if (cuts_ber != null)
            {
                // Row 0 of cuts_ber holds a 1-based cut number for each point, so its largest
                // value is the number of cuts. Convert.ToInt32 rounds the value rather than
                // truncating it.
                for (int i = 0; i < cuts_ber[0].Length; i++)
                {
                    if (max < cuts_ber[0][i])
                    {
                        max = cuts_ber[0][i];
                    }
                }
                cuts_mod = new Cut[Convert.ToInt32(max)];

                int[] symmCuts = new int[cuts_mod.Length];
                for (int i = 0; i < symmCuts.Length; i++)
                {
                    symmCuts[i] = 0;
                }
                // This counts the points of each cut. It assumes that row 0 is sorted and rises in
                // steps of one. For example, {1,1,1,2,2} gives symmCuts {3,2}.
                int j = 0; int k = 0;
                while (j < cuts_ber[0].Length)
                {
                    if (cuts_ber[0][j] == k + 1)
                    {
                        symmCuts[k] += 1;
                    }
                    else
                    {
                        k = k + 1;
                        symmCuts[k] += 1;
                    }
                    j++;
                }

                int num = 0;
                int num2 = 0;

                // num2 runs across all of rows 1 and 2, so each cut takes the next symmCuts[num]
                // points in stored order. With {3,2}, cut 0 gets points 0–2 and cut 1 gets points
                // 3–4.
                while (num < symmCuts.Length)
                {
                    double[] x = new double[symmCuts[num]];
                    double[] y = new double[symmCuts[num]];

                    for (int l = 0; l < symmCuts[num]; l++)
                    {
                        x[l] = cuts_ber[1][num2];
                        y[l] = cuts_ber[2][num2];
                        num2++;
                    }
                    cuts_mod[num] = new Cut(str, spr, x, y, dichte, dicke);
                    // The cut is rebuilt from stored data, so it is marked as complete instead of
                    // still being drawn.
                    cuts_mod[num].finished = true;
                    num++;
                }
            }
            else
            {
                cuts_mod = null;
            }

            max = 0;

            if (reinf_ber != null)
            {
                // This uses the same layout as cuts_ber: row 0 is the 1-based reinforcement
                // number, and rows 1 and 2 hold the x and y values of each point.
                for (int i = 0; i < reinf_ber[0].Length; i++)
                {
                    if (max < reinf_ber[0][i])
                    {
                        max = reinf_ber[0][i];
                    }
                }
                reinforcements_mod = new Reinforcement[Convert.ToInt32(max)];

                int[] symmRein = new int[reinforcements_mod.Length];
                for (int i = 0; i < symmRein.Length; i++)
                {
                    symmRein[i] = 0;
                }
                // This assumes sorted numbers that rise in steps of one, as for the cuts.
                int j = 0; int k = 0;
                while (j < reinf_ber[0].Length)
                {
                    if (reinf_ber[0][j] == k + 1)
                    {
                        symmRein[k] += 1;
                    }
                    else
                    {
                        k = k + 1;
                        symmRein[k] += 1;
                    }
                    j++;
                }

                int num = 0;
                int num2 = 0;

                while (num < symmRein.Length)
                {
                    double[] x = new double[symmRein[num]];
                    double[] y = new double[symmRein[num]];

                    for (int l = 0; l < symmRein[num]; l++)
                    {
                        x[l] = reinf_ber[1][num2];
                        y[l] = reinf_ber[2][num2];
                        num2++;
                    }
                    // The reinforcement thickness is insulation plus load-bearing layer, unlike
                    // the cuts, which take dicke.
                    reinforcements_mod[num] = new Reinforcement(str, spr, x, y, dichte, daemmung + trags_schichtdicke);
                    reinforcements_mod[num].finished = true;
                    num++;
                }
            }
            else
            {
                reinforcements_mod = null;
            }
            // Result must be computed before Draw is built, because Draw takes result as an
            // argument.
            result = Result(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
            resultop = ResultOhnePreis(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
            konturen_daten = KontDaten();
            draw_mod = new Draw(str, spr, ref cuts_mod, ref reinforcements_mod, ankerCoord, ankerProps, dNeedle, new System.Drawing.Size(width, height), result, FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs, APs);
            dimensions_mod = new Dimensions(str, spr, ref cuts_mod, ref reinforcements_mod, new System.Drawing.Size(width, height), true);
            // The anchor dimensions need the sorted coordinates, so the sorting has to run before
            // DimensionsAnchors is created.
            SortCoordinates(xCoordinates_mod, ref xCoordsSorted);
            SortCoordinates(yCoordinates_mod, ref yCoordsSorted);
            dimensionsAnchors = new DimensionsAnchors(str, spr, xCoordsSorted, yCoordsSorted, xVerbAnker, yVerbAnker, new System.Drawing.Size(width, height), FLAs, MSAs, SPAs, VBAs);
            this.ankerCoord = ankerCoord;
            RefreshProperties();
            // This runs last, so the article list uses the arrays and quantities set above.
            FindArtNrs();
        }

        /// <summary>
        /// Builds art_nr_daten as one text line per article. Each line has a label padded to 5, the
        /// article number padded to 16, the quantity padded to 12, and then the unit or description
        /// text.
        /// </summary>
        public void FindArtNrs()
        {
            string[] TrhlrTpAll = null;
            int[] anzahl = null;
            double[] summen = null, ix = null, VVK_Menge = null;
            string[] VVK_Text = null;
            string[] art_nr = null;
            string[] ctrf = null;
            int[] gesamt_anzahl_ctrf = null;
            double[] gesamt_summen_ctrf = null, gesamt_ix_ctrf = null, VVK_Menge_ctrf = null;
            string[] VVK_Text_ctrf = null;
            int[] gesamt_anzahl = null;
            double[] gesamt_summen = null, gesamt_ix = null, VVK_Menge_rb = null;
            string[] VVK_Text_rb = null;

            string[] TrhlrTpVBAges = null;
            string[] VVK_Mengeinh = null;
            int[] anzahlVBA = null;
            double[] summenVBA = null, ixVBA = null, VVK_MengeVBA = null;
            
            // All the output arrays start as null. A group whose array is still null after ArtNr
            // adds no lines.
            ArtNr(ref art_nr, ref anzahl, ref VVK_Text, ref ix, ref summen, ref VVK_Menge, ref ctrf, ref gesamt_anzahl_ctrf, ref VVK_Text_ctrf, ref gesamt_ix_ctrf, ref gesamt_summen_ctrf, ref VVK_Menge_ctrf, ref TrhlrTpAll, ref gesamt_anzahl, ref VVK_Text_rb, ref gesamt_ix, ref gesamt_summen, ref VVK_Menge_rb, ref TrhlrTpVBAges, ref anzahlVBA, ref VVK_Mengeinh, ref ixVBA, ref summenVBA, ref VVK_MengeVBA);
                       
            art_nr_daten = "";
  
            if (FLAs != null && art_nr != null)
            {
                for (int i = 0; i < art_nr.Length; i++)
                {
                    // For more than one panel, the quantity column shows the single-panel count,
                    // the panel count and the product. For example, 4 anchors on 3 panels show 4,
                    // 3 and 12.
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[271][spr].PadRight(5, ' ') + art_nr[i].PadRight(16, ' ') + (anzahl[i] + str[272][spr] + stueckzahl.ToString() + str[273][spr] + (anzahl[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + VVK_Text[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += str[274][spr].PadRight(5, ' ') + art_nr[i].PadRight(16, ' ') + anzahl[i].ToString().PadRight(12, ' ') + VVK_Text[i] + "\n";
                    }
                }
            }

            if (MSAs != null && ctrf != null)
            {
                for (int i = 0; i < ctrf.Length; i++)
                {
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[275][spr].PadRight(5, ' ') + ctrf[i].PadRight(16, ' ') + (gesamt_anzahl_ctrf[i] + str[276][spr] + stueckzahl.ToString() + str[277][spr] + (gesamt_anzahl_ctrf[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + VVK_Text_ctrf[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += str[278][spr].PadRight(5, ' ') + ctrf[i].PadRight(16, ' ') + gesamt_anzahl_ctrf[i].ToString().PadRight(12, ' ') + VVK_Text_ctrf[i] + "\n";
                    }
                }
            }

            if (SPAs != null && TrhlrTpAll != null)
            {
                for (int i = 0; i < TrhlrTpAll.Length; i++)
                {
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[279][spr].PadRight(5, ' ') + TrhlrTpAll[i].PadRight(16, ' ') + (gesamt_anzahl[i] + str[280][spr] + stueckzahl.ToString() + str[281][spr] + (gesamt_anzahl[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + VVK_Text_rb[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += str[282][spr].PadRight(5, ' ') + TrhlrTpAll[i].PadRight(16, ' ') + gesamt_anzahl[i].ToString().PadRight(12, ' ') + VVK_Text_rb[i] + "\n";
                    }
                }
            }

            if (VBAs != null && TrhlrTpVBAges != null)
            {
                for (int i = 0; i < TrhlrTpVBAges.Length; i++)
                {
                    string VBAart = "";

                    // The loop index is used on VBAs as well as on TrhlrTpVBAges, so VBAs needs at
                    // least as many entries as TrhlrTpVBAges. Types other than 1 to 3 leave the
                    // label empty.
                    switch (VBAs[i].type)
                    {
                        case 1:
                            VBAart = str[283][spr];
                            break;
                        case 2:
                            VBAart = str[284][spr];
                            break;
                        case 3:
                            VBAart = str[285][spr];
                            break;
                    }

                    int present_ges_anzahlVBAON = 0;
                    int present_ges_anzahlVBAONK = 0;

                    // The full counts of VBAONs and VBAONKs are added to every VBA line, not split
                    // between them. A null array counts as zero.
                    if (VBAONs != null) { present_ges_anzahlVBAON = VBAONs.Length; }
                    if (VBAONKs != null) { present_ges_anzahlVBAONK = VBAONKs.Length; }

                    if (stueckzahl > 1)
                    {
                        art_nr_daten += VBAart.PadRight(5, ' ') + TrhlrTpVBAges[i].PadRight(16, ' ') + (anzahlVBA[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK + str[286][spr] + stueckzahl.ToString() + str[287][spr] + ((anzahlVBA[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK) * stueckzahl).ToString() + "").PadRight(12, ' ') + VVK_Mengeinh[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += VBAart.PadRight(5, ' ') + TrhlrTpVBAges[i].PadRight(16, ' ') + (anzahlVBA[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK).ToString().PadRight(12, ' ') + VVK_Mengeinh[i] + "\n";
                    }
                }
            }
        }
    }
}

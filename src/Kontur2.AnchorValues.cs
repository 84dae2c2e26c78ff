/*
 * Turns flat anchor, cut and reinforcement arrays into the form's working state and builds an
 * article-number listing from the anchor groups. AddAnchorValues stores the anchor arrays and
 * takes copies of the coordinates. It splits the point rows of cuts_ber and reinf_ber into Cut and
 * Reinforcement objects, then builds the result, drawing and dimension objects from them. It ends
 * by calling FindArtNrs, which formats each anchor type's article numbers, counts and data into
 * art_nr_daten. The cut and reinforcement arrays must exist before Draw and Dimensions are
 * constructed, because both receive them by ref.
 */
using System;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        /// <summary>
        /// Expects ankerCoord to have at least six rows and each of xCoords and yCoords to be
        /// non-null. cuts_ber and reinf_ber may be null, in which case no cuts or reinforcements
        /// are built.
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

            // Array.Copy puts the values into new arrays, so later edits to the _mod and VerbAnker
            // arrays leave the caller's arrays unchanged.
            xCoordinates_mod = new double[xCoords.Length];
            yCoordinates_mod = new double[yCoords.Length];
            // The sixth- and fifth-from-last rows of ankerCoord become xVerbAnker and yVerbAnker.
            // If ankerCoord has fewer than six rows, the index is negative and an exception is
            // thrown.
            xVerbAnker = new double[ankerCoord[ankerCoord.Length - 6].Length];
            yVerbAnker = new double[ankerCoord[ankerCoord.Length - 5].Length];

            Array.Copy(xCoords, xCoordinates_mod, xCoords.Length);
            Array.Copy(yCoords, yCoordinates_mod, yCoords.Length);
            Array.Copy(ankerCoord[ankerCoord.Length - 6], xVerbAnker, xVerbAnker.Length);
            Array.Copy(ankerCoord[ankerCoord.Length - 5], yVerbAnker, yVerbAnker.Length);

            double max = 0;

            // Row 0 holds the 1-based cut number of each point, and rows 1 and 2 hold its x and y
            // coordinates.
            if (cuts_ber != null)
            {
                for (int i = 0; i < cuts_ber[0].Length; i++)
                {
                    if (max < cuts_ber[0][i])
                    {
                        max = cuts_ber[0][i];
                    }
                }
                // The highest cut number gives the cut count, and Convert.ToInt32 rounds it. An
                // empty row 0 leaves max at 0, so the array is empty and both loops below do
                // nothing.
                cuts_mod = new Cut[Convert.ToInt32(max)];

                int[] symmCuts = new int[cuts_mod.Length];
                for (int i = 0; i < symmCuts.Length; i++)
                {
                    symmCuts[i] = 0;
                }
                // Counts how many points each cut has. k only ever steps up by one, so the cut
                // numbers in row 0 must come in ascending runs with no gaps, starting at 1. For
                // row 0 {1,1,1,2,2}, symmCuts becomes {3,2}.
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

                int cutNr = 0;
                int pointIndex = 0;

                // pointIndex runs across all of rows 1 and 2, so each cut takes the next symmCuts[cutNr]
                // points in stored order. With {3,2}, cut 0 gets points 0–2 and cut 1 gets points
                // 3–4.
                while (cutNr < symmCuts.Length)
                {
                    double[] x = new double[symmCuts[cutNr]];
                    double[] y = new double[symmCuts[cutNr]];

                    for (int l = 0; l < symmCuts[cutNr]; l++)
                    {
                        x[l] = cuts_ber[1][pointIndex];
                        y[l] = cuts_ber[2][pointIndex];
                        pointIndex++;
                    }
                    // Each cut is built already marked finished, with the plate thickness dicke.
                    cuts_mod[cutNr] = new Cut(str, spr, x, y, dichte, dicke);
                    cuts_mod[cutNr].finished = true;
                    cutNr++;
                }
            }
            else
            {
                cuts_mod = null;
            }

            // max is reset so the reinforcement count does not take the cuts' maximum.
            max = 0;

            // reinf_ber uses the same layout as cuts_ber: row 0 holds the reinforcement number,
            // and rows 1 and 2 hold the coordinates.
            if (reinf_ber != null)
            {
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
                // Works the same way as the cut counting above. For row 0 {1,2,2,2}, symmRein
                // becomes {1,3}.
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

                int reinfNr = 0;
                int pointIndex = 0;

                while (reinfNr < symmRein.Length)
                {
                    double[] x = new double[symmRein[reinfNr]];
                    double[] y = new double[symmRein[reinfNr]];

                    for (int l = 0; l < symmRein[reinfNr]; l++)
                    {
                        x[l] = reinf_ber[1][pointIndex];
                        y[l] = reinf_ber[2][pointIndex];
                        pointIndex++;
                    }
                    // Unlike cuts, a reinforcement's thickness is daemmung plus
                    // trags_schichtdicke.
                    reinforcements_mod[reinfNr] = new Reinforcement(str, spr, x, y, dichte, daemmung + trags_schichtdicke);
                    reinforcements_mod[reinfNr].finished = true;
                    reinfNr++;
                }
            }
            else
            {
                reinforcements_mod = null;
            }
            // Both results are computed from the anchor arrays just stored, before Draw receives
            // result.
            result = Result(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
            resultop = ResultOhnePreis(FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs);
            konturen_daten = KontDaten();
            // Draw and Dimensions get cuts_mod and reinforcements_mod by ref, so the arrays must
            // be filled above before this point.
            draw_mod = new Draw(str, spr, ref cuts_mod, ref reinforcements_mod, ankerCoord, ankerProps, dNeedle, new System.Drawing.Size(width, height), result, FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs, APs);
            dimensions_mod = new Dimensions(str, spr, ref cuts_mod, ref reinforcements_mod, new System.Drawing.Size(width, height), true);
            // SortCoordinates fills xCoordsSorted and yCoordsSorted, which DimensionsAnchors needs
            // on the next line.
            SortCoordinates(xCoordinates_mod, ref xCoordsSorted);
            SortCoordinates(yCoordinates_mod, ref yCoordsSorted);
            dimensionsAnchors = new DimensionsAnchors(str, spr, xCoordsSorted, yCoordsSorted, xVerbAnker, yVerbAnker, new System.Drawing.Size(width, height), FLAs, MSAs, SPAs, VBAs);
            this.ankerCoord = ankerCoord;
            // RefreshProperties and FindArtNrs run last, after every object above has been built.
            RefreshProperties();
            FindArtNrs();
        }

        /// <summary>
        /// Fetches article numbers, counts and data for each anchor type through ArtNr and formats
        /// them into art_nr_daten, one line per article. Each line is a label padded to 5, the
        /// article number padded to 16, a count column padded to 12, then the data text. PadRight
        /// never shortens a string, so longer values push the later columns to the right.
        /// </summary>
        public void FindArtNrs()
        {
            string[] SPA_art_nrs = null;
            int[] FLA_art_nrs_anz = null;
            double[] FLA_preise = null, FLA_b = null, FLA_gewichte = null;
            string[] FLA_daten = null;
            string[] FLA_art_nrs = null;
            string[] MSA_art_nrs = null;
            int[] MSA_art_nrs_anz = null;
            double[] MSA_preise = null, MSA_d = null, MSA_gewichte = null;
            string[] MSA_daten = null;
            int[] SPA_art_nrs_anz = null;
            double[] SPA_preise = null, SPA_df = null, SPA_gewichte = null;
            string[] SPA_daten = null;

            string[] VBA_art_nrs = null;
            string[] VBA_daten = null;
            int[] VBA_art_nrs_anz = null;
            double[] VBA_preise = null, VBA_d = null, VBA_gewichte = null;
            
            // ArtNr fills the local arrays through ref. A type whose article-number array stays
            // null is skipped below.
            ArtNr(ref FLA_art_nrs, ref FLA_art_nrs_anz, ref FLA_daten, ref FLA_b, ref FLA_preise, ref FLA_gewichte, ref MSA_art_nrs, ref MSA_art_nrs_anz, ref MSA_daten, ref MSA_d, ref MSA_preise, ref MSA_gewichte, ref SPA_art_nrs, ref SPA_art_nrs_anz, ref SPA_daten, ref SPA_df, ref SPA_preise, ref SPA_gewichte, ref VBA_art_nrs, ref VBA_art_nrs_anz, ref VBA_daten, ref VBA_d, ref VBA_preise, ref VBA_gewichte);
                       
            // The text is rebuilt from empty, so repeated calls do not add the lines again.
            art_nr_daten = "";
  
            if (FLAs != null && FLA_art_nrs != null)
            {
                for (int i = 0; i < FLA_art_nrs.Length; i++)
                {
                    // With more than one piece, the count column shows the per-piece count, the
                    // piece count and their product. For example, 4 anchors and stueckzahl 3 give
                    // 4, str[272][spr], 3, str[273][spr] and 12.
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[271][spr].PadRight(5, ' ') + FLA_art_nrs[i].PadRight(16, ' ') + (FLA_art_nrs_anz[i] + str[272][spr] + stueckzahl.ToString() + str[273][spr] + (FLA_art_nrs_anz[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + FLA_daten[i] + "\n";
                    }
                    else
                    {
                        // With a single piece, only the plain per-piece count is written.
                        art_nr_daten += str[274][spr].PadRight(5, ' ') + FLA_art_nrs[i].PadRight(16, ' ') + FLA_art_nrs_anz[i].ToString().PadRight(12, ' ') + FLA_daten[i] + "\n";
                    }
                }
            }

            // MSA lines use the same layout, with labels from str[275] to str[278].
            if (MSAs != null && MSA_art_nrs != null)
            {
                for (int i = 0; i < MSA_art_nrs.Length; i++)
                {
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[275][spr].PadRight(5, ' ') + MSA_art_nrs[i].PadRight(16, ' ') + (MSA_art_nrs_anz[i] + str[276][spr] + stueckzahl.ToString() + str[277][spr] + (MSA_art_nrs_anz[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + MSA_daten[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += str[278][spr].PadRight(5, ' ') + MSA_art_nrs[i].PadRight(16, ' ') + MSA_art_nrs_anz[i].ToString().PadRight(12, ' ') + MSA_daten[i] + "\n";
                    }
                }
            }

            // SPA lines use the same layout, with labels from str[279] to str[282].
            if (SPAs != null && SPA_art_nrs != null)
            {
                for (int i = 0; i < SPA_art_nrs.Length; i++)
                {
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += str[279][spr].PadRight(5, ' ') + SPA_art_nrs[i].PadRight(16, ' ') + (SPA_art_nrs_anz[i] + str[280][spr] + stueckzahl.ToString() + str[281][spr] + (SPA_art_nrs_anz[i] * stueckzahl).ToString() + "").PadRight(12, ' ') + SPA_daten[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += str[282][spr].PadRight(5, ' ') + SPA_art_nrs[i].PadRight(16, ' ') + SPA_art_nrs_anz[i].ToString().PadRight(12, ' ') + SPA_daten[i] + "\n";
                    }
                }
            }

            if (VBAs != null && VBA_art_nrs != null)
            {
                for (int i = 0; i < VBA_art_nrs.Length; i++)
                {
                    string VBAart = "";

                    // The loop index is used on VBAs as well as on VBA_art_nrs, so VBAs needs at
                    // least as many entries as VBA_art_nrs. Types other than 1 to 3 leave the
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

                    // The full lengths of VBAONs and VBAONKs are added to the count of every VBA
                    // article line, not just one of them. For example, a count of 5 with 2 VBAONs
                    // and 1 VBAONK shows 8, and with stueckzahl 2 the product is 16.
                    int present_ges_anzahlVBAON = 0;
                    int present_ges_anzahlVBAONK = 0;

                    if (VBAONs != null) { present_ges_anzahlVBAON = VBAONs.Length; }
                    if (VBAONKs != null) { present_ges_anzahlVBAONK = VBAONKs.Length; }

                    // Null VBAONs or VBAONKs arrays count as zero.
                    if (stueckzahl > 1)
                    {
                        art_nr_daten += VBAart.PadRight(5, ' ') + VBA_art_nrs[i].PadRight(16, ' ') + (VBA_art_nrs_anz[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK + str[286][spr] + stueckzahl.ToString() + str[287][spr] + ((VBA_art_nrs_anz[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK) * stueckzahl).ToString() + "").PadRight(12, ' ') + VBA_daten[i] + "\n";
                    }
                    else
                    {
                        art_nr_daten += VBAart.PadRight(5, ' ') + VBA_art_nrs[i].PadRight(16, ' ') + (VBA_art_nrs_anz[i] + present_ges_anzahlVBAON + present_ges_anzahlVBAONK).ToString().PadRight(12, ' ') + VBA_daten[i] + "\n";
                    }
                }
            }
        }
    }
}

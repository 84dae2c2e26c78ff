/*
 * Builds grouped parts lists and a total price for the contour's anchors, and adds or removes
 * extra anchors placed with the mouse. ArtNr goes through four anchor collections in turn: FLAs,
 * MSAs, SPAs and VBAs. It merges elements with the same article number, and for three categories
 * the same size, into one row of six parallel arrays that it hands back by ref. It adds each
 * category's row prices to the field preis, which it resets at the start, and then adds a
 * per-piece price for every entry in VBAONs and VBAONKs. newVBAONK and delVBAONK grow or shrink
 * VBAONKs and redraw it, so the price changes only on the next ArtNr call.
 */
using System;
using System.Drawing;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        /// <summary>
        /// Each category gets six arrays that share one index per row: article number, count, a
        /// text taken from result[14], a size value, total price and total weight. They are passed
        /// by ref because every resize replaces the array object, and the caller must receive the
        /// new one. A null array is created here. A non-null array is extended, so rows from
        /// earlier calls merge with the new ones and are also summed into preis. A non-null article
        /// array must have at least one slot, because the code indexes its Length - 1 slot.
        /// </summary>
        private void ArtNr(ref string[] FLA_art_nrs, ref int[] FLA_art_nrs_anz, ref string[] FLA_daten, ref double[] FLA_b, ref double[] FLA_preise, ref double[] FLA_gewichte, ref string[] MSA_art_nrs, ref int[] MSA_art_nrs_anz, ref string[] MSA_daten, ref double[] MSA_d, ref double[] MSA_preise, ref double[] MSA_gewichte, ref string[] SPA_art_nrs, ref int[] SPA_art_nrs_anz, ref string[] SPA_daten, ref double[] SPA_df, ref double[] SPA_preise, ref double[] SPA_gewichte, ref string[] VBA_art_nrs, ref int[] VBA_art_nrs_anz, ref string[] VBA_daten, ref double[] VBA_d, ref double[] VBA_preise, ref double[] VBA_gewichte)
        {
            // preis is a field that only ever grows in the rest of this method. Resetting it here
            // means each call totals from zero: the FLA, MSA, SPA and VBA sums are added after
            // their loops, then the extra anchors.
            preis = 0;
            if (FLAs != null)
            {
                for (int x = 0; x < FLAs.Length; x++)
                {
                    // Only anchors with error 0 get a row or a price. A failed FLA is skipped
                    // entirely and leaves all six arrays untouched.
                    if (FLAs[x].error == 0)
                    {
                        // Growth rule: FLA_art_nrs gets one more slot only when its last slot is
                        // in use (not null); the other arrays follow its length, so a 0 value keeps
                        // its slot. This keeps at most one spare slot at the end for the anchor.
                        if (FLA_art_nrs == null)
                        {
                            // On the first valid anchor the array is created with one slot. That
                            // slot is the empty spare, and the anchor is written into it further
                            // down.
                            FLA_art_nrs = new string[1];
                        }
                        else if (FLA_art_nrs[FLA_art_nrs.Length - 1] != null)
                        {
                            // The array is copied into temp, then recreated one slot longer, and
                            // temp is copied back. The new last slot stays null and becomes the
                            // spare for this anchor.
                            string[] temp = new string[FLA_art_nrs.Length];
                            Array.Copy(FLA_art_nrs, temp, temp.Length);
                            FLA_art_nrs = new string[temp.Length + 1];
                            Array.Copy(temp, FLA_art_nrs, temp.Length);
                        }
                        if (FLA_art_nrs_anz == null)
                        {
                            // The companion arrays are never checked for null entries. They only
                            // grow while shorter than FLA_art_nrs, so their lengths follow the key
                            // array and the new slot starts as 0 or null.
                            FLA_art_nrs_anz = new int[1];
                        }
                        else if (FLA_art_nrs_anz.Length < FLA_art_nrs.Length)
                        {
                            int[] temp = new int[FLA_art_nrs_anz.Length];
                            Array.Copy(FLA_art_nrs_anz, temp, temp.Length);
                            FLA_art_nrs_anz = new int[temp.Length + 1];
                            Array.Copy(temp, FLA_art_nrs_anz, temp.Length);
                        }
                        if (FLA_daten == null)
                        {
                            FLA_daten = new string[1];
                        }
                        else if (FLA_daten.Length < FLA_art_nrs.Length)
                        {
                            string[] temp = new string[FLA_daten.Length];
                            Array.Copy(FLA_daten, temp, temp.Length);
                            FLA_daten = new string[temp.Length + 1];
                            Array.Copy(temp, FLA_daten, temp.Length);
                        }
                        if (FLA_b == null)
                        {
                            FLA_b = new double[1];
                        }
                        else if (FLA_b.Length < FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_b.Length];
                            Array.Copy(FLA_b, temp, temp.Length);
                            FLA_b = new double[temp.Length + 1];
                            Array.Copy(temp, FLA_b, temp.Length);
                        }
                        if (FLA_preise == null)
                        {
                            FLA_preise = new double[1];
                        }
                        else if (FLA_preise.Length < FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_preise.Length];
                            Array.Copy(FLA_preise, temp, temp.Length);
                            FLA_preise = new double[temp.Length + 1];
                            Array.Copy(temp, FLA_preise, temp.Length);
                        }
                        if (FLA_gewichte == null)
                        {
                            FLA_gewichte = new double[1];
                        }
                        else if (FLA_gewichte.Length < FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_gewichte.Length];
                            Array.Copy(FLA_gewichte, temp, temp.Length);
                            FLA_gewichte = new double[temp.Length + 1];
                            Array.Copy(temp, FLA_gewichte, temp.Length);
                        }
                        // With a single slot there is no earlier row to search: that slot is the
                        // spare itself, so the else branch fills it directly.
                        if (FLA_art_nrs.Length > 1)
                        {
                            bool found = false;
                            // The bound stops before the last slot, because that slot is the spare
                            // and holds no row yet.
                            for (int y = 0; y < FLA_art_nrs.Length - 1; y++)
                            {
                                // A row matches only when both the article number (a
                                // culture-sensitive String.Compare) and ankerbreite are equal, and
                                // ankerbreite is compared by exact double equality. The same
                                // article with another width starts its own row.
                                if (String.Compare(FLA_art_nrs[y], FLAs[x].art_nr) == 0 && FLA_b[y] == FLAs[x].ankerbreite)
                                {
                                    // The price and weight are not added onto the row. They are
                                    // recomputed as this anchor's unit values times the new count,
                                    // so the row carries the latest matching anchor's unit price.
                                    // Example: preis 2.5 and gewicht 0.1 on the third match give
                                    // count 3, price 7.5 and weight 0.3.
                                    FLA_art_nrs_anz[y]++;
                                    FLA_preise[y] = FLAs[x].preis * FLA_art_nrs_anz[y];
                                    FLA_gewichte[y] = FLAs[x].gewicht * FLA_art_nrs_anz[y];
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                // With no match, the spare slot becomes the newest row with count
                                // 1 and single-unit price and weight. FLA_daten is set only here
                                // and in the else branch below, so later matches keep the first
                                // anchor's result[14].
                                FLA_art_nrs[FLA_art_nrs.Length - 1] = FLAs[x].art_nr;
                                FLA_art_nrs_anz[FLA_art_nrs_anz.Length - 1] = 1;
                                FLA_daten[FLA_daten.Length - 1] = FLAs[x].result[14];
                                FLA_b[FLA_b.Length - 1] = FLAs[x].ankerbreite;
                                FLA_preise[FLA_preise.Length - 1] = FLAs[x].preis;
                                FLA_gewichte[FLA_gewichte.Length - 1] = FLAs[x].gewicht;
                            }
                        }
                        else
                        {
                            // First row of the list, written the same way as a new row above.
                            FLA_art_nrs[FLA_art_nrs.Length - 1] = FLAs[x].art_nr;
                            FLA_art_nrs_anz[FLA_art_nrs_anz.Length - 1] = 1;
                            FLA_daten[FLA_daten.Length - 1] = FLAs[x].result[14];
                            FLA_b[FLA_b.Length - 1] = FLAs[x].ankerbreite;
                            FLA_preise[FLA_preise.Length - 1] = FLAs[x].preis;
                            FLA_gewichte[FLA_gewichte.Length - 1] = FLAs[x].gewicht;
                        }
                        // Shrink rule: if the anchor was added to an existing group, the spare
                        // slot of FLA_art_nrs is still null and is cut off, and the other arrays
                        // are cut back to its length. This restores the state of
                        // having no spare before the next anchor. Example: three equal FLAs first
                        // give [A] with count 1, then [A, null] matched at 0 and trimmed back to
                        // [A] with count 2, then count 3.
                        if (FLA_art_nrs[FLA_art_nrs.Length - 1] == null)
                        {
                            string[] temp = new string[FLA_art_nrs.Length - 1];
                            Array.Copy(FLA_art_nrs, temp, temp.Length);
                            FLA_art_nrs = new string[temp.Length];
                            Array.Copy(temp, FLA_art_nrs, temp.Length);
                        }
                        // When the spare was filled by a new row, no slot is cut here and all six
                        // lengths stay equal.
                        if (FLA_art_nrs_anz.Length > FLA_art_nrs.Length)
                        {
                            int[] temp = new int[FLA_art_nrs_anz.Length - 1];
                            Array.Copy(FLA_art_nrs_anz, temp, temp.Length);
                            FLA_art_nrs_anz = new int[temp.Length];
                            Array.Copy(temp, FLA_art_nrs_anz, temp.Length);
                        }
                        if (FLA_daten.Length > FLA_art_nrs.Length)
                        {
                            string[] temp = new string[FLA_daten.Length - 1];
                            Array.Copy(FLA_daten, temp, temp.Length);
                            FLA_daten = new string[temp.Length];
                            Array.Copy(temp, FLA_daten, temp.Length);
                        }
                        if (FLA_b.Length > FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_b.Length - 1];
                            Array.Copy(FLA_b, temp, temp.Length);
                            FLA_b = new double[temp.Length];
                            Array.Copy(temp, FLA_b, temp.Length);
                        }
                        if (FLA_preise.Length > FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_preise.Length - 1];
                            Array.Copy(FLA_preise, temp, temp.Length);
                            FLA_preise = new double[temp.Length];
                            Array.Copy(temp, FLA_preise, temp.Length);
                        }
                        if (FLA_gewichte.Length > FLA_art_nrs.Length)
                        {
                            double[] temp = new double[FLA_gewichte.Length - 1];
                            Array.Copy(FLA_gewichte, temp, temp.Length);
                            FLA_gewichte = new double[temp.Length];
                            Array.Copy(temp, FLA_gewichte, temp.Length);
                        }
                    }
                }
                // The sum covers every row in FLA_preise, including rows that were already in the
                // arrays when they were passed in. If no valid FLA ever created the arrays and
                // none were passed, nothing is added.
                if (FLA_preise != null)
                {
                    for (int i = 0; i < FLA_preise.Length; i++)
                    {
                        preis = preis + FLA_preise[i];
                    }
                }
            }
            // MSAs use the same grow, search, fill and trim cycle as FLAs. Rows are keyed on
            // article number plus durchmesser, and only MSAs with error 0 are counted.
            if (MSAs != null)
            {
                for (int i = 0; i < MSAs.Length; i++)
                {
                    if (MSAs[i].error == 0)
                    {
                        if (MSA_art_nrs == null)
                        {
                            MSA_art_nrs = new string[1];
                        }
                        else if (MSA_art_nrs[MSA_art_nrs.Length - 1] != null)
                        {
                            string[] temp = new string[MSA_art_nrs.Length];
                            Array.Copy(MSA_art_nrs, temp, temp.Length);
                            MSA_art_nrs = new string[temp.Length + 1];
                            Array.Copy(temp, MSA_art_nrs, temp.Length);
                        }
                        if (MSA_art_nrs_anz == null)
                        {
                            MSA_art_nrs_anz = new int[1];
                        }
                        else if (MSA_art_nrs_anz.Length < MSA_art_nrs.Length)
                        {
                            int[] temp = new int[MSA_art_nrs_anz.Length];
                            Array.Copy(MSA_art_nrs_anz, temp, temp.Length);
                            MSA_art_nrs_anz = new int[temp.Length + 1];
                            Array.Copy(temp, MSA_art_nrs_anz, temp.Length);
                        }
                        if (MSA_daten == null)
                        {
                            MSA_daten = new string[1];
                        }
                        else if (MSA_daten.Length < MSA_art_nrs.Length)
                        {
                            string[] temp = new string[MSA_daten.Length];
                            Array.Copy(MSA_daten, temp, temp.Length);
                            MSA_daten = new string[temp.Length + 1];
                            Array.Copy(temp, MSA_daten, temp.Length);
                        }
                        if (MSA_d == null)
                        {
                            MSA_d = new double[1];
                        }
                        else if (MSA_d.Length < MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_d.Length];
                            Array.Copy(MSA_d, temp, temp.Length);
                            MSA_d = new double[temp.Length + 1];
                            Array.Copy(temp, MSA_d, temp.Length);
                        }
                        if (MSA_preise == null)
                        {
                            MSA_preise = new double[1];
                        }
                        else if (MSA_preise.Length < MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_preise.Length];
                            Array.Copy(MSA_preise, temp, temp.Length);
                            MSA_preise = new double[temp.Length + 1];
                            Array.Copy(temp, MSA_preise, temp.Length);
                        }
                        if (MSA_gewichte == null)
                        {
                            MSA_gewichte = new double[1];
                        }
                        else if (MSA_gewichte.Length < MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_gewichte.Length];
                            Array.Copy(MSA_gewichte, temp, temp.Length);
                            MSA_gewichte = new double[temp.Length + 1];
                            Array.Copy(temp, MSA_gewichte, temp.Length);
                        }
                        if (MSA_art_nrs.Length > 1)
                        {
                            bool found = false;
                            for (int y = 0; y < MSA_art_nrs.Length - 1; y++)
                            {
                                // The durchmesser comparison is exact double equality, so two MSAs
                                // of one article but different diameters form two rows.
                                if (String.Compare(MSA_art_nrs[y], MSAs[i].art_nr) == 0 && MSA_d[y] == MSAs[i].durchmesser)
                                {
                                    MSA_art_nrs_anz[y]++;
                                    // As with FLAs, the total is the current MSA's unit price
                                    // times the new count, not a running sum.
                                    MSA_preise[y] = MSAs[i].preis * MSA_art_nrs_anz[y];
                                    MSA_gewichte[y] = MSAs[i].gewicht * MSA_art_nrs_anz[y];
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                MSA_art_nrs[MSA_art_nrs.Length - 1] = MSAs[i].art_nr;
                                MSA_art_nrs_anz[MSA_art_nrs_anz.Length - 1] = 1;
                                // MSA_daten is taken from result[14] only when a row is created,
                                // so later matches leave it unchanged.
                                MSA_daten[MSA_daten.Length - 1] = MSAs[i].result[14];
                                MSA_d[MSA_d.Length - 1] = MSAs[i].durchmesser;
                                MSA_preise[MSA_preise.Length - 1] = MSAs[i].preis;
                                MSA_gewichte[MSA_gewichte.Length - 1] = MSAs[i].gewicht;
                            }
                        }
                        else
                        {
                            MSA_art_nrs[MSA_art_nrs.Length - 1] = MSAs[i].art_nr;
                            MSA_art_nrs_anz[MSA_art_nrs_anz.Length - 1] = 1;
                            MSA_daten[MSA_daten.Length - 1] = MSAs[i].result[14];
                            MSA_d[MSA_d.Length - 1] = MSAs[i].durchmesser;
                            MSA_preise[MSA_preise.Length - 1] = MSAs[i].preis;
                            MSA_gewichte[MSA_gewichte.Length - 1] = MSAs[i].gewicht;
                        }
                        // This trim drops the spare again when the MSA joined an existing row, so
                        // the next MSA starts with no spare slot.
                        if (MSA_art_nrs[MSA_art_nrs.Length - 1] == null)
                        {
                            string[] temp = new string[MSA_art_nrs.Length - 1];
                            Array.Copy(MSA_art_nrs, temp, temp.Length);
                            MSA_art_nrs = new string[temp.Length];
                            Array.Copy(temp, MSA_art_nrs, temp.Length);
                        }
                        if (MSA_art_nrs_anz.Length > MSA_art_nrs.Length)
                        {
                            int[] temp = new int[MSA_art_nrs_anz.Length - 1];
                            Array.Copy(MSA_art_nrs_anz, temp, temp.Length);
                            MSA_art_nrs_anz = new int[temp.Length];
                            Array.Copy(temp, MSA_art_nrs_anz, temp.Length);
                        }
                        if (MSA_daten.Length > MSA_art_nrs.Length)
                        {
                            string[] temp = new string[MSA_daten.Length - 1];
                            Array.Copy(MSA_daten, temp, temp.Length);
                            MSA_daten = new string[temp.Length];
                            Array.Copy(temp, MSA_daten, temp.Length);
                        }
                        if (MSA_d.Length > MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_d.Length - 1];
                            Array.Copy(MSA_d, temp, temp.Length);
                            MSA_d = new double[temp.Length];
                            Array.Copy(temp, MSA_d, temp.Length);
                        }
                        if (MSA_preise.Length > MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_preise.Length - 1];
                            Array.Copy(MSA_preise, temp, temp.Length);
                            MSA_preise = new double[temp.Length];
                            Array.Copy(temp, MSA_preise, temp.Length);
                        }
                        if (MSA_gewichte.Length > MSA_art_nrs.Length)
                        {
                            double[] temp = new double[MSA_gewichte.Length - 1];
                            Array.Copy(MSA_gewichte, temp, temp.Length);
                            MSA_gewichte = new double[temp.Length];
                            Array.Copy(temp, MSA_gewichte, temp.Length);
                        }
                    }
                }
                // The MSA rows are summed onto the FLA total already in preis.
                if (MSA_preise != null)
                {
                    for (int i = 0; i < MSA_preise.Length; i++)
                    {
                        preis = preis + MSA_preise[i];
                    }
                }
            }
            // SPAs are grouped by article number alone, with no size in the key. Each SPA adds its
            // factor to the count instead of 1, and only SPAs with error 0 are counted.
            if (SPAs != null)
            {
                for (int i = 0; i < SPAs.Length; i++)
                {
                    if (SPAs[i].error == 0)
                    {
                        if (SPA_art_nrs == null)
                        {
                            SPA_art_nrs = new string[1];
                        }
                        else if (SPA_art_nrs[SPA_art_nrs.Length - 1] != null)
                        {
                            string[] temp = new string[SPA_art_nrs.Length];
                            Array.Copy(SPA_art_nrs, temp, temp.Length);
                            SPA_art_nrs = new string[temp.Length + 1];
                            Array.Copy(temp, SPA_art_nrs, temp.Length);
                        }
                        if (SPA_art_nrs_anz == null)
                        {
                            SPA_art_nrs_anz = new int[1];
                        }
                        else if (SPA_art_nrs_anz.Length < SPA_art_nrs.Length)
                        {
                            int[] temp = new int[SPA_art_nrs_anz.Length];
                            Array.Copy(SPA_art_nrs_anz, temp, temp.Length);
                            SPA_art_nrs_anz = new int[temp.Length + 1];
                            Array.Copy(temp, SPA_art_nrs_anz, temp.Length);
                        }
                        if (SPA_daten == null)
                        {
                            SPA_daten = new string[1];
                        }
                        else if (SPA_daten.Length < SPA_art_nrs.Length)
                        {
                            string[] temp = new string[SPA_daten.Length];
                            Array.Copy(SPA_daten, temp, temp.Length);
                            SPA_daten = new string[temp.Length + 1];
                            Array.Copy(temp, SPA_daten, temp.Length);
                        }
                        if (SPA_df == null)
                        {
                            SPA_df = new double[1];
                        }
                        else if (SPA_df.Length < SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_df.Length];
                            Array.Copy(SPA_df, temp, temp.Length);
                            SPA_df = new double[temp.Length + 1];
                            Array.Copy(temp, SPA_df, temp.Length);
                        }
                        if (SPA_preise == null)
                        {
                            SPA_preise = new double[1];
                        }
                        else if (SPA_preise.Length < SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_preise.Length];
                            Array.Copy(SPA_preise, temp, temp.Length);
                            SPA_preise = new double[temp.Length + 1];
                            Array.Copy(temp, SPA_preise, temp.Length);
                        }
                        if (SPA_gewichte == null)
                        {
                            SPA_gewichte = new double[1];
                        }
                        else if (SPA_gewichte.Length < SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_gewichte.Length];
                            Array.Copy(SPA_gewichte, temp, temp.Length);
                            SPA_gewichte = new double[temp.Length + 1];
                            Array.Copy(temp, SPA_gewichte, temp.Length);
                        }
                        if (SPA_art_nrs.Length > 1)
                        {
                            bool found = false;
                            for (int y = 0; y < SPA_art_nrs.Length - 1; y++)
                            {
                                // SPA_df is not part of the match. A row keeps the d of the SPA
                                // that created it, even if later SPAs of the same article have
                                // another d.
                                if (String.Compare(SPA_art_nrs[y], SPAs[i].art_nr) == 0)
                                {
                                    // Example: a first SPA with factor 4 and preis 0.5 makes a row
                                    // with count 4 and price 2.0. A second one of the same article
                                    // with factor 2 raises the count to 6 and the price to 3.0.
                                    SPA_art_nrs_anz[y] += SPAs[i].factor;
                                    SPA_preise[y] = SPAs[i].preis * SPA_art_nrs_anz[y];
                                    SPA_gewichte[y] = SPAs[i].gewicht * SPA_art_nrs_anz[y];
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                SPA_art_nrs[SPA_art_nrs.Length - 1] = SPAs[i].art_nr;
                                // A new row starts with count = factor, and its price and weight
                                // are the unit values times that factor.
                                SPA_art_nrs_anz[SPA_art_nrs_anz.Length - 1] = SPAs[i].factor;
                                SPA_daten[SPA_daten.Length - 1] = SPAs[i].result[14];
                                SPA_df[SPA_df.Length - 1] = SPAs[i].d;
                                // SPA_art_nrs_anz is indexed with the last index of SPA_preise.
                                // The growth step keeps both the same length as SPA_art_nrs, so
                                // this is the same new slot.
                                SPA_preise[SPA_preise.Length - 1] = SPAs[i].preis * SPA_art_nrs_anz[SPA_preise.Length - 1];
                                SPA_gewichte[SPA_gewichte.Length - 1] = SPAs[i].gewicht * SPA_art_nrs_anz[SPA_gewichte.Length - 1];
                            }
                        }
                        else
                        {
                            SPA_art_nrs[SPA_art_nrs.Length - 1] = SPAs[i].art_nr;
                            SPA_art_nrs_anz[SPA_art_nrs_anz.Length - 1] = SPAs[i].factor;
                            SPA_daten[SPA_daten.Length - 1] = SPAs[i].result[14];
                            SPA_df[SPA_df.Length - 1] = SPAs[i].d;
                            SPA_preise[SPA_preise.Length - 1] = SPAs[i].preis * SPA_art_nrs_anz[SPA_art_nrs_anz.Length - 1];
                            SPA_gewichte[SPA_gewichte.Length - 1] = SPAs[i].gewicht * SPA_art_nrs_anz[SPA_art_nrs_anz.Length - 1];
                        }
                        // This uses the same trim as the FLA and MSA blocks: the unused spare slot
                        // is cut, and the companion arrays follow the key array's length.
                        if (SPA_art_nrs[SPA_art_nrs.Length - 1] == null)
                        {
                            string[] temp = new string[SPA_art_nrs.Length - 1];
                            Array.Copy(SPA_art_nrs, temp, temp.Length);
                            SPA_art_nrs = new string[temp.Length];
                            Array.Copy(temp, SPA_art_nrs, temp.Length);
                        }
                        if (SPA_art_nrs_anz.Length > SPA_art_nrs.Length)
                        {
                            int[] temp = new int[SPA_art_nrs_anz.Length - 1];
                            Array.Copy(SPA_art_nrs_anz, temp, temp.Length);
                            SPA_art_nrs_anz = new int[temp.Length];
                            Array.Copy(temp, SPA_art_nrs_anz, temp.Length);
                        }
                        if (SPA_daten.Length > SPA_art_nrs.Length)
                        {
                            string[] temp = new string[SPA_daten.Length - 1];
                            Array.Copy(SPA_daten, temp, temp.Length);
                            SPA_daten = new string[temp.Length];
                            Array.Copy(temp, SPA_daten, temp.Length);
                        }
                        if (SPA_df.Length > SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_df.Length - 1];
                            Array.Copy(SPA_df, temp, temp.Length);
                            SPA_df = new double[temp.Length];
                            Array.Copy(temp, SPA_df, temp.Length);
                        }
                        if (SPA_preise.Length > SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_preise.Length - 1];
                            Array.Copy(SPA_preise, temp, temp.Length);
                            SPA_preise = new double[temp.Length];
                            Array.Copy(temp, SPA_preise, temp.Length);
                        }
                        if (SPA_gewichte.Length > SPA_art_nrs.Length)
                        {
                            double[] temp = new double[SPA_gewichte.Length - 1];
                            Array.Copy(SPA_gewichte, temp, temp.Length);
                            SPA_gewichte = new double[temp.Length];
                            Array.Copy(temp, SPA_gewichte, temp.Length);
                        }
                    }
                }
                // The SPA row prices are added to the running total.
                if (SPA_preise != null)
                {
                    for (int i = 0; i < SPA_preise.Length; i++)
                    {
                        preis = preis + SPA_preise[i];
                    }
                }
            }
            if (VBAs != null)
            {
                // Unlike the other three categories, there is no error check here, so every VBA
                // gets a row or joins one.
                for (int i = 0; i < VBAs.Length; i++)
                {
                    if (VBA_art_nrs == null)
                    {
                        VBA_art_nrs = new string[1];
                    }
                    else if (VBA_art_nrs[VBA_art_nrs.Length - 1] != null)
                    {
                        string[] temp = new string[VBA_art_nrs.Length];
                        Array.Copy(VBA_art_nrs, temp, temp.Length);
                        VBA_art_nrs = new string[temp.Length + 1];
                        Array.Copy(temp, VBA_art_nrs, temp.Length);
                    }
                    if (VBA_art_nrs_anz == null)
                    {
                        VBA_art_nrs_anz = new int[1];
                    }
                    else if (VBA_art_nrs_anz.Length < VBA_art_nrs.Length)
                    {
                        int[] temp = new int[VBA_art_nrs_anz.Length];
                        Array.Copy(VBA_art_nrs_anz, temp, temp.Length);
                        VBA_art_nrs_anz = new int[temp.Length + 1];
                        Array.Copy(temp, VBA_art_nrs_anz, temp.Length);
                    }
                    if (VBA_daten == null)
                    {
                        VBA_daten = new string[1];
                    }
                    else if (VBA_daten.Length < VBA_art_nrs.Length)
                    {
                        string[] temp = new string[VBA_daten.Length];
                        Array.Copy(VBA_daten, temp, temp.Length);
                        VBA_daten = new string[temp.Length + 1];
                        Array.Copy(temp, VBA_daten, temp.Length);
                    }
                    if (VBA_d == null)
                    {
                        VBA_d = new double[1];
                    }
                    else if (VBA_d.Length < VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_d.Length];
                        Array.Copy(VBA_d, temp, temp.Length);
                        VBA_d = new double[temp.Length + 1];
                        Array.Copy(temp, VBA_d, temp.Length);
                    }
                    if (VBA_preise == null)
                    {
                        VBA_preise = new double[1];
                    }
                    else if (VBA_preise.Length < VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_preise.Length];
                        Array.Copy(VBA_preise, temp, temp.Length);
                        VBA_preise = new double[temp.Length + 1];
                        Array.Copy(temp, VBA_preise, temp.Length);
                    }
                    if (VBA_gewichte == null)
                    {
                        VBA_gewichte = new double[1];
                    }
                    else if (VBA_gewichte.Length < VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_gewichte.Length];
                        Array.Copy(VBA_gewichte, temp, temp.Length);
                        VBA_gewichte = new double[temp.Length + 1];
                        Array.Copy(temp, VBA_gewichte, temp.Length);
                    }
                    if (VBA_art_nrs.Length > 1)
                    {
                        bool found = false;
                        for (int y = 0; y < VBA_art_nrs.Length - 1; y++)
                        {
                            // VBA rows are keyed on article number plus d, with d compared by
                            // exact double equality.
                            if (String.Compare(VBA_art_nrs[y], VBAs[i].art_nr) == 0 && VBA_d[y] == VBAs[i].d)
                            {
                                // The count grows by the number of xVerbAnker entries of this VBA,
                                // not by one.
                                VBA_art_nrs_anz[y] += VBAs[i].xVerbAnker.Length;
                                // preis already holds all pieces of one VBA, so the group
                                // price is the single needle's price times the count.
                                VBA_preise[y] = VBAs[i].preis_einzeln * VBA_art_nrs_anz[y];
                                // Example: a row started by a VBA with 3 entries, preis 3.6,
                                // preis_einzeln 1.2 and gewicht 0.2 has count 3, price 3.6 and
                                // weight 0.6. A matching VBA with 2 entries raises it to count 5,
                                // price 6.0 and weight 1.0.
                                VBA_gewichte[y] = VBAs[i].gewicht * VBA_art_nrs_anz[y];
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            VBA_art_nrs[VBA_art_nrs.Length - 1] = VBAs[i].art_nr;
                            // A new row starts with the count of xVerbAnker entries. Its price is
                            // preis taken whole, while its weight is gewicht times that count.
                            VBA_art_nrs_anz[VBA_art_nrs_anz.Length - 1] = VBAs[i].xVerbAnker.Length;
                            // VBA_daten comes from result[14] only when a row is created.
                            VBA_daten[VBA_daten.Length - 1] = VBAs[i].result[14];
                            VBA_d[VBA_d.Length - 1] = VBAs[i].d;
                            VBA_preise[VBA_preise.Length - 1] = VBAs[i].preis;
                            VBA_gewichte[VBA_gewichte.Length - 1] = VBAs[i].gewicht * VBA_art_nrs_anz[VBA_gewichte.Length - 1];
                        }
                    }
                    else
                    {
                        VBA_art_nrs[VBA_art_nrs.Length - 1] = VBAs[i].art_nr;
                        // A VBA with an empty xVerbAnker array gives a count of 0.
                        VBA_art_nrs_anz[VBA_art_nrs_anz.Length - 1] = VBAs[i].xVerbAnker.Length;
                        VBA_daten[VBA_daten.Length - 1] = VBAs[i].result[14];
                        VBA_d[VBA_d.Length - 1] = VBAs[i].d;
                        VBA_preise[VBA_preise.Length - 1] = VBAs[i].preis;
                        VBA_gewichte[VBA_gewichte.Length - 1] = VBAs[i].gewicht * VBA_art_nrs_anz[VBA_art_nrs_anz.Length - 1];
                    }
                    // Same spare-slot trim as in the other categories, applied after each VBA.
                    if (VBA_art_nrs[VBA_art_nrs.Length - 1] == null)
                    {
                        string[] temp = new string[VBA_art_nrs.Length - 1];
                        Array.Copy(VBA_art_nrs, temp, temp.Length);
                        VBA_art_nrs = new string[temp.Length];
                        Array.Copy(temp, VBA_art_nrs, temp.Length);
                    }
                    if (VBA_art_nrs_anz.Length > VBA_art_nrs.Length)
                    {
                        int[] temp = new int[VBA_art_nrs_anz.Length - 1];
                        Array.Copy(VBA_art_nrs_anz, temp, temp.Length);
                        VBA_art_nrs_anz = new int[temp.Length];
                        Array.Copy(temp, VBA_art_nrs_anz, temp.Length);
                    }
                    if (VBA_daten.Length > VBA_art_nrs.Length)
                    {
                        string[] temp = new string[VBA_daten.Length - 1];
                        Array.Copy(VBA_daten, temp, temp.Length);
                        VBA_daten = new string[temp.Length];
                        Array.Copy(temp, VBA_daten, temp.Length);
                    }
                    if (VBA_d.Length > VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_d.Length - 1];
                        Array.Copy(VBA_d, temp, temp.Length);
                        VBA_d = new double[temp.Length];
                        Array.Copy(temp, VBA_d, temp.Length);
                    }
                    if (VBA_preise.Length > VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_preise.Length - 1];
                        Array.Copy(VBA_preise, temp, temp.Length);
                        VBA_preise = new double[temp.Length];
                        Array.Copy(temp, VBA_preise, temp.Length);
                    }
                    if (VBA_gewichte.Length > VBA_art_nrs.Length)
                    {
                        double[] temp = new double[VBA_gewichte.Length - 1];
                        Array.Copy(VBA_gewichte, temp, temp.Length);
                        VBA_gewichte = new double[temp.Length];
                        Array.Copy(temp, VBA_gewichte, temp.Length);
                    }
                }
                // The VBA row prices complete the list total before the extra anchors are added.
                if (VBA_preise != null)
                {
                    for (int i = 0; i < VBA_preise.Length; i++)
                    {
                        preis = preis + VBA_preise[i];
                    }
                }
            }
            // Extra VBAON anchors, the kernel's and the user's, are priced at the per-piece price
            // of the first VBA, and no list line is created for them.
            // Example: 5 extra anchors at 1.20 add 6.00.
            if (VBAONs != null && VBAs != null)
            {
                preis = preis + VBAs[0].preis_einzeln * VBAONs.Length;
            }
            // VBAONKs is the array that newVBAONK and delVBAONK maintain. delVBAONK sets it to
            // null when its last entry is removed, so then nothing is added here. Nothing is added
            // either when VBAs is null.
            if (VBAONKs != null && VBAs != null)
            {
                preis = preis + VBAs[0].preis_einzeln * VBAONKs.Length;
            }
        }

        /// <summary>
        /// Places one extra VBAON anchor where the mouse is, appends it to VBAONKs and redraws that
        /// layer. The next ArtNr call prices it through VBAONKs.Length.
        /// </summary>
        public void newVBAONK(Point mPos)
        {
            // The mouse position is converted through Conv2CoordX and Conv2CoordY, and the new
            // VBAON receives the converted values, not the raw pixel values.
            double x = Conv2CoordX(mPos.X);
            double y = Conv2CoordY(mPos.Y);
            if (VBAONKs == null)
            {
                VBAONKs = new VBAON[1];
                // The first anchor creates a one-element array. The str and spr fields are passed
                // unchanged to every new VBAON.
                VBAONKs[VBAONKs.Length - 1] = new VBAON(str, spr, x, y);
            }
            else
            {
                // The old array is kept in tempVBAONK and its references are copied into an array
                // one longer. The new anchor goes last, so the array keeps the order of placement.
                VBAON[] tempVBAONK = VBAONKs;
                VBAONKs = new VBAON[tempVBAONK.Length + 1];
                for (int i = 0; i < tempVBAONK.Length; i++)
                {
                    VBAONKs[i] = tempVBAONK[i];
                }
                VBAONKs[VBAONKs.Length - 1] = new VBAON(str, spr, x, y);
            }
            // The whole VBAONKs array is passed for redrawing after every addition.
            draw.DrawVBAONKsUpdate(VBAONKs);
        }

        /// <summary>
        /// Removes the anchor at index nearPointVBAONK from VBAONKs and redraws that layer. VBAONKs
        /// must be non-null here. nearPointVBAONK must be a valid index, otherwise d reaches the
        /// end of tempVBAONK while copying.
        /// </summary>
        public void delVBAONK()
        {
            // The target array is one shorter, because exactly one entry is skipped.
            VBAON[] tempVBAONK = new VBAON[VBAONKs.Length - 1];
            int c = 0;
            int d = 0;
            // c walks the old array and d the new one; d advances only for kept entries. Example:
            // with 3 anchors and nearPointVBAONK 1, entries 0 and 2 go to slots 0 and 1.
            while (c < VBAONKs.Length)
            {
                if (c != nearPointVBAONK)
                {
                    tempVBAONK[d] = VBAONKs[c];
                    d++;
                }
                c++;
            }
            // The kept references are copied again into a fresh array of the same length, which
            // then becomes VBAONKs.
            VBAONKs = new VBAON[tempVBAONK.Length];
            for (int i = 0; i < VBAONKs.Length; i++)
            {
                VBAONKs[i] = tempVBAONK[i];
            }
            // An empty result is turned back into null. ArtNr then adds no extra-anchor price for
            // it, and newVBAONK starts a new one-element array.
            if (VBAONKs.Length == 0)
            {
                VBAONKs = null;
            }
            // After the last anchor is removed, the draw update receives null rather than an empty
            // array.
            draw.DrawVBAONKsUpdate(VBAONKs);
        }
    }
}

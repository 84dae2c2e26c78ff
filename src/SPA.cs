/*
 * Picks a sandwich anchor for one anchor point, prices it and formats the result. It takes the
 * point's three loads, its distance e to a fixed point, the insulation thickness and a concrete
 * code, tries the built-in resistance tables in a fixed order, and keeps the first table that
 * carries the loads with one or two anchors. The full constructors run a fixed chain:
 * CalcStabtragAnker uses FindSPA to set type, code d, factor and length; ReadList loads
 * Preisliste_SPA.csv into parallel arrays; FindArtNr rounds the length to a catalog height and
 * looks up article number, price and weight; StringFormat and StringBewehrung build the localized
 * texts. The methods pass results through instance fields rather than return values, so the call
 * order matters. ChangeLength and CalcNewE rerun parts of the chain and rely on price arrays
 * loaded earlier.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Sandwichanker
{
    public class SPA
    {

        /// <summary>
        /// Every text lookup reads str[row][spr], using rows 627 to 646 and 669. Each of those rows
        /// therefore needs an entry for the language index held in spr.
        /// </summary>
        string[][] str;                 // Array für die Texte

        int spr = 1;                    // Sprache (0 := Deutsch, 1 := Englisch, 2 := Französisch, 3 := Italienisch, 4 := Holländisch, 5 := Polnisch, 6 := Spanisch)

        /// <summary>
        /// Resistances of the table row that fitted, already multiplied by factor and possibly
        /// shifted between V and the horizontal pair by FindSPA. They stay double.MaxValue while no
        /// table fits.
        /// </summary>
        public double F_HZRd;
        public double F_HDRd;
        public double F_VRd;
        /// <summary>
        /// Loads compared against the resistances above. FindSPA rounds its own copies to two
        /// decimals before comparing, but these fields keep the values that StringFormat prints.
        /// </summary>
        public double F_HZEd;
        public double F_HDEd;
        public double F_VEd;

        /// <summary>
        /// Distance between the anchor and the fixed point. The anker-array constructor and
        /// CalcNewE round it to a whole number; the other full constructors set it to 0. A value of
        /// 401 or more ends the search with error 2.
        /// </summary>
        public double e;
        /// <summary>
        /// Allowed distance of the chosen table row, which is the spa*_emax entry times 100. It is
        /// only written when FindSPA succeeds, so a new object keeps 0 after a failed search.
        /// </summary>
        public double e_max;

        public double x;
        public double y;

        /// <summary>
        /// Anchor type 1 or 2, taken from the table that fitted, and 0 while none has. It becomes
        /// the first number of the article number.
        /// </summary>
        public int spa;
        /// <summary>
        /// Code 5, 6, 8 or 10 matching the suffix of the fitting table. It is written into the
        /// article number and into result[14].
        /// </summary>
        public int d;

        /// <summary>
        /// Insulation thickness. FindSPA multiplies it by 10 and matches it against the spa*_a_*
        /// row labels, so 5 selects the row labelled 50.
        /// </summary>
        public double daemmschicht;
        /// <summary>
        /// Largest catalog height that FindArtNr may pick; double.MaxValue sets no limit.
        /// </summary>
        public double sandwichdicke = double.MaxValue;
        /// <summary>
        /// Concrete code: 0 reads table columns 0 to 2 and 1 reads columns 3 to 5. With any other
        /// value no table can fit.
        /// </summary>
        public int beton;
        /// <summary>
        /// Anchor length. CalcStabtragAnker computes it from the insulation and multiplies it by
        /// 10, then FindArtNr raises it to an allowed catalog height.
        /// </summary>
        public double length;
        /// <summary>
        /// Number of anchors per point, 1 or 2. FindSPA multiplies the table resistances by it, and
        /// StringBewehrung multiplies the reinforcement counts by it.
        /// </summary>
        public int factor = 1;

        /// <summary>
        /// Twice the unrounded length minus 3 (minus 4 for the 10 types), times 10. It is taken
        /// before FindArtNr raises the length to a catalog height.
        /// </summary>
        public double laenge;
        public double breite;
        public double breite_ges;

        /// <summary>
        /// Reinforcement bar counts per anchor: 1 for SPA 1 and 2 for SPA 2. They, together with
        /// the bar lengths and diameters below, are used only to build the StringBewehrung text.
        /// </summary>
        public int bew_vors;
        public int bew_trags;

        public int bew_vors_laenge;
        public int bew_vors_d;

        public int bew_trags_laenge;
        public int bew_trags_d;

        public Point coords;

        /// <summary>
        /// double.MaxValue means no price or weight was found; StringFormat then prints the
        /// str[642] text instead of a price.
        /// </summary>
        public double preis = double.MaxValue;
        public double gewicht = double.MaxValue;

        /// <summary>
        /// Localized reinforcement text built by StringBewehrung.
        /// </summary>
        public string bewehrung;
        /// <summary>
        /// Built article number, or the str[645] text when the price list has no such entry.
        /// </summary>
        public string art_nr;
        /// <summary>
        /// The 17 display fields produced by StringFormat.
        /// </summary>
        public string[] result;

        /// <summary>
        /// Parallel arrays read from Preisliste_SPA.csv, with one slot per file line. Slot 0 holds
        /// the header placeholder, and skipped lines leave their slots null or 0.
        /// </summary>
        public string[] art_nrs_spa;
        public double[] durchmesser;
        public double[] laengen;
        public double[] preise;
        public double[] gewichte;

        public int number;              // Ankerzahl der SPA-Tabelle
        /// <summary>
        /// CalcStabtragAnker also sets int.MaxValue when e is in range but no table carries the
        /// loads.
        /// </summary>
        public int error;               // Fehlercode (0 := Kein Fehler, 2 := e zu gross)
        public int nadel;

        /// <summary>
        /// True when anker[0] is 3, or when the rotated flag passed in is non-zero.
        /// </summary>
        public bool rotated;
        /// <summary>
        /// Set when the computed e is 0, or taken from the fp flag; the copy constructor always
        /// sets it.
        /// </summary>
        public bool fp;
        public bool changed;

        public int aptype;


        // Spa-Tabellen   SPA 1 Typ

        internal static double[,] spa1_5
            = {{5.3, 1.77, 1.77, 6.55, 3.32, 2.18},
                {5.3, 1.77, 1.77, 5.67, 3.87, 1.89},
                {4.89, 2.18, 1.63, 4.89, 4.35, 1.63},
                {4.27, 2.8, 1.42, 4.27, 4.74, 1.42},
                {3.71, 3.36, 1.24, 3.71, 5.09, 1.24},
                {3.25, 3.82, 1.08, 3.25, 5.38, 1.08},
                {2.85, 4.22, 0.95, 2.85, 5.63, 0.95},
                {2.66, 4.41, 0.89, 2.66, 5.74, 0.89},
                {2.62, 4.45, 0.87, 2.62, 5.77, 0.87},
                {2.31, 4.76, 0.77, 2.31, 5.96, 0.77},
                {2.05, 5.02, 0.68, 2.05, 6.12, 0.68},
                {1.84, 5.23, 0.61, 1.84, 6.26, 0.61},
                {1.65, 5.42, 0.55, 1.65, 6.38, 0.55}};

        /// <summary>
        /// Row labels for spa1_5: each entry is the insulation thickness times 10 that the same
        /// table row belongs to. FindSPA needs an exact match, so a value such as 55 fits no row.
        /// The table columns are the V, HZ and HD resistances for beton 0, followed by the same
        /// three for beton 1.
        /// </summary>
        internal static double[] spa1_a_5 = { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150 };
        /// <summary>
        /// Per-row limit for e in hundreds. FindSPA compares e against entry * 100 + 1, so the 1.29
        /// at row 50 allows e up to 130.
        /// </summary>
        internal static double[] spa1_emax_5 = { 0.57, 0.90, 1.29, 1.76, 2.29, 2.9, 3.58, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa1_6
            = {{8.94, 1.86, 1.86, 8.94, 1.86, 1.86},
                {8.94, 1.86, 1.86, 8.94, 1.86, 1.86},
                {7.97, 2.47, 2.47, 7.97, 2.47, 2.47},
                {7.05, 3.05, 2.35, 7.05, 3.05, 2.35},
                {6.31, 3.51, 2.10, 6.31, 3.51, 2.10},
                {5.58, 3.97, 1.86, 5.58, 3.97, 1.86},
                {4.97, 4.35, 1.66, 4.97, 4.35, 1.66},
                {4.49, 4.65, 1.50, 4.49, 4.65, 1.50},
                {4.32, 4.75, 1.44, 4.32, 4.75, 1.44},
                {4.30, 4.77, 1.43, 4.30, 4.77, 1.43},
                {3.85, 5.04, 1.28, 3.85, 5.04, 1.28},
                {3.47, 5.28, 1.16, 3.47, 5.28, 1.16},
                {3.14, 5.49, 1.05, 3.14, 5.49, 1.05},
                {2.85, 5.67, 0.95, 2.85, 5.67, 0.95},
                {2.60, 5.83, 0.87, 2.60, 5.83, 0.87},
                {2.38, 5.97, 0.79, 2.38, 5.97, 0.79},
                {2.18, 6.09, 0.73, 2.18, 6.09, 0.73},
                {2.01, 6.19, 0.67, 2.01, 6.19, 0.67}};

        /// <summary>
        /// spa1_6 covers rows 30 to 200, further than the 150 reached by spa1_5.
        /// </summary>
        internal static double[] spa1_a_6 = { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200 };
        internal static double[] spa1_emax_6 = { 0.53, 0.81, 1.15, 1.55, 2.01, 2.53, 3.11, 3.75, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa1_8
            = {{10.68, 2.13, 2.13, 11.03, 1.95, 1.95},
                {10.68, 2.13, 2.13, 11.03, 1.95, 1.95},
                {10.55, 2.20, 2.20, 10.55, 2.20, 2.20},
                {9.72, 2.64, 2.64, 9.72, 2.64, 2.64},
                {9.07, 2.99, 2.99, 9.07, 2.99, 2.99},
                {9.12, 2.96, 2.96, 9.12, 2.96, 2.96},
                {9.03, 3.01, 3.01, 9.03, 3.01, 3.01},
                {8.33, 3.38, 2.78, 8.33, 3.38, 2.78},
                {7.64, 3.74, 2.55, 7.64, 3.74, 2.55},
                {7.04, 4.06, 2.35, 7.04, 4.06, 2.35},
                {6.50, 4.35, 2.17, 6.50, 4.35, 2.17},
                {6.01, 4.61, 2.00, 6.01, 4.61, 2.00},
                {5.58, 4.84, 1.86, 5.58, 4.84, 1.86},
                {5.19, 5.04, 1.73, 5.19, 5.04, 1.73},
                {4.83, 5.23, 1.61, 4.83, 5.23, 1.61},
                {4.51, 5.40, 1.50, 4.51, 5.40, 1.50},
                {4.23, 5.55, 1.41, 4.23, 5.55, 1.41},
                {3.96, 5.69, 1.32, 3.96, 5.69, 1.32}};

        /// <summary>
        /// Rows start at 80, so thinner insulation can never select an 8 type.
        /// </summary>
        internal static double[] spa1_a_8 = { 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250 };
        internal static double[] spa1_emax_8 = { 2.06, 2.52, 3.01, 3.56, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa1_10
            = {{11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {11.03, 1.95, 1.95, 11.03, 1.95, 1.95},
                {10.48, 2.24, 2.24, 10.48, 2.24, 2.24},
                {9.84, 2.58, 2.58, 9.84, 2.58, 2.58},
                {9.25, 2.89, 2.89, 9.25, 2.89, 2.89},
                {8.71, 3.18, 2.90, 8.71, 3.18, 2.90},
                {8.22, 3.44, 2.74, 8.22, 3.44, 2.74},
                {7.77, 3.68, 2.59, 7.77, 3.68, 2.59},
                {7.35, 3.90, 2.45, 7.35, 3.90, 2.45},
                {6.96, 4.10, 2.32, 6.96, 4.10, 2.32},
                {6.60, 4.29, 2.20, 6.60, 4.29, 2.20}};

        /// <summary>
        /// Rows run from 150 to 300 with the limit 4 in every row, so any e below 401 passes this
        /// table's distance check.
        /// </summary>
        internal static double[] spa1_a_10 = { 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300 };
        internal static double[] spa1_emax_10 = { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

        // Spa-Tabellen   SPA 2 Typ

        internal static double[,] spa2_5
            = {{13.10, 4.70, 4.37, 13.10, 4.70, 4.37},
                {11.34, 5.76, 3.78, 11.34, 5.76, 3.78},
                {9.79, 6.69, 3.26, 9.79, 6.69, 3.26},
                {8.54, 7.44, 2.85, 8.54, 7.44, 2.85},
                {7.42, 8.11, 2.47, 7.42, 8.11, 2.47},
                {6.51, 8.66, 2.17, 6.51, 8.66, 2.17},
                {5.71, 9.14, 1.90, 5.71, 9.14, 1.90},
                {5.33, 9.37, 1.78, 5.33, 9.37, 1.78},
                {5.24, 9.42, 1.75, 5.24, 9.42, 1.75},
                {4.63, 9.79, 1.54, 4.63, 9.79, 1.54},
                {4.11, 10.10, 1.37, 4.11, 10.10, 1.37},
                {3.67, 10.36, 1.22, 3.67, 10.36, 1.22},
                {3.30, 10.59, 1.10, 3.30, 10.59, 1.10}};

        /// <summary>
        /// SPA 2 tables use the same row labels and e limits as the SPA 1 table with the same
        /// suffix, and they are the only ones tried with factor 2.
        /// </summary>
        internal static double[] spa2_a_5 = { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150 };
        internal static double[] spa2_emax_5 = { 0.57, 0.9, 1.29, 1.76, 2.29, 2.9, 3.58, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa2_6
            = {{15.01, 3.95, 3.95, 16.16, 3.25, 3.25},
                {15.01, 3.95, 3.95, 16.16, 3.25, 3.25},
                {15.01, 3.95, 3.95, 15.95, 3.38, 3.38},
                {14.09, 4.50, 4.50, 14.09, 4.50, 4.50},
                {12.62, 5.39, 4.21, 12.62, 5.39, 4.21},
                {11.16, 6.28, 3.72, 11.16, 6.28, 3.72},
                {9.94, 7.01, 3.31, 9.94, 7.01, 3.31},
                {8.97, 7.60, 2.99, 8.97, 7.60, 2.99},
                {8.63, 7.80, 2.88, 8.63, 7.80, 2.88},
                {8.59, 7.82, 2.86, 8.59, 7.82, 2.86},
                {7.71, 8.36, 2.57, 7.71, 8.36, 2.57},
                {6.94, 8.83, 2.31, 6.94, 8.83, 2.31},
                {6.27, 9.23, 2.09, 6.27, 9.23, 2.09},
                {5.70, 9.57, 1.90, 5.70, 9.57, 1.90},
                {5.19, 9.88, 1.73, 5.19, 9.88, 1.73},
                {4.75, 10.14, 1.58, 4.75, 10.14, 1.58},
                {4.37, 10.38, 1.46, 4.37, 10.38, 1.46},
                {4.02, 10.59, 1.34, 4.02, 10.59, 1.34}};

        internal static double[] spa2_a_6 = { 30, 40, 50, 60, 70, 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200 };
        internal static double[] spa2_emax_6 = { 0.53, 0.81, 1.15, 1.55, 2.01, 2.53, 3.11, 3.75, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa2_8
            = {{15.01, 5, 5, 18.26, 4.12, 4.12},
                {15.01, 5, 5, 18.26, 4.12, 4.12},
                {15.01, 5, 5, 18.26, 4.12, 4.12},
                {15.01, 5, 5, 18.26, 4.12, 4.12},
                {15.01, 5, 5, 18.13, 4.19, 4.19},
                {15.01, 5, 5, 18.23, 4.13, 4.13},
                {15.01, 5, 5, 18.06, 4.23, 4.23},
                {15.01, 5, 5, 16.65, 4.98, 4.98},
                {15.01, 5, 5, 15.29, 5.71, 5.10},
                {14.07, 5.94, 4.69, 14.07, 6.36, 4.69},
                {12.99, 6.94, 4.33, 12.99, 6.94, 4.33},
                {12.02, 7.46, 4.01, 12.02, 7.46, 4.01},
                {11.15, 7.93, 3.72, 11.15, 7.93, 3.72},
                {10.37, 8.35, 3.46, 10.37, 8.35, 3.46},
                {9.67, 8.73, 3.22, 9.67, 8.73, 3.22},
                {9.03, 9.07, 3.01, 9.03, 9.07, 3.01},
                {8.45, 9.38, 2.82, 8.45, 9.38, 2.82},
                {7.93, 9.66, 2.64, 7.93, 9.66, 2.64}};

        internal static double[] spa2_a_8 = { 80, 90, 100, 110, 120, 130, 140, 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250 };
        internal static double[] spa2_emax_8 = { 2.06, 2.52, 3.01, 3.56, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };

        internal static double[,] spa2_10
            = {{16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 19.45, 3.48, 3.48},
                {16.05, 5.30, 5.30, 18.50, 3.99, 3.99},
                {16.05, 5.30, 5.30, 17.43, 4.56, 4.56},
                {16.05, 5.30, 5.30, 16.44, 5.09, 5.09},
                {15.53, 5.58, 5.18, 15.53, 5.58, 5.18},
                {14.69, 6.03, 4.90, 14.69, 6.03, 4.90},
                {13.92, 6.45, 4.64, 13.92, 6.45, 4.64},
                {13.20, 6.83, 4.40, 13.20, 6.83, 4.40}};

        internal static double[] spa2_a_10 = { 150, 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280, 290, 300 };
        internal static double[] spa2_emax_10 = { 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4 };


        /// <summary>
        /// Catalog heights searched in order by FindArtNr. Heights 160 to 260 appear twice; since
        /// the loop stops at the first fit, the second run only matters for lengths above 260.
        /// </summary>
        private double[] spa_height_list = { 160, 180, 200, 220, 240, 260, 160, 180, 200, 220, 240, 260, 280, 300, 320, 340, 360, 380, 400 };

        private string[] art_nrs = { "SPA-1-5-160-A4", "SPA-1-5-180-A4", "SPA-1-6-160-A4", "SPA-1-6-180-A4", "SPA-1-6-200-A4", "SPA-1-6-220-A4", "SPA-1-6-240-A4", "SPA-1-6-260-A4", "SPA-1-8-220-A4", "SPA-1-8-240-A4", "SPA-1-8-260-A4", "SPA-1-8-280-A4", "SPA-1-8-300-A4", "SPA-1-8-320-A4", "SPA-1-10-340-A4", "SPA-1-10-360-E", "SPA-2-5-160-A4", "SPA-2-5-180-A4", "SPA-2-6-160-A4", "SPA-2-6-180-A4", "SPA-2-6-200-A4", "SPA-2-6-220-A4", "SPA-2-6-240-A4", "SPA-2-6-260-A4", "SPA-2-8-220-A4", "SPA-2-8-240-A4", "SPA-2-8-260-A4", "SPA-2-8-280-A4", "SPA-2-8-300-A4", "SPA-2-8-320-A4", "SPA-2-10-340-E", "SPA-2-10-360-E" };

        /// <summary>
        /// Creates an object without running any calculation; fp is false and the other fields keep
        /// their defaults.
        /// </summary>
        public SPA(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
            fp = false;
        }

        /// <summary>
        /// Stores the position, loads and type and runs no calculation, so spa, length, art_nr and
        /// result stay unset.
        /// </summary>
        public SPA(string[][] str, int spr, double x, double y, double F_VEd, double F_HZEd, double F_HDEd, int atype)
        {
            this.str = str;
            this.spr = spr;
            this.x = x;
            this.y = y;
            this.F_VEd = F_VEd;
            this.F_HZEd = F_HZEd;
            this.F_HDEd = F_HDEd;
            changed = true;
            aptype = atype;
        }

        /// <summary>
        /// Runs the full calculation for one anchor row. anker[0] is the type (3 means rotated),
        /// anker[1] and anker[2] are the position, and anker[4] to anker[6] are the loads V, HZ and
        /// HD. anker[3] is read into e but is replaced at once by the distance to the fixed point.
        /// </summary>
        public SPA(string[][] str, int spr, double[] anker, double fp_X, double fp_Y, int dickeIndex, double daemmschichtdicke, double sandwichdicke, int beton, int number)
        {
            // SPA für Stabtraganker nach ETA 04/0011 und ZTV EN 1090-2 berechnen
            this.str = str;
            this.spr = spr;
            this.number = number;
            this.beton = beton;
            daemmschicht = daemmschichtdicke;
            this.sandwichdicke = sandwichdicke;
            F_HZRd = double.MaxValue;
            F_HDRd = double.MaxValue;
            F_HZEd = double.MaxValue;
            F_HDEd = double.MaxValue;
            F_VRd = double.MaxValue;
            F_VEd = double.MaxValue;
            if (anker[0] == 3) rotated = true;
            else rotated = false;
            aptype = (int)anker[0];
            x = anker[1];
            y = anker[2];
            e = anker[3];
            F_VEd = anker[4];
            F_HZEd = anker[5];
            F_HDEd = anker[6];
            spa = 0;
            // Euclidean distance rounded to a whole number. Example: an anchor at (300, 400) and a
            // fixed point at (0, 0) give 500, which is 401 or more, so CalcStabtragAnker sets
            // error 2.
            e = Math.Round(Math.Sqrt(Math.Pow(fp_X - anker[1], 2) + Math.Pow(fp_Y - anker[2], 2)), 0);
            if (e == 0) fp = true;
            error = 0;
            // Order matters here. CalcStabtragAnker sets spa, d and length, and ReadList fills the
            // price arrays. FindArtNr needs both to build the article number and fetch price and
            // weight, and StringFormat then reads preis.
            CalcStabtragAnker(fp_X, fp_Y, daemmschichtdicke, beton);
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Rebuilds an anchor from stored values and turns the int flags into bools (0 is false,
        /// anything else true). e is set to 0, so the distance limit of a table row never rejects
        /// it.
        /// </summary>
        public SPA(string[][] str, int spr, double x, double y, double F_VEd, double F_HZEd, double F_HDEd, int rotated, int fp, int changed, int type, int number, double length, int dicke, double daemmung, double sandwichdicke, int beton)
        {
            // SPA für Stabtraganker nach ETA 04/0011 und ZTV EN 1090-2 berechnen
            this.str = str;
            this.spr = spr;
            this.number = number;
            this.beton = beton;
            daemmschicht = daemmung;
            this.sandwichdicke = sandwichdicke;
            F_HZRd = double.MaxValue;
            F_HDRd = double.MaxValue;
            F_HZEd = double.MaxValue;
            F_HDEd = double.MaxValue;
            F_VRd = double.MaxValue;
            F_VEd = double.MaxValue;
            if (rotated == 0) this.rotated = false;
            else this.rotated = true;
            if (changed == 0) this.changed = false;
            else this.changed = true;
            if (fp == 0) this.fp = false;
            else this.fp = true;
            this.x = x;
            this.y = y;
            this.F_VEd = F_VEd;
            this.F_HZEd = F_HZEd;
            this.F_HDEd = F_HDEd;
            spa = 0;
            e = 0;
            error = 0;
            CalcStabtragAnker(x, y, daemmschicht, beton);
            // The stored length replaces the computed one before FindArtNr, which still raises it
            // to a catalog height. laenge keeps the value derived from the computed length.
            this.length = length;
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Copies loads, insulation, concrete, number and length from sSPA and takes the position
        /// from sAP. Because e is forced to 0, the object is always marked as a fixed-point anchor
        /// and the e limits never reject a table.
        /// </summary>
        public SPA(string[][] str, int spr, AP sAP, SPA sSPA)
        {
            // SPA für Stabtraganker nach ETA 04/0011 und ZTV EN 1090-2 berechnen
            this.str = str;
            this.spr = spr;
            number = sSPA.number;
            beton = sSPA.beton;

            daemmschicht = sSPA.daemmschicht;
            sandwichdicke = sSPA.sandwichdicke;
            changed = true;
            F_HZRd = double.MaxValue;
            F_HDRd = double.MaxValue;
            F_HZEd = double.MaxValue;
            F_HDEd = double.MaxValue;
            F_VRd = double.MaxValue;
            F_VEd = double.MaxValue;
            rotated = sSPA.rotated;
            x = sAP.x;
            y = sAP.y;
            F_VEd = sSPA.F_VEd;
            F_HZEd = sSPA.F_HZEd;
            F_HDEd = sSPA.F_HDEd;
            spa = 0;
            e = 0;
            if (e == 0) fp = true;
            error = 0;
            CalcStabtragAnker(x, y, daemmschicht, beton);
            length = sSPA.length;
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Sets a new length and rebuilds article number, price, weight and texts without rerunning
        /// the table search, so spa and the resistances stay as they were. FindArtNr still raises
        /// the value to a catalog height, for example 205 to 220.
        /// </summary>
        public void ChangeLength(double newLength)
        {
            length = newLength;
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Recomputes e for a new fixed point and reruns the table search, using the price arrays
        /// that an earlier ReadList loaded.
        /// </summary>
        public void CalcNewE(double fp_X, double fp_Y)
        {
            double oldLength = length;
            e = Math.Round(Math.Sqrt(Math.Pow(fp_X - x, 2) + Math.Pow(fp_Y - y, 2)), 0);
            CalcStabtragAnker(fp_X, fp_Y, daemmschicht, beton);
            FindArtNr();
            // FindArtNr has already built art_nr, price and weight from the newly computed length.
            // The previous length is then restored, and that is the length result[14] shows.
            length = oldLength;
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Walks the tables in a fixed order and stops at the first one that fits. With factor 1 it
        /// tries the four SPA 1 tables (5, 6, 8, 10) and then the four SPA 2 tables; with factor 2
        /// it tries only the SPA 2 tables.
        /// </summary>
        private void CalcStabtragAnker(double fp_X, double fp_Y, double daemmschichtdicke, int beton)
        {
            double toleranz = 1;
            // An e of 401 or more skips the search entirely and leads to error 2 below.
            double e_max_input = 400 + toleranz;
            bool auslegung = false;

            if (e < e_max_input)
            {
                factor = 1;

                // auslegung ends both loops as soon as a table fits, so the first fit in the order
                // above wins.
                while (factor <= 2 && !auslegung)
                {
                    for (int i = 0; i < 8 && !auslegung; i++)
                    {
                        // Reset before each try because FindSPA writes the resistances only on
                        // success. After a complete failure they remain double.MaxValue.
                        F_VRd = double.MaxValue;
                        F_HZRd = double.MaxValue;
                        F_HDRd = double.MaxValue;

                        switch (i)
                        {
                            case 0:
                                // SPA 1 tables are skipped when factor is 2, so a doubled anchor
                                // is always of type 2.
                                if (factor == 1)
                                    auslegung = FindSPA(spa1_5, spa1_a_5, spa1_emax_5, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 1:
                                if (factor == 1)
                                    auslegung = FindSPA(spa1_6, spa1_a_6, spa1_emax_6, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 2:
                                if (factor == 1)
                                    auslegung = FindSPA(spa1_8, spa1_a_8, spa1_emax_8, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 3:
                                if (factor == 1)
                                    auslegung = FindSPA(spa1_10, spa1_a_10, spa1_emax_10, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 4:
                                // SPA 2 tables run in both passes, and in the second pass their
                                // resistances are doubled.
                                auslegung = FindSPA(spa2_5, spa2_a_5, spa2_emax_5, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 5:
                                auslegung = FindSPA(spa2_6, spa2_a_6, spa2_emax_6, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 6:
                                auslegung = FindSPA(spa2_8, spa2_a_8, spa2_emax_8, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                            case 7:
                                auslegung = FindSPA(spa2_10, spa2_a_10, spa2_emax_10, F_VEd, F_HZEd, F_HDEd, e, ref F_VRd, ref F_HZRd, ref F_HDRd, factor, daemmschichtdicke, beton);
                                break;
                        }

                        // Sets the geometry for the table that fitted. Example for case 0 with
                        // insulation 10: length = 10 + 5 + 5.5 = 20.5 and laenge = 2 * (20.5 - 3)
                        // = 35, which the conversion below turns into 205 and 350.
                        if (auslegung)
                        {
                            switch (i)
                            {
                                case 0:
                                    bew_vors = 1;
                                    bew_trags = 1;

                                    bew_vors_laenge = 45;
                                    bew_trags_laenge = 70;

                                    bew_vors_d = 8;
                                    bew_trags_d = 8;

                                    breite = 4;
                                    breite_ges = breite;

                                    length = daemmschichtdicke + 5 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 5;
                                    spa = 1;
                                    break;

                                case 1:
                                    bew_vors = 1;
                                    bew_trags = 1;

                                    bew_vors_laenge = 45;
                                    bew_trags_laenge = 70;

                                    bew_vors_d = 8;
                                    bew_trags_d = 8;

                                    breite = 4;
                                    breite_ges = breite;

                                    length = daemmschichtdicke + 5 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 6;
                                    spa = 1;
                                    break;

                                case 2:
                                    bew_vors = 1;
                                    bew_trags = 1;

                                    bew_vors_laenge = 70;
                                    bew_trags_laenge = 80;

                                    bew_vors_d = 8;
                                    bew_trags_d = 10;

                                    breite = 4.8;
                                    breite_ges = breite;

                                    length = daemmschichtdicke + 5.2 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 8;
                                    spa = 1;
                                    break;

                                case 3:
                                    bew_vors = 1;
                                    bew_trags = 1;

                                    bew_vors_laenge = 70;
                                    bew_trags_laenge = 90;

                                    bew_vors_d = 8;
                                    bew_trags_d = 10;

                                    breite = 6;
                                    breite_ges = breite;

                                    length = daemmschichtdicke + 5.4 + 5.5;

                                    // The 10 types deduct 4 instead of 3. Insulation 15 gives
                                    // length 25.9 and laenge 2 * (25.9 - 4) = 43.8, which become
                                    // 259 and 438.
                                    laenge = 2 * (length - 4);
                                    d = 10;
                                    spa = 1;
                                    break;

                                case 4:
                                    bew_vors = 2;
                                    bew_trags = 2;

                                    bew_vors_laenge = 45;
                                    bew_trags_laenge = 70;

                                    bew_vors_d = 8;
                                    bew_trags_d = 8;

                                    breite = 8;
                                    breite_ges = 16;

                                    length = daemmschichtdicke + 5 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 5;
                                    spa = 2;
                                    break;

                                case 5:
                                    bew_vors = 2;
                                    bew_trags = 2;

                                    bew_vors_laenge = 45;
                                    bew_trags_laenge = 70;

                                    bew_vors_d = 8;
                                    bew_trags_d = 8;

                                    breite = 8;
                                    breite_ges = 17;

                                    length = daemmschichtdicke + 5 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 6;
                                    spa = 2;
                                    break;

                                case 6:
                                    bew_vors = 2;
                                    bew_trags = 2;

                                    bew_vors_laenge = 70;
                                    bew_trags_laenge = 80;

                                    bew_vors_d = 8;
                                    bew_trags_d = 10;

                                    breite = 8;
                                    breite_ges = 18;

                                    length = daemmschichtdicke + 5.2 + 5.5;

                                    laenge = 2 * (length - 3);
                                    d = 8;
                                    spa = 2;
                                    break;

                                case 7:
                                    bew_vors = 2;
                                    bew_trags = 2;

                                    bew_vors_laenge = 70;
                                    bew_trags_laenge = 90;

                                    bew_vors_d = 8;
                                    bew_trags_d = 10;

                                    breite = 10;
                                    breite_ges = 200;

                                    length = daemmschichtdicke + 5.4 + 5.5;

                                    laenge = 2 * (length - 4);
                                    d = 10;
                                    spa = 2;
                                    break;
                            }

                            // These values are converted only on success, so length and laenge
                            // keep their old values when no table fits.
                            laenge *= 10; // Umrechnung für mm
                            length *= 10;
                        }
                    }
                    // This also runs after a fit, because the while condition is checked only
                    // afterwards.
                    factor += 1;
                }
            }
            // Undoes the increment that follows the last pass. After a fit in the first pass
            // factor is 1 again, after a fit in the second pass it is 2, and when nothing fits it
            // ends at 2.
            factor -= 1;

            // This method only raises error; the constructors reset it to 0 before calling.
            if (e >= e_max_input) error = 2;
            else if (!auslegung) error = int.MaxValue;
        }

        /// <summary>
        /// Looks up the price for the current art_nr. When no entry matches, preis keeps its value.
        /// </summary>
        public void GetPrice()
        {
            int index = GetPriceWeightKey();
            if (index != int.MaxValue) preis = preise[index];
        }

        /// <summary>
        /// Same lookup as GetPrice, but for the weight.
        /// </summary>
        public void GetWeight()
        {
            int index = GetPriceWeightKey();
            if (index != int.MaxValue) gewicht = gewichte[index];
        }

        /// <summary>
        /// Linear search over the CSV article numbers that needs ReadList to have filled
        /// art_nrs_spa. It returns the first matching index or int.MaxValue, stepping over null
        /// slots left by skipped lines.
        /// </summary>
        private int GetPriceWeightKey()
        {
            int dex = int.MaxValue;
            for (int i = 0; i < art_nrs_spa.Length; i++)
            {
                if (art_nrs_spa[i] != null && string.Compare(art_nrs_spa[i], art_nr) == 0) { dex = i; break; }
            }
            return dex;
        }

        private void StringBewehrung()
        {
            // Bar counts are multiplied by factor, so two anchors double them. The texts between
            // the values come from str rows 627 to 637.
            bewehrung = str[627][spr] + number + str[628][spr] + factor + " " + str[629][spr] + spa + str[630][spr] + " " + (factor * bew_vors) + str[631][spr] + bew_vors_d + str[632][spr] + bew_vors_laenge + str[633][spr] + " " + str[634][spr] + " " + (factor * bew_trags) + str[635][spr] + bew_trags_d + str[636][spr] + bew_trags_laenge + str[637][spr];
        }

        private void StringFormat()
        {
            // Fixed layout of 17 fields. 0 is number, 1 is the type text, 2 to 4 are V load, sign
            // and resistance, 5 to 7 are HZ, 8 to 10 are HD, 11 to 13 are e against e_max, 14 is
            // the anchor description, 15 is factor and 16 is the total price.
            result = new string[17];
            result[0] = number.ToString();
            result[1] = str[638][spr] + spa;
            result[2] = F_VEd.ToString();
            // "<" is also written for equal values, so it reads as "does not exceed".
            if (F_VEd <= F_VRd) result[3] = "<"; else result[3] = ">";
            result[4] = F_VRd.ToString();
            result[5] = F_HZEd.ToString();
            if (F_HZEd <= F_HZRd) result[6] = "<"; else result[6] = ">";
            result[7] = F_HZRd.ToString();
            result[8] = F_HDEd.ToString();
            if (F_HDEd <= F_HDRd) result[9] = "<"; else result[9] = ">";
            result[10] = F_HDRd.ToString();
            result[11] = e.ToString();
            if (e <= e_max) result[12] = "<"; else result[12] = ">";
            result[13] = e_max.ToString();
            // Only error 0 shows d and length; errors 2 and int.MaxValue both show the str[641]
            // text.
            if (error == 0) result[14] = str[639][spr] + " " + d + " " + str[640][spr] + " " + length; else result[14] = str[641][spr];
            result[15] = factor.ToString();
            // The CSV price is per anchor, so it is multiplied by factor and rounded to 2
            // decimals. For example, 12.345 with factor 2 gives 24.69.
            if (preis != double.MaxValue) result[16] = Math.Round(preis * factor, 2).ToString();
            else result[16] = str[642][spr];
        }

        /// <summary>
        /// Tests one table for one insulation row and one concrete column group. FVRd, FHZRd, FHDRd
        /// and the field e_max are written only when it returns true. The parameter e shadows the
        /// field, and factor scales every resistance.
        /// </summary>
        private bool FindSPA(double[,] spa, double[] spa_a, double[] spa_emax, double FVd, double FHZd, double FHDd, double e, ref double FVRd, ref double FHZRd, ref double FHDRd, int factor, double daemmschichtdicke, int beton)
        {
            bool found = false;
            int daemmRow = int.MaxValue, betonCol = int.MaxValue;
            double d_toleranz = 1;
            double fvrd, fhzrd, fhdrd;

            // Loads are rounded to 2 decimals, like the shifted resistances below, so both sides
            // of each comparison have the same precision.
            FVd = Math.Round(FVd, 2);
            FHZd = Math.Round(FHZd, 2);
            FHDd = Math.Round(FHDd, 2);

            // Any other concrete code leaves betonCol unset, and no table can fit.
            if (beton == 0) betonCol = 0;
            else if (beton == 1) betonCol = 3;

            // Example: insulation 5 looks for 50 and finds index 2 in spa1_a_5. A value with no
            // exact row leaves daemmRow unset, and the table is rejected.
            for (int i = 0; i < spa_a.Length; i++)
            {
                if (spa_a[i] == daemmschichtdicke * 10) { daemmRow = i; break; }
            }

            // Example with spa1_5, row 50 and beton 0: e must be at most 1.29 * 100 + 1 = 130, and
            // the resistances are 4.89, 2.18 and 1.63 times factor.
            if (daemmRow != int.MaxValue && betonCol != int.MaxValue && e <= spa_emax[daemmRow] * 100 + d_toleranz)
            {
                fvrd = spa[daemmRow, betonCol] * factor;
                fhzrd = spa[daemmRow, betonCol + 1] * factor;
                fhdrd = spa[daemmRow, betonCol + 2] * factor;

                // All three loads must fit at once; otherwise the reserves below let capacity move
                // between V and the horizontal pair.
                if (FVd <= fvrd && FHZd <= fhzrd && FHDd <= fhdrd)
                {
                    FVRd = fvrd;
                    FHZRd = fhzrd;
                    FHDRd = fhdrd;
                    e_max = spa_emax[daemmRow] * 100;
                    found = true;
                }
                else
                {
                    // Reserves are rounded to 2 decimals. At most one of the two shift branches
                    // runs, and a fvReserve of exactly 0 runs neither.
                    double fvReserve = fvrd - FVd;
                    double fhzReserve = fhzrd - FHZd;
                    double fhdReserve = fhdrd - FHDd;

                    fvReserve = Math.Round(fvReserve, 2);
                    fhzReserve = Math.Round(fhzReserve, 2);
                    fhdReserve = Math.Round(fhdReserve, 2);

                    double shift = 0;

                    // Vertical reserve fvReserve is added to both horizontal resistances and taken from
                    // the vertical one. Example: V 5.30 against load 4.00 gives fvReserve = 1.30, so HZ
                    // and HD each gain 1.30 while V drops to exactly 4.00.
                    if (fvReserve > 0)
                    {
                        if (fhzReserve < 0 || fhdReserve < 0)
                        {
                            shift = fvReserve;

                            if (shift != 0)
                            {
                                fvrd -= shift;
                                fhzrd += shift;
                                fhdrd += shift;

                                fvrd = Math.Round(fvrd, 2);
                                fhzrd = Math.Round(fhzrd, 2);
                                fhdrd = Math.Round(fhdrd, 2);

                                if (FVd <= fvrd && FHZd <= fhzrd && FHDd <= fhdrd)
                                {
                                    FVRd = fvrd;
                                    FHZRd = fhzrd;
                                    FHDRd = fhdrd;
                                    e_max = spa_emax[daemmRow] * 100;
                                    found = true;
                                }
                            }
                        }
                    }
                    // The other way round: the smaller horizontal reserve is moved onto V, so both
                    // horizontal capacities keep the same reserve margin. A negative shift makes this
                    // step reduce V further, and the check below then fails.
                    if (fvReserve < 0)
                    {
                        if (fhzReserve > 0 || fhdReserve > 0)
                        {
                            // Example: V short by 1.00, HZ reserve 2.00 and HD reserve 0.50 give a
                            // shift of 0.50. V gains 0.50 but is still 0.50 short, so the check
                            // fails.
                            if (fhzReserve > fhdReserve) shift = fhdReserve;
                            else if (fhzReserve <= fhdReserve) shift = fhzReserve;

                            if (shift != 0)
                            {
                                fvrd += shift;
                                fhzrd -= shift;
                                fhdrd -= shift;

                                fvrd = Math.Round(fvrd, 2);
                                fhzrd = Math.Round(fhzrd, 2);
                                fhdrd = Math.Round(fhdrd, 2);

                                if (FVd <= fvrd && FHZd <= fhzrd && FHDd <= fhdrd)
                                {
                                    FVRd = fvrd;
                                    FHZRd = fhzrd;
                                    FHDRd = fhdrd;
                                    e_max = spa_emax[daemmRow] * 100;
                                    found = true;
                                }
                            }
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>
        /// Raises length to the first catalog height that is at least length and at most
        /// sandwichdicke. It then builds the article number and copies price and weight from the
        /// CSV arrays.
        /// </summary>
        private void FindArtNr()
        {
            bool found = false;
            int i;

            // Example: length 205 with sandwichdicke 300 becomes 220. With sandwichdicke 200 no
            // height fits, so 205 is kept and written into the article number.
            for (i = 0; i < spa_height_list.Length; i++) if (length <= spa_height_list[i] && spa_height_list[i] <= sandwichdicke) { length = spa_height_list[i]; break; }



            art_nr = str[643][spr] + spa + "-" + d + "-" + length + "-";
            // These height and type combinations get the str[644] ending instead of "A4".
            if ((length == 360 && spa == 1) || ((length == 340 || length == 360) && spa == 2)) art_nr += str[644][spr];
            else art_nr += "A4";

            // Without loaded price arrays nothing can match, and the fallback below applies.
            if (art_nrs_spa != null && durchmesser != null && laengen != null && preise != null && gewichte != null)
            {
                for (i = 0; i < art_nrs_spa.Length; i++)
                {
                    // The loop does not stop at a match, so a duplicated article number takes the
                    // price and weight of its last line.
                    if (art_nr == art_nrs_spa[i])
                    {
                        preis = preise[i];
                        gewicht = gewichte[i];
                        found = true;
                    }
                }
            }

            // For an unknown article, art_nr becomes the str[645] text and double.MaxValue marks
            // price and weight as missing.
            if (!found)
            {
                art_nr = str[645][spr];
                preis = double.MaxValue;
                gewicht = double.MaxValue;
            }
        }

        /// <summary>
        /// Loads Preisliste_SPA.csv from the executable's folder into the parallel price arrays.
        /// When the file is absent, the arrays keep their previous contents.
        /// </summary>
        private void ReadList()
        {
            StreamReader prlist = null;
            string file = "Preisliste_SPA.csv";
            string path = Path.GetDirectoryName(Application.ExecutablePath);

            if (File.Exists(path + "\\" + file))
            {
                string[] pr_list = null;
                try
                {
                    // A read error shows a message box titled with str[669] and keeps the lines
                    // read so far; the reader is closed in finally either way.
                    prlist = new StreamReader(path + "\\" + file, Encoding.Default, false);
                    string inhalt;
                    int j = 0;
                    while (!prlist.EndOfStream)
                    {
                        inhalt = prlist.ReadLine();
                        if (pr_list == null)
                        {
                            pr_list = new string[1];
                            pr_list[0] = inhalt;
                        }
                        else
                        {
                            // The array grows by one slot per line by copying all earlier lines,
                            // so its length always equals the number of lines read.
                            string[] temp = new string[pr_list.Length];
                            for (int i = 0; i < pr_list.Length; i++) temp[i] = pr_list[i];
                            pr_list = new string[temp.Length + 1];
                            for (int i = 0; i < temp.Length; i++) pr_list[i] = temp[i];
                            pr_list[pr_list.Length - 1] = inhalt;
                        }
                        j++;
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, str[669][spr], MessageBoxButtons.OK, MessageBoxIcon.Error); }
                finally { if (prlist != null) prlist.Close(); }

                if (pr_list != null)
                {
                    string[] splitted;

                    art_nrs_spa = new string[pr_list.Length];
                    durchmesser = new double[pr_list.Length];
                    laengen = new double[pr_list.Length];
                    preise = new double[pr_list.Length];
                    gewichte = new double[pr_list.Length];
                    art_nrs_spa[0] = "0";
                    preise[0] = 0;
                    gewichte[0] = 0;

                    for (int i = 1; i < pr_list.Length; i++)
                    {
                        splitted = pr_list[i].Split(';');
                        // Rows with fewer than five fields (a blank line) or whose length column
                        // equals this localized text are skipped, and their slots stay null or 0.
                        if (splitted.Length >= 5 && splitted[2] != str[646][spr])
                        {
                            art_nrs_spa[i] = splitted[0];
                            durchmesser[i] = Convert.ToDouble(splitted[1]);
                            laengen[i] = Convert.ToDouble(splitted[2]);
                            gewichte[i] = Convert.ToDouble(splitted[3]);
                            preise[i] = Convert.ToDouble(splitted[4]);
                        }
                    }
                }
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Sandwichanker
{
    /// <summary>
    /// Designs one flat anchor (Flachanker): a perforated stainless steel sheet that reaches
    /// through the insulation into both concrete layers. From the vertical load, the horizontal
    /// load, the insulation column and the distance e to the fixed point it picks the first
    /// (narrowest) plate width, and with btyp 0 the thinnest sheet, whose resistance covers the
    /// loads, then builds the article number, reinforcement text and result row. double.MaxValue
    /// serves as the "not set" value for resistances, price and weight.
    /// </summary>
    public class FLA
    {

        /// <summary>
        /// Localized texts indexed as str[textId][spr]. FLA uses rows 47-65 and 669.
        /// </summary>
        string[][] str;                 // Array für die Texte

        /// <summary>
        /// Column index into str: 1 = German, 2 = English.
        /// </summary>
        int spr = 1;                    // Sprache

        public double F_VRd;
        /// <summary>
        /// One horizontal resistance for both directions (fla_F_HRd once a size is found).
        /// </summary>
        public double F_HRd;
        public double F_VEd;
        public double F_HZEd;
        public double F_HDEd;
        /// <summary>
        /// Governing horizontal load: the larger of F_HZEd and F_HDEd.
        /// </summary>
        public double F_HEd;

        /// <summary>
        /// Distance to the fixed point in cm, and the allowed distance in cm (maxAbstand × 100).
        /// </summary>
        public double e;
        public double e_max;

        public double x;
        public double y;

        /// <summary>
        /// Plate width in mm (an entry of blechBreite), 0 when no size fits. Kept as int because
        /// the drawing code passes ankerbreite / 10 to an int parameter.
        /// </summary>
        public int ankerbreite;         // Blechbreite in mm
        /// <summary>
        /// Sheet thickness in mm (an entry of blechStaerke), 0 when no size fits.
        /// </summary>
        public double blechstaerke;     // Blechdicke in mm
        /// <summary>
        /// Embedment depth of the plate in each concrete layer, in mm.
        /// </summary>
        public double setztiefe;        // Einbindetiefe je Schale in mm
        /// <summary>
        /// Anchor height in mm: insulation plus twice the embedment depth, rounded up to a stock
        /// height by FindArtNr.
        /// </summary>
        public double length;

        /// <summary>
        /// Bars through the anchor holes (per layer). The drawing code divides by it, so it is at
        /// least 1 whenever error is 0.
        /// </summary>
        public int rod_count;
        /// <summary>
        /// Additional bars along the plate (2 or 4) and their length in cm.
        /// </summary>
        public int rod_count_zul;
        public int rod_length_zul;

        /// <summary>
        /// Sheet choice of the caller: 1, 2, 3 = 1.5, 2, 3 mm; 0 (or anything else) tries all.
        /// </summary>
        private int btyp;
        /// <summary>
        /// Facing-layer thickness in cm (7..12). Selects the table and the embedment depth.
        /// </summary>
        private int dicke;
        /// <summary>
        /// Column of the tables: index into the FLA insulation list 3, 4, 5, 6, 7, 8, 9, 10, 12, 14
        /// cm.
        /// </summary>
        private int daemmIndex;
        /// <summary>
        /// Insulation thickness in cm, used for the anchor height.
        /// </summary>
        private double daemmschicht;
        /// <summary>
        /// Upper bound for the rounded anchor height. MaxValue means any stock height is allowed.
        /// </summary>
        public double sandwichdicke = double.MaxValue;

        public Point coords;

        /// <summary>
        /// MaxValue here means no price was found, and the result row then shows a text instead of
        /// a number.
        /// </summary>
        public double preis = double.MaxValue;
        public double gewicht = double.MaxValue;

        public string bewehrung = "";
        public string art_nr;
        public string[] result;

        // Preisliste (Preisliste_FLA.csv): Index 0 gehört zur Kopfzeile
        private string[] art_nrs_fla;
        private double[] breiten;
        private double[] preise;
        private double[] gewichte;

        public int number;              // Ankernummer (Zeile der Ankertabelle)
        /// <summary>
        /// 0 = a size was found; 2 = e is larger than the allowed distance of every sheet tried;
        /// int.MaxValue = e is in range (or the insulation column is unknown) but no size carries
        /// the loads.
        /// </summary>
        public int error;               // Fehlercode (0 := Kein Fehler, 2 := e zu gross)
        public int nadel;

        public bool rotated;
        public bool changed;

        public int aptype;

        // Bemessungstabellen. The main form reads the same arrays (GetFLAs, CalcFlachAnkerMinimal).

        /// <summary>
        /// Sheet thicknesses in mm. Index 0, 1, 2 belong to btyp 1, 2, 3 (fla15, fla2, fla3).
        /// </summary>
        public static readonly double[] blechStaerke = { 1.5, 2, 3 };

        /// <summary>
        /// Plate widths in mm, ascending. The first index of the
        /// fla_schalendicke tables.
        /// </summary>
        public static readonly double[] blechBreite = { 40, 60, 80, 100, 120, 150, 180, 210, 240 };

        /// <summary>
        /// Allowed distance to the fixed point in m: [sheet index, insulation index (3, 4, 5, 6, 7,
        /// 8, 9, 10, 12, 14 cm)]. A thicker sheet is stiffer across the plate and follows less
        /// movement, a thicker insulation allows more.
        /// </summary>
        public static readonly double[,] maxAbstand
            = {{0.9, 1.2, 1.5, 1.8, 2.1, 2.4, 2.7, 3, 3.6, 4},
               {0.75, 1, 1.25, 1.5, 1.75, 2, 2.25, 2.5, 3, 3.5},
               {0.54, 0.72, 0.9, 1.08, 1.26, 1.44, 1.62, 1.8, 2.16, 2.52}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 7 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke70
            = {{{2.25, 2, 1.8, 1.64, 1.5, 1.38, 1.29, 1.2, 1.06, 0.95},
                 {3, 2.67, 2.4, 2.18, 2, 1.85, 1.71, 1.6, 1.41, 1.26},
                 {4.5, 4, 3.6, 3.27, 3, 2.77, 2.57, 2.4, 2.12, 1.89}},
                {{3.38, 3, 2.7, 2.45, 2.25, 2.08, 1.93, 1.8, 1.59, 1.42},
                 {4.5, 4, 3.6, 3.27, 3, 2.77, 2.57, 2.4, 2.12, 1.89},
                 {6.75, 6, 5.4, 4.91, 4.5, 4.15, 3.86, 3.6, 3.18, 2.84}},
                {{4.5, 4, 3.6, 3.27, 3, 2.77, 2.57, 2.4, 2.12, 1.89},
                 {6, 5.33, 4.8, 4.36, 4, 3.69, 3.43, 3.2, 2.82, 2.53},
                 {9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79}},
                {{5.62, 5, 4.5, 4.09, 3.75, 3.46, 3.21, 3, 2.65, 2.37},
                 {7.5, 6.67, 6, 5.45, 5, 4.62, 4.29, 4, 3.53, 3.16},
                 {11.25, 10, 9, 8.18, 7.5, 6.92, 6.43, 6, 5.29, 4.74}},
                {{6.75, 6, 5.4, 4.91, 4.5, 4.15, 3.86, 3.6, 3.18, 2.84},
                 {9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79},
                 {13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68}},
                {{8.44, 7.5, 6.75, 6.14, 5.62, 5.19, 4.82, 4.5, 3.97, 3.55},
                 {11.25, 10, 9, 8.18, 7.5, 6.92, 6.43, 6, 5.29, 4.74},
                 {16.88, 15, 13.5, 12.27, 11.25, 10.38, 9.64, 9, 7.94, 7.11}},
                {{10.12, 9, 8.1, 7.36, 6.75, 6.23, 5.79, 5.4, 4.76, 4.26},
                 {13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68},
                 {20.25, 18, 16.2, 14.73, 13.5, 12.46, 11.57, 10.8, 9.53, 8.53}},
                {{11.81, 10.5, 9.45, 8.59, 7.88, 7.27, 6.75, 6.3, 5.56, 4.97},
                 {15.75, 14, 12.6, 11.45, 10.5, 9.69, 9, 8.4, 7.41, 6.63},
                 {23.62, 21, 18.9, 17.18, 15.75, 14.54, 13.5, 12.6, 11.12, 9.95}},
                {{13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68},
                 {18, 16, 14.4, 13.09, 12, 11.08, 10.29, 9.6, 8.47, 7.58},
                 {27, 24, 21.6, 19.64, 18, 16.62, 15.43, 14.4, 12.71, 11.37}}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 8 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke80
            = {{{2.4, 2.13, 1.92, 1.75, 1.6, 1.48, 1.37, 1.28, 1.13, 1.01},
                 {3.2, 2.84, 2.56, 2.33, 2.13, 1.97, 1.83, 1.71, 1.51, 1.35},
                 {4.8, 4.27, 3.84, 3.49, 3.2, 2.95, 2.74, 2.56, 2.26, 2.02}},
                {{3.6, 3.2, 2.88, 2.62, 2.4, 2.22, 2.06, 1.92, 1.69, 1.52},
                 {4.8, 4.27, 3.84, 3.49, 3.2, 2.95, 2.74, 2.56, 2.26, 2.02},
                 {7.2, 6.4, 5.76, 5.24, 4.8, 4.43, 4.11, 3.84, 3.39, 3.03}},
                {{4.8, 4.27, 3.84, 3.49, 3.2, 2.95, 2.74, 2.56, 2.26, 2.02},
                 {6.4, 5.69, 5.12, 4.65, 4.27, 3.94, 3.66, 3.41, 3.01, 2.69},
                 {9.6, 8.53, 7.68, 6.98, 6.4, 5.91, 5.49, 5.12, 4.52, 4.04}},
                {{6, 5.33, 4.8, 4.36, 4, 3.69, 3.43, 3.2, 2.82, 2.53},
                 {8, 7.11, 6.4, 5.82, 5.33, 4.92, 4.57, 4.27, 3.76, 3.37},
                 {12, 10.67, 9.6, 8.73, 8, 7.38, 6.86, 6.4, 5.65, 5.05}},
                {{7.2, 6.4, 5.76, 5.24, 4.8, 4.43, 4.11, 3.84, 3.39, 3.03},
                 {9.6, 8.53, 7.68, 6.98, 6.4, 5.91, 5.49, 5.12, 4.52, 4.04},
                 {14.4, 12.8, 11.52, 10.47, 9.6, 8.86, 8.23, 7.68, 6.78, 6.06}},
                {{9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79},
                 {12, 10.67, 9.6, 8.73, 8, 7.38, 6.86, 6.4, 5.65, 5.05},
                 {18, 16, 14.4, 13.09, 12, 11.08, 10.29, 9.6, 8.47, 7.58}},
                {{10.8, 9.6, 8.64, 7.85, 7.2, 6.65, 6.17, 5.76, 5.08, 4.55},
                 {14.4, 12.8, 11.52, 10.47, 9.6, 8.86, 8.23, 7.68, 6.78, 6.06},
                 {21.6, 19.2, 17.28, 15.71, 14.4, 13.29, 12.34, 11.52, 10.16, 9.09}},
                {{12.6, 11.2, 10.08, 9.16, 8.4, 7.75, 7.2, 6.72, 5.93, 5.31},
                 {16.8, 14.93, 13.44, 12.22, 11.2, 10.34, 9.6, 8.96, 7.91, 7.07},
                 {25.2, 22.4, 20.16, 18.33, 16.8, 15.51, 14.4, 13.44, 11.86, 10.61}},
                {{14.4, 12.8, 11.52, 10.47, 9.6, 8.86, 8.23, 7.68, 6.78, 6.06},
                 {19.2, 17.07, 15.36, 13.96, 12.8, 11.82, 10.97, 10.24, 9.04, 8.08},
                 {28.8, 25.6, 23.04, 20.95, 19.2, 17.72, 16.46, 15.36, 13.55, 12.13}}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 9 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke90
            = {{{2.55, 2.27, 2.04, 1.85, 1.7, 1.57, 1.46, 1.36, 1.2, 1.07},
                 {3.4, 3.02, 2.72, 2.47, 2.27, 2.09, 1.94, 1.81, 1.6, 1.43},
                 {5.1, 4.53, 4.08, 3.71, 3.4, 3.14, 2.91, 2.72, 2.4, 2.15}},
                {{3.82, 3.4, 3.06, 2.78, 2.55, 2.35, 2.19, 2.04, 1.8, 1.61},
                 {5.1, 4.53, 4.08, 3.71, 3.4, 3.14, 2.91, 2.72, 2.4, 2.15},
                 {7.65, 6.8, 6.12, 5.56, 5.1, 4.71, 4.37, 4.08, 3.6, 3.22}},
                {{5.1, 4.53, 4.08, 3.71, 3.4, 3.14, 2.91, 2.72, 2.4, 2.15},
                 {6.8, 6.04, 5.44, 4.95, 4.53, 4.18, 3.89, 3.63, 3.2, 2.86},
                 {10.2, 9.07, 8.16, 7.42, 6.8, 6.28, 5.83, 5.44, 4.8, 4.29}},
                {{6.38, 5.67, 5.1, 4.64, 4.25, 3.92, 3.64, 3.4, 3, 2.68},
                 {8.5, 7.56, 6.8, 6.18, 5.67, 5.23, 4.86, 4.53, 4, 3.58},
                 {12.75, 11.33, 10.2, 9.27, 8.5, 7.85, 7.29, 6.8, 6, 5.37}},
                {{7.65, 6.8, 6.12, 5.56, 5.1, 4.71, 4.37, 4.08, 3.6, 3.22},
                 {10.2, 9.07, 8.16, 7.42, 6.8, 6.28, 5.83, 5.44, 4.8, 4.29},
                 {15.3, 13.6, 12.24, 11.13, 10.2, 9.42, 8.74, 8.16, 7.2, 6.44}},
                {{9.56, 8.5, 7.65, 6.95, 6.38, 5.88, 5.46, 5.1, 4.5, 4.03},
                 {12.75, 11.33, 10.2, 9.27, 8.5, 7.85, 7.29, 6.8, 6, 5.37},
                 {19.12, 17, 15.3, 13.91, 12.75, 11.77, 10.93, 10.2, 9, 8.05}},
                {{11.47, 10.2, 9.18, 8.35, 7.65, 7.06, 6.56, 6.12, 5.4, 4.83},
                 {15.3, 13.6, 12.24, 11.13, 10.2, 9.42, 8.74, 8.16, 7.2, 6.44},
                 {22.95, 20.4, 18.36, 16.69, 15.3, 14.12, 13.11, 12.24, 10.8, 9.66}},
                {{13.39, 11.9, 10.71, 9.74, 8.92, 8.24, 7.65, 7.14, 6.3, 5.64},
                 {17.85, 15.87, 14.28, 12.98, 11.9, 10.98, 10.2, 9.52, 8.4, 7.52},
                 {26.77, 23.8, 21.42, 19.47, 17.85, 16.48, 15.3, 14.28, 12.6, 11.27}},
                {{15.3, 13.6, 12.24, 11.13, 10.2, 9.42, 8.74, 8.16, 7.2, 6.44},
                 {20.4, 18.13, 16.32, 14.84, 13.6, 12.55, 11.66, 10.88, 9.6, 8.59},
                 {30.6, 27.2, 24.48, 22.25, 20.4, 18.83, 17.49, 16.32, 14.4, 12.88}}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 10 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke100
            = {{{2.7, 2.4, 2.16, 1.96, 1.8, 1.66, 1.54, 1.44, 1.27, 1.14},
                 {3.6, 3.2, 2.88, 2.62, 2.4, 2.22, 2.06, 1.92, 1.69, 1.52},
                 {5.4, 4.8, 4.32, 3.93, 3.6, 3.32, 3.09, 2.88, 2.54, 2.27}},
                {{4.05, 3.6, 3.24, 2.95, 2.7, 2.49, 2.31, 2.16, 1.91, 1.71},
                 {5.4, 4.8, 4.32, 3.93, 3.6, 3.32, 3.09, 2.88, 2.54, 2.27},
                 {8.1, 7.2, 6.48, 5.89, 5.4, 4.98, 4.63, 4.32, 3.81, 3.41}},
                {{5.4, 4.8, 4.32, 3.93, 3.6, 3.32, 3.09, 2.88, 2.54, 2.27},
                 {7.2, 6.4, 5.76, 5.24, 4.8, 4.43, 4.11, 3.84, 3.39, 3.03},
                 {10.8, 9.6, 8.64, 7.85, 7.2, 6.65, 6.17, 5.76, 5.08, 4.55}},
                {{6.75, 6, 5.4, 4.91, 4.5, 4.15, 3.86, 3.6, 3.18, 2.84},
                 {9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79},
                 {13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68}},
                {{8.1, 7.2, 6.48, 5.89, 5.4, 4.98, 4.63, 4.32, 3.81, 3.41},
                 {10.8, 9.6, 8.64, 7.85, 7.2, 6.65, 6.17, 5.76, 5.08, 4.55},
                 {16.2, 14.4, 12.96, 11.78, 10.8, 9.97, 9.26, 8.64, 7.62, 6.82}},
                {{10.12, 9, 8.1, 7.36, 6.75, 6.23, 5.79, 5.4, 4.76, 4.26},
                 {13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68},
                 {20.25, 18, 16.2, 14.73, 13.5, 12.46, 11.57, 10.8, 9.53, 8.53}},
                {{12.15, 10.8, 9.72, 8.84, 8.1, 7.48, 6.94, 6.48, 5.72, 5.12},
                 {16.2, 14.4, 12.96, 11.78, 10.8, 9.97, 9.26, 8.64, 7.62, 6.82},
                 {24.3, 21.6, 19.44, 17.67, 16.2, 14.95, 13.89, 12.96, 11.44, 10.23}},
                {{14.18, 12.6, 11.34, 10.31, 9.45, 8.72, 8.1, 7.56, 6.67, 5.97},
                 {18.9, 16.8, 15.12, 13.75, 12.6, 11.63, 10.8, 10.08, 8.89, 7.96},
                 {28.35, 25.2, 22.68, 20.62, 18.9, 17.45, 16.2, 15.12, 13.34, 11.94}},
                {{16.2, 14.4, 12.96, 11.78, 10.8, 9.97, 9.26, 8.64, 7.62, 6.82},
                 {21.6, 19.2, 17.28, 15.71, 14.4, 13.29, 12.34, 11.52, 10.16, 9.09},
                 {32.4, 28.8, 25.92, 23.56, 21.6, 19.94, 18.51, 17.28, 15.25, 13.64}}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 11 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke110
            = {{{2.85, 2.53, 2.28, 2.07, 1.9, 1.75, 1.63, 1.52, 1.34, 1.2},
                 {3.8, 3.38, 3.04, 2.76, 2.53, 2.34, 2.17, 2.03, 1.79, 1.6},
                 {5.7, 5.07, 4.56, 4.15, 3.8, 3.51, 3.26, 3.04, 2.68, 2.4}},
                {{4.27, 3.8, 3.42, 3.11, 2.85, 2.63, 2.44, 2.28, 2.01, 1.8},
                 {5.7, 5.07, 4.56, 4.15, 3.8, 3.51, 3.26, 3.04, 2.68, 2.4},
                 {8.55, 7.6, 6.84, 6.22, 5.7, 5.26, 4.89, 4.56, 4.02, 3.6}},
                {{5.7, 5.07, 4.56, 4.15, 3.8, 3.51, 3.26, 3.04, 2.68, 2.4},
                 {7.6, 6.76, 6.08, 5.53, 5.07, 4.68, 4.34, 4.05, 3.58, 3.2},
                 {11.4, 10.13, 9.12, 8.29, 7.6, 7.02, 6.51, 6.08, 5.36, 4.8}},
                {{7.12, 6.33, 5.7, 5.18, 4.75, 4.38, 4.07, 3.8, 3.35, 3},
                 {9.5, 8.44, 7.6, 6.91, 6.33, 5.85, 5.43, 5.07, 4.47, 4},
                 {14.25, 12.67, 11.4, 10.36, 9.5, 8.77, 8.14, 7.6, 6.71, 6}},
                {{8.55, 7.6, 6.84, 6.22, 5.7, 5.26, 4.89, 4.56, 4.02, 3.6},
                 {11.4, 10.13, 9.12, 8.29, 7.6, 7.02, 6.51, 6.08, 5.36, 4.8},
                 {17.1, 15.2, 13.68, 12.44, 11.4, 10.52, 9.77, 9.12, 8.05, 7.2}},
                {{10.69, 9.5, 8.55, 7.77, 7.12, 6.58, 6.11, 5.7, 5.03, 4.5},
                 {14.25, 12.67, 11.4, 10.36, 9.5, 8.77, 8.14, 7.6, 6.71, 6},
                 {21.38, 19, 17.1, 15.55, 14.25, 13.15, 12.21, 11.4, 10.06, 9}},
                {{12.82, 11.4, 10.26, 9.33, 8.55, 7.89, 7.33, 6.84, 6.04, 5.4},
                 {17.1, 15.2, 13.68, 12.44, 11.4, 10.52, 9.77, 9.12, 8.05, 7.2},
                 {25.65, 22.8, 20.52, 18.65, 17.1, 15.78, 14.66, 13.68, 12.07, 10.8}},
                {{14.96, 13.3, 11.97, 10.88, 9.97, 9.21, 8.55, 7.98, 7.04, 6.3},
                 {19.95, 17.73, 15.96, 14.51, 13.3, 12.28, 11.4, 10.64, 9.39, 8.4},
                 {29.92, 26.6, 23.94, 21.76, 19.95, 18.42, 17.1, 15.96, 14.08, 12.6}},
                {{17.1, 15.2, 13.68, 12.44, 11.4, 10.52, 9.77, 9.12, 8.05, 7.2},
                 {22.8, 20.27, 18.24, 16.58, 15.2, 14.03, 13.03, 12.16, 10.73, 9.6},
                 {34.2, 30.4, 27.36, 24.87, 22.8, 21.05, 19.54, 18.24, 16.09, 14.4}}};

        /// <summary>
        /// F_VRd in kN for a facing layer of 12 cm: [width index (blechBreite), sheet index (blechStaerke),
        /// insulation index (3, 4, 5, 6, 7, 8, 9, 10, 12, 14 cm)].
        /// </summary>
        public static readonly double[, ,] fla_schalendicke120
            = {{{3, 2.67, 2.4, 2.18, 2, 1.85, 1.71, 1.6, 1.41, 1.26},
                 {4, 3.56, 3.2, 2.91, 2.67, 2.46, 2.29, 2.13, 1.88, 1.68},
                 {6, 5.33, 4.8, 4.36, 4, 3.69, 3.43, 3.2, 2.82, 2.53}},
                {{4.5, 4, 3.6, 3.27, 3, 2.77, 2.57, 2.4, 2.12, 1.89},
                 {6, 5.33, 4.8, 4.36, 4, 3.69, 3.43, 3.2, 2.82, 2.53},
                 {9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79}},
                {{6, 5.33, 4.8, 4.36, 4, 3.69, 3.43, 3.2, 2.82, 2.53},
                 {8, 7.11, 6.4, 5.82, 5.33, 4.92, 4.57, 4.27, 3.76, 3.37},
                 {12, 10.67, 9.6, 8.73, 8, 7.38, 6.86, 6.4, 5.65, 5.05}},
                {{7.5, 6.67, 6, 5.45, 5, 4.62, 4.29, 4, 3.53, 3.16},
                 {10, 8.89, 8, 7.27, 6.67, 6.15, 5.71, 5.33, 4.71, 4.21},
                 {15, 13.33, 12, 10.91, 10, 9.23, 8.57, 8, 7.06, 6.32}},
                {{9, 8, 7.2, 6.55, 6, 5.54, 5.14, 4.8, 4.24, 3.79},
                 {12, 10.67, 9.6, 8.73, 8, 7.38, 6.86, 6.4, 5.65, 5.05},
                 {18, 16, 14.4, 13.09, 12, 11.08, 10.29, 9.6, 8.47, 7.58}},
                {{11.25, 10, 9, 8.18, 7.5, 6.92, 6.43, 6, 5.29, 4.74},
                 {15, 13.33, 12, 10.91, 10, 9.23, 8.57, 8, 7.06, 6.32},
                 {22.5, 20, 18, 16.36, 15, 13.85, 12.86, 12, 10.59, 9.47}},
                {{13.5, 12, 10.8, 9.82, 9, 8.31, 7.71, 7.2, 6.35, 5.68},
                 {18, 16, 14.4, 13.09, 12, 11.08, 10.29, 9.6, 8.47, 7.58},
                 {27, 24, 21.6, 19.64, 18, 16.62, 15.43, 14.4, 12.71, 11.37}},
                {{15.75, 14, 12.6, 11.45, 10.5, 9.69, 9, 8.4, 7.41, 6.63},
                 {21, 18.67, 16.8, 15.27, 14, 12.92, 12, 11.2, 9.88, 8.84},
                 {31.5, 28, 25.2, 22.91, 21, 19.38, 18, 16.8, 14.82, 13.26}},
                {{18, 16, 14.4, 13.09, 12, 11.08, 10.29, 9.6, 8.47, 7.58},
                 {24, 21.33, 19.2, 17.45, 16, 14.77, 13.71, 12.8, 11.29, 10.11},
                 {36, 32, 28.8, 26.18, 24, 22.15, 20.57, 19.2, 16.94, 15.16}}};

        /// <summary>
        /// Horizontal resistance in kN, the same for every width and sheet (the form uses 4.0 for
        /// every FLA as well).
        /// </summary>
        private static readonly double fla_F_HRd = 4.0;

        /// <summary>
        /// Reinforcement per width index: bars Ø 6 through the anchor holes in each layer,
        /// additional bars Ø 8 along the plate and their length in cm.
        /// </summary>
        private static readonly int[] fla_staebe = { 1, 2, 2, 3, 3, 4, 4, 5, 6 };
        private static readonly int[] fla_zulage = { 2, 2, 2, 2, 2, 4, 4, 4, 4 };
        private static readonly int[] fla_zulage_laenge = { 40, 40, 50, 50, 60, 70, 70, 80, 80 };
        private const int fla_staebe_d = 6;
        private const int fla_zulage_d = 8;

        /// <summary>
        /// Stock anchor heights in mm. FindArtNr takes the first that is at least the computed
        /// height.
        /// </summary>
        private static readonly double[] fla_height_list = { 120, 140, 160, 180, 200, 220, 240, 260, 280, 300, 320, 340, 360, 380, 400, 420 };

        /// <summary>
        /// Empty placeholder: no design, 17 empty result cells.
        /// </summary>
        public FLA(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
            result = EmptyResult();
        }

        /// <summary>
        /// Stores position and loads and marks the anchor as changed. It runs no design and no
        /// lookup; the result cells stay empty.
        /// </summary>
        public FLA(string[][] str, int spr, double x, double y, double F_VEd, double F_HZEd, double F_HDEd, int atype)
        {
            this.str = str;
            this.spr = spr;
            this.x = x;
            this.y = y;
            this.F_VEd = F_VEd;
            this.F_HZEd = F_HZEd;
            this.F_HDEd = F_HDEd;
            F_HEd = Math.Max(F_HZEd, F_HDEd);
            changed = true;
            aptype = atype;
            result = EmptyResult();
        }

        /// <summary>
        /// anker layout: [0] type (3 means rotated), [1] x, [2] y, [3] e (overwritten below), [4]
        /// F_VEd, [5] F_HZEd, [6] F_HDEd. dicke is the facing-layer thickness in cm, daemmIndex the
        /// insulation column, daemmung the insulation in cm.
        /// </summary>
        public FLA(string[][] str, int spr, double[] anker, double fp_X, double fp_Y, int btyp, int dicke, int daemmIndex, double daemmung, double sandwichdicke, bool changed, int number)
        {
            // Flachanker berechnen
            this.str = str;
            this.spr = spr;
            this.number = number;
            this.btyp = btyp;
            this.dicke = dicke;
            this.daemmIndex = daemmIndex;
            this.changed = changed;
            daemmschicht = daemmung;
            this.sandwichdicke = sandwichdicke;
            rotated = anker[0] == 3;
            aptype = (int)anker[0];
            x = anker[1];
            y = anker[2];
            F_VEd = anker[4];
            F_HZEd = anker[5];
            F_HDEd = anker[6];
            // Distance to the fixed point, rounded to whole cm. Example: an offset of (30, 40)
            // gives e = 50.
            e = Math.Round(Math.Sqrt(Math.Pow(fp_X - x, 2) + Math.Pow(fp_Y - y, 2)), 0);
            // The steps must run in this order: the design sets the size and the height, the price
            // list has to be loaded before FindArtNr, and the text builders read all of these.
            CalcFlachAnker();
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Creates an anchor at the position of sAP with the loads, settings and length of sFLA.
        /// The anchor becomes the fixed point, so e is 0. It takes the needle flag of the anchor
        /// point, so that moving it away again gives the needle back.
        /// </summary>
        public FLA(string[][] str, int spr, AP sAP, FLA sFLA)
        {
            this.str = str;
            this.spr = spr;
            number = sFLA.number;
            btyp = sFLA.btyp;
            dicke = sFLA.dicke;
            daemmIndex = sFLA.daemmIndex;
            daemmschicht = sFLA.daemmschicht;
            sandwichdicke = sFLA.sandwichdicke;
            rotated = sFLA.rotated;
            aptype = sFLA.aptype;
            changed = true;
            nadel = sAP.nadel;
            x = sAP.x;
            y = sAP.y;
            F_VEd = sFLA.F_VEd;
            F_HZEd = sFLA.F_HZEd;
            F_HDEd = sFLA.F_HDEd;
            e = 0;
            CalcFlachAnker();
            if (error == 0) length = sFLA.length;
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Changes only the length (the common length of all anchors). Loads and resistances are
        /// not designed again, but the article, price and both texts follow the new length.
        /// </summary>
        public void ChangeLength(double newLength)
        {
            length = newLength;
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Designs again for a moved fixed point and keeps the length held before.
        /// </summary>
        public void CalcNewE(double fp_X, double fp_Y)
        {
            double oldLength = length;
            e = Math.Round(Math.Sqrt(Math.Pow(fp_X - x, 2) + Math.Pow(fp_Y - y, 2)), 0);
            CalcFlachAnker();
            if (error == 0) length = oldLength;
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Table for a facing layer of dicke cm. Thicknesses outside 7-12 use the 7 cm table, as
        /// the main form does.
        /// </summary>
        private static double[, ,] Tabelle(int dicke)
        {
            switch (dicke)
            {
                case 8: return fla_schalendicke80;
                case 9: return fla_schalendicke90;
                case 10: return fla_schalendicke100;
                case 11: return fla_schalendicke110;
                case 12: return fla_schalendicke120;
                default: return fla_schalendicke70;
            }
        }

        /// <summary>
        /// Tries the widths from narrow to wide, and for each width the allowed sheets from thin
        /// to thick, and stops at the first whose vertical resistance covers F_VEd, whose
        /// horizontal resistance covers F_HEd and whose allowed distance (+1 cm tolerance) covers
        /// e.
        /// </summary>
        private void CalcFlachAnker()
        {
            double d_toleranz = 1;
            double[, ,] fla = Tabelle(dicke);
            bool auslegung = false;
            bool e_passt = false;
            bool spalte = daemmIndex >= 0 && daemmIndex < maxAbstand.GetLength(1);
            int qVon = 0, qBis = blechStaerke.Length - 1;

            if (btyp >= 1 && btyp <= blechStaerke.Length) qVon = qBis = btyp - 1;

            F_VRd = double.MaxValue;
            F_HRd = double.MaxValue;
            F_HEd = Math.Max(F_HZEd, F_HDEd);
            e_max = 0;
            ankerbreite = 0;
            blechstaerke = 0;
            setztiefe = 0;
            length = 0;
            rod_count = 0;
            rod_count_zul = 0;
            rod_length_zul = 0;
            error = 0;

            if (spalte)
            {
                // Loads are rounded to two decimals, the precision of the tables.
                double FVd = Math.Round(F_VEd, 2);
                double FHd = Math.Round(F_HEd, 2);

                // Without a fitting size e_max shows the largest distance of the sheets tried.
                for (int q = qVon; q <= qBis; q++)
                {
                    e_max = Math.Max(e_max, maxAbstand[q, daemmIndex] * 100);
                    if (e <= maxAbstand[q, daemmIndex] * 100 + d_toleranz) e_passt = true;
                }

                for (int l = 0; l < blechBreite.Length && !auslegung; l++)
                {
                    for (int q = qVon; q <= qBis && !auslegung; q++)
                    {
                        if (e <= maxAbstand[q, daemmIndex] * 100 + d_toleranz && FVd <= fla[l, q, daemmIndex] && FHd <= fla_F_HRd)
                        {
                            F_VRd = fla[l, q, daemmIndex];
                            F_HRd = fla_F_HRd;
                            e_max = maxAbstand[q, daemmIndex] * 100;
                            ankerbreite = (int)blechBreite[l];
                            blechstaerke = blechStaerke[q];
                            rod_count = fla_staebe[l];
                            rod_count_zul = fla_zulage[l];
                            rod_length_zul = fla_zulage_laenge[l];
                            // Embedment 5 cm in a 7 cm layer, 1 cm more per cm of layer. Example:
                            // 10 cm insulation in a 7 cm layer gives 100 + 2 × 50 = 200 mm.
                            setztiefe = (dicke >= 7 && dicke <= 12) ? dicke * 10 - 20 : 50;
                            length = daemmschicht * 10 + 2 * setztiefe;
                            auslegung = true;
                        }
                    }
                }
            }

            // Distance errors take priority over a failed design.
            if (!auslegung)
            {
                if (spalte && !e_passt) error = 2;
                else error = int.MaxValue;
            }
        }

        private void FindArtNr()
        {
            bool found = false;

            // Rounds length up to the first stock height that is not above sandwichdicke. Example:
            // 185 becomes 200. If no height qualifies, length stays unrounded and the article is
            // not found in the list.
            for (int i = 0; i < fla_height_list.Length; i++) if (length <= fla_height_list[i] && length <= sandwichdicke) { length = fla_height_list[i]; break; }

            // Example: FLA-15-120-200 for a 1.5 mm sheet, 120 mm wide, 200 mm high.
            art_nr = str[53][spr] + Math.Round(blechstaerke * 10) + "-" + ankerbreite + "-" + length;

            if (art_nrs_fla != null)
            {
                for (int i = 1; i < art_nrs_fla.Length; i++)
                {
                    if (art_nrs_fla[i] != null && art_nr == art_nrs_fla[i] && breiten[i] == ankerbreite)
                    {
                        preis = preise[i];
                        gewicht = gewichte[i];
                        found = true;
                        break;
                    }
                }
            }

            if (!found)
            {
                art_nr = str[54][spr];
                preis = double.MaxValue;
                gewicht = double.MaxValue;
            }
        }

        /// <summary>
        /// Result row with 17 cells laid out as SPA's: number, type, then three triples of load,
        /// relation sign and resistance for V, HZ and HD (both against F_HRd), then e, sign,
        /// e_max, size text, count and price.
        /// </summary>
        private void StringFormat()
        {
            result = new string[17];
            result[0] = number.ToString();
            result[1] = str[47][spr];
            result[2] = F_VEd.ToString();
            // "<" means the load is within the resistance, including equality.
            if (F_VEd <= F_VRd) result[3] = "<"; else result[3] = ">";
            result[4] = F_VRd.ToString();
            result[5] = F_HZEd.ToString();
            if (F_HZEd <= F_HRd) result[6] = "<"; else result[6] = ">";
            result[7] = F_HRd.ToString();
            result[8] = F_HDEd.ToString();
            if (F_HDEd <= F_HRd) result[9] = "<"; else result[9] = ">";
            result[10] = F_HRd.ToString();
            result[11] = e.ToString();
            if (e <= e_max) result[12] = "<"; else result[12] = ">";
            result[13] = e_max.ToString();
            // Also the description of the parts list, e.g. "t=1,5 b=120 L=200".
            if (error == 0) result[14] = str[48][spr] + blechstaerke + " " + str[49][spr] + ankerbreite + " " + str[50][spr] + length; else result[14] = str[51][spr];
            result[15] = "1";
            if (preis != double.MaxValue) result[16] = Math.Round(preis, 2).ToString();
            else result[16] = str[52][spr];
        }

        private void StringBewehrung()
        {
            if (error == 0)
                bewehrung = str[56][spr] + number + str[57][spr] + blechstaerke + str[58][spr] + ankerbreite + str[59][spr] + " " + rod_count + str[60][spr] + fla_staebe_d + str[61][spr] + " " + rod_count_zul + str[62][spr] + fla_zulage_d + str[63][spr] + rod_length_zul + str[64][spr];
            else
                bewehrung = str[56][spr] + number + str[65][spr];
        }

        private static string[] EmptyResult()
        {
            string[] leer = new string[17];
            for (int i = 0; i < leer.Length; i++) leer[i] = "";
            return leer;
        }

        /// <summary>
        /// Reads Preisliste_FLA.csv next to the executable. Line 0 is a header, the other lines
        /// hold article;sheet thickness;width;height;weight;price separated by semicolons, numbers
        /// with the decimal separator of the current culture. Rows whose height column equals
        /// str[55] are skipped. A missing file leaves the lists null.
        /// </summary>
        private void ReadList()
        {
            StreamReader prlist = null;
            string file = "Preisliste_FLA.csv";
            string path = Path.GetDirectoryName(Application.ExecutablePath);

            if (File.Exists(path + "\\" + file))
            {
                try
                {
                    List<string> pr_list = new List<string>();
                    prlist = new StreamReader(path + "\\" + file, Encoding.Default, false);
                    while (!prlist.EndOfStream) pr_list.Add(prlist.ReadLine());

                    art_nrs_fla = new string[pr_list.Count];
                    breiten = new double[pr_list.Count];
                    preise = new double[pr_list.Count];
                    gewichte = new double[pr_list.Count];

                    // Index 0 belongs to the header line, so the data rows keep their line index.
                    for (int i = 1; i < pr_list.Count; i++)
                    {
                        string[] splitted = pr_list[i].Split(';');
                        if (splitted.Length < 6 || splitted[3] == str[55][spr]) continue;
                        art_nrs_fla[i] = splitted[0];
                        breiten[i] = Convert.ToDouble(splitted[2]);
                        gewichte[i] = Convert.ToDouble(splitted[4]);
                        preise[i] = Convert.ToDouble(splitted[5]);
                    }
                }
                catch (Exception ex)
                {
                    art_nrs_fla = null;
                    MessageBox.Show(ex.Message, str[669][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally { if (prlist != null) prlist.Close(); }
            }
        }
    }
}

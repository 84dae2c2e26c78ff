using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace Sandwichanker
{
    /// <summary>
    /// Designs one sleeve anchor (Manschettenanker): a steel tube through the insulation, anchored
    /// in both concrete layers with bars. From the vertical load, the horizontal loads and the
    /// insulation column it picks the first (smallest) diameter whose resistances cover the loads,
    /// then builds the article number, reinforcement text and result row. double.MaxValue serves as
    /// the "not set" value for resistances, price and weight.
    /// </summary>
    public class MSA
    {

        /// <summary>
        /// Localized texts indexed as str[textId][spr]. MSA uses rows 371-388 and 669.
        /// </summary>
        string[][] str;                 // Array für die Texte

        /// <summary>
        /// Column index into str: 1 = German, 2 = English.
        /// </summary>
        int spr = 1;                    // Sprache

        public double F_VRd;
        /// <summary>
        /// One horizontal resistance for both directions (FH_RD of the chosen diameter).
        /// </summary>
        public double F_HRd;
        public double F_VEd;
        public double F_HZEd;
        public double F_HDEd;

        /// <summary>
        /// e comes from the calculation (anker[3]) in cm; e_max is msa_emax × 100 cm.
        /// </summary>
        public double e;
        public double e_max;

        public double x;
        public double y;

        /// <summary>
        /// Sleeve diameter in mm (an entry of d), 0 when no diameter fits.
        /// </summary>
        public double durchmesser;
        /// <summary>
        /// Sleeve length in mm: insulation plus twice the embedment depth, rounded up to a stock
        /// length by FindArtNr.
        /// </summary>
        public double length;

        /// <summary>
        /// Facing-layer thickness in cm (7..12). Selects the table and the embedment depth.
        /// </summary>
        private int dicke;
        /// <summary>
        /// Column of the tables (insulation 3..14 cm); the caller has already shifted it.
        /// </summary>
        private int daemIndex;
        /// <summary>
        /// Insulation thickness in cm, used for the sleeve length.
        /// </summary>
        private double daemmschicht;
        /// <summary>
        /// Upper bound for the rounded length. MaxValue means any stock length is allowed.
        /// </summary>
        public double sandwichdicke = double.MaxValue;

        public Point coords;

        public double preis = double.MaxValue;
        public double gewicht = double.MaxValue;

        public string bewehrung = "";
        public string art_nr;
        public string[] result;

        // Preisliste (Preisliste_MSA.csv): Index 0 gehört zur Kopfzeile
        private string[] art_nrs_msa;
        private double[] durchmessers;
        private double[] preise;
        private double[] gewichte;

        public int number;              // Ankernummer (Zeile der Ankertabelle)
        /// <summary>
        /// 0 = a diameter was found; 2 = e is larger than e_max; int.MaxValue = no diameter
        /// carries the loads (or the column is unknown).
        /// </summary>
        public int error;               // Fehlercode (0 := Kein Fehler, 2 := e zu gross)

        // Bemessungstabellen. The main form reads the same arrays (GetMSAs, CalcManschettenAnkerMinimal).

        /// <summary>
        /// Sleeve diameters in mm, ascending (2" to 11" tubes). The drawing code knows three bands:
        /// 51-102, 127-178 and 204-280 mm. The form reserves 10 MSA slots.
        /// </summary>
        public static readonly double[] d = { 51, 76, 102, 127, 152, 178, 204, 229, 254, 280 };

        /// <summary>
        /// Horizontal resistance in kN per diameter, for every insulation thickness.
        /// </summary>
        public static readonly double[] FH_RD = { 2.5, 3.5, 4.5, 5.5, 6.5, 7.5, 9, 10.5, 12, 13.5 };

        /// <summary>
        /// F_VRd in kN per facing-layer thickness (70 = 7 cm ... 120 = 12 cm): [diameter index,
        /// insulation column (3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 cm)].
        /// </summary>
        public static readonly double[,] msa_schalendicke70
            = {{4.59, 4.17, 3.83, 3.53, 3.28, 3.06, 2.87, 2.7, 2.55, 2.42, 2.29, 2.19},
               {6.84, 6.22, 5.7, 5.26, 4.89, 4.56, 4.27, 4.02, 3.8, 3.6, 3.42, 3.26},
               {9.18, 8.35, 7.65, 7.06, 6.56, 6.12, 5.74, 5.4, 5.1, 4.83, 4.59, 4.37},
               {11.43, 10.39, 9.53, 8.79, 8.16, 7.62, 7.14, 6.72, 6.35, 6.02, 5.71, 5.44},
               {13.68, 12.44, 11.4, 10.52, 9.77, 9.12, 8.55, 8.05, 7.6, 7.2, 6.84, 6.51},
               {16.02, 14.56, 13.35, 12.32, 11.44, 10.68, 10.01, 9.42, 8.9, 8.43, 8.01, 7.63},
               {18.36, 16.69, 15.3, 14.12, 13.11, 12.24, 11.48, 10.8, 10.2, 9.66, 9.18, 8.74},
               {20.61, 18.74, 17.18, 15.85, 14.72, 13.74, 12.88, 12.12, 11.45, 10.85, 10.3, 9.81},
               {22.86, 20.78, 19.05, 17.58, 16.33, 15.24, 14.29, 13.45, 12.7, 12.03, 11.43, 10.89},
               {25.2, 22.91, 21, 19.38, 18, 16.8, 15.75, 14.82, 14, 13.26, 12.6, 12}};

        public static readonly double[,] msa_schalendicke80
            = {{4.9, 4.45, 4.08, 3.77, 3.5, 3.26, 3.06, 2.88, 2.72, 2.58, 2.45, 2.33},
               {7.3, 6.63, 6.08, 5.61, 5.21, 4.86, 4.56, 4.29, 4.05, 3.84, 3.65, 3.47},
               {9.79, 8.9, 8.16, 7.53, 6.99, 6.53, 6.12, 5.76, 5.44, 5.15, 4.9, 4.66},
               {12.19, 11.08, 10.16, 9.38, 8.71, 8.13, 7.62, 7.17, 6.77, 6.42, 6.1, 5.81},
               {14.59, 13.27, 12.16, 11.22, 10.42, 9.73, 9.12, 8.58, 8.11, 7.68, 7.3, 6.95},
               {17.09, 15.53, 14.24, 13.14, 12.21, 11.39, 10.68, 10.05, 9.49, 8.99, 8.54, 8.14},
               {19.58, 17.8, 16.32, 15.06, 13.99, 13.06, 12.24, 11.52, 10.88, 10.31, 9.79, 9.33},
               {21.98, 19.99, 18.32, 16.91, 15.7, 14.66, 13.74, 12.93, 12.21, 11.57, 10.99, 10.47},
               {24.38, 22.17, 20.32, 18.76, 17.42, 16.26, 15.24, 14.34, 13.55, 12.83, 12.19, 11.61},
               {26.88, 24.44, 22.4, 20.68, 19.2, 17.92, 16.8, 15.81, 14.93, 14.15, 13.44, 12.8}};

        public static readonly double[,] msa_schalendicke90
            = {{5.2, 4.73, 4.33, 4, 3.72, 3.47, 3.25, 3.06, 2.89, 2.74, 2.6, 2.48},
               {7.75, 7.05, 6.46, 5.96, 5.54, 5.17, 4.84, 4.56, 4.31, 4.08, 3.88, 3.69},
               {10.4, 9.46, 8.67, 8, 7.43, 6.94, 6.5, 6.12, 5.78, 5.48, 5.2, 4.95},
               {12.95, 11.78, 10.79, 9.96, 9.25, 8.64, 8.1, 7.62, 7.2, 6.82, 6.48, 6.17},
               {15.5, 14.09, 12.92, 11.93, 11.07, 10.34, 9.69, 9.12, 8.61, 8.16, 7.75, 7.38},
               {18.16, 16.51, 15.13, 13.97, 12.97, 12.1, 11.35, 10.68, 10.09, 9.56, 9.08, 8.65},
               {20.81, 18.92, 17.34, 16.01, 14.86, 13.87, 13.01, 12.24, 11.56, 10.95, 10.4, 9.91},
               {23.36, 21.23, 19.46, 17.97, 16.68, 15.57, 14.6, 13.74, 12.98, 12.29, 11.68, 11.12},
               {25.91, 23.55, 21.59, 19.93, 18.51, 17.27, 16.19, 15.24, 14.39, 13.64, 12.95, 12.34},
               {28.56, 25.96, 23.8, 21.97, 20.4, 19.04, 17.85, 16.8, 15.87, 15.03, 14.28, 13.6}};

        public static readonly double[,] msa_schalendicke100
            = {{5.51, 5.01, 4.59, 4.24, 3.93, 3.67, 3.44, 3.24, 3.06, 2.9, 2.75, 2.62},
               {8.21, 7.46, 6.84, 6.31, 5.86, 5.47, 5.13, 4.83, 4.56, 4.32, 4.1, 3.91},
               {11.02, 10.01, 9.18, 8.47, 7.87, 7.34, 6.89, 6.48, 6.12, 5.8, 5.51, 5.25},
               {13.72, 12.47, 11.43, 10.55, 9.8, 9.14, 8.57, 8.07, 7.62, 7.22, 6.86, 6.53},
               {16.42, 14.92, 13.68, 12.63, 11.73, 10.94, 10.26, 9.66, 9.12, 8.64, 8.21, 7.82},
               {19.22, 17.48, 16.02, 14.79, 13.73, 12.82, 12.02, 11.31, 10.68, 10.12, 9.61, 9.15},
               {22.03, 20.03, 18.36, 16.95, 15.74, 14.69, 13.77, 12.96, 12.24, 11.6, 11.02, 10.49},
               {24.73, 22.48, 20.61, 19.02, 17.67, 16.49, 15.46, 14.55, 13.74, 13.02, 12.37, 11.78},
               {27.43, 24.94, 22.86, 21.1, 19.59, 18.29, 17.14, 16.14, 15.24, 14.44, 13.72, 13.06},
               {30.24, 27.49, 25.2, 23.26, 21.6, 20.16, 18.9, 17.79, 16.8, 15.92, 15.12, 14.4}};

        public static readonly double[,] msa_schalendicke110
            = {{5.81, 5.29, 4.85, 4.47, 4.15, 3.88, 3.63, 3.42, 3.23, 3.06, 2.91, 2.77},
               {8.66, 7.88, 7.22, 6.66, 6.19, 5.78, 5.41, 5.1, 4.81, 4.56, 4.33, 4.13},
               {11.63, 10.57, 9.69, 8.94, 8.31, 7.75, 7.27, 6.84, 6.46, 6.12, 5.81, 5.54},
               {14.48, 13.16, 12.07, 11.14, 10.34, 9.65, 9.05, 8.52, 8.04, 7.62, 7.24, 6.89},
               {17.33, 15.75, 14.44, 13.33, 12.38, 11.55, 10.83, 10.19, 9.63, 9.12, 8.66, 8.25},
               {20.29, 18.45, 16.91, 15.61, 14.49, 13.53, 12.68, 11.94, 11.27, 10.68, 10.15, 9.66},
               {23.26, 21.14, 19.38, 17.89, 16.61, 15.5, 14.54, 13.68, 12.92, 12.24, 11.63, 11.07},
               {26.11, 23.73, 21.76, 20.08, 18.65, 17.4, 16.32, 15.36, 14.5, 13.74, 13.05, 12.43},
               {28.96, 26.32, 24.13, 22.27, 20.68, 19.3, 18.1, 17.03, 16.09, 15.24, 14.48, 13.79},
               {31.92, 29.02, 26.6, 24.55, 22.8, 21.28, 19.95, 18.78, 17.73, 16.8, 15.96, 15.2}};

        public static readonly double[,] msa_schalendicke120
            = {{6.12, 5.56, 5.1, 4.71, 4.37, 4.08, 3.83, 3.6, 3.4, 3.22, 3.06, 2.91},
               {9.12, 8.29, 7.6, 7.02, 6.51, 6.08, 5.7, 5.36, 5.07, 4.8, 4.56, 4.34},
               {12.24, 11.13, 10.2, 9.42, 8.74, 8.16, 7.65, 7.2, 6.8, 6.44, 6.12, 5.83},
               {15.24, 13.85, 12.7, 11.72, 10.89, 10.16, 9.53, 8.96, 8.47, 8.02, 7.62, 7.26},
               {18.24, 16.58, 15.2, 14.03, 13.03, 12.16, 11.4, 10.73, 10.13, 9.6, 9.12, 8.69},
               {21.36, 19.42, 17.8, 16.43, 15.26, 14.24, 13.35, 12.56, 11.87, 11.24, 10.68, 10.17},
               {24.48, 22.25, 20.4, 18.83, 17.49, 16.32, 15.3, 14.4, 13.6, 12.88, 12.24, 11.66},
               {27.48, 24.98, 22.9, 21.14, 19.63, 18.32, 17.18, 16.16, 15.27, 14.46, 13.74, 13.09},
               {30.48, 27.71, 25.4, 23.45, 21.77, 20.32, 19.05, 17.93, 16.93, 16.04, 15.24, 14.51},
               {33.6, 30.55, 28, 25.85, 24, 22.4, 21, 19.76, 18.67, 17.68, 16.8, 16}};

        /// <summary>
        /// Allowed distance to the fixed point in m, for every diameter.
        /// </summary>
        private static readonly double msa_emax = 4;

        /// <summary>
        /// Reinforcement per diameter band (51-102, 127-178, 204-280 mm), as drawn by the drawing
        /// code: diagonal bars (count, Ø mm, length cm) and straight bars around the sleeve.
        /// </summary>
        private static readonly int[] msa_schraeg = { 2, 4, 4 };
        private static readonly int[] msa_schraeg_d = { 8, 10, 10 };
        private static readonly int[] msa_schraeg_laenge = { 50, 70, 70 };
        private static readonly int[] msa_gerade = { 4, 4, 8 };
        private static readonly int[] msa_gerade_d = { 8, 10, 10 };
        private static readonly int[] msa_gerade_laenge = { 70, 70, 80 };

        /// <summary>
        /// Stock sleeve lengths in mm. FindArtNr takes the first that is at least the computed
        /// length.
        /// </summary>
        private static readonly double[] msa_length_list = { 120, 140, 160, 180, 200, 220, 240, 260, 280, 300, 320, 340, 360, 380, 400, 420 };

        /// <summary>
        /// anker layout: [0] type, [1] x, [2] y, [3] e, [4] F_VEd, [5] F_HZEd, [6] F_HDEd. dicke is
        /// the facing-layer thickness in cm, daemIndex the table column, daemmung the insulation in
        /// cm.
        /// </summary>
        public MSA(string[][] str, int spr, double[] anker, int dicke, int daemIndex, double daemmung, double sandwichdicke, int number)
        {
            // Manschettenanker berechnen
            this.str = str;
            this.spr = spr;
            this.number = number;
            this.dicke = dicke;
            this.daemIndex = daemIndex;
            daemmschicht = daemmung;
            this.sandwichdicke = sandwichdicke;
            x = anker[1];
            y = anker[2];
            e = anker[3];
            F_VEd = anker[4];
            F_HZEd = anker[5];
            F_HDEd = anker[6];
            CalcManschettenAnker();
            ReadList();
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Changes only the length (the common length of all anchors). The article, price and both
        /// texts follow the new length.
        /// </summary>
        public void ChangeLength(double newLength)
        {
            length = newLength;
            FindArtNr();
            StringFormat();
            StringBewehrung();
        }

        /// <summary>
        /// Table for a facing layer of dicke cm. Thicknesses outside 7-12 use the 7 cm table, as
        /// the main form does.
        /// </summary>
        private static double[,] Tabelle(int dicke)
        {
            switch (dicke)
            {
                case 8: return msa_schalendicke80;
                case 9: return msa_schalendicke90;
                case 10: return msa_schalendicke100;
                case 11: return msa_schalendicke110;
                case 12: return msa_schalendicke120;
                default: return msa_schalendicke70;
            }
        }

        /// <summary>
        /// Tries the diameters from small to large and stops at the first whose vertical
        /// resistance covers F_VEd and whose horizontal resistance covers both horizontal loads.
        /// </summary>
        private void CalcManschettenAnker()
        {
            double d_toleranz = 1;
            double[,] msa = Tabelle(dicke);
            bool auslegung = false;

            F_VRd = double.MaxValue;
            F_HRd = double.MaxValue;
            e_max = msa_emax * 100;
            durchmesser = 0;
            length = 0;
            error = 0;

            // e is checked against e_max in cm plus a 1 cm tolerance, as in SPA.
            if (e > e_max + d_toleranz)
            {
                error = 2;
                return;
            }

            if (daemIndex >= 0 && daemIndex < msa.GetLength(1))
            {
                double FVd = Math.Round(F_VEd, 2);
                double FHd = Math.Round(Math.Max(F_HZEd, F_HDEd), 2);

                for (int i = 0; i < d.Length && !auslegung; i++)
                {
                    if (FVd <= msa[i, daemIndex] && FHd <= FH_RD[i])
                    {
                        F_VRd = msa[i, daemIndex];
                        F_HRd = FH_RD[i];
                        durchmesser = d[i];
                        // Embedment 5 cm in a 7 cm layer, 1 cm more per cm of layer. Example:
                        // 10 cm insulation in a 7 cm layer gives 100 + 2 × 50 = 200 mm.
                        double setztiefe = (dicke >= 7 && dicke <= 12) ? dicke * 10 - 20 : 50;
                        length = daemmschicht * 10 + 2 * setztiefe;
                        auslegung = true;
                    }
                }
            }

            if (!auslegung) error = int.MaxValue;
        }

        private void FindArtNr()
        {
            bool found = false;

            for (int i = 0; i < msa_length_list.Length; i++) if (length <= msa_length_list[i] && length <= sandwichdicke) { length = msa_length_list[i]; break; }

            // Example: MSA-127-200 for a sleeve of 127 mm diameter, 200 mm long.
            art_nr = str[376][spr] + durchmesser + "-" + length;

            if (art_nrs_msa != null)
            {
                for (int i = 1; i < art_nrs_msa.Length; i++)
                {
                    if (art_nrs_msa[i] != null && art_nr == art_nrs_msa[i] && durchmessers[i] == durchmesser)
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
                art_nr = str[377][spr];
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
            result[1] = str[371][spr];
            result[2] = F_VEd.ToString();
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
            // Also the description of the parts list, e.g. "D=127 L=200".
            if (error == 0) result[14] = str[372][spr] + durchmesser + " " + str[373][spr] + length; else result[14] = str[374][spr];
            result[15] = "1";
            if (preis != double.MaxValue) result[16] = Math.Round(preis, 2).ToString();
            else result[16] = str[375][spr];
        }

        private void StringBewehrung()
        {
            if (error == 0)
            {
                // Band 0: 51-102 mm, band 1: 127-178 mm, band 2: 204-280 mm.
                int b = durchmesser <= 102 ? 0 : (durchmesser <= 178 ? 1 : 2);
                bewehrung = str[379][spr] + number + str[380][spr] + durchmesser + str[381][spr] + " " + msa_schraeg[b] + str[382][spr] + msa_schraeg_d[b] + str[383][spr] + msa_schraeg_laenge[b] + str[384][spr] + " " + msa_gerade[b] + str[385][spr] + msa_gerade_d[b] + str[386][spr] + msa_gerade_laenge[b] + str[387][spr];
            }
            else
                bewehrung = str[379][spr] + number + str[388][spr];
        }

        /// <summary>
        /// Reads Preisliste_MSA.csv next to the executable. Line 0 is a header, the other lines
        /// hold article;diameter;length;weight;price separated by semicolons, numbers with the
        /// decimal separator of the current culture. Rows whose length column equals str[378] are
        /// skipped. A missing file leaves the lists null.
        /// </summary>
        private void ReadList()
        {
            StreamReader prlist = null;
            string file = "Preisliste_MSA.csv";
            string path = Path.GetDirectoryName(Application.ExecutablePath);

            if (File.Exists(path + "\\" + file))
            {
                try
                {
                    List<string> pr_list = new List<string>();
                    prlist = new StreamReader(path + "\\" + file, Encoding.Default, false);
                    while (!prlist.EndOfStream) pr_list.Add(prlist.ReadLine());

                    art_nrs_msa = new string[pr_list.Count];
                    durchmessers = new double[pr_list.Count];
                    preise = new double[pr_list.Count];
                    gewichte = new double[pr_list.Count];

                    // Index 0 belongs to the header line, so the data rows keep their line index.
                    for (int i = 1; i < pr_list.Count; i++)
                    {
                        string[] splitted = pr_list[i].Split(';');
                        if (splitted.Length < 5 || splitted[2] == str[378][spr]) continue;
                        art_nrs_msa[i] = splitted[0];
                        durchmessers[i] = Convert.ToDouble(splitted[1]);
                        gewichte[i] = Convert.ToDouble(splitted[3]);
                        preise[i] = Convert.ToDouble(splitted[4]);
                    }
                }
                catch (Exception ex)
                {
                    art_nrs_msa = null;
                    MessageBox.Show(ex.Message, str[669][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally { if (prlist != null) prlist.Close(); }
            }
        }
    }
}

using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace Sandwichanker
{
    public class VBA
    { 
        /********** Variablen **********/

        private string[][] str;
        private int spr = 1;                                          // 1=Deutsch, 2=English, 3=Français, 4=Italiano

        //global
        public int type;
        public int number;
        private int error;                                                  // Errorid:  0= kein Fehler
                                                                            //           1= keine überschneidung bei last 3  
                                                                            
        //variables
        public double sandwichdicke = System.Double.MaxValue;               // Sandwichdicke in cm
        public double d;                                                    // aktueller Durchmesser von d
        public double d_Gewaehlt;                                           // Durchmesser für örtliche Belastung, Durchmesser von d
        public double max_FHEd;                                             // maximale horizontale aufnehmbare Scherbelastung bzw. Zugbelastung in kN
        public double max_Abstand_VA;                                       // maximaler Abstand der Verbindungsanker in cm
        public double e;                                                    // Ankerabstand e in cm
        public double F_HRdGewaehlt;                                        // horizontaler aufnehmbare Scherbelastung bzw. Zugbelastung bei max Abstandschaft in kN
        public double e_max;                                                // aufgrund max aufnehmbare Scherbelastung (dd_max_d_d) auftretender Ankerabstand in cm
        public double e_max_max_impossible;                                 // falls kein e_max gefunden wurde das größte
        public double a_Gewaehlt;                                           // aktuelle Sandwichdicke a
        public double preis = System.Double.MaxValue;                       // Gesamtpreis in Euro
        public double preis_einzeln = System.Double.MaxValue;               // Preis einer Nadel in Euro
        public double gewicht = System.Double.MaxValue;                     // Gewicht einer Nadel in kg
        public double daemmschicht;                                         // Dämmschicht
        public double[] xVerbAnker;                                         // x-Position der Verbindungsanker in cm 
        public double[] yVerbAnker;                                         // y-Position der Verbindungsanker in cm 
        public double[] F_VEds;                                             // keine Beschreibung in Excel?
        public double[] F_HZEds;                                            // horizontale Scherbelastung in kN der Verbindungsanker bzw. Zugbelastung 
        public double[] F_HDEds;                                            // horizontale Scherbelastung in kN der Verbindungsanker bzw. Druckbelastung 
        public double[] distVerbAnker;                                      // Abstand vom Rand der Dämmschicht in cm
        public int nadeld3 = 1;                                             // 1 = 200mm, 2 = 180mm des "3er-Nadeltyp"
        public double[] diste_max;
        public double length;                                               // eventl. Einzelstäbe Längen (nicht zum Berechnen)
        public double maxFHDd;                                              // maximale horizontale Scherbelastung bzw. Zugbelastung in kN
        public double maxFHZd;                                              // maximale horizontale Scherbelastung bzw. Druckbelastung in kN
        public double F_HRd;                                                // horizontale Scherbelastung bzw. Zugbelastung in kN
        public string art_nr;                                               // Artikelnummer
        public string[] result;                                             // für Ausgabe
        public string[] typen;                                              // Stabtyp 3,3S,4,4U,ST52U,6 (lange)
        public double[] durchmesser;                                        // Stabdurchmesser
        public double[] laengen;                                            // maximale Ankerlängen
        public string[] art_nrs;                                            // Artikelnummer
        public double[] gewichte;                                           // Gewicht eines Stabes
        public double[] preise;                                             // Einzelpreis einer Nadel

        internal static double[] F_HRd3 = { 1.0, 1.5, 2.0, 2.5, 3.0, 3.8 };          // kN Werte für F_Hrd 4U/130
        internal static double[] a_3 = { 30.0, 40.0, 50.0, 60.0 };                  // Sandwichdicke bei e_max für F_Hrd 4U
        internal static double[,] e_max_3 = { { 2.13, 2.09, 2.05, 2.01, 1.97, 1.9 },   // kN-Wert bei Sandwichdicke 30 cm
                                        { 3.47, 3.41, 3.34, 3.28, 3.21, 3.1 },  // kN-Wert bei Sandwichdicke 40 cm
                                        { 5.00, 5.00, 4.95, 4.85, 4.76, 4.6 },  // kN-Wert bei Sandwichdicke 50 cm
                                        { 5.00, 5.00, 5.00, 5.00, 5.00, 5.0 } }; // kN-Wert bei Sandwichdicke 60 cm
        internal static double[] a_max_3 = { 180.0, 140.0, 110.0, 90.0, 80.0, 60.0 };     // Sandwichdicke Fhrd-Achse
        internal static double[] F_HRd4 = { 2.0, 3.0, 4.0, 5.0, 6.0, 6.6 };          // kN Werte für F_Hrd 4U/170
        internal static double[] a_4 = { 30.0, 40.0, 50.0, 60.0 };                  // Sandwichdicke bei e_max für F_Hrd 4U
        internal static double[,] e_max_4 = { { 1.77, 1.73, 1.69, 1.66, 1.62, 1.59 },   // kN-Wert bei Sandwichdicke 30 cm
                                        { 2.82, 2.76, 2.70, 2.64, 2.58, 2.54 },  // kN-Wert bei Sandwichdicke 40 cm
                                        { 4.12, 4.03, 3.94, 3.86, 3.77, 3.71 },  // kN-Wert bei Sandwichdicke 50 cm
                                        { 5.00, 5.00, 5.00, 5.00, 5.00, 5.00 } };// kN-Wert bei Sandwichdicke 60 cm
        internal static double[] a_max_4 = { 220.0, 170.0, 140.0, 110.0, 100.0, 90.0 };     // Sandwichdicke Fhrd-Achse
        internal static double[] F_HRd5 = { 2.0, 3.0, 4.0, 5.0, 6.0, 6.7 };          // kN Werte für F_Hrd 4U/220
        internal static double[] a_5 = { 30.0, 40.0, 50.0, 60.0, 70.0 };            // Sandwichdicke bei e_max für F_Hrd 4U
        internal static double[,] e_max_5 = { { 1.59, 1.57, 1.55, 1.53, 1.51, 1.49 },   // kN-Wert bei Sandwichdicke 30 cm
                                        { 2.49, 2.45, 2.42, 2.39, 2.35, 2.33 },  // kN-Wert bei Sandwichdicke 40 cm
                                        { 3.58, 3.53, 3.49, 3.44, 3.39, 3.36 },  // kN-Wert bei Sandwichdicke 50 cm
                                        { 4.88, 4.81, 4.74, 4.68, 4.61, 4.57 },  // kN-Wert bei Sandwichdicke 60 cm
                                        { 5.00, 5.00, 5.00, 5.00, 5.00, 5.0 } }; // kN-Wert bei Sandwichdicke 70 cm
        internal static double[] a_max_5 = { 370.0, 290.0, 230.0, 190.0, 170.0, 150.0 };   // Sandwichdicke Fhrd-Achse
        internal static double[] F_HRd6 = { 2.0, 3.0, 4.0, 5.0, 6.0, 6.6 };          // kN Werte für F_Hrd L
        internal static double[] a_6 = { 100.0 };                                   // Sandwichdicke bei e_max für F_Hrd L
        internal static double[,] e_max_6 = { { 5.00, 5.00, 5.00, 5.00, 5.00, 5.0 } };  // kN-Wert bei Sandwichdicke 100 cm
        internal static double[] a_max_6 = { 540.0, 430.0, 360.0, 310.0, 280.0, 260.0 };   // Sandwichdicke Fhrd-Achse

        // Art Nr. of ASN len, dia, steel, hot-dip (45µ)
        // Art Nr. of VBN len, dia, steel, hot-dip (45µ)
        private double[] ASN_lengths =   { 120.0, 140.0, 160.0, 190.0, 120.0, 140.0, 150.0, 160.0, 180.0, 200.0, 220.0, 230.0, 240.0, 250.0, 260.0, 280.0, 200.0, 220.0, 240.0, 250.0, 260.0, 280.0, 300.0, 320.0, 340.0, 360.0, 330.0 };
        private double[] VBN_lengths =   {120.0, 140.0, 160.0, 180.0, 200.0, 220.0, 240.0, 160.0, 180.0, 200.0, 220.0, 230.0, 240.0, 250.0, 260.0, 270.0, 280.0, 300.0, 320.0, 350.0, 200.0, 220.0, 230.0, 240.0, 250.0, 260.0, 280.0, 300.0, 320.0, 330.0, 340.0, 380.0, 355.0, 360.0, 380.0, 400.0, 420.0};
        private double[] VBB_lengths =   {155.0, 175.0, 205.0, 250.0, 135.0, 140.0, 155.0, 160.0, 175.0, 180.0, 190.0, 200.0, 205.0, 220.0, 240.0, 250.0, 260.0, 180.0, 200.0, 205.0, 220.0, 230.0, 240.0, 250.0, 260.0, 280.0, 300.0, 320.0, 340.0, 360.0 };
        private double[] ASN_ds =        { 3.0, 3.0, 3.0, 3.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 6.0 };
        private double[] VBN_ds =        { 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 3.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 6.0, 6.0, 6.0, 6.0, 6.0 };
        private double[] VBB_ds =        { 3.0, 3.0, 3.0, 3.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 4.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0, 5.0 };


        private string[] ASN_art_nrs = { "2380",    //120/3 M baustahl verzinkt
                                           "2382",  //140/3 M baustahl verzinkt
                                           "2384",  //160/3 M baustahl verzinkt
                                           "2386",  //190/3 M baustahl verzinkt
                                           "2388-120",    //120/4 M baustahl verzinkt
                                           "2387",  //140/4 M baustahl verzinkt
                                           "2388-150",    //150/4 M baustahl verzinkt
                                           "2388",  //160/4 M baustahl verzinkt
                                           "2388-180",    //180/4 M baustahl verzinkt
                                           "2390",  //200/4 M baustahl verzinkt
                                           "2391",//220/4 M baustahl verzinkt
                                           "2393",//230/4 M baustahl verzinkt
                                           "2391-240",    //240/4 M baustahl verzinkt
                                           "2392",  //250/4 M baustahl verzinkt
                                           "2392-260",    //260/4 M baustahl verzinkt
                                           "2394",//280/4 M baustahl verzinkt
                                           "2396",  //200/5 M baustahl verzinkt
                                           "2396-220",    //220/5 M baustahl verzinkt
                                           "2396-240",    //240/5 M baustahl verzinkt
                                           "2398",//250/5 M baustahl verzinkt
                                           "2398-260",    //260/5 M baustahl verzinkt
                                           "2399",//280/5 M baustahl verzinkt
                                           "2399-300",    //300/5 M baustahl verzinkt
                                           "2381",//320/5 M baustahl verzinkt
                                           "2381-340",    //340/5 M baustahl verzinkt
                                           "2381-360",    //360/5 M baustahl verzinkt
                                           "2397" //330/6 M baustahl verzinkt
                                       };
        private string[] VBN_art_nrs = { "2300",    //120/3 M baustahl 45 my
                                           "2302",  //140/3 M baustahl 45 my
                                           "2304",  //160/3 M baustahl 45 my
                                           "2306",  //180/3 M baustahl 45 my
                                           "2308",  //200/3 M baustahl 45 my
                                           "2310",  //220/3 M baustahl 45 my
                                           "2312",  //240/3 M baustahl 45 my
                                           "2314",  //160/4 M baustahl 45 my
                                           "2315",  //180/4 M baustahl 45 my
                                           "2316",  //200/4 M baustahl 45 my
                                           "2321",  //220/4 M baustahl 45 my
                                           "2318",  //230/4 M baustahl 45 my
                                           "2319",  //240/4 M baustahl 45 my
                                           "2320",  //250/4 M baustahl 45 my
                                           "2320-260",    //260/4 M baustahl 45 my
                                           "2320-270",    //270/4 M baustahl 45 my
                                           "2322",  //280/4 M baustahl 45 my
                                           "2322-300",    //300/4 M baustahl 45 my
                                           "2322-320",    //320/4 M baustahl 45 my
                                           "2322-350",    //350/4 M baustahl 45 my
                                           "2323",  //200/5 M baustahl 45 my
                                           "2331",  //220/5 M baustahl 45 my
                                           "2325",  //230/5 M baustahl 45 my
                                           "2325-240",    //240/5 M baustahl 45 my
                                           "2326",  //250/5 M baustahl 45 my
                                           "23261",  //260/5 M baustahl 45 my
                                           "2327",  //280/5 M baustahl 45 my
                                           "2328",  //300/5 M baustahl 45 my
                                           "2329",  //320/5 M baustahl 45 my
                                           "2322-330",    //330/5 M baustahl 45 my
                                           "23291",  //340/5 M baustahl 45 my
                                           "23271",  //355/5 M baustahl 45 my
                                           "2332",  //360/5 M baustahl 45 my
                                           "2333",  //380/5 M baustahl 45 my
                                           "2334",//400/5 M baustahl 45 my
                                           "2330",//420/5 M baustahl 45 my
                                           "2335"    //380/6 M baustahl 45 my
                                       };
        private string[] VBB_art_nrs = { "2350",    //155/3 M baustahl
                                           "2352",    //175/3 M baustahl
                                           "2354",    //205/3 M baustahl
                                           "2356",    //250/3 M baustahl
                                           "2351",    //135/4 M baustahl
                                           "2357",    //140/4 M baustahl
                                           "2358",    //155/4 M baustahl
                                           "2359",    //160/4 M baustahl
                                           "2360",    //175/4 M baustahl
                                           "2360-180",    //180/4 M baustahl
                                           "2360-190",    //190/4 M baustahl
                                           "2361",    //200/4 M baustahl
                                           "2362",    //205/4 M baustahl
                                           "2365",    //220/4 M baustahl
                                           "2363",    //240/4 M baustahl
                                           "2364",    //250/4 M baustahl
                                           "2364-260",    //260/4 M baustahl
                                           "2373-180",    //180/5 M baustahl
                                           "2373-200",    //200/5 M baustahl
                                           "2373",    //205/5 M baustahl
                                           "2373-220",    //220/5 M baustahl
                                           "2349",    //230/5 M baustahl
                                           "2366",    //240/5 M baustahl
                                           "2366-250",    //250/5 M baustahl
                                           "2367",    //260/5 M baustahl
                                           "2368",    //280/5 M baustahl
                                           "2369",    //300/5 M baustahl
                                           "2371",    //320/5 M baustahl
                                           "2371-340",    //340/5 M baustahl
                                           "2371-360"};   //360/5 M baustahl

        /***************************************************************************************************/
        /* VBA Constructor                                                                                 */
        /***************************************************************************************************/
        public VBA(string[][] str, int spr, double[] xVerbAnker, double[] yVerbAnker, double[] F_VEds, double[] F_HZEds, double[] F_HDEds, double[] distVerbAnker, double daemmschicht, double sandwichdicke, int type, int number, int nadeld3)
        {
            this.str = str;
            this.spr = spr;
            this.number = number;
            this.type = type;

            // Filled by FindNeedle across all four tables with every e_max that was too small;
            // stays null if no thickness ever matched.
            double[] emax_unfound = null;           // speichert die MINDEST_ABSAND_ANKER_VB die kleiner sind als max_Abstand_VA in [cm]
            // Default limit in cm used for diste_max when no candidate was collected.
            double max_ea = 500;                    // bleibt erhalten, auch wenn keine e_max größer als max_Abstand_VA bestimmt wurde

            bool found = false;
            bool future_sandwichdicke = false;      // falls Sandwichdicke passt, Hinweise dass in Zukuft eine neue Sandwichdicke erstellt werden sollte

            this.daemmschicht = daemmschicht;
            this.sandwichdicke = sandwichdicke;
            this.xVerbAnker = xVerbAnker;
            this.yVerbAnker = yVerbAnker;
            this.F_VEds = F_VEds;
            this.F_HZEds = F_HZEds;
            this.F_HDEds = F_HDEds;
            this.distVerbAnker = distVerbAnker;
            this.nadeld3 = nadeld3;

            //find the maximum (no future planung)
            maxFHDd = GetMax(F_HDEds);      // maximale horizontale Scherbelastung bzw. Zugbelastung     Tabelle „F_HEd = F_HDEds“
            maxFHZd = GetMax(F_HZEds);      // maximale horizontale Scherbelastung bzw. Druckbelastung    Tabelle „F_HEd = F_HDEds“

            // The larger of tensile and compressive load decides the needle; a table column is
            // used only when its F_HRd is strictly greater.
            max_FHEd = Math.Max(maxFHDd, maxFHZd);

            // max Abstand aller VB
            max_Abstand_VA = GetMax(distVerbAnker);     // maximale Abstand der Verbindungsanker (wichtig für Hammerkopfnadel)


            //FOR each kind of needle
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0: //choose 3UK or L or 200mm (200mm = 3er Hammerschlag)
                        // Table 3 gets maxlength_e 3 even though a_3 has four rows, so the
                        // long-needle branch compares against the 60 cm row.
                        found = FindNeedle(F_HRd3, a_3, e_max_3, a_max_3, 3, ref emax_unfound, daemmschicht);        // F_HRd3 mit 200mm bzw. Hammerkopfnadel
                        // With nadeld3 == 1 a match in table 3 is discarded and only remembered,
                        // so the search goes on with table 4; the remembered match triggers a
                        // notice if no other table fits.
                        if (found == true && nadeld3 == 1)
                        {
                            future_sandwichdicke = true;
                            found = false;
                        }
                        break;
                    case 1: //choose 4UK or 170mm
                        found = FindNeedle(F_HRd4, a_4, e_max_4, a_max_4, 3, ref emax_unfound, daemmschicht);  // 4U-Schlaghammer/16-170-500
                        break;
                    case 2: //choose 5UK or 220mm
                        found = FindNeedle(F_HRd5, a_5, e_max_5, a_max_5, 4, ref emax_unfound, daemmschicht);  // 5U-Schlaghammer/16-220-500
                        break;
                    case 3: //choose L
                        // maxlength_e 0 points to the only row of a_6, the 100 cm entry.
                        found = FindNeedle(F_HRd6, a_6, e_max_6, a_max_6, 0, ref emax_unfound, daemmschicht);  // Schlaghammer/X-L-500 -> L/175 für größere Längen, da e_max<2 (Wert aus Tabelle)
                        break;
                    default:
                        break;
                }
                //found needle, so break
                if (found)
                {
                    // The loop index maps to the diameter: table 0 gives 3, table 1 gives 4, and
                    // so on up to 6.
                    d_Gewaehlt = i + 3;
                    break;
                }
            }

            // When no table fits, error and d_Gewaehlt are set to MaxValue, so later price lookups
            // by diameter find nothing and the output shows the error text.
            if (!found)
            {
                // no valid slab @ found
                if (emax_unfound != null)
                {
                    // gibt Payload als Sortierung aufsteigend zurück
                    Array.Sort(emax_unfound);
                    // wenn 5 kleiner als max_Abstand_VA, dann ist emax_unfound.Length-1
                    max_ea = emax_unfound[emax_unfound.Length - 1] * 100;
                    e_max_max_impossible = max_ea;  // Hinweiß: e_max_max_impossible*100 muss für Ausgabe auf cm umgerechnet werden!!!
                }
                error = int.MaxValue;
                d_Gewaehlt = Double.MaxValue;

                if (future_sandwichdicke == true)
                {
                    System.Windows.Forms.MessageBox.Show(str[647][spr]);
                }
            }





            // über e_max informieren, falls Abstand der VAs zu klein ist
            diste_max = new double[distVerbAnker.Length];
            for (int i = 0; i < distVerbAnker.Length; i++)
            {
                // Anchors further than max_ea get 0, the rest 1; max_ea is in cm like
                // distVerbAnker.
                if (distVerbAnker[i] > max_ea)
                {
                    diste_max[i] = 0;
                }
                else
                {
                    diste_max[i] = 1;
                }
            }


            // d must be set before ReadList and FindArtNr, since the CSV search compares each
            // row's diameter with d.
            d = d_Gewaehlt;
            // The price list has to be loaded before FindArtNr, otherwise Find sees null arrays
            // and reports no article.
            ReadList();
            FindArtNr(daemmschicht);
            StringFormat();
        }
        /***************************************************************************************************/
        /* neue  Nadel                                                                                     */
        /***************************************************************************************************/
        public void NewNeedle(double x, double y)
        {
            //backup
            double[] xVerbAnker_backup = this.xVerbAnker;
            // Only references are kept here; the new arrays are allocated below so callers holding
            // the old arrays see no change.
            double[] yVerbAnker_backup = this.yVerbAnker;
            double[] diste_max_backup = this.diste_max;

            //do real copy, cause of "by reference copy" problem
            this.xVerbAnker = new double[xVerbAnker_backup.Length + 1];
            this.yVerbAnker = new double[yVerbAnker_backup.Length + 1];
            this.diste_max = new double[diste_max_backup.Length + 1];
            Array.Copy(xVerbAnker_backup, this.xVerbAnker, xVerbAnker_backup.Length);
            Array.Copy(yVerbAnker_backup, this.yVerbAnker, yVerbAnker_backup.Length);
            Array.Copy(diste_max_backup, this.diste_max, diste_max_backup.Length);

            //save new data
            this.xVerbAnker[this.xVerbAnker.Length - 1] = x;
            this.yVerbAnker[this.yVerbAnker.Length - 1] = y;
            // A new anchor is marked 0, the same as one beyond the allowed distance.
            this.diste_max[this.diste_max.Length - 1] = 0;

            FindArtNr(daemmschicht);
            StringFormat();
        }

        /***************************************************************************************************/
        /* Nadel löschen                                                                                   */
        /***************************************************************************************************/
        public void DelNeedle(double x, double y)
        {
            // Matching uses exact double equality of both coordinates; every matching anchor is
            // removed, and the loop keeps going over the shortened array.
            for (int i = 0; i < xVerbAnker.Length; i++)
            {
                if (xVerbAnker[i] == x && yVerbAnker[i] == y)
                {
                    //backup
                    double[] xVerbAnker_backup = new double[xVerbAnker.Length - 1];
                    double[] yVerbAnker_backup = new double[yVerbAnker.Length - 1];
                    double[] diste_max_backup = new double[diste_max.Length - 1];

                    int new_i = 0;
                    for (int old_i = 0; old_i < xVerbAnker.Length; old_i++)
                    {
                        if (old_i != i)
                        {
                            xVerbAnker_backup[new_i] = xVerbAnker[old_i];
                            yVerbAnker_backup[new_i] = yVerbAnker[old_i];
                            diste_max_backup[new_i] = diste_max[old_i];
                            new_i++;
                        }
                    }
                    //overwrite
                    xVerbAnker = xVerbAnker_backup;
                    yVerbAnker = yVerbAnker_backup;
                    diste_max = diste_max_backup;
                }
            }
            FindArtNr(daemmschicht);
            StringFormat();
        }

        /// <summary>
        /// Keeps the user's length as the lower bound for the CSV search, which may then raise
        /// length to the next listed length.
        /// </summary>
        public void ChangeLength(double newLength)
        {
            this.length = newLength;
            FindArtNr();
            // Both are called so all three values come from the same list row.
            GetWeight();
            GetPrice();
            StringFormat();
        }

        public void GetWeight()
        {
            int key = GetPriceWeightKey();
            // MaxValue means the article number was not found; the old value then stays.
            if (key != System.Int32.MaxValue)
            {
                gewicht = gewichte[key];
            }
        }
        public void GetPrice()
        {
            int key = GetPriceWeightKey();
            if (key != System.Int32.MaxValue)
            {
                preis_einzeln = preise[key];
                // Total price is the single price times the number of anchors at the moment of the
                // call.
                preis = preis_einzeln * xVerbAnker.Length;
            }
        }

        private int GetPriceWeightKey()
        {
            int key = System.Int32.MaxValue;

            for (int i = 0; i < art_nrs.Length; i++)
            {
                // Ordinal-style compare of the full string; the text for no article found only
                // matches if it also appears in the list.
                if (String.Compare(art_nrs[i], art_nr) == 0)
                {
                    key = i;
                    break;
                }
            }

            return key;
        }

        private void StringFormat()
        {
            // Fixed 17 output cells; the layout is value, relation sign, limit for each check.
            result = new string[17];
            result[0] = str[648][spr];                              // Type: + zinkZusatz
            switch (type)                                   //    Typ = 1: Zweistabnadel (ZSN);  Typ = 2: Einstabnadel (ESN);  Typ = 3: Verbundnadel (VBN)
            {
                case 1:
                    result[1] = str[649][spr];              // Zweistabnadel (ZSN)
                    break;
                case 2:
                    result[1] = str[650][spr];              // Einstabnadel (ESN)
                    break;
                case 3:
                    result[1] = str[651][spr];              // Verbundnadel (VBN)
                    break;
                default:
                    result[1] = "";
                    break;
            }
            result[2] = ""; // extra 
            result[3] = ""; // extra
            result[4] = ""; // extra
            result[5] = maxFHDd.ToString();
            // "<" also stands for equality; the same F_HRd limit is used for both load directions.
            if (maxFHDd <= F_HRd)
            {
                result[6] = "<";
            }
            else
            {
                result[6] = ">";
            }
            result[7] = F_HRd.ToString();
            result[8] = maxFHZd.ToString();
            if (maxFHZd <= F_HRd)
            {
                result[9] = "<";
            }
            else
            {
                result[9] = ">";
            }
            result[10] = F_HRd.ToString();
            result[11] = e.ToString();                              // Abstand e
            // If spacing is over the limit, the largest unreachable e_max is shown instead.
            if (e <= e_max)                                         // falls Xmm/Y zu klein
            {
                result[12] = "<";
                result[13] = e_max.ToString();
            }
            else
            {
                result[12] = ">";                                   // sonst trotzdem das größte e_max ausgeben (e_max_max_impossible)
                result[13] = e_max_max_impossible.ToString();
            }

            // error is only ever 0 or MaxValue here, so any failed search shows the generic text.
            if (error == 0)
            {
                result[14] = str[652][spr] + " " + this.d.ToString() + " " + str[653][spr] + " " + this.length.ToString();
            }
            else
            {
                result[14] = str[654][spr];
            }
            result[15] = (xVerbAnker.Length).ToString();


            // MaxValue marks a missing price; otherwise the total is rounded to two decimals.
            if (this.preis != System.Double.MaxValue)
            {
                result[16] = Math.Round(preis, 2).ToString();
            }
            else
            {
                result[16] = str[655][spr];
            }
        }

        //returns the maximum of an array
        private double GetMax(double[] array)
        {
            // generates Array with copy 
            double[] newarray = new double[array.Length];
            // Sorting a copy leaves the caller's array order intact; an empty array throws
            // IndexOutOfRangeException on the return line.
            Array.Copy(array, newarray, array.Length);
            // sortiert den Array (ohne auszugeben)
            Array.Sort(newarray);
            // Return der größt vorkommender Zahl des Arrays
            return newarray[newarray.Length - 1];
        }

        /// <summary>
        /// Hauptfunktion zum Ermitteln der richtigen Nadel bzw. Durchmesser
        /// </summary>
        /// <param name="F_HRd"> horizontale Scherbelastung bzw. Zugbelastung in kN; kN-Werte für F_Hrd "L/7mm" (4U/130mm bzw. hammerschlaggeh.) (F_HRD3)</param>
        /// <param name="a"> Sandwichdicke bei e_max für F_Hrd "L/7mm" (4U/130mm bzw. hammerschlaggeh.)</param>
        /// <param name="e_maxT"> kN-Wert bei Sandwichdicke bei 180mm - 60mm</param>
        /// <param name="a_max"> Sandwichdicke Fhrd-Achse, als max für F_Hr</param>
        /// <param name="maxlength_e">0=L/7, 3=4U-17 bzw. hammerschlaggeh., 4=5U-220 </param>
        /// <param name="emax_unfound"> Datenbank mit den kleinen Werten e_max array mit inhalt</param>
        /// <param name="daemmschicht"> Opt. Dämmschichtdicke</param>
        /// <returns></returns>
        private bool FindNeedle(double[] F_HRd, double[] a, double[,] e_maxT, double[] a_max, int maxlength_e, ref double[] emax_unfound, double daemmschicht)
        {
            bool found = false;
            // Tolerance in cm added to the table limit before comparing with max_Abstand_VA.
            double max_puffer_in_100cm = 1;   // 1[cm], hierdruch wird sichergegangen, dass größer max_Abstand_VA ausgewählt wird

            for (int i = 0; i < F_HRd.Length; i++)              // durchlaufe kN-Werte (F_HRd) [3, 4, 5, 6, L]
            {
                // Columns ascend in kN, so the first column above the load is the lightest
                // capacity that fits.
                if (F_HRd[i] > max_FHEd)                        // falls Zug-/Scherspannung kleiner, als kN-Werte (F_HRd) [3, 4, 5, 6, L]
                {
                    // The loop runs one step past the end of a so that j == a.Length falls through
                    // to the long-needle branch, which checks the thickness range above
                    // a[maxlength_e] up to a_max[i] / 10.
                    for (int j = 0; j <= a.Length; j++)         // durchlaufe Sandwichdicken bei e_max
                    {
                        // für 3, 4 , 5
                        if (j < a.Length)                       // falls passende Sandwichdicke
                        {
                            // Exact double equality: daemmschicht must equal a table thickness
                            // divided by 10 (30 cm table value matches 3.0), otherwise this row is
                            // skipped and only the long-needle branch can match.
                            if (daemmschicht == a[j] / 10)               // falls Dämmschicht = Sandwichdice , damit ESN entsteht
                            {
                                // Table values are in m, so e_maxT * 100 gives cm; the extra 1 cm
                                // lets a spacing exactly at the limit pass (2.13 m allows up to
                                // 214 cm).
                                if (max_Abstand_VA <= (e_maxT[j, i] * 100 + max_puffer_in_100cm)) // Abstand Verbindungsanker (max_Abstand_VA) < e_max (Spalte von a/e_maxT(j) in [cm])
                                {
                                    //found needle
                                    F_HRdGewaehlt = F_HRd[i];
                                    a_Gewaehlt = a[j];
                                    e_max = e_maxT[j, i];           // e_max in [m]
                                    found = true;
                                    break;
                                    
                                }

                                // hier wird die Tabelle mit den kleinen Werten geschrieben
                                if (emax_unfound == null)           //  Fehlerabfrage ob Tabelle mit Inhalt existiert
                                {
                                    emax_unfound = new double[1];   //  Erstellen der Liste
                                }
                                else
                                {
                                    //current
                                    double[] old_data = new double[emax_unfound.Length];    //  Tabelle in die geschrieben wird  
                                    Array.Copy(emax_unfound, old_data, old_data.Length);    //  Daten der Tabelle werden in weitere Tabelle kopiert
                                    emax_unfound = new double[old_data.Length + 1];         //  zuschreibende Tabelle wird um einen Wert erweitert
                                    Array.Copy(old_data, emax_unfound, old_data.Length);
                                }
                                emax_unfound[emax_unfound.Length - 1] = e_maxT[j, i];       // Kleinen Werten in die Tabelle eintragen

                            }
                        }
                        // für 6
                        else if (daemmschicht <= a_max[i] / 10 && daemmschicht > (a[maxlength_e]) / 10) // falls Dämmschicht <= a_max(i) evtl. mit Toleranzwert, damit ESN entsteht
                        {
                            if (max_Abstand_VA <= (e_maxT[maxlength_e, i] * 100 + max_puffer_in_100cm))
                            {
                                //found needle
                                F_HRdGewaehlt = F_HRd[i];
                                a_Gewaehlt = a_max[i];
                                e_max = e_maxT[maxlength_e, i];     // e_max in [m]
                                found = true;
                                break;
                                
                            }
                            if (emax_unfound == null)
                            {
                                emax_unfound = new double[1];
                            }
                            else
                            {
                                //current
                                double[] old_data = new double[emax_unfound.Length];    //  Tabelle in die geschrieben wird  
                                Array.Copy(emax_unfound, old_data, old_data.Length);    //  Daten der Tabelle werden in weitere Tabelle kopiert
                                emax_unfound = new double[old_data.Length + 1];         //  zuschreibende Tabelle wird um einen Wert erweitert
                                Array.Copy(old_data, emax_unfound, old_data.Length);
                            }
                            emax_unfound[emax_unfound.Length - 1] = e_maxT[maxlength_e, i];     // Kleinen Werten in die Tabelle eintragen
                        }
                    }
                }

                // These lines run for every kN column tried, not only on success, so e and
                // this.F_HRd always hold the last column's state when the method returns.
                e = Math.Round(max_Abstand_VA, 0);        // Abstand e wird zu int [cm]
                // e_max is turned into cm only on the pass that stored a match, so a value kept
                // from an earlier table or column is not multiplied again.
                if (found == true) e_max = e_max * 100;     // e_max in [cm]
                this.F_HRd = F_HRdGewaehlt;
                if (found == true)
                {
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// FindArtNr - Längensuche wird mit werten des Excels berechnet, Sätze kommen aus der ausgelesenen Xml-Datei
        /// FindArtNr sucht Nadel aus dem Programm
        /// </summary>
        /// <param name="daemmschicht"> Optimalle Dämmschichtdicke</param>
        /// <returns></returns>
        public void FindArtNr(double daemmschicht)
        {
            string typ = "";
            // k and h are added to the insulation thickness times 10: type 1, d 4, thickness 12
            // gives 39 + 55 + 120 = 214.
            double k = 0;                                                       // reine Länge-Daemmschichtdicke = Nadel (in [cm])
            double h = 0;

            switch (type)
            {
                case 1:
                    typ = str[656][spr];    // ZSN;  Zweistabnadel
                    k = 35 + d;             // Überlänge für Gewindereste der Nadel in [cm]
                    h = 55;                 // feste Gewindelänge für ZSN in [cm]
                    break;
                case 2:
                    typ = str[657][spr];    // ESN;  Einstabnadel
                    k = 35 + d;
                    h = 65;                 // feste Gewindelänge für ESN in [cm]
                    break;
                case 3:
                    typ = str[658][spr];    // VBN;  Verbundnadel
                    k = 55;                 // Überlänge für Gewindereste der Nadel + feste Gewindelänge der Nadel in [cm]
                    h = 50;                 // feste Gewindelänge für VBN in [cm]
                    break;
                default:
                    break;
            }

            // Only a minimum; Find replaces length with the first listed length that is at least
            // this long.
            length = k + h + daemmschicht * 10;        // mögliche Länge ohne Gewindelänge in [cm]
            Find(typ, length);
        }
        // Suche nach Nadelwerten
        public void FindArtNr()
        {
            string typ = "";

            switch (type)
            {
                case 1:
                    typ = str[659][spr];    // Zweistabnadel (ZSN)
                    break;
                case 2:
                    typ = str[660][spr];    // Einstabnadel (ESN)
                    break;
                case 3:
                    typ = str[661][spr];    // Verbundnadel (VBN)
                    break;
                default:
                    break;
            }

            Find(typ, length);
        }

        /// <summary>
        /// für Längenbestimmung
        /// </summary>
        public void Find(string typ, double length)     // durchsucht die CSV-Liste nach einer passenden Nadel
        {
            bool found = false;
            // All six arrays come from ReadList; if the file was missing they are null and the
            // article stays unfound.
            if (typen != null && durchmesser != null && laengen != null && art_nrs != null && gewichte != null && preise != null)
            {
                if (!found)
                {
                    // Starts at 1 because row 0 is the CSV header and is filled with zeros.
                    for (int i = 1; i < typen.Length; i++)
                    {
                        // A row fits only with the same type text, the same diameter, a length at
                        // least the needed one and below sandwichdicke; rows are taken in file
                        // order, so the list should be sorted by length.
                        if (String.Compare(typ, typen[i]) == 0 && length <= laengen[i] && this.sandwichdicke > laengen[i] && d == durchmesser[i])
                        {
                            art_nr = art_nrs[i];
                            preis_einzeln = preise[i];
                            preis = preis_einzeln * xVerbAnker.Length;
                            gewicht = gewichte[i];
                            this.length = laengen[i];
                            found = true;
                            break;
                        }
                    }
                }
            }
            // The not-found state is written as MaxValue, which StringFormat and GetPrice test
            // for.
            if (!found)  {
                this.art_nr = str[662][spr];          // kein Preis gefunden
                this.preis = Double.MaxValue;
                this.preis_einzeln = Double.MaxValue;
                this.gewicht = Double.MaxValue;
            }

        }

        // Auslesen der CSV
        private void ReadList()
        {
            System.IO.StreamReader sr = null;
            string filename = "Preisliste_Nadeln.csv";
            string pathWithoutFile = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            if (File.Exists(pathWithoutFile + "\\" + filename))
            {
                string[] pr_list = null;
                try
                {
                    // Encoding.Default reads with the system ANSI code page, so the file has to be
                    // saved in that encoding.
                    sr = new System.IO.StreamReader(pathWithoutFile + "\\" + filename, System.Text.Encoding.Default, false);
                    string line;
                    int row_count = 0;
                    while (!sr.EndOfStream)
                    {
                        line = sr.ReadLine();           // Zeilenweise lesen
                        if (pr_list == null)              // falls noch nichts geschrieben wurde
                        {
                            pr_list = new string[1];      // 1er Feld(Index) wird erstellt
                            pr_list[0] = line;            // 0er Index in "pr_list" anlegen und überschreibt Feld
                        }
                        else
                        {
                            string[] tmp;
                            tmp = new string[pr_list.Length];                     // Feld (pr_list) kopieren, muss Feld ums einen Index erweitert werden
                            for (int i = 0; i < pr_list.Length; i++)
                            {
                                tmp[i] = pr_list[i];
                            }
                            pr_list = new string[tmp.Length + 1];                 // pr_list bekommt ein weiters Feld (index) 1-n

                            for (int i = 0; i < tmp.Length; i++)
                            {
                                pr_list[i] = tmp[i];
                            }

                            pr_list[pr_list.Length - 1] = line;
                        }
                        row_count++;
                    }

                }
                catch (Exception e)
                {
                    // A read error shows a message, but lines read up to then are still parsed
                    // below.
                    MessageBox.Show(e.Message, str[669][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally { if (sr != null) sr.Close(); }

                if (pr_list != null)
                {
                    string[] splitted;

                    typen = new string[pr_list.Length];                   // typen = Stabtyp 3,3S,4,4U,ST52U,6 (lange)
                    durchmesser = new double[pr_list.Length];             // durchmesser = Stabdurchmesser
                    laengen = new double[pr_list.Length];                 // laengen = maximale Ankerlängen
                    art_nrs = new string[pr_list.Length];                 // art_nrs = Artikelnummer
                    preise = new double[pr_list.Length];                  // preise = Einzelpreis einer Nadel
                    gewichte = new double[pr_list.Length];                // gewichte = Gewicht eines Stabes

                    typen[0] = "0";             //  Der 0er Index besitzt Wert von 0 in jedem Parameter
                    durchmesser[0] = 0;
                    laengen[0] = 0;
                    art_nrs[0] = "0";
                    preise[0] = 0;
                    gewichte[0] = 0;

                    // Zeilen 1-n werden am ";" in ihre Felder zerlegt
                    for (int i = 1; i < pr_list.Length; i++)
                    {
                        // Each data row needs at least six fields separated by ";"; a row with
                        // fewer (a blank line) is skipped, and its slots stay null or 0.
                        splitted = pr_list[i].Split(';');  //     typ, durchmesser, laengen, art_nr, gewicht, preis -> alles Strings
                        if (splitted.Length < 6) continue;

                        typen[i] = splitted[0];                       // erstes String übernehmen ist Stabtyp 3,3S,4,4U,ST52U
                        durchmesser[i] = Convert.ToDouble(splitted[1]); // zweites String übernehmen in Parameter Durchmessers  
                        laengen[i] = Convert.ToDouble(splitted[2]);   // drittes String übernehmen in Parameter Länges wird in double umgeschrieben
                        art_nrs[i] = splitted[3];                     // viertes String übernehmen 17 008 02-200-XXX -> Artikelnummer
                        gewichte[i] = Convert.ToDouble(splitted[4]);  // fünftes String übernehmen in Parameter Gewicht eines Stabes in double Umwandeln
                        preise[i] = Convert.ToDouble(splitted[5]);    // sechstes String übernehmen wird in double umgeschrieben
                    }
                }
            }
        }

    }
}

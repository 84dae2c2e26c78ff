/*
 * Holds one outline with its coordinates, cuts, reinforcements, material and load settings and
 * anchor arrays, and turns them into report text and a thumbnail image. Every user-facing text
 * comes from the jagged table str, read as str[row][spr], so spr picks the column for all lookups.
 * Constructors either set defaults, build Draw and Dimensions from a parent size, or copy another
 * Kontur2, and all but the first end in RefreshProperties. ResultOhnePreis and Result format
 * anchor results into fixed-width rows through PadString, and Result also gathers bewehrung text
 * into the bewehrung field. StoreScreenCopy crops a bitmap around the dimensions and scales it
 * into bmp_thumb.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Sandwichanker
{
    public partial class Kontur2
    {
        /// <summary>
        /// spr is the column index for every str lookup, so each row of str used here must have
        /// more than spr entries or the lookup throws IndexOutOfRangeException.
        /// </summary>
        private int spr = 1;

        /// <summary>
        /// Text table read as str[row][spr]; the report methods here use rows 217 to 270.
        /// </summary>
        private string[][] str;

        /// <summary>
        /// xCoordinates and yCoordinates are parallel arrays. The copy constructor copies them only
        /// when xCoordinates is non-null and then reads yCoordinates without a check, so both must
        /// be set together.
        /// </summary>
        public double[] xCoordinates;
        public double[] yCoordinates;

        public double[] xCoordsSorted;
        public double[] yCoordsSorted;

        public Point[] coordinates;

        public double surfacearea;

        public double sX;
        public double sY;
        public double sXGes;
        public double sYGes;

        public double dichte;
        public double dicke;
        public double daemmung;

        public double force;

        private double[] xVerbAnker;
        private double[] yVerbAnker;

        public double ta1_x;
        public double ta1_y;
        public double ta1_abstand;
        public double ta1_gewicht;
        public double ta1_gew_zus;

        public double ta2_x;
        public double ta2_y;
        public double ta2_abstand;
        public double ta2_gewicht;
        public double ta2_gew_zus;

        public double vors_sx;
        public double vors_sy;
        public double trags_sx;
        public double trags_sy;
        public double ges_sx;
        public double ges_sy;

        public double flaeche_vs;
        public double flaeche_ts;

        public double gew_vs;
        public double gew_ts;

        public double max_FHZEd;
        public double max_FHDEd;

        public double preis;

        public bool anchorMoved;

        public int width;
        public int height;

        public int cutIndex;
        public int reinfIndex;

        public double[] xCoordinates_unmod;
        public double[] yCoordinates_unmod;
        public Cut[] cuts_unmod;
        public Reinforcement[] reinforcements_unmod;
        private Draw draw_unmod;
        private Dimensions dimensions_unmod;

        public Bitmap bmp_thumb;

        private double[] xCoordinates_mod;
        private double[] yCoordinates_mod;
        /// <summary>
        /// cuts_mod and reinforcements_mod are set by the short AddAnchorValues overload to the
        /// same arrays as cuts and reinforcements, not to copies, so element changes in those
        /// arrays show through here too.
        /// </summary>
        private Cut[] cuts_mod;
        private Reinforcement[] reinforcements_mod;
        private Draw draw_mod;
        private Dimensions dimensions_mod;

        public Cut[] cuts;

        public Reinforcement[] reinforcements;

        public Draw draw;

        public Dimensions dimensions;

        public DimensionsAnchors dimensionsAnchors;

        /// <summary>
        /// Result and ResultOhnePreis take their own array parameters and do not read these fields.
        /// </summary>
        public FLA[] FLAs;
        public MSA[] MSAs;
        public SPA[] SPAs;
        public VBA[] VBAs;
        public VBAON[] VBAONs;
        public VBAON[] VBAONKs;
        public AP[] APs;

        public double offsetX;
        public double offsetY;

        public int origWidth;
        public int origHeight;

        public double scaleFactor = 1;

        /// <summary>
        /// These index fields start at Int32.MaxValue, which no array index can equal, instead of
        /// 0, which is a valid index.
        /// </summary>
        public int nearPoint = Int32.MaxValue;
        public int nearPointVBAONK = Int32.MaxValue;
        public int nextAnchor = Int32.MaxValue;
        public int anchorToMove = Int32.MaxValue;
        public int catchStep = 5;

        public double[][] ankerCoord;
        public double[][] ankerProps;
        public double[][] anker;

        /// <summary>
        /// ankerType decides in LoadDummyAnchors whether FLAs or SPAs get filled; the copy
        /// constructor carries it over.
        /// </summary>
        public int ankerType = ANKER.FLA_BREITE_UNBESTIMMT;
        public int needleType = NADELTYP.KEINE_VERBUNDANKER;
        public int nadeld3 = 1;
        public int transportdreh;
        public int flaType = FLA_TYP.BREITE_2_MM;
        public double ankerraster_x;
        public double ankerraster_y;
        public string position;
        public bool newcut;
        public bool newreinf;

        /// <summary>
        /// KontDaten compares lagerung with LAGERUNG.FLACHLAGERUNG_MÖGLICH only, and every other
        /// value selects str row 230.
        /// </summary>
        public int lagerung = LAGERUNG.FLACHLAGERUNG_MÖGLICH;
        /// <summary>
        /// KontDaten prints winddruck and windsog with ToString, which follows the current culture,
        /// so 1.57 may appear as 1,57.
        /// </summary>
        public double winddruck = 1.57;
        public double windsog = -2.7;
        public int stueckzahl = 1;
        public int ergaenzungsnachweis = ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1;
        public double raster;
        public double trags_schichtdicke = 14;

        /// <summary>
        /// The copy constructor copies result, but not resultop. Every Result call overwrites
        /// bewehrung with the collected reinforcement text.
        /// </summary>
        public string result;
        public string resultop;
        public string bewehrung;
        public string konturen_daten;
        public string art_nr_daten;

        /// <summary>
        /// bemerkung and datum start empty, and the copy constructor resets them to empty instead
        /// of copying them.
        /// </summary>
        public string bemerkung = "";
        public string datum = "";

        private bool prevAnchorView;

        public bool berechnet;
        public actions action;

        /// <summary>
        /// This constructor stores str and spr and sets only the material defaults.
        /// </summary>
        public Kontur2(string[][] str, int spr)
        {
            // draw and dimensions stay null here, so StoreScreenCopy skips its crop step for
            // objects built this way.
            this.str = str;
            this.spr = spr;
            dicke = 8;
            dichte = 25;
            daemmung = 8;
        }

        /// <summary>
        /// Size comes from parentSize, and dichte and daemmung get the same defaults 25 and 8 as
        /// the first constructor.
        /// </summary>
        public Kontur2(string[][] str, int spr, double dicke, Size parentSize)
        {
            this.str = str;
            this.spr = spr;
            this.dicke = dicke;
            dichte = 25;
            daemmung = 8;
            width = parentSize.Width;
            height = parentSize.Height;

            // cuts and reinforcements are still null here and are passed by ref, so the Draw and
            // Dimensions constructors may assign these fields. Both get the same parentSize.
            draw = new Draw(str, spr, ref cuts, ref reinforcements, parentSize);
            dimensions = new Dimensions(str, spr, ref cuts, ref reinforcements, parentSize, false);

            // Runs last, after draw and dimensions exist.
            RefreshProperties();
        }

        /// <summary>
        /// Like the size-based constructor, but it takes dichte, daemmung, raster and
        /// ergaenzungsnachweis from the caller instead of defaults.
        /// </summary>
        public Kontur2(string[][] str, int spr, double dicke, double dichte, double daemmung, double raster, int ergaenzungsnachweis, Size parentSize)
        {
            this.str = str;
            this.spr = spr;
            this.dicke = dicke;
            this.dichte = dichte;
            this.daemmung = daemmung;
            width = parentSize.Width;
            height = parentSize.Height;
            this.raster = raster;
            this.ergaenzungsnachweis = ergaenzungsnachweis;

            draw = new Draw(str, spr, ref cuts, ref reinforcements, parentSize);
            dimensions = new Dimensions(str, spr, ref cuts, ref reinforcements, parentSize, false);

            RefreshProperties();
        }

        /// <summary>
        /// Copies another Kontur2. Coordinates get new arrays, and each cut and reinforcement is
        /// rebuilt through its own copy constructor, while the anchor arrays are shared references.
        /// </summary>
        public Kontur2(string[][] str, int spr, Kontur2 existingKont)
        {
            this.str = str;
            this.spr = spr;

            // Cuts and reinforcements are copied only inside this block, so a source without
            // xCoordinates yields a copy with null cuts and reinforcements even if the source has
            // some.
            if (existingKont.xCoordinates != null)
            {
                xCoordinates = new double[existingKont.xCoordinates.Length];
                yCoordinates = new double[existingKont.yCoordinates.Length];

                if (existingKont.cuts != null)
                {
                    cuts = new Cut[existingKont.cuts.Length];
                    // Each element goes through the Cut constructor that takes a Cut, so the new
                    // array holds new Cut objects rather than the source's.
                    for (int i = 0; i < cuts.Length; i++)
                    {
                        cuts[i] = new Cut(str, spr, existingKont.cuts[i]);
                    }
                }

                if (existingKont.reinforcements != null)
                {
                    reinforcements = new Reinforcement[existingKont.reinforcements.Length];
                    for (int i = 0; i < reinforcements.Length; i++)
                    {
                        reinforcements[i] = new Reinforcement(str, spr, existingKont.reinforcements[i]);
                    }
                }

                // Array.Copy copies the doubles by value, so edits to this object's coordinates do
                // not touch the source.
                Array.Copy(existingKont.xCoordinates, xCoordinates, xCoordinates.Length);
                Array.Copy(existingKont.yCoordinates, yCoordinates, yCoordinates.Length);
            }

            dichte = existingKont.dichte;
            dicke = existingKont.dicke;
            daemmung = existingKont.daemmung;
            width = existingKont.width;
            height = existingKont.height;
            ankerType = existingKont.ankerType;

            needleType = existingKont.needleType;
            transportdreh = existingKont.transportdreh;
            flaType = existingKont.flaType;

            lagerung = existingKont.lagerung;
            winddruck = existingKont.winddruck;
            windsog = existingKont.windsog;
            stueckzahl = existingKont.stueckzahl;
            ergaenzungsnachweis = existingKont.ergaenzungsnachweis;
            ankerraster_x = existingKont.ankerraster_x;
            ankerraster_y = existingKont.ankerraster_y;
            position = existingKont.position;
            newcut = existingKont.newcut;
            newreinf = existingKont.newreinf;
            raster = existingKont.raster;

            trags_schichtdicke = existingKont.trags_schichtdicke;

            result = existingKont.result;
            bewehrung = existingKont.bewehrung;
            konturen_daten = existingKont.konturen_daten;
            art_nr_daten = existingKont.art_nr_daten;

            bemerkung = "";
            datum = "";

            prevAnchorView = existingKont.prevAnchorView;

            action = existingKont.action;

            offsetX = existingKont.offsetX;
            offsetY = existingKont.offsetY;

            origWidth = existingKont.origWidth;
            origHeight = existingKont.origHeight;

            // These six arrays are assigned by reference, so both objects share the same anchor
            // objects. VBAONKs is not assigned and stays null.
            FLAs = existingKont.FLAs;
            MSAs = existingKont.MSAs;
            SPAs = existingKont.SPAs;
            VBAs = existingKont.VBAs;
            VBAONs = existingKont.VBAONs;
            APs = existingKont.APs;

            surfacearea = existingKont.surfacearea;
            sX = existingKont.sX;
            sY = existingKont.sY;
            sXGes = existingKont.sXGes;
            sYGes = existingKont.sYGes;
            force = existingKont.force;
            
            vors_sx = existingKont.vors_sx;
            vors_sy = existingKont.vors_sy;
            trags_sx = existingKont.trags_sx;
            trags_sy = existingKont.trags_sy;
            ges_sx = existingKont.ges_sx;
            ges_sy = existingKont.ges_sy;

            flaeche_vs = existingKont.flaeche_vs;
            flaeche_ts = existingKont.flaeche_ts;
            gew_vs = existingKont.gew_vs;
            gew_ts = existingKont.gew_ts;
            max_FHZEd = existingKont.max_FHZEd;
            max_FHDEd = existingKont.max_FHDEd;
            preis = existingKont.preis;

            // scaleFactor, nearPoint and nextAnchor are carried over, while nearPointVBAONK and
            // anchorToMove keep their Int32.MaxValue start values.
            scaleFactor = existingKont.scaleFactor;
            nearPoint = existingKont.nearPoint;
            nextAnchor = existingKont.nextAnchor;
            cutIndex = existingKont.cutIndex;
            reinfIndex = existingKont.reinfIndex;

            catchStep = existingKont.catchStep;

            // Draw and Dimensions are rebuilt for the copied width and height, and they get this
            // object's new cuts and reinforcements by ref, not the source's.
            draw = new Draw(str, spr, ref cuts, ref reinforcements, new Size(width, height));
            dimensions = new Dimensions(str, spr, ref cuts, ref reinforcements, new Size(width, height), false);

            // SaveUnmod runs after draw, dimensions, cuts and reinforcements are set, and before
            // RefreshProperties.
            SaveUnmod();

            RefreshProperties();
        }

        /// <summary>
        /// Builds the construction summary by interleaving str rows 217 to 235 with dicke, gew_vs,
        /// trags_schichtdicke, gew_ts, daemmung, windsog and winddruck. Each number is turned into
        /// text in the current culture.
        /// </summary>
        public string KontDaten()
        {
            // gew_ts is concatenated without ToString, which gives the same text as
            // gew_ts.ToString().
            string strg = str[217][spr] + dicke.ToString() + str[218][spr] + gew_vs.ToString() + "kN, C30/37\n" + str[219][spr] + trags_schichtdicke.ToString() + " " + str[220][spr] + gew_ts + "kN, C30/37\n" + str[221][spr] + daemmung.ToString() + str[222][spr] + " " + str[223][spr] + windsog.ToString() + str[224][spr] + " " + str[225][spr] + winddruck.ToString() + str[226][spr];

            if (reinforcements != null)
            {
                // Starts at 0, so an empty reinforcements array prints 0, and thicknesses at or
                // below 0 never replace it. Example: thicknesses 6, 10 and 8 give 10.
                double dickeGes = 0;
                // Ermittle maximale Dicke der Bewehrungsmatten.
                for (int i = 0; i < reinforcements.Length; i++)
                {
                    if (reinforcements[i].dicke > dickeGes)
                    {
                        dickeGes = reinforcements[i].dicke;
                    }
                }
                strg += str[227][spr] + dickeGes.ToString() + str[228][spr];
            }
            else // Falls keine Verstärkung angegeben ist, nur einen Zeilenumbruch hinzufügen
            { strg += "\n"; }

            if (lagerung == LAGERUNG.FLACHLAGERUNG_MÖGLICH)
            {
                strg += str[229][spr];
            }
            else
            {
                strg += str[230][spr];
            }

            // Only TRANSPORTDREH.DREHSICHERUNG selects row 231; every other value falls to row
            // 232.
            if (transportdreh == TRANSPORTDREH.DREHSICHERUNG)
            {
                strg += str[231][spr];
            }
            else
            {
                strg += str[232][spr];
            }

            // The anchor grid values close the text, with str row 235 as its last part.
            strg += str[233][spr] + ankerraster_x.ToString() + str[234][spr] + ankerraster_y.ToString() + str[235][spr];

            return strg;
        }

        /// <summary>
        /// Fills FLAs or SPAs from parallel arrays, depending on ankerType; any other ankerType
        /// leaves all anchor arrays unchanged. y, F_VEd, F_HDEd and F_HZEd must be at least as long
        /// as x.
        /// </summary>
        public void LoadDummyAnchors(double[] x, double[] y, double[] F_VEd, double[] F_HDEd, double[] F_HZEd)
        {
            switch (ankerType)
            {
                case ANKER.FLA_BREITE_UNBESTIMMT:
                    // A new array replaces FLAs entirely, so earlier entries are dropped.
                    FLAs = new FLA[x.Length];
                    for (int i = 0; i < x.Length; i++)
                    {
                        // An x of exactly 0 marks a slot without data. It still gets an element
                        // from the short constructor, so no entry stays null. Example: x = {0,
                        // 1.2} gives an empty FLA at index 0 and a filled one at index 1.
                        if (x[i] != 0)
                        {
                            FLAs[i] = new FLA(str, spr, x[i], y[i], F_VEd[i], F_HDEd[i], F_HZEd[i], ankerType);
                        }
                        else
                        {
                            FLAs[i] = new FLA(str, spr);
                        }
                    }
                    break;
                // Same rule as the FLA branch, written into SPAs.
                case ANKER.SPA_SCHMAL:
                    SPAs = new SPA[x.Length];
                    for (int i = 0; i < x.Length; i++)
                    {
                        if (x[i] != 0)
                        {
                            SPAs[i] = new SPA(str, spr, x[i], y[i], F_VEd[i], F_HDEd[i], F_HZEd[i], ankerType);
                        }
                        else
                        {
                            SPAs[i] = new SPA(str, spr);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// When dimensions exist, crops bmp to the drawing's bounding box with a 100 pixel margin.
        /// It then scales the result so its longer side is 1200 pixels and keeps it in bmp_thumb at
        /// 300 dpi. xTrans and yTrans shift the crop rectangle into bitmap coordinates.
        /// </summary>
        public void StoreScreenCopy(Bitmap bmp, int xTrans, int yTrans, int bmp_size_offset)
        {
            // Optimale Größe des Teilaussschnittes berechnen
            int offset = bmp_size_offset - 1; // es kann passieren, dass dimensions eins über die Größe der bmp geht

            int xS;
            int yS;
            int wS;
            int hS;

            if (dimensions != null)
            {
                // The top-left corner comes from xMin and yMax through Conv2PointX and
                // Conv2PointY. Width and height are the raw extents, rounded, each with 200 added
                // for the margin on both sides.
                xS = Conv2PointX(dimensions.xMin) - 100;
                yS = Conv2PointY(dimensions.yMax) - 100;
                wS = Convert.ToInt32(Math.Round((dimensions.xMax - dimensions.xMin))) + 200;
                hS = Convert.ToInt32(Math.Round((dimensions.yMax - dimensions.yMin))) + 200;

                // Clamping xS to -xTrans keeps the rectangle's left edge, xS + xTrans, at 0 or
                // more, and yS is clamped the same way.
                if (xS < -xTrans)
                {
                    xS = -xTrans;
                }
                if (yS < -yTrans)
                {
                    yS = -yTrans;
                }
                // Example: width 800, offset 0, xS 650, wS 300 gives 950, which exceeds 800, so wS
                // becomes 150 and the right edge ends at 800. The offset lets the box overshoot
                // width by up to offset pixels before it is trimmed.
                if (xS + wS > width + offset)
                {
                    wS = width - xS;
                }
                if (yS + hS > height + offset)
                {
                    hS = height - yS;
                }

                Rectangle targetRect = new Rectangle(xS + xTrans, yS + yTrans, wS, hS);

                // Clone makes a new bitmap, so bmp now refers to the crop and the caller's bitmap
                // is left untouched.
                bmp = bmp.Clone(targetRect, bmp.PixelFormat);
            }

            // Example: a 600 by 400 crop gives w 1200 and h 800. A 400 by 600 crop first gives h
            // 1800, which exceeds 1200, so w becomes round(1200 / 1800 * 1200) = 800 and h 1200,
            // keeping the aspect ratio.
            int w = 1200;
            int h = Convert.ToInt32(Math.Round((double)bmp.Height / bmp.Width * w, 0));
            if (h > 1200)
            {
                w = Convert.ToInt32(Math.Round((double)w / h * 1200, 0));
                h = 1200;
            }

            bmp_thumb = new Bitmap(w, h);
            // SetResolution only sets the dpi metadata; the pixel size stays w by h.
            bmp_thumb.SetResolution(300, 300);
            
            Graphics gTGT = Graphics.FromImage(bmp_thumb);
            gTGT.InterpolationMode = InterpolationMode.HighQualityBicubic;
            gTGT.DrawImage(bmp, 0, 0, w, h);
            // Only the Graphics object is disposed here; bmp_thumb itself is kept.
            gTGT.Dispose();
            // With dimensions, bmp is the crop cloned above, not the caller's bitmap.
            if (dimensions != null) bmp.Dispose();
        }

        /// <summary>
        /// Builds a fixed-width text table of anchor results without the extra last column that
        /// Result adds. Rows come in the order FLA, SPA, MSA, VBA, not in parameter order, followed
        /// by one summary row each for VBAONs and VBAONKs.
        /// </summary>
        public string ResultOhnePreis(FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, VBAON[] VBAONs, VBAON[] VBAONKs)
        {

            // Header widths 2, 5, 20, 12, 12, 12 and 8 match the data columns below. The second
            // header cell, from row 237, is not padded and is only followed by a space.
            String strng = PadString(str[236][spr], 2);
            strng = strng + str[237][spr] + " ";
            strng += PadString(str[238][spr], 5);
            strng += PadString(str[239][spr], 20);
            strng += PadString(str[240][spr], 12);
            strng += PadString(str[241][spr], 12);
            strng += PadString(str[242][spr], 12);
            strng += PadString(str[243][spr], 8);
            strng += str[244][spr];
            strng += str[245][spr];

            // Three runs of 14 dashes, each followed by str row 246, form the separator line.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 14; j++)
                {
                    strng += "-";
                }
                strng += str[246][spr];
            }

            strng += str[247][spr];

            if (FLAs != null)
            {
                for (int i = 0; i < FLAs.Length; i++)
                {
                    // Each result array needs at least 16 entries. Entry 15 is printed second and
                    // entry 14 fourth, before the cells built from entries 2 to 13.
                    strng += PadString(FLAs[i].result[0], 2);
                    strng += PadString(FLAs[i].result[15], 2);
                    strng += PadString(FLAs[i].result[1], 5);
                    strng += PadString(FLAs[i].result[14], 20);
                    // Three consecutive entries are joined without spaces and then padded as one
                    // cell.
                    string strg = FLAs[i].result[2] + FLAs[i].result[3] + FLAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[5] + FLAs[i].result[6] + FLAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[8] + FLAs[i].result[9] + FLAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[11] + FLAs[i].result[12] + FLAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += "\n";
                }
            }

            if (SPAs != null)
            {
                for (int i = 0; i < SPAs.Length; i++)
                {
                    strng += PadString(SPAs[i].result[0], 2);
                    strng += PadString(SPAs[i].result[15], 2);
                    strng += PadString(SPAs[i].result[1], 5);
                    strng += PadString(SPAs[i].result[14], 20);
                    string strg = SPAs[i].result[2] + SPAs[i].result[3] + SPAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[5] + SPAs[i].result[6] + SPAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[8] + SPAs[i].result[9] + SPAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[11] + SPAs[i].result[12] + SPAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += "\n";
                }
            }

            if (MSAs != null)
            {
                for (int i = 0; i < MSAs.Length; i++)
                {
                    strng += PadString(MSAs[i].result[0], 2);
                    strng += PadString(MSAs[i].result[15], 2);
                    strng += PadString(MSAs[i].result[1], 5);
                    strng += PadString(MSAs[i].result[14], 20);
                    string strg = MSAs[i].result[2] + MSAs[i].result[3] + MSAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[5] + MSAs[i].result[6] + MSAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[8] + MSAs[i].result[9] + MSAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[11] + MSAs[i].result[12] + MSAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += "\n";
                }
            }

            if (VBAs != null)
            {
                for (int i = 0; i < VBAs.Length; i++)
                {
                    strng += PadString(VBAs[i].result[0], 2);
                    strng += PadString(VBAs[i].result[15], 2);
                    strng += PadString(VBAs[i].result[1], 5);
                    strng += PadString(VBAs[i].result[14], 20);
                    string strg = VBAs[i].result[2] + VBAs[i].result[3] + VBAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[5] + VBAs[i].result[6] + VBAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[8] + VBAs[i].result[9] + VBAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[11] + VBAs[i].result[12] + VBAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += "\n";
                }
            }

            if (VBAONs != null)
            {
                // VBAONs get one summary row with their count in the second column. Every other
                // cell comes from VBAs[0], so VBAs must hold at least one element whenever VBAONs
                // is non-null.
                strng += PadString(str[248][spr], 2);
                strng += PadString(VBAONs.Length.ToString(), 2);
                strng += PadString(VBAs[0].result[1] + str[249][spr], 5);
                strng += PadString(VBAs[0].result[14], 20);
                string strg = VBAs[0].result[2] + VBAs[0].result[3] + VBAs[0].result[4];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[5] + VBAs[0].result[6] + VBAs[0].result[7];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[8] + VBAs[0].result[9] + VBAs[0].result[10];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[11] + VBAs[0].result[12] + VBAs[0].result[13];
                strng += PadString(strg, 8);
                strng += "\n";
            }

            if (VBAONKs != null)
            {
                // Same summary row for VBAONKs, using str rows 250 and 251 in place of 248 and
                // 249.
                strng += PadString(str[250][spr], 2);
                strng += PadString(VBAONKs.Length.ToString(), 2);
                strng += PadString(VBAs[0].result[1] + str[251][spr], 5);
                strng += PadString(VBAs[0].result[14], 20);
                string strg = VBAs[0].result[2] + VBAs[0].result[3] + VBAs[0].result[4];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[5] + VBAs[0].result[6] + VBAs[0].result[7];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[8] + VBAs[0].result[9] + VBAs[0].result[10];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[11] + VBAs[0].result[12] + VBAs[0].result[13];
                strng += PadString(strg, 8);
                strng += "\n";
            }
            
            return strng;
        }

        /// <summary>
        /// Builds the same table as ResultOhnePreis with one more 12-wide column taken from
        /// result[16]. As a side effect, it writes the bewehrung texts of all FLAs, SPAs and MSAs
        /// into the bewehrung field.
        /// </summary>
        public string Result(FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, VBAON[] VBAONs, VBAON[] VBAONKs)
        {
            // bew_kopf starts with str row 252; VBAs add no bewehrung text.
            string bew_kopf = str[252][spr];

            String strng = PadString(str[253][spr], 2);
            strng = strng + str[254][spr] + " ";
            strng += PadString(str[255][spr], 5);
            strng += PadString(str[256][spr], 20);
            strng += PadString(str[257][spr], 12);
            strng += PadString(str[258][spr], 12);
            strng += PadString(str[259][spr], 12);
            strng += PadString(str[260][spr], 8);
            strng += PadString(str[261][spr], 12);
            strng += str[262][spr];
            strng += str[263][spr];

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 14; j++)
                {
                    strng += "-";
                }
                strng += str[264][spr];
            }

            strng += str[265][spr];

            if (FLAs != null)
            {
                for (int i = 0; i < FLAs.Length; i++)
                {
                    strng += PadString(FLAs[i].result[0], 2);
                    strng += PadString(FLAs[i].result[15], 2);
                    strng += PadString(FLAs[i].result[1], 5);
                    strng += PadString(FLAs[i].result[14], 20);
                    string strg = FLAs[i].result[2] + FLAs[i].result[3] + FLAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[5] + FLAs[i].result[6] + FLAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[8] + FLAs[i].result[9] + FLAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = FLAs[i].result[11] + FLAs[i].result[12] + FLAs[i].result[13];
                    strng += PadString(strg, 8);
                    // Entry 16 fills the extra column, so result arrays here need at least 17
                    // entries.
                    strng += PadString(FLAs[i].result[16], 12);
                    strng += "\n";

                    bew_kopf += FLAs[i].bewehrung;
                }
            }

            if (SPAs != null)
            {
                for (int i = 0; i < SPAs.Length; i++)
                {
                    strng += PadString(SPAs[i].result[0], 2);
                    strng += PadString(SPAs[i].result[15], 2);
                    strng += PadString(SPAs[i].result[1], 5);
                    strng += PadString(SPAs[i].result[14], 20);
                    string strg = SPAs[i].result[2] + SPAs[i].result[3] + SPAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[5] + SPAs[i].result[6] + SPAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[8] + SPAs[i].result[9] + SPAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = SPAs[i].result[11] + SPAs[i].result[12] + SPAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += PadString(SPAs[i].result[16], 12);
                    strng += "\n";

                    bew_kopf += SPAs[i].bewehrung;
                }
            }

            if (MSAs != null)
            {
                for (int i = 0; i < MSAs.Length; i++)
                {
                    strng += PadString(MSAs[i].result[0], 2);
                    strng += PadString(MSAs[i].result[15], 2);
                    strng += PadString(MSAs[i].result[1], 5);
                    strng += PadString(MSAs[i].result[14], 20);
                    string strg = MSAs[i].result[2] + MSAs[i].result[3] + MSAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[5] + MSAs[i].result[6] + MSAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[8] + MSAs[i].result[9] + MSAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = MSAs[i].result[11] + MSAs[i].result[12] + MSAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += PadString(MSAs[i].result[16], 12);
                    strng += "\n";

                    bew_kopf += MSAs[i].bewehrung;
                }
            }

            if (VBAs != null)
            {
                for (int i = 0; i < VBAs.Length; i++)
                {
                    strng += PadString(VBAs[i].result[0], 2);
                    strng += PadString(VBAs[i].result[15], 2);
                    strng += PadString(VBAs[i].result[1], 5);
                    strng += PadString(VBAs[i].result[14], 20);
                    string strg = VBAs[i].result[2] + VBAs[i].result[3] + VBAs[i].result[4];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[5] + VBAs[i].result[6] + VBAs[i].result[7];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[8] + VBAs[i].result[9] + VBAs[i].result[10];
                    strng += PadString(strg, 12);
                    strg = VBAs[i].result[11] + VBAs[i].result[12] + VBAs[i].result[13];
                    strng += PadString(strg, 8);
                    strng += PadString(VBAs[i].result[16], 12);
                    strng += "\n";
                }
            }

            if (VBAONs != null)
            {
                strng += PadString(str[266][spr], 2);
                strng += PadString(VBAONs.Length.ToString(), 2);
                strng += PadString(VBAs[0].result[1] + str[267][spr], 5);
                strng += PadString(VBAs[0].result[14], 20);
                string strg = VBAs[0].result[2] + VBAs[0].result[3] + VBAs[0].result[4];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[5] + VBAs[0].result[6] + VBAs[0].result[7];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[8] + VBAs[0].result[9] + VBAs[0].result[10];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[11] + VBAs[0].result[12] + VBAs[0].result[13];
                strng += PadString(strg, 8);

                // The summary cell is VBAs[0].preis_einzeln times the count. For example, 2.5
                // times 4 VBAONs gives 10, printed in the current culture.
                strng += PadString((VBAs[0].preis_einzeln * VBAONs.Length).ToString(), 12);
                strng += "\n";
            }

            if (VBAONKs != null)
            {
                strng += PadString(str[268][spr], 2);
                strng += PadString(VBAONKs.Length.ToString(), 2);
                strng += PadString(VBAs[0].result[1] + str[269][spr], 5);
                strng += PadString(VBAs[0].result[14], 20);
                string strg = VBAs[0].result[2] + VBAs[0].result[3] + VBAs[0].result[4];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[5] + VBAs[0].result[6] + VBAs[0].result[7];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[8] + VBAs[0].result[9] + VBAs[0].result[10];
                strng += PadString(strg, 12);
                strg = VBAs[0].result[11] + VBAs[0].result[12] + VBAs[0].result[13];
                strng += PadString(strg, 8);

                // Same product, using the VBAONKs count.
                strng += PadString((VBAs[0].preis_einzeln * VBAONKs.Length).ToString(), 12);
                strng += "\n";
            }

            // bewehrung is replaced, not appended to, on every call.
            bewehrung = bew_kopf;

            return strng;
        }

        /// <summary>
        /// Pads strstr with spaces to at least length + 1 characters, because the loop runs up to
        /// length inclusive, then appends str row 270 and a space. Example: "AB" with length 5 gets
        /// four spaces, giving six characters before the row-270 text. Longer input is not cut, and
        /// strstr must not be null.
        /// </summary>
        public string PadString(string strstr, int length)
        {
            for (int i = strstr.Length; i <= length; i++)
            {
                strstr += " ";
            }

            return strstr + str[270][spr] + " ";
        }

        /// <summary>
        /// Forwards to the fuller overload with null as its fourth and fifth arguments, then points
        /// cuts_mod and reinforcements_mod at the current cuts and reinforcements arrays.
        /// </summary>
        public void AddAnchorValues(double[][] anker, double[] xCoords, double[] yCoords, double[][] ankerCoord, double[][] ankerProps, double dNeedle, FLA[] FLAs, MSA[] MSAs, SPA[] SPAs, VBA[] VBAs, VBAON[] VBAONs, VBAON[] VBAONKs, AP[] APs)
        {
            AddAnchorValues(anker, xCoords, yCoords, null, null, ankerCoord, ankerProps, dNeedle, FLAs, MSAs, SPAs, VBAs, VBAONs, VBAONKs, APs);
            // Assigned after the call, so these fields hold whatever cuts and reinforcements the
            // overload left behind; the arrays are shared, not copied.
            cuts_mod = this.cuts;
            reinforcements_mod = this.reinforcements;
        }
    }
}

/*
 * Declares the shared state of the main form's partial class: localized texts and the language
 * column, the facing and load-bearing layer outlines per position, the anchor objects of the
 * current position, mouse and editing state, dialogs and threads, default settings, stored
 * calculation results and the design tables. The table fields reference the static arrays of SPA,
 * VBA, FLA and MSA, so the form and the anchor classes read one set of data rather than copies.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        // Texte und Sprache
        private string[][] str;
        /// <summary>
        /// Column index into str[textId][spr], the same indexing MSA uses for its texts, where 1
        /// selects German and 2 English.
        /// </summary>
        private int spr = 1;
        private string[] sprachen;
        private DialogResult startBedingungen = DialogResult.None;
        private string version = "1.0.5";

        // Positionen: je Position eine Vorsatz- und eine Tragschale
        private Kontur2[] Vorsatzschale2;
        private Kontur2[] Tragschale2;
        private Kontur2 VorsatzschaleKopiert;
        private Kontur2 TragschaleKopiert;
        private int kontIndex = 0;
        private int kontIndexGes = 0;

        // Anker der aktuellen Position
        private FLA[] FLAs;
        /// <summary>
        /// An MSA computes its whole design in its constructor, so a changed load or geometry needs
        /// a new MSA object; only the length can be changed afterwards, through ChangeLength, which
        /// also refreshes article, price and texts.
        /// </summary>
        private MSA[] MSAs;
        private SPA[] SPAs;
        private VBA[] VBAs;
        private VBAON[] VBAONs;
        private VBAON[] VBAONKs;
        private VBAON[] tmpVBAONKs;
        private AP[] APs;
        /// <summary>
        /// An MSA reads one double[] row up to index 6 ([0] type, [1] x, [2] y, [3] e in cm, [4]
        /// F_VEd, [5] F_HZEd, [6] F_HDEd), so any row handed to it needs at least seven entries.
        /// </summary>
        private double[][] anker;
        private double[][] ankerCoord;
        private double[][] ankerProps;
        private double[][] cuts_ber;
        private double[][] reinf_ber;
        private bool[] changed = new bool[3];

        // Zustand der Bedienung
        private actions action = actions.idle;
        private actions oldaction = actions.idle;
        private actions actionTmp = actions.idle;
        private actionsber actionber = actionsber.idle;
        private btnStates lBtnState = btnStates.btn_up_move;
        private btnStates rBtnState = btnStates.btn_up_move;
        private btnStates mBtnState = btnStates.btn_up_move;
        private Point mPos;
        private Point mPosOld;
        private Cursor handgrabCursor;
        private bool nearPoint = false;
        private bool vorsatzschale = true;
        private bool tragschale = false;
        /// <summary>
        /// Only fla and fla2 start true; the other flags declared here take the C# default of
        /// false.
        /// </summary>
        private bool fla = true, spa, msafla, msaspa;
        private bool fla15, fla2 = true, fla3;
        private bool saved = true;
        private bool berechnung_laeuft = false;
        private bool oeffnungenProcessIsAlive = false;
        private string decimalSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        // Dialoge und Threads
        private frmEditCutout defcut;
        private frmReinfDepth reinfDepth;
        private frmMoveAnchor moveAnchor;
        private frmResult result;
        private Thread th, th2, pdf, pdf_lb;

        // Datei
        private object[] io;
        private int txtCount = 17;
        private int ergaenzMeld = 0;

        // Drucken
        private int pages, prntank, pages_topage;

        // Standardeinstellungen (Datei settings unter %APPDATA%)
        private double vorsDickeStd = 8;
        private double tragDickeStd = 16;
        private double daemmDickeStd = 8;
        private double dichteStd = 25;
        private double orthogonalmassStd = 5;
        private int transportdrehStd = 0;
        private int fertigungStd = 1;
        private int ergaenzungsnachweisStd = 1;
        private int orthogonalfangenStd = 1;
        private int nadeld3Std = 1;
        private double raster = 90;

        // Ergebnis der Berechnung (SWRES.b)
        private double vors_sx, vors_sy, trags_sx, trags_sy, ges_sx, ges_sy, flaeche_vs, flaeche_ts, gew_vs, gew_ts;
        private double max_FHZEd, max_FHDEd, max_Abstand_VA, raster_x, raster_y;
        private double[] xTrags, yTrags, xVors, yVors;
        private double[] oTragsOeffnungen, xTragsOeffnungen, yTragsOeffnungen;
        private double[] oVorsOeffnungen, xVorsOeffnungen, yVorsOeffnungen;
        private double[] oVerstaerkungen, xVerstaerkungen, yVerstaerkungen;
        private double[] xVerbAnker, yVerbAnker, fVerbAnker, fwVerbAnker, fgVerbAnker, distVerbAnker;
        /// <summary>
        /// Twenty slots, each null until assigned.
        /// </summary>
        private string[] bemerkungen = new string[20];

        // Gewählte Nadel
        private double d_Gewaehlt, FH_RD_Gewaehlt, a_Gewaehlt, e_max;

        // Bemessungstabellen: dieselben Felder wie in SPA, VBA, FLA und MSA
        private double[,] spa1_5 = SPA.spa1_5, spa1_6 = SPA.spa1_6, spa1_8 = SPA.spa1_8, spa1_10 = SPA.spa1_10;
        private double[,] spa2_5 = SPA.spa2_5, spa2_6 = SPA.spa2_6, spa2_8 = SPA.spa2_8, spa2_10 = SPA.spa2_10;
        private double[] spa1_a_5 = SPA.spa1_a_5, spa1_a_6 = SPA.spa1_a_6, spa1_a_8 = SPA.spa1_a_8, spa1_a_10 = SPA.spa1_a_10;
        private double[] spa2_a_5 = SPA.spa2_a_5, spa2_a_6 = SPA.spa2_a_6, spa2_a_8 = SPA.spa2_a_8, spa2_a_10 = SPA.spa2_a_10;
        private double[] spa1_emax_5 = SPA.spa1_emax_5, spa1_emax_6 = SPA.spa1_emax_6, spa1_emax_8 = SPA.spa1_emax_8, spa1_emax_10 = SPA.spa1_emax_10;
        private double[] spa2_emax_5 = SPA.spa2_emax_5, spa2_emax_6 = SPA.spa2_emax_6, spa2_emax_8 = SPA.spa2_emax_8, spa2_emax_10 = SPA.spa2_emax_10;
        private double[] FH_RD_3 = VBA.F_HRd3, FH_RD_4 = VBA.F_HRd4, FH_RD_5 = VBA.F_HRd5, FH_RD_6 = VBA.F_HRd6;
        private double[] a_3 = VBA.a_3, a_4 = VBA.a_4, a_5 = VBA.a_5, a_6 = VBA.a_6;
        private double[,] e_max_3 = VBA.e_max_3, e_max_4 = VBA.e_max_4, e_max_5 = VBA.e_max_5, e_max_6 = VBA.e_max_6;
        private double[] a_max_3 = VBA.a_max_3, a_max_4 = VBA.a_max_4, a_max_5 = VBA.a_max_5, a_max_6 = VBA.a_max_6;
        private double[,,] fla_schalendicke70 = FLA.fla_schalendicke70, fla_schalendicke80 = FLA.fla_schalendicke80, fla_schalendicke90 = FLA.fla_schalendicke90;
        private double[,,] fla_schalendicke100 = FLA.fla_schalendicke100, fla_schalendicke110 = FLA.fla_schalendicke110, fla_schalendicke120 = FLA.fla_schalendicke120;
        private double[,] maxAbstand = FLA.maxAbstand;
        private double[] blechBreite = FLA.blechBreite, blechStaerke = FLA.blechStaerke;
        /// <summary>
        /// These assignments copy only the array reference, and readonly on the static field
        /// protects that reference, not the contents, so writing an element here would change MSA's
        /// table for every MSA.
        /// </summary>
        private double[,] msa_schalendicke70 = MSA.msa_schalendicke70, msa_schalendicke80 = MSA.msa_schalendicke80, msa_schalendicke90 = MSA.msa_schalendicke90;
        private double[,] msa_schalendicke100 = MSA.msa_schalendicke100, msa_schalendicke110 = MSA.msa_schalendicke110, msa_schalendicke120 = MSA.msa_schalendicke120;
        /// <summary>
        /// d lists the ten MSA diameters in ascending mm, and FH_RD holds the horizontal resistance
        /// at the same index; MSA's search depends on that ascending order to take the smallest
        /// diameter that fits.
        /// </summary>
        private double[] d = MSA.d, FH_RD = MSA.FH_RD;
    }
}

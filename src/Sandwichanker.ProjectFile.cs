/*
 * Reads and writes the form's project files: line-per-value text with an optional lettered header,
 * an element count, one block per element, and a trailing run of header text fields. OpenFile and
 * OpenFileAutoSave parse each element block into the parallel arrays Vorsatzschale2 and
 * Tragschale2 and add one position name per element to cmbPosition, then refresh the grid,
 * properties and drawing. OpenFile also reads the additions of versions 4 and 5. WriteFile writes
 * the "SPRv1.0.5" header, the count, the element blocks and the fields that ToSaveData gathers;
 * ToLoadData puts those fields back after reading. The methods share form fields such as
 * kontIndexGes, io, anker and saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Resources;
using System.IO;
using System.Text.RegularExpressions;

namespace Sandwichanker
{
    public partial class Sandwichanker : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the project at the given path without a dialog and without changing the window
        /// title or the save dialog's file name. Only the headers "SPRv1.0.1" to "SPRv1.0.3" and
        /// headerless files are told apart. The steps after the try block run even when reading
        /// failed, so a partly read file is still shown.
        /// </summary>
        public void OpenFileAutoSave(string file)
        {
            // Opening a project leaves it marked unsaved; WriteFile sets saved back to true after
            // a successful write.
            saved = false;

            action = actions.idle;
            tabControl1.SelectedIndex = 0;

            // The old anchors are removed before the element arrays are replaced.
            DelAnchors();
            // A file that fails before its count keeps the elements there are.
            kontIndexGes = Vorsatzschale2.Length;
            System.IO.StreamReader sr = null;
            try
            {
                // Einlesen aus Datei
                Size panelsize = panel1.Size;
                // Einlesen aus Datei
                string filestring = "SPRv1.0.3";
                sr = System.IO.File.OpenText(file);

                filestring = sr.ReadLine();
                int version = 0;
                // Any ASCII letter in the first line marks it as a version header. A purely
                // numeric first line is taken to be the element count itself. An empty file gives
                // a null line, Regex.Match throws, and the catch below reports it.
                if (System.Text.RegularExpressions.Regex.Match(filestring, "[a-zA-Z]") != System.Text.RegularExpressions.Match.Empty)
                {
                    // A lettered header that matches none of these strings leaves version at 0, so
                    // its element blocks are read in the headerless layout.
                    if (filestring == "SPRv1.0.1")
                        version = 1;
                    if (filestring == "SPRv1.0.2")
                        version = 2;
                    if (filestring == "SPRv1.0.3")
                        version = 3;
                    // With a header, the element count is on the second line.
                    kontIndexGes = System.Convert.ToInt32(sr.ReadLine());
                }
                else
                {
                    // Headerless files start directly with the count; for example, a first line
                    // "4" means four element blocks follow.
                    kontIndexGes = System.Convert.ToInt32(filestring);
                }
                // The combo box and both arrays are rebuilt together, so cmbPosition.Items[i]
                // belongs to Vorsatzschale2[i] and Tragschale2[i].
                cmbPosition.Items.Clear();
                Tragschale2 = new Kontur2[kontIndexGes];
                Vorsatzschale2 = new Kontur2[kontIndexGes];
                kontIndex = 0;
                for (int i = 0; i < kontIndexGes; i++)
                {
                    // Each block starts with the position name, then a line that is read and
                    // dropped to keep the reader aligned.
                    string position = sr.ReadLine();
                    cmbPosition.Items.Add(position);
                    sr.ReadLine();

                    double raster = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                    int ankerType = System.Convert.ToInt32(sr.ReadLine());
                    int flaType = System.Convert.ToInt32(sr.ReadLine());
                    int needleType = System.Convert.ToInt32(sr.ReadLine());

                    // Size 3 fits the version 2 layout, which fills only index 2. Version 3
                    // replaces these arrays with ones sized by the stored count.
                    double[] xCoord = new double[3];
                    double[] yCoord = new double[3];
                    double[] addvalues = new double[3];
                    double[] gfv = new double[3];
                    double[] ubd = new double[3];

                    double dummyAnchorCount = 0;
                    if (version >= 3)
                    {
                        // The count is read as a double and cast for the array sizes. A count of 2
                        // means ten lines follow, five per anchor, in the order x, y, additional
                        // value, ubd, gfv. Note that ubd comes before gfv here, while
                        // LoadDummyAnchors takes gfv before ubd.
                        dummyAnchorCount = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        if (dummyAnchorCount != 0)
                        {
                            xCoord = new double[(int)dummyAnchorCount];
                            yCoord = new double[(int)dummyAnchorCount];
                            addvalues = new double[(int)dummyAnchorCount];
                            gfv = new double[(int)dummyAnchorCount];
                            ubd = new double[(int)dummyAnchorCount];
                            for (int anchorIndex = 0; anchorIndex < dummyAnchorCount; anchorIndex++)
                            {
                                xCoord[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                yCoord[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                addvalues[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                ubd[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                gfv[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            }
                        }
                    }
                    else if (version >= 2)
                    {
                        // Version 2 stores at most one set of five values. That set goes to index
                        // 2, so indices 0 and 1 stay 0.
                        dummyAnchorCount = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        if (dummyAnchorCount != 0)
                        {
                            xCoord[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            yCoord[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            addvalues[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            ubd[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            gfv[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        }
                    }

                    // The stored ergaenzungsnachweis line is still consumed to keep the line
                    // position, but its value is replaced by the fixed SATZ_3_5_DIN_1045_1.
                    int transdreh = System.Convert.ToInt32(sr.ReadLine());
                    int lagerung = System.Convert.ToInt32(sr.ReadLine());
                    int ergaenzungsnachweis = System.Convert.ToInt32(sr.ReadLine());
                    ergaenzungsnachweis = ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1;

                    double vs_schichtdicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));

                    int stueckzahl = 0;

                    string datum = "";
                    string bemerkung = "";

                    // Version 1 and later add three lines in this order: piece count, remark, then
                    // date. Older files keep 0 and empty strings.
                    if (version >= 1)
                    {
                        stueckzahl = System.Convert.ToInt32(sr.ReadLine().Replace(".", decimalSeparator));

                        bemerkung = sr.ReadLine();
                        datum = sr.ReadLine();
                    }

                    // Insulation comes before thickness in the file, but the Kontur2 constructor
                    // takes thickness first, then insulation, then vs_schichtdicke.
                    double daemmung = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                    double kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));

                    Vorsatzschale2[i] = new Kontur2(str, spr, kr_dicke, daemmung, vs_schichtdicke,
                        raster, ergaenzungsnachweis, panelsize);
                    if (version >= 1)
                    {
                        Vorsatzschale2[i].bemerkung = bemerkung;
                        Vorsatzschale2[i].stueckzahl = stueckzahl;
                        Vorsatzschale2[i].datum = datum;
                    }
                    // Raster is set again after the constructor, together with the other
                    // per-element values read above.
                    Vorsatzschale2[i].raster = raster;
                    Vorsatzschale2[i].position = position;
                    Vorsatzschale2[i].ankerType = ankerType;
                    Vorsatzschale2[i].needleType = needleType;
                    Vorsatzschale2[i].transportdreh = transdreh;
                    Vorsatzschale2[i].lagerung = lagerung;
                    Vorsatzschale2[i].flaType = flaType;
                    Vorsatzschale2[i].ergaenzungsnachweis = ergaenzungsnachweis;
                    // One changed flag is set per loaded dummy anchor, true where its x is above
                    // 0. For version 2 with x = 1.5, the arrays are [0, 0, 1.5], giving changed =
                    // false, false, true. Arrays longer than changed leave all flags untouched.
                    if (version >= 2 && dummyAnchorCount != 0)
                    {
                        Vorsatzschale2[i].LoadDummyAnchors(xCoord, yCoord, addvalues, gfv, ubd);
                        if (xCoord.Length <= changed.Length)
                        {
                            for (int chngind = 0; chngind < xCoord.Length; chngind++)
                            {
                                if (xCoord[chngind] > 0)
                                    changed[chngind] = true;
                                else
                                {
                                    changed[chngind] = false;
                                }
                            }
                        }
                    }
                    // Front-layer outline: a point count, then one x line and one y line per
                    // point. With a count of 0 or less, the coordinate arrays are not replaced.
                    int dyCount = System.Convert.ToInt32(sr.ReadLine());
                    if (dyCount > 0)
                    {
                        Vorsatzschale2[i].xCoordinates = new double[dyCount];
                        Vorsatzschale2[i].yCoordinates = new double[dyCount];
                        for (int pointIndex = 0; pointIndex < dyCount; pointIndex++)
                        {
                            Vorsatzschale2[i].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            Vorsatzschale2[i].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        }
                    }
                    // Each reinforcement stores its own thickness, then a point count and its x/y
                    // pairs. It is built with the front layer's insulation, and it reuses the
                    // local kr_dicke, which is no longer needed for the front layer.
                    dyCount = System.Convert.ToInt32(sr.ReadLine());
                    if (dyCount > 0)
                    {
                        Vorsatzschale2[i].reinforcements = new Kontur2.Reinforcement[dyCount];
                        for (int reinfIndex = 0; reinfIndex < dyCount; reinfIndex++)
                        {
                            kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            Vorsatzschale2[i].reinforcements[reinfIndex] = new Kontur2.Reinforcement(str, spr, daemmung, kr_dicke);
                            int reinfPointsCnt = System.Convert.ToInt32(sr.ReadLine());
                            if (reinfPointsCnt > 0)
                            {
                                Vorsatzschale2[i].reinforcements[reinfIndex].xCoordinates = new double[reinfPointsCnt];
                                Vorsatzschale2[i].reinforcements[reinfIndex].yCoordinates = new double[reinfPointsCnt];
                                for (int pointIndex = 0; pointIndex < reinfPointsCnt; pointIndex++)
                                {
                                    Vorsatzschale2[i].reinforcements[reinfIndex].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    Vorsatzschale2[i].reinforcements[reinfIndex].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                }
                            }
                            // Reinforcements are marked finished even when they have no points.
                            Vorsatzschale2[i].reinforcements[reinfIndex].finished = true;

                        }
                    }

                    // A second insulation value decides whether a back-layer block follows.
                    // Nonzero means thickness, outline and cuts are stored; zero means the back
                    // layer gets default values.
                    daemmung = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                    if (daemmung != 0)
                    {
                        kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        // The back layer uses its own thickness and insulation but the front
                        // block's vs_schichtdicke, raster and ergaenzungsnachweis. Its thickness
                        // is also copied into the front layer as trags_schichtdicke.
                        Tragschale2[i] = new Kontur2(str, spr, kr_dicke, daemmung, vs_schichtdicke, raster, ergaenzungsnachweis, panelsize);
                        Vorsatzschale2[i].trags_schichtdicke = kr_dicke;
                        dyCount = System.Convert.ToInt32(sr.ReadLine());
                        if (dyCount > 0)
                        {
                            Tragschale2[i].xCoordinates = new double[dyCount];
                            Tragschale2[i].yCoordinates = new double[dyCount];
                            for (int pointIndex = 0; pointIndex < dyCount; pointIndex++)
                            {
                                Tragschale2[i].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                Tragschale2[i].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            }
                        }
                        // Cuts follow as a count, then per cut a point count and x/y pairs. Each
                        // non-empty cut is added to both layers in the same order, so a given cut
                        // index refers to the same cut in both.
                        dyCount = System.Convert.ToInt32(sr.ReadLine());
                        if (dyCount > 0)
                        {
                            for (int cutIndex = 0; cutIndex < dyCount; cutIndex++)
                            {
                                int cuttedPointsCnt = System.Convert.ToInt32(sr.ReadLine());
                                if (cuttedPointsCnt > 0)
                                {
                                    double[] cutX = new double[cuttedPointsCnt];
                                    double[] cutY = new double[cuttedPointsCnt];
                                    for (int pointIndex = 0; pointIndex < cuttedPointsCnt; pointIndex++)
                                    {
                                        cutX[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        cutY[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    }
                                    Tragschale2[i].AddNewCut(cutX, cutY);
                                    Vorsatzschale2[i].AddNewCut(cutX, cutY);
                                }
                                // If a cut has no points, AddNewCut is never called, but
                                // cuts[cutIndex] is still accessed. Both layers must already hold
                                // an entry at that index.
                                Tragschale2[i].cuts[cutIndex].finished = true;
                                Vorsatzschale2[i].cuts[cutIndex].finished = true;
                            }
                        }

                    }
                    else
                    {
                        // Defaults come from the form's standard fields. this.raster is the form
                        // field, not the raster read for this element.
                        Tragschale2[i] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, this.raster, ergaenzungsnachweisStd, panelsize);
                    }

                    // Each block ends with two lines that are read and dropped here.
                    sr.ReadLine();

                    sr.ReadLine();

                }
                // The stored message flag is consumed and then reset to 0.
                ergaenzMeld = System.Convert.ToInt32(sr.ReadLine());
                ergaenzMeld = 0;

                // The last txtCount lines are the header text fields. If the file ends early,
                // ReadLine gives null, which ToLoadData shows as an empty text box.
                io = new object[txtCount];
                for (int i = 0; i < txtCount; i++)
                {
                    io[i] = sr.ReadLine();
                }

                ToLoadData();
                sr.Close();
            }
            catch (Exception e)
            {
                // On any read or parse error the reader is closed and the message shown; execution
                // then falls through to the refresh below with whatever was loaded.
                if (sr != null)
                    sr.Close();
                MessageBox.Show(e.Message);
            }
            // Only the grid for the active layer is filled.
            if (vorsatzschale)
                PopulateDataGridViewVors();
            else if (tragschale)
                PopulateDataGridViewTrags();

            // Elements not reached before a failure are null and skipped. A back layer is
            // refreshed only when its front layer exists.
            for (int i = 0; i < kontIndexGes; i++)
            {
                if (Vorsatzschale2[i] != null)
                {
                    Vorsatzschale2[i].RefreshProperties();
                    if (Tragschale2[i] != null)
                        Tragschale2[i].RefreshProperties();
                }
            }
            // The element count is turned into the index of the last element here. Every caller
            // must treat kontIndexGes as an index after loading; with a count of 0 it becomes -1.
            kontIndexGes--;
            // Repainting and updating dimensions and properties come after kontIndexGes is
            // decremented, so they see the last index.
            this.panel1_TriggerPaintEvent();
            ChangeDimensions();
            ChangeProperties();
            action = actions.idle;
        }

        /// <summary>
        /// Gathers the 17 header text fields into io in a fixed order. That order is part of the
        /// file format and must match ToLoadData index for index.
        /// </summary>
        private void ToSaveData()
        {
            io = new object[txtCount];
            io[0] = txtDatenNummer.Text;
            io[1] = txtDatenBezeichnung.Text;
            io[2] = txtDatenBemerkung.Text;
            io[3] = txtDatenDruckdatum.Text;
            io[4] = txtAufstBuero.Text;
            io[5] = txtAufstSachbearbeiter.Text;
            io[6] = txtAufstStrasse.Text;
            io[7] = txtAufstOrt.Text;
            io[8] = txtBestellerFirma.Text;
            io[9] = txtBestellerAnsprechpartner.Text;
            io[10] = txtBestellerStrasse.Text;
            io[11] = txtBestellerOrt.Text;
            io[12] = txtBestellerTelefon.Text;
            io[13] = txtBestellerFax.Text;
            io[14] = txtBestellerAbwEmpfaenger.Text;
            io[15] = txtBestellerAbwStrasse.Text;
            io[16] = txtBestellerAbwOrt.Text;
        }

        /// <summary>
        /// Copies io back into the same 17 text boxes that ToSaveData reads. Convert.ToString turns
        /// a null entry into an empty string.
        /// </summary>
        private void ToLoadData()
        {
            txtDatenNummer.Text = Convert.ToString(io[0]);
            txtDatenBezeichnung.Text = Convert.ToString(io[1]);
            txtDatenBemerkung.Text = Convert.ToString(io[2]);
            txtDatenDruckdatum.Text = Convert.ToString(io[3]);
            txtAufstBuero.Text = Convert.ToString(io[4]);
            txtAufstSachbearbeiter.Text = Convert.ToString(io[5]);
            txtAufstStrasse.Text = Convert.ToString(io[6]);
            txtAufstOrt.Text = Convert.ToString(io[7]);
            txtBestellerFirma.Text = Convert.ToString(io[8]);
            txtBestellerAnsprechpartner.Text = Convert.ToString(io[9]);
            txtBestellerStrasse.Text = Convert.ToString(io[10]);
            txtBestellerOrt.Text = Convert.ToString(io[11]);
            txtBestellerTelefon.Text = Convert.ToString(io[12]);
            txtBestellerFax.Text = Convert.ToString(io[13]);
            txtBestellerAbwEmpfaenger.Text = Convert.ToString(io[14]);
            txtBestellerAbwStrasse.Text = Convert.ToString(io[15]);
            txtBestellerAbwOrt.Text = Convert.ToString(io[16]);
        }

        /// <summary>
        /// Writes the whole project to the file, replacing any existing content. When autosave is
        /// true, the current action, tab and window title are left alone, so a background save does
        /// not disturb the user.
        /// </summary>
        public void WriteFile(string file, bool autosave)
        {
            // Aktionen zuruecksetzen, falls nicht automatisch gespeichert wird
            if (!autosave)
            {
                action = actions.idle;
                tabControl1.SelectedIndex = 0;
            }

            System.IO.StreamWriter sw = null;
            try
            {
                // The title shows the file name only after a save the user asked for.
                if (!autosave)
                    SetTitle(file);
                // Schreiben in Datei
                sw = System.IO.File.CreateText(file);

                // This header is what OpenFile reads as version 5. The per-element blocks that
                // follow must therefore match OpenFile's version 5 layout.
                string filestring = "SPRv1.0.5";
                sw.WriteLine(filestring);
                // The count comes from Vorsatzschale2, and one position name per element is taken
                // from cmbPosition by the same index. The combo box must hold at least that many
                // items, or the write fails into the catch.
                sw.WriteLine(Vorsatzschale2.Length);
                for (int i = 0; i < Vorsatzschale2.Length; i++)
                {
                    sw.WriteLine(cmbPosition.Items[i].ToString());
                    SaveKontInfo(ref sw, i);
                }
                sw.WriteLine(ergaenzMeld.ToString());

                // The header fields are refreshed from the text boxes just before writing and make
                // up the file's trailing lines.
                ToSaveData();
                for (int i = 0; i < io.Length; i++)
                {
                    sw.WriteLine(io[i].ToString());
                }

                // saved is set only after Close, once everything has been flushed; on an error
                // the writer is closed below and saved stays as it was.
                sw.Close();
                saved = true;
            }
            catch (Exception e)
            {
                // The file is not left open; a second error while closing it is not reported.
                if (sw != null)
                    try { sw.Close(); } catch (Exception) { }
                // The error text is prefixed with the entry at str[461][spr].
                MessageBox.Show(str[461][spr] + e.Message);
            }
        }

        /// <summary>
        /// Lets the user pick a project file, or takes the given one, and loads it. Files from
        /// headerless up to "SPRv1.0.5" are read, and anything not gated by a version is read in
        /// every format.
        /// </summary>
        public void OpenFile(string file = null)
        {
            // Without a path, a cancelled dialog returns before any state changes. With a path,
            // the dialog's FileName is set to it so that the code below reads one name in both
            // cases.
            if (file == null && openFileDialog.ShowDialog() != DialogResult.OK) return;
            if (file != null) openFileDialog.FileName = file;
            // As when loading without a dialog, the opened project counts as unsaved until
            // WriteFile succeeds.
            saved = false;
            action = actions.idle;
            tabControl1.SelectedIndex = 0;

            DelAnchors();
            // A file that fails before its count keeps the elements there are.
            kontIndexGes = Vorsatzschale2.Length;

            System.IO.StreamReader sr = null;
            {
                try
                {
                    // Einlesen aus Datei
                    Size panelsize = panel1.Size;
                    // Einlesen aus Datei
                    string filestring = "SPRv1.0.3";
                    // The title is set before reading, so it shows the new file even if reading
                    // fails. The save dialog is prefilled only when the user picked the file.
                    SetTitle(openFileDialog.FileName);
                    if (file == null) saveFileDialog.FileName = openFileDialog.FileName;
                    sr = System.IO.File.OpenText(openFileDialog.FileName);

                    filestring = sr.ReadLine();
                    int version = 0;
                    // Same header test as OpenFileAutoSave, but headers up to "SPRv1.0.5" are
                    // recognized. Any other lettered header gives version 0.
                    if (Regex.Match(filestring, "[a-zA-Z]") != Match.Empty)
                    {
                        if (filestring == "SPRv1.0.1")
                            version = 1;
                        if (filestring == "SPRv1.0.2")
                            version = 2;
                        if (filestring == "SPRv1.0.3")
                            version = 3;
                        if (filestring == "SPRv1.0.4")
                            version = 4;
                        if (filestring == "SPRv1.0.5")
                            version = 5;

                        kontIndexGes = System.Convert.ToInt32(sr.ReadLine());
                    }
                    else
                    {
                        kontIndexGes = System.Convert.ToInt32(filestring);
                    }
                    cmbPosition.Items.Clear();
                    Tragschale2 = new Kontur2[kontIndexGes];
                    Vorsatzschale2 = new Kontur2[kontIndexGes];
                    // The file's first position is shown, whichever was shown before.
                    kontIndex = 0;
                    for (int i = 0; i < kontIndexGes; i++)
                    {
                        string position = sr.ReadLine();
                        cmbPosition.Items.Add(position);
                        sr.ReadLine();

                        // Up to the needle type, every version has the same layout.
                        double raster = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        int ankerType = System.Convert.ToInt32(sr.ReadLine());
                        int flaType = System.Convert.ToInt32(sr.ReadLine());
                        int needleType = System.Convert.ToInt32(sr.ReadLine());
                        // The nadeld3 line exists from version 4; older files get nadeld3Std.
                        int nadeld3 = nadeld3Std;
                        if (version >= 4)
                        {
                            nadeld3 = System.Convert.ToInt32(sr.ReadLine());
                        }
                        if(version >= 5)
                        {
                            // Version 5 stores an optional anchor result block per element. A
                            // count of 0 means there is none and sets anker to null.
                            int count = System.Convert.ToInt32(sr.ReadLine());
                            if (count != 0)
                            {
                                int[] rowLengths = new int[count];
                                // The type selects exactly one of the four shared flags fla, spa,
                                // msafla and msaspa. Any value outside 0 to 3 falls back to fla.
                                int verstyp = System.Convert.ToInt32(sr.ReadLine());
                                fla = false;
                                spa = false;
                                msafla = false;
                                msaspa = false;
                                switch (verstyp)
                                {
                                    case 0:
                                        fla = true;
                                        break;
                                    case 1:
                                        spa = true;
                                        break;
                                    case 2:
                                        msafla = true;
                                        break;
                                    case 3:
                                        msaspa = true;
                                        break;
                                    default:
                                        fla = true;
                                        break;
                                }
                                // All row lengths come first, then the values row by row. For
                                // example, count 2 with lengths 3 and 1 is followed by four value
                                // lines: three for row 0, then one for row 1.
                                for (int k = 0; k < count; k++)
                                {
                                    rowLengths[k] = System.Convert.ToInt32(sr.ReadLine());
                                }
                                // The shared field anker is replaced for every element that has a
                                // result block; an element without one clears it below.
                                anker = new double[count][];
                                for (int k = 0; k < count; k++)
                                {
                                    anker[k] = new double[rowLengths[k]];
                                }
                                for (int k = 0; k < count; k++)
                                {
                                    for (int j = 0; j < rowLengths[k]; j++)
                                    {
                                        anker[k][j] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    }
                                }
                                // Each entry has four lines: sp1, sp2, max and value. A count of 0
                                // leaves tmpVBAONKs as it was.
                                int vbaonkCount = System.Convert.ToInt32(sr.ReadLine());
                                if (vbaonkCount != 0)
                                {
                                    tmpVBAONKs = new VBAON[vbaonkCount];
                                    for (int k = 0; k < vbaonkCount; k++)
                                    {
                                        double sp1 = Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        double sp2 = Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        double max = Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        double value = Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        tmpVBAONKs[k] = new VBAON(str, spr, sp1, sp2, max, value);
                                    }
                                }
                            }
                            else anker = null;
                        }


                        // From here on the layout matches OpenFileAutoSave, with nadeld3 and the
                        // result block added before this point.
                        double[] xCoord = new double[3];
                        double[] yCoord = new double[3];
                        double[] addvalues = new double[3];
                        double[] gfv = new double[3];
                        double[] ubd = new double[3];

                        double dummyAnchorCount = 0;
                        if (version >= 3)
                        {
                            dummyAnchorCount = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            if (dummyAnchorCount != 0)
                            {
                                xCoord = new double[(int)dummyAnchorCount];
                                yCoord = new double[(int)dummyAnchorCount];
                                addvalues = new double[(int)dummyAnchorCount];
                                gfv = new double[(int)dummyAnchorCount];
                                ubd = new double[(int)dummyAnchorCount];
                                for (int anchorIndex = 0; anchorIndex < dummyAnchorCount; anchorIndex++)
                                {
                                    xCoord[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    yCoord[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    addvalues[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    ubd[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    gfv[anchorIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                }
                            }
                        }
                        else if (version >= 2)
                        {
                            dummyAnchorCount = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            if (dummyAnchorCount != 0)
                            {
                                xCoord[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                yCoord[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                addvalues[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                ubd[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                gfv[2] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            }
                        }

                        int transdreh = System.Convert.ToInt32(sr.ReadLine());
                        int lagerung = System.Convert.ToInt32(sr.ReadLine());
                        int ergaenzungsnachweis = System.Convert.ToInt32(sr.ReadLine());
                        // The ergaenzungsnachweis value in the file is read but replaced by the
                        // fixed SATZ_3_5_DIN_1045_1.
                        ergaenzungsnachweis = ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1;

                        double vs_schichtdicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));

                        int stueckzahl = 0;

                        string datum = "";
                        string bemerkung = "";

                        if (version >= 1)
                        {
                            stueckzahl = System.Convert.ToInt32(sr.ReadLine().Replace(".", decimalSeparator));

                            bemerkung = sr.ReadLine();
                            datum = sr.ReadLine();
                        }

                        double daemmung = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        double kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));

                        Vorsatzschale2[i] = new Kontur2(str, spr, kr_dicke, daemmung, vs_schichtdicke,
                            raster, ergaenzungsnachweis, panelsize);
                        if (version >= 1)
                        {
                            Vorsatzschale2[i].bemerkung = bemerkung;
                            Vorsatzschale2[i].stueckzahl = stueckzahl;
                            Vorsatzschale2[i].datum = datum;
                        }
                        Vorsatzschale2[i].raster = raster;
                        Vorsatzschale2[i].position = position;
                        Vorsatzschale2[i].ankerType = ankerType;
                        Vorsatzschale2[i].needleType = needleType;
                        Vorsatzschale2[i].transportdreh = transdreh;
                        Vorsatzschale2[i].lagerung = lagerung;
                        Vorsatzschale2[i].flaType = flaType;
                        Vorsatzschale2[i].ergaenzungsnachweis = ergaenzungsnachweis;
                        // nadeld3 is either the stored value or nadeld3Std, depending on the
                        // version.
                        Vorsatzschale2[i].nadeld3 = nadeld3;
                        if (version >= 2 && dummyAnchorCount != 0)
                        {
                            Vorsatzschale2[i].LoadDummyAnchors(xCoord, yCoord, addvalues, gfv, ubd);
                            if (xCoord.Length <= changed.Length)
                            {
                                for (int chngind = 0; chngind < xCoord.Length; chngind++)
                                {
                                    if (xCoord[chngind] > 0)
                                        changed[chngind] = true;
                                    else
                                    {
                                        changed[chngind] = false;
                                    }
                                }
                            }
                        }
                        int dyCount = System.Convert.ToInt32(sr.ReadLine());
                        if (dyCount > 0)
                        {
                            Vorsatzschale2[i].xCoordinates = new double[dyCount];
                            Vorsatzschale2[i].yCoordinates = new double[dyCount];
                            for (int pointIndex = 0; pointIndex < dyCount; pointIndex++)
                            {
                                Vorsatzschale2[i].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                Vorsatzschale2[i].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            }
                        }
                        dyCount = System.Convert.ToInt32(sr.ReadLine());
                        if (dyCount > 0)
                        {
                            Vorsatzschale2[i].reinforcements = new Kontur2.Reinforcement[dyCount];
                            for (int reinfIndex = 0; reinfIndex < dyCount; reinfIndex++)
                            {
                                kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                Vorsatzschale2[i].reinforcements[reinfIndex] = new Kontur2.Reinforcement(str, spr, daemmung, kr_dicke);
                                int reinfPointsCnt = System.Convert.ToInt32(sr.ReadLine());
                                if (reinfPointsCnt > 0)
                                {
                                    Vorsatzschale2[i].reinforcements[reinfIndex].xCoordinates = new double[reinfPointsCnt];
                                    Vorsatzschale2[i].reinforcements[reinfIndex].yCoordinates = new double[reinfPointsCnt];
                                    for (int pointIndex = 0; pointIndex < reinfPointsCnt; pointIndex++)
                                    {
                                        Vorsatzschale2[i].reinforcements[reinfIndex].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        Vorsatzschale2[i].reinforcements[reinfIndex].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    }
                                }
                                Vorsatzschale2[i].reinforcements[reinfIndex].finished = true;

                            }
                        }

                        // Nonzero insulation means a back-layer block follows, read the same way
                        // as the front outline plus cuts.
                        daemmung = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                        if (daemmung != 0)
                        {
                            kr_dicke = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                            Tragschale2[i] = new Kontur2(str, spr, kr_dicke, daemmung, vs_schichtdicke, raster, ergaenzungsnachweis, panelsize);
                            Vorsatzschale2[i].trags_schichtdicke = kr_dicke;
                            dyCount = System.Convert.ToInt32(sr.ReadLine());
                            if (dyCount > 0)
                            {
                                Tragschale2[i].xCoordinates = new double[dyCount];
                                Tragschale2[i].yCoordinates = new double[dyCount];
                                for (int pointIndex = 0; pointIndex < dyCount; pointIndex++)
                                {
                                    Tragschale2[i].xCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                    Tragschale2[i].yCoordinates[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                }
                            }
                            dyCount = System.Convert.ToInt32(sr.ReadLine());
                            if (dyCount > 0)
                            {
                                for (int cutIndex = 0; cutIndex < dyCount; cutIndex++)
                                {
                                    int cuttedPointsCnt = System.Convert.ToInt32(sr.ReadLine());
                                    if (cuttedPointsCnt > 0)
                                    {
                                        double[] cutX = new double[cuttedPointsCnt];
                                        double[] cutY = new double[cuttedPointsCnt];
                                        for (int pointIndex = 0; pointIndex < cuttedPointsCnt; pointIndex++)
                                        {
                                            cutX[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                            cutY[pointIndex] = System.Convert.ToDouble(sr.ReadLine().Replace(".", decimalSeparator));
                                        }
                                        // Both layers get the same cut in the same order, which
                                        // keeps the cuts indexes in step.
                                        Tragschale2[i].AddNewCut(cutX, cutY);
                                        Vorsatzschale2[i].AddNewCut(cutX, cutY);
                                    }
                                    Tragschale2[i].cuts[cutIndex].finished = true;
                                    Vorsatzschale2[i].cuts[cutIndex].finished = true;
                                }
                            }

                        }
                        else
                        {
                            Tragschale2[i] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, this.raster, ergaenzungsnachweisStd, panelsize);
                            // The writer follows the "0" of a missing outline with the cut count.
                            sr.ReadLine();
                        }
                        // The stored result block is applied only when the element has no dummy
                        // anchors. Because anker is a shared field, it must have been read for
                        // this element just above.
                        if (version >= 5 && dummyAnchorCount == 0 && anker != null)
                        {
                            // GetAnchorValues runs while kontIndex points at element i. The shared
                            // fields passed to AddAnchorValues are read after it. kontIndex is
                            // then restored so the shown position stays the one set before the
                            // loop.
                            int savedKontIndex = kontIndex;

                            kontIndex = i;


                            GetAnchorValues();
                            kontIndex = savedKontIndex;

                            Vorsatzschale2[i].AddAnchorValues(anker, Vorsatzschale2[i].xCoordinates, Vorsatzschale2[i].yCoordinates,
                                ankerCoord, ankerProps, d_Gewaehlt, FLAs, MSAs, SPAs, VBAs, VBAONs, tmpVBAONKs, APs);
                            // Both layers are marked as calculated and switched to their result
                            // view, then the anchors of element i are drawn.
                            Vorsatzschale2[i].berechnet = true;
                            Vorsatzschale2[i].SwitchView(true);

                            Tragschale2[i].AddAnchorValues(anker, Tragschale2[i].xCoordinates, Tragschale2[i].yCoordinates,
                                ankerCoord, ankerProps, d_Gewaehlt, FLAs, MSAs, SPAs, VBAs, VBAONs, tmpVBAONKs, APs);
                            Tragschale2[i].berechnet = true;
                            Tragschale2[i].SwitchView(true);

                            PaintKontAnchors(i);
                        }

                        // The two trailing lines of each block fill the wind pressure and wind
                        // suction boxes. Every element overwrites them, so the last element's
                        // values remain.
                        txtWinddruck.Text = sr.ReadLine().Replace(".", decimalSeparator);

                        txtWindsog.Text = sr.ReadLine().Replace(".", decimalSeparator);

                    }
                    // The message flag line is consumed only to advance the reader and is then
                    // reset to 0.
                    ergaenzMeld = System.Convert.ToInt32(sr.ReadLine());
                    ergaenzMeld = 0;

                    // The remaining txtCount lines fill the header text fields through ToLoadData.
                    io = new object[txtCount];
                    for (int i = 0; i < txtCount; i++)
                    {
                        io[i] = sr.ReadLine();
                    }

                    ToLoadData();
                    sr.Close();
                }
                catch (Exception e)
                {
                    // A failure anywhere closes the reader, reports the message and still runs the
                    // refresh below on the partly read project.
                    if (sr != null)
                        sr.Close();
                    MessageBox.Show(e.Message);
                }
            }
            if (vorsatzschale)
                PopulateDataGridViewVors();
            else if (tragschale)
                PopulateDataGridViewTrags();

            // Skips elements that were not reached when reading stopped early.
            for (int i = 0; i < kontIndexGes; i++)
            {
                if (Vorsatzschale2[i] != null)
                {
                    Vorsatzschale2[i].RefreshProperties();

                    if (Tragschale2[i] != null)
                        Tragschale2[i].RefreshProperties();
                }
            }
            // Turns the count into the last index, as the loader without a dialog does.
            kontIndexGes--;
            this.panel1_TriggerPaintEvent();
            ChangeDimensions();
            ChangeProperties();
            action = actions.idle;
        }
    }
}

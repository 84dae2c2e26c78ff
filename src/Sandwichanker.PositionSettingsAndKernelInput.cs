/*
 * Loads one contour's stored settings into the form's controls, and writes one contour's settings,
 * anchor tables and geometry to a text stream with one value per line. ChangeProperties reads
 * Vorsatzschale2 at the class-level kontIndex, copies that entry's anchor arrays into the form's
 * FLAs, SPAs, MSAs and VBA fields, and sets radio buttons, check boxes and text boxes; where
 * values are missing it writes defaults back into the contour. SaveCheckComplete uses
 * CheckComplete to find the first contour without an outline, searching front layers before
 * load-bearing layers. SaveKontInfo takes an explicit index and writes values in a fixed order
 * that a reader of the file must follow exactly, with parts of that order depending on the debug
 * argument and the anchor type. Along the way it reads the form's FLAs and SPAs fields and updates
 * the changed array.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace Sandwichanker {
    public partial class Sandwichanker : System.Windows.Forms.Form {

        /// <summary>
        /// Pulls the settings of contour kontIndex from Vorsatzschale2 into the controls. action is
        /// held at idle while the controls are set and is restored afterwards, so code that reads
        /// action during the load sees idle. A zero daemmung or stueckzahl, or a null bemerkung or
        /// datum, is replaced in the contour itself, so this method changes the contour as well as
        /// the form.
        /// </summary>
        public void ChangeProperties() {
            // A calculated state marks the calculation as running during the load; the flag is
            // cleared again at the end, also when there is no front layer.
            if (action == actions.berechnet) {
                berechnung_laeuft = true;
            }
            // actionTmp is the only copy of the incoming action, and both exit paths restore
            // action from it.
            actionTmp = this.action;
            this.action = actions.idle;
            // All cached anchor data is dropped first. ankerProps, ankerCoord and APs are not
            // reloaded here and stay null. The other six arrays are refilled only where the
            // contour holds a non-null array, so a null array in the contour leaves the matching
            // form field null.
            ankerProps = null;
            ankerCoord = null;
            FLAs = null;
            MSAs = null;
            SPAs = null;
            VBAs = null;
            VBAONs = null;
            VBAONKs = null;
            APs = null;
            // Everything below runs only when a front layer exists; if it does not, only the
            // action and the flag are restored.
            if (Vorsatzschale2[kontIndex] != null) {
                if (Vorsatzschale2[kontIndex].FLAs != null) {
                    FLAs = Vorsatzschale2[kontIndex].FLAs;
                }
                if (Vorsatzschale2[kontIndex].SPAs != null) {
                    SPAs = Vorsatzschale2[kontIndex].SPAs;
                }
                if (Vorsatzschale2[kontIndex].MSAs != null) {
                    MSAs = Vorsatzschale2[kontIndex].MSAs;
                }
                if (Vorsatzschale2[kontIndex].VBAs != null) {
                    VBAs = Vorsatzschale2[kontIndex].VBAs;
                }
                if (Vorsatzschale2[kontIndex].VBAONs != null) {
                    VBAONs = Vorsatzschale2[kontIndex].VBAONs;
                }
                if (Vorsatzschale2[kontIndex].VBAONKs != null) {
                    VBAONKs = Vorsatzschale2[kontIndex].VBAONKs;
                }
                // The flag is cleared before the controls are set, so it is already false when
                // ChangeDaemmschichtProperties and the later steps run.
                if (actionTmp == actions.berechnet) {
                    berechnung_laeuft = false;
                }
                // When an anchor is chosen, the four anchor-type flags and the three width boxes
                // are reset first, so at most one case below turns its flag back on. For
                // KEIN_ANKER_AUSGEWÄHLT this whole block is skipped, and the earlier flags and box
                // states stay as they were.
                if (Vorsatzschale2[kontIndex].ankerType != ANKER.KEIN_ANKER_AUSGEWÄHLT) {
                    msafla = false;
                    msaspa = false;
                    this.fla = false;
                    this.spa = false;
                    chkBxFLABreite15.Enabled = false;
                    chkBxFLABreite2.Enabled = false;
                    chkBxFLABreite3.Enabled = false;
                    switch (Vorsatzschale2[kontIndex].ankerType) {
                        // Both FLA variants enable the width boxes and clear fla15, fla2 and fla3
                        // before setting the one that matches flaType. An unlisted flaType leaves
                        // all three false. Only the matching box is checked; the other boxes keep
                        // whatever Checked state they already had.
                        case ANKER.MSA_FLA_BREITE_UNBESTIMMT:
                            this.rdoMSAFLA.Checked = true;
                            msafla = true;
                            fla15 = false;
                            fla2 = false;
                            fla3 = false;
                            chkBxFLABreite15.Enabled = true;
                            chkBxFLABreite2.Enabled = true;
                            chkBxFLABreite3.Enabled = true;
                            switch (Vorsatzschale2[kontIndex].flaType) {
                                case FLA_TYP.BREITE_15_MM:
                                    fla15 = true;
                                    chkBxFLABreite15.Checked = true;
                                    break;
                                case FLA_TYP.BREITE_2_MM:
                                    fla2 = true;
                                    chkBxFLABreite2.Checked = true;
                                    break;
                                case FLA_TYP.BREITE_3_MM:
                                    fla3 = true;
                                    chkBxFLABreite3.Checked = true;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // This case works like the MSA case above, except that it sets fla rather
                        // than msafla.
                        case ANKER.FLA_BREITE_UNBESTIMMT:
                            this.rdoFLA.Checked = true;
                            fla = true;
                            fla15 = false;
                            fla2 = false;
                            fla3 = false;
                            chkBxFLABreite15.Enabled = true;
                            chkBxFLABreite2.Enabled = true;
                            chkBxFLABreite3.Enabled = true;
                            switch (Vorsatzschale2[kontIndex].flaType) {
                                case FLA_TYP.BREITE_15_MM:
                                    fla15 = true;
                                    chkBxFLABreite15.Checked = true;
                                    break;
                                case FLA_TYP.BREITE_2_MM:
                                    fla2 = true;
                                    chkBxFLABreite2.Checked = true;
                                    break;
                                case FLA_TYP.BREITE_3_MM:
                                    fla3 = true;
                                    chkBxFLABreite3.Checked = true;
                                    break;
                                default:

                                    break;
                            }
                            break;
                        // The SPA variants leave the width boxes disabled and do not touch fla15,
                        // fla2 or fla3.
                        case ANKER.SPA_SCHMAL:
                            this.rdoSPA.Checked = true;
                            spa = true;
                            break;
                        case ANKER.MSA_SPA_SCHMAL:
                            this.rdoMSASPA.Checked = true;
                            msaspa = true;
                            break;
                        default:
                            break;
                    }
                }

                // These two calls run after the anchor flags and radio buttons are set, and before
                // the check boxes and text boxes below.
                ChangeDaemmschichtProperties();
                ChangeSchichtDicke();

                // Only the two listed lagerung values change the box. Any other value leaves
                // chkBxFertigungslage as it was.
                switch (Vorsatzschale2[kontIndex].lagerung) {
                    case LAGERUNG.FLACHLAGERUNG_MÖGLICH:
                        chkBxFertigungslage.Checked = true;
                        break;
                    case LAGERUNG.DEFAULT:
                        chkBxFertigungslage.Checked = false;
                        break;
                }

                // A raster of 0 counts as unset. The box then shows "90", but unlike daemmung and
                // stueckzahl, the contour's raster stays 0. For example, raster 0 loads as "90" in
                // the combo box while Vorsatzschale2[kontIndex].raster remains 0.
                if (Vorsatzschale2[kontIndex].raster != 0) {
                    this.cmbNadelraster.Text = Vorsatzschale2[kontIndex].raster.ToString();
                }
                else {
                    this.cmbNadelraster.Text = "90";
                }

                // An unlisted needleType leaves all three radio buttons as they were.
                switch (Vorsatzschale2[kontIndex].needleType) {
                    case NADELTYP.VERBUNDANKER_NADEL:
                        rdoVerbundnadel.Checked = true;
                        break;
                    case NADELTYP.VERBUNDANKER_BÜGEL:
                        rdoVerbundbuegel.Checked = true;
                        break;
                    case NADELTYP.KEINE_VERBUNDANKER:
                        rdoAnstecknadel.Checked = true;
                        break;
                    default:
                        break;
                }

                // Every nadeld3 value other than MODUS.OFF checks the box.
                switch (Vorsatzschale2[kontIndex].nadeld3) {
                    case MODUS.OFF:
                        chkBxNadelD3.Checked = false;
                        break;
                    default:
                        chkBxNadelD3.Checked = true;
                        break;
                }

                // As with lagerung, a value outside the two listed cases leaves the box unchanged.
                switch (Vorsatzschale2[kontIndex].transportdreh) {
                    case TRANSPORTDREH.DREHSICHERUNG:
                        chkBxOrientierung.Checked = true;
                        break;
                    case TRANSPORTDREH.DEFAULT:
                        chkBxOrientierung.Checked = false;
                        break;
                }

                switch (Vorsatzschale2[kontIndex].ergaenzungsnachweis) {
                    case ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1:
                        chkBxErgänzungsnachweis.Checked = true;
                        break;
                    case ERGÄNZUNGSNACHWEIS.DEFAULT:
                        chkBxErgänzungsnachweis.Checked = false;
                        break;
                }

                // A zero insulation thickness is replaced by daemmDickeStd in both the contour and
                // the box, so a later SaveKontInfo writes the default and not 0.
                if (Vorsatzschale2[kontIndex].daemmung != 0) {
                    this.cmbDaemmschichtDicke.Text = Vorsatzschale2[kontIndex].daemmung.ToString();
                }
                else {
                    Vorsatzschale2[kontIndex].daemmung = this.daemmDickeStd;
                    this.cmbDaemmschichtDicke.Text = daemmDickeStd.ToString();
                }

                // A zero piece count becomes 1 in both the contour and the box.
                if (Vorsatzschale2[kontIndex].stueckzahl != 0) {
                    this.txtStueckzahl.Text = Vorsatzschale2[kontIndex].stueckzahl.ToString();
                }
                else {
                    Vorsatzschale2[kontIndex].stueckzahl = 1;
                    this.txtStueckzahl.Text = "1";
                }

                // A null remark becomes an empty string in the contour as well as in the box;
                // datum below is handled the same way.
                if (Vorsatzschale2[kontIndex].bemerkung != null) {
                    this.txtBemerkung.Text = Vorsatzschale2[kontIndex].bemerkung;
                }
                else {
                    Vorsatzschale2[kontIndex].bemerkung = "";
                    this.txtBemerkung.Text = "";
                }

                if (Vorsatzschale2[kontIndex].datum != null) {
                    this.txtDatum.Text = Vorsatzschale2[kontIndex].datum;
                }
                else {
                    Vorsatzschale2[kontIndex].datum = "";
                    this.txtDatum.Text = "";
                }

                // action is restored before the checks below, because they branch on it.
                action = actionTmp;

                // In the calculated state, if an anchor type is chosen but the front layer has no
                // outline, an error message is shown using texts from the str table in language
                // spr. Loading continues after the message.
                if (action == actions.berechnet) {
                    if (spa || fla || msafla || msaspa) {
                        if (Vorsatzschale2[kontIndex] != null && Vorsatzschale2[kontIndex].xCoordinates == null) {
                            MessageBox.Show(str[462][spr], str[463][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    // tragschale and vorsatzschale are independent flags. If both are true, both
                    // grids are filled and ChangeDimensions runs twice. In this state the status
                    // label is also set, and whichever branch runs last decides its text.
                    if (this.tragschale) {
                        this.tsLblAktiveSchicht.Text = str[464][spr];
                        this.PopulateDataGridViewTrags();
                        this.ChangeDimensions();
                    }
                    if (this.vorsatzschale) {
                        this.tsLblAktiveSchicht.Text = str[465][spr];
                        this.PopulateDataGridViewVors();
                        this.ChangeDimensions();
                    }
                }
                else {
                    // Outside the calculated state the order is reversed, with the front layer
                    // first, and the status label is left unchanged.
                    if (this.vorsatzschale) {
                        this.PopulateDataGridViewVors();
                        this.ChangeDimensions();
                    }
                    if (this.tragschale) {
                        this.PopulateDataGridViewTrags();
                        this.ChangeDimensions();
                    }
                }
            }
            else {
                // Without a front layer, only the flag and action are restored. All anchor arrays
                // stay null and no control is touched.
                if (actionTmp == actions.berechnet) {
                    berechnung_laeuft = false;
                }
                action = actionTmp;
            }
        }

        /// <summary>
        /// Returns the 1-based position of the first incomplete contour, or 0 when every contour is
        /// complete. Vorsatzschale2 is searched first, and Tragschale2 only if every front layer is
        /// complete. Example: if all front layers are complete and Tragschale2[2] is null, the
        /// result is 3; if Vorsatzschale2[0] is null, the result is 1 whatever Tragschale2 holds.
        /// The number alone does not show which array it came from. The local kontIndex hides the
        /// class-level field, which stays untouched.
        /// </summary>
        public int SaveCheckComplete() {
            int kontIndex = -1;
            for (int i = 0; i < Vorsatzschale2.Length; i++) {
                if (!CheckComplete(Vorsatzschale2[i])) {
                    kontIndex = i;
                    break;
                }
            }
            if (kontIndex == -1) {
                for (int i = 0; i < Tragschale2.Length; i++) {
                    if (!CheckComplete(Tragschale2[i])) {
                        kontIndex = i;
                        break;
                    }
                }
            }

            // Adding 1 maps the not-found value -1 to 0 and index i to i + 1.
            return kontIndex + 1;
        }

        /// <summary>
        /// A contour counts as complete when it exists and has x coordinates. yCoordinates and all
        /// other fields are not examined.
        /// </summary>
        public bool CheckComplete(Kontur2 schale) {

            bool complete = true;
            if (schale == null) {
                complete = false;
            }
            else if (schale.xCoordinates == null) {
                complete = false;
            }
            return complete;
        }

        /// <summary>
        /// Writes one contour's record, one value per line. kontIndex indexes both Vorsatzschale2
        /// and Tragschale2, and both entries are dereferenced without null checks, so both must
        /// exist. The debug argument decides whether the anchor capacity table and the anchor
        /// positions are written in full; the first line, by contrast, comes from chkBxDebug and
        /// not from debug. Numbers have decimalSeparator replaced by a dot.
        /// </summary>
        public void SaveKontInfo(ref StreamWriter writeStream, int kontIndex, bool debug) {
            // Debug
            if (chkBxDebug.Checked) {
                writeStream.WriteLine("1");
            }
            else {
                writeStream.WriteLine("0");
            }
            // Raster
            writeStream.WriteLine(cmbNadelraster.Text.Replace(decimalSeparator, "."));
            // The raster is written from the combo box text, not from the contour. The anchor type
            // and most later values come from the contour.
            int ankerType = Vorsatzschale2[kontIndex].ankerType;
            // ankerType is written as a number, and the same value selects the table layout below.
            writeStream.WriteLine(ankerType.ToString().Replace(decimalSeparator, "."));
            // When debug is false, this whole table, including its count line, is left out, so a
            // reader has to know which mode produced the file. When debug is true, the table is a
            // count line followed by that many six-line records.
            if (debug) {
                int n;
                // SPAs
                if (ankerType == ANKER.SPA_SCHMAL || ankerType == ANKER.MSA_SPA_SCHMAL) {
                    // SPA tables have 8 fixed slots and MSA tables have 10. GetSPAs and GetMSAs
                    // fill them through ref, and GetMSAs is called only for the MSA_SPA_SCHMAL
                    // combination. Any slot that is still 0 after the calls is treated as empty by
                    // the filters below.
                    int spaANz = 8;
                    int msaANz = 10;
                    double[] spaEmax = new double[spaANz];
                    double[] spaFVRd = new double[spaANz];
                    double[] spaFHZRd = new double[spaANz];
                    double[] spaFHDRd = new double[spaANz];
                    int[] spaType = new int[spaANz];
                    int[] spaD = new int[spaANz];

                    double[] msaFVRd = new double[msaANz];
                    double[] msaFHDRd = new double[msaANz];
                    int[] msaD = new int[msaANz];

                    for (int i = 0; i < spaANz; ++i) {
                        spaEmax[i] = 0;
                        spaFVRd[i] = 0;
                        spaFHZRd[i] = 0;
                        spaFHDRd[i] = 0;
                        spaType[i] = 0;
                        spaD[i] = 0;
                    }
                    for (int i = 0; i < msaANz; ++i) {
                        msaFVRd[i] = 0;
                        msaFHDRd[i] = 0;
                        msaD[i] = 0;
                    }

                    this.GetSPAs(ref spaEmax, ref spaFVRd, ref spaFHZRd, ref spaFHDRd, ref spaType, ref spaD);
                    if (ankerType == ANKER.MSA_SPA_SCHMAL) {
                        this.GetMSAs(ref msaFVRd, ref msaFHDRd, ref msaD);
                    }

                    // A SPA slot counts only when emax, FVRd, FHZRd and FHDRd are all nonzero;
                    // type and diameter are not checked. The write loop repeats the same test, so
                    // the count matches the number of records written.
                    int anzSPA = 0;
                    for (int i = 0; i < spaANz; ++i) {
                        if (spaEmax[i] != 0 && spaFVRd[i] != 0 && spaFHZRd[i] != 0 && spaFHDRd[i] != 0) {
                            anzSPA = anzSPA + 1;
                        }
                    }
                    int anzMSA = 0;

                    if (ankerType == ANKER.MSA_SPA_SCHMAL) {
                        for (int i = 0; i < msaANz; ++i) {
                            // An MSA slot counts only when its diameter, FVRd and FHDRd are all
                            // nonzero.
                            if (msaD[i] != 0 && msaFVRd[i] != 0 && msaFHDRd[i] != 0) {
                                anzMSA = anzMSA + 1;
                            }
                        }
                    }

                    // Example: 3 valid SPA slots and 2 valid MSA slots write "5", then 3 SPA
                    // records and 2 MSA records, which is 30 record lines.
                    writeStream.WriteLine((anzSPA + anzMSA).ToString().Replace(decimalSeparator, "."));

                    for (int i = 0; i < spaEmax.Length; i++) {
                        // Records are written in slot order with empty slots skipped, so a
                        // record's position in the file does not map back to its slot index.
                        if (spaEmax[i] != 0 && spaFVRd[i] != 0 && spaFHZRd[i] != 0 && spaFHDRd[i] != 0) {
                            // The emax value is scaled by 100 on output while the other fields are
                            // written as they are.
                            writeStream.WriteLine((spaEmax[i] * 100).ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(spaFVRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(spaFHZRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(spaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(spaType[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(spaD[i].ToString().Replace(decimalSeparator, "."));
                        }
                    }

                    // MSA records reuse the six-line SPA layout: a "0", msaFVRd, msaFHDRd
                    // written twice, a "0", then the diameter, so every record has the same
                    // length.
                    if (ankerType == ANKER.MSA_SPA_SCHMAL) {
                        for (int i = 0; i < msaFVRd.Length; i++) {
                            if (msaD[i] != 0 && msaFVRd[i] != 0 && msaFHDRd[i] != 0) {
                                writeStream.WriteLine("0");
                                writeStream.WriteLine(msaFVRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine(msaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine(msaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine("0");
                                writeStream.WriteLine(msaD[i].ToString().Replace(decimalSeparator, "."));
                            }
                        }
                    }
                }
                else if (ankerType == ANKER.FLA_BREITE_UNBESTIMMT || ankerType == ANKER.MSA_FLA_BREITE_UNBESTIMMT) {
                    // The slot counts here come from blechBreite, blechStaerke and d, with one FLA
                    // slot per width and thickness pair. For example, 3 widths and 4 thicknesses
                    // give 12 FLA slots.
                    int flaANz = blechBreite.Length * blechStaerke.Length;
                    int msaANz = d.Length;
                    double[] flaEmax = new double[flaANz];
                    double[] flaFVRd = new double[flaANz];
                    double[] flaFHDRd = new double[flaANz];
                    double[] flaBlechdicke = new double[flaANz];
                    int[] flaBlechbreite = new int[flaANz];

                    double[] msaFVRd = new double[msaANz];
                    double[] msaFHDRd = new double[msaANz];
                    int[] msaD = new int[msaANz];

                    for (int i = 0; i < flaANz; ++i) {
                        flaEmax[i] = 0;
                        flaFVRd[i] = 0;
                        flaFHDRd[i] = 0;
                        flaBlechdicke[i] = 0;
                        flaBlechbreite[i] = 0;
                    }
                    for (int i = 0; i < msaANz; ++i) {
                        msaFVRd[i] = 0;
                        msaFHDRd[i] = 0;
                        msaD[i] = 0;
                    }

                    // GetFLAs fills the arrays through ref. GetMSAs is called only for
                    // MSA_FLA_BREITE_UNBESTIMMT.
                    this.GetFLAs(ref flaEmax, ref flaFVRd, ref flaFHDRd, ref flaBlechdicke, ref flaBlechbreite);
                    if (ankerType == ANKER.MSA_FLA_BREITE_UNBESTIMMT) {
                        this.GetMSAs(ref msaFVRd, ref msaFHDRd, ref msaD);
                    }

                    int anzFLA = 0;
                    for (int i = 0; i < flaANz; ++i) {
                        // An FLA slot also needs a nonzero flaBlechbreite to count, which is one
                        // field more than the SPA filter checks.
                        if (flaEmax[i] != 0 && flaFVRd[i] != 0 && flaFHDRd[i] != 0 && flaBlechdicke[i] != 0 && flaBlechbreite[i] != 0) {
                            anzFLA = anzFLA + 1;
                        }
                    }
                    int anzMSA = 0;

                    if (ankerType == ANKER.MSA_FLA_BREITE_UNBESTIMMT) {
                        for (int i = 0; i < msaANz; ++i) {
                            if (msaD[i] != 0 && msaFVRd[i] != 0 && msaFHDRd[i] != 0) {
                                anzMSA = anzMSA + 1;
                            }
                        }
                    }

                    // The same count rule applies here: the FLA records come first, followed by
                    // the MSA records for the MSA_FLA combination.
                    writeStream.WriteLine((anzFLA + anzMSA).ToString().Replace(decimalSeparator, "."));

                    // Each FLA record is six lines, with flaFHDRd written twice, so it matches the
                    // record length of the SPA and MSA blocks.
                    for (int i = 0; i < flaFVRd.Length; i++) {
                        if (flaEmax[i] != 0 && flaFVRd[i] != 0 && flaFHDRd[i] != 0 && flaBlechdicke[i] != 0 && flaBlechbreite[i] != 0) {
                            writeStream.WriteLine((flaEmax[i] * 100).ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(flaFVRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(flaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(flaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(flaBlechdicke[i].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(flaBlechbreite[i].ToString().Replace(decimalSeparator, "."));
                        }
                    }

                    if (ankerType == ANKER.MSA_FLA_BREITE_UNBESTIMMT) {
                        for (int i = 0; i < msaFVRd.Length; i++) {
                            if (msaD[i] != 0 && msaFVRd[i] != 0 && msaFHDRd[i] != 0) {
                                writeStream.WriteLine("0");
                                writeStream.WriteLine(msaFVRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine(msaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine(msaFHDRd[i].ToString().Replace(decimalSeparator, "."));
                                writeStream.WriteLine("0");
                                writeStream.WriteLine(msaD[i].ToString().Replace(decimalSeparator, "."));
                            }
                        }
                    }
                }
                else {
                    // Any other anchor type, including none chosen, writes only a count of 0 with
                    // no records.
                    writeStream.WriteLine("0");
                }
            }
            // FLAType
            writeStream.WriteLine(Vorsatzschale2[kontIndex].flaType.ToString());
            // NADELTYP
            writeStream.WriteLine(Vorsatzschale2[kontIndex].needleType.ToString());
            // The anchor position block is written in full only in debug mode, for the plain FLA
            // and SPA types (not the MSA combinations), with transportdreh DEFAULT and fewer than
            // 4 anchors in the contour. The outer fallback and debug false each write three "0"
            // lines instead.
            if (debug) {
                if (ankerType == ANKER.FLA_BREITE_UNBESTIMMT && Vorsatzschale2[kontIndex].FLAs != null &&
                    Vorsatzschale2[kontIndex].transportdreh == TRANSPORTDREH.DEFAULT && Vorsatzschale2[kontIndex].FLAs.Length < 4) {
                    // The length limit is checked on both the form's FLAs and the contour's FLAs.
                    // The loops index both arrays using the contour's length.
                    if (FLAs.Length < 4) {
                        // First comes one flag line per anchor, "1" when the form's changed mark
                        // is set. Then, only if any mark was set, five lines per anchor follow: x,
                        // y, F_VEd, F_HZEd and F_HDEd from the contour's FLAs for changed anchors,
                        // and five zeros for the rest. Example: 3 anchors with only the second
                        // changed write 0, 1, 0, then 5 zeros, 5 values and 5 zeros, 18 lines in
                        // all; with none changed, only the 3 flag lines are written.
                        bool changedFlag = false;
                        for (int i = 0; i < Vorsatzschale2[kontIndex].FLAs.Length; ++i) {
                            if (FLAs[i].changed) {
                                writeStream.WriteLine("1");
                                changedFlag = true;
                            }
                            else {
                                writeStream.WriteLine("0");
                            }
                        }
                        // Wenn noch keine FLAs ausgewählt wurden, dann wird dieser Eintrag nicht ausgelesen
                        if (changedFlag) {
                            for (int i = 0; i < Vorsatzschale2[kontIndex].FLAs.Length; ++i) {
                                if (FLAs[i].changed) {
                                    // changed is updated only in this second pass, so when no
                                    // anchor is marked, the changed array keeps its earlier
                                    // values.
                                    changed[i] = true;
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].x.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].y.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_VEd.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_HZEd.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_HDEd.ToString().Replace(decimalSeparator, "."));
                                }
                                else {
                                    changed[i] = false;
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                }
                            }
                        }
                    }
                }
                else if (ankerType == ANKER.SPA_SCHMAL && Vorsatzschale2[kontIndex].SPAs != null &&
                    Vorsatzschale2[kontIndex].transportdreh == TRANSPORTDREH.DEFAULT && Vorsatzschale2[kontIndex].SPAs.Length < 4) {
                    if (SPAs.Length < 4) {
                        bool changedFlag = false;
                        for (int i = 0; i < Vorsatzschale2[kontIndex].SPAs.Length; ++i) {
                            if (SPAs[i].changed) {
                                writeStream.WriteLine("1");
                                changedFlag = true;
                            }
                            else {
                                writeStream.WriteLine("0");
                            }
                        }
                        // Wenn noch keine SPAs ausgewählt wurden, dann wird dieser Eintrag nicht ausgelesen
                        if (changedFlag) {
                            for (int i = 0; i < Vorsatzschale2[kontIndex].SPAs.Length; ++i) {
                                if (SPAs[i].changed) {
                                    changed[i] = true;
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].x.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].y.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_VEd.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_HZEd.ToString().Replace(decimalSeparator, "."));
                                    writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_HDEd.ToString().Replace(decimalSeparator, "."));
                                }
                                else {
                                    changed[i] = false;
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                    writeStream.WriteLine("0");
                                }
                            }
                        }
                    }
                }
                else {
                    // When the conditions above are not met, three "0" lines stand in for the
                    // position block.
                    writeStream.WriteLine("0");
                    writeStream.WriteLine("0");
                    writeStream.WriteLine("0");
                }
            }
            else {
                // When debug is false, the position block is the same three zero lines.
                writeStream.WriteLine("0");
                writeStream.WriteLine("0");
                writeStream.WriteLine("0");
            }
            // TRANSPORTDREH
            writeStream.WriteLine(Vorsatzschale2[kontIndex].transportdreh.ToString());
            // LAGERUNG
            writeStream.WriteLine(Vorsatzschale2[kontIndex].lagerung.ToString());
            // ERGAENZUNGSNACHWEIS
            writeStream.WriteLine(Vorsatzschale2[kontIndex].ergaenzungsnachweis.ToString());
            // Daemmung
            writeStream.WriteLine(Vorsatzschale2[kontIndex].daemmung.ToString().Replace(decimalSeparator, "."));
            // dichte
            writeStream.WriteLine(Vorsatzschale2[kontIndex].dichte.ToString().Replace(decimalSeparator, "."));
            // dicke
            writeStream.WriteLine(Vorsatzschale2[kontIndex].dicke.ToString().Replace(decimalSeparator, "."));
            // Vorsatzschichtkoordinaten
            if (Vorsatzschale2[kontIndex].xCoordinates != null && Vorsatzschale2[kontIndex].yCoordinates != null) {
                // The point count comes first, then an x and a y line per point. yCoordinates is
                // read at the same index, so it needs at least as many entries as xCoordinates. If
                // either array is null, only "0" is written.
                writeStream.WriteLine(Vorsatzschale2[kontIndex].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
                if (Vorsatzschale2[kontIndex].xCoordinates != null) {
                    for (int i = 0; i < Vorsatzschale2[kontIndex].xCoordinates.Length; ++i) {
                        writeStream.WriteLine(Vorsatzschale2[kontIndex].xCoordinates[i].ToString().Replace(decimalSeparator, "."));
                        writeStream.WriteLine(Vorsatzschale2[kontIndex].yCoordinates[i].ToString().Replace(decimalSeparator, "."));
                    }
                }
                else {
                    writeStream.WriteLine("0");
                }
            }
            else {
                writeStream.WriteLine("0");
            }
            // Verstärkungen
            if (Vorsatzschale2[kontIndex].reinforcements != null) {
                // The reinforcement count comes first, then one block per reinforcement. A null
                // reinforcements array writes only "0".
                writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements.Length.ToString().Replace(decimalSeparator, "."));
                for (int i = 0; i < Vorsatzschale2[kontIndex].reinforcements.Length; ++i) {
                    writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].dicke.ToString().Replace(decimalSeparator, "."));
                    // Each reinforcement writes its thickness, its point count, then its x and y
                    // pairs; one without points writes the count "0".
                    if (Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates != null) {
                        writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
                        for (int j = 0; j < Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates.Length; ++j) {
                            writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates[j].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].yCoordinates[j].ToString().Replace(decimalSeparator, "."));
                        }
                    }
                    else {
                        writeStream.WriteLine("0");
                    }
                }
            }
            else {
                writeStream.WriteLine("0");
            }
            // Tragschichtkoordinaten
            if (Tragschale2[kontIndex].xCoordinates != null && Tragschale2[kontIndex].yCoordinates != null) {
                // Unlike the front layer, whose dichte and dicke are always written, the
                // load-bearing layer writes dichte and dicke only when it has an outline. Without
                // one, its block is just "0", so the reader cannot expect those two lines.
                writeStream.WriteLine(Tragschale2[kontIndex].dichte.ToString().Replace(decimalSeparator, "."));
                writeStream.WriteLine(Tragschale2[kontIndex].dicke.ToString().Replace(decimalSeparator, "."));
                writeStream.WriteLine(Tragschale2[kontIndex].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
                if (Tragschale2[kontIndex].xCoordinates != null) {
                    for (int i = 0; i < Tragschale2[kontIndex].xCoordinates.Length; ++i) {
                        writeStream.WriteLine(Tragschale2[kontIndex].xCoordinates[i].ToString().Replace(decimalSeparator, "."));
                        writeStream.WriteLine(Tragschale2[kontIndex].yCoordinates[i].ToString().Replace(decimalSeparator, "."));
                    }
                }
                else {
                    writeStream.WriteLine("0");
                }
            }
            else {
                writeStream.WriteLine("0");
            }
            // Aus-/Durchbrüche
            if (Tragschale2[kontIndex].cuts != null) {
                // The cut-out count comes first; a null cuts array writes only "0".
                writeStream.WriteLine(Tragschale2[kontIndex].cuts.Length.ToString().Replace(decimalSeparator, "."));
                for (int i = 0; i < Tragschale2[kontIndex].cuts.Length; ++i) {
                    // Each cut-out writes its point count followed by its x and y pairs, or the
                    // count "0" in the same way.
                    if (Tragschale2[kontIndex].cuts[i].xCoordinates != null) {
                        writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
                        for (int j = 0; j < Tragschale2[kontIndex].cuts[i].xCoordinates.Length; ++j) {
                            writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].xCoordinates[j].ToString().Replace(decimalSeparator, "."));
                            writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].yCoordinates[j].ToString().Replace(decimalSeparator, "."));
                        }
                    }
                    else {
                        writeStream.WriteLine("0");
                    }
                }
            }
            else {
                writeStream.WriteLine("0");
            }

            // Windlasten
            writeStream.WriteLine(this.TextSanityCheck(txtWinddruck.Text).Replace(decimalSeparator, "."));
            // Wind suction follows wind pressure as the last line of the record. Both values come
            // from the text boxes, passed through TextSanityCheck, and not from the contour.
            writeStream.WriteLine(this.TextSanityCheck(txtWindsog.Text).Replace(decimalSeparator, "."));
        }
    }
}

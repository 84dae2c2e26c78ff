using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Sandwichanker
{
    /// <summary>
    /// Inhalt der Datei settings unter %APPDATA%\DALLETRO_Sandwichanker\ (XmlSerializer, UTF-8).
    /// Ein Feld, das in der Datei fehlt oder außerhalb seines Bereichs liegt, behält beim Laden den
    /// bisherigen Standardwert: die Anfangswerte hier (NaN, -1) bedeuten "nicht angegeben".
    /// </summary>
    public class Standardeinstellungen
    {
        /// <summary>Dicke der Vorsatzschicht in cm, 7..12.</summary>
        public double VorsatzschaleDicke = double.NaN;
        /// <summary>Dicke der Tragschicht in cm, 12..25.</summary>
        public double TragschaleDicke = double.NaN;
        /// <summary>Dämmschichtdicke in cm, 3..14.</summary>
        public double DaemmschichtDicke = double.NaN;
        /// <summary>Fangmaß für orthogonales Fangen (Kontur2.catchStep), ab 0.</summary>
        public double Orthogonalmass = double.NaN;
        /// <summary>1 = Transport um 90° gedreht (Kontur2.transportdreh), 0 = nein.</summary>
        public int Transportdreh = -1;
        /// <summary>1 = Schalungshaftung berücksichtigen (Kontur2.lagerung), 0 = nein.</summary>
        public int Fertigung = -1;
        /// <summary>1 = Ergänzungsnachweis (Kontur2.ergaenzungsnachweis), 0 = nein.</summary>
        public int Ergaenzungsnachweis = -1;
        /// <summary>1 = orthogonal fangen, 0 = nein.</summary>
        public int Orthogonalfangen = -1;
        /// <summary>1 = Nadel Ø3 mm nicht verwenden (Kontur2.nadeld3), 0 = verwenden.</summary>
        public int NadelD3 = -1;
    }

    public partial class Sandwichanker
    {
        #region Felder der Optionen
        /// <summary>
        /// Gesetzt, während der Code selbst Optionssteuerelemente füllt (Listen der Dämmschicht- und
        /// Schichtdicke, Blechbreiten). Die Handler schreiben dann nichts zurück.
        /// </summary>
        private bool optionenLaden = false;

        /// <summary>
        /// Gesetzt, während cmbPosition umgebaut wird (Position angelegt oder gelöscht); die
        /// Auswahl wird danach ausdrücklich gesetzt.
        /// </summary>
        private bool positionenUmbauen = false;

        // Schichtdicken, die die Tabellen kennen: Vorsatzschicht 7..12 cm (fla/msa_schalendicke70..120),
        // Tragschicht 12..25 cm wie in frmSettings.
        private const int vorsDickeMin = 7;
        private const int vorsDickeMax = 12;
        private const int tragDickeMin = 12;
        private const int tragDickeMax = 25;

        // Dämmschichtdicken in cm je Ankersystem. FLA: die 10 Spalten der fla_schalendicke-Tabellen
        // und von maxAbstand; MSA+FLA nutzt dieselbe Liste (GetMSAs/CalcAnchor bilden Index 8 auf
        // MSA-Spalte 9 und 9 auf 11 ab). MSA+SPA: die 12 Spalten der msa_schalendicke-Tabellen.
        private static readonly double[] daemmDickenFLA = { 3, 4, 5, 6, 7, 8, 9, 10, 12, 14 };
        private static readonly double[] daemmDickenMSASPA = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        #endregion

        #region Standardeinstellungen
        /// <summary>
        /// Beim Programmstart: legt den Ordner der Einstellungen an und lädt die Datei settings,
        /// wenn es sie gibt; sonst bleiben die Standardwerte der Felder. Die erste Position, in der
        /// noch nichts gezeichnet ist, übernimmt die Standardwerte.
        /// </summary>
        private void Settings()
        {
            string DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + "DALLETRO_Sandwichanker" + System.IO.Path.DirectorySeparatorChar;
            string FileName = "settings";
            try
            {
                if (!Directory.Exists(DirPath))
                {
                    Directory.CreateDirectory(DirPath);
                }
                if (File.Exists(DirPath + FileName))
                {
                    this.LoadSettings(DirPath + FileName);
                }
            }
            catch (Exception ex)
            {
                // Eine unlesbare Datei lässt die Standardwerte stehen; mit "Standardeinstellungen"
                // wird sie neu geschrieben.
                MessageBox.Show(ex.Message, str[513][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (this.cmbOrthogonalMass.Text.Trim().Length == 0)
            {
                this.cmbOrthogonalMass.Text = ((int)Math.Round(this.orthogonalmassStd)).ToString();
            }
            // Beim Start ist noch nichts gezeichnet: die erste Position übernimmt die Standardwerte
            // (auch Schalungshaftung und Transport, die Sandwichanker_Load nicht kopiert).
            if (PositionUnberuehrt(kontIndex))
            {
                StandardwerteUebernehmen(kontIndex);
            }
        }

        /// <summary>
        /// Liest die Datei in die *Std-Felder und in die Steuerelemente der Optionen (orthogonal
        /// fangen, Fangmaß). Die Standardwerte gelten für neue Positionen und den nächsten Start;
        /// die vorhandenen Positionen bleiben, wie sie sind. Gibt es die Datei nicht (Dialog
        /// abgebrochen, bevor je gespeichert wurde), bleibt alles.
        /// </summary>
        private void LoadSettings(string file)
        {
            if (!File.Exists(file))
            {
                return;
            }
            Standardeinstellungen s;
            XmlSerializer xs = new XmlSerializer(typeof(Standardeinstellungen));
            using (StreamReader sr = new StreamReader(file, Encoding.UTF8))
            {
                s = (Standardeinstellungen)xs.Deserialize(sr);
            }
            if (s == null)
            {
                return;
            }

            // Nur Werte in den Bereichen, die frmSettings annimmt
            if (s.VorsatzschaleDicke >= vorsDickeMin && s.VorsatzschaleDicke <= vorsDickeMax)
                this.vorsDickeStd = s.VorsatzschaleDicke;
            if (s.TragschaleDicke >= tragDickeMin && s.TragschaleDicke <= tragDickeMax)
                this.tragDickeStd = s.TragschaleDicke;
            if (s.DaemmschichtDicke >= 3 && s.DaemmschichtDicke <= 14)
                this.daemmDickeStd = s.DaemmschichtDicke;
            if (s.Orthogonalmass >= 0 && s.Orthogonalmass <= 100)
                this.orthogonalmassStd = s.Orthogonalmass;
            if (s.Transportdreh == 0 || s.Transportdreh == 1)
                this.transportdrehStd = s.Transportdreh;
            if (s.Fertigung == 0 || s.Fertigung == 1)
                this.fertigungStd = s.Fertigung;
            if (s.Ergaenzungsnachweis == 0 || s.Ergaenzungsnachweis == 1)
                this.ergaenzungsnachweisStd = s.Ergaenzungsnachweis;
            if (s.Orthogonalfangen == 0 || s.Orthogonalfangen == 1)
                this.orthogonalfangenStd = s.Orthogonalfangen;
            if (s.NadelD3 == 0 || s.NadelD3 == 1)
                this.nadeld3Std = s.NadelD3;

            // Erst das Maß, dann der Haken: chkbxOrthogonalFangen_CheckedChanged liest das Maß.
            this.cmbOrthogonalMass.Text = ((int)Math.Round(this.orthogonalmassStd)).ToString();
            this.chkbxOrthogonalFangen.Checked = (this.orthogonalfangenStd == 1);
            this.cmbOrthogonalMass.Enabled = this.chkbxOrthogonalFangen.Checked;
        }

        /// <summary>
        /// Zeigt den Dialog der Standardeinstellungen mit den aktuellen Werten und schreibt, wenn
        /// er mit OK geschlossen wurde, seine Werte in die Datei. Abbrechen und das Schließen des
        /// Fensters lassen die Datei unverändert.
        /// </summary>
        private void SaveSettings(string file)
        {
            using (frmSettings dlg = new frmSettings(str, spr, vorsDickeStd, tragDickeStd, daemmDickeStd, orthogonalmassStd,
                transportdrehStd, fertigungStd, ergaenzungsnachweisStd, orthogonalfangenStd, this.Location, this.Size))
            {
                dlg.nadeld3 = (nadeld3Std != MODUS.OFF);

                // Der Konstruktor kennt keinen Wert für die Nadel Ø3; der Haken wird hier gesetzt.
                Control[] found = dlg.Controls.Find("chkBxNadelD3", true);
                if (found.Length == 1 && found[0] is CheckBox)
                {
                    ((CheckBox)found[0]).Checked = (nadeld3Std != MODUS.OFF);
                }

                // Nur OK übernimmt die Werte (btnOK_Click liest sie aus den Feldern); das Kreuz
                // des Fensters setzt abbruch nicht und darf trotzdem nichts schreiben.
                bool ok = false;
                found = dlg.Controls.Find("btnOK", true);
                if (found.Length == 1)
                {
                    found[0].Click += delegate { ok = true; };
                }

                dlg.ShowDialog(this);
                if (dlg.abbruch || !ok)
                {
                    return;
                }

                Standardeinstellungen s = new Standardeinstellungen();
                s.VorsatzschaleDicke = dlg.vorsatzschaleDicke;
                s.TragschaleDicke = dlg.tragschaleDicke;
                s.DaemmschichtDicke = dlg.daemmschichtDicke;
                s.Orthogonalmass = dlg.orthogonalmass;
                s.Transportdreh = dlg.transportdreh ? 1 : 0;
                s.Fertigung = dlg.fertigung ? 1 : 0;
                s.Ergaenzungsnachweis = dlg.ergaenzungsnachweis ? 1 : 0;
                s.Orthogonalfangen = dlg.orthogonalfangen ? 1 : 0;
                s.NadelD3 = dlg.nadeld3 ? 1 : 0;
                WriteSettings(file, s);
            }
        }

        /// <summary>
        /// Schreibt die Einstellungen als XML (UTF-8 ohne BOM) in die Datei.
        /// </summary>
        private static void WriteSettings(string file, Standardeinstellungen s)
        {
            XmlSerializer xs = new XmlSerializer(typeof(Standardeinstellungen));
            using (StreamWriter sw = new StreamWriter(file, false, new UTF8Encoding(false)))
            {
                xs.Serialize(sw, s);
            }
        }

        /// <summary>
        /// true, wenn in der Position i noch keine Kontur gezeichnet und nichts berechnet ist.
        /// </summary>
        private bool PositionUnberuehrt(int i)
        {
            if (Vorsatzschale2 == null || i < 0 || i >= Vorsatzschale2.Length || Vorsatzschale2[i] == null)
                return false;
            if (Vorsatzschale2[i].xCoordinates != null || Vorsatzschale2[i].berechnet)
                return false;
            if (Tragschale2 != null && i < Tragschale2.Length && Tragschale2[i] != null && Tragschale2[i].xCoordinates != null)
                return false;
            return true;
        }

        /// <summary>
        /// Schreibt die Standardwerte in beide Schichten der Position i.
        /// </summary>
        private void StandardwerteUebernehmen(int i)
        {
            Kontur2 vs = Vorsatzschale2[i];
            Kontur2 ts = (Tragschale2 != null && i < Tragschale2.Length) ? Tragschale2[i] : null;
            int schritt = Fangschritt();
            if (vs != null)
            {
                vs.dicke = vorsDickeStd;
                vs.daemmung = daemmDickeStd;
                vs.trags_schichtdicke = tragDickeStd;
                vs.nadeld3 = nadeld3Std;
                vs.lagerung = (fertigungStd == 1) ? LAGERUNG.FLACHLAGERUNG_MÖGLICH : LAGERUNG.DEFAULT;
                vs.transportdreh = (transportdrehStd == 1) ? TRANSPORTDREH.DREHSICHERUNG : TRANSPORTDREH.DEFAULT;
                FangschrittSetzen(vs, schritt);
                vs.RefreshProperties();
            }
            if (ts != null)
            {
                ts.dicke = tragDickeStd;
                ts.daemmung = daemmDickeStd;
                FangschrittSetzen(ts, schritt);
                ts.RefreshProperties();
            }
        }
        #endregion

        #region Dämmschicht und Schichtdicke
        /// <summary>
        /// Füllt cmbDaemmschichtDicke mit den Dicken, die die Tabellen des aktuellen Ankersystems
        /// kennen, so dass jeder Index, den die Bemessung verwendet, in den Tabellen liegt. Die
        /// Dicke der Position bleibt gewählt, wenn sie in der Liste steht, sonst die nächste (bei
        /// Gleichstand die dickere); sie wird in beide Schichten zurückgeschrieben.
        /// </summary>
        private void ChangeDaemmschichtProperties()
        {
            double[] liste = Daemmschichtdicken(AktuellerAnkerTyp());
            Kontur2 vs = AktuelleVorsatzschale();

            double wert = daemmDickeStd;
            if (vs != null && vs.daemmung != 0)
            {
                wert = vs.daemmung;
            }
            int index = NaechsterIndex(liste, wert);

            bool alt = optionenLaden;
            optionenLaden = true;
            try
            {
                // Nur Werte aus der Liste: ein getippter Wert außerhalb der Tabellen würde den
                // Index verlieren, den GetFLAs, GetMSAs und CalcAnchor lesen.
                if (cmbDaemmschichtDicke.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    cmbDaemmschichtDicke.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                if (!ListeGleich(cmbDaemmschichtDicke.Items, liste))
                {
                    cmbDaemmschichtDicke.BeginUpdate();
                    cmbDaemmschichtDicke.Items.Clear();
                    foreach (double d in liste)
                    {
                        cmbDaemmschichtDicke.Items.Add(d.ToString());
                    }
                    cmbDaemmschichtDicke.EndUpdate();
                }
                cmbDaemmschichtDicke.SelectedIndex = index;
            }
            finally
            {
                optionenLaden = alt;
            }
            DaemmungSchreiben(liste[index]);
        }

        /// <summary>
        /// Zeigt in tsCmbSchichtdicke die Dicke der aktiven Schicht; die Liste hängt von der
        /// Schicht ab (Vorsatzschicht 7..12 cm, Tragschicht 12..25 cm).
        /// </summary>
        private void ChangeSchichtDicke()
        {
            bool trag = TragschichtAktiv();
            int min = trag ? tragDickeMin : vorsDickeMin;
            int max = trag ? tragDickeMax : vorsDickeMax;
            Kontur2 schale = AktiveSchicht();
            double dicke = (schale != null) ? schale.dicke : (trag ? tragDickeStd : vorsDickeStd);

            bool alt = optionenLaden;
            optionenLaden = true;
            try
            {
                bool gleich = tsCmbSchichtdicke.Items.Count == max - min + 1
                    && tsCmbSchichtdicke.Items[0].ToString() == min.ToString();
                if (!gleich)
                {
                    tsCmbSchichtdicke.Items.Clear();
                    for (int i = min; i <= max; i++)
                    {
                        tsCmbSchichtdicke.Items.Add(i.ToString());
                    }
                }
                int index = tsCmbSchichtdicke.Items.IndexOf(dicke.ToString());
                if (index >= 0)
                {
                    tsCmbSchichtdicke.SelectedIndex = index;
                }
                tsCmbSchichtdicke.Text = dicke.ToString();
            }
            finally
            {
                optionenLaden = alt;
            }
        }

        private void cmbDaemmschichtDicke_TextChanged(object sender, EventArgs e)
        {
            if (optionenLaden)
                return;
            // Ein gesetzter Text (ChangeProperties) wählt den passenden Eintrag; geschrieben wird in
            // SelectedIndexChanged.
            string text = TextSanityCheck(cmbDaemmschichtDicke.Text);
            if (text.Length == 0)
                return;
            int index = cmbDaemmschichtDicke.FindStringExact(text);
            if (index >= 0 && index != cmbDaemmschichtDicke.SelectedIndex)
            {
                cmbDaemmschichtDicke.SelectedIndex = index;
            }
        }

        private void cmbDaemmschichtDicke_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (optionenLaden)
                return;
            int index = cmbDaemmschichtDicke.SelectedIndex;
            if (index < 0)
                return;
            double wert;
            if (!double.TryParse(TextSanityCheck(cmbDaemmschichtDicke.Items[index].ToString()), out wert))
                return;
            if (DaemmungSchreiben(wert))
            {
                OptionGeaendert();
            }
        }

        private void tsCmbSchichtdicke_TextChanged(object sender, EventArgs e)
        {
            if (optionenLaden)
                return;
            Kontur2 schale = AktiveSchicht();
            if (schale == null)
                return;
            bool trag = TragschichtAktiv();
            int min = trag ? tragDickeMin : vorsDickeMin;
            int max = trag ? tragDickeMax : vorsDickeMax;

            string text = TextSanityCheck(tsCmbSchichtdicke.Text);
            if (text.Length == 0)
                return;

            double wert;
            if (double.TryParse(text, out wert) && wert >= min && wert <= max && wert == Math.Floor(wert))
            {
                if (schale.dicke != wert)
                {
                    schale.dicke = wert;
                    schale.RefreshProperties();
                    if (trag && Vorsatzschale2[kontIndex] != null)
                    {
                        // Die Vorsatzschicht führt die Tragschichtdicke mit (Verstärkungen, Ausdruck).
                        Vorsatzschale2[kontIndex].trags_schichtdicke = wert;
                    }
                    OptionGeaendert();
                }
            }
            else if (!KannNochGueltigWerden(text, min, max))
            {
                // Weder gültig noch der Anfang einer gültigen Dicke (z. B. "1" auf dem Weg zu "12")
                MessageBox.Show(trag ? str[122][spr] : str[121][spr], str[454][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                ChangeSchichtDicke();
            }
        }

        /// <summary>
        /// Schreibt die Dämmschichtdicke in beide Schichten der Position; true, wenn sich etwas
        /// geändert hat.
        /// </summary>
        private bool DaemmungSchreiben(double wert)
        {
            bool geaendert = false;
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs != null && vs.daemmung != wert)
            {
                vs.daemmung = wert;
                geaendert = true;
            }
            if (Tragschale2 != null && kontIndex < Tragschale2.Length && Tragschale2[kontIndex] != null && Tragschale2[kontIndex].daemmung != wert)
            {
                Tragschale2[kontIndex].daemmung = wert;
                geaendert = true;
            }
            return geaendert;
        }

        /// <summary>
        /// Die Dämmschichtdicken (cm), die die Tabellen des Ankersystems kennen.
        /// </summary>
        private double[] Daemmschichtdicken(int ankerTyp)
        {
            switch (ankerTyp)
            {
                case ANKER.FLA_BREITE_UNBESTIMMT:
                case ANKER.MSA_FLA_BREITE_UNBESTIMMT:
                    return daemmDickenFLA;
                case ANKER.MSA_SPA_SCHMAL:
                    return daemmDickenMSASPA;
                default:
                    // SPA (und noch kein System): alle Dicken der spa*_a_*-Tabellen (mm)
                    System.Collections.Generic.SortedSet<double> dicken = new System.Collections.Generic.SortedSet<double>();
                    foreach (double[] a in new double[][] { spa1_a_5, spa1_a_6, spa1_a_8, spa1_a_10, spa2_a_5, spa2_a_6, spa2_a_8, spa2_a_10 })
                    {
                        foreach (double mm in a)
                        {
                            dicken.Add(mm / 10.0);
                        }
                    }
                    double[] liste = new double[dicken.Count];
                    dicken.CopyTo(liste);
                    return liste;
            }
        }

        private static int NaechsterIndex(double[] liste, double wert)
        {
            int best = 0;
            for (int i = 1; i < liste.Length; i++)
            {
                // <= : bei Gleichstand die dickere Dämmung (geringere Tragfähigkeit, sichere Seite)
                if (Math.Abs(liste[i] - wert) <= Math.Abs(liste[best] - wert))
                    best = i;
            }
            return best;
        }

        private static bool ListeGleich(ComboBox.ObjectCollection items, double[] liste)
        {
            if (items.Count != liste.Length)
                return false;
            for (int i = 0; i < liste.Length; i++)
            {
                if (items[i].ToString() != liste[i].ToString())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// true, wenn text der Anfang einer ganzen Zahl zwischen min und max ist.
        /// </summary>
        private static bool KannNochGueltigWerden(string text, int min, int max)
        {
            for (int i = min; i <= max; i++)
            {
                string s = i.ToString();
                if (s.Length > text.Length && s.StartsWith(text, StringComparison.Ordinal))
                    return true;
            }
            return false;
        }
        #endregion

        #region Anker und Nadeln
        private void rdoFLA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoFLA.Checked)
                AnkersystemSetzen(ANKER.FLA_BREITE_UNBESTIMMT);
        }

        private void rdoSPA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSPA.Checked)
                AnkersystemSetzen(ANKER.SPA_SCHMAL);
        }

        private void rdoMSAFLA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMSAFLA.Checked)
                AnkersystemSetzen(ANKER.MSA_FLA_BREITE_UNBESTIMMT);
        }

        private void rdoMSASPA_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMSASPA.Checked)
                AnkersystemSetzen(ANKER.MSA_SPA_SCHMAL);
        }

        /// <summary>
        /// Umkehrung des Ankerteils von ChangeProperties: Ankersystem der Position, Merker
        /// fla/spa/msafla/msaspa, Blechbreiten (nur bei Flachankern wählbar, genau eine) und die
        /// Liste der Dämmschichtdicken.
        /// </summary>
        private void AnkersystemSetzen(int ankerTyp)
        {
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null)
                return;
            bool geaendert = vs.ankerType != ankerTyp;
            vs.ankerType = ankerTyp;

            fla = ankerTyp == ANKER.FLA_BREITE_UNBESTIMMT;
            spa = ankerTyp == ANKER.SPA_SCHMAL;
            msafla = ankerTyp == ANKER.MSA_FLA_BREITE_UNBESTIMMT;
            msaspa = ankerTyp == ANKER.MSA_SPA_SCHMAL;

            bool mitBreite = fla || msafla;
            chkBxFLABreite15.Enabled = mitBreite;
            chkBxFLABreite2.Enabled = mitBreite;
            chkBxFLABreite3.Enabled = mitBreite;
            if (mitBreite && FlaBreiteSetzen(vs.flaType))
            {
                geaendert = true;
            }

            double daemmungAlt = vs.daemmung;
            ChangeDaemmschichtProperties();
            if (vs.daemmung != daemmungAlt)
            {
                geaendert = true;
            }

            if (geaendert)
            {
                OptionGeaendert();
            }
        }

        private void chkBxFLABreite15_CheckedChanged(object sender, EventArgs e)
        {
            FlaBreiteGeaendert(chkBxFLABreite15, FLA_TYP.BREITE_15_MM);
        }

        private void chkBxFLABreite2_CheckedChanged(object sender, EventArgs e)
        {
            FlaBreiteGeaendert(chkBxFLABreite2, FLA_TYP.BREITE_2_MM);
        }

        private void chkBxFLABreite3_CheckedChanged(object sender, EventArgs e)
        {
            FlaBreiteGeaendert(chkBxFLABreite3, FLA_TYP.BREITE_3_MM);
        }

        /// <summary>
        /// Es gilt immer genau ein Blech: ein neuer Haken nimmt die anderen weg, der letzte Haken
        /// lässt sich nicht entfernen.
        /// </summary>
        private void FlaBreiteGeaendert(CheckBox box, int flaTyp)
        {
            if (optionenLaden)
                return;
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null)
                return;
            if (box.Checked)
            {
                if (FlaBreiteSetzen(flaTyp))
                {
                    OptionGeaendert();
                }
            }
            else if (!chkBxFLABreite15.Checked && !chkBxFLABreite2.Checked && !chkBxFLABreite3.Checked)
            {
                bool alt = optionenLaden;
                optionenLaden = true;
                box.Checked = true;
                optionenLaden = alt;
            }
        }

        /// <summary>
        /// Setzt Blechbreite, Merker fla15/fla2/fla3 und die drei Haken; ein unbekannter Typ wird
        /// zu 2 mm (Vorgabe von Kontur2). true, wenn sich flaType der Position geändert hat.
        /// </summary>
        private bool FlaBreiteSetzen(int flaTyp)
        {
            if (flaTyp != FLA_TYP.BREITE_15_MM && flaTyp != FLA_TYP.BREITE_2_MM && flaTyp != FLA_TYP.BREITE_3_MM)
            {
                flaTyp = FLA_TYP.BREITE_2_MM;
            }
            fla15 = flaTyp == FLA_TYP.BREITE_15_MM;
            fla2 = flaTyp == FLA_TYP.BREITE_2_MM;
            fla3 = flaTyp == FLA_TYP.BREITE_3_MM;

            bool alt = optionenLaden;
            optionenLaden = true;
            chkBxFLABreite15.Checked = fla15;
            chkBxFLABreite2.Checked = fla2;
            chkBxFLABreite3.Checked = fla3;
            optionenLaden = alt;

            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null || vs.flaType == flaTyp)
                return false;
            vs.flaType = flaTyp;
            return true;
        }

        private void chkBxFertigungslage_CheckedChanged(object sender, EventArgs e)
        {
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null)
                return;
            int wert = chkBxFertigungslage.Checked ? LAGERUNG.FLACHLAGERUNG_MÖGLICH : LAGERUNG.DEFAULT;
            if (vs.lagerung != wert)
            {
                vs.lagerung = wert;
                OptionGeaendert();
            }
        }

        private void chkBxOrientierung_CheckedChanged(object sender, EventArgs e)
        {
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null)
                return;
            int wert = chkBxOrientierung.Checked ? TRANSPORTDREH.DREHSICHERUNG : TRANSPORTDREH.DEFAULT;
            if (vs.transportdreh != wert)
            {
                vs.transportdreh = wert;
                OptionGeaendert();
            }
        }

        private void rdoAnstecknadel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAnstecknadel.Checked)
                NadeltypSetzen(NADELTYP.KEINE_VERBUNDANKER);
        }

        private void rdoVerbundnadel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVerbundnadel.Checked)
                NadeltypSetzen(NADELTYP.VERBUNDANKER_NADEL);
        }

        private void rdoVerbundbuegel_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoVerbundbuegel.Checked)
                NadeltypSetzen(NADELTYP.VERBUNDANKER_BÜGEL);
        }

        private void NadeltypSetzen(int nadelTyp)
        {
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs == null)
                return;
            if (vs.needleType != nadelTyp)
            {
                vs.needleType = nadelTyp;
                OptionGeaendert();
            }
        }

        /// <summary>
        /// Übernimmt ein gültiges Nadelraster (45..105) in Form und Position. Einträge der Liste
        /// rechnet cmbNadelraster_SelectedIndexChanged neu; hier nur getippte Werte.
        /// </summary>
        private void cmbNadelraster_TextChanged(object sender, EventArgs e)
        {
            if (optionenLaden)
                return;
            string text = TextSanityCheck(cmbNadelraster.Text);
            if (text.Length == 0)
                return;     // >0 bei delete!
            int wert;
            if (!int.TryParse(text, out wert))
            {
                MessageBox.Show(str[453][spr], str[454][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                bool alt = optionenLaden;
                optionenLaden = true;
                cmbNadelraster.Text = raster.ToString();
                optionenLaden = alt;
                return;
            }
            // Unter 45 kann noch eine Eingabe sein ("1" auf dem Weg zu "105"); begrenzt wird in
            // KeyPress und SelectedIndexChanged.
            if (wert < 45 || wert > 105)
                return;
            this.raster = wert;
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs != null && vs.raster != wert)
            {
                vs.raster = wert;
                if (cmbNadelraster.FindStringExact(text) < 0)
                    OptionGeaendert();
                else
                    saved = false;
            }
        }

        /// <summary>
        /// Änderung einer Option der Position: das Projekt ist ungespeichert, und eine vorhandene
        /// Berechnung wird wiederholt (nicht während einer laufenden, vgl.
        /// chkBxErgänzungsnachweis_CheckedChanged).
        /// </summary>
        private void OptionGeaendert()
        {
            saved = false;
            if (this.action == actions.berechnet && this.berechnung_laeuft == false)
                this.Berechnung();
        }

        private Kontur2 AktuelleVorsatzschale()
        {
            if (Vorsatzschale2 == null || kontIndex < 0 || kontIndex >= Vorsatzschale2.Length)
                return null;
            return Vorsatzschale2[kontIndex];
        }

        private bool TragschichtAktiv()
        {
            return this.tragschale && !this.vorsatzschale;
        }

        private Kontur2 AktiveSchicht()
        {
            if (TragschichtAktiv())
            {
                if (Tragschale2 == null || kontIndex < 0 || kontIndex >= Tragschale2.Length)
                    return null;
                return Tragschale2[kontIndex];
            }
            return AktuelleVorsatzschale();
        }

        private int AktuellerAnkerTyp()
        {
            Kontur2 vs = AktuelleVorsatzschale();
            if (vs != null)
                return vs.ankerType;
            if (msafla) return ANKER.MSA_FLA_BREITE_UNBESTIMMT;
            if (msaspa) return ANKER.MSA_SPA_SCHMAL;
            if (spa) return ANKER.SPA_SCHMAL;
            if (fla) return ANKER.FLA_BREITE_UNBESTIMMT;
            return ANKER.KEIN_ANKER_AUSGEWÄHLT;
        }
        #endregion

        #region Orthogonales Fangen
        private void cmbOrthogonalMass_TextChanged(object sender, EventArgs e)
        {
            if (optionenLaden || !chkbxOrthogonalFangen.Checked)
                return;
            int schritt = Fangschritt();
            if (schritt < 0)
                return;
            // Das Fangmaß gilt für alle Positionen und beide Schichten.
            for (int i = 0; Vorsatzschale2 != null && i < Vorsatzschale2.Length; i++)
            {
                FangschrittSetzen(Vorsatzschale2[i], schritt);
                if (Tragschale2 != null && i < Tragschale2.Length)
                    FangschrittSetzen(Tragschale2[i], schritt);
            }
        }

        /// <summary>
        /// Fangmaß aus cmbOrthogonalMass, 0 ohne orthogonales Fangen, -1 bei ungültiger Eingabe.
        /// </summary>
        private int Fangschritt()
        {
            if (!chkbxOrthogonalFangen.Checked)
                return 0;
            double wert;
            if (!double.TryParse(TextSanityCheck(cmbOrthogonalMass.Text), out wert))
            {
                // Noch kein Maß im Feld (z. B. beim Start): der Standardwert
                if (cmbOrthogonalMass.Text.Trim().Length == 0)
                    return (int)Math.Round(orthogonalmassStd);
                return -1;
            }
            if (wert < 0)
                return -1;
            return (int)Math.Round(wert);
        }

        /// <summary>
        /// UpdateCatchStep sichert die Kontur als ungeänderte Ansicht (SaveUnmod); in einer
        /// berechneten Position wird der Schritt deshalb nur gesetzt.
        /// </summary>
        private static void FangschrittSetzen(Kontur2 schale, int schritt)
        {
            if (schale == null || schritt < 0)
                return;
            if (!schale.berechnet && schale.draw != null)
            {
                schale.UpdateCatchStep(schritt);
            }
            else
            {
                schale.catchStep = schritt;
                if (schale.draw != null)
                    schale.draw.catchStep = schritt;
            }
        }
        #endregion

        #region Positionen
        private void cmbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (positionenUmbauen)
                return;
            int index = cmbPosition.SelectedIndex;
            if (index < 0 || Vorsatzschale2 == null || index >= Vorsatzschale2.Length)
                return;
            // Ein Ergebnis gehört zu seiner Position: sie kehrt zur gezeichneten Kontur zurück
            // (wie beim Verlassen des Reiters Berechnung); steht der Reiter Berechnung offen, wird
            // die neu gewählte Position berechnet.
            if (this.action == actions.berechnet && index != kontIndex)
            {
                BerechnungVerlassen();
            }
            PositionAnzeigen(index);
            if (tabControl1.SelectedIndex == 4)
            {
                this.SetAction(actions.idle);
                this.Berechnung();
            }
        }

        /// <summary>
        /// Die aktuelle Position verlässt den berechneten Zustand.
        /// </summary>
        private void BerechnungVerlassen()
        {
            this.ResetBerechnung();
            this.action = actions.idle;
            this.actionber = actionsber.idle;
        }

        /// <summary>
        /// Hängt eine Position mit den Standardwerten an und wählt sie; in ihr wird als Nächstes
        /// die Kontur gezeichnet.
        /// </summary>
        private void btnNeuePosition_Click(object sender, EventArgs e)
        {
            if (Vorsatzschale2 == null || Tragschale2 == null)
                return;
            if (this.action == actions.berechnet)
            {
                BerechnungVerlassen();
            }
            int neu = Vorsatzschale2.Length;
            Kontur2 vorlage = AktuelleVorsatzschale();

            Array.Resize(ref Vorsatzschale2, neu + 1);
            Array.Resize(ref Tragschale2, neu + 1);
            Vorsatzschale2[neu] = new Kontur2(str, spr, vorsDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
            Tragschale2[neu] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
            StandardwerteUebernehmen(neu);
            if (vorlage != null)
            {
                // Für alle Positionen gemeinsam: Ergänzungsnachweis (Haken gilt für alle) und Wind
                // (Eingabefelder der Form)
                Vorsatzschale2[neu].ergaenzungsnachweis = vorlage.ergaenzungsnachweis;
                Vorsatzschale2[neu].winddruck = vorlage.winddruck;
                Vorsatzschale2[neu].windsog = vorlage.windsog;
            }
            Vorsatzschale2[neu].position = (neu + 1).ToString();
            Tragschale2[neu].position = (neu + 1).ToString();
            kontIndexGes = neu;

            positionenUmbauen = true;
            try
            {
                cmbPosition.Items.Add((neu + 1).ToString());
            }
            finally
            {
                positionenUmbauen = false;
            }

            saved = false;
            PositionAnzeigen(neu);
            // Öffnungen, Verstärkungen und Berechnung brauchen erst eine Kontur.
            if (tabControl1.SelectedIndex > 1)
            {
                tabControl1.SelectedIndex = 0;
            }
            this.SetAction(actions.n_kont_poly);
        }

        /// <summary>
        /// Entfernt die aktuelle Position aus beiden Schichten und aus cmbPosition; die übrigen
        /// werden neu durchnummeriert. Die letzte Position bleibt immer stehen. Eine Position mit
        /// Kontur wird erst nach Rückfrage gelöscht.
        /// </summary>
        private void btnPositionLoeschen_Click(object sender, EventArgs e)
        {
            if (Vorsatzschale2 == null || Tragschale2 == null)
                return;
            if (Vorsatzschale2.Length <= 1)
            {
                MessageBox.Show(str[123][spr], str[607][spr], MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            int index = Math.Max(0, Math.Min(kontIndex, Vorsatzschale2.Length - 1));
            if (!PositionUnberuehrt(index) && Vorsatzschale2[index] != null)
            {
                DialogResult res = MessageBox.Show(str[124][spr] + (index + 1).ToString() + str[125][spr], str[607][spr], MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res != DialogResult.Yes)
                    return;
            }

            // Das Ergebnis der gelöschten Position verfällt mit ihr.
            if (this.action == actions.berechnet)
            {
                this.action = actions.idle;
                this.actionber = actionsber.idle;
            }

            Kontur2 vsAlt = Vorsatzschale2[index];
            Kontur2 tsAlt = Tragschale2[index];
            Vorsatzschale2 = OhneEintrag(Vorsatzschale2, index);
            Tragschale2 = OhneEintrag(Tragschale2, index);
            // Dispose der Konturen, vor allem wegen der Grafiken (wie NewProject)
            if (vsAlt != null) vsAlt.Delete();
            if (tsAlt != null) tsAlt.Delete();

            for (int i = 0; i < Vorsatzschale2.Length; i++)
            {
                if (Vorsatzschale2[i] != null) Vorsatzschale2[i].position = (i + 1).ToString();
                if (Tragschale2[i] != null) Tragschale2[i].position = (i + 1).ToString();
            }
            kontIndexGes = Vorsatzschale2.Length - 1;

            positionenUmbauen = true;
            try
            {
                if (index < cmbPosition.Items.Count)
                    cmbPosition.Items.RemoveAt(index);
                for (int i = 0; i < cmbPosition.Items.Count; i++)
                {
                    if (cmbPosition.Items[i].ToString() != (i + 1).ToString())
                        cmbPosition.Items[i] = (i + 1).ToString();
                }
            }
            finally
            {
                positionenUmbauen = false;
            }

            saved = false;
            PositionAnzeigen(Math.Min(index, Vorsatzschale2.Length - 1));
            if (tabControl1.SelectedIndex == 4)
            {
                this.SetAction(actions.idle);
                this.Berechnung();
            }
        }

        /// <summary>
        /// Macht die Position index zur aktuellen: Auswahl in cmbPosition, Optionen
        /// (ChangeProperties), Fangmaß und Zeichnung.
        /// </summary>
        private void PositionAnzeigen(int index)
        {
            if (cmbPosition.SelectedIndex != index && index < cmbPosition.Items.Count)
            {
                positionenUmbauen = true;
                try
                {
                    cmbPosition.SelectedIndex = index;
                }
                finally
                {
                    positionenUmbauen = false;
                }
            }
            kontIndex = index;
            if (Vorsatzschale2[kontIndex] != null)
            {
                if (Vorsatzschale2[kontIndex].position == null)
                    Vorsatzschale2[kontIndex].position = (kontIndex + 1).ToString();
                // Orthogonales Fangen gilt für alle Positionen (Reiter Optionen)
                int schritt = Fangschritt();
                if (schritt >= 0 && Vorsatzschale2[kontIndex].catchStep != schritt)
                {
                    FangschrittSetzen(Vorsatzschale2[kontIndex], schritt);
                    FangschrittSetzen(Tragschale2[kontIndex], schritt);
                }
            }
            this.ChangeProperties();
            if (Vorsatzschale2[kontIndex] != null)
            {
                // Richtpreis der Position (gilt nur für ein berechnetes Ergebnis)
                txtBxPreis.Text = Vorsatzschale2[kontIndex].berechnet ? Math.Round(Vorsatzschale2[kontIndex].preis, 2).ToString("0.00") : "0";
            }
            // Zeichenmodus passend zur Position, wie beim Wechsel der Reiter: eine Schicht ohne
            // Kontur wird gezeichnet, eine fertige nicht weiter verlängert.
            if (this.action != actions.berechnet && (tabControl1.SelectedIndex == 0 || tabControl1.SelectedIndex == 1))
            {
                Kontur2 schale = AktiveSchicht();
                this.SetAction(schale != null && schale.xCoordinates == null ? actions.n_kont_poly : actions.idle);
            }
            this.panel1_TriggerPaintEvent();
        }

        private static Kontur2[] OhneEintrag(Kontur2[] feld, int index)
        {
            Kontur2[] neu = new Kontur2[feld.Length - 1];
            Array.Copy(feld, 0, neu, 0, index);
            Array.Copy(feld, index + 1, neu, index, feld.Length - index - 1);
            return neu;
        }
        #endregion
    }
}

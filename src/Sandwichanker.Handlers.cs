/*
 * These event handlers connect the form's toolbar, menus, text boxes and check boxes to the layout
 * data kept in the arrays Vorsatzschale2 and Tragschale2, where the entry at kontIndex is the
 * position being edited. Text handlers clean input with TextSanityCheck, convert it and write it
 * into the current Vorsatzschale2 entry. Several handlers rerun Berechnung when action is
 * actions.berechnet, so results shown on screen follow the change. Toolbar print buttons go
 * through CheckTragschale first; settings are written and read back from a file under application
 * data; PDFs open on background threads; closing asks whether to save and removes the autosave
 * file. Initialize sets control captions from the str table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Sandwichanker
{
    public partial class Sandwichanker : Form
    {
        /// <summary>
        /// Opens the modal results window only once a calculation has been done (action is
        /// berechnet), passing it the anchor arrays FLAs, MSAs, SPAs and VBAs; in any other state
        /// the click does nothing.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (this.action == actions.berechnet)
            {
                //Aufruf des Ergebnisfensters
                result = new frmResult(str, spr, this.FLAs, this.MSAs, this.SPAs, this.VBAs );
                result.ShowDialog();
            }
        }

        /// <summary>
        /// Prints the results page only when CheckTragschale passes; otherwise it switches to the
        /// tab at index 1 instead, so the user lands where the load-bearing shell data is entered.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            if (CheckTragschale())
            {
                this.PrintPageResults();
            }
            else
            {
                this.tabControl1.SelectedIndex = 1;
                return;
            }
        }

        /// <summary>
        /// Same gate as the print button above, but opens the print preview of the results page
        /// instead of printing.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (CheckTragschale())
                PrintPageResultsPreview();
            else
            {
                this.tabControl1.SelectedIndex = 1;
                return;
            }
        }

        /// <summary>
        /// Stores the wind pressure in the current position. When the cleaned text is empty or only
        /// a sign or separator, the box is reset to "0". Setting Text raises this handler again, so
        /// for example clearing the box leads to a second pass with "0", which is then converted
        /// and stored. Nothing is stored when the current slot is empty after a cut.
        /// </summary>
        private void txtWinddruck_TextChanged(object sender, EventArgs e)
        {
            string winddruck = TextSanityCheck(this.txtWinddruck.Text);

            if (this.Vorsatzschale2[this.kontIndex] != null)
            {
                if (winddruck != "" && winddruck != "-" && winddruck != "," && winddruck != ".")
                {
                    this.Vorsatzschale2[this.kontIndex].winddruck = Convert.ToDouble(winddruck);
                }
                else
                    this.txtWinddruck.Text = "0";
            }
        }

        /// <summary>
        /// Same pattern as the wind pressure box: a lone sign or separator resets the text to "0",
        /// which re-enters this handler and stores 0 as windsog.
        /// </summary>
        private void txtWindsog_TextChanged(object sender, EventArgs e)
        {
            string windsog = TextSanityCheck(this.txtWindsog.Text);

            if (this.Vorsatzschale2[this.kontIndex] != null)
            {
                if (windsog != "" && windsog != "-" && windsog != "," && windsog != ".")
                {
                    this.Vorsatzschale2[this.kontIndex].windsog = Convert.ToDouble(windsog);
                }
                else this.txtWindsog.Text = "0";

            }
        }

        /// <summary>
        /// Unlike the wind fields, an empty piece count is not written back to the box; the model
        /// simply gets 1 while the text stays empty. The null check comes before cleaning, so an
        /// empty slot skips all work.
        /// </summary>
        private void txtStueckzahl_TextChanged(object sender, EventArgs e)
        {
            if (this.Vorsatzschale2[this.kontIndex] != null)
            {
                string stk = TextSanityCheck(this.txtStueckzahl.Text);
                // Only the empty string is handled here; any other cleaned text goes straight to
                // Convert.ToInt32.
                if (stk != "")
                    this.Vorsatzschale2[this.kontIndex].stueckzahl = Convert.ToInt32(stk);
                else
                    this.Vorsatzschale2[this.kontIndex].stueckzahl = 1;
            }
        }

        /// <summary>
        /// The menu print and preview entries call the print routines directly, without the
        /// CheckTragschale gate used by the toolbar buttons.
        /// </summary>
        private void druckenBemessungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPageResults();
        }

        private void druckvorschauBemessungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPageResultsPreview();
        }

        private void druckenBestellungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPage();
        }

        private void druckvorschauBestellungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrintPreview();
        }

        /// <summary>
        /// Prints the order page; same call as the order entry in the menu.
        /// </summary>
        private void tsBtnPrintBestellung_Click(object sender, EventArgs e)
        {
            PrintPage();
        }

        /// <summary>
        /// Prints the results page directly, without the CheckTragschale gate used by
        /// toolStripButton1_Click_1.
        /// </summary>
        private void toolStripButton2_Click_1(object sender, EventArgs e)
        {
            PrintPageResults();
        }

        /// <summary>
        /// Acts only on Return. It reads a typed length and applies it to the shell currently being
        /// drawn, using the mouse position as the second argument. Whatever the outcome, the input
        /// box is then hidden and cleared, and focus goes back to the drawing panel.
        /// </summary>
        private void txtBxInputPanel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                // Drops every character except digits, '.' and ','. A minus sign or unit is
                // removed this way, so "-250 mm" becomes "250" and the length can never be
                // negative.
                string input = Regex.Replace(this.txtBxInputPanel.Text, "[^0-9.,]", "");
                double length;
                // double.TryParse also uses the current culture; text such as "1,2,3" that
                // survives the filter but does not parse is ignored without a message.
                if (input.Length > 0 && double.TryParse(input, out length))
                {
                    // A zero length changes no geometry, but the panel is still repainted below.
                    if (length > 0)
                    {
                        // vorsatzschale and tragschale are checked independently, so if both flags
                        // were set the length would be applied to both shells of the position.
                        if (this.vorsatzschale == true)
                        {
                            // The mouse position is converted from screen to panel1 client
                            // coordinates before being passed to LengthToCoordinate.
                            // ChangeDimensions runs next, then the grid for this shell is
                            // refilled.
                            this.Vorsatzschale2[this.kontIndex].LengthToCoordinate(length, this.panel1.PointToClient(System.Windows.Forms.Control.MousePosition));
                            this.ChangeDimensions();
                            this.PopulateDataGridViewVors();
                        }
                        if (this.tragschale == true)
                        {
                            this.Tragschale2[this.kontIndex].LengthToCoordinate(length, this.panel1.PointToClient(System.Windows.Forms.Control.MousePosition));
                            this.ChangeDimensions();
                            this.PopulateDataGridViewTrags();
                        }
                    }
                    // Repaints for any parsed value, including zero.
                    this.panel1_TriggerPaintEvent();
                }

                // Runs on every Return, whether the input parsed or not, so a wrong entry closes
                // the box and has to be typed again.
                this.lblInput.Visible = false;
                this.txtBxInputPanel.Visible = false;
                this.txtBxInputPanel.Text = "";
                this.panel1.Focus();
            }
        }

        /// <summary>
        /// Writes the current settings to the file "settings" and reads them straight back, then
        /// reapplies insulation layer properties and layer thickness from the loaded values. Any
        /// failure, such as a missing write permission, is shown in a message box whose caption is
        /// text 513.
        /// </summary>
        private void optionenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The directory path ends with a separator, so the file name can be appended by
                // plain concatenation.
                string DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+System.IO.Path.DirectorySeparatorChar+"DALLETRO_Sandwichanker"+ System.IO.Path.DirectorySeparatorChar;
                string FileName = "settings";
                if (!Directory.Exists(DirPath))
                {
                    Directory.CreateDirectory(DirPath);
                }
                // Save has to come before load; reversing them would reload the old file and
                // discard the values just entered.
                this.SaveSettings(DirPath + FileName);
                this.LoadSettings(DirPath + FileName);
                this.ChangeDaemmschichtProperties();
                this.ChangeSchichtDicke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, str[513][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same sequence as the options menu entry; only the caption of the error box differs (text
        /// 514).
        /// </summary>
        private void btnStandard_Click(object sender, EventArgs e)
        {
            try
            {
                string DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + System.IO.Path.DirectorySeparatorChar + "DALLETRO_Sandwichanker" + System.IO.Path.DirectorySeparatorChar;
                string FileName = "settings";
                if (!Directory.Exists(DirPath))
                {
                    Directory.CreateDirectory(DirPath);
                }
                this.SaveSettings(DirPath + FileName);
                this.LoadSettings(DirPath + FileName);
                this.ChangeDaemmschichtProperties();
                this.ChangeSchichtDicke();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, str[514][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If the start conditions were not confirmed, the form closes itself during Load.
        /// Otherwise settings are loaded first, and their default values are then copied into the
        /// current position before any autosave is restored.
        /// </summary>
        private void Sandwichanker_Load(object sender, EventArgs e)
        {
            if (startBedingungen != DialogResult.OK)
            {
                // The return stops the defaults below from being written into a form that has just
                // been closed and disposed.
                this.Close();
                this.Dispose();
                return;
            }
            else
            {
                this.Settings();
                this.ChangeSchichtDicke();
            }
            this.ChangeDaemmschichtProperties();
            this.Vorsatzschale2[this.kontIndex].dicke = this.vorsDickeStd;
            this.Vorsatzschale2[this.kontIndex].daemmung = this.daemmDickeStd;
            this.Vorsatzschale2[this.kontIndex].trags_schichtdicke = this.tragDickeStd;
            this.Vorsatzschale2[this.kontIndex].ergaenzungsnachweis = this.ergaenzungsnachweisStd;
            // The chained assignment sets catchStep on the current Vorsatzschale2 entry and on
            // Tragschale2[0]. The cast truncates toward zero, so an orthogonalmassStd of 12.7
            // gives a step of 12.
            this.Vorsatzschale2[this.kontIndex].catchStep = this.Tragschale2[0].catchStep = (int)this.orthogonalmassStd;
            this.Vorsatzschale2[this.kontIndex].nadeld3 = this.nadeld3Std;
            this.Tragschale2[this.kontIndex].dicke = this.tragDickeStd;
            this.Tragschale2[this.kontIndex].daemmung = this.daemmDickeStd;
            this.Vorsatzschale2[this.kontIndex].raster = this.raster;
            // ChangeProperties runs after the defaults are set, and AutoSaveLoad runs last, so
            // restored autosave data is applied over these defaults.
            this.ChangeProperties();
            this.AutoSaveLoad();
            this.TopMost = false;
        }

        private void chkBxErgänzungsnachweis_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBxErgänzungsnachweis.Checked == true)
            {
                // The flag applies to every position, not just the one being shown; a cut
                // position (empty slot) is skipped.
                for (int i = 0; i < this.Vorsatzschale2.Length; i++)
                {
                    if (this.Vorsatzschale2[i] != null) this.Vorsatzschale2[i].ergaenzungsnachweis = ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1;
                }
            }
            else
                for (int i = 0; i < this.Vorsatzschale2.Length; i++)
                {
                    if (this.Vorsatzschale2[i] != null) this.Vorsatzschale2[i].ergaenzungsnachweis = ERGÄNZUNGSNACHWEIS.DEFAULT;
                }
            // The berechnung_laeuft check skips the rerun while a calculation is already in
            // progress.
            if (this.action == actions.berechnet && this.berechnung_laeuft == false) 
                    this.Berechnung();
        }

        /// <summary>
        /// The debug switch changes no data; it only reruns the calculation when results are
        /// currently shown.
        /// </summary>
        private void chkBxDebug_CheckedChanged(object sender, EventArgs e)
        {
            if (this.action == actions.berechnet)
                this.Berechnung();
        }

        private void txtBemerkung_TextChanged(object sender, EventArgs e)
        {
            // The remark is stored raw, with no cleaning; an empty slot after a cut ignores the
            // text.
            if (this.Vorsatzschale2[this.kontIndex] != null)
                this.Vorsatzschale2[this.kontIndex].bemerkung = this.txtBemerkung.Text;
        }

        /// <summary>
        /// Marks both shells of the current position as not calculated. SwitchView(false) is only
        /// called for a shell that already has x coordinates. Each shell is checked for null on its
        /// own, so an empty slot is skipped.
        /// </summary>
        private void ResetBerechnung()
        {
            if (this.Vorsatzschale2[this.kontIndex] != null)
            {
                this.Vorsatzschale2[this.kontIndex].berechnet = false;
                if (this.Vorsatzschale2[this.kontIndex].xCoordinates != null)
                    this.Vorsatzschale2[this.kontIndex].SwitchView(false);
            }
            if (this.Tragschale2[this.kontIndex] != null)
            {
                this.Tragschale2[this.kontIndex].berechnet = false;
                if (this.Tragschale2[this.kontIndex].xCoordinates != null)
                    this.Tragschale2[this.kontIndex].SwitchView(false);
            }
        }

        /// <summary>
        /// Opens the documentation on its own thread. The field pdf keeps the last thread, so a
        /// repeated click aborts it before a new one is started.
        /// </summary>
        private void dokumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.pdf == null)
            {
                this.pdf = new System.Threading.Thread(OpenPDF);
                pdf.Start();
            }
            else 
            {
                this.pdf.Abort();
                this.pdf = new System.Threading.Thread(OpenPDF);
                pdf.Start();
            }
        }

        /// <summary>
        /// Looks for the PDF next to the executable and hands the full path to Process.Start, which
        /// opens it with the viewer registered for .pdf. A missing file or viewer is reported in a
        /// message box raised from this background thread.
        /// </summary>
        private void OpenPDF()
        {
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                string FileName = "Dokumentation_Sandwichanker.pdf";
                System.Diagnostics.Process.Start(path + Path.DirectorySeparatorChar + FileName);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Same as OpenPDF, for the delivery terms file.
        /// </summary>
        private void OpenPDFLB()
        {
            try
            {
                string path = Path.GetDirectoryName(Application.ExecutablePath);
                string FileName = "Lieferbedingungen.pdf";
                System.Diagnostics.Process.Start(path + Path.DirectorySeparatorChar + FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtDatum_TextChanged(object sender, EventArgs e)
        {
            // The date is kept as plain text; no date parsing takes place.
            if (this.Vorsatzschale2[this.kontIndex] != null)
                this.Vorsatzschale2[this.kontIndex].datum = this.txtDatum.Text;
        }

        /// <summary>
        /// Same thread handling as the documentation entry, using its own field pdf_lb.
        /// </summary>
        private void lieferbedingungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.pdf_lb == null)
            {
                this.pdf_lb = new System.Threading.Thread(OpenPDFLB);
                pdf_lb.Start();
            }
            else
            {
                this.pdf_lb.Abort();
                this.pdf_lb = new System.Threading.Thread(OpenPDFLB);
                pdf_lb.Start();
            }
        }

        /// <summary>
        /// Runs only when APs exists. While the dialog is open, action is switched from berechnet
        /// to festanker_verschieben. Cancel restores berechnet and idle. Otherwise the dialog
        /// either moves the anchor start and copies back the changed flags, or resets every change
        /// and recalculates. The panel is then repainted and the dialog disposed.
        /// </summary>
        private void tsBtnAnkerVerschieben_Click(object sender, EventArgs e)
        {
            if (this.APs != null)
            {
                if (this.action == actions.berechnet)
                    this.action = actions.festanker_verschieben;
                this.moveAnchor = new frmMoveAnchor(this.str, this.spr, this.changed, this.FLAs, this.SPAs, this.MSAs);
                this.moveAnchor.StartPosition = FormStartPosition.Manual;
                // Places the dialog at the centre of panel1 as measured from panel1.Location; for
                // example, a panel at (10, 40) of size 800 x 600 gives (410, 340).
                this.moveAnchor.Location = new Point(panel1.Location.X + panel1.Width / 2, panel1.Location.Y + panel1.Height / 2);
                if (this.moveAnchor.ShowDialog() != DialogResult.Cancel)
                {
                    if (this.moveAnchor.loeschen == false)
                    {
                        // A moveAnchor of zero or less means no shift, so MoveAnchorStart is not
                        // called.
                        if (this.moveAnchor.moveAnchor > 0) this.Vorsatzschale2[this.kontIndex].MoveAnchorStart(this.moveAnchor.moveAnchor);
                        // Copying element by element keeps the same changed array instance that
                        // was handed to the dialog. The loop runs over this.changed.Length, so the
                        // dialog's array must be at least that long. In this path action stays
                        // festanker_verschieben.
                        for (int i = 0; i < this.changed.Length; i++)
                        {
                            this.changed[i] = this.moveAnchor.changed[i];
                        }
                    }
                    else
                    {
                        // Delete path: every changed flag, and the flags on each FLA and SPA, are
                        // cleared before returning to berechnet and idle and recalculating from
                        // scratch.
                        for (int i = 0; i < this.changed.Length; i++)
                        {
                            this.changed[i] = false;
                        }
                        if (this.FLAs != null)
                            for (int i = 0; i < this.FLAs.Length; i++)
                                this.FLAs[i].changed = false;
                        if (this.SPAs != null)
                            for (int i = 0; i < this.SPAs.Length; i++)
                                this.SPAs[i].changed = false;
                        this.action = actions.berechnet;
                        this.actionber = actionsber.idle;
                        this.Berechnung();
                    }
                    this.panel1_TriggerPaintEvent();
                    this.moveAnchor.Dispose();
                }
                else 
                {
                    this.action = actions.berechnet;
                    this.actionber = actionsber.idle;
                }
            }
        }

        private void tsBtnZusatznadel_Click(object sender, EventArgs e)
        {
            // Only sets the mode in actionber; the click itself changes no data.
            this.actionber = actionsber.zusatznadel;
        }

        private void tsBtnZusatznadelDel_Click(object sender, EventArgs e)
        {
            // Only sets the mode for deleting an extra needle.
            this.actionber = actionsber.zusatznadeldel;
        }

        private void tsMnKopieren_Click(object sender, EventArgs e)
        {
            // Switches to the first tab and stores new Kontur2 objects built from both shells of
            // the current position, so a later paste has a pair to work from.
            this.tabControl1.SelectedIndex = 0;
            this.VorsatzschaleKopiert = new Kontur2(this.str, spr, this.Vorsatzschale2[this.kontIndex]);
            this.TragschaleKopiert = new Kontur2(this.str, spr, this.Tragschale2[this.kontIndex]);
        }

        private void tsMnAusschneiden_Click(object sender, EventArgs e)
        {
            // Same as copy, but the current slots are then set to null, which is why the handlers
            // above check for a null Vorsatzschale2 or Tragschale2 entry.
            this.tabControl1.SelectedIndex = 0;
            this.VorsatzschaleKopiert = new Kontur2(this.str, spr, this.Vorsatzschale2[this.kontIndex]);
            this.TragschaleKopiert = new Kontur2(this.str, spr, this.Tragschale2[this.kontIndex]);
            this.Vorsatzschale2[this.kontIndex] = null;
            this.Tragschale2[this.kontIndex] = null;
        }

        private void tsMnEinfuegen_Click(object sender, EventArgs e)
        {
            // Pasting needs both stored shells. It builds new Kontur2 objects from the stored pair
            // each time, so the same pair can be pasted into several positions.
            if (this.VorsatzschaleKopiert != null && this.TragschaleKopiert != null)
            {
                this.Vorsatzschale2[this.kontIndex] = new Kontur2(this.str, spr, this.VorsatzschaleKopiert);
                this.Tragschale2[this.kontIndex] = new Kontur2(this.str, spr, this.TragschaleKopiert);
                // The position label is one-based: kontIndex 2 gives "3".
                this.Vorsatzschale2[this.kontIndex].position = (this.kontIndex + 1).ToString();
                this.Tragschale2[this.kontIndex].position = (this.kontIndex + 1).ToString();
                this.PositionAnzeigen(this.kontIndex);
                this.tabControl1.SelectedIndex = 0;
            }
        }

        private void Sandwichanker_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The autosave file lies where AutoSave writes it.
            string DirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+System.IO.Path.DirectorySeparatorChar+"BGW_Sandwichanker"+ System.IO.Path.DirectorySeparatorChar;
            // The file name comes from the str table for the current spr, so the name of the
            // autosave file depends on that index.
            string FileName = this.str[515][this.spr];
            try
            {
                if (this.saved == false)
                {
                    // Yes saves and then deletes the autosave file, Cancel (also of the save
                    // dialog) keeps the form open, and No closes without deleting it.
                    DialogResult res = MessageBox.Show(this.str[516][this.spr], this.str[669][this.spr], MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (res == DialogResult.Yes)
                    {
                        //Speichern Aufruf
                        this.SaveFileAs();
                        // SaveFileAs leaves saved false when it did not save; closing is then
                        // cancelled and the autosave file is kept.
                        if (!this.saved)
                        {
                            e.Cancel = true;
                            return;
                        }
                        if (!Directory.Exists(DirPath))
                        {
                            Directory.CreateDirectory(DirPath);
                        }
                        if (File.Exists(DirPath + FileName))
                        {
                            File.Delete(DirPath + FileName);
                        }
                    }
                    else if (res == DialogResult.Cancel) e.Cancel = true;

                }
                else
                {
                    // An already saved project closes without a prompt, and the autosave file is
                    // removed.
                    if (!Directory.Exists(DirPath))
                    {
                        Directory.CreateDirectory(DirPath);
                    }
                    if (File.Exists(DirPath + FileName))
                    {
                        File.Delete(DirPath + FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void cmbPosition_TextChanged(object sender, EventArgs e)
        {
            // If the typed text matches no item, SelectedIndex is -1 and is forced to the first
            // item. That raises TextChanged again, this time with index 0, so the handler stops
            // there.
            if (this.cmbPosition.SelectedIndex == -1) this.cmbPosition.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets nadeld3 for the current position to 1 when checked and to MODUS.OFF when not. It
        /// recalculates only if a position exists and results are shown; this handler does not
        /// check berechnung_laeuft.
        /// </summary>
        private void chkBxNadelD3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Vorsatzschale2[this.kontIndex] != null)
            {
                if (this.chkBxNadelD3.Checked)
                {
                    this.Vorsatzschale2[this.kontIndex].nadeld3 = 1;
                }
                else
                {
                    this.Vorsatzschale2[this.kontIndex].nadeld3 = MODUS.OFF;
                }
                if (this.action == actions.berechnet)
                {
                    this.Berechnung();
                }
            }
        }

        /// <summary>
        /// Sets the caption of each listed control to the str entry at a fixed index for the
        /// current spr, mostly in sequence from 517 to 626, with the grid column headers at 663 to
        /// 667. It must run after str and spr are set, since every line reads them.
        /// </summary>
        private void Initialize()
        {
            //ToplevelMenu
            this.menuStrip1.Text = this.str[517][this.spr];
            this.toolStripMenuItem1.Text = this.str[518][this.spr];
            this.tsMnOeffnen.Text = this.str[519][this.spr];
            this.tsMnSpeichern.Text = this.str[520][this.spr];
            this.tsMnSpeichernUnter.Text = this.str[521][this.spr];
            this.tsMnBeenden.Text = this.str[522][this.spr];
            this.tsMenuBemessung.Text = this.str[523][this.spr];
            this.tsMnDruckenBemessung.Text = this.str[524][this.spr];
            this.tsMnDruckvorschauBemessung.Text = this.str[525][this.spr];
            this.tsMnDruckenBestellung.Text = this.str[526][this.spr];
            this.tsMnDruckvorschauBestellung.Text = this.str[527][this.spr];
            this.toolStripMenuItem2.Text = this.str[528][this.spr];
            this.tsMnKopieren.Text = this.str[529][this.spr];
            this.tsMnAusschneiden.Text = this.str[530][this.spr];
            this.tsMnEinfuegen.Text = this.str[531][this.spr];
            this.optionenToolStripMenuItem.Text = this.str[532][this.spr];
            this.hilfeToolStripMenuItem.Text = this.str[533][this.spr];
            this.dokumentationToolStripMenuItem.Text = this.str[534][this.spr];
            this.lieferbedingungenToolStripMenuItem.Text = this.str[535][this.spr];
            this.tsMnAbout.Text = this.str[536][this.spr];
            // Statusstrip
            this.statusStrip1.Text = this.str[537][this.spr];
            this.tsLblMouseEnd.Text = this.str[538][this.spr];
            //Reiter 1
            this.tabPage1.Text = this.str[539][this.spr];
            this.toolStrip1.Text = this.str[540][this.spr];
            this.tsBtnKontur.Text = this.str[541][this.spr];
            this.tsBtnNewRect.Text = this.str[542][this.spr];
            this.tsBtnPktVersch.Text = this.str[543][this.spr];
            this.tsBtnPktNeu.Text = this.str[544][this.spr];
            this.tsBtnPktDel.Text = this.str[545][this.spr];
            this.tsBtnCutoutDefine.Text = this.str[546][this.spr];
            this.tsBtnVerstDefine.Text = this.str[547][this.spr];
            this.tsBtnBildVerschieben.Text = this.str[548][this.spr];
            this.tsBtnBildEinzelnVerschieben.Text = this.str[549][this.spr];
            this.tsBtnAnkerVerschieben.Text = this.str[550][this.spr];
            this.tsBtnZusatznadel.Text = this.str[551][this.spr];
            this.tsBtnZusatznadelDel.Text = this.str[552][this.spr];
            this.tsLblAktiveSchicht.Text = this.str[553][this.spr];
            this.tsLblBeton.Text = this.str[554][this.spr];
            this.tsLblSchichtdicke.Text = this.str[555][this.spr];
            this.lblInput.Text = this.str[556][this.spr];
            //Reiter 3
            this.tbPgTrag.Text = this.str[557][this.spr];
            //Reiter 4
            this.tbPgOeffnungen.Text = this.str[558][this.spr];
            //Reiter 5
            this.tbPgVerstaerkungen.Text = this.str[559][this.spr];
            //Reiter 2
            this.tabPage2.Text = this.str[560][this.spr];
            //Reiter 6
            this.tabPage5.Text = this.str[561][this.spr];
            this.grpBesteller.Text = this.str[562][this.spr];
            this.label1.Text = this.str[563][this.spr];
            this.lblBestellerAbwOrt.Text = this.str[564][this.spr];
            this.lblBestellerAbwStrasseBesteller.Text = this.str[565][this.spr];
            this.lblBestellerAbwEmpfaenger.Text = this.str[566][this.spr];
            this.lblBestellerFax.Text = this.str[567][this.spr];
            this.lblBestellerTelefon.Text = this.str[568][this.spr];
            this.lblBestellerOrt.Text = this.str[569][this.spr];
            this.lblBestellerStrasse.Text = this.str[570][this.spr];
            this.lblBestellerAnsprechpartner.Text = this.str[571][this.spr];
            this.lblBestellerFirma.Text = this.str[572][this.spr];
            this.grpAufsteller.Text = this.str[573][this.spr];
            this.lblAufstOrt.Text = this.str[574][this.spr];
            this.lblAufstStrasse.Text = this.str[575][this.spr];
            this.lblAufstSachbearbeiter.Text = this.str[576][this.spr];
            this.lblAufstIngBuero.Text = this.str[577][this.spr];
            this.grpProjektdaten.Text = this.str[578][this.spr];
            this.lblDatenDatum.Text = this.str[579][this.spr];
            this.lblDatenBemerkung.Text = this.str[580][this.spr];
            this.lblDatenBezeichnung.Text = this.str[581][this.spr];
            this.lblDatenNummer.Text = this.str[582][this.spr];
            //Reiter 7
            this.tabPage7.Text = this.str[583][this.spr];
            this.grpNadelVorgaben.Text = this.str[584][this.spr];
            this.chkBxNadelD3.Text = this.str[585][this.spr];
            this.rdoAnstecknadel.Text = this.str[586][this.spr];
            this.rdoVerbundnadel.Text = this.str[587][this.spr];
            this.rdoVerbundbuegel.Text = this.str[588][this.spr];
            this.lblNadelraster.Text = this.str[589][this.spr];
            this.lblDaemmschichtdicke.Text = this.str[590][this.spr];
            this.grpAnkervorgaben.Text = this.str[591][this.spr];
            this.chkBxErgänzungsnachweis.Text = this.str[592][this.spr];
            this.chkBxFertigungslage.Text = this.str[593][this.spr];
            this.chkBxFLABreite3.Text = this.str[594][this.spr];
            this.chkBxFLABreite2.Text = this.str[595][this.spr];
            this.chkBxFLABreite15.Text = this.str[596][this.spr];
            this.rdoFLA.Text = this.str[597][this.spr];
            this.rdoSPA.Text = this.str[598][this.spr];
            this.rdoMSAFLA.Text = this.str[599][this.spr];
            this.rdoMSASPA.Text = this.str[600][this.spr];
            this.chkBxOrientierung.Text = this.str[601][this.spr];
            this.lblWindsog.Text = this.str[602][this.spr];
            this.lblWinddruck.Text = this.str[603][this.spr];
            this.grpPositionen.Text = this.str[604][this.spr];
            this.lblEur.Text = this.str[605][this.spr];
            this.lblUVP.Text = this.str[606][this.spr];
            this.btnPositionLoeschen.Text = this.str[607][this.spr];
            this.btnNeuePosition.Text = this.str[608][this.spr];
            this.label4.Text = this.str[609][this.spr];
            this.grpAllgVorgaben.Text = this.str[610][this.spr];
            this.label2.Text = this.str[611][this.spr];
            this.label3.Text = this.str[612][this.spr];
            this.lblStueckzahl.Text = this.str[613][this.spr];
            //Reiter 8
            this.tabPage6.Text = this.str[614][this.spr];
            this.btnStandard.Text = this.str[615][this.spr];
            this.chkbxOrthogonalFangen.Text = this.str[616][this.spr];
            this.lblOrthogonalMass.Text = this.str[617][this.spr];
            this.lblDebug.Text = this.str[618][this.spr];
            this.toolStrip2.Text = this.str[619][this.spr];
            this.tsBtnOpenProject.Text = this.str[620][this.spr];
            this.tsBtnSaveProject.Text = this.str[621][this.spr];
            this.tsBtnPrintBestellung.Text = this.str[622][this.spr];
            this.tsBtnPrintPreview.Text = this.str[623][this.spr];
            this.tsBtnPrintResult.Text = this.str[624][this.spr];
            this.tsBtnPrintPreviewResult.Text = this.str[625][this.spr];

            this.Text = this.str[626][this.spr] + " ";

            //Datagridview
            this.Linie.HeaderText = this.str[663][this.spr];
            this.Lx.HeaderText = this.str[664][this.spr];
            this.Ly.HeaderText = this.str[665][this.spr];
            this.Länge.HeaderText = this.str[666][this.spr];
            this.Winkel.HeaderText = this.str[667][this.spr];
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: components is disposed only when disposing is true, meaning the
            // call came from Dispose() and not from a finalizer; base.Dispose then releases the
            // form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

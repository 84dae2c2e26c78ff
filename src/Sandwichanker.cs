/*
 * Edits the cutouts of the current element and prints an order list that can span several pages.
 * DoFrmDefineCutout opens a cutout dialog for element kontIndex and writes the result into both
 * Vorsatzschale2 and Tragschale2, building each shell's cuts with that shell's own dichte and
 * dicke. It then refreshes both and repaints. Doc_PrintPage runs once per printed page and keeps
 * its place between calls in the fields prntank and pages. CountStringOccurrences counts lines in
 * an element's art_nr_daten so the print cursor moves far enough.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Sandwichanker {
    public partial class Sandwichanker : Form {

        /// <summary>
        /// If the Vorsatzschale2 element already has cuts, they are passed by ref for editing.
        /// Otherwise the dialog gets the element's dichte and dicke instead. Both calls pass the
        /// first entries of xCoordsSorted and yCoordsSorted.
        /// </summary>
        void DoFrmDefineCutout()
        {
            if (Vorsatzschale2[kontIndex].cuts != null)
                defcut = new frmEditCutout(str, spr, ref Vorsatzschale2[kontIndex].cuts, Vorsatzschale2[kontIndex].xCoordsSorted[0], Vorsatzschale2[kontIndex].yCoordsSorted[0]);
            else
                defcut = new frmEditCutout(str, spr, Vorsatzschale2[kontIndex].xCoordsSorted[0], Vorsatzschale2[kontIndex].yCoordsSorted[0], Vorsatzschale2[kontIndex].dichte, Vorsatzschale2[kontIndex].dicke);
            // Only an OK result writes cuts back to the shells and repaints.
            if (defcut.ShowDialog() == DialogResult.OK) {
                if (defcut.cuts != null) {
                    // Four new arrays are sized from the dialog's result, so both shells always
                    // end up with the same number of cut outlines.
                    Vorsatzschale2[kontIndex].cuts = new Kontur2.Cut[defcut.cuts.Length];
                    Tragschale2[kontIndex].cuts = new Kontur2.Cut[defcut.cuts.Length];
                    Vorsatzschale2[kontIndex].cuts_unmod = new Kontur2.Cut[defcut.cuts.Length];
                    Tragschale2[kontIndex].cuts_unmod = new Kontur2.Cut[defcut.cuts.Length];
                    for (int i = 0; i < defcut.cuts.Length; i++) {
                        // Chained assignment makes cuts[i] and cuts_unmod[i] the same Cut object
                        // within a shell. Tragschale2 gets separate objects built with its own
                        // dichte and dicke.
                        Vorsatzschale2[kontIndex].cuts[i] = Vorsatzschale2[kontIndex].cuts_unmod[i] = new Kontur2.Cut(str, spr, defcut.cuts[i].xCoordinates, defcut.cuts[i].yCoordinates, Vorsatzschale2[kontIndex].dichte, Vorsatzschale2[kontIndex].dicke);
                        Tragschale2[kontIndex].cuts[i] = Tragschale2[kontIndex].cuts_unmod[i] = new Kontur2.Cut(str, spr, defcut.cuts[i].xCoordinates, defcut.cuts[i].yCoordinates, Tragschale2[kontIndex].dichte, Tragschale2[kontIndex].dicke);
                    }
                } else
                    Tragschale2[kontIndex].cuts = Vorsatzschale2[kontIndex].cuts = null;
                // Both shells are refreshed before the repaint, so the panel draws the new cuts.
                Vorsatzschale2[kontIndex].RefreshProperties();
                Tragschale2[kontIndex].RefreshProperties();
                panel1_TriggerPaintEvent();
            }
            // The dialog is disposed whether or not OK was chosen, and the field is cleared so no
            // stale dialog stays referenced.
            defcut.Dispose();
            defcut = null;
        }

        void Doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // y is the running print cursor, starting at the top margin. Each IncY call gets a
            // font height and a line count and returns the new y.
            float x = e.MarginBounds.Left;
            float y = e.MarginBounds.Top;
            float bottom = e.MarginBounds.Height;
            string auftrag = str[420][spr];
            Font drawFontAngabenBiegerei = new Font("Arial", 11);
            Font drawFontVersion = new Font("Arial", 6);
            Font drawFontAngabenBiegereiB = new Font("Arial", 11, FontStyle.Bold);
            Font drawFontAngabenKunde = new Font("Courier New", 11, FontStyle.Bold);
            Font drawFontAngabenKundeNonB = new Font("Courier New", 11);
            Font drawFontAngabenKundeU = new Font("Courier New", 11, FontStyle.Underline);
            SolidBrush drawBrush = new SolidBrush(Color.Black);
            //draw version
            e.Graphics.TranslateTransform(20, 300);
            e.Graphics.RotateTransform(-90);
            e.Graphics.DrawString(str[421][spr] + " " + version, drawFontVersion, drawBrush, 0, 0);
            e.Graphics.ResetTransform();
            //draw header on every first printing page
            if (pages == 0) {
                // The three orderer address fields are joined with '\n' into one DrawString. IncY
                // is then told 6 lines.
                if (txtBestellerFirma.Text != "") {
                    e.Graphics.DrawString(txtBestellerFirma.Text + '\n' + txtBestellerStrasse.Text + '\n' + txtBestellerOrt.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                    y = IncY(drawFontAngabenBiegerei.Height, 6, y, ref e);
                }
                e.Graphics.DrawString(auftrag, drawFontAngabenBiegerei, drawBrush, x, y);
                y = IncY(drawFontAngabenBiegerei.Height, 6, y, ref e);
                e.Graphics.DrawString(str[422][spr] + " ", drawFontAngabenBiegereiB, drawBrush, x, y);
                e.Graphics.DrawString(str[423][spr], drawFontAngabenBiegerei, drawBrush, x + 50.0F, y);
                y = IncY(drawFontAngabenBiegerei.Height, 4, y, ref e);
                // This block is printed only when at least one of the four fields is set. Inside
                // it, blank fields are skipped and leave no empty line.
                if (txtAufstSachbearbeiter.Text != "" || txtAufstOrt.Text != "" || txtAufstBuero.Text != "" || txtAufstStrasse.Text != "") {
                    e.Graphics.DrawString(str[424][spr], drawFontAngabenBiegereiB, drawBrush, x, y);
                    y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    if (txtAufstBuero.Text != "") {
                        e.Graphics.DrawString(txtAufstBuero.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    if (txtAufstSachbearbeiter.Text != "") {
                        e.Graphics.DrawString(txtAufstSachbearbeiter.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    if (txtAufstStrasse.Text != "") {
                        e.Graphics.DrawString(txtAufstStrasse.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    if (txtAufstOrt.Text != "") {
                        e.Graphics.DrawString(txtAufstOrt.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    y = IncY(drawFontAngabenBiegerei.Height, 2, y, ref e);
                }
                // Each delivery line falls back to the orderer's field when its alternative is
                // blank. For example, an empty txtBestellerAbwStrasse prints txtBestellerStrasse
                // instead.
                if (txtBestellerAbwEmpfaenger.Text != "" || txtBestellerAbwOrt.Text != "" || txtBestellerAbwStrasse.Text != "") {
                    e.Graphics.DrawString(str[425][spr], drawFontAngabenBiegereiB, drawBrush, x, y);
                    y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    if (txtBestellerAbwEmpfaenger.Text != "") {
                        e.Graphics.DrawString(txtBestellerAbwEmpfaenger.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    } else if (txtBestellerFirma.Text != "") {
                        e.Graphics.DrawString(txtBestellerFirma.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    if (txtBestellerAbwStrasse.Text != "") {
                        e.Graphics.DrawString(txtBestellerAbwStrasse.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    } else if (txtBestellerStrasse.Text != "") {
                        e.Graphics.DrawString(txtBestellerStrasse.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    if (txtBestellerAbwOrt.Text != "") {
                        e.Graphics.DrawString(txtBestellerAbwOrt.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    } else if (txtBestellerOrt.Text != "") {
                        e.Graphics.DrawString(txtBestellerOrt.Text, drawFontAngabenBiegerei, drawBrush, x, y);
                        y = IncY(drawFontAngabenBiegerei.Height, 1, y, ref e);
                    }
                    y = IncY(drawFontAngabenBiegerei.Height, 2, y, ref e);
                }
            }
            // The column headings are padded to 21 and 12 characters in monospaced Courier New so
            // the columns line up. They are repeated at the top of every page.
            e.Graphics.DrawString(str[426][spr].PadRight(21, ' ') + str[427][spr].PadRight(12, ' ') + str[428][spr], drawFontAngabenKunde, drawBrush, x, y);
            y = IncY(drawFontAngabenBiegerei.Height, 2, y, ref e);
            // The loop resumes at prntank, which is where the previous page stopped, and runs
            // through kontIndexGes inclusive.
            for (int i = prntank; i < kontIndexGes + 1; i++) {
                // Elements without art_nr_daten draw nothing but still advance prntank.
                if (Vorsatzschale2[i].art_nr_daten != null) {
                    Vorsatzschale2[i].FindArtNrs();
                    e.Graphics.DrawString(str[429][spr] + " " + Vorsatzschale2[i].position, drawFontAngabenKundeU, drawBrush, x, y);
                    string bemerkung = string.Copy(Vorsatzschale2[i].bemerkung);
                    // The remark is cut to 25 characters so it fits before the quantity column.
                    if (bemerkung.Length > 25)
                        bemerkung = bemerkung.Remove(25);
                    // Columns are offset by the font's Size. At size 11 the remark starts 11 × 8 =
                    // 88 units right of x and the quantity 11 × 35 = 385.
                    e.Graphics.DrawString(bemerkung, drawFontAngabenKunde, drawBrush, x + drawFontAngabenKundeU.Size * 8.0F, y);
                    // A quantity above one uses str[430] in bold Courier. Otherwise str[431] is
                    // printed in the regular face.
                    if (Vorsatzschale2[i].stueckzahl > 1)
                        e.Graphics.DrawString(Vorsatzschale2[i].stueckzahl.ToString() + " " + str[430][spr], drawFontAngabenKunde, drawBrush, x + drawFontAngabenKundeU.Size * 35.0F, y);
                    else
                        e.Graphics.DrawString(Vorsatzschale2[i].stueckzahl.ToString() + " " + str[431][spr], drawFontAngabenKundeNonB, drawBrush, x + drawFontAngabenKundeU.Size * 35.0F, y);
                    y = IncY(drawFontAngabenKunde.Height, 1, y, ref e);
                    string print = string.Copy(Vorsatzschale2[i].art_nr_daten);
                    e.Graphics.DrawString(print, drawFontAngabenKundeNonB, drawBrush, x, y);
                    // art_nr_daten can span several lines, so y advances by the number of newlines
                    // plus one. For example, text with two '\n' moves three lines.
                    y = IncY(drawFontAngabenKundeNonB.Height, CountStringOccurrences(print, "\n") + 1, y, ref e);
                }
                // The limit is checked only after a whole element is drawn, so an element that
                // crosses it still prints fully on this page. prntank is incremented before the
                // break so the next page starts at the following element.
                if (y > bottom) {
                    e.HasMorePages = true;
                    prntank++;
                    pages++;
                    break;
                }
                prntank++;
            }
            // After the last page both counters go back to 0, so the next print job starts at the
            // first element with the header.
            if (!e.HasMorePages) {
                prntank = 0;
                pages = 0;
            }
            // The fonts and brush are created anew on each page and released here.
            drawFontAngabenBiegerei.Dispose();
            drawFontVersion.Dispose();
            drawFontAngabenBiegereiB.Dispose();
            drawFontAngabenKunde.Dispose();
            drawFontAngabenKundeNonB.Dispose();
            drawFontAngabenKundeU.Dispose();
            drawBrush.Dispose();
        }
        /// <summary>
        /// After each hit the search resumes past the match, so matches never overlap. For example,
        /// "aaa" with pattern "aa" returns 1.
        /// </summary>
        public static int CountStringOccurrences(string text, string pattern)
        {
            int count = 0;
            int i = 0;
            while ((i = text.IndexOf(pattern, i)) != -1) {
                i += pattern.Length;
                count++;
            }
            return count;
        }
    }
}

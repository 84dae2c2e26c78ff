/*
 * Edits one or more rectangular Kontur2.Reinforcement areas in a dialog, with X, Y, width, height
 * and depth text fields and a combo box that picks the area. One constructor starts a single new
 * 100 by 100 area; the other loads the caller's areas into new objects and keeps the originals for
 * Cancel. Pressing Enter in a position or size field applies that value to the selected area at
 * once, while OK and the apply button write all five fields. Positions in the fields are relative
 * to xMin and yMin, and every visible text comes from str[row][spr]. The caller reads the public
 * reinforcements, werteNeu and refHighlight fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Sandwichanker.Properties;

namespace Sandwichanker
{
    public partial class frmEditReinf : Form
    {
        /// <summary>
        /// Table of display texts: rows 86 to 90 give the combo box entries and the message box
        /// texts, and column spr picks which text is shown.
        /// </summary>
        private String[][] str;
        private int spr = 1;
        /// <summary>
        /// Set to true after any change to the areas, including selection changes, deletions, a
        /// Cancel that restores areas and every press of the apply button; this class never sets it
        /// back to false.
        /// </summary>
        public Boolean werteNeu;
        public double width;
        public double height;
        public double xpos;
        public double ypos;

        public double offsetX;
        public double offsetY;

        /// <summary>
        /// Stays true until a constructor has filled the fields, so that
        /// cmbVerstaerkung_SelectedIndexChanged does not read reinforcements or overwrite the text
        /// fields before then.
        /// </summary>
        private Boolean init = true;

        /// <summary>
        /// Index of the area selected in cmbVerstaerkung, or int.MaxValue when none is; OK, Cancel
        /// and the apply button set it back to int.MaxValue, as does deleting the last area.
        /// </summary>
        public int refHighlight = int.MaxValue;

        /// <summary>
        /// Offsets added to the X and Y field values to get absolute coordinates, so the fields
        /// show positions relative to them.
        /// </summary>
        private double xMin;
        private double yMin;

        /// <summary>
        /// Each area is a closed rectangle of five points: points 0, 1 and 4 share the X position,
        /// points 2 and 3 sit at X plus width, points 1 and 2 share the Y position, and points 0, 3
        /// and 4 sit at Y plus height, so point 4 repeats point 0. Becomes null once the last area
        /// is deleted.
        /// </summary>
        public Kontur2.Reinforcement[] reinforcements;
        /// <summary>
        /// Filled only by the editing constructor, with the caller's own objects; btnCancel_Click
        /// puts them back into reinforcements.
        /// </summary>
        public Kontur2.Reinforcement[] reinfBackup;

        /// <summary>
        /// The fields show X 50, Y 50, width 100 and height 100, and the matching rectangle runs
        /// from (xMin + 50, yMin + 50) to (xMin + 150, yMin + 150); dicke is shown as the depth and
        /// passed to the area together with dichte.
        /// </summary>
        public frmEditReinf(String[][] str, int spr, double xMin, double yMin, double dichte, double dicke)
        {
            this.str = str;
            this.spr = spr;

            // The controls exist only after this call, so every control access comes after it.
            InitializeComponent();

            txtDepth.Text = dicke.ToString();

            this.xMin = xMin;
            this.yMin = yMin;
            cmbVerstaerkung.BeginUpdate();
            // The combo box gets a single entry, so index 0 is the one area in reinforcements.
            cmbVerstaerkung.Items.Add(str[86][spr]);
            cmbVerstaerkung.SelectedIndex = 0;
            cmbVerstaerkung.EndUpdate();
            txtXPos.Text = "50";
            txtYPos.Text = "50";
            txtWidth.Text = "100";
            txtHeight.Text = "100";
            reinforcements = new Kontur2.Reinforcement[1];
            reinforcements[0] = new Kontur2.Reinforcement(str, spr, new double[]{xMin + 50, xMin + 50, xMin + 150, xMin + 150, xMin + 50}, new double[]{yMin + 150, yMin + 50, yMin + 50, yMin + 150, yMin + 150}, dichte, dicke);
            // This is cleared last so that setting SelectedIndex above does not run the body of
            // cmbVerstaerkung_SelectedIndexChanged.
            init = false;
        }

        /// <summary>
        /// reinf must hold at least one area, because reinf[0] fills the text fields; the ref
        /// parameter itself is never reassigned here.
        /// </summary>
        public frmEditReinf(String[][] str, int spr, ref Kontur2.Reinforcement[] reinf, double xMin, double yMin)
        {
            this.str = str;
            this.spr = spr;

            InitializeComponent();

            txtDepth.Text = reinf[0].dicke.ToString();

            // The dialog edits copies, and reinfBackup keeps the caller's areas unchanged, so
            // Cancel can bring back areas deleted or changed in the meantime.
            reinforcements = new Kontur2.Reinforcement[reinf.Length];
            reinfBackup = new Kontur2.Reinforcement[reinf.Length];
            for (int i = 0; i < reinf.Length; i++)
            {
                reinforcements[i] = new Kontur2.Reinforcement(str, spr, reinf[i].xCoordinates, reinf[i].yCoordinates, reinf[i].dichte, reinf[i].dicke);
                // finished is copied separately, because the constructor call passes only the
                // coordinates, dichte and dicke.
                reinforcements[i].finished = reinf[i].finished;
                reinfBackup[i] = reinf[i];
            }
            this.xMin = xMin;
            this.yMin = yMin;
            object[] reinfList = new object[reinf.Length];
            for (int i = 0; i < reinf.Length; i++)
            {
                // Entries are numbered from 1: three areas give the str[87] text followed by 1, 2
                // and 3.
                reinfList[i] = str[87][spr] + " " + (i + 1);
            }
            cmbVerstaerkung.BeginUpdate();
            cmbVerstaerkung.Items.AddRange(reinfList);
            cmbVerstaerkung.SelectedIndex = 0;
            cmbVerstaerkung.EndUpdate();
            // The first area starts out selected and highlighted.
            refHighlight = cmbVerstaerkung.SelectedIndex;
            // The position shown is point 1 minus the offsets, and the size is the span from the
            // first to the last entry of xCoordsSorted and yCoordsSorted; for example, entries 60
            // and 160 give a width of 100.
            txtXPos.Text = (reinf[0].xCoordinates[1] - xMin).ToString();
            txtYPos.Text = (reinf[0].yCoordinates[1] - yMin).ToString();
            txtWidth.Text = (reinf[0].xCoordsSorted[reinf[0].xCoordsSorted.Length - 1] - reinf[0].xCoordsSorted[0]).ToString();
            txtHeight.Text = (reinf[0].yCoordsSorted[reinf[0].yCoordsSorted.Length - 1] - reinf[0].yCoordsSorted[0]).ToString();
            init = false;
        }

        /// <summary>
        /// Cleans all five fields, writes them into the selected area, then closes and disposes the
        /// form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (reinforcements != null)
            {
                txtXPos.Text = TextSanityCheck(txtXPos.Text);
                txtYPos.Text = TextSanityCheck(txtYPos.Text);
                txtWidth.Text = TextSanityCheck(txtWidth.Text);
                txtHeight.Text = TextSanityCheck(txtHeight.Text);
                txtDepth.Text = TextSanityCheck(txtDepth.Text);

                // All five fields must hold a number after cleaning, or nothing is written,
                // though the dialog still closes.
                double val;
                if (double.TryParse(txtXPos.Text, out val) && double.TryParse(txtYPos.Text, out val) && double.TryParse(txtWidth.Text, out val) && double.TryParse(txtHeight.Text, out val) && double.TryParse(txtDepth.Text, out val)) 
                {
                    // Example: with xMin 10, X 50 and width 100, points 0, 1 and 4 get x 60 and
                    // points 2 and 3 get x 160; with yMin 20, Y 30 and height 40, points 1 and 2
                    // get y 50 and points 0, 3 and 4 get y 90.
                    reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[0] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[1] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[4] = xMin + Convert.ToDouble(txtXPos.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[2] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[3] = xMin + Convert.ToDouble(txtXPos.Text) + Convert.ToDouble(txtWidth.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[1] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[2] = yMin + Convert.ToDouble(txtYPos.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[0] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[3] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[4] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[1] + Convert.ToDouble(txtHeight.Text);

                    // txtDepth has no KeyPress handler, so this line and the apply button are the
                    // only places where the depth is written, and only to the selected area.
                    reinforcements[cmbVerstaerkung.SelectedIndex].dicke = Convert.ToDouble(txtDepth.Text);

                    werteNeu = true;
                }
            }
            refHighlight = int.MaxValue;
            // Blocks the UI thread for 200 ms before the form closes.
            System.Threading.Thread.Sleep(200);
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Puts the caller's original objects into a new reinforcements array and sets werteNeu.
        /// With the new-area constructor, reinfBackup is null, so reinforcements is left as it is.
        /// Unlike OK, this does not dispose the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            refHighlight = int.MaxValue;
            if (reinfBackup != null)
            {
                reinforcements = new Kontur2.Reinforcement[reinfBackup.Length];
                for (int i = 0; i < reinfBackup.Length; i++)
                {
                    reinforcements[i] = reinfBackup[i];
                }
                werteNeu = true;
            }
            System.Threading.Thread.Sleep(200);
            this.Close();
        }

        /// <summary>
        /// Loads the chosen area into the five fields and marks it for highlighting. This is
        /// skipped while a constructor runs, and also after the last area is deleted, when
        /// reinforcements is null and the combo box holds only the str[90] entry.
        /// </summary>
        private void cmbVerstaerkung_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!init && reinforcements != null)
            {
                txtXPos.Text = (reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[1] - xMin).ToString();
                txtYPos.Text = (reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[1] - yMin).ToString();
                txtWidth.Text = (reinforcements[cmbVerstaerkung.SelectedIndex].xCoordsSorted[reinforcements[cmbVerstaerkung.SelectedIndex].xCoordsSorted.Length - 1] - reinforcements[cmbVerstaerkung.SelectedIndex].xCoordsSorted[0]).ToString();
                txtHeight.Text = (reinforcements[cmbVerstaerkung.SelectedIndex].yCoordsSorted[reinforcements[cmbVerstaerkung.SelectedIndex].yCoordsSorted.Length - 1] - reinforcements[cmbVerstaerkung.SelectedIndex].yCoordsSorted[0]).ToString();
                txtDepth.Text = reinforcements[cmbVerstaerkung.SelectedIndex].dicke.ToString();
                refHighlight = cmbVerstaerkung.SelectedIndex;
                werteNeu = true;
            }
        }

        /// <summary>
        /// Acts only when Enter is pressed with a number in the field: ChangeXPos then moves the
        /// selected area, keeping the width taken from txtWidth.
        /// </summary>
        private void txtXPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            double val = ReadInputToDouble(ref txtXPos, ref e);
            if (val != double.MinValue)
            {
                ChangeXPos(val, cmbVerstaerkung.SelectedIndex);
                werteNeu = true;
            }
        }

        private void txtYPos_KeyPress(object sender, KeyPressEventArgs e)
        {
            double val = ReadInputToDouble(ref txtYPos, ref e);
            if (val != double.MinValue)
            {
                ChangeYPos(val, cmbVerstaerkung.SelectedIndex);
                werteNeu = true;
            }
        }

        /// <summary>
        /// On Enter, only the right edge moves; the left edge is recomputed from the txtXPos text.
        /// </summary>
        private void txtWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            double val = ReadInputToDouble(ref txtWidth, ref e);
            if (val != double.MinValue)
            {
                ChangeWidth(val, cmbVerstaerkung.SelectedIndex);
                werteNeu = true;
            }
        }

        /// <summary>
        /// On Enter, only the edge at Y plus height moves; the other edge is recomputed from the
        /// txtYPos text.
        /// </summary>
        private void txtHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            double val = ReadInputToDouble(ref txtHeight, ref e);
            if (val != double.MinValue)
            {
                ChangeHeight(val, cmbVerstaerkung.SelectedIndex);
                werteNeu = true;
            }
        }

        /// <summary>
        /// KeyPress fires before the typed character is inserted, so the cleaning covers only the
        /// text already in the box. A value is returned only for Enter with non-empty text, parsed
        /// with the current culture. Any other case returns double.MinValue, which callers treat as
        /// nothing to apply, so an input equal to double.MinValue is ignored as well.
        /// </summary>
        private double ReadInputToDouble(ref TextBox box, ref KeyPressEventArgs e)
        {
            box.Text = TextSanityCheck(box.Text);
            if (e.KeyChar == (char)Keys.Enter)
            {

                try
                {
                    if (box.Text.Length != 0)
                    {
                        return Convert.ToDouble(box.Text);
                    }
                }
                catch
                {
                    // Text that survives cleaning but is not a number, such as "1.2.3" or "-",
                    // lands here, shows str[88] with the title str[89] and returns
                    // double.MinValue.
                    MessageBox.Show(str[88][spr], str[89][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return double.MinValue;
        }

        /// <summary>
        /// Writes the fields exactly as btnOK_Click does but leaves the dialog open, so the two
        /// blocks must be kept alike. It clears refHighlight and sets werteNeu even when nothing
        /// was written.
        /// </summary>
        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            if (reinforcements != null)
            {
                txtXPos.Text = TextSanityCheck(txtXPos.Text);
                txtYPos.Text = TextSanityCheck(txtYPos.Text);
                txtWidth.Text = TextSanityCheck(txtWidth.Text);
                txtHeight.Text = TextSanityCheck(txtHeight.Text);
                txtDepth.Text = TextSanityCheck(txtDepth.Text);

                double val;
                if (double.TryParse(txtXPos.Text, out val) && double.TryParse(txtYPos.Text, out val) && double.TryParse(txtWidth.Text, out val) && double.TryParse(txtHeight.Text, out val) && double.TryParse(txtDepth.Text, out val))
                {
                    reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[0] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[1] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[4] = xMin + Convert.ToDouble(txtXPos.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[2] = reinforcements[cmbVerstaerkung.SelectedIndex].xCoordinates[3] = xMin + Convert.ToDouble(txtXPos.Text) + Convert.ToDouble(txtWidth.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[1] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[2] = yMin + Convert.ToDouble(txtYPos.Text);
                    reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[0] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[3] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[4] = reinforcements[cmbVerstaerkung.SelectedIndex].yCoordinates[1] + Convert.ToDouble(txtHeight.Text);

                    reinforcements[cmbVerstaerkung.SelectedIndex].dicke = Convert.ToDouble(txtDepth.Text);

                    werteNeu = true;
                }
            }
            refHighlight = int.MaxValue;
            System.Threading.Thread.Sleep(200);

            werteNeu = true;
        }

        /// <summary>
        /// Removes the selected area from reinforcements and its entry from the combo box, then
        /// selects the first entry.
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            if (reinforcements != null)
            {
                if (reinforcements.Length > 1)
                {
                    Kontur2.Reinforcement[] reinfTemp = new Kontur2.Reinforcement[reinforcements.Length];
                    for (int i = 0; i < reinforcements.Length; i++)
                    {
                        reinfTemp[i] = reinforcements[i];
                    }
                    reinforcements = new Kontur2.Reinforcement[reinfTemp.Length - 1];
                    // Copies every area except the selected one, in order: with three areas and
                    // the second one selected, the new array holds the old first and third. The
                    // combo entries are not renumbered, so they then read 1 and 3, while their
                    // positions 0 and 1 match the array.
                    for (int i = 0, j = 0; i < reinfTemp.Length; i++)
                    {
                        if (i != cmbVerstaerkung.SelectedIndex)
                        {
                            reinforcements[j] = reinfTemp[i];
                            j++;
                        }
                    }
                }
                else
                    reinforcements = null;
                cmbVerstaerkung.BeginUpdate();
                cmbVerstaerkung.Items.RemoveAt(cmbVerstaerkung.SelectedIndex);
                // Once no area is left, the str[90] entry is added, so the combo box still has an
                // entry at index 0 to select.
                if (reinforcements == null)
                {
                    cmbVerstaerkung.Items.Add(str[90][spr]);
                    refHighlight = int.MaxValue;
                }
                cmbVerstaerkung.SelectedIndex = 0;
                cmbVerstaerkung.EndUpdate();
                werteNeu = true;
            }
        }

        /// <summary>
        /// Moves the left edge to xMin + xPos and the right edge to that plus the width in
        /// txtWidth, so the area keeps its width; for example, xMin 10, xPos 20 and width 100 give
        /// 30 and 130. Nothing changes if txtWidth does not parse.
        /// </summary>
        private void ChangeXPos(double xPos, int index)
        {
            double width;
            if (!double.TryParse(txtWidth.Text, out width)) return;
            reinforcements[index].xCoordinates[0] = reinforcements[index].xCoordinates[1] = reinforcements[index].xCoordinates[4] = xMin + xPos;
            reinforcements[index].xCoordinates[2] = reinforcements[index].xCoordinates[3] = xMin + xPos + width;
        }

        /// <summary>
        /// Sets points 1 and 2 to yMin + yPos and points 0, 3 and 4 to that plus the height in
        /// txtHeight, keeping the height; nothing changes if txtHeight does not parse.
        /// </summary>
        private void ChangeYPos(double yPos, int index)
        {
            double height;
            if (!double.TryParse(txtHeight.Text, out height)) return;
            reinforcements[index].yCoordinates[0] = reinforcements[index].yCoordinates[3] = reinforcements[index].yCoordinates[4] = yMin + yPos + height;
            reinforcements[index].yCoordinates[1] = reinforcements[index].yCoordinates[2] = yMin + yPos;
        }

        /// <summary>
        /// Moves only points 2 and 3. The left edge is taken from the txtXPos text, not from the
        /// stored points, so an X value typed there without Enter shifts the new right edge while
        /// the left edge stays where it was.
        /// </summary>
        private void ChangeWidth(double width, int index)
        {
            double xPos;
            if (!double.TryParse(txtXPos.Text, out xPos)) return;
            reinforcements[index].xCoordinates[2] = reinforcements[index].xCoordinates[3] = xMin + xPos + width;
        }

        /// <summary>
        /// Moves only points 0, 3 and 4, measured from the txtYPos text; nothing changes if that
        /// text does not parse.
        /// </summary>
        private void ChangeHeight(double height, int index)
        {
            double yPos;
            if (!double.TryParse(txtYPos.Text, out yPos)) return;
            reinforcements[index].yCoordinates[0] = reinforcements[index].yCoordinates[3] = reinforcements[index].yCoordinates[4] = yMin + yPos + height;
        }

        /// <summary>
        /// Entering a field by keyboard or clicking it selects the whole text, so typing replaces
        /// the old value.
        /// </summary>
        private void txtXPos_Enter(object sender, EventArgs e)
        {
            txtXPos.Select(0, txtXPos.Text.Length);
        }

        private void txtYPos_Enter(object sender, EventArgs e)
        {
            txtYPos.Select(0, txtYPos.Text.Length);
        }

        private void txtWidth_Enter(object sender, EventArgs e)
        {
            txtWidth.Select(0, txtWidth.Text.Length);
        }

        private void txtHeight_Enter(object sender, EventArgs e)
        {
            txtHeight.Select(0, txtHeight.Text.Length);
        }

        private void txtDepth_Enter(object sender, EventArgs e)
        {
            txtDepth.Select(0, txtDepth.Text.Length);
        }

        private void txtXPos_MouseClick(object sender, MouseEventArgs e)
        {
            txtXPos.Select(0, txtXPos.Text.Length);
        }

        private void txtYPos_MouseClick(object sender, MouseEventArgs e)
        {
            txtYPos.Select(0, txtYPos.Text.Length);
        }

        private void txtWidth_MouseClick(object sender, MouseEventArgs e)
        {
            txtWidth.Select(0, txtWidth.Text.Length);
        }

        private void txtHeight_MouseClick(object sender, MouseEventArgs e)
        {
            txtHeight.Select(0, txtHeight.Text.Length);
        }

        private void txtDepth_MouseClick(object sender, MouseEventArgs e)
        {
            txtDepth.Select(0, txtDepth.Text.Length);
        }

        /// <summary>
        /// Whenever a text change leaves no entry selected, the first entry is selected again, so
        /// SelectedIndex stays a valid index for the handlers that index reinforcements with it.
        /// </summary>
        private void cmbVerstaerkung_TextChanged(object sender, EventArgs e)
        {
            if (cmbVerstaerkung.SelectedIndex == -1)
            {
                cmbVerstaerkung.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Keeps only digits, '.', ',' and '-', without checking that the result is a number: "12,5
        /// mm" becomes "12,5", "1e3" becomes "13", and "--" is kept and later fails to parse.
        /// </summary>
        private string TextSanityCheck(string text)
        {
            return Regex.Replace(text, @"[^0-9.,-]", "");
        }

        private void Initialize(string[][] str, int spr)
        {
            this.str = str;
            this.spr = spr;
        }
    }
}

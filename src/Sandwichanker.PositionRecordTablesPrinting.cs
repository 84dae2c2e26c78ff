/*
 * The form writes one panel's state as line-based text and looks up anchor resistance values from
 * tables by concrete grade, insulation thickness and shell thickness. It also clears anchor state,
 * drives printing and print preview of results, and switches orthogonal snapping. When saving,
 * every value goes on its own line with the current decimal separator replaced by a dot, and each
 * list is preceded by its count. Absent parts write a single "0", so the file can only be read
 * back in exactly this order. Results printing keeps the current panel in the fields pages and
 * pages_topage across PrintPage events. The Print methods reset those fields before each job.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sandwichanker
{
	#region public class Sandwichanker : Form
	public partial class Sandwichanker : Form
	{
		/// <summary>
		/// Serialises panel kontIndex (Vorsatzschale2 and Tragschale2 at that index) in a fixed
		/// line order. The order of the lines is the file layout, so moving, adding or removing a
		/// line shifts every later value for a reader.
		/// </summary>
		public void SaveKontInfo(ref System.IO.StreamWriter writeStream, int kontIndex)
		{
			if (chkBxDebug.Checked)
				writeStream.WriteLine("1");
			else
				writeStream.WriteLine("0");
			writeStream.WriteLine(cmbNadelraster.Text.Replace(decimalSeparator, "."));
			writeStream.WriteLine(Vorsatzschale2[kontIndex].ankerType.ToString().Replace(decimalSeparator, "."));
			writeStream.WriteLine(Vorsatzschale2[kontIndex].flaType.ToString());
			writeStream.WriteLine(Vorsatzschale2[kontIndex].needleType.ToString());
			writeStream.WriteLine(Vorsatzschale2[kontIndex].nadeld3.ToString());
			// The whole anchor block depends on anker; without it a single "0" replaces anker,
			// type code and VBAONKs.
			if (Vorsatzschale2[kontIndex].anker != null)
			{
				writeStream.WriteLine(Vorsatzschale2[kontIndex].anker.Length.ToString().Replace(decimalSeparator, "."));
				// Type code from which anchor arrays exist: FLAs only gives 0, SPAs only 1, FLAs
				// with MSAs 2, MSAs with SPAs 3. Any other combination also writes 0.
				if ((Vorsatzschale2[kontIndex].FLAs != null) && (Vorsatzschale2[kontIndex].MSAs == null) && (Vorsatzschale2[kontIndex].SPAs == null))
					writeStream.WriteLine("0");
				else if ((Vorsatzschale2[kontIndex].FLAs == null) && (Vorsatzschale2[kontIndex].MSAs == null) && (Vorsatzschale2[kontIndex].SPAs != null))
					writeStream.WriteLine("1");
				else if ((Vorsatzschale2[kontIndex].FLAs != null) && (Vorsatzschale2[kontIndex].MSAs != null) && (Vorsatzschale2[kontIndex].SPAs == null))
					writeStream.WriteLine("2");
				else if ((Vorsatzschale2[kontIndex].FLAs == null) && (Vorsatzschale2[kontIndex].MSAs != null) && (Vorsatzschale2[kontIndex].SPAs != null))
					writeStream.WriteLine("3");
				else
					writeStream.WriteLine("0");
				// Writes one length per non-null row; null rows write nothing here and nothing in
				// the value loop below.
				for (int i = 0; i < Vorsatzschale2[kontIndex].anker.Length; i++)
					if (Vorsatzschale2[kontIndex].anker[i] != null)
						writeStream.WriteLine(Vorsatzschale2[kontIndex].anker[i].Length.ToString().Replace(decimalSeparator, "."));
				for (int i = 0; i < Vorsatzschale2[kontIndex].anker.Length; i++)
					if (Vorsatzschale2[kontIndex].anker[i] != null)
						for (int j = 0; j < Vorsatzschale2[kontIndex].anker[i].Length; j++)
						{
							writeStream.WriteLine(Vorsatzschale2[kontIndex].anker[i][j].ToString().Replace(decimalSeparator, "."));
						}
				// Count, then four lines per entry: x, y, preis, gewicht.
				if (Vorsatzschale2[kontIndex].VBAONKs != null)
				{
					writeStream.WriteLine(Vorsatzschale2[kontIndex].VBAONKs.Length.ToString().Replace(decimalSeparator, "."));
					for (int i = 0; i < Vorsatzschale2[kontIndex].VBAONKs.Length; i++)
					{
						writeStream.WriteLine(Vorsatzschale2[kontIndex].VBAONKs[i].x.ToString().Replace(decimalSeparator, "."));
						writeStream.WriteLine(Vorsatzschale2[kontIndex].VBAONKs[i].y.ToString().Replace(decimalSeparator, "."));
						writeStream.WriteLine(Vorsatzschale2[kontIndex].VBAONKs[i].preis.ToString().Replace(decimalSeparator, "."));
						writeStream.WriteLine(Vorsatzschale2[kontIndex].VBAONKs[i].gewicht.ToString().Replace(decimalSeparator, "."));
					}
				}
				else
					writeStream.WriteLine("0");
			}
			else
				writeStream.WriteLine("0");
			// Per-anchor forces are written only when FLAs or SPAs exist, MSAs is null,
			// transportdreh is DEFAULT and anchorMoved is set. FLAs take precedence over SPAs; in
			// every other case a single "0" is written.
			if (((Vorsatzschale2[kontIndex].FLAs != null) || (Vorsatzschale2[kontIndex].SPAs != null)) && (Vorsatzschale2[kontIndex].MSAs == null) && (Vorsatzschale2[kontIndex].transportdreh == TRANSPORTDREH.DEFAULT) && (Vorsatzschale2[kontIndex].anchorMoved))
			{
				if (Vorsatzschale2[kontIndex].FLAs != null)
				{
					writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs.Length.ToString());
					for (int i = 0; i < Vorsatzschale2[kontIndex].FLAs.Length; i++)
					{
						if (Vorsatzschale2[kontIndex].FLAs[i].changed)
						{
							writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].x.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].y.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_VEd.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_HZEd.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].FLAs[i].F_HDEd.ToString().Replace(decimalSeparator, "."));
						}
						else
						{
							for (int j = 0; j < 5; j++)
								writeStream.WriteLine("0");
						}
					}
				}
				else if (Vorsatzschale2[kontIndex].SPAs != null)
				{
					// Same five-line layout as the FLA branch, filled from SPAs.
					writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs.Length.ToString());
					for (int i = 0; i < Vorsatzschale2[kontIndex].SPAs.Length; i++)
					{
						if (Vorsatzschale2[kontIndex].SPAs[i].changed)
						{
							writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].x.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].y.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_VEd.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_HZEd.ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].SPAs[i].F_HDEd.ToString().Replace(decimalSeparator, "."));
						}
						else
						{
							for (int j = 0; j < 5; j++)
								writeStream.WriteLine("0");
						}
					}
				}
				else
					writeStream.WriteLine("0");
			}
			else
				writeStream.WriteLine("0");
			// Enum values are written by their names through ToString.
			writeStream.WriteLine(Vorsatzschale2[kontIndex].transportdreh.ToString());
			writeStream.WriteLine(Vorsatzschale2[kontIndex].lagerung.ToString());
			writeStream.WriteLine(Vorsatzschale2[kontIndex].ergaenzungsnachweis.ToString());
			writeStream.WriteLine(Vorsatzschale2[kontIndex].daemmung.ToString().Replace(decimalSeparator, "."));
			writeStream.WriteLine(Vorsatzschale2[kontIndex].stueckzahl.ToString().Replace(decimalSeparator, "."));
			writeStream.WriteLine(Vorsatzschale2[kontIndex].bemerkung);
			writeStream.WriteLine(Vorsatzschale2[kontIndex].datum);
			writeStream.WriteLine(Vorsatzschale2[kontIndex].dichte.ToString().Replace(decimalSeparator, "."));
			writeStream.WriteLine(Vorsatzschale2[kontIndex].dicke.ToString().Replace(decimalSeparator, "."));
			// Outline as a count followed by x,y pairs, which needs yCoordinates to be at least as
			// long as xCoordinates.
			if (Vorsatzschale2[kontIndex].xCoordinates != null && Vorsatzschale2[kontIndex].yCoordinates != null)
			{
				writeStream.WriteLine(Vorsatzschale2[kontIndex].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
				if (Vorsatzschale2[kontIndex].xCoordinates != null)
					for (int i = 0; i < Vorsatzschale2[kontIndex].xCoordinates.Length; i++)
					{
						writeStream.WriteLine(Vorsatzschale2[kontIndex].xCoordinates[i].ToString().Replace(decimalSeparator, "."));
						writeStream.WriteLine(Vorsatzschale2[kontIndex].yCoordinates[i].ToString().Replace(decimalSeparator, "."));
					}
				else
					writeStream.WriteLine("0");
			}
			else
				writeStream.WriteLine("0");
			// Count, then for each reinforcement its dicke, followed by its outline count and x,y
			// pairs, or "0" when the outline is missing.
			if (Vorsatzschale2[kontIndex].reinforcements != null)
			{
				writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements.Length.ToString().Replace(decimalSeparator, "."));
				for (int i = 0; i < Vorsatzschale2[kontIndex].reinforcements.Length; i++)
				{
					writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].dicke.ToString().Replace(decimalSeparator, "."));
					if (Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates != null)
					{
						writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
						for (int j = 0; j < Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates.Length; j++)
						{
							writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].xCoordinates[j].ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Vorsatzschale2[kontIndex].reinforcements[i].yCoordinates[j].ToString().Replace(decimalSeparator, "."));
						}
					}
					else
						writeStream.WriteLine("0");
				}
			}
			else
				writeStream.WriteLine("0");
			// dichte and dicke of the carrier shell are written only together with its outline;
			// without an outline only one "0" appears, and both values are absent.
			if (Tragschale2[kontIndex].xCoordinates != null && Tragschale2[kontIndex].yCoordinates != null)
			{
				writeStream.WriteLine(Tragschale2[kontIndex].dichte.ToString().Replace(decimalSeparator, "."));
				writeStream.WriteLine(Tragschale2[kontIndex].dicke.ToString().Replace(decimalSeparator, "."));
				writeStream.WriteLine(Tragschale2[kontIndex].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
				if (Tragschale2[kontIndex].xCoordinates != null)
					for (int i = 0; i < Tragschale2[kontIndex].xCoordinates.Length; i++)
					{
						writeStream.WriteLine(Tragschale2[kontIndex].xCoordinates[i].ToString().Replace(decimalSeparator, "."));
						writeStream.WriteLine(Tragschale2[kontIndex].yCoordinates[i].ToString().Replace(decimalSeparator, "."));
					}
				else
					writeStream.WriteLine("0");
			}
			else
				writeStream.WriteLine("0");
			// Count, then for each cut its point count and x,y pairs, or "0" when the cut has no
			// outline.
			if (Tragschale2[kontIndex].cuts != null)
			{
				writeStream.WriteLine(Tragschale2[kontIndex].cuts.Length.ToString().Replace(decimalSeparator, "."));
				for (int i = 0; i < Tragschale2[kontIndex].cuts.Length; i++)
				{
					if (Tragschale2[kontIndex].cuts[i].xCoordinates != null)
					{
						writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].xCoordinates.Length.ToString().Replace(decimalSeparator, "."));
						for (int j = 0; j < Tragschale2[kontIndex].cuts[i].xCoordinates.Length; j++)
						{
							writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].xCoordinates[j].ToString().Replace(decimalSeparator, "."));
							writeStream.WriteLine(Tragschale2[kontIndex].cuts[i].yCoordinates[j].ToString().Replace(decimalSeparator, "."));
						}
					}
					else
						writeStream.WriteLine("0");
				}
			}
			else
				writeStream.WriteLine("0");
			// The last two lines are wind pressure and wind suction from their text boxes.
			writeStream.WriteLine(TextSanityCheck(txtWinddruck.Text).Replace(decimalSeparator, "."));
			writeStream.WriteLine(TextSanityCheck(txtWindsog.Text).Replace(decimalSeparator, "."));
		}

        /// <summary>
        /// Clears the form-level anchor arrays, lets the current panel clear its own anchors if the
        /// panel exists, and resets every entry of changed to false.
        /// </summary>
        public void DelAnchors()
        {
            FLAs = null;

            SPAs = null;

            MSAs = null;

            VBAs = null;

            VBAONs = null;

            VBAONKs = null;

            APs = null;
            if (Vorsatzschale2[kontIndex] != null)
                Vorsatzschale2[kontIndex].DelAnchors();
            for (int i = 0; i < changed.Length; i++)
                changed[i] = false;

        }

		/// <summary>
		/// Fills eight slots: slots 0–3 are spatype 1 and slots 4–7 are spatype 2, each group with
		/// d = 5, 6, 8 and 10. All six arrays need at least eight elements. spatype and d are
		/// always set, while the four values stay unchanged when the table lookup finds nothing.
		/// </summary>
		public void GetSPAs(ref double[] emax, ref double[] FVRd, ref double[] FHZRd, ref double[] FHDRd, ref int[] spatype, ref int[] d)
		{
			for (int i = 0; i < 8; i++)
			{
				switch (i)
				{
					case 0:
						GetSPAValues(spa1_a_5, spa1_emax_5, spa1_5, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 1;

						d[i] = 5;
						break;

					case 1:
						GetSPAValues(spa1_a_6, spa1_emax_6, spa1_6, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 1;

						d[i] = 6;
						break;

					case 2:
						GetSPAValues(spa1_a_8, spa1_emax_8, spa1_8, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 1;

						d[i] = 8;
						break;

					case 3:
						GetSPAValues(spa1_a_10, spa1_emax_10, spa1_10, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 1;

						d[i] = 10;
						break;

					case 4:
						GetSPAValues(spa2_a_5, spa2_emax_5, spa2_5, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 2;

						d[i] = 5;
						break;

					case 5:
						GetSPAValues(spa2_a_6, spa2_emax_6, spa2_6, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 2;

						d[i] = 6;
						break;

					case 6:
						GetSPAValues(spa2_a_8, spa2_emax_8, spa2_8, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 2;

						d[i] = 8;
						break;

					case 7:
						GetSPAValues(spa2_a_10, spa2_emax_10, spa2_10, ref emax[i], ref FVRd[i], ref FHZRd[i], ref FHDRd[i]);

						spatype[i] = 2;

						d[i] = 10;
						break;

					default:
						break;

				}
			}
		}

        /// <summary>
        /// The row comes from the insulation thickness and the column from the concrete grade. Each
        /// grade uses three adjacent columns for FVRd, FHZRd and FHDRd: C20/25 starts at 0 and
        /// C30/37 at 3. For example, C30/37 with row 2 reads spa[2,3], spa[2,4] and spa[2,5]. Any
        /// other grade, or no matching row, leaves all four ref outputs unchanged.
        /// </summary>
        public void GetSPAValues(double[] spa_a, double[] spa_emax, double[,] spa, ref double emax, ref double FVRd, ref double FHZRd, ref double FHDRd)
        {
            int row = GetSPAaRow(spa_a);
            if (row != int.MaxValue)
            {
                int column = int.MaxValue;
                if (String.Compare(tsCmbBeton.Text, "C20/25") == 0)
                    column = 0;
                if (String.Compare(tsCmbBeton.Text, "C30/37") == 0)
                    column = 3;
                if (column != int.MaxValue)
                {
                    emax = spa_emax[row];
                    FVRd = spa[row, column];
                    FHZRd = spa[row, column + 1];
                    FHDRd = spa[row, column + 2];
                }

            }
        }

        /// <summary>
        /// Returns the first index whose entry equals daemmung × 10, so daemmung 8 matches an entry
        /// of 80. The double comparison is exact, and int.MaxValue is returned when nothing
        /// matches.
        /// </summary>
        public int GetSPAaRow(double[] spa_a)
        {
            int row = int.MaxValue;
            for (int i = 0; i < spa_a.Length; i++)
            {
                if (spa_a[i] == (Vorsatzschale2[kontIndex].daemmung * 10.0))
                {
                    row = i;
                    break;
                }
            }
            return row;
        }

		/// <summary>
		/// Output index i is flattened as blechBreiteIndex × blechStaerke.Length +
		/// blechStaerkeIndex. With three thicknesses, i = 4 means width index 1 and thickness
		/// index 1. Slots whose thickness is not enabled by fla15/fla2/fla3 are left untouched.
		/// </summary>
		public void GetFLAs(ref double[] emax, ref double[] FVRd, ref double[] FHDRd, ref double[] blechdicke, ref int[] blechbreite)
		{
			// The table is chosen by the shell thickness truncated to int, so dicke 9.8 selects
			// fla_schalendicke90. Thicknesses outside 7–12 fall back to the 70 table.
			double[, ,] fla_schalendicke = null;

			int blechBreiteIndex = 0;

			int blechStaerkeIndex = 0;

			switch ((int)Vorsatzschale2[kontIndex].dicke)
			{
				case 7:
					fla_schalendicke = fla_schalendicke70;
					break;
				case 8:
					fla_schalendicke = fla_schalendicke80;
					break;
				case 9:
					fla_schalendicke = fla_schalendicke90;
					break;
				case 10:
					fla_schalendicke = fla_schalendicke100;
					break;
				case 11:
					fla_schalendicke = fla_schalendicke110;
					break;
				case 12:
					fla_schalendicke = fla_schalendicke120;
					break;
				default:
					fla_schalendicke = fla_schalendicke70;
					break;
			}
			for (int i = 0; i < blechBreite.Length * blechStaerke.Length; i++)
			{
				// The rollover runs before the indices are used, so when i equals
				// blechStaerke.Length the thickness index is back at 0 and the width index has
				// moved on.
				if (blechStaerkeIndex >= blechStaerke.Length)
				{
					blechStaerkeIndex = 0;
					blechBreiteIndex++;
				}
				// && binds tighter than ||, so each thickness index is paired only with its own
				// flag, and indices from 3 upward are never filled.
				if (blechStaerkeIndex == 0 && fla15 || blechStaerkeIndex == 1 && fla2 || blechStaerkeIndex == 2 && fla3)
				{
					FVRd[i] = fla_schalendicke[blechBreiteIndex, blechStaerkeIndex, cmbDaemmschichtDicke.SelectedIndex];
					// The horizontal compressive value is the constant 4.0 for every FLA entry.
					FHDRd[i] = 4.0;
					blechdicke[i] = blechStaerke[blechStaerkeIndex];
					blechbreite[i] = Convert.ToInt32(blechBreite[blechBreiteIndex]);
					// The maximum spacing depends only on thickness index and insulation index,
					// not on the sheet width.
					emax[i] = maxAbstand[blechStaerkeIndex, cmbDaemmschichtDicke.SelectedIndex];
				}
				blechStaerkeIndex++;
			}
		}

		/// <summary>
		/// Uses the same shell-thickness table choice and fallback as GetFLAs. Row i of the table
		/// belongs to diameter d[i], so all three output arrays need d.Length elements.
		/// </summary>
		public void GetMSAs(ref double[] FVRd, ref double[] FHDRd, ref int[] durchmesser)
		{
			double[,] msa = null;

			switch ((int)Vorsatzschale2[kontIndex].dicke)
			{
				case 7:
					msa = msa_schalendicke70;
					break;
				case 8:
					msa = msa_schalendicke80;
					break;
				case 9:
					msa = msa_schalendicke90;
					break;
				case 10:
					msa = msa_schalendicke100;
					break;
				case 11:
					msa = msa_schalendicke110;
					break;
				case 12:
					msa = msa_schalendicke120;
					break;
				default:
					msa = msa_schalendicke70;
					break;
			}
			for (int i = 0; i < d.Length; i++)
			{
				int columnIndex = cmbDaemmschichtDicke.SelectedIndex;
				// For MSA_FLA_BREITE_UNBESTIMMT the column is shifted past the insulation index:
				// index 7 stays 7, index 8 becomes 9 and index 9 becomes 11.
				if (Vorsatzschale2[kontIndex].ankerType == ANKER.MSA_FLA_BREITE_UNBESTIMMT)
				{
					if (cmbDaemmschichtDicke.SelectedIndex > 7)
					{
						columnIndex++;
						if (cmbDaemmschichtDicke.SelectedIndex > 8)
							columnIndex++;
					}
				}
				FVRd[i] = msa[i, columnIndex];
				// The horizontal value comes per diameter from FH_RD and does not depend on the
				// insulation column.
				FHDRd[i] = FH_RD[i];
				durchmesser[i] = Convert.ToInt32(d[i]);
			}
		}

		/// <summary>
		/// Previews only after a calculation (action berechnet); otherwise it shows a message from
		/// str indexed by spr. pages and prntank are reset first, because the page handler
		/// continues from those fields.
		/// </summary>
		public void PrintPreview()
		{
			if (action == actions.berechnet)
			{
				System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

				pages = 0;

				prntank = 0;

				doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Doc_PrintPage);

				printPreviewDialog1.Document = doc;

				printPreviewDialog1.PrintPreviewControl.Zoom = 1;

				printPreviewDialog1.ShowDialog();
			}
			else
				MessageBox.Show(this.str[466][this.spr], this.str[467][this.spr], MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Same preparation as PrintPreview, but prints directly once the print dialog returns OK.
		/// </summary>
		public void PrintPage()
		{
			if (action == actions.berechnet)
			{
				System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

				pages = 0;

				prntank = 0;

				doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Doc_PrintPage);

				printDialog1.Document = doc;

				if (printDialog1.ShowDialog() == DialogResult.OK)
					doc.Print();
			}
			else
				MessageBox.Show(this.str[468][this.spr], this.str[469][this.spr], MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		public void PrintPageResultsPreview()
		{
			if (action == actions.berechnet)
			{
				System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

				pages = 0;

				doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Doc_PrintPageResults);

				printPreviewDialog1.Document = doc;

				printPreviewDialog1.PrintPreviewControl.Zoom = 1;

				// The upper bound is set for the preview and reset to 0 after the modal dialog
				// closes, so it does not carry over into later jobs.
				pages_topage = Vorsatzschale2.Length;

				printPreviewDialog1.ShowDialog();

				pages_topage = 0;
			}
			else
				MessageBox.Show(this.str[470][this.spr], this.str[471][this.spr], MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		public void PrintPageResults()
		{
			if (action == actions.berechnet)
			{
				System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();

				pages = 0;

				doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.Doc_PrintPageResults);

				// Up to the last position unless the dialog's To page says otherwise.
				pages_topage = Vorsatzschale2.Length - 1;

				// Enables page ranges in the dialog; the selected range is turned into panel
				// indices below.
				printDialog1.AllowSomePages = true;
				printDialog1.ShowHelp = true;
				printDialog1.AllowSelection = true;

				printDialog1.Document = doc;

				if (printDialog1.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// Converts the one-based page range from the dialog into zero-based panel
						// indices for the page handler. A FromPage or ToPage above the panel count,
						// or a ToPage not positive, is clamped to the last panel.
						if (doc.PrinterSettings.FromPage != 1)
						{
							// With five panels, From 3 and To 4 give pages 2 and pages_topage 3; a
							// FromPage of 0 leaves pages at 0.
							if (doc.PrinterSettings.FromPage > 0)
							{
								if (doc.PrinterSettings.FromPage > Vorsatzschale2.Length)
									pages = Vorsatzschale2.Length - 1;
								else
									pages = doc.PrinterSettings.FromPage - 1;
							}
						}
						if (doc.PrinterSettings.ToPage != Vorsatzschale2.Length)
						{
							if (doc.PrinterSettings.ToPage > Vorsatzschale2.Length || doc.PrinterSettings.ToPage <= 0)
								pages_topage = Vorsatzschale2.Length - 1;
							else if (doc.PrinterSettings.ToPage > 0)
								pages_topage = doc.PrinterSettings.ToPage - 1;
						}

						doc.Print();
					}
					catch (Exception ex)
					{
						// Exceptions from reading the settings or from printing are shown as a
						// message box instead of propagating.
						MessageBox.Show(ex.Message);
					}
				}
			}
			else
				MessageBox.Show(this.str[472][this.spr], this.str[473][this.spr], MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Prints one page per panel that has a result (resultop not null) and skips null panels
		/// and panels without a result. pages carries the current panel from one PrintPage event to
		/// the next, and pages_topage is the last panel allowed.
		/// </summary>
		private void Doc_PrintPageResults(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			float leftMargin = e.MarginBounds.Left;
			float y = e.MarginBounds.Top;
			float marginHeight = e.MarginBounds.Height;
			float marginWidth = e.MarginBounds.Width;
			System.Drawing.Font regularFont = new System.Drawing.Font("Arial", 11);
			System.Drawing.Font underlineFont = new System.Drawing.Font("Arial", 11, FontStyle.Underline);
			System.Drawing.Font boldunderlineFont = new System.Drawing.Font("Arial", 11, FontStyle.Bold | FontStyle.Underline);
			System.Drawing.Font regularsmallFont = new System.Drawing.Font("Arial", 10);
			System.Drawing.Font boldsmallFont = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
			System.Drawing.Font smallFont = new System.Drawing.Font("Arial", 8);
			System.Drawing.Font verysmallFont = new System.Drawing.Font("Arial", 6);
			System.Drawing.Font boldmediumFont = new System.Drawing.Font("Arial", 11, FontStyle.Bold);
			System.Drawing.Font boldmonospacedFont = new System.Drawing.Font("Courier New", 8, FontStyle.Bold);
			System.Drawing.Font monospacedFont = new System.Drawing.Font("Courier New", 8);
			System.Drawing.SolidBrush sb = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			// The footer texts are concatenated from the string table; the one printed depends on
			// the panel's ergaenzungsnachweis.
			string disclaimer = str[474][spr] +
				str[475][spr] +
				str[476][spr] +
				str[477][spr] +
				str[478][spr] +
				str[479][spr] +
				str[480][spr] +
				str[481][spr];
			string urheber = str[482][spr] +
				str[483][spr] +
				str[484][spr] +
				str[485][spr] +
				str[486][spr] +
				str[487][spr] +
				str[488][spr];
			string bemessung = str[489][spr];

			bool morePagesAvail = false;

			// Advances pages to the first panel with a result, stopping at kontIndexGes or
			// pages_topage. The do-while checks the current index at least once, so pages must be
			// a valid index into Vorsatzschale2.
			do
			{
				if (Vorsatzschale2[pages] != null)
				{
					if (Vorsatzschale2[pages].resultop != null)
						morePagesAvail = true;
					else
						pages++;
				}
				else
					pages++;
			} while (pages < kontIndexGes && pages <= pages_topage && !morePagesAvail);

			if (morePagesAvail)
			{
				// The version is drawn rotated by −90° along the left edge. ResetTransform
				// restores the normal orientation for everything drawn afterwards.
				e.Graphics.TranslateTransform(20, 300);
				e.Graphics.RotateTransform(-90);
				e.Graphics.DrawString(str[490][spr] + " " + version, verysmallFont, sb, 0, 0);
				e.Graphics.ResetTransform();
				e.Graphics.DrawString(str[491][spr] + " " + txtDatenNummer.Text, underlineFont, sb, leftMargin, y);
				y = IncY(underlineFont.Height, 1, y, ref e);
				if (txtDatenBezeichnung.Text != "")
				{
					e.Graphics.DrawString(str[492][spr] + " " + txtDatenBezeichnung.Text, smallFont, sb, leftMargin, y);
					y = IncY(smallFont.Height, 1, y, ref e);
				}
				if (txtDatenBemerkung.Text != "")
				{
					e.Graphics.DrawString(str[493][spr] + " " + txtDatenBemerkung.Text, smallFont, sb, leftMargin, y);
					y = IncY(smallFont.Height, 2, y, ref e);
				}
				e.Graphics.DrawString(str[494][spr], boldunderlineFont, sb, leftMargin, y);
				y = IncY(boldunderlineFont.Height, 2, y, ref e);
				if (Vorsatzschale2[pages] != null && Vorsatzschale2[pages].resultop != null)
				{
					string outKonturen = Vorsatzschale2[pages].konturen_daten;
					string outProp = Vorsatzschale2[pages].resultop;
					string outBewehrung = Vorsatzschale2[pages].bewehrung;
					string strAbOhneBew = str[495][spr];

					e.Graphics.DrawString(str[496][spr] + " " + Vorsatzschale2[pages].position, boldmediumFont, sb, leftMargin, y);
					// The piece count is offset by ten times the bold font size from the left
					// margin.
					e.Graphics.DrawString(str[497][spr] + " " + Vorsatzschale2[pages].stueckzahl.ToString(), regularFont, sb, leftMargin + boldmediumFont.Size * 10, y);
					e.Graphics.DrawString(System.DateTime.Now.ToShortDateString() + " / " + System.DateTime.Now.ToShortTimeString() + " " + str[498][spr],
						smallFont, sb, leftMargin + marginWidth - 100, y);
					y = IncY(boldmediumFont.Height, 1, y, ref e);
					e.Graphics.DrawString(str[499][spr] + " ", boldsmallFont, sb, leftMargin, y);
					if (Vorsatzschale2[pages].bemerkung != "")
						e.Graphics.DrawString(Vorsatzschale2[pages].bemerkung, boldsmallFont, sb, leftMargin + boldsmallFont.Size * 4, y);
					y = IncY(boldmediumFont.Height, 1, y, ref e);
					e.Graphics.DrawString(outKonturen, monospacedFont, sb, leftMargin, y);
					// Each block advances y by one line height for every "\n" it contains.
					y = IncY(monospacedFont.Height, CountStringOccurrences(outKonturen, "\n"), y, ref e);
					e.Graphics.DrawString(outProp, monospacedFont, sb, leftMargin, y);
					y = IncY(monospacedFont.Height, CountStringOccurrences(outProp, "\n"), y, ref e);
					e.Graphics.DrawString(strAbOhneBew, verysmallFont, new System.Drawing.SolidBrush(Color.FromArgb(51, 51, 51)), leftMargin, y);
					y = IncY(verysmallFont.Height, 1, y, ref e);
					e.Graphics.DrawString(outBewehrung, monospacedFont, sb, leftMargin, y);
					y = IncY(monospacedFont.Height, CountStringOccurrences(outBewehrung, "\n"), y, ref e);
					e.Graphics.DrawString(bemessung, monospacedFont, sb, leftMargin, y);
					y = IncY(monospacedFont.Height, 1, y, ref e);
					// y1 marks the top of the free area between the text blocks and the footer,
					// which is where the thumbnail goes.
					float y1 = y;
					if (Vorsatzschale2[pages].ergaenzungsnachweis == ERGÄNZUNGSNACHWEIS.SATZ_3_5_DIN_1045_1)
					{
						// The footer's y is MarginBounds.Height minus (line count × font height −
						// 100). For example, 10 lines at height 14 give Height − 40.
						y = e.MarginBounds.Height - (smallFont.Height * CountStringOccurrences(disclaimer, "\n") - 100);
						e.Graphics.DrawString(disclaimer, smallFont, sb, leftMargin, y);
					}
					else
					{
						y = e.MarginBounds.Height - (smallFont.Height * CountStringOccurrences(urheber, "\n") - 100);
						e.Graphics.DrawString(urheber, smallFont, sb, leftMargin, y);
					}
					float y2 = y;
					y = y1;
					float height = y2 - y1;
					float width = marginWidth + 100;

					if (Vorsatzschale2[pages].bmp_thumb != null)
					{
						// The thumbnail is scaled to width marginWidth + 100 keeping its aspect
						// ratio; if it would be taller than the free area, its height is capped
						// and the width recomputed. For example, 400×300 at width 750 gives height
						// 562.5; with 400 free, the size becomes 533.3×400.
						float tHeight = ((float)Vorsatzschale2[pages].bmp_thumb.Height / Vorsatzschale2[pages].bmp_thumb.Width) * (marginWidth + 100);
						if (tHeight > height)
						{
							tHeight = height;
							width = ((float)Vorsatzschale2[pages].bmp_thumb.Width / Vorsatzschale2[pages].bmp_thumb.Height) * tHeight;
						}
						e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

						e.Graphics.DrawImage(Vorsatzschale2[pages].bmp_thumb, (int)(leftMargin - 30), (int)y, width, tHeight);
					}
				}
			}
			// Looks ahead for the next panel with a result. If one is found, pages is left
			// pointing at it and another page is requested.
			morePagesAvail = false;
			if (pages < kontIndexGes && pages < pages_topage)
			{
				pages++;
				do
				{
					if (Vorsatzschale2[pages] != null)
					{
						if (Vorsatzschale2[pages].resultop != null)
							morePagesAvail = true;
						else
							pages++;
					}
					else
						pages++;
				} while (pages <= kontIndexGes && pages <= pages_topage && !morePagesAvail);
				if (morePagesAvail)
					e.HasMorePages = true;
				else
				{
					e.HasMorePages = false;
					// Resetting pages to 0 lets the next print job start again at the first panel.
					pages = 0;
				}
			}
			else
			{
				e.HasMorePages = false;
				pages = 0;
			}
		}

		/// <summary>
		/// Returns y advanced by height × factor and sets HasMorePages once the bottom margin is
		/// reached. Doc_PrintPageResults assigns HasMorePages again at its end, so there the
		/// look-ahead decides.
		/// </summary>
		private float IncY(int height, int factor, float y, ref System.Drawing.Printing.PrintPageEventArgs e)
		{
			y = y + (height * factor);
			if (y >= e.MarginBounds.Bottom)
				e.HasMorePages = true;
			return y;
		}
		/// <summary>
		/// orthogonales fangen hat sich geändert
		/// </summary>
		/// <param name="sender">das Aufrufende Objekt</param>
		/// <param name="e">die Argumente</param>
		private void chkbxOrthogonalFangen_CheckedChanged(object sender, EventArgs e)
		{
			// Enables the step combo box and copies its value as catchStep into both shells of the
			// current panel. Unchecking disables the combo box and sets catchStep to 0.
			// Convert.ToInt32 throws when the combo text is not an integer.
			if (chkbxOrthogonalFangen.Checked)
			{
				cmbOrthogonalMass.Enabled = true;
				Vorsatzschale2[kontIndex].catchStep = Tragschale2[kontIndex].catchStep = Convert.ToInt32(cmbOrthogonalMass.Text);
			}
			else
			{
				cmbOrthogonalMass.Enabled = false;
				Vorsatzschale2[kontIndex].catchStep = Tragschale2[kontIndex].catchStep = 0;
			}
		}
	}
	#endregion
}

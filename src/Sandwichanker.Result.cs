/*
 * Reads the result file that an external calculation leaves in the TEMP folder and turns it into
 * the form's result arrays and anchor objects. oeffnungenProcess_Exited parses SWRES.b section by
 * section into shared fields, then ToKontur packs the openings, reinforcements and pin arrays into
 * the structures used afterwards. The jagged array anker holds one ten-value row per anchor plus
 * six trailing pin rows. A single row whose first value is double.MaxValue marks "no result",
 * which CalcAnchor checks before building anything. CalcAnchor turns each anchor row into SPA,
 * FLA, MSA, VBAON or AP objects, picks a needle diameter and gives all anchors one common length.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Media;

namespace Sandwichanker
{
	public partial class Sandwichanker : Form
	{
		/// <summary>
		/// Handles the end of the external calculation. On every handled failure it leaves anker as
		/// one row whose first value is double.MaxValue, which CalcAnchor reads as "no result".
		/// oeffnungenProcessIsAlive is cleared at the end, after success or a handled failure.
		/// </summary>
		private void oeffnungenProcess_Exited(object sender, System.EventArgs e)
		{
			// Set once the file has reported its own error, so the catch block does not show a
			// second message for the same run.
			bool error = false;
			StreamReader sr = null;

			// Both paths are built from the expanded TEMP variable. SWRES.a is never read here; it
			// is only deleted together with SWRES.b after a read that finishes without an
			// exception.
			string tempPath = Environment.ExpandEnvironmentVariables("%TEMP%");
			string filenameIn = tempPath + "\\SWRES.b";
			string lizenzFilenameIn = tempPath + "\\SWRES.a";

			if (File.Exists(filenameIn))
			{

				try
				{
					
					// Passing false turns off byte order mark detection, so the file is decoded
					// with Encoding.Default whatever its first bytes are.
					sr = new StreamReader(filenameIn, System.Text.Encoding.Default, false);

					// All result arrays are cleared first, so a section with count 0 leaves null
					// rather than data from an earlier run.
					oVorsOeffnungen = null;
					xVorsOeffnungen = null;
					yVorsOeffnungen = null;

					oTragsOeffnungen = null;
					xTragsOeffnungen = null;
					yTragsOeffnungen = null;
					
					xTrags = null;
					yTrags = null;

					xVors = null;
					yVors = null;

					oVerstaerkungen = null;
					xVerstaerkungen = null;
					yVerstaerkungen = null;

					xVerbAnker = null;
					yVerbAnker = null;
					fVerbAnker = null;
					fwVerbAnker = null;
					fgVerbAnker = null;
					distVerbAnker = null;

					string line;


					// Any letter in the first line marks an error report instead of result data.
					// The second space-separated token of that line is an index into the str text
					// table.
					line = sr.ReadLine();
					if( Regex.Match(line, "[a-zA-Z]" ) != Match.Empty )
					{
						// Error, Fehlermeldung lesen
						action = actions.idle;

						// Sentinel row for "no result", the same one used by the catch block and
						// by the missing-file branch.
						anker = new double[1][];
						anker[0] = new double[1];
						anker[0][0] = double.MaxValue;

						error = true;

						string[] strarray = line.Split(' ');
						// For example, a second token of 17 shows str[506] followed by str[17]. An
						// index of 0 or one outside str falls back to a fixed English text. A
						// missing or non-numeric token throws into the catch, which stays silent
						// because error is already true.
						int strindex = Convert.ToInt16(strarray[1]);

						if (strindex > 0 && strindex < (str.Length ))
						{
							MessageBox.Show(str[506][spr] + str[strindex][spr],
								str[669][spr],
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(str[506][spr] + "\n" + "An unspecified ERROR has occured.",
								str[669][spr],
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
						}
					}
					else
					{
						// Schalenabmessungen

						vors_sx = Convert.ToDouble(line.Replace(".", decimalSeparator));
						vors_sy = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						trags_sx = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						trags_sy = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						ges_sx = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						ges_sy = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						flaeche_vs = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						flaeche_ts = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						gew_vs = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						gew_ts = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));

						// Tragschale
						int anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						// Each point takes three lines: the first is read and discarded, the next
						// two are x and y. A count of 0 leaves both arrays null.
						if (anz > 0)
						{
							xTrags = new double[anz];
							yTrags = new double[anz];
							for (int c = 0; c < anz; c++)
							{
								sr.ReadLine();
								xTrags[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yTrags[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Vorsatzschale
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						if (anz > 0)
						{
							xVors = new double[anz];
							yVors = new double[anz];
							for (int c = 0; c < anz; c++)
							{
								sr.ReadLine();
								xVors[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yVors[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Oeffnungen Tragschale
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						// Openings take three lines each with no skipped line: the o value, then
						// x, then y.
						if (anz > 0)
						{
							oTragsOeffnungen = new double[anz];
							xTragsOeffnungen = new double[anz];
							yTragsOeffnungen = new double[anz];
							for (int c = 0; c < anz; c++)
							{
								oTragsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								xTragsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yTragsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Oeffnungen Vorsatzschale
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						if (anz > 0)
						{
							oVorsOeffnungen = new double[anz];
							xVorsOeffnungen = new double[anz];
							yVorsOeffnungen = new double[anz];
							for (int c = 0; c < anz; c++)
							{
								oVorsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								xVorsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yVorsOeffnungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Verstaerkungen
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						if (anz > 0)
						{
							oVerstaerkungen = new double[anz];
							xVerstaerkungen = new double[anz];
							yVerstaerkungen = new double[anz];
							for (int c = 0; c < anz; c++)
							{
								oVerstaerkungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								xVerstaerkungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yVerstaerkungen[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Verbundanker
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						// Each pin takes 16 lines: x and y, nine skipped lines, f, one skipped
						// line, then fg, dist and fw in that order. That order differs from the
						// order of the arrays above. Two pins use 32 lines after the count.
						if (anz > 0)
						{
							xVerbAnker = new double[anz];
							yVerbAnker = new double[anz];
							fVerbAnker = new double[anz];
							fwVerbAnker = new double[anz];
							fgVerbAnker = new double[anz];
							distVerbAnker = new double[anz];

							for (int c = 0; c < anz; c++)
							{
								xVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								yVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine();
								fVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								sr.ReadLine();
								fgVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								distVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
								fwVerbAnker[c] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Anker
						anz = ReadInt(sr.ReadLine().Replace(".", decimalSeparator));

						// The count gives anz rows of ten values each, read in file order, plus
						// six trailing rows that ToKontur fills. For example, anz = 2 gives 8
						// rows: rows 0 and 1 use 20 lines, and rows 2 to 7 later receive x, y, f,
						// fw, fg and dist.
						anker = new double[anz + 6][];
						for (int c = 0; c < anker.Length - 6; c++)
						{
							anker[c] = new double[10];
						}

						for (int c = 0; c < anker.Length - 6; c++)
						{
							for (int d = 0; d < anker[c].Length; d++)
							{
								anker[c][d] = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
							}
						}

						// Five scalar results follow the anchor rows, then five lines that are
						// read and discarded.
						max_FHZEd = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						max_FHDEd = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						max_Abstand_VA = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						raster_x = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));
						raster_y = ReadDouble(sr.ReadLine().Replace(".", decimalSeparator));

						sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine(); sr.ReadLine();

						// Bemerkungen
						int q = 0;
						// Every remaining line up to the end of the stream is stored in order as a
						// remark, starting at index 0.
						while (!sr.EndOfStream)
						{
							bemerkungen[q] = sr.ReadLine();
							q++;
						}

						// Must run after all sections are read, because it copies the pin arrays
						// into the last six rows of anker. Only after it returns is the state set
						// to berechnet.
						ToKontur();

						action = actions.berechnet;
						actionber = actionsber.idle;
					}

					// Reached after an error report and after a full read, so both temp files are
					// removed in either case. An exception jumps past these lines and leaves the
					// files in place.
					sr.Close();
					File.Delete(filenameIn);
					File.Delete(lizenzFilenameIn);
				}
				catch (Exception err)
				{
					// Only unexpected failures are reported here; an error report from the file
					// has already had its message shown.
					if (!error)
						MessageBox.Show(str[669][spr] + "\n" + "(Modul SWRES.b)" + "\n\n" + err.Message,
							str[669][spr],
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);

					action = actions.idle;

					// sr is still null when the exception came from the StreamReader constructor.
					if (sr != null)
						sr.Close();

					anker = new double[1][];
					anker[0] = new double[1];
					anker[0][0] = double.MaxValue;
				}
			}
			else
			{
				// A missing result file ends in the same idle state and sentinel row as a failed
				// read.
				MessageBox.Show(str[669][spr] + "\n" + "(Modul SWRES.b)" + "\n\n" ,
								str[669][spr],
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				action = actions.idle;

				if (sr != null)
					sr.Close();

				anker = new double[1][];
				anker[0] = new double[1];
				anker[0][0] = double.MaxValue;
			}

			oeffnungenProcessIsAlive = false;
		}

		private double ReadDouble(string line)
		{
			double val = 0;
			if (line != "")
			{
				val = Convert.ToDouble(line);
			}
			else
			{
				val = 0;
			}
			return val;
		}

		/// <summary>
		/// Same rule as ReadDouble: an empty line gives 0, and other text goes to Convert.ToInt32.
		/// </summary>
		private int ReadInt(string line)
		{
			int val = 0;
			if (line != "")
			{
				val = Convert.ToInt32(line);
			}
			else
			{
				val = 0;
			}
			return val;
		}

		/// <summary>
		/// Returns true if any anchor row has a zero in a checked column; the six trailing pin rows
		/// are not checked. The first row is checked only in columns 1 and 2. Its column 0 is the
		/// anchor type, where CalcAnchor treats 0 as the reference point.
		/// </summary>
		private bool CheckInconsistencies(double[][] anker)
		{
			bool inconcistent = false;
			for (int c = 0; c < anker.Length - 6; c++)
			{
				if (c == 0)
				{
					if (anker[c][1] == 0 || anker[c][2] == 0)
					{
						inconcistent = true;
					}
				}
				else
				{
					if (anker[c][0] == 0 ||
						anker[c][1] == 0 ||
						anker[c][2] == 0 ||
						anker[c][3] == 0 ||
						anker[c][4] == 0 ||
						anker[c][5] == 0 ||
						anker[c][6] == 0)
					{
						inconcistent = true;
					}
				}
			}
			return inconcistent;
		}

		/// <summary>
		/// Replaces four specific character codes with umlauts, working on a copy of the
		/// characters. Two of the codes both become ö.
		/// </summary>
		private string SanitizeString(string strg)
		{
			// Einige deutsche Umlaute werden nicht von allen Systemen richtig wieder gegeben. Daher stattdessen extern ae etc.

			char[] chars = strg.ToCharArray();

			for (int c = 0; c < chars.Length; c++)
			{
				if (chars[c] == (char)129)
				{
					chars[c] = 'ü';
				}
				if (chars[c] == (char)148)
				{
					chars[c] = 'ö';
				}
				if (chars[c] == (char)0x201d)
				{
					chars[c] = 'ö';
				}
				if (chars[c] == (char)0x201e)
				{
					chars[c] = 'ä';
				}
			}

			return new string(chars);
		}

		/// <summary>
		/// The rows of cuts_ber and reinf_ber are the same array objects as the parsed arrays, so a
		/// change through either name shows in both. The pin arrays are instead copied into new
		/// arrays in anker.
		/// </summary>
		private void ToKontur()
		{
			if (oVorsOeffnungen != null)
			{
				cuts_ber = new double[3][];
				cuts_ber[0] = oVorsOeffnungen;
				cuts_ber[1] = xVorsOeffnungen;
				cuts_ber[2] = yVorsOeffnungen;
			}
			else
			{
				cuts_ber = null;
			}

			if (oVerstaerkungen != null)
			{
				reinf_ber = new double[3][];
				reinf_ber[0] = oVerstaerkungen;
				reinf_ber[1] = xVerstaerkungen;
				reinf_ber[2] = yVerstaerkungen;
			}
			else
			{
				reinf_ber = null;
			}

			// This relies on xVerbAnker and the other pin arrays being set. When the file reports
			// zero pins, the reader has left them null and this line throws, so the reader shows
			// its error and discards the result: the needles' drawing needs at least one needle.
			anker[anker.Length - 6] = new double[xVerbAnker.Length];
			anker[anker.Length - 5] = new double[yVerbAnker.Length];
			anker[anker.Length - 4] = new double[fVerbAnker.Length];
			anker[anker.Length - 3] = new double[fwVerbAnker.Length];
			anker[anker.Length - 2] = new double[fgVerbAnker.Length];
			anker[anker.Length - 1] = new double[distVerbAnker.Length];

			Array.Copy(xVerbAnker, anker[anker.Length - 6], anker[anker.Length - 6].Length);
			Array.Copy(yVerbAnker, anker[anker.Length - 5], anker[anker.Length - 5].Length);
			Array.Copy(fVerbAnker, anker[anker.Length - 4], anker[anker.Length - 4].Length);
			Array.Copy(fwVerbAnker, anker[anker.Length - 3], anker[anker.Length - 3].Length);
			Array.Copy(fgVerbAnker, anker[anker.Length - 2], anker[anker.Length - 2].Length);
			Array.Copy(distVerbAnker, anker[anker.Length - 1], anker[anker.Length - 1].Length);
		}

		/// <summary>
		/// Builds anchor objects from anker after a successful read. Row order matters, because a
		/// type 0 row sets the reference point used by the rows that follow it. The resulting
		/// collections, ankerCoord and ankerProps are rebuilt from scratch on each call.
		/// </summary>
		private void CalcAnchor()
		{
			SPAs = null;
			MSAs = null;
			FLAs = null;
			VBAs = null;
			VBAONs = null;
			VBAONKs = null;
			APs = null;

			double fp_x = 0.0;
			double fp_y = 0.0;
			double max_len = 0.0;
			
			// Berechnung Sandwich-Schalendicke
			double sdicke = (Vorsatzschale2[kontIndex].dicke + Tragschale2[kontIndex].dicke + Vorsatzschale2[kontIndex].daemmung) * 100;

			// With the "no result" sentinel, the method stops after clearing the collections.
			if (anker[0][0] != double.MaxValue)
			{
				// ankerCoord has one row more than anker. Example with anker length 8: rows 0 and
				// 1 hold the type and coordinates of each anchor, row 2 holds per-pin flags, and
				// rows 3 to 8 are copies of anker rows 2 to 7.
				ankerCoord = new double[anker.Length + 1][];
				ankerProps = new double[anker.Length - 6][];

				for (int c = ankerCoord.Length - 7; c < ankerCoord.Length - 1; c++)
				{
					ankerCoord[c + 1] = new double[anker[c].Length];
					Array.Copy(anker[c], ankerCoord[c + 1], ankerCoord[c + 1].Length);
				}

				// The flag row is sized like the dist row and is filled with 0 or 1 after the
				// needle search.
				ankerCoord[ankerCoord.Length - 7] = new double[anker[anker.Length - 1].Length];

				for (int d = 0; d < ankerCoord.Length - 7; d++)
				{
					// Only the first three columns are copied: the type and the two coordinates.
					ankerCoord[d] = new double[3];
					Array.Copy(anker[d], ankerCoord[d], 3);

					int anchortype = (int)anker[d][0];

					switch (anchortype)
					{
						case 0: // Pfette
							// Rows before the first type 0 row use 0,0 as reference point. A later
							// type 0 row replaces the reference point for all rows after it.
							fp_x = anker[d][1];
							fp_y = anker[d][2];

							ankerProps[d] = null;

							break;
						case 1: // SPA
							// btyp is 1 only for the exact text "C30/37"; any other concrete class
							// gives 0. If none of the SPA or FLA flags is set, no object is made
							// and ankerProps[d] stays null.
							if (spa || msaspa)
							{
								int btyp = 0;

								if (string.Compare(tsCmbBeton.Text, "C20/25") == 0)
								{
									btyp = 0;
								}
								else if (string.Compare(tsCmbBeton.Text, "C30/37") == 0)
								{
									btyp = 1;
								}
								// Each append creates an array one element longer and copies the
								// old references into it. The newest object is therefore last,
								// which is where CalcFlachAnker and CalcManschettenAnker read it
								// from.
								if (SPAs == null)
								{
									SPAs = new SPA[1];
									SPAs[SPAs.Length - 1] = new SPA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																(int)Vorsatzschale2[kontIndex].dicke,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																btyp,
																d);
								}
								else
								{
									SPA[] previous = SPAs;

									SPAs = new SPA[previous.Length + 1];
									for (int c = 0; c < previous.Length; c++)
									{
										SPAs[c] = previous[c];
									}

									SPAs[SPAs.Length - 1] = new SPA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																(int)Vorsatzschale2[kontIndex].dicke,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																btyp,
																d);
								}

								// max_len keeps the longest length over all anchor kinds; it is
								// later passed to ChangeLength.
								if (SPAs[SPAs.Length - 1].length > max_len)
								{
									max_len = SPAs[SPAs.Length - 1].length;
								}


								// SPA rows are recorded with code 4 in ankerCoord instead of type
								// 1, and SPA-Pfette rows with 5. FLA rows keep the type from the
								// file.
								ankerCoord[d][0] = 4;
								ankerProps[d] = new double[18];
								CalcStabtragAnker(anker[d], ref ankerProps[d], fp_x, fp_y);
							}
							else if (fla || msafla)
							{
								int btyp = 0;

								// The flags are tested in the order fla15, fla2, fla3, so the
								// first one set wins. If none is set, btyp stays 0.
								if (fla15)
								{
									btyp = FLA_TYP.BREITE_15_MM;
								}
								else if (fla2)
								{
									btyp = FLA_TYP.BREITE_2_MM;
								}
								else if (fla3)
								{
									btyp = FLA_TYP.BREITE_3_MM;
								}

								if (FLAs == null)
								{
									FLAs = new FLA[1];
									FLAs[FLAs.Length - 1] = new FLA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																btyp,
																(int)Vorsatzschale2[kontIndex].dicke,
																cmbDaemmschichtDicke.SelectedIndex,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																false,
																d);
								}
								else
								{
									FLA[] previous = FLAs;

									FLAs = new FLA[previous.Length + 1];
									for (int c = 0; c < previous.Length; c++)
									{
										FLAs[c] = previous[c];
									}
									FLAs[FLAs.Length - 1] = new FLA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																btyp,
																(int)Vorsatzschale2[kontIndex].dicke,
																cmbDaemmschichtDicke.SelectedIndex,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																false,
																d);
								}
								if (FLAs[FLAs.Length - 1].length > max_len)
								{
									max_len = FLAs[FLAs.Length - 1].length;
								}
								ankerProps[d] = new double[11];
								CalcFlachAnker(anker[d], ref ankerProps[d], fp_x, fp_y, d);
							}
							break;
						case 2: // MSA
							int daem = cmbDaemmschichtDicke.SelectedIndex;
							// The index is only shifted when msafla is set: SelectedIndex 8
							// becomes 9, and 9 becomes 11, because both increments apply above 8.
							if (msafla && cmbDaemmschichtDicke.SelectedIndex > 7)
							{
								daem = daem + 1;
								if (cmbDaemmschichtDicke.SelectedIndex > 8)
								{
									daem = daem + 1;
								}
							}

							if (MSAs == null)
							{
								MSAs = new MSA[1];
								MSAs[MSAs.Length - 1] = new MSA(str,
																spr,
																anker[d],
																(int)Vorsatzschale2[kontIndex].dicke,
																daem,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																d);
							}
							else
							{
								MSA[] previous = MSAs;

								MSAs = new MSA[previous.Length + 1];
								for (int c = 0; c < previous.Length; c++)
								{
									MSAs[c] = previous[c];
								}
								MSAs[MSAs.Length - 1] = new MSA(str,
																spr,
																anker[d],
																(int)Vorsatzschale2[kontIndex].dicke,
																daem,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																d);
							}
							if (MSAs[MSAs.Length - 1].length > max_len)
							{
								max_len = MSAs[MSAs.Length - 1].length;
							}
							ankerProps[d] = new double[5];
							CalcManschettenAnker(anker[d], ref ankerProps[d], fp_x, fp_y, d);
							break;
						case 3: // SPA-Pfette
							if (spa || msaspa)
							{
								int btyp = 0;

								if (string.Compare(tsCmbBeton.Text, "C20/25") == 0)
								{
									btyp = 0;
								}
								else if (string.Compare(tsCmbBeton.Text, "C30/37") == 0)
								{
									btyp = 1;
								}
								if (SPAs == null)
								{
									SPAs = new SPA[1];
									SPAs[SPAs.Length - 1] = new SPA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																(int)Vorsatzschale2[kontIndex].dicke,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																btyp,
																d);
								}
								else
								{
									SPA[] previous = SPAs;

									SPAs = new SPA[previous.Length + 1];
									for (int c = 0; c < previous.Length; c++)
									{
										SPAs[c] = previous[c];
									}

									SPAs[SPAs.Length - 1] = new SPA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																(int)Vorsatzschale2[kontIndex].dicke,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																btyp,
																d);
								}

								if (SPAs[SPAs.Length - 1].length > max_len)
								{
									max_len = SPAs[SPAs.Length - 1].length;
								}

								ankerCoord[d][0] = 5;
								ankerProps[d] = new double[18];
								CalcStabtragAnker(anker[d], ref ankerProps[d], fp_x, fp_y);
							}
							else if (fla || msafla)
							{
								int btyp = 0;

								if (fla15)
								{
									btyp = FLA_TYP.BREITE_15_MM;
								}
								else if (fla2)
								{
									btyp = FLA_TYP.BREITE_2_MM;
								}
								else if (fla3)
								{
									btyp = FLA_TYP.BREITE_3_MM;
								}

								if (FLAs == null)
								{
									FLAs = new FLA[1];
									FLAs[FLAs.Length - 1] = new FLA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																btyp,
																(int)Vorsatzschale2[kontIndex].dicke,
																cmbDaemmschichtDicke.SelectedIndex,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																false,
																d);
								}
								else
								{
									FLA[] previous = FLAs;

									FLAs = new FLA[previous.Length + 1];
									for (int c = 0; c < previous.Length; c++)
									{
										FLAs[c] = previous[c];
									}
									FLAs[FLAs.Length - 1] = new FLA(str,
																spr,
																anker[d],
																fp_x, fp_y,
																btyp,
																(int)Vorsatzschale2[kontIndex].dicke,
																cmbDaemmschichtDicke.SelectedIndex,
																Vorsatzschale2[kontIndex].daemmung,
																sdicke,
																false,
																d);
								}
								if (FLAs[FLAs.Length - 1].length > max_len)
								{
									max_len = FLAs[FLAs.Length - 1].length;
								}
								ankerProps[d] = new double[11];
								CalcFlachAnker(anker[d], ref ankerProps[d], fp_x, fp_y, d);
							}
							break;
						case 8: // Zust. Anker
							// Type 8 objects get no properties row, so their ankerProps entry
							// stays null.
							if (VBAONs == null)
							{
								VBAONs = new VBAON[1];
								VBAONs[VBAONs.Length - 1] = new VBAON(str,
																spr,
																anker[d]);
							}
							else
							{
								VBAON[] previous = VBAONs;

								VBAONs = new VBAON[previous.Length + 1];
								for (int c = 0; c < previous.Length; c++)
								{
									VBAONs[c] = previous[c];
								}

								VBAONs[VBAONs.Length - 1] = new VBAON(str,
																spr,
																anker[d]);
							}
							if (VBAONs[VBAONs.Length - 1].length > max_len)
							{
								max_len = VBAONs[VBAONs.Length - 1].length;
							}
							break;
						case 9: // Andockpunkt
							// Types 9, 11 and 12 are handled in the same way. Any other type is
							// skipped and leaves its ankerProps entry null.
							NewAP(anker[d]);
							break;
						case 11: // Andockpunkt 2
							NewAP(anker[d]);
							break;
						case 12:
							NewAP(anker[d]);
							break;
						default:
							break;
					}
				}

				// changed[c] is matched to the position of an object in the FLA or SPA list, not
				// to its anker row. It is only applied when the list has fewer than four entries.
				if (Vorsatzschale2[kontIndex].transportdreh == TRANSPORTDREH.DEFAULT)
				{
					if (FLAs != null)
					{
						if (FLAs.Length < 4)
						{
							for (int c = 0; c < FLAs.Length; c++)
							{
								if (changed[c])
								{
									FLAs[c].changed = true;
								}
							}
						}
					}

					if (SPAs != null)
					{
						if (SPAs.Length < 4)
						{
							for (int c = 0; c < SPAs.Length; c++)
							{
								if (changed[c])
								{
									SPAs[c].changed = true;
								}
							}
						}
					}
				}

				double[] needles = null;
				double sneedle = 500;
				bool gefunden = false;

				// Diameters are tried in the order 3, 4, 5, 6, and the first FindNeedle call that
				// returns true sets d_Gewaehlt, e.g. success at d = 1 gives 4.
				for (int d = 0; d < 4; d++)
				{
					switch (d)
					{
						case 0:
							gefunden = FindNeedle(FH_RD_3, a_3, e_max_3, a_max_3, 3, ref needles);
							break;
						case 1:
							gefunden = FindNeedle(FH_RD_4, a_4, e_max_4, a_max_4, 3, ref needles);
							break;
						case 2:
							gefunden = FindNeedle(FH_RD_5, a_5, e_max_5, a_max_5, 4, ref needles);
							break;
						case 3:
							gefunden = FindNeedle(FH_RD_6, a_6, e_max_6, a_max_6, 0, ref needles);
							break;
						default:
							break;
					}

					if (gefunden)
					{
						d_Gewaehlt = d + 3;
						break;
					}
				}

				// When no diameter fits, sneedle becomes the largest value in needles times 100;
				// for example, 3.2 gives 320. If needles is still null it stays 500, and after a
				// successful search it also stays 500.
				if( !gefunden)
				{
					if (needles != null)
					{
						Array.Sort(needles);
						sneedle = needles[needles.Length - 1] * 100;
					}

					d_Gewaehlt = double.MaxValue;
				}

				for (int d = 0; d < ankerCoord[ankerCoord.Length - 1].Length; d++)
				{
					// Pins farther than sneedle get flag 0, all others 1. With sneedle 320, a dist
					// of 350 gives 0 and 300 gives 1.
					if (ankerCoord[ankerCoord.Length - 1][d] > sneedle)
					{
						ankerCoord[ankerCoord.Length - 7][d] = 0;
					}
					else
					{
						ankerCoord[ankerCoord.Length - 7][d] = 1;
					}
				}

				// Verbundanker

				if (VBAs == null)
				{
					// The three checks run in order, so the last checked button decides. If none
					// is checked, vtyp stays 0.
					int vtyp = 0;

					if (rdoAnstecknadel.Checked)
					{
						vtyp = NADELTYP.KEINE_VERBUNDANKER;
					}
					if (rdoVerbundbuegel.Checked)
					{
						vtyp = NADELTYP.VERBUNDANKER_BÜGEL;
					}
					if (rdoVerbundnadel.Checked)
					{
						vtyp = NADELTYP.VERBUNDANKER_NADEL;
					}

					VBAs = new VBA[1];
					VBAs[VBAs.Length - 1] = new VBA(str,
												spr,
												anker[anker.Length - 6],
												anker[anker.Length - 5],
												anker[anker.Length - 4],
												anker[anker.Length - 3],
												anker[anker.Length - 2],
												anker[anker.Length - 1],
												Vorsatzschale2[kontIndex].daemmung,
												sdicke,
												vtyp,
												0,
												Vorsatzschale2[kontIndex].nadeld3);
					// A needle that was not found has no length to hand on to the anchors.
					if (VBAs[0].d_Gewaehlt != double.MaxValue && VBAs[0].length > max_len)
					{
						max_len = VBAs[0].length;
					}
				}
				else
				{
					VBA[] previous = VBAs;

					VBAs = new VBA[previous.Length + 1];

					if (VBAs[VBAs.Length].length > max_len)
					{
						max_len = VBAs[VBAs.Length].length;
					}
				}

				// Every FLA, MSA, SPA and VBA object is set to the same longest length. If no
				// lengths were recorded, max_len stays 0 and no lengths change.
				if (max_len != 0)
				{

					if (FLAs != null)
					{
						for (int c = 0; c < FLAs.Length; c++)
						{
							FLAs[c].ChangeLength(max_len);
						}
					}
					if ( MSAs != null)
					{
						for (int c = 0; c < MSAs.Length; c++)
						{
							MSAs[c].ChangeLength(max_len);
						}
					}
					if ( SPAs != null )
					{
						for (int c = 0; c < SPAs.Length; c++)
						{
							SPAs[c].ChangeLength(max_len);
						}
					}
					if ( VBAs != null )
					{
						for (int c = 0; c < VBAs.Length; c++)
						{
							VBAs[c].ChangeLength(max_len);
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends one AP built from the given row, growing APs by one element and keeping earlier
		/// entries in their order.
		/// </summary>
		private void NewAP(double[] anker)
		{
			if (APs == null)
			{
				APs = new AP[1];
				APs[APs.Length - 1] = new AP(str,
											spr,
											anker);
			}
			else
			{
				AP[] previous = APs;

				APs = new AP[previous.Length + 1];
				for (int c = 0; c < previous.Length; c++)
				{
					APs[c] = previous[c];
				}
				APs[APs.Length - 1] = new AP(str,
											spr,
											anker);
			}
		}

		/// <summary>
		/// Reads the newest FLA, so it must be called right after that object is appended. Slots 3
		/// and 4 both receive F_HRd. When error is nonzero, only slot 0 is set, to double.MaxValue,
		/// and the others stay 0 from the fresh array.
		/// </summary>
		private void CalcFlachAnker(double[] anker, ref double[] ankerProps, double fp_X, double fp_Y, int i)
		{
			if (FLAs[FLAs.Length - 1].error == 0)
			{
				ankerProps[0] = 0;
				ankerProps[1] = FLAs[FLAs.Length - 1].blechstaerke;
				ankerProps[2] = FLAs[FLAs.Length - 1].ankerbreite;
				ankerProps[3] = FLAs[FLAs.Length - 1].F_HRd;
				ankerProps[4] = FLAs[FLAs.Length - 1].F_HRd;
				ankerProps[5] = FLAs[FLAs.Length - 1].F_VRd;
				ankerProps[6] = FLAs[FLAs.Length - 1].F_VEd;
				ankerProps[7] = FLAs[FLAs.Length - 1].rod_count;
				ankerProps[8] = FLAs[FLAs.Length - 1].rod_count_zul;
				ankerProps[9] = FLAs[FLAs.Length - 1].rod_length_zul;
				ankerProps[10] = FLAs[FLAs.Length - 1].setztiefe;
			}
			else
			{
				ankerProps[0] = double.MaxValue;
			}
		}

		/// <summary>
		/// Finds the first table entry that carries more than F_VEd within the allowed spacing and
		/// writes sheet width, sheet thickness and spacing into ankerWerte. A value of 99999999 in
		/// slot 0 marks that nothing was found.
		/// </summary>
		private void CalcFlachAnkerMinimal(double F_VEd, double dist, ref double[] ankerWerte)
		{
			double aWert = 0.0;
			double[,,] fla_daemmung;
			int q = 0;
			int l = 0;
			bool gefunden = false;

			// The thickness is cast to int before the switch, so 9.6 selects the 90 table. Values
			// outside 7 to 12 fall back to the 70 table.
			switch ((int)Vorsatzschale2[kontIndex].dicke)
			{
				case 7:
					fla_daemmung = fla_schalendicke70;
					break;
				case 8:
					fla_daemmung = fla_schalendicke80;
					break;
				case 9:
					fla_daemmung = fla_schalendicke90;
					break;
				case 10:
					fla_daemmung = fla_schalendicke100;
					break;
				case 11:
					fla_daemmung = fla_schalendicke110;
					break;
				case 12:
					fla_daemmung = fla_schalendicke120;
					break;
				default:
					fla_daemmung = fla_schalendicke70;
					break;
			}

			double[] h = new double[3];
			// A distance of 0 means the largest allowed spacing among the three sheet sizes for
			// this insulation thickness, in cm like dist.
			if (dist == 0)
			{
				// Example: spacings of 0.4, 0.5 and 0.6 give dist = 60 after sorting.
				h[0] = maxAbstand[0, cmbDaemmschichtDicke.SelectedIndex];
				h[1] = maxAbstand[1, cmbDaemmschichtDicke.SelectedIndex];
				h[2] = maxAbstand[2, cmbDaemmschichtDicke.SelectedIndex];

				Array.Sort(h);
				dist = h[2] * 100;
			}

			// Lengths are searched in ascending index. The first length where any sheet size
			// carries more than F_VEd within the allowed spacing is chosen, with the first such
			// sheet size.
			for (l = 0; l < 9; l++)
			{
				for (q = 0; q < 3; q++)
				{
					aWert = fla_daemmung[l, q, cmbDaemmschichtDicke.SelectedIndex];
					if ( aWert > F_VEd && dist <= maxAbstand[q, cmbDaemmschichtDicke.SelectedIndex] * 100 )
					{
						gefunden = true;
						break;
					}
				}
				// When the inner loop runs through without a match, q ends at 3, and this resets
				// it to 2 so it stays a valid index.
				if (q >= 3)
				{
					q = q - 1;
				}
				if (gefunden)
				{
					break;
				}
			}
			if (gefunden)
			{
				// l selects the sheet width, and q selects the sheet thickness and the spacing
				// from the same maxAbstand column used in the search.
				if (ankerWerte != null)
				{
					ankerWerte[0] = blechBreite[l];
					ankerWerte[1] = blechStaerke[q];
					ankerWerte[2] = maxAbstand[q, cmbDaemmschichtDicke.SelectedIndex];
				}
			}
			else
			{
				ankerWerte[0] = 99999999;
			}
		}

		/// <summary>
		/// Reads the newest MSA, so it must be called right after that object is appended. On error
		/// only slot 0 is set, to double.MaxValue.
		/// </summary>
		private void CalcManschettenAnker(double[] anker, ref double[] ankerProps, double fp_X, double fp_Y, int i)
		{
			if (MSAs[MSAs.Length - 1].error == 0)
			{
				ankerProps[0] = 0;
				ankerProps[1] = MSAs[MSAs.Length - 1].durchmesser;
				ankerProps[2] = MSAs[MSAs.Length - 1].F_VRd;
				ankerProps[3] = MSAs[MSAs.Length - 1].F_VEd;
				ankerProps[4] = MSAs[MSAs.Length - 1].F_HDEd;
			}
			else
			{
				ankerProps[0] = double.MaxValue;
			}
			
		}

		/// <summary>
		/// Picks the first table row whose value for the current insulation index exceeds F_VEd and
		/// returns d at that row. 99999999 means no row qualifies. The table is chosen by thickness
		/// with the same fallback as CalcFlachAnkerMinimal.
		/// </summary>
		private void CalcManschettenAnkerMinimal(double F_VEd, ref double ankerWert)
		{
			double[,] msa_daemmung;
			int l = 0;

			switch ((int)Vorsatzschale2[kontIndex].dicke)
			{
				case 7:
					msa_daemmung = msa_schalendicke70;
					break;
				case 8:
					msa_daemmung = msa_schalendicke80;
					break;
				case 9:
					msa_daemmung = msa_schalendicke90;
					break;
				case 10:
					msa_daemmung = msa_schalendicke100;
					break;
				case 11:
					msa_daemmung = msa_schalendicke110;
					break;
				case 12:
					msa_daemmung = msa_schalendicke120;
					break;
				default:
					msa_daemmung = msa_schalendicke70;
					break;
			}

			bool gefunden = false;
			l = 0;
			// The loop runs over as many rows as d has entries and stops at the first match, so
			// the smallest qualifying index wins.
			for (l = 0; l < d.Length; l++)
			{
				if( msa_daemmung[l, cmbDaemmschichtDicke.SelectedIndex] > F_VEd )
				{
					gefunden = true;
					break;
				}
			}
			if( gefunden )
			{
				ankerWert = d[l];
			}
			else
			{
				ankerWert = 99999999;
			}
		}
	}
}

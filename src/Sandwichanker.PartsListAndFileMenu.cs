/*
 * Turns the placed anchors of four kinds into parts lists, handles edits of the cmbNadelraster
 * box, and carries out the form's file menu steps. ArtNr reads the FLAs, MSAs, SPAs and VBAs
 * fields and fills four parallel arrays per kind through ref parameters: article number, quantity,
 * description text, and a width or diameter that forms the row key together with the article
 * number. The two cmbNadelraster handlers keep the raster value between 45 and 105.
 * SelectedIndexChanged stores that value in the current facing contour and recalculates once the
 * form is in its calculated state. NewProject, SaveFile, SaveFileAs, AutoSave and AutoSaveLoad
 * share the saved and action fields and the save dialog, whose remembered FileName decides whether
 * a save asks for a path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sandwichanker {
    public partial class Sandwichanker : System.Windows.Forms.Form {

        #region //start gestion liste directe
        /// <summary>
        /// Merges anchors into one row per key, one kind after another. Each pass grows the arrays
        /// by a spare slot, searches the earlier rows for a match, and either bumps that row's
        /// quantity or fills the spare slot, then trims the spare slot if it stayed empty. Example:
        /// FLAs with A/100, B/120, A/100 as article number and width. Pass 1 creates row A with
        /// quantity 1. Pass 2 grows to 2 slots, finds no match and fills B. Pass 3 grows to 3,
        /// matches row 0 so its quantity becomes 2, and trims back to [A, B] with quantities [2,
        /// 1].
        /// </summary>
        private void ArtNr(ref string[] FLA_art_nrs, ref int[] FLA_art_nrs_anz, ref string[] FLA_daten, ref double[] FLA_b, ref string[] MSA_art_nrs, ref int[] MSA_art_nrs_anz, ref string[] MSA_daten, ref double[] MSA_d, ref string[] SPA_art_nrs, ref int[] SPA_art_nrs_anz, ref string[] SPA_daten, ref double[] SPA_df, ref string[] VBA_art_nrs, ref int[] VBA_art_nrs_anz, ref string[] VBA_daten, ref double[] VBA_d) {

			//--- FLA
			if (FLAs != null){
				// At the start of each pass, an array is either null and gets one empty slot, or
				// its last slot is filled and it is copied into an array one slot longer. Either
				// way, the new empty last slot is where a new row may go.
				for (int i = 0; i < FLAs.Length; i++){
					//erster Durchlauf
					if (FLA_art_nrs == null){
						FLA_art_nrs = new string[1];
					}else if (FLA_art_nrs[FLA_art_nrs.Length-1] != null){
						string[] temp = new string[FLA_art_nrs.Length]; 
						Array.Copy(FLA_art_nrs, temp, temp.Length);
						FLA_art_nrs = new string[temp.Length + 1];
						Array.Copy(temp, FLA_art_nrs, temp.Length);
					}
					if (FLA_art_nrs_anz == null){
						FLA_art_nrs_anz = new int[1];
					}else if (FLA_art_nrs_anz[FLA_art_nrs_anz.Length-1] != 0){
						int[] temp = new int[FLA_art_nrs_anz.Length]; 
						Array.Copy(FLA_art_nrs_anz, temp, temp.Length);
						FLA_art_nrs_anz = new int[temp.Length + 1];
						Array.Copy(temp, FLA_art_nrs_anz, temp.Length);
					}
					if (FLA_daten == null){
						FLA_daten = new string[1];
					}else if (FLA_daten[FLA_daten.Length-1] != null){
						string[] temp = new string[FLA_daten.Length]; 
						Array.Copy(FLA_daten, temp, temp.Length);
						FLA_daten = new string[temp.Length + 1];
						Array.Copy(temp, FLA_daten, temp.Length);
					}
					if (FLA_b == null){
						FLA_b = new double[1];
					}else if (FLA_b[FLA_b.Length-1] != 0){
						double[] temp = new double[FLA_b.Length]; 
						Array.Copy(FLA_b, temp, temp.Length);
						FLA_b = new double[temp.Length + 1];
						Array.Copy(temp, FLA_b, temp.Length);
					}
					
					// With more than one slot, every slot but the last is an existing row. A row
					// matches only when both the article number and the width equal this anchor's,
					// so one article number at two widths gives two rows.
					if (FLA_art_nrs.Length > 1){
						bool vergleich = false;
						for (int j = 0; j < FLA_art_nrs.Length-1; j++){
							if ((string.Compare(FLA_art_nrs[j], FLAs[i].art_nr) == 0) && (FLA_b[j] == FLAs[i].ankerbreite)){
								FLA_art_nrs_anz[j]++;
								vergleich = true;
								break;
							}
						}
						// No row matched, so the spare slot becomes a new row with quantity 1.
						if (vergleich == false){
							FLA_art_nrs[FLA_art_nrs.Length-1] = FLAs[i].art_nr;
							FLA_art_nrs_anz[FLA_art_nrs_anz.Length-1] = 1;
							FLA_daten[FLA_daten.Length-1] = str[432][spr] + " " + FLAs[i].blechstaerke + str[433][spr] + " " + FLAs[i].ankerbreite + str[434][spr] + " " + FLAs[i].setztiefe;
							FLA_b[FLA_b.Length-1] = FLAs[i].ankerbreite;
						}
					}else{
						// A single slot means there are no rows yet, so it is filled without a
						// search. Its description uses str entries 435 to 437 rather than the 432
						// to 434 used above.
						FLA_art_nrs[FLA_art_nrs.Length-1] = FLAs[i].art_nr;
						FLA_art_nrs_anz[FLA_art_nrs_anz.Length-1] = 1;
						FLA_daten[FLA_daten.Length-1] = str[435][spr] + " " + FLAs[i].blechstaerke + str[436][spr] + " " + FLAs[i].ankerbreite + str[437][spr] + " " + FLAs[i].setztiefe;
						FLA_b[FLA_b.Length-1] = FLAs[i].ankerbreite;
					}
					// When a match was found, the spare slot is still null or zero, so each array
					// is cut back by one. After this step the last slot is filled again, which the
					// next pass's growth check relies on.
					if (FLA_art_nrs[FLA_art_nrs.Length-1] == null){
						string[] temp = new string[FLA_art_nrs.Length-1]; 
						Array.Copy(FLA_art_nrs, temp, temp.Length);
						FLA_art_nrs = new string[temp.Length];
						Array.Copy(temp, FLA_art_nrs, temp.Length);
					}
					if (FLA_art_nrs_anz[FLA_art_nrs_anz.Length-1] == 0){
						int[] temp = new int[FLA_art_nrs_anz.Length-1]; 
						Array.Copy(FLA_art_nrs_anz, temp, temp.Length);
						FLA_art_nrs_anz = new int[temp.Length];
						Array.Copy(temp, FLA_art_nrs_anz, temp.Length);
					}
					if (FLA_daten[FLA_daten.Length-1] == null){
						string[] temp = new string[FLA_daten.Length-1]; 
						Array.Copy(FLA_daten, temp, temp.Length);
						FLA_daten = new string[temp.Length];
						Array.Copy(temp, FLA_daten, temp.Length);
					}
					if (FLA_b[FLA_b.Length-1] == 0){
						double[] temp = new double[FLA_b.Length-1]; 
						Array.Copy(FLA_b, temp, temp.Length);
						FLA_b = new double[temp.Length];
						Array.Copy(temp, FLA_b, temp.Length);
					}
				}
			}

			//--- MSA
			if (MSAs != null){
				// Same grow, match, fill and trim steps as for FLAs, with durchmesser as the
				// second key, stored in MSA_d, and length in the description.
				for (int i = 0; i < MSAs.Length; i++){
					//erster Durchlauf
					if (MSA_art_nrs == null){
						MSA_art_nrs = new string[1];
					}else if (MSA_art_nrs[MSA_art_nrs.Length-1] != null){
						string[] temp = new string[MSA_art_nrs.Length]; 
						Array.Copy(MSA_art_nrs, temp, temp.Length);
						MSA_art_nrs = new string[temp.Length + 1];
						Array.Copy(temp, MSA_art_nrs, temp.Length);
					}
					if (MSA_art_nrs_anz == null){
						MSA_art_nrs_anz = new int[1];
					}else if (MSA_art_nrs_anz[MSA_art_nrs_anz.Length-1] != 0){
						int[] temp = new int[MSA_art_nrs_anz.Length]; 
						Array.Copy(MSA_art_nrs_anz, temp, temp.Length);
						MSA_art_nrs_anz = new int[temp.Length + 1];
						Array.Copy(temp, MSA_art_nrs_anz, temp.Length);
					}
					if (MSA_daten == null){
						MSA_daten = new string[1];
					}else if (MSA_daten[MSA_daten.Length-1] != null){
						string[] temp = new string[MSA_daten.Length]; 
						Array.Copy(MSA_daten, temp, temp.Length);
						MSA_daten = new string[temp.Length + 1];
						Array.Copy(temp, MSA_daten, temp.Length);
					}
					if (MSA_d == null){
						MSA_d = new double[1];
					}else if (MSA_d[MSA_d.Length-1] != 0){
						double[] temp = new double[MSA_d.Length]; 
						Array.Copy(MSA_d, temp, temp.Length);
						MSA_d = new double[temp.Length + 1];
						Array.Copy(temp, MSA_d, temp.Length);
					}
					
					if (MSA_art_nrs.Length > 1){
						bool vergleich = false;
						for (int j = 0; j < MSA_art_nrs.Length-1; j++){
							if ((string.Compare(MSA_art_nrs[j], MSAs[i].art_nr) == 0) && (MSA_d[j] == MSAs[i].durchmesser)){
								MSA_art_nrs_anz[j]++;
								vergleich = true;
								break;
							}
						}
						if (vergleich == false){
							MSA_art_nrs[MSA_art_nrs.Length-1] = MSAs[i].art_nr;
							MSA_art_nrs_anz[MSA_art_nrs_anz.Length-1] = 1;
							MSA_daten[MSA_daten.Length-1] = str[438][spr] + " " + MSAs[i].durchmesser + str[439][spr] + " " + MSAs[i].length;
							MSA_d[MSA_d.Length-1] = MSAs[i].durchmesser;
						}
					}else{
						MSA_art_nrs[MSA_art_nrs.Length-1] = MSAs[i].art_nr;
						MSA_art_nrs_anz[MSA_art_nrs_anz.Length-1] = 1;
						MSA_daten[MSA_daten.Length-1] = str[440][spr] + " " + MSAs[i].durchmesser + str[441][spr] + " " + MSAs[i].length;
						MSA_d[MSA_d.Length-1] = MSAs[i].durchmesser;
					}
					if (MSA_art_nrs[MSA_art_nrs.Length-1] == null){
						string[] temp = new string[MSA_art_nrs.Length-1]; 
						Array.Copy(MSA_art_nrs, temp, temp.Length);
						MSA_art_nrs = new string[temp.Length];
						Array.Copy(temp, MSA_art_nrs, temp.Length);
					}
					if (MSA_art_nrs_anz[MSA_art_nrs_anz.Length-1] == 0){
						int[] temp = new int[MSA_art_nrs_anz.Length-1]; 
						Array.Copy(MSA_art_nrs_anz, temp, temp.Length);
						MSA_art_nrs_anz = new int[temp.Length];
						Array.Copy(temp, MSA_art_nrs_anz, temp.Length);
					}
					if (MSA_daten[MSA_daten.Length-1] == null){
						string[] temp = new string[MSA_daten.Length-1]; 
						Array.Copy(MSA_daten, temp, temp.Length);
						MSA_daten = new string[temp.Length];
						Array.Copy(temp, MSA_daten, temp.Length);
					}
					if (MSA_d[MSA_d.Length-1] == 0){
						double[] temp = new double[MSA_d.Length-1]; 
						Array.Copy(MSA_d, temp, temp.Length);
						MSA_d = new double[temp.Length];
						Array.Copy(temp, MSA_d, temp.Length);
					}
				}
			}

			//--- SPA
			if (SPAs != null){
				// Same steps again, but rows match on the article number alone, with no diameter
				// check.
				for (int i=0; i<SPAs.Length; i++){
					//erster Durchlauf
					if (SPA_art_nrs == null){
						SPA_art_nrs = new string[1];
					}else if (SPA_art_nrs[SPA_art_nrs.Length-1] != null){
						string[] temp = new string[SPA_art_nrs.Length]; 
						Array.Copy(SPA_art_nrs, temp, temp.Length);
						SPA_art_nrs = new string[temp.Length + 1];
						Array.Copy(temp, SPA_art_nrs, temp.Length);
					}
					if (SPA_art_nrs_anz == null){
						SPA_art_nrs_anz = new int[1];
					}else if (SPA_art_nrs_anz[SPA_art_nrs_anz.Length-1] != 0){
						int[] temp = new int[SPA_art_nrs_anz.Length]; 
						Array.Copy(SPA_art_nrs_anz, temp, temp.Length);
						SPA_art_nrs_anz = new int[temp.Length + 1];
						Array.Copy(temp, SPA_art_nrs_anz, temp.Length);
					}
					if (SPA_daten == null){
						SPA_daten = new string[1];
					}else if (SPA_daten[SPA_daten.Length-1] != null){
						string[] temp = new string[SPA_daten.Length]; 
						Array.Copy(SPA_daten, temp, temp.Length);
						SPA_daten = new string[temp.Length + 1];
						Array.Copy(temp, SPA_daten, temp.Length);
					}
					if (SPA_df == null){
						SPA_df = new double[1];
					}else if (SPA_df[SPA_df.Length-1] != 0){
						double[] temp = new double[SPA_df.Length]; 
						Array.Copy(SPA_df, temp, temp.Length);
						SPA_df = new double[temp.Length + 1];
						Array.Copy(temp, SPA_df, temp.Length);
					}
					
					if (SPA_art_nrs.Length > 1){
						bool vergleich = false;
						for (int j = 0; j < SPA_art_nrs.Length-1; j++){
							if (string.Compare(SPA_art_nrs[j], SPAs[i].art_nr) == 0) {
								// Quantities grow by each element's factor rather than by one. For
								// example, factors 2 and 3 on one article number give a single row
								// with 5.
								SPA_art_nrs_anz[j] += SPAs[i].factor;
								vergleich = true;
								break;
							}
						}
						if (vergleich == false){
							SPA_art_nrs[SPA_art_nrs.Length-1] = SPAs[i].art_nr;
							SPA_art_nrs_anz[SPA_art_nrs_anz.Length-1] = SPAs[i].factor;
							SPA_daten[SPA_daten.Length-1] = str[442][spr] + " " + SPAs[i].d + str[443][spr] + " " + SPAs[i].length;
							SPA_df[SPA_df.Length-1] = SPAs[i].d;
						}
					}else{
						SPA_art_nrs[SPA_art_nrs.Length-1] = SPAs[i].art_nr;
						SPA_art_nrs_anz[SPA_art_nrs_anz.Length-1] = SPAs[i].factor;
						SPA_daten[SPA_daten.Length-1] = str[444][spr] + " " + SPAs[i].d + str[445][spr] + " " + SPAs[i].length;
						SPA_df[SPA_df.Length-1] = SPAs[i].d;
					}
					if (SPA_art_nrs[SPA_art_nrs.Length-1]==null){
						string[] temp = new string[SPA_art_nrs.Length-1]; 
						Array.Copy(SPA_art_nrs, temp, temp.Length);
						SPA_art_nrs = new string[temp.Length];
						Array.Copy(temp, SPA_art_nrs, temp.Length);
					}
					if (SPA_art_nrs_anz[SPA_art_nrs_anz.Length-1]==0){
						int[] temp = new int[SPA_art_nrs_anz.Length-1]; 
						Array.Copy(SPA_art_nrs_anz, temp, temp.Length);
						SPA_art_nrs_anz = new int[temp.Length];
						Array.Copy(temp, SPA_art_nrs_anz, temp.Length);
					}
					if (SPA_daten[SPA_daten.Length-1]==null){
						string[] temp = new string[SPA_daten.Length-1]; 
						Array.Copy(SPA_daten, temp, temp.Length);
						SPA_daten = new string[temp.Length];
						Array.Copy(temp, SPA_daten, temp.Length);
					}
					if (SPA_df[SPA_df.Length-1]==0){
						double[] temp = new double[SPA_df.Length-1]; 
						Array.Copy(SPA_df, temp, temp.Length);
						SPA_df = new double[temp.Length];
						Array.Copy(temp, SPA_df, temp.Length);
					}
				}
			}

			//--- VBA
			if (VBAs != null){
				for (int i=0; i<VBAs.Length; i++){
					// typ stays an empty string for any type other than 1, 2 or 3 and is inserted
					// into the description text as is.
					string typ = "";
					switch (VBAs[i].type){
						case 1: typ = str[446][spr]; break;
						case 2: typ = str[447][spr]; break;
						case 3: typ = str[448][spr]; break;
					}
					
					//erster Durchlauf
					if (VBA_art_nrs == null){
						VBA_art_nrs = new string[1];
					}else if (VBA_art_nrs[VBA_art_nrs.Length-1] != null){
						string[] temp = new string[VBA_art_nrs.Length]; 
						Array.Copy(VBA_art_nrs, temp, temp.Length);
						VBA_art_nrs = new string[temp.Length + 1];
						Array.Copy(temp, VBA_art_nrs, temp.Length);
					}
					if (VBA_art_nrs_anz == null){
						VBA_art_nrs_anz = new int[1];
					}else if (VBA_art_nrs_anz[VBA_art_nrs_anz.Length-1] != 0){
						int[] temp = new int[VBA_art_nrs_anz.Length]; 
						Array.Copy(VBA_art_nrs_anz, temp, temp.Length);
						VBA_art_nrs_anz = new int[temp.Length + 1];
						Array.Copy(temp, VBA_art_nrs_anz, temp.Length);
					}
					if (VBA_daten == null){
						VBA_daten = new string[1];
					}else if (VBA_daten[VBA_daten.Length-1] != null){
						string[] temp = new string[VBA_daten.Length]; 
						Array.Copy(VBA_daten, temp, temp.Length);
						VBA_daten = new string[temp.Length + 1];
						Array.Copy(temp, VBA_daten, temp.Length);
					}
					if (VBA_d == null){
						VBA_d = new double[1];
					}else if (VBA_d[VBA_d.Length-1] != 0){
						double[] temp = new double[VBA_d.Length]; 
						Array.Copy(VBA_d, temp, temp.Length);
						VBA_d = new double[temp.Length + 1];
						Array.Copy(temp, VBA_d, temp.Length);
					}
					
					if (VBA_art_nrs.Length > 1){
						bool vergleich = false;
						for (int j = 0; j < VBA_art_nrs.Length-1; j++){
							if ((string.Compare(VBA_art_nrs[j], VBAs[i].art_nr) == 0) && (VBA_d[j] == VBAs[i].d)){
								// A matching row grows by the length of xVerbAnker, so one element
								// counts as many parts as it has entries there. For example, two
								// elements with 4 and 6 entries on the same article number and d
								// give one row with 10.
								VBA_art_nrs_anz[j] += VBAs[i].xVerbAnker.Length;
								vergleich = true;
								break;
							}
						}
						if (vergleich == false){
							VBA_art_nrs[VBA_art_nrs.Length-1] = VBAs[i].art_nr;
							VBA_art_nrs_anz[VBA_art_nrs_anz.Length-1] = VBAs[i].xVerbAnker.Length;
							VBA_daten[VBA_daten.Length-1] = str[449][spr] + typ + str[450][spr] + " " + VBAs[i].d;
							VBA_d[VBA_d.Length-1] = VBAs[i].d;
						}
					}else{
						VBA_art_nrs[VBA_art_nrs.Length-1] = VBAs[i].art_nr;
						VBA_art_nrs_anz[VBA_art_nrs_anz.Length-1] = VBAs[i].xVerbAnker.Length;
						VBA_daten[VBA_daten.Length-1] = str[451][spr] + typ + str[452][spr] + " " + VBAs[i].d;
						VBA_d[VBA_d.Length-1] = VBAs[i].d;
					}
					if (VBA_art_nrs[VBA_art_nrs.Length-1] == null){
						string[] temp = new string[VBA_art_nrs.Length-1]; 
						Array.Copy(VBA_art_nrs, temp, temp.Length);
						VBA_art_nrs = new string[temp.Length];
						Array.Copy(temp, VBA_art_nrs, temp.Length);
					}
					if (VBA_art_nrs_anz[VBA_art_nrs_anz.Length-1] == 0){
						int[] temp = new int[VBA_art_nrs_anz.Length-1]; 
						Array.Copy(VBA_art_nrs_anz, temp, temp.Length);
						VBA_art_nrs_anz = new int[temp.Length];
						Array.Copy(temp, VBA_art_nrs_anz, temp.Length);
					}
					if (VBA_daten[VBA_daten.Length-1] == null){
						string[] temp = new string[VBA_daten.Length-1]; 
						Array.Copy(VBA_daten, temp, temp.Length);
						VBA_daten = new string[temp.Length];
						Array.Copy(temp, VBA_daten, temp.Length);
					}
					if (VBA_d[VBA_d.Length-1] == 0){
						double[] temp = new double[VBA_d.Length-1]; 
						Array.Copy(VBA_d, temp, temp.Length);
						VBA_d = new double[temp.Length];
						Array.Copy(temp, VBA_d, temp.Length);
					}
				}
			}
		}
        #endregion //end gestion liste directe
        #region //start cmbNadelraster_KeyPress
		private void cmbNadelraster_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e){
			//'cause a TextChanged would call this method at each key stroke !!
			cmbNadelraster.Text = TextSanityCheck(cmbNadelraster.Text);
			try{
				if (cmbNadelraster.Text.Length != 0){			// >0 bei delete!
					// ToInt32 throws on non-numeric or out-of-range text, which lands in the catch
					// and shows the error box.
					int raster = System.Convert.ToInt32(cmbNadelraster.Text);
					// Out-of-range values are corrected by selecting the last item above 105 or
					// the first item below 45. When that changes the index, SelectedIndexChanged
					// runs and stores the value.
					if (raster > 105){
						raster = 105;
						cmbNadelraster.SelectedIndex = cmbNadelraster.Items.Count - 1;
					}else if (raster < 45){
						raster = 45;
						cmbNadelraster.SelectedIndex = 0;						
					}
				}
			}catch{
				MessageBox.Show(str[453][spr], str[454][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        #endregion //end cmbNadelraster_KeyPress
        #region //start cmbNadelraster_SelectedIndexChanged
		/// <summary>
		/// Runs when an item is picked from the list or when the index is set from code, as the
		/// KeyPress handler does. Example: text "120" gives 105 and the box then shows "105", and
		/// "30" gives 45.
		/// </summary>
		private void cmbNadelraster_SelectedIndexChanged(object sender, System.EventArgs e){
			cmbNadelraster.Text = TextSanityCheck(cmbNadelraster.Text);
			double raster = System.Convert.ToInt32(cmbNadelraster.Text);				// Auswahl aus Dropdown-Liste oder 'neuer' eingegebener Wert)
			if (raster > 105){
				raster = 105;
				cmbNadelraster.Text = raster.ToString();				// nicht obligatorisch, da Check bei KeyPress bereits durchgeführt wird (wenn > 105 gesetzt wird, wird der Text der letzten Eingabe angezeigt -> 'Empfindlichkeit' der Maus wird ausgeglichen)
			}else if (raster < 45){
				raster = 45;
				cmbNadelraster.Text = raster.ToString();
			}
			// Both the form's raster and the raster of the contour at kontIndex take the value.
			// The recalculation runs only when action is actions.berechnet; in any other state the
			// value is just stored.
			this.raster = raster;
			Vorsatzschale2[kontIndex].raster = raster;
			if (action == actions.berechnet){
				Berechnung();
			}
		}
        #endregion //end cmbNadelraster_SelectedIndexChanged
        #region //start Datei
		/// <summary>
		/// Replaces the current project with an empty one after a Yes/No/Cancel question. No
		/// discards the current project, Yes saves it first, and Cancel changes nothing. Both
		/// non-cancel branches rebuild one facing and one load-bearing contour, then clear the
		/// anchors and reset the state fields.
		/// </summary>
		public void NewProject(){
			DialogResult dialogResult = MessageBox.Show(str[455][spr], str[669][spr], MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			if (dialogResult == DialogResult.No){	// nicht speichern
				SetTitle("Neues Projekt");
				
				//Dispose der Konturen					vor allem wegen Grafiken
				for (int i=0; i<Vorsatzschale2.Length; i++){
					if (Vorsatzschale2[i] != null) Vorsatzschale2[i].Delete();
				}
				for (int i=0; i<Tragschale2.Length; i++){
					if (Tragschale2[i] != null) Tragschale2[i].Delete();
				}
				// Both contour arrays restart with a single slot, and kontIndex and kontIndexGes
				// point back at slot 0.
				Vorsatzschale2 = new Kontur2[1];
				Tragschale2 = new Kontur2[1];
				kontIndex = 0;
				kontIndexGes = 0;
				// In this branch both layers are built from the ...Std defaults, the current
				// raster, and panel1's size.
				Vorsatzschale2[0] = new Kontur2(str, spr, vorsDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
				Tragschale2[0] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
				panel1_TriggerPaintEvent();
				txtAufstSachbearbeiter.Text = null;
				txtAufstOrt.Text	   		= null;
				// The position list restarts with a single entry, "1", selected.
				cmbPosition.Items.Clear();
				cmbPosition.Items.AddRange(new object[] {"1"});
				cmbPosition.SelectedIndex = 0;
			}else if (dialogResult == DialogResult.Yes){	// speichern
				// SaveFile may open a dialog. If that dialog is cancelled or the save fails, the
				// project stays as it is.
				SaveFile();
				// saved decides whether the old project is dropped. If it is still false after
				// SaveFile, the method returns before anything is reset.
				if (!saved) return;
				SetTitle("Neues Projekt");
				
				for (int i=0; i<Vorsatzschale2.Length; i++){
					if (Vorsatzschale2[i] != null) Vorsatzschale2[i].Delete();
				}
				for (int i=0; i<Tragschale2.Length; i++){
					if (Tragschale2[i] != null) Tragschale2[i].Delete();
				}
				Vorsatzschale2 = new Kontur2[1];
				Tragschale2 = new Kontur2[1];
				kontIndex = 0;
				kontIndexGes = 0;
				// In the save branch, the new facing layer takes its thickness from the
				// layer-thickness box instead of the defaults.
				Vorsatzschale2[0] = new Kontur2(str, spr, Convert.ToDouble(TextSanityCheck(tsCmbSchichtdicke.Text)), panel1.Size);
				// The load-bearing layer is built as in the No branch, from the ...Std defaults.
				Tragschale2[0] = new Kontur2(str, spr, tragDickeStd, dichteStd, daemmDickeStd, raster, ergaenzungsnachweisStd, panel1.Size);
				panel1_TriggerPaintEvent();
				txtAufstSachbearbeiter.Text = null;
				txtAufstOrt.Text	   		= null;
				cmbPosition.Items.Clear();
				cmbPosition.Items.AddRange(new object[] {"1"});
				cmbPosition.SelectedIndex = 0;
			}else if (dialogResult == DialogResult.Cancel){	// Cancel
				return;
			}
			// Both non-cancel branches reach this point. Every anchor array is dropped, which
			// ArtNr treats as no anchors of that kind. The new facing contour's anchors are
			// removed, the first tab is shown, and the workflow restarts at n_kont_poly.
			VBAs = null;
			MSAs = null;
			SPAs = null;
			FLAs = null;
			APs = null;
			VBAONs = null;
			VBAONKs = null;
			Vorsatzschale2[kontIndex].DelAnchors();
			tabControl1.SelectedIndex = 0;
			action = actions.n_kont_poly;
			// saved is reset last, so the fresh project counts as unsaved even right after a
			// successful save of the old one.
			saved = false;
		}
		
		public void SaveFileAs(){
			// Writes only when the user confirms the dialog; Cancel writes nothing.
			if(saveFileDialog.ShowDialog() == DialogResult.OK){
				WriteFile(saveFileDialog.FileName, false);
			}
		}
		
		public void SaveFile(){
			// The dialog object keeps its FileName once a path has been confirmed, so later saves
			// overwrite that file without asking. With an empty name it falls back to Save As.
			if (saveFileDialog.FileName.Length != 0){
				WriteFile(saveFileDialog.FileName, false);
			}else{
				SaveFileAs();
			}
		}

		public void AutoSave(){
			// The autosave lives in a fixed folder under the user's ApplicationData folder, with
			// the file name taken from a str entry.
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BGW_Sandwichanker\";
			string file = str[456][spr];
			try{
				//Verzeichnis anlegen
				if (!System.IO.Directory.Exists(path)){
					System.IO.Directory.CreateDirectory(path);	//erstellt den 'path'-Order und alle FUR 'path' foerderlichen Directories
				}
				//speichern
				actions progressStatus = this.action;
				bool savedStatus = this.saved;
				WriteFile(path+file, true);
				this.action = progressStatus;
				this.saved = savedStatus;
			}catch(Exception e){
				MessageBox.Show(e.ToString(), str[457][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// When the autosave folder and file both exist, asks whether to load them. Yes opens that
		/// file and then runs Save As at once so the restored project is written to a path the user
		/// chooses. Cancelling that dialog leaves the loaded project in memory but unwritten.
		/// </summary>
		public void AutoSaveLoad(){
			string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\BGW_Sandwichanker\";
			string file = str[458][spr];
			try{
				//gibt es Datei → laden
				if (System.IO.Directory.Exists(path) && System.IO.File.Exists(path+file)){
					// No leaves both the current project and the autosave file untouched.
					DialogResult dialogResult = MessageBox.Show(str[459][spr], str[669][spr], MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if (dialogResult == DialogResult.Yes){
						OpenFile(path+file);
						SaveFileAs();
					}
				}
			}catch(Exception e){
				// Errors from opening or saving are reported in a message box with the full
				// exception text.
				MessageBox.Show(e.ToString(), str[460][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        #endregion //end Datei
    }
}

/*
 * Paints and drives the drawing panel of the main form. The Paint handler draws the other layer of
 * the current position in grey, then shows one of two views: the active layer with the running
 * tool's markers, centroid and dimensions, or, after a calculation on the facing layer, the
 * results view from PaintAnchors. All mouse events pass through MausAktion, which stores the
 * pointer in content coordinates and the state of each button, then hands both layers to Control.
 * A button release re-measures the dimension lines and marks the work as unsaved. The coordinate
 * grid edits segment lengths, the toolbar buttons switch tools through SetAction, and selecting a
 * tab moves the panel and toolbar onto that tab. All of these share kontIndex, tragschale, action,
 * mPos and saved.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sandwichanker
{
    public partial class Sandwichanker
    {
        #region Zeichnen

        /// <summary>
        /// Draws the current position: the other layer in grey behind, the active layer with its
        /// openings, reinforcements, markers of the running tool, centroid and dimensions, and
        /// after a calculation the anchors, needles, their dimensions and the result table.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Both layers of the current position must exist before anything is drawn. The mouse
            // handlers apply the same rule.
            if (Vorsatzschale2 == null || Vorsatzschale2[kontIndex] == null || Tragschale2[kontIndex] == null) return;

            Graphics g = e.Graphics;
            // schale is the layer being edited. schale2 is the other layer of the same position,
            // chosen by tragschale.
            Kontur2 schale = AktiveSchicht();
            Kontur2 schale2 = tragschale ? Vorsatzschale2[kontIndex] : Tragschale2[kontIndex];
            int xTrans = panel1.AutoScrollPosition.X;
            int yTrans = panel1.AutoScrollPosition.Y;
            // AutoScrollPosition is zero or negative when the panel is scrolled, so this
            // translation lets all drawing use content coordinates. MausAktion subtracts the same
            // offset from the mouse position. Example: with the panel scrolled 100 px to the
            // right, X is -100, and a click at e.X = 50 becomes mPos.X = 150.
            g.TranslateTransform(xTrans, yTrans);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            Pen pen = new Pen(Color.Black, 1);
            Pen redPen = new Pen(Color.Red, 1);
            Pen bluePen = new Pen(Color.Blue, 2);
            SolidBrush brush = new SolidBrush(Color.Black);
            SolidBrush whiteBrush = new SolidBrush(Color.White);

            // The other layer is painted first and in grey, so the active layer is drawn on top of
            // it.
            if (schale2.draw != null)
                schale2.draw.DrawKontur(ref g, new Pen(Color.DarkGray, 1), new Pen(Color.DarkGray, 1), new SolidBrush(Color.FromArgb(235, 235, 235)));

            // The results view replaces the editing view only after a calculation or while the
            // fixed anchor is being moved. It also requires the facing layer to be the active one
            // and anchor dimensions to exist. The return skips the tool markers and centroid.
            if ((action == actions.berechnet || action == actions.festanker_verschieben) && schale == Vorsatzschale2[kontIndex] && schale.dimensionsAnchors != null)
            {
                PaintAnchors(ref g, schale, xTrans, yTrans);
                return;
            }

            // While no outline has been drawn yet, only the grey layer is shown.
            if (schale.draw == null) return;
            schale.draw.DrawKontur(ref g, bluePen, redPen, new SolidBrush(Color.FromArgb(200, 220, 255)));
            schale.draw.DrawHighlight(ref g, redPen);
            // Only these tools get point markers. For any other action, just the outline, centroid
            // and dimensions are painted.
            switch (action)
            {
                case actions.n_kont_poly:
                    schale.draw.DrawMarkerInactive(ref g, pen, whiteBrush);
                    schale.draw.DrawDraft(ref g, xTrans, yTrans, redPen, brush, mPos);
                    break;
                case actions.pkt_versch:
                case actions.pkt_del:
                    schale.draw.DrawMarkerInactive(ref g, pen, whiteBrush);
                    schale.draw.DrawMarkerActive(ref g, redPen, new SolidBrush(Color.Red));
                    break;
                case actions.pkt_neu:
                    schale.draw.DrawMarkerInactive(ref g, pen, whiteBrush);
                    schale.draw.DrawMarkerNewPoint(ref g, redPen, new SolidBrush(Color.Red));
                    break;
            }
            // Dimension lines from the pointer are drawn only once the outline has coordinates and
            // sorted coordinates.
            if (schale.xCoordinates != null && schale.xCoordsSorted != null)
                schale.draw.DrawMetricsDraftPointer(ref g, xTrans, yTrans, new Pen(Color.LightCoral, 1), brush, mPos, panel1.Size);
            schale.draw.DrawCentroid(ref g, pen, brush);
            schale.draw.DrawMetricsCentroid(ref g, xTrans, yTrans, pen, new Pen(Color.Gray, 1) { DashStyle = DashStyle.Dash }, brush);
            if (schale.dimensions != null)
            {
                schale.dimensions.Draw(ref g, xTrans, yTrans, pen, brush);
                schale.dimensions.DrawAdditional(ref g, xTrans, yTrans, pen, brush);
            }
        }

        /// <summary>
        /// The calculated facing layer with anchors, needles, their dimensions, the anchor and
        /// needle data, the remarks and the result table.
        /// </summary>
        private void PaintAnchors(ref Graphics g, Kontur2 schale, int xTrans, int yTrans)
        {
            // Also called by PaintKontAnchors with zero translation, so the printed picture
            // matches the unscrolled screen.
            Pen pen = new Pen(Color.Black, 1);
            SolidBrush brush = new SolidBrush(Color.Black);
            schale.draw.DrawKontur(ref g, new Pen(Color.Blue, 2), new Pen(Color.Red, 1), new SolidBrush(Color.FromArgb(200, 220, 255)));
            schale.draw.DrawAnchors(ref g, new Pen(Color.DarkGreen, 2), new Pen(Color.Black, 1), new Pen(Color.DarkBlue, 1), new Pen(Color.Magenta, 2), new Pen(Color.Orange, 2),
                new Pen(Color.Red, 1), brush, new Pen(Color.Red, 2), new SolidBrush(Color.Red), bemerkungen, true);
            schale.draw.DrawRemarks(ref g, pen, pen, brush, bemerkungen);
            schale.dimensionsAnchors.Draw(ref g, xTrans, yTrans, new Pen(Color.Gray, 1), brush);
            schale.dimensionsAnchors.DrawChosenAnchors(ref g, brush, schale.ankerCoord, schale.ankerProps);
            // The selected needle data in the table come from the form's fields (FH_RD_Gewaehlt,
            // a_Gewaehlt, e_max, d_Gewaehlt), not from schale.
            schale.dimensionsAnchors.DrawChosenNeedles(ref g, brush, FH_RD_Gewaehlt, a_Gewaehlt, e_max, d_Gewaehlt);
            // The outline dimensions are drawn last, over the anchors, and only when they exist.
            if (schale.dimensions != null) schale.dimensions.Draw(ref g, xTrans, yTrans, pen, brush);
        }

        /// <summary>
        /// Renders position kontIndex with its anchors off screen and keeps the picture in
        /// Kontur2.bmp_thumb for printing the results.
        /// </summary>
        private void PaintKontAnchors(int kontIndex)
        {
            Kontur2 schale = Vorsatzschale2[kontIndex];
            if (schale == null || schale.draw == null || schale.dimensionsAnchors == null) return;
            int offset = 0;
            // The bitmap has the panel's size, so the off-screen picture has the same layout as
            // the screen.
            Bitmap bmp = new Bitmap(panel1.Width, panel1.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PaintAnchors(ref g, schale, 0, 0);
            // The Graphics is released before the bitmap is handed to StoreScreenCopy.
            g.Dispose();
            schale.StoreScreenCopy(bmp, 0, 0, offset);
            bmp.Dispose();
        }

        private void panel1_TriggerPaintEvent()
        {
            // Refresh repaints at once. The other handlers call only Invalidate, which repaints
            // later from the message loop.
            panel1.Invalidate();
            panel1.Refresh();
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            if (Vorsatzschale2 == null) return;
            // Tragschale2 is indexed with the same i, so both arrays are expected to have the same
            // length.
            for (int i = 0; i < Vorsatzschale2.Length; i++)
            {
                if (Vorsatzschale2[i] != null) Vorsatzschale2[i].ChangePanelProperties(panel1.Size);
                if (Tragschale2[i] != null) Tragschale2[i].ChangePanelProperties(panel1.Size);
            }
            panel1.Invalidate();
        }

        /// <summary>
        /// Measures the dimension lines of each layer of the current position against the outline
        /// of the other layer.
        /// </summary>
        private void ChangeDimensions()
        {
            Kontur2 vs = Vorsatzschale2[kontIndex];
            Kontur2 ts = Tragschale2[kontIndex];
            if (vs == null || ts == null) return;
            // Each layer measures its min/max against the other layer's sorted coordinates. Null
            // is passed while the other layer has no outline yet.
            if (vs.xCoordinates != null) vs.UpdateMinMax(ts.xCoordinates != null ? ts.xCoordsSorted : null, ts.xCoordinates != null ? ts.yCoordsSorted : null);
            if (ts.xCoordinates != null) ts.UpdateMinMax(vs.xCoordinates != null ? vs.xCoordsSorted : null, vs.xCoordinates != null ? vs.yCoordsSorted : null);
        }

        #endregion

        #region Maus

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            MausAktion(e, btnStates.btn_down);
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            MausAktion(e, btnStates.btn_down_move);
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            MausAktion(e, btnStates.btn_up);
        }

        /// <summary>
        /// Sets the state of each mouse button for this event (the button of a down or up event
        /// gets that state, the others moved with or without being held) and hands the active
        /// layer to the tool in Control.
        /// </summary>
        private void MausAktion(MouseEventArgs e, btnStates state)
        {
            // Mouse input is ignored until both layers of the position exist.
            if (Vorsatzschale2[kontIndex] == null || Tragschale2[kontIndex] == null) return;
            // The reverse of the paint translation: mPos is in content coordinates, so it stays
            // correct while the panel is scrolled.
            mPos = new Point(e.X - panel1.AutoScrollPosition.X, e.Y - panel1.AutoScrollPosition.Y);
            lBtnState = ButtonState(e, MouseButtons.Left, state);
            rBtnState = ButtonState(e, MouseButtons.Right, state);
            mBtnState = ButtonState(e, MouseButtons.Middle, state);

            // The active layer is passed first and the other layer second. Both are passed by ref,
            // so Control can replace the array entries themselves.
            if (tragschale)
                Control(ref Tragschale2[kontIndex], ref Vorsatzschale2[kontIndex]);
            else
                Control(ref Vorsatzschale2[kontIndex], ref Tragschale2[kontIndex]);

            // Only a release finishes an edit step: dimensions are re-measured and the work is
            // marked unsaved. Move events just repaint.
            if (state == btnStates.btn_up)
            {
                ChangeDimensions();
                saved = false;
            }
            panel1.Invalidate();
        }

        private btnStates ButtonState(MouseEventArgs e, MouseButtons button, btnStates state)
        {
            // Traces: on a down event with the left button, left gets btn_down and right gets
            // btn_up_move. On a move with left held, e.Button contains Left, so left gets
            // btn_down_move. On an up event, a button that is not e.Button gets btn_up_move, even
            // if it is still held.
            if (state != btnStates.btn_down_move && e.Button == button) return state;
            return (e.Button & button) != 0 && state == btnStates.btn_down_move ? btnStates.btn_down_move : btnStates.btn_up_move;
        }

        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            // The panel takes focus so it receives keyboard input while the mouse is over it.
            panel1.Focus();
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            // (-1, -1) places the pointer outside the drawing before the repaint.
            mPos = new Point(-1, -1);
            panel1.Invalidate();
        }

        /// <summary>
        /// While an outline is drawn, resting the mouse opens the box for typing the length of the
        /// next segment (txtBxInputPanel_KeyPress).
        /// </summary>
        private void panel1_MouseHover(object sender, EventArgs e)
        {
            Kontur2 schale = AktiveSchicht();
            // The input box opens only while an outline is being drawn and at least one point
            // exists.
            if (action == actions.n_kont_poly && schale != null && schale.xCoordinates != null)
            {
                lblInput.Visible = true;
                txtBxInputPanel.Visible = true;
                txtBxInputPanel.Focus();
            }
        }

        #endregion

        #region Koordinatentabelle

        /// <summary>
        /// One row per segment: number, Lx, Ly, length and angle. Lx and Ly can be edited.
        /// </summary>
        private void PopulateDataGridView(double[] x, double[] y)
        {
            dgvCoords.Rows.Clear();
            if (x == null) return;
            // The last point repeats the first, so n points give n-1 segment rows.
            for (int i = 0; i < x.Length - 1; i++)
            {
                double lx = Math.Round(x[i + 1] - x[i], 2);
                double ly = Math.Round(y[i + 1] - y[i], 2);
                double laenge = Math.Round(Math.Sqrt(lx * lx + ly * ly), 2);
                // Example: Lx = 3 and Ly = 4 give length 5 and angle 53.1°. The angle comes from
                // Atan2, so it lies between -180 and 180.
                double winkel = Math.Round(Math.Atan2(ly, lx) * 180 / Math.PI, 1);
                dgvCoords.Rows.Add(i + 1, lx.ToString(), ly.ToString(), laenge, winkel);
            }
        }

        private void PopulateDataGridViewVors()
        {
            PopulateDataGridView(Vorsatzschale2[kontIndex].xCoordinates, Vorsatzschale2[kontIndex].yCoordinates);
        }

        private void PopulateDataGridViewTrags()
        {
            PopulateDataGridView(Tragschale2[kontIndex].xCoordinates, Tragschale2[kontIndex].yCoordinates);
        }

        /// <summary>
        /// A new Lx or Ly of segment i moves all later points by the difference, so the other
        /// segments keep their lengths and the closing segment takes up the change.
        /// </summary>
        private void dgvCoords_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Kontur2 schale = AktiveSchicht();
            // Only rows that stand for a real segment are handled.
            if (schale == null || schale.xCoordinates == null || e.RowIndex >= schale.xCoordinates.Length - 1) return;
            object value = dgvCoords.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // An empty cell yields an empty string, which fails TryParse below and leaves the
            // outline unchanged.
            string text = TextSanityCheck(value == null ? "" : value.ToString());
            int i = e.RowIndex;
            double eingabe;
            // Only the Lx (1) and Ly (2) columns change coordinates. Unparsable text or other
            // columns still fall through to the grid rebuild below, which restores the stored
            // value.
            if (double.TryParse(text, out eingabe) && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
            {
                double[] coords = e.ColumnIndex == 1 ? schale.xCoordinates : schale.yCoordinates;
                // Example: segment i = 1 with x[1] = 2 and x[2] = 6 has Lx 4. Typing 6 gives delta
                // 2, and the loop shifts x[2] up to the second-last point by 2.
                double delta = eingabe - (coords[i + 1] - coords[i]);
                // The last point repeats the first one; it stays where it is.
                for (int k = i + 1; k < coords.Length - 1; k++) coords[k] += delta;
                // When the edited segment is the last one, the loop shifts nothing. Instead, the
                // closing point and the first point both move by delta, so the outline stays
                // closed.
                if (i + 1 == coords.Length - 1) coords[0] = coords[coords.Length - 1] += delta;
                // The edited coordinates are stored as the unmodified state first, then the
                // derived properties and dimensions are recomputed from them.
                schale.SaveUnmod();
                schale.RefreshProperties();
                ChangeDimensions();
                saved = false;
            }
            // Rebuilding the rows is deferred with BeginInvoke until the grid has left its
            // end-edit handler, because clearing rows inside that event is not allowed by the
            // grid.
            BeginInvoke(new MethodInvoker(delegate { PopulateDataGridView(schale.xCoordinates, schale.yCoordinates); }));
            panel1.Invalidate();
        }

        private void dgvCoords_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            Kontur2 schale = AktiveSchicht();
            // ContainsFocus limits highlighting to cells the user enters, not cells entered while
            // rows are filled in code.
            if (schale != null && schale.draw != null && dgvCoords.ContainsFocus)
            {
                schale.draw.HighlightLengthStart(e.RowIndex);
                panel1.Invalidate();
            }
        }

        private void dgvCoords_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell clears the highlight in the same way as leaving the grid.
            dgvCoords_Leave(sender, e);
        }

        private void dgvCoords_Leave(object sender, EventArgs e)
        {
            Kontur2 schale = AktiveSchicht();
            if (schale != null && schale.draw != null)
            {
                schale.draw.HighlightLengthEnd();
                panel1.Invalidate();
            }
        }

        #endregion

        #region Werkzeuge

        private void tsBtnKontur_Click(object sender, EventArgs e)
        {
            SetAction(actions.n_kont_poly);
        }

        private void tsBtnPktVersch_Click(object sender, EventArgs e)
        {
            SetAction(actions.pkt_versch);
        }

        private void tsBtnPktNeu_Click(object sender, EventArgs e)
        {
            SetAction(actions.pkt_neu);
        }

        private void tsBtnPktDel_Click(object sender, EventArgs e)
        {
            SetAction(actions.pkt_del);
        }

        private void tsBtnBildVerschieben_Click(object sender, EventArgs e)
        {
            SetAction(actions.fl_verschieben);
        }

        private void tsBtnBildEinzelnVerschieben_Click(object sender, EventArgs e)
        {
            // Moves only the active layer: the load-bearing layer on tab 1, otherwise the facing
            // layer.
            SetAction(tragschale ? actions.fl_verschieben_ts : actions.fl_verschieben_vs);
        }

        /// <summary>
        /// Starts a drawing tool. The hint to end the outline with the right mouse button is shown
        /// while an outline or a move is running.
        /// </summary>
        private void SetAction(actions neu)
        {
            // Choosing any tool discards an existing calculation first.
            if (action == actions.berechnet) ResetBerechnung();
            action = neu;
            actionber = actionsber.idle;
            lblInput.Visible = txtBxInputPanel.Visible = false;
            // The hint to finish with the right button is shown only for the outline tool and the
            // three move tools.
            tsLblMouseEnd.Visible = neu == actions.n_kont_poly || neu == actions.fl_verschieben || neu == actions.fl_verschieben_vs || neu == actions.fl_verschieben_ts;
            panel1.Invalidate();
        }

        /// <summary>
        /// Replaces the outline of the active layer with a rectangle of the width and height typed
        /// into frmGenericInput.
        /// </summary>
        private void tsBtnNewRect_Click(object sender, EventArgs e)
        {
            Kontur2 schale = AktiveSchicht();
            frmGenericInput input = new frmGenericInput(str[171][spr], str[172][spr], str[173][spr]);
            if (input.ShowDialog() == DialogResult.OK)
            {
                // A typed point becomes the culture's separator before parsing. Example: "2.5"
                // becomes "2,5" when decimalSeparator is a comma.
                string b = TextSanityCheck(input.Value(0)).Replace(".", decimalSeparator);
                string h = TextSanityCheck(input.Value(1)).Replace(".", decimalSeparator);
                double breite, hoehe;
                // Both values must parse and be positive; anything else shows the error box and
                // keeps the old outline.
                if (double.TryParse(b, out breite) && double.TryParse(h, out hoehe) && breite > 0 && hoehe > 0)
                {
                    // The calculation is reset only after valid input, so a cancelled or rejected
                    // entry keeps the results.
                    if (action == actions.berechnet) ResetBerechnung();
                    schale.NewRect(breite, hoehe, panel1.Size);
                    ChangeDimensions();
                    PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                    action = actions.idle;
                    tsLblMouseEnd.Visible = false;
                    saved = false;
                    panel1_TriggerPaintEvent();
                }
                else
                {
                    MessageBox.Show(str[174][spr], str[175][spr], MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            input.Dispose();
        }

        private void tsBtnCutoutDefine_Click(object sender, EventArgs e)
        {
            // Openings can be defined only once the facing layer passes CheckComplete. Any
            // calculation is then discarded.
            if (CheckComplete(Vorsatzschale2[kontIndex]))
            {
                ResetBerechnung();
                DoFrmDefineCutout();
                ChangeDimensions();
                saved = false;
            }
        }

        /// <summary>
        /// Opens frmEditReinf for the reinforcements of the facing layer, as DoFrmDefineCutout does
        /// for the openings.
        /// </summary>
        private void tsBtnVerstDefine_Click(object sender, EventArgs e)
        {
            Kontur2 vs = Vorsatzschale2[kontIndex];
            if (!CheckComplete(vs)) return;
            ResetBerechnung();
            frmEditReinf defreinf;
            // Existing reinforcements are handed over by ref for editing. Otherwise the dialog
            // starts empty, taking the first sorted coordinates as reference point, the density,
            // and the sum of insulation and load-bearing layer thickness.
            if (vs.reinforcements != null)
                defreinf = new frmEditReinf(str, spr, ref vs.reinforcements, vs.xCoordsSorted[0], vs.yCoordsSorted[0]);
            else
                defreinf = new frmEditReinf(str, spr, vs.xCoordsSorted[0], vs.yCoordsSorted[0], vs.dichte, vs.daemmung + vs.trags_schichtdicke);
            if (defreinf.ShowDialog() == DialogResult.OK)
            {
                // Both the current and the unmodified set take the dialog's result.
                vs.reinforcements = vs.reinforcements_unmod = defreinf.reinforcements;
                vs.RefreshProperties();
                ChangeDimensions();
                saved = false;
                panel1_TriggerPaintEvent();
            }
            defreinf.Dispose();
        }

        #endregion

        #region Reiter

        /// <summary>
        /// The drawing panel and its toolbar live on the selected tab. Tab 0 edits the facing
        /// layer, tab 1 the load-bearing layer, tab 2 draws openings in both, tab 3 draws
        /// reinforcements of the facing layer and tab 4 calculates the position.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == null) return;
            // A WinForms control has one parent, so adding the panel and toolbar here moves them
            // off the previous tab.
            e.TabPage.Controls.Add(panel1);
            e.TabPage.Controls.Add(toolStrip1);
            // The facing layer is active on every tab except tab 1.
            vorsatzschale = e.TabPageIndex != 1;
            tragschale = e.TabPageIndex == 1;
            tsLblAktiveSchicht.Text = tragschale ? str[464][spr] : str[465][spr];
            lblInput.Visible = txtBxInputPanel.Visible = false;
            Kontur2 schale = AktiveSchicht();
            switch (e.TabPageIndex)
            {
                case 0:
                case 1:
                    // A layer without an outline starts the outline tool at once. Otherwise the
                    // tool is idle.
                    SetAction(schale != null && schale.xCoordinates == null ? actions.n_kont_poly : actions.idle);
                    break;
                case 2:
                    SetAction(actions.n_cut);
                    break;
                case 3:
                    SetAction(actions.n_reinforcement);
                    break;
                case 4:
                    // Selecting tab 4 runs the calculation immediately.
                    Berechnung();
                    break;
            }
            // The grid, dimensions and layer thickness follow the layer that is now active.
            if (schale != null)
            {
                PopulateDataGridView(schale.xCoordinates, schale.yCoordinates);
                ChangeDimensions();
                ChangeSchichtDicke();
            }
            panel1_TriggerPaintEvent();
        }

        /// <summary>
        /// Leaving the calculation tab goes back to the drawn outline.
        /// </summary>
        private void tabControl1_Deselected(object sender, TabControlEventArgs e)
        {
            // Only leaving tab 4 with results drops the calculation. Both action states return to
            // idle.
            if (e.TabPageIndex == 4 && action == actions.berechnet)
            {
                ResetBerechnung();
                action = actions.idle;
                actionber = actionsber.idle;
            }
        }

        #endregion

        #region Zusatznadeln

        /// <summary>
        /// A left click after a calculation places an extra needle at the mouse and recalculates.
        /// </summary>
        private void Zusatznadel(ref Kontur2 schale)
        {
            // A left release places the needle at the pointer. The form's VBAONKs takes the
            // layer's list before the recalculation.
            if (lBtnState == btnStates.btn_up)
            {
                schale.newVBAONK(mPos);
                VBAONKs = schale.VBAONKs;
                Berechnung();
            }
            else if (rBtnState == btnStates.btn_up)
            {
                // A right release ends the needle tool without recalculating.
                actionber = actionsber.idle;
            }
        }

        /// <summary>
        /// Moving the mouse marks the nearest extra needle; a left click deletes it and
        /// recalculates.
        /// </summary>
        private void ZusatznadelDel(ref Kontur2 schale)
        {
            if (lBtnState == btnStates.btn_up_move || lBtnState == btnStates.btn_down_move)
            {
                // Any move, with or without the left button held, only updates which needle is
                // marked.
                schale.SenseVBAONK(mPos);
            }
            else if (lBtnState == btnStates.btn_up && schale.SenseVBAONK(mPos))
            {
                // Deletion needs SenseVBAONK to report a needle at the release point. A click on
                // empty space does nothing.
                schale.delVBAONK();
                VBAONKs = schale.VBAONKs;
                Berechnung();
            }
            else if (rBtnState == btnStates.btn_up)
            {
                actionber = actionsber.idle;
            }
        }

        #endregion
    }
}

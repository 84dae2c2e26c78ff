/*
 * Drives the main Sandwichanker form through its private event handlers. FormHarness creates the
 * form, calls handlers by name, reads fields by reflection and answers modal dialogs. Small
 * helpers turn user actions into handler calls: Mouse sends one event to panel1, Click sends a
 * move, press and release at one spot, and DrawPolygon clicks each corner and ends the outline
 * with a right click. VS and TS read the current position's entry from the two Kontur2 arrays.
 * Each test builds its own form, asserts on geometry or form state, and disposes the form at the
 * end.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Sandwichanker.Tests.FormHarness;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// The main form's jobs, run through its own handlers as a user's clicks would run them.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Sends one mouse event to the named handler with panel1 as sender. The event carries one
        /// click and a wheel delta of zero, and x and y are panel coordinates.
        /// </summary>
        internal static void Mouse(Sandwichanker f, string handler, MouseButtons b, int x, int y)
        {
            Call(f, handler, Get<MyPanel>(f, "panel1"), new MouseEventArgs(b, 1, x, y, 0));
        }

        /// <summary>
        /// Reproduces a left click at one panel point as three events: a move with no button, then
        /// a press and a release at the same spot.
        /// </summary>
        internal static void Click(Sandwichanker f, int x, int y)
        {
            Mouse(f, "panel1_MouseMove", MouseButtons.None, x, y);
            Mouse(f, "panel1_MouseDown", MouseButtons.Left, x, y);
            Mouse(f, "panel1_MouseUp", MouseButtons.Left, x, y);
        }

        /// <summary>Left click at each point, then a right click to end the outline.</summary>
        internal static void DrawPolygon(Sandwichanker f, params Point[] points)
        {
            // points[0] is read for the closing right click, so at least one point must be passed
            // or the call throws.
            foreach (Point p in points) Click(f, p.X, p.Y);
            Mouse(f, "panel1_MouseDown", MouseButtons.Right, points[0].X, points[0].Y);
            Mouse(f, "panel1_MouseUp", MouseButtons.Right, points[0].X, points[0].Y);
        }

        /// <summary>
        /// Corners run top-left, bottom-left, bottom-right, top-right in panel coordinates.
        /// Rect(100, 100, 300, 200) gives (100,100), (100,300), (400,300), (400,100), and the tests
        /// expect Width 300 and Height 200 of the drawn outline.
        /// </summary>
        internal static Point[] Rect(int x, int y, int w, int h)
        {
            return new[] { new Point(x, y), new Point(x, y + h), new Point(x + w, y + h), new Point(x + w, y) };
        }

        /// <summary>
        /// Both readers index with kontIndex each time they are called, so after a position change
        /// they return the newly shown position's layer.
        /// </summary>
        internal static Kontur2 VS(Sandwichanker f) { return Get<Kontur2[]>(f, "Vorsatzschale2")[Get<int>(f, "kontIndex")]; }
        internal static Kontur2 TS(Sandwichanker f) { return Get<Kontur2[]>(f, "Tragschale2")[Get<int>(f, "kontIndex")]; }
        /// <summary>
        /// DoEvents pumps queued messages so the effects of the tab change are in place before the
        /// test continues.
        /// </summary>
        internal static void Tab(Sandwichanker f, int index) { Get<TabControl>(f, "tabControl1").SelectedIndex = index; Application.DoEvents(); }

        /// <summary>
        /// The extent along one axis is the largest coordinate minus the smallest. Null coordinates
        /// make Max throw.
        /// </summary>
        static double Width(Kontur2 k) { return k.xCoordinates.Max() - k.xCoordinates.Min(); }
        static double Height(Kontur2 k) { return k.yCoordinates.Max() - k.yCoordinates.Min(); }

        [Fact]
        public void StartGoesOnOnlyWhenTheTermsAreAccepted()
        {
            // Create with a button name closes the splash through that button; cancelling there
            // must leave the main form disposed.
            Sandwichanker cancelled = Create(button: "btnAbbruch");
            Assert.True(cancelled.IsDisposed);

            // Choosing English in the splash screen also switches its impressum.
            string[][] texts = TextTable.Load();
            // The splash gets the text table, index 1 and the table's first row. Choosing list
            // entry 1 must put the row-198, column-2 text onto one of its controls.
            using (frmSplash splash = new frmSplash(texts, 1, texts[0]))
            {
                ((ComboBox)splash.Controls.Find("cmbSprachen", true)[0]).SelectedIndex = 1;
                Assert.Contains(texts[198][2], All(splash).Select(c => c.Text));
            }

            // Starting with language 1 must take the form title and the outline button caption
            // from column 2 of the text table; the title carries one trailing space.
            Sandwichanker english = Create(language: 1);
            string[][] str = Get<string[][]>(english, "str");
            Assert.Equal(str[626][2] + " ", english.Text);
            Assert.Equal(str[541][2], Get<ToolStripButton>(english, "tsBtnKontur").Text);
            english.Dispose();
        }

        [Fact]
        public void NewProjectAsksAndStartsEmpty()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, new Point(100, 100), new Point(100, 300), new Point(400, 300));
            Assert.Equal(4, VS(f).xCoordinates.Length);
            // Cancel at the save question must leave the drawn outline in place.
            using (Answer(FormHarness.Click("Cancel")))
                Call(f, "tsBtnNewProject_Click", null, null);
            Assert.NotNull(VS(f).xCoordinates);
            // Yes, then the save dialog cancelled: nothing is saved, so the project stays.
            using (Answer(d => FormHarness.Click("Yes")(d) || FormHarness.Click("Cancel")(d)))
                Call(f, "tsMnNeu_Click", null, null);
            Assert.NotNull(VS(f).xCoordinates);
            // No also with a position cut out.
            Call(f, "tsMnAusschneiden_Click", null, null);
            using (Answer(FormHarness.Click("No")))
                Call(f, "tsMnNeu_Click", null, null);
            Assert.Null(VS(f).xCoordinates);
            Assert.Equal(actions.n_kont_poly, Get<actions>(f, "action"));

            // Yes with a file name saves first; the new project has one position.
            string file = Path.Combine(Path.GetTempPath(), "beforenew.spr");
            // A second position is added first, so the single-entry array and kontIndexGes of 0
            // afterwards show that the new project replaced both positions. The file name is
            // preset on the form's SaveFileDialog before Yes is answered.
            Call(f, "btnNeuePosition_Click", null, null);
            Get<SaveFileDialog>(f, "saveFileDialog").FileName = file;
            using (Answer(FormHarness.Click("Yes")))
                Call(f, "tsMnNeu_Click", null, null);
            Assert.True(File.Exists(file));
            Assert.Single(Get<Kontur2[]>(f, "Vorsatzschale2"));
            Assert.Equal(0, Get<int>(f, "kontIndexGes"));
            f.Dispose();
        }

        [Fact]
        public void FacingLayerIsDrawnWithMouseTypedLengthAndGrid()
        {
            Sandwichanker f = Create();
            MyPanel panel = Get<MyPanel>(f, "panel1");
            // Two left clicks start an outline running from (100,400) up to (100,200), left open
            // for typed input.
            Click(f, 100, 400);
            Click(f, 100, 200);
            // A length typed with the mouse on the last point has no direction: nothing changes.
            Cursor.Position = panel.PointToScreen(new Point(100, 200));
            double[] drawn = (double[])VS(f).xCoordinates.Clone();
            Get<TextBox>(f, "txtBxInputPanel").Text = "250";
            // Return as the key character submits the typed length. With the pointer on the last
            // point, the coordinates must equal the clone taken before.
            Call(f, "txtBxInputPanel_KeyPress", null, new KeyPressEventArgs((char)Keys.Return));
            Assert.Equal(drawn, VS(f).xCoordinates);
            // Typed length: the next point lies 250 along the direction to the mouse.
            Cursor.Position = panel.PointToScreen(new Point(500, 200));
            Get<TextBox>(f, "txtBxInputPanel").Text = "250";
            Call(f, "txtBxInputPanel_KeyPress", null, new KeyPressEventArgs((char)Keys.Return));
            // A right press and release ends the outline even at (0,0); the form must then be
            // idle.
            Mouse(f, "panel1_MouseDown", MouseButtons.Right, 0, 0);
            Mouse(f, "panel1_MouseUp", MouseButtons.Right, 0, 0);
            Assert.Equal(250, Width(VS(f)), 1);
            Assert.Equal(actions.idle, Get<actions>(f, "action"));

            // Lx of the second segment typed into the grid moves the later points along.
            DataGridView grid = Get<DataGridView>(f, "dgvCoords");
            Assert.Equal(3, grid.Rows.Count);
            // Setting Value in code does not end an edit, so CellEndEdit is raised by hand. Its
            // arguments take the column first, then the row, and both are 1 here. Changing that Lx
            // to 300 must widen the outline from 250 to 300.
            grid.Rows[1].Cells[1].Value = "300";
            Call(f, "dgvCoords_CellEndEdit", grid, new DataGridViewCellEventArgs(1, 1));
            Assert.Equal(300, Width(VS(f)), 1);
            Assert.True(VS(f).dimensions.xMax - VS(f).dimensions.xMin >= 300);

            // "1,2,5" typed as Ly, then Return as the message loop hands it to the cell's text
            // box: the outline stays, the grid leaves editing and shows the old value.
            Application.DoEvents();
            double[] ys = (double[])VS(f).yCoordinates.Clone();
            grid.CurrentCell = grid.Rows[1].Cells[2];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "1,2,5";
            // A message for the Enter key, addressed to the editing control's handle and passed to
            // PreProcessMessage as the message loop would, so the grid's own Enter handling runs.
            Message enter = Message.Create(grid.EditingControl.Handle, 0x100, (System.IntPtr)Keys.Enter, System.IntPtr.Zero);
            grid.EditingControl.PreProcessMessage(ref enter);
            Application.DoEvents();
            Assert.False(grid.IsCurrentCellInEditMode);
            Assert.Equal(ys, VS(f).yCoordinates);
            // The cell must show its previous Ly of 0, since the rejected text was not committed.
            Assert.Equal("0", grid.Rows[1].Cells[2].FormattedValue);
            f.Dispose();
        }

        [Fact]
        public void PointsAreMovedInsertedAndDeleted()
        {
            Sandwichanker f = Create();
            // The rectangle spans x 100 to 400. The point tool then picks the corner near
            // (402,101), a pick a few pixels off the corner.
            DrawPolygon(f, Rect(100, 100, 300, 200));
            Call(f, "tsBtnPktVersch_Click", null, null);
            Mouse(f, "panel1_MouseMove", MouseButtons.None, 402, 101);
            Mouse(f, "panel1_MouseDown", MouseButtons.Left, 402, 101);
            // The picked corner ends at the release x of 450, so the width grows from 300 to 350.
            Mouse(f, "panel1_MouseMove", MouseButtons.Left, 450, 101);
            Mouse(f, "panel1_MouseUp", MouseButtons.Left, 450, 101);
            Assert.Equal(350, Width(VS(f)), 1);

            Call(f, "tsBtnPktNeu_Click", null, null);
            // Inserting at (250,300) on the bottom edge must raise the coordinate count from five
            // to six.
            Click(f, 250, 300);
            Assert.Equal(6, VS(f).xCoordinates.Length);

            Call(f, "tsBtnPktDel_Click", null, null);
            // Deleting the moved corner at (450,100) must leave five coordinates and restore a
            // width of 300.
            Click(f, 450, 100);
            Assert.Equal(5, VS(f).xCoordinates.Length);
            Assert.Equal(300, Width(VS(f)), 1);
            // The deleted point was the last before the closing one; inserting then paints.
            Call(f, "tsBtnPktNeu_Click", null, null);
            MyPanel panel = Get<MyPanel>(f, "panel1");
            // Only painting is exercised here: DrawToBitmap must finish without an exception after
            // the delete followed by insert mode.
            using (var bmp = new Bitmap(panel.Width, panel.Height))
                panel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            f.Dispose();
        }

        [Fact]
        public void LoadBearingLayerTakesARectangleAndRejectsText()
        {
            Sandwichanker f = Create();
            Tab(f, 1);
            string[][] str = Get<string[][]>(f, "str");
            // Builds a dialog responder. Any form other than frmGenericInput is answered with OK;
            // the generic input gets w and h in its first two text boxes and is confirmed.
            System.Func<string, string, System.Func<Form, bool>> fill = (w, h) => d =>
            {
                if (!(d is frmGenericInput)) return FormHarness.Click("OK")(d);
                TextBox[] boxes = All(d).OfType<TextBox>().ToArray();
                boxes[0].Text = w; boxes[1].Text = h;
                return FormHarness.Click("OK")(d);
            };
            // Messages is cleared so the following Contains check only sees texts from this call.
            Messages.Clear();
            using (Answer(fill("abc", "200")))
                Call(f, "tsBtnNewRect_Click", null, null);
            // A non-numeric width must show the row-175 message and leave Tragschale2 of this
            // position without coordinates.
            Assert.Contains(str[175][1], Messages);
            Assert.Null(TS(f).xCoordinates);

            using (Answer(fill("300", "200")))
                Call(f, "tsBtnNewRect_Click", null, null);
            // 300 by 200 must build a rectangle of exactly those extents in Tragschale2, while
            // Vorsatzschale2 stays undrawn.
            Assert.Equal(300, Width(TS(f)), 1);
            Assert.Equal(200, Height(TS(f)), 1);
            Assert.Null(VS(f).xCoordinates);
            f.Dispose();
        }

        [Fact]
        public void OpeningsGoIntoBothLayers()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 400, 300));
            // With no load-bearing layer drawn yet, a mouse opening goes into the facing layer alone.
            Tab(f, 2);
            // Two clicks on tab 2 must produce one entry in cuts.
            Click(f, 150, 250);
            Click(f, 200, 280);
            Assert.Single(VS(f).cuts);
            Tab(f, 1);
            DrawPolygon(f, Rect(100, 100, 400, 300));
            Assert.Equal(400, Width(TS(f)));
            // After the cutout dialog is confirmed with its defaults, each layer must hold exactly
            // one opening.
            using (Answer(FormHarness.Click("OK")))
                Call(f, "tsBtnCutoutDefine_Click", null, null);
            Assert.Single(VS(f).cuts);
            Assert.Single(TS(f).cuts);

            // After a calculation, an opening drawn with the mouse also goes into both layers.
            CalculationTests.Calculate(f);
            Tab(f, 2);
            Click(f, 300, 150);
            Click(f, 350, 200);
            Assert.Equal(2, VS(f).cuts.Length);
            Assert.Equal(2, TS(f).cuts.Length);
            f.Dispose();
        }

        [Fact]
        public void CentroidWithOpeningAndReinforcementDoesNotDependOnTheDrawingDirection()
        {
            // Builds one form per drawing direction and returns four values: the overall centroid
            // after an opening is defined, then after a reinforcement is added.
            System.Func<bool, double[]> centroids = clockwise =>
            {
                Sandwichanker f = Create();
                Point[] corners = Rect(100, 100, 400, 300);
                // Reversing the corner order draws the same rectangle in the opposite direction.
                DrawPolygon(f, clockwise ? corners.Reverse().ToArray() : corners);
                using (Answer(FormHarness.Click("OK")))
                    Call(f, "tsBtnCutoutDefine_Click", null, null);
                double[] found = { VS(f).sXGes, VS(f).sYGes, 0, 0 };
                using (Answer(FormHarness.Click("OK")))
                    Call(f, "tsBtnVerstDefine_Click", null, null);
                found[2] = VS(f).sXGes;
                found[3] = VS(f).sYGes;
                f.Dispose();
                return found;
            };
            double[] counterClockwise = centroids(false), clockwiseFound = centroids(true);
            // All four values must agree to two decimals between the two directions.
            for (int i = 0; i < 4; i++) Assert.Equal(counterClockwise[i], clockwiseFound[i], 2);
        }

        [Fact]
        public void ReinforcementsThroughDialogAndMouse()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 400, 300));
            using (Answer(FormHarness.Click("OK")))
                Call(f, "tsBtnVerstDefine_Click", null, null);
            Assert.Single(VS(f).reinforcements);

            Tab(f, 3);
            // Only frmReinfDepth is answered, with 30 in its first text box; for any other form
            // the responder returns false.
            using (Answer(d =>
            {
                if (!(d is frmReinfDepth)) return false;
                All(d).OfType<TextBox>().First().Text = "30";
                return FormHarness.Click("OK")(d);
            }))
            {
                // The depth dialog appears during these clicks, so the responder's scope covers
                // both of them.
                Click(f, 100, 100);
                Click(f, 180, 160);
            }
            Assert.Equal(2, VS(f).reinforcements.Length);
            // The mouse-drawn area is the second entry, after the one from the dialog, and it must
            // carry the typed thickness of 30.
            Assert.Equal(30, VS(f).reinforcements[1].dicke);
            f.Dispose();
        }

        [Fact]
        public void AReinforcementIsDimensionedAtEachOfItsEdges()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 400, 300));
            Tab(f, 3);
            // The depth dialog is confirmed unchanged, and the && makes the responder leave every
            // other form alone.
            using (Answer(d => d is frmReinfDepth && FormHarness.Click("OK")(d)))
            {
                Click(f, 150, 150);
                Click(f, 250, 200);
            }
            // xMarkerReinfEnd is read by reflection from the dimensions object. Each reinforcement
            // x, converted to panel pixels with Conv2PointX, must appear as the X of some tick.
            Point[] ticks = Get<Point[]>(VS(f).dimensions, "xMarkerReinfEnd");
            foreach (double x in VS(f).reinforcements[0].xCoordinates)
                Assert.Contains(ticks, t => t.X == VS(f).Conv2PointX(x));
            f.Dispose();
        }

        [Fact]
        public void LayersAreMovedTogetherOrAlone()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 300, 200));
            Tab(f, 1);
            DrawPolygon(f, Rect(100, 100, 300, 200));
            // Each drag picks a move tool, presses at (200,200) and releases at (250,200), a
            // 50-pixel shift that the asserts expect as 50 in x.
            System.Action<string> drag = tool =>
            {
                Call(f, tool, null, null);
                Mouse(f, "panel1_MouseDown", MouseButtons.Left, 200, 200);
                Mouse(f, "panel1_MouseMove", MouseButtons.Left, 250, 200);
                Mouse(f, "panel1_MouseUp", MouseButtons.Left, 250, 200);
            };
            // Moving the whole picture must shift both layers from a minimum x of 100 to 150.
            drag("tsBtnBildVerschieben_Click");
            Assert.Equal(150, VS(f).xCoordinates.Min(), 1);
            Assert.Equal(150, TS(f).xCoordinates.Min(), 1);
            // The single-layer move, with tab 1 still selected, must shift only Tragschale2 from
            // 150 to 200, while Vorsatzschale2 stays at 150.
            drag("tsBtnBildEinzelnVerschieben_Click");
            Assert.Equal(150, VS(f).xCoordinates.Min(), 1);
            Assert.Equal(200, TS(f).xCoordinates.Min(), 1);
            f.Dispose();
        }

        [Fact]
        public void SavedProjectAndAutosaveComeBack()
        {
            string file = Path.Combine(Path.GetTempPath(), "roundtrip.spr");
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 300, 200));
            // The reopened file must reproduce both texts verbatim; 1,9 uses a decimal comma.
            Get<TextBox>(f, "txtWinddruck").Text = "1,9";
            Get<TextBox>(f, "txtDatenBezeichnung").Text = "Halle 3";
            // WriteFile gets the path and false, AutoSave runs afterwards, and saved must then be
            // true.
            Call(f, "WriteFile", file, false);
            Call(f, "AutoSave");
            Assert.True(Get<bool>(f, "saved"));
            f.Dispose();

            // The next start finds the autosave; Yes restores it, the save dialog that follows is
            // cancelled.
            Sandwichanker g;
            // Two responders are active while the form starts without resetting: Yes answers the
            // autosave question and Cancel the save dialog that follows.
            using (Answer(FormHarness.Click("Cancel")))
            using (Answer(FormHarness.Click("Yes")))
                g = Create(fresh: false);
            Assert.Equal(300, Width(VS(g)), 1);
            g.Dispose();

            // Opened while the third of three positions is shown.
            Sandwichanker h = Create();
            // Two new positions make three, with the third shown, and OpenFile must still load the
            // saved outline and both texts.
            Call(h, "btnNeuePosition_Click", null, null);
            Call(h, "btnNeuePosition_Click", null, null);
            Call(h, "OpenFile", file);
            Assert.Equal(300, Width(VS(h)), 1);
            Assert.Equal(200, Height(VS(h)), 1);
            Assert.Equal("1,9", Get<TextBox>(h, "txtWinddruck").Text);
            Assert.Equal("Halle 3", Get<TextBox>(h, "txtDatenBezeichnung").Text);
            h.Dispose();
        }

        [Fact]
        public void CutPositionTakesOptionsUntilItIsPasted()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 300, 200));
            // Options are changed between cut and paste, and the paste must still bring back the
            // 300-wide outline.
            Call(f, "tsMnAusschneiden_Click", null, null);
            Get<CheckBox>(f, "chkBxErgänzungsnachweis").Checked = false;
            Get<TextBox>(f, "txtBemerkung").Text = "Attika";
            Get<TextBox>(f, "txtDatum").Text = "1.2.2026";
            Call(f, "tsMnEinfuegen_Click", null, null);
            Assert.Equal(300, Width(VS(f)), 1);
            f.Dispose();
        }

        [Fact]
        public void AboutShowsItsCaptions()
        {
            Sandwichanker f = Create();
            string[][] str = Get<string[][]>(f, "str");
            string title = null;
            // The responder records the dialog's title and closes it through the OK button found
            // by its caption in the text table.
            using (Answer(d => { title = d.Text; return FormHarness.Click(str[(int)textField.frmAboutbtnOK][1])(d); }))
                Call(f, "tsMnAbout_Click", null, null);
            Assert.Equal(str[(int)textField.frmAboutThis][1], title);
            f.Dispose();
        }

        [Fact]
        public void ExitAsksToSaveUnsavedWork()
        {
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, 300, 200));
            Assert.False(Get<bool>(f, "saved"));
            // Drawing leaves saved false, so exit asks first; Cancel must keep the form alive.
            using (Answer(FormHarness.Click("Cancel")))
                Call(f, "tsMnBeenden_Click", null, null);
            Assert.False(f.IsDisposed);
            // Yes, then the save dialog cancelled: the form stays open with the work.
            using (Answer(d => FormHarness.Click("Yes")(d) || FormHarness.Click("Cancel")(d)))
                Call(f, "tsMnBeenden_Click", null, null);
            Assert.False(f.IsDisposed);
            // No discards the work and closes the form, which must then be disposed.
            using (Answer(FormHarness.Click("No")))
                Call(f, "tsMnBeenden_Click", null, null);
            Assert.True(f.IsDisposed);
        }
    }
}

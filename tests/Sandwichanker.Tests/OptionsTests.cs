/*
 * Each test builds a form with FormHarness.Create, then drives handlers by name or sets controls
 * directly, and reads results from private fields and the Kontur2 arrays. The first test writes a
 * settings file through the modal settings dialog and checks that a second form reads it. The
 * second adds and deletes positions and checks that both layer arrays, the two indices and the
 * position list stay aligned. The third switches anchor systems and checks the insulation choices
 * offered and the values written to both layers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// Options of the main form (Sandwichanker.Options.cs): default settings file, positions and
    /// the anchor system with its insulation list. The form is built by FormHarness (splash
    /// accepted) and its private members are reached by reflection.
    /// </summary>
    public class OptionsTests
    {
        private static void Click(object form, string handler)
        {
            // Calls the handler with no sender and empty event arguments.
            FormHarness.Call(form, handler, null, EventArgs.Empty);
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // Exactly one control of that name must exist anywhere in the form's control tree.
            Control[] found = form.Controls.Find(name, true);
            Assert.Single(found);
            return (T)found[0];
        }

        private static string[] Items(ComboBox combo)
        {
            // Entry texts in list order, for comparison with expected string arrays.
            string[] items = new string[combo.Items.Count];
            for (int i = 0; i < items.Length; i++) items[i] = combo.Items[i].ToString();
            return items;
        }

        [Fact]
        public void DefaultsSavedInTheDialogAreUsedAtTheNextStart()
        {
            // The file lies in a subfolder of the user's application-data folder, where the second
            // form is expected to find it.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DALLETRO_Sandwichanker", "settings");
            using (Sandwichanker first = FormHarness.Create())
            {
                // The dialog is modal: it is filled in like a user would and saved with OK.
                Func<Form, bool> fillIn = f =>
                {
                    // Any other form is left unanswered; the settings dialog is filled and closed
                    // with OK inside the responder.
                    if (!(f is frmSettings)) return false;
                    Find<ComboBox>(f, "cmbVorsDicke").Text = "10";
                    Find<ComboBox>(f, "cmbTragDicke").Text = "20";
                    Find<ComboBox>(f, "cmbDaemmDicke").Text = "12";
                    // No number: the catch distance keeps its default.
                    Find<ComboBox>(f, "cmbOrthogonalMass").Text = "1,2,3";
                    Find<CheckBox>(f, "chkSchalungshaftung").Checked = true;
                    Find<CheckBox>(f, "chkTransportdreh").Checked = true;
                    Find<CheckBox>(f, "chkBxNadelD3").Checked = false;
                    Find<Button>(f, "btnOK").PerformClick();
                    return true;
                };
                using (FormHarness.Answer(fillIn))
                {
                    // SaveSettings receives the target path, and the modal dialog it shows is
                    // answered by fillIn.
                    FormHarness.Call(first, "SaveSettings", file);
                }
            }
            Assert.True(File.Exists(file));

            // The next start (Load, settings kept) reads the file.
            using (Sandwichanker next = FormHarness.Create(false))
            {
                Assert.Equal(10.0, FormHarness.Get<double>(next, "vorsDickeStd"));
                Assert.Equal(20.0, FormHarness.Get<double>(next, "tragDickeStd"));
                Assert.Equal(12.0, FormHarness.Get<double>(next, "daemmDickeStd"));
                // The catch distance stays at 5 because 1,2,3 is not a number. Checked boxes are
                // stored as 1 and unchecked ones as 0.
                Assert.Equal(5.0, FormHarness.Get<double>(next, "orthogonalmassStd"));
                Assert.Equal(1, FormHarness.Get<int>(next, "fertigungStd"));
                Assert.Equal(1, FormHarness.Get<int>(next, "transportdrehStd"));
                Assert.Equal(0, FormHarness.Get<int>(next, "nadeld3Std"));
                // The first position, still empty, takes the defaults.
                Kontur2 vs = FormHarness.Get<Kontur2[]>(next, "Vorsatzschale2")[0];
                // The still-empty position 0 must take thickness 10 in Vorsatzschale2 and 20 in
                // Tragschale2, and the two checked boxes must appear as the enum values of
                // lagerung and transportdreh.
                Assert.Equal(10.0, vs.dicke);
                Assert.Equal(LAGERUNG.FLACHLAGERUNG_MÖGLICH, vs.lagerung);
                Assert.Equal(TRANSPORTDREH.DREHSICHERUNG, vs.transportdreh);
                Assert.Equal(20.0, FormHarness.Get<Kontur2[]>(next, "Tragschale2")[0].dicke);
                Assert.True(Find<CheckBox>(next, "chkBxFertigungslage").Checked);
            }
        }

        [Fact]
        public void NewPositionsThenDeletingTheMiddleOneKeepLayersAndListInStep()
        {
            using (Sandwichanker f = FormHarness.Create())
            {
                ComboBox positions = Find<ComboBox>(f, "cmbPosition");
                // One rectangle is drawn in position 1 and copied before two empty positions are
                // added.
                MainFormTests.DrawPolygon(f, MainFormTests.Rect(100, 100, 300, 200));
                Click(f, "tsMnKopieren_Click");
                Click(f, "btnNeuePosition_Click");
                Click(f, "btnNeuePosition_Click");
                Assert.Equal(new[] { "1", "2", "3" }, Items(positions));

                // The copy pasted into the new position is shown finished: a click does not
                // extend it.
                Click(f, "tsMnEinfuegen_Click");
                Assert.Equal(actions.idle, FormHarness.Get<actions>(f, "action"));
                MainFormTests.Click(f, 450, 400);
                Assert.Equal(5, MainFormTests.VS(f).xCoordinates.Length);
                // The pasted copy takes the target's label 3. kontIndexGes, kontIndex and the
                // combo selection must all point at index 2.
                Assert.Equal("3", MainFormTests.VS(f).position);
                Assert.Equal(3, FormHarness.Get<Kontur2[]>(f, "Vorsatzschale2").Length);
                Assert.Equal(3, FormHarness.Get<Kontur2[]>(f, "Tragschale2").Length);
                Assert.Equal(2, FormHarness.Get<int>(f, "kontIndexGes"));
                Assert.Equal(2, FormHarness.Get<int>(f, "kontIndex"));
                Assert.Equal(2, positions.SelectedIndex);
                Kontur2 third = FormHarness.Get<Kontur2[]>(f, "Vorsatzschale2")[2];
                Kontur2 thirdTs = FormHarness.Get<Kontur2[]>(f, "Tragschale2")[2];

                // Selecting entry 1 must move kontIndex to 1 before the middle position is
                // deleted.
                positions.SelectedIndex = 1;
                Assert.Equal(1, FormHarness.Get<int>(f, "kontIndex"));
                Click(f, "btnPositionLoeschen_Click");

                Assert.Equal(new[] { "1", "2" }, Items(positions));
                Kontur2[] vs = FormHarness.Get<Kontur2[]>(f, "Vorsatzschale2");
                Kontur2[] ts = FormHarness.Get<Kontur2[]>(f, "Tragschale2");
                Assert.Equal(2, vs.Length);
                Assert.Equal(2, ts.Length);
                // After index 1 is deleted, the former third objects must sit at index 1 as the
                // same references, relabelled 2, with both indices dropping to 1.
                Assert.Same(third, vs[1]);
                Assert.Same(thirdTs, ts[1]);
                Assert.Equal("2", vs[1].position);
                Assert.Equal(1, FormHarness.Get<int>(f, "kontIndexGes"));
                Assert.Equal(1, FormHarness.Get<int>(f, "kontIndex"));
                Assert.Equal(1, positions.SelectedIndex);
            }
        }

        [Fact]
        public void ChoosingAnAnchorSystemWritesItAndRestrictsTheInsulationList()
        {
            using (Sandwichanker f = FormHarness.Create())
            {
                ComboBox daemm = Find<ComboBox>(f, "cmbDaemmschichtDicke");
                Kontur2 vs = FormHarness.Get<Kontur2[]>(f, "Vorsatzschale2")[0];
                Kontur2 ts = FormHarness.Get<Kontur2[]>(f, "Tragschale2")[0];

                // Sleeve anchor with rod anchors: the 12 MSA columns 3..14 cm; 11 cm can be chosen.
                Find<RadioButton>(f, "rdoMSASPA").Checked = true;
                Assert.Equal(ANKER.MSA_SPA_SCHMAL, vs.ankerType);
                Assert.Equal(new[] { "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14" }, Items(daemm));
                daemm.SelectedIndex = Array.IndexOf(Items(daemm), "11");
                Assert.Equal(11.0, vs.daemmung);
                Assert.Equal(11.0, ts.daemmung);

                // Flat anchors know 10 insulation columns without 11 and 13: 11 becomes 12 cm.
                Find<RadioButton>(f, "rdoFLA").Checked = true;
                Assert.Equal(ANKER.FLA_BREITE_UNBESTIMMT, vs.ankerType);
                Assert.Equal(new[] { "3", "4", "5", "6", "7", "8", "9", "10", "12", "14" }, Items(daemm));
                Assert.Equal("12", daemm.Text);
                Assert.Equal(12.0, vs.daemmung);
                Assert.Equal(12.0, ts.daemmung);
                // The selected index must stay below the length of the second dimension of
                // FLA.maxAbstand.
                Assert.True(daemm.SelectedIndex < FLA.maxAbstand.GetLength(1));
                Assert.True(Find<CheckBox>(f, "chkBxFLABreite2").Enabled);

                // One sheet at a time.
                Find<CheckBox>(f, "chkBxFLABreite3").Checked = true;
                // Checking the 3 mm box sets flaType and must uncheck the other width box.
                Assert.Equal(FLA_TYP.BREITE_3_MM, vs.flaType);
                Assert.False(Find<CheckBox>(f, "chkBxFLABreite2").Checked);

                // Rod anchors: every thickness of the SPA tables, 3..30 cm; no sheet choice.
                Find<RadioButton>(f, "rdoSPA").Checked = true;
                Assert.Equal(ANKER.SPA_SCHMAL, vs.ankerType);
                // 28 entries, from 3 to 30, since 30 − 3 + 1 = 28. The previous choice of 12 must
                // stay selected, and the width box must be disabled.
                Assert.Equal(28, daemm.Items.Count);
                Assert.Equal("30", daemm.Items[27].ToString());
                Assert.Equal("12", daemm.Text);
                Assert.False(Find<CheckBox>(f, "chkBxFLABreite2").Enabled);
            }
        }
    }
}

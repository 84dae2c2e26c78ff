/*
 * Exercises the opening, reinforcement and result dialogs the way a user does. Text is set on
 * named controls, buttons are pressed with PerformClick, and Enter is simulated by invoking
 * Control.OnKeyPress through reflection. PressEnterIn answers any modal box that Enter raises from
 * an Application.Idle handler and returns its captions. Some tests construct a dialog directly
 * with an outline corner of (10, 20) and check the coordinates in its cuts or reinforcements
 * lists. Others open the editors from a drawn main form through FormHarness.Answer, checking that
 * deletions and Cancel leave both layers consistent. The last test checks how frmResult lays out
 * captions and values in group boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// The opening and reinforcement dialogs, filled in and confirmed the way a user does it.
    /// They need a display (Xvfb) and their embedded layout resources.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Shared by all tests; every dialog is given column 1 of it.
        /// </summary>
        static readonly string[][] str = TextTable.Load();

        static void Type(Form f, string name, string text)
        {
            // Find searches nested controls and takes the first match; an unknown name throws
            // rather than passing silently.
            f.Controls.Find(name, true)[0].Text = text;
        }

        static void Press(Form f, string name)
        {
            ((Button)f.Controls.Find(name, true)[0]).PerformClick();
        }

        static void Enter(Form f, string x, string y, string width, string height)
        {
            // Only sets the four boxes; nothing is taken over until a button or Enter is pressed.
            Type(f, "txtXPos", x);
            Type(f, "txtYPos", y);
            Type(f, "txtWidth", width);
            Type(f, "txtHeight", height);
        }

        [Fact]
        public void CutoutDialogReturnsTheEnteredOpening()
        {
            var dlg = new frmEditCutout(str, 1, 10, 20, 25, 8);
            dlg.Show();
            // The " cm" is stripped from the width, leaving 40.
            Enter(dlg, "20", "30", "40 cm", "10");
            Press(dlg, "btnOK");

            // Position counts from the outline's corner (10, 20); point 1 has the smaller x and y.
            Assert.Equal(new double[] { 30, 30, 70, 70, 30 }, dlg.cuts[0].xCoordinates);
            // x runs from 10 + 20 = 30 to 30 + 40 = 70, and y from 20 + 30 = 50 to 50 + 10 = 60.
            // The fifth point repeats the first and closes the outline.
            Assert.Equal(new double[] { 60, 50, 50, 60, 60 }, dlg.cuts[0].yCoordinates);
        }

        [Fact]
        public void CutoutDialogRejectsAWidthThatIsNoNumber()
        {
            using (var dlg = new frmEditCutout(str, 1, 10, 20, 25, 8))
            {
                dlg.Show();
                Enter(dlg, "20", "30", "abc", "10");
                Press(dlg, "btnUebernehmen");

                // The letters are stripped, the empty field blocks the take-over: the default
                // 100 x 100 opening at (50, 50) stays as it was.
                Assert.Equal("", dlg.Controls.Find("txtWidth", true)[0].Text);
                // The default opening gives x from 10 + 50 = 60 to 160 and y from 20 + 50 = 70 to
                // 170.
                Assert.Equal(new double[] { 60, 60, 160, 160, 60 }, dlg.cuts[0].xCoordinates);
                Assert.Equal(new double[] { 170, 70, 70, 170, 170 }, dlg.cuts[0].yCoordinates);

                // "1-2" survives the stripping but is no number: Apply, Enter in another box that
                // reads it, and OK leave the opening as it was.
                Enter(dlg, "1-2", "30", "40", "10");
                Press(dlg, "btnUebernehmen");
                PressEnterIn(dlg, "txtWidth");
                Press(dlg, "btnOK");
                Assert.Equal(new double[] { 60, 60, 160, 160, 60 }, dlg.cuts[0].xCoordinates);
            }
        }

        [Fact]
        public void CutoutDialogShowsAnErrorForAnEnteredPositionThatIsNoNumber()
        {
            using (var dlg = new frmEditCutout(str, 1, 10, 20, 25, 8))
            {
                dlg.Show();
                Type(dlg, "txtXPos", "1-2");
                // Only the caption of table row 84 is expected, so exactly one box came up.
                List<string> shown = PressEnterIn(dlg, "txtXPos");

                Assert.Equal(new[] { str[84][1] }, shown);
                Assert.Equal(new double[] { 60, 60, 160, 160, 60 }, dlg.cuts[0].xCoordinates);
            }
        }

        /// <summary>
        /// Enter in a text box takes its value over at once; a value that does not convert is
        /// answered by a modal message box (under Mono a Form, which draws its text itself), which is
        /// closed with its button while it is up. Returns the caption of each box shown.
        /// </summary>
        static List<string> PressEnterIn(Form dlg, string box)
        {
            var shown = new List<string>();
            EventHandler answer = (s, e) =>
            {
                // The open forms are copied first, because clicking a box closes it and changes
                // Application.OpenForms during the loop.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
                {
                    // The dialog itself and any non-modal or hidden form are skipped, so only the
                    // message box is answered.
                    if (f == dlg || !f.Modal || !f.Visible) continue;
                    shown.Add(f.Text);
                    foreach (Control c in f.Controls)
                        if (c is Button) { ((Button)c).PerformClick(); break; }
                }
            };
            // Idle fires inside the modal box's own message loop, which is how the box can be
            // closed while OnKeyPress is still running.
            Application.Idle += answer;
            try
            {
                Control target = dlg.Controls.Find(box, true)[0];
                // Calling the protected OnKeyPress raises the box's KeyPress handlers as if Enter
                // had been typed.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(target, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
            }
            finally { Application.Idle -= answer; }
            return shown;
        }

        [Fact]
        public void DeletingTheSecondOfTwoOpeningsKeepsTheFirstInBothLayers()
        {
            Sandwichanker f = FormHarness.Create();
            MainFormTests.DrawPolygon(f, MainFormTests.Rect(100, 100, 400, 300));
            MainFormTests.Tab(f, 1);
            MainFormTests.DrawPolygon(f, MainFormTests.Rect(100, 100, 400, 300));
            // OK accepts the dialog's default opening as the first one.
            using (FormHarness.Answer(FormHarness.Click("OK")))
                FormHarness.Call(f, "tsBtnCutoutDefine_Click", null, null);
            MainFormTests.Tab(f, 2);
            // With tab 2 active, the two clicks add a second opening.
            MainFormTests.Click(f, 300, 150);
            MainFormTests.Click(f, 350, 200);
            double[] first = MainFormTests.VS(f).cuts[0].xCoordinates;

            string shown = null;
            using (FormHarness.Answer(d =>
            {
                // Returning false leaves other windows to later ticks.
                if (!(d is frmEditCutout)) return false;
                ((ComboBox)d.Controls.Find("cmbOeffnung", true)[0]).SelectedIndex = 1;
                Press(d, "btnLoeschen");
                shown = d.Controls.Find("txtXPos", true)[0].Text;
                Press(d, "btnOK");
                return true;
            }))
                FormHarness.Call(f, "tsBtnCutoutDefine_Click", null, null);

            // After the deletion the dialog shows the remaining opening. Its X position is its
            // left edge minus the outline's smallest x.
            Assert.Equal((first[1] - MainFormTests.VS(f).xCoordsSorted[0]).ToString(), shown);
            Assert.Equal(first, Assert.Single(MainFormTests.VS(f).cuts).xCoordinates);
            // TS is the second layer, which must lose the same opening.
            Assert.Equal(first, Assert.Single(MainFormTests.TS(f).cuts).xCoordinates);
            f.Dispose();
        }

        [Fact]
        public void ReinforcementDialogReturnsTheEnteredAreaAndThickness()
        {
            var dlg = new frmEditReinf(str, 1, 10, 20, 25, 8);
            dlg.Show();
            Enter(dlg, "20", "30", "40", "10");
            Type(dlg, "txtDepth", "12");
            Press(dlg, "btnOK");

            Assert.Equal(new double[] { 30, 30, 70, 70, 30 }, dlg.reinforcements[0].xCoordinates);
            Assert.Equal(new double[] { 60, 50, 50, 60, 60 }, dlg.reinforcements[0].yCoordinates);
            // dicke takes the entered 12.
            Assert.Equal(12, dlg.reinforcements[0].dicke);
        }

        [Fact]
        public void ReinforcementDialogRejectsAThicknessThatIsNoNumber()
        {
            using (var dlg = new frmEditReinf(str, 1, 10, 20, 25, 8))
            {
                dlg.Show();
                Enter(dlg, "20", "30", "40", "10");
                Type(dlg, "txtDepth", "dick");
                Press(dlg, "btnUebernehmen");

                Assert.Equal("", dlg.Controls.Find("txtDepth", true)[0].Text);
                // A rejected thickness leaves dicke at its default of 8, which is also the
                // constructor's last argument.
                Assert.Equal(8, dlg.reinforcements[0].dicke);
                Assert.Equal(new double[] { 60, 60, 160, 160, 60 }, dlg.reinforcements[0].xCoordinates);

                Enter(dlg, "1-2", "30", "40", "10");
                Type(dlg, "txtDepth", "12");
                Press(dlg, "btnUebernehmen");
                PressEnterIn(dlg, "txtWidth");
                Press(dlg, "btnOK");
                Assert.Equal(8, dlg.reinforcements[0].dicke);
                Assert.Equal(new double[] { 60, 60, 160, 160, 60 }, dlg.reinforcements[0].xCoordinates);
            }
        }

        [Fact]
        public void CancelLeavesEditedOpeningsAndReinforcementsAsTheyWere()
        {
            Sandwichanker f = CalculationTests.Panel("rdoFLA", 400, 300);
            // OK accepts both dialogs with their defaults, so one opening and one reinforcement
            // exist.
            using (FormHarness.Answer(FormHarness.Click("OK")))
            {
                FormHarness.Call(f, "tsBtnCutoutDefine_Click", null, null);
                FormHarness.Call(f, "tsBtnVerstDefine_Click", null, null);
            }
            // Clones keep the values, so a change made in place to the arrays would still be
            // caught.
            double[] cut = (double[])MainFormTests.VS(f).cuts[0].xCoordinates.Clone();
            double[] reinf = (double[])MainFormTests.VS(f).reinforcements[0].xCoordinates.Clone();

            // A new X position taken over with Enter, then Cancel.
            using (FormHarness.Answer(d =>
            {
                if (!(d is frmEditCutout || d is frmEditReinf)) return false;
                Type(d, "txtXPos", "120");
                // Enter takes the new X over at once, so Cancel has to undo a change that was
                // already applied.
                PressEnterIn(d, "txtXPos");
                Press(d, "btnCancel");
                return true;
            }))
            {
                FormHarness.Call(f, "tsBtnCutoutDefine_Click", null, null);
                FormHarness.Call(f, "tsBtnVerstDefine_Click", null, null);
            }

            Assert.Equal(cut, MainFormTests.VS(f).cuts[0].xCoordinates);
            // The opening's copy in the second layer must also be unchanged.
            Assert.Equal(cut, MainFormTests.TS(f).cuts[0].xCoordinates);
            Assert.Equal(reinf, MainFormTests.VS(f).reinforcements[0].xCoordinates);
            f.Dispose();
        }

        [Fact]
        public void ResultWindowShowsEachValueBesideItsCaption()
        {
            // The MSA below prices itself from the lists, and this class has no class fixture, so
            // the copy is made here.
            new PriceListFixture();
            // 17 anchors fill six rows of three boxes; each row has its own box of captions.
            FLA[] flas = new FLA[16];
            // 16 flat anchors plus one MSA make 17, and ceil(17 / 3) = 6 rows.
            for (int i = 0; i < flas.Length; i++) flas[i] = new FLA(str, 1);
            MSA msa = new MSA(str, 1, new double[] { 2, 100, 0, 3, 5.0, 1, 0.5 }, 7, 7, 10, 3000, 1);
            using (var dlg = new frmResult(str, 1, flas, new[] { msa }, null, null))
            {
                // Each row's caption box is found by its title, row 153 of the table.
                var forces = dlg.Controls.OfType<GroupBox>().Where(g => g.Text == str[153][1]).ToList();
                Assert.Equal(6, forces.Count);
                foreach (GroupBox g in forces)
                    Assert.Contains(str[144][1] + " ", g.Controls.OfType<Label>().Select(l => l.Text));

                GroupBox box = dlg.Controls.OfType<GroupBox>().Single(g => g.Text == str[165][1] + " 1");
                var texts = box.Controls.OfType<Label>().Select(l => l.Text).ToList();
                // The value is joined to its caption with one space, in the default text form of
                // the double.
                Assert.Contains(str[144][1] + " " + msa.F_HZEd, texts);
                Assert.Contains(str[147][1] + " " + msa.e, texts);
                Assert.Contains(str[151][1] + " " + msa.e_max, texts);
            }
        }
    }
}

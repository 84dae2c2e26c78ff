/*
 * Builds each dialog from the shared text table and a few SPA objects or a Reinforcement. Show
 * opens it without blocking, and PerformClick presses its buttons. Results are read from the
 * dialog's public fields after the click, while it is still undisposed.
 */
using System.Windows.Forms;
using Xunit;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// The two small dialogs of the main form: frmMoveAnchor (which support anchor to move) and
    /// frmReinfDepth (thickness of a newly drawn reinforced area). Each test shows the dialog
    /// modelessly, works its controls like a user and checks what the caller reads afterwards.
    /// </summary>
    public class MoveAnchorDialogTests
    {
        private static string[][] Texts()
        {
            return TextTable.Load();
        }

        /// <summary>
        /// Each SPA is built with the text table and index 1, then given its number and x, y
        /// position.
        /// </summary>
        private static SPA Spa(string[][] str, int number, double x, double y)
        {
            SPA spa = new SPA(str, 1);
            spa.number = number;
            spa.x = x;
            spa.y = y;
            return spa;
        }

        /// <summary>
        /// Searches the whole control tree and asserts exactly one match, so a missing or
        /// duplicated name fails here rather than at the cast.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            Control[] found = form.Controls.Find(name, true);
            Assert.Single(found);
            return (T)found[0];
        }

        [Fact]
        public void ChoosingAnchorTwoGivesItsNumberAndSetsItsFlag()
        {
            string[][] str = Texts();
            SPA[] spas = { Spa(str, 1, 20, 30), Spa(str, 2, 180, 30), Spa(str, 3, 100, 250) };
            bool[] callerFlags = new bool[3];

            // Three anchors give three list rows. Row 1 must show the number 2 and the row-116
            // caption in its second column.
            using (frmMoveAnchor dlg = new frmMoveAnchor(str, 1, callerFlags, null, spas, null))
            {
                dlg.Show();
                ListView list = Find<ListView>(dlg, "lvAnchors");
                Assert.Equal(3, list.Items.Count);
                Assert.Equal("2", list.Items[1].Text);
                Assert.Equal(str[116][1], list.Items[1].SubItems[1].Text);

                // Selecting row 1 and pressing OK must return anchor number 2 and set only index 1
                // in changed.
                list.Items[1].Selected = true;
                Find<Button>(dlg, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.False(dlg.loeschen);
                Assert.Equal(2, dlg.moveAnchor);
                Assert.Equal(new[] { false, true, false }, dlg.changed);
                // The caller's own array changes only when it copies the flags back.
                Assert.Equal(new[] { false, false, false }, callerFlags);
            }
        }

        [Fact]
        public void DeleteResetsAllMovesAndIsNotCancel()
        {
            string[][] str = Texts();
            SPA[] spas = { Spa(str, 1, 20, 30), Spa(str, 2, 180, 30) };

            using (frmMoveAnchor dlg = new frmMoveAnchor(str, 1, new[] { true, true, false }, null, spas, null))
            {
                dlg.Show();
                // Delete must not count as Cancel: it sets loeschen and clears every flag,
                // including those passed in as true.
                Find<Button>(dlg, "btnLoeschen").PerformClick();

                Assert.NotEqual(DialogResult.Cancel, dlg.DialogResult);
                Assert.True(dlg.loeschen);
                Assert.Equal(new[] { false, false, false }, dlg.changed);
            }
        }

        [Fact]
        public void ReinfDepthOkWritesThicknessBack()
        {
            string[][] str = Texts();
            // A 100 by 100 square given by five points, the last repeating the first. The value 22
            // is what the thickness box must show.
            Kontur2.Reinforcement reinf = new Kontur2.Reinforcement(str, 1,
                new double[] { 0, 0, 100, 100, 0 }, new double[] { 100, 0, 0, 100, 100 }, 25, 22);
            double forceBefore = reinf.force;

            // reinf is passed by ref and read again after the dialog is disposed.
            using (frmReinfDepth dlg = new frmReinfDepth(str, 1, ref reinf))
            {
                dlg.Show();
                TextBox box = Find<TextBox>(dlg, "txtDepth");
                Assert.Equal("22", box.Text);
                box.Text = "11";
                Find<Button>(dlg, "btnOK").PerformClick();

                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            Assert.Equal(11, reinf.dicke);
            // The area's weight follows the new thickness.
            Assert.Equal(forceBefore / 2, reinf.force, 6);
        }
    }
}

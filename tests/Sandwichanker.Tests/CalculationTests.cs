/*
 * Drives the main form end to end. The helpers draw the same rectangle on both layers with the
 * mouse, pick an anchor system with its radio button, and start a calculation by switching to tab
 * 4. They then pump messages until the private flag berechnung_laeuft drops. Results are read back
 * by reflection from private fields such as FLAs, VBAs, APs and anker. Message boxes raised on the
 * way are answered through FormHarness.Answer, with their captions collected in Messages. One test
 * rewires the form's process-exit handler so that it edits the kernel's result file in TEMP before
 * the form reads it.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Sandwichanker.Tests.FormHarness;
using static Sandwichanker.Tests.MainFormTests;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// Calculating a position on the "Berechnung" tab, through SWRES.Exe and the anchor design.
    /// </summary>
    public class CalculationTests
    {
        /// <summary>A 300 x 200 cm panel (or w x h), both layers drawn with the mouse.</summary>
        internal static Sandwichanker Panel(string anchorSystem = "rdoFLA", int w = 300, int h = 200)
        {
            // Create removes the saved settings by default, so every panel starts from the same
            // defaults.
            Sandwichanker f = Create();
            DrawPolygon(f, Rect(100, 100, w, h));
            // The same rectangle is drawn again after switching to tab 1, so both layers share one
            // outline.
            Tab(f, 1);
            DrawPolygon(f, Rect(100, 100, w, h));
            Get<RadioButton>(f, anchorSystem).Checked = true;
            return f;
        }

        internal static void Calculate(Sandwichanker f)
        {
            // Entering tab 4 starts the calculation, which runs without blocking. WaitFor keeps
            // the message loop going and fails the test after 60 seconds.
            Tab(f, 4);
            WaitFor(() => !Get<bool>(f, "berechnung_laeuft"));
        }

        /// <summary>The colours of the panel's picture as it paints itself.</summary>
        static int[] Pixels(Sandwichanker f)
        {
            MyPanel panel = Get<MyPanel>(f, "panel1");
            using (var bmp = new System.Drawing.Bitmap(panel.Width, panel.Height))
            {
                panel.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                // The pixels come out row by row, index y * width + x: on a 400 px wide panel,
                // index 401 is the point (1, 1).
                return Enumerable.Range(0, bmp.Width * bmp.Height).Select(i => bmp.GetPixel(i % bmp.Width, i / bmp.Width).ToArgb()).ToArray();
            }
        }

        [Fact]
        public void AnchorsCarryTheWeightOfTheFacingLayer()
        {
            Sandwichanker f = Panel();
            Calculate(f);
            Assert.Equal(actions.berechnet, Get<actions>(f, "action"));
            // 3.00 m x 2.00 m x 0.08 m x 25 kN/m3 = 12 kN, times the factor 1.35 for dead load.
            Assert.Equal(12, VS(f).gew_vs, 2);
            FLA[] flas = Get<FLA[]>(f, "FLAs");
            // The vertical forces of all flat anchors together must add up to 1.35 × 12 = 16.2 kN.
            Assert.Equal(1.35 * 12, flas.Sum(a => a.F_VEd), 2);
            Assert.All(flas, a => Assert.Equal(0, a.error));
            Assert.Contains("FLA", VS(f).result);
            Assert.NotNull(VS(f).bmp_thumb);
            Assert.NotEqual("", Get<TextBox>(f, "txtBxPreis").Text);
            f.Dispose();
        }

        [Theory]
        [InlineData("rdoFLA", true, false, false)]
        [InlineData("rdoSPA", false, true, false)]
        [InlineData("rdoMSAFLA", true, false, true)]
        [InlineData("rdoMSASPA", false, true, true)]
        public void EachAnchorSystemGivesItsAnchors(string system, bool fla, bool spa, bool msa)
        {
            Sandwichanker f = Panel(system);
            Calculate(f);
            // FLAs, SPAs and MSAs stay null for systems that do not use them. Needles (VBAs) are
            // expected in every system.
            Assert.Equal(fla, Get<FLA[]>(f, "FLAs") != null);
            Assert.Equal(spa, Get<SPA[]>(f, "SPAs") != null);
            Assert.Equal(msa, Get<MSA[]>(f, "MSAs") != null);
            Assert.NotNull(Get<VBA[]>(f, "VBAs"));
            f.Dispose();
        }

        [Fact]
        public void AnOutlineWithoutAreaGivesTheKernelsError()
        {
            Sandwichanker f = Create();
            // Two points give a line with no area.
            DrawPolygon(f, new System.Drawing.Point(100, 100), new System.Drawing.Point(300, 100));
            Tab(f, 1);
            DrawPolygon(f, Rect(100, 100, 300, 200));
            string[][] str = Get<string[][]>(f, "str");
            // Emptying the list first leaves only this run's captions to check.
            Messages.Clear();
            using (Answer(FormHarness.Click("OK")))
                Calculate(f);
            Assert.Contains(str[669][1], Messages);
            // anker[0][0] set to double.MaxValue marks that no anchor result was taken.
            Assert.Equal(double.MaxValue, Get<double[][]>(f, "anker")[0][0]);
            Assert.NotEqual(actions.berechnet, Get<actions>(f, "action"));
            f.Dispose();
        }

        [Fact]
        public void ExtraNeedlesAndAMovedAnchorChangeTheResult()
        {
            Sandwichanker f = Panel();
            Calculate(f);
            string before = VS(f).result;
            // Parsed from the displayed text with the current culture, so the comparison depends
            // on how the form formats the price.
            System.Func<double> price = () => double.Parse(Get<TextBox>(f, "txtBxPreis").Text);
            double priceBefore = price();

            // The button arms the extra-needle mode. The click at (250, 180) lies inside the
            // rectangle drawn from (100, 100) and sets off a new calculation.
            Call(f, "tsBtnZusatznadel_Click", null, null);
            MainFormTests.Click(f, 250, 180);
            WaitFor(() => !Get<bool>(f, "berechnung_laeuft"));
            Assert.Single(VS(f).VBAONKs);
            Assert.NotEqual(before, VS(f).result);
            // The needle's row "K" is priced at one needle's price; the Richtpreis includes it.
            Assert.Equal(priceBefore + Get<VBA[]>(f, "VBAs")[0].preis_einzeln, price(), 2);

            // Deleting at the same point must bring back exactly the earlier result text and
            // price.
            Call(f, "tsBtnZusatznadelDel_Click", null, null);
            MainFormTests.Click(f, 250, 180);
            WaitFor(() => !Get<bool>(f, "berechnung_laeuft"));
            Assert.Null(VS(f).VBAONKs);
            Assert.Equal(before, VS(f).result);
            Assert.Equal(priceBefore, price(), 2);

            // Anchor 1 is moved to one of its docking points.
            FLA first = Get<FLA[]>(f, "FLAs")[0];
            // A docking point with the same number as anchor 1 but a different position. First
            // throws if the anchor has none.
            AP target = Get<AP[]>(f, "APs").First(ap => ap.number == first.number && (ap.x != first.x || ap.y != first.y));
            using (Answer(FormHarness.Click("OK")))
                Call(f, "tsBtnAnkerVerschieben_Click", null, null);
            // While it is moved, the anchors are drawn (in dark green), not just the outline.
            Assert.Contains(Pixels(f), c => c == System.Drawing.Color.DarkGreen.ToArgb());
            // The target is given in panel coordinates, so it is converted to the pixel the user
            // would click.
            MainFormTests.Click(f, VS(f).Conv2PointX(target.x), VS(f).Conv2PointY(target.y));
            WaitFor(() => !Get<bool>(f, "berechnung_laeuft"));
            FLA moved = Get<FLA[]>(f, "FLAs")[0];
            // Compared to one decimal place.
            Assert.Equal(target.x, moved.x, 1);
            Assert.Equal(target.y, moved.y, 1);
            Assert.NotEqual(before, VS(f).result);
            f.Dispose();
        }

        /// <summary>Empties the needle section (count, then 16 lines a needle) of the kernel's result.</summary>
        static void WithoutNeedles()
        {
            string file = System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("TEMP"), "SWRES.b");
            // Encoding.Default is used for both reading and writing, so the other lines come back
            // unchanged.
            var l = System.IO.File.ReadAllLines(file, System.Text.Encoding.Default).ToList();
            int i = 10;
            // From line index 10, the file holds five sections, each made of a count followed by
            // three lines per entry, and then the needle count. With counts 2, 0, 1, 0, 0, i runs
            // 10 → 17 → 18 → 22 → 23 → 24, so l[24] holds the needle count.
            for (int s = 0; s < 5; s++) i += 1 + 3 * int.Parse(l[i]);
            // Each needle takes 16 lines after its count; these are removed and the count set to
            // 0, so the file stays readable.
            l.RemoveRange(i + 1, 16 * int.Parse(l[i]));
            l[i] = "0";
            System.IO.File.WriteAllLines(file, l, System.Text.Encoding.Default);
        }

        [Fact]
        public void AResultWithoutNeedlesIsAnErrorNotTheNeedlesOfTheRunBefore()
        {
            Sandwichanker f = Panel();
            Calculate(f);
            // The kernel's next result reports no needles, which the drawing cannot show.
            var process = Get<System.Diagnostics.Process>(f, "oeffnungenProcess");
            // This delegate is bound to the form's own private handler. Because it equals the one
            // already attached, -= removes it, and the wrapper then edits the file before calling
            // it.
            var read = (System.EventHandler)System.Delegate.CreateDelegate(typeof(System.EventHandler), f, "oeffnungenProcess_Exited");
            process.Exited -= read;
            process.Exited += (s, e) => { WithoutNeedles(); read(s, e); };
            // Leaving tab 4 and entering it again starts a second run.
            Tab(f, 0);
            Messages.Clear();
            using (Answer(FormHarness.Click("OK")))
                Calculate(f);
            // The same error as for an outline without area, instead of keeping the needles of the
            // first run.
            Assert.Contains(Get<string[][]>(f, "str")[669][1], Messages);
            Assert.Equal(double.MaxValue, Get<double[][]>(f, "anker")[0][0]);
            Assert.NotEqual(actions.berechnet, Get<actions>(f, "action"));
            f.Dispose();
        }

        [Fact]
        public void WithoutAFittingNeedleTheAnchorsKeepTheirLength()
        {
            // 3 cm insulation: only the 3 mm needle, which the setting leaves out, reaches 183 cm.
            Sandwichanker f = Panel("rdoFLA", 450, 150);
            Get<ComboBox>(f, "cmbDaemmschichtDicke").SelectedIndex = 0;
            using (Answer(FormHarness.Click("OK")))
                Calculate(f);
            VBA vba = Get<VBA[]>(f, "VBAs")[0];
            // double.MaxValue in d means that no needle fits.
            Assert.Equal(double.MaxValue, vba.d);
            // The 3 mm needle's limit, in cm once; the anchors keep their length, so their price.
            Assert.Equal(197, vba.e_max, 6);
            Assert.All(Get<FLA[]>(f, "FLAs"), a => Assert.NotEqual(double.MaxValue, a.preis));
            f.Dispose();
        }

        [Fact]
        public void TheLargestStageTwoRodAnchorGetsItsDimensions()
        {
            Sandwichanker f = Panel("rdoSPA");
            ComboBox daemmung = Get<ComboBox>(f, "cmbDaemmschichtDicke");
            // IndexOf finds the item by its text, independent of its position in the list.
            daemmung.SelectedIndex = daemmung.Items.IndexOf("20");
            double[] props = new double[18];
            // The method fills props in place (18 values); only the first three and index 16 are
            // checked.
            Call(f, "CalcStabtragAnker", new double[] { 1, 100, 100, 100, 19, 1, 1 }, props, 0.0, 0.0);
            // Type 1000x600x70 at stage 2.
            Assert.Equal(new double[] { 0, 10, 2 }, props.Take(3));
            Assert.Equal(20, props[16]);
            f.Dispose();
        }

        [Fact]
        public void TheLightestFlatAnchorSheetThatCarriesIsChosen()
        {
            Sandwichanker f = Panel();
            double[] werte = new double[3];
            // werte is filled in place with three values, not returned.
            Call(f, "CalcFlachAnkerMinimal", 1.0, 100.0, werte);
            Assert.Equal(new double[] { 40, 1.5, 2.4 }, werte);
            // Spacing 0 asks for the largest allowed one, 240 cm, which only the 1.5 mm sheet has.
            Call(f, "CalcFlachAnkerMinimal", 2.0, 0.0, werte);
            Assert.Equal(new double[] { 60, 1.5, 2.4 }, werte);
            f.Dispose();
        }
    }
}

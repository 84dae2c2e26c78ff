/*
 * Tests the order sheet and result printing by driving the Sandwichanker form's private handlers
 * through the FormHarness helpers, with the CalculationTests helpers setting up a calculated panel
 * first. Printing goes to a PreviewPrintController, so pages are counted without a printer.
 * Dialogs raised by the form are answered by callbacks registered with Answer. Each test disposes
 * its form at the end.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Sandwichanker.Tests.FormHarness;
using static Sandwichanker.Tests.MainFormTests;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// The order sheet and the messages of the print menu.
    /// </summary>
    public class PrintTests
    {
        [Fact]
        public void OrderListsTheArticlesWithTheirCountsPerPiece()
        {
            Sandwichanker f = CalculationTests.Panel();
            CalculationTests.Calculate(f);
            // The piece count of 2 is set after calculating, so the order lines below must
            // multiply the per-piece counts by it.
            Get<TextBox>(f, "txtStueckzahl").Text = "2";
            string[][] str = Get<string[][]>(f, "str");

            // The order page through the form's own page handler, as the preview renders it.
            PrintDocument doc = new PrintDocument();
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            // Doc_PrintPage is called by name, the same way the harness reaches the form's other
            // private members.
            doc.PrintPage += (s, e) => Call(f, "Doc_PrintPage", s, e);
            doc.Print();
            // Print must run before art_nr_daten is read, and the order must fit on one preview
            // page.
            Assert.Single(preview.GetPreviewPageInfo());

            string order = VS(f).art_nr_daten;
            FLA[] flas = Get<FLA[]>(f, "FLAs");
            VBA needles = Get<VBA[]>(f, "VBAs")[0];
            Assert.Contains(flas[0].art_nr + " ", order);
            // Expects 2 flat anchors per piece, times 2 pieces, giving 4, with text-table entries
            // 272 and 273 between the numbers.
            Assert.Contains("2" + str[272][1] + "2" + str[273][1] + "4", order);
            Assert.Contains(needles.art_nr + " ", order);
            int n = needles.xVerbAnker.Length;
            // The needle count per piece comes from the length of the first VBA's xVerbAnker, so
            // with n = 3 the line would end in 6.
            Assert.Contains(n + str[286][1] + "2" + str[287][1] + (2 * n), order);
            f.Dispose();
        }

        [Fact]
        public void AnArticlePricedZeroKeepsItsOrderLine()
        {
            Sandwichanker f = CalculationTests.Panel();
            CalculationTests.Calculate(f);
            // A price list row of 0,00 for the flat anchors chosen.
            FLA[] flas = Get<FLA[]>(f, "FLAs");
            foreach (FLA a in flas) a.preis = 0;
            // FindArtNrs rebuilds art_nr_daten from the changed prices.
            VS(f).FindArtNrs();
            Assert.Contains(flas[0].art_nr + " ", VS(f).art_nr_daten);
            f.Dispose();
        }

        [Fact]
        public void ResultsPrintThePagesChosenInThePrintDialog()
        {
            // Three calculated positions, one results page each.
            Sandwichanker f = CalculationTests.Panel();
            CalculationTests.Calculate(f);
            // Two more positions, each drawn on tabs 0 and 1 and then calculated, join the first
            // one to make three.
            for (int p = 0; p < 2; p++)
            {
                Tab(f, 0);
                Call(f, "btnNeuePosition_Click", null, null);
                DrawPolygon(f, Rect(100, 100, 300, 200));
                Tab(f, 1);
                DrawPolygon(f, Rect(100, 100, 300, 200));
                CalculationTests.Calculate(f);
            }
            // Pages 2 to 5 (beyond the last position) print positions 2 and 3, here into a preview.
            PreviewPrintController preview = new PreviewPrintController();
            using (Answer(d =>
            {
                if (d.Text != "Print") return false;
                Get<PrintDialog>(f, "printDialog1").Document.PrintController = preview;
                All(d).OfType<RadioButton>().First(r => r.Text == "Pa&ges").Checked = true;
                // The exact type match leaves out TextBox subclasses, so only the two range boxes
                // of the dialog are taken, from and to.
                TextBox[] range = All(d).OfType<TextBox>().Where(t => t.GetType() == typeof(TextBox)).ToArray();
                range[0].Text = "2";
                range[1].Text = "5";
                return FormHarness.Click("OK")(d);
            }))
                Call(f, "PrintPageResults");
            // A range of 2 to 5 yields only 2 pages, because pages past position 3 do not exist.
            Assert.Equal(2, preview.GetPreviewPageInfo().Length);
            f.Dispose();
        }

        [Fact]
        public void PrintingBeforeACalculationShowsTheMessage()
        {
            Sandwichanker f = Create();
            string[][] str = Get<string[][]>(f, "str");
            Messages.Clear();
            using (Answer(FormHarness.Click("OK")))
            {
                Call(f, "tsBtnPrintBestellung_Click", null, null);
                Call(f, "toolStripButton2_Click_1", null, null);
            }
            // One message per call, in call order, answered with OK.
            Assert.Equal(new[] { str[469][1], str[473][1] }, Messages);
            f.Dispose();
        }
    }
}

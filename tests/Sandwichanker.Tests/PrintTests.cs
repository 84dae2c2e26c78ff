using System.Drawing.Printing;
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
            Get<TextBox>(f, "txtStueckzahl").Text = "2";
            string[][] str = Get<string[][]>(f, "str");

            // The order page through the form's own page handler, as the preview renders it.
            PrintDocument doc = new PrintDocument();
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.PrintPage += (s, e) => Call(f, "Doc_PrintPage", s, e);
            doc.Print();
            Assert.Single(preview.GetPreviewPageInfo());

            string order = VS(f).art_nr_daten;
            FLA[] flas = Get<FLA[]>(f, "FLAs");
            VBA needles = Get<VBA[]>(f, "VBAs")[0];
            Assert.Contains(flas[0].art_nr + " ", order);
            Assert.Contains("2" + str[272][1] + "2" + str[273][1] + "4", order);
            Assert.Contains(needles.art_nr + " ", order);
            int n = needles.xVerbAnker.Length;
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
            VS(f).FindArtNrs();
            Assert.Contains(flas[0].art_nr + " ", VS(f).art_nr_daten);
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
            Assert.Equal(new[] { str[469][1], str[473][1] }, Messages);
            f.Dispose();
        }
    }
}

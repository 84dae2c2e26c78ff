/*
 * Checks that each anchor class (FLA, MSA, SPA, VBA) picks the smallest anchor that carries a
 * given load, names its article, takes its price from the matching CSV list, and reports a failure
 * for a load that no anchor carries. Through IClassFixture, PriceListFixture runs before these
 * tests and copies the lists from the test output folder to the folder of
 * Application.ExecutablePath, where the classes read them. ListPrice reads the output folder's
 * copies on its own to get the expected price. The last test changes the copies in the
 * executable's folder and then restores them by running the fixture again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Sandwichanker.Tests
{
    /// <summary>
    /// The anchor classes read their price lists next to Application.ExecutablePath, which under
    /// dotnet test is the test host, not the test's bin folder: copy the lists there first.
    /// </summary>
    public class PriceListFixture
    {
        /// <summary>
        /// The fixture copies exactly these four lists, and the blank-line test restores them
        /// through this same array.
        /// </summary>
        public static readonly string[] Files = { "Preisliste_FLA.csv", "Preisliste_MSA.csv", "Preisliste_SPA.csv", "Preisliste_Nadeln.csv" };

        public PriceListFixture()
        {
            string target = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string file in Files)
            {
                string src = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                string dst = Path.Combine(target, file);
                // A list is copied only when it is missing or its text differs, with overwrite on.
                // Running the fixture again therefore undoes any change a test made to the copies,
                // while leaving identical files untouched.
                if (!File.Exists(dst) || File.ReadAllText(dst) != File.ReadAllText(src)) File.Copy(src, dst, true);
            }
        }
    }

    public class AnchorTests : IClassFixture<PriceListFixture>
    {
        /// <summary>
        /// Each test gets its own instance, so the table is loaded once per test; spr is the column
        /// taken from each row, as in str[51][spr].
        /// </summary>
        readonly string[][] str = TextTable.Load();
        const int spr = 1;

        /// <summary>Price of the row whose column artColumn equals art, read from the list.</summary>
        static double ListPrice(string file, int artColumn, string art)
        {
            // Skip(1) drops the header line. Single throws when no row or more than one row
            // matches, so a missing or duplicated article fails the test instead of giving a wrong
            // price.
            string[] row = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file)).Skip(1)
                .Select(l => l.Split(';')).Single(c => c[artColumn] == art);
            return Convert.ToDouble(row[row.Length - 1]);
        }

        // anker row: type, x, y, e, F_VEd, F_HZEd, F_HDEd
        static double[] Anker(int type, double fv, double fhz, double fhd) => new double[] { type, 100, 0, 0, fv, fhz, fhd };

        [Fact]
        public void FlaPicksNarrowestWidthThatCarries()
        {
            // 2 mm sheet, 7 cm layer, 10 cm insulation (column 7): 60 mm carries 2.4 kN, 80 mm 3.2 kN.
            FLA fla = new FLA(str, spr, Anker(1, 3.0, 1, 0.5), 0, 0, 2, 7, 7, 10, 3000, false, 1);
            Assert.Equal(0, fla.error);
            // F_VEd 3.0 exceeds the 60 mm anchor's 2.4 kN, so the next width, 80 mm with 3.2 kN,
            // is chosen.
            Assert.Equal(80, fla.ankerbreite);
            Assert.True(fla.rod_count >= 1);
            Assert.Equal("FLA-20-80-200", fla.art_nr);
            Assert.Equal(ListPrice("Preisliste_FLA.csv", 0, fla.art_nr), fla.preis);

            // 100 kN exceeds every width in the table, so error is int.MaxValue and result[14]
            // holds the table's text row 51.
            FLA tooHeavy = new FLA(str, spr, Anker(1, 100, 1, 0.5), 0, 0, 2, 7, 7, 10, 3000, false, 2);
            Assert.Equal(int.MaxValue, tooHeavy.error);
            Assert.Equal(str[51][spr], tooHeavy.result[14]);
        }

        [Fact]
        public void MsaPicksSmallestDiameterThatCarries()
        {
            // 7 cm layer, 10 cm insulation (column 7): Ø 76 carries 4.02 kN, Ø 102 5.4 kN.
            MSA msa = new MSA(str, spr, Anker(2, 5.0, 1, 0.5), 7, 7, 10, 3000, 1);
            Assert.Equal(0, msa.error);
            // 5.0 kN exceeds Ø 76's 4.02 kN, so the next diameter, Ø 102 with 5.4 kN, is taken.
            Assert.Equal(102, msa.durchmesser);
            Assert.Equal("MSA-102-200", msa.art_nr);
            Assert.Equal(ListPrice("Preisliste_MSA.csv", 0, msa.art_nr), msa.preis);

            MSA tooHeavy = new MSA(str, spr, Anker(2, 500, 1, 0.5), 7, 7, 10, 3000, 2);
            Assert.Equal(int.MaxValue, tooHeavy.error);
            Assert.Equal(str[374][spr], tooHeavy.result[14]);
        }

        [Fact]
        public void SpaPicksFirstTableThatCarries()
        {
            // 8 cm insulation, C20/25: SPA-1 Ø 5 carries 3.25 / 3.82 / 1.08 kN.
            SPA spa = new SPA(str, spr, Anker(1, 2, 1, 0.5), 0, 0, 7, 8, 3000, 0, 1);
            Assert.Equal(0, spa.error);
            // The loads 2 / 1 / 0.5 stay below 3.25 / 3.82 / 1.08, so the first table, SPA-1,
            // already carries them with Ø 5.
            Assert.Equal(1, spa.spa);
            Assert.Equal(5, spa.d);
            Assert.Equal("SPA-1-5-200-A4", spa.art_nr);
            Assert.Equal(ListPrice("Preisliste_SPA.csv", 0, spa.art_nr), spa.preis);

            SPA tooHeavy = new SPA(str, spr, Anker(1, 50, 1, 0.5), 0, 0, 7, 8, 3000, 0, 2);
            Assert.Equal(int.MaxValue, tooHeavy.error);
        }

        [Fact]
        public void VbaPicksNeedleThatCarries()
        {
            // One needle, 4 cm insulation, 1.2 kN: the Ø 3 table (allowed with nadeld3 = 2) carries 1.5 kN.
            double[] one = { 100 }, zero = { 0 };
            // Each array holds one value per needle, so single-element arrays describe one needle.
            VBA vba = new VBA(str, spr, one, zero, zero, new double[] { 1.2 }, new double[] { 0.5 }, one, 4, 3000, 1, 0, 2);
            Assert.Equal(3, vba.d);
            Assert.Equal(140, vba.length);
            Assert.Equal("ZSN-3-140", vba.art_nr);
            // In the needle list the article number sits in column 3, not column 0 as in the other
            // lists.
            Assert.Equal(ListPrice("Preisliste_Nadeln.csv", 3, vba.art_nr), vba.preis);

            VBA tooHeavy = new VBA(str, spr, one, zero, zero, new double[] { 10 }, new double[] { 0.5 }, one, 4, 3000, 1, 0, 2);
            // When no needle carries 10 kN, d is set to double.MaxValue as the marker, and art_nr
            // and result[14] are set to table text.
            Assert.Equal(double.MaxValue, tooHeavy.d);
            Assert.Equal(str[662][spr], tooHeavy.art_nr);
            Assert.Equal(str[654][spr], tooHeavy.result[14]);
        }

        [Fact]
        public void ABlankLastLineInThePriceListsIsSkipped()
        {
            // This writes to the copies the anchor classes read, not to the output folder that
            // ListPrice reads.
            string dir = Path.GetDirectoryName(Application.ExecutablePath);
            foreach (string file in new[] { "Preisliste_SPA.csv", "Preisliste_Nadeln.csv" })
                File.AppendAllText(Path.Combine(dir, file), "\n");
            // The finally block reruns the fixture; the appended newline makes the text differ, so
            // the clean lists are copied back.
            try
            {
                // This is the same pick as in SpaPicksFirstTableThatCarries, so the trailing empty
                // line must not change the result.
                Assert.Equal("SPA-1-5-200-A4", new SPA(str, spr, Anker(1, 2, 1, 0.5), 0, 0, 7, 8, 3000, 0, 1).art_nr);
                double[] one = { 100 }, zero = { 0 };
                VBA vba = new VBA(str, spr, one, zero, zero, new double[] { 1.2 }, new double[] { 0.5 }, one, 4, 3000, 1, 0, 2);
                Assert.Equal("ZSN-3-140", vba.art_nr);
            }
            finally { new PriceListFixture(); }
        }
    }
}

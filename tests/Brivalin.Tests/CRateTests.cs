/*
 * Checks CRate.SplitRate, which cuts a rate string into a lead part, a big figure and trailing
 * pips, returned through three ref strings.
 */
using Brivalin.UI.CRateControl;
using Xunit;

namespace Brivalin.Tests
{
    // U1 the quote tile's big-figure split of a rate.
    public class CRateTests
    {
        private static string[] Split(int dps, int bigNum, int offset, string rate)
        {
            string before = "", middle = "", after = "";
            CRate.SplitRate(dps, bigNum, offset, rate, ref before, ref middle, ref after);
            return new[] { before, middle, after };
        }

        [Fact]
        public void ARateSplitsIntoLeadBigFigureAndTrailingPips()
        {
            // With 4 decimals, a big figure of 2 and offset 1, "1.2345" gives its last digit as
            // pips, the two digits before it as the big figure and the rest as the lead.
            Assert.Equal(new[] { "1.2", "34", "5" }, Split(4, 2, 1, "1.2345"));
            Assert.Equal(new[] { "150.", "12", "" }, Split(2, 2, 0, "150.12"));
        }

        [Fact]
        public void NonPositiveBigFigureMeansTwoAndATooShortRateStaysUnsplit()
        {
            // A big figure of 0 acts as 2, and offset -1 splits like offset 0, so the last two
            // digits form the big figure.
            Assert.Equal(new[] { "1.23", "45", "" }, Split(4, 0, -1, "1.2345"));
            // "12" is too short for two big-figure digits plus an offset of 1, so all three parts
            // stay empty.
            Assert.Equal(new[] { "", "", "" }, Split(0, 2, 1, "12"));
        }
    }
}

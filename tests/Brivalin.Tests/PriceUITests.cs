using System.Windows.Forms;
using Brivalin.Common.UI.Price;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C5: the price box after login, taking its services from control/Objects.xml: a forward price of a value date is
    // the spot plus the swap points of the date (points / 10^4); the reference price of a tenor, as OrderForm5 asks for
    // it and as Refresh asks again, is the RMDS source's bid/ask.
    [Collection("LocalEnv")]
    public class PriceUITests
    {
        [Fact]
        public void PricesOfADateAndOfATenorGiveBidAndAsk()
        {
            using (new AfterLogin())
            using (var form = new Form())
            {
                var box = new PriceUI();
                form.Controls.Add(box);
                form.Show();

                PricePo forward = box.getPrice("EUR/USD", Rate.TenorDate("1M").ToString("yyyy/MM/dd"));
                Assert.Equal(1.0851m + 9.2m / 10000, forward.BidRate);
                Assert.Equal(1.0853m + 9.8m / 10000, forward.AskRate);
                Assert.Equal("EUR/USD", forward.Pair);
                Assert.Null(box.getPrice("", "2026/01/01", "02").BidRate);

                PricePo spot = box.getPrice("EUR/USD", Rate.SpotDate().ToString("yyyy/MM/dd"), "01", "SPOT");
                Assert.Equal(1.0851m, spot.BidRate);
                Assert.Equal(1.0853m, spot.AskRate);
                ((Button)box.Controls.Find("simpleButton1", true)[0]).PerformClick();
                Assert.Equal("1.0851/1.0853", box.Controls.Find("labelBID", true)[0].Text);
            }
        }
    }
}

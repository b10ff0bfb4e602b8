using System.Windows.Forms;
using Brivalin.Common.UI.Price;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // The price box after login, taking its services from control/Objects.xml: no pair gives no price; the reference
    // price of a tenor, as OrderForm5 asks for it and as Refresh asks again, is the RMDS source's bid/ask (the price of a
    // value date: ExtPricingHandlerTests).
    [Collection("LocalEnv")]
    public class PriceUITests
    {
        [Fact]
        public void PriceOfATenorGivesBidAndAsk()
        {
            using (new AfterLogin())
            using (var form = new Form())
            {
                var box = new PriceUI();
                form.Controls.Add(box);
                form.Show();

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

using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price.ExtPrice;
using Brivalin.Common.UI.Price;
using Brivalin.Common.YG.BaseData;
using Brivalin.Quariro.Utils.Constants;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    [Collection("LocalEnv")]
    public class PriceUITests
    {
        // C5: the price box gives a forward price as the spot plus the swap points of the value date
        // (points / 10^4), for a pair of the user's symbols.
        [Fact]
        public void ForwardPriceIsSpotPlusThePointsOfTheDate()
        {
            LocalParams.LOCATION_PARAM = "SH";
            LocalEnv.UserInfo.UserName = "trader1";
            LocalEnv.UserInfo.GALVEFENGroupType = "B";
            var symbols = new YGSymbolRtCache
            {
                IYgSymbolRtDALServer = new YgSymbolRtDALServer(),
                IYgSymbolFxRtDALServer = new YgSymbolFxRtDALServer(),
                IYgAtsuserSymbolgroupDALServer = new YgAtsuserSymbolgroupDALServer(),
                IHrAtsuserSymbolDALServer = new HrAtsuserSymbolDALServer()
            };
            symbols.Load();
            var prices = new ExtPricingHandler { IRateExternalDALServer = new RateExternalDALServer(), IModifier = new NoModifier() };
            using (var form = new Form())
            {
                var box = new PriceUI { IYGSymbolRtCache = symbols, IExtPrice = prices };
                form.Controls.Add(box);
                form.Show();

                PricePo forward = box.getPrice("EUR/USD", Rate.TenorDate("1M").ToString("yyyy/MM/dd"));

                Assert.Equal(1.0851m + 9.2m / 10000, forward.BidRate);
                Assert.Equal(1.0853m + 9.8m / 10000, forward.AskRate);
                Assert.Equal("EUR/USD", forward.Pair);
                Assert.Null(box.getPrice("", "2026/01/01", "02").BidRate);
            }
        }
    }
}

using Brivalin.Common;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Galvefen.Foundation.Utils;
using Galvefen.Model.Pricing;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C4: ExtPricingHandler asking the trading server stand-in for the external price of a value date.
    [Collection("LocalEnv")]
    public class ExtPricingHandlerTests
    {
        private class NoModifier : IModifier
        {
            public event OnDataDel DALModifier { add { } remove { } }

            public void Load()
            {
            }

            public Modifier GetModifier(ModifierParams args)
            {
                return new Modifier();
            }

            public void Clear()
            {
            }
        }

        [Fact]
        public void PriceOfAValueDateHasThePointsInterpolatedBetweenTenors()
        {
            LocalEnv.UserInfo.UserName = "trader1";
            ExtPricingHandler handler = new ExtPricingHandler { IRateExternalDALServer = new RateExternalDALServer(), IModifier = new NoModifier() };
            System.DateTime oneMonth = Rate.TenorDate("1M"), threeMonths = Rate.TenorDate("3M");
            System.DateTime between = oneMonth.AddDays((threeMonths - oneMonth).Days / 2);
            decimal share = (decimal)(between - oneMonth).Days / (threeMonths - oneMonth).Days;

            ExtOfrPrice price = handler.GetNewPrice(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "EUR/USD", Date = between.ToString("yyyyMMdd") });
            Assert.Equal(between.ToString("yyyyMMdd"), price.Exdat);
            Assert.Equal(1.0851m, price.Spot_Buy_Prc);
            Assert.Equal(9.2m + (27.5m - 9.2m) * share, price.Buy_Swppt_Num.Value, 6);
            Assert.Equal(9.8m + (28.6m - 9.8m) * share, price.Sell_Swppt_Num.Value, 6);
        }
    }
}

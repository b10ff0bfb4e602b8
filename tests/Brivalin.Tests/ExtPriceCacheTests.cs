using Brivalin.Common.Price.ExtPrice;
using Galvefen.Model.Pricing;
using Xunit;

namespace Brivalin.Tests
{
    public class ExtPriceCacheTests
    {
        static ExtOfrPrice Spot(decimal buy, decimal sell)
        {
            return new ExtOfrPrice { Inr_Data_Idf = "P.G1.EURUSD", Ccypair_Engshtnm = "EUR/USD", Exrt_Txn_Tpcd = "01", Spot_Buy_Prc = buy, Spot_Sell_Prc = sell };
        }

        // Quotes of one RIC merge into the cached one, which keeps the day's high and low; readers
        // get a copy, so changing it leaves the cache as it was.
        [Fact]
        public void QuotesMergeAndTrackHighAndLow()
        {
            var cache = new ExtPriceCache();
            cache.Set(Spot(7.10m, 7.12m));
            cache.Set(Spot(7.20m, 7.22m));
            cache.Set(new ExtOfrPrice { Inr_Data_Idf = "P.G1.EURUSD", Spot_Buy_Prc = 7.05m });

            ExtOfrPrice price = cache.Get("P.G1.EURUSD");
            Assert.Equal(7.05m, price.Spot_Buy_Prc);
            Assert.Equal(7.22m, price.Spot_Sell_Prc);
            Assert.Equal("EUR/USD", price.Ccypair_Engshtnm);
            Assert.Equal(7.20m, price.HGST_BUY_PRC);
            Assert.Equal(7.05m, price.LWST_BUY_PRC);
            Assert.Equal(7.22m, price.HGST_SELL_PRC);

            price.Spot_Buy_Prc = 1m;
            Assert.Equal(7.05m, cache.Get("P.G1.EURUSD").Spot_Buy_Prc);
            Assert.Null(cache.Get("P.G1.USDJPY"));
            Assert.Null(cache.Get(""));
        }

        // An update of one side counts the other side's merged price in that side's high and low.
        [Fact]
        public void HighAndLowTakeTheMergedPriceOfASideTheUpdateLeavesOut()
        {
            var cache = new ExtPriceCache();
            cache.Set(Spot(7.10m, 7.12m));
            cache.Set(new ExtOfrPrice { Inr_Data_Idf = "P.G1.EURUSD", Spot_Sell_Prc = 7.15m });

            ExtOfrPrice price = cache.Get("P.G1.EURUSD");
            Assert.Equal(7.10m, price.HGST_BUY_PRC);
            Assert.Equal(7.10m, price.LWST_BUY_PRC);
            Assert.Equal(7.15m, price.HGST_SELL_PRC);
        }
    }
}

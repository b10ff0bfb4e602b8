using System.Collections.Generic;
using Brivalin.Common.Price;
using Brivalin.Common.Price.Handler.Pricing;
using Galvefen.Model.Pricing;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    public class PriceCacheTests
    {
        static OfrRate Quote(string side, decimal price)
        {
            var rate = new OfrRate { Inr_Data_Idf = "EURUSD.SP", Ccypair_Engshtnm = "EUR/USD", Exrt_Txn_Tpcd = "01" };
            rate.NOMDEntries.Add(new MDEntrie { BySlDrc_Cd = side, Ofr_Prc = price });
            return rate;
        }

        // Internal quotes are cached by RIC and found by type, offer group, pair and tenor through
        // the RIC table of the server; each side of a later quote replaces that side only, and readers
        // get copies.
        [Fact]
        public void QuotesAreFoundByKeyAndMergedBySide()
        {
            var ric = new PricingRic { IOtptDataCfgTblDALServer = new OtptDataCfgTblDALServer() };
            ric.Load();
            var cache = new PriceCache { IRic = ric };
            cache.Set(Quote("B", 1.0850m));
            cache.Set(Quote("S", 1.0852m));
            cache.Set(Quote("B", 1.0851m));

            OfrRate rate = cache.Get("01", "FXG1", "EUR/USD", "S");
            Assert.Equal(2, rate.NOMDEntries.Count);
            Assert.Equal(1.0851m, rate.NOMDEntries.Find(e => e.BySlDrc_Cd == "B").Ofr_Prc);
            Assert.Equal(1.0852m, rate.NOMDEntries.Find(e => e.BySlDrc_Cd == "S").Ofr_Prc);

            rate.NOMDEntries.Clear();
            Assert.Equal(2, cache.Get("01", "FXG1", "EUR/USD", "S").NOMDEntries.Count);
            Assert.Null(cache.Get("02", "FXG1", "EUR/USD", "M1"));

            // a manual quote that comes without a validity time is merged like any other
            OfrRate manual = Quote("S", 1.0853m);
            manual.Ofr_Mode_Cd = "01";
            cache.Set(manual);
            Assert.Equal(1.0853m, cache.Get("01", "FXG1", "EUR/USD", "S").NOMDEntries.Find(e => e.BySlDrc_Cd == "S").Ofr_Prc);
        }
    }
}

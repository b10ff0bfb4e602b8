using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Price;
using Brivalin.Common.Price.Handler.Pricing;
using Galvefen.Model.Pricing;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // C3: PricingHandler with PriceCache and PricingRic over the trading server stand-in's price service.
    public class PricingHandlerTests
    {
        private class Listener : ISubScribePrice
        {
            public readonly List<OfrRate> Prices = new List<OfrRate>();

            public void OnPrice(OfrRate price)
            {
                lock (Prices)
                {
                    Prices.Add(price);
                }
            }
        }

        [Fact]
        public void SubscribedRicGetsItsPriceAndUncachedPricesComeFromTheServer()
        {
            PricingRic ric = new PricingRic { IOtptDataCfgTblDALServer = new OtptDataCfgTblDALServer() };
            ric.Load();
            PricingDALServer server = new PricingDALServer();
            PriceCache cache = new PriceCache { IRic = ric };
            PricingHandler handler = new PricingHandler { IRic = ric, IPricingDALServer = server, IPriceCache = cache, RicStartsWith = "PRICE.", ThreadCount = 1 };
            cache.IPrice = handler;
            server.OnDALData += handler.OnPrice;
            cache.Start();
            handler.Start();
            try
            {
                Listener listener = new Listener();
                handler.SubScribePrice(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "EUR/USD", Tenor = "M1" }, listener);
                OfrRate price = RNHandlerTests.Wait.For(() => { lock (listener.Prices) return listener.Prices.FirstOrDefault(); });
                Assert.NotNull(price);
                Assert.Equal("EURUSD.1M", price.Inr_Data_Idf);
                Assert.Equal(1.08602m, price.NOMDEntries.Single(e => e.BySlDrc_Cd == "B").Ofr_Prc);
                Assert.Equal(1.08628m, price.NOMDEntries.Single(e => e.BySlDrc_Cd == "S").Ofr_Prc);

                OfrRate spot = handler.GetNewPrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "USD/JPY", Tenor = "S" });
                Assert.Equal(149.85m, spot.NOMDEntries.Single(e => e.BySlDrc_Cd == "S").Ofr_Prc);
                Assert.Null(handler.GetNewPrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "XXX/YYY", Tenor = "S" }));
            }
            finally
            {
                handler.Stop();
                cache.Stop();
            }
        }
    }
}

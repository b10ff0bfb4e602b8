/*
 * Checks the pricing handler fetched by its id once AfterLogin has set up the session. A
 * subscription must deliver a price to its listener, and GetNewPrice and GetNewPrice2 answer
 * direct queries. Listener locks its list because prices may arrive off the test thread, and the
 * test polls with Wait.For instead of reading once.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Price;
using Brivalin.Common.Core;
using Galvefen.Model.Pricing;
using Xunit;

namespace Brivalin.Tests
{
    // PricingHandler after login as control/Objects.xml wires it (PriceCache, PricingRic, the price modifiers
    // through the instrument of the offer group) over the trading server stand-in's price service.
    [Collection("LocalEnv")]
    public class PricingHandlerTests
    {
        /// <summary>
        /// Collects every OfrRate pushed through OnPrice, under the same lock the test takes while
        /// reading.
        /// </summary>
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
            using (new AfterLogin())
            {
                // Resolved from the object config by id, so the test covers the wiring as well as
                // the handler.
                IPrice handler = SpringHelper.GetObject<IPrice>("IPrice");
                Listener listener = new Listener();
                handler.SubScribePrice(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "EUR/USD", Tenor = "M1" }, listener);
                // Polls until the first price arrives, or Wait.For gives up and returns null,
                // which the next assert catches.
                OfrRate price = RNHandlerServerTests.Wait.For(() => { lock (listener.Prices) return listener.Prices.FirstOrDefault(); });
                Assert.NotNull(price);
                Assert.Equal("EURUSD.1M", price.Inr_Data_Idf);
                // Single fails if a side is missing or appears twice, so each side must carry
                // exactly one entry.
                Assert.Equal(1.08602m, price.NOMDEntries.Single(e => e.BySlDrc_Cd == "B").Ofr_Prc);
                Assert.Equal(1.08628m, price.NOMDEntries.Single(e => e.BySlDrc_Cd == "S").Ofr_Prc);

                OfrRate spot = handler.GetNewPrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "USD/JPY", Tenor = "S" });
                Assert.Equal(149.85m, spot.NOMDEntries.Single(e => e.BySlDrc_Cd == "S").Ofr_Prc);
                // An unknown symbol gives null, not an exception.
                Assert.Null(handler.GetNewPrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "XXX/YYY", Tenor = "S" }));

                // the spreads of the user's modifier for the offer group's instrument
                NewPrice withSpread = handler.GetNewPrice2(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "EUR/USD", Tenor = "S", UserName = "trader1" });
                // Spreads keep their sign: negative on the bid, positive on the ask.
                Assert.Equal(-0.0002m, withSpread.BidSpread);
                Assert.Equal(0.0003m, withSpread.AskSpread);
            }
        }
    }
}

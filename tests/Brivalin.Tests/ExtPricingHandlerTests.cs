/*
 * Tests ExtPricingHandler inside an AfterLogin scope. The handler is taken from the Spring
 * container by name, so it comes with its configured tenors and modifiers. The tests cover a dated
 * one-month quote, translation between tenor names and codes, and pushed spot prices that carry
 * per-user price modifiers. The LocalEnv collection keeps these tests from running in parallel
 * with the others that change LocalEnv's user.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common;
using Brivalin.Common.Calender;
using Brivalin.Common.Core;
using Brivalin.Common.Modifier;
using Brivalin.Common.Price;
using Brivalin.Common.Price.ExtPrice;
using Galvefen.Model.Blender;
using Galvefen.Model.Pricing;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // ExtPricingHandler after login as control/Objects.xml wires it (tenors, price modifiers) over the trading server
    // stand-in's external prices.
    [Collection("LocalEnv")]
    public class ExtPricingHandlerTests
    {
        /// <summary>
        /// Keeps only the latest pushed price. The field is volatile so that the test thread sees a
        /// write made by the thread that pushes prices.
        /// </summary>
        private class Listener : ISubScribeExtPrice
        {
            public volatile ExtOfrPrice Last;

            public void OnPrice(ExtOfrPrice price)
            {
                Last = price;
            }
        }

        /// <summary>
        /// Looks the handler up by its object name instead of constructing it, so every test gets
        /// the instance as the configuration wires it.
        /// </summary>
        private static IExtPrice Prices()
        {
            return SpringHelper.GetObject<IExtPrice>("ExtPricingHandler");
        }

        [Fact]
        public void PriceOfTheTicketsOneMonthDateIsTheOneMonthPriceWithTheUsersModifier()
        {
            using (new AfterLogin())
            {
                // the date an order ticket gives tenor 1M, from the calendar the program wires
                string oneMonth = SpringHelper.GetObject<ICalender>("ICalender").AdvanceDateSimple("EUR/USD", int.Parse(System.DateTime.Today.ToString("yyyyMMdd")), "1M").ToString("yyyyMMdd");

                // The reply's Exdat must echo the yyyyMMdd date it was asked for.
                ExtOfrPrice price = Prices().GetNewPrice(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "EUR/USD", Date = oneMonth });
                Assert.Equal(oneMonth, price.Exdat);
                // Both swap-point values are read through .Value, so the reply must set both of
                // them or the test throws.
                Assert.Equal(new[] { 9.2m, 9.8m }, new[] { price.Buy_Swppt_Num.Value, price.Sell_Swppt_Num.Value });
                // the user's forward-points modifier
                Assert.Equal(-1.5m, price.Buy_Spreed);
            }
        }

        [Fact]
        public void TenorNamesAndCodesTranslate()
        {
            using (new AfterLogin())
            {
                // the RMDS price of tenor "1M" is that of the RIC configured for its code "M1"
                RateStatistic oneMonth = Prices().GetNewPriceNS(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "EUR/USD", Tenor = "1M" });
                // Single needs exactly one buy-side entry, where BYSLDRC_CD is "B". Its offer
                // price is 1.08602.
                Assert.Equal(1.08602m, oneMonth.NOMDENTRIES.Single(e => e.BYSLDRC_CD == "B").OFR_PRC);

                // a pushed price, which carries the tenor's code, gets its name
                Listener listener = new Listener();
                Prices().SubScribePrice(new PriceParas { Type = "02", Instrument = "FXG1", Symbol = "USD/JPY", Tenor = "M1" }, listener);
                // The subscription was made with the code M1, but the pushed price's Ddln_Nm must
                // come back as the name 1M.
                Assert.Equal("1M", RNHandlerServerTests.Wait.For(() => listener.Last).Ddln_Nm);
            }
        }

        [Fact]
        public void PushedPriceCarriesTheUsersModifierAndItsChanges()
        {
            using (new AfterLogin())
            {
                Listener eur = new Listener(), gbp = new Listener();
                // A Type "01" request with tenor S is a spot subscription. For trader1 the EUR/USD
                // push carries a buy spread of -0.0002 and a sell spread of +0.0003.
                Prices().SubScribePrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "EUR/USD", Tenor = "S" }, eur);
                ExtOfrPrice price = RNHandlerServerTests.Wait.For(() => eur.Last);
                Assert.Equal(1.0851m, price.Spot_Buy_Prc);
                Assert.Equal(-0.0002m, price.Buy_Spreed);
                Assert.Equal(0.0003m, price.Sell_Spreed);

                // a user without a modifier keeps the server's price
                LocalEnv.UserInfo.UserName = "trader2";
                // The user is switched before subscribing, so the modifier is picked per user. The
                // name is set back to trader1 afterwards because the modifier change below is for
                // trader1, and LocalEnv is shared across the collection.
                Prices().SubScribePrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "GBP/USD", Tenor = "S" }, gbp);
                price = RNHandlerServerTests.Wait.For(() => gbp.Last);
                Assert.Equal(1.2710m, price.Spot_Buy_Prc);
                Assert.Equal(0m, price.Buy_Spreed);
                Assert.Equal(0m, price.Sell_Spreed);
                LocalEnv.UserInfo.UserName = "trader1";

                List<object> changes = new List<object>();
                // The test hooks DALModifier before making the change so it can wait until the
                // modifier service has taken the change in. The lock guards the list because the
                // handler may run on another thread.
                SpringHelper.GetObject<IModifier>("IModifier").DALModifier += m => { lock (changes) changes.Add(m); };
                PriceModifierDALServer.Change(new PriceModifier { UserName = "trader1", Instrument = "FXG1", CcyPair = "GBP/USD", ModifierType = "SPOT", BidModifier = -0.0001m, AskModifier = 0.0001m });
                Assert.NotNull(RNHandlerServerTests.Wait.For(() => { lock (changes) return changes.FirstOrDefault(); }));
                // The GBP/USD price read with IsCache set must now show the new ask modifier of
                // 0.0001 as its sell spread.
                Assert.Equal(0.0001m, Prices().GetNewPrice(new PriceParas { Type = "01", Instrument = "FXG1", Symbol = "GBP/USD", Tenor = "S", IsCache = true }).Sell_Spreed);
            }
        }
    }
}

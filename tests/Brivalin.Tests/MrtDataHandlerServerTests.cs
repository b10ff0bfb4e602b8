/*
 * Wires an RNHandler to ALGODALServer and APSDALServer through RNHandlerServerTests.Wire and
 * checks RFQ quotes and streamed prices. Rfq carries the requests and also collects the NewPrice
 * updates as the IRFQ callback. Each started handler is stopped in finally so that a failed
 * assertion does not leave it running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivalin.RN.Common.Handler;
using Brivalin.RN.Common.MrtData;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;
using TradingServer;
using Xunit;

namespace Brivalin.Tests
{
    // MrtDataHandler: RFQ quotes and streaming prices from the trading server stand-in, through RNHandler.
    public class MrtDataHandlerServerTests
    {
        private class Rfq : IRFQ
        {
            /// <summary>
            /// Prices arrive on another thread, so every access to the list takes a lock on it.
            /// </summary>
            public readonly List<NewPrice> Prices = new List<NewPrice>();

            public List<MarketDataRequest> MarketDataRequest { get; set; }

            public void OnMrtData(MarketDataSnapshotFullRefresh marketData)
            {
            }

            public void OnNewPrice(NewPrice newPrice)
            {
                lock (Prices)
                {
                    Prices.Add(newPrice);
                }
            }

            public NewPrice First()
            {
                // Waits for the first price and reads it under the same lock.
                return RNHandlerServerTests.Wait.For(() => { lock (Prices) return Prices.FirstOrDefault(); });
            }
        }

        [Fact]
        public void RfqQuoteComesBackToTheRequest()
        {
            RNHandler rn = RNHandlerServerTests.Wire(new ALGODALServer(), new APSDALServer());
            rn.Start();
            try
            {
                Rfq rfq = new Rfq();
                rfq.MarketDataRequest = new List<MarketDataRequest>
                {
                    new MarketDataRequest
                    {
                        // A three-month forward on EUR/USD, Side "1", for 1,000,000, asked of two
                        // venues. The settle date is the 3M tenor date as yyyyMMdd.
                        Symbol = "EUR/USD", SubscriptionRequestType = FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES, Side = "1",
                        SecurityDesc = "FORWARD", FutSettDate = Rate.TenorDate("3M").ToString("yyyyMMdd"), OrderQty = "1000000",
                        VenueTypeGW = "RFQ-HUB", Venues = "BANK-A,BANK-B"
                    }
                };
                PResult result = rn.RFQ(rfq);
                Assert.True(result.IsSuccess);

                NewPrice price = rfq.First();
                Assert.NotNull(price);
                // The test never sets QuoteReqID itself. The quote's MDReqId must match the value
                // the request carries after RFQ.
                Assert.Equal(rfq.MarketDataRequest[0].QuoteReqID, price.Asks[0].MDReqId);
            }
            finally
            {
                rn.Stop();
            }
        }

        [Fact]
        public void RfqForAnUnknownSymbolFails()
        {
            RNHandler rn = RNHandlerServerTests.Wire(new ALGODALServer(), new APSDALServer());
            Rfq rfq = new Rfq { MarketDataRequest = new List<MarketDataRequest> { new MarketDataRequest { Symbol = "XXX/YYY", Venues = "BANK-A" } } };
            // This handler is never started, and an RFQ for XXX/YYY comes back with IsSuccess
            // false.
            PResult result = rn.RFQ(rfq);
            Assert.False(result.IsSuccess);
        }

        [Fact]
        public void SubscribedSymbolStreamsItsRate()
        {
            RNHandler rn = RNHandlerServerTests.Wire(new ALGODALServer(), new APSDALServer());
            rn.Start();
            try
            {
                Rfq listener = new Rfq();
                // The same Rfq class serves here only as a price listener, and its
                // MarketDataRequest stays unset.
                rn.SubScribeMarDatas(new List<string> { "USD/JPY" }, listener);
                NewPrice price = listener.First();
                Assert.NotNull(price);
                // The streamed USD/JPY rate is 149.82 bid and 149.85 ask.
                Assert.Equal(149.82m, price.Bids[0].Price);
                Assert.Equal(149.85m, price.Asks[0].Price);
            }
            finally
            {
                rn.Stop();
            }
        }
    }
}

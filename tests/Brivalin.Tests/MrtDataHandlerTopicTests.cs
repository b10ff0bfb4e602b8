/*
 * Checks how MrtDataHandler routes market data snapshots. Each test builds a handler over
 * FakeApsServer, which records the topics it is asked to subscribe and the RFQ requests it
 * receives. Snapshots are then fed straight into OnMrtData while Subscriber instances watch.
 * Delivery is observed through an AutoResetEvent set in OnMrtData, so the asserts wait up to five
 * seconds instead of assuming the call returns after delivery. The first test covers a streaming
 * price shared by two subscribers and kept as the latest; the second covers an RFQ reply tagged
 * with a quote request id that must reach only the asker.
 */
using System.Collections.Generic;
using System.Threading;
using Brivalin.RN.Common.MrtData;
using Galvefen.DAL.Interface.APS;
using Galvefen.Foundation.Message;
using Galvefen.Foundation.Utils;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;
using Xunit;

namespace Brivalin.Tests
{
    // MrtDataHandler rules: one upstream subscription per symbol, validity flags, RFQ replies by topic and not cached.
    public class MrtDataHandlerTopicTests
    {
        /// <summary>
        /// Records every topic passed to SubScribeAPS and every request passed to RFQ, so tests can
        /// assert what the handler sent upstream; this class never raises OnDALData.
        /// </summary>
        private class FakeApsServer : IAPSDALServer
        {
            public event OnDataDel OnDALData;
            public List<string> Topics = new List<string>();
            public List<MarketDataRequest> Requests = new List<MarketDataRequest>();
            /// <summary>
            /// Header code put on every RFQ reply; both tests keep the default.
            /// </summary>
            public string Code = "0000";

            /// <summary>
            /// Accepts any batch and always answers IsSuccess true, with the current Code in the
            /// header.
            /// </summary>
            public GalvefenMsg<PResult> RFQ(List<MarketDataRequest> requests)
            {
                Requests.AddRange(requests);
                GalvefenMsg<PResult> msg = new GalvefenMsg<PResult> { Body = new PResult { IsSuccess = true } };
                msg.Header.Code = Code;
                return msg;
            }

            public void SubScribeAPS(string[] topics) { Topics.AddRange(topics); }
        }

        /// <summary>
        /// Got is set only in OnMrtData, so a test that waits on Got and then reads Price relies on
        /// the handler calling OnNewPrice before OnMrtData.
        /// </summary>
        private class Subscriber : IRFQ
        {
            public AutoResetEvent Got = new AutoResetEvent(false);
            public NewPrice Price;
            public MarketDataSnapshotFullRefresh Data;
            /// <summary>
            /// The requests that handler.RFQ forwards upstream are read from this list; it stays
            /// empty for a purely streaming subscriber.
            /// </summary>
            public List<MarketDataRequest> MarketDataRequest { get; set; } = new List<MarketDataRequest>();
            public void OnNewPrice(NewPrice newPrice) { Price = newPrice; }
            public void OnMrtData(MarketDataSnapshotFullRefresh marketData) { Data = marketData; Got.Set(); }
        }

        /// <summary>
        /// Builds a BID entry carrying size, quote id and HighPx, and an OFFER entry carrying
        /// QuoteCondition B; in these tests a null quoteReqId stands for a streaming price and a
        /// non-null one for an RFQ reply.
        /// </summary>
        private static GalvefenMsg<object> Snapshot(string symbol, string bid, string ask, string quoteReqId)
        {
            MarketDataSnapshotFullRefresh s = new MarketDataSnapshotFullRefresh { Symbol = symbol, MDFeedType = "V1" };
            s.NoMDEntries.Add(new MarketDataSnapshotFullRefresh.GNoMDEntries { MDEntryType = FieldsEnum.MDEntryType.BID, MDEntryPx = bid, MDEntrySize = "1000000", QuoteReqID = quoteReqId, HighPx = "1.3" });
            s.NoMDEntries.Add(new MarketDataSnapshotFullRefresh.GNoMDEntries { MDEntryType = FieldsEnum.MDEntryType.OFFER, MDEntryPx = ask, QuoteCondition = "B", QuoteReqID = quoteReqId });
            return new GalvefenMsg<object> { Body = s };
        }

        /// <summary>
        /// Wires the handler through its properties before Start. The sequence prefix Q makes the
        /// first generated quote request id Q1 (Prefix + ++n), which the RFQ test expects.
        /// </summary>
        private static MrtDataHandler Start(FakeApsServer server)
        {
            MrtDataHandler handler = new MrtDataHandler { IAPSDALServer = server, IMrtDataCache = new MrtDataCache(), ISequence = new RNHandlerReportTests.Sequence { Prefix = "Q" } };
            handler.Start();
            return handler;
        }

        [Fact]
        public void AStreamingPriceReachesItsSubscribersAndStaysAsTheLatest()
        {
            FakeApsServer server = new FakeApsServer();
            MrtDataHandler handler = Start(server);
            try
            {
                Subscriber a = new Subscriber(), b = new Subscriber();
                handler.SubScribeMarDatas(new List<string> { "EURUSD" }, a);
                handler.SubScribeMarDatas(new List<string> { "EURUSD" }, b);

                // With a null QuoteReqID this is a streaming update, delivered to every subscriber
                // of EURUSD.
                handler.OnMrtData(Snapshot("EURUSD", "1.1012", "1.1015", null));

                Assert.True(a.Got.WaitOne(5000) && b.Got.WaitOne(5000));
                // Two subscriptions to the same symbol must produce a single upstream topic.
                Assert.Equal(new[] { "EURUSD" }, server.Topics);
                Assert.Equal(1.1012m, a.Price.Bid);
                Assert.Equal(1.1015m, a.Price.Ask);
                // The bid has no QuoteCondition and stays valid; the offer's QuoteCondition B
                // leaves the ask invalid, though its price is still copied.
                Assert.True(a.Price.BidIsVaild);
                Assert.False(a.Price.AskIsVaild);
                Assert.Equal(1.3m, a.Price.High);
                // Market comes from the snapshot's MDFeedType.
                Assert.Equal("V1", a.Price.Market);
                // Both the converted NewPrice and the raw snapshot are kept as the latest for the
                // symbol.
                Assert.Equal(1.1012m, handler.GetNewPrices(new List<string> { "EURUSD" })[0].Bid);
                Assert.Equal("1.1015", handler.GetMarDatas(new List<string> { "EURUSD" })[0].NoMDEntries[1].MDEntryPx);
            }
            finally
            {
                // Stop runs even when an assert fails, so every Start is paired with a Stop.
                handler.Stop();
            }
        }

        [Fact]
        public void AnRfqReplyGoesToTheAskerOnlyAndIsNotKeptAsTheLatestPrice()
        {
            FakeApsServer server = new FakeApsServer();
            MrtDataHandler handler = Start(server);
            try
            {
                Subscriber asker = new Subscriber(), streaming = new Subscriber();
                handler.SubScribeMarDatas(new List<string> { "USDJPY" }, streaming);
                asker.MarketDataRequest.Add(new MarketDataRequest { Symbol = "USDJPY", SubscriptionRequestType = FieldsEnum.SubscriptionRequestType.SNAPSHOT_PLUS_UPDATES });

                // RFQ takes Q1 from the sequence and subscribes a per-request topic built from the
                // symbol and that id, after the streaming USDJPY topic already subscribed.
                PResult result = handler.RFQ(asker);
                // The reply carries QuoteReqID Q1, matching the asker's request.
                handler.OnMrtData(Snapshot("USDJPY", "150.1", "150.2", "Q1"));

                Assert.True(result.IsSuccess);
                Assert.Equal("Q1", server.Requests[0].QuoteReqID);
                Assert.Equal(new[] { "USDJPY", "BRIVALIN.USDJPY.Q1" }, server.Topics);
                Assert.True(asker.Got.WaitOne(5000));
                Assert.Equal(150.1m, asker.Price.Bid);
                // The streaming subscriber must not see the RFQ reply; the 200 ms wait is only a
                // short check for a stray delivery.
                Assert.False(streaming.Got.WaitOne(200));
                // RFQ replies are not stored, so no latest snapshot exists for USDJPY.
                Assert.Empty(handler.GetMarDatas(new List<string> { "USDJPY" }));
            }
            finally
            {
                handler.Stop();
            }
        }
    }
}

// Stand-in for the trading server's market data and RFQ service (Galvefen.DAL.Interface.APS.IAPSDALServer): streaming
// snapshots of the data file's rates by symbol, and RFQ quotes (MarketDataSnapshotFullRefresh) worked out from them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Galvefen.DAL.Interface.APS;
using Galvefen.Foundation.Message;
using Galvefen.Model.RN;
using Galvefen.Model.RN.MO.Message;
using Galvefen.Model.RN.MO.MessageDictionary;

namespace TradingServer
{
    public class APSDALServer : PushServer, IAPSDALServer
    {
        // The prices of the RFQ quotes given, by MDEntryID.
        internal static readonly ConcurrentDictionary<string, string> Quoted = new ConcurrentDictionary<string, string>();

        private readonly List<string> topics = new List<string>();

        // A topic that names a symbol of the rate table gets its streaming snapshot at once; the others (RFQ topics)
        // get the quotes of the RFQ that carries their QuoteReqID.
        public void SubScribeAPS(string[] topics)
        {
            Subscribe(topics);
            lock (this.topics)
            {
                this.topics.AddRange(topics);
            }
            foreach (string topic in topics)
            {
                Rate rate = Rate.Of(topic);
                if (rate != null)
                {
                    MarketDataSnapshotFullRefresh snapshot = new MarketDataSnapshotFullRefresh { Symbol = topic, MDFeedType = "BRIVALIN" };
                    snapshot.NoMDEntries.Add(Entry(FieldsEnum.MDEntryType.BID, Rate.Text(rate.Bid), null, null, "BRIVALIN"));
                    snapshot.NoMDEntries.Add(Entry(FieldsEnum.MDEntryType.OFFER, Rate.Text(rate.Ask), null, null, "BRIVALIN"));
                    ServerData.Publish(topic, snapshot);
                }
            }
        }

        // Every request must name a symbol of the rate table. Each venue of a request quotes bid and offer for the
        // value date (and the far date of a swap); each further venue is half a point wider. A withdrawal
        // (DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST) ends the quoting and is only acknowledged.
        public GalvefenMsg<PResult> RFQ(List<MarketDataRequest> requests)
        {
            MarketDataRequest unknown = requests.FirstOrDefault(r => Rate.Of(r.Symbol) == null);
            if (unknown != null)
            {
                return ServerData.Result(false, "Unknown symbol " + unknown.Symbol);
            }
            foreach (MarketDataRequest request in requests.Where(r => r.SubscriptionRequestType != FieldsEnum.SubscriptionRequestType.DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST))
            {
                string topic;
                lock (topics)
                {
                    topic = topics.FirstOrDefault(t => request.QuoteReqID != null && t.Contains(request.QuoteReqID));
                }
                if (topic != null)
                {
                    ServerData.Publish(topic, Quote(request, Rate.Of(request.Symbol)));
                }
            }
            return ServerData.Result(true, requests.Select(r => r.QuoteReqID).FirstOrDefault());
        }

        private static MarketDataSnapshotFullRefresh Quote(MarketDataRequest request, Rate rate)
        {
            MarketDataSnapshotFullRefresh snapshot = new MarketDataSnapshotFullRefresh { Symbol = request.Symbol, MDFeedType = "BRIVALIN" };
            decimal[] near = Points(rate, request.SecurityDesc == "SPOT" ? null : request.FutSettDate);
            decimal[] far = string.IsNullOrEmpty(request.FutSettDate2) ? null : Points(rate, request.FutSettDate2);
            string[] venues = (request.Venues ?? request.VenueTypeGW ?? "").Split(',');
            for (int i = 0; i < venues.Length; i++)
            {
                decimal wider = i * 0.5m;
                snapshot.NoMDEntries.Add(Quote(request, rate, FieldsEnum.MDEntryType.BID, near[0] - wider, far == null ? (decimal?)null : far[0] - wider, venues[i]));
                snapshot.NoMDEntries.Add(Quote(request, rate, FieldsEnum.MDEntryType.OFFER, near[1] + wider, far == null ? (decimal?)null : far[1] + wider, venues[i]));
            }
            return snapshot;
        }

        private static MarketDataSnapshotFullRefresh.GNoMDEntries Quote(MarketDataRequest request, Rate rate, string type, decimal points, decimal? farPoints, string venue)
        {
            bool bid = type == FieldsEnum.MDEntryType.BID;
            MarketDataSnapshotFullRefresh.GNoMDEntries entry = Entry(type, Rate.Text(rate.AllIn(bid, points)), request.QuoteReqID, request.OrderQty, venue);
            entry.MDEntryForwardPoints = Rate.Text(points);
            entry.MDEntryPx2 = farPoints == null ? null : Rate.Text(rate.AllIn(bid, farPoints.Value));
            entry.Text = venue + " " + request.SecurityDesc;
            Quoted[entry.MDEntryID] = entry.MDEntryPx;
            return entry;
        }

        private static MarketDataSnapshotFullRefresh.GNoMDEntries Entry(string type, string price, string quoteReqId, string size, string venue)
        {
            return new MarketDataSnapshotFullRefresh.GNoMDEntries
            {
                MDEntryType = type, MDEntryPx = price, MDEntrySize = size, MDEntryID = ServerData.NextId("Q"),
                MDEntryTime = DateTime.Now.ToString("HH:mm:ss"), MDReqID = quoteReqId, QuoteReqID = quoteReqId,
                QuoteCondition = "A", Venues = venue
            };
        }

        private static decimal[] Points(Rate rate, string valueDate)
        {
            DateTime date;
            return DateTime.TryParseExact(valueDate, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date) ? rate.PointsAt(date) : new[] { 0m, 0m };
        }
    }
}

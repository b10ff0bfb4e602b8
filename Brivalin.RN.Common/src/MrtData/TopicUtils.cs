using Galvefen.Model.RN.MO.Message;

// Bus topic of a price stream: the symbol for streaming prices, "<prefix>.<symbol>.<QuoteReqID>" for the
// replies to one RFQ. A snapshot carries no SecurityDesc, so it is not part of the topic.
namespace Brivalin.RN.Common.MrtData
{
    public static class TopicUtils
    {
        public const string Prefix = "BRIVALIN";

        public static string getTopic(string prefix, string symbol, string quoteReqId, string securityDesc)
        {
            return string.IsNullOrEmpty(quoteReqId) ? symbol : prefix + "." + symbol + "." + quoteReqId;
        }

        public static string getTopic(MarketDataSnapshotFullRefresh snapshot)
        {
            string quoteReqId = snapshot.NoMDEntries.Count > 0 ? snapshot.NoMDEntries[0].QuoteReqID : null;
            return getTopic(Prefix, snapshot.Symbol, quoteReqId, null);
        }
    }
}

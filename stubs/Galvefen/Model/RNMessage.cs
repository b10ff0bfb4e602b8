// Stand-in for Galvefen.Model.RN.MO.Message and .MessageDictionary: the FIX-shaped order-routing messages
// (string fields, carried as JSON inside GalvefenMsg) and the FIX values of their coded fields.
using System.Collections.Generic;
using System.Linq;

namespace Galvefen.Model.RN.MO.MessageDictionary
{
    public static class FieldsEnum
    {
        public static class OrdStatus
        {
            public const string FILLED = "2";
            public const string CANCELED = "4";
            public const string REJECTED = "8";
        }

        public static class MDEntryType
        {
            public const string BID = "0";
            public const string OFFER = "1";
            public const string SETTLEMENT_PRICE = "6";
        }

        public static class SubscriptionRequestType
        {
            public const string SNAPSHOT_PLUS_UPDATES = "1";
            public const string DISABLE_PREVIOUS_SNAPSHOT_PLUS_UPDATE_REQUEST = "2";
        }
    }
}

namespace Galvefen.Model.RN.MO.Message
{
    public class StandardHeader
    {
        public string MsgType { get; set; }
    }

    public class NewOrderSingle
    {
        public string ClOrdID { get; set; }
        public string OrderID { get; set; }
        public string RefOrderID { get; set; }
        public string Account { get; set; }
        public string Symbol { get; set; }
        public string Side { get; set; }
        public string Price { get; set; }
        public string Price2 { get; set; }
        public string OrderQty { get; set; }
        public string OrderQty2 { get; set; }
        public string OrdType { get; set; }
        public string TimeInForce { get; set; }
        public string TradeDate { get; set; }
        public string FutSettDate { get; set; }
        public string FutSettDate2 { get; set; }
        public string Currency { get; set; }
        public string SecurityDesc { get; set; }
        public string MDEntryID { get; set; }
        public string MDReqID { get; set; }
        public string VenueTypeGW { get; set; }
        public string Venues { get; set; }
        public string AlgoName { get; set; }
        public string Folder { get; set; }
        public string OrderOwner { get; set; }
        public string DealSource { get; set; }
        public string TerminalType { get; set; }
        public string MaxOffset { get; set; }
        public string StopLossPrice { get; set; }
        public string TakeProfitPrice { get; set; }
        public string Trail { get; set; }
        public string WatchPrice { get; set; }
        public string WatchPriceSource { get; set; }
        public string Tolerance { get; set; }
        public string GoodFromValue { get; set; }
        public string GoodUntilValue { get; set; }
        public string Val1 { get; set; }
        public string Val2 { get; set; }
        public string AON { get; set; }
        public string Info2 { get; set; }
        public string Info3 { get; set; }
    }

    public class ExecutionReport
    {
        public ExecutionReport()
        {
            StandardHeader = new StandardHeader();
        }

        public StandardHeader StandardHeader { get; set; }
        public string ClOrdID { get; set; }
        public string OrderID { get; set; }
        public string RefOrderID { get; set; }
        public string OrdStatus { get; set; }
        public string CumQty { get; set; }
        public string LeavesQty { get; set; }
        public string Text { get; set; }
    }

    public class OrderCancelReject
    {
        public string ClOrdID { get; set; }
        public string OrigClOrdID { get; set; }
        public string OrderID { get; set; }
        public string CxlRejReason { get; set; }
    }

    public class MarketDataRequest
    {
        public string QuoteReqID { get; set; }
        public string SubscriptionRequestType { get; set; }
        public string Symbol { get; set; }
        public string Side { get; set; }
        public string Account { get; set; }
        public string Currency { get; set; }
        public string SecurityDesc { get; set; }
        public string FutSettDate { get; set; }
        public string FutSettDate2 { get; set; }
        public string OrderQty { get; set; }
        public string OrderQty2 { get; set; }
        public string VenueTypeGW { get; set; }
        public string Venues { get; set; }
        public string Info3 { get; set; }
    }

    public class MarketDataSnapshotFullRefresh
    {
        public MarketDataSnapshotFullRefresh()
        {
            NoMDEntries = new List<GNoMDEntries>();
        }

        public string Symbol { get; set; }
        public string MDFeedType { get; set; }
        public List<GNoMDEntries> NoMDEntries { get; set; }

        // A copy whose entry list and entries are new objects.
        public MarketDataSnapshotFullRefresh Clone()
        {
            MarketDataSnapshotFullRefresh copy = (MarketDataSnapshotFullRefresh)MemberwiseClone();
            if (NoMDEntries != null)
            {
                lock (NoMDEntries)
                {
                    copy.NoMDEntries = NoMDEntries.Select(e => (GNoMDEntries)e.Copy()).ToList();
                }
            }
            return copy;
        }

        public class GNoMDEntries
        {
            public string MDEntryType { get; set; }
            public string MDEntryPx { get; set; }
            public string MDEntryPx2 { get; set; }
            public string MDEntrySize { get; set; }
            public string MDEntryForwardPoints { get; set; }
            public string MDEntryID { get; set; }
            public string MDEntryTime { get; set; }
            public string MDReqID { get; set; }
            public string QuoteReqID { get; set; }
            public string QuoteCondition { get; set; }
            public string Venues { get; set; }
            public string Text { get; set; }
            public string FirstPx { get; set; }
            public string LastPx { get; set; }
            public string HighPx { get; set; }
            public string LowPx { get; set; }

            internal object Copy()
            {
                return MemberwiseClone();
            }
        }
    }
}

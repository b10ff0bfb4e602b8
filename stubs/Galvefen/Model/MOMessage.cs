// Stand-in for Galvefen.Model.MO.Message and .MessageDictionary: the exchange-side twin of the order messages,
// whose coded fields are chars (FIX values where FIX has one).
namespace Galvefen.Model.MO.MessageDictionary
{
    public static class FieldsEnum
    {
        // Classes, not enums: the code compares the values with char fields and also names Side as a type.
        public class Side
        {
            public const char BUY = '1';
            public const char SELL = '2';
        }

        public class OrdType
        {
            public const char MARKET = '1';
        }

        public class Market
        {
            public const char Crossing_Market = 'C';
        }

        public class CloseType
        {
            public const char Client_Order = 'C';
        }
    }
}

namespace Galvefen.Model.MO.Message
{
    public class NewOrderSingle
    {
        public string Symbol { get; set; }
        public char Side { get; set; }
        public string OrderQty { get; set; }
        public string Account { get; set; }
        public char OrdType { get; set; }
        public char Market { get; set; }
        public char CloseType { get; set; }
        public string CloseBy { get; set; }
    }

    public class ExecutionReport
    {
        public string OrderID { get; set; }
        public string Price { get; set; }
    }
}

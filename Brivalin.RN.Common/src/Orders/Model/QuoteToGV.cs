namespace Brivalin.RN.Common.Orders.Model
{
    /// <summary>
    /// One quote row of the venue grid of the v1/v2 order tickets (OrderForm, OrderForm2).
    /// </summary>
    public class QuoteToGV
    {
        public string Venue { get; set; }
        public string Ask { get; set; }
        public string Bid { get; set; }
        public string Time { get; set; }
        public string Describe { get; set; }
        public string MDReqID { get; set; }
        public string MDEntryID { get; set; }
        public bool IsVaild { get; set; }
    }
}

/*
 * Plain data holder with no behaviour of its own. Prices, points, time and identifiers are all
 * strings, so any parsing or formatting is done by the code that fills or reads a row.
 */
namespace Brivalin.RN.Common.Orders.Model
{
    /// <summary>
    /// One quote row of the multi-venue grid of the v3-v5 order tickets (OrderForm3/4/5).
    /// </summary>
    public class Quote
    {
        public string Customer { get; set; }
        public string Accout { get; set; }
        public string Destination { get; set; }
        public string Venue { get; set; }
        public string MDEntryPx2Ask { get; set; }
        public string PointAsk { get; set; }
        public string Ask { get; set; }
        public string MDEntryPx2Bid { get; set; }
        public string PointBid { get; set; }
        public string Bid { get; set; }
        public string Time { get; set; }
        public string Describe { get; set; }
        public string MDReqID { get; set; }
        public string MDEntryID { get; set; }
        /// <summary>
        /// Quote never reads or changes this flag; only the code that builds or updates the grid
        /// rows sets it.
        /// </summary>
        public bool IsVaild { get; set; }
    }
}

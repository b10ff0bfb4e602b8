/*
 * One depth level of a NewPrice, holding the price, size, venue and identifiers of a single bid or
 * offer entry.
 */
namespace Brivalin.RN.Common.MrtData
{
    /// <summary>
    /// 外部价格使用
    /// </summary>
    public class PriceValue
    {
        public string Venue { get; set; }
        /// <summary>
        /// 0 when the source text was missing or unparsable.
        /// </summary>
        public decimal Price { get; set; }
        public decimal Volume { get; set; }
        public string Text { get; set; }
        public string MDentryID { get; set; }
        public string MDReqId { get; set; }
        /// <summary>
        /// hwmm:ms
        /// </summary>
        public string Time { get; set; }
        /// <summary>
        /// True 表示是可以交易的价格
        /// </summary>
        public bool IsVaild { get; set; }
        /// <summary>
        /// 二级掉期价格对应的远期报价
        /// </summary>
        public decimal MDEntryPx2 { get; set; }
        /// <summary>
        /// 二级掉期价格对应的远期点
        /// </summary>
        public decimal MDEntryForwardPoints {
            // Computed on every read as Price minus MDEntryPx2; for example, 6.5012 and 6.4980
            // give 0.0032.
            get {
                return this.Price - this.MDEntryPx2;
            }
            set
            {
                this.mDEntryForwardPoints = value;
            }
        }
        private decimal mDEntryForwardPoints = 0;
    }
}

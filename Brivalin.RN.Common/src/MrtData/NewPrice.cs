/*
 * Holds one converted market snapshot for subscribers: depth levels in Bids and Asks, in the order
 * ConvertToNewPrice added them, plus open, high, low, close and settlement values. Every
 * top-of-book property reads index 0 of its list and falls back to 0, false or an empty string
 * when that list is empty. A one-sided book therefore yields defaults for the missing side instead
 * of an error.
 */
using System.Collections.Generic;

namespace Brivalin.RN.Common.MrtData
{
    /// <summary>
    /// 外部用的价格
    /// </summary>
    public class NewPrice
    {
        /// <summary>
        /// Public lists created empty; index 0 is the level that every Bid and Ask property reads.
        /// </summary>
        public List<PriceValue> Bids = new List<PriceValue>();
        public List<PriceValue> Asks = new List<PriceValue>();
        public string SymbolId { get; set; }
        public string Market { get; set; }
        /// <summary>
        /// Best bid price, or 0 with no bids. An unparsable price also becomes 0, so BidIsVaild
        /// tells the two cases apart.
        /// </summary>
        public decimal Bid
        {
            get
            {
                decimal _Bid = default(decimal);
                if (this.Bids.Count > 0)
                {
                    _Bid = this.Bids[0].Price;
                }
                return _Bid;
            }
        }
        public decimal Ask
        {
            get
            {
                decimal _Ask = default(decimal);
                if (this.Asks.Count > 0)
                {
                    _Ask = this.Asks[0].Price;
                }
                return _Ask;

            }
        }
        public decimal BidVolume
        {
            get
            {
                decimal _BidVolume = default(decimal);
                if (this.Bids.Count > 0)
                {
                    _BidVolume = this.Bids[0].Volume;
                }
                return _BidVolume;

            }
        }
        public decimal AskVolume
        {
            get
            {
                decimal _AskVolume = default(decimal);
                if (this.Asks.Count > 0)
                {
                    _AskVolume = this.Asks[0].Volume;
                }
                return _AskVolume;
            }
        }
        /// <summary>
        /// False with no bids, or when the best bid was marked untradable during conversion.
        /// </summary>
        public bool BidIsVaild
        {
            get
            {
                bool isVaild = false;
                if (this.Bids.Count > 0)
                {
                    isVaild = this.Bids[0].IsVaild;
                }
                return isVaild;
            }
        }
        public bool AskIsVaild
        {
            get
            {
                bool isVaild = false;
                if (this.Asks.Count > 0)
                {
                    isVaild = this.Asks[0].IsVaild;
                }
                return isVaild;
            }
        }
        /// <summary>
        /// Set from the first BID entry only, and left at 0 when that entry has no value.
        /// </summary>
        public decimal Open { get; set; }
        public decimal High { get; set; }
        public decimal Low { get; set; }
        public decimal Close { get; set; }
        /// <summary>
        /// Taken from the best bid only, so a book with only asks reports an empty time.
        /// </summary>
        public string Time
        {
            get
            {
                string _Time = "";
                if (this.Bids.Count > 0)
                {
                    _Time = this.Bids[0].Time;
                }

                return _Time;
            }
        }
        public string BidText
        {
            get
            {
                string _Text = "";
                if (this.Bids.Count > 0)
                {
                    _Text = this.Bids[0].Text;
                }
                return _Text;
            }
        }
        public string AskText
        {
            get
            {
                string _Text = "";
                if (this.Asks.Count > 0)
                {
                    _Text = this.Asks[0].Text;
                }
                return _Text;
            }
        }
        public string BidMDReqId
        {
            get
            {
                string _Text = "";
                if (this.Bids.Count > 0)
                {
                    _Text = this.Bids[0].MDReqId;
                }
                return _Text;
            }
        }
        public string BidMDEntryId
        {
            get
            {
                string _Text = "";
                if (this.Bids.Count > 0)
                {
                    _Text = this.Bids[0].MDentryID;
                }
                return _Text;
            }
        }
        public string AskMDReqId
        {
            get
            {
                string _Text = "";
                if (this.Asks.Count > 0)
                {
                    _Text = this.Asks[0].MDReqId;
                }
                return _Text;
            }
        }
        public string AskMDEntryId
        {
            get
            {
                string _Text = "";
                if (this.Asks.Count > 0)
                {
                    _Text = this.Asks[0].MDentryID;
                }
                return _Text;
            }
        }

        public string BidVenue
        {
            get
            {
                string _Venue = "";
                if (this.Bids.Count > 0)
                {
                    _Venue = this.Bids[0].Venue;
                }
                return _Venue;
            }
        }

        public string AskVenue
        {
            get
            {
                string _Venue = "";
                if (this.Asks.Count > 0)
                {
                    _Venue = this.Asks[0].Venue;
                }
                return _Venue;
            }
        }
        /// <summary>
        /// Holds the last SETTLEMENT_PRICE entry read during conversion, or 0 if none was read.
        /// </summary>
        public decimal SettlementPrice { get; set; }
    }
}

/*
 * Holds one quote for a currency pair as plain get/set properties with no checks. The bid and ask
 * rates are nullable decimals, so a side with no rate stays null rather than zero.
 */
using System;

namespace Brivalin.Common.UI.Price
{
    public class PricePo
    {
        private String pair;
        private Nullable<decimal> bidRate;
        private Nullable<decimal> askRate;

        public String Pair
        {
            get { return pair; }
            set { this.pair = value; }
        }

        public Nullable<decimal> BidRate
        {
            get { return bidRate; }
            set { this.bidRate = value; }
        }

        public Nullable<decimal> AskRate
        {
            get { return askRate; }
            set { this.askRate = value; }            
        }
    }
}

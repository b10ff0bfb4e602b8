/*
 * Holds a display model for one price: its identifying fields (instrument, symbol, tenor and
 * type), bid and ask values with their new prices, and a change direction and percent text for
 * each side. The class is marked serializable, and an Attributes dictionary carries any additional
 * values by name.
 */
using Galvefen.Foundation.Configuration;
using Galvefen.Foundation.Utils.Calculator;
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Brivalin.Common.Price
{
    [Serializable]
    public class Price
    {
        public string Instrument
        {
            get;
            set;
        }
        public string Symbol
        {
            get;
            set;
        }
        public string Tenor
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }
        /// <summary>
        /// 0 int小数位
        /// </summary>
        public int Dps
        {
            get;
            set;
        }
        /// <summary>
        /// Bid and Ask are public fields rather than properties, so they are serialized through the
        /// field itself.
        /// </summary>
        public decimal? Bid;
        public decimal? Ask;
        /// <summary>
        /// 0 decimal新价
        /// </summary>
        public decimal? BidNewPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 0 decimal新价
        /// </summary>
        public decimal? AskNewPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 0 int 涨势
        /// </summary>
        public PriceChangeDirection BidChange
        {
            get;
            set;
        }
        public string AskPriceChangePercent
        {
            get;
            set;
        }

        #region 展示字段
        public PriceChangeDirection AskChange
        {
            get;
            set;
        }
        public string BidPriceChangePercent
        {
            get;
            set;
        }
        #endregion

        #region Extend
        /// <summary>
        /// Each instance creates its own dictionary. Attributes has no setter, so callers can add
        /// and remove entries but cannot replace the dictionary.
        /// </summary>
        private Dictionary<string, object> atts = new Dictionary<string, object>();
        /// <summary>
        /// Extend
        /// </summary>
        public Dictionary<string, object> Attributes
        {
            get
            {
                return atts;
            }
        }
        #endregion
    }
}
